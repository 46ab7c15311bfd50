/*
 * Turns clicks on one of several named button objects into state changes on the bronto through
 * SendMessage. Mouse-down starts an action and mouse-up ends it. Every release also calls
 * eatStart, after which the bronto's idle state uses its idle clip instead of the eating one.
 */
using UnityEngine;

public class ButtonBronto : MonoBehaviour {

	public GameObject bronto;
	public AudioClip talkSoundBronto;
	public GameObject foodItems;

	void OnMouseDown()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			bronto.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{		
			foodItems.SetActive(false);
			bronto.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");		
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{		
			foodItems.SetActive(false);
			bronto.SendMessage("talkYes");		

			// play sound
			if(PlayerPrefs.GetString("selected_animal") == "bronto_marker")
				audio.PlayOneShot(talkSoundBronto);

			Debug.Log("talk button clicked");			
		}

		// FOOD ACTIVE
		if(gameObject.name == "food")
		{			
			// The food objects stay visible only while the food button is held; the release branch
			// hides them again.
			foodItems.SetActive(true);
			bronto.SendMessage("eatFood");
		}

	}

	void OnMouseUp()
	{
		// WALK ACTION
		if(gameObject.name == "walk")
		{
			bronto.SendMessage("stopWalking");
			bronto.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		
		// QUADU ACTION
		if(gameObject.name == "quadu")
		{
			bronto.SendMessage("quaduNo");
			bronto.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		
		// TALK ACTION
		if(gameObject.name == "talk")
		{
			bronto.SendMessage("talkNo");
			bronto.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			// Cuts off the talk sound when the button is released.
			audio.Stop();
		}

		// FOOD ACTION
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			bronto.SendMessage("eatStart");
			bronto.SendMessage("noFood");
		}
	}
}
