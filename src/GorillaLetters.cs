/*
 * Runs a spelling puzzle where bubbles must be popped in the order G, O, R, I, L, L, A. SetBubble
 * records the pressed bubble, and LetterArrangements then checks its letter against
 * expectingLetter. A match moves the bubble into its slot with a burst and sound, and one second
 * later swaps the bubble for the letter object. A mismatch calls ResetAll to restore the start
 * state; letterAcount separates the two L presses, and the last A triggers a delayed completion
 * sound.
 */
using UnityEngine;
using System.Collections;

public class GorillaLetters : MonoBehaviour
{
	/// <summary>
	/// Holds 1 before the first L is placed and 2 after it, so the second L goes to its own slot;
	/// Start and ResetAll reset it to 1.
	/// </summary>
	public int letterAcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterG;
	public GameObject letterO;
	public GameObject letterR;
	/// <summary>
	/// Letter object for the second L, shown when letterAcount is 2; letterL is shown for the
	/// first.
	/// </summary>
	public GameObject letterLL;
	public GameObject letterI;
	public GameObject letterL;
	public GameObject letterA;
	public GameObject bubbleG;
	public GameObject bubbleO;
	public GameObject bubbleR;
	public GameObject bubbleLL;
	public GameObject bubbleI;
	public GameObject bubbleL;
	public GameObject bubbleA;
	/// <summary>
	/// Target of the bursts, tweens and delayed hiding in LetterArrangements; it must be set
	/// through SetBubble before a letter is passed in.
	/// </summary>
	private GameObject selectedBubble;
	private string expectingLetter = "G";
	/// <summary>
	/// Set by ResetAll and cleared only by a correct G, so the delayed reveals stay disabled
	/// between a failure and the next correct G.
	/// </summary>
	private bool puzzleFailed = false;

	/// <summary>
	/// Starts waiting for G with the count at 1 and hides all seven letter objects.
	/// </summary>
	private void Start () 
	{
		letterAcount = 1;
		expectingLetter = "G";
		
		letterG.SetActive (false);
		
		letterO.SetActive (false);
		
		letterR.SetActive (false);
		
		letterLL.SetActive (false);
		
		letterI.SetActive (false);
		
		letterL.SetActive (false);
		
		letterA.SetActive (false);
	}
		
	/// <summary>
	/// Not called within this class; it stores the bubble that the next letter check will act on.
	/// </summary>
	private void SetBubble(GameObject _sb)
	{
		selectedBubble = _sb;
	}
	
	/// <summary>
	/// A correct letter advances expectingLetter, starts the one-second hide and reveal coroutines,
	/// bursts and plays the pop at the bubble, then tweens it right along y 0.132953 to its slot,
	/// from x 0.260333 for G to 0.740333 for A. A known letter pressed out of turn resets the whole
	/// puzzle, and an unknown string matches no branch and is ignored.
	/// </summary>
	private void LetterArrangements(string _letter)
	{
		if(_letter == "G")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "O";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterG);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.260333f, 0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
				// The coroutines check this flag only after waiting, so clearing it here still
				// lets this first reveal happen.
				puzzleFailed = false;
			}
			else 
			{
				ResetAll();
			}
		}
		
		if(_letter == "O")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "R";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterO);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.3426455f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
			}
			else 
			{
				ResetAll();
			}
		}
		
		else if(_letter == "R")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "I";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.420333f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
			}
			else 
			{
				ResetAll();
			}
		}
		
		else if(_letter == "I")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "L";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterI);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.500333f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
			}
			else 
			{
				ResetAll();
			}
		}
		
		else if(_letter == "L")
		{	
			if(_letter == expectingLetter)
			{
				// Both L bubbles send L: with count 1 the first slot (x 0.5753329) fills and L
				// stays expected; with count 2 the second slot (x 0.6503329) fills and A becomes
				// next.
				if(letterAcount == 1)
				{
					expectingLetter = "L";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterL);
					audio.PlayOneShot(bubbleblast);
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.5753329f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),1).setEase (LeanTweenType.easeOutQuad);
					letterAcount = 2;
				}
				else if(letterAcount == 2)
				{
					expectingLetter = "A";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterLL);
					audio.PlayOneShot(bubbleblast);
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.6503329f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),1).setEase (LeanTweenType.easeOutQuad);
				}
			}
			else 
			{
				ResetAll();
			}
		}
		
		else if(_letter == "A")
		{	
			if(_letter == expectingLetter)
			{
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterA);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.740333f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
				// The completion clip plays one second later; ResetAll does not stop this
				// coroutine, and expectingLetter stays A.
				StartCoroutine("SoundDelay");
			}
			else 
			{
				ResetAll();
			}
		}
	}
	
	/// <summary>
	/// Hides the popped bubble once the one-second move tween has had time to end, unless
	/// puzzleFailed was set meanwhile.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble)
	{
		yield return new WaitForSeconds(1f);
		if(!puzzleFailed){_tweenBubble.SetActive(false);}
	}
	
	/// <summary>
	/// Shows the placed letter after the same one-second wait, skipped after a failure.
	/// </summary>
	IEnumerator delayLetter(GameObject _tweenLetter)
	{
		yield return new WaitForSeconds(1f);
		if(!puzzleFailed){_tweenLetter.SetActive(true);}
	}
	
	IEnumerator SoundDelay()
	{
		yield return new WaitForSeconds(1f);
		audio.PlayOneShot(gameCompleted);
	}
	
	/// <summary>
	/// Sets puzzleFailed before stopping the name-started coroutines, so any reveal still pending
	/// does nothing. The sequence then returns to G with a count of 1, and every letter is hidden.
	/// </summary>
	private void ResetAll()
	{
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "G";
		letterAcount = 1;
		letterG.SetActive (false);
		letterO.SetActive (false);
		letterR.SetActive (false);
		letterLL.SetActive (false);
		letterI.SetActive (false);
		letterL.SetActive (false);
		letterA.SetActive (false);
		// Reactivation comes before ResetMe because Unity's SendMessage skips inactive objects,
		// and DontRequireReceiver avoids an error on a bubble without that method.
		bubbleG.SetActive (true);
		bubbleO.SetActive (true);
		bubbleR.SetActive (true);
		bubbleLL.SetActive (true);
		bubbleI.SetActive (true);
		bubbleL.SetActive (true);
		bubbleA.SetActive (true);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleLL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
	}
	
	private void CreateBurst()
	{		
		// Spawns the burst at the bubble's position with no rotation and activates it, since a
		// copy of an inactive source starts inactive.
		var burst = Instantiate(burstGO,selectedBubble.transform.position,Quaternion.identity) as GameObject;
		burst.SetActive(true);	
	}
}
