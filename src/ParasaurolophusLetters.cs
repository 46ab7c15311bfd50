using UnityEngine;
using System.Collections;

/*
 * letterXcount = allow a "restart" of typing, so if you do PA and the third letter isnt R, you can be expecting a P again if it fails
 */

public class ParasaurolophusLetters : MonoBehaviour {
	public int letterOcount;
	public int letterUcount;
	public int letterScount;
	public int letterPcount;
	public int letterAcount;
	public int letterRcount;

	/// <summary>
	/// Only LetterArrangements advances this, and ResetAll always returns it to P.
	/// </summary>
	string expectingLetter = "P";		// restartable version (on an incorrect letter you will start over at P)

	GameObject selectedBubble;	// the bubble you select and interact with
	/// <summary>
	/// While true, pending delayBubble and delayLetter calls do nothing.
	/// </summary>
	bool puzzleFailed;	// for resetting purposes

	public AudioClip gameCompleted;	// sound when game is completed
	public AudioClip bubbleblast;	// sound when a bubble is selected

	public GameObject burstGO;	// explosion particle system

	// simply empty physical gameObjects that will be where you place the letters on the dono
	// each bubble enables one of these letters that it corresponds with
	public GameObject letterP;
	public GameObject letterA;
	public GameObject letterR;
	public GameObject letterAA;
	public GameObject letterS;
	public GameObject letterAAA;
	public GameObject letterU;
	public GameObject letterRR;
	public GameObject letterO;
	public GameObject letterL;
	public GameObject letterOO;
	public GameObject letterPP;
	public GameObject letterH;
	public GameObject letterUU;
	public GameObject letterSS;

	// The bubbles that move to the letter when selected
	public GameObject bubbleP;
	public GameObject bubbleA;
	public GameObject bubbleR;
	public GameObject bubbleAA;
	public GameObject bubbleS;
	public GameObject bubbleAAA;
	public GameObject bubbleU;
	public GameObject bubbleRR;
	public GameObject bubbleO;
	public GameObject bubbleL;
	public GameObject bubbleOO;
	public GameObject bubblePP;
	public GameObject bubbleH;
	public GameObject bubbleUU;
	public GameObject bubbleSS;

	/// <summary>
	/// The counters start at 1 because the branches in LetterArrangements test for 1 to place the
	/// first occurrence of each letter.
	/// </summary>
	void Start(){
		// set counts to the FIRST letter (the first call in the LetterArrangements method will increment this
		letterOcount = 1;
		letterScount = 1;
		letterUcount = 1;
		letterPcount = 1;
		letterAcount = 1;
		letterRcount = 1;

		expectingLetter = "P";	// always start with P

		// make all letters invisible until they are called after their respective bubble's method call
		letterP.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		letterAA.SetActive(false);
		letterS.SetActive(false);
		letterAAA.SetActive(false);
		letterU.SetActive(false);
		letterRR.SetActive(false);
		letterO.SetActive(false);
		letterL.SetActive(false);
		letterOO.SetActive(false);
		letterPP.SetActive(false);
		letterH.SetActive(false);
		letterUU.SetActive(false);
		letterSS.SetActive(false);
	}

	/// <summary>
	/// This must be called before LetterArrangements for each pick, or the previous bubble would be
	/// moved and hidden.
	/// </summary>
	void SetBubble(GameObject _sb){
		selectedBubble = _sb;	// we pass the bubble so we can tween it on top of the letter and make it disappear
	}

