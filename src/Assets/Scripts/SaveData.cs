/*
 * Serializable container for a save, holding the saved state of each throwable.
 */
using System.Collections.Generic;

[System.Serializable]
public class SaveData {
    public List<ThrowableData> throwables;
}
