/*
 * Drives one animal model from flags that other scripts set through SendMessage, such as the croc
 * button script. The private methods only set or clear a flag, or flip the sign of walkSpeed.
 * Update reads the flags each frame, moves the model in a circle around center while walking, and
 * plays one clip chosen by priority: walk, eat, quadu, talk, then idle.
 */
using UnityEngine;

public class CrocHandler : MonoBehaviour {
	
	public Transform center;
	public Animation crocAnim;
	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	/// <summary>
	/// Stays true until the first eatStart message, so the idle branch shows the eating clip until
	/// then.
	/// </summary>
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second around center. At 10 and 0.02 s per frame the model turns 0.2 degrees per
	/// frame, so one circle takes 36 seconds.
	/// </summary>
	private int walkSpeed = 10;
	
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
				crocAnim.Play("walk");
				foreach(AnimationState animState in crocAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				crocAnim.Play("idle_eat");
				foreach(AnimationState animState in crocAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					crocAnim.Play("attack_01");
					foreach(AnimationState animState in crocAnim){
						animState.speed = 1f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						crocAnim.Play("roar");
						foreach(AnimationState animState in crocAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						if(eatAtStart)
						{
							crocAnim.Play("idle_eat");
						}else{
							crocAnim.Play("turn");
						}
						foreach(AnimationState animState in crocAnim){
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
			// Negates only when the sign is wrong, so repeated calls keep walkSpeed positive; -10
			// becomes 10.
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
