/*
 * Lets one script serve four buttons for the dolphin. Each button object's name selects which
 * message OnMouseDown and OnMouseUp send to the dolphin object through SendMessage. Presses begin
 * an action and releases end it, with each release also sending eatStart. foodItems appears on
 * pressing food and disappears on its release.
 */
using UnityEngine;

public class ButtonDolphin : MonoBehaviour {
		public GameObject dolphin;
		public AudioClip talkSoundDolphin;
		public GameObject foodItems;
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						dolphin.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						dolphin.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}
		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				dolphin.SendMessage ("talkYes");
				// Only the dolphin marker preference enables the clip; other selections still send
				// talkYes but play no sound.
				if (PlayerPrefs.GetString ("selected_animal") == "dolphin_marker") {
						audio.PlayOneShot (talkSoundDolphin);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						dolphin.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						dolphin.SendMessage ("stopWalking");				
						dolphin.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						dolphin.SendMessage ("quaduNo");				
						dolphin.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						dolphin.SendMessage ("talkNo");				
						dolphin.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						// Hides the items shown on press before telling the dolphin to stop
						// eating.
						foodItems.SetActive (false);
						dolphin.SendMessage ("eatStart");
						dolphin.SendMessage ("noFood");
				}
		}

}
