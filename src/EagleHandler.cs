/*
 * Controls an eagle that flies around a center point, and a rock object that is shown only while
 * the eagle idles after its first release. Message methods set or clear flags; Update checks walk,
 * eat, quadu and talk in that order and plays one clip. Walk and quadu both orbit at walkSpeed,
 * using the Flap and Glide clips.
 */
using UnityEngine;

public class EagleHandler : MonoBehaviour {
	public Transform center;
	public Animation eagleAnim;
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private int walkSpeed = 20;
	private bool eatAtStart = true;
	/// <summary>
	/// Shown only in the final Idle branch; every other branch hides it each frame.
	/// </summary>
	public GameObject rockObject;

	
	// Use this for initialization
	void Start () {

		// Applies one frame's worth of rotation at load: 20 degrees per second times the first
		// frame's delta time.
		transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
		
		
	}
	
	// Update is called once per frame
	void Update () {

		
		if (canWalk) {
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			if (Mathf.Sign (walkSpeed) == 1) {
				eagleAnim.Play ("Flap");
				rockObject.SetActive(false);
				foreach (AnimationState state in eagleAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}
			
		} else if (canEat) {
			eagleAnim.Play ("Eat");
			rockObject.SetActive(false);
			foreach (AnimationState state in eagleAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation eating");
		} 
		
		else  if (canquadu)

		{
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			if (Mathf.Sign (walkSpeed) == 1)

			{

				eagleAnim.Play ("Glide");
				rockObject.SetActive(false);

				foreach (AnimationState state in eagleAnim)

				{
					state.speed = 1;

				}

				Debug.Log ("play_walk");

			}
		} 

		else if (canTalk) {
			eagleAnim.Play ("Attack");
			rockObject.SetActive(false);
			foreach (AnimationState state in eagleAnim) {
				state.speed = 0.6f;
			}
			Debug.Log ("animation roar");
			
		}
		 
		else {
			
			// eatAtStart stays true until a release sends eatStart, so at load the eagle eats with
			// the rock hidden.
			if (eatAtStart)

			{

				eagleAnim.Play ("Eat");
				rockObject.SetActive(false);

			}
			
			else 
			{

				eagleAnim.Play ("Idle");
				rockObject.SetActive(true);
			}
		
			foreach (AnimationState state in eagleAnim) {
				state.speed = 1;
			}
		}
		
	}
		
	void walkFront ()
	{
		canWalk = true;
		
		// Mathf.Sign returns plus or minus 1, so this flips a negative speed back to positive;
		// walkBack does the opposite.
		if (Mathf.Sign (walkSpeed) == -1) {
			
			walkSpeed *= -1;
		}
		
	}
	
	void walkBack ()
	{
		canWalk = true;
		
		if (Mathf.Sign (walkSpeed) == 1) {
			
			walkSpeed *= -1;
		}
		
		
	}
	
	void stopWalking ()
	{
		canWalk = false;
	}
	
	void eatFood ()
	{
		canEat = true;
		
	}
	
	
	
	void noFood ()
	{
		canEat = false;
		
	}
	
	void quaduYes ()
	{
		canquadu = true;
		
	}
	
	
	
	void quaduNo ()
	{
		canquadu = false;
		
	}
	
	void talkYes ()
	{
		canTalk = true;
		
	}
	
	
	
	void talkNo ()
	{
		canTalk = false;
		
	}
	
	void eatStart ()
	{
		eatAtStart = false;
		
	}
	

}
