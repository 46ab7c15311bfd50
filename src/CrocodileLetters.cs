/*
 * Runs the same bubble spelling puzzle for the sequence C, R, O, C, O, D, I, L, E. SetBubble
 * stores the chosen bubble, and LetterArrangements compares the picked letter with
 * expectingLetter. A match sets the next expected letter, spawns a burst, plays the blast and
 * tweens the bubble to its slot; one second later it hides the bubble and reveals the slot letter.
 * C and O each occur twice, so letterCcount and letterOcount choose between the first and second
 * slot objects. A wrong letter at any step calls ResetAll, which restarts from C with every bubble
 * visible and every slot letter hidden.
 */
using UnityEngine;
using System.Collections;

public class CrocodileLetters : MonoBehaviour {



	/// <summary>
	/// Stays at 1 until the first C is placed, then becomes 2, so the next C fills letterCC. Only
	/// Start and ResetAll set it back to 1.
	/// </summary>
	public int letterCcount;
	/// <summary>
	/// Works the same way for O: at 1 an O fills letterO, and at 2 it fills letterOO.
	/// </summary>
	public int letterOcount;
	public AudioClip gameCompleted;
	public AudioClip bubbleblast;
	public GameObject burstGO;
	public GameObject letterC;
	public GameObject letterR;
	public GameObject letterO;
	public GameObject letterCC;
	public GameObject letterOO;
	public GameObject letterD;
	public GameObject letterI;
	public GameObject letterL;
	public GameObject letterE;
	public GameObject bubbleC;
	public GameObject bubbleR;
	public GameObject bubbleO;
	public GameObject bubbleCC;
	public GameObject bubbleOO;
	public GameObject bubbleD;
	public GameObject bubbleI;
	public GameObject bubbleL;
	public GameObject bubbleE;

	/// <summary>
	/// Set by SetBubble. LetterArrangements tweens this bubble and CreateBurst reads its position,
	/// so it must be set before a letter is checked.
	/// </summary>
	GameObject selectedBubble;
	/// <summary>
	/// Stays true from a wrong letter until the next first C. While it is set, the one-second
	/// coroutines skip their work.
	/// </summary>
	bool puzzleFailed = false;

	/// <summary>
	/// Holds the only letter accepted next. Each correct branch updates it before its coroutines
	/// start.
	/// </summary>
	string expectingLetter = "C";

	// Use this for initialization
	void Start () {
		letterCcount = 1;
		letterOcount = 1;
		expectingLetter = "C";
		
		// Slot letters begin hidden and appear one by one as correct bubbles land.
		letterC.SetActive(false);
		letterR.SetActive(false);
		letterO.SetActive(false);
		letterCC.SetActive(false);
		letterOO.SetActive(false);
		letterD.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterE.SetActive(false);

	}






	void SetBubble(GameObject _sb)
	{

		selectedBubble = _sb;
	}

