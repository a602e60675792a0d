// Stand-in for the Unity engine (not the engine's code): meshes and the components that carry and
// show them. A mesh holds its vertex data; as in the engine, reading an array gives a copy.
using System;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		private Vector3[] m_vertices = new Vector3[0];
		private Vector2[] m_uv = new Vector2[0];
		private Color32[] m_colors32 = new Color32[0];
		private int[] m_triangles = new int[0];
		private Bounds m_bounds;
		private bool m_dynamic;

		public Vector3[] vertices { get { return Copy(m_vertices); } set { m_vertices = Copy(value); } }
		public Vector2[] uv { get { return Copy(m_uv); } set { m_uv = Copy(value); } }
		public Color32[] colors32 { get { return Copy(m_colors32); } set { m_colors32 = Copy(value); } }
		public int[] triangles { get { return Copy(m_triangles); } set { m_triangles = Copy(value); } }
		public int vertexCount { get { return m_vertices.Length; } }
		public Bounds bounds { get { return m_bounds; } }

		private static T[] Copy<T>(T[] source)
		{
			return source == null ? new T[0] : (T[])source.Clone();
		}

		public void Clear()
		{
			m_vertices = new Vector3[0];
			m_uv = new Vector2[0];
			m_colors32 = new Color32[0];
			m_triangles = new int[0];
			m_bounds = new Bounds();
		}

		// A hint that the mesh changes often; it only matters to a graphics card.
		public void MarkDynamic()
		{
			m_dynamic = true;
		}

		// The bounds enclose all the vertices.
		public void RecalculateBounds()
		{
			if (m_vertices.Length == 0)
			{
				m_bounds = new Bounds();
				return;
			}
			Vector3 min = m_vertices[0];
			Vector3 max = m_vertices[0];
			foreach (Vector3 v in m_vertices)
			{
				min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
				max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
			}
			m_bounds = new Bounds((min + max) * 0.5f, max - min);
		}
	}

	public class MeshFilter : Component
	{
		private Mesh m_sharedMesh;

		public Mesh sharedMesh { get { return m_sharedMesh; } set { m_sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		private bool m_enabled = true;
		private Material m_sharedMaterial;

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		public Material sharedMaterial { get { return m_sharedMaterial; } set { m_sharedMaterial = value; } }
	}

	public class MeshRenderer : Renderer
	{
	}
}
