/*
 * Sends the trex object start and stop messages from its control buttons, selected by the clicked
 * button's GameObject name rather than a field. Mouse down turns on walking, quadu, talking or
 * eating; mouse up turns it off and, for every button, also sends eatStart.
 */
using UnityEngine;

public class ButtonTrex : MonoBehaviour
{
	
	public GameObject trex;
	public AudioClip talkSoundtrex;
	public GameObject foodItems;
	
	void OnMouseDown()
	{
		
		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			trex.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			trex.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			trex.SendMessage("talkYes");
			// Plays the talk clip only when the PlayerPrefs selection equals the trex marker.
			if (PlayerPrefs.GetString ("selected_animal") == "trex_marker") 
			{	audio.PlayOneShot(talkSoundtrex);		}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			trex.SendMessage("eatFood");
		}
		
		
	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			trex.SendMessage("stopWalking");
			trex.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			trex.SendMessage("quaduNo");
			trex.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			trex.SendMessage("talkNo");
			trex.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			// Food items hide again when the food button is released.
			foodItems.SetActive(false);
			trex.SendMessage("eatStart");
			trex.SendMessage("noFood");
		}
		
	}
	
		
}
