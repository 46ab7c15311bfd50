/*
 * Plays horse animations from flags that messages set and clear, and orbits the horse around
 * center while walking. Update picks the first set flag among walk, eat, quadu and talk, and
 * otherwise plays Eat until eatStart is received, then Idle. Every state here runs its clip at
 * speed 1.
 */
using UnityEngine;

public class HorseHandler : MonoBehaviour
{
	
	public Transform center;
	public Animation horseAnim;
	private bool canEat = false;
	private bool canWalk = false;
	private bool canquadu = false;
	private bool canTalk = false;
	private int walkSpeed = 20;
	private bool eatAtStart = true;
	
	// Use this for initialization
	void Start ()
	{
		
		transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
		
	}
	
	// Update is called once per frame
	void Update ()
		
	{
		
		
		
		if (canWalk) {
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			if (Mathf.Sign (walkSpeed) == 1) {
				// Clip names are looked up by exact string in the Animation component, so this
				// must match the walk clip's name as imported.
				horseAnim.Play ("walk");
				foreach (AnimationState state in horseAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}
			
		} else if (canEat) {
			horseAnim.Play ("Eat");
			foreach (AnimationState state in horseAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation eating");
		} else if (canquadu) {
			horseAnim.Play ("BackKick01");
			foreach (AnimationState state in horseAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else if (canTalk) {
			horseAnim.Play ("FrontKick");
			foreach (AnimationState state in horseAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else {
			
			if (eatAtStart) {
				horseAnim.Play ("Eat");
			} else {
				horseAnim.Play ("Idle");
				Debug.Log ("PlayingIdle");
			}
			foreach (AnimationState state in horseAnim) {
				state.speed = 1;
			}
		}

	}
		
	void walkFront ()
	{
		canWalk = true;
		
		if (Mathf.Sign (walkSpeed) == -1) {
			
			walkSpeed *= -1;
		}
		
	}
	
	/// <summary>
	/// Makes walkSpeed negative, for example 20 to -20, so RotateAround turns the other way; the
	/// walk clip is then not played, because the sign check in Update fails.
	/// </summary>
	void walkBack ()
	{
		canWalk = true;
		
		if (Mathf.Sign (walkSpeed) == 1) {
			
			walkSpeed *= -1;
		}
		
		
	}
	
	void stopWalking ()
	{
		canWalk = false;
	}
	
	void eatFood ()
	{
		canEat = true;
		
	}
	
	
	
	void noFood ()
	{
		canEat = false;
		
	}
	
	void quaduYes ()
	{
		canquadu = true;
		
	}
	
	
	
	void quaduNo ()
	{
		canquadu = false;
		
	}
	
	void talkYes ()
	{
		canTalk = true;
		
	}
	
	
	
	void talkNo ()
	{
		canTalk = false;
		
	}
	
	void eatStart ()
	{
		eatAtStart = false;
		
	}
	
}
