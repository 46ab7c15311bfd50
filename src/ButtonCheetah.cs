/*
 * Relays presses on a button object to the cheetah by SendMessage, choosing the message from this
 * object's name. Nothing happens unless the name is exactly "walk", "quadu", "talk" or "food".
 * Pressing starts an action and hides foodItems, except food, which shows them. Releasing sends
 * the matching stop message and then eatStart.
 */
using UnityEngine;

public class ButtonCheetah : MonoBehaviour {
		public GameObject cheetah;
		public AudioClip talkSoundCheetah;
		public GameObject foodItems;

		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						cheetah.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						cheetah.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}
		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				cheetah.SendMessage ("talkYes");
				if (PlayerPrefs.GetString ("selected_animal") == "cheetah_marker") {
						audio.PlayOneShot (talkSoundCheetah);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						cheetah.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						cheetah.SendMessage ("stopWalking");				
						cheetah.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						cheetah.SendMessage ("quaduNo");				
						cheetah.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						cheetah.SendMessage ("talkNo");				
						cheetah.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						// Stops this object's AudioSource when talk is released, whether or not
						// the preference check let a clip start.
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						cheetah.SendMessage ("eatStart");
						cheetah.SendMessage ("noFood");
				}
		}

}
