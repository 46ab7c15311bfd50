/*
 * Drives the kangaroo object from a button: the button's GameObject name selects which of four
 * actions a mouse press starts and the release ends. Press and release must pair up, because the
 * start messages set flags that stay set until the matching release message clears them.
 */
using UnityEngine;

public class ButtonKangaroo : MonoBehaviour {
	public GameObject kangaroo;
	public AudioClip talkSoundKangaroo;
	public GameObject foodItems;
	void OnMouseDown ()
	{
		
		if (this.gameObject.name == "walk") {
			// Hiding the food on every press other than food keeps the items from staying visible
			// while another action plays.
			foodItems.SetActive(false);
			kangaroo.SendMessage ("walkFront");
			
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			kangaroo.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			kangaroo.SendMessage ("talkYes");
			// The sound depends on the PlayerPrefs key selected_animal being equal to
			// kangaroo_marker.
			if (PlayerPrefs.GetString("selected_animal") == "kangaroo_marker") {
				audio.PlayOneShot (talkSoundKangaroo);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(true);
			kangaroo.SendMessage ("eatFood");
			
		}
		
		
	}
	
	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			kangaroo.SendMessage ("stopWalking");
			kangaroo.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			kangaroo.SendMessage ("quaduNo");
			kangaroo.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			kangaroo.SendMessage ("talkNo");
			kangaroo.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			audio.Stop();
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(false);
			kangaroo.SendMessage ("eatStart");
			kangaroo.SendMessage ("noFood");
			
		}
		
	}
}
