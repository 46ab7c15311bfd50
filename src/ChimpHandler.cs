/*
 * Moves and animates the chimp according to four action flags and an eatAtStart flag, all set only
 * by the message methods at the bottom, which button scripts reach through SendMessage. Update
 * applies the highest-priority flag each frame, walk before eat, quadu and talk. Walking also
 * orbits the chimp around center at walkSpeed degrees per second. With no flag set it falls back
 * to Eating before the first eatStart and Idled afterwards.
 */
using UnityEngine;

public class ChimpHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation chimpAnim;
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

						// No clip is chosen while walkSpeed is negative, so walking backward keeps
						// whichever clip was last playing.
						if (Mathf.Sign (walkSpeed) == 1) {
								chimpAnim.Play ("Walk");
								foreach( AnimationState state    in    chimpAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						chimpAnim.Play ("Eating");
						foreach( AnimationState state    in    chimpAnim    )    {
								state.speed = 1;
						}  

						Debug.Log ("animation eating");
				} else if (canquadu) {
						chimpAnim.Play ("Attack");
						foreach( AnimationState state    in    chimpAnim    )    {
								state.speed = 1;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						chimpAnim.Play ("Barking");
						foreach( AnimationState state    in    chimpAnim    )    {
								// Barking runs at 60% speed for talk.
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								chimpAnim.Play ("Eating");
						} else {
								chimpAnim.Play ("Idled");	
						}
						foreach( AnimationState state    in    chimpAnim    )    {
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

		/// <summary>
		/// Makes walkSpeed negative, e.g. 20 becomes -20, which reverses the orbit direction in
		/// Update.
		/// </summary>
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
