/*
 * Maps this button object's name to messages for the dilophosaurus object. SendMessage delivers
 * them, so the receiving script needs only methods with the same names, as DilophosaurusHandler
 * has. A press starts walking, quadu, talking or eating; the release undoes it and sends eatStart,
 * which ends the handler's eat-at-start default. foodItems is shown on pressing food and hidden on
 * its release or any other press.
 */
using UnityEngine;

public class ButtonDilophosaurus : MonoBehaviour {
		public GameObject dilophosaurus;
		public AudioClip talkSoundDilophosaurus;
		public GameObject foodItems;
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						dilophosaurus.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						dilophosaurus.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}
		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				dilophosaurus.SendMessage ("talkYes");
				// The preference key and marker string must match the saved value exactly, case
				// included, or the talk clip is skipped.
				if (PlayerPrefs.GetString ("selected_animal") == "dilophosaurus_marker") {
						audio.PlayOneShot (talkSoundDilophosaurus);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						dilophosaurus.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						dilophosaurus.SendMessage ("stopWalking");				
						dilophosaurus.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						dilophosaurus.SendMessage ("quaduNo");				
						dilophosaurus.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						dilophosaurus.SendMessage ("talkNo");				
						dilophosaurus.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						dilophosaurus.SendMessage ("eatStart");
						dilophosaurus.SendMessage ("noFood");
				}
		}

}
