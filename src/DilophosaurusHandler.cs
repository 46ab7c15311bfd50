/*
 * Turns messages from a button script into the dilophosaurus's behaviour. Each message method
 * flips one flag, and Update reads the flags every frame to choose motion and a clip. Priority is
 * walk, eat, quadu, talk, then the default, so eatFood arriving while walking has no visible
 * effect until stopWalking. Walking orbits around center. The default clip is eat until the first
 * eatStart and idle after it.
 */
using UnityEngine;

public class DilophosaurusHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation dilophosaurusAnim;
		private int walkSpeed = 20;
		private bool eatAtStart = true;

		// Use this for initialization
		void Start () {
				transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
		}

		// Update is called once per frame
		void Update () {

				if (canWalk) {

						// Moves and turns the object around center's position on the world Y axis,
						// scaled by deltaTime so the rate is frame-independent at 20 degrees per
						// second.
						transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);

						if (Mathf.Sign (walkSpeed) == 1) {
								dilophosaurusAnim.Play ("walk");
								foreach( AnimationState state    in    dilophosaurusAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						dilophosaurusAnim.Play ("eat");
						foreach( AnimationState state    in    dilophosaurusAnim    )    {
								state.speed = 1;
						}  
			
						Debug.Log ("animation eating");
				} else if (canquadu) {
						dilophosaurusAnim.Play ("attack");
						foreach( AnimationState state    in    dilophosaurusAnim    )    {
								state.speed = 1;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						dilophosaurusAnim.Play ("threat");
						foreach( AnimationState state    in    dilophosaurusAnim    )    {
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								dilophosaurusAnim.Play ("eat");
						} else {
								// eatAtStart never returns to true, so once eatStart arrives the
								// resting clip stays idle.
								dilophosaurusAnim.Play ("idle");	
						}
						foreach( AnimationState state    in    dilophosaurusAnim    )    {
								state.speed = 1;
						}  
				}
	
		}

		void walkFront () {
				canWalk = true;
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
