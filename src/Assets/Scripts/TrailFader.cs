/*
 * Fades a LineRenderer's alpha with coroutines, can grow its width while fading in, and can
 * destroy the object when fade-out ends. Start runs FadeIn when fadeIn is set, and FadeIn chains
 * into FadeOut when fadeOut is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrailFader : MonoBehaviour {

    public float fadeTime = 1f;
    public float smoothing = 0.1f;
    public bool deleteOnFinish;
    public bool fadeIn;
    public bool fadeOut;
    public bool changeSize;

    private float size;

    private Color lineColor;
    LineRenderer line;

    void Start() {
        line = gameObject.GetComponent<LineRenderer>();
        lineColor = line.endColor;
        size = line.startWidth;
        if(fadeIn){
            StartCoroutine(FadeIn());
        }
    }

    public IEnumerator FadeIn(){
        // Alpha rises by smoothing/fadeTime every smoothing seconds, so the fade lasts about
        // fadeTime; 1 and 0.1 give steps of 0.1. The colour is forced to white.
        for(float i = 0; i <= 1; i+= smoothing / fadeTime){
            lineColor = new Color(1, 1, 1, i);
            line.startColor = lineColor;
            line.endColor = lineColor;
            if(changeSize){
                // Width grows from 0 to the start width read in Start.
                line.startWidth = size * i;
                line.endWidth = size * i;
            }
            yield return new WaitForSeconds(smoothing);
        }
        if(fadeOut){
            StartCoroutine(FadeOut());
        }
    }

    public IEnumerator FadeOut() {
        for (float i = 1; i >= 0; i -= smoothing / fadeTime) {
            lineColor = new Color(1, 1, 1, i);
            line.startColor = lineColor;
            line.endColor = lineColor;
            yield return new WaitForSeconds(smoothing);
        }
        if (deleteOnFinish) Destroy(gameObject);
    }
}
