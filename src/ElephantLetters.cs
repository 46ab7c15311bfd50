/*
 * Runs the tap-to-spell puzzle for E, L, E, P, H, A, N, T. SetBubble stores the tapped bubble, and
 * LetterArrangements checks the tap against expectingLetter. A match bursts the bubble, tweens it
 * to its slot, and starts coroutines that hide it and reveal its letter after one second; a
 * mismatch calls ResetAll. letterAcount separates the two E steps, which use different slots and
 * objects.
 */
using UnityEngine;
using System.Collections;

public class ElephantLetters : MonoBehaviour {
	/// <summary>
	/// 1 before the first E is accepted and 2 afterwards; only the E block reads it.
	/// </summary>
	public int letterAcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;

	public GameObject letterE;
	public GameObject letterL;	
	public GameObject letterEE;
	public GameObject letterP;	
	public GameObject letterH;
	public GameObject letterA;
	public GameObject letterN;
	public GameObject letterT;	
	public GameObject bubbleE;
	public GameObject bubbleL;
	public GameObject bubbleEE;
	public GameObject bubbleP;
	public GameObject bubbleH;	
	public GameObject bubbleA;
	public GameObject bubbleN;
	public GameObject bubbleT;
	private GameObject selectedBubble;
	/// <summary>
	/// False by the field default, set by ResetAll, and cleared only when a first E is accepted.
	/// </summary>
	private bool puzzleFailed;
	string expectingLetter="E";	

	// Use this for initialization
	void Start () {	
		// Hides all eight letters and sets the starting E state; bubbles and puzzleFailed are left
		// as they are.
		letterAcount=1;
		expectingLetter="E";
		letterE.SetActive(false);
		letterL.SetActive(false);
		letterEE.SetActive(false);
		letterP.SetActive(false);
		letterH.SetActive(false);
		letterA.SetActive(false);
		letterN.SetActive(false);
		letterT.SetActive(false);

	}

	void SetBubble(GameObject _sb){
		selectedBubble=_sb;
	}

	/// <summary>
	/// A letter string reaches at most one branch of this else-if chain; inside that branch, a tap
	/// that differs from expectingLetter resets the puzzle.
	/// </summary>
	void LetterArrangements(string _letter){
		if(_letter=="E"){
			if(_letter==expectingLetter){
				// Logs the E count before the branch is chosen.
				print("letter a count "+letterAcount);
					if(letterAcount==1){
					expectingLetter="L";
					// Clearing the flag here, at the only step that can follow a reset, lets the
					// delayed hides and reveals act again.
					puzzleFailed= false;
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterE);				
					audio.PlayOneShot(bubbleblast);
					CreateBurst();						
					// Slots step right along x at y 0.132953: the first E at 0.2223, L at 0.3047,
					// and the second E at 0.3823.
					LeanTween.move(selectedBubble,new Vector3(0.2223438f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					letterAcount=2;
				}else if(letterAcount==2){
					expectingLetter="P";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterEE);	
					audio.PlayOneShot(bubbleblast);
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.3823439f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),1f).setEase(LeanTweenType.easeOutQuad);		
				}
			}else{
					ResetAll();
			}
		}else if(_letter=="L"){
			if(_letter==expectingLetter){
				expectingLetter="E";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterL);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.3046564f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="P"){
			if(_letter==expectingLetter){
				expectingLetter="H";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterP);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.4623439f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}

		else if(_letter=="H"){
			if(_letter==expectingLetter){
				expectingLetter="A";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterH);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.5373438f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="A"){
			if(_letter==expectingLetter){
				expectingLetter="N";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.6123438f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="N"){
			if(_letter==expectingLetter){
				expectingLetter="T";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterN);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.7023438f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="T"){
			// T ends the word, so expectingLetter stays at T, and SoundDelay plays the completion
			// clip one second after the burst sound.
			if(_letter==expectingLetter){				
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterT);
					StartCoroutine("SoundDelay");
					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble,new Vector3(0.7923439f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
				
			}else{
				ResetAll();
			}
		}	
	
	}

	/// <summary>
	/// The print reports the flag when the coroutine starts; the hide after the wait depends on its
	/// value one second later.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble) {
		print ("puzzle failed bubble"+puzzleFailed);
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenBubble.SetActive(false);
		}
	}
	
	IEnumerator delayLetter(GameObject _tweenLetter) {		
		print ("puzzle failed letter"+puzzleFailed);
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenLetter.SetActive(true);
		}
	}

	/// <summary>
	/// Started only by T; ResetAll does not stop it.
	/// </summary>
	IEnumerator SoundDelay() {
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted); 
	}

	/// <summary>
	/// puzzleFailed is set first and any pending delayed hide or show is stopped. Then every
	/// letter is hidden and every bubble is reactivated and sent ResetMe.
	/// </summary>
	void ResetAll(){
		puzzleFailed=true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter="E";
		// Resetting the count makes the next accepted E take the first-E branch again.
		letterAcount=1;
		
		letterE.SetActive(false);
		letterL.SetActive(false);
		letterEE.SetActive(false);
		letterP.SetActive(false);
		letterH.SetActive(false);
		letterA.SetActive(false);
		letterN.SetActive(false);
		letterT.SetActive(false);
		
		
		// Bubbles hidden by correct taps are shown again before ResetMe is sent to them.
		bubbleE.SetActive(true);
		bubbleL.SetActive(true);
		bubbleEE.SetActive(true);
		bubbleP.SetActive(true);
		bubbleH.SetActive(true);
		bubbleA.SetActive(true);
		bubbleN.SetActive(true);
		bubbleT.SetActive(true);
		
		// DontRequireReceiver lets a bubble with no ResetMe method be skipped without an error.
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleEE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		bubbleH.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleN.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
	}
	
	/// <summary>
	/// Places a burst clone at the tapped bubble's position before its tween moves it, then
	/// activates the clone.
	/// </summary>
	void CreateBurst(){
		GameObject _objBurstInstance=Instantiate(burstGO,selectedBubble.transform.position, Quaternion.identity) as GameObject;
		_objBurstInstance.SetActive(true);
	}
}
