/*
 * Runs the same bubble-spelling puzzle for the sequence P, T, E, R, O, D, A, C, T, Y, L. SetBubble
 * stores the tapped bubble, and LetterArrangements then checks its letter against expectingLetter.
 * A match moves on to the next letter, bursts and tweens the bubble into its slot, and queues
 * coroutines that hide the bubble and reveal its letter after one second. A mismatch calls
 * ResetAll, whose puzzleFailed flag cancels those queued steps before every letter is hidden and
 * every bubble restored. letterOcount tells the two T taps apart, and the last letter, L, also
 * schedules the completion sound.
 */
using UnityEngine;
using System.Collections;

public class petrodactylLetters : MonoBehaviour
{
    /// <summary>
    /// In this class it tells the first T (1, letterT) from the second T (2, letterTT). Start and
    /// ResetAll set it to 1.
    /// </summary>
    public int letterOcount;
    
    /// <summary>
    /// Played one second after the final L through SoundDelay.
    /// </summary>
    public AudioClip gameCompleted;
    public AudioClip bubbleblast;

    /// <summary>
    /// Template cloned and activated by CreateBurst at the selected bubble.
    /// </summary>
    public GameObject burstGO;

    //LETTERS//
    public GameObject letterP;
    /// <summary>
    /// Each letter from letterP to letterL starts hidden and is shown one second after its bubble
    /// matches. letterTT is the second T.
    /// </summary>
    public GameObject letterE;
    public GameObject letterT;
    public GameObject letterR;
    public GameObject letterO;
    public GameObject letterD;
    public GameObject letterA;
    public GameObject letterC;
    public GameObject letterTT;
    public GameObject letterY;
    public GameObject letterL;

    //BUBBLES//
    public GameObject bubbleP;
    /// <summary>
    /// Hidden one second after a match, then shown again and sent ResetMe by ResetAll.
    /// </summary>
    public GameObject bubbleE;
    public GameObject bubbleT;
    public GameObject bubbleR;
    public GameObject bubbleO;
    public GameObject bubbleD;
    public GameObject bubbleA;
    public GameObject bubbleC;
    public GameObject bubbleTT;
    public GameObject bubbleY;
    public GameObject bubbleL;    

    /// <summary>
    /// Must be set through SetBubble before LetterArrangements runs, because both the burst and the
    /// tweens act on it.
    /// </summary>
    private GameObject selectedBubble;
    /// <summary>
    /// The only letter accepted next. Start and ResetAll set it back to P.
    /// </summary>
    private string expectingLetter = "P";
    /// <summary>
    /// Raised by ResetAll and lowered only by a matched P. The delay coroutines check it after
    /// their wait.
    /// </summary>
    private bool puzzleFailed;

    /// <summary>
    /// Hides all eleven letters and restores the counter and the expected letter.
    /// </summary>
    void Start()
    {
        letterOcount = 1;
        expectingLetter = "P";
        letterP.SetActive(false);
        letterE.SetActive(false);
        letterT.SetActive(false);
        letterR.SetActive(false);
        letterO.SetActive(false);
        letterD.SetActive(false);
        letterA.SetActive(false);
        letterC.SetActive(false);
        letterTT.SetActive(false);
        letterY.SetActive(false);
        letterL.SetActive(false);		
    }

    void SetBubble(GameObject _sb)
    {
        selectedBubble = _sb;
    }

