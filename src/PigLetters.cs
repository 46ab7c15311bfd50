/*
 * Checks that the player picks the letters P, I, G in order. Each pick arrives as SetBubble with
 * the bubble object, then LetterArrangements with its letter. A correct letter advances
 * expectingLetter, fills its slot texture, bursts and tweens the bubble, and one second later
 * swaps the bubble for its letter object. A wrong letter calls ResetAll, which sets puzzleFailed,
 * cancels the pending swaps and restores all bubbles, letters and textures.
 */
using UnityEngine;
using System.Collections;

public class PigLetters : MonoBehaviour {

	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterP, letterI, letterG;
	public GameObject bubbleP, bubbleI, bubbleG;
	public Texture p, i, g;
	public Texture l_P, l_I, l_G;

	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;

	/// <summary>
	/// Holds the bubble passed to the last SetBubble call; every placement effect and the final
	/// scale in ResetAll act on it.
	/// </summary>
	private GameObject selectedBubble;
	private string expectingLetter = "P"; 
	private bool puzzleFailed = false;


		void Start () { 
		expectingLetter = "P";
		letterP.SetActive(false);
		letterI.SetActive(false);
		letterG.SetActive(false);
		}

	void SetBubble (GameObject _sb){
		selectedBubble = _sb;
	}

	void LetterArrangements (string _letter){	

		if ( _letter == "P" ) {			
				if(_letter == expectingLetter){
					expectingLetter = "I";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterP);
					StartCoroutine("bubbles_sound");
					bubble1.texture = l_P;
					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3 (0.285524f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					// The only place puzzleFailed is cleared, so delayed effects take effect again
					// only after a correct P.
					puzzleFailed = false;
				}
				else {
					ResetAll();
				}
			} else if ( _letter == "I" ) {	
				if(_letter == expectingLetter){
					expectingLetter = "G"; 
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterI);
					StartCoroutine("bubbles_sound");
					bubble2.texture = l_I;
					CreateBurst();
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.move(selectedBubble, new Vector3 (0.4992296f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
				}
				else {
					ResetAll();
				}
			} else if ( _letter == "G" ) {
				if(_letter == expectingLetter){
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterG);
					StartCoroutine("bubbles_sound");
					bubble3.texture = l_G;
					CreateBurst();
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.move(selectedBubble, new Vector3 (0.7176011f ,0.1476392f , 0f),1f).setEase(LeanTweenType.easeOutQuad);
					StartCoroutine("playSound");
					// A second scale to the same target size, this time with zero duration.
					LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),0f);
				}
				else {
					ResetAll();
				}
			}
	}

	IEnumerator delayBubble (GameObject _tweenBubble){			
			yield return new WaitForSeconds (1);  
		if(puzzleFailed == false){
			_tweenBubble.SetActive(false);
		} 			  
	}

	IEnumerator delayLetter (GameObject _tweenLetter){			
		// The letter appears one second after a correct tap, the same length as the tweens, so it
		// shows as its bubble reaches the slot.
		yield return new WaitForSeconds (1);  
		if(puzzleFailed == false){
			_tweenLetter.SetActive(true);
		} 		
	}

	IEnumerator playSound(){
		yield return new WaitForSeconds (1);
		audio.PlayOneShot(gameCompleted);
	}

	IEnumerator bubbles_sound(){
		yield return new WaitForSeconds (.05f);
		audio.PlayOneShot(bubbleblast);
	}

	void ResetAll(){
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
		bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubble1.texture = p;
		bubble2.texture = i;
		bubble3.texture = g;
		// Unlike the other letter puzzles, this reset also shrinks the last selected bubble to the
		// placed size over 0.1 seconds, after ResetMe has been sent to every bubble.
		LeanTween.scale(selectedBubble, new Vector3 (0.143593f ,0.2188083f , 0f),.1f).setEase(LeanTweenType.easeOutQuad);
	}

	void CreateBurst (){
		GameObject burstGO_clone;		
		burstGO_clone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity)as GameObject;
		burstGO_clone.SetActive( true );
	}
}
