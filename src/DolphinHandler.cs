/*
 * Orbits the dolphin around center and picks its clips from flags that button messages set, with
 * Update checking walk, eat, quadu and talk in that order. The clips are dolphin-specific. Swim is
 * used for moving and for resting after eatStart, and HeadOut for eating and for resting before
 * it. JumpOut plays for quadu and Talk for talk.
 */
using UnityEngine;

public class DolphinHandler : MonoBehaviour {
		public Transform center;
		private bool canEat = false;
		private bool canWalk = false;
		private bool canquadu = false;
		private bool canTalk = false;
		public Animation dolphinAnim;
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
								dolphinAnim.Play ("Swim");
								foreach( AnimationState state    in    dolphinAnim    )    {
										state.speed = 1;
								}    
								Debug.Log ("play_walk");
						}
				} else if (canEat) {
						dolphinAnim.Play ("HeadOut");
						foreach( AnimationState state    in    dolphinAnim    )    {
								state.speed = 1;
						}  
			
						Debug.Log ("animation eating");
				} else if (canquadu) {
						dolphinAnim.Play ("JumpOut");
						foreach( AnimationState state    in    dolphinAnim    )    {
								// JumpOut is slowed to 70% speed and Talk, below, to 60%; the
								// other branches set every state back to 1.
								state.speed = 0.7f;
						}   
						Debug.Log ("animation roar");
				} else if (canTalk) {
						dolphinAnim.Play ("Talk");
						foreach( AnimationState state    in    dolphinAnim    )    {
								state.speed = 0.6f;
						}    
						Debug.Log ("animation roar");
				} else {
						if (eatAtStart) {
								dolphinAnim.Play ("HeadOut");
						} else {
								dolphinAnim.Play ("Swim");	
						}
						foreach( AnimationState state    in    dolphinAnim    )    {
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
		/// Negates a positive walkSpeed, so 20 becomes -20 and the orbit runs the other way. While
		/// it is negative, Update skips choosing a clip during movement.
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
