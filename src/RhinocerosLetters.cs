/*
 * Runs a bubble-spelling puzzle for RHINOCEROS. Each call to LetterArrangements with a letter
 * string is checked against expectingLetter, which steps through R, H, I, N, O, C, E, R, O, S. On
 * a match it advances the sequence, bursts and tweens the bubble last stored by SetBubble, and
 * starts one-second coroutines that hide that bubble and show the matching letter object.
 * letterAcount and letterOcount tell the two Rs and the two Os apart. A wrong letter calls
 * ResetAll, which cancels the pending coroutines, hides every letter, restores every bubble and
 * rewinds to R.
 */
using UnityEngine;
using System.Collections;

public class RhinocerosLetters : MonoBehaviour
{
	
	
	/// <summary>
	/// Tells the two Rs apart: 1 until the first R is accepted, then 2. letterOcount below does the
	/// same for the two Os. Start and ResetAll set both back to 1.
	/// </summary>
	public int letterAcount;
	public int letterOcount;

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;

	/// <summary>
	/// The only letter accepted next; any other letter of the word sends LetterArrangements to
	/// ResetAll.
	/// </summary>
	private string expectingLetter = "R";

	public GameObject burstGO;
	//Letters
	public GameObject letterR;
	public GameObject letterH;
	public GameObject letterI;
	public GameObject letterN;
	public GameObject letterO;
	public GameObject letterC;
	public GameObject letterE;
	public GameObject letterRR;
	public GameObject letterOO;
	public GameObject letterS;

	//Bubbles
	public GameObject bubbleR;
	public GameObject bubbleH;
	public GameObject bubbleI;
	public GameObject bubbleN;
	public GameObject bubbleO;
	public GameObject bubbleC;
	public GameObject bubbleE;
	public GameObject bubbleRR;
	public GameObject bubbleOO;
	public GameObject bubbleS;

	/// <summary>
	/// LetterArrangements bursts, tweens and later hides this object, so SetBubble has to run
	/// before each letter is checked.
	/// </summary>
	private GameObject selectedBubble;

	/// <summary>
	/// Set by ResetAll and cleared only when the first R is accepted; while it is set, delayBubble
	/// and delayLetter skip their hide and show steps.
	/// </summary>
	private bool puzzleFailed;
	
	/// <summary>
	/// Begins at the first R with every letter hidden; the bubbles are left as they are in the
	/// scene.
	/// </summary>
	void Start ()
	{
		letterAcount = 1;
		letterOcount = 1;
		expectingLetter = "R";
		letterR.SetActive (false);
		letterH.SetActive (false);
		letterI.SetActive (false);
		letterN.SetActive (false);
		letterO.SetActive (false);
		letterC.SetActive (false);
		letterE.SetActive (false);
		letterRR.SetActive (false);
		letterOO.SetActive (false);
		letterS.SetActive (false);
	}

	void SetBubble (GameObject _sb)
	{
		selectedBubble = _sb;
		
	}

