/*
 * Turns presses on a button object into messages for the gorilla object assigned in the Inspector.
 * The button's own GameObject name picks the action, so one script serves the walk, quadu, talk
 * and food buttons. Pressing starts an action and sets foodItems visibility, and releasing ends
 * it.
 */
using UnityEngine;

public class ButtonGorilla : MonoBehaviour {

	public GameObject gorilla;
	public AudioClip talkSoundgorilla;
	public GameObject foodItems; 

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			gorilla.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			gorilla.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			gorilla.SendMessage("talkYes");
			// The clip plays through this object's AudioSource only while the stored
			// selected_animal is gorilla_marker.
			if(PlayerPrefs.GetString("selected_animal")=="gorilla_marker"){	
				audio.PlayOneShot(talkSoundgorilla);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			gorilla.SendMessage("eatFood");
		}
		
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			gorilla.SendMessage("stopWalking");
			// Each release also sends eatStart, which moves the receiver's default pose from
			// eating to idle.
			gorilla.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			gorilla.SendMessage("quaduNo");
			gorilla.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			gorilla.SendMessage("talkNo");
			gorilla.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}

		
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			gorilla.SendMessage("eatStart");
			gorilla.SendMessage("noFood");
		}
		
	}
	
}
