/*
 * Relays mouse presses on a named button object to the bear as SendMessage calls. Walk, quadu,
 * talk and food each turn a state on while the button is held and off on release. The food objects
 * are shown only during a food press, and every other press hides them.
 */
using UnityEngine;

public class ButtonBear : MonoBehaviour {

	public GameObject bear;
	public AudioClip talkSoundBear;
	public GameObject foodItems;

	void OnMouseDown()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			bear.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{		
			foodItems.SetActive(false);
			bear.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");		
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{		
			foodItems.SetActive(false);
			bear.SendMessage("talkYes");		

			// play sound
			if(PlayerPrefs.GetString("selected_animal") == "bear_marker")
				audio.PlayOneShot(talkSoundBear);

			Debug.Log("talk button clicked");			
		}

		// FOOD ACTIVE
		if(gameObject.name == "food")
		{			
			foodItems.SetActive(true);
			bear.SendMessage("eatFood");
		}

	}

	void OnMouseUp()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			bear.SendMessage("stopWalking");
			bear.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{
			bear.SendMessage("quaduNo");
			bear.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{
			bear.SendMessage("talkNo");
			bear.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			// Stops the one-shot talk sound if it is still playing when the button is let go.
			audio.Stop();
		}

		// FOOD ACTION
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			bear.SendMessage("eatStart");
			// Sent after eatStart on release, so the plain idle clip takes over once eating stops.
			bear.SendMessage("noFood");
		}
	}
}
