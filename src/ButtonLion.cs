/*
 * Sends the lion object start and stop messages for walking, quadu, talking and eating, chosen by
 * this button's object name, when the mouse presses and releases over its collider.
 */
using UnityEngine;

public class ButtonLion : MonoBehaviour {
	public GameObject lion;
	public AudioClip talkSoundLion;
	public GameObject foodItems;

	void OnMouseDown ()
	{
		
		if (this.gameObject.name == "walk") {
			foodItems.SetActive(false);
			lion.SendMessage ("walkFront");
			
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			lion.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			lion.SendMessage ("talkYes");
			// Plays the talk clip once on this object's AudioSource, but only if the saved
			// selected_animal value is lion_marker.
			if (PlayerPrefs.GetString("selected_animal") == "lion_marker") {
				audio.PlayOneShot (talkSoundLion);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(true);
			lion.SendMessage ("eatFood");
			
		}
		
		
	}
	
	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			// A release sends stopWalking and then eatStart; eatStart makes the lion's resting
			// clip Idle instead of the clip it shows at load.
			lion.SendMessage ("stopWalking");
			lion.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			lion.SendMessage ("quaduNo");
			lion.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			lion.SendMessage ("talkNo");
			lion.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			audio.Stop();
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(false);
			lion.SendMessage ("eatStart");
			lion.SendMessage ("noFood");
			
		}
		
	}
	
}
