using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// How the game's view fills a screen of another shape: NONE keeps the game's aspect ratio
	/// (letterboxed), FILL_SCREEN stretches it to the whole screen.
	/// </summary>
	public enum StretchMode
	{
		NONE,
		FILL_SCREEN
	}

	/// <summary>
	/// Static front of the Phantom renderer: holds the current GameRenderer, and hands it the
	/// clip rectangle and draw region that the drawing code sets. AddClipRect narrows the current
	/// clip to the part it shares with the new one and RemoveLastClipRectAdded restores the one
	/// before. Rectangles are in normalised screen space (0..1, y down).
	/// </summary>
	public static class DrawUtils
	{
		private static GameRenderer s_gameRenderer;
		private static float s_aspectRatio;
		private static StretchMode s_stretchMode = StretchMode.NONE;
		private static bool s_drawRegionSet;
		private static PhantomRect s_drawRegion = new PhantomRect(0, 0, 1, 1);
		private static bool s_usingClipRect;
		private static PhantomRect s_clipRect = new PhantomRect(0, 0, 1, 1);
		private static readonly Stack<KeyValuePair<bool, PhantomRect>> s_clipRectStack = new Stack<KeyValuePair<bool, PhantomRect>>();

		public static void SetGameRenderer(GameRenderer gameRenderer)
		{
			s_gameRenderer = gameRenderer;
			s_clipRectStack.Clear();
			s_usingClipRect = false;
			s_clipRect = new PhantomRect(0, 0, 1, 1);
			s_drawRegionSet = false;
			s_drawRegion = new PhantomRect(0, 0, 1, 1);
		}

		public static GameRenderer GetGameRenderer()
		{
			return s_gameRenderer;
		}

		/// <summary>
		/// The game's width over its height. Until one is set, the screen's own.
		/// </summary>
		public static float GetAspectRatio()
		{
			if (s_aspectRatio > 0f)
			{
				return s_aspectRatio;
			}
			return (float)Screen.width / (float)Screen.height;
		}

		public static void SetAspectRatio(float aspectRatio)
		{
			s_aspectRatio = aspectRatio;
		}

		public static StretchMode GetStretchMode()
		{
			return s_stretchMode;
		}

		public static void SetStretchMode(StretchMode stretchMode)
		{
			s_stretchMode = stretchMode;
		}

		public static void StartRender()
		{
			if (s_gameRenderer != null)
			{
				s_gameRenderer.StartRender();
			}
		}

		public static void BeginScreenShake(float fShakeDuration, float fShakePct, float fWaitTime)
		{
			if (s_gameRenderer != null)
			{
				s_gameRenderer.BeginScreenShake(fShakeDuration, fShakePct, fWaitTime);
			}
		}

		public static void SetClipRect(PhantomRect r)
		{
			s_usingClipRect = true;
			s_clipRect = r;
			if (s_gameRenderer != null)
			{
				s_gameRenderer.SetClipRect(r);
			}
		}

		public static void UnSetClipRect()
		{
			s_usingClipRect = false;
			s_clipRect = new PhantomRect(0, 0, 1, 1);
			if (s_gameRenderer != null)
			{
				s_gameRenderer.UnSetClipRect();
			}
		}

		public static PhantomRect GetClipRect()
		{
			if (s_gameRenderer != null)
			{
				return s_gameRenderer.GetClipRect();
			}
			return s_clipRect;
		}

		public static bool GetUsingClipRect()
		{
			if (s_gameRenderer != null)
			{
				return s_gameRenderer.GetUsingClipRect();
			}
			return s_usingClipRect;
		}

		/// <summary>
		/// Clips to the part of r inside the current clip (all of r when none is set); the
		/// current one is kept for RemoveLastClipRectAdded.
		/// </summary>
		public static void AddClipRect(PhantomRect r)
		{
			bool bUsing = GetUsingClipRect();
			PhantomRect current = GetClipRect();
			s_clipRectStack.Push(new KeyValuePair<bool, PhantomRect>(bUsing, current));
			SetClipRect(bUsing ? r.ClipToRect(current) : r);
		}

		public static void RemoveLastClipRectAdded()
		{
			if (s_clipRectStack.Count == 0)
			{
				UnSetClipRect();
				return;
			}
			KeyValuePair<bool, PhantomRect> previous = s_clipRectStack.Pop();
			if (previous.Key)
			{
				SetClipRect(previous.Value);
			}
			else
			{
				UnSetClipRect();
			}
		}

		public static void SetDrawRegion(PhantomRect r)
		{
			s_drawRegionSet = true;
			s_drawRegion = r;
			if (s_gameRenderer != null)
			{
				s_gameRenderer.DrawRegion = new Rect(r.x, r.y, r.w, r.h);
			}
		}

		public static void UnSetDrawRegion()
		{
			s_drawRegionSet = false;
			s_drawRegion = new PhantomRect(0, 0, 1, 1);
			if (s_gameRenderer != null)
			{
				s_gameRenderer.DrawRegion = null;
			}
		}

		public static bool IsDrawRegionSet()
		{
			return s_drawRegionSet;
		}

		/// <summary>
		/// The region drawing is mapped into; the whole screen when none is set.
		/// </summary>
		public static PhantomRect GetDrawRegionRect()
		{
			return s_drawRegion;
		}
	}
}
