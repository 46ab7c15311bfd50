/*
 * Sends messages to the assigned rhinoceros object when a named button object is pressed or
 * released. Walk, quadu and talk release send their stop message plus eatStart. foodItems is
 * visible only while the food button is held.
 */
using UnityEngine;

public class ButtonRhino : MonoBehaviour {

	public GameObject rhinoceros;
	public GameObject foodItems;
	public AudioClip talkSoundRhino;

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			rhinoceros.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			rhinoceros.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			rhinoceros.SendMessage("talkYes");
			// The talk sound plays only when the saved selection is rhino_marker.
			if(PlayerPrefs.GetString("selected_animal")=="rhino_marker"){	
				audio.PlayOneShot(talkSoundRhino);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			rhinoceros.SendMessage("eatFood");
		}
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			rhinoceros.SendMessage("stopWalking");
			rhinoceros.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			rhinoceros.SendMessage("quaduNo");
			rhinoceros.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			rhinoceros.SendMessage("talkNo");
			rhinoceros.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}

		
		// Releasing food here sends only noFood and no eatStart, so the receiver's start pose is
		// left unchanged.
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			rhinoceros.SendMessage("noFood");
		}
	
	}
	
}
