/*
 * Turns the wolf's flags, set through SendMessage by its button script, into movement and clip
 * choice. The private methods only toggle flags or the sign of walkSpeed. Update reads them every
 * frame: walking moves the model in a circle around center with the Walk clip. Otherwise Eating,
 * Attack, Howling or an idle clip plays, taking the first flag that is set.
 */
using UnityEngine;

public class WolfHandler : MonoBehaviour {
	
	public Transform center;
	public Animation wolfAnim;
	
	private bool canEat;
	private bool canWalk;
	private bool canquadu;
	private bool canTalk;
	/// <summary>
	/// True until the first eatStart call, so the resting clip is Eating until then and Idled
	/// afterwards.
	/// </summary>
	private bool eatAtStart = true;
	
	/// <summary>
	/// Degrees per second; one circle around center takes 18 seconds at 20.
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
				wolfAnim.Play("Walk");
				foreach(AnimationState animState in wolfAnim){
					animState.speed = 1f;
				}
				Debug.Log("play_walk");
			}
		}else{
			if (canEat)
			{
				wolfAnim.Play("Eating");
				foreach(AnimationState animState in wolfAnim){
					animState.speed = 1f;
				}
				Debug.Log("animation eating");
			}else{
				
				if (canquadu)
				{
					wolfAnim.Play("Attack");
					foreach(AnimationState animState in wolfAnim){
						animState.speed = 1f;
					}
					Debug.Log("animation roar");
				}else{
				
					if (canTalk)
					{
						wolfAnim.Play ("Howling");
						foreach(AnimationState animState in wolfAnim){
							animState.speed = 0.6f;
						}
						Debug.Log("animation roar");
					}else{
						if(eatAtStart)
						{
							wolfAnim.Play("Eating");
						}else{
							wolfAnim.Play("Idled");
						}
						// Resets every state to speed 1, so a clip slowed to 0.6 by the Howling
						// branch plays at normal speed again.
						foreach(AnimationState animState in wolfAnim){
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
