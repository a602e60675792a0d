// Stand-in for the Unity engine (not the engine's code): an axis-aligned rectangle given by its
// corner (x, y) and its width and height.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Keeps four floats that every property reads or writes directly; == compares them exactly,
	/// with no tolerance unlike Vector2 here, and differs from Equals only on NaN, which Equals
	/// counts as equal to itself.
	/// </summary>
	public struct Rect : IEquatable<Rect>
	{
		private float m_x;
		private float m_y;
		private float m_width;
		private float m_height;

		public Rect(float x, float y, float width, float height)
		{
			m_x = x;
			m_y = y;
			m_width = width;
			m_height = height;
		}

		public Rect(Rect source)
		{
			m_x = source.m_x;
			m_y = source.m_y;
			m_width = source.m_width;
			m_height = source.m_height;
		}

		public float x { get { return m_x; } set { m_x = value; } }
		public float y { get { return m_y; } set { m_y = value; } }
		public float width { get { return m_width; } set { m_width = value; } }
		public float height { get { return m_height; } set { m_height = value; } }

		public Vector2 position
		{
			get { return new Vector2(m_x, m_y); }
			set { m_x = value.x; m_y = value.y; }
		}

		public Vector2 size
		{
			get { return new Vector2(m_width, m_height); }
			set { m_width = value.x; m_height = value.y; }
		}

		// Moving the centre keeps the size.
		public Vector2 center
		{
			get { return new Vector2(m_x + m_width / 2f, m_y + m_height / 2f); }
			set { m_x = value.x - m_width / 2f; m_y = value.y - m_height / 2f; }
		}

		// True when the two share some area; edges that only touch do not count.
		public bool Overlaps(Rect other)
		{
			return other.m_x + other.m_width > m_x && other.m_x < m_x + m_width
				&& other.m_y + other.m_height > m_y && other.m_y < m_y + m_height;
		}

		public static bool operator ==(Rect a, Rect b)
		{
			return a.m_x == b.m_x && a.m_y == b.m_y && a.m_width == b.m_width && a.m_height == b.m_height;
		}

		public static bool operator !=(Rect a, Rect b) { return !(a == b); }

		public bool Equals(Rect other) { return m_x.Equals(other.m_x) && m_y.Equals(other.m_y) && m_width.Equals(other.m_width) && m_height.Equals(other.m_height); }
		public override bool Equals(object other) { return other is Rect && Equals((Rect)other); }
		public override int GetHashCode() { return m_x.GetHashCode() ^ (m_width.GetHashCode() << 2) ^ (m_y.GetHashCode() >> 2) ^ (m_height.GetHashCode() >> 1); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_x, m_y, m_width, m_height);
		}
	}
}
