/*
 * Turns messages from the kangaroo's buttons into flags and plays one animation per frame from
 * them, orbiting around center while walking. The first set flag among walk, eat, quadu and talk
 * wins. When none is set it plays Eat until eatStart arrives, then Idle.
 */
using UnityEngine;

public class KangarooHandler : MonoBehaviour
{
	
	public Transform center;
	public Animation kangarooAnim;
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
		
		
		
		// The flags are independent, so pressing walk while food is still held keeps both true,
		// and walking is shown until stopWalking.
		if (canWalk) {
			transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
			if (Mathf.Sign (walkSpeed) == 1) {
				kangarooAnim.Play ("Walk");
				foreach (AnimationState state in kangarooAnim) {
					state.speed = 1;
				}
				Debug.Log ("play_walk");
			}
			
		} else if (canEat) {
			kangarooAnim.Play ("Eat");
			foreach (AnimationState state in kangarooAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation eating");
		} else if (canquadu) {
			// Quadu and talk share the Talk clip and differ only in speed, 1 here and 0.6 for
			// talk.
			kangarooAnim.Play ("Talk");
			foreach (AnimationState state in kangarooAnim) {
				state.speed = 1;
			}
			Debug.Log ("animation roar");
		} else if (canTalk) {
			kangarooAnim.Play ("Talk");
			foreach (AnimationState state in kangarooAnim) {
				state.speed = 0.6f;
			}
			Debug.Log ("animation roar");
		} else {
			
			if (eatAtStart) {
				kangarooAnim.Play ("Eat");
			} else {
				kangarooAnim.Play ("Idle");
			}
			foreach (AnimationState state in kangarooAnim) {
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
		// Cleared once and never set back to true in this class, so the Eat fallback at load
		// happens only before the first release.
		eatAtStart = false;
		
	}
	
}
