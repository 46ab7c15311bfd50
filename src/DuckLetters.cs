using UnityEngine;
using System.Collections;

/// <summary>
/// Duck letters.
/// </summary>
public class DuckLetters : MonoBehaviour {
	
	//Audio clips
	public AudioClip gameCompleted; //When the puzzle is completed
	public AudioClip bubbleblast; //When a bubble is blasted
	
	public GameObject burstGO; //Burst object
	
	//Letters
	public GameObject letterB;
	public GameObject letterE;
	public GameObject letterA;
	public GameObject letterR;
	
	//Bubbles
	public GameObject bubbleB;
	public GameObject bubbleE;
	public GameObject bubbleA;
	public GameObject bubbleR;
	
	//Textures for the bubbles
	public Texture b;
	public Texture e;
	public Texture a;
	public Texture r;
	
	//Letter textures
	public Texture l_B;
	public Texture l_E;
	public Texture l_A;
	public Texture l_R;
	
	//GUITextures - Position for the letters once matched
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	
	//Selected bubble
	private GameObject selectedBubble = null;
	
	//Boolean to confirm that the puzzle has failed #FlipTables
	private bool puzzleFailed = false;
	
	/// <summary>
	/// The letter that is expected
	/// </summary>
	private string expectingLetter = "B";

	/// <summary>
	/// Letters stay hidden until their bubble is popped in the right order.
	/// </summary>
	void Start () {
		expectingLetter = "B";
		
		//Hide the letters since they are not required until they are blasted
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
	}
	
	//Set the selected bubble
	void SetBubble(GameObject _sb)
	{
		// Must be set before LetterArrangements runs for the same pop; the burst, tweens and
		// delayBubble all use this reference.
		selectedBubble = _sb;
	}
	
	//Letters to match
	void LetterArrangements(string _letter)
	{	
	//Check for B
		if(_letter == "B")
		{
			// Letters must be popped B, E, A, R. A wrong letter resets everything, and any other
			// string matches no branch.
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "E";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				// Coroutine names are plain strings and must match the method names exactly.
				StartCoroutine("delayLetter", letterB);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble1.texture = l_B;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.move(selectedBubble, new Vector3(.2817558f, .1329529f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				// Slots share y = .1329529, and x steps by 0.15 per letter: .2817558, .4317558,
				// .5817558, .7317558. Both tweens last 1 second, the same as the waits in the
				// delay coroutines.
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
				//Puzzle was completed, so it could not be failed.
				puzzleFailed = false;
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for E
		if(_letter == "E")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "A";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterE);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble2.texture = l_E;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.4317558f, .1329529f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for A
		if(_letter == "A")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "R";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterA);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble3.texture = l_A;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.5817558f, .1329529f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for R
		if(_letter == "R")
		{
			// expectingLetter is not changed here, so it stays at R once the word is finished.
			if(_letter == expectingLetter)
			{
				//No expected letter as this is the end of the puzzle
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterR);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble4.texture = l_R;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.7317558f, .1329529f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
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
		// correct B pop.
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
		// audio is the AudioSource on this GameObject. PlayOneShot lets this overlap the last pop
		// sound.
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
		expectingLetter = "B";
		
		//Hide letters - they can reappear once the bubbles are recreated through the function
		letterB.SetActive(false);
		letterE.SetActive(false);
		letterA.SetActive(false);
		letterR.SetActive(false);
		
		//Recreate bubbles back to the original position
		bubbleB.SetActive(true);
		bubbleE.SetActive(true);
		bubbleA.SetActive(true);
		bubbleR.SetActive(true);

		bubbleB.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleR.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		//Set bubble textures back to the original
		bubble1.texture = b;
		// Slots go back to the bubble textures, b to r, replacing the letter textures shown after
		// correct pops.
		bubble2.texture = e;
		bubble3.texture = a;
		bubble4.texture = r;
	}
	
	void CreateBurst()
    {
        //Create burst
        GameObject burst = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        // The clone takes the template's active state, so it is switched on explicitly.
        burst.SetActive(true);
    }
}
