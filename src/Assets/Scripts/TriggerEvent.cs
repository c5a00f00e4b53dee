/*
 * Turns a 2D trigger into enter and exit events with optional sounds. Only Player-tagged colliders
 * count unless onlyCollideWithPlayer is off, and trigger colliders are skipped unless
 * collideWithTriggers is on. Enter waits delay seconds first; exit acts at once, so onExit can
 * come before a delayed onEnter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(CircleCollider2D))]
public class TriggerEvent : MonoBehaviour {

    [Header("Trigger")]
    public float delay;
    public UnityEvent onEnter;
    public UnityEvent onExit;
    public bool collideWithTriggers;
    public bool disableOnExit = true;
    public bool onlyCollideWithPlayer = true;

    [Header("Sound")]
    public bool playSoundOnTrigger;
    /// <summary>
    /// Needed when playSoundOnTrigger is set; this one source plays both sounds.
    /// </summary>
    private AudioSource audio;
    public float enterVolume;
    public float exitVolume;
    public float enterPitch;
    public float exitPitch;

    void Awake() {
        audio = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Because it returns IEnumerator, Unity runs this handler as a coroutine, so the delay holds
    /// nothing else up.
    /// </summary>
    IEnumerator OnTriggerEnter2D(Collider2D collision){
		if(collision.tag == "Player" || !onlyCollideWithPlayer){
			if(!collideWithTriggers && collision.isTrigger) yield break;
			yield return new WaitForSeconds(delay);
			Debug.Log(collision.name + " Entered a trigger.");
	        if (playSoundOnTrigger) {
		        audio.volume = enterVolume;
		        audio.pitch = enterPitch;
		        audio.Play();
	        }
	        onEnter.Invoke();
		}
    }

    void OnTriggerExit2D(Collider2D collision){
		if(collision.tag == "Player" || !onlyCollideWithPlayer){
			if(!collideWithTriggers && collision.isTrigger) return;
	        if (playSoundOnTrigger) {
		        audio.volume = exitVolume;
		        audio.pitch = exitPitch;
		        audio.Play();
	        }
			onExit.Invoke();
			// With disableOnExit, the first qualifying exit turns the collider off, so the trigger
			// works once.
			if(disableOnExit) GetComponent<Collider2D>().enabled = false;
		}
    }
}
