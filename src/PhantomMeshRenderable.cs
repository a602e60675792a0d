/*
 * Keeps a mesh-drawn child object under a renderable and applies pending visual changes to it once
 * per frame. Setters for color, shader, pivot and rebuild only raise dirty flags. LateUpdate then
 * runs DoRebuild, DoRebatch, DoUpdateMeshColor and DoUpdatePivot in that order for whichever flags
 * are set, and the base versions of these clear their own flag. Initialize finds or creates a
 * child named "RenderObject" with a MeshFilter and MeshRenderer, gives it a dynamic mesh held by
 * this component, and applies every update once. Draw and PostDraw copy color, pivot and the
 * additive-shader choice from a RenderTransform, so drawing feeds the next LateUpdate.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public abstract class PhantomMeshRenderable : PhantomRenderable
	{
		protected PhantomMeshRenderable()
		{
		}

		/// <summary>
		/// Texture supplied by each subclass; DoRebatch passes it with Color and Shader to the
		/// material manager to pick the shared material.
		/// </summary>
		protected abstract Texture2D Texture { get; }

		protected GameObject RenderGameObject
		{
			get
			{
				return this.m_renderGameObject;
			}
			private set
			{
				this.m_renderGameObject = value;
			}
		}

		protected Transform RenderTransform
		{
			get
			{
				return this.m_renderTransform;
			}
			private set
			{
				this.m_renderTransform = value;
			}
		}

		public MeshRenderer Renderer
		{
			get
			{
				return this.m_renderer;
			}
			private set
			{
				this.m_renderer = value;
			}
		}

		protected MeshFilter MeshFilter
		{
			get
			{
				return this.m_meshFilter;
			}
			private set
			{
				this.m_meshFilter = value;
			}
		}

		public Mesh Mesh
		{
			get
			{
				return this.m_mesh;
			}
			private set
			{
				this.m_mesh = value;
			}
		}

		public Shader Shader
		{
			get
			{
				return this.m_shader;
			}
			set
			{
				// Only a real change marks Rebatch, so DoUpdateRenderTransform assigning the same
				// shader on every draw does not force a new material lookup.
				if (this.Shader != value)
				{
					this.m_shader = value;
					this.Rebatch = true;
				}
			}
		}

		public virtual Color32 Color
		{
			get
			{
				return this.m_color;
			}
			set
			{
				// A change in any channel sets Rebatch, because DoRebatch keys the material on
				// Color, and UpdateMeshColor, so the vertex colors are rewritten.
				if (value.r != this.Color.r || value.g != this.Color.g || value.b != this.Color.b || value.a != this.Color.a)
				{
					this.Rebatch = true;
					this.m_color = value;
					this.UpdateMeshColor = true;
				}
			}
		}

		public Vector2 Pivot
		{
			get
			{
				return this.m_pivot;
			}
			set
			{
				// Each axis is clamped to 0..1, so (1.4, -0.2) is stored as (1, 0); DoUpdatePivot
				// uses it as a fraction of the mesh bounds.
				Vector2 vector = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y));
				if (vector != this.Pivot)
				{
					this.m_pivot = vector;
					this.UpdatePivot = true;
				}
			}
		}

		public virtual Vector2 Bounds
		{
			get
			{
				// Before a mesh exists the size is zero; otherwise it is the mesh bounds size with
				// depth dropped.
				if (this.Mesh == null)
				{
					return Vector2.zero;
				}
				return this.Mesh.bounds.size;
			}
		}

		public bool Rebuild
		{
			get
			{
				return this.m_rebuild;
			}
			set
			{
				if (value != this.Rebuild)
				{
					this.m_rebuild = value;
					// Raising Rebuild also marks the pivot dirty, since a rebuild can change the
					// bounds the pivot offset is computed from; lowering it leaves UpdatePivot
					// alone.
					this.UpdatePivot |= value;
				}
			}
		}

		protected bool Rebatch
		{
			get
			{
				return this.m_rebatch;
			}
			set
			{
				if (this.Rebatch != value)
				{
					this.m_rebatch = value;
				}
			}
		}

		protected bool UpdateMeshColor
		{
			get
			{
				return this.m_updateMeshColor;
			}
			set
			{
				if (value != this.UpdateMeshColor)
				{
					this.m_updateMeshColor = value;
				}
			}
		}

		protected bool UpdatePivot
		{
			get
			{
				return this.m_updatePivot;
			}
			set
			{
				if (value != this.m_updatePivot)
				{
					this.m_updatePivot = value;
				}
			}
		}

		public override void Draw(Vector2? pos = null, RenderTransform rt = null)
		{
			// The renderer gets the draw first; the transform's values are copied afterwards and
			// take effect at the next LateUpdate.
			base.Draw(pos, rt);
			this.DoUpdateRenderTransform(rt);
		}

		public override void PostDraw(Vector2? pos, RenderTransform rt, PhantomRect? newClipRect)
		{
			base.PostDraw(pos, rt, newClipRect);
			this.DoUpdateRenderTransform(rt);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (this.Renderer != null)
			{
				this.Renderer.enabled = true;
			}
		}

		protected virtual void LateUpdate()
		{
			// Order matters: DoRebuild recalculates bounds before DoUpdatePivot reads them, and
			// colors are written after a rebuild may have replaced the vertex colors.
			if (this.Rebuild)
			{
				this.DoRebuild();
			}
			if (this.Rebatch)
			{
				this.DoRebatch();
			}
			if (this.UpdateMeshColor)
			{
				this.DoUpdateMeshColor();
			}
			if (this.UpdatePivot)
			{
				this.DoUpdatePivot();
			}
		}

		protected override void OnDisable()
		{
			// `this != null` uses Unity's object comparison, which is false once the component has
			// been destroyed.
			if (this != null && this.Renderer != null)
			{
				this.Renderer.enabled = false;
			}
		}

		protected virtual void OnDestroy()
		{
			// The mesh and the render child are held by this component, so both are destroyed with
			// it.
			UnityEngine.Object.Destroy(this.Mesh);
			UnityEngine.Object.Destroy(this.RenderGameObject);
			this.Mesh = null;
			this.RenderGameObject = null;
		}

		protected override void Reset()
		{
			base.Reset();
			this.Color = new Color(1f, 1f, 1f, 1f);
			this.Pivot = new Vector2(0.5f, 0.5f);
		}

		protected override void Initialize()
		{
			base.Initialize();
			// An existing child named RenderObject, for example one saved in a scene, is reused
			// along with its components; otherwise one is built at unit scale under this
			// transform.
			this.RenderTransform = base.Transform.Find("RenderObject");
			if (this.RenderTransform == null)
			{
				this.RenderGameObject = new GameObject("RenderObject");
				this.RenderTransform = this.RenderGameObject.transform;
				this.RenderTransform.parent = base.Transform;
				this.RenderTransform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
				this.MeshFilter = this.RenderGameObject.AddComponent<MeshFilter>();
				this.Renderer = this.RenderGameObject.AddComponent<MeshRenderer>();
			}
			else
			{
				this.RenderGameObject = this.RenderTransform.gameObject;
				this.MeshFilter = this.RenderGameObject.GetComponent<MeshFilter>();
				this.Renderer = this.RenderGameObject.GetComponent<MeshRenderer>();
			}
			// Only a freshly made empty mesh is rebuilt and colored here; a mesh copied from an
			// existing filter keeps its geometry and colors. Material and pivot are applied in
			// both cases.
			if (this.InitilizeMesh())
			{
				this.DoRebuild();
				this.DoUpdateMeshColor();
			}
			this.DoRebatch();
			this.DoUpdatePivot();
		}

		/// <summary>
		/// Gives this component its own dynamic mesh. Returns true when the filter had no mesh and
		/// a new empty one was attached, false when the filter's shared mesh was copied (vertices,
		/// uv, colors, triangles) so later edits do not touch that shared mesh. A mesh made earlier
		/// is destroyed first.
		/// </summary>
		protected virtual bool InitilizeMesh()
		{
			if (this.Mesh != null)
			{
				UnityEngine.Object.Destroy(this.Mesh);
				this.Mesh = null;
			}
			if (this.MeshFilter.sharedMesh == null)
			{
				this.Mesh = new Mesh();
				this.Mesh.MarkDynamic();
				this.MeshFilter.sharedMesh = this.Mesh;
				return true;
			}
			Mesh mesh = new Mesh();
			mesh.MarkDynamic();
			mesh.vertices = this.MeshFilter.sharedMesh.vertices;
			mesh.uv = this.MeshFilter.sharedMesh.uv;
			mesh.colors32 = this.MeshFilter.sharedMesh.colors32;
			mesh.triangles = this.MeshFilter.sharedMesh.triangles;
			this.Mesh = mesh;
			this.MeshFilter.sharedMesh = this.Mesh;
			return false;
		}

		protected virtual void DoRebuild()
		{
			this.Mesh.RecalculateBounds();
			this.Rebuild = false;
		}

		protected virtual void DoRebatch()
		{
			// The manager is indexed by texture, color and shader; a null shader is passed through
			// when no additive shader is set.
			this.Renderer.sharedMaterial = PhantomMaterialManager.Instance[this.Texture, this.Color, this.Shader];
			this.Rebatch = false;
		}

		protected virtual void DoUpdateMeshColor()
		{
			// Every existing vertex gets the same color; on an empty mesh the loop does nothing.
			Color32[] colors = this.Mesh.colors32;
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i] = this.Color;
			}
			this.Mesh.colors32 = colors;
			this.UpdateMeshColor = false;
		}

		protected virtual void DoUpdatePivot()
		{
			Vector2 bounds = this.Bounds;
			// Offsets the render child by the pivot's distance from the center, with y in the
			// opposite direction to x. Example: bounds (100, 50) and pivot (0, 1) give (100 * 0.5,
			// 50 * 0.5) = (50, 25); pivot (0.5, 0.5) gives no offset.
			this.RenderTransform.localPosition = new UnityEngine.Vector3(bounds.x * (0.5f - this.Pivot.x), bounds.y * (this.Pivot.y - 0.5f));
			this.UpdatePivot = false;
		}

		protected void DoUpdateRenderTransform(RenderTransform rt)
		{
			if (rt == null)
			{
				return;
			}
			// RenderTransform colors are 0..1 floats scaled to bytes, and the cast truncates: 1.0
			// gives 255, 0.5 gives 127.
			this.Color = new Color32((byte)(rt.color.r * 255f), (byte)(rt.color.g * 255f), (byte)(rt.color.b * 255f), (byte)(rt.color.a * 255f));
			if (rt.usePivot)
			{
				this.Pivot = new Vector2(rt.pivot.x, rt.pivot.y);
			}
			// Non-additive draws set the shader back to null; additive ones use the manager's
			// additive vertex-color transparent shader.
			this.Shader = ((!rt.bAdditive) ? null : PhantomMaterialManager.Instance.TextureAdditiveVertexColorTransparent);
		}

		private GameObject m_renderGameObject;

		private Transform m_renderTransform;

		private MeshRenderer m_renderer;

		private MeshFilter m_meshFilter;

		private Mesh m_mesh;

		/// <summary>
		/// Shader, color and pivot are serialized but hidden from the inspector, so they persist
		/// with the object; the mesh and component references are rebuilt by Initialize instead.
		/// </summary>
		[SerializeField]
		[HideInInspector]
		private Shader m_shader;

		[SerializeField]
		[HideInInspector]
		private Color32 m_color;

		[SerializeField]
		[HideInInspector]
		private Vector2 m_pivot = new Vector2(0.5f, 0.5f);

		private bool m_rebuild;

		private bool m_rebatch;

		private bool m_updateMeshColor;

		private bool m_updatePivot;
	}
}
