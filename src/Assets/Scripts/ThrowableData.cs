/// <summary>
/// Serializable record of one throwable's position, rotation quaternion and id.
/// </summary>
[System.Serializable]
public class ThrowableData {
    public float posX, posY, posZ;
    public float rotX, rotY, rotZ, rotW;
    public int id;
}
