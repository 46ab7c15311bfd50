/*
 * Runs a bubble puzzle in which H, O, R, S and E must be popped in sequence. SetBubble records the
 * pressed bubble, and the following LetterArrangements call uses that record for the burst and the
 * tweens, so their order matters. On a match, expectingLetter advances, the bubble shrinks and
 * flies to its slot, the slot texture is filled, and after one second the bubble is hidden and its
 * letter shown. On a mismatch, ResetAll undoes all progress and waits for H again.
 */
using UnityEngine;
using System.Collections;

public class ZebraLetters : MonoBehaviour {
	
	public AudioClip gameCompleted;
	
	public AudioClip bubbleblast;
	/// <summary>
	/// The only letter that counts as correct next. It moves one step through H, O, R, S, E per
	/// match and is not changed after E.
	/// </summary>
	string expectingLetter="H";
	
	public GameObject burstGO;
	public GameObject letterH;
	public GameObject letterO;
	public GameObject letterR;
	public GameObject letterS;
	public GameObject letterE;
	public GameObject bubbleH;
	public GameObject bubbleO;
	public GameObject bubbleR;
	public GameObject bubbleS;
	public GameObject bubbleE;
	
	/// <summary>
	/// h to e are the empty slot images put back by ResetAll; l_H to l_E are the filled images
	/// shown after each match.
	/// </summary>
	public Texture h,o,r,s,e;
	public Texture l_H,l_O,l_R,l_S,l_E;
	
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	public GUITexture bubble5;
	
	GameObject selectedBubble;
	/// <summary>
	/// Lets ResetAll stop delayed changes that are still waiting from taking effect. Only a matched
	/// H sets it back to false.
	/// </summary>
	bool puzzleFailed=false;
	
	// Use this for initialization
	void Start () {
		expectingLetter="H";
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
	}
	
	void SetBubble(GameObject _sb){
		selectedBubble=_sb;
	}
	
	void LetterArrangements(string _letter){
		if(_letter=="H"){
			if(_letter==expectingLetter){
				expectingLetter="O";
				// Both coroutines wait 1 s, which is how long the tweens below take, so the swap
				// happens once the bubble reaches its slot.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterH);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_H;
				CreateBurst();
				// The slot x targets are 0.253, 0.388, 0.52, 0.64 and 0.769, roughly 0.12 to 0.135
				// apart. Every letter uses the same y target and the same shrink size.
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.2530717f,0.1337963f,0),1).setEase(LeanTweenType.easeOutQuad);
				// This is the only place the flag is cleared, so a new run after a reset enables
				// the delayed hide and show again.
				puzzleFailed=false;	
			}
			else{
				ResetAll();	
			}
		}
		else if(_letter=="O"){
			if(_letter==expectingLetter){
				expectingLetter="R";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterO);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_O;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.3878793f,0.1337963f,0),1).setEase(LeanTweenType.easeOutQuad);
				
			}else{
				ResetAll();	
			}
		}
		else if(_letter=="R"){
			if(_letter==expectingLetter){
				expectingLetter="S";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterR);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_R;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.52f,0.1337963f,0),1).setEase(LeanTweenType.easeOutQuad);
				
			}else{
				ResetAll();	
			}
		}
		else if(_letter=="S"){
			if(_letter==expectingLetter){
				expectingLetter="E";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterS);
				StartCoroutine("bubbles_sound");
				bubble4.texture = l_S;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.64f,0.1337963f,0),1).setEase(LeanTweenType.easeOutQuad);
				
			}
			else{
				ResetAll();	
			}
		}
		else if(_letter=="E"){
			if(_letter==expectingLetter){
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterE);
				StartCoroutine("bubbles_sound");
				bubble5.texture = l_E;
				CreateBurst();
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0),1).setEase(LeanTweenType.easeOutQuad);	
				LeanTween.move(selectedBubble,new Vector3(0.76912f,0.1337963f,0),1).setEase(LeanTweenType.easeOutQuad);
				
				
				// Plays the completion sound 1 s later, once the last bubble has settled.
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
	/// Restores every bubble, slot and texture to its start state. Pending delayed coroutines are
	/// stopped, and the puzzleFailed flag is set.
	/// </summary>
	void ResetAll(){
		puzzleFailed=true;
		// Stopping by name ends every waiting delayBubble and delayLetter that was started by
		// name; the sound coroutines are not affected.
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter="H";
		
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
		
		// The bubbles must be active again before the ResetMe messages, since SendMessage does not
		// reach inactive objects.
		bubbleH.SetActive(true);
		bubbleO.SetActive(true);
		bubbleR.SetActive(true);
		bubbleS.SetActive(true);
		bubbleE.SetActive(true);

		// With DontRequireReceiver, a bubble lacking ResetMe raises no error.
		bubbleH.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		bubble1.texture=h;
		bubble2.texture=o;
		bubble3.texture=r;
		bubble4.texture=s;
		bubble5.texture=e;
		
	}
	void CreateBurst(){
		// The burst appears at the selected bubble's position when pressed and is activated in
		// case burstGO is kept inactive.
		GameObject burst = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		burst.SetActive (true);
	}
}
