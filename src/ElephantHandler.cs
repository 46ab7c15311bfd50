/*
 * Moves and animates the elephant model from flags that the elephant button script sets through
 * SendMessage. The private message methods only set or clear a flag, or flip the sign of
 * walkSpeed. Update checks the flags each frame in a fixed priority: walk, eat, quadu, talk, then
 * idle. It plays one clip for the first flag that is set and shows the four water objects only for
 * quadu.
 */
using UnityEngine;

public class ElephantHandler : MonoBehaviour {
	
	public Transform center;
	public Animation elepAnim;
	public GameObject waterParticle;
	public GameObject waterParticle1;
	public GameObject waterParticle2;
	/// <summary>
	/// These four objects are switched on only in the quadu branch. Every other branch switches
	/// them off, except walking with a negative walkSpeed, which leaves them as they were.
	/// </summary>
	public GameObject waterParticleGroup;

	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second around center. At 20, one circle takes 18 seconds, or 0.4 degrees per
	/// frame at 0.02 s.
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
				elepAnim.Play("walk");
				
				waterParticle.SetActive(false);
				waterParticle1.SetActive(false);
				waterParticle2.SetActive(false);
				waterParticleGroup.SetActive(false);
				
				foreach(AnimationState animState in elepAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				elepAnim.Play("idle_eat");
				
				waterParticle.SetActive(false);
				waterParticle1.SetActive(false);
				waterParticle2.SetActive(false);
				waterParticleGroup.SetActive(false);
				
				foreach(AnimationState animState in elepAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					elepAnim.Play("roar");
					Debug.Log ("quadu");
					
					waterParticle.SetActive(true);
					waterParticle1.SetActive(true);
					waterParticle2.SetActive(true);
					waterParticleGroup.SetActive(true);
					
					foreach(AnimationState animState in elepAnim){
						// Slows every state on the component, not only roar, to a quarter of
						// normal speed. The other branches set the speed back to 1 or 0.6.
						animState.speed = 0.25f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						elepAnim.Play("roar");
						
						waterParticle.SetActive(false);
						waterParticle1.SetActive(false);
						waterParticle2.SetActive(false);
						waterParticleGroup.SetActive(false);
						
						foreach(AnimationState animState in elepAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						// eatAtStart stays true until the first eatStart message. Until then the
						// resting pose is the eating clip, and after it the other idle clip.
						if(eatAtStart)
						{
							elepAnim.Play("idle_eat");
						}else{
							elepAnim.Play("idle_02");
						}
						
						waterParticle.SetActive(false);
						waterParticle1.SetActive(false);
						waterParticle2.SetActive(false);
						waterParticleGroup.SetActive(false);
						
						foreach(AnimationState animState in elepAnim){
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
		// Turns walkSpeed negative, for example 20 to -20. Update then moves the model around the
		// circle in the other direction but starts no clip.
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
