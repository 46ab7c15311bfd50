/*
 * Runs a spelling puzzle that needs the letters B, E, A, R picked in order. Each pick calls
 * SetBubble with the bubble object and then LetterArrangements with its letter. A correct pick
 * advances expectingLetter, fills a slot texture, bursts and tweens the bubble, and one second
 * later hides it and reveals its letter object. A wrong pick calls ResetAll to restore the
 * starting layout. The puzzleFailed flag keeps cancelled delayed swaps from acting.
 */
using UnityEngine;
using System.Collections;

public class SwanLetters : MonoBehaviour {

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
	/// The bubble from the last SetBubble call; the burst, the tweens and the delayed hide all use
	/// it.
	/// </summary>
	private GameObject selectedBubble;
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
	/// A correct run of B, E, A, R moves expectingLetter through E, A and R and fills bubble1 to
	/// bubble4 with l_B, l_E, l_A and l_R. The R branch does not advance it further.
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
				// Placed bubbles line up on y 0.1329529 at x 0.2817558, 0.4317558, 0.5817558 and
				// 0.7317558, each 0.15 right of the last.
				LeanTween.move(selectedBubble, new Vector3 (0.2817558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// A correct B is the only place puzzleFailed is cleared, so delayed effects run
				// again only after a fresh start.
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
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				StartCoroutine("bubbles_sound");
				bubble4.texture = l_R;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.7317558f ,0.1329529f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// Starts the completion clip one second after the last letter, as the final bubble
				// tween ends; ResetAll does not stop it.
				StartCoroutine("playSound");
			}
			else {
				ResetAll();
			}
		}
	}

	IEnumerator delayBubble (GameObject _tweenBubble){			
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
		// puzzleFailed stays true until the next correct B, and any delayBubble or delayLetter
		// still waiting is stopped.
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
		// With DontRequireReceiver, a bubble that has no ResetMe handler is skipped without an
		// error.
		bubbleB.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		// Puts b, e, a, r back on the four slots in place of the l_ textures set by correct
		// letters.
		bubble1.texture = b;
		bubble2.texture = e;
		bubble3.texture = a;
		bubble4.texture = r;
	}

	void CreateBurst (){
		// Spawns a burst copy where the bubble is now, before its tween moves it, and activates
		// the copy so it shows even when burstGO is inactive.
		GameObject burstGO_clone;		
		burstGO_clone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		burstGO_clone.SetActive( true );
	}
}
