/*
 * Shrinks the object while the mouse is held on it and plays a click sound unless sound is muted.
 */
using UnityEngine;

public class PressEffect : MonoBehaviour {

	Vector3 originalScale; 
	Vector3 pressedScale;
	public AudioClip clickSnd;
	public float scaleFactor=1.2f;
	// Use this for initialization
	void Start () {
		originalScale = transform.localScale;
		// With the default factor 1.2, a scale of 1 becomes about 0.833 while pressed.
		pressedScale = originalScale / scaleFactor; 
	}

	void OnMouseDown(){
		transform.localScale=pressedScale;
		if(!PlayerPrefs.HasKey("sound_off")){
			if(clickSnd!=null){
				audio.PlayOneShot(clickSnd);
			}
		}
	}

	void OnMouseUp(){
		transform.localScale=originalScale;
	}

}
