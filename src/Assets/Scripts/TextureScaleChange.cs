/*
 * Changes the main texture scale step by step, framesPerSecond times a second, in a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class TextureScaleChange : MonoBehaviour {
	public float x = 1;
	public float y = 1;
	public float framesPerSecond = 10;

	void Start() {
		StartCoroutine (UpdateTiling ());
	}

	IEnumerator UpdateTiling()
	{
		// The frame count is bounded by x; with x=3 and y=1 the scales are (0,0), (3,1), (6,2).
		for (int frame = 0; frame < x;frame++) {
			Vector2 frameVector = new Vector2 (frame * x, frame * y);
			GetComponent<Renderer> ().material.SetTextureScale ("_MainTex", frameVector);
			yield return new WaitForSeconds (1f/framesPerSecond);
		}
	}
}
