/*
 * Forwards press and release on a named button object to the assigned pig object through
 * SendMessage. The GameObject name chooses the action. A release undoes what the press started and
 * then sends eatStart. The food button shows foodItems only while it is held.
 */
using UnityEngine;

public class ButtonPig : MonoBehaviour {

	public GameObject pig;
	public AudioClip talkSoundpig;
	public GameObject foodItems; 

	void OnMouseDown () {
		
		if(gameObject.name=="walk"){
			foodItems.SetActive(false);
			pig.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		if(gameObject.name=="quadu"){
			foodItems.SetActive(false);
			pig.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			foodItems.SetActive(false);
			pig.SendMessage("talkYes");
			// The talk sound plays only when the saved selection is pig_marker.
			if(PlayerPrefs.GetString("selected_animal")=="pig_marker"){	
				audio.PlayOneShot(talkSoundpig);
			}
			Debug.Log("talk button clicked");
		}

		if(gameObject.name=="food"){
			foodItems.SetActive(true);
			pig.SendMessage("eatFood");
		}
		
	}
	
	void OnMouseUp () {

		if(gameObject.name=="walk"){
			pig.SendMessage("stopWalking");
			pig.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		if(gameObject.name=="quadu"){
			pig.SendMessage("quaduNo");
			pig.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}

		if(gameObject.name=="talk"){
			pig.SendMessage("talkNo");
			pig.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}

		
		// foodItems is hidden before noFood clears the receiver's eating flag.
		if(gameObject.name=="food"){
			foodItems.SetActive(false);
			pig.SendMessage("eatStart");
			pig.SendMessage("noFood");
		}
		
	}
	
}
