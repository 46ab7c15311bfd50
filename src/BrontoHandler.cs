/*
 * Moves one animated animal in a circle around center and chooses every frame which clip to play
 * from its state flags. Walking outranks eating, eating outranks attacking and attacking outranks
 * talking, and idle is used only when none is set. ButtonBronto drives the flags by SendMessage
 * with these method names, and each button release also calls eatStart.
 */
using UnityEngine;

public class BrontoHandler : MonoBehaviour {

	public Transform center = null;
	public Animation brontoAnim = null;

	// walking
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private bool eatAtStart = true;
	private int walkSpeed = 20;

	// Use this for initialization
	void Start () {
		transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {

		// if walking
		if(canWalk){
			transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);

			if(Mathf.Sign(walkSpeed) == 1){
				brontoAnim.Play("walk");
				foreach (AnimationState state in brontoAnim) {
					// Every branch in this script runs its clips at 1.5 rather than the usual
					// speed of 1.
					state.speed = 1.5f;
				}
				Debug.Log("play_walk");
			}
		}

		// if eating
		else if(canEat){
			brontoAnim.Play("eat");
			foreach (AnimationState state in brontoAnim) {
				state.speed = 1.5f;
			}
			Debug.Log("animation eating");
		}

		// if quadu
		else if(canquadu){
			brontoAnim.Play("attack");
			foreach (AnimationState state in brontoAnim) {
				state.speed = 1.5f;
			}
			Debug.Log("animation roar");
		}


		// if talk  
		else if(canTalk)
		{	


				brontoAnim.Play("talk");
				foreach (AnimationState state in brontoAnim) {
					state.speed = 1.5f;
				}
			Debug.Log("animation roar");

		}

		else{

			if(eatAtStart)
				brontoAnim.Play("eat");
			else
				brontoAnim.Play("idle");

			foreach (AnimationState state in brontoAnim) {
				state.speed = 1.5f;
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
		// Negates the speed only when it is positive, so repeated walkBack calls keep it at -20
		// instead of flipping it back; walkFront does the mirror check.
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
