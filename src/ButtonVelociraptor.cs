using UnityEngine;

/// <summary>
/// One script serves every button of the velociraptor; it branches on the name of the GameObject it
/// is attached to, so renaming a button object silently disconnects it.
/// </summary>
public class ButtonVelociraptor : MonoBehaviour {

	public GameObject velociraptor;
	public AudioClip talkSoundVelociraptor;
	public GameObject foodItems;

	/// <summary>
	/// Press starts an action and release in OnMouseUp stops it, so actions last only while the
	/// button is held.
	/// </summary>
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			// SendMessage calls by method name, so the handler's private method names must match
			// these strings exactly; a mismatch only logs an error at run time.
			velociraptor.SendMessage("walkFront"); // Call walkFront method from velociraptorHandler
			Debug.Log("walk button clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			velociraptor.SendMessage("quaduYes"); // Call quaduYes method from velociraptorHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			velociraptor.SendMessage("talkYes"); // Call talkYes method from velociraptorHandler
			
			// if the selected animal was velociraptor, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "velociraptor_marker")
			{
				audio.PlayOneShot (talkSoundVelociraptor);
			}
			
			Debug.Log("talk button clicked");
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			velociraptor.SendMessage("eatFood"); // Call eatFood method from velociraptorHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			velociraptor.SendMessage("stopWalking"); // Call stopWalking method from velociraptorHandler
			// eatStart clears the handler's eatAtStart flag, so after the first release the idle
			// pose replaces the opening eat loop.
			velociraptor.SendMessage("eatStart"); // Call start method from velociraptorHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			velociraptor.SendMessage("quaduNo"); // Call quaduNo method from velociraptorHandler
			velociraptor.SendMessage("eatStart"); // Call start method from velociraptorHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			velociraptor.SendMessage("talkNo"); // Call talkNo method from velociraptorHandler
			velociraptor.SendMessage("eatStart"); // Call start method from velociraptorHandler
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			foodItems.SetActive (false);
			velociraptor.SendMessage("eatStart"); // Call start method from velociraptorHandler
			velociraptor.SendMessage("noFood"); // Call noFood method from velociraptorHandler
		}
	}
}