	/// <summary>
	/// This is a state machine over the word P-A-R-A-S-A-U-R-O-L-O-P-H-U-S. expectingLetter holds
	/// the one letter that may come next. Each letterXcount picks which slot a repeated letter
	/// fills, e.g. the second accepted A (letterAcount 2) goes to letterAA and then expects S. A
	/// letter other than P, A, R, S, U, O, L or H changes nothing. selectedBubble must already be
	/// set through SetBubble, since the tweens and the burst all use it.
	/// </summary>
	void LetterArrangements(string _letter){	// pass it the gameObject's name and do all this stuff
		// RESTARTABLE VERSION
		if(_letter == "P"){	// if selected P
			// Ending the word after the second S always starts SoundDelay, so only the final S
			// slot triggers the completion sound.
			if(_letter == expectingLetter){	// and you were expecting a P
				// EDIT FOR MULTIPLE LETTERS IN WORDS (if you come a across a letter more than once.. increment to the next count for letter placement)
				if(letterPcount == 1){
					expectingLetter = "A";

					StartCoroutine("delayBubble", selectedBubble);		// hide the bubble
					StartCoroutine("delayLetter", letterP);			// show the corresponding letter

					CreateBurst();	// cool particle effect
					audio.PlayOneShot(bubbleblast);					// play a cool sound

					// The move lasts 1s, matching the 1s waits in delayBubble and delayLetter, so
					// the bubble vanishes and the letter appears as it lands. Slot x values grow
					// along the word, from 0.19 for the first P to 0.82 for the last S, and y and
					// scale are shared by all slots.
					LeanTween.move(selectedBubble, new Vector3(0.1913401f,0.132953f,0), 1f).setEase(LeanTweenType.easeOutQuad);	// tween the bubble on top of the letter gameObject
					// The scale tween is 0.1s, so the bubble shrinks to slot size well before it
					// arrives.
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);	// scale it to the given size
					letterPcount = 2;	// increment the count (else it would call the if statement with the exact same parameters as this call if it were the 2nd "P" in a word
					// Only this branch clears the failed state. A reset stops the coroutines that
					// were waiting, and new ones start only once the opening P is accepted again.
					puzzleFailed = false;
				}else if(letterPcount == 2){
					expectingLetter = "H";	// now we expect an H
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterPP);

					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.6872004f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}


		// This is a separate if rather than an else of the P block. Because every branch compares
		// _letter, at most one block still runs per call.
		if(_letter == "A"){	// if selected A
			if(_letter == expectingLetter){	// and you were expecting an A
				if(letterAcount == 1){
					expectingLetter = "R";	// now we expect an R
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterA);

					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble, new Vector3(0.2284341f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					letterAcount = 2;	// increment the count for multiple letters in the word
				}else if(letterAcount == 2){
					expectingLetter = "S";	// now we expect an S (after the second A)
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterAA);

					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.3261299f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
					// After this, letterAcount stays at 3 until ResetAll sets it back to 1.
					letterAcount = 3;
				}else if(letterAcount == 3){
					expectingLetter = "U";	// now we expect a U (after the third A)
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterAAA);

					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.4095642f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}else if(_letter == "R"){
			if(_letter == expectingLetter){
				if(letterRcount == 1){
					expectingLetter = "A";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterR);

					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble, new Vector3(0.2738151f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					letterRcount = 2;
				}else if(letterRcount == 2){
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterRR);

					expectingLetter = "O";
					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.5024049f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}else if(_letter == "S"){
			if(_letter == expectingLetter){
				if(letterScount == 1){
					expectingLetter = "A";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterS);

					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble, new Vector3(0.3701584f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					letterScount = 2;
				}else if(letterScount == 2){
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterSS);
					StartCoroutine("SoundDelay");

					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.823422f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}else if(_letter == "U"){
			if(_letter == expectingLetter){
				if(letterUcount == 1){
					expectingLetter = "R";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterU);

					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble, new Vector3(0.4593262f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					letterUcount = 2;	// increment the count for multiple letters in the word
				}else if(letterUcount == 2){
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterUU);

					expectingLetter = "S";
					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.7802593f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}else if(_letter == "O"){
			if(_letter == expectingLetter){
				if(letterOcount == 1){
					expectingLetter = "L";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterO);

					CreateBurst();
					audio.PlayOneShot(bubbleblast);
					LeanTween.move(selectedBubble, new Vector3(0.5564523f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					letterOcount = 2;
				}else if(letterOcount == 2){
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterOO);

					// The second O leads into the second P, which letterPcount 2 sends to
					// letterPP.
					expectingLetter = "P";
					CreateBurst();
					LeanTween.move(selectedBubble, new Vector3(0.647107f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}

		if(_letter == "L"){
			if(_letter == expectingLetter){
				expectingLetter = "O";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterL);

				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble, new Vector3(0.5966445f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}

		}

		if(_letter == "H"){
			if(_letter == expectingLetter){
				expectingLetter = "U";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterH);

				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble, new Vector3(0.7312217f,0.132953f,.0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f,0), 0.1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				// if you did not select the correct bubble in the sequence, automatically show all of the bubbles and hide the letters;
				// this also restarts the sequence
				ResetAll();
			}
		}
	}

	IEnumerator delayBubble(GameObject _tweenBubble){	// hide the bubble after the tween animation (one second after called)
		yield return new WaitForSeconds(1f);

		// puzzleFailed is set by ResetAll and cleared only when the first P is accepted. A hide
		// that was queued before a wrong pick is dropped, so a bubble that ResetAll has just shown
		// again is not hidden a second later.
		if(!puzzleFailed)
			_tweenBubble.SetActive(false);
	}

	IEnumerator delayLetter(GameObject _tweenLetter){	// show the corresponding letter after the bubble has moved on top of it (one second after called)
		yield return new WaitForSeconds(1f);

		// This uses the same puzzleFailed guard as delayBubble. Without it, a letter queued before
		// a wrong pick would reappear one second after ResetAll hid all the letters.
		if(!puzzleFailed)
			_tweenLetter.SetActive(true);
	}

	/// <summary>
	/// This waits the same 1s as the last bubble's tween, so the completion sound follows the final
	/// burst.
	/// </summary>
	IEnumerator SoundDelay(){	// delay the game over sound to sequence properly
		yield return new WaitForSeconds(1f);
		audio.PlayOneShot(gameCompleted);
	}

	/// <summary>
	/// Any letter picked out of order lands here. Every counter must return to 1 along with
	/// expectingLetter, or the next attempt would send repeated letters to later slots.
	/// </summary>
	void ResetAll(){	// do this if you select the wrong bubble
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");

		// reset all the parameters to where they started
		expectingLetter = "P";
		letterPcount = 1;
		letterAcount = 1;
		letterRcount = 1;
		letterOcount = 1;
		letterScount = 1;
		letterUcount = 1;

		// make all the letters invisible
		letterP.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		letterAA.SetActive(false);
		letterS.SetActive(false);
		letterAAA.SetActive(false);
		letterU.SetActive(false);
		letterRR.SetActive(false);
		letterO.SetActive(false);
		letterL.SetActive(false);
		letterOO.SetActive(false);
		letterPP.SetActive(false);
		letterH.SetActive(false);
		letterUU.SetActive(false);
		letterSS.SetActive(false);

		// make all the bubbles visible
		bubbleP.SetActive(true);
		bubbleA.SetActive(true);
		bubbleR.SetActive(true);
		bubbleAA.SetActive(true);
		bubbleS.SetActive(true);
		bubbleAAA.SetActive(true);
		bubbleU.SetActive(true);
		bubbleRR.SetActive(true);
		bubbleO.SetActive(true);
		bubbleL.SetActive(true);
		bubbleOO.SetActive(true);
		bubblePP.SetActive(true);
		bubbleH.SetActive(true);
		bubbleUU.SetActive(true);
		bubbleSS.SetActive(true);

		// call the reset method for all bubbles (sets their position back to starting position)
		// back at start char locations
		bubbleP.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleAA.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleAAA.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleU.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleRR.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleOO.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubblePP.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleH.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleUU.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleSS.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
	}

	void CreateBurst(){	// make a particle explosion in the center of the bubble when it reaches its respective letter
		// The burst spawns at the bubble's position when it is picked, since this runs before the
		// move tween has advanced.
		GameObject burst = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		// The spawned copy is activated explicitly, so burstGO itself can be left inactive in the
		// scene.
		burst.SetActive(true);
	}
}
