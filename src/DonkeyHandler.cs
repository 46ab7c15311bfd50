/*
 * Animates a donkey that circles a center point, driven by messages such as walkFront, quaduYes
 * and talkYes that set boolean flags. Update reads the flags every frame in a fixed priority, walk
 * over eat over quadu over talk, and plays one clip. With no flag set it plays Eat until eatStart
 * has been received, then Idle.
 */
using UnityEngine;

public class DonkeyHandler : MonoBehaviour
{

	public Transform center;
	public Animation donkeyAnim;
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private int walkSpeed = 20;
	private bool eatAtStart = true;

	// Use this for initialization
	void Start ()
	{
		
		// Rotates once by walkSpeed times the frame time, giving a small offset around center on
		// load.
		transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
	
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		

		
		if (canWalk) {
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			// Mathf.Sign of 0 is also 1; when walkSpeed is negative after walkBack, the donkey
			// still orbits but no clip is started here.
			if (Mathf.Sign (walkSpeed) == 1) {
				donkeyAnim.Play ("Walk");
				foreach (AnimationState state in donkeyAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}
			
		} else if (canEat) {
			donkeyAnim.Play ("Eat");
			foreach (AnimationState state in donkeyAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation eating");
		} else if (canquadu) {
			donkeyAnim.Play ("FrontAttack");
			foreach (AnimationState state in donkeyAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else if (canTalk) {
			donkeyAnim.Play ("Attack");
			foreach (AnimationState state in donkeyAnim) {
				// Talk plays Attack at 0.6 speed, slower than every other state in this class.
				state.speed = 0.6f;
			}
			Debug.Log ("animation roar");
		} else {

			if (eatAtStart) {
				donkeyAnim.Play ("Eat");
			} else {
				donkeyAnim.Play ("Idle");
			}
			foreach (AnimationState state in donkeyAnim) {
				state.speed = 1;
			}
		}

	}

	void walkFront ()
	{
		canWalk = true;
		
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
