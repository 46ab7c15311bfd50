/*
 * Maps a mouse press and release on a named button object to horse commands sent by SendMessage,
 * so any script on the horse object with a matching method name receives them. Only the names
 * walk, quadu, talk and food do anything; any other name matches no branch.
 */
using UnityEngine;

public class ButtonHorse : MonoBehaviour {
	public GameObject horse;
	public AudioClip talkSoundHorse;
	public GameObject foodItems;
	void OnMouseDown ()
	{
		if (this.gameObject.name == "walk") {
			foodItems.SetActive(false);
			horse.SendMessage ("walkFront");
			
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			horse.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			horse.SendMessage ("talkYes");
			if (PlayerPrefs.GetString("selected_animal") == "horse_marker") {
				audio.PlayOneShot (talkSoundHorse);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(true);
			horse.SendMessage ("eatFood");
			
		}
		
		
	}

	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			horse.SendMessage ("stopWalking");
			horse.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			horse.SendMessage ("quaduNo");
			horse.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			horse.SendMessage ("talkNo");
			horse.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			// Stops every sound on this object's AudioSource, cutting the talk clip short when the
			// button is let go before the clip ends.
			audio.Stop();
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(false);
			horse.SendMessage ("eatStart");
			horse.SendMessage ("noFood");
			
		}
		
	}
}
