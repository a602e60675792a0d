/*
 * Runs a five-reel, four-row slot with a main and a free reel set, and swaps the free set in for
 * the free games and back out afterwards. On each spin, every landed reel starts the next reel's
 * stop, and the pre-pay and post-pay queues pick this spin's bonuses from what is on the reels.
 * InitBonus starts each bonus, sets a sub-state and loads an invisible timer sprite. UpdateBonus
 * advances the sub-state and calls CheckPayoutStatus once that timer empties. Compass wilds made
 * in the free games go into a list that HandleReelLandedEvent writes back onto each later free
 * spin, until the next calibration clears it.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD
{
	/// <summary>
	/// Five reels of four rows on forty lines. A compass that lands turns to the angle the math
	/// draws for the spin, and every symbol from it to the edge of the reels in that direction
	/// (the compass too) turns wild; in the free games those wilds stick for the rest of the free
	/// games. Three or more bonus symbols pay as scatters and start the free games after a touch;
	/// they retrigger, and end in a tally.
	/// </summary>
	public class HavanaCubanaHDSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// NUM_REELS and NUM_ROWS bound every position walk below, and rows are counted from 1 to
		/// NUM_ROWS.
		/// </summary>
		private const int NUM_REELS = 5;
		private const int NUM_ROWS = 4;
		private const int MIN_BONUS_SYMBOLS = 3;
		/// <summary>
		/// Milliseconds between one reel landing and the next reel being told to stop.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;
		// How long the compass turns before its wilds appear.
		private const float COMPASS_SPIN_DURATION = 1000f;
		/// <summary>
		/// Milliseconds the poofs live after the wilds appear; the compass also stays on screen
		/// this long before it fades.
		/// </summary>
		private const float POOF_DURATION = 500f;
		// Free games for 3, 4 and 5 bonus symbols (the math gives none; made for this build).
		private static readonly int[] FREE_GAMES_AWARDED = { 0, 0, 0, 8, 10, 15 };

		// The compass angles step by 45 degrees clockwise from straight up; each step is a reel
		// and row direction, and its index picks the poof particle (A to H).
		private static readonly int[] DIRECTION_REEL = { 0, 1, 1, 1, 0, -1, -1, -1 };
		/// <summary>
		/// Row -1 is straight up, so rows grow downward. For example, 135 degrees is index 3, which
		/// moves one reel right and one row down per step.
		/// </summary>
		private static readonly int[] DIRECTION_ROW = { -1, -1, 0, 1, 1, 1, 0, -1 };

		private HavanaCubanaHDAssetMap assetMap;
		/// <summary>
		/// Kept under its own type for GetCompassSpinAngle and GetScatterPays; the base mathModel
		/// field points to the same object.
		/// </summary>
		private HavanaCubanaHDMathModel pMath;
		private HavanaCubanaHDSlotCelebrations pCelebrations;

		/// <summary>
		/// The two sets share symbol IDs and pays and differ only in their tile maps and
		/// compositions.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_FSReelPlate;
		private PhantomSprite pSprite_CompassBackground;
		private PhantomSprite pSprite_CompassArrow;
		private PhantomSprite pSprite_FiveOfAKind;
		private PhantomSprite pSprite_Congas;
		private PhantomSprite pSprite_TallyFont;
		/// <summary>
		/// Never drawn. Its action queue only times each bonus, and UpdateBonus waits for it to
		/// empty.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		/// <summary>
		/// Holds only the poofs of the latest compass swap, because each swap clears the list
		/// first.
		/// </summary>
		private List<PhantomSprite> pList_Poofs = new List<PhantomSprite>();

		private BonusInformation pBonusInfo_FreeSpins;

		// The wilds a compass made in the free games; they stand again on every free spin.
		private List<SlotSymbolPosition> pList_StickyWilds = new List<SlotSymbolPosition>();
		/// <summary>
		/// Drawn in InitCompass and read again in SwapCompassSymbols, so both the arrow and the
		/// walk use the same angle.
		/// </summary>
		private int iCompassAngle;
		/// <summary>
		/// The time the swap is due: COMPASS_SPIN_DURATION after the compass starts.
		/// </summary>
		private float fCompassSwapTime;
		/// <summary>
		/// Tells UpdateBonus which wait it is in; every InitBonus resets it to default.
		/// </summary>
		private int iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_DEFAULT;
		/// <summary>
		/// Set when a free spin lands enough bonus symbols, and cleared per spin in
		/// ResetSpinBasedVariables.
		/// </summary>
		private bool bRetriggered;

		public HavanaCubanaHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Havana Cubana HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_HC_INTRO;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			// The asset map must exist before InitMathModel, InitSymbolLists and the sprite setup,
			// because all of them read it.
			assetMap = new HavanaCubanaHDAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// All 40 lines are always bet, and this count is passed to every reel set.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			m_iFeatureBet = 10;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = HavanaCubanaHDSlotEnums.BONUS_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new HavanaCubanaHDMathModel();
			// pMath and mathModel must be set before InitSymbolLists, because CreateSymbols reads
			// pays from both of them.
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			pSymbols_Main = CreateSymbols(assetMap.pTileMap_MainStaticSymbols, assetMap.pAnims_Main, false);
			pSymbols_Free = CreateSymbols(assetMap.pTileMap_FreeStaticSymbols, assetMap.pAnims_Free, true);
		}

		private HydraSymbol[] CreateSymbols(PhantomTileMap pStatic, AnimatingTileMap[] pAnims, bool bFree)
		{
			// Every symbol in both sets takes the size of the sample symbol.
			PhantomRect rect = assetMap.pSlotCoords.GetRect(HavanaCubanaHDSlotEnums.COORDS_SampleSymbol);
			AnimatingAEComposition[] pComps = bFree
				? new AnimatingAEComposition[] { assetMap.pAEC_FS_SymbolWild, assetMap.pAEC_FS_SymbolA_CigarBox, assetMap.pAEC_FS_SymbolB_Rum,
					assetMap.pAEC_FS_SymbolC_Mojito, assetMap.pAEC_FS_SymbolD_Dominoes, assetMap.pAEC_FS_SymbolE_Cigars, assetMap.pAEC_FS_SymbolF_Maracas,
					assetMap.pAEC_FS_SymbolG_Ace, assetMap.pAEC_FS_SymbolH_King, assetMap.pAEC_FS_SymbolI_Queen, assetMap.pAEC_FS_SymbolJ_Jack }
				: new AnimatingAEComposition[] { assetMap.pAEC_SymbolWild, assetMap.pAEC_SymbolA_CigarBox, assetMap.pAEC_SymbolB_Rum,
					assetMap.pAEC_SymbolC_Mojito, assetMap.pAEC_SymbolD_Dominoes, assetMap.pAEC_SymbolE_Cigars, assetMap.pAEC_SymbolF_Maracas,
					assetMap.pAEC_SymbolG_Ace, assetMap.pAEC_SymbolH_King, assetMap.pAEC_SymbolI_Queen, assetMap.pAEC_SymbolJ_Jack };

			// pComps is indexed by symbol ID. IDs at or past its length get no composition from
			// it, and the bonus symbol is given its own composition below.
			HydraSymbol[] pSymbols = new HydraSymbol[HavanaCubanaHDSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				// The letters have no animation tile map of their own: their static frame is the
				// same index of the static tile map, and their compositions animate them.
				bool bLetter = i >= HavanaCubanaHDSlotEnums.SYMBOL_CIGAR_BOX && i <= HavanaCubanaHDSlotEnums.SYMBOL_JACK;
				AnimatingTileMap pAnim = bLetter ? new AnimatingTileMap(pStatic, null, i, 0, 0, 16f) : pAnims[i];
				pSymbols[i] = new HydraSymbol(i, pAnim, rect.w, rect.h);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				if (i < pComps.Length)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(pComps[i]);
				}
			}

			// Both wild kinds substitute on the lines. Only compasses in the free games place the
			// sticky one.
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_WILD_WOMAN].SetWildBehavior(true, true);
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_STICKY_WILD].SetWildBehavior(true, true);
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			// Replaces the line pays set in the loop, so the bonus symbol pays by its scatter
			// count.
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_BONUS].SetSymbolPay(pMath.GetScatterPays());
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_BONUS].SetAECompAsSymbolAnimation(assetMap.pAEC_SymbolBonus);
			pSymbols[HavanaCubanaHDSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Both reel sets share one 40-line table of shapes and colours.
			pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("HavanaCubanaHDPaylineConfiguration_40_Lines"));

			InitReelSet(HavanaCubanaHDSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(HavanaCubanaHDSlotEnums.REEL_SET_MAIN));
			InitReelSet(HavanaCubanaHDSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(HavanaCubanaHDSlotEnums.REEL_SET_FREE));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			// Every set reports its landings here, and that is what chains the reel stops and
			// restores the sticky wilds.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (int i = 0; i < NUM_REELS; i++)
			{
				PhantomRect rect = assetMap.pSlotCoords.GetRect(HavanaCubanaHDSlotEnums.COORDS_Reel1 + i);
				// Each reel takes its own column of probabilities, reelProbs[i].
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, rect, true);
				pReel.SetUseDirectSymbolSizeOption(true);
				// Only the last reel gets its own stop sound.
				pReel.SetReelStopSound(i == NUM_REELS - 1 ? assetMap.pSample_ST_BG_ReelStop5 : assetMap.pSample_ST_BG_ReelStop1_4);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the main set starts active, visible and broadcasting; SwitchReelSets flips the
			// pair later.
			bool bActive = (reelSetID == HavanaCubanaHDSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_ReelPlateDrawable,
				assetMap.pSlotCoords.GetRect(HavanaCubanaHDSlotEnums.COORDS_BaseReelPlate).Center());
			pSprite_FSReelPlate = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_FSReelPlateDrawable,
				assetMap.pSlotCoords.GetRect(HavanaCubanaHDSlotEnums.COORDS_FSReelPlate).Center(), 0f);

			// The compass sprites start fully faded, and InitCompass moves them onto the first
			// compass.
			pSprite_CompassBackground = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_CompassBackground, default(PhantomPoint), 0f);
			pSprite_CompassArrow = new PhantomSprite(assetMap.pTileMap_CompassArrow);
			pSprite_CompassArrow.SetFadeLevel(0f);

			pSprite_FiveOfAKind = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEC_FiveOfAKind, default(PhantomPoint), 0f);
			pSprite_FiveOfAKind.SetMidPosition(0.5f, 0.5f);
			pSprite_Congas = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEC_Congas, default(PhantomPoint), 0f);
			pSprite_Congas.SetMidPosition(0.5f, 0.5f);
			// Stays empty until the tally bonus sets the total, and is emptied again when that
			// bonus ends.
			pSprite_TallyFont = new PhantomSprite(string.Empty, assetMap.pFont_TallyFont);
			pSprite_TallyFont.SetMidPosition(assetMap.pSlotCoords.GetRect(HavanaCubanaHDSlotEnums.COORDS_TallyFontRect).Center());
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.AddPaychartPage(assetMap.pTexture_Help_Pays);
			m_pPaychartObject.AddPaychartPage(assetMap.pTexture_Help_Features);
			m_pPaychartObject.AddPaychartPage(assetMap.pTexture_Help_Paylines);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pCelebrations = new HavanaCubanaHDSlotCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(assetMap.pSamples_Bangups, null);
			pCelebrations.SetBangups(assetMap.pSamples_Bangups);
			pCelebrations.SetBigWinSounds(assetMap.pSample_Cuba_BigWin, assetMap.pSample_Cuba_CoinCashBurst);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_Cuba_FGMusicLoop_01, assetMap.pSample_SJSFGRack, assetMap.pSample_SJSFGRackEnd);
			pSlotCelebrationManager = pCelebrations;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Lands a bonus symbol on every reel of each set.
			int[][][] stops = new int[pListReelSets.Size()][][];
			for (int i = 0; i < stops.Length; i++)
			{
				stops[i] = new int[pListReelSets[i].GetNumberOfReels()][];
				for (int j = 0; j < stops[i].Length; j++)
				{
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(HavanaCubanaHDSlotEnums.SYMBOL_BONUS) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private int GetCurrentSetID()
		{
			// Follows m_bDoingFreeSpins, so every lookup that uses it reads whichever set is live.
			return m_bDoingFreeSpins ? HavanaCubanaHDSlotEnums.REEL_SET_FREE : HavanaCubanaHDSlotEnums.REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// The free games' sticky wilds stand again as their reel lands.
			if (reelSetID == HavanaCubanaHDSlotEnums.REEL_SET_FREE)
			{
				// Restored wilds are written before the compass and bonus checks, so a sticky wild
				// replaces whatever landed at that position.
				foreach (SlotSymbolPosition pos in pList_StickyWilds)
				{
					if (pos.reel == reelID)
					{
						pSet.SetSymbolType(reelID, pos.row, HavanaCubanaHDSlotEnums.SYMBOL_STICKY_WILD);
					}
				}
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, HavanaCubanaHDSlotEnums.SYMBOL_COMPASS) > 0)
			{
				assetMap.pSample_Cuba_Precog_DWild.Play();
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, HavanaCubanaHDSlotEnums.SYMBOL_BONUS) > 0)
			{
				(reelID < 2 ? assetMap.pSample_ST1_BG_Ant2 : assetMap.pSample_ST1_BG_Ant3).Play();
			}

			// Each landing stops the next reel 150 ms later, so the set stops from left to right;
			// the last reel starts nothing.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bRetriggered = false;
		}

		/// <summary>
		/// The visible compasses of the current reels, reel by reel from the left.
		/// </summary>
		public List<SlotSymbolPosition> GetCompassPositions()
		{
			List<SlotSymbolPosition> pList = new List<SlotSymbolPosition>();
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				// Only the visible rows 1 to NUM_ROWS are checked.
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					if (pSet.GetSymbolImageIndex(reel, row) == HavanaCubanaHDSlotEnums.SYMBOL_COMPASS)
					{
						pList.Add(new SlotSymbolPosition(reel, row));
					}
				}
			}
			return pList;
		}

		/// <summary>
		/// The positions a compass at pCompass turns wild for the angle (in degrees, a multiple
		/// of 45 clockwise from straight up): itself and every position to the edge of the reels
		/// in that direction; bonus symbols stay.
		/// </summary>
		public List<SlotSymbolPosition> GetCompassWildPositions(SlotSymbolPosition pCompass, int iAngle)
		{
			int iDirection = GetDirectionIndex(iAngle);
			List<SlotSymbolPosition> pList = new List<SlotSymbolPosition>();
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			int reel = pCompass.reel;
			int row = pCompass.row;
			// Worked case: at angle 135 from reel 1, row 2, the walk visits (1,2), (2,3) and
			// (3,4), then row 5 ends it. Bonus symbols are skipped but the walk carries on past
			// them, so a compass never removes a bonus.
			while (reel >= 0 && reel < NUM_REELS && row >= 1 && row <= NUM_ROWS)
			{
				if (pSet.GetSymbolImageIndex(reel, row) != HavanaCubanaHDSlotEnums.SYMBOL_BONUS)
				{
					pList.Add(new SlotSymbolPosition(reel, row));
				}
				reel += DIRECTION_REEL[iDirection];
				row += DIRECTION_ROW[iDirection];
			}
			return pList;
		}

		private static int GetDirectionIndex(int iAngle)
		{
			// Integer division drops any remainder, and the double modulo keeps negative angles in
			// range: 100 gives 2, -45 gives 7 and 405 gives 1.
			return ((iAngle / 45) % 8 + 8) % 8;
		}

		private int GetNumberOfBonusSymbols()
		{
			return GetNumberOfSymbols(GetCurrentSetID(), HavanaCubanaHDSlotEnums.SYMBOL_BONUS, true);
		}

		private int GetFreeGamesAwarded(int iBonusSymbols)
		{
			// Counts past the table clamp to its last entry: 3 gives 8, 5 gives 15 and 6 gives 15.
			// Counts under 3 give 0.
			return FREE_GAMES_AWARDED[System.Math.Min(iBonusSymbols, FREE_GAMES_AWARDED.Length - 1)];
		}

		private bool IsFiveOfAKind()
		{
			// Any winning line whose symbol count equals the number of reels counts; an empty list
			// gives false.
			PhantomArrayList<WinningLineInfo> pLines = pListReelSets.At(GetCurrentSetID()).GetDummyPaylines(0, 0, m_bDoingFreeSpins);
			for (int i = 0; i < pLines.Size(); i++)
			{
				if (pLines[i].winningSymbolCount == NUM_REELS)
				{
					return true;
				}
			}
			return false;
		}

		private BonusInformation NewBonus(int iID)
		{
			BonusInformation pBonus = new BonusInformation();
			// pSprite_Timer times these bonuses, so the task itself carries no delays and no
			// payline info.
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// The compasses turn their wilds before anything is paid.
			if (GetCompassPositions().Count > 0)
			{
				// Uses the sticky-wild ID in the free games and the compass-wild ID otherwise;
				// InitBonus sends both to InitCompass.
				AddBonusToQueue(NewBonus(m_bDoingFreeSpins ? HavanaCubanaHDSlotEnums.BONUS_STICKY_WILD : HavanaCubanaHDSlotEnums.BONUS_COMPASS_WILD), theQueue);
			}

			// Counting before the swap gives the same number as counting after it, because compass
			// walks skip bonus symbols.
			int iBonusSymbols = GetNumberOfBonusSymbols();
			if (iBonusSymbols >= MIN_BONUS_SYMBOLS)
			{
				if (!m_bDoingFreeSpins)
				{
					// The transition is queued ahead of the free spins so the intro plays and
					// waits for a click before the free games begin.
					AddBonusToQueue(NewBonus(HavanaCubanaHDSlotEnums.BONUS_TRANS_IN), theQueue);
					// The award is written onto the shared pBonusInfo_FreeSpins on every trigger,
					// so it always matches this spin's count.
					pBonusInfo_FreeSpins.iFreeSpinCount = GetFreeGamesAwarded(iBonusSymbols);
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else
				{
					// Lets the post-pay queue skip the tally even when this retrigger lands on the
					// last free game.
					bRetriggered = true;
					AddBonusToQueue(NewBonus(HavanaCubanaHDSlotEnums.BONUS_RETRIGGER), theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Insta spins skip the five-of-a-kind show.
			if (!bInstaSpinsEnabled && IsFiveOfAKind())
			{
				AddBonusToQueue(NewBonus(HavanaCubanaHDSlotEnums.BONUS_FIVE_OF_A_KIND), theQueue);
			}
			// The tally is queued only after the last free game, and only when that game did not
			// retrigger.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				AddBonusToQueue(NewBonus(HavanaCubanaHDSlotEnums.BONUS_TALLY), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// fTime is the shared start time for every action queued in this bonus.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Clearing leftover timer actions makes the new bonus wait only for its own actions.
			pSprite_Timer.ClearActionsQueue();
			iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_DEFAULT;

			if (iBonus == HavanaCubanaHDSlotEnums.BONUS_COMPASS_WILD || iBonus == HavanaCubanaHDSlotEnums.BONUS_STICKY_WILD)
			{
				InitCompass(fTime);
			}
			else if (iBonus == HavanaCubanaHDSlotEnums.BONUS_FIVE_OF_A_KIND)
			{
				assetMap.pSample_Cuba_FiveOfKind.Play();
				PlayComposition(fTime, pSprite_FiveOfAKind);
			}
			else if (iBonus == HavanaCubanaHDSlotEnums.BONUS_TRANS_IN)
			{
				assetMap.pSample_Cuba_FGAlarm_Fade2Sec.Play();
				assetMap.pSample_Cuba_FGMusicIntro_01.Play();
				PlayComposition(fTime, pSprite_Congas);
				// The waiting sound is queued to start when the conga animation ends.
				pSprite_Congas.QueuePlaySound(fTime + pSprite_Congas.GetAEComp().GetAnimationDuration(), assetMap.pSample_Cuba_FGButtonWait, true);
				// UpdateBonus holds in this state, after the timer empties, until a mouse button
				// is released.
				iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_CLICK_TO_CONTINUE_WAITING;
			}
			else if (iBonus == HavanaCubanaHDSlotEnums.BONUS_RETRIGGER)
			{
				assetMap.pSample_Cuba_CoinBurst.Play();
				// The bonus count is read again from the reels; for example, 4 bonus symbols add
				// 10 free games.
				AdjustNumberOfFreeSpins(GetFreeGamesAwarded(GetNumberOfBonusSymbols()), true);
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1000f);
			}
			else if (iBonus == HavanaCubanaHDSlotEnums.BONUS_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.pSample_Cuba_FGMusicOutroMix_01.Play();
				// The total shown is the free spin win plus iFreeSpinWinOffset; the formatting
				// flags switch on at a bet per line of 100 or more.
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 2000f);
				iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_TALLY_END;
			}
		}

		private void PlayComposition(float fTime, PhantomSprite pSprite)
		{
			// The sprite fades in over 250 ms while its animation starts at the same moment.
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			// The timer holds for the whole animation plus its 250 ms fade-out; in insta spins it
			// holds for no time.
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
		}

		// The first compass turns to the spin's angle; then every compass's wilds appear with a
		// poof, and in the free games they stick.
		private void InitCompass(float fTime)
		{
			// The angle is drawn once per bonus, and every compass on the reels uses it.
			iCompassAngle = pMath.GetCompassSpinAngle(m_bDoingFreeSpins);
			List<SlotSymbolPosition> pCompasses = GetCompassPositions();
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			// pCompasses is never empty here, because the compass bonus is queued only when a
			// compass is visible. The dial sits on the first compass only.
			PhantomPoint pMid = pSet.GetSymbolMidPosition(pCompasses[0].reel, pCompasses[0].row);

			assetMap.pSample_Cuba_DWild_Spin.Play();
			pSprite_CompassBackground.SetMidPosition(pMid);
			pSprite_CompassBackground.QueueFade(fTime, 0f, 1f, 0f);
			pSprite_CompassArrow.SetMidPosition(pMid);
			pSprite_CompassArrow.QueueFade(fTime, 0f, 1f, 0f);
			// The arrow ends at 720 degrees plus the angle, which is two full turns and then the
			// drawn direction, over 1000 ms.
			pSprite_CompassArrow.QueueRotation(fTime, COMPASS_SPIN_DURATION, 0f, 720f + iCompassAngle);
			// Both compass sprites start fading 1500 ms after the start, once the poofs are done.
			pSprite_CompassBackground.QueueFade(fTime + COMPASS_SPIN_DURATION + POOF_DURATION, 1f, 0f, 250f);
			pSprite_CompassArrow.QueueFade(fTime + COMPASS_SPIN_DURATION + POOF_DURATION, 1f, 0f, 250f);
			// The timer covers the spin plus the poofs, 1500 ms in all. The swap falls inside that
			// window through fCompassSwapTime.
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : COMPASS_SPIN_DURATION + POOF_DURATION);
			fCompassSwapTime = fTime + COMPASS_SPIN_DURATION;
			iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_SWAP_SYMBOLS;
		}

		// Turns the compasses' wilds and plays their poofs.
		private void SwapCompassSymbols()
		{
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iWild = m_bDoingFreeSpins ? HavanaCubanaHDSlotEnums.SYMBOL_STICKY_WILD : HavanaCubanaHDSlotEnums.SYMBOL_WILD_WOMAN;
			// The poof art is picked by the same direction index as the walk, from the free set or
			// the main set.
			NewPhantomParticleSystem pPoof = (m_bDoingFreeSpins ? assetMap.pParticleSystems_FSPoofWilds : assetMap.pParticleSystems_PoofWilds)[GetDirectionIndex(iCompassAngle)];

			assetMap.pSample_Cuba_DWild_Hit.Play();
			assetMap.pSample_Cuba_DWild_Change.Play();
			pList_Poofs.Clear();
			// The compass list is built once before any symbol changes, so a compass already
			// turned by another compass's walk is still walked. Positions shared by two walks get
			// the same wild and two poofs, and the Exists check keeps each position only once in
			// the sticky list.
			foreach (SlotSymbolPosition pCompass in GetCompassPositions())
			{
				foreach (SlotSymbolPosition pos in GetCompassWildPositions(pCompass, iCompassAngle))
				{
					pSet.SetSymbolType(pos.reel, pos.row, iWild);
					if (m_bDoingFreeSpins && !pList_StickyWilds.Exists(p => p.reel == pos.reel && p.row == pos.row))
					{
						pList_StickyWilds.Add(pos);
					}
					// Each poof is killed POOF_DURATION after the swap.
					PhantomSprite pSprite = PhantomSpriteFactory.CreateParticleSprite(pPoof, pSet.GetSymbolMidPosition(pos.reel, pos.row), 1f, false, false);
					pSprite.QueueKillParticles(fTime + POOF_DURATION);
					pList_Poofs.Add(pSprite);
				}
			}
		}

		public List<SlotSymbolPosition> GetStickyWilds()
		{
			// Returns the live list, so callers see every later addition and clear.
			return pList_StickyWilds;
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			// The swap check comes before the timer check because the swap is due at 1000 ms while
			// the timer runs to 1500 ms. In insta spins the swap happens on the first update.
			if (iSubState == HavanaCubanaHDSlotEnums.SUB_STATE_SWAP_SYMBOLS && (bInstaSpinsEnabled || PhantomUtil.PhantomGetTimeMS() >= fCompassSwapTime))
			{
				SwapCompassSymbols();
				iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_DEFAULT;
			}
			// No bonus moves on until its timer has emptied.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}

			if (iBonus == HavanaCubanaHDSlotEnums.BONUS_TRANS_IN)
			{
				if (iSubState == HavanaCubanaHDSlotEnums.SUB_STATE_CLICK_TO_CONTINUE_WAITING && (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled))
				{
					assetMap.pSample_Cuba_FGButtonWait.Stop();
					pSprite_Congas.ClearActionsQueue();
					pSprite_Congas.SetFadeLevel(0f);
					pSlotCelebrationManager.StartFreeSpinMusic();
					SetFreeSpinWinOffset();
					iSubState = HavanaCubanaHDSlotEnums.SUB_STATE_DEFAULT;
					CheckPayoutStatus();
				}
				// Returning without CheckPayoutStatus keeps the transition open until the click.
				return;
			}
			if (iBonus == HavanaCubanaHDSlotEnums.BONUS_TALLY)
			{
				// Clears the total once the 2000 ms hold has ended.
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// Sticky wilds last for one run of free games only; both calibrations clear them.
			pList_StickyWilds.Clear();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pList_StickyWilds.Clear();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pMain = pListReelSets.At(HavanaCubanaHDSlotEnums.REEL_SET_MAIN);
			HydraReelSet pFree = pListReelSets.At(HavanaCubanaHDSlotEnums.REEL_SET_FREE);
			if (bFree)
			{
				// The free reels are randomized only on the way into the free games.
				pFree.RandomizeReels();
			}
			pMain.SetIsActive(!bFree);
			pMain.SetIsVisible(!bFree);
			pMain.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			// The reel plates swap at once through their fade levels, with no transition.
			spriteReelPlate.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FSReelPlate.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pSprite_FSReelPlate.Update();
			pSprite_CompassBackground.Update();
			pSprite_CompassArrow.Update();
			pSprite_FiveOfAKind.Update();
			pSprite_Congas.Update();
			// Poofs from the last swap keep updating until the next swap clears them.
			foreach (PhantomSprite pSprite in pList_Poofs)
			{
				pSprite.Update();
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_FSReelPlate.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The draw order puts the poofs above the compass, and the compositions and the tally
			// above the poofs.
			pSprite_CompassBackground.Draw();
			pSprite_CompassArrow.Draw();
			foreach (PhantomSprite pSprite in pList_Poofs)
			{
				pSprite.Draw();
			}
			pSprite_FiveOfAKind.Draw();
			pSprite_Congas.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
