/*
 * Runs a spelling puzzle in which bubbles must be popped in the order D, O, G. A caller first
 * hands the chosen bubble to SetBubble and then passes its letter to LetterArrangements, which
 * compares it with expectingLetter. A match advances the expected letter, swaps the hint texture,
 * spawns a burst, tweens the bubble toward its slot and starts timed coroutines that hide the
 * bubble and show the letter a second later. A mismatch calls ResetAll, which puts every letter,
 * bubble and hint back to its starting state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DogLetters : MonoBehaviour {

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;

	public GameObject burstGO;
	
	public GameObject letterD;
	public GameObject letterO;
	public GameObject letterG;
	
	public GameObject bubbleD;
	public GameObject bubbleO;
	public GameObject bubbleG;

	public Texture d;
	public Texture o;
	public Texture g;

	public Texture l_D;
	public Texture l_O;
	public Texture l_G;
	
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	
	/// <summary>
	/// Letter the next correct pop must carry; it goes from D to O to G, and ResetAll sets it back
	/// to D.
	/// </summary>
	string expectingLetter="D";
	GameObject selectedBubble;
	/// <summary>
	/// Set by ResetAll and cleared by a correct D; the delayed coroutines read it after their one
	/// second wait, so a reset within that second cancels what they would do.
	/// </summary>
	bool puzzleFailed;
	
	void Start () {
		expectingLetter = "D";
		letterD.SetActive(false);
		letterO.SetActive(false);
		letterG.SetActive(false);
	}

	/// <summary>
	/// Must run before LetterArrangements, which bursts, tweens and schedules the hiding of
	/// whatever bubble was stored here.
	/// </summary>
	void SetBubble(GameObject _sb){
		selectedBubble = _sb;
	}

	/// <summary>
	/// Letters other than D, O and G match no branch and change nothing.
	/// </summary>
	void LetterArrangements(string _letter) {

		//code for alphabets
		//so AAA letter comes in. Then call a function with a delay in it
		//in this function stop and destroy the AAA bubble 
		//and let the AAA letter come to the floor
		//and show the hint bubble and letter at its place

		if(_letter == "D"){
			if(_letter==expectingLetter){
				expectingLetter = "O";
				// The bubble is passed as an argument here, so a later SetBubble call does not
				// change which object this coroutine hides.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterD);
				StartCoroutine("bubbles_sound");

				bubble1.texture=l_D;
				
				CreateBurst();
				
				// Each correct letter sends its bubble to its own slot on one row: D near x 0.286,
				// O near 0.499, G near 0.718, all at y 0.148 and the same scale.
				LeanTween.move( selectedBubble, new Vector3(0.285524f, 0.1476392f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);

				// Only the first letter clears the flag after a reset; the coroutines started
				// above check it a second later, so clearing it after StartCoroutine still lets
				// them act.
				puzzleFailed = false;
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "O") {
			if(_letter==expectingLetter){
				expectingLetter = "G";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterO);
				StartCoroutine("bubbles_sound");
				
				bubble2.texture=l_O;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.4992296f, 0.1476392f,0), 1f ).setEase( LeanTweenType.easeOutQuad);
			}
			else {
				ResetAll();
			}
		} 
		else if (_letter == "G") {
			if(_letter==expectingLetter){
				// expectingLetter is not advanced here, so it stays G after a correct G.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterG);
				StartCoroutine("bubbles_sound");
				
				bubble3.texture=l_G;
				
				CreateBurst();
				
				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0),1.0f ).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move( selectedBubble, new Vector3(0.7176011f, 0.1476392f,0), 1f ).setEase( LeanTweenType.easeOutQuad);

				// The completion sound plays one second later, at the same time the last bubble is
				// hidden.
				StartCoroutine("playSound");

				LeanTween.scale( selectedBubble, new Vector3(0.143593f, 0.2188083f, 0),0.0f );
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
	/// StopCoroutine with a name stops only coroutines started with that name string, and
	/// puzzleFailed also blocks any that still resume; then every letter is hidden, every bubble
	/// shown again, each bubble gets ResetMe if it has a handler, and hints return to their first
	/// textures.
	/// </summary>
	void ResetAll(){
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "D";
		letterD.SetActive(false);
		letterO.SetActive(false);
		letterG.SetActive(false);

		bubbleD.SetActive(true);
		bubbleO.SetActive(true);
		bubbleG.SetActive(true);

		bubbleD.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);

		bubble1.texture=d;
		bubble2.texture=o;
		bubble3.texture=g;
	}
	
	void CreateBurst(){
		// The burst appears where the bubble is now, before the tween started in
		// LetterArrangements has moved it.
		GameObject burst=Instantiate(burstGO, selectedBubble.transform.position,Quaternion.identity) as GameObject;
		burst.SetActive(true);
	}
}
