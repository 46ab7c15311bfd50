using UnityEngine;

/// <summary>
/// Same name-dispatch scheme; releasing food here sends no eatStart, unlike walk, quadu and talk.
/// </summary>
public class ButtonZebra : MonoBehaviour {

	public GameObject zebra;
	public GameObject foodItems;
	public AudioClip talkSoundZebra;
	
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			// The method name string must match ZebraHandler exactly, since SendMessage resolves
			// it at run time.
			zebra.SendMessage("walkFront"); // Call walkFront method from zebraHandler
			Debug.Log("walk button clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			zebra.SendMessage("quaduYes"); // Call quaduYes method from zebraHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			zebra.SendMessage("talkYes"); // Call talkYes method from zebraHandler
			
			// if the selected animal was zebra, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "zebra_marker")
			{
				audio.PlayOneShot (talkSoundZebra);
			}
			
			Debug.Log("talk button clicked");
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			zebra.SendMessage("eatFood"); // Call eatFood method from ZebraHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			zebra.SendMessage("stopWalking"); // Call stopWalking method from ZebraHandler
			// eatStart permanently switches the idle pose from idle_eat to idle_02 for this zebra.
			zebra.SendMessage("eatStart"); // Call start method from ZebraHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			zebra.SendMessage("quaduNo"); // Call quaduNo method from ZebraHandler
			zebra.SendMessage("eatStart"); // Call start method from ZebraHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			zebra.SendMessage("talkNo"); // Call talkNo method from ZebraHandler
			zebra.SendMessage("eatStart"); // Call start method from ZebraHandler
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			// Only noFood is sent, so releasing food alone leaves eatAtStart unchanged.
			foodItems.SetActive (false);
			zebra.SendMessage("noFood"); // Call noFood method from ZebraHandler
		}
	}
}
