/*
 * Animates the owl from flags set by button messages and flies it around center while walking is
 * on. Update checks the flags every frame in a fixed order: walk, eat, quadu, talk, then a default
 * pose. It also toggles treelog so the log appears only for the turn and idle poses. The message
 * methods only set or clear those flags.
 */
using UnityEngine;

public class OwlHandler : MonoBehaviour {

	public Transform center;
	public Animation owlAnim;

	public GameObject treelog;

	private bool canEat=false;
	private bool canWalk=false;
	private bool canquadu=false;
	private bool canTalk=false;
	private bool eatAtStart=true;
	/// <summary>
	/// Degrees per second around center. A negative value reverses the direction of the circle.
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
			// Only a non-negative speed starts owl_fly and hides the log. With a negative speed
			// the owl still circles, but the clip and the log stay as they were.
			if(Mathf.Sign(walkSpeed)==1){
				owlAnim.Play("owl_fly");
				treelog.SetActive(false);
				foreach (AnimationState state in owlAnim)
				{
					state.speed = 1F;
				}
				Debug.Log("play_walk");
			}
		}else if(canEat){
			owlAnim.Play("owl_eat");
			treelog.SetActive(false);
			foreach (AnimationState state in owlAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation eating");
		}else if(canquadu){
			owlAnim.Play("owl_turn");
			treelog.SetActive(true);
			foreach (AnimationState state in owlAnim)
			{
				state.speed = 1F;
			}
			Debug.Log("animation roar");
			
		}else if(canTalk){
			// Talk reuses owl_turn, slowed to 0.6, while quadu plays the same clip at full speed.
			owlAnim.Play("owl_turn");
			treelog.SetActive(true);
			foreach (AnimationState state in owlAnim)
			{
				state.speed = 0.6F;
			}
			Debug.Log("animation roar");
		}else{
			// Until the first eatStart, the default pose is eating with the log hidden. After that
			// it is idle with the log shown.
			if(eatAtStart){
				owlAnim.Play("owl_eat");
				treelog.SetActive(false);
			}else{
				owlAnim.Play("owl_idle");
				treelog.SetActive(true);
			}
			foreach (AnimationState state in owlAnim)
			{
				state.speed = 1F;
			}
		}
	}
	
	void walkFront () {
		canWalk=true;

		// Makes walkSpeed positive only if it is negative, so the value never changes size.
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
