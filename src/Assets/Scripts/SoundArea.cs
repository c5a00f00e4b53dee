/*
 * When a Player-tagged collider enters this trigger, it fades ambient music to clipIndex and
 * blends the mixer to snapshot over half a second. The fade coroutine runs on the persistent
 * SoundManager.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SoundArea : MonoBehaviour
{
    public int clipIndex;
    public AudioMixerSnapshot snapshot;

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.tag == "Player") {
            SoundManager.sound.StartCoroutine(SoundManager.sound.UpdateSound(clipIndex));
            snapshot.TransitionTo(0.5f);
        }
    }
}
