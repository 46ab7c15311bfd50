/*
 * Runs a bubble-spelling puzzle for ROOSTER. LetterArrangements accepts R, O, O, S, T, E, R in
 * turn against expectingLetter, bursting and tweening the bubble set by SetBubble. One second
 * later it hides that bubble and shows the matching letter object. Here letterOcount tells the two
 * Rs apart and letterAcount the two Os. A wrong letter calls ResetAll, which cancels the pending
 * coroutines, hides the letters, restores the bubbles and rewinds to R.
 */
using UnityEngine;
using System.Collections;

public class RoosterLetters : MonoBehaviour {
	
	
	/// <summary>
	/// Counts the Os: 1 before the first O is accepted, 2 after it.
	/// </summary>
	public int letterAcount;
	/// <summary>
	/// Counts the Rs: 1 before the first R is accepted, 2 after it; the final R checks for 2.
	/// </summary>
	public int letterOcount;
	
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	
	private string expectingLetter =  "R";
	
	public GameObject burstGO;
	//Letters
	public GameObject letterR;
	public GameObject letterO;
	public GameObject letterOO;
	public GameObject letterS;
	public GameObject letterT;
	public GameObject letterE;
	public GameObject letterRR;
	
	//Bubbles
	public GameObject bubbleR;
	public GameObject bubbleO;
	public GameObject bubbleOO;
	public GameObject bubbleS;
	public GameObject bubbleT;
	public GameObject bubbleE;
	public GameObject bubbleRR;
	
	private GameObject selectedBubble;
	
	/// <summary>
	/// Set by ResetAll and cleared when the first R is accepted; the delayed hide and show check it
	/// before acting.
	/// </summary>
	private bool puzzleFailed;
	
	void Start ()
	{
		letterAcount = 1;
		letterOcount = 1;
		expectingLetter =  "R";
		letterR.SetActive (false);
		letterO.SetActive (false);
		letterOO.SetActive (false);
		letterS.SetActive (false);
		letterT.SetActive (false);
		letterE.SetActive (false);
		letterRR.SetActive (false);
	}
	
	void SetBubble (GameObject _sb)
	{
		selectedBubble = _sb;
		
	}
	
	/// <summary>
	/// Two Os in a row work because the first O leaves expectingLetter at O and only advances
	/// letterAcount. For example, R, O, O moves the expected letter from O to O to S.
	/// </summary>
	void LetterArrangements (string _letter)
	{
		
		if (_letter == "R") {
			if (_letter == expectingLetter) {
				if (letterOcount == 1) {
					expectingLetter = "O";
					// Started by name so that ResetAll can stop these coroutines by the same
					// names.
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterR);
					CreateBurst ();
					audio.PlayOneShot (bubbleblast);
					LeanTween.move (selectedBubble, new Vector3 (0.260333f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
					letterOcount = 2;
					puzzleFailed = false;
				} else if (letterOcount == 2) {
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterRR);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.740333f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
				
					audio.PlayOneShot (bubbleblast);
					StartCoroutine ("SoundDelay");
				
				}
			} else {
				ResetAll ();
			}
		}
		
		
		if (_letter == "O") {
			if (_letter == expectingLetter) {
				if (letterAcount == 1) {
					expectingLetter = "O";
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterO);
					audio.PlayOneShot (bubbleblast);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.3426455f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					letterAcount = 2;
					
				} else if (letterAcount == 2) {
					expectingLetter = "S";
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterOO);
					audio.PlayOneShot (bubbleblast);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.420333f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				}
			} else {
				ResetAll ();
			}
			
			
		}
		else if (_letter == "S") {
			if (_letter == expectingLetter) {
				expectingLetter = "T";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterS);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.500333f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "T") {
			if (_letter == expectingLetter) {
				expectingLetter = "E";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterT);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.5753329f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "E") {
			if (_letter == expectingLetter) {
				// E hands back to R. letterOcount is 2 from the first R, so the final-R branch
				// runs.
				expectingLetter = "R";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterE);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.6503329f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		
	}
	
	/// <summary>
	/// Hides the bubble after one second, matching the move tween's length, unless a reset has set
	/// puzzleFailed.
	/// </summary>
	IEnumerator delayBubble (GameObject _tweenBubble)
	{
		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenBubble.SetActive (false);
			
		}
	}
	
	/// <summary>
	/// Shows the accepted letter after the same one-second wait, with the same puzzleFailed check.
	/// </summary>
	IEnumerator delayLetter (GameObject _tweenLetter)
	{
		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenLetter.SetActive (true);
			
		}
	}
	
	/// <summary>
	/// Delays the completion clip by one second after the last bubble blast.
	/// </summary>
	IEnumerator SoundDelay ()
	{
		
		yield return new WaitForSeconds (1.0f);
		audio.PlayOneShot (gameCompleted);
		
	}
	
	/// <summary>
	/// puzzleFailed is raised before anything else, and the name-started coroutines are stopped, so
	/// no pending hide or show lands on the restored scene. ResetMe goes to every bubble without
	/// requiring a receiver.
	/// </summary>
	void ResetAll ()
	{
		puzzleFailed = true;
		StopCoroutine ("delayBubble");
		StopCoroutine ("delayLetter");
		expectingLetter = "R";
		letterOcount = 1;
		letterAcount = 1;
		
		letterR.SetActive (false);
		letterO.SetActive (false);
		letterOO.SetActive (false);
		letterS.SetActive (false);
		letterT.SetActive (false);
		letterE.SetActive (false);
		letterRR.SetActive (false);
		
		bubbleR.SetActive (true);
		bubbleO.SetActive (true);
		bubbleOO.SetActive (true);
		bubbleS.SetActive (true);
		bubbleT.SetActive (true);
		bubbleE.SetActive (true);
		bubbleRR.SetActive (true);
		
		bubbleR.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleOO.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleT.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleRR.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		
	}
	
	/// <summary>
	/// Spawns an activated copy of burstGO where the selected bubble currently is, so
	/// selectedBubble must already be set.
	/// </summary>
	void CreateBurst ()
	{
		GameObject myBurst = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		myBurst.SetActive (true);
	}
}
