using UnityEngine;

/// <summary>
/// Sits on each letter bubble. A tap hands this bubble, then its letter, to the puzzle object;
/// ResetMe stops its tweens and puts the bubble back where it started, at the size it started
/// with, drifting again from there.
/// </summary>
public class Bubble : MonoBehaviour {

	public string letter;
	public GameObject puzzle;

	private Vector3 startPosition;
	private Vector3 startScale;

	void Start () {
		startPosition = transform.position;
		startScale = transform.localScale;
	}

	void OnMouseDown () {
		puzzle.SendMessage ("SetBubble", gameObject);
		puzzle.SendMessage ("LetterArrangements", letter);
	}

	void ResetMe () {
		LeanTween.cancel (gameObject);
		transform.position = startPosition;
		transform.localScale = startScale;
		gameObject.SendMessage ("pos1", SendMessageOptions.DontRequireReceiver);
	}
}
