/*
 * Keeps one ambient-music player alive across scene loads and swaps its clip with a fade down and
 * back up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;

public class SoundManager : MonoBehaviour {

    public static SoundManager sound;
    private AudioSource audioSource;

    public List<AudioClip> clips = new List<AudioClip>();
    public int soundIndex;

    public AudioMixer mixer;

    /// <summary>
    /// The first instance becomes the shared sound and survives loads; later copies destroy
    /// themselves and return before caching an AudioSource.
    /// </summary>
    private void Awake() {
        //SINGLETON
        if (sound == null) {
            sound = this;
            DontDestroyOnLoad(gameObject);
        } else {
            if (sound != this) {
                Destroy(gameObject);
                return;
            }
        }
        audioSource = GetComponent<AudioSource>();

    }

    /// <summary>
    /// The int parameter shadows the static field here. soundIndex is set before fading, so a
    /// repeat request for the same clip mid-fade is ignored.
    /// </summary>
    public IEnumerator UpdateSound(int sound) {
        //switches clip to change ambient sound
        if (sound != soundIndex) {

            soundIndex = sound;

            //stores current volume
            float vol = audioSource.volume;
            // Volume changes by 0.1 every 0.05 s. Starting at 0.3 it goes 0.3, 0.2, 0.1, about 0,
            // then rises 0, 0.1, 0.2, 0.3 and stops past vol + 0.05.
            float tempVol = vol;

            //fade
            while (tempVol > -0.05f) {
                audioSource.volume = tempVol;
                yield return new WaitForSeconds(0.05f);
                tempVol -= 0.1f;
            }

            //switch track
            audioSource.Stop();
            audioSource.clip = clips[sound];
            audioSource.Play();

            //unfade
            tempVol = audioSource.volume;
            while (tempVol < vol + 0.05f) {
                audioSource.volume = tempVol;
                yield return new WaitForSeconds(0.05f);
                tempVol += 0.1f;
            }
        }
    }


}
