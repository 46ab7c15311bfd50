/*
 * Runs a spelling puzzle in which bubbles must be tapped in the order D, I, L, O, P, H, O, S, A,
 * U, R, U, S. SetBubble stores the tapped bubble, and LetterArrangements then checks the tapped
 * letter against expectingLetter, so SetBubble has to run first for each tap. A correct tap bursts
 * the bubble, tweens it toward its letter's slot, and starts coroutines that hide it and reveal
 * the matching letter one second later. A wrong tap calls ResetAll, which stops those coroutines,
 * hides the letters and restores every bubble. The three count fields tell apart the two O, S and
 * U steps.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each letter that occurs twice has two letter objects, such as letterO and letterOO, one for each
/// slot, and the bubble fields follow the same pattern.
/// </summary>
public class DilophosaurusLetters : MonoBehaviour {
	/// <summary>
	/// Each count is 1 before the first copy of its letter is accepted and 2 after it; the value 2
	/// selects the branch for the second copy.
	/// </summary>
	public int letterOcount;
	public int letterUcount;
	public int letterScount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;

	public GameObject letterD;
	public GameObject letterI;
	public GameObject letterL;
	public GameObject letterO;
	public GameObject letterP;
	public GameObject letterH;
	public GameObject letterOO;
	public GameObject letterS;
	public GameObject letterA;
	public GameObject letterU;
	public GameObject letterR;
	public GameObject letterUU;
	public GameObject letterSS;
	public GameObject bubbleD;
	public GameObject bubbleI;
	public GameObject bubbleL;
	public GameObject bubbleO;
	public GameObject bubbleP;
	public GameObject bubbleH;
	public GameObject bubbleOO;
	public GameObject bubbleS;
	public GameObject bubbleA;
	public GameObject bubbleU;
	public GameObject bubbleR;
	public GameObject bubbleUU;
	public GameObject bubbleSS;
	/// <summary>
	/// Set by SetBubble and used as the target of the burst, both tweens and the delayed hide for
	/// every accepted tap.
	/// </summary>
	private GameObject selectedBubble;
	/// <summary>
	/// False by the field default, set true by ResetAll, and cleared again only when a first D is
	/// accepted; the delay coroutines read it when they resume, not when they start.
	/// </summary>
	private bool puzzleFailed;
	/// <summary>
	/// The letter the next tap must match; the == comparison is exact and case-sensitive.
	/// </summary>
	string expectingLetter="D";	

	// Use this for initialization
	void Start () {		
		// Uses the same counts and expected letter as ResetAll and hides all thirteen letters, but
		// leaves the bubbles and puzzleFailed unchanged.
		letterOcount=1;
		letterScount=1;
		letterUcount=1;
		expectingLetter="D";		
		letterD.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterO.SetActive(false);		
		letterP.SetActive(false);
		letterH.SetActive(false);
		letterOO.SetActive(false);
		letterS.SetActive(false);
		letterA.SetActive(false);
		letterU.SetActive(false);
		letterR.SetActive(false);
		letterUU.SetActive(false);
		letterSS.SetActive(false);
	}

	/// <summary>
	/// Only stores the reference; LetterArrangements acts on it, so this must be called with the
	/// tapped bubble before the letter is checked.
	/// </summary>
	void SetBubble(GameObject _sb){
		selectedBubble=_sb;
	}

	/// <summary>
	/// A letter string matches at most one block, so it makes no difference whether a block follows
	/// an if or an else if. Inside a block, a tap that differs from expectingLetter resets the
	/// puzzle, and a match advances expectingLetter and animates selectedBubble.
	/// </summary>
	void LetterArrangements(string _letter){
		if(_letter=="D"){
			if(_letter==expectingLetter){
				expectingLetter="I";
				// Both coroutines wait one second, the same as the move tween below, so the bubble
				// disappears and its letter appears as the move ends.
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterD);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.1806253f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
				// Only the first letter clears puzzleFailed; the delayed hide and show from an
				// earlier round were stopped by ResetAll.
				puzzleFailed= false;
			}else{
				ResetAll();
			}
		}
		if(_letter=="I"){
			if(_letter==expectingLetter){
				expectingLetter="L";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterI);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.2334486f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}
		if(_letter=="L"){
			if(_letter==expectingLetter){
				expectingLetter="O";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterL);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.2831002f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="O"){
			if(_letter==expectingLetter){
				// The first O goes to the slot after L and sets the count to 2. The next accepted
				// O, which comes after H, therefore takes the second branch and lands at x 0.5154
				// with letterOO.
				if(letterOcount==1){
					expectingLetter="P";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterO);
					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble,new Vector3(0.3444026f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					letterOcount=2;
				}else if(letterOcount==2){
					expectingLetter="S";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterOO);
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.5153724f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				ResetAll();
			}
		}
		if(_letter=="P"){
			if(_letter==expectingLetter){
				expectingLetter="H";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterP);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.3959951f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}
		if(_letter=="H"){
			if(_letter==expectingLetter){
				// Expecting O again sends the next tap back to the O block, where letterOcount
				// decides which slot is used.
				expectingLetter="O";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterH);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.4570266f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="S"){
			if(_letter==expectingLetter){
				if(letterScount==1){
					expectingLetter="A";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterS);
					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble,new Vector3(0.5658659f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					letterScount=2;
				}else if(letterScount==2){					
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterSS);
					StartCoroutine("SoundDelay");
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.8318943f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				ResetAll();
			}
		}
		if(_letter=="A"){
			if(_letter==expectingLetter){
				expectingLetter="U";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.6101074f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}
		if(_letter=="R"){
			if(_letter==expectingLetter){
				// After R the puzzle expects U again. letterUcount is already 2 by then, so the
				// second U branch places letterUU at x 0.7803 and then expects S, which in turn
				// finds letterScount at 2.
				expectingLetter="U";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterR);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.7205227f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="U"){
			if(_letter==expectingLetter){
				if(letterUcount==1){
					expectingLetter="R";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterU);
					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble,new Vector3(0.6699187f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					letterUcount=2;
				}else if(letterUcount==2){
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterUU);
					expectingLetter="S";
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.7802883f,0.132953f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				ResetAll();
			}
		}
	
	}

	/// <summary>
	/// Hides the bubble after one second unless a reset has set puzzleFailed in the meantime.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble) {
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenBubble.SetActive(false);
		}
	}
	
	IEnumerator delayLetter(GameObject _tweenLetter) {
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenLetter.SetActive(true);			
		}
	}

	/// <summary>
	/// Started only by the final S; ResetAll stops only delayBubble and delayLetter, not this
	/// coroutine.
	/// </summary>
	IEnumerator SoundDelay() {
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted); 
	}

	void ResetAll(){
		// This is set first, and any delayBubble or delayLetter coroutines still waiting are
		// stopped, so they make no changes.
		puzzleFailed=true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		// These are the same values Start sets, so the next round runs from D again; puzzleFailed
		// stays true until that D is accepted.
		expectingLetter="D";
		letterOcount=1;
		letterScount=1;
		letterUcount=1;
		
		letterD.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterO.SetActive(false);
		
		letterP.SetActive(false);
		letterH.SetActive(false);
		letterOO.SetActive(false);
		letterS.SetActive(false);
		
		letterA.SetActive(false);
		letterU.SetActive(false);
		letterR.SetActive(false);
		letterUU.SetActive(false);
		letterSS.SetActive(false);
		
		
		// Bubbles hidden by earlier correct taps are reactivated before ResetMe is sent, so each
		// bubble receives the message while active.
		bubbleD.SetActive(true);
		bubbleI.SetActive(true);
		bubbleL.SetActive(true);
		bubbleO.SetActive(true);
		bubbleP.SetActive(true);
		bubbleH.SetActive(true);
		bubbleOO.SetActive(true);
		bubbleS.SetActive(true);
		bubbleA.SetActive(true);
		bubbleU.SetActive(true);
		bubbleR.SetActive(true);
		bubbleUU.SetActive(true);
		bubbleSS.SetActive(true);
		
		// DontRequireReceiver lets a bubble with no ResetMe method be skipped without an error
		// being logged.
		bubbleD.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleH.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleOO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleU.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleUU.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleSS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Clones the burst prefab at the bubble's current position. This runs before the move tween
	/// starts, so the burst appears where the bubble was tapped. The clone is then activated,
	/// whatever the active state of the prefab.
	/// </summary>
	void CreateBurst(){
		GameObject _objBurstInstance=Instantiate(burstGO,selectedBubble.transform.position, Quaternion.identity) as GameObject;
		_objBurstInstance.SetActive(true);
	}
}
