/*
 * Holds the cheetah's state as independent flags, toggled by messages from a button script, and
 * turns them into motion and animation once per frame. Update takes the first set flag in the
 * order walk, eat, quadu, talk. If none is set it plays Eat until the first eatStart message and
 * Idle from then on. Each branch resets every AnimationState's speed, so a slowed talk clip
 * returns to normal once another branch runs.
 */
using UnityEngine;

public class CheetahHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation cheetahAnim;
		private int walkSpeed = 20;
		private bool eatAtStart = true;

		// Use this for initialization
		void Start () {
				// Applies one frame's worth of orbit at startup, using the current frame's
				// deltaTime.
				transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
		}

		// Update is called once per frame
		void Update () {

				if (canWalk) {

						transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);

						if (Mathf.Sign (walkSpeed) == 1) {
								cheetahAnim.Play ("Walk");
								foreach( AnimationState state    in    cheetahAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						cheetahAnim.Play ("Eat");
						foreach( AnimationState state    in    cheetahAnim    )    {
								state.speed = 1;
						}  
				
						Debug.Log ("animation eating");
				} else if (canquadu) {
						cheetahAnim.Play ("Attack");
						foreach( AnimationState state    in    cheetahAnim    )    {
								state.speed = 1;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						cheetahAnim.Play ("SitIdle");
						foreach( AnimationState state    in    cheetahAnim    )    {
								// The talk state uses the SitIdle clip at 60% speed.
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								cheetahAnim.Play ("Eat");
						} else {
								cheetahAnim.Play ("Idle");	
						}
						foreach( AnimationState state    in    cheetahAnim    )    {
								state.speed = 1;
						}  
				}
		
		}

		void walkFront () {
				canWalk = true;
				// Forces walkSpeed positive, e.g. -20 becomes 20, so the orbit and the Walk clip
				// both resume forward.
				if (Mathf.Sign (walkSpeed) == -1) {
						walkSpeed *= -1;
				}
		}

		void walkBack () {
				canWalk = true;
				if (Mathf.Sign (walkSpeed) == 1) {
						walkSpeed *= -1;
				}
		}

		void stopWalking () {
				canWalk = false;
		}

		void eatFood () {
				canEat = true;
		}

		void noFood () {
				canEat = false;
		}

		void quaduYes () {
				canquadu = true;
		}
		void quaduNo () {
				canquadu = false;
		}
		void talkYes () {
				canTalk = true;	
		}
		void talkNo () {
				canTalk = false;	
		}

		void eatStart () {
				eatAtStart = false;
		}
}
