using UnityEngine;

/// <summary>
/// Same name-dispatch scheme as the other animals; button objects must carry these exact names.
/// </summary>
public class ButtonCroc : MonoBehaviour {

	public GameObject croc;
	public AudioClip talkSoundcroc;
	public GameObject foodItems;
	

	
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			// SendMessage resolves walkFront by name on the croc object at run time.
			croc.SendMessage("walkFront"); // Call walkFront method from crocHandler
			Debug.Log("walk button clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			croc.SendMessage("quaduYes"); // Call quaduYes method from crocHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			croc.SendMessage("talkYes"); // Call talkYes method from crocHandler
			
			// if the selected animal was croc, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "croc_marker")
			{
				audio.PlayOneShot (talkSoundcroc);
			}
			
			Debug.Log("talk button clicked");
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			croc.SendMessage("eatFood"); // Call eatFood method from crocHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			croc.SendMessage("stopWalking"); // Call stopWalking method from crocHandler
			// After any release the croc's idle pose becomes turn instead of idle_eat, and it
			// never returns.
			croc.SendMessage("eatStart"); // Call start method from crocHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			croc.SendMessage("quaduNo"); // Call quaduNo method from crocHandler
			croc.SendMessage("eatStart"); // Call start method from crocHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			croc.SendMessage("talkNo"); // Call talkNo method from crocHandler
			croc.SendMessage("eatStart"); // Call start method from crocHandler
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			foodItems.SetActive (false);
			// eatStart goes before noFood; both just set flags, so the order does not change the
			// next frame.
			croc.SendMessage("eatStart"); // Call start method from crocHandler
			croc.SendMessage("noFood"); // Call noFood method from crocHandler
		}
	}
}