    /// <summary>
    /// At most one branch matches a given string. A string with no branch is ignored without a
    /// reset, and a known letter that differs from expectingLetter resets the puzzle.
    /// </summary>
    void LetterArrangements(string _letter)
    {
        if (_letter == "P")
        {
            if (_letter == expectingLetter)
            {
                // P is followed by T, not E, so in play the T branch runs before the E branch even
                // though it is written later.
                expectingLetter = "T";
                StartCoroutine("delayBubble", selectedBubble);
                StartCoroutine("delayLetter", letterP);
                CreateBurst();
                audio.PlayOneShot(bubbleblast);
                LeanTween.move(selectedBubble, new Vector3(0.1886025f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                // Only a matched P clears the failed flag that ResetAll raised.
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
				expectingLetter = "R";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterE);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				// E's slot x of 0.32 lies between T at 0.2554733 and R at 0.3824505, so slots
				// follow the word order, not the branch order.
				LeanTween.move (selectedBubble, new Vector3 (0.32f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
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
                // Example: P then T finds the count at 1, fills letterT at x 0.2554733 and expects
                // E. After E R O D A C, the next T finds 2, fills letterTT at x 0.7124838 and
                // expects Y.
                if (letterOcount == 1)
                {
                    expectingLetter = "E";
                    StartCoroutine("delayBubble", selectedBubble);
                    StartCoroutine("delayLetter", letterT);
                    CreateBurst();
                    audio.PlayOneShot(bubbleblast);
                    LeanTween.move(selectedBubble, new Vector3(0.2554733f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(0.143593f , 0.2188083f , 0f) , 0.1f).setEase( LeanTweenType.easeOutQuad );
                    // Only the first T raises the counter. The second T leaves it at 2 until
                    // ResetAll runs.
                    letterOcount = 2;
                }
                else if (letterOcount == 2)
                {
					expectingLetter = "Y";
					StartCoroutine ("delayBubble", selectedBubble);
                    StartCoroutine("delayLetter", letterTT);
                    CreateBurst();
                    LeanTween.move(selectedBubble, new Vector3(0.7124838f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                    audio.PlayOneShot(bubbleblast);          
                }
            }
            else
            {
                ResetAll();
            }
        }
        if (_letter == "R")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "O";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterR);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.3824505f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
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
				expectingLetter = "D";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterO);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.4608573f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "D")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "A";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterD);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.5307443f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "A")
        {
			if (_letter == expectingLetter) 
			{
				expectingLetter = "C";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterA);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.5910531f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "C")
        {
			if (_letter == expectingLetter) 
			{
				// C hands over to T again, and letterOcount, now 2, sends that tap to the letterTT
				// branch.
				expectingLetter = "T";
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterC);
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.6488562f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
				LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 0.1f).setEase (LeanTweenType.easeOutQuad);

			} 
			else 
			{
				ResetAll ();
			}
        }
        if (_letter == "Y")
        {
			if (_letter == expectingLetter) 
			{
				StartCoroutine ("delayBubble", selectedBubble);
				StartCoroutine ("delayLetter", letterY);
				expectingLetter = "L";
				CreateBurst ();
				audio.PlayOneShot (bubbleblast);
				LeanTween.move (selectedBubble, new Vector3 (0.767972f, 0.132953f, 0f), 1f).setEase (LeanTweenType.easeOutQuad);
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
				    // Last letter: no next letter is set, so expectingLetter stays L. SoundDelay
				    // queues gameCompleted one second after this bubbleblast and is not among the
				    // coroutines ResetAll stops.
				    StartCoroutine ("delayBubble", selectedBubble);
                    StartCoroutine("delayLetter", letterL);
                    CreateBurst();
                    StartCoroutine("SoundDelay");
                    audio.PlayOneShot(bubbleblast);
                    LeanTween.move(selectedBubble, new Vector3(0.8259014f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
                    
                }
                else
                {
                    ResetAll();
                }
        }
    }

    /// <summary>
    /// Started by name so ResetAll can stop it. After one second it hides the bubble unless
    /// puzzleFailed is set.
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
    /// Shows the letter after one second unless a reset has set puzzleFailed in the meantime.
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
    /// Waits one second so the completion clip follows the final bubbleblast.
    /// </summary>
    IEnumerator SoundDelay()
    {
        yield return new WaitForSeconds(1);
        audio.PlayOneShot(gameCompleted);
    }

    /// <summary>
    /// Sets the failed flag before anything else and stops the queued coroutines. It then hides the
    /// letters, restores the bubbles, and sends ResetMe without requiring a receiver.
    /// </summary>
    void ResetAll()
    {
        // Raised before the coroutines are stopped, so any delayed step that still runs skips its
        // work.
        puzzleFailed = true;
        StopCoroutine("delayBubble");
        StopCoroutine("delayLetter");
        // Resetting the counter as well makes the next T fill letterT again.
        expectingLetter = "P";
        letterOcount = 1;
        letterP.SetActive(false);
        letterE.SetActive(false);
        letterT.SetActive(false);
        letterR.SetActive(false);
        letterO.SetActive(false);
        letterD.SetActive(false);
        letterA.SetActive(false);
        letterC.SetActive(false);
        letterTT.SetActive(false);
        letterY.SetActive(false);
        letterL.SetActive(false);
        // Brings back the bubbles already hidden by delayBubble.
        bubbleP.SetActive(true);
        bubbleE.SetActive(true);
        bubbleT.SetActive(true);
        bubbleR.SetActive(true);
        bubbleO.SetActive(true);
        bubbleD.SetActive(true);
        bubbleA.SetActive(true);
        bubbleC.SetActive(true);
        bubbleTT.SetActive(true);
        bubbleY.SetActive(true);
        bubbleL.SetActive(true);  
        bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleD.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleC.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleTT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleY.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Clones burstGO at the selected bubble's position before that branch's move tween starts, and
    /// activates the clone.
    /// </summary>
    void CreateBurst()
    {
        GameObject burstIns = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        burstIns.SetActive(true);		
    }
}
