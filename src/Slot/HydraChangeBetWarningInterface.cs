/*
 * Shows a modal popup asking the player to confirm or decline a requested bet change. Show stores
 * the change type and value, then turns on the flags and the button palette. While active,
 * HandleInput polls the palette, and Draw renders a dark backdrop, the popup sprite and the
 * buttons. A press on either choice button reaches HandleInputEvent, which hides the popup and
 * broadcasts the decision. Set the popup sprite and both choice buttons before Show, or only what
 * was set is drawn.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraChangeBetWarningInterface
	{
		protected PhantomSprite pSprite_Popup;

		protected HydraPhantomButtonPalette pPaletteButtons;

		protected bool bIsActive;

		protected bool bIsVisible;

		protected SlotBetChangeTypes betChangeType;

		protected long iBetChangeValue;

		protected PhantomRect pRect_ClipRectForGrayBackground;

		protected PhantomSprite pSprite_GrayBackground;

		protected PhantomColor pColor_GrayBackground;

		/// <summary>
		/// Slot 0 holds the confirm button and slot 1 the decline button, matching BUTTON_Change
		/// and BUTTON_DoNotChange.
		/// </summary>
		protected HydraPhantomButton[] pChangeButtons = new HydraPhantomButton[2];

		/// <summary>
		/// The order must follow the button indices: ActivateChoiceButton picks a name by index,
		/// and HandleInputEvent matches these exact strings.
		/// </summary>
		protected string[] string_ButtonControlNames = new string[]
		{
			"ChangeButton",
			"DoNOTChangeButton"
		};

		public HydraChangeBetWarningInterface(PhantomTexture pWhiteBox)
		{
			Init(pWhiteBox);
			// Init clears the flags, but Hide also turns the palette off, so buttons ignore input
			// until Show.
			Hide();
		}

		protected virtual void Init(PhantomTexture pWhiteBox)
		{
			bIsActive = false;
			bIsVisible = false;
			pPaletteButtons = new HydraPhantomButtonPalette();
			iBetChangeValue = 0L;
			betChangeType = SlotBetChangeTypes.DENOM;
			pRect_ClipRectForGrayBackground = new PhantomRect(0f, 0f, 1f, 1f);
			// Black at 85% alpha dims whatever lies under the clip rect.
			pColor_GrayBackground = new PhantomColor(0f, 0f, 0f, 0.85f);
			pSprite_GrayBackground = new PhantomSprite();
			pSprite_GrayBackground.CreateFromPhantomTexture(pWhiteBox);
			// The white box is scaled up and tinted to form the backdrop, and the clip rect limits
			// where it appears.
			pSprite_GrayBackground.SetScale(50f);
			pSprite_GrayBackground.SetColor(pColor_GrayBackground);
		}

		public void HandleInput()
		{
			if (bIsActive)
			{
				pPaletteButtons.Update();
			}
		}

		public virtual void Update()
		{
			if (pSprite_GrayBackground != null)
			{
				pSprite_GrayBackground.Update();
			}
			if (pSprite_Popup != null)
			{
				pSprite_Popup.Update();
			}
		}

		public virtual void Draw()
		{
			if (bIsVisible)
			{
				// The clip is set only around the backdrop and unset before the popup and buttons
				// are drawn, so those are never clipped.
				DrawUtils.SetClipRect(pRect_ClipRectForGrayBackground);
				if (pSprite_GrayBackground != null)
				{
					pSprite_GrayBackground.Draw();
				}
				DrawUtils.UnSetClipRect();
				if (pSprite_Popup != null)
				{
					pSprite_Popup.Draw();
				}
				pPaletteButtons.Draw(null);
			}
		}

		public virtual void Show(SlotBetChangeTypes e, long requestedChangeValue)
		{
			betChangeType = e;
			iBetChangeValue = requestedChangeValue;
			pPaletteButtons.SetActive(true);
			pPaletteButtons.SetVisible(true);
			bIsActive = true;
			bIsVisible = true;
		}

		public virtual void Hide()
		{
			pPaletteButtons.SetActive(false);
			pPaletteButtons.SetVisible(false);
			bIsActive = false;
			bIsVisible = false;
		}

		public virtual void SetClipRectForColoredKnockdown(PhantomRect pRect)
		{
			pRect_ClipRectForGrayBackground = pRect;
		}

		public virtual void ActivatePopupTexture(PhantomTexture pTexture)
		{
			pSprite_Popup = new PhantomSprite();
			pSprite_Popup.CreateFromPhantomTexture(pTexture);
		}

		public virtual void ActivatePopupSprite(PhantomSprite pSprite)
		{
			pSprite_Popup = pSprite;
		}

		public virtual void SetPopupMidPosition(PhantomPoint pDisplayPoint)
		{
			if (pSprite_Popup != null)
			{
				pSprite_Popup.SetMidPosition(pDisplayPoint);
			}
		}

		public virtual void ActivateChoiceButton(int iWhichButton, PhantomTexture[] pTexture_ButtonStates, PhantomRect pRect_MORect, PhantomPoint pPoint_DisplayRect, PhantomSample[] pSamples_ButtonSounds)
		{
			// iWhichButton must be 0 or 1, pTexture_ButtonStates needs four entries, and
			// pSamples_ButtonSounds needs three when it is not null.
			HydraPhantomButton hydraPhantomButton = new HydraPhantomButton(pRect_MORect, pPoint_DisplayRect, pTexture_ButtonStates[0], pTexture_ButtonStates[1], pTexture_ButtonStates[2], pTexture_ButtonStates[3]);
			hydraPhantomButton.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(HandleInputEvent);
			hydraPhantomButton.SetControlName(string_ButtonControlNames[iWhichButton]);
			hydraPhantomButton.SetEnabled(true);
			hydraPhantomButton.SetVisible(true);
			if (pSamples_ButtonSounds != null)
			{
				hydraPhantomButton.SetEventSounds(pSamples_ButtonSounds[0], pSamples_ButtonSounds[1], pSamples_ButtonSounds[2]);
			}
			pChangeButtons[iWhichButton] = hydraPhantomButton;
			pPaletteButtons.AddButton(hydraPhantomButton, false);
		}

		protected void HandleInputEvent(ButtonEvent e)
		{
			// The popup hides before broadcasting, so listeners see it closed. Declining sends 0
			// as the value, confirming sends the stored request, and any other name sends nothing.
			Hide();
			if (e.controlName == "DoNOTChangeButton")
			{
				SlotEventDispatcher.Broadcast(new SlotEventChangeBetWarningDecision(false, betChangeType, 0L));
			}
			else if (e.controlName == "ChangeButton")
			{
				SlotEventDispatcher.Broadcast(new SlotEventChangeBetWarningDecision(true, betChangeType, iBetChangeValue));
			}
		}

		/// <summary>
		/// Unlike Show and Hide, these setters change only the local flags and leave the palette's
		/// state alone.
		/// </summary>
		public void SetActive(bool bInputValue)
		{
			bIsActive = bInputValue;
		}

		public void SetVisible(bool bInputValue)
		{
			bIsVisible = bInputValue;
		}

		public bool IsActive()
		{
			return bIsActive;
		}

		public bool IsVisible()
		{
			return bIsVisible;
		}
	}
}
