/*
 * Sends the triceratops object mode messages from its control buttons, chosen by the clicked
 * button's GameObject name. Mouse down turns on walking, quadu, talking or eating and sets food
 * item visibility; mouse up turns the mode off and sends eatStart, which in the shown handlers
 * clears eatAtStart.
 */
using UnityEngine;

public class ButtonTriceratops : MonoBehaviour
{
	
	public GameObject triceratops;
	public AudioClip talkSoundtriceratops;
	public GameObject foodItems;
	
	void OnMouseDown()
	{
		
		
		if(gameObject.name == "walk")
		{
			foodItems.SetActive(false);
			triceratops.SendMessage("walkFront");
			Debug.Log("walk button clicked");
		}
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive(false);
			triceratops.SendMessage("quaduYes");
			Debug.Log("quadu button clicked");
		}
		
		if(gameObject.name == "talk")
		{
			foodItems.SetActive(false);
			triceratops.SendMessage("talkYes");
			// The talk clip plays only when the saved selection equals this marker string exactly
			// as written.
			if (PlayerPrefs.GetString ("selected_animal") == "tricerotops_marker") 
			{	audio.PlayOneShot(talkSoundtriceratops);		}
			Debug.Log("talk button clicked");
		}
		
		if(gameObject.name == "food")
		{
			foodItems.SetActive(true);
			triceratops.SendMessage("eatFood");
		}
		
		
	}
	
	void OnMouseUp()
	{
		if(gameObject.name == "walk")
		{
			triceratops.SendMessage("stopWalking");
			triceratops.SendMessage("eatStart");
			Debug.Log("stop walking front");
		}
		if(gameObject.name == "quadu")
		{
			triceratops.SendMessage("quaduNo");
			triceratops.SendMessage("eatStart");
			Debug.Log("quadu button clicked");
		}
		if(gameObject.name == "talk")
		{
			triceratops.SendMessage("talkNo");
			triceratops.SendMessage("eatStart");
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		if(gameObject.name == "food")
		{
			foodItems.SetActive(false);
			triceratops.SendMessage("eatStart");
			triceratops.SendMessage("noFood");
		}
		
	}
	
	
}
