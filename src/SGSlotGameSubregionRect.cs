/*
 * Holds one normalized rectangle per supported aspect ratio, set in the Unity inspector, and each
 * defaults to the full area (0, 0, 1, 1). Current reads the aspect ratio from the SGUtils
 * singleton and picks the matching rectangle, falling back to the full area for any ratio not
 * listed. Lerp blends the current rectangles of two regions.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation
{
	[Serializable()]
	public class SGSlotGameSubregionRect 
	{
		[SerializeField()]
		private Rect		m_aspect16by9		= new Rect(0.0f, 0.0f, 1.0f, 1.0f);
		[SerializeField()]
		private Rect		m_aspect16by10		= new Rect(0.0f, 0.0f, 1.0f, 1.0f);
		[SerializeField()]
		private Rect		m_aspect3by2		= new Rect(0.0f, 0.0f, 1.0f, 1.0f);
		[SerializeField()]
		private Rect		m_aspect4by3		= new Rect(0.0f, 0.0f, 1.0f, 1.0f);
		[SerializeField()]
		private Rect		m_aspect5by4		= new Rect(0.0f, 0.0f, 1.0f, 1.0f);

		protected Rect Aspect16by9
		{
			get { return m_aspect16by9; }
		}
		protected Rect Aspect16by10
		{
			get { return m_aspect16by10; }
		}
		protected Rect Aspect3by2
		{
			get { return m_aspect3by2; }
		}
		protected Rect Aspect4by3
		{
			get { return m_aspect4by3; }
		}
		protected Rect Aspect5by4
		{
			get { return m_aspect5by4; }
		}
		public PhantomRect Current {
			get {
				Rect baseRect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
				switch (SGSingleton<SGUtils>.Instance.CurrentAspectRatio) {
				case SGAspectRatio.ASPECT_16by9:
					baseRect = Aspect16by9;
					break;
				case SGAspectRatio.ASPECT_16by10:
					baseRect = Aspect16by10;
					break;
				case SGAspectRatio.ASPECT_3by2:
					baseRect = Aspect3by2;
					break;
				case SGAspectRatio.ASPECT_4by3:
					baseRect = Aspect4by3;
					break;
				case SGAspectRatio.ASPECT_5by4:
					baseRect = Aspect5by4;
					break;
				}
				return new PhantomRect (baseRect.x, baseRect.y, baseRect.width, baseRect.height);
			}
		}

		/// <summary>
		/// Interpolates each component, with lerp left unclamped. For example, x going from 0 to
		/// 0.2 gives 0.1 at lerp 0.5, and values outside 0 to 1 extrapolate.
		/// </summary>
		public PhantomRect Lerp(SGSlotGameSubregionRect target, float lerp) {
			var c = Current;
			var t = target.Current;
			return new PhantomRect (c.x + (t.x - c.x) * lerp,
				c.y + (t.y - c.y) * lerp,
				c.w + (t.w - c.w) * lerp,
				c.h + (t.h - c.h) * lerp);
		}
	}
}
