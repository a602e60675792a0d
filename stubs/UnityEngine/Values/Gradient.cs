// Stand-in for the Unity engine (not the engine's code): a colour ramp over 0..1 made of colour keys
// and alpha keys, each blended linearly between its neighbours.
using System;

namespace UnityEngine
{
	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color col, float time)
		{
			this.color = col;
			this.time = time;
		}
	}

	public struct GradientAlphaKey
	{
		public float alpha;
		public float time;

		public GradientAlphaKey(float alpha, float time)
		{
			this.alpha = alpha;
			this.time = time;
		}
	}

	public class Gradient
	{
		private GradientColorKey[] m_colorKeys;
		private GradientAlphaKey[] m_alphaKeys;

		// A new gradient is opaque white from end to end.
		public Gradient()
		{
			SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) },
				new GradientAlphaKey[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
		}

		/// <summary>
		/// Any number of keys is kept here, while Unity's gradient holds at most eight colour keys
		/// and eight alpha keys.
		/// </summary>
		public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
		{
			m_colorKeys = colorKeys == null ? new GradientColorKey[0] : (GradientColorKey[])colorKeys.Clone();
			m_alphaKeys = alphaKeys == null ? new GradientAlphaKey[0] : (GradientAlphaKey[])alphaKeys.Clone();
			Array.Sort(m_colorKeys, (a, b) => a.time.CompareTo(b.time));
			Array.Sort(m_alphaKeys, (a, b) => a.time.CompareTo(b.time));
		}

		/// <summary>
		/// This always blends linearly between keys, while Unity's gradient also has a fixed mode
		/// that steps from key to key.
		/// </summary>
		public Color Evaluate(float time)
		{
			Color result = Color.white;
			int n = m_colorKeys.Length;
			if(n > 0)
			{
				if(time <= m_colorKeys[0].time)
				{
					result = m_colorKeys[0].color;
				}
				else if(time >= m_colorKeys[n - 1].time)
				{
					result = m_colorKeys[n - 1].color;
				}
				else
				{
					int i = 1;
					while(m_colorKeys[i].time < time)
					{
						i++;
					}
					GradientColorKey k0 = m_colorKeys[i - 1];
					GradientColorKey k1 = m_colorKeys[i];
					float s = (time - k0.time) / (k1.time - k0.time);
					result = k0.color + (k1.color - k0.color) * s;
				}
			}

			result.a = 1f;
			n = m_alphaKeys.Length;
			if(n > 0)
			{
				if(time <= m_alphaKeys[0].time)
				{
					result.a = m_alphaKeys[0].alpha;
				}
				else if(time >= m_alphaKeys[n - 1].time)
				{
					result.a = m_alphaKeys[n - 1].alpha;
				}
				else
				{
					int i = 1;
					while(m_alphaKeys[i].time < time)
					{
						i++;
					}
					GradientAlphaKey k0 = m_alphaKeys[i - 1];
					GradientAlphaKey k1 = m_alphaKeys[i];
					float s = (time - k0.time) / (k1.time - k0.time);
					result.a = k0.alpha + (k1.alpha - k0.alpha) * s;
				}
			}
			return result;
		}
	}
}
