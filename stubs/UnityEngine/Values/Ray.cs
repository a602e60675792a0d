// Stand-in for the Unity engine (not the engine's code): a half-line from an origin along a direction.
namespace UnityEngine
{
	public struct Ray
	{
		private Vector3 m_origin;
		private Vector3 m_direction;

		// The direction is kept at unit length.
		public Ray(Vector3 origin, Vector3 direction)
		{
			m_origin = origin;
			m_direction = Normalized(direction);
		}

		public Vector3 origin { get { return m_origin; } set { m_origin = value; } }
		public Vector3 direction { get { return m_direction; } set { m_direction = Normalized(value); } }

		private static Vector3 Normalized(Vector3 v)
		{
			float length = (float)System.Math.Sqrt(v.sqrMagnitude);
			return length > 0f ? v / length : Vector3.zero;
		}

		public override string ToString()
		{
			return string.Format("Origin: {0}, Dir: {1}", m_origin, m_direction);
		}
	}
}
