/*
 * Sets up and runs the China River HD reel game on the Hydra slot base. Initialisation has to
 * follow the data it needs: the asset maps feed the math loader, the math model feeds the symbol
 * pays, and the symbols and math reel weights feed both reel sets. Each spin's result is turned
 * into queued bonus rounds before and after the pay. InitBonus starts each round's sounds and
 * sprites and loads the shared pSprite_Timer. UpdateBonus holds the round until that timer runs
 * out, and for the touch-to-start round until a tap, then hands back through CheckPayoutStatus.
 * CalibrateFreeSpins and CalibrateNormalSpins swap the spinning reel set and the stage art.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	/// <summary>
	/// Five reels of three rows on thirty lines. The reels' stacks (the clump) show one symbol a
	/// spin, drawn by the math. Three or more bonus coins start the free games: their number pops
	/// up and the game waits for a touch; every free game pays twice, coins retrigger, and a tally
	/// shows what they won before the blossoms carry the game back to the base reels.
	/// </summary>
	public class ChinaRiverHDSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Compared with the number of coins counted on the current reel set; reaching it starts
		/// the free games in the base game and retriggers them during the free games.
		/// </summary>
		private const int MIN_BONUS_SYMBOLS = 3;
		/// <summary>
		/// Returned by GetMultiplierForPayout while m_bDoingFreeSpins is set; outside the free
		/// games the multiplier is 1.
		/// </summary>
		private const int FREE_GAMES_MULTIPLIER = 2;
		/// <summary>
		/// The delay handed to StopReel when one reel has landed and the next one is told to stop,
		/// so the reels stop left to right with this gap between them.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;

		// China River's thirty lines (as ChinaRiverSlotGame gives them), rows 1 to 3 for reels 0
		// to 4.
		private static readonly int[][] PAYLINES = new int[][]
		{
			new int[] { 2, 2, 2, 2, 2 }, new int[] { 1, 1, 1, 1, 1 }, new int[] { 3, 3, 3, 3, 3 },
			new int[] { 1, 2, 3, 2, 1 }, new int[] { 3, 2, 1, 2, 3 }, new int[] { 2, 1, 1, 1, 2 },
			new int[] { 2, 3, 3, 3, 2 }, new int[] { 1, 1, 2, 3, 3 }, new int[] { 3, 3, 2, 1, 1 },
			new int[] { 2, 1, 2, 1, 2 }, new int[] { 2, 3, 2, 3, 2 }, new int[] { 1, 2, 2, 2, 3 },
			new int[] { 3, 2, 2, 2, 1 }, new int[] { 2, 2, 1, 2, 3 }, new int[] { 2, 2, 3, 2, 1 },
			new int[] { 1, 2, 1, 2, 1 }, new int[] { 3, 2, 3, 2, 3 }, new int[] { 1, 1, 3, 1, 1 },
			new int[] { 3, 3, 1, 3, 3 }, new int[] { 2, 1, 3, 1, 2 }, new int[] { 2, 3, 1, 3, 2 },
			new int[] { 1, 3, 1, 3, 1 }, new int[] { 3, 1, 3, 1, 3 }, new int[] { 1, 3, 3, 3, 1 },
			new int[] { 3, 1, 1, 1, 3 }, new int[] { 1, 3, 2, 3, 1 }, new int[] { 3, 1, 2, 1, 3 },
			new int[] { 2, 2, 3, 2, 2 }, new int[] { 2, 2, 1, 2, 2 }, new int[] { 1, 3, 1, 2, 2 }
		};

		/// <summary>
		/// Game art, sounds, coords and math data; the Velranex base map below supplies only the
		/// shared coin particles used in the celebrations.
		/// </summary>
		private ChinaRiverHDAssetMap assetMap;
		private HydraVelranexAssetMap assetMap_VelranexBase;
		/// <summary>
		/// Refers to the same object as mathModel, typed so that the game-specific calls for reel
		/// weights and free game counts can be made.
		/// </summary>
		private ChinaRiverHDMathClass pMath;

		/// <summary>
		/// One symbol array per reel set, built from different art; InitReelSets hands the main
		/// array to the main set and the free array to the free set.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_BaseStage;
		private PhantomSprite pSprite_FreeStage;
		private PhantomSprite pSprite_AllPaysTwoTimes;
		private PhantomSprite pSprite_FiveOfAKind;
		/// <summary>
		/// Built again each time a count-up or retrigger round starts, and null until the first
		/// one, which is why Update and Draw check it.
		/// </summary>
		private PhantomSprite pSprite_FreeGamesPopUp;
		private PhantomSprite pSprite_TouchToStart;
		private PhantomSprite pSprite_YouWon;
		private PhantomSprite pSprite_YouWonText;
		private PhantomSprite pSprite_Blossoms;
		private PhantomSprite pSprite_BlossomParticles;
		/// <summary>
		/// Never drawn: its action queue is the clock for bonus rounds. InitBonus clears it,
		/// PlayComposition queues a wait on it, and UpdateBonus does nothing until its actions are
		/// complete.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		/// <summary>
		/// A single instance reused for every trigger; its iFreeSpinCount is overwritten each time
		/// the free games are queued.
		/// </summary>
		private BonusInformation pBonusInfo_FreeSpins;
		/// <summary>
		/// Set when a retrigger is queued this spin and cleared by ResetSpinBasedVariables; it
		/// keeps the tally and transition-out rounds from being queued on that spin.
		/// </summary>
		private bool bRetriggered;
		/// <summary>
		/// True only while the touch-to-start round waits for a tap; UpdateBonus clears it once the
		/// tap comes, or straight away during insta spins.
		/// </summary>
		private bool bWaitingForTouch;

		public ChinaRiverHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "China River HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_IntroMusic;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
			assetMapManager.Add(assetMap_VelranexBase);
			assetMap = new ChinaRiverHDAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Thirty, taken from PAYLINES, and every line is bet.
			m_iNumberOfPaylines = PAYLINES.Length;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = ChinaRiverHDSlotEnums.BONUS_FREEGAMES;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new ChinaRiverHDMathClass();
			// mathModel and pMath now refer to the same object. SetMathLoader reads assetMap, so
			// InitializeAssetMaps must already have run.
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Slot 0 of the base coords list becomes this game's window rect.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_GameWindow));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			pSymbols_Main = CreateSymbols(assetMap.pAnimTileMap_Main, assetMap.pAEComp_Main);
			pSymbols_Free = CreateSymbols(assetMap.pAnimTileMap_Free, assetMap.pAEComp_Free);
		}

		// The wild, the wealth symbol and the coin are compositions; the others tile maps.
		private HydraSymbol[] CreateSymbols(AnimatingTileMap[] pTileMaps, AnimatingAEComposition[] pComps)
		{
			PhantomRect rect = assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_SYM_XX_SymRect);
			HydraSymbol[] pSymbols = new HydraSymbol[ChinaRiverHDSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				// A symbol's tile map is used as its image when it has one; otherwise its
				// composition is used. Both arrays must hold at least SYMBOL_COUNT entries.
				pSymbols[i] = new HydraSymbol(i, pTileMaps[i] ?? pComps[i], rect.w, rect.h);
				if (pComps[i] != null)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(pComps[i]);
				}
				// Pays are looked up by symbol index, so the index order of the art must match the
				// math's symbol order.
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}
			pSymbols[ChinaRiverHDSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
			// The coin is flagged as a bonus symbol and given its own render behaviour; only the
			// wild gets wild behaviour.
			pSymbols[ChinaRiverHDSlotEnums.SYMBOL_BONUS].SetIsBonusSymbol(true);
			pSymbols[ChinaRiverHDSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// One colour a line, made for this build.
			PhantomColor[] colors = new PhantomColor[PAYLINES.Length];
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i] = (i % 2 == 0) ? new PhantomColor(1f, 1f, 43f / 255f) : new PhantomColor(31f / 255f, 1f, 195f / 255f);
			}
			// Each call appends one set to pListReelSets, and lookups later use
			// pListReelSets.At(setID), so the main set must be added first to sit at
			// REEL_SET_MAIN.
			InitReelSet(ChinaRiverHDSlotEnums.REEL_SET_MAIN, m_iBetPerLine, pSymbols_Main, PAYLINES, colors, pMath.GetReelProbsForSet(ChinaRiverHDSlotEnums.REEL_SET_MAIN));
			InitReelSet(ChinaRiverHDSlotEnums.REEL_SET_FREE, m_iBetPerLine, pSymbols_Free, PAYLINES, colors, pMath.GetReelProbsForSet(ChinaRiverHDSlotEnums.REEL_SET_FREE));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			ChinaRiverHDReelSet pReelSet = new ChinaRiverHDReelSet();
			// The reel set calls back into this game each time a reel lands and whenever it needs
			// the payout multiplier.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(false);

			for (int i = 0; i < ChinaRiverHDSlotEnums.REEL_SET_NUMREELS; i++)
			{
				PhantomRect rect = assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_FRM_XX_ReelRect_00 + i);
				// Reel i takes the consecutive coord rect COORDS_FRM_XX_ReelRect_00 + i and its
				// own weights reelProbs[i].
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], ChinaRiverHDSlotEnums.REEL_NUM_VISIBLE_ROWS, rect, true);
				pReel.SetUseDirectSymbolSizeOption(true);
				// Only the last reel (index 4) gets the separate stop sound; reels 0 to 3 share
				// the other one.
				pReel.SetReelStopSound(i == ChinaRiverHDSlotEnums.REEL_SET_NUMREELS - 1 ? assetMap.pSample_ReelStop_05 : assetMap.pSample_ReelStop_01to04);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));
			pReelSet.Init();
			// Only the base reels spin at first; the free reels wait for the free games.
			pReelSet.SetSpinning(reelSetID == ChinaRiverHDSlotEnums.REEL_SET_MAIN);
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// These sprites are shown or hidden only through fade levels, which SwitchReelSets
			// sets and InitBonus and UpdateBonus queue.
			pSprite_BaseStage = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_BG_StageAndReels, new PhantomPoint(0.5f, 0.5f));
			pSprite_FreeStage = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_FS_StageAndReels, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_AllPaysTwoTimes = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_AllPayTwoTimes,
				assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_INF_FS_AllPays2X).Center(), 0f);
			pSprite_FiveOfAKind = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_FiveOfAKind, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_TouchToStart,
				assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_T2S_Rect).Center(), 0f);
			pSprite_YouWon = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_YouWonTally, new PhantomPoint(0.5f, 0.5f), 0f);
			// Starts empty; the tally round fills in the win and UpdateBonus blanks it once that
			// round's wait is over.
			pSprite_YouWonText = new PhantomSprite(string.Empty, assetMap.pFont_CreditsNumberFont);
			pSprite_YouWonText.SetMidPosition(assetMap.pCoords.GetRect(ChinaRiverHDSlotEnums.COORDS_YouWon_TallyRect).Center());
			pSprite_Blossoms = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_BlossomBackdrop, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_BlossomParticles = PhantomSpriteFactory.CreateParticleSprite(assetMap.pParticle_TransitionBlossoms, new PhantomPoint(0.5f, 0.5f), 1f);
		}

		public override void InitPaycharts()
		{
			// Replaces the paychart without calling the base: one page per paytable composition,
			// in array order.
			m_pPaychartObject = new HydraPaychart();
			for (int i = 0; i < assetMap.pAEComp_Pays.Length; i++)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Pays[i], new PhantomPoint(0.5f, 0.5f)));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Effects are registered under keys 1 to 3: coins with the coin sound for 1 and 2, and
			// coins and bills with the bills sound for 3.
			ChinaRiverHDCelebrations pCelebrations = new ChinaRiverHDCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(assetMap.pSamples_Celebration_Bangups, null);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_Bonus_LoopMusic, assetMap.pSample_Bonus_Bangup, assetMap.pSample_Bonus_Stinger);
			pCelebrations.SetPlayTrailingAudioForBangups(true);
			pCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 1);
			pCelebrations.AddMainSample(assetMap.pSample_Celebration_Coins, 1);
			pCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 2);
			pCelebrations.AddMainSample(assetMap.pSample_Celebration_Coins, 2);
			pCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, 3);
			pCelebrations.AddMainSample(assetMap.pSample_Celebration_Bills, 3);
			pSlotCelebrationManager = pCelebrations;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Lands a coin on every reel of each set.
			int[][][] stops = new int[pListReelSets.Size()][][];
			// For each set and each of its reels, a random stop that lands a coin; five coins meet
			// MIN_BONUS_SYMBOLS, so the cheat forces the free game trigger or a retrigger.
			for (int i = 0; i < stops.Length; i++)
			{
				stops[i] = new int[pListReelSets[i].GetNumberOfReels()][];
				for (int j = 0; j < stops[i].Length; j++)
				{
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(ChinaRiverHDSlotEnums.SYMBOL_BONUS) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private int GetCurrentSetID()
		{
			// The free set while the free games are running, otherwise the main set; the coin
			// counts and the five-of-a-kind check read this set.
			return m_bDoingFreeSpins ? ChinaRiverHDSlotEnums.REEL_SET_FREE : ChinaRiverHDSlotEnums.REEL_SET_MAIN;
		}

		public override int GetMultiplierForPayout()
		{
			return m_bDoingFreeSpins ? FREE_GAMES_MULTIPLIER : 1;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// Any coin on the landed reel plays the building sound on reels 0 to 3 and the
			// triggered sound on the last reel, however many coins have landed.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, ChinaRiverHDSlotEnums.SYMBOL_BONUS) > 0)
			{
				(reelID < ChinaRiverHDSlotEnums.REEL_SET_NUMREELS - 1 ? assetMap.pSample_Anticipation_Building : assetMap.pSample_Anticipation_Triggered).Play();
			}
			// Each landed reel stops the next one after REEL_STOP_DELAY, so the last reel starts
			// no further stop.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// The retrigger mark lasts for one spin only.
			bRetriggered = false;
		}

		private int GetNumberOfBonusSymbols()
		{
			return GetNumberOfSymbols(GetCurrentSetID(), ChinaRiverHDSlotEnums.SYMBOL_BONUS, true);
		}

		private bool IsFiveOfAKind()
		{
			// True as soon as any winning line on the current set covers all five reels.
			PhantomArrayList<WinningLineInfo> pLines = pListReelSets.At(GetCurrentSetID()).GetDummyPaylines(0, 0, m_bDoingFreeSpins);
			for (int i = 0; i < pLines.Size(); i++)
			{
				if (pLines[i].winningSymbolCount == ChinaRiverHDSlotEnums.REEL_SET_NUMREELS)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a plain bonus round with no trigger display and no transition time; every call
		/// makes a new object, so queued rounds never share one.
		/// </summary>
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

			// For example, three coins in the base game queue the count-up, then touch-to-start,
			// then the free spins with pMath.GetNumberOfInitialFreeSpins(3) games, and they run in
			// that order.
			int iBonusSymbols = GetNumberOfBonusSymbols();
			if (iBonusSymbols >= MIN_BONUS_SYMBOLS)
			{
				if (!m_bDoingFreeSpins)
				{
					AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FREEGAMES_COUNTUP), theQueue);
					AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TOUCHTOSTART), theQueue);
					pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(iBonusSymbols);
					AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
				}
				else
				{
					// Set before the retrigger round is queued so that the post-pay step on this
					// same spin sees it.
					bRetriggered = true;
					AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FREEGAMES_RETRIGGER), theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Not queued during insta spins, so the five-of-a-kind animation never holds them up.
			if (!bInstaSpinsEnabled && IsFiveOfAKind())
			{
				AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FIVE_OF_A_KIND), theQueue);
			}
			// The retrigger's extra games are only added when its round runs, so on the
			// retriggering spin the count can still read zero here; bRetriggered keeps the tally
			// from starting early.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TALLY), theQueue);
				AddBonusToQueue(NewBonus(ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TRANSOUT), theQueue);
			}
		}

		// The pop-up of the free games won: 8, 10 or 15 have their own; others show the total.
		private AnimatingAEComposition GetFreeGamesPopUp(int iFreeGames)
		{
			// For example, 15 games show the fifteen pop-up and 12 games show the total free games
			// composition.
			switch (iFreeGames)
			{
				case 8: return assetMap.pAEComp_FreeGamesEightPopUp;
				case 10: return assetMap.pAEComp_FreeGamesTenPopUp;
				case 15: return assetMap.pAEComp_FreeGamesFifteenPopUp;
				default: return assetMap.pAEComp_TotalFreeGames;
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Each round starts with an empty timer and no pending touch; only the touch-to-start
			// branch sets the flag again.
			pSprite_Timer.ClearActionsQueue();
			bWaitingForTouch = false;

			if (iBonus == ChinaRiverHDSlotEnums.BONUS_FIVE_OF_A_KIND)
			{
				assetMap.pSample_FiveOfAKind.Play();
				PlayComposition(fTime, pSprite_FiveOfAKind);
			}
			else if (iBonus == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_COUNTUP)
			{
				assetMap.pSample_FreeGames_Payline.Play();
				assetMap.pSample_FreeGames_CountUp.Play();
				// Works out the game count again from the coins now on the reels, matching the
				// count the queue stored, and builds a new pop-up in place of the previous one.
				pSprite_FreeGamesPopUp = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetFreeGamesPopUp(pMath.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbols())), new PhantomPoint(0.5f, 0.5f), 0f);
				PlayComposition(fTime, pSprite_FreeGamesPopUp);
			}
			else if (iBonus == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TOUCHTOSTART)
			{
				assetMap.pSample_Bonus_IntroMusic.Play();
				// Nothing is queued on the timer here, so UpdateBonus goes straight to waiting for
				// the tap.
				pSprite_TouchToStart.QueueFade(fTime, 0f, 1f, 250f);
				pSprite_TouchToStart.QueueStartAnimation(fTime);
				bWaitingForTouch = true;
			}
			else if (iBonus == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_RETRIGGER)
			{
				int iAdded = pMath.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbols());
				assetMap.pSample_FreeGames_Retrigger.Play();
				pSprite_FreeGamesPopUp = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetFreeGamesPopUp(iAdded), new PhantomPoint(0.5f, 0.5f), 0f);
				PlayComposition(fTime, pSprite_FreeGamesPopUp);
				// The extra games are added as soon as the retrigger round starts, not when its
				// animation ends.
				AdjustNumberOfFreeSpins(iAdded, true);
			}
			else if (iBonus == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.pSample_CreditsWon.Play();
				// The tally shows the free game win plus iFreeSpinWinOffset, formatted from
				// pennies.
				pSprite_YouWonText.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_YouWonText.QueueFade(fTime, 0f, 1f, 250f);
				PlayComposition(fTime, pSprite_YouWon);
				// The text fades out when the tally composition ends, at the same moment the
				// composition does.
				pSprite_YouWonText.QueueFade(fTime + pSprite_YouWon.GetAEComp().GetAnimationDuration(), 1f, 0f, 250f);
			}
			else if (iBonus == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TRANSOUT)
			{
				assetMap.pSample_Bonus_OutroMusic.Play();
				// The old particles are killed before the animation restarts, so each transition
				// begins with a fresh burst.
				pSprite_BlossomParticles.QueueKillParticles(fTime);
				pSprite_BlossomParticles.QueueStartAnimation(fTime);
				PlayComposition(fTime, pSprite_Blossoms);
			}
		}

		private void PlayComposition(float fTime, PhantomSprite pSprite)
		{
			// Fades in over 250 ms, plays, and fades out over 250 ms once its duration is up. The
			// timer waits the duration plus 250, or nothing during insta spins. For example, a
			// 2000 ms composition starts fading out at +2000 and the round can move on at +2250.
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Until the time queued for the current round has passed, nothing else happens.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (bWaitingForTouch)
			{
				// A released mouse button counts as the touch; insta spins go on without one.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return;
				}
				float fTime = PhantomUtil.PhantomGetTimeMS();
				bWaitingForTouch = false;
				assetMap.pSample_TouchToStart.Play();
				pSprite_TouchToStart.QueueFade(fTime, 1f, 0f, 250f);
				pSprite_TouchToStart.QueueStopAnimation(fTime + 250f);
				pSlotCelebrationManager.StartFreeSpinMusic();
				SetFreeSpinWinOffset();
			}
			// The tally text is blanked here, after its wait has run out.
			if (GetCurrentBonusID() == ChinaRiverHDSlotEnums.BONUS_FREEGAMES_TALLY)
			{
				pSprite_YouWonText.SetText(string.Empty);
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
			ChinaRiverHDReelSet pMain = (ChinaRiverHDReelSet)pListReelSets.At(ChinaRiverHDSlotEnums.REEL_SET_MAIN);
			ChinaRiverHDReelSet pFree = (ChinaRiverHDReelSet)pListReelSets.At(ChinaRiverHDSlotEnums.REEL_SET_FREE);
			if (bFree)
			{
				// The free reels are randomised only on the way in; the main reels are left as
				// they were.
				pFree.RandomizeReels();
			}
			pMain.SetSpinning(!bFree);
			pFree.SetSpinning(bFree);
			// Exactly one stage is visible at a time, and the two-times banner shows only during
			// the free games.
			pSprite_BaseStage.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FreeStage.SetFadeLevel(bFree ? 1f : 0f);
			pSprite_AllPaysTwoTimes.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// The timer must be updated every frame, or its queued wait never completes and
			// UpdateBonus stalls.
			pSprite_Timer.Update();
			pSprite_BaseStage.Update();
			pSprite_FreeStage.Update();
			pSprite_AllPaysTwoTimes.Update();
			pSprite_FiveOfAKind.Update();
			pSprite_TouchToStart.Update();
			pSprite_YouWon.Update();
			pSprite_YouWonText.Update();
			pSprite_Blossoms.Update();
			pSprite_BlossomParticles.Update();
			if (pSprite_FreeGamesPopUp != null)
			{
				pSprite_FreeGamesPopUp.Update();
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Both stages are drawn every frame; the one faded to 0 is not seen.
			pSprite_BaseStage.Draw();
			pSprite_FreeStage.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Later draws cover earlier ones, so the blossom backdrop and particles of the
			// transition out lie over every other overlay.
			pSprite_AllPaysTwoTimes.Draw();
			pSprite_FiveOfAKind.Draw();
			if (pSprite_FreeGamesPopUp != null)
			{
				pSprite_FreeGamesPopUp.Draw();
			}
			pSprite_TouchToStart.Draw();
			pSprite_YouWon.Draw();
			pSprite_YouWonText.Draw();
			pSprite_Blossoms.Draw();
			pSprite_BlossomParticles.Draw();
		}
	}
}
