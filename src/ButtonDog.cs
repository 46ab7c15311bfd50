/*
 * Sends walk, quadu, talk and food commands to the dog object. OnMouseDown picks the command from
 * this button object's own name, and OnMouseUp sends the reverse plus eatStart. Each name test is
 * a separate if, so an object whose name matches none of the four does nothing. foodItems stays
 * visible only while food is held.
 */
using UnityEngine;

public class ButtonDog : MonoBehaviour {
		public GameObject dog;
		public AudioClip talkSoundDog;
		public GameObject foodItems;
		void OnMouseDown () {
				if (this.gameObject.name == "walk") {
						foodItems.SetActive (false);
						dog.SendMessage ("walkFront");

						Debug.Log ("walk button clicked");
				}

				if (this.gameObject.name == "quadu") {
						foodItems.SetActive (false);				
						dog.SendMessage ("quaduYes");
						Debug.Log ("quadu button clicked");
				}

		if (this.gameObject.name == "talk") {
				foodItems.SetActive (false);				
				dog.SendMessage ("talkYes");
				if (PlayerPrefs.GetString ("selected_animal") == "dog_marker") {
						// audio is this object's AudioSource; PlayOneShot lets the clip sound
						// without replacing the clip assigned to that source.
						audio.PlayOneShot (talkSoundDog);
				}
				Debug.Log ("talk button clicked");
		}	
				if (this.gameObject.name == "food") {
						foodItems.SetActive (true);
						dog.SendMessage ("eatFood");

				}
		}
	void OnMouseUp () {	
				if (this.gameObject.name == "walk") {
						dog.SendMessage ("stopWalking");				
						dog.SendMessage ("eatStart");
						Debug.Log ("stop walking front");
				}
				if (this.gameObject.name == "quadu") {
						dog.SendMessage ("quaduNo");				
						dog.SendMessage ("eatStart");
						Debug.Log ("quadu button clicked");
				}

				if (this.gameObject.name == "talk") {
						dog.SendMessage ("talkNo");				
						dog.SendMessage ("eatStart");
						Debug.Log ("talk button clicked");
						audio.Stop ();
				}

				if (this.gameObject.name == "food") {
						foodItems.SetActive (false);
						dog.SendMessage ("eatStart");
						dog.SendMessage ("noFood");
				}
		}

}
