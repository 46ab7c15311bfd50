/*
 * Turns a press and release on this object's collider into messages for the duck object, choosing
 * the action by this object's name: walk, quadu, talk or food. A press starts the action, and a
 * release sends the matching stop message followed by eatStart, so afterwards the handler's
 * resting clip becomes Idle.
 */
using UnityEngine;

public class ButtonDuck : MonoBehaviour {
	public GameObject duck;
	public AudioClip talkSoundduck;
	public GameObject foodItems;

	void OnMouseDown ()
	{
		
		if (this.gameObject.name == "walk") {
			foodItems.SetActive(false);
			duck.SendMessage ("walkFront");
			
			Debug.Log ("walk button clicked");
		}
		if (this.gameObject.name == "quadu") {
			foodItems.SetActive(false);
			duck.SendMessage ("quaduYes");
			
			Debug.Log ("quadu button clicked");
		}
		
		if (this.gameObject.name == "talk") {
			foodItems.SetActive(false);
			duck.SendMessage ("talkYes");
			// The talk sound plays only when the saved selected_animal string equals duck_marker;
			// the talk message is sent either way.
			if (PlayerPrefs.GetString("selected_animal") == "duck_marker") {
				audio.PlayOneShot (talkSoundduck);
			}
			Debug.Log ("talk button clicked");
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(true);
			duck.SendMessage ("eatFood");
			
		}
		
		
	}
	
	void OnMouseUp ()
	{
		
		
		if (this.gameObject.name == "walk") {
			duck.SendMessage ("stopWalking");
			duck.SendMessage ("eatStart");
			Debug.Log ("stop walking front");
		}
		
		if (this.gameObject.name == "quadu") {
			duck.SendMessage ("quaduNo");
			duck.SendMessage ("eatStart");
			Debug.Log ("quadu button clicked");
		}
		if (this.gameObject.name == "talk") {
			duck.SendMessage ("talkNo");
			duck.SendMessage ("eatStart");
			Debug.Log ("talk button clicked");
			audio.Stop();
		}
		if (this.gameObject.name == "food") {
			foodItems.SetActive(false);
			duck.SendMessage ("eatStart");
			duck.SendMessage ("noFood");
			
		}
		
	}
	
}
