/*
 * Holds a reference to a speech bubble's text element; no logic.
 */
using UnityEngine;
using TMPro;

public class SpeechBubble : MonoBehaviour 
{
	public TextMeshProUGUI text;
}
