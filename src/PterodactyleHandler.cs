/*
 * Animates the pterodactyle through dogAnim and circles it around center, driven by flags set by
 * button messages. Each frame, Update chooses one clip by priority: fly for walk, idleBark for
 * eat, dieAndFall for quadu, soar for talk, then a default pose. It also resets every
 * AnimationState speed. The message methods only set those flags.
 */
using UnityEngine;

public class PterodactyleHandler : MonoBehaviour {

	public Transform center;
	public Animation dogAnim;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second around center, with the sign giving direction. At 20 and 30 frames per
	/// second, that is about 0.67 degrees a frame.
	/// </summary>
	private int walkSpeed=20;

	// Use this for initialization
	void Start () {
		transform.RotateAround (center.position, Vector3.up , walkSpeed * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(canWalk){
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			// fly plays only for a non-negative speed. A negative speed circles the object while
			// the previous clip continues.
			if(Mathf.Sign(walkSpeed)==1){
				dogAnim.Play("fly");
				foreach (AnimationState state in dogAnim)
				{
					state.speed = 1F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			dogAnim.Play("idleBark");
			foreach (AnimationState state in dogAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			dogAnim.Play("dieAndFall");
			foreach (AnimationState state in dogAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			// soar runs at 0.6 speed only in the talk state.
			dogAnim.Play("soar");
			foreach (AnimationState state in dogAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// Before the first eatStart the default pose is idleBark, and after it the default is
			// idleFlap.
			if(eatAtStart){
				dogAnim.Play("idleBark");
			}else{
				dogAnim.Play("idleFlap");
			}
			foreach (AnimationState state in dogAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// Makes walkSpeed positive only if it is negative, so repeated calls keep it forward.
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
