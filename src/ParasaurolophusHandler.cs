/*
 * Animates the parasaurolophus and circles it around center from flags set by button messages.
 * Update runs every frame, plays one clip chosen by priority (walk, eat, attack for quadu, talk,
 * then default) and resets every AnimationState speed. The message methods only flip those flags.
 * eatAtStart decides whether the default pose is eating or idle.
 */
using UnityEngine;

public class ParasaurolophusHandler : MonoBehaviour {

	public Transform center;
	public Animation parasaurolophusAnim;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second, with the sign giving direction. At 10 and 60 frames per second, that is
	/// about 0.17 degrees a frame, half the rate used in the other handlers.
	/// </summary>
	private int walkSpeed=10;

	// Use this for initialization
	void Start () {
		// Turns the object once by a single frame's worth of speed before any input.
		transform.RotateAround (center.position, Vector3.up , walkSpeed * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(canWalk){
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			// Only a zero or positive speed switches to walk, played at 0.8. A negative speed
			// rotates the object without changing the clip.
			if(Mathf.Sign(walkSpeed)==1){
				parasaurolophusAnim.Play("walk");
				foreach (AnimationState state in parasaurolophusAnim)
				{
					state.speed = 0.8F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			parasaurolophusAnim.Play("eat");
			foreach (AnimationState state in parasaurolophusAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			parasaurolophusAnim.Play("attack");
			foreach (AnimationState state in parasaurolophusAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			// Talk runs at 0.6 speed, while every other state runs at 1 or 0.8.
			parasaurolophusAnim.Play("talk");
			foreach (AnimationState state in parasaurolophusAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// eatAtStart is cleared by the first eatStart and never restored.
			if(eatAtStart){
				parasaurolophusAnim.Play("eat");
			}else{
				parasaurolophusAnim.Play("idle");
			}
			foreach (AnimationState state in parasaurolophusAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// The sign flip happens only when walkSpeed is negative, so a repeated call changes
		// nothing.
		if(Mathf.Sign(walkSpeed)==-1){
			walkSpeed *= -1;
		}
	}
	
	void walkBack () {
		canWalk=true;

		if(Mathf.Sign(walkSpeed)==1){
			walkSpeed *= -1;
		}
	}
	
	void stopWalking () {
		canWalk=false;
	}
	void eatFood () {
		canEat=true;
	}
	void noFood () {
		canEat=false;
	}
	void quaduYes () {
		canquadu=true;
	}
	void quaduNo () {
		canquadu=false;
	}
	void talkYes () {
		canTalk=true;
	}
	void talkNo () {
		canTalk=false;
	}
	void eatStart () {
		eatAtStart=false;
	}
}
