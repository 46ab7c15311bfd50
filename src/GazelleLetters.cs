using UnityEngine;
using System.Collections;

/// <summary>
/// Gazelle letters.
/// </summary>
public class GazelleLetters : MonoBehaviour {
	
	//Audio clips
	public AudioClip gameCompleted; //When the puzzle is completed
	public AudioClip bubbleblast; //When a bubble is blasted
	
	public GameObject burstGO; //Burst object
	
	//Letters
	public GameObject letterG;
	public GameObject letterA;
	public GameObject letterZ;
	public GameObject letterE;
	public GameObject letterL;
	public GameObject letterLL;
	public GameObject letterEE;
	
	//Bubbles
	public GameObject bubbleG;
	public GameObject bubbleA;
	public GameObject bubbleZ;
	public GameObject bubbleE;
	public GameObject bubbleL;
	public GameObject bubbleLL;
	public GameObject bubbleEE;
	
	//Selected bubble
	private GameObject selectedBubble = null;
	
	//Boolean to confirm that the puzzle has failed #FlipTables
	private bool puzzleFailed = false;
	
	/// <summary>
	/// The letter that is expected
	/// </summary>
	private string expectingLetter = "G";
	
	//Limiters
	public int letterEcount;
	/// <summary>
	/// Which copy of a repeated letter comes next: 1 for the first E or L, 2 for the second. Start
	/// and ResetAll set both to 1, so any Inspector value is overwritten.
	/// </summary>
	public int letterLcount;
	
	// Use this for initialization
	void Start () 
	{	
		//Set count for letters
		letterEcount = 1;
		letterLcount = 1;
		
		//Set expecting letter back to the start
		expectingLetter = "G";
		
		//Hide all pressed letters, incase they were visible already
		letterG.SetActive(false);
		letterA.SetActive(false);
		letterZ.SetActive(false);
		letterE.SetActive(false);
		letterL.SetActive(false);
		letterLL.SetActive(false);
		letterEE.SetActive(false);
	}
	
	//Set the selected bubble
	void SetBubble(GameObject _sb)
	{
		selectedBubble = _sb;
	}
	
