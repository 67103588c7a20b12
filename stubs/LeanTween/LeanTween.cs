// Small replacement of the LeanTween tweening library, written from the game's callers. Tweens advance on
// the engine's frames: the first tween creates a hidden "~LeanTween" object whose Update steps them all
// with Time.deltaTime; a finished tween runs its onComplete.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInQuart, easeOutBack, easeOutBounce, easeOutElastic }

public class LTDescr
{
	public Action onComplete;
	internal GameObject target;
	internal float time, passed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Action<float> apply;

	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
}

public class LeanTween : MonoBehaviour
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	static LeanTween driver;

	/// <summary>
	/// This stub reads the start scale when the call is made, unlike LeanTween, which reads it when
	/// the tween first runs; a scale change made in between is therefore lost here.
	/// </summary>
	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		Vector3 from = go.transform.localScale;
		return Add(go, time, f => go.transform.localScale = Vector3.LerpUnclamped(from, to, f));
	}

	public static LTDescr move(GameObject go, Vector3 to, float time)
	{
		Vector3 from = go.transform.position;
		return Add(go, time, f => go.transform.position = Vector3.LerpUnclamped(from, to, f));
	}

	public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
	{
		Vector3 from = go.transform.localPosition;
		return Add(go, time, f => go.transform.localPosition = Vector3.LerpUnclamped(from, to, f));
	}

	public static LTDescr moveLocalX(GameObject go, float to, float time) { return MoveAxis(go, 0, to, time); }
	public static LTDescr moveLocalY(GameObject go, float to, float time) { return MoveAxis(go, 1, to, time); }

	static LTDescr MoveAxis(GameObject go, int axis, float to, float time)
	{
		float from = go.transform.localPosition[axis];
		return Add(go, time, f =>
		{
			Vector3 p = go.transform.localPosition;
			p[axis] = Mathf.LerpUnclamped(from, to, f);
			go.transform.localPosition = p;
		});
	}

	public static LTDescr rotateZ(GameObject go, float to, float time)
	{
		float from = go.transform.localEulerAngles.z;
		return Add(go, time, f =>
		{
			Vector3 e = go.transform.localEulerAngles;
			e.z = Mathf.LerpUnclamped(from, to, f);
			go.transform.localEulerAngles = e;
		});
	}

	// Fades the colour of the object's material.
	public static LTDescr alpha(GameObject go, float to, float time)
	{
		Renderer r = go.GetComponent<Renderer>();
		float from = r != null ? r.material.color.a : 1f;
		return Add(go, time, f =>
		{
			if (r == null) return;
			Color c = r.material.color;
			c.a = Mathf.LerpUnclamped(from, to, f);
			r.material.color = c;
		});
	}

	// Stops the object's tweens without running their onComplete.
	public static void cancel(GameObject go) { tweens.RemoveAll(t => t.target == go); }

	static LTDescr Add(GameObject go, float time, Action<float> apply)
	{
		if (driver == null)
		{
			GameObject holder = new GameObject("~LeanTween");
			holder.hideFlags = HideFlags.HideAndDontSave;
			DontDestroyOnLoad(holder);
			driver = holder.AddComponent<LeanTween>();
		}
		LTDescr d = new LTDescr { target = go, time = time, apply = apply };
		tweens.Add(d);
		return d;
	}

	void Update()
	{
		foreach (LTDescr d in tweens.ToArray())
		{
			if (!tweens.Contains(d)) continue;
			if (d.target == null) { tweens.Remove(d); continue; }
			d.passed += Time.deltaTime;
			float f = d.time > 0f ? Mathf.Clamp01(d.passed / d.time) : 1f;
			d.apply(Ease(d.ease, f));
			if (f < 1f) continue;
			tweens.Remove(d);
			if (d.onComplete != null) d.onComplete();
		}
	}

	static float Ease(LeanTweenType type, float f)
	{
		switch (type)
		{
			case LeanTweenType.easeInQuart: return f * f * f * f;
			case LeanTweenType.easeOutBack:
				{
					float s = 1.70158f, g = f - 1f;
					return 1f + (s + 1f) * g * g * g + s * g * g;
				}
			case LeanTweenType.easeOutBounce:
				if (f < 1f / 2.75f) return 7.5625f * f * f;
				if (f < 2f / 2.75f) { f -= 1.5f / 2.75f; return 7.5625f * f * f + 0.75f; }
				if (f < 2.5f / 2.75f) { f -= 2.25f / 2.75f; return 7.5625f * f * f + 0.9375f; }
				f -= 2.625f / 2.75f;
				return 7.5625f * f * f + 0.984375f;
			case LeanTweenType.easeOutElastic:
				if (f <= 0f || f >= 1f) return f;
				return Mathf.Pow(2f, -10f * f) * Mathf.Sin((f * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
		}
		return f;
	}
}
