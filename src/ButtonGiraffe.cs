using UnityEngine;

/// <summary>
/// Same name-dispatch scheme; releasing food here sends no eatStart.
/// </summary>
public class ButtonGiraffe : MonoBehaviour {

	public GameObject giraffe;
	public GameObject foodItems;
	public AudioClip talkSoundGiraf;
	
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			// The string must match GiraffeHandler's method name, which SendMessage looks up at
			// run time.
			giraffe.SendMessage("walkFront"); // Call walkFront method from giraffeHandler
			Debug.Log("walk button clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			giraffe.SendMessage("quaduYes"); // Call quaduYes method from giraffeHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			giraffe.SendMessage("talkYes"); // Call talkYes method from giraffeHandler
			
			// if the selected animal was giraffe, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "giraffe_marker")
			{
				audio.PlayOneShot (talkSoundGiraf);
			}
			
			Debug.Log("talk button clicked");
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			giraffe.SendMessage("eatFood"); // Call eatFood method from giraffeHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			giraffe.SendMessage("stopWalking"); // Call stopWalking method from giraffeHandler
			// eatStart makes idle_02 the giraffe's idle from the first release onward.
			giraffe.SendMessage("eatStart"); // Call start method from giraffeHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			giraffe.SendMessage("quaduNo"); // Call quaduNo method from giraffeHandler
			giraffe.SendMessage("eatStart"); // Call start method from giraffeHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			giraffe.SendMessage("talkNo"); // Call talkNo method from giraffeHandler
			giraffe.SendMessage("eatStart"); // Call start method from giraffeHandler
			Debug.Log("talk button clicked");
			// Stop halts the whole AudioSource, including any other one-shot still playing.
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			foodItems.SetActive (false);
			// Only noFood is sent, so eatAtStart stays true after a food-only session.
			giraffe.SendMessage("noFood"); // Call noFood method from giraffeHandler
		}
	}
}
