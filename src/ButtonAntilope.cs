/*
 * Handles a single on-screen button; the same script sits on each button object and acts by that
 * object's name. Pressing sets a state on the animal through SendMessage and hides or shows the
 * food objects. Releasing clears that state and calls eatStart, so afterwards the animal idles
 * with its plain idle clip.
 */
using UnityEngine;

public class ButtonAntilope : MonoBehaviour {

	public GameObject anitlope;
	public AudioClip talkSoundanitlope;
	public GameObject foodItems;

	void OnMouseDown()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			anitlope.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{		
			foodItems.SetActive(false);
			anitlope.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");		
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{		
			foodItems.SetActive(false);
			// The talk sound plays only when the last found marker, stored in PlayerPrefs by
			// WireframeTrackableEventHandler, is this animal's marker.
			anitlope.SendMessage("talkYes");		

			// play sound
			if(PlayerPrefs.GetString("selected_animal") == "deer_marker")
				audio.PlayOneShot(talkSoundanitlope);

			Debug.Log("talk button clicked");			
		}

		// FOOD ACTIVE
		if(gameObject.name == "food")
		{			
			foodItems.SetActive(true);
			anitlope.SendMessage("eatFood");
		}

	}

	void OnMouseUp()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			anitlope.SendMessage("stopWalking");
			anitlope.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{
			anitlope.SendMessage("quaduNo");
			anitlope.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{
			anitlope.SendMessage("talkNo");
			anitlope.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}

		// FOOD ACTION
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			anitlope.SendMessage("eatStart");
			anitlope.SendMessage("noFood");
		}
	}
}
