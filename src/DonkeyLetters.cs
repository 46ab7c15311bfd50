using UnityEngine;
using System.Collections;

/// <summary>
/// Donkey letters.
/// </summary>
public class DonkeyLetters : MonoBehaviour {
	
	//Audio clips
	public AudioClip gameCompleted; //When the puzzle is completed
	public AudioClip bubbleblast; //When a bubble is blasted
	
	public GameObject burstGO; //Burst object
	
	//Letters
	public GameObject letterD;
	public GameObject letterO;
	public GameObject letterN;
	public GameObject letterK;
	public GameObject letterE;
	public GameObject letterY;
	
	//Bubbles
	public GameObject bubbleD;
	public GameObject bubbleO;
	public GameObject bubbleN;
	public GameObject bubbleK;
	public GameObject bubbleE;
	public GameObject bubbleY;
	
	//Textures for the bubbles
	public Texture d;
	public Texture o;
	public Texture n;
	public Texture k;
	public Texture e;
	public Texture y;
	
	//Letter textures
	public Texture l_D;
	public Texture l_O;
	public Texture l_N;
	public Texture l_K;
	public Texture l_E;
	public Texture l_Y;
	
	//GUITextures - Position for the letters once matched
	public GUITexture bubble1;
	public GUITexture bubble2;
	public GUITexture bubble3;
	public GUITexture bubble4;
	public GUITexture bubble5;
	public GUITexture bubble6;
	
	//Selected bubble
	private GameObject selectedBubble = null;
	
	//Boolean to confirm that the puzzle has failed #FlipTables
	private bool puzzleFailed = false;
	
	/// <summary>
	/// The letter that is expected
	/// </summary>
	private string expectingLetter = "D";

	/// <summary>
	/// Start hides every letter; each one is shown again only by delayLetter, one second after its
	/// bubble is popped in turn.
	/// </summary>
	void Start () {
		expectingLetter = "D";
		
		//Hide the letters since they are not required until they are blasted
		letterD.SetActive(false);
		letterO.SetActive(false);
		letterN.SetActive(false);
		letterK.SetActive(false);
		letterE.SetActive(false);
		letterY.SetActive(false);
	}
	
	//Set the selected bubble
	void SetBubble(GameObject _sb)
	{
		// Must be called before LetterArrangements for the same pop. The coroutines, the burst and
		// both tweens all act on the bubble stored here, and while it is still null CreateBurst
		// throws.
		selectedBubble = _sb;
	}
	
	//Letters to match
	void LetterArrangements(string _letter)
	{	
	//Check for D
		if(_letter == "D")
		{
			// Any pop out of turn calls ResetAll, so the word must be popped D, O, N, K, E, Y in
			// that order. A string that is none of these six letters matches no branch and changes
			// nothing.
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "O";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				// Coroutines are started by name, so these strings must match the method names
				// exactly; a renamed method only fails at run time.
				StartCoroutine("delayLetter", letterD);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble1.texture = l_D;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				// Every slot has the same y, and x steps right by about 0.1 per letter: .2410751
				// for D up to .7610751 for Y. The 1 second tween matches the 1 second wait in
				// delayBubble and delayLetter, so the bubble is hidden as it arrives.
				LeanTween.move(selectedBubble, new Vector3(.2410751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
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
				expectingLetter = "N";
				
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
				LeanTween.move(selectedBubble, new Vector3(.3510751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for N
		if(_letter == "N")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "K";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterN);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble3.texture = l_N;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.4510751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for K
		if(_letter == "K")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "E";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterK);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble4.texture = l_K;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.5610751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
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
				expectingLetter = "Y";
				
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
				LeanTween.move(selectedBubble, new Vector3(.6610751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
	//Check for Y
		if(_letter == "Y")
		{
			// Nothing sets a next letter here, so expectingLetter stays at Y after the word is
			// finished.
			if(_letter == expectingLetter)
			{
				//No expected letter as this is the end of the puzzle
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterY);
				
				//Incase user blasted by accident
				StartCoroutine("bubbles_sound");
				
				//Set the letter in the correct place
				bubble6.texture = l_Y;
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Perform animation on the bubble
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.move(selectedBubble, new Vector3(.7610751f, .1337963f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				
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
		// The bubble is passed in when the pop happens, so a later SetBubble does not change which
		// object is hidden here.
		yield return new WaitForSeconds(1f);
		// A reset during the wait sets puzzleFailed, so letters popped just before a wrong pop are
		// not shown. The flag is cleared only when D is popped correctly again.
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
		// audio is the AudioSource on this GameObject. PlayOneShot lets the pop and completion
		// sounds overlap instead of cutting each other off.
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
		expectingLetter = "D";
		
		//Hide letters - they can reappear once the bubbles are recreated through the function
		letterD.SetActive(false);
		letterO.SetActive(false);
		letterN.SetActive(false);
		letterK.SetActive(false);
		letterE.SetActive(false);
		letterY.SetActive(false);
		
		//Recreate bubbles back to the original position
		bubbleD.SetActive(true);
		bubbleO.SetActive(true);
		bubbleN.SetActive(true);
		bubbleK.SetActive(true);
		bubbleE.SetActive(true);
		bubbleY.SetActive(true);

		bubbleD.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleO.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleN.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleK.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleY.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		
		//Set bubble textures back to the original
		bubble1.texture = d;
		// Each slot gets its bubble texture back, from d in slot one to y in slot six, undoing the
		// letter textures set on correct pops.
		bubble2.texture = o;
		bubble3.texture = n;
		bubble4.texture = k;
		bubble5.texture = e;
		bubble6.texture = y;
	}
	
	/// <summary>
	/// Clones burstGO at the selected bubble's current position with no rotation.
	/// </summary>
	void CreateBurst()
    {
        //Create burst
        GameObject burst = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        // Instantiate copies the template's active state, so this line is what shows a clone of an
        // inactive template.
        burst.SetActive(true);
    }
}
