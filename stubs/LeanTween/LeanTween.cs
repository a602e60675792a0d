// Stand-in for the LeanTween tween library: each tween moves one coordinate from where it is to
// its end over its time on the engine stand-in's clock, eased as set, and then calls onComplete.
// One driver object runs all the tweens each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only four of the real library's many ease types exist here.
/// </summary>
public enum LeanTweenType { linear, easeInOutQuint, easeOutQuad, easeInQuad }

public class LTDescr
{
	internal Func<float> from;
	internal Action<float> apply;
	internal float start;
	internal float to;
	internal float time;
	internal float elapsed;
	internal bool started;
	internal LeanTweenType ease = LeanTweenType.linear;

	public Action onComplete;

	public LTDescr setEase(LeanTweenType easeType)
	{
		ease = easeType;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	private static LeanTween s_driver;
	private readonly List<LTDescr> m_tweens = new List<LTDescr>();

	public static LTDescr moveLocalY(GameObject target, float to, float time)
	{
		Transform t = target.transform;
		return Add(() => t.localPosition.y, y => { Vector3 p = t.localPosition; p.y = y; t.localPosition = p; }, to, time);
	}

	public static LTDescr moveX(RectTransform target, float to, float time)
	{
		return Add(() => target.anchoredPosition.x, x => { Vector2 p = target.anchoredPosition; p.x = x; target.anchoredPosition = p; }, to, time);
	}

	private static LTDescr Add(Func<float> from, Action<float> apply, float to, float time)
	{
		if (s_driver == null)
		{
			var go = new GameObject("~LeanTween");
			DontDestroyOnLoad(go);
			s_driver = go.AddComponent<LeanTween>();
		}
		var tween = new LTDescr { from = from, apply = apply, to = to, time = time };
		s_driver.m_tweens.Add(tween);
		return tween;
	}

	private void Update()
	{
		foreach (LTDescr tween in m_tweens.ToArray())
		{
			if (!tween.started)
			{
				tween.start = tween.from();
				tween.started = true;
			}
			tween.elapsed += Time.deltaTime;
			float t = tween.time <= 0f ? 1f : Mathf.Clamp01(tween.elapsed / tween.time);
			tween.apply(tween.start + (tween.to - tween.start) * Ease(tween.ease, t));
			if (t >= 1f)
			{
				m_tweens.Remove(tween);
				if (tween.onComplete != null)
				{
					tween.onComplete();
				}
			}
		}
	}

	private static float Ease(LeanTweenType type, float t)
	{
		switch (type)
		{
			case LeanTweenType.easeInOutQuint:
				return t < 0.5f ? 16f * t * t * t * t * t : 1f - (float)Math.Pow(-2f * t + 2f, 5) / 2f;
			case LeanTweenType.easeOutQuad:
				return 1f - (1f - t) * (1f - t);
			case LeanTweenType.easeInQuad:
				return t * t;
			default:
				return t;
		}
	}
}
