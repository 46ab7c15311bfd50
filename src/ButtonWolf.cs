using UnityEngine;

/// <summary>
/// Same name-dispatch scheme as the other animal buttons; the button objects must be named walk,
/// quadu, talk or food.
/// </summary>
public class ButtonWolf : MonoBehaviour {

	public GameObject wolf;
	public AudioClip talkSoundwolf;
	public GameObject foodItems;
	

	
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			// The string must match a method name on a component of wolf, or SendMessage fails at
			// run time.
			wolf.SendMessage("walkFront"); // Call walkFront method from wolfHandler
			Debug.Log("walk button clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			wolf.SendMessage("quaduYes"); // Call quaduYes method from wolfHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			wolf.SendMessage("talkYes"); // Call talkYes method from wolfHandler
			
			// if the selected animal was wolf, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "wolf_marker")
			{
				audio.PlayOneShot (talkSoundwolf);
			}
			
			Debug.Log("talk button clicked");
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			wolf.SendMessage("eatFood"); // Call eatFood method from wolfHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			wolf.SendMessage("stopWalking"); // Call stopWalking method from wolfHandler
			// Sending eatStart after every release ends the opening eat loop for good; it is never
			// set back to true.
			wolf.SendMessage("eatStart"); // Call start method from wolfHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			wolf.SendMessage("quaduNo"); // Call quaduNo method from wolfHandler
			wolf.SendMessage("eatStart"); // Call start method from wolfHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			wolf.SendMessage("talkNo"); // Call talkNo method from wolfHandler
			wolf.SendMessage("eatStart"); // Call start method from wolfHandler
			Debug.Log("talk button clicked");
			// Stop also cuts any other clip playing on this AudioSource.
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			foodItems.SetActive (false);
			wolf.SendMessage("eatStart"); // Call start method from wolfHandler
			wolf.SendMessage("noFood"); // Call noFood method from wolfHandler
		}
	}
}