	//Matching letters
	void LetterArrangements(string _letter)
	{
		//Check G
		if(_letter == "G")
		{
			// The full order is G, A, Z, E, L, L, E. A pop out of turn resets everything,
			// including both counters.
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "A";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				// Coroutines are started by name; the strings must match the method names exactly.
				StartCoroutine("delayLetter", letterG);
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Play sound
				audio.PlayOneShot(bubbleblast);
				
				//Perform animation on the bubble
				LeanTween.move(selectedBubble, new Vector3(.223f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				// The scale tween ends after 0.1 seconds while the move takes 1 second, so the
				// bubble shrinks at once and then glides. Slot x runs .223, .325, .423, .522,
				// .604, .698, .789 with y fixed at .132953.
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
				
				//Puzzle was completed, so it could not be failed.
				puzzleFailed = false;
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
		//Check A
		if(_letter == "A")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "Z";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterA);
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Play sound
				audio.PlayOneShot(bubbleblast);
				
				//Perform animation on the bubble
				LeanTween.move(selectedBubble, new Vector3(.325f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
				
				//Puzzle was completed, so it could not be failed.
				puzzleFailed = false;
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
		//Check Z
		if(_letter == "Z")
		{
			if(_letter == expectingLetter)
			{
				//Set next expected letter
				expectingLetter = "E";
				
				//Start deactivating the bubble and activating the letter
				StartCoroutine("delayBubble", selectedBubble);
				StartCoroutine("delayLetter", letterZ);
				
				//Create burst at the bubble position
				CreateBurst();
				
				//Play sound
				audio.PlayOneShot(bubbleblast);
				
				//Perform animation on the bubble
				LeanTween.move(selectedBubble, new Vector3(.423f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
				LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
				
				//Puzzle was completed, so it could not be failed.
				puzzleFailed = false;
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
		//Check exception for E
		else if(_letter == "E")
		{
			// Every E pop comes here. letterEcount, not which E bubble was popped, decides whether
			// it fills the fourth slot or the seventh.
			if(_letter == expectingLetter)
			{
				//The first letter E does not have any exception
				if(letterEcount == 1)
				{
					//Set next expected letter
					expectingLetter = "L";
					
					//Start deactivating the bubble and activating the letter
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterE);
					
					//Create burst at the bubble position
					CreateBurst();
					
					//Play sound
					audio.PlayOneShot(bubbleblast);
				
					//Perform animation on the bubble
					LeanTween.move(selectedBubble, new Vector3(.522f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
					
					//letterEcount number changed so the second E comes later
					letterEcount = 2;
				}
				
				//The second letter E has to place itself next to the first letter E
				else if(letterEcount == 2)
				{
					//Start deactivating the bubble and activating the letter
					StartCoroutine("delayBubble", selectedBubble);
					// This is the last letter, so expectingLetter is left at E. SoundDelay plays
					// the completion sound once the 1 second reveal is done.
					StartCoroutine("delayLetter", letterEE); // The second E is the letterEE
					
					//Birng in sound for the last letter
					StartCoroutine("SoundDelay");
					
					//Create burst at the bubble position
					CreateBurst();
					
					//Perform animation on the bubble
					LeanTween.move(selectedBubble, new Vector3(.789f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
					
					//Play sound
					audio.PlayOneShot(bubbleblast);
				}
			}else{
				
				//There was a mistake - restart puzzle
				ResetAll();
			}
		}
		
		//Check exception for L
		else if(_letter == "L")
		{
			// L is expected twice in a row. The first L keeps expectingLetter at L and only moves
			// letterLcount to 2; the second L then expects E, which by then has letterEcount 2.
			// Walk: E(1), L(1), L(2), E(2).
			if(_letter == expectingLetter)
			{
				//The first letter L does not have any exception
				if(letterLcount == 1)
				{
					//Set next expected letter <-- "L" is expecting since it has to be changed now
					//Because the next letter will be taken up by the letterLL <-- exception*
					expectingLetter = "L";
					
					//Start deactivating the bubble and activating the letter
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterL);
					
					//Create burst at the bubble position
					CreateBurst();
					
					//Play sound
					audio.PlayOneShot(bubbleblast);
				
					//Perform animation on the bubble
					LeanTween.move(selectedBubble, new Vector3(.604f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
					
					//letterLcount number changed so the second L comes later and the correct placement of the letters restart
					letterLcount = 2;
				}
				
				//The second letter L has to place itself next to the first letter L and then expect "E"
				//due to the conversion of letterLcount*
				else if(letterLcount == 2)
				{
					//Set expecting letter to "E"
					expectingLetter = "E";
					
					//Start deactivating the bubble and activating the letter
					StartCoroutine("delayBubble", selectedBubble);
					StartCoroutine("delayLetter", letterLL); // The second leter L is the letterLL
					
					//Create burst at the bubble position
					CreateBurst();
					
					//Perform animation on the bubble
					LeanTween.move(selectedBubble, new Vector3(.698f, .132953f, 0f), 1f).setEase(LeanTweenType.easeOutQuad);
					LeanTween.scale(selectedBubble, new Vector3(.143593f, .2188083f, 0f), .1f).setEase(LeanTweenType.easeOutQuad);
					
					//Play sound
					audio.PlayOneShot(bubbleblast);
				}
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
		// puzzleFailed is cleared on correct G, A and Z pops; ResetAll stops the delays started
		// before a reset, so none of them acts afterwards.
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
	
	//Delay the voice over for the final letter, so the user can see the animation on both bubbles and letters
	IEnumerator SoundDelay()
	{
		// One second matches delayLetter, so the sound plays as the last letter appears.
		yield return new WaitForSeconds(1f);
		audio.PlayOneShot(gameCompleted);
	}
	
	//If the puzzle fails, all bubbles and letters return to the original state
	void ResetAll()
	{
		//Puzzle Failed = true!
		puzzleFailed = true;
		StopCoroutine("delayBubble");
		StopCoroutine("delayLetter");
		
		//Set the expected letter back to the beginning
		expectingLetter = "G";
		
		// Both counters must go back to 1; otherwise after a reset the first E or L would be
		// placed as the second copy.
		letterEcount = 1;
		letterLcount = 1;
		
		//Hide letters - they can reappear once the bubbles are recreated through the function
		letterG.SetActive(false);
		letterA.SetActive(false);
		letterZ.SetActive(false);
		letterE.SetActive(false);
		letterL.SetActive(false);
		letterLL.SetActive(false);
		letterEE.SetActive(false);
		
		//Recreate bubbles back to the original position
		bubbleG.SetActive(true);
		bubbleA.SetActive(true);
		bubbleZ.SetActive(true);
		bubbleE.SetActive(true);
		bubbleL.SetActive(true);
		bubbleLL.SetActive(true);
		bubbleEE.SetActive(true);
		
		//SendMessage on to the bubbles, just for the GUITextures
		bubbleG.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		// DontRequireReceiver stops Unity from logging an error for a bubble that has no ResetMe
		// method.
		bubbleA.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleZ.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleLL.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
		bubbleEE.SendMessage("ResetMe", SendMessageOptions.DontRequireReceiver);
	}
	
	void CreateBurst()
    {
        //Create burst
        GameObject burst = Instantiate(burstGO, selectedBubble.transform.position, Quaternion.identity) as GameObject;
        // The clone copies the template's active state, so it is switched on here.
        burst.SetActive(true);
    }
}
