/// <summary>
/// Serializable player options: the post-processing and display switches, the brightness, the two
/// volumes and the pixel light count, which the settings menu reads and writes.
/// </summary>
[System.Serializable]
public class Settings {
    public bool dithering;
    public bool vignette;
    public bool bloom;
    public bool colorGrading;
    public bool disableClickToAim;
    public bool showAmmoAsClips;
    public bool showHealthBar;
    public bool showScreenBlood;
    public float ambientBrightness;
    public float masterVolume;
    public float musicVolume;
    public int pixelLightCount;
}
