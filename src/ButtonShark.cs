/*
 * Turns presses on the shark's control buttons into messages for the shark object, choosing the
 * action from the clicked button's own GameObject name so one script serves every button. Mouse
 * down switches a mode on and mouse up switches it off; the food items show only while food is
 * held.
 */
using UnityEngine;

public class ButtonShark : MonoBehaviour
{
	
	public GameObject shark;
	public GameObject foodItems;
	public AudioClip talkSoundShark;
	
	void OnMouseDown()
	{

		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			shark.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			shark.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			shark.SendMessage("talkYes");
			// The clip plays only when the saved selection is the shark marker.
			if (PlayerPrefs.GetString ("selected_animal") == "shark_marker") 
			{
				audio.PlayOneShot(talkSoundShark);
			}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			shark.SendMessage("eatFood");
		}
		

	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			shark.SendMessage("stopWalking");
			shark.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			shark.SendMessage("quaduNo");
			shark.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			shark.SendMessage("talkNo");
			shark.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			// Food release sends noFood alone, with no eatStart.
			foodItems.SetActive(false);
			shark.SendMessage("noFood");
		}
		
	}
	
	

}
