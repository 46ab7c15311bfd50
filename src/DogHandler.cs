/*
 * Plays the dog's walk, eat, quadu, talk and resting clips and moves it in a circle, driven by
 * flags that the message methods set. Update checks walk first, then eat, quadu and talk, and
 * rests otherwise. While a higher flag is set, a message that sets a lower-priority flag is still
 * recorded but has no visible effect. Resting shows Eating until the first eatStart and Idled
 * after it.
 */
using UnityEngine;

public class DogHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation dogAnim;
		/// <summary>
		/// Signed orbit rate in degrees per second; only its sign is ever changed, so it stays at
		/// 20 or -20.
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
								dogAnim.Play ("Walk");
								foreach( AnimationState state    in    dogAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						dogAnim.Play ("Eating");
						foreach( AnimationState state    in    dogAnim    )    {
								state.speed = 1;
						}  

						Debug.Log ("animation eating");
				} else if (canquadu) {
						dogAnim.Play ("Attack");

						foreach( AnimationState state    in    dogAnim    )    {
								state.speed = 1;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						dogAnim.Play ("Barking");
						foreach( AnimationState state    in    dogAnim    )    {
								// Talk runs at 60% speed.
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								dogAnim.Play ("Eating");
						} else {
								dogAnim.Play ("Idled");	
						}
						foreach( AnimationState state    in    dogAnim    )    {
								state.speed = 1;
						}  
				}

		}

		/// <summary>
		/// Ensures the forward direction: a walkSpeed of -20 becomes 20, and a positive value is
		/// left as is.
		/// </summary>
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
