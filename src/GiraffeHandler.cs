/*
 * Keeps the giraffe's state as flags set by SendMessage from its button script and turns them into
 * motion and animation each frame. While walking, the model moves in a circle around center at
 * walkSpeed. Otherwise Update plays the clip for the first flag that is set, in the order eat,
 * quadu, talk, falling back to an idle clip.
 */
using UnityEngine;

public class GiraffeHandler : MonoBehaviour {
	
	public Transform center;
	public Animation girafAnim;
	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	/// <summary>
	/// True until eatStart first arrives, so before any button is released the idle pose is the
	/// eating clip.
	/// </summary>
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second; at 20 the model completes a circle in 18 seconds.
	/// </summary>
	private int walkSpeed = 20;
	
	// Use this for initialization
	void Start () {
   		// move the character in a circle
   		transform.RotateAround (center.position, Vector3.up, walkSpeed* Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Walking wins: while canWalk is set, the eat, quadu and talk flags are ignored but kept,
		// so they show once stopWalking arrives.
		if (canWalk)
		{
			// move the character in a circle
    		transform.RotateAround (center.position, Vector3.up, walkSpeed* Time.deltaTime);
			
			// when walking front, play walking animation
			if(Mathf.Sign(walkSpeed) == 1)
			{
				girafAnim.Play("walk");
				foreach(AnimationState animState in girafAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				girafAnim.Play("idle_eat");
				foreach(AnimationState animState in girafAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					girafAnim.Play("kick");
					foreach(AnimationState animState in girafAnim){
						animState.speed = 1f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						girafAnim.Play("roar");
						foreach(AnimationState animState in girafAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						if(eatAtStart)
						{
							girafAnim.Play("idle_eat");
						}else{
							girafAnim.Play("idle_02");
						}
						foreach(AnimationState animState in girafAnim){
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
