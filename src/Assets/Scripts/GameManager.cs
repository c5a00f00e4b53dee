/*
 * Keeps one game-wide manager. The first instance to wake becomes the static control and survives
 * scene loads; any later instance destroys its own object.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager control;

    public Settings settings;
    public bool loading;
    public List<Throwable> throwables;
    public SaveData saveData;

    private void Awake() {
        //SINGLETON
        if (control == null) {
            control = this;
            DontDestroyOnLoad(gameObject);
        } else {
            if (control != this) {
                Destroy(gameObject);
            }
        }
    }
}
