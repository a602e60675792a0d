// Stand-in for the Unity engine (not the engine's code): one key of an AnimationCurve, a value at a
// time with the slopes by which the curve enters and leaves it.
namespace UnityEngine
{
	public struct Keyframe
	{
		private float m_time;
		private float m_value;
		private float m_inTangent;
		private float m_outTangent;

		public Keyframe(float time, float value)
		{
			m_time = time;
			m_value = value;
			m_inTangent = 0f;
			m_outTangent = 0f;
		}

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			m_time = time;
			m_value = value;
			m_inTangent = inTangent;
			m_outTangent = outTangent;
		}

		public float time { get { return m_time; } set { m_time = value; } }
		public float value { get { return m_value; } set { m_value = value; } }
		public float inTangent { get { return m_inTangent; } set { m_inTangent = value; } }
		public float outTangent { get { return m_outTangent; } set { m_outTangent = value; } }
	}
}
