using UnityEngine;
using System.Collections;

/// <summary>
/// Elephant buttons add a camera action to the shared name-dispatch scheme; camera has no release
/// branch.
/// </summary>
public class ButtonElephant : MonoBehaviour {

	public GameObject elephant;
	public GameObject foodItems;
	public AudioClip talkSound;
	public AudioClip cameraSound;
	
	/// <summary>
	/// Seconds that Waits yields for; nothing follows the wait, so it delays nothing else.
	/// </summary>
	private float cameraSec = 3f;
	
	void OnMouseDown()
	{
		// When button walk is clicked
		if(gameObject.name == "walk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			elephant.SendMessage("walkFront"); // Call walkFront method from elephantHandler
			Debug.Log("walk button clicked");
		}
		
		// When button camera is clicked
		if(gameObject.name == "camera")
		{
			// The screenshot coroutine and the shutter sound start in the same frame; the sound
			// does not wait for the save.
			StartCoroutine (ScreenshotManager.Save ("Screenshot", "MyScreenshots", false));
			// This coroutine runs alongside the save and does not hold up the lines below.
			StartCoroutine (Waits());
			audio.PlayOneShot (cameraSound);
			Debug.Log("camera clicked");
		}
		
		// When button quadu is clicked
		if(gameObject.name == "quadu")
		{
			foodItems.SetActive (false);	// Disable food buttons
			elephant.SendMessage("quaduYes"); // Call quaduYes method from elephantHandler
			Debug.Log("quadu button clicked");
		}
		
		// When button talk is clicked
		if (gameObject.name == "talk")
		{
			foodItems.SetActive (false);	// Disable food buttons
			elephant.SendMessage("talkYes"); // Call talkYes method from elephantHandler
			
			// if the selected animal was elephant, play the sound
			if(PlayerPrefs.GetString("selected_animal") == "elephant_marker")
			{
				audio.PlayOneShot (talkSound);
			}
		}
		
		// When the button food is clicked
		if (gameObject.name == "food")
		{
			foodItems.SetActive (true);		// Enable food buttons
			elephant.SendMessage("eatFood"); // Call eatFood method from ElephantHandler
		}
	}


	void OnMouseUp()
	{
		// When any button is released, stop the action (but the eat anim)
		// --------- Walk
		if(gameObject.name == "walk")
		{
			elephant.SendMessage("stopWalking"); // Call stopWalking method from ElephantHandler
			// eatStart switches the elephant's idle from idle_eat to idle_02 for good after the
			// first release.
			elephant.SendMessage("eatStart"); // Call start method from ElephantHandler
			Debug.Log("stop walking front");
		}
		// --------- Quadu
		if(gameObject.name == "quadu")
		{
			elephant.SendMessage("quaduNo"); // Call quaduNo method from ElephantHandler
			elephant.SendMessage("eatStart"); // Call start method from ElephantHandler
			Debug.Log("quadu button clicked");
		}
		// -------- Talk
		if (gameObject.name == "talk")
		{
			elephant.SendMessage("talkNo"); // Call talkNo method from ElephantHandler
			elephant.SendMessage("eatStart"); // Call start method from ElephantHandler
			Debug.Log("talk button clicked");
			audio.Stop();
		}
		
		// When eat button is released, disable the food buttons, stop animation and stop eating
		if(gameObject.name == "food")
		{
			foodItems.SetActive (false);
			// Releasing food sends no eatStart, so the opening eat loop can continue.
			elephant.SendMessage("noFood"); // Call noFood method from ElephantHandler
		}
	}
	
	// When camera is clicked, wait a moment
	private IEnumerator Waits () {
		//Wait for cameraSec seconds
		yield return new WaitForSeconds(cameraSec);
	}
}
