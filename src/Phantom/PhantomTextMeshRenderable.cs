using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Mesh renderable for a line or block of text in a PhantomFontAsset: one quad per glyph,
	/// laid out by the font's ProcessText inside Size (a zero axis is unbounded) and placed by
	/// Anchor. With BestFit the glyphs shrink until the text fits Size. Setters only raise the
	/// dirty flags; the mesh is rebuilt in LateUpdate or by ForceRebuild.
	/// </summary>
	public class PhantomTextMeshRenderable : PhantomMeshRenderable
	{
		public PhantomTextMeshRenderable()
		{
		}

		protected override Texture2D Texture
		{
			get
			{
				if (this.Font != null)
				{
					return this.Font.Texture;
				}
				return null;
			}
		}

		public PhantomFontAsset Font
		{
			get
			{
				return this.m_font;
			}
			set
			{
				if (value != this.m_font)
				{
					// Another font means another texture, so another material.
					this.Rebatch |= this.Texture != (value != null ? value.Texture : null);
					this.m_font = value;
					this.Rebuild = true;
				}
			}
		}

		public string Text
		{
			get
			{
				return this.m_text;
			}
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (value != this.m_text)
				{
					this.m_text = value;
					this.Rebuild = true;
				}
			}
		}

		public TextAnchor Anchor
		{
			get
			{
				return this.m_anchor;
			}
			set
			{
				if (value != this.m_anchor)
				{
					this.m_anchor = value;
					this.Rebuild = true;
				}
			}
		}

		public float LineSpacing
		{
			get
			{
				return this.m_lineSpacing;
			}
			set
			{
				if (value != this.m_lineSpacing)
				{
					this.m_lineSpacing = value;
					this.Rebuild = true;
				}
			}
		}

		public HorizontalWrapMode HorizontalMode
		{
			get
			{
				return this.m_horizontalMode;
			}
			set
			{
				if (value != this.m_horizontalMode)
				{
					this.m_horizontalMode = value;
					this.Rebuild = true;
				}
			}
		}

		public VerticalWrapMode VerticalMode
		{
			get
			{
				return this.m_verticalMode;
			}
			set
			{
				if (value != this.m_verticalMode)
				{
					this.m_verticalMode = value;
					this.Rebuild = true;
				}
			}
		}

		public bool BestFit
		{
			get
			{
				return this.m_bestFit;
			}
			set
			{
				if (value != this.m_bestFit)
				{
					this.m_bestFit = value;
					this.Rebuild = true;
				}
			}
		}

		/// <summary>
		/// While set, the text is fitted to the width of Size only; its height does not limit it.
		/// </summary>
		public bool DrawWithinWidth
		{
			get
			{
				return this.m_drawWithinWidth;
			}
			set
			{
				if (value != this.m_drawWithinWidth)
				{
					this.m_drawWithinWidth = value;
					this.Rebuild = true;
				}
			}
		}

		/// <summary>
		/// The box the text is laid out in, in screen units. Zero on an axis leaves it unbounded.
		/// </summary>
		public Vector2 Size
		{
			get
			{
				return this.m_size;
			}
			set
			{
				if (value != this.m_size)
				{
					this.m_size = value;
					this.Rebuild = true;
				}
			}
		}

		/// <summary>
		/// The laid-out text's size after the last rebuild, best-fit scale included.
		/// </summary>
		public Vector2 ContentSize
		{
			get
			{
				return this.m_contentSize;
			}
		}

		/// <summary>
		/// The pivot is taken on the layout box, not on the glyphs' own bounds, so anchored text
		/// stays put whatever its content.
		/// </summary>
		public override Vector2 Bounds
		{
			get
			{
				return this.LayoutBounds;
			}
		}

		private Vector2 LayoutBounds
		{
			get
			{
				Vector2 bounds = this.m_contentSize;
				if (this.m_size.x > 0f)
				{
					bounds.x = this.m_size.x;
				}
				if (this.m_size.y > 0f && !this.m_drawWithinWidth)
				{
					bounds.y = this.m_size.y;
				}
				return bounds;
			}
		}

		public void Draw(RenderTransform transform)
		{
			this.Draw(null, transform);
		}

		public void ForceRebuild()
		{
			if (this.Mesh == null)
			{
				return;
			}
			this.DoRebuild();
			this.DoUpdateMeshColor();
		}

		protected override void Reset()
		{
			base.Reset();
			this.Text = string.Empty;
			this.Anchor = TextAnchor.MiddleCenter;
			this.LineSpacing = 1f;
		}

		protected override void DoRebuild()
		{
			List<Vector3> vertices = new List<Vector3>();
			List<Vector2> uvs = new List<Vector2>();
			List<int> triangles = new List<int>();
			this.m_contentSize = Vector2.zero;

			if (this.Font != null && !string.IsNullOrEmpty(this.Text))
			{
				Vector2 layoutSize = this.m_size;
				if (this.m_drawWithinWidth)
				{
					layoutSize.y = 0f;
				}
				PhantomFontAsset.TextGlyphModel model = this.Font.ProcessText(this.Text, layoutSize, this.LineSpacing, this.HorizontalMode, this.VerticalMode);

				float fit = 1f;
				if (this.BestFit)
				{
					// Shrinks only: e.g. content 400 wide in a box 200 wide draws at half size.
					if (layoutSize.x > 0f && model.ContentSize.x > layoutSize.x)
					{
						fit = Mathf.Min(fit, layoutSize.x / model.ContentSize.x);
					}
					if (layoutSize.y > 0f && model.ContentSize.y > layoutSize.y)
					{
						fit = Mathf.Min(fit, layoutSize.y / model.ContentSize.y);
					}
				}
				Vector2 scale = new Vector2(fit, fit);
				this.m_contentSize = new Vector2(model.ContentSize.x * fit, model.ContentSize.y * fit);

				Vector2 bounds = this.LayoutBounds;
				Texture2D texture = this.Font.Texture;
				for (int line = 0; line < model.Lines.Length; line++)
				{
					Vector2 pen = model.GetLineStartPosition(bounds, line, this.Anchor, scale);
					foreach (PhantomFontAsset.Glyph glyph in model.Lines[line].Glyphs)
					{
						if (glyph.Size.x > 0f && glyph.Size.y > 0f && glyph.Character != ' ')
						{
							float left = pen.x + glyph.Offset.x * scale.x;
							float top = pen.y + glyph.Offset.y * scale.y;
							float right = left + glyph.Size.x * scale.x;
							float bottom = top - glyph.Size.y * scale.y;
							this.AddGlyphQuad(vertices, uvs, triangles, left, top, right, bottom, glyph, texture);
						}
						pen.x += (glyph.Advance - this.Font.Overlap.x) * scale.x;
					}
				}
			}

			this.Mesh.triangles = new int[0];
			this.Mesh.vertices = vertices.ToArray();
			this.Mesh.uv = uvs.ToArray();
			this.Mesh.colors32 = new Color32[vertices.Count];
			this.Mesh.triangles = triangles.ToArray();
			base.DoRebuild();
			this.UpdateMeshColor = true;
		}

		private void AddGlyphQuad(List<Vector3> vertices, List<Vector2> uvs, List<int> triangles, float left, float top, float right, float bottom, PhantomFontAsset.Glyph glyph, Texture2D texture)
		{
			int first = vertices.Count;
			vertices.Add(new Vector3(left, bottom, 0f));
			vertices.Add(new Vector3(left, top, 0f));
			vertices.Add(new Vector3(right, top, 0f));
			vertices.Add(new Vector3(right, bottom, 0f));

			// Glyph UVs count from the texture's top-left; the mesh's from its bottom-left.
			Rect uv = glyph.GetTextureUV(texture);
			Vector2 topLeft = new Vector2(uv.x, 1f - uv.y);
			Vector2 topRight = new Vector2(uv.x + uv.width, 1f - uv.y);
			Vector2 bottomLeft = new Vector2(uv.x, 1f - uv.y - uv.height);
			Vector2 bottomRight = new Vector2(uv.x + uv.width, 1f - uv.y - uv.height);
			if (glyph.Rotated)
			{
				// A rotated glyph lies a quarter turn clockwise in the atlas.
				uvs.Add(bottomRight);
				uvs.Add(bottomLeft);
				uvs.Add(topLeft);
				uvs.Add(topRight);
			}
			else
			{
				uvs.Add(bottomLeft);
				uvs.Add(topLeft);
				uvs.Add(topRight);
				uvs.Add(bottomRight);
			}

			triangles.Add(first);
			triangles.Add(first + 1);
			triangles.Add(first + 2);
			triangles.Add(first);
			triangles.Add(first + 2);
			triangles.Add(first + 3);
		}

		public static PhantomTextMeshRenderable Create()
		{
			GameObject gameObject = new GameObject("PhantomText");
			return gameObject.AddComponent<PhantomTextMeshRenderable>();
		}

		[SerializeField]
		[HideInInspector]
		private PhantomFontAsset m_font;

		[SerializeField]
		[HideInInspector]
		private string m_text = string.Empty;

		[SerializeField]
		[HideInInspector]
		private TextAnchor m_anchor = TextAnchor.MiddleCenter;

		[SerializeField]
		[HideInInspector]
		private float m_lineSpacing = 1f;

		[SerializeField]
		[HideInInspector]
		private HorizontalWrapMode m_horizontalMode = HorizontalWrapMode.Wrap;

		[SerializeField]
		[HideInInspector]
		private VerticalWrapMode m_verticalMode = VerticalWrapMode.Truncate;

		[SerializeField]
		[HideInInspector]
		private bool m_bestFit;

		[SerializeField]
		[HideInInspector]
		private Vector2 m_size;

		private bool m_drawWithinWidth;

		private Vector2 m_contentSize;
	}
}