	/// <summary>
	/// Branches on the picked letter. The slot a repeated letter fills depends only on its counter,
	/// not on which bubble is selected. Slot x positions run 0.2, 0.28, 0.37, 0.45, 0.53, 0.61,
	/// 0.69, 0.75 and 0.82 at y 0.133. Every move lasts one second to match the coroutine delays,
	/// while some scale tweens finish in 0.1 s.
	/// </summary>
	void LetterArrangements(string _letter){


		if (_letter == "C")
		{
			if (_letter== expectingLetter)
			{
				// The first C, with a count of 1, also clears puzzleFailed so the delayed
				// coroutines of this new attempt do their work.
				if(letterCcount == 1)
				{
				expectingLetter = "R";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterC);
				audio.PlayOneShot(bubbleblast);
				CreateBurst();				
				LeanTween.move(selectedBubble,new Vector3(0.2f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);		
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),1).setEase(LeanTweenType.easeOutQuad);
				letterCcount = 2;
				puzzleFailed = false;
				}
				else if(letterCcount == 2)
				{
					expectingLetter = "O";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterCC);
				audio.PlayOneShot(bubbleblast);
				CreateBurst();				
				LeanTween.move(selectedBubble,new Vector3(0.45f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);		
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),1).setEase(LeanTweenType.easeOutQuad);

				}
			}
			else{
				
				ResetAll();

				
			}
		}

		else if (_letter == "R")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "O";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterR);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);				
				LeanTween.move(selectedBubble,new Vector3(0.28f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}
		
		else if (_letter == "O")
		{
			if (_letter == expectingLetter)
			{
				if (letterOcount == 1) {
					// After the first O the puzzle expects C again, and the counter routes that C
					// to the second C slot.
					expectingLetter = "C";
					StartCoroutine("delayBubble",selectedBubble);
					StartCoroutine("delayLetter",letterO);
					audio.PlayOneShot (bubbleblast);
					CreateBurst();					
					LeanTween.move (selectedBubble, new Vector3 (0.37f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);					
					LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 1).setEase (LeanTweenType.easeOutQuad);
					letterOcount = 2;
					}
				else if (letterOcount ==  2) {
						print ("enabling second a");
						expectingLetter = "D";
					StartCoroutine("delayBubble",selectedBubble);
						StartCoroutine("delayLetter",letterOO);
						audio.PlayOneShot (bubbleblast);
						CreateBurst();						
						LeanTween.move (selectedBubble, new Vector3 (0.53f, 0.132953f, 0f), 1).setEase (LeanTweenType.easeOutQuad);						
						LeanTween.scale (selectedBubble, new Vector3 (0.143593f, 0.2188083f, 0f), 1).setEase (LeanTweenType.easeOutQuad);
					}
									
			}
			else
			{
				ResetAll();
			}
		}


		else if (_letter == "D")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "I";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterD);		
				CreateBurst();				
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.61f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}
		
		else if (_letter == "I")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "L";
				StartCoroutine("delayBubble",selectedBubble);				
				StartCoroutine("delayLetter",letterI);
				CreateBurst();								
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.69f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}
		
		
		else if (_letter == "L")
		{
			if (_letter == expectingLetter)
			{
				expectingLetter = "E";
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterL);
				CreateBurst();
				audio.PlayOneShot(bubbleblast);
				LeanTween.move(selectedBubble,new Vector3(0.75f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}
		
		else if (_letter == "E")
		{
			// E is the last letter, so expectingLetter is left as E. SoundDelay plays the
			// completion clip one second after the blast.
			if (_letter == expectingLetter)
			{
				StartCoroutine("delayBubble",selectedBubble);
				StartCoroutine("delayLetter",letterE);
				CreateBurst();				
				audio.PlayOneShot(bubbleblast);
				StartCoroutine("SoundDelay");
				LeanTween.move(selectedBubble,new Vector3(0.82f,0.132953f,0f),1).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble,new Vector3(0.143593f,0.2188083f,0f),0.1f).setEase(LeanTweenType.easeOutQuad);
			}
			else
			{
				ResetAll();
			}
		}




	}

	/// <summary>
	/// Hides the bubble once its one-second move has ended, unless a reset came in between.
	/// </summary>
	IEnumerator delayBubble(GameObject _tweenBubble)
	{
		yield return new WaitForSeconds(1);
		if (puzzleFailed == false) {
		_tweenBubble.SetActive (false);
				}
				
			}
	
	/// <summary>
	/// Reveals the slot letter after the same delay, and also skips this after a reset.
	/// </summary>
	IEnumerator delayLetter(GameObject _tweenLetter)
	{
		yield return new WaitForSeconds(1);
				if(puzzleFailed == false){
		_tweenLetter.SetActive(true);
				}
	}
	/// <summary>
	/// Plays gameCompleted one second later so it follows the final blast.
	/// </summary>
	IEnumerator SoundDelay()
	{
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(gameCompleted);
	}
	
	/// <summary>
	/// Restores the opening state. Setting puzzleFailed covers any pending callback, and
	/// StopCoroutine by name cancels the delayBubble and delayLetter runs started by name on this
	/// behaviour. SoundDelay is not stopped here.
	/// </summary>
	void ResetAll()
	{
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		expectingLetter = "C";
		letterCcount = 1;
		letterOcount = 1;
		
		letterC.SetActive(false);
		letterR.SetActive(false);
		letterO.SetActive(false);
		letterCC.SetActive(false);
		letterOO.SetActive(false);
		letterD.SetActive(false);
		letterI.SetActive(false);
		letterL.SetActive(false);
		letterE.SetActive(false);

		bubbleC.SetActive(true);
		bubbleR.SetActive(true);
		bubbleO.SetActive(true);
		bubbleCC.SetActive(true);
		bubbleOO.SetActive(true);
		bubbleD.SetActive(true);
		bubbleI.SetActive(true);
		bubbleL.SetActive(true);
		bubbleE.SetActive(true);
		
		// SendMessage calls ResetMe on any component of each bubble that defines it. With
		// DontRequireReceiver, a bubble that lacks it is passed over without error.
		bubbleC.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleCC.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleOO.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleD.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleI.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe",SendMessageOptions.DontRequireReceiver);
		
	}
	/// <summary>
	/// Clones the burst prefab at the picked bubble's position and activates the copy. Each branch
	/// calls it before the move tween, so the burst appears where the bubble was picked.
	/// </summary>
	void CreateBurst(){
		GameObject burstClone = Instantiate (burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
		burstClone.SetActive(true);
		
		
		
	}


}
