/*
 * Converts press and release on a named button object into messages for the assigned rooster
 * object. The press starts walk, quadu, talk or eating, and the release sends the matching stop
 * message and then eatStart. The food press alone shows foodItems.
 */
using UnityEngine;

public class ButtonRooster : MonoBehaviour {

	public GameObject rooster;
	public AudioClip talkSoundrooster;
	public GameObject foodItems; 

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			rooster.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			rooster.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			rooster.SendMessage("talkYes");
			// The talk sound plays only when the saved selection is rooster_marker.
			if(PlayerPrefs.GetString("selected_animal")=="rooster_marker"){	
				audio.PlayOneShot(talkSoundrooster);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			rooster.SendMessage("eatFood");
		}
		
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			rooster.SendMessage("stopWalking");
			rooster.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			rooster.SendMessage("quaduNo");
			rooster.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			rooster.SendMessage("talkNo");
			rooster.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			// Stops this object's AudioSource when talk is released.
			audio.Stop();
		}

		
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			rooster.SendMessage("eatStart");
			rooster.SendMessage("noFood");
		}
		
	}
	
}
