/*
 * Runs a five-letter spelling puzzle that accepts H, O, R, S, E only in that order. SetBubble
 * stores the chosen bubble, then LetterArrangements matches its letter against expectingLetter. A
 * correct letter fills one of five slot textures, spawns a burst, tweens the bubble into place,
 * and after one second hides the bubble and shows the letter object. Any wrong letter calls
 * ResetAll, which raises puzzleFailed to cancel those delayed swaps and restores the starting
 * layout with H expected.
 */
using UnityEngine;
using System.Collections;

public class SharkLetters : MonoBehaviour {

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterH, letterO, letterR, letterS, letterE;
	public GameObject bubbleH, bubbleO, bubbleR, bubbleS, bubbleE;
	public Texture h, o, r, s, e;
	public Texture l_H, l_O, l_R, l_S, l_E;

	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	public GUITexture bubble5;

	private GameObject selectedBubble;
	private bool puzzleFailed = false;
	/// <summary>
	/// Steps from H to O to R to S to E and returns to H on any mistake; E ends the word, so its
	/// branch does not advance it further.
	/// </summary>
	private string expectingLetter = "H"; 


	void Start () { 
		expectingLetter = "H";
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
	}

	void SetBubble (GameObject _sb){
		selectedBubble = _sb;
	}

	/// <summary>
	/// For example, with H, O and R placed, expectingLetter is S. Picking E then enters the E
	/// branch and fails against S, and ResetAll clears all three placed letters and starts over at
	/// H.
	/// </summary>
	void LetterArrangements (string _letter){	

		if ( _letter == "H" ) {			
			if(_letter == expectingLetter){
				expectingLetter = "O";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterH);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_H;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// Slots share y 0.1337963 and run at x 0.2530717, 0.3878793, 0.52, 0.64 and
				// 0.76912, so the gaps range from about 0.12 to 0.135 rather than being equal.
				LeanTween.move(selectedBubble, new Vector3 (0.2530717f ,0.1337963f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// Only a correct H resets puzzleFailed to false; effects still delayed at a wrong
				// tap were stopped by ResetAll.
				puzzleFailed = false;
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "O" ) {	
			if(_letter == expectingLetter){
				expectingLetter = "R"; 
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterO);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_O;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.3878793f ,0.1337963f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "R" ) {
			if(_letter == expectingLetter){
				expectingLetter = "S"; 
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_R;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.52f ,0.1337963f , 0f),1f).setEase(LeanTweenType.easeOutQuad);	
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "S" ) {
			if(_letter == expectingLetter){
				expectingLetter = "E"; 
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterS);
				StartCoroutine("bubbles_sound");
				bubble4.texture = l_S;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.64f ,0.1337963f , 0f),1f).setEase(LeanTweenType.easeOutQuad);	
			}
			else {
				ResetAll();
			}
		} else if ( _letter == "E" ) {
			if(_letter == expectingLetter){
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterE);
				StartCoroutine("bubbles_sound");
				bubble5.texture = l_E;
				CreateBurst();
				LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3 (0.76912f ,0.1337963f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				// The completion clip plays one second later, as the last bubble's tween ends.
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
		// The 0.05-second delay puts the pop sound just after the burst that CreateBurst makes in
		// the same call.
		yield return new WaitForSeconds (.05f);
		audio.PlayOneShot(bubbleblast);
	}

	void ResetAll(){
		puzzleFailed = true;
		// StopCoroutine by name stops every pending delayBubble and delayLetter on this behaviour.
		// bubbles_sound and playSound are not stopped, so a sound already scheduled still plays.
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "H";
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
		bubbleH.SetActive(true);
		bubbleO.SetActive(true);
		bubbleR.SetActive(true);
		bubbleS.SetActive(true);
		bubbleE.SetActive(true);
		bubbleH.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = h;
		bubble2.texture = o;
		bubble3.texture = r;
		bubble4.texture = s;
		bubble5.texture = e;
	}

	void CreateBurst (){
		GameObject burstGO_clone;		
		// Spawns a copy of burstGO at the bubble's current position, before its tween moves it,
		// and activates the copy so it shows even when burstGO itself is inactive. Nothing here
		// destroys the copy.
		burstGO_clone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		burstGO_clone.SetActive( true );
	}
}
