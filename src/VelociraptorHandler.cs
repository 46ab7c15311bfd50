/*
 * Animates the velociraptor from flags that its button script sets by name through SendMessage.
 * Each message method changes one flag or the sign of walkSpeed. Each frame, Update either moves
 * the model in a circle around center with the walk clip, or plays eat, attack, talk or an idle
 * clip. It takes the first flag that is set, in that order.
 */
using UnityEngine;

public class VelociraptorHandler : MonoBehaviour {
	
	public Transform center;
	public Animation velociraptorAnim;
	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	/// <summary>
	/// Cleared by the first eatStart call. Until then, the idle branch plays the eat clip instead
	/// of idle.
	/// </summary>
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second; at 20 the model takes 18 seconds to go once around center.
	/// </summary>
	private int walkSpeed = 20;
	
	// Use this for initialization
	void Start () {
   		// move the character in a circle
   		transform.RotateAround (center.position, Vector3.up, walkSpeed* Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (canWalk)
		{
			// move the character in a circle
    		transform.RotateAround (center.position, Vector3.up, walkSpeed* Time.deltaTime);
			
			// when walking front, play walking animation
			if(Mathf.Sign(walkSpeed) == 1)
			{
				velociraptorAnim.Play("walk");
				foreach(AnimationState animState in velociraptorAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				velociraptorAnim.Play("eat");
				foreach(AnimationState animState in velociraptorAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					velociraptorAnim.Play("attack");
					foreach(AnimationState animState in velociraptorAnim){
						animState.speed = 1f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						// Sets every state on the component to 0.6, not only talk. The next branch
						// that runs restores 1.
						velociraptorAnim.Play ("talk");
						foreach(AnimationState animState in velociraptorAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						if(eatAtStart)
						{
							velociraptorAnim.Play("eat");
						}else{
							velociraptorAnim.Play("idle");
						}
						foreach(AnimationState animState in velociraptorAnim){
							animState.speed = 1f;
						}
					}
				}
			}
		}
	}
	
	private void walkFront(){
		canWalk = true;
		if(Mathf.Sign(walkSpeed) == -1)
		{
			walkSpeed *=-1;
		}
	}
	
	private void walkBack(){
		canWalk = true;
		// walkBack flips 20 to -20. Update then turns the other way and starts no clip, so the
		// last clip keeps playing.
		if(Mathf.Sign(walkSpeed) == 1)
		{
			walkSpeed *=-1;
		}
	}
	
	private void stopWalking (){
		canWalk = false;
	}
	
	private void eatFood (){
		canEat = true;
	}
	
	private void noFood (){
		canEat = false;
	}
	
	private void quaduYes (){
		canquadu = true;
	}
	
	private void quaduNo (){
		canquadu = false;
	}
	
	private void talkYes (){
		canTalk = true;
	}
	
	private void talkNo(){
		canTalk = false;
	}
	
	private void eatStart(){
		eatAtStart = false;
	}
}
