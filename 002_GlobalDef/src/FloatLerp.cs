/*
 * Keeps a list of running lerps, each one an Element of settings paired with callbacks, and
 * advances them all in Update every frame. AddElement queues a runner. Each frame its elapsed time
 * becomes a factor shaped by the element's type, and the update callback gets a value between from
 * and to and a colour between fromColor and toColor. A Once runner stops at factor 1, is dropped
 * and calls its finished callback, while Loop and PingPong run until RemoveElement drops them by
 * their update callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// Runs value lerps (with a colour between two ends) and reports each frame to the caller.
public class FloatLerp : MonoBehaviour
{
	public enum LerpType { Once, Loop, PingPong }

	[Serializable]
	public class Element
	{
		public float from = 0f;
		public float to = 1f;
		public float time = 1f;
		public bool ignoreTimeScale = true;
		public LerpType type = LerpType.PingPong;
		public Color fromColor = Color.black;
		public Color toColor = Color.white;

		public Element()
		{
		}

		public Element(float from, float to, float time, bool ignoreTimeScale, LerpType type)
		{
			this.from = from;
			this.to = to;
			this.time = time;
			this.ignoreTimeScale = ignoreTimeScale;
			this.type = type;
		}
	}

	class Runner
	{
		public Element element;
		public float passTime;
		public Action<float, Color> eventUpdate;
		public Action eventFinished;
	}

	public static FloatLerp instance
	{
		get { return MonoInstancePool.getInstance<FloatLerp>(); }
	}

	private List<Runner> runners = new List<Runner>();

	public void AddElement(Element element, Action<float, Color> eventUpdate)
	{
		AddElement(element, eventUpdate, null);
	}

	public void AddElement(Element element, Action<float, Color> eventUpdate, Action eventFinished)
	{
		Runner r = new Runner();
		// A null element runs the defaults: 0 to 1, black to white, over one second, ping-pong.
		r.element = element ?? new Element();
		r.eventUpdate = eventUpdate;
		r.eventFinished = eventFinished;
		runners.Add(r);
	}

	public void RemoveElement(Action<float, Color> eventUpdate)
	{
		runners.RemoveAll(r => r.eventUpdate == eventUpdate);
	}

	void Update()
	{
		// A copy is looped over so that callbacks can add or remove runners; a runner removed
		// earlier this frame is skipped.
		foreach (Runner r in runners.ToArray())
		{
			if (!runners.Contains(r))
				continue;
			Element e = r.element;
			r.passTime += e.ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
			// A time of 0 jumps straight to factor 1.
			float factor = e.time > 0f ? r.passTime / e.time : 1f;
			bool finished = false;
			if (e.type == LerpType.Loop)
				factor = factor - Mathf.Floor(factor);
			else if (e.type == LerpType.PingPong)
			{
				// For example, 1.3 becomes 0.7 and 2.4 becomes 0.4, so the value runs back and
				// forth; Loop turns 2.25 into 0.25.
				factor = factor % 2f;
				if (factor > 1f)
					factor = 2f - factor;
			}
			else if (factor >= 1f)
			{
				factor = 1f;
				finished = true;
				runners.Remove(r);
			}
			if (r.eventUpdate != null)
				r.eventUpdate(Mathf.Lerp(e.from, e.to, factor), Color.Lerp(e.fromColor, e.toColor, factor));
			if (finished && r.eventFinished != null)
				r.eventFinished();
		}
	}
}
