using UnityEngine;

/// <summary>
/// Sits on each letter bubble. A tap hands this bubble, then its letter, to the puzzle object;
/// ResetMe puts the bubble back where it started, at the size it started with.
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
		transform.position = startPosition;
		transform.localScale = startScale;
	}
}
