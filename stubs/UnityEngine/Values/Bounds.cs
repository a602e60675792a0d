// Stand-in for the Unity engine (not the engine's code): an axis-aligned box given by its centre and size.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Bounds : IEquatable<Bounds>
	{
		private Vector3 m_center;
		private Vector3 m_size;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_center = center;
			m_size = size;
		}

		public Vector3 center { get { return m_center; } set { m_center = value; } }
		public Vector3 size { get { return m_size; } set { m_size = value; } }

		public static bool operator ==(Bounds a, Bounds b) { return a.m_center == b.m_center && a.m_size == b.m_size; }
		public static bool operator !=(Bounds a, Bounds b) { return !(a == b); }

		public bool Equals(Bounds other) { return m_center.Equals(other.m_center) && m_size.Equals(other.m_size); }
		public override bool Equals(object other) { return other is Bounds && Equals((Bounds)other); }
		public override int GetHashCode() { return m_center.GetHashCode() ^ (m_size.GetHashCode() << 2); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "Center: {0}, Extents: {1}", m_center, m_size * 0.5f);
		}
	}
}
