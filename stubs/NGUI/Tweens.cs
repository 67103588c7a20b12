// Small replacement of the NGUI toolkit, written from the game's callers: tweens, sprite animation and
// the typewriter. They advance on the engine's frames (Update with Time.deltaTime) while enabled.
using System.Collections.Generic;
using UnityEngine;

// An enabled tween plays: after `delay` it runs from `from` to `to` over `duration` seconds (backwards
// when played in reverse), then disables itself and runs onFinished. It stays at the end it reached, so
// PlayReverse after PlayForward runs back; ResetToBeginning starts over.
public abstract partial class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public static UITweener current;

	public Method method = Method.Linear;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mFactor;
	float mWait = -1f;
	bool mForward = true;

	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		mForward = forward;
		mWait = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		mWait = -1f;
		mFactor = mForward ? 0f : 1f;
		Sample(mFactor);
	}

	void Update()
	{
		if (mWait < 0f) mWait = delay;
		if (mWait > 0f) { mWait = Mathf.Max(0f, mWait - Time.deltaTime); return; }
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		mFactor = Mathf.Clamp01(mFactor + (mForward ? step : -step));
		Sample(mFactor);
		if (mFactor != (mForward ? 1f : 0f)) return;
		mWait = -1f;
		enabled = false;
		UITweener prev = current;
		current = this;
		EventDelegate.Execute(onFinished);
		current = prev;
	}

	void Sample(float factor) { OnUpdate(Ease(method, factor)); }

	protected abstract void OnUpdate(float factor);

	static float Ease(Method m, float f)
	{
		switch (m)
		{
			case Method.EaseIn: return 1f - Mathf.Cos(f * Mathf.PI * 0.5f);
			case Method.EaseOut: return Mathf.Sin(f * Mathf.PI * 0.5f);
			case Method.EaseInOut: return f - Mathf.Sin(f * Mathf.PI * 2f) / (Mathf.PI * 2f);
			case Method.BounceIn: return 1f - Bounce(1f - f);
			case Method.BounceOut: return Bounce(f);
		}
		return f;
	}

	static float Bounce(float x)
	{
		if (x < 1f / 2.75f) return 7.5625f * x * x;
		if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return 7.5625f * x * x + 0.75f; }
		if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return 7.5625f * x * x + 0.9375f; }
		x -= 2.625f / 2.75f;
		return 7.5625f * x * x + 0.984375f;
	}

	// Starts the object's tween of type T (added if missing) from the beginning.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.AddMissingComponent<T>();
		comp.duration = duration;
		comp.mForward = true;
		comp.mFactor = 0f;
		comp.mWait = -1f;
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localPosition = Vector3.LerpUnclamped(from, to, f); }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = Vector3.LerpUnclamped(from, to, f); }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		return comp;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Euler(Vector3.LerpUnclamped(from, to, f)); }
}

// Fades the object's widget, or else its panel.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) return w.alpha;
			UIPanel p = GetComponent<UIPanel>();
			return p != null ? p.alpha : 1f;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) { w.alpha = value; return; }
			UIPanel p = GetComponent<UIPanel>();
			if (p != null) p.alpha = value;
		}
	}

	protected override void OnUpdate(float f) { value = Mathf.LerpUnclamped(from, to, f); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		return comp;
	}
}

// Holds the frame settings; with no atlas there are no frames to step through.
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;
}

// Reveals the label's text a few characters at a time, then runs onFinished.
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	string mFullText;
	float mShown;
	bool mActive, mDone;

	public void ResetToBeginning() { mActive = false; }

	void Update()
	{
		UILabel label = GetComponent<UILabel>();
		if (label == null) return;
		if (!mActive)
		{
			mActive = true;
			mFullText = label.text;
			mShown = 0f;
			mDone = false;
		}
		if (mDone) return;
		mShown = Mathf.Min(mFullText.Length, mShown + Mathf.Max(1, charsPerSecond) * Time.deltaTime);
		label.text = mFullText.Substring(0, (int)mShown);
		if (mShown < mFullText.Length) return;
		mDone = true;
		EventDelegate.Execute(onFinished);
	}
}
