/*
 * Runs a spelling puzzle that accepts the letters P, I, G only in that order. SetBubble stores the
 * tapped bubble, then LetterArrangements compares its letter with expectingLetter. A match moves
 * on to the next letter, bursts and slides the bubble into one of three slots, and shows the
 * letter object after one second. A mismatch calls ResetAll, which puts every bubble, letter and
 * slot texture back and expects P again.
 */
using UnityEngine;
using System.Collections;

public class OwlLetters : MonoBehaviour {

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterP, letterI, letterG;
	public GameObject bubbleP, bubbleI, bubbleG;
	public Texture p, i, g;
	public Texture l_P, l_I, l_G;

	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;

	private GameObject selectedBubble;
	private string expectingLetter = "P"; 
	private bool puzzleFailed = false;


	void Start () { 
		expectingLetter = "P";
		letterP.SetActive(false);
		letterI.SetActive(false);
		letterG.SetActive(false);
	}

	void SetBubble (GameObject _sb){
		selectedBubble = _sb;
	}

	void LetterArrangements (string _letter){	

		if ( _letter == "P" ) {			
			if(_letter == expectingLetter){
				expectingLetter = "I";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterP);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_P;
				CreateBurst();
				LeanTween.move(selectedBubble, new Vector3 (0.285524f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// This is the only place puzzleFailed is cleared, so the delayed hide and reveal
				// work again only after a correct P follows a reset.
				puzzleFailed = false;
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "I" ) {	
			if(_letter == expectingLetter){
				expectingLetter = "G"; 
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterI);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_I;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.4992296f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "G" ) {
			if(_letter == expectingLetter){
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterG);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_G;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.7176011f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				StartCoroutine("playSound");
				// Also starts a zero-duration scale to the same size that the one-second scale
				// above aims for.
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),0f);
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
		// StopCoroutine by name stops every running delayBubble and delayLetter on this behaviour.
		// bubbles_sound and playSound keep running, so a sound already scheduled still plays.
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "P";
		letterP.SetActive(false);
		letterI.SetActive(false);
		letterG.SetActive(false);
		bubbleP.SetActive(true);
		bubbleI.SetActive(true);
		bubbleG.SetActive(true);
		// With DontRequireReceiver, a bubble that has no ResetMe handler is skipped without an
		// error.
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = p;
		bubble2.texture = i;
		bubble3.texture = g;
	}

	void CreateBurst (){
		GameObject burstGO_clone;		
		burstGO_clone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		burstGO_clone.SetActive( true );
	}
}
