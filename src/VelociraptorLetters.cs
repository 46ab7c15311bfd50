/*
 * Runs a spelling puzzle in which bubbles must be matched in the order V, E, L, O, C, I, R, A, P,
 * T, O, R. The tapped bubble must first be stored by SetBubble, and its letter then passed to
 * LetterArrangements, which compares it with expectingLetter. A match advances the expected
 * letter, bursts and tweens the bubble into its slot, and queues coroutines that hide the bubble
 * and show the matching letter one second later. Any mismatch calls ResetAll, which sets
 * puzzleFailed so those queued steps are skipped, and restores every letter and bubble. The
 * repeated O and R use letterOcount and letterRcount to pick their second slots, and the last R
 * also schedules the completion sound.
 */
using UnityEngine;
using System.Collections;

public class VelociraptorLetters : MonoBehaviour
{
    /// <summary>
    /// Chooses which O slot the next matched O fills: 1 means letterO and 2 means letterOO. It is
    /// public, but Start and ResetAll overwrite it with 1.
    /// </summary>
    public int letterOcount;
    /// <summary>
    /// Chooses which R slot the next matched R fills: 1 means letterR and 2 means letterRR. Start
    /// and ResetAll set it back to 1.
    /// </summary>
    public int letterRcount;
    
    /// <summary>
    /// Played one second after the final R through SoundDelay, on top of the bubbleblast played at
    /// once.
    /// </summary>
    public AudioClip gameCompleted;
    public AudioClip bubbleblast;
    
    /// <summary>
    /// Template that CreateBurst clones at the selected bubble. The clone is activated explicitly,
    /// so the template itself can stay inactive.
    /// </summary>
    public GameObject burstGO;

    //LETTERS//
    public GameObject letterV;
    /// <summary>
    /// Each letter object from letterV to letterRR starts hidden in Start and is shown one second
    /// after its bubble matches. letterOO and letterRR are the second O and R.
    /// </summary>
    public GameObject letterE;
    public GameObject letterL;
    public GameObject letterO;
    public GameObject letterC;
    public GameObject letterI;
    public GameObject letterR;
    public GameObject letterA;
    public GameObject letterP;
    public GameObject letterT;
    public GameObject letterOO;
    public GameObject letterRR;

    //BUBBLES//
    public GameObject bubbleV;
    /// <summary>
    /// Each of these bubbles is hidden one second after it matches. ResetAll shows all of them
    /// again and sends each one ResetMe.
    /// </summary>
    public GameObject bubbleE;
    public GameObject bubbleL;
    public GameObject bubbleO;
    public GameObject bubbleC;
    public GameObject bubbleI;
    public GameObject bubbleR;
    public GameObject bubbleA;
    public GameObject bubbleP;
    public GameObject bubbleT;
    public GameObject bubbleOO;
    public GameObject bubbleRR;
    
    
    /// <summary>
    /// Set by SetBubble. LetterArrangements and CreateBurst use it with no null check, so it must
    /// be set before a letter is passed in.
    /// </summary>
    private GameObject selectedBubble;
    /// <summary>
    /// The only letter accepted next. It starts at V, and Start and ResetAll set it back to V.
    /// </summary>
    private string expectingLetter = "V";
    /// <summary>
    /// Set by ResetAll and cleared only when V matches. delayBubble and delayLetter read it after
    /// their wait so they skip work queued before a failure.
    /// </summary>
    private bool puzzleFailed;

    /// <summary>
    /// Hides all twelve letters so only bubbles show until they are matched, and sets the counters
    /// and expected letter to their starting values.
    /// </summary>
    void Start()
    {
        letterOcount = 1;
        letterRcount = 1;
        
        expectingLetter = "V";
        letterV.SetActive(false);
        letterE.SetActive(false);
        letterL.SetActive(false);
        letterO.SetActive(false);
        letterC.SetActive(false);
        letterI.SetActive(false);
        letterR.SetActive(false);
        letterA.SetActive(false);
        letterP.SetActive(false);
        letterT.SetActive(false);
        letterOO.SetActive(false);
        letterRR.SetActive(false);
    }

