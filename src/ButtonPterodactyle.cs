/*
 * Relays press and release on a named button object to the assigned Pterodactyle object. The
 * object's name (walk, quadu, talk or food) picks which pair of start and stop messages is sent.
 * foodItems is shown only while food is held.
 */
using UnityEngine;

public class ButtonPterodactyle: MonoBehaviour {

	public GameObject Pterodactyle;
	public AudioClip talkSoundPterodactyle;
	public GameObject foodItems; 

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			Pterodactyle.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			Pterodactyle.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			Pterodactyle.SendMessage("talkYes");
			// The marker string is spelled pterodactyl_marker, which differs from the class name,
			// and the talk sound plays only on an exact match.
			if(PlayerPrefs.GetString("selected_animal")=="pterodactyl_marker"){	
				audio.PlayOneShot(talkSoundPterodactyle);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			Pterodactyle.SendMessage("eatFood");
		}
		
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			Pterodactyle.SendMessage("stopWalking");
			Pterodactyle.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			Pterodactyle.SendMessage("quaduNo");
			Pterodactyle.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			Pterodactyle.SendMessage("talkNo");
			Pterodactyle.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}

		
		// Release hides the food, then sends eatStart and noFood so the receiver falls back to its
		// idle pose.
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			Pterodactyle.SendMessage("eatStart");
			Pterodactyle.SendMessage("noFood");
		}
		
	}
	
}
