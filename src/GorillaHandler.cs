/*
 * Animates the gorilla and circles it around center, using flags that the button script sets
 * through SendMessage. The message methods only flip fields. Update reads those fields every frame
 * in a fixed priority: walk first, then eat, quadu and talk, and otherwise the start or idle pose.
 * Each frame it replays a clip and resets every AnimationState speed.
 */
using UnityEngine;

public class GorillaHandler : MonoBehaviour {

	public Transform center;
	public Animation gorillaAnim;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second around center, with the sign giving the direction. At 20 and 60 frames
	/// per second, that is about 0.33 degrees a frame.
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
			// Mathf.Sign returns 1 for zero or positive values, so only forward walking plays
			// Walk. Walking backward rotates the object but keeps the current clip.
			if(Mathf.Sign(walkSpeed)==1){
				gorillaAnim.Play("Walk");
				foreach (AnimationState state in gorillaAnim)
				{
					state.speed = 1F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			gorillaAnim.Play("Eat");
			foreach (AnimationState state in gorillaAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			gorillaAnim.Play("Attack");
			foreach (AnimationState state in gorillaAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			gorillaAnim.Play("Talk");
			foreach (AnimationState state in gorillaAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// eatAtStart stays true until the first eatStart, and nothing sets it back.
			if(eatAtStart){
				gorillaAnim.Play("Eat");
			}else{
				gorillaAnim.Play("Idle");
			}
			foreach (AnimationState state in gorillaAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// Negates walkSpeed only when it is negative, so repeated calls keep the direction
		// forward.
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
