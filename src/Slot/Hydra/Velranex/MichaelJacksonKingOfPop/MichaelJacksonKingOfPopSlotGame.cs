using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
	/// <summary>
	/// Five reels of three rows on its bundle's paylines. Before a base spin pays, the math's
	/// feature may turn two reels into stacked wilds or drop moonwalk wilds, which double the
	/// lines they stand on. Three or more bonus symbols on the base reels start the wheel, turned
	/// by a touch: its stop pays credits (times the multiplier wheel's stop on a multiplier
	/// wedge) times the total bet, or starts the Smooth Criminal free games (two reels turn wild
	/// on each, by the math's sequence) or the Beat It free games. A tally ends the free games.
	/// The layout's numbers past the asset map's, the free games' wedge types and the timings
	/// are made for this build.
	/// </summary>
	public class MichaelJacksonKingOfPopSlotGame : HydraReelSlotGame
	{
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_JACKPOT = 11;
		public const int SYMBOL_BONUS = 12;
		public const int SYMBOL_STACKED_WILD = 13;
		public const int SYMBOL_STACKED_WILD_JACKPOT = 14;
		public const int SYMBOL_STACKED_WILD_BONUS = 15;
		public const int SYMBOL_MOONWALK_WILD = 16;
		public const int SYMBOL_MOONWALK_WILD_JACKPOT = 17;
		public const int SYMBOL_MOONWALK_WILD_BONUS = 18;
		public const int SYMBOL_COUNT = 19;

		// The reel sets in the order of the math's reel keys.
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_SMOOTH_CRIMINAL = 1;
		public const int REEL_SET_BEAT_IT = 2;

		public const int BONUS_ID_WILD_REELS = 1;
		public const int BONUS_ID_MOONWALK_WILDS = 2;
		public const int BONUS_ID_WHEEL = 3;
		public const int BONUS_ID_FREE_SPINS = 4;
		public const int BONUS_ID_TALLY = 5;

		// The main wheel's prize types: credits, credits times the multiplier wheel, and the two
		// free games.
		public const int PRIZE_TYPE_SMOOTH_CRIMINAL = -1;
		public const int PRIZE_TYPE_BEAT_IT = -2;

		// The layout: 0 the screen, 4 the reel area and 7 a symbol (as the asset map reads them),
		// 8 to 12 the reels, 13 the tally.
		private const int COORDS_SCREEN = 0;
		private const int COORDS_REEL_AREA = 4;
		private const int COORDS_REEL_1 = 8;
		private const int COORDS_TALLY = 13;

		private const int NUM_REELS = 5;
		private const int NUM_ROWS = 3;
		private const int MIN_BONUS_SYMBOLS = 3;
		private const float REEL_STOP_DELAY = 150f;
		private const float WHEEL_SPIN_TIME = 3000f;
		private const float SHOW_TIME = 1000f;

		private MichaelJacksonKingOfPopAssetMap assetMap;
		private MichaelJacksonKingOfPopMathModel pMath;
		private HydraSymbol[][] pSymbols;
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		private PhantomSprite pSprite_WheelBackground;
		private PhantomSprite pSprite_Wheel;
		private PhantomSprite pSprite_MultiplierWheel;
		private PhantomSprite pSprite_PressToSlide;
		private PhantomSprite pSprite_Tally;
		private PhantomSprite pSprite_TallyFont;
		private BonusInformation pBonusInfo_FreeSpins;

		private MichaelJacksonKingOfPopWheelPrize pWheelPrize;
		private int iFreeGamesSet = REEL_SET_MAIN;
		private int iFreeSpin;
		private bool bWaitingForTouch;
		private bool bWheelTurned;

		public override string GetSlotName()
		{
			return "King of Pop";
		}

		/// <summary>
		/// Its asset map holds no help pages: the pay table's pages come on demand from the game's
		/// folder on the streaming asset server.
		/// </summary>
		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("MichaelJacksonKingOfPop");
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.sample_MJKP_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new MichaelJacksonKingOfPopAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 30;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = BONUS_ID_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		// The asset map builds the math model on its tables.
		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = assetMap.mathModel;
			mathModel = pMath;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.Coords.GetRect(COORDS_REEL_AREA));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			// A moonwalk wild doubles (by the math's multiplier) the lines it stands on, once a line.
			int iMoonwalkMultiplier = pMath.GetPaylineMultiplierForMoonwalkWilds(1);
			pSymbols = new HydraSymbol[3][];
			for (int set = 0; set < pSymbols.Length; set++)
			{
				pSymbols[set] = assetMap.CreateSymbolList(set);
				for (int i = 0; i < SYMBOL_COUNT; i++)
				{
					HydraSymbol pSymbol = pSymbols[set][i];
					bool bWild = i == SYMBOL_WILD || i >= SYMBOL_STACKED_WILD;
					pSymbol.SetWildBehavior(bWild, i < SYMBOL_JACKPOT || bWild);
					pSymbol.SetIsBonusSymbol(i == SYMBOL_BONUS || i == SYMBOL_STACKED_WILD_BONUS || i == SYMBOL_MOONWALK_WILD_BONUS);
					pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
					if (i >= SYMBOL_MOONWALK_WILD)
					{
						pSymbol.SetPaylineMultiplierBehavior(iMoonwalkMultiplier, false);
					}
				}
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			for (int set = REEL_SET_MAIN; set <= REEL_SET_BEAT_IT; set++)
			{
				InitReelSet(set, m_iBetPerLine, pSymbols[set], assetMap.pPaylines.GetPaylineShapes(),
					assetMap.pPaylines.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new MichaelJacksonKingOfPopReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (int i = 0; i < NUM_REELS; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.Coords.GetRect(COORDS_REEL_1 + i), true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(assetMap.samples_Reel_Stops[i]);
				pReelSet.Add(pReel);
			}
			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			bool bActive = (reelSetID == REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			PhantomPoint pCenter = assetMap.Coords.GetMidPoint(COORDS_SCREEN);
			spriteReelPlate = assetMap.CreateSprite(assetMap.string_BKG_BG, 0, pCenter, 1f);
			pSprite_WheelBackground = assetMap.CreateSprite("Wheel_Bkg", 0, pCenter, 0f);
			pSprite_Wheel = assetMap.CreateSprite("Wheel", 0, pCenter, 0f);
			pSprite_MultiplierWheel = assetMap.CreateSprite("Wheel_Multi", 0, pCenter, 0f);
			pSprite_PressToSlide = assetMap.CreateSprite("Wheel_PressToSlide_Idle", 0, pCenter, 0f);
			pSprite_Tally = assetMap.CreateSprite("Wheel_Tally", 0, pCenter, 0f);
			PhantomRect pRectTally = assetMap.Coords.GetRect(COORDS_TALLY);
			pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(assetMap._font_TallyFont, pRectTally.Center(), 0f, string.Empty, pRectTally.w);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap.samples_BG_CR, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap.sample_SC_Wait_Loop, assetMap.sample_SC_Counter, assetMap.sample_SC_Stinger);
		}

		public int GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? iFreeGamesSet : REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_BONUS) > 0)
			{
				assetMap.samples_BG_ANT[System.Math.Min(reelID / 2, assetMap.samples_BG_ANT.Length - 1)].Play();
			}
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		public override void SpinActiveReels()
		{
			if (m_bDoingFreeSpins)
			{
				iFreeSpin++;
			}
			base.SpinActiveReels();
		}

		private BonusInformation NewBonus(int iID, bool bPays)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = bPays;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		private int GetNumberOfBonusSymbols(int iSetID)
		{
			return GetNumberOfSymbols(iSetID, SYMBOL_BONUS, true) + GetNumberOfSymbols(iSetID, SYMBOL_STACKED_WILD_BONUS, true)
				+ GetNumberOfSymbols(iSetID, SYMBOL_MOONWALK_WILD_BONUS, true);
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins)
			{
				if (iFreeGamesSet == REEL_SET_SMOOTH_CRIMINAL)
				{
					AddBonusToQueue(NewBonus(BONUS_ID_WILD_REELS, false), theQueue);
				}
				return;
			}
			if (pMath.GetBaseGameWildReelIDs().Count > 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_WILD_REELS, false), theQueue);
			}
			if (pMath.GetMoonwalkWildSymbolPositions().Count > 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_MOONWALK_WILDS, false), theQueue);
			}
			if (GetNumberOfBonusSymbols(REEL_SET_MAIN) >= MIN_BONUS_SYMBOLS)
			{
				// The wheel's stops were drawn as the spin started: its free games wedges queue
				// their free games.
				pWheelPrize = pMath.GetWheelPrizes();
				AddBonusToQueue(NewBonus(BONUS_ID_WHEEL, true), theQueue);
				int iType = pWheelPrize.iMainWheelPrizeType;
				if (iType == PRIZE_TYPE_SMOOTH_CRIMINAL || iType == PRIZE_TYPE_BEAT_IT)
				{
					bool bSmoothCriminal = iType == PRIZE_TYPE_SMOOTH_CRIMINAL;
					iFreeGamesSet = bSmoothCriminal ? REEL_SET_SMOOTH_CRIMINAL : REEL_SET_BEAT_IT;
					pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfFreeSpins(bSmoothCriminal);
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_TALLY, false), theQueue);
			}
		}

		// A wild stands in place of a symbol; on a jackpot or bonus symbol it is the wild that
		// still counts as that symbol.
		private void PlaceWild(HydraReelSet pSet, int reel, int row, int iWild)
		{
			int iSymbol = pSet.GetSymbolImageIndex(reel, row);
			int iOffset = (iSymbol == SYMBOL_JACKPOT || iSymbol == iWild + 1) ? 1 : (iSymbol == SYMBOL_BONUS || iSymbol == iWild + 2) ? 2 : 0;
			pSet.SetSymbolType(reel, row, iWild + iOffset);
		}

		/// <summary>
		/// The reels the math names turn wild, every row: on the base reels its feature's two reels,
		/// in the Smooth Criminal free games the two of the spin's place in its sequence.
		/// </summary>
		public List<int> PlaceWildReels()
		{
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			List<int> pReels = m_bDoingFreeSpins ? pMath.GetSmoothCriminalWildReelIDsForSpin(iFreeSpin) : pMath.GetBaseGameWildReelIDs();
			foreach (int reel in pReels)
			{
				if (reel < 0)
				{
					continue;
				}
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					PlaceWild(pSet, reel, row, SYMBOL_STACKED_WILD);
				}
			}
			return pReels;
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			pSprite_Timer.ClearActionsQueue();
			bWaitingForTouch = false;

			if (iBonus == BONUS_ID_WILD_REELS)
			{
				assetMap.samples_Stacked_Wild_Hit_Only[0].Play();
				PlaceWildReels();
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
			else if (iBonus == BONUS_ID_MOONWALK_WILDS)
			{
				assetMap.sample_BILLY_JEAN_MOON_WALK_SPIN.Play();
				HydraReelSet pSet = pListReelSets.At(REEL_SET_MAIN);
				foreach (SlotSymbolPosition pos in pMath.GetMoonwalkWildSymbolPositions())
				{
					PlaceWild(pSet, pos.reel, pos.row, SYMBOL_MOONWALK_WILD);
				}
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
			else if (iBonus == BONUS_ID_WHEEL)
			{
				// The wheel waits for a touch to turn.
				bWaitingForTouch = true;
				bWheelTurned = false;
				assetMap.sample_Wheel_Wait_Loop.Play();
				ShowComposition(fTime, pSprite_WheelBackground);
				ShowComposition(fTime, pSprite_Wheel);
				ShowComposition(fTime, pSprite_PressToSlide);
			}
			else if (iBonus == BONUS_ID_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_TallyFont.QueueFade(fTime, 0f, 1f, 250f);
				ShowComposition(fTime, pSprite_Tally);
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
		}

		private void ShowComposition(float fTime, PhantomSprite pSprite)
		{
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
		}

		private void HideComposition(PhantomSprite pSprite)
		{
			pSprite.ClearActionsQueue();
			pSprite.SetFadeLevel(0f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (GetCurrentBonusID() == BONUS_ID_WHEEL)
			{
				if (bWaitingForTouch)
				{
					if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
					{
						return;
					}
					// The touch turns the wheel (and on a multiplier wedge the multiplier wheel).
					bWaitingForTouch = false;
					assetMap.sample_Wheel_Touch_Screen.Play();
					assetMap.sample_Wheel_Rise12_sec.Play();
					HideComposition(pSprite_PressToSlide);
					pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : WHEEL_SPIN_TIME);
					return;
				}
				if (!bWheelTurned)
				{
					bWheelTurned = true;
					assetMap.sample_SC_Wheel_Hit.Play();
					if (pWheelPrize.iNextMultiplierWheelStop >= 0)
					{
						assetMap.sample_Slice_to_Multiplierwheel_Roll_Up.Play();
						ShowComposition(fTime, pSprite_MultiplierWheel);
					}
					pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
					return;
				}
				m_i64BonusWinAmount = pWheelPrize.iPrizeValue > 0 ? pWheelPrize.iPrizeValue * GetTotalBetAmount(true) : 0;
				HideComposition(pSprite_WheelBackground);
				HideComposition(pSprite_Wheel);
				HideComposition(pSprite_MultiplierWheel);
			}
			else if (GetCurrentBonusID() == BONUS_ID_TALLY)
			{
				HideComposition(pSprite_Tally);
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			iFreeSpin = 0;
			pSlotCelebrationManager.StartFreeSpinMusic();
			SetFreeSpinWinOffset();
			SwitchReelSets(iFreeGamesSet);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(REEL_SET_MAIN);
		}

		private void SwitchReelSets(int iActiveSet)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				bool bActive = (i == iActiveSet);
				if (bActive && i != REEL_SET_MAIN)
				{
					pSet.RandomizeReels();
				}
				pSet.SetIsActive(bActive);
				pSet.SetIsVisible(bActive);
				pSet.SetDoBroadcastLineInfo(bActive);
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pSprite_WheelBackground.Update();
			pSprite_Wheel.Update();
			pSprite_MultiplierWheel.Update();
			pSprite_PressToSlide.Update();
			pSprite_Tally.Update();
			pSprite_TallyFont.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_WheelBackground.Draw();
			pSprite_Wheel.Draw();
			pSprite_MultiplierWheel.Draw();
			pSprite_PressToSlide.Draw();
			pSprite_Tally.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
