/*
 * Wraps a text mesh renderable so text can be placed, sized, aligned and drawn in the font's own
 * units, which are multiplied by the font's ScreenSize to get renderable units and divided back
 * when read. The constructors create the renderable with a centered pivot and anchor and a white
 * tint, and the setters then change its text, bounds, wrap modes and anchor. Each draw call copies
 * any caller transform into this object, folds in the font's texture scale and the stored tint,
 * and passes itself to the renderable as the transform. OnDestroy destroys the renderable's game
 * object and clears the reference, so it must come last.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation
{
	public class PhantomText : RenderTransform
	{
		/// <summary>
		/// Each alignment value is a distinct single bit, so one horizontal and one vertical value
		/// can be combined with a bitwise OR.
		/// </summary>
		public static int PHANTOM_TEXT_ALIGN_LEFT   = 0x00000001;
		public static int PHANTOM_TEXT_ALIGN_CENTER = 0x00000002;
		public static int PHANTOM_TEXT_ALIGN_RIGHT  = 0x00000004;
		
		public static int PHANTOM_TEXT_ALIGN_TOP    = 0x00000008;
		public static int PHANTOM_TEXT_ALIGN_MIDDLE = 0x00000010;
		public static int PHANTOM_TEXT_ALIGN_BOTTOM = 0x00000020;

		/// <summary>
		/// Builds a hidden renderable with a white tint, line spacing 1 and a centered pivot and
		/// anchor, copying the font's ScreenSize and Font onto it so its sizes match the font.
		/// </summary>
		public PhantomText(PhantomFont font)
		{
			Font = font;

			Renderable = PhantomTextMeshRenderable.Create();
			Renderable.ScreenSize = font.ScreenSize;
			Renderable.Font = font.Font;
			Renderable.Text = string.Empty;
			Renderable.Pivot = new Vector2(0.5f, 0.5f);
			Renderable.Anchor = TextAnchor.MiddleCenter;
			Renderable.Transform.localScale = Vector3.one;
			Renderable.Color = TextColor = new Color(1f, 1f, 1f, 1f);
			Renderable.LineSpacing = 1f;
			Renderable.Visible = false;
		}

		/// <summary>
		/// Same setup as the other constructor, except that the starting visibility comes from
		/// bVisible.
		/// </summary>
		public PhantomText(PhantomFont font, bool bVisible)
		{
			Font = font;

			Renderable = PhantomTextMeshRenderable.Create();
			Renderable.ScreenSize = font.ScreenSize;
			Renderable.Font = font.Font;
			Renderable.Text = string.Empty;
			Renderable.Pivot = new Vector2(0.5f, 0.5f);
			Renderable.Anchor = TextAnchor.MiddleCenter;
			Renderable.Transform.localScale = Vector3.one;
			Renderable.Color = TextColor = new Color(1f, 1f, 1f, 1f);
			Renderable.LineSpacing = 1f;
			Renderable.Visible = bVisible;
		}

		public PhantomTextMeshRenderable Renderable
		{
			get { return m_renderable; }
			private set { m_renderable = value; }
		}

		private PhantomFont Font
		{
			get { return m_font; }
			set { m_font = value; }
		}

		/// <summary>
		/// True maps to Wrap and false to Overflow, so reading returns true only while the mode is
		/// Wrap.
		/// </summary>
		public bool HorizontalWrap
		{
			get { return Renderable.HorizontalMode == HorizontalWrapMode.Wrap; }
			set { Renderable.HorizontalMode = value ? HorizontalWrapMode.Wrap : HorizontalWrapMode.Overflow; }
		}

		/// <summary>
		/// True maps to Truncate and false to Overflow.
		/// </summary>
		public bool VerticleTrucate
		{
			get { return Renderable.VerticalMode == VerticalWrapMode.Truncate; }
	        set { Renderable.VerticalMode = value ? VerticalWrapMode.Truncate: VerticalWrapMode.Overflow; }
		}

		public bool BestFit
		{
			get { return Renderable.BestFit; }
			set { Renderable.BestFit = value; }
		}

		public float LineSpacing
		{
			get { return Renderable.LineSpacing; }
			set { Renderable.LineSpacing = value; }
		}

		public Color TextColor
		{
			get { return m_textColor; }
			set { m_textColor = value; }
		}
		
		public static void DeInitialize() { }

		public static void Initialize() { }
		public static void UpdateAllObjects() { }
		public static void ForceAllRedraw() { }
		
		public void KeepGameObjectBetweenScenes() { }
		public void RemoveFromUpdateList() { }

		/// <summary>
		/// Rebuilds first when a rebuild is pending so that ContentSize reflects the current text,
		/// then converts to font units: a content width of 300 with a ScreenSize.x of 1000 returns
		/// 0.3.
		/// </summary>
		public float GetCurrentTextWidth()
		{
			if(Renderable.Rebuild)
				Renderable.ForceRebuild();
			return Renderable.ContentSize.x / Font.ScreenSize.x;
		}

		/// <summary>
		/// Returns fMax as given, without measuring sStr; subclasses may override it.
		/// </summary>
		public virtual float GetTextWidth(string sStr, float fMax)
		{
			return fMax;
		}

		/// <summary>
		/// Keeps the stored font and the renderable in step, so later coordinate conversions use
		/// the new ScreenSize.
		/// </summary>
		public void SetFont(PhantomFont font)
		{
			Font = font;

			Renderable.Font = font.Font;
			Renderable.ScreenSize = font.ScreenSize;
		}

		public PhantomFont GetFont()
		{
			return Font;
		}
		
		public virtual string GetText()
		{
			return Renderable.Text;
		}

		public virtual void SetText(string text)
		{
			Renderable.Text = text;
		}

		/// <summary>
		/// Unlike SetTextBounds, linewidth is used without ScreenSize scaling, and the height is
		/// the line count times the font's line height, so 3 lines at a line height of 20 give 60.
		/// </summary>
		public virtual void SetTextWrapped(string text, int linewidth, int maxLines)
		{
			Renderable.Text = text;
			Renderable.Size = new Vector2(linewidth, maxLines * Renderable.Font.LineHeight);
		}

		/// <summary>
		/// Only the stored tint changes; it reaches the screen when Draw or DrawWithinWidth
		/// multiplies it into the draw color.
		/// </summary>
		public virtual void SetColor(PhantomColor c)
		{
			TextColor = new Color(c.r, c.g, c.b, c.a);
		}

		public PhantomColor GetColor()
		{
			return new PhantomColor(TextColor.r, TextColor.g, TextColor.b, TextColor.a);
		}

		public virtual void Update() { }
		
		public void SetVisible(bool bVis)
		{
			Renderable.Visible = bVis;
		}

		/// <summary>
		/// Replaces the tint's alpha with fFade and keeps its red, green and blue.
		/// </summary>
		public virtual void SetFadeLevel(float fFade) {
			TextColor = new Color(TextColor.r, TextColor.g, TextColor.b, fFade);
		}

		/// <summary>
		/// Width and height are in font units and are scaled by ScreenSize into renderable units.
		/// </summary>
		public void SetTextBounds(float width, float height, Vector2 pivot)
		{
			Renderable.Size = new Vector2(width * Font.ScreenSize.x, height * Font.ScreenSize.y);
			Renderable.Pivot = pivot;
		}

		public void DrawWithinWidth(float width)
		{
			DrawWithinWidth(width, null);
		}

		/// <summary>
		/// With a transform, its values are copied in, then scaled by the font's texture scale and
		/// tinted by TextColor; without one, the font's scale and the tint are used alone.
		/// </summary>
		public void DrawWithinWidth(float width, RenderTransform transform)
		{
			if(transform != null)
			{
				transform.CopyTo(this);

				xScale *= Font.TextureScale.x;
			    yScale *= Font.TextureScale.y;
				color = new PhantomColor(
		            color.r * TextColor.r,
		            color.g * TextColor.g,
		            color.b * TextColor.b,
		            color.a * TextColor.a);
			}
			else
			{
				xScale = Font.TextureScale.x;
				yScale = Font.TextureScale.y;
				color = new PhantomColor(TextColor.r, TextColor.g, TextColor.b, TextColor.a);
			}

			// The pivot follows the current anchor, so the text stays pinned on its anchored side
			// while it is fitted into the width.
			pivot = GetDrawWithinWidthJustificationPoint();
			usePivot = true;

			// Force the text to fit within the given width.
			Renderable.HorizontalMode = HorizontalWrapMode.Overflow;
			Renderable.VerticalMode = VerticalWrapMode.Overflow;
			Renderable.BestFit = true;
			Renderable.DrawWithinWidth = true;

			// A zero scale means nothing visible would be drawn; the wrap, best-fit and width-fit
			// settings above are already applied to the renderable when this returns.
			if(xScale == 0f || yScale == 0f || globalScale == 0f)
				return;

		       
			// The width is converted from font units, while the height comes straight from the
			// font's tallest character.
			Renderable.Size = new Vector2(width * Renderable.ScreenSize.x, Font.GetMaxCharacterHeight());

			// Draw.
			Renderable.Draw(transform: this);
		}

		/// <summary>
		/// Follows the same transform, scale and tint steps as DrawWithinWidth, but leaves the
		/// pivot, wrap modes and BestFit as they were.
		/// </summary>
		public virtual void Draw(RenderTransform transform = null)
		{
			if(transform != null)
            {
                transform.CopyTo(this);

				xScale *= Font.TextureScale.x;
			    yScale *= Font.TextureScale.y;
	            color = new PhantomColor(
	                color.r * TextColor.r,
	                color.g * TextColor.g,
	                color.b * TextColor.b,
	                color.a * TextColor.a);
			}
			else
			{
				xScale = Font.TextureScale.x;
				yScale = Font.TextureScale.y;
				color = new PhantomColor(TextColor.r, TextColor.g, TextColor.b, TextColor.a);
			}

			// Force draw within width off.
			Renderable.DrawWithinWidth = false;

			// Returns before drawing when the text is scaled to zero size; the width-fit flag is
			// already cleared by then.
			if(xScale == 0f || yScale == 0f || globalScale == 0f)
				return;

			// Draw.
			Renderable.Draw(transform: this);
		}

		public void SetAnchorPosition(PhantomPoint p)
		{
			SetAnchorPosition(p.x, p.y);
		}
		
		/// <summary>
		/// Only x and y are replaced; the existing local z is kept.
		/// </summary>
		public void SetAnchorPosition(float x, float y)
		{
			var p = Renderable.transform.localPosition;

			// Transform from texture to screen space coordinates.
			p.x = x * Font.ScreenSize.x;
			// Texture y grows downward and screen y upward, so y is negated after scaling: y =
			// 0.25 with a ScreenSize.y of 800 gives a local y of -200.
			p.y = y * -Font.ScreenSize.y;

			Renderable.transform.localPosition = p;
		}

		public PhantomPoint GetAnchorPosition()
		{
			var p = Renderable.transform.localPosition;

			// Transform from screen space to texture coordinates.
			p.x /= Font.ScreenSize.x;
			// Inverts SetAnchorPosition, so a local y of -200 with a ScreenSize.y of 800 reads
			// back as 0.25.
			p.y /= -Font.ScreenSize.y;

			return new PhantomPoint(p.x, p.y);
		}

		/// <summary>
		/// Moves the anchor to the left column and keeps its row; middle-row anchors reach the
		/// default and become MiddleLeft.
		/// </summary>
		public void SetLeftAligned()
		{
			var anchor = Renderable.Anchor;

			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.UpperCenter:
				case TextAnchor.UpperRight:
					anchor = TextAnchor.UpperLeft;
					break;
				case TextAnchor.LowerLeft:
				case TextAnchor.LowerCenter:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.LowerLeft;
					break;
				default:
					anchor = TextAnchor.MiddleLeft;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Same row-keeping remap as SetLeftAligned, into the center column.
		/// </summary>
		public void SetCenterAligned()
		{
			var anchor = Renderable.Anchor;

			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.UpperCenter:
				case TextAnchor.UpperRight:
					anchor = TextAnchor.UpperCenter;
					break;
				case TextAnchor.LowerLeft:
				case TextAnchor.LowerCenter:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.LowerCenter;
					break;
				default:
					anchor = TextAnchor.MiddleCenter;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Same row-keeping remap as SetLeftAligned, into the right column.
		/// </summary>
		public void SetRightAligned()
		{
			var anchor = Renderable.Anchor;

			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.UpperCenter:
				case TextAnchor.UpperRight:
					anchor = TextAnchor.UpperRight;
					break;
				case TextAnchor.LowerLeft:
				case TextAnchor.LowerCenter:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.LowerRight;
					break;
				default:
					anchor = TextAnchor.MiddleRight;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Moves the anchor to the top row and keeps its column; center-column anchors reach the
		/// default and become UpperCenter.
		/// </summary>
		public void SetTopAligned()
		{
			var anchor = Renderable.Anchor;
			
			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.MiddleLeft:
				case TextAnchor.LowerLeft:
					anchor = TextAnchor.UpperLeft;
					break;
				case TextAnchor.UpperRight:
				case TextAnchor.MiddleRight:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.UpperRight;
					break;
				default:
					anchor = TextAnchor.UpperCenter;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Same column-keeping remap as SetTopAligned, into the middle row.
		/// </summary>
		public void SetMiddleAligned()
		{
			var anchor = Renderable.Anchor;
			
			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.MiddleLeft:
				case TextAnchor.LowerLeft:
					anchor = TextAnchor.MiddleLeft;
					break;
				case TextAnchor.UpperRight:
				case TextAnchor.MiddleRight:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.MiddleRight;
					break;
				default:
					anchor = TextAnchor.MiddleCenter;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Same column-keeping remap as SetTopAligned, into the bottom row.
		/// </summary>
		public void SetBottomAligned()
		{
			var anchor = Renderable.Anchor;

			switch(Renderable.Anchor)
			{
				case TextAnchor.UpperLeft:
				case TextAnchor.MiddleLeft:
				case TextAnchor.LowerLeft:
					anchor = TextAnchor.LowerLeft;
					break;
				case TextAnchor.UpperRight:
				case TextAnchor.MiddleRight:
				case TextAnchor.LowerRight:
					anchor = TextAnchor.LowerRight;
					break;
				default:
					anchor = TextAnchor.LowerCenter;
					break;
			}

			Renderable.Anchor = anchor;
		}

		/// <summary>
		/// Afterwards Renderable is null, so any member that reads it throws a
		/// NullReferenceException; a second call does nothing.
		/// </summary>
		public void OnDestroy()
		{
			if(Renderable != null)
			{
				UnityEngine.Object.Destroy(Renderable.GameObject);
				Renderable = null;
			}
		}

		/// <summary>
		/// Changes only the width, converted from font units, and keeps the current height.
		/// </summary>
		public void SetMaxTextWidth(float fVal)
		{
			Renderable.Size = new Vector2(fVal * Font.ScreenSize.x, Renderable.Size.y);
		}

		// Works out the justification point best suited for drawing within a width.
		private PhantomPoint GetDrawWithinWidthJustificationPoint()
		{
			// Pivot y is 0 for upper anchors and 1 for lower ones, matching the downward texture y
			// used in SetAnchorPosition; any anchor not listed gets the centered pivot.
			switch(Renderable.Anchor)
			{
				case TextAnchor.LowerCenter:
					return new PhantomPoint(0.5f, 1f);
				default:
				case TextAnchor.MiddleCenter:
					return new PhantomPoint(0.5f, 0.5f);
				case TextAnchor.UpperCenter:
					return new PhantomPoint(0.5f, 0f);
				case TextAnchor.LowerRight:
					return new PhantomPoint(1f, 1f);
				case TextAnchor.MiddleRight:
					return new PhantomPoint(1f, 0.5f);
				case TextAnchor.UpperRight:
					return new PhantomPoint(1f, 0f);
				case TextAnchor.LowerLeft:
					return new PhantomPoint(0f, 1f);
				case TextAnchor.MiddleLeft:
					return new PhantomPoint(0f, 0.5f);
				case TextAnchor.UpperLeft:
					return new PhantomPoint(0f, 0f);
			}
		}

		//-- fields --//
		private PhantomTextMeshRenderable m_renderable;
		private PhantomFont m_font;
		/// <summary>
		/// After construction this tint is kept apart from the renderable's own Color and is
		/// multiplied into the draw color on each draw.
		/// </summary>
		private Color m_textColor;
	}

}
