using UnityEngine;
using System.Collections;

public class CatLetters : MonoBehaviour {
	
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO, letterP, letterI, letterG, bubbleP, bubbleI, bubbleG;
	public Texture p, i, g, l_P, l_I, l_G;
	public GUITexture bubble1, bubble2, bubble3;
	
	/// <summary>
	/// Advances P, I, G on correct picks and goes back to P on any mistake.
	/// </summary>
	private string expectingLetter = "P";
	private GameObject selectedBubble;
	
	private bool puzzleFailed;
	
	void Start () {
		expectingLetter = "P";
				letterP.SetActive(false);
				letterI.SetActive(false);
				letterG.SetActive(false);
	}

	
	void SetBubble(GameObject _sb) {
		selectedBubble = _sb;
	}
	
	/// <summary>
	/// Slot x positions are 0.285524, 0.4992296 and 0.7176011, about 0.21 apart at y 0.1476392, so
	/// three slots span the row. SetBubble must have been called first, because every correct
	/// branch tweens selectedBubble.
	/// </summary>
	void LetterArrangements (string _letter) {
		
		if (_letter == "P") {
			if (_letter == expectingLetter) {
				expectingLetter = "I";
				// The one-second delay matches the tweens, so hiding and showing happen when the
				// bubble reaches its slot.
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterP);
				StartCoroutine("bubbles_sound");
				bubble1.texture = l_P;
				CreateBurst();
				LeanTween.move	(selectedBubble, new Vector3(0.285524f, 0.1476392f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				// The failed flag is cleared only on the first letter; ResetAll has already
				// stopped the delayed steps of the failed attempt.
				puzzleFailed = false;
			} else {
				ResetAll();
			}
			
		} else if (_letter == "I") {
			if (_letter == expectingLetter) {
				expectingLetter = "G";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterI);
				StartCoroutine("bubbles_sound");
				bubble2.texture = l_I;
				CreateBurst();
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move	(selectedBubble, new Vector3(0.4992296f, 0.1476392f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
			} else {
				ResetAll();
			}
			
		} else if (_letter == "G") {
			if (_letter == expectingLetter) {
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterG);
				StartCoroutine("bubbles_sound");
				bubble3.texture = l_G;
				CreateBurst();
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move	(selectedBubble, new Vector3(0.7176011f, 0.1476392f, 0), 1f).setEase(LeanTweenType.easeOutQuad);
				// The completion sound waits one second, until the final tween ends.
				StartCoroutine("playSound");
				LeanTween.scale	(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0), 0f);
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
		// The flag is set and the delayed coroutines are stopped, so bubbles already popped come
		// back and letters stay hidden.
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "P";
		letterP.SetActive(false);
		letterI.SetActive(false);
		letterG.SetActive(false);
		bubbleP.SetActive(true);
		bubbleI.SetActive(true);
		bubbleG.SetActive(true);
		// Each reactivated bubble gets ResetMe; DontRequireReceiver keeps a bubble without that
		// method from raising an error.
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = p;
		bubble2.texture = i;
		bubble3.texture = g;
	}

	/// <summary>
	/// A copy of burstGO appears at the picked bubble's position before the move and is activated
	/// even if burstGO is inactive.
	/// </summary>
	void CreateBurst () {
		GameObject go = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		go.SetActive(true);
    }
}
