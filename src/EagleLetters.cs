/*
 * Runs the same tap-to-spell puzzle for E, A, G, L, E. SetBubble stores the tapped bubble, and
 * LetterArrangements compares the tap with expectingLetter. A match bursts the bubble, tweens it
 * to its slot, and starts coroutines that hide it and reveal its letter one second later; a
 * mismatch calls ResetAll. letterEcount tells apart the first and last E, which have separate
 * letter and bubble objects.
 */
using UnityEngine;
using System.Collections;

public class EagleLetters : MonoBehaviour {
	/// <summary>
	/// 1 until the first E is accepted, then 2, which sends the next E to the last slot.
	/// </summary>
	public int letterEcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;

	public GameObject letterE;
	public GameObject letterA;	
	public GameObject letterG;
	public GameObject letterL;
	public GameObject letterEE;
	public GameObject bubbleE;
	public GameObject bubbleA;
	public GameObject bubbleG;
	public GameObject bubbleL;
	public GameObject bubbleEE;
	private GameObject selectedBubble;
	/// <summary>
	/// False by the field default until a reset, cleared again only by an accepted first E.
	/// </summary>
	private bool puzzleFailed;
	string expectingLetter="E";	
	

	// Use this for initialization
	void Start () {		
		letterEcount=1;		
		expectingLetter="E";		
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterG.SetActive(false);
		letterL.SetActive(false);
		letterEE.SetActive(false);
	}

	void SetBubble(GameObject _sb){
		selectedBubble=_sb;
	}

	void LetterArrangements(string _letter){
		if(_letter=="E"){
			if(_letter==expectingLetter){				
				// The first E clears puzzleFailed, so delayed hides and reveals work again after a
				// reset. Unlike the other steps, both E branches scale over one second rather than
				// 0.1 s.
				if(letterEcount==1	){
					expectingLetter="A";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterE);					
					audio.PlayOneShot(bubbleblast);
					CreateBurst();	  
					LeanTween.move(selectedBubble,new Vector3(0.2530717f,0.1337963f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					letterEcount=2;
					puzzleFailed= false;
				}
				else if(letterEcount==2){					
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterEE);					
					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					StartCoroutine("SoundDelay");
					LeanTween.move(selectedBubble,new Vector3(0.76912f,0.1337963f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),1f).setEase(LeanTweenType.easeOutQuad);
					
				}
			}else{
				
				ResetAll();
			}
		}else if(_letter=="A"){
			if(_letter==expectingLetter){				
				expectingLetter="G";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.3878793f,0.1337963f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="G"){
			if(_letter==expectingLetter){				
				expectingLetter="L";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterG);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.52f,0.1337963f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}else if(_letter=="L"){
			if(_letter==expectingLetter){				
				// Expecting E again returns the next tap to the E block, where letterEcount, now
				// 2, picks the last slot at x 0.769.
				expectingLetter="E";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterL);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.65f,0.13f,0f),1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				ResetAll();
			}
		}
	
	}

	/// <summary>
	/// The first print logs the flag as it is when the coroutine starts; the check after the
	/// one-second wait uses its value at that later time.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble) {
			
		print ("puzzle failed bubble"+puzzleFailed);
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenBubble.SetActive(false);
			print ("bubble false");
		}
	}
	
	IEnumerator delayLetter(GameObject _tweenLetter) {		
		print ("puzzle failed letter"+puzzleFailed);
		yield return new WaitForSeconds(1);
		if(!puzzleFailed){
			_tweenLetter.SetActive(true);
			print ("Letter true");
		}
	}
	
	/// <summary>
	/// Started only by the final E; ResetAll does not stop it.
	/// </summary>
	IEnumerator SoundDelay() {
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted); 
	}

	/// <summary>
	/// This sets puzzleFailed before anything else, and stops the pending coroutines. It
	/// then restores the E state, hides all letters, and shows and resets every bubble.
	/// </summary>
	void ResetAll(){	
		puzzleFailed=true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter="E";
		letterEcount=1;
		print ("Expecting Letter"+expectingLetter);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterG.SetActive(false);
		letterL.SetActive(false);
		letterEE.SetActive(false);
		
		bubbleE.SetActive(true);
		bubbleA.SetActive(true);
		bubbleG.SetActive(true);
		bubbleL.SetActive(true);
		bubbleEE.SetActive(true);
		
		// DontRequireReceiver means a bubble without a ResetMe method is skipped without an error;
		// the order of these calls has no effect here.
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleEE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		print ("Reset");
	}
	
	/// <summary>
	/// Clones the burst prefab where the tapped bubble is before its tween moves it, and activates
	/// the clone.
	/// </summary>
	void CreateBurst(){
		GameObject _objBurstInstance=Instantiate(burstGO,selectedBubble.transform.position, Quaternion.identity) as GameObject;
		_objBurstInstance.SetActive(true);
	}
}
