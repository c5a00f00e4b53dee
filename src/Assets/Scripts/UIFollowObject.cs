/*
 * Each physics step, it sets this UI element's local position to pos times multiplier, where pos
 * is the target's screen point while follow is on and the last value otherwise.
 */
using UnityEngine;

public class UIFollowObject : MonoBehaviour
{
	public Transform target;
	public bool follow;
	public Vector3 pos;
	public float multiplier;

	public void FixedUpdate(){
		if(follow){
        	pos = Camera.main.WorldToScreenPoint(target.position);
		}
        gameObject.GetComponent<RectTransform>().localPosition = pos * multiplier;
	}
}
