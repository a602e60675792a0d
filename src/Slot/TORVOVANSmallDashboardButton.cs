using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A button of the classic cabinet's dashboard (the bet arrows), drawn from the game's atlas.
	/// Its label, a region of the atlas given when it is built, is drawn over the painted button;
	/// SetButtonRects adds a look for each state (normal, moused over, pressed) where a zero rect
	/// draws nothing. With animations on, a pressed button's label is drawn pushed in.
	/// </summary>
	public class TORVOVANSmallDashboardButton : PhantomButton
	{
		protected PhantomRect m_labelUVRect;
		protected PhantomRect m_labelOffset;
		protected bool m_bDrawLabel;
		protected bool m_bPlayAnimations;

		// Scale of the label while the button is held down and animations are on.
		protected const float PRESSED_LABEL_SCALE = 0.9f;

		/// <summary>
		/// atlas holds the label at labelUVRect; touchRect is where the button is hit, and mid the
		/// centre it is drawn at, in the touch rect's size.
		/// </summary>
		public TORVOVANSmallDashboardButton(PhantomTexture atlas, PhantomPoint mid, PhantomRect touchRect, PhantomRect labelUVRect)
			: base(touchRect, touchRect, atlas, new PhantomRect(0f, 0f, 0f, 0f), new PhantomRect(0f, 0f, 0f, 0f), new PhantomRect(0f, 0f, 0f, 0f))
		{
			m_labelUVRect = labelUVRect;
			m_labelOffset = new PhantomRect(0f, 0f, 0f, 0f);
			m_bDrawLabel = true;
			m_bPlayAnimations = true;
			// Drawn centred on mid; it is hit over touchRect.
			m_buttonDrawRect = new PhantomRect(mid.x - touchRect.w / 2f, mid.y - touchRect.h / 2f, touchRect.w, touchRect.h);
		}

		/// <summary>
		/// The atlas regions of the normal, moused over and pressed looks.
		/// </summary>
		public void SetButtonRects(PhantomRect normalUVRect, PhantomRect mouseOverUVRect, PhantomRect pressedUVRect)
		{
			m_baseUVRect = normalUVRect;
			m_MOUVRect = mouseOverUVRect;
			m_OCUVRect = pressedUVRect;
		}

		/// <summary>
		/// Resizes the drawn and touched area around its centre.
		/// </summary>
		public void SetButtonSize(float w, float h)
		{
			PhantomPoint mid = m_buttonDrawRect.Center();
			PhantomPoint moMid = m_moRect.Center();
			m_buttonDrawRect = new PhantomRect(mid.x - w / 2f, mid.y - h / 2f, w, h);
			m_moRect = new PhantomRect(moMid.x - w / 2f, moMid.y - h / 2f, w, h);
		}

		/// <summary>
		/// The four looks: normal, moused over, pressed and disabled.
		/// </summary>
		public void SetButtonRects(PhantomRect normalUVRect, PhantomRect mouseOverUVRect, PhantomRect pressedUVRect, PhantomRect disabledUVRect)
		{
			SetButtonRects(normalUVRect, mouseOverUVRect, pressedUVRect);
			AddDisabledUVRect(disabledUVRect);
		}

		public void SetPlayAnimations(bool bPlay)
		{
			m_bPlayAnimations = bPlay;
		}

		public void SetDrawLabel(bool bDraw)
		{
			m_bDrawLabel = bDraw;
		}

		public bool isMousedOver()
		{
			return m_bIsBeingMousedOver;
		}

		public PhantomPoint GetMidPosition()
		{
			return m_buttonDrawRect.Center();
		}

		/// <summary>
		/// Draws the button this frame with or without its label.
		/// </summary>
		public void Draw(bool bDrawLabel)
		{
			bool bDraw = m_bDrawLabel;
			m_bDrawLabel = bDrawLabel;
			Draw();
			m_bDrawLabel = bDraw;
		}

		/// <summary>
		/// Draws the look of the button's state (disabled, pressed, moused over or normal), then
		/// its label.
		/// </summary>
		public override void Draw(RenderTransform rTrans)
		{
			if (!bVisible || m_Drawable == null)
			{
				return;
			}

			PhantomRect uvRect = m_baseUVRect;
			if (!bEnabled && bUseDisabledUVRect)
			{
				uvRect = m_disabledUVRect;
			}
			else if (m_bIsBeingClicked)
			{
				uvRect = m_OCUVRect;
			}
			else if (m_bIsBeingMousedOver)
			{
				uvRect = m_MOUVRect;
			}
			if (uvRect.w != 0f && uvRect.h != 0f)
			{
				m_Drawable.Draw(m_buttonDrawRect, uvRect, rTrans);
			}

			if (m_bDrawLabel && m_labelUVRect.w != 0f && m_labelUVRect.h != 0f)
			{
				PhantomRect labelRect = new PhantomRect(m_buttonDrawRect.x + m_labelOffset.x, m_buttonDrawRect.y + m_labelOffset.y, m_buttonDrawRect.w + m_labelOffset.w, m_buttonDrawRect.h + m_labelOffset.h);
				if (m_bPlayAnimations && m_bIsBeingClicked && bEnabled)
				{
					PhantomPoint mid = labelRect.Center();
					labelRect = new PhantomRect(mid.x - labelRect.w * PRESSED_LABEL_SCALE / 2f, mid.y - labelRect.h * PRESSED_LABEL_SCALE / 2f, labelRect.w * PRESSED_LABEL_SCALE, labelRect.h * PRESSED_LABEL_SCALE);
				}
				m_Drawable.Draw(labelRect, m_labelUVRect, rTrans);
			}
		}
	}
}
