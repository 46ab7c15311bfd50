/*
 * Runs a bubble-spelling puzzle for SHEEP. LetterArrangements accepts S, H, E, E, P in turn
 * against expectingLetter, while letterEcount tells the first E from the second. An accepted
 * letter bursts and tweens the bubble stored by SetBubble and starts one-second coroutines that
 * hide it and show the letter object; P also queues the completion sound. A wrong letter calls
 * ResetAll to cancel those coroutines and rewind to S, with all letters hidden and all bubbles
 * restored. print calls log the flow to the Unity console.
 */
using UnityEngine;
using System.Collections;

public class SheepLetters : MonoBehaviour
{
	public int letterEcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;

	private string expectingLetter = "S";

	public GameObject burstGO;

	public GameObject letterS;
	public GameObject letterH;
	public GameObject letterE;
	public GameObject letterEE;
	public GameObject letterP;


	public GameObject bubbleS;
	public GameObject bubbleH;
	public GameObject bubbleE;
	public GameObject bubbleEE;
	public GameObject bubbleP;
	private GameObject selectedBubble;

	/// <summary>
	/// Set by ResetAll and cleared only when S is accepted; the delayed coroutines skip their work
	/// while it is set.
	/// </summary>
	private bool puzzleFailed;

	void Start ()
	{
		letterEcount = 1;
		expectingLetter = "S";
		letterS.SetActive (false);
		letterH.SetActive (false);
		letterE.SetActive (false);
		letterEE.SetActive (false);
		letterP.SetActive (false);
	}

	void SetBubble (GameObject _sb)
	{
		selectedBubble = _sb;

	}

	/// <summary>
	/// Letters outside SHEEP match no branch and leave the state alone.
	/// </summary>
	void LetterArrangements (string _letter)
	{
		if (_letter == "S") {
			if (_letter == expectingLetter) {
				expectingLetter = "H";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterS);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.26f, 0.1337963f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				puzzleFailed = false;
			} else {
				ResetAll ();
			}
		} else if (_letter == "H") {
			if (_letter == expectingLetter) {
				expectingLetter = "E";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterH);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.39f, 0.1337963f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}

		if (_letter == "E") {
			if (_letter == expectingLetter) {
				print ("letter a count " + letterEcount);
				// The first E keeps expectingLetter at E and sets letterEcount to 2, so the next E
				// takes the branch below and moves on to P.
				if (letterEcount == 1) {
					expectingLetter = "E";
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterE);
					audio.PlayOneShot (bubbleblast);
					CreateBurst ();
					LeanTween.move (selectedBubble, new Vector3 (0.53f, 0.1337963f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
					letterEcount = 2;
				} else if (letterEcount == 2) {
					StartCoroutine ("delayBubble", selectedBubble);
					StartCoroutine ("delayLetter", letterEE);
					expectingLetter = "P";
					CreateBurst ();
					audio.PlayOneShot (bubbleblast);
					LeanTween.move (selectedBubble, new Vector3 (0.66f, 0.13f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), .1f).setEase (LeanTweenType.easeOutQuad);
				}
			} else {
				ResetAll ();
			}
		} else if (_letter == "P") {
			if (_letter == expectingLetter) {
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterP);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				// SoundDelay plays gameCompleted one second after this blast.
				StartCoroutine ("SoundDelay");
				LeanTween.move (selectedBubble, new Vector3 (0.77f, 0.1337963f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0), 1f).setEase (LeanTweenType.easeOutQuad);
			} else {
				ResetAll ();
			}
		}
	}

	/// <summary>
	/// Logs the flag, waits one second, then hides the bubble unless ResetAll ran in the meantime.
	/// </summary>
	IEnumerator delayBubble (GameObject _tweenBubble)
	{
		print("puzzle failed bubble"+ puzzleFailed);
		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenBubble.SetActive (false);
			print ("bubble false");
		}
	}

	/// <summary>
	/// Same wait and check as delayBubble, then shows the letter.
	/// </summary>
	IEnumerator delayLetter (GameObject _tweenLetter)
	{
		print("puzzle failed letter"+ puzzleFailed);
		yield return new WaitForSeconds (1.0f);
		if (!puzzleFailed) {
			_tweenLetter.SetActive (true);
			print ("Letter true");
		}
	}

	IEnumerator SoundDelay ()
	{
		
		yield return new WaitForSeconds (1.0f);
		audio.PlayOneShot (gameCompleted);

	}

	/// <summary>
	/// Raises puzzleFailed and stops both string-started coroutines before restoring objects, so no
	/// delayed hide or show undoes the reset. ResetMe is sent without requiring a receiver.
	/// </summary>
	void ResetAll ()
	{
		puzzleFailed = true;
		StopCoroutine ("delayBubble");
		StopCoroutine ("delayLetter");
		expectingLetter = "S";
		letterEcount = 1;
		print("Expecting Letter"+expectingLetter);
		letterS.SetActive (false);
		letterH.SetActive (false);
		letterE.SetActive (false);
		letterEE.SetActive (false);
		letterP.SetActive (false);

		bubbleS.SetActive (true);
		bubbleH.SetActive (true);
		bubbleE.SetActive (true);
		bubbleEE.SetActive (true);
		bubbleP.SetActive (true);

		bubbleS.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleH.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleEE.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleP.SendMessage ("ResetMe", SendMessageOptions.DontRequireReceiver);
		print("Reset");
	}

	/// <summary>
	/// Instantiates and activates a burst copy at selectedBubble's position, so SetBubble must have
	/// run first.
	/// </summary>
	void CreateBurst ()
	{
		GameObject myBurst = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		myBurst.SetActive (true);
	}
}
