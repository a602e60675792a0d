using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The QA cheat window of a Hydra slot, drawn while cheating is enabled: a "Cheats" button opens
	/// a column of cheat buttons (pause between free spins, and the game's custom cheats, whose text
	/// turns green while their toggle is on); a second panel holds the pick-bonus cheat windows, one
	/// shown at a time, with their buttons and a list of picked texts. It also forces the reel stops
	/// the game gives for the coming free spins, and repeats the last spin's stops on request.
	/// </summary>
	public class HydraCheatWindow
	{
		/// <summary>
		/// A pick-bonus cheat button added with this window index is on every pick window.
		/// </summary>
		public const int ALL_WINDOWS = -1;

		protected const float BUTTON_WIDTH = 0.2f;
		protected const float BUTTON_HEIGHT = 0.045f;
		protected const float BUTTON_GAP = 0.005f;
		protected const float MAIN_COLUMN_X = 0.01f;
		protected const float PICKEM_COLUMN_X = 0.23f;
		protected const float FIRST_ROW_Y = 0.06f;

		/// <summary>
		/// One button of the window: its touch region and box, its label, and whether a press closes
		/// the column it is in.
		/// </summary>
		protected class CheatButton
		{
			public HydraPhantomButton pButton;
			public PhantomSprite pSprite_Box;
			public PhantomSprite pSprite_Text;
			public string strOriginalText;
			public bool bClosesOnPress;
			public bool bGreen;
		}

		protected HydraBaseAssetMap pAssetMap;
		protected PhantomArrayList<HydraReelSet> pListReelSets;

		protected CheatButton pButton_Open;
		protected CheatButton pButton_PauseFreeSpins;
		protected PhantomArrayList<CheatButton> pList_CustomCheats = new PhantomArrayList<CheatButton>();
		protected PhantomArrayList<PhantomArrayList<CheatButton>> pList_PickemWindows = new PhantomArrayList<PhantomArrayList<CheatButton>>();
		protected PhantomArrayList<CheatButton> pList_AllPickemWindowsButtons = new PhantomArrayList<CheatButton>();
		protected PhantomArrayList<PhantomSprite> pList_PickedTexts = new PhantomArrayList<PhantomSprite>();

		protected bool bOpen;
		protected bool bPickemMenuVisible;
		protected int iActiveWindow;
		protected bool bLogEnabled;
		protected PhantomSprite pSprite_Log;

		// Reel stops to force for the coming free spins: [spin][reel][reel set].
		protected int[][][] iFreeSpinReelStops;
		protected int iNextFreeSpinCheat;
		protected bool bDoingFreeSpins;
		// The stops each reel set landed on in the last spin: [reel set][reel].
		protected PhantomArrayList<PhantomArrayList<int>> pLastSpinReelStops;

		public HydraCheatWindow(HydraBaseAssetMap pAssetMapInput, PhantomArrayList<HydraReelSet> pListReelSetsInput)
		{
			pAssetMap = pAssetMapInput;
			pListReelSets = pListReelSetsInput;
			bOpen = false;
			bPickemMenuVisible = false;
			iActiveWindow = 0;
			bLogEnabled = true;
			pButton_Open = CreateButton("Cheats", HandleOpenButton, false);
			PlaceButton(pButton_Open, MAIN_COLUMN_X, -1);
			pSprite_Log = CreateText(string.Empty);
			AddSlotEventListeners();
		}

		protected virtual void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
		}

		public virtual void Deinit()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
		}

		#region Buttons
		protected CheatButton CreateButton(string strText, PhantomButton.HandleButtonEvent handler, bool bClosesOnPress)
		{
			CheatButton pCheat = new CheatButton();
			PhantomRect rect = new PhantomRect(0f, 0f, BUTTON_WIDTH, BUTTON_HEIGHT);
			pCheat.pButton = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
			pCheat.pButton.SetControlName(strText);
			pCheat.pButton.buttonEventHandler = handler;
			if (pAssetMap != null && pAssetMap.pTexture_whiteBox != null)
			{
				pCheat.pSprite_Box = new PhantomSprite(pAssetMap.pTexture_whiteBox);
				pCheat.pSprite_Box.SetColor(new PhantomColor(0f, 0f, 0f, 0.7f));
			}
			pCheat.pSprite_Text = CreateText(strText);
			pCheat.strOriginalText = strText;
			pCheat.bClosesOnPress = bClosesOnPress;
			return pCheat;
		}

		protected PhantomSprite CreateText(string strText)
		{
			if (pAssetMap == null || pAssetMap.pFont_BaseText == null)
			{
				return null;
			}
			return new PhantomSprite(strText, pAssetMap.pFont_BaseText);
		}

		/// <summary>
		/// Puts a button in row iRow of the column at fColumnX.
		/// </summary>
		protected void PlaceButton(CheatButton pCheat, float fColumnX, int iRow)
		{
			PhantomRect rect = new PhantomRect(fColumnX, FIRST_ROW_Y + iRow * (BUTTON_HEIGHT + BUTTON_GAP), BUTTON_WIDTH, BUTTON_HEIGHT);
			pCheat.pButton.SetLocation(rect);
			if (pCheat.pSprite_Box != null)
			{
				pCheat.pSprite_Box.SetMidPosition(rect.Center());
				pCheat.pSprite_Box.SetXScale(pAssetMap.pTexture_whiteBox.GetWidth() > 0f ? BUTTON_WIDTH / pAssetMap.pTexture_whiteBox.GetWidth() : 1f);
				pCheat.pSprite_Box.SetYScale(pAssetMap.pTexture_whiteBox.GetHeight() > 0f ? BUTTON_HEIGHT / pAssetMap.pTexture_whiteBox.GetHeight() : 1f);
			}
			if (pCheat.pSprite_Text != null)
			{
				pCheat.pSprite_Text.SetMidPosition(rect.Center());
				pCheat.pSprite_Text.SetDrawWithinWidth(BUTTON_WIDTH);
			}
		}

		protected static void SetText(CheatButton pCheat, string strText)
		{
			pCheat.pButton.SetControlName(strText);
			if (pCheat.pSprite_Text != null)
			{
				pCheat.pSprite_Text.SetText(strText);
			}
		}

		protected static void SetGreen(CheatButton pCheat, bool bGreen)
		{
			pCheat.bGreen = bGreen;
			if (pCheat.pSprite_Text != null)
			{
				pCheat.pSprite_Text.SetColor(bGreen ? new PhantomColor(0f, 1f, 0f, 1f) : new PhantomColor(1f, 1f, 1f, 1f));
			}
		}

		/// <summary>
		/// Wraps a cheat's handler: the press closes the column first when the cheat says so.
		/// </summary>
		protected PhantomButton.HandleButtonEvent WrapHandler(PhantomButton.HandleButtonEvent handler, bool bClosesOnPress, bool bPickem)
		{
			return delegate(ButtonEvent e)
			{
				if (bClosesOnPress)
				{
					if (bPickem)
					{
						bPickemMenuVisible = false;
					}
					else
					{
						bOpen = false;
					}
				}
				if (handler != null)
				{
					handler(e);
				}
			};
		}
		#endregion

		#region Main column
		protected void HandleOpenButton(ButtonEvent e)
		{
			bOpen = !bOpen;
		}

		/// <summary>
		/// The first button of the column: it pauses play between free spins (handler decides), its
		/// text green while they are paused.
		/// </summary>
		public void ActivatePauseFreeSpinsCheat(PhantomButton.HandleButtonEvent handler)
		{
			pButton_PauseFreeSpins = CreateButton("Pause Free Spins", handler, false);
			LayoutMainColumn();
		}

		public void SetFreeSpinsPaused(bool bPaused)
		{
			if (pButton_PauseFreeSpins != null)
			{
				SetGreen(pButton_PauseFreeSpins, bPaused);
			}
		}

		/// <summary>
		/// Adds a cheat button to the column; a press calls handler, and closes the column when
		/// bClosesWindow is set.
		/// </summary>
		public void AddCustomCheat(string strText, PhantomButton.HandleButtonEvent handler, bool bClosesWindow = false)
		{
			CheatButton pCheat = CreateButton(strText, null, bClosesWindow);
			pCheat.pButton.SetEventID(pList_CustomCheats.Size());
			pCheat.pButton.buttonEventHandler = WrapHandler(handler, bClosesWindow, false);
			pList_CustomCheats.Add(pCheat);
			LayoutMainColumn();
		}

		public int GetLastCustomButtonIndex()
		{
			return pList_CustomCheats.Size() - 1;
		}

		public int GetNumberOfCustomCheatButtons()
		{
			return pList_CustomCheats.Size();
		}

		public void SetCheatTextColor(int iCheat, bool bGreen)
		{
			if (iCheat >= 0 && iCheat < pList_CustomCheats.Size())
			{
				SetGreen(pList_CustomCheats[iCheat], bGreen);
			}
		}

		public void SetCheatText(int iCheat, string strText)
		{
			if (iCheat >= 0 && iCheat < pList_CustomCheats.Size())
			{
				SetText(pList_CustomCheats[iCheat], strText);
			}
		}

		protected void LayoutMainColumn()
		{
			int iRow = 0;
			if (pButton_PauseFreeSpins != null)
			{
				PlaceButton(pButton_PauseFreeSpins, MAIN_COLUMN_X, iRow++);
			}
			for (int i = 0; i < pList_CustomCheats.Size(); i++)
			{
				PlaceButton(pList_CustomCheats[i], MAIN_COLUMN_X, iRow++);
			}
		}

		/// <summary>
		/// The device data line shown at the top of the window.
		/// </summary>
		public bool IsLogEnabled()
		{
			return bLogEnabled;
		}

		public void DisableLog()
		{
			bLogEnabled = false;
		}
		#endregion

		#region Pick-bonus windows
		public void AddPickemCheatWindow()
		{
			pList_PickemWindows.Add(new PhantomArrayList<CheatButton>());
		}

		/// <summary>
		/// Adds a button to pick window iWindow (ALL_WINDOWS: to each of them); its event ID is its
		/// index in the window. A press closes the pick menu when bClosesMenu is set.
		/// </summary>
		public void AddPickemCheatButton(string strText, PhantomButton.HandleButtonEvent handler, int iWindow, bool bClosesMenu)
		{
			CheatButton pCheat = CreateButton(strText, WrapHandler(handler, bClosesMenu, true), bClosesMenu);
			if (iWindow == ALL_WINDOWS || iWindow < 0)
			{
				pList_AllPickemWindowsButtons.Add(pCheat);
			}
			else
			{
				while (pList_PickemWindows.Size() <= iWindow)
				{
					AddPickemCheatWindow();
				}
				pCheat.pButton.SetEventID(pList_PickemWindows[iWindow].Size());
				pList_PickemWindows[iWindow].Add(pCheat);
			}
			LayoutPickemWindows();
		}

		/// <summary>
		/// Adds a button to the pick window added last.
		/// </summary>
		public void AddPickemCheatButton(string strText, PhantomButton.HandleButtonEvent handler)
		{
			if (pList_PickemWindows.Size() == 0)
			{
				AddPickemCheatWindow();
			}
			AddPickemCheatButton(strText, handler, pList_PickemWindows.Size() - 1, false);
		}

		protected void LayoutPickemWindows()
		{
			int nMostRows = 0;
			for (int w = 0; w < pList_PickemWindows.Size(); w++)
			{
				for (int i = 0; i < pList_PickemWindows[w].Size(); i++)
				{
					PlaceButton(pList_PickemWindows[w][i], PICKEM_COLUMN_X, i);
				}
				nMostRows = Mathf.Max(nMostRows, pList_PickemWindows[w].Size());
			}
			for (int i = 0; i < pList_AllPickemWindowsButtons.Size(); i++)
			{
				PlaceButton(pList_AllPickemWindowsButtons[i], PICKEM_COLUMN_X, nMostRows + i);
			}
		}

		public int GetActiveWindow()
		{
			return iActiveWindow;
		}

		/// <summary>
		/// Moves the shown pick window by iStep, wrapping around.
		/// </summary>
		public void AdvanceActiveWindow(int iStep)
		{
			int nWindows = pList_PickemWindows.Size();
			if (nWindows == 0)
			{
				return;
			}
			iActiveWindow = ((iActiveWindow + iStep) % nWindows + nWindows) % nWindows;
		}

		/// <summary>
		/// Shows the pick menu, or hides it when it is shown.
		/// </summary>
		public void HandleActivateInterface(ButtonEvent e)
		{
			bPickemMenuVisible = !bPickemMenuVisible;
		}

		public void HidePickemCheatMenu()
		{
			bPickemMenuVisible = false;
		}

		public void SetPickemButtonActive(int iWindow, int iButton, bool bActive)
		{
			CheatButton pCheat = GetPickemButton(iWindow, iButton);
			if (pCheat != null)
			{
				pCheat.pButton.SetEnabled(bActive);
			}
		}

		public void SetPickemButtonText(int iWindow, int iButton, string strText)
		{
			CheatButton pCheat = GetPickemButton(iWindow, iButton);
			if (pCheat != null)
			{
				SetText(pCheat, strText);
			}
		}

		public void ToggleButtonGreen(int iWindow, int iButton)
		{
			CheatButton pCheat = GetPickemButton(iWindow, iButton);
			if (pCheat != null)
			{
				SetGreen(pCheat, !pCheat.bGreen);
			}
		}

		/// <summary>
		/// Gives the buttons of pick window iWindow back their first text and colour.
		/// </summary>
		public void ResetTextOnWindow(int iWindow)
		{
			if (iWindow < 0 || iWindow >= pList_PickemWindows.Size())
			{
				return;
			}
			for (int i = 0; i < pList_PickemWindows[iWindow].Size(); i++)
			{
				SetText(pList_PickemWindows[iWindow][i], pList_PickemWindows[iWindow][i].strOriginalText);
				SetGreen(pList_PickemWindows[iWindow][i], false);
			}
		}

		protected CheatButton GetPickemButton(int iWindow, int iButton)
		{
			if (iWindow < 0 || iWindow >= pList_PickemWindows.Size() || iButton < 0 || iButton >= pList_PickemWindows[iWindow].Size())
			{
				return null;
			}
			return pList_PickemWindows[iWindow][iButton];
		}

		/// <summary>
		/// A line under the pick menu telling what has been picked.
		/// </summary>
		public void AddPickemPickedText(string strText)
		{
			PhantomSprite pText = CreateText(strText);
			if (pText != null)
			{
				pText.SetMidPosition(new PhantomPoint(PICKEM_COLUMN_X + BUTTON_WIDTH * 1.5f + BUTTON_GAP, FIRST_ROW_Y + pList_PickedTexts.Size() * (BUTTON_HEIGHT + BUTTON_GAP) + BUTTON_HEIGHT / 2f));
				pText.SetDrawWithinWidth(BUTTON_WIDTH);
			}
			pList_PickedTexts.Add(pText);
		}

		public void RemovePickemPickedText()
		{
			if (pList_PickedTexts.Size() > 0)
			{
				pList_PickedTexts.RemoveAt(pList_PickedTexts.Size() - 1);
			}
		}
		#endregion

		#region Reel stops
		/// <summary>
		/// The stops to force on the coming free spins, from the first free spin on:
		/// iReelStops[spin][reel][reel set]; a null spin ends them, as the array's end does.
		/// </summary>
		public void ActivateFreeSpinCheat(int[][][] iReelStops)
		{
			iFreeSpinReelStops = iReelStops;
			iNextFreeSpinCheat = 0;
			if (bDoingFreeSpins)
			{
				ForceNextFreeSpinStops();
			}
		}

		protected void ForceNextFreeSpinStops()
		{
			if (iFreeSpinReelStops == null || iNextFreeSpinCheat >= iFreeSpinReelStops.Length || iFreeSpinReelStops[iNextFreeSpinCheat] == null)
			{
				iFreeSpinReelStops = null;
				return;
			}
			int[][] iSpin = iFreeSpinReelStops[iNextFreeSpinCheat++];
			int nSets = 0;
			for (int iReel = 0; iReel < iSpin.Length; iReel++)
			{
				nSets = Mathf.Max(nSets, iSpin[iReel].Length);
			}
			PhantomArrayList<PhantomArrayList<int>> pStops = new PhantomArrayList<PhantomArrayList<int>>();
			for (int iSet = 0; iSet < nSets; iSet++)
			{
				PhantomArrayList<int> pSetStops = new PhantomArrayList<int>();
				for (int iReel = 0; iReel < iSpin.Length; iReel++)
				{
					pSetStops.Add(iSet < iSpin[iReel].Length ? iSpin[iReel][iSet] : 0);
				}
				pStops.Add(pSetStops);
			}
			SlotEventDispatcher.Broadcast(new SlotEventForceReelStops(pStops));
		}

		protected virtual void HandleFreeSpinsStarted(SlotEvent e)
		{
			bDoingFreeSpins = true;
			ForceNextFreeSpinStops();
		}

		protected virtual void HandleFreeSpinsEnded(SlotEvent e)
		{
			bDoingFreeSpins = false;
			iFreeSpinReelStops = null;
		}

		/// <summary>
		/// Keeps the stops the reels landed on, and forces the next free spin's stops.
		/// </summary>
		protected virtual void HandleSpinEnded(SlotEvent e)
		{
			if (pListReelSets != null)
			{
				pLastSpinReelStops = new PhantomArrayList<PhantomArrayList<int>>();
				for (int iSet = 0; iSet < pListReelSets.Size(); iSet++)
				{
					PhantomArrayList<int> pSetStops = new PhantomArrayList<int>();
					for (int iReel = 0; iReel < pListReelSets[iSet].GetNumberOfReels(); iReel++)
					{
						pSetStops.Add(pListReelSets[iSet].GetHydraSlotReel(iReel).GetReelPosition());
					}
					pLastSpinReelStops.Add(pSetStops);
				}
			}
			if (bDoingFreeSpins && iFreeSpinReelStops != null)
			{
				ForceNextFreeSpinStops();
			}
		}

		/// <summary>
		/// Forces the stops of the last spin on the next one and asks for that spin.
		/// </summary>
		public void HandleRepeatLastSpin(ButtonEvent e)
		{
			if (pLastSpinReelStops == null)
			{
				return;
			}
			SlotEventDispatcher.Broadcast(new SlotEventForceReelStops(pLastSpinReelStops));
			SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestRepeatBetExternal());
		}
		#endregion

		#region Update and draw
		/// <summary>
		/// The buttons shown take the input: the open button, the column while open, and the shown
		/// pick window with the buttons on every pick window while the pick menu is visible.
		/// </summary>
		public void Update()
		{
			pButton_Open.pButton.Update();
			if (bOpen)
			{
				if (pButton_PauseFreeSpins != null)
				{
					pButton_PauseFreeSpins.pButton.Update();
				}
				UpdateButtons(pList_CustomCheats);
			}
			if (bPickemMenuVisible)
			{
				if (iActiveWindow < pList_PickemWindows.Size())
				{
					UpdateButtons(pList_PickemWindows[iActiveWindow]);
				}
				UpdateButtons(pList_AllPickemWindowsButtons);
			}
			if (bLogEnabled && pSprite_Log != null)
			{
				pSprite_Log.SetText(Screen.width + "x" + Screen.height + " " + (Time.deltaTime * 1000f).ToString("0.0") + " ms");
				pSprite_Log.SetMidPosition(new PhantomPoint(0.5f, 0.02f));
			}
		}

		private static void UpdateButtons(PhantomArrayList<CheatButton> pButtons)
		{
			// A handler may add or remove buttons, so the list is walked over a copy.
			CheatButton[] pCopy = new CheatButton[pButtons.Size()];
			for (int i = 0; i < pCopy.Length; i++)
			{
				pCopy[i] = pButtons[i];
			}
			for (int i = 0; i < pCopy.Length; i++)
			{
				pCopy[i].pButton.Update();
			}
		}

		public void Draw()
		{
			DrawButton(pButton_Open);
			if (bOpen)
			{
				if (pButton_PauseFreeSpins != null)
				{
					DrawButton(pButton_PauseFreeSpins);
				}
				for (int i = 0; i < pList_CustomCheats.Size(); i++)
				{
					DrawButton(pList_CustomCheats[i]);
				}
			}
			if (bPickemMenuVisible)
			{
				if (iActiveWindow < pList_PickemWindows.Size())
				{
					for (int i = 0; i < pList_PickemWindows[iActiveWindow].Size(); i++)
					{
						DrawButton(pList_PickemWindows[iActiveWindow][i]);
					}
				}
				for (int i = 0; i < pList_AllPickemWindowsButtons.Size(); i++)
				{
					DrawButton(pList_AllPickemWindowsButtons[i]);
				}
				for (int i = 0; i < pList_PickedTexts.Size(); i++)
				{
					if (pList_PickedTexts[i] != null)
					{
						pList_PickedTexts[i].Draw();
					}
				}
			}
			if (bLogEnabled && pSprite_Log != null)
			{
				pSprite_Log.Draw();
			}
		}

		protected static void DrawButton(CheatButton pCheat)
		{
			// A disabled button is drawn faded.
			float fFade = pCheat.pButton.GetEnabled() ? 1f : 0.4f;
			if (pCheat.pSprite_Box != null)
			{
				pCheat.pSprite_Box.SetFadeLevel(0.7f * fFade);
				pCheat.pSprite_Box.Draw();
			}
			if (pCheat.pSprite_Text != null)
			{
				pCheat.pSprite_Text.SetFadeLevel(fFade);
				pCheat.pSprite_Text.Draw();
			}
		}
		#endregion
	}
}
