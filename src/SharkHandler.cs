using UnityEngine;

//Management of animation in shark Model
public class SharkHandler : MonoBehaviour
{
	
	//Below three lines codes moving charecter in circular path
	public Transform center;
	/// <summary>
	/// Degrees per second around center, and the sign gives the direction. At 20 and 60 fps this is
	/// about 0.33 degrees a frame and 18 seconds a lap.
	/// </summary>
	int walkSpeed = 20;
	bool eatAtStart = true;
	
	void Start()
	{
		// Moves the model one frame's step around the circle before the first Update.
		transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);
	}
	
	
	public Animation sharkAnim;
	//adding Booleans to correct the animations
	bool canEat;
	bool canWalk;
	bool canquadu;
	bool canTalk;
	
	
	//Code for Animation of all the events
	
	void Update()
	{
		//animations of Walking on screen
		
		if(canWalk == true)
		{
			// Walking outranks eating, quadu and talk. While it is on, those flags are kept but
			// not shown.
			transform.RotateAround(center.position, Vector3.up, walkSpeed * Time.deltaTime);
			// Zero counts as positive here. A negative speed turns the model without starting
			// Swim.
			if (Mathf.Sign(walkSpeed) == 1)
			{
				sharkAnim.Play("Swim");
				foreach (AnimationState anistate in sharkAnim) 		
				{ 	anistate.speed = 1f; }
				Debug.Log("play_walk");
			}
		}
		//chnaging to Eating animations if Eat button(Food button) is set on
		
		else if(canEat == true)
		{
			sharkAnim.Play("HeadOut");
			foreach (AnimationState anistate in sharkAnim) 		
			{ 	anistate.speed = 1f; }
			Debug.Log("animation eating");
		}
		//changing to QUA-DUdling animations if Quadu button(animation button) is set on
		
		else if(canquadu == true)
		{
			sharkAnim.Play("Jump");
			foreach (AnimationState anistate in sharkAnim) 		
			{ 	anistate.speed = 1f; }
			Debug.Log("animation roar");
		}
		//changing to Talk animations if talkbutton is set on
		
		else if(canTalk == true)
		{
			sharkAnim.Play("Bite");
			// Slows every state, not just Bite, to 0.6. The other branches set them back to 1.
			foreach (AnimationState anistate in sharkAnim) 		
			{ 	anistate.speed = 0.6f; }
			Debug.Log("animation roar");
		}
		
		//defualt Animations if no button is set and if all of the buttons are set off
		
		else
		{
			if (eatAtStart == true)
			{
				sharkAnim.Play("Swim");
			}
			else
			{
				sharkAnim.Play("Swim");
			}
			foreach (AnimationState anistate in sharkAnim) 
			{ 	anistate.speed = 1f; }
		}
	}
	
	//description for all events of walk animations
	
	void walkFront()
	{
		// Reached by SendMessage from the button script, so this method name must match the string
		// sent there.
		canWalk = true;
		// Multiplying by -1 only flips direction, and the magnitude stays 20.
		if (Mathf.Sign(walkSpeed) == -1)
		{	walkSpeed *= -1;	}
	}
	void walkBack()
	{
		canWalk = true;
		if (Mathf.Sign(walkSpeed) == 1)
		{	walkSpeed *= -1;		}
	}
	void stopWalking()
	{	canWalk = false;	}
	
	//description for Eating, QUA-DUdling, and Talking Animations or Events
	
	void eatFood()
	{	canEat = true;	}
	
	
	void noFood()
	{	canEat = false;	}
	void quaduYes()
	{	canquadu = true;	}
	void quaduNo()
	{	canquadu = false;	}
	void talkYes()
	{	canTalk = true;	}
	void talkNo()
	{	canTalk = false;	}
	
	void eatStart()
	{	
		eatAtStart = false;
	}
}
