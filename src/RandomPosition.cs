/*
 * Drifts the object along a random eight-step path with LeanTween, in world or local space
 * depending on useLocal. Start calls pos1, which draws new targets and queues every tween at once
 * with staggered delays instead of chaining them. pos2, pos3 and pos4 each queue one fixed-target
 * move on a single axis.
 */
using UnityEngine;

public class RandomPosition : MonoBehaviour {
	/// <summary>
	/// When true, the tweens change the position relative to the parent instead of the world
	/// position.
	/// </summary>
	public bool  useLocal = false;
	
	
	void Start () {
		pos1();
		
	}
	void pos1()
	{
		// Targets are drawn each time this runs (in Start, and when a reset puts a bubble back), so
		// each instance gets its own path.
		float ranX1 = Random.Range(0.1f,0.3f);
		float ranY1 = Random.Range(0.1f,-0.3f);
		
		float ranX2 = Random.Range(0.5f,-0.2f);
		float ranY2 = Random.Range(0.2f,-0.35f);
		
		
		
		if(!useLocal)
		{
			// Each tween lasts 3 s and starts 3 s after the previous one, so the steps do not
			// overlap, and the last one (delay 21) ends 24 s after the call. The moves alternate
			// between the x and y axes.
			LeanTween.moveX(gameObject,ranX1,3f).setEase(LeanTweenType.easeInQuad).setDelay(0.1f);
			LeanTween.moveY(gameObject,ranX1,3f).setEase(LeanTweenType.easeInQuad).setDelay(3);
			LeanTween.moveX(gameObject,ranY1,3f).setEase(LeanTweenType.easeInQuad).setDelay(6);
			LeanTween.moveY(gameObject,ranY1,3f).setEase(LeanTweenType.easeInQuad).setDelay(9f);
			
			LeanTween.moveX(gameObject,ranX2,3f).setEase(LeanTweenType.easeInQuad).setDelay(12);
			LeanTween.moveY(gameObject,ranX2,3f).setEase(LeanTweenType.easeInQuad).setDelay(15f);
			LeanTween.moveX(gameObject,ranY2,3f).setEase(LeanTweenType.easeInQuad).setDelay(18);
			LeanTween.moveY(gameObject,ranY2,3f).setEase(LeanTweenType.easeInQuad).setDelay(21f);
		}
		else
		{
			// The local branch starts at 0.2 s instead of 0.1 s; its other delays, durations and
			// targets match the world branch.
			LeanTween.moveLocalX(gameObject,ranX1,3f).setEase(LeanTweenType.easeInQuad).setDelay(0.2f);
			LeanTween.moveLocalY(gameObject,ranX1,3f).setEase(LeanTweenType.easeInQuad).setDelay(3);
			LeanTween.moveLocalX(gameObject,ranY1,3f).setEase(LeanTweenType.easeInQuad).setDelay(6);
			LeanTween.moveLocalY(gameObject,ranY1,3f).setEase(LeanTweenType.easeInQuad).setDelay(9f);
			
			LeanTween.moveLocalX(gameObject,ranX2,3f).setEase(LeanTweenType.easeInQuad).setDelay(12);
			LeanTween.moveLocalY(gameObject,ranX2,3f).setEase(LeanTweenType.easeInQuad).setDelay(15f);
			LeanTween.moveLocalX(gameObject,ranY2,3f).setEase(LeanTweenType.easeInQuad).setDelay(18);
			LeanTween.moveLocalY(gameObject,ranY2,3f).setEase(LeanTweenType.easeInQuad).setDelay(21f);
		}
	}
	/// <summary>
	/// Queues one 4 s move of x to -0.3 after a 3 s delay. pos3 and pos4 do the same for y, with
	/// targets 0.3 and -0.3 and delays of 6 s and 10 s.
	/// </summary>
	void pos2()
	{
		if(!useLocal)
		{
			LeanTween.moveX(gameObject,-0.3f,4f).setEase(LeanTweenType.easeInQuad).setDelay(3);
		}
		else
		{
			LeanTween.moveLocalX(gameObject,-0.3f,4f).setEase(LeanTweenType.easeInQuad).setDelay(3);
		}
		
	}
	void pos3()
	{
		if(!useLocal)
		{
			LeanTween.moveY(gameObject,0.3f,3f).setEase(LeanTweenType.easeInQuad).setDelay(6);
		}
		else
		{
			LeanTween.moveLocalY(gameObject,0.3f,3f).setEase(LeanTweenType.easeInQuad).setDelay(6);
		}
	}
	void pos4()
	{
		if(!useLocal)
		{
			LeanTween.moveY(gameObject,-0.3f,3f).setEase(LeanTweenType.easeInQuad).setDelay(10);
			
		}
		else
		{
			LeanTween.moveLocalY(gameObject,-0.3f,3f).setEase(LeanTweenType.easeInQuad).setDelay(10);
		}
		
	}
}
