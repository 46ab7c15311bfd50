/*
 * Runs a spelling puzzle in which the player must pick the letters B, E, A, R in that order.
 * SetBubble records the chosen bubble object, and LetterArrangements checks its letter against
 * expectingLetter. On a match the expected letter advances, and the bubble bursts and tweens into
 * its slot; one second later it is hidden and the matching letter object is shown. On a mismatch
 * ResetAll restores every bubble, letter and slot texture. SetBubble must run before each
 * LetterArrangements call, because the burst and the tweens use selectedBubble.
 */
using UnityEngine;
using System.Collections;

public class LionLetters : MonoBehaviour {

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterB, letterE, letterA, letterR;
	public GameObject bubbleB, bubbleE, bubbleA, bubbleR;
	public Texture b, e, a, r;
	public Texture l_B, l_E, l_A, l_R;


	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;

	/// <summary>
	/// Set only by SetBubble; CreateBurst, the tweens and delayBubble all act on whatever it holds
	/// when LetterArrangements runs.
	/// </summary>
	private GameObject selectedBubble;
	/// <summary>
	/// The next letter that counts as correct; it steps from B to E to A to R, and ResetAll puts it
	/// back to B. Matching is exact, so a lowercase b reaches no branch and changes nothing.
	/// </summary>
	private string expectingLetter = "B"; 
	private bool puzzleFailed = false;


		void Start () { 
		expectingLetter = "B";
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		}

	void SetBubble (GameObject _sb){
		selectedBubble = _sb;
	}

	/// <summary>
	/// For example, with B already placed, picking A instead of E enters the A branch, fails the
	/// check against E and calls ResetAll, so the player starts again from B.
	/// </summary>
	void LetterArrangements (string _letter){	

		if ( _letter == "B" ) {			
				if(_letter == expectingLetter){
					expectingLetter = "E";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterB);
					StartCoroutine("bubbles_sound");
					bubble1.texture = l_B;
					CreateBurst();
					// Each correct letter sends its bubble to its own slot on one row, with x at
					// 0.2817558, 0.4317558, 0.5817558 and 0.7317558, that is 0.15 further right
					// per letter, shrunk to the same scale over one second.
					LeanTween.move(selectedBubble, new Vector3 (0.2817558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					// Only a correct B clears puzzleFailed; hides and reveals still waiting at
					// an earlier wrong tap were stopped by ResetAll.
					puzzleFailed = false;
				}
				else {
					ResetAll();
				}
			} else if ( _letter == "E" ) {	
				if(_letter == expectingLetter){
					expectingLetter = "A"; 
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterE);
					StartCoroutine("bubbles_sound");
					bubble2.texture = l_E;
					CreateBurst();
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.move(selectedBubble, new Vector3 (0.4317558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				}
				else {
					ResetAll();
				}
			} else if ( _letter == "A" ) {
				if(_letter == expectingLetter){
					expectingLetter = "R"; 
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterA);
					StartCoroutine("bubbles_sound");
					bubble3.texture = l_A;
					CreateBurst();
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.move(selectedBubble, new Vector3 (0.5817558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);	
				}
				else {
					ResetAll();
				}
			} else if ( _letter == "R" ) {
				if(_letter == expectingLetter){
					// expectingLetter stays at R here, so once the word is complete any other
					// letter resets the puzzle.
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterR);
					StartCoroutine("bubbles_sound");
					bubble4.texture = l_R;
					CreateBurst();
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.move(selectedBubble, new Vector3 (0.7317558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					StartCoroutine("playSound");
				}
				else {
					ResetAll();
				}
			}
	}

	IEnumerator delayBubble (GameObject _tweenBubble){			
			// The one-second wait matches the one-second tweens, so the bubble disappears as it
			// reaches its slot.
			yield return new WaitForSeconds (1);  
		if(puzzleFailed == false){
			_tweenBubble.SetActive(false);
		} 			  
	}

	IEnumerator delayLetter (GameObject _tweenLetter){			
		yield return new WaitForSeconds (1);  
		if(puzzleFailed == false){
			_tweenLetter.SetActive(true);
		} 		
	}

	IEnumerator playSound(){
		yield return new WaitForSeconds (1);
		audio.PlayOneShot(gameCompleted);
	}

	IEnumerator bubbles_sound(){
		yield return new WaitForSeconds (.05f);
		audio.PlayOneShot(bubbleblast);
	}

	void ResetAll(){
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "B";
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		bubbleB.SetActive(true);
		bubbleE.SetActive(true);
		bubbleA.SetActive(true);
		bubbleR.SetActive(true);
		bubbleB.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = b;
		bubble2.texture = e;
		bubble3.texture = a;
		bubble4.texture = r;
	}

	void CreateBurst (){
		GameObject burstGO_clone;		
		burstGO_clone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		burstGO_clone.SetActive( true );
	}
}
