/*
 * Keeps a duck's action flags, which messages set and clear, and turns them into one animation
 * choice per frame while orbiting a center point during walks. The checks run in the order walk,
 * eat, quadu, talk, so when two flags are set the earlier one wins. With none set, the duck eats
 * until eatStart arrives and idles after that.
 */
using UnityEngine;

public class DuckHandler : MonoBehaviour
{

	public Transform center;
	public Animation duckAnim;
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private int walkSpeed = 20;
	private bool eatAtStart = true;

	// Use this for initialization
	void Start ()
	{
		
		transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
	
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		



		if (canWalk) {
			// RotateAround takes degrees, so a walkSpeed of 20 moves about 20 degrees a second; at
			// 60 frames a second that is about 0.33 degrees per frame, a full orbit in 18 seconds.
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			if (Mathf.Sign (walkSpeed) == 1) {
				duckAnim.Play ("Walk");
				foreach (AnimationState state in duckAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}

		} else if (canEat) {
			duckAnim.Play ("Eat");
			foreach (AnimationState state in duckAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation eating");
		} else if (canquadu) {
			duckAnim.Play ("Walk");
			foreach (AnimationState state in duckAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else if (canTalk) {
			// Talk reuses Idle at 0.6 speed, and quadu reuses Walk without moving.
			duckAnim.Play ("Idle");
			foreach (AnimationState state in duckAnim) {
				state.speed = 0.6f;
			}
			Debug.Log ("animation roar");
		} else {

			if (eatAtStart) {
				duckAnim.Play ("Eat");
			} else {
				duckAnim.Play ("Idle");
			}
			foreach (AnimationState state in duckAnim) {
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
