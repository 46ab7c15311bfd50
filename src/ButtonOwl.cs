/*
 * Relays button presses to the owl object by message name, using this object's name to pick walk,
 * quadu, talk or food. The messages match methods defined by the handler classes in this code,
 * which keep one flag per action.
 */
using UnityEngine;

public class ButtonOwl : MonoBehaviour {
	public GameObject owl;
	public AudioClip talkSoundOwl;
	public GameObject foodItems;
	void OnMouseDown ()
	{
		
		if (this.gameObject.name == "walk") {
			foodItems.SetActive(false);
			owl.SendMessage ("walkFront");
		
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			owl.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			owl.SendMessage ("talkYes");
			if (PlayerPrefs.GetString("selected_animal") == "owl_marker") {
				audio.PlayOneShot (talkSoundOwl);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			// Food is the only press that shows the food items; every other press hides them.
			foodItems.SetActive(true);
			owl.SendMessage ("eatFood");
			
		}
		
	}
	
	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			owl.SendMessage ("stopWalking");
			owl.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			owl.SendMessage ("quaduNo");
			owl.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			owl.SendMessage ("talkNo");
			owl.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			// Stops the talk audio started on press.
			audio.Stop();
		}
		if (this.gameObject.name == "food") {
			// Releasing food hides the items again and sends noFood after eatStart.
			foodItems.SetActive(false);
			owl.SendMessage ("eatStart");
			owl.SendMessage ("noFood");
			
		}
		
	}
	
}
