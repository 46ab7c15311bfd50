/*
 * Relays presses on this button object to the eagle object as messages, with the action picked by
 * the button's own name. On press, walk, quadu and talk hide the food items and switch a state on,
 * while food shows the items instead. On release each action is switched off and eatStart is sent.
 */
using UnityEngine;

public class ButtonEagle : MonoBehaviour {
	public GameObject eagle;
	public AudioClip talkSoundEagle;
	public GameObject foodItems;
	void OnMouseDown ()
	{
		
		if (this.gameObject.name == "walk") {
			foodItems.SetActive(false);
			eagle.SendMessage ("walkFront");
			
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			eagle.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			eagle.SendMessage ("talkYes");
			if (PlayerPrefs.GetString("selected_animal") == "eagle_marker") {
				audio.PlayOneShot (talkSoundEagle);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(true);
			eagle.SendMessage ("eatFood");
			
		}
		
		
	}
	
	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			eagle.SendMessage ("stopWalking");
			eagle.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			eagle.SendMessage ("quaduNo");
			eagle.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			eagle.SendMessage ("talkNo");
			eagle.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			audio.Stop();
		}
		// Releasing food both hides the items and clears the eating state, so the eagle leaves its
		// eating branch on the next frame.
		if (this.gameObject.name == "food") {
			foodItems.SetActive(false);
			eagle.SendMessage ("eatStart");
			eagle.SendMessage ("noFood");
			
		}
		
	}
	
}
