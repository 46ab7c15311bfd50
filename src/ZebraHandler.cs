/*
 * Controls the zebra model from flags set by SendMessage calls from its button script. Start turns
 * the model once by a single frame's angle. After that, Update moves it in a circle around center
 * while canWalk is set. Otherwise Update plays the clip for eat, quadu or talk, taking the first
 * flag that is set in that order, or an idle clip.
 */
using UnityEngine;

public class ZebraHandler : MonoBehaviour {
	
	public Transform center;
	public Animation zebraAnim;
	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	/// <summary>
	/// Becomes false at the first eatStart call. The idle branch plays the eating clip only before
	/// that.
	/// </summary>
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second around center; at 20 that is 0.4 degrees per frame at 0.02 s, and 18
	/// seconds per circle.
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
				zebraAnim.Play("walk");
				foreach(AnimationState animState in zebraAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				zebraAnim.Play("idle_eat");
				foreach(AnimationState animState in zebraAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					zebraAnim.Play("kick_z");
					foreach(AnimationState animState in zebraAnim){
						animState.speed = 1f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						zebraAnim.Play("roar");
						foreach(AnimationState animState in zebraAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						if(eatAtStart)
						{
							zebraAnim.Play("idle_eat");
						}else{
							zebraAnim.Play("idle_02");
						}
						foreach(AnimationState animState in zebraAnim){
							animState.speed = 1f;
						}
					}
				}
			}
		}
	}
	
	private void walkFront(){
		canWalk = true;
		// Mathf.Sign returns 1 for zero too. walkSpeed starts at 20 and is only ever negated, so
		// it is never zero here.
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
		// Only clears canWalk; walkSpeed keeps its sign until the next walkFront or walkBack call.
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
