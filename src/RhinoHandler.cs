/*
 * Animates the rhino from flags set by button messages and walks it around center. Update checks
 * the flags every frame in a fixed order: walk, idle_eat, attack_02 for quadu, roar for talk, then
 * a default pose. It also resets every AnimationState speed. The message methods only set or clear
 * those flags, so input takes effect on the next frame.
 */
using UnityEngine;

public class RhinoHandler : MonoBehaviour {

	public Transform center;
	public Animation rhinoAnim;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second around center. At 20 and 50 frames per second, that is 0.4 degrees a
	/// frame, and a negative value reverses the direction.
	/// </summary>
	private int walkSpeed=20;

	// Use this for initialization
	void Start () {
		// Applies one frame's worth of forward rotation once, before any input.
		transform.RotateAround (center.position, Vector3.up , walkSpeed * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(canWalk){
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			// A zero or positive speed plays walk. A negative speed moves the rhino but keeps the
			// current clip.
			if(Mathf.Sign(walkSpeed)==1){
				rhinoAnim.Play("walk");
				foreach (AnimationState state in rhinoAnim)
				{
					state.speed = 1F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			rhinoAnim.Play("idle_eat");
			foreach (AnimationState state in rhinoAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			rhinoAnim.Play("attack_02");
			foreach (AnimationState state in rhinoAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			// roar is the only clip slowed to 0.6.
			rhinoAnim.Play("roar");
			foreach (AnimationState state in rhinoAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// The default pose stays idle_eat until the first eatStart, then becomes idle_02. The
			// rhino button's food release sends no eatStart.
			if(eatAtStart){
				rhinoAnim.Play("idle_eat");
			}else{
				rhinoAnim.Play("idle_02");
			}
			foreach (AnimationState state in rhinoAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// Forces walkSpeed positive by negating it only when it is negative.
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
