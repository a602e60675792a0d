/*
 * Shows one atlas sprite on a quad scaled to a requested Size. Setting Sprite marks a rebuild,
 * plus a rebatch when the atlas may differ. DoRebuild then fills the mesh from the sprite, or from
 * a 1x1 placeholder when there is none, and reapplies size and pivot. Draw copies the incoming
 * RenderTransform into a private one, flags a rebuild when its scale changes, and grows the scale
 * so the drawn size gains one unit per axis before passing it on.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class PhantomSpriteMeshRenderable : PhantomMeshRenderable
	{
		public PhantomSpriteMeshRenderable()
		{
		}

		public PhantomSpriteAsset Sprite
		{
			get
			{
				return this.m_sprite;
			}
			set
			{
				if (value != this.Sprite)
				{
					if (this.Sprite != null)
					{
						if (value != null)
						{
							// Rebatch is only ORed in, so a pending rebatch is kept and a swap
							// between sprites on the same atlas only rebuilds; going from a sprite
							// to null does not mark a rebatch.
							this.Rebatch |= this.Sprite.Atlas != value.Atlas;
						}
					}
					else if (value != null)
					{
						this.Rebatch = true;
					}
					this.m_sprite = value;
					this.Rebuild = true;
				}
			}
		}

		public Vector2 Size
		{
			get
			{
				return this.m_size;
			}
			set
			{
				if (this.Size != value)
				{
					this.m_size = value;
					// With auto-size on, Size is stored but not applied, and the quad keeps the
					// sprite's own size.
					if (!this.AutoSizeToSprite)
					{
						this.DoUpdateSize();
					}
				}
			}
		}

		public bool AutoSizeToSprite
		{
			get
			{
				// Auto-size counts as off while there is no sprite, whatever the stored flag says.
				return this.m_autoSizeToSprite && !(this.Sprite == null);
			}
			set
			{
				if (value != this.AutoSizeToSprite)
				{
					this.m_autoSizeToSprite = value;
					this.DoUpdateSize();
				}
			}
		}

		protected override Texture2D Texture
		{
			get
			{
				if (this.Sprite != null)
				{
					return this.Sprite.Atlas.Texture;
				}
				return null;
			}
		}

		private RenderTransform RT
		{
			get
			{
				return this.m_rt;
			}
			set
			{
				this.m_rt = value;
			}
		}

		protected override void Reset()
		{
			base.Reset();
			this.Sprite = null;
			this.Size = new Vector2(100f, 100f);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (this.Sprite != null)
			{
				// The sprite asset is destroyed along with this component.
				UnityEngine.Object.Destroy(this.Sprite);
				this.Sprite = null;
			}
		}

		public override void Draw(Vector2? pos, RenderTransform rt)
		{
			// RT is reused on every call. It is reset before each draw and overwritten from rt
			// when one is given.
			this.RT.Reset();
			if (rt != null)
			{
				if (rt.xScale != this.RT.xScale || rt.yScale != this.RT.yScale || rt.globalScale != this.RT.globalScale)
				{
					this.Rebuild = true;
				}
				rt.CopyTo(this.RT);
			}
			if (this.RT.xScale != 0f)
			{
				// The result is s + 1/w, so the scaled width becomes s*w + 1. For example, s = 2
				// and w = 100 give 2 * 201 / 200 = 2.01, a drawn width of 201. A zero Size.x
				// leaves the scale unchanged.
				float newXScale = this.RT.xScale * (this.RT.xScale * this.Size.x + 1f) / (this.RT.xScale * this.Size.x);
				if (this.Size.x != 0f)
				{
					this.RT.xScale = newXScale;
				}
			}
			if (this.RT.yScale != 0f)
			{
				float newYScale = this.RT.yScale * (this.RT.yScale * this.Size.y + 1f) / (this.RT.yScale * this.Size.y);
				if (this.Size.y != 0f)
				{
					this.RT.yScale = newYScale;
				}
			}
			base.Draw(pos, this.RT);
		}

		protected override bool InitilizeMesh()
		{
			// Only a freshly created mesh gets the empty four-vertex quad and initial scale; a
			// mesh copied from an existing filter is kept as it is.
			if (base.InitilizeMesh())
			{
				this.BuildEmptyQuadMesh();
				this.DoUpdateSize();
				return true;
			}
			return false;
		}

		protected virtual void BuildEmptyQuadMesh()
		{
			this.Mesh.vertices = new Vector3[4];
			this.Mesh.uv = new Vector2[4];
			this.Mesh.colors32 = new Color32[4];
			// Two triangles, (0,1,2) and (0,2,3), span four vertices whose positions, UVs and
			// colors stay zero until DoRebuild fills them.
			this.Mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
		}

		protected override void DoRebuild()
		{
			if (this.Sprite != null)
			{
				this.Sprite.Populate(this.Mesh);
			}
			else
			{
				// Without a sprite the quad becomes a 1x1 square centered on the origin with all
				// UVs at zero, so Size scales it directly.
				this.BuildDefaultQuadMesh();
			}
			// Bounds are recalculated, and Rebuild cleared, before size and pivot, because
			// DoUpdatePivot reads Bounds.
			base.DoRebuild();
			this.DoUpdateSize();
			this.DoUpdatePivot();
		}

		protected virtual void BuildDefaultQuadMesh()
		{
			Vector3[] vertices = this.Mesh.vertices;
			Vector2[] uv = this.Mesh.uv;
			vertices[0] = new Vector3(-0.5f, -0.5f, 0f);
			vertices[1] = new Vector3(-0.5f, 0.5f, 0f);
			vertices[2] = new Vector3(0.5f, 0.5f, 0f);
			vertices[3] = new Vector3(0.5f, -0.5f, 0f);
			uv[0] = Vector2.zero;
			uv[1] = Vector2.zero;
			uv[2] = Vector2.zero;
			uv[3] = Vector2.zero;
			this.Mesh.vertices = vertices;
			this.Mesh.uv = uv;
		}

		protected virtual void DoUpdateSize()
		{
			if (this.RenderTransform != null)
			{
				if (!this.AutoSizeToSprite)
				{
					Vector3 vector = new Vector3(1f, 1f, 0f);
					if (this.Sprite != null)
					{
						vector = this.Sprite.Size;
					}
					// The scale maps the sprite's natural size onto Size, so a 50x25 sprite with
					// Size 100x100 gets scale (2, 4). A zero sprite dimension gives infinity or
					// NaN, which collapses the scale to zero.
					Vector3 vector2 = new Vector3(this.Size.x / vector.x, this.Size.y / vector.y, 0f);
					if (float.IsInfinity(vector2.sqrMagnitude) || float.IsNaN(vector2.sqrMagnitude))
					{
						vector2 = Vector3.zero;
					}
					this.RenderTransform.localScale = vector2;
				}
				else
				{
					// With auto-size on, the sprite is shown at its own mesh size.
					this.RenderTransform.localScale = new Vector3(1f, 1f, 0f);
				}
			}
		}

		protected override void DoUpdatePivot()
		{
			Vector2 bounds = this.Bounds;
			Vector3 vector = new Vector3(bounds.x * (0.5f - this.Pivot.x), bounds.y * (this.Pivot.y - 0.5f));
			if (this.Sprite != null)
			{
				// Adds the offset between the center of ExtractRect and the center of the sprite's
				// full Size, with y negated. Example: Size 100x100 with ExtractRect (10, 20, 60,
				// 40) adds (10 - 50 + 30, -20 + 50 - 20) = (-10, 10).
				vector += new Vector3(this.Sprite.ExtractRect.x - this.Sprite.Size.x / 2f + this.Sprite.ExtractRect.width / 2f, -this.Sprite.ExtractRect.y + this.Sprite.Size.y / 2f - this.Sprite.ExtractRect.height / 2f, 0f);
			}
			this.RenderTransform.localPosition = vector;
			this.UpdatePivot = false;
		}

		[SerializeField]
		[HideInInspector]
		private PhantomSpriteAsset m_sprite;

		[SerializeField]
		[HideInInspector]
		private Vector2 m_size;

		[SerializeField]
		[HideInInspector]
		private bool m_autoSizeToSprite;

		/// <summary>
		/// A private RenderTransform that every Draw call fills and passes on, so the caller's
		/// transform is only read.
		/// </summary>
		private RenderTransform m_rt = new RenderTransform();
	}
}
