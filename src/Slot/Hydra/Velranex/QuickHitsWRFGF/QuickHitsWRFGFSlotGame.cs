/*
 * Runs a five-reel, three-row slot with four reel sets: a main set and three free-game sets, only
 * one of which is active and visible at a time. A main-set spin showing three or more free games
 * symbols queues a pick bonus before pay. InitBonus draws the math's prize list, fixes the award
 * from it and hands both to the pick media controller. UpdateBonus queues the free games bonus
 * once the pick ends. The award then selects the free-game reel set through GetSetID and the pay
 * multiplier through GetMultiplierForPayout, while HandleReelLandedEvent keeps a shared list of
 * locked wild positions on the locking set. After the last free game a tally bonus plays its
 * animations over the free games win and ends when a timer sprite's queued wait completes.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
	/// <summary>
	/// Five reels of three rows. Quick Hit symbols pay anywhere; three or more free games symbols
	/// start the pick: the first award picked three times gives ten free games of its kind, Quick
	/// Hit Fever, locking wilds (each locking wild landed stays for the rest of the free games),
	/// or the 3x or 2x games.
	/// </summary>
	public class QuickHitsWRFGFSlotGame : HydraReelSlotGame
	{
		// The symbols in the order of the asset map's symbol compositions.
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_FREE_GAMES = 8;
		public const int SYMBOL_LOCKING_WILD = 9;
		public const int SYMBOL_QUICK_HIT = 10;
		/// <summary>
		/// SYMBOL_COUNT sizes each reel set's symbol array in InitSymbolLists, so every index from
		/// 0 to 10 gets its own HydraSymbol built from the matching composition.
		/// </summary>
		public const int SYMBOL_COUNT = 11;

		// The reel sets in the order of the math's reel keys.
		public const int REEL_SET_MAIN = 0;
		/// <summary>
		/// GetSetID maps the award to these: Fever to REEL_SET_FEVER, locking wilds to
		/// REEL_SET_LOCKING, and both 3x and 2x to REEL_SET_FREE.
		/// </summary>
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_FEVER = 2;
		public const int REEL_SET_LOCKING = 3;

		// The awards of the pick (the math's prize values).
		public const int AWARD_FEVER = 0;
		/// <summary>
		/// GetAwardOfPrizeList counts prize values in an array of four, so every prize value must
		/// lie in 0 to 3.
		/// </summary>
		public const int AWARD_LOCKING_WILDS = 1;
		public const int AWARD_3X = 2;
		public const int AWARD_2X = 3;

		/// <summary>
		/// Unique IDs that InitBonus and UpdateBonus compare with GetCurrentBonusID; the pick and
		/// tally are built by NewBonus, the free games by pBonusInfo_FreeGames.
		/// </summary>
		public const int BONUS_PICK = 1;
		public const int BONUS_FREE_GAMES = 2;
		public const int BONUS_TALLY = 3;

		// The rects of its layout (QHUnityLayout): 0 to 23 the pick screen's points (the
		// background, the award counters at 8 to 11, the check marks from 12), the 18 pick
		// buttons, the screen, the reel window, the five reels and a symbol.
		public const int COORDS_PICK_POINTS = 0;
		/// <summary>
		/// The pick points take 0 to 23 and the 18 buttons 24 to 41, so the screen follows at 42;
		/// COORDS_REEL_1 + i gives the reels 44 to 48 for i from 0 to 4.
		/// </summary>
		public const int COORDS_PICK_POINT_COUNT = 24;
		public const int COORDS_PICK_BUTTONS = 24;
		public const int COORDS_PICK_BUTTON_COUNT = 18;
		public const int COORDS_SCREEN = 42;
		public const int COORDS_REEL_WINDOW = 43;
		public const int COORDS_REEL_1 = 44;
		public const int COORDS_SYMBOL = 49;
		public const int COORDS_TALLY = 50;

		private const int NUM_REELS = 5;
		private const int NUM_ROWS = 3;
		/// <summary>
		/// Counted on the main set only, and only outside free spins, by
		/// AddPrePayBonusRoundsToQueue.
		/// </summary>
		private const int MIN_FREE_GAMES_SYMBOLS = 3;
		/// <summary>
		/// Passed to StopReel for the next reel each time a reel lands, so the reels stop one after
		/// another from left to right.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;

		private QuickHitsWRFGFAssetMap assetMap;
		private HydraVelranexAssetMap assetMap_Velranex;
		private QuickHitsWRFGFMathModel pMath;

		private HydraSymbol[][] pSymbols;
		private PhantomSprite pSprite_ReelPlate;
		private PhantomSprite pSprite_FreeReelPlate;
		private PhantomSprite pSprite_ReelFrame;
		private PhantomSprite pSprite_TallyEnter;
		private PhantomSprite pSprite_TallyEndless;
		private PhantomSprite pSprite_TallyExit;
		private PhantomSprite pSprite_TallyFont;
		/// <summary>
		/// Is not drawn here; it serves as a clock: InitTally queues a dummy action on it, and
		/// UpdateBonus ends a non-pick bonus once its actions are complete.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private HydraPickemBonus pickemBonus;
		private QuickHitsWRFGFPickemMediaController mc_Pickem;
		private BonusInformation pBonusInfo_FreeGames;

		/// <summary>
		/// -1 means no award. GetSetID then falls through to REEL_SET_FREE and
		/// GetMultiplierForPayout to 1. It is set when the pick starts and reset by
		/// CalibrateNormalSpins.
		/// </summary>
		private int iAward = -1;
		/// <summary>
		/// Gates only the drawing of the pick in RenderGameOverlay; it is true from the pick's
		/// InitBonus until UpdateBonus finishes the pick.
		/// </summary>
		private bool bPicking;
		/// <summary>
		/// Positions on the locking reel set, with rows counted from 1 as HandleReelLandedEvent
		/// reads them.
		/// </summary>
		private List<SlotSymbolPosition> pList_LockedWilds = new List<SlotSymbolPosition>();

		public QuickHitsWRFGFSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Quick Hits Wild Red Free Games Fever";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new QuickHitsWRFGFAssetMap(atlas);
			assetMap_Velranex = new HydraVelranexAssetMap(atlas);
			assetMapManager.Add(assetMap);
			assetMapManager.Add(assetMap_Velranex);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 30;
			// All 30 lines are always bet.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Built once and reused: UpdateBonus sets its free spin count each time before queuing
			// it.
			pBonusInfo_FreeGames = new BonusInformation();
			pBonusInfo_FreeGames.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeGames.iUniqueID = BONUS_FREE_GAMES;
			pBonusInfo_FreeGames.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeGames.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeGames.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeGames.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new QuickHitsWRFGFMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMath);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoords.GetRect(COORDS_SCREEN));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rect = assetMap.pCoords.GetRect(COORDS_SYMBOL);
			// Four arrays, one per reel set, so each set has its own symbol objects built from the
			// same compositions.
			pSymbols = new HydraSymbol[4][];
			for (int set = 0; set < pSymbols.Length; set++)
			{
				pSymbols[set] = new HydraSymbol[SYMBOL_COUNT];
				for (int i = 0; i < SYMBOL_COUNT; i++)
				{
					AnimatingAEComposition pComp = assetMap.pAEComps_Symbols[i];
					HydraSymbol pSymbol = new HydraSymbol(i, pComp, rect.w, rect.h);
					pSymbol.SetAECompAsSymbolAnimation(pComp);
					pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
					pSymbols[set][i] = pSymbol;
				}
				// Both wild kinds substitute, free games is the bonus symbol, and Quick Hit's line
				// pays from the loop are replaced by the math's scatter pays.
				pSymbols[set][SYMBOL_WILD].SetWildBehavior(true, true);
				pSymbols[set][SYMBOL_LOCKING_WILD].SetWildBehavior(true, true);
				pSymbols[set][SYMBOL_FREE_GAMES].SetIsBonusSymbol(true);
				pSymbols[set][SYMBOL_FREE_GAMES].SetRenderBehavior(true, true);
				pSymbols[set][SYMBOL_QUICK_HIT].SetIsScatterSymbol(true);
				pSymbols[set][SYMBOL_QUICK_HIT].SetSymbolPay(pMath.GetQuickHitScatterPays());
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Sets are built and added in ID order 0 to 3, which HandleReelLandedEvent and
			// SwitchReelSets rely on when they index pListReelSets by set ID.
			for (int set = REEL_SET_MAIN; set <= REEL_SET_LOCKING; set++)
			{
				InitReelSet(set, m_iBetPerLine, pSymbols[set], assetMap.pPaylineConfig.GetPaylineShapes(),
					assetMap.pPaylineConfig.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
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
				// Reel i takes the rect COORDS_REEL_1 + i; only the last reel gets the second stop
				// sound.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.pCoords.GetRect(COORDS_REEL_1 + i), true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(i < NUM_REELS - 1 ? assetMap.pSample_Set3_BG_ReelStop1_4 : assetMap.pSample_Set3_BG_ReelStop5);
				pReelSet.Add(pReel);
			}
			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the main set starts active; SwitchReelSets turns the others on for free games.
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

			PhantomPoint pCenter = assetMap.pCoords.GetMidPoint(COORDS_SCREEN);
			spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Backgrounds_BaseBackground_AECompData, pCenter, 1f);
			pSprite_ReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_QHFeverLayout_BaseReelPlate_AECompData, pCenter, 1f);
			// The free plate starts fully faded out; CalibrateNormalSpins restores these two fades
			// to 1 and 0 after free games.
			pSprite_FreeReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Backgrounds_FeverBackground_AECompData, pCenter, 0f);
			// The frame is built on a clone of the base reel plate composition rather than on the
			// same object that pSprite_ReelPlate uses.
			pSprite_ReelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_QHFeverLayout_BaseReelPlate_AECompData.Clone() as AnimatingAEComposition, pCenter, 1f);

			// The tally sprites and font start at fade 0 and stay hidden until InitTally queues
			// their fades.
			pSprite_TallyEnter = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_TransitionandCelebrationScreens_TallyScreenEnter_AECompData, pCenter, 0f);
			pSprite_TallyEndless = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_TransitionandCelebrationScreens_TallyScreenEndless_AECompData, pCenter, 0f);
			pSprite_TallyExit = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_TransitionandCelebrationScreens_TallyScreenExit_AECompData, pCenter, 0f);
			PhantomRect pRectTally = assetMap.pCoords.GetRect(COORDS_TALLY);
			// The text is empty until InitTally sets the win amount; it is centred in the tally
			// rect and as wide as it.
			pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_TallyFont, pRectTally.Center(), 0f, string.Empty, pRectTally.w);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			PhantomPoint[] pPoints = new PhantomPoint[COORDS_PICK_POINT_COUNT];
			for (int i = 0; i < pPoints.Length; i++)
			{
				pPoints[i] = assetMap.pCoords.GetMidPoint(COORDS_PICK_POINTS + i);
			}
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			HydraPhantomButtonPalette buttonPalette = new HydraPhantomButtonPalette();
			// Button event IDs run 0 to 17 in layout order, and the same rects go to the media
			// controller.
			for (int i = 0; i < COORDS_PICK_BUTTON_COUNT; i++)
			{
				PhantomRect pRect = assetMap.pCoords.GetRect(COORDS_PICK_BUTTONS + i);
				pRects.Add(pRect);
				HydraPhantomButton button = new HydraPhantomButton(pRect, pRect.Center(), null, null, null, null);
				button.SetEventID(i);
				buttonPalette.AddButton(button);
			}
			mc_Pickem = new QuickHitsWRFGFPickemMediaController(pSprite_ReelPlate, pSprite_FreeReelPlate, assetMap, pPoints, pSprite_ReelFrame, pListReelSets, pRects);
			pickemBonus = new HydraPickemBonus(mc_Pickem, buttonPalette);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			for (int i = 0; i < assetMap.pAEComps_PayScreens.Length; i++)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComps_PayScreens[i], new PhantomPoint(0.5f, 0.5f), 1f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			QuickHitsWRFGFSlotCelebrations pCelebrations = new QuickHitsWRFGFSlotCelebrations(m_bShowAsCash, assetMap_Velranex, assetMap);
			pCelebrations.InitBaseSamples(assetMap.pSamples_Pays, null);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_QHB_FG_QuickHitFever_Loop, assetMap.pSample_QHB_FG_QuickHitFever_Credit_Sync, assetMap.pSample_QHB_FG_Credit_Stop);
			pSlotCelebrationManager = pCelebrations;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Lands a free games symbol on every reel of each set.
			int[][][] stops = new int[pListReelSets.Size()][][];
			// stops[set][reel] holds one stop per reel, found separately for each set because each
			// set has its own reel strips.
			for (int i = 0; i < stops.Length; i++)
			{
				stops[i] = new int[pListReelSets[i].GetNumberOfReels()][];
				for (int j = 0; j < stops[i].Length; j++)
				{
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		/// <summary>
		/// The reel set of the spin: the base reels, or those of the award won.
		/// </summary>
		public int GetCurrentSetID()
		{
			return GetSetID(m_bDoingFreeSpins);
		}

		/// <summary>
		/// Example: with bFree true and iAward AWARD_3X (2), neither Fever nor locking matches, so
		/// the result is REEL_SET_FREE (1).
		/// </summary>
		private int GetSetID(bool bFree)
		{
			if (!bFree)
			{
				return REEL_SET_MAIN;
			}
			return iAward == AWARD_FEVER ? REEL_SET_FEVER : (iAward == AWARD_LOCKING_WILDS ? REEL_SET_LOCKING : REEL_SET_FREE);
		}

		public int GetAward()
		{
			return iAward;
		}

		public override int GetMultiplierForPayout()
		{
			if (!m_bDoingFreeSpins)
			{
				return 1;
			}
			// Example: a 2x award multiplies free game wins by 2; Fever, locking wilds and no
			// award give 1, and base spins always give 1 even while an award is set.
			return iAward == AWARD_3X ? 3 : (iAward == AWARD_2X ? 2 : 1);
		}

		/// <summary>
		/// Called through the delegate each time a reel of any set lands; it also chains the stop
		/// of the next reel.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			if (reelSetID == REEL_SET_LOCKING)
			{
				// The wilds locked in earlier free games stand again, and new ones lock.
				foreach (SlotSymbolPosition pos in pList_LockedWilds)
				{
					// Locked wilds on this reel are written back over whatever landed there.
					if (pos.reel == reelID)
					{
						pSet.SetSymbolType(reelID, pos.row, SYMBOL_LOCKING_WILD);
					}
				}
				// Restored wilds are already in the list, so only newly landed locking wilds are
				// added. The lock sound plays once for each of them.
				for (int row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(reelID); row++)
				{
					if (pSet.GetSymbolImageIndex(reelID, row) == SYMBOL_LOCKING_WILD && !IsLocked(reelID, row))
					{
						pList_LockedWilds.Add(new SlotSymbolPosition(reelID, row));
						assetMap.pSample_QHF_LockedWild.Play();
					}
				}
			}
			// Plays for any Quick Hit on the landed reel, in every reel set.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_QUICK_HIT) > 0)
			{
				assetMap.pSample_QHB_QuickHitAnt.Play();
			}

			// Landing reel i stops reel i + 1 after REEL_STOP_DELAY; the last reel ends the chain.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		private bool IsLocked(int iReel, int iRow)
		{
			return pList_LockedWilds.Exists(p => p.reel == iReel && p.row == iRow);
		}

		public List<SlotSymbolPosition> GetLockedWilds()
		{
			// Returns the live list, not a copy, so callers see later locks and the clears in the
			// calibrate methods.
			return pList_LockedWilds;
		}

		private BonusInformation NewBonus(int iID)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			// Pick and tally show no payline info and take no time to show or leave.
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (!m_bDoingFreeSpins && GetNumberOfSymbols(REEL_SET_MAIN, SYMBOL_FREE_GAMES, true) >= MIN_FREE_GAMES_SYMBOLS)
			{
				AddBonusToQueue(NewBonus(BONUS_PICK), theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Queued after pay on the spin whose count has reached zero while free spins are still
			// running, that is after the last free game.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(NewBonus(BONUS_TALLY), theQueue);
			}
		}

		/// <summary>
		/// The award of a pick list: the first prize drawn for the third time.
		/// </summary>
		public static int GetAwardOfPrizeList(PhantomPrizeList<PhantomPrize> pList)
		{
			// The scan runs over a clone reset to its first prize.
			PhantomPrizeList<PhantomPrize> pCopy = pList.Clone();
			pCopy.Reset();
			int[] iCounts = new int[4];
			PhantomPrize pPrize;
			while ((pPrize = pCopy.GetNext()) != null)
			{
				// Example: values 1, 0, 1, 2, 1 bring value 1 to three on the fifth prize, so the
				// award is AWARD_LOCKING_WILDS. If no value reaches three, including on an empty
				// list, the result is AWARD_2X.
				if (++iCounts[pPrize.iPrizeValue] == 3)
				{
					return (int)pPrize.iPrizeValue;
				}
			}
			return AWARD_2X;
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// One start time is taken so that every tally action is queued on the same timeline.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Clears any wait left from a previous tally before new actions are queued.
			pSprite_Timer.ClearActionsQueue();
			int iBonus = GetCurrentBonusID();
			if (iBonus == BONUS_PICK)
			{
				assetMap.pSample_Set3_AlarmBell.Play();
				assetMap.pSample_QHB_TransIn_ToPick.Play();
				PhantomPrizeList<PhantomPrize> pPrizes = pMath.GetPickemPrizeList();
				// The award is settled from the prize list before any button is picked; the media
				// controller receives the same list.
				iAward = GetAwardOfPrizeList(pPrizes);
				mc_Pickem.phantomPrizes = pPrizes;
				mc_Pickem.NumberofPicks = pMath.iPicked;
				// The main set's free games symbols, in reel then row order.
				mc_Pickem.SetBonusSymbols(GetFreeGamesSymbols());
				mc_Pickem.SetBonusSprites(new PhantomSprite[0]);
				pickemBonus.ResetState();
				bPicking = true;
			}
			else if (iBonus == BONUS_TALLY)
			{
				InitTally(fTime);
			}
		}

		private HydraSymbol[] GetFreeGamesSymbols()
		{
			List<HydraSymbol> pList = new List<HydraSymbol>();
			HydraReelSet pSet = pListReelSets.At(REEL_SET_MAIN);
			for (int reel = 0; reel < pSet.GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= pSet.GetNumberOfVisibleRowsForReel(reel); row++)
				{
					if (pSet.GetSymbolImageIndex(reel, row) == SYMBOL_FREE_GAMES)
					{
						pList.Add(pSet.GetHydraSymbolImage(reel, row));
					}
				}
			}
			return pList.ToArray();
		}

		private void InitTally(float fTime)
		{
			pSlotCelebrationManager.StopFreeSpinMusic(500f);
			assetMap.pSample_QHB_TransOut.Play();

			// Shows the free spin win plus iFreeSpinWinOffset, which SetFreeSpinWinOffset sets
			// when the pick ends.
			pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
			float fEnter = pSprite_TallyEnter.GetAEComp().GetAnimationDuration();
			float fEndless = pSprite_TallyEndless.GetAEComp().GetAnimationDuration();
			float fExit = pSprite_TallyExit.GetAEComp().GetAnimationDuration();
			// Timeline example: with enter 1000, endless 2000 and exit 800, the endless animation
			// starts at fTime + 1000, the exit at + 3000, and the exit fades out over 250 from +
			// 3800.
			pSprite_TallyEnter.QueueFade(fTime, 0f, 1f, 0f);
			pSprite_TallyEnter.QueueStartAnimation(fTime);
			pSprite_TallyEnter.QueueFade(fTime + fEnter, 1f, 0f, 0f);
			pSprite_TallyEndless.QueueFade(fTime + fEnter, 0f, 1f, 0f);
			pSprite_TallyEndless.QueueStartAnimation(fTime + fEnter);
			pSprite_TallyEndless.QueuePlaySound(fTime + fEnter, assetMap.pSample_QHB_FinalRackUp_Stop);
			pSprite_TallyFont.QueueFade(fTime + fEnter, 0f, 1f, 250f);
			pSprite_TallyEndless.QueueFade(fTime + fEnter + fEndless, 1f, 0f, 0f);
			pSprite_TallyFont.QueueFade(fTime + fEnter + fEndless, 1f, 0f, 250f);
			pSprite_TallyExit.QueueFade(fTime + fEnter + fEndless, 0f, 1f, 0f);
			pSprite_TallyExit.QueueStartAnimation(fTime + fEnter + fEndless);
			pSprite_TallyExit.QueueFade(fTime + fEnter + fEndless + fExit, 1f, 0f, 250f);
			// The timer waits enter + endless + exit + 250, which is 4050 in the example, or
			// nothing with instant spins.
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fEnter + fEndless + fExit + 250f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			if (iBonus == BONUS_PICK)
			{
				pickemBonus.UpdateBonus();
				// With instant spins the pick ends at once; the award was already fixed in
				// InitBonus.
				if (pickemBonus.IsFinished() || bInstaSpinsEnabled)
				{
					mc_Pickem.DeInit();
					bPicking = false;
					// The count comes from GetNumberOfInitialFreeSpins(0) each time the pick ends.
					pBonusInfo_FreeGames.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(0);
					AddBonusToQueue(pBonusInfo_FreeGames, m_BonusQueue);
					SetFreeSpinWinOffset();
					pSlotCelebrationManager.StartFreeSpinMusic();
					CheckPayoutStatus();
				}
			}
			else if (pSprite_Timer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// A new free games round starts with no locked wilds; SwitchReelSets then uses the
			// award already set.
			pList_LockedWilds.Clear();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			// The award is cleared before SwitchReelSets(false), which picks the main set in any
			// case.
			iAward = -1;
			pList_LockedWilds.Clear();
			SwitchReelSets(false);
			pSprite_ReelPlate.SetFadeLevel(1f);
			pSprite_FreeReelPlate.SetFadeLevel(0f);
		}

		// Only the reel set of the spin is shown and plays.
		private void SwitchReelSets(bool bFree)
		{
			int iActive = GetSetID(bFree);
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				bool bActive = (i == iActive);
				if (bActive && i != REEL_SET_MAIN)
				{
					// A free-game set gets fresh random reels each time it becomes active; the
					// main set keeps its stops.
					pListReelSets[i].RandomizeReels();
				}
				pListReelSets[i].SetIsActive(bActive);
				pListReelSets[i].SetIsVisible(bActive);
				pListReelSets[i].SetDoBroadcastLineInfo(bActive);
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// The timer must be updated every frame, or ActionsComplete would never become true
			// and the tally would not end.
			pSprite_Timer.Update();
			pSprite_ReelPlate.Update();
			pSprite_FreeReelPlate.Update();
			pSprite_ReelFrame.Update();
			pSprite_TallyEnter.Update();
			pSprite_TallyEndless.Update();
			pSprite_TallyExit.Update();
			pSprite_TallyFont.Update();
			pickemBonus.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Drawn as base plate, free plate, then the frame on top.
			pSprite_ReelPlate.Draw();
			pSprite_FreeReelPlate.Draw();
			pSprite_ReelFrame.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The pick is updated every frame but drawn only while picking; the tally sprites are
			// always drawn and stay hidden by their zero fade when idle.
			if (bPicking)
			{
				pickemBonus.Draw();
			}
			pSprite_TallyEnter.Draw();
			pSprite_TallyEndless.Draw();
			pSprite_TallyExit.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
