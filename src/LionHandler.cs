/*
 * Animates a lion that orbits center when walking and otherwise plays one clip chosen each frame
 * from flags set by messages, checked in the order walk, eat, quadu, talk. Before eatStart is
 * received the fallback clip is Bite02; afterwards it is Idle.
 */
using UnityEngine;

public class LionHandler : MonoBehaviour
{
	
	public Transform center;
	public Animation lionAnim;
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
				lionAnim.Play ("Walk");
				foreach (AnimationState state in lionAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}
			
		} else if (canEat) {
			lionAnim.Play ("Bite02");
			foreach (AnimationState state in lionAnim) {
				// Clip speeds differ by state here: eating 0.7, talk 0.6, the fallback 0.5, and
				// walking and quadu 1.
				state.speed = 0.7f;
			}
			Debug.Log ("animation eating");
		} else if (canquadu) {
			lionAnim.Play ("Attack01");
			foreach (AnimationState state in lionAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else if (canTalk) {
			lionAnim.Play ("Roar");
			foreach (AnimationState state in lionAnim) {
				state.speed = 0.6f;
			}
			Debug.Log ("animation roar");
		} else {
			
			if (eatAtStart) {
				// Bite02 serves both the food flag and the fallback at load; only the speed
				// differs, 0.7 against 0.5.
				lionAnim.Play ("Bite02");
			} else {
				lionAnim.Play ("Idle");
			}
			foreach (AnimationState state in lionAnim) {
				state.speed = 0.5f;
			}
		}

	}
		
	void walkFront ()
	{
		canWalk = true;
		
		// The sign of the int speed decides the direction: a negative value from walkBack is
		// flipped to positive, and 20 stays 20.
		if (Mathf.Sign (walkSpeed) == -1) {
			
			walkSpeed *= -1;
		}
		
	}
	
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
