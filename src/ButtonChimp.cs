/*
 * Forwards presses on a button object to the chimp via SendMessage. A press sends walkFront,
 * quaduYes, talkYes or eatFood according to this object's name, and the release sends stopWalking,
 * quaduNo, talkNo or noFood together with eatStart. Every press except food hides foodItems, so
 * the food items are visible only while food is held.
 */
using UnityEngine;

public class ButtonChimp : MonoBehaviour {
		public GameObject chimp;
		public AudioClip talkSoundChimp;
		public GameObject foodItems;
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						chimp.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						chimp.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}
		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				chimp.SendMessage ("talkYes");
				// Sound needs both the talk button and a matching "selected_animal" preference.
				// With any other value the chimp still gets talkYes but stays silent.
				if (PlayerPrefs.GetString ("selected_animal") == "chimp_marker") {
						audio.PlayOneShot (talkSoundChimp);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						chimp.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						chimp.SendMessage ("stopWalking");				
						chimp.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						chimp.SendMessage ("quaduNo");				
						chimp.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						chimp.SendMessage ("talkNo");				
						chimp.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						chimp.SendMessage ("eatStart");
						chimp.SendMessage ("noFood");
				}
		}

}
