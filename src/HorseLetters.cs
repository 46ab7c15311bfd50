using UnityEngine;
using System.Collections;

/// <summary>
/// Horse letters.
/// </summary>
public class HorseLetters : MonoBehaviour {
	
	//Audio clips
	public AudioClip gameCompleted; //When the puzzle is completed
	public AudioClip bubbleblast; //When a bubble is blasted
	
	public GameObject burstGO; //Burst object
	
	//Letters
	public GameObject letterH;
	public GameObject letterO;
	public GameObject letterR;
	public GameObject letterS;
	public GameObject letterE;
	
	//Bubbles
	public GameObject bubbleH;
	public GameObject bubbleO;
	public GameObject bubbleR;
	public GameObject bubbleS;
	public GameObject bubbleE;
	
	//Textures for the bubbles
	public Texture h;
	public Texture o;
	public Texture r;
	public Texture s;
	public Texture e;
	
	//Letter textures
	public Texture l_H;
	public Texture l_O;
	public Texture l_R;
	public Texture l_S;
	public Texture l_E;
	
	//GUITextures - Position for the letters once matched
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	public GUITexture bubble5;
	
	//Selected bubble
	private GameObject selectedBubble = null;
	
	//Boolean to confirm that the puzzle has failed #FlipTables
	private bool puzzleFailed = false;
	
	/// <summary>
	/// The letter that is expected
	/// </summary>
	private string expectingLetter = "H";

	/// <summary>
	/// Letters stay hidden until their bubble is popped in turn.
	/// </summary>
	void Start () {
		expectingLetter = "H";
		
		//Letters are not required until bubbles are blasted
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
	}
	
	//Set the selected bubble
	void SetBubble(GameObject _sb)
	{
		// Must be set before LetterArrangements for the same pop; the burst, tweens and
		// delayBubble all read it.
		selectedBubble = _sb;
	}
	
	//Letters to match
	void LetterArrangements(string _letter)
	{	
	//Check for H
		if(_letter == "H")
		{
			// Letters must be popped H, O, R, S, E. A wrong letter resets the puzzle, and any
			// other string matches no branch.
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "O";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				// Coroutine names are strings and must match the method names exactly.
				StartCoroutine("delayLetter", letterH);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble1.texture = l_H;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				// Slots share y = .1337963, and x runs .2530717, .3878793, .52, .64, .76912, about
				// 0.12 to 0.135 apart. The 1 second tweens end as the delay coroutines wake.
				LeanTween.move(selectedBubble, new Vector3(.2530717f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
				//Puzzle was completed, so it could not be failed.
				puzzleFailed = false;
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for O
		if(_letter == "O")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "R";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterO);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble2.texture = l_O;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.3878793f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for R
		if(_letter == "R")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "S";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble3.texture = l_R;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.52f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for S
		if(_letter == "S")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "E";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterS);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble4.texture = l_S;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.64f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for E
		if(_letter == "E")
		{
			// expectingLetter is not changed here, so it stays at E after the word is complete.
			if(_letter == expectingLetter)
			{
				//No expected letter as this is the end of the puzzle
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterE);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble5.texture = l_E;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.76912f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
				//Play sound - delayed because user needs time to see the last letter has joined the correct position
				StartCoroutine("playSound");
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	}
	
	//Delay the deactivation of the bubble so the user can see the animation
	IEnumerator delayBubble(GameObject _tweenBubble)
	{
		yield return new WaitForSeconds(1f);
		// Skipped if a wrong pop happened during the wait. puzzleFailed is cleared only by a
		// correct H pop.
		if(!puzzleFailed)
		{
			_tweenBubble.SetActive(false);
		}
	}
	
	//Delay the activation of the letter so the user can see the animation on the bubble
	IEnumerator delayLetter(GameObject _tweenLetter)
	{
		yield return new WaitForSeconds(1f);
		if(!puzzleFailed)
		{
			_tweenLetter.SetActive(true);
		}
	}
	
	//Play sound
	IEnumerator playSound()
	{
		yield return new WaitForSeconds(1f);
		// Waits the same second as delayLetter, so the sound plays as the last letter appears.
		// audio is the AudioSource on this GameObject.
		audio.PlayOneShot(gameCompleted);
	}
	
	//Play bubble pop sound
	IEnumerator bubbles_sound()
	{
		yield return new WaitForSeconds(.05f);
		audio.PlayOneShot(bubbleblast);
	}
	
	//If the puzzle fails, all bubbles and letters return to the original state
	void ResetAll()
	{
		//Puzzle Failed = true!
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		
		//Set the expected letter back to the beginning
		expectingLetter = "H";
		
		//Hide letters - they can reappear once the bubbles are recreated through the function
		letterH.SetActive(false);
		letterO.SetActive(false);
		letterR.SetActive(false);
		letterS.SetActive(false);
		letterE.SetActive(false);
		
		//Recreate bubbles back to the original position
		bubbleH.SetActive(true);
		bubbleO.SetActive(true);
		bubbleR.SetActive(true);
		bubbleS.SetActive(true);
		bubbleE.SetActive(true);

		bubbleH.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleS.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		//Set bubble textures back to the original
		bubble1.texture = h;
		// Slots go back to the bubble textures, h to e, replacing the letter textures shown after
		// correct pops.
		bubble2.texture = o;
		bubble3.texture = r;
		bubble4.texture = s;
		bubble5.texture = e;
	}
	
	void CreateBurst()
    {
        //Create burst
        GameObject burst = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        // The clone takes the template's active state, so it is switched on explicitly.
        burst.SetActive(true);
    }
}
