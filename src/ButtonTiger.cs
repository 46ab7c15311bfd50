/*
 * Relays tiger control button presses to the tiger object by message name, with the clicked
 * button's GameObject name deciding which pair of on and off messages is sent. Walk, quadu and
 * talk hide the food items while pressed; food shows them until release.
 */
using UnityEngine;

public class ButtonTiger : MonoBehaviour
{
	
	public GameObject tiger;
	public AudioClip talkSoundtiger;
	public GameObject foodItems;
	
	void OnMouseDown()
	{
		
		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			tiger.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			tiger.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			tiger.SendMessage("talkYes");
			// PlayOneShot here is matched by audio.Stop on release, and only runs when the saved
			// selection is the tiger marker.
			if (PlayerPrefs.GetString ("selected_animal") == "tiger_marker") 
			{	audio.PlayOneShot(talkSoundtiger);		}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			tiger.SendMessage("eatFood");
		}
		
		
	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			tiger.SendMessage("stopWalking");
			tiger.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			tiger.SendMessage("quaduNo");
			tiger.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			tiger.SendMessage("talkNo");
			tiger.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			tiger.SendMessage("eatStart");
			tiger.SendMessage("noFood");
		}
		
	}
	
	
}
