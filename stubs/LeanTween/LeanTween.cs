// Stand-in for the LeanTween tween library (not its code): only the calls the game makes. Each
// tween is advanced by a hidden behaviour on an object kept across scene loads, once a frame by
// Time.deltaTime; it reads its start value on its first frame and calls onComplete when it ends.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeInOutQuint
}

public class LTDescr
{
	public Action onComplete;

	internal UnityEngine.Object target;
	internal Func<float> getter;
	internal Action<float> setter;
	internal float to;
	internal float time;
	internal LeanTweenType ease = LeanTweenType.linear;

	internal bool started;
	internal float from;
	internal float passed;

	public LTDescr setEase(LeanTweenType easeType)
	{
		ease = easeType;
		return this;
	}

	/// <summary>
	/// Moves the value one frame on; true once the tween has reached its end.
	/// </summary>
	internal bool Advance(float deltaTime)
	{
		if (!started)
		{
			started = true;
			from = getter();
		}
		passed += deltaTime;
		float ratio = time > 0f ? Math.Min(passed / time, 1f) : 1f;
		setter(from + (to - from) * Ease(ratio));
		return ratio >= 1f;
	}

	private float Ease(float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeInOutQuint:
				if (t < 0.5f)
				{
					return 16f * t * t * t * t * t;
				}
				float u = -2f * t + 2f;
				return 1f - u * u * u * u * u / 2f;
			default:
				return t;
		}
	}
}

public class LeanTween
{
	private static LeanTweenRunner s_runner;

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		Transform transform = gameObject.transform;
		return Add(gameObject, () => transform.localPosition.y, y =>
		{
			Vector3 position = transform.localPosition;
			position.y = y;
			transform.localPosition = position;
		}, to, time);
	}

	public static LTDescr moveX(RectTransform rectTransform, float to, float time)
	{
		return Add(rectTransform, () => rectTransform.anchoredPosition.x, x =>
		{
			Vector2 position = rectTransform.anchoredPosition;
			position.x = x;
			rectTransform.anchoredPosition = position;
		}, to, time);
	}

	private static LTDescr Add(UnityEngine.Object target, Func<float> getter, Action<float> setter, float to, float time)
	{
		if (s_runner == null)
		{
			GameObject runnerObject = new GameObject("~LeanTween");
			UnityEngine.Object.DontDestroyOnLoad(runnerObject);
			s_runner = runnerObject.AddComponent<LeanTweenRunner>();
		}
		LTDescr tween = new LTDescr { target = target, getter = getter, setter = setter, to = to, time = time };
		s_runner.tweens.Add(tween);
		return tween;
	}
}

internal class LeanTweenRunner : MonoBehaviour
{
	internal readonly List<LTDescr> tweens = new List<LTDescr>();

	private void Update()
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			// A tween whose object was destroyed stops without completing.
			if (tween.target == null)
			{
				tweens.Remove(tween);
				continue;
			}
			if (tween.Advance(Time.deltaTime))
			{
				tweens.Remove(tween);
				if (tween.onComplete != null)
				{
					tween.onComplete();
				}
			}
		}
	}
}
