/*
 * Runs a spelling puzzle in which bubbles must be submitted in the order T, Y, R, A, N, N, O, S,
 * A, U, R, U, S. SetBubble stores the selected bubble, and LetterArrangements checks its letter
 * against expectingLetter. On a match, the code bursts and tweens the bubble, and one second later
 * hides it and shows the letter object for that position. N, A, R, U and S each occur twice and
 * have a counter that picks the first or second letter object and the letter expected next; the
 * second S also starts SoundDelay for the completion clip. A letter of the word that arrives out
 * of turn calls ResetAll, which raises puzzleFailed, stops pending delay coroutines, returns all
 * five counters to 1, hides every letter and reactivates every bubble.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every letter and bubble field must be assigned, since Start and ResetAll call SetActive on each
/// without a null check.
/// </summary>
public class TyrannosaurusLetters : MonoBehaviour
{

    /// <summary>
    /// At 1 an accepted N fills letterN and leaves N expected; at 2 it fills letterNN and expects
    /// O. Start sets all five counters to 1, overwriting any value set in the Inspector.
    /// </summary>
    public int letterNcount;
    /// <summary>
    /// At 1 an accepted A fills letterA and expects N; at 2 it fills letterAA and expects U.
    /// </summary>
    public int letterAcount;
    /// <summary>
    /// At 1 an accepted R fills letterR and expects A; at 2 it fills letterRR and expects U.
    /// </summary>
    public int letterRcount;
    /// <summary>
    /// At 1 an accepted U fills letterU and expects R; at 2 it fills letterUU and expects S.
    /// </summary>
    public int letterUcount;
    /// <summary>
    /// At 1 an accepted S fills letterS and expects A; at 2 it fills letterSS and ends the word.
    /// </summary>
    public int letterScount;
	/// <summary>
	/// Played by SoundDelay one second after the second S is accepted.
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
    public GameObject letterY;
    public GameObject letterR;
    public GameObject letterA;
    public GameObject letterN;
    /// <summary>
    /// Second N, shown for the N accepted right after the first.
    /// </summary>
    public GameObject letterNN;
    public GameObject letterO;
    public GameObject letterS;
    /// <summary>
    /// Second A, shown for the A that follows the first S.
    /// </summary>
    public GameObject letterAA;
    public GameObject letterU;
    public GameObject letterRR;
    /// <summary>
    /// Second U, shown for the U that follows the second R.
    /// </summary>
    public GameObject letterUU;
    public GameObject letterSS;

    // Bubbles
    public GameObject bubbleT;
    /// <summary>
    /// Bubble fields are used only by ResetAll; on the accepted path the bubble hidden is
    /// selectedBubble, not one of these fields.
    /// </summary>
    public GameObject bubbleY;
    public GameObject bubbleR;
    public GameObject bubbleA;
    public GameObject bubbleN;
    public GameObject bubbleNN;
    public GameObject bubbleO;
    public GameObject bubbleS;
    public GameObject bubbleAA;
    public GameObject bubbleU;
    public GameObject bubbleRR;
    public GameObject bubbleUU;
    public GameObject bubbleSS;

    /// <summary>
    /// Written by SetBubble and read by LetterArrangements and CreateBurst, so it must name the
    /// submitted bubble before LetterArrangements runs.
    /// </summary>
    private GameObject selectedBubble;

    private string expectingLetter = "T";     // this should ALWAYS START WITH T SO DON'T CHANGE THIS EVER FROM THIS FILE!

    /// <summary>
    /// False at first and set true by ResetAll; accepting T or Y sets it false. A reset leaves T
    /// expected, so the flag is cleared before any coroutine started after the reset finishes its
    /// one-second wait.
    /// </summary>
    private bool puzzleFailed;
	
	/// <summary>
	/// Sets the counters and expected letter and hides every letter; unlike ResetAll it leaves
	/// bubbles in their scene state and does not touch puzzleFailed.
	/// </summary>
	void Start () 
	{

        // INITIALIZE LETTER COUNT
        this.letterNcount = 1;
        this.letterAcount = 1;
        this.letterRcount = 1;
        this.letterScount = 1;
        this.letterUcount = 1;

        // START EXPECTING T
        this.expectingLetter = "T";

        // DISABLE LETTERS
        this.letterT.SetActive(false);
        this.letterY.SetActive(false);
        this.letterR.SetActive(false);
        this.letterA.SetActive(false);
        this.letterN.SetActive(false);
        this.letterNN.SetActive(false);
        this.letterO.SetActive(false);
        this.letterS.SetActive(false);
        this.letterAA.SetActive(false);
        this.letterU.SetActive(false);
        this.letterRR.SetActive(false);
        this.letterUU.SetActive(false);
        this.letterSS.SetActive(false);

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
	/// Handles T, Y, R, A, N, O, S and U; any other string changes nothing. The checks form three
	/// if chains starting at T, Y and S, but _letter can equal only one of the strings, so at most
	/// one branch body runs per call. Each accepted branch sets the next letter, starts the
	/// one-second hide and show coroutines, spawns a burst, plays bubbleblast and tweens the bubble
	/// to y 0.132953 at its own x, which rises in spelling order from 0.1806253 for T to 0.8318943
	/// for the second S.
	/// </summary>
	void LetterArrangements(string _letter)
    {
        // --- CHECK T
        if (_letter == "T")
        {
            // A T out of turn, for example at the second position while Y is expected, resets
            // everything.
            if (_letter == this.expectingLetter)
            {
                this.expectingLetter = "Y";

                StartCoroutine("delayBubble", this.selectedBubble);
                // Both coroutines wait one second, the same length as the move tween, so the
                // bubble disappears and the letter appears at about the time the move finishes.
                StartCoroutine("delayLetter", this.letterT);

                CreateBurst();
				
				// audio is the AudioSource on this GameObject; PlayOneShot lets blasts from
				// letters accepted in quick succession overlap.
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.1806253f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                // The 0.1-second scale tween resizes the bubble almost at once while the
                // one-second move is still running.
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                // T is always the first letter accepted after a reset, so clearing the flag here
                // means that coroutines started by this and later letters find it false when their
                // wait ends.
                this.puzzleFailed = false;
            }
            else
            {
                ResetAll();
            }
        }

        // This check starts a new chain, so a T input is tested here too; it matches none of the
        // following checks, and nothing more happens.
        if (_letter == "Y")
        {
            if (_letter == this.expectingLetter)
            {
                this.expectingLetter = "R";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterY);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.2334486f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                this.puzzleFailed = false;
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
                // Trace: the first R follows Y; the second follows the first U, by which time this
                // counter is 2, so that R goes to letterRR.
                if (this.letterRcount == 1)
                {
                    this.expectingLetter = "A";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterR);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.2831002f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterRcount = 2;
                }
                else if (this.letterRcount == 2)
                {
                    this.expectingLetter = "U";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterRR);

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.7205227f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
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
                // The first A follows the first R; the second A follows the first S, when this
                // counter is 2.
                if (this.letterAcount == 1)
                {
                    this.expectingLetter = "N";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterA);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.3444026f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterAcount = 2;
                }
                else if (this.letterAcount == 2)
                {
                    // letterUcount is still 1 here, so the U that follows fills letterU.
                    this.expectingLetter = "U";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterAA);

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.6101074f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                }
            }
            else
            {
                ResetAll();
            }
        }
        // --- CHECK N
        else if (_letter == "N")
        {
            if (_letter == this.expectingLetter)
            {
                // N is the only letter accepted twice in a row: count 1 keeps N expected and sets
                // count 2, so the very next N takes the branch below.
                if (this.letterNcount == 1)
                {
                    this.expectingLetter = "N";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterN);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.3959951f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterNcount = 2;
                }
                else if (this.letterNcount == 2)
                {
                    this.expectingLetter = "O";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterNN);

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.4570266f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                }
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
                // letterScount is 1 at this point, so the S that follows fills letterS and expects
                // A.
                this.expectingLetter = "S";

                StartCoroutine("delayBubble", this.selectedBubble);
                StartCoroutine("delayLetter", this.letterO);

                CreateBurst();
				
				audio.PlayOneShot(bubbleblast);

                LeanTween.move(this.selectedBubble, new Vector3(0.5153724f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
            }
            else
            {
                ResetAll();
            }
        }
		// --- CHECK S
        if (_letter == "S")
        {
            // S starts its own if chain, so every input reaches this test; the else below resets
            // only for an S that is out of turn.
            if (_letter == this.expectingLetter)
            {
                // .................. S - 1 ...................
                if (this.letterScount == 1)
                {
                    // After the first S, A is expected and letterAcount is already 2, so the A
                    // that follows fills letterAA.
                    this.expectingLetter = "A";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterS);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.5658659f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterScount = 2;
                }
                else if (this.letterScount == 2)
                {
                    // Ends the word; expectingLetter is left at S.
                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterSS);

                    // SoundDelay waits one second, so gameCompleted comes after the bubbleblast
                    // below, at about the time the last letter appears.
                    StartCoroutine("SoundDelay");

                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.8318943f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                }
            }
            else
            {
                ResetAll();
            }
        }
        
        // --- CHECK U
        else if (_letter == "U")
        {
            // U is the else branch of the S chain, so it is checked only when the input is not S.
            if (_letter == this.expectingLetter)
            {
                if (this.letterUcount == 1)
                {
                    // letterRcount is already 2, so the R that follows fills letterRR.
                    this.expectingLetter = "R";

                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterU);

                    CreateBurst();
					
					audio.PlayOneShot(bubbleblast);

                    LeanTween.move(this.selectedBubble, new Vector3(0.6699187f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);

                    this.letterUcount = 2;
                }
                else if (this.letterUcount == 2)
                {
                    StartCoroutine("delayBubble", this.selectedBubble);
                    StartCoroutine("delayLetter", this.letterUU);

                    // letterScount is already 2, so the S that follows is the last letter.
                    this.expectingLetter = "S";
                    
                    CreateBurst();

                    LeanTween.move(this.selectedBubble, new Vector3(0.7802883f, 0.132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
                    LeanTween.scale(this.selectedBubble, new Vector3(0.143593f, 0.2188083f, 0f), 0.1f).setEase(LeanTweenType.easeOutQuad);
					
					audio.PlayOneShot(bubbleblast);
                }
            }
            else
            {
                ResetAll();
            }
        }
    }

    /// <summary>
    /// Hides the bubble handed in when the coroutine started, so a new SetBubble call during the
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
    /// Not stopped by ResetAll and not checked against puzzleFailed, so a reset during its wait
    /// still lets the clip play.
    /// </summary>
    IEnumerator SoundDelay()
    {
        yield return new WaitForSeconds(1f);
		audio.PlayOneShot(gameCompleted);
    }

    /// <summary>
    /// puzzleFailed is set before anything else and coroutines from before the reset are stopped,
    /// so they don't hide bubbles or show letters afterward. All five counters return to 1.
    /// </summary>
    void ResetAll()
    {
        this.puzzleFailed = true;
        // Stopping by name ends every coroutine started under that name on this behaviour, so
        // hides and shows pending from all earlier letters are dropped, not only the latest.
        StopCoroutine("delayBubble");
        StopCoroutine("delayLetter");

        // With T expected and every counter at 1, the next accepted letters fill the
        // first-occurrence letter objects again.
        this.expectingLetter = "T";
        this.letterNcount = 1;
        this.letterAcount = 1;
        this.letterRcount = 1;
        this.letterScount = 1;
        this.letterUcount = 1;

        // DISABLE LETTERS
        this.letterT.SetActive(false);
        this.letterY.SetActive(false);
        this.letterR.SetActive(false);
        this.letterA.SetActive(false);
        this.letterN.SetActive(false);
        this.letterNN.SetActive(false);
        this.letterO.SetActive(false);
        this.letterS.SetActive(false);
        this.letterAA.SetActive(false);
        this.letterU.SetActive(false);
        this.letterRR.SetActive(false);
        this.letterUU.SetActive(false);
        this.letterSS.SetActive(false);

        // RESET BUBBLES
        this.bubbleT.SetActive(true);
        // All thirteen bubbles are reactivated whether or not they were hidden; this method does
        // not move or rescale them, so only SetActive and the ResetMe message reach each one.
        this.bubbleY.SetActive(true);
        this.bubbleR.SetActive(true);
        this.bubbleA.SetActive(true);
        this.bubbleN.SetActive(true);
        this.bubbleNN.SetActive(true);
        this.bubbleO.SetActive(true);
        this.bubbleS.SetActive(true);
        this.bubbleAA.SetActive(true);
        this.bubbleU.SetActive(true);
        this.bubbleRR.SetActive(true);
        this.bubbleUU.SetActive(true);
        this.bubbleSS.SetActive(true);

        // With DontRequireReceiver, a bubble without a ResetMe method raises no error; the message
        // reaches each script on that GameObject that defines ResetMe.
        this.bubbleT.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleY.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleN.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleNN.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleAA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleU.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleRR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleUU.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
        this.bubbleSS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
    }
	
	void CreateBurst()
	{
		// Every branch calls this before its move tween starts, so the burst appears where the
		// selected bubble is when the letter is accepted.
		GameObject burst = Instantiate(this.burstGO, this.selectedBubble.transform.position, Quaternion.identity) as GameObject;
		// Instantiate keeps the source's active state, so this line makes the copy visible even
		// when burstGO itself is inactive.
		burst.SetActive(true);
	}
}
