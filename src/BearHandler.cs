/*
 * Makes one animated animal orbit a center transform and picks its clip every frame from state
 * flags. Walking is checked first, then eating, attacking and talking, with idle last. ButtonBear
 * sets and clears the flags by sending the names of the private methods below, so those names must
 * stay as they are.
 */
using UnityEngine;

public class BearHandler : MonoBehaviour {

	public Transform center = null;
	public Animation bearAnim = null;

	// walking
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private bool eatAtStart = true;
	private int walkSpeed = 20;

	// Use this for initialization
	void Start () {
		// Rotates once at startup by a single frame's angle; for example, 20 times a 0.02-second
		// delta gives 0.4 degrees.
		transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {

		// if walking
		if(canWalk){
			transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);

			if(Mathf.Sign(walkSpeed) == 1){
				bearAnim.Play("Walk");
				foreach (AnimationState state in bearAnim) {
					state.speed = 1;
				}
				Debug.Log("play_walk");
			}
		}

		// if eating
		else if(canEat){
			bearAnim.Play("Eat");
			foreach (AnimationState state in bearAnim) {
				state.speed = 1;
			}
			Debug.Log("animation eating");
		}

		// if quadu
		else if(canquadu){
			bearAnim.Play("Attack");
			foreach (AnimationState state in bearAnim) {
				state.speed = 1;
			}
			Debug.Log("animation roar");
		}


		// if talk  
		else if(canTalk)
		{	


				bearAnim.Play("Roar");
				foreach (AnimationState state in bearAnim) {
					// Talking slows all clips to 0.6, and every other branch sets them back to 1.
					state.speed = 0.6f;
				}
			Debug.Log("animation roar");

		}

		else{

			// eatAtStart stays true until a button release calls eatStart, so before any
			// interaction the idle state still shows the eating clip.
			if(eatAtStart)
				bearAnim.Play("Eat");
			else
				bearAnim.Play("Idle");

			foreach (AnimationState state in bearAnim) {
				state.speed = 1;
			}
		}

	}

	// start walking FRONT
	void walkFront(){
		canWalk = true;
		if(Mathf.Sign(walkSpeed) == -1){
			walkSpeed *= -1;
		}
	}

	// start walking BACK
	void walkBack(){
		canWalk = true;
		if(Mathf.Sign(walkSpeed) == 1){
			walkSpeed *= -1;
		}
	}

	// stop walking
	void stopWalking(){
		canWalk = false;
	}

	// start eating
	void eatFood(){
		canEat = true;
	}

	void noFood(){
		canEat = false;
	}

	// start quadu
	void quaduYes(){
		canquadu = true;	
	}

	void quaduNo(){
		canquadu = false;
	}

	// start talk
	void talkYes(){
		canTalk = true;	
	}

	void talkNo(){
		canTalk = false;
	}

	void eatStart(){
		eatAtStart = false;
	}
}
