/*
 * Converts presses on a named button object into messages for the donkey object, sent through
 * SendMessage to methods of the same names. Pressing walk, quadu or talk hides foodItems and
 * starts that action, while pressing food shows them and starts eating. Releases send the matching
 * stop message.
 */
using UnityEngine;

public class ButtonDonkey : MonoBehaviour {
		public GameObject donkey;
		public GameObject foodItems;
		public AudioClip talkSoundDonkey;
	
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						donkey.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						donkey.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						foodItems.SetActive (false);				
						donkey.SendMessage ("talkYes");
						if (PlayerPrefs.GetString ("selected_animal") == "donkey_marker") {
								audio.PlayOneShot (talkSoundDonkey);
						}
						Debug.Log ("talk button clicked");
				}
	
	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						donkey.SendMessage ("eatFood");
			
				}
		}
		void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						donkey.SendMessage ("stopWalking");				
						donkey.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						donkey.SendMessage ("quaduNo");				
						donkey.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						donkey.SendMessage ("talkNo");				
						donkey.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}
				
				// Releasing food hides the items and sends noFood, but unlike the three releases
				// above it sends no eatStart. This release therefore leaves the handler's
				// eat-at-start default in place.
				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						donkey.SendMessage ("noFood");
				}
		}
	
}
