/*
 * Turns mouse presses on a button object into commands for the cat. OnMouseDown picks a start
 * message by this object's name, and OnMouseUp sends the matching stop message followed by
 * eatStart. SendMessage delivers each string to a method of that name on the cat object. foodItems
 * is shown only while the food button is held.
 */
using UnityEngine;

public class ButtonCat : MonoBehaviour {
		public GameObject cat;
		public AudioClip talkSoundCat;
		public GameObject foodItems;
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						cat.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						cat.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}
		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				cat.SendMessage ("talkYes");
				// The clip plays only when the saved "selected_animal" preference equals this
				// marker. A missing key reads as an empty string, so nothing plays.
				if (PlayerPrefs.GetString ("selected_animal") == "cat_marker") {
						audio.PlayOneShot (talkSoundCat);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						cat.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						cat.SendMessage ("stopWalking");				
						cat.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						cat.SendMessage ("quaduNo");				
						cat.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						cat.SendMessage ("talkNo");				
						cat.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						cat.SendMessage ("eatStart");
						cat.SendMessage ("noFood");
				}
		}

}
