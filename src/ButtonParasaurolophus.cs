/*
 * Maps press and release on a named button object to messages for the assigned parasaurolophus
 * object. The button's GameObject name picks walk, quadu, talk or food. A press starts the action,
 * and its release sends the matching stop message followed by eatStart. Only the food press shows
 * foodItems.
 */
using UnityEngine;

public class ButtonParasaurolophus : MonoBehaviour {

	public GameObject parasaurolophus;
	public AudioClip talkSoundparasaurolophus;
	public GameObject foodItems; 

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			parasaurolophus.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			parasaurolophus.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			parasaurolophus.SendMessage("talkYes");
			// The talk sound is skipped unless the saved selection matches parasaurolophus_marker.
			if(PlayerPrefs.GetString("selected_animal")=="parasaurolophus_marker"){	
				audio.PlayOneShot(talkSoundparasaurolophus);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			parasaurolophus.SendMessage("eatFood");
		}
		
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			parasaurolophus.SendMessage("stopWalking");
			parasaurolophus.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			parasaurolophus.SendMessage("quaduNo");
			parasaurolophus.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			parasaurolophus.SendMessage("talkNo");
			parasaurolophus.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			// Stops this object's AudioSource when the talk button is released.
			audio.Stop();
		}

		
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			parasaurolophus.SendMessage("eatStart");
			parasaurolophus.SendMessage("noFood");
		}
		
	}
	
}