	/// <summary>
	/// A matching branch advances expectingLetter, schedules the bubble hide and letter show, plays
	/// bubbleblast, spawns a burst, and tweens the bubble to that letter's x on the row at y
	/// 0.132953. A string outside the word matches no branch and changes nothing.
	/// </summary>
	void LetterArrangements (string _letter)
	{

		if (_letter == "R") {
			if (_letter == expectingLetter) {
				// Example: with letterAcount 1, R moves expectingLetter to H and sets letterAcount
				// to 2, so the R that is expected again after E takes the second-R branch.
				if (letterAcount == 1) {
					expectingLetter = "H";
					// Started by name because ResetAll stops them with StopCoroutine by name,
					// which only reaches coroutines started from a string.
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterR);
					audio.PlayOneShot (bubbleblast);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.1885244f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					letterAcount = 2;
					puzzleFailed = false;
				} else if (letterAcount == 2) {
						// Second R: expectingLetter O now reaches the O branch, where letterOcount
						// is already 2 from the first O, so it leads to S.
						expectingLetter = "O";
						StartCoroutine ("delayBubble", selectedBubble);
						StartCoroutine ("delayLetter", letterRR);
						audio.PlayOneShot (bubbleblast);
						CreateBurst ();
						LeanTween.move (selectedBubble, new Vector3 (0.702282f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					}
			} else {
				ResetAll ();
			}
		}

		
		if (_letter == "H") {
			if (_letter == expectingLetter) {
				expectingLetter = "I";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterH);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.2631689f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 0.1f).setEase (LeanTweenType.easeOutQuad);
				puzzleFailed = false;
			} else {
				ResetAll ();
			} 
		}
		else if (_letter == "I") {
			if (_letter == expectingLetter) {
				expectingLetter = "N";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterI);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.3337716f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "N") {
			if (_letter == expectingLetter) {
				expectingLetter = "O";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterN);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.404907f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "O") {
			if (_letter == expectingLetter) {
				// The first O leads to C and sets letterOcount to 2; the second O leads to S.
				if (letterOcount == 1) {
					expectingLetter = "C";
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterO);
					CreateBurst ();
					audio.PlayOneShot (bubbleblast);
					LeanTween.move (selectedBubble, new Vector3 (0.4924284f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
					letterOcount = 2;
				} else if (letterOcount == 2) {
					expectingLetter = "S";
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterOO);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.7733061f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
					audio.PlayOneShot (bubbleblast);
				}
			} else {
				ResetAll ();
			}


		} else if (_letter == "C") {
			if (_letter == expectingLetter) {
				expectingLetter = "E";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterC);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.5704397f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "E") {
			if (_letter == expectingLetter) {
				// E hands back to R. letterAcount is 2 by now, so R takes its second-R branch.
				expectingLetter = "R";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterE);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.6377593f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
		else if (_letter == "S") {
			// Last letter. SoundDelay plays gameCompleted one second after the blast, when the
			// letter appears.
			if (_letter == expectingLetter) {
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterS);
				CreateBurst ();
				StartCoroutine ("SoundDelay");
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.8352447f, 0.132953f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}

	}

	/// <summary>
	/// Waits the same one second that the move tween takes, then hides the bubble unless a reset
	/// came in between.
	/// </summary>
	IEnumerator delayBubble (GameObject _tweenBubble)
	{

		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenBubble.SetActive (false);

		}
	}


	IEnumerator delayLetter (GameObject _tweenLetter)
	{
		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenLetter.SetActive (true);

		}
	}

	IEnumerator SoundDelay ()
	{
		
		yield return new WaitForSeconds (1.0f);
		audio.PlayOneShot (gameCompleted);
	
	}


	/// <summary>
	/// Setting puzzleFailed first and stopping both named coroutines keeps a pending hide or show
	/// from firing on the restored scene. Each bubble gets ResetMe with DontRequireReceiver, so a
	/// bubble without that method raises no error.
	/// </summary>
	void ResetAll ()
	{
		puzzleFailed = true;
		StopCoroutine ("delayBubble");
		StopCoroutine ("delayLetter");
		expectingLetter = "R";
		letterAcount = 1;
		letterOcount = 1;
	
		letterR.SetActive (false);
		letterH.SetActive (false);
		letterI.SetActive (false);
		letterN.SetActive (false);
		letterO.SetActive (false);
		letterC.SetActive (false);
		letterE.SetActive (false);
		letterRR.SetActive (false);
		letterOO.SetActive (false);
		letterS.SetActive (false);

		bubbleR.SetActive (true);
		bubbleH.SetActive (true);
		bubbleI.SetActive (true);
		bubbleN.SetActive (true);
		bubbleO.SetActive (true);
		bubbleC.SetActive (true);
		bubbleE.SetActive (true);
		bubbleRR.SetActive (true);
		bubbleOO.SetActive (true);
		bubbleS.SetActive (true);
	
		bubbleR.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleH.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleN.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleC.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleRR.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleOO.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
	
	}

	/// <summary>
	/// Spawns a copy of burstGO at the selected bubble's position. The copy is activated explicitly
	/// because Instantiate keeps the template's active state.
	/// </summary>
	void CreateBurst ()
	{
		GameObject myBurst = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		myBurst.SetActive (true);
	}

}
