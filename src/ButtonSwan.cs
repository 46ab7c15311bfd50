/*
 * Drives the swan object from its control buttons by SendMessage, picking the action from the
 * clicked button's GameObject name. Each press on walk, quadu or talk hides the food items and
 * turns a mode on; its release turns that mode off and sends eatStart.
 */
using UnityEngine;

public class ButtonSwan : MonoBehaviour
{
	
	public GameObject swan;
	public GameObject foodItems;
	public AudioClip talkSoundSwan;
	
	void OnMouseDown()
	{
		
		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			swan.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			swan.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			swan.SendMessage("talkYes");
			// The talk clip plays only when the saved selection is the swan marker.
			if (PlayerPrefs.GetString ("selected_animal") == "swan_marker") 
			{	audio.PlayOneShot(talkSoundSwan);		}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			swan.SendMessage("eatFood");
		}
		
		
	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			swan.SendMessage("stopWalking");
			swan.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			swan.SendMessage("quaduNo");
			swan.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			swan.SendMessage("talkNo");
			swan.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			// Food release sends noFood alone.
			foodItems.SetActive(false);
			swan.SendMessage("noFood");
		}
		
	}
	
	
}
