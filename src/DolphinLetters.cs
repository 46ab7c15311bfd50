/*
 * Runs a seven-bubble spelling puzzle whose bubbles must be popped in the order A, N, T, I, L, O,
 * P. SetBubble stores the bubble being popped, and LetterArrangements then checks the letter it is
 * given against expectingLetter. On a match the expected letter moves one step on, the matching
 * hint in bubble1 to bubble7 shows its letter texture, a burst is spawned, the bubble is tweened
 * to its slot, and coroutines hide the bubble and show the letter after one second. A mismatch
 * calls ResetAll, which restores every letter, bubble and hint. The puzzleFailed flag links the
 * two paths, letting a reset cancel coroutines still waiting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DolphinLetters : MonoBehaviour {
	
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	
	public GameObject burstGO;
	
	public GameObject letterA;
	public GameObject letterN;
	public GameObject letterT;
	public GameObject letterI;
	public GameObject letterL;
	public GameObject letterO;
	public GameObject letterP;
	
	public GameObject bubbleA;
	public GameObject bubbleN;
	public GameObject bubbleT;
	public GameObject bubbleI;
	public GameObject bubbleL;
	public GameObject bubbleO;
	public GameObject bubbleP;
	
	/// <summary>
	/// Hint textures put back on bubble1 to bubble7 by ResetAll.
	/// </summary>
	public Texture a;
	public Texture n;
	public Texture t;
	public Texture i;
	public Texture l;
	public Texture o;
	public Texture p;
	
	/// <summary>
	/// Letter textures shown on the hints as each letter is matched.
	/// </summary>
	public Texture l_A;
	public Texture l_N;
	public Texture l_T;
	public Texture l_I;
	public Texture l_L;
	public Texture l_O;
	public Texture l_P;
	
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	public GUITexture bubble5;
	public GUITexture bubble6;
	public GUITexture bubble7;

	/// <summary>
	/// Steps A, N, T, I, L, O, P in turn; ResetAll sets it back to A.
	/// </summary>
	string expectingLetter="A";
	GameObject selectedBubble;
	/// <summary>
	/// Set by ResetAll and cleared only by a correct A; delayBubble and delayLetter read it after
	/// their wait, so a reset during that second keeps them from acting.
	/// </summary>
	bool puzzleFailed;
	
	void Start () {
		expectingLetter = "A";
		letterA.SetActive(false);
		letterN.SetActive(false);
		letterT.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterO.SetActive(false);
		letterP.SetActive(false);
	}
	
	/// <summary>
	/// Must be called before LetterArrangements, since the burst, tweens and delayed hiding all use
	/// the bubble stored here.
	/// </summary>
	void SetBubble(GameObject _sb){
		selectedBubble = _sb;
	}
	
	/// <summary>
	/// Letters outside A, N, T, I, L, O and P match no branch and are ignored.
	/// </summary>
	void LetterArrangements(string _letter) {
		
		//code for alphabets
		//so AAA letter comes in. Then call a function with a delay in it
		//in this function stop and destroy the AAA bubble 
		//and let the AAA letter come to the floor
		//and show the hint bubble and letter at its place
		
		if(_letter == "A"){
			if(_letter==expectingLetter){
				expectingLetter = "N";
				// The bubble is passed in now, so the coroutine hides this object even if
				// SetBubble is called again during the wait.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				StartCoroutine("bubbles_sound");
				
				bubble1.texture=l_A;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);
				// Slots sit on one row at y 0.134, with x rising from 0.232 for A to 0.752 for P,
				// about 0.08 to 0.10 apart.
				LeanTween.move( selectedBubble, new Vector3(0.2324769f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
				
				// Set after the coroutines start, which still works because they only check it a
				// second later.
				puzzleFailed = false;
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "N") {
			if(_letter==expectingLetter){
				expectingLetter = "T";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterN);
				StartCoroutine("bubbles_sound");
				
				bubble2.texture=l_N;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.3224769f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "T") {
			if(_letter==expectingLetter){
				expectingLetter = "I";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterT);
				StartCoroutine("bubbles_sound");
				
				bubble3.texture=l_T;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0),1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.4086337f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "I") {
			if(_letter==expectingLetter){
				expectingLetter = "L";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterI);
				StartCoroutine("bubbles_sound");
				
				bubble4.texture=l_I;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0),1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.4845269f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "L") {
			if(_letter==expectingLetter){
				expectingLetter = "O";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterL);
				StartCoroutine("bubbles_sound");
				
				bubble5.texture=l_L;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.582477f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		
		else if (_letter == "O") {
			if(_letter==expectingLetter){
				expectingLetter = "P";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterO);
				StartCoroutine("bubbles_sound");
				
				bubble6.texture=l_O;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0),1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.6724769f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "P") {
			if(_letter==expectingLetter){
				// E matches no branch below, so once P is matched any further handled letter fails
				// its check and calls ResetAll.
				expectingLetter = "E";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterP);
				StartCoroutine("bubbles_sound");
				// The completion sound plays one second later, when the last bubble is hidden and
				// its letter shown.
				StartCoroutine("playSound");
				bubble7.texture=l_P;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.7524769f, 0.1337963f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
	}
	
	//co-routines
	
	//co-routine for delay bubbles
	IEnumerator delayBubble(GameObject _tweenBubble) {
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenBubble.SetActive(false);
		}
	}
	
	//coroutine for letters
	IEnumerator delayLetter(GameObject _tweenLetter) {
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenLetter.SetActive(true);
		}
	}

	IEnumerator playSound() {
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted);
	}
	IEnumerator bubbles_sound() {
		yield return new WaitForSeconds(0.05f);
		audio.PlayOneShot(bubbleblast);
	}
	/// <summary>
	/// puzzleFailed is set before the stops so that any delayed coroutine that still resumes does
	/// nothing; StopCoroutine by name reaches only coroutines started with that name string.
	/// </summary>
	void ResetAll(){
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "A";
		letterA.SetActive(false);
		letterN.SetActive(false);
		letterT.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterO.SetActive(false);
		letterP.SetActive(false);
		

		// Bubbles hidden by earlier matches are shown again, and each then gets ResetMe, ignored
		// by any bubble without that handler.
		bubbleA.SetActive(true);
		bubbleN.SetActive(true);
		bubbleT.SetActive(true);
		bubbleI.SetActive(true);
		bubbleL.SetActive(true);
		bubbleO.SetActive(true);
		bubbleP.SetActive(true);

		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleN.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		// Every hint goes back to its first texture, undoing the letter textures set by matches.
		bubble1.texture=a;
		bubble2.texture=n;
		bubble3.texture=t;
		bubble4.texture=i;
		bubble5.texture=l;
		bubble6.texture=o;
		bubble7.texture=p;
	}
	
	void CreateBurst(){
		// The burst is placed where the selected bubble is now, before its tween moves it to the
		// slot.
		GameObject burst=Instantiate(burstGO, selectedBubble.transform.position,Quaternion.identity) as GameObject;
		burst.SetActive(true);
	}
}
