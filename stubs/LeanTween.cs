// Stand-in for LeanTween, the tweening library, which no registry serves. Only the calls that src/
// makes: real tweens that the engine stand-in runs after each frame's Update and coroutines.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuad, easeOutQuad }

public class LTDescr
{
	internal GameObject gameObject;
	internal Func<Vector3> get;
	internal Action<Vector3> set;
	internal Vector3 from, to;
	internal float time, delay, passed;
	internal bool started;
	internal LeanTweenType ease;

	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
	public LTDescr setDelay(float delay) { this.delay = delay; return this; }

	/// <summary>Advances by the frame's time; the start value is read when the delay is over. True when done.</summary>
	internal bool Advance(float deltaTime)
	{
		passed += deltaTime;
		if (passed < delay) return false;
		if (!started) { started = true; from = get(); }
		float t = Math.Min(1, (passed - delay) / time);
		if (ease == LeanTweenType.easeInQuad) t = t * t;
		else if (ease == LeanTweenType.easeOutQuad) t = t * (2 - t);
		set(t >= 1 ? to : Vector3.Lerp(from, to, t));
		return passed - delay >= time;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr move(GameObject gameObject, Vector3 to, float time) =>
		Add(gameObject, to, time, () => gameObject.transform.position, v => gameObject.transform.position = v);

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time) =>
		Add(gameObject, to, time, () => gameObject.transform.localScale, v => gameObject.transform.localScale = v);

	public static LTDescr moveX(GameObject gameObject, float to, float time) => MoveAxis(gameObject, 0, to, time, false);
	public static LTDescr moveY(GameObject gameObject, float to, float time) => MoveAxis(gameObject, 1, to, time, false);
	public static LTDescr moveLocalX(GameObject gameObject, float to, float time) => MoveAxis(gameObject, 0, to, time, true);
	public static LTDescr moveLocalY(GameObject gameObject, float to, float time) => MoveAxis(gameObject, 1, to, time, true);

	/// <summary>Moves along one axis (0 for x, 1 for y) and leaves the others as they are.</summary>
	static LTDescr MoveAxis(GameObject gameObject, int axis, float to, float time, bool local)
	{
		Transform t = gameObject.transform;
		return Add(gameObject, new Vector3(to, to, 0), time, () => local ? t.localPosition : t.position, v =>
		{
			Vector3 p = local ? t.localPosition : t.position;
			if (axis == 0) p.x = v.x; else p.y = v.y;
			if (local) t.localPosition = p; else t.position = p;
		});
	}

	/// <summary>Drops every tween of the object, where it stands.</summary>
	public static void cancel(GameObject gameObject) { tweens.RemoveAll(t => t.gameObject == gameObject); }

	/// <summary>A tween of no length lands at once; any other runs on the frames that follow.</summary>
	static LTDescr Add(GameObject gameObject, Vector3 to, float time, Func<Vector3> get, Action<Vector3> set)
	{
		LTDescr tween = new LTDescr { gameObject = gameObject, to = to, time = time, get = get, set = set };
		if (time <= 0) set(to);
		else tweens.Add(tween);
		return tween;
	}

	/// <summary>Runs every tween for the frame; the tweens of destroyed objects are dropped.</summary>
	internal static void update()
	{
		foreach (LTDescr tween in tweens.ToArray())
			if (!tween.gameObject || tween.Advance(Time.deltaTime)) tweens.Remove(tween);
	}
}
