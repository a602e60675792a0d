/*
 * Draws many textured quads from one texture as a single mesh. Each entry of VertexPoints holds
 * four corner points and the matching entry of Uvs holds their texture coordinates. Assigning
 * either array marks Rebuild, and DoRebuildMesh then writes four vertices and two triangles per
 * quad before the base recalculates bounds. The factory methods turn UV rectangles into corner UVs
 * and, when no center is given, flip the points to y-up and center them on their bounding box.
 * They then place the object with Center, so the quads keep their positions.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomQuadArrayMeshRenderable : PhantomMeshRenderable
	{
		public PhantomQuadArrayMeshRenderable()
		{
		}

		public Vector2[][] VertexPoints
		{
			get
			{
				return this.m_vertexPoints;
			}
			set
			{
				// The comparison is by reference, so editing elements inside the same array does
				// not mark a rebuild; assign a new array or set Rebuild.
				if (value != this.VertexPoints)
				{
					this.m_vertexPoints = value;
					this.Rebuild = true;
				}
			}
		}

		public Vector2[][] Uvs
		{
			get
			{
				return this.m_uvs;
			}
			set
			{
				if (value != this.Uvs)
				{
					this.m_uvs = value;
					this.Rebuild = true;
				}
			}
		}

		public Texture2D CommonTexture
		{
			get
			{
				return this.m_commonTexture;
			}
			set
			{
				if (value != this.CommonTexture)
				{
					this.m_commonTexture = value;
					this.Rebatch = true;
				}
			}
		}

		public Vector2 Center
		{
			get
			{
				return this.m_center;
			}
			set
			{
				this.m_center = value;
				// The local position is always Center plus Offset, keeping the current z; both
				// setters recompute it.
				base.Transform.localPosition = new Vector3(this.Center.x + this.Offset.x, this.Center.y + this.Offset.y, base.Transform.localPosition.z);
			}
		}

		public Vector2 Offset
		{
			get
			{
				return this.m_offset;
			}
			set
			{
				this.m_offset = value;
				base.Transform.localPosition = new Vector3(this.Center.x + this.Offset.x, this.Center.y + this.Offset.y, base.Transform.localPosition.z);
			}
		}

		public Vector2 Scale
		{
			get
			{
				return new Vector2(base.Transform.localScale.x, base.Transform.localScale.y);
			}
			set
			{
				// The z scale is always reset to 1.
				base.Transform.localScale = new Vector3(value.x, value.y, 1f);
			}
		}

		private void DoRebuildMesh()
		{
			// With either array missing, the mesh is left empty.
			if (this.VertexPoints == null || this.Uvs == null)
			{
				this.Mesh.Clear();
				return;
			}
			// Buffers are reallocated only when the quad count changes; otherwise the existing
			// arrays are overwritten in place. Uvs needs at least as many entries as VertexPoints,
			// and each entry needs at least four points, or the indexing throws.
			if (this.Mesh.vertexCount != this.VertexPoints.Length * 4)
			{
				this.Mesh.Clear();
				this.Mesh.vertices = new Vector3[this.VertexPoints.Length * 4];
				this.Mesh.uv = new Vector2[this.VertexPoints.Length * 4];
				this.Mesh.colors32 = new Color32[this.VertexPoints.Length * 4];
				this.Mesh.triangles = new int[this.VertexPoints.Length * 6];
			}
			Vector3[] vertices = this.Mesh.vertices;
			Vector2[] uv = this.Mesh.uv;
			Color32[] colors = this.Mesh.colors32;
			int[] triangles = this.Mesh.triangles;
			for (int i = 0; i < this.VertexPoints.Length; i++)
			{
				Vector2[] quadPoints = this.VertexPoints[i];
				int vertexIndex = i * 4;
				vertices[vertexIndex] = new Vector3(quadPoints[0].x, quadPoints[0].y, 0f);
				vertices[vertexIndex + 1] = new Vector3(quadPoints[1].x, quadPoints[1].y, 0f);
				vertices[vertexIndex + 2] = new Vector3(quadPoints[2].x, quadPoints[2].y, 0f);
				vertices[vertexIndex + 3] = new Vector3(quadPoints[3].x, quadPoints[3].y, 0f);
				Vector2[] quadUvs = this.Uvs[i];
				uv[vertexIndex] = quadUvs[0];
				uv[vertexIndex + 1] = quadUvs[1];
				uv[vertexIndex + 2] = quadUvs[2];
				uv[vertexIndex + 3] = quadUvs[3];
				colors[vertexIndex] = this.Color;
				colors[vertexIndex + 1] = this.Color;
				colors[vertexIndex + 2] = this.Color;
				colors[vertexIndex + 3] = this.Color;
				// Quad i uses vertices 4i..4i+3 and triangle slots 6i..6i+5; quad 2, for example,
				// uses vertices 8..11 and triangles (8,9,10) and (8,10,11).
				int triangleIndex = i * 6;
				triangles[triangleIndex] = vertexIndex;
				triangles[triangleIndex + 1] = vertexIndex + 1;
				triangles[triangleIndex + 2] = vertexIndex + 2;
				triangles[triangleIndex + 3] = vertexIndex;
				triangles[triangleIndex + 4] = vertexIndex + 2;
				triangles[triangleIndex + 5] = vertexIndex + 3;
			}
			this.Mesh.vertices = vertices;
			this.Mesh.uv = uv;
			this.Mesh.colors32 = colors;
			this.Mesh.triangles = triangles;
		}

		protected override Texture2D Texture
		{
			get
			{
				return this.CommonTexture;
			}
		}

		protected override void DoRebuild()
		{
			this.DoRebuildMesh();
			base.DoRebuild();
		}

		/// <summary>
		/// UV rects measure y from the top and are flipped into bottom-up UV space. Example: rect
		/// (0.25, 0.1, 0.5, 0.2) gives u from 0.25 to 0.75 and v from 1 - 0.1 - 0.2 = 0.7 up to
		/// 0.9, with corners ordered bottom-left, top-left, top-right, bottom-right.
		/// </summary>
		public static PhantomQuadArrayMeshRenderable CreateQuadArrayMeshRenderable(string name, Texture2D texture, Vector2[][] quads, Rect[] uvRects, Color32 color, Vector2 screenSize, Vector2? center = null)
		{
			Vector2[][] uvs2 = new Vector2[uvRects.Length][];
			for (int i = 0; i < uvs2.Length; i++)
			{
				Rect rect = uvRects[i];
				uvs2[i] = new Vector2[4];
				uvs2[i][0] = new Vector2(rect.x, 1f - rect.y - rect.height);
				uvs2[i][1] = new Vector2(rect.x, 1f - rect.y);
				uvs2[i][2] = new Vector2(rect.x + rect.width, 1f - rect.y);
				uvs2[i][3] = new Vector2(rect.x + rect.width, 1f - rect.y - rect.height);
			}
			return PhantomQuadArrayMeshRenderable.CreateQuadArrayMeshRenderable(name, texture, quads, uvs2, color, screenSize, center);
		}

		public static PhantomQuadArrayMeshRenderable CreateQuadArrayMeshRenderable(string name, Texture2D texture, Vector2[][] quads, Vector2[][] uvs, Color32 color, Vector2 screenSize, Vector2? center = null)
		{
			if (center == null)
			{
				Vector2 vector;
				// Minimum and maximum start at the float extremes so the first point sets them.
				// After the flip, vector2 tracks minimum x and maximum y, and vector tracks
				// maximum x and minimum y.
				Vector2 vector2 = new Vector2(3.40282347E+38f, -3.40282347E+38f);
				vector = new Vector2(-3.40282347E+38f, 3.40282347E+38f);
				for (int i = 0; i < quads.Length; i++)
				{
					for (int j = 0; j < quads[i].Length; j++)
					{
						// Points are flipped in place, so the caller's arrays change; the flip
						// only happens when no center is passed.
						quads[i][j].Scale(new Vector2(1f, -1f));
						Vector2 vector3 = quads[i][j];
						vector2.x = Mathf.Min(vector2.x, vector3.x);
						vector2.y = Mathf.Max(vector2.y, vector3.y);
						vector.x = Mathf.Max(vector.x, vector3.x);
						vector.y = Mathf.Min(vector.y, vector3.y);
					}
				}
				// The height is minimum y minus maximum y and so is negative, but the center is
				// still the midpoint: x 0..200 and y -100..0 give center (100, -50).
				Rect rect = new Rect(vector2.x, vector2.y, vector.x - vector2.x, vector.y - vector2.y);
				center = new Vector2?(rect.center);
			}
			for (int k = 0; k < quads.Length; k++)
			{
				for (int l = 0; l < quads[k].Length; l++)
				{
					// Every point becomes relative to the center. Because the object is then
					// placed at that center, the quads keep their original positions; this also
					// writes into the caller's arrays.
					quads[k][l] -= center.Value;
				}
			}
			// Creating the GameObject with the component runs Awake, and so Initialize, before any
			// property is set. Setting VertexPoints later marks Rebuild, so the mesh is built at
			// the next LateUpdate.
			GameObject gameObject = new GameObject(name, new Type[] { typeof(PhantomQuadArrayMeshRenderable) });
			PhantomQuadArrayMeshRenderable component = gameObject.GetComponent<PhantomQuadArrayMeshRenderable>();
			component.ScreenSize = screenSize;
			component.Scale = Vector2.one;
			component.Center = center.Value;
			component.transform.localRotation = Quaternion.identity;
			component.Pivot = new Vector2(0.5f, 0.5f);
			component.Color = color;
			component.VertexPoints = quads;
			component.Uvs = uvs;
			component.CommonTexture = texture;
			// The object starts hidden, because Visible false disables the component.
			component.Visible = false;
			return component;
		}

		private Vector2[][] m_vertexPoints;

		private Vector2[][] m_uvs;

		private Texture2D m_commonTexture;

		private Vector2 m_center;

		private Vector2 m_offset;
	}
}
