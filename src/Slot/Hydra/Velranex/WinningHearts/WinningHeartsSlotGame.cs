/*
 * Runs a five-reel, forty-line slot with two reel sets, main and free, built from separate copies
 * of the same symbol setup, with only one active and visible at a time. As each reel lands it
 * plays the bonus and wild sounds and stops the next reel. Before pay, three or more bonus symbols
 * queue the touch transition and the free spins in base play, or a retrigger during free spins,
 * and a five-of-a-kind line queues its animation. After pay come the big or huge win and, on the
 * final free game, the tally. InitBonus starts the current bonus's animation and loads
 * pSprite_Timer with a dummy action as long as that animation. UpdateBonus waits for the timer
 * before ending the bonus through CheckPayoutStatus. CalibrateFreeSpins and CalibrateNormalSpins
 * swap the reel sets and frames.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts
{
	// Layer of each composition that the asset map replaces with a sprite (the numbers of
	// WinningHeartsSlotEnums' LAYERS_ constants).
	public enum LAYERS
	{
		FG_LastFreeGame_White = WinningHeartsSlotEnums.LAYERS_FG_LastFreeGame_ATTACH_LastFreeGameEFX,
		FG_PlusAdditional_Gold = WinningHeartsSlotEnums.LAYERS_FG_PlusAdditional_ATTACH_FG_Number1,
		FG_PlusAdditional_White = WinningHeartsSlotEnums.LAYERS_FG_PlusAdditional_ATTACH_FG_Number2,
		FG_TallyIn_ElementResult = WinningHeartsSlotEnums.LAYERS_FG_TallyIn_ATTACH_TallyFont,
		FG_TallyOut_ElementResult = WinningHeartsSlotEnums.LAYERS_FG_TallyOut_ATTACH_TallyFont,
		FG_TransIn_ElementNumber = WinningHeartsSlotEnums.LAYERS_FG_TransIn_ATTACH_FG_NumberFG,
		FG_TransIn_Particle_Shower_A = WinningHeartsSlotEnums.LAYERS_FG_TransIn_ATTACH_FGShowerEFX,
		FG_TransOut_Particle_Shower_B = WinningHeartsSlotEnums.LAYERS_FG_TransOut_ATTACH_FGShowerEFX,
		FG_TransOut_Particle_Explosion = WinningHeartsSlotEnums.LAYERS_FG_TransOut_ATTACH_FGTransOutEFX,
		Symbol_BonusTrigger_Particle_TextureAdd = WinningHeartsSlotEnums.LAYERS_SYM_BonusTrigger_ATTACH_BonusTriggerEFX,
		Win_BigWin_Particle_HearOutBack = WinningHeartsSlotEnums.LAYERS_Win_BigWin_ATTACH_BigHeartEFX,
		Win_BigWin_Particle_HeartOutFront = WinningHeartsSlotEnums.LAYERS_Win_BigWin_ATTACH_BigHeartEFX2,
		Win_BigWin_Particle_Sparkle_A = WinningHeartsSlotEnums.LAYERS_Win_BigWin_ATTACH_FiveOfAKindEFX,
		Win_BigWin_Particle_Sparkle_B = WinningHeartsSlotEnums.LAYERS_Win_BigWin_ATTACH_FiveOfAKindEFX2,
		Win_BigWin_Particle_FocusLoop = WinningHeartsSlotEnums.LAYERS_Win_BigWin_ATTACH_BigEndingEFX,
		WinFiveOfAKind_Particle_Left = WinningHeartsSlotEnums.LAYERS_Win_FiveOfAKind_ATTACH_FiveOfAKindEFX,
		WinFiveOfAKind_Particle_Right = WinningHeartsSlotEnums.LAYERS_Win_FiveOfAKind_ATTACH_FiveOfAKindEFX2,
		Win_HugeWin_Particle_FocusLoop = WinningHeartsSlotEnums.LAYERS_Win_HugeWin_ATTACH_FGTransOutEFX,
		Win_HugeWin_Particle_ElementResult = WinningHeartsSlotEnums.LAYERS_Win_HugeWin_ATTACH_HugeWinEFX
	}

	// The symbol art in the order of the math's symbol ids (Symbol_A is the wild).
	public enum symbols
	{
		Symbol_A = WinningHeartsSlotEnums.SYMBOL_WILD,
		Symbol_2x = WinningHeartsSlotEnums.SYMBOL_WILD_2X,
		Symbol_5x = WinningHeartsSlotEnums.SYMBOL_WILD_5X,
		Symbol_B = WinningHeartsSlotEnums.SYMBOL_A,
		Symbol_C = WinningHeartsSlotEnums.SYMBOL_B,
		Symbol_D = WinningHeartsSlotEnums.SYMBOL_C,
		Symbol_E = WinningHeartsSlotEnums.SYMBOL_D,
		Symbol_F = WinningHeartsSlotEnums.SYMBOL_E,
		Symbol_G = WinningHeartsSlotEnums.SYMBOL_F,
		Symbol_H = WinningHeartsSlotEnums.SYMBOL_G,
		Symbol_I = WinningHeartsSlotEnums.SYMBOL_H,
		Symbol_J = WinningHeartsSlotEnums.SYMBOL_I,
		Symbol_Bonus = WinningHeartsSlotEnums.SYMBOL_BONUS
	}

	// The coords of the win result (the tally text).
	public enum winResultElements
	{
		WinResult = WinningHeartsSlotEnums.COORDS_TallyFontRect
	}

	/// <summary>
	/// Five reels of four rows on forty lines. A spin block (the clump) shows one symbol a spin;
	/// the 2x and 5x wilds multiply the lines they stand on; three or more bonus symbols start free
	/// games after a touch, which retrigger, and end in a tally.
	/// </summary>
	public class WinningHeartsSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// This delay is passed to StopReel for each next reel in the landing chain.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;
		/// <summary>
		/// The same threshold both starts the free games in base play and retriggers them during
		/// free games.
		/// </summary>
		private const int MIN_BONUS_SYMBOLS = 3;
		// Wins of at least these many total bets show the big and the huge win.
		private const long BIG_WIN_BETS = 15;
		private const long HUGE_WIN_BETS = 40;

		private WinningHeartsAssetMap assetMap;
		private WinningHeartsMathModel pMath;

		/// <summary>
		/// Each reel set gets its own HydraSymbol objects, because CreateSymbols builds new ones on
		/// every call.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_BaseFrame;
		private PhantomSprite pSprite_FGFrame;
		private PhantomSprite pSprite_FGReelOrnates;
		private PhantomSprite pSprite_BigWin;
		private PhantomSprite pSprite_HugeWin;
		private PhantomSprite pSprite_FiveOfAKind;
		private PhantomSprite pSprite_TransIn;
		private PhantomSprite pSprite_TransLoop;
		private PhantomSprite pSprite_TransOut;
		private PhantomSprite pSprite_TallyIn;
		private PhantomSprite pSprite_TallyOut;
		private PhantomSprite pSprite_TallyFont;
		private PhantomSprite pSprite_Retrigger;
		private PhantomSprite pSprite_LastFreeGame;
		/// <summary>
		/// This sprite is never drawn. It only holds dummy actions whose completion gates
		/// UpdateBonus, so it must be updated every frame, which UpdateGameObjects does.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		/// <summary>
		/// One object is reused for every trigger, and its iFreeSpinCount is rewritten each time
		/// the free games are queued.
		/// </summary>
		private BonusInformation pBonusInfo_FreeSpins;

		/// <summary>
		/// Counts the reels this spin that showed a bonus symbol and picks which anticipation
		/// sample plays next. It is reset on every spin.
		/// </summary>
		private int iBonusSymbolsLanded;
		/// <summary>
		/// Set when this spin retriggers, which keeps the tally from being queued even if the count
		/// has just reached 0.
		/// </summary>
		private bool bRetriggered;
		/// <summary>
		/// A value of 1 means the transition screen is waiting for a touch. InitBonus and the touch
		/// both set it back to 0.
		/// </summary>
		private int iSubState;

		public WinningHeartsSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Winning Hearts";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.GetGameIntro();
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new WinningHeartsAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 40;
			// All forty lines are always bet, since the bet count is tied to the line count.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			m_iFeatureBet = 10;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = WinningHeartsSlotEnums.BONUS_ID_FREESPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new WinningHeartsMathModel();
			// pMath and the base mathModel are the same object. The loader must be attached before
			// InitMathVars reads it.
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMathLoader_WinningHearts);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoordLoader_WinningHearts.GetRect(WinningHeartsSlotEnums.COORDS_GameWindow));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			// CreateSymbols reads pays from mathModel and art from assetMap, so both must already
			// be set up when the symbol lists are built.
			pSymbols_Main = CreateSymbols();
			pSymbols_Free = CreateSymbols();
		}

		private HydraSymbol[] CreateSymbols()
		{
			PhantomRect rect = assetMap.pCoordLoader_WinningHearts.GetRect(WinningHeartsSlotEnums.COORDS_SampleSymbol);
			// Symbol i takes tile i of the static symbol tile map, sized to the sample symbol
			// rect, so ids run 0 to SYMBOL_COUNT-1 with no gaps.
			HydraSymbol[] pSymbols = new HydraSymbol[WinningHeartsSlotEnums.SYMBOL_COUNT];
			// The letters 3 to 11 have no tile art of their own; their compositions draw them.
			AnimatingAEComposition[] pLetterComps = {
				assetMap.pAEComp_SYM_B_AECompData, assetMap.pAEComp_SYM_C_AECompData, assetMap.pAEComp_SYM_D_AECompData,
				assetMap.pAEComp_SYM_E_AECompData, assetMap.pAEComp_SYM_F_AECompData, assetMap.pAEComp_SYM_G_AECompData,
				assetMap.pAEComp_SYM_H_AECompData, assetMap.pAEComp_SYM_I_AECompData, assetMap.pAEComp_SYM_J_AECompData
			};

			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, assetMap.pAnimTileMap_MainStaticSymbols[i], rect.w, rect.h);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				// The composition index is offset by SYMBOL_A, so SYMBOL_A takes the B
				// composition, in line with the symbols enum. The range SYMBOL_A to SYMBOL_I must
				// span exactly the nine entries of pLetterComps.
				if (i >= WinningHeartsSlotEnums.SYMBOL_A && i <= WinningHeartsSlotEnums.SYMBOL_I)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(pLetterComps[i - WinningHeartsSlotEnums.SYMBOL_A]);
				}
			}

			// All three wilds substitute. The 2x and 5x wilds also multiply the line they stand
			// on, so a line paying 10 through a 5x wild pays 50.
			pSymbols[WinningHeartsSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_WILD_2X].SetWildBehavior(true, true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_WILD_2X].SetPaylineMultiplierBehavior(2, true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_WILD_5X].SetWildBehavior(true, true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_WILD_5X].SetPaylineMultiplierBehavior(5, true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols[WinningHeartsSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("PaylineConfiguration_40_Lines_5x4_Velranex"));

			// Sets are appended in this order, and later code fetches them with At(setID), so each
			// set's ID must equal its position in pListReelSets.
			InitReelSet(WinningHeartsSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(WinningHeartsSlotEnums.REEL_SET_MAIN));
			InitReelSet(WinningHeartsSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, pPaylineConfigData.GetPaylineShapes(),
				pPaylineConfigData.GetPaylineColors(), pMath.GetReelProbsForSet(WinningHeartsSlotEnums.REEL_SET_FREE));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			// Each set reports landings to HandleReelLandedEvent and asks GetMultiplierForPayout
			// for line multipliers.
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (int i = 0; i < WinningHeartsSlotEnums.NUM_REELS; i++)
			{
				// The reel rects run from Reel5 at the lowest index.
				PhantomRect rect = assetMap.pCoordLoader_WinningHearts.GetRect(WinningHeartsSlotEnums.COORDS_Reel1 - i);
				// For example, i = 0 takes COORDS_Reel1 and i = 4 takes COORDS_Reel1 - 4, so reel
				// index 0 gets Reel1's rect.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], WinningHeartsSlotEnums.NUM_ROWS, rect, true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(assetMap.pSample_ST_BG_ReelStop1_4);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the main set starts active, visible and broadcasting line info. SwitchReelSets
			// flips this when free games begin or end.
			bool bActive = (reelSetID == WinningHeartsSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = assetMap.pSprite_Reel_Background();
			spriteReelPlate.SetMidPosition(0.5f, 0.5f);
			pSprite_BaseFrame = assetMap.pSprite_Reel_BaseFrame();
			pSprite_BaseFrame.SetMidPosition(0.5f, 0.5f);
			pSprite_FGFrame = assetMap.pSprite_Reel_FGFrame();
			pSprite_FGReelOrnates = assetMap.pSprite_FGReelOrnates();
			pSprite_FGReelOrnates.SetMidPosition(0.5f, 0.5f);
			pSprite_FGReelOrnates.SetFadeLevel(0f);

			pSprite_BigWin = assetMap.pSprite_Win_BigWin();
			pSprite_HugeWin = assetMap.pSprite_Win_HugeWin();
			pSprite_FiveOfAKind = assetMap.pSprite_Win_FiveOfAKind();
			pSprite_TransLoop = assetMap.pSprite_FG_TransLoop();
			pSprite_TransOut = assetMap.pSprite_FG_TransOut();
			pSprite_TallyIn = assetMap.pSprite_FG_TallyIn();
			pSprite_TallyOut = assetMap.pSprite_FG_TallyOut();
			pSprite_TallyFont = assetMap.pSprite_TallyFont();
			pSprite_LastFreeGame = assetMap.pSprite_FG_LastFreeGame();

			// These sprites are centred and hidden until a bonus fades them in. TransIn and
			// Retrigger are missing from this list because they are built per bonus with their own
			// number.
			PhantomSprite[] pSprites = { pSprite_BigWin, pSprite_HugeWin, pSprite_FiveOfAKind, pSprite_TransLoop, pSprite_TransOut,
				pSprite_TallyIn, pSprite_TallyOut, pSprite_LastFreeGame };
			foreach (PhantomSprite pSprite in pSprites)
			{
				pSprite.SetMidPosition(0.5f, 0.5f);
				pSprite.SetFadeLevel(0f);
			}
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();

			PhantomSprite[] pPages = assetMap.pSprites_HelpPages();
			// Page 0 stays empty: the pages count from 1.
			for (int i = 1; i < pPages.Length; i++)
			{
				pPages[i].SetMidPosition(0.5f, 0.5f);
				m_pPaychartObject.AddPaychartPageSprite(pPages[i]);
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Free games get their own loop, credit-sync and credit-stop samples, apart from the
			// base rollups.
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap.pSample_CreditRollups, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap.pSample_WH_FG_Loop, assetMap.pSample_WH_FG_CreditSync, assetMap.pSample_WH_FG_CreditStop);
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
					// One stop per reel, chosen at random among the stops that land a bonus
					// symbol, so the cheat always brings in the free games.
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(WinningHeartsSlotEnums.SYMBOL_BONUS) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private int GetCurrentSetID()
		{
			// The set is picked only by whether free spins are running.
			return m_bDoingFreeSpins ? WinningHeartsSlotEnums.REEL_SET_FREE : WinningHeartsSlotEnums.REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			if (pSet.GetNumberOfSymbolsOnReel(reelID, WinningHeartsSlotEnums.SYMBOL_BONUS) > 0)
			{
				// Each reel holding a bonus symbol plays the next sample in order. For example,
				// the third such reel plays pSample_Ants[2].
				assetMap.pSample_Ants[iBonusSymbolsLanded].Play();
				iBonusSymbolsLanded++;
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, WinningHeartsSlotEnums.SYMBOL_WILD_2X) > 0)
			{
				assetMap.pSample_WH_2X.Play();
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, WinningHeartsSlotEnums.SYMBOL_WILD_5X) > 0)
			{
				assetMap.pSample_WH_5X.Play();
			}

			// Same chain as the base: a landing stops the next reel after REEL_STOP_DELAY, and the
			// last reel stops nothing.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Clearing these on every spin restarts the anticipation sounds and allows a fresh
			// retrigger check.
			iBonusSymbolsLanded = 0;
			bRetriggered = false;
		}

		public override void SpinActiveReels()
		{
			base.SpinActiveReels();

			// The last free game is announced as it spins.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				assetMap.pSample_WH_FG_LastFG.Play();
				pSprite_LastFreeGame.QueueFade(fTime, 0f, 1f, 0f);
				pSprite_LastFreeGame.QueueStartAnimation(fTime);
				pSprite_LastFreeGame.QueueFade(fTime + pSprite_LastFreeGame.GetAEComp().GetAnimationDuration(), 1f, 0f, 250f);
			}
		}

		private int GetNumberOfBonusSymbols()
		{
			return GetNumberOfSymbols(GetCurrentSetID(), WinningHeartsSlotEnums.SYMBOL_BONUS, true);
		}

		private bool IsFiveOfAKind()
		{
			// This looks for any winning line that spans all NUM_REELS reels. For example, five
			// matching symbols on one line count, and a four-symbol line does not.
			PhantomArrayList<WinningLineInfo> pLines = pListReelSets.At(GetCurrentSetID()).GetDummyPaylines(0, 0, m_bDoingFreeSpins);
			for (int i = 0; i < pLines.Size(); i++)
			{
				if (pLines[i].winningSymbolCount == WinningHeartsSlotEnums.NUM_REELS)
				{
					return true;
				}
			}
			return false;
		}

		private BonusInformation NewBonus(int iID)
		{
			BonusInformation pBonus = new BonusInformation();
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

			// In base play with 3 bonus symbols, the touch transition is queued and then the free
			// games with the math's initial count. In free games the same count queues only the
			// retrigger, which adds spins when it starts.
			int iBonusSymbols = GetNumberOfBonusSymbols();
			if (iBonusSymbols >= MIN_BONUS_SYMBOLS)
			{
				if (!m_bDoingFreeSpins)
				{
					AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_TRANS), theQueue);
					pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(iBonusSymbols);
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else
				{
					bRetriggered = true;
					AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_RETRIGGER), theQueue);
				}
			}

			// With insta spins on, the five-of-a-kind animation is skipped.
			if (!bInstaSpinsEnabled && IsFiveOfAKind())
			{
				AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_FOAK), theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (!bInstaSpinsEnabled)
			{
				long lWin = GetTotalWinAmount();
				long lBet = GetTotalBetAmount(true);
				// Thresholds scale with the total bet. For example, with a total bet of 40, a win
				// of 1600 shows the huge win and a win of 600 shows the big win. Only the larger
				// one is queued.
				if (lWin >= HUGE_WIN_BETS * lBet)
				{
					AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_HUGEWIN), theQueue);
				}
				else if (lWin >= BIG_WIN_BETS * lBet)
				{
					AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_BIGWIN), theQueue);
				}
			}

			// A retrigger adds spins in InitRetrigger, so the tally waits for the next time the
			// count reaches 0 on a spin with no retrigger.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				AddBonusToQueue(NewBonus(WinningHeartsSlotEnums.BONUS_ID_TALLY), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// Clearing the timer stops leftover dummy actions from an earlier bonus from holding
			// up this one.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			pSprite_Timer.ClearActionsQueue();
			iSubState = 0;

			if (iBonus == WinningHeartsSlotEnums.BONUS_ID_BIGWIN)
			{
				PlayWinAnimation(fTime, pSprite_BigWin, m_bDoingFreeSpins ? assetMap.pSample_WH_FG_BigWin : assetMap.pSample_WH_BG_BigWin);
			}
			else if (iBonus == WinningHeartsSlotEnums.BONUS_ID_HUGEWIN)
			{
				PlayWinAnimation(fTime, pSprite_HugeWin, m_bDoingFreeSpins ? assetMap.pSample_WH_FG_HugeWin : assetMap.pSample_WH_BG_HugeWin);
			}
			else if (iBonus == WinningHeartsSlotEnums.BONUS_ID_FOAK)
			{
				PlayWinAnimation(fTime, pSprite_FiveOfAKind, assetMap.pSample_WH_5aK);
			}
			else if (iBonus == WinningHeartsSlotEnums.BONUS_ID_TRANS)
			{
				InitTransIn(fTime);
			}
			else if (iBonus == WinningHeartsSlotEnums.BONUS_ID_RETRIGGER)
			{
				InitRetrigger(fTime);
			}
			else if (iBonus == WinningHeartsSlotEnums.BONUS_ID_TALLY)
			{
				InitTally(fTime);
			}
		}

		/// <summary>
		/// The sprite fades in over 250, plays, and fades out after its duration. The timer runs
		/// duration + 250, so with a 2000 animation the bonus may end at 2250, when the fade-out is
		/// done.
		/// </summary>
		private void PlayWinAnimation(float fTime, PhantomSprite pSprite, PhantomSample pSample)
		{
			pSample.Play();
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, fDuration + 250f);
		}

		// The free games' number plays in, then the game waits for a touch.
		private void InitTransIn(float fTime)
		{
			// The count is recomputed from the bonus symbols on the reels, giving the same value
			// that AddPrePayBonusRoundsToQueue stored.
			int iFreeGames = pMath.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbols());
			assetMap.pSample_Set3_AlarmBell.Play();
			assetMap.pSample_WH_FG_TransIn.Play();

			// The sprite is built per trigger with the game count, so it stays null before the
			// first trigger. That is why update and draw check it.
			pSprite_TransIn = assetMap.pSprite_FG_TransIn(iFreeGames);
			pSprite_TransIn.SetMidPosition(0.5f, 0.5f);
			pSprite_TransIn.QueueFade(fTime, 0f, 1f, 250f);
			pSprite_TransIn.QueueStartAnimation(fTime);
			float fDuration = pSprite_TransIn.GetAEComp().GetAnimationDuration();
			// The loop and its looping wait sound start just as the intro ends, then hold until
			// the touch.
			pSprite_TransLoop.QueueFade(fTime + fDuration, 0f, 1f, 0f);
			pSprite_TransLoop.QueueStartAnimation(fTime + fDuration);
			pSprite_TransLoop.QueuePlaySound(fTime + fDuration, assetMap.pSample_WH_FG_Wait, true);
			// With insta spins the timer is empty, and UpdateBonus treats insta spins as a touch,
			// so the screen ends at once.
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration);
			iSubState = 1;
		}

		private void InitRetrigger(float fTime)
		{
			int iAdded = pMath.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbols());
			assetMap.pSample_WH_Retrigger.Play();
			assetMap.pSample_WH_FG_ReTrigger_Rack.Play();

			pSprite_Retrigger = assetMap.pSprite_FG_PlusAdditional(iAdded);
			pSprite_Retrigger.SetMidPosition(0.5f, 0.5f);
			PlayWinAnimation(fTime, pSprite_Retrigger, assetMap.pSample_Set3_CoinsAndGems);
			// The added spins go on the count as soon as the retrigger starts, not when its
			// animation ends.
			AdjustNumberOfFreeSpins(iAdded, true);
		}

		// The tally counts the free games' win, then the game returns to the base reels.
		private void InitTally(float fTime)
		{
			pSlotCelebrationManager.StopFreeSpinMusic(500f);
			assetMap.pSample_WH_FG_TransOut.Play();

			// The tally shows the free games' win plus iFreeSpinWinOffset.
			pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
			// The in, out and exit animations are chained end to end, and the timer covers all
			// three. For example, with 1000, 800 and 1200 the bonus holds for 3000.
			pSprite_TallyIn.QueueFade(fTime, 0f, 1f, 250f);
			pSprite_TallyIn.QueueStartAnimation(fTime);
			float fIn = pSprite_TallyIn.GetAEComp().GetAnimationDuration();
			pSprite_TallyIn.QueueFade(fTime + fIn, 1f, 0f, 0f);
			pSprite_TallyOut.QueueFade(fTime + fIn, 0f, 1f, 0f);
			pSprite_TallyOut.QueueStartAnimation(fTime + fIn);
			float fOut = pSprite_TallyOut.GetAEComp().GetAnimationDuration();
			pSprite_TallyOut.QueueFade(fTime + fIn + fOut, 1f, 0f, 250f);
			pSprite_TransOut.QueueFade(fTime + fIn + fOut, 0f, 1f, 0f);
			pSprite_TransOut.QueueStartAnimation(fTime + fIn + fOut);
			float fTrans = pSprite_TransOut.GetAEComp().GetAnimationDuration();
			pSprite_TransOut.QueueFade(fTime + fIn + fOut + fTrans, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fIn + fOut + fTrans);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			// Every bonus stays put until the timer's dummy action has finished.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}

			if (iBonus == WinningHeartsSlotEnums.BONUS_ID_TRANS)
			{
				// Until a touch (or insta spins), this returns without CheckPayoutStatus, so the
				// transition bonus stays open. The touch then stops the wait loop, starts the
				// free-game music and records the win offset before ending the bonus.
				if (iSubState == 1 && (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled))
				{
					float fTime = PhantomUtil.PhantomGetTimeMS();
					assetMap.pSample_WH_FG_Touch.Play();
					assetMap.pSample_WH_FG_Wait.Stop();
					pSprite_TransLoop.QueueFade(fTime, 1f, 0f, 250f);
					pSprite_TransLoop.QueueStopAnimation(fTime + 250f);
					pSprite_TransIn.QueueFade(fTime, 1f, 0f, 250f);
					pSlotCelebrationManager.StartFreeSpinMusic();
					SetFreeSpinWinOffset();
					iSubState = 0;
					CheckPayoutStatus();
				}
				return;
			}
			if (iBonus == WinningHeartsSlotEnums.BONUS_ID_TALLY)
			{
				// The tally text is cleared once the tally has played, so it is empty at the next
				// tally.
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pMain = pListReelSets.At(WinningHeartsSlotEnums.REEL_SET_MAIN);
			HydraReelSet pFree = pListReelSets.At(WinningHeartsSlotEnums.REEL_SET_FREE);
			if (bFree)
			{
				// The free reels are randomized only on entry, so the free set never reappears
				// showing its last stops.
				pFree.RandomizeReels();
			}
			pMain.SetIsActive(!bFree);
			pMain.SetIsVisible(!bFree);
			pMain.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			// Only one frame set is visible at a time. The FG frame and ornaments fade in only for
			// free games.
			pSprite_BaseFrame.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FGFrame.SetFadeLevel(bFree ? 1f : 0f);
			pSprite_FGReelOrnates.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pSprite_BaseFrame.Update();
			pSprite_FGFrame.Update();
			pSprite_FGReelOrnates.Update();
			pSprite_BigWin.Update();
			pSprite_HugeWin.Update();
			pSprite_FiveOfAKind.Update();
			pSprite_TransLoop.Update();
			pSprite_TransOut.Update();
			pSprite_TallyIn.Update();
			pSprite_TallyOut.Update();
			pSprite_LastFreeGame.Update();
			// These two sprites exist only after their first trigger.
			if (pSprite_TransIn != null)
			{
				pSprite_TransIn.Update();
			}
			if (pSprite_Retrigger != null)
			{
				pSprite_Retrigger.Update();
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_BaseFrame.Draw();
			pSprite_FGFrame.Draw();
			pSprite_FGReelOrnates.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Later draws sit on top, so the tally and exit animations cover the win and banner
			// art.
			pSprite_LastFreeGame.Draw();
			pSprite_FiveOfAKind.Draw();
			pSprite_BigWin.Draw();
			pSprite_HugeWin.Draw();
			if (pSprite_Retrigger != null)
			{
				pSprite_Retrigger.Draw();
			}
			if (pSprite_TransIn != null)
			{
				pSprite_TransIn.Draw();
			}
			pSprite_TransLoop.Draw();
			pSprite_TallyIn.Draw();
			pSprite_TallyOut.Draw();
			pSprite_TransOut.Draw();
		}
	}
}
