/*
 * Runs a bubble spelling puzzle in which letters must be picked in the order C, H, E, E, T, A, H.
 * SetBubble records the chosen bubble GameObject, and LetterArrangements then checks a letter
 * against expectingLetter. A match advances expectingLetter, bursts and tweens the bubble into its
 * slot, and one second later hides the bubble and shows the matching letter object. Repeated
 * letters share one string, so letterAcount and letterOcount pick the first or second H or E slot.
 * A wrong letter calls ResetAll, which returns counters, letters and bubbles to the start state.
 */
using UnityEngine;
using System.Collections;

public class CheetahLetters : MonoBehaviour {

	/// <summary>
	/// Chooses which H is placed next. At 1 an H fills letterH; it is then set to 2, so the next H
	/// fills letterHH. Only Start and ResetAll set it back to 1.
	/// </summary>
	public int letterAcount;
	/// <summary>
	/// Plays the same role for E: at 1 an E fills letterE, and at 2 it fills letterEE.
	/// </summary>
	public int letterOcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterC;
	public GameObject letterH;
	public GameObject letterE;
	public GameObject letterEE;
	public GameObject letterT;
	public GameObject letterA;
	public GameObject letterHH;

	
	public GameObject bubbleC;
	public GameObject bubbleH;
	public GameObject bubbleE;
	public GameObject bubbleEE;
	public GameObject bubbleT;
	public GameObject bubbleA;
	public GameObject bubbleHH;

	/// <summary>
	/// Holds the bubble from the last SetBubble call. LetterArrangements tweens it and CreateBurst
	/// reads its position, so SetBubble must run before each LetterArrangements.
	/// </summary>
	GameObject selectedBubble;

	/// <summary>
	/// ResetAll sets this and only the next correct C clears it. The delayed coroutines check it so
	/// they do not hide a bubble or show a letter after a reset.
	/// </summary>
	bool puzzleFailed = false;
	/// <summary>
	/// Holds the only letter accepted next; any other letter triggers ResetAll.
	/// </summary>
	string expectingLetter = "C";

	// Use this for initialization
	void Start () {
		letterAcount = 1;
		letterOcount = 1;
		expectingLetter = "C";
		
		// All seven slot letters start hidden, and each appears only when its letter is placed.
		letterC.SetActive(false);
		letterH.SetActive(false);
		letterE.SetActive(false);
		letterEE.SetActive(false);
		letterT.SetActive(false);
		letterA.SetActive(false);
		letterHH.SetActive(false);

	}






	void SetBubble(GameObject _sb)
	{

		selectedBubble = _sb;
	}

