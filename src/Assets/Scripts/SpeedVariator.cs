/*
 * Sets one Animator float parameter once at start to a random value in [min, max].
 */
using UnityEngine;

public class SpeedVariator : MonoBehaviour 
{
	public float min;
	public float max;
	public string parameter;

	void Start(){
		GetComponent<Animator>().SetFloat(parameter, Random.Range(min, max));
	}
}