    void SetBubble(GameObject _sb)
    {
        selectedBubble = _sb;        
    }
	
    /// <summary>
    /// Each branch tests one fixed letter, so at most one branch runs. A string that matches no
    /// branch, including null, changes nothing and does not reset the puzzle. A letter that has a
    /// branch but differs from expectingLetter resets everything.
    /// </summary>
    void LetterArrangements(string _letter)
    {       
        if (_letter == "V")
        {
            if (_letter == expectingLetter)
            {
                // Once this is set, tapping V a second time no longer matches expectingLetter, so
                // it resets the puzzle.
                expectingLetter = "E";
                StartCoroutine("delayBubble", selectedBubble);
                StartCoroutine("delayLetter", letterV);
                CreateBurst();
                audio.PlayOneShot(bubbleblast);
                // The bubble glides over one second to its slot, which matches the one-second wait
                // before delayBubble hides it. Slot x values rise from 0.1923661 for V to
                // 0.8088407 for the last R, and y stays at 0.132953.
                LeanTween.move(selectedBubble, new Vector3(0.1923661f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                // The scale tween ends after 0.1 seconds, well before the move ends. Every branch
                // uses this same target scale.
                LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                // Only the first letter clears the failed flag. This re-arms the delayed hide and
                // reveal after a reset; coroutines still pending from before the reset were
                // stopped by ResetAll.
                puzzleFailed = false;
            }
            else
            {
                ResetAll();
            }
        }
        if (_letter == "E")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "L";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterE);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.2507808f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "L")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "O";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterL);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.3060325f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        
        if (_letter == "O")
        {
                if (_letter == expectingLetter)
                {
                    // letterOcount picks the slot. The first O, after L, goes to letterO at x
                    // 0.361701. The second O, after T, goes to letterOO at x 0.7490751.
                    if (letterOcount == 1)
                    {
                        expectingLetter = "C";
                        StartCoroutine("delayBubble", selectedBubble);
                        StartCoroutine("delayLetter", letterO);
                        CreateBurst();
                        audio.PlayOneShot(bubbleblast);
                        LeanTween.move(selectedBubble, new Vector3(0.361701f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
						LeanTween.scale(selectedBubble, new Vector3(0.143593f , 0.2188083f , 0f) , 0.1f).setEase( LeanTweenType.easeOutQuad );
                        // Only the first O advances the counter. The second O leaves it at 2 until
                        // ResetAll puts it back to 1.
                        letterOcount = 2;
                    }
                    else if (letterOcount == 2)
                    {
						// Hands over to the second R. That branch reads letterRcount, which the
						// first R has already set to 2.
						expectingLetter = "R";
						StartCoroutine ("delayBubble", selectedBubble);
                        StartCoroutine("delayLetter", letterOO);
                        CreateBurst();
                        LeanTween.move(selectedBubble, new Vector3(0.7490751f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                        LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                        audio.PlayOneShot(bubbleblast);          
                    }
                }
                else
                {
                    ResetAll();
                }			
        }
        if (_letter == "C")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "I";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterC);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.4301927f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "I")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "R";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterI);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.4912422f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "R")
        {            
                if (_letter == expectingLetter)
                {
                    // Example: after V E L O C I, the R finds letterRcount at 1, fills letterR,
                    // sets the count to 2 and expects A. After A P T O, the next R takes the
                    // count-2 branch and completes the word.
                    if (letterRcount == 1)
                    {
                        expectingLetter = "A";
                        StartCoroutine("delayBubble", selectedBubble);
                        StartCoroutine("delayLetter", letterR);
                        CreateBurst();
                        audio.PlayOneShot(bubbleblast);
                        LeanTween.move(selectedBubble, new Vector3(0.5439247f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                        LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                        letterRcount = 2;
                    }
                    else if (letterRcount == 2)
                    {
						// This branch sets no next letter, so expectingLetter stays R and
						// letterRcount stays 2 until ResetAll runs.
						StartCoroutine ("delayBubble", selectedBubble);
                        StartCoroutine("delayLetter", letterRR);
                        CreateBurst();
                        // SoundDelay checks no flag and is not one of the coroutines ResetAll
                        // stops, so gameCompleted plays one second later even if a reset follows.
                        StartCoroutine("SoundDelay");
                        LeanTween.move(selectedBubble, new Vector3(0.8088407f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                        LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                        audio.PlayOneShot(bubbleblast);
                    }
                }
                else
                {
                    ResetAll();
                }			
        }
        if (_letter == "A")
        {
			if (_letter == expectingLetter) 
			{
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterA);
                expectingLetter = "P";
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.5944183f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "P")
        {
			if (_letter == expectingLetter) 
			{
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterP);
				expectingLetter = "T";
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.6499996f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "T")
        {
			if (_letter == expectingLetter) 
			{
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterT);
                expectingLetter = "O";
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.6984711f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
    }

    /// <summary>
    /// Started by name so that ResetAll can stop it with StopCoroutine. After the one-second wait
    /// it hides the bubble, unless a reset has set puzzleFailed in the meantime.
    /// </summary>
    IEnumerator delayBubble(GameObject _tweenBubble)
    {
        yield return new WaitForSeconds(1);
        if (!puzzleFailed)
        {
            _tweenBubble.SetActive(false);
        }
    }

    /// <summary>
    /// Works like delayBubble but shows the letter after one second, unless puzzleFailed has been
    /// set.
    /// </summary>
    IEnumerator delayLetter(GameObject _tweenLetter)
    {
        yield return new WaitForSeconds(1);
        if (!puzzleFailed)
        {
            _tweenLetter.SetActive(true);            
        }
    }
    /// <summary>
    /// The delay makes gameCompleted follow the bubbleblast that plays in the same frame as the
    /// final R.
    /// </summary>
    IEnumerator SoundDelay()
    {
        yield return new WaitForSeconds(1);
        audio.PlayOneShot(gameCompleted);
    }

    /// <summary>
    /// Sets puzzleFailed first and stops the pending delay coroutines. It then hides every letter,
    /// shows every bubble, and sends ResetMe to each bubble; bubbles that have no receiver ignore
    /// the message.
    /// </summary>
    void ResetAll()
    {
        // Set first, so any delayed step that still runs afterwards finds the flag and skips its
        // work.
        puzzleFailed = true;
        StopCoroutine("delayBubble");
        StopCoroutine("delayLetter");
        // The counters are reset as well, so the next O and R fill their first slots again.
        expectingLetter = "V";
        letterOcount = 1;
        letterRcount = 1;
        letterV.SetActive(false);
        letterE.SetActive(false);
        letterL.SetActive(false);
        letterO.SetActive(false);
        letterC.SetActive(false);
        letterI.SetActive(false);
        letterR.SetActive(false);
        letterA.SetActive(false);
        letterP.SetActive(false);
        letterT.SetActive(false);
        letterOO.SetActive(false);
        letterRR.SetActive(false);
        // Brings back the bubbles that delayBubble has already hidden.
        bubbleV.SetActive(true);
        bubbleE.SetActive(true);
        bubbleL.SetActive(true);
        bubbleO.SetActive(true);
        bubbleC.SetActive(true);
        bubbleI.SetActive(true);
        bubbleR.SetActive(true);
        bubbleA.SetActive(true);
        bubbleP.SetActive(true);
        bubbleT.SetActive(true);
        bubbleOO.SetActive(true);
        bubbleRR.SetActive(true);
        bubbleV.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleC.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleOO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleRR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Clones burstGO at the selected bubble's current position with no rotation. It runs before
    /// the move tween of the same branch starts, so the burst appears where the bubble was tapped.
    /// </summary>
    void CreateBurst()
    {
        GameObject burstIns = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        burstIns.SetActive(true);		
    }
}
