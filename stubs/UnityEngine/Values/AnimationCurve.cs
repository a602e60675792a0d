// Stand-in for the Unity engine (not the engine's code): a curve through keyframes, each span between
// two keys a cubic Hermite segment shaped by the keys' tangents.
using System;

namespace UnityEngine
{
	public class AnimationCurve
	{
		private Keyframe[] m_keys;

		public AnimationCurve()
		{
			m_keys = new Keyframe[0];
		}

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }

		// A copy of the keys in time order; setting them sorts a copy.
		public Keyframe[] keys
		{
			get { return (Keyframe[])m_keys.Clone(); }
			set
			{
				m_keys = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
				Array.Sort(m_keys, (a, b) => a.time.CompareTo(b.time));
			}
		}

		public float Evaluate(float time)
		{
			if(m_keys.Length == 0)
			{
				return 0f;
			}
			Keyframe first = m_keys[0];
			Keyframe last = m_keys[m_keys.Length - 1];
			if(m_keys.Length == 1)
			{
				return first.value;
			}

			float span = last.time - first.time;
			if(time < first.time)
			{
				if(preWrapMode != WrapMode.Loop || span <= 0f)
				{
					return first.value;
				}
				time = Wrap(time, first.time, span);
			}
			else if(time > last.time)
			{
				if(postWrapMode != WrapMode.Loop || span <= 0f)
				{
					return last.value;
				}
				time = Wrap(time, first.time, span);
			}

			int i = 1;
			while(i < m_keys.Length - 1 && m_keys[i].time < time)
			{
				i++;
			}
			return Interpolate(m_keys[i - 1], m_keys[i], time);
		}

		private static float Wrap(float time, float start, float span)
		{
			float offset = (time - start) % span;
			if(offset < 0f)
			{
				offset += span;
			}
			return start + offset;
		}

		private static float Interpolate(Keyframe k0, Keyframe k1, float time)
		{
			float dt = k1.time - k0.time;
			if(time >= k1.time)
			{
				return k1.value;
			}
			// An infinite tangent marks a stepped key: the value holds until the next key.
			if(dt <= 0f || float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
			{
				return k0.value;
			}
			float s = (time - k0.time) / dt;
			float s2 = s * s;
			float s3 = s2 * s;
			float h00 = 2f * s3 - 3f * s2 + 1f;
			float h10 = s3 - 2f * s2 + s;
			float h01 = -2f * s3 + 3f * s2;
			float h11 = s3 - s2;
			return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
		}
	}
}
