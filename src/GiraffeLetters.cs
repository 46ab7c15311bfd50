/*
 * Runs a spelling puzzle where bubbles must be popped in the order G, I, R, A, F, F, E. A bubble
 * is recorded with SetBubble, and its letter is then passed to LetterArrangements, which compares
 * it with expectingLetter. A match advances the sequence, bursts and tweens the bubble into its
 * slot, and one second later hides the bubble and shows the matching letter object. A mismatch
 * calls ResetAll, which sets puzzleFailed so pending reveals are skipped and restores every bubble
 * and hidden letter; letterAcount tells the two F presses apart.
 */
using UnityEngine;
using System.Collections;

public class GiraffeLetters : MonoBehaviour
{
	/// <summary>
	/// Holds 1 until the first F is placed and 2 afterwards, so the next F fills the second F slot;
	/// Start and ResetAll put it back to 1.
	/// </summary>
	public int letterAcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterG;
	public GameObject letterI;
	public GameObject letterR;
	public GameObject letterA;
	public GameObject letterF;
	public GameObject letterFF;
	public GameObject letterE;
	public GameObject bubbleG;
	public GameObject bubbleI;
	public GameObject bubbleR;
	public GameObject bubbleA;
	public GameObject bubbleF;
	public GameObject bubbleFF;
	public GameObject bubbleE;
	/// <summary>
	/// The bubble that LetterArrangements, CreateBurst and the delayed coroutines act on; it must
	/// be set before LetterArrangements runs, since CreateBurst reads its position.
	/// </summary>
	private GameObject selectedBubble;
	private string expectingLetter = "G";
	/// <summary>
	/// Set by ResetAll and cleared only by a correct G, so after a failure the one-second reveal
	/// coroutines change nothing until the sequence restarts.
	/// </summary>
	private bool puzzleFailed = false;

	/// <summary>
	/// Puts the puzzle in its first state: count 1, waiting for G, and every letter object hidden
	/// so only the bubbles show.
	/// </summary>
	private void Start () 
	{
		letterAcount = 1;
		expectingLetter = "G";
		
		letterG.SetActive (false);
		
		letterI.SetActive (false);
		
		letterR.SetActive (false);
		
		letterA.SetActive (false);
		
		letterF.SetActive (false);
		
		letterFF.SetActive (false);
		
		letterE.SetActive (false);
	}
		
	/// <summary>
	/// Nothing in this class calls it; it stores the bubble that the next LetterArrangements call
	/// will burst at, tween and later hide.
	/// </summary>
	private void SetBubble(GameObject _sb)
	{
		selectedBubble = _sb;
	}
	
	/// <summary>
	/// Every matching branch does the same steps: it advances expectingLetter, schedules the bubble
	/// to hide and the letter to show after one second, spawns a burst and plays the pop sound at
	/// the bubble's current spot, then tweens the bubble to its slot. Slot targets share y 0.132953
	/// and step right in x, from 0.260333 for G to 0.740333 for E. A known letter pressed out of
	/// turn calls ResetAll, while a string that matches no branch, such as X, changes nothing.
	/// </summary>
	private void LetterArrangements(string _letter)
	{
		if(_letter == "G")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "I";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterG);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.260333f, 0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
				// The coroutines above read this flag only after their one-second wait, so
				// clearing it after starting them still lets this G's bubble hide and its letter
				// appear.
				puzzleFailed = false;
			}
			else 
			{
				ResetAll();
			}
		}
		
		if(_letter == "I")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "R";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterI);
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
		
		if(_letter == "R")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "A";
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
		
		if(_letter == "A")
		{	
			if(_letter == expectingLetter)
			{
				expectingLetter = "F";
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterA);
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
		else if(_letter == "F")
		{	
			if(_letter == expectingLetter)
			{
				// Both F bubbles send F, so the count picks the slot: with 1 the first slot (x
				// 0.5753329) fills, expectingLetter stays F and the count becomes 2; with 2 the
				// second slot (x 0.6503329) fills and E becomes next.
				if(letterAcount == 1)
				{
					expectingLetter = "F";
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterF);
					
					audio.PlayOneShot(bubbleblast);
					CreateBurst();
					LeanTween.move(selectedBubble,new Vector3(0.5753329f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),1).setEase (LeanTweenType.easeOutQuad);
					
					letterAcount = 2;
				}
				else if(letterAcount == 2)
				{
					expectingLetter = "E";
					
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterFF);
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
		else if(_letter == "E")
		{	
			if(_letter == expectingLetter)
			{
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterE);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.740333f, 0.132953f,0),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f, 0.2188083f,0),0.1f).setEase (LeanTweenType.easeOutQuad);
				// expectingLetter is left at E here; the completion clip plays one second later,
				// and ResetAll does not stop this coroutine.
				StartCoroutine("SoundDelay");
			}
			else 
			{
				ResetAll();
			}
		}
	}
	
	/// <summary>
	/// Waits one second, matching the move tween's length, then hides the bubble unless a reset has
	/// happened in the meantime.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble)
	{
		yield return new WaitForSeconds(1f);
		if(!puzzleFailed){_tweenBubble.SetActive(false);}
	}
	
	/// <summary>
	/// Reveals the placed letter after the same one-second wait, again skipped when puzzleFailed is
	/// set.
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
	/// Sets puzzleFailed first so any reveal coroutine that is still pending skips its change.
	/// StopCoroutine with a name stops the string-started delayBubble and delayLetter runs on this
	/// behaviour, and then the sequence returns to G with a count of 1.
	/// </summary>
	private void ResetAll()
	{
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "G";
		letterAcount = 1;
		letterG.SetActive (false);
		letterI.SetActive (false);
		letterR.SetActive (false);
		letterA.SetActive (false);
		letterF.SetActive (false);
		letterFF.SetActive (false);
		letterE.SetActive (false);
		// Bubbles are made active before ResetMe is sent, because Unity's SendMessage does not
		// reach inactive objects; DontRequireReceiver keeps a bubble with no ResetMe method from
		// raising an error.
		bubbleG.SetActive (true);
		bubbleI.SetActive (true);
		bubbleR.SetActive (true);
		bubbleA.SetActive (true);
		bubbleF.SetActive (true);
		bubbleFF.SetActive (true);
		bubbleE.SetActive(true);
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleF.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleFF.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
	}
	
	private void CreateBurst()
	{		
		// Places a copy of burstGO at the selected bubble with no rotation and switches it on,
		// because an inactive source yields an inactive copy.
		var burst = Instantiate(burstGO,selectedBubble.transform.position,Quaternion.identity) as GameObject;
		burst.SetActive(true);	
	}
}
