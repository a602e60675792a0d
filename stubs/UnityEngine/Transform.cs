// Stand-in for the Unity engine (not the engine's code): the transform tree.
using System.Collections;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();
		N.Vector3 m_LocalPosition = N.Vector3.Zero;
		N.Quaternion m_LocalRotation = N.Quaternion.Identity;
		N.Vector3 m_LocalScale = N.Vector3.One;

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		/// <summary>
		/// Internal in this stub, while Unity's Transform.root is public. As in Unity, it climbs
		/// parents to the topmost transform, which is this transform itself when it has no parent.
		/// </summary>
		internal Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public int childCount
		{
			get { return m_Children.Count; }
		}

		public Transform GetChild(int index)
		{
			// An index out of range throws ArgumentOutOfRangeException from the list here. Unity
			// throws UnityException for a child index out of bounds.
			return m_Children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(m_Children).GetEnumerator();
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == m_Parent)
				return;
			for (Transform t = parent; t != null; t = t.m_Parent)
				if (t == this)
				{
					Debug.LogError("A transform can't be made a child of itself or of its children: " + name);
					return;
				}
			N.Matrix4x4 world = WorldMatrix();
			N.Quaternion worldRotation = WorldRotation();
			bool wasActive = gameObject.activeInHierarchy;
			if (m_Parent != null)
				m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (parent != null)
				parent.m_Children.Add(this);
			if (worldPositionStays)
			{
				N.Matrix4x4 parentWorld = parent == null ? N.Matrix4x4.Identity : parent.WorldMatrix();
				N.Matrix4x4 inverse;
				N.Matrix4x4.Invert(parentWorld, out inverse);
				N.Matrix4x4 local = world * inverse;
				N.Vector3 scale, translation;
				N.Quaternion rotation;
				if (N.Matrix4x4.Decompose(local, out scale, out rotation, out translation))
					m_LocalScale = scale;
				m_LocalPosition = local.Translation;
				m_LocalRotation = N.Quaternion.Normalize(N.Quaternion.Inverse(parent == null ? N.Quaternion.Identity : parent.WorldRotation()) * worldRotation);
			}
			if (wasActive != gameObject.activeInHierarchy)
				EngineHost.ActiveChanged(gameObject, !wasActive);
		}

		// The first child of that name; "a/b" walks down a path.
		public Transform Find(string name)
		{
			Transform current = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in current.m_Children)
					if (child.name == part)
					{
						next = child;
						break;
					}
				if (next == null)
					return null;
				current = next;
			}
			return current;
		}

		public Vector3 localPosition
		{
			get { return ToVector3(m_LocalPosition); }
			set { m_LocalPosition = ToNumerics(value); }
		}

		public Vector3 position
		{
			get { return ToVector3(WorldMatrix().Translation); }
			set
			{
				N.Vector3 world = ToNumerics(value);
				if (m_Parent == null)
					m_LocalPosition = world;
				else
				{
					N.Matrix4x4 inverse;
					N.Matrix4x4.Invert(m_Parent.WorldMatrix(), out inverse);
					m_LocalPosition = N.Vector3.Transform(world, inverse);
				}
			}
		}

		public Quaternion localRotation
		{
			get { return ToQuaternion(m_LocalRotation); }
			set { m_LocalRotation = ToNumerics(value); }
		}

		public Quaternion rotation
		{
			get { return ToQuaternion(WorldRotation()); }
			set
			{
				N.Quaternion world = ToNumerics(value);
				m_LocalRotation = m_Parent == null ? world : N.Quaternion.Inverse(m_Parent.WorldRotation()) * world;
			}
		}

		public Vector3 localScale
		{
			get { return ToVector3(m_LocalScale); }
			set { m_LocalScale = ToNumerics(value); }
		}

		// Turns about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			m_LocalRotation = N.Quaternion.Normalize(m_LocalRotation * FromEuler(new Vector3(xAngle, yAngle, zAngle)));
		}

		internal N.Matrix4x4 WorldMatrix()
		{
			N.Matrix4x4 local = N.Matrix4x4.CreateScale(m_LocalScale) * N.Matrix4x4.CreateFromQuaternion(m_LocalRotation) * N.Matrix4x4.CreateTranslation(m_LocalPosition);
			return m_Parent == null ? local : local * m_Parent.WorldMatrix();
		}

		internal N.Quaternion WorldRotation()
		{
			return m_Parent == null ? m_LocalRotation : m_Parent.WorldRotation() * m_LocalRotation;
		}

		internal void CopyLocalFrom(Transform other)
		{
			m_LocalPosition = other.m_LocalPosition;
			m_LocalRotation = other.m_LocalRotation;
			m_LocalScale = other.m_LocalScale;
		}

		static N.Vector3 ToNumerics(Vector3 v)
		{
			return new N.Vector3(v.x, v.y, v.z);
		}

		static Vector3 ToVector3(N.Vector3 v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		static N.Quaternion ToNumerics(Quaternion q)
		{
			return new N.Quaternion(q.x, q.y, q.z, q.w);
		}

		static Quaternion ToQuaternion(N.Quaternion q)
		{
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}

		// Euler angles in degrees, applied z, then x, then y (the engine's order).
		static N.Quaternion FromEuler(Vector3 e)
		{
			const float toRad = (float)(System.Math.PI / 180.0);
			N.Quaternion qx = N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitX, e.x * toRad);
			N.Quaternion qy = N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitY, e.y * toRad);
			N.Quaternion qz = N.Quaternion.CreateFromAxisAngle(N.Vector3.UnitZ, e.z * toRad);
			return qy * qx * qz;
		}
	}

	// The layout is kept simple: the anchors are one point at the parent's pivot and the pivot is the
	// centre, so anchoredPosition is the local position and the size is sizeDelta.
	public class RectTransform : Transform
	{
		Vector2 m_SizeDelta = new Vector2(100f, 100f);

		public Vector2 anchoredPosition
		{
			get
			{
				Vector3 p = localPosition;
				return new Vector2(p.x, p.y);
			}
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; }
		}

		public Rect rect
		{
			get { return new Rect(-m_SizeDelta.x * 0.5f, -m_SizeDelta.y * 0.5f, m_SizeDelta.x, m_SizeDelta.y); }
		}
	}
}
