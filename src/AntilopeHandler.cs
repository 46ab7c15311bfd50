/*
 * Drives one animated animal that circles a center point, choosing each frame which clip to play
 * from a set of flags. The flags are flipped by the parameterless methods below, which
 * ButtonAntilope reaches through SendMessage by name, so renaming them silently breaks the
 * buttons. Walking wins over eating, eating over the attack, the attack over talking, and idle
 * comes last.
 */
using UnityEngine;

public class AntilopeHandler : MonoBehaviour {

	public Transform center = null;
	public Animation anitlopeAnim = null;

	// walking
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private bool eatAtStart = true;
	/// <summary>
	/// Degrees per second of orbit around center, with the sign setting the direction: 20 gives
	/// about 0.4 degrees in a 0.02-second frame, and walkBack turns it into -20.
	/// </summary>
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

			// Mathf.Sign never returns 0 and walkSpeed is only ever negated, so this holds exactly
			// while walking forward.
			if(Mathf.Sign(walkSpeed) == 1){
				anitlopeAnim.Play("walk");
				foreach (AnimationState state in anitlopeAnim) {
					state.speed = 1;
				}
				Debug.Log("play_walk");
			}
		}

		// if eating
		else if(canEat){
			anitlopeAnim.Play("idle_eat");
			foreach (AnimationState state in anitlopeAnim) {
				state.speed = 1;
			}
			Debug.Log("animation eating");
		}

		// if quadu
		else if(canquadu){
			anitlopeAnim.Play("attack_01");
			foreach (AnimationState state in anitlopeAnim) {
				state.speed = 1;
			}
			Debug.Log("animation roar");
		}


		// if talk  
		else if(canTalk)
		{	


				anitlopeAnim.Play("roar");
				foreach (AnimationState state in anitlopeAnim) {
					state.speed = 0.6f;
				}
			Debug.Log("animation roar");

		}

		else{

			if(eatAtStart)
				anitlopeAnim.Play("idle_eat");
			else
				anitlopeAnim.Play("idle_01");

			foreach (AnimationState state in anitlopeAnim) {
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
