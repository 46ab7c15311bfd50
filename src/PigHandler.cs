/*
 * Animates the pig from flags set by button messages and circles it around center while walking.
 * Update picks one clip each frame in priority order: walk, idleEat, damaged for quadu, attack for
 * talk, then a default pose. It resets every AnimationState speed as it does so. The message
 * methods only set or clear those flags.
 */
using UnityEngine;

public class PigHandler : MonoBehaviour {

	public Transform center;
	public Animation pigAnim;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second around center. Flipping the sign reverses the direction of the circle.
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
			// Mathf.Sign returns 1 for zero too, so any non-negative speed plays walk. A negative
			// speed rotates the pig and leaves the current clip playing.
			if(Mathf.Sign(walkSpeed)==1){
				pigAnim.Play("walk");
				foreach (AnimationState state in pigAnim)
				{
					state.speed = 1F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			pigAnim.Play("idleEat");
			foreach (AnimationState state in pigAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			pigAnim.Play("damaged");
			foreach (AnimationState state in pigAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			// Talk plays attack at 0.6 speed.
			pigAnim.Play("attack");
			foreach (AnimationState state in pigAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// The default pose is idleEat until the first eatStart, and idle from then on.
			if(eatAtStart){
				pigAnim.Play("idleEat");
			}else{
				pigAnim.Play("idle");
			}
			foreach (AnimationState state in pigAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// Negates walkSpeed only when it is negative, so forward stays forward.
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
