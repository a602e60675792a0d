namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The in-game dashboard of a Hydra slot: for each mode (normal, free spins, bonus, paycharts;
	/// HydraDashboardEnums.MODE_*) the game activates dash element art (DASH_*), meters written in a
	/// font (TEXT_*: bet per line, lines, credits, total bet, free spins left, messages, win) and
	/// buttons (BUTTON_*). The meters show what the game sends in its dash info every update; a
	/// pressed button sends the request that the slot game answers (spin, bet up or down, paycharts).
	/// Only the current mode's elements are drawn and take input.
	/// </summary>
	public class HydraDashboard
	{
		protected PhantomSprite[][] pSprites_DashElements;
		protected PhantomSprite[][] pMeters;
		protected bool[][] bMeterAbbreviates;
		protected HydraPhantomButton[][] pButtons;
		protected HydraPhantomButtonPalette[] pPalettes;

		protected bool bDashboardVisible;
		protected bool bUseBonusDashboard;
		protected bool bDoingFreeSpins;
		protected bool bShowingPaycharts;
		protected bool bShowingCash;

		// What the slot game sent last.
		protected SlotEventDashInfo pDashInfo;
		protected string strDashText;

		// Sounds given to every button, those activated later too.
		protected PhantomSample pSample_ButtonPressed;
		protected PhantomSample pSample_ButtonMouseOver;
		protected PhantomSample pSample_ButtonReleased;

		public HydraDashboard()
		{
			InitializeVariables();
			AddSlotEventListeners();
		}

		protected virtual void InitializeVariables()
		{
			int nModes = HydraDashboardEnums.MODE_COUNT;
			pSprites_DashElements = new PhantomSprite[nModes][];
			pMeters = new PhantomSprite[nModes][];
			bMeterAbbreviates = new bool[nModes][];
			pButtons = new HydraPhantomButton[nModes][];
			pPalettes = new HydraPhantomButtonPalette[nModes];
			for (int i = 0; i < nModes; i++)
			{
				pSprites_DashElements[i] = new PhantomSprite[HydraDashboardEnums.DASH_COUNT];
				pMeters[i] = new PhantomSprite[HydraDashboardEnums.TEXT_COUNT];
				bMeterAbbreviates[i] = new bool[HydraDashboardEnums.TEXT_COUNT];
				pButtons[i] = new HydraPhantomButton[HydraDashboardEnums.BUTTON_COUNT];
				pPalettes[i] = new HydraPhantomButtonPalette();
				pPalettes[i].SetActive(true);
				pPalettes[i].SetVisible(true);
			}
			bDashboardVisible = true;
			bUseBonusDashboard = false;
			bDoingFreeSpins = false;
			bShowingPaycharts = false;
			bShowingCash = false;
			pDashInfo = null;
			strDashText = string.Empty;
		}

		protected virtual void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_DASH_TEXT, HandleSetDashText);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleShowCashOrCredits);
		}

		protected virtual void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SET_DASH_TEXT, HandleSetDashText);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleShowCashOrCredits);
		}

		public virtual void Deinit()
		{
			RemoveSlotEventListeners();
		}

		/// <summary>
		/// The mode whose elements are shown: the paycharts over everything, then the bonus
		/// dashboard while the game asks for it, then free spins, else normal play.
		/// </summary>
		public int GetMode()
		{
			if (bShowingPaycharts)
			{
				return HydraDashboardEnums.MODE_Paycharts;
			}
			if (bUseBonusDashboard)
			{
				return HydraDashboardEnums.MODE_Bonus;
			}
			if (bDoingFreeSpins)
			{
				return HydraDashboardEnums.MODE_Free;
			}
			return HydraDashboardEnums.MODE_Normal;
		}

		public void SetUseBonusDashboard(bool bUse)
		{
			bUseBonusDashboard = bUse;
		}

		public void SetDashboardVisible(bool bVisible)
		{
			bDashboardVisible = bVisible;
		}

		#region Activation
		public virtual void ActivateDashElement(int iMode, int iElement, PhantomTexture pTexture, PhantomPoint pMidPoint)
		{
			PhantomSprite pSprite = new PhantomSprite(pTexture);
			pSprite.SetMidPosition(pMidPoint);
			pSprites_DashElements[iMode][iElement] = pSprite;
		}

		/// <summary>
		/// A meter of type iMeterType (TEXT_*) written in pFont, centred in prLocation and kept
		/// within its width.
		/// </summary>
		public virtual void ActivateMeter(int iMode, int iMeterType, PhantomFont pFont, PhantomRect prLocation)
		{
			PhantomSprite pMeter = new PhantomSprite(string.Empty, pFont);
			pMeter.SetMidPosition(prLocation.Center());
			pMeter.SetDrawWithinWidth(prLocation.w);
			pMeters[iMode][iMeterType] = pMeter;
			UpdateMeterText(iMode, iMeterType);
		}

		/// <summary>
		/// pTextures are the button's looks: normal, moused over, pressed, disabled (missing ones
		/// may be left out).
		/// </summary>
		public virtual void ActivateButton(int iMode, int iButton, PhantomTexture[] pTextures, PhantomRect pRect_MO, PhantomPoint pPoint_Mid)
		{
			HydraPhantomButton pButton = new HydraPhantomButton(pRect_MO, pPoint_Mid, GetTexture(pTextures, 0), GetTexture(pTextures, 1), GetTexture(pTextures, 2), GetTexture(pTextures, 3));
			pButton.SetEventID(iButton);
			pButton.buttonEventHandler = HandleButtonEvent;
			pButton.SetEventSounds(pSample_ButtonPressed, pSample_ButtonReleased, pSample_ButtonMouseOver);
			if (pButtons[iMode][iButton] != null)
			{
				pPalettes[iMode].RemoveButton(pButtons[iMode][iButton]);
			}
			pButtons[iMode][iButton] = pButton;
			pPalettes[iMode].AddButton(pButton);
		}

		private static PhantomTexture GetTexture(PhantomTexture[] pTextures, int i)
		{
			return (pTextures != null && i < pTextures.Length) ? pTextures[i] : null;
		}

		public void SetAllButtonSounds(PhantomSample pSamplePressed, PhantomSample pSampleMouseOver, PhantomSample pSampleReleased)
		{
			pSample_ButtonPressed = pSamplePressed;
			pSample_ButtonMouseOver = pSampleMouseOver;
			pSample_ButtonReleased = pSampleReleased;
			for (int i = 0; i < pButtons.Length; i++)
			{
				for (int j = 0; j < pButtons[i].Length; j++)
				{
					if (pButtons[i][j] != null)
					{
						pButtons[i][j].SetEventSounds(pSamplePressed, pSampleReleased, pSampleMouseOver);
					}
				}
			}
		}

		public void SetSpecificButtonSounds(int iMode, int iButton, PhantomSample pSamplePressed, PhantomSample pSampleMouseOver, PhantomSample pSampleReleased)
		{
			if (pButtons[iMode][iButton] != null)
			{
				pButtons[iMode][iButton].SetEventSounds(pSamplePressed, pSampleReleased, pSampleMouseOver);
			}
		}

		public void SetScaleForMeter(int iMode, int iMeterType, float fScale)
		{
			if (pMeters[iMode][iMeterType] != null)
			{
				pMeters[iMode][iMeterType].SetScale(fScale);
			}
		}

		/// <summary>
		/// Scales every meter of the modes iFirstMode to iLastMode.
		/// </summary>
		public void SetScaleForAllMeters(int iFirstMode, int iLastMode, float fScale)
		{
			for (int i = iFirstMode; i <= iLastMode && i < pMeters.Length; i++)
			{
				for (int j = 0; j < pMeters[i].Length; j++)
				{
					SetScaleForMeter(i, j, fScale);
				}
			}
		}

		/// <summary>
		/// An abbreviating meter shows large values short (e.g. 1,234,567 as 1.2M).
		/// </summary>
		public void SetMeterAbbreviates(int iMode, int iMeterType, bool bAbbreviates)
		{
			bMeterAbbreviates[iMode][iMeterType] = bAbbreviates;
			UpdateMeterText(iMode, iMeterType);
		}
		#endregion

		#region Slot events
		protected virtual void HandleDashInfo(SlotEvent e)
		{
			pDashInfo = (SlotEventDashInfo)e;
			for (int i = 0; i < pMeters.Length; i++)
			{
				for (int j = 0; j < pMeters[i].Length; j++)
				{
					UpdateMeterText(i, j);
				}
			}
			UpdateButtonStates();
		}

		protected virtual void HandleSetDashText(SlotEvent e)
		{
			strDashText = ((SlotEventSetDashText)e).str_DashText;
			for (int i = 0; i < pMeters.Length; i++)
			{
				UpdateMeterText(i, HydraDashboardEnums.TEXT_MessageCenter);
			}
		}

		protected virtual void HandleFreeSpinsStarted(SlotEvent e)
		{
			bDoingFreeSpins = true;
		}

		protected virtual void HandleFreeSpinsEnded(SlotEvent e)
		{
			bDoingFreeSpins = false;
		}

		protected virtual void HandleShowPaycharts(SlotEvent e)
		{
			bShowingPaycharts = true;
		}

		protected virtual void HandleClosePaycharts(SlotEvent e)
		{
			bShowingPaycharts = false;
		}

		protected virtual void HandleShowCashOrCredits(SlotEvent e)
		{
			bShowingCash = ((SlotEventSetShowCashOrCredits)e).bShowingCash;
		}
		#endregion

		/// <summary>
		/// The text a meter of type iMeterType shows for the last dash info; null where the dash
		/// info has no value for it.
		/// </summary>
		protected virtual string GetMeterText(int iMeterType, bool bAbbreviate)
		{
			if (iMeterType == HydraDashboardEnums.TEXT_MessageCenter)
			{
				if (!string.IsNullOrEmpty(strDashText))
				{
					return strDashText;
				}
				return (pDashInfo != null && pDashInfo.encouragementText != null) ? pDashInfo.encouragementText : string.Empty;
			}
			if (pDashInfo == null)
			{
				return null;
			}
			long lValue;
			switch (iMeterType)
			{
				case HydraDashboardEnums.TEXT_BetPerLine:			lValue = pDashInfo.betPerLine; break;
				case HydraDashboardEnums.TEXT_LinesPlayed:			lValue = pDashInfo.paylinesBet; break;
				case HydraDashboardEnums.TEXT_Credits:				lValue = pDashInfo.creditsInMachine; break;
				case HydraDashboardEnums.TEXT_TotalBet:				lValue = pDashInfo.totalBetAmount; break;
				case HydraDashboardEnums.TEXT_FreeSpinsRemaining:	lValue = pDashInfo.numberOfFreeSpins; break;
				case HydraDashboardEnums.TEXT_WinAmount:			lValue = pDashInfo.creditsWon; break;
				default:											return null;
			}
			string str = PhantomUtil.GetFormattedCreditsString(lValue);
			return bAbbreviate ? PhantomUtil.AbbreviatedCredits(str, 6, 1) : str;
		}

		protected void UpdateMeterText(int iMode, int iMeterType)
		{
			PhantomSprite pMeter = pMeters[iMode][iMeterType];
			if (pMeter == null)
			{
				return;
			}
			string str = GetMeterText(iMeterType, bMeterAbbreviates[iMode][iMeterType]);
			if (str != null)
			{
				pMeter.SetText(str);
			}
		}

		/// <summary>
		/// The spin and bet buttons take input while the game does; the paychart buttons while the
		/// reels are shown or the paycharts are open; cash out when the game allows it.
		/// </summary>
		protected virtual void UpdateButtonStates()
		{
			if (pDashInfo == null)
			{
				return;
			}
			for (int i = 0; i < pButtons.Length; i++)
			{
				for (int j = 0; j < pButtons[i].Length; j++)
				{
					if (pButtons[i][j] == null)
					{
						continue;
					}
					bool bEnabled;
					switch (j)
					{
						case HydraDashboardEnums.BUTTON_Paychart:
							bEnabled = pDashInfo.drawingDash;
							break;
						case HydraDashboardEnums.BUTTON_PreviousPage:
						case HydraDashboardEnums.BUTTON_ReturnToGame:
						case HydraDashboardEnums.BUTTON_NextPage:
							bEnabled = bShowingPaycharts;
							break;
						case HydraDashboardEnums.BUTTON_CashOut:
							bEnabled = pDashInfo.cashOutButtonEnabled;
							break;
						case HydraDashboardEnums.BUTTON_Stop:
							bEnabled = pDashInfo.reelsSpinning && pDashInfo.skillStopButtonEnabled;
							break;
						default:
							bEnabled = pDashInfo.buttonInputEnabled;
							break;
					}
					pButtons[i][j].SetEnabled(bEnabled);
				}
			}
		}

		/// <summary>
		/// A press of a button (its event ID is its BUTTON_* index) sends the request the slot game
		/// answers.
		/// </summary>
		protected virtual void HandleButtonEvent(ButtonEvent e)
		{
			switch (e.eventID)
			{
				case HydraDashboardEnums.BUTTON_Spin:
				case HydraDashboardEnums.BUTTON_Stop:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestRepeatBetExternal());
					break;
				case HydraDashboardEnums.BUTTON_Paychart:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestPayglassExternal());
					break;
				case HydraDashboardEnums.BUTTON_CashOut:
					SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
					break;
				case HydraDashboardEnums.BUTTON_ToggleCashCredits:
					SlotEventDispatcher.Broadcast(new SlotEventSetShowCashOrCredits(!bShowingCash));
					break;
				case HydraDashboardEnums.BUTTON_IncreaseBetPerLine:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestBetIncrementExternal());
					break;
				case HydraDashboardEnums.BUTTON_DecreaseBetPerLine:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestBetDecrementExternal());
					break;
				case HydraDashboardEnums.BUTTON_IncreaseLinesPlayed:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestLineIncrementExternal());
					break;
				case HydraDashboardEnums.BUTTON_DecreaseLinesPlayed:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestLineDecrementExternal());
					break;
				case HydraDashboardEnums.BUTTON_MaxBet:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestMaxBetExternal());
					break;
				case HydraDashboardEnums.BUTTON_PreviousPage:
					SlotEventDispatcher.VetoableBroadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL));
					break;
				case HydraDashboardEnums.BUTTON_ReturnToGame:
					SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestPayglassReturnToGameExternal());
					break;
				case HydraDashboardEnums.BUTTON_NextPage:
					SlotEventDispatcher.VetoableBroadcast(new SlotEvent(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL));
					break;
			}
		}

		/// <summary>
		/// Steps the current mode's art and meters, and its buttons take the input.
		/// </summary>
		public virtual void Update()
		{
			int iMode = GetMode();
			for (int i = 0; i < pSprites_DashElements[iMode].Length; i++)
			{
				if (pSprites_DashElements[iMode][i] != null)
				{
					pSprites_DashElements[iMode][i].Update();
				}
			}
			for (int i = 0; i < pMeters[iMode].Length; i++)
			{
				if (pMeters[iMode][i] != null)
				{
					pMeters[iMode][i].Update();
				}
			}
			if (bDashboardVisible)
			{
				pPalettes[iMode].Update();
			}
		}

		public virtual void Draw()
		{
			if (bDashboardVisible)
			{
				RenderTextureSprites();
				RenderMeterSprites();
				RenderButtons();
			}
		}

		protected void RenderTextureSprites()
		{
			PhantomSprite[] pSprites = pSprites_DashElements[GetMode()];
			for (int i = 0; i < pSprites.Length; i++)
			{
				if (pSprites[i] != null)
				{
					pSprites[i].Draw();
				}
			}
		}

		protected void RenderMeterSprites()
		{
			PhantomSprite[] pSprites = pMeters[GetMode()];
			for (int i = 0; i < pSprites.Length; i++)
			{
				if (pSprites[i] != null)
				{
					pSprites[i].Draw();
				}
			}
		}

		protected void RenderButtons()
		{
			pPalettes[GetMode()].Draw(null);
		}
	}
}
