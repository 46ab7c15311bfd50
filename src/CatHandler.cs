/*
 * Animates the cat from flags that button scripts set by SendMessage, which reaches the private
 * methods below by name. Update checks the flags each frame in the order walk, eat, quadu, talk,
 * then a default clip, so when several are set only the first counts. Walking also orbits the
 * object around center. The default clip is eat until eatStart arrives and idle after that.
 */
using UnityEngine;

public class CatHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation catAnim;
		/// <summary>
		/// Orbit rate in degrees per second, with the sign giving direction. At 20 and 60 frames
		/// per second, each frame turns about 0.33 degrees, a full circle in 18 seconds.
		/// </summary>
		private int walkSpeed = 20;
		private bool eatAtStart = true;

		// Use this for initialization
		void Start () {
				transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);
		}

		// Update is called once per frame
		void Update () {

				if (canWalk) {

						transform.RotateAround (center.position, Vector3.up, walkSpeed * Time.deltaTime);

						if (Mathf.Sign (walkSpeed) == 1) {
								catAnim.Play ("walk");
								foreach( AnimationState state    in    catAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						catAnim.Play ("eat");
						foreach( AnimationState state    in    catAnim    )    {
								state.speed = 1;
						}  

						Debug.Log ("animation eating");
				} else if (canquadu) {
						catAnim.Play ("attack");
						foreach( AnimationState state    in    catAnim    )    {
								state.speed = 1;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						catAnim.Play ("roar");
						foreach( AnimationState state    in    catAnim    )    {
								// Slows the talk clip to 60% of its normal rate.
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								catAnim.Play ("eat");
						} else {
								catAnim.Play ("idle");	
						}
						foreach( AnimationState state    in    catAnim    )    {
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