	/// <summary>
	/// Each correct branch starts the one-second hide and show coroutines, spawns a burst, plays
	/// the blast and moves the bubble to its slot. Slot x runs from 0.253 for C to 0.733 for the
	/// last H, with y fixed at 0.133, so the word builds left to right. Because the move lasts one
	/// second, the bubble arrives as delayBubble hides it and delayLetter shows the letter in its
	/// place.
	/// </summary>
	void LetterArrangements(string _letter){


		if (_letter == "C")
		{
			if (_letter== expectingLetter)
			{
				expectingLetter = "H";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterC);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.2532447f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);		
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
				// A correct C begins a fresh attempt, so this clears the flag left set by an
				// earlier ResetAll.
				puzzleFailed = false;
			}
			else{
				
				ResetAll();

				
			}
		}

		else if (_letter == "H")
		{
			if (_letter == expectingLetter)
			{
				print ("letter a count "+letterAcount);
				// The counter tells the two H positions apart: at 1 this is the word's second
				// letter, and at 2 it is the last.
				if (letterAcount == 1) {
					
					expectingLetter = "E";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterH);
					audio.PlayOneShot (bubbleblast);				
					CreateBurst();	
					LeanTween.move (selectedBubble, new Vector3 (0.3355573f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);					
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 1).setEase (LeanTweenType.easeOutQuad);
					letterAcount = 2;
					}
					
					
					
					else if (letterAcount == 2) {
						StartCoroutine("delayBubble",selectedBubble);
						StartCoroutine("delayLetter",letterHH);

						audio.PlayOneShot (bubbleblast);						
						StartCoroutine("SoundDelay");
						CreateBurst();														
						LeanTween.move (selectedBubble, new Vector3 (0.7332447f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);						
						LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 1).setEase (LeanTweenType.easeOutQuad);
					}

				
				
			}
			else
			{
				ResetAll();
			}
		}
		
		else if (_letter == "E")
		{	
			print ("count O out" +letterOcount);
			if (_letter == expectingLetter) {
				// After the first E, expectingLetter stays E, so the next pick must also be E. The
				// counter, now 2, sends that pick to letterEE and moves on to T.
				if (letterOcount == 1) {
					print ("count O" +letterOcount);
					expectingLetter = "E";					
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterE);
					CreateBurst();					
					audio.PlayOneShot (bubbleblast);					
					LeanTween.move (selectedBubble, new Vector3 (0.4132448f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);					
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);
					letterOcount = 2;
					}					
						
						else if (letterOcount == 2) {
						expectingLetter = "T";
						print ("count O" +letterOcount);
						StartCoroutine("delayBubble",selectedBubble);
						StartCoroutine("delayLetter",letterEE);
						CreateBurst();						
						LeanTween.move (selectedBubble, new Vector3 (0.4932448f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);						
						LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);
							audio.PlayOneShot (bubbleblast);
						}
					

			}
			else
			{
				ResetAll();
			}
		}


		else if (_letter == "T")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "A";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterT);
				CreateBurst();				
				audio.PlayOneShot(bubbleblast);				
				LeanTween.move(selectedBubble,new Vector3(0.5682447f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}
		
		else if (_letter == "A")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "H";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterA);
				CreateBurst();				
				audio.PlayOneShot(bubbleblast);				
				LeanTween.move(selectedBubble,new Vector3(0.6432447f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}




	}

	/// <summary>
	/// Waits out the one-second move, then hides the bubble unless a reset happened in the
	/// meantime.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble)
	{
		yield return new WaitForSeconds(1);
		if (puzzleFailed == false) {
		_tweenBubble.SetActive (false);
				}
				
			}

	/// <summary>
	/// Shows the slot letter after the same one-second delay, under the same puzzleFailed check.
	/// </summary>
	IEnumerator delayLetter(GameObject _tweenLetter)
		{
		yield return new WaitForSeconds(1);
				if(puzzleFailed == false){
		_tweenLetter.SetActive(true);
				}

		}

	/// <summary>
	/// Delays the completion clip by one second so it follows the final bubble blast.
	/// </summary>
	IEnumerator SoundDelay()
	{
		yield return new WaitForSeconds(1);
				audio.PlayOneShot(gameCompleted);
	}

	/// <summary>
	/// Restores the opening state: C is expected, both counters are 1, every letter is hidden and
	/// every bubble is shown. Setting puzzleFailed and stopping the named coroutines both keep
	/// pending one-second callbacks from undoing this.
	/// </summary>
	void ResetAll()
	{
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "C";
		letterAcount = 1;
		letterOcount = 1;
		
		letterC.SetActive(false);
		letterH.SetActive(false);
		letterE.SetActive(false);
		letterEE.SetActive(false);
		letterT.SetActive(false);
		letterA.SetActive(false);
		letterHH.SetActive(false);

		bubbleC.SetActive(true);
		bubbleH.SetActive(true);
		bubbleE.SetActive(true);
		bubbleEE.SetActive(true);
		bubbleT.SetActive(true);
		bubbleA.SetActive(true);
		bubbleHH.SetActive(true);

		// Calls any ResetMe method on each bubble's components. DontRequireReceiver means a bubble
		// without one raises no error.
		bubbleC.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleH.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleEE.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleT.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleHH.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		
	}
	/// <summary>
	/// Clones the burst prefab at the selected bubble's position and activates the copy. It runs
	/// before the move tween starts, so the burst marks where the bubble was picked.
	/// </summary>
	void CreateBurst(){
		GameObject burstClone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		burstClone.SetActive(true);
		
		
		
	}

}
