/*
 * Runs a spelling puzzle in which bubbles for B, E, A and R must be picked in that order.
 * SetBubble records the picked bubble, and LetterArrangements checks its letter against
 * expectingLetter. A correct pick bursts the bubble, slides it into its slot, swaps the slot
 * texture and, one second later, hides the bubble and shows its letter. A wrong pick calls
 * ResetAll, which sets puzzleFailed so that pending delayed steps do nothing.
 */
using UnityEngine;
using System.Collections;

public class BearLetters : MonoBehaviour {
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	
	public GameObject burstGO, letterB, letterE, letterA, letterR, bubbleB, bubbleE, bubbleA, bubbleR;
	
	public Texture b, e, a, r, l_B, l_E, l_A, l_R;
	
	public GUITexture bubble1, bubble2, bubble3, bubble4;
	
	/// <summary>
	/// Next letter to accept; it advances B, E, A, R on correct picks and returns to B on any wrong
	/// one.
	/// </summary>
	private string expectingLetter = "B";
	/// <summary>
	/// LetterArrangements and CreateBurst act on this bubble, so SetBubble must run before each
	/// LetterArrangements call.
	/// </summary>
	private GameObject selectedBubble;
	
	private bool puzzleFailed;

	
	void Start () {
		expectingLetter = "B";
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
	}

	
	void SetBubble(GameObject _sb) {
		selectedBubble = _sb;
	}
	
	/// <summary>
	/// A letter other than the four matches no branch and changes nothing. Target x values step by
	/// 0.15, from 0.2817558 for B to 0.7317558 for R, so each correct bubble lands one slot right
	/// of the last, at one y and one scale, over one second.
	/// </summary>
	void LetterArrangements (string _letter) {
		
		if (_letter == "B") {
			if (_letter == expectingLetter) {
				expectingLetter = "E";
				// Both delayed steps wait one second, the tweens' length, so the bubble vanishes
				// as it arrives and its letter appears then.
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterB);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_B;
				CreateBurst();
				LeanTween.move	(selectedBubble, new Vector3(0.2817558f, 0.1329529f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				// Only the first letter clears the failed flag; ResetAll has already stopped the
				// delayed hide and show steps of the failed attempt.
				puzzleFailed = false;
			} else {
				ResetAll();
			}
			
		} else if (_letter == "E") {
			if (_letter == expectingLetter) {
				expectingLetter = "A";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterE);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_E;
				CreateBurst();
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move	(selectedBubble, new Vector3(0.4317558f, 0.1329529f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
			} else {
				ResetAll();
			}
			
		} else if (_letter == "A") {
			if (_letter == expectingLetter) {
				expectingLetter = "R";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterA);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_A;
				CreateBurst();
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move	(selectedBubble, new Vector3(0.5817558f, 0.1329529f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
			} else {
				ResetAll();
			}
			
		} else if (_letter == "R") {
			if (_letter == expectingLetter) {
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				StartCoroutine("bubbles_sound");
				bubble4.texture = l_R;
				CreateBurst();
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move	(selectedBubble, new Vector3(0.7317558f, 0.1329529f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				// gameCompleted plays after one second, when the last bubble has finished moving.
				StartCoroutine("playSound");
			} else {
				ResetAll();
			}
			
		}
	}
	
	IEnumerator delayBubble(GameObject _tweenBubble) {
		yield return new WaitForSeconds(1f);
		if (!puzzleFailed) {
			_tweenBubble.SetActive(false);
		}
	}
	IEnumerator delayLetter(GameObject _tweenLetter) {
		yield return new WaitForSeconds(1f);
		if (!puzzleFailed) {
			_tweenLetter.SetActive(true);
		}
	}
	IEnumerator playSound () {
		yield return new WaitForSeconds (1);
		audio.PlayOneShot(gameCompleted);
	}
	
	IEnumerator bubbles_sound () {
		yield return new WaitForSeconds (0.05f);
		audio.PlayOneShot(bubbleblast);
	}
	
	void ResetAll() {
		// Set first, and the pending delayBubble and delayLetter coroutines from earlier correct
		// picks are stopped, so none of them hides a bubble or shows a letter afterwards.
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "B";
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		bubbleB.SetActive(true);
		bubbleE.SetActive(true);
		bubbleA.SetActive(true);
		bubbleR.SetActive(true);
		// DontRequireReceiver lets a bubble without a ResetMe method take the message without an
		// error.
		bubbleB.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = b;
		bubble2.texture = e;
		bubble3.texture = a;
		bubble4.texture = r;
	}

	/// <summary>
	/// The burst is placed where the selected bubble is before its move tween begins;
	/// SetActive(true) shows the copy even when burstGO is kept inactive.
	/// </summary>
	void CreateBurst () {
		GameObject go = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		go.SetActive(true);
    }
}
