/*
 * Sends the sheep object on and off messages from its control buttons: the clicked button's
 * GameObject name picks walk, quadu, talk or food, mouse down starts the mode and mouse up ends
 * it.
 */
using UnityEngine;

public class ButtonSheep : MonoBehaviour
{
	
	public GameObject sheep;
	public AudioClip talkSoundSheep;
	public GameObject foodItems;
	
	void OnMouseDown()
	{
		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			sheep.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			sheep.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			sheep.SendMessage("talkYes");
			// Plays the talk clip only if the selection saved in PlayerPrefs is the sheep marker;
			// the release handler stops the audio source regardless.
			if (PlayerPrefs.GetString ("selected_animal") == "sheep_marker") 
			{	audio.PlayOneShot(talkSoundSheep);		}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			sheep.SendMessage("eatFood");
		}
		
		
	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			sheep.SendMessage("stopWalking");
			sheep.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			sheep.SendMessage("quaduNo");
			sheep.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			sheep.SendMessage("talkNo");
			sheep.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			// eatStart clears the handlers' eatAtStart flag, so their default animation no longer
			// uses the start-up choice.
			sheep.SendMessage("eatStart");
			sheep.SendMessage("noFood");
		}
		
	}
	
}
