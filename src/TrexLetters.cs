/*
 * Runs the same pop-in-order puzzle for the four letters B, E, A and R. SetBubble must store the
 * pressed bubble before LetterArrangements acts on it. A correct letter advances expectingLetter,
 * tweens the bubble into its slot, fills the slot texture and spawns a burst, with delayed
 * coroutines then swapping bubble for letter. Any out-of-order letter calls ResetAll and the
 * attempt starts again from B.
 */
using UnityEngine;
using System.Collections;

public class TrexLetters : MonoBehaviour {
	
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	
	/// <summary>
	/// The letter accepted next, stepping B, E, A, R on correct presses. After R it keeps its
	/// value.
	/// </summary>
	string expectingLetter="B";
	
	public GameObject burstGO;
	public GameObject letterB;
	public GameObject letterE;
	public GameObject letterA;
	public GameObject letterR;
	public GameObject bubbleB;
	public GameObject bubbleE;
	public GameObject bubbleA;
	public GameObject bubbleR;
	
	/// <summary>
	/// b, r, e and a are the empty slot textures; l_B to l_R are the filled textures shown once a
	/// letter is placed.
	/// </summary>
	public Texture b,r,e,a;
	public Texture l_B,l_R,l_E,l_A;
	
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	
	GameObject selectedBubble;
	/// <summary>
	/// When set, the delayed coroutines that are still waiting do nothing. ResetAll sets it, and
	/// only a correct B clears it.
	/// </summary>
	bool puzzleFailed=false;
	
	// Use this for initialization
	void Start () {
		expectingLetter="B";
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
	}
	
	void SetBubble(GameObject _sb){
		selectedBubble=_sb;
	}
	
	void LetterArrangements(string _letter){
		if(_letter=="B"){
			if(_letter==expectingLetter){
				expectingLetter="E";
				// The hide and show wait 1 s, the length of the move and scale tweens, so they
				// happen after the bubble arrives.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterB);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_B;
				CreateBurst();
				// The slot x targets start at 0.2818 and step by exactly 0.15, giving 0.4318,
				// 0.5818 and 0.7318, with y fixed at 0.133.
				LeanTween.move(selectedBubble,new Vector3(0.2817558f,0.1329529f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				
				// Only the first letter clears the failed flag, so the delayed changes of a new
				// attempt take effect again.
				puzzleFailed=false;	
			}
			else{
				ResetAll();	
			}
		}
		else if(_letter=="E"){
			if(_letter==expectingLetter){
				expectingLetter="A";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterE);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_E;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.4317558f,0.1329529f,0),1).setEase(LeanTweenType.easeOutQuad);
				
			}else{
				ResetAll();	
			}
		}
		else if(_letter=="A"){
			if(_letter==expectingLetter){
				expectingLetter="R";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_A;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.5817558f,0.1329529f,0),1).setEase(LeanTweenType.easeOutQuad);
				
			}else{
				ResetAll();	
			}
		}
		else if(_letter=="R"){
			if(_letter==expectingLetter){
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterR);
				StartCoroutine("bubbles_sound");
				bubble4.texture = l_R;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.7317558f,0.1329529f,0),1).setEase(LeanTweenType.easeOutQuad);
				
				
				// The completion sound is delayed 1 s so it plays after the final bubble has moved
				// into place.
				StartCoroutine("playSound");
			}else{
				ResetAll();	
			}
		}
		
	}
	IEnumerator delayBubble(GameObject _tweenBubble){
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenBubble.SetActive(false);
		}
	}
	IEnumerator delayLetter(GameObject _tweenLetter){
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenLetter.SetActive(true);
		}
	}
	
	IEnumerator playSound(){
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted);
	}
	
	IEnumerator bubbles_sound(){
		yield return new WaitForSeconds(0.05f);
		audio.PlayOneShot(bubbleblast);
	}
	
	/// <summary>
	/// Restores all bubbles, slots and textures. Pending delayed changes are stopped, and the
	/// puzzleFailed flag is set.
	/// </summary>
	void ResetAll(){
		puzzleFailed=true;
		// Named StopCoroutine cancels all pending delayBubble and delayLetter runs started by
		// name; playSound and bubbles_sound are left running.
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter="B";
		
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		
		// These run before the ResetMe messages because SendMessage skips inactive objects, and
		// earlier successes deactivated some bubbles.
		bubbleB.SetActive(true);
		bubbleE.SetActive(true);
		bubbleA.SetActive(true);
		bubbleR.SetActive(true);

		// The call is ignored quietly for a bubble without a ResetMe receiver.
		bubbleB.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		bubble1.texture=b;
		bubble2.texture=e;
		bubble3.texture=a;
		bubble4.texture=r;
		
	}
	void CreateBurst(){
		// The burst spawns at the selected bubble's current position and is activated explicitly
		// in case the prefab is inactive.
		GameObject burst = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		burst.SetActive (true);
	}
}
