/*
 * Runs a spelling puzzle in which bubbles must be submitted in the order T, R, I, C, E, R, A, T,
 * O, P, S. SetBubble stores the selected bubble, and LetterArrangements then receives its letter.
 * A letter equal to expectingLetter moves the puzzle to the next letter, bursts and tweens that
 * bubble, and one second later hides it and shows the matching letter object. A letter of the word
 * that arrives out of turn calls ResetAll, which sets puzzleFailed, stops pending delay
 * coroutines, hides every letter and reactivates every bubble. letterOcount and letterRcount tell
 * the repeated T and R apart, and accepting S plays the completion clip one second later.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every letter and bubble field must be assigned, since Start and ResetAll call SetActive on each
/// without a null check.
/// </summary>
public class TriceratopsLetters : MonoBehaviour
{

    /// <summary>
    /// Counts which T comes next and is read only in the T branch: at 1 an accepted T fills letterT
    /// and then expects R, at 2 it fills letterTT and then expects O.
    /// </summary>
    public int letterOcount;
    /// <summary>
    /// Same scheme for R: at 1 it fills letterR and then expects I, at 2 it fills letterRR and then
    /// expects A. Start sets both counters to 1, overwriting any value set in the Inspector.
    /// </summary>
    public int letterRcount;
	/// <summary>
	/// Played by SoundDelay one second after the final S is accepted.
	/// </summary>
	public AudioClip gameCompleted;
	/// <summary>
	/// Played once for each accepted letter; a letter out of turn plays nothing.
	/// </summary>
	public AudioClip bubbleblast;
    /// <summary>
    /// Template that CreateBurst copies at the selected bubble's position for each accepted letter.
    /// </summary>
    public GameObject burstGO;

    // Letters
    public GameObject letterT;
    public GameObject letterR;
    public GameObject letterI;
    public GameObject letterC;
    public GameObject letterE;
    /// <summary>
    /// Second R of the word, shown one second after an R is accepted while letterRcount is 2.
    /// </summary>
    public GameObject letterRR;
    public GameObject letterA;
    /// <summary>
    /// Second T of the word, shown when a T is accepted while letterOcount is 2.
    /// </summary>
    public GameObject letterTT;
    public GameObject letterO;
    public GameObject letterP;
    public GameObject letterS;

    // Bubbles
    public GameObject bubbleT;
    /// <summary>
    /// Bubble fields are used only by ResetAll, which reactivates and messages every one; on the
    /// accepted path the bubble hidden is selectedBubble, not one of these fields.
    /// </summary>
    public GameObject bubbleR;
    public GameObject bubbleI;
    public GameObject bubbleC;
    public GameObject bubbleE;
    public GameObject bubbleRR;
    public GameObject bubbleA;
    public GameObject bubbleTT;
    public GameObject bubbleO;
    public GameObject bubbleP;
    public GameObject bubbleS;

    /// <summary>
    /// Written by SetBubble and read by LetterArrangements and CreateBurst, so it must name the
    /// submitted bubble before LetterArrangements runs.
    /// </summary>
    private GameObject selectedBubble;

    /// <summary>
    /// Each accepted branch except S writes the next letter here; ResetAll writes T back.
    /// </summary>
    private string expectingLetter = "T";     // this should ALWAYS START WITH T SO DON'T CHANGE THIS EVER FROM THIS FILE!

    /// <summary>
    /// False at first; ResetAll sets it true and only acceptance of the first T sets it false
    /// again. delayBubble and delayLetter check it after their one-second wait and do nothing while
    /// it is true.
    /// </summary>
    private bool puzzleFailed;
	
	/// <summary>
	/// Sets the counters and expected letter and hides every letter; unlike ResetAll it leaves
	/// bubbles in their scene state and does not touch puzzleFailed.
	/// </summary>
	void Start () 
	{

        // INITIALIZE LETTER COUNT
        this.letterOcount = 1;
        this.letterRcount = 1;

        // START EXPECTING T
        this.expectingLetter = "T";

        // DISABLE LETTERS
        this.letterT.SetActive(false);
        this.letterR.SetActive(false);
        this.letterI.SetActive(false);
        this.letterC.SetActive(false);
        this.letterE.SetActive(false);
        this.letterRR.SetActive(false);
        this.letterA.SetActive(false);
        this.letterTT.SetActive(false);
        this.letterO.SetActive(false);
        this.letterP.SetActive(false);
        this.letterS.SetActive(false);

	}

    /// <summary>
    /// The bubble stored here is the one that the next LetterArrangements call bursts, tweens and
    /// later hides.
    /// </summary>
    void SetBubble(GameObject _sb)
    {
        this.selectedBubble = _sb;
    }
	
	/// <summary>
	/// Handles the strings T, R, I, C, E, A, O, P and S; any other string matches no branch and
	/// changes nothing. An accepted letter follows the same steps in every branch: set the next
	/// expected letter, start the one-second hide and show coroutines, spawn a burst, play
	/// bubbleblast, and tween the bubble to y 0.132953 at an x of its own that rises in spelling
	/// order, from 0.1886025 for the first T to 0.8259014 for S.
	/// </summary>
	void LetterArrangements(string _letter)
    {
        // --- CHECK T
        if (_letter == "T")
        {
            // A T when another letter is expected resets everything, for example a T right after
            // the first T while R is expected.
            if (_letter == this.expectingLetter)
            {
                // Trace: at the start letterOcount is 1, so T fills letterT, expects R and sets
                // the count to 2; after R, I, C, E, R and A are accepted, T is expected again, and
                // the count of 2 sends it to the second-T branch below.
                if (this.letterOcount == 1)
                {
                    this.expectingLetter = "R";
                    
                    // Both coroutines wait one second, the same length as the move tween, so the
                    // bubble is hidden and its letter shown at about the time the move ends.
                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterT);

                    CreateBurst();
					
					// audio is the AudioSource on this GameObject; PlayOneShot lets blasts from
					// letters accepted in quick succession overlap instead of cutting each other
					// off.
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.1886025f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    // The 0.1-second scale tween resizes the bubble almost at once while the
                    // one-second move is still running.
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterOcount = 2;

                    // The only place the flag is cleared. After a reset, expectingLetter is T and
                    // letterOcount is 1, so this branch is always the first letter accepted, and
                    // the coroutines started above read the flag after it has been cleared here.
                    this.puzzleFailed = false;
                }
                else if (this.letterOcount == 2)
                {
                    // letterOcount stays 2 after this until ResetAll.
                    this.expectingLetter = "O";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterTT);

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.6488562f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                } 
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK I
        else if (_letter == "I")
        {
            // I, C, E, A, O and P occur once in the word, so their branches have no counter and a
            // single accepted path.
            if (_letter == this.expectingLetter)
            {
                this.expectingLetter = "C";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterI);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.3187233f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK C
        else if (_letter == "C")
        {
            if (_letter == this.expectingLetter)
            {
                this.expectingLetter = "E";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterC);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.3824505f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK E
        else if (_letter == "E")
        {
            if (_letter == this.expectingLetter)
            {
                // After E the expected letter is R again; letterRcount is already 2 from the first
                // R, so this R goes to letterRR.
                this.expectingLetter = "R";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterE);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.4608573f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK R
        else if (_letter == "R")
        {
            if (_letter == this.expectingLetter)
            {
                // letterRcount is 1 only until the first R is accepted after Start or a reset.
                if (this.letterRcount == 1)
                {
                    this.expectingLetter = "I";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterR);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.2554733f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterRcount = 2;
                }
                else if (this.letterRcount == 2)
                {
                    this.expectingLetter = "A";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterRR);

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.5307443f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                }
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK A
        else if (_letter == "A")
        {
            if (_letter == this.expectingLetter)
            {
                // A hands over to the second T; the T branch picks letterTT because letterOcount
                // is 2 by now.
                this.expectingLetter = "T";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterA);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.5910531f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK O
        else if (_letter == "O")
        {
            if (_letter == this.expectingLetter)
            {
                this.expectingLetter = "P";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterO);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.7124838f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
		// --- CHECK P
        else if (_letter == "P")
        {
            if (_letter == this.expectingLetter)
            {
                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterP);

                // Setting the expected letter after starting the coroutines has no effect on them,
                // since neither coroutine reads expectingLetter.
                this.expectingLetter = "S";

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.767972f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK S
        else if (_letter == "S")
        {
            // No expected letter is written in this branch, so expectingLetter stays S after the
            // word is complete.
            if (_letter == this.expectingLetter)
            {
                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterS);

                CreateBurst();

                // SoundDelay waits one second, so gameCompleted follows the bubbleblast below at
                // about the time the final letter appears.
                StartCoroutine("SoundDelay");
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.8259014f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

            }
            else
            {
                ResetAll();
            }
        } 
    }

    /// <summary>
    /// Hides the bubble passed in when the coroutine started, so a new SetBubble call during the
    /// wait does not change which bubble disappears.
    /// </summary>
    IEnumerator delayBubble(GameObject _tweenBubble)
    {
        yield return new WaitForSeconds(1f);
        if(!this.puzzleFailed)
            _tweenBubble.SetActive(false);
    }

    /// <summary>
    /// Shows the letter object chosen by the branch that started it; a stop from ResetAll during
    /// the wait ends the coroutine before this check is reached.
    /// </summary>
    IEnumerator delayLetter(GameObject _tweenLetter)
    {
        yield return new WaitForSeconds(1f);
        if(!this.puzzleFailed)
            _tweenLetter.SetActive(true);
    }

    /// <summary>
    /// Does not check puzzleFailed, and ResetAll stops only the two delay coroutines, so a reset
    /// during this wait does not cancel the clip.
    /// </summary>
    IEnumerator SoundDelay()
    {
        yield return new WaitForSeconds(1f);
		audio.PlayOneShot(gameCompleted);
    }

    /// <summary>
    /// Puts the round back to its Start state and also brings every bubble back. puzzleFailed is
    /// set first and the coroutines already waiting are stopped, so they won't undo this reset.
    /// </summary>
    void ResetAll()
    {
        this.puzzleFailed = true;
        // Stopping by name ends every coroutine started under that name on this behaviour, so
        // hides and shows pending from all earlier letters are dropped, not only the latest.
        StopCoroutine("delayBubble");
        StopCoroutine("delayLetter");

        this.expectingLetter = "T";
        // Both counters return to 1, so the next T and R go to the first-occurrence branches.
        this.letterOcount = 1;
        this.letterRcount = 1;

        // DISABLE LETTERS
        this.letterT.SetActive(false);
        this.letterR.SetActive(false);
        this.letterI.SetActive(false);
        this.letterC.SetActive(false);
        this.letterE.SetActive(false);
        this.letterRR.SetActive(false);
        this.letterA.SetActive(false);
        this.letterTT.SetActive(false);
        this.letterO.SetActive(false);
        this.letterP.SetActive(false);
        this.letterS.SetActive(false);

        // RESET BUBBLES
        this.bubbleT.SetActive(true);
        this.bubbleR.SetActive(true);
        this.bubbleI.SetActive(true);
        this.bubbleC.SetActive(true);
        this.bubbleE.SetActive(true);
        this.bubbleRR.SetActive(true);
        this.bubbleA.SetActive(true);
        this.bubbleTT.SetActive(true);
        this.bubbleO.SetActive(true);
        this.bubbleP.SetActive(true);
        this.bubbleS.SetActive(true);

        // With DontRequireReceiver, a bubble with no ResetMe method raises no error; the message
        // reaches each script on that GameObject that defines ResetMe.
        this.bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleC.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleRR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleTT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleP.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
    }
	
	/// <summary>
	/// Every branch calls this before its move tween begins, so the burst appears where the
	/// selected bubble is when the letter is accepted.
	/// </summary>
	void CreateBurst()
	{
		GameObject burst = Instantiate(this.burstGO, this.selectedBubble.transform.position, Quaternion.identity) as GameObject;
		// Instantiate keeps the source's active state, so this line makes the copy visible even if
		// burstGO itself is inactive.
		burst.SetActive(true);
	}
}
