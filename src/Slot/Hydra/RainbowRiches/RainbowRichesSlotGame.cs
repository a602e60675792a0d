

/*
 * Runs a five-reel, three-row, 20-line slot game with three bonus rounds, each triggered by three
 * or more of its scatter symbol. After each spin, AddPrePayBonusRoundsToQueue counts the scatters
 * through the shared reel-set iterator and queues at most one bonus, choosing Road to Riches, then
 * Pots of Gold, then Wishing Well. The payout is fixed up front in lTargetBonusCreditsWon, and
 * InitBonus, UpdateBonus and UpdateTargetBonusFSM later read it back by bonus ID 99, 98 or 97.
 * Winning-line and trigger animations draw from five pooled overlay sprite slots, which are
 * cleared and re-placed over each winning symbol, and cheat-window entries force reel stops for
 * each bonus.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
	public class RainbowRichesSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Passed to SetAnimationDuration for the jackpot symbol, which has no after-effects comp
		/// to take its duration from.
		/// </summary>
		const float _JACKPOT_ANIM_DURATION = 4250f;
		const float _SPIN_SPEED_MULTIPLIER = 3f;
		/// <summary>
		/// Delay given to StopReel when a landed reel stops the next one in a normal spin.
		/// </summary>
		const float _REEL_STOP_TIME = 150f;

		/// <summary>
		/// Trigger-display times for Road to Riches and Pots of Gold, dropped to 0 when insta-spins
		/// are on.
		/// </summary>
		const float _BONUS_RTR_TRIGGER_TIME = 4399f;
		const float _BONUS_POT_TRIGGER_TIME = 2300f;
		const float _BONUS_WW_TRIGGER_TIME = 2300f;

		/// <summary>
		/// Symbol IDs that index pSymbols_MainSymbols and assetMap_RainbowRiches.pAnims_Symbols;
		/// IDs 1 to 5 are the regular symbols set up in InitSymbolLists.
		/// </summary>
		const int RoadRiches_Symbols_Wild = 0;
		const int RoadRiches_Symbols_PogBonus = 6;
		const int RoadRiches_Symbols_RTR = 7;
		const int RoadRiches_Symbols_WW = 8;
		const int RoadRiches_Symbols_Jackpot = 9;

		RainbowRichesAssetMap assetMap_RainbowRiches;

		HydraReelSet pSet_Main;
		HydraSymbol[] pSymbols_MainSymbols;

		RainbowRichesRoadBonus pFSM_RoadBonus;
		/// <summary>
		/// Scatter counts for the last spin, refilled by GatherPostSpinData and read when a bonus
		/// is queued and initialized.
		/// </summary>
		int iSymbolCount_RTR;

		RainbowRichesPogBonus pFSM_PogBonus;
		int iSymbolCount_POG;
		int POG_FinalStop;

		RainbowRichesWWBonus pFSM_WWBonus;
		int iSymbolCount_WW;
		int[] WW_Picks;
		WinningLineInfo WW_LineInfo;

		/// <summary>
		/// Credits the queued bonus pays, set while queueing and copied to m_i64BonusWinAmount when
		/// its FSM completes; one field serves every bonus, so it holds only the most recently
		/// queued one.
		/// </summary>
		long lTargetBonusCreditsWon;

		PhantomRect pRect_SymbolSize;
		/// <summary>
		/// Counts how many winning-line shows have played the win-line sound since the last
		/// CLEAR_WINNING_LINES event.
		/// </summary>
		int winningLineLoopCount;
		PhantomArrayList<WinningLineInfo> currentDummyLines;
		HydraReelSetIterator pSetIterator;

		/// <summary>
		/// Road to Riches cheat state: the flag routes the next queued Road bonus to the cheat
		/// math, DoSelection keeps UpdateGameObjects polling for a picked stop, and FinalStop holds
		/// that pick.
		/// </summary>
		bool cheatingR2R;
		bool cheatingR2R_DoSelection;
		int cheatingR2R_FinalStop;

		/// <summary>
		/// Pools of five overlay sprites per animation kind, indexed by the position of a symbol in
		/// the line being shown, not by reel.
		/// </summary>
		PhantomSprite[] pSprites_RainRichesParticles;
		PhantomSprite[] pSprites_RainRichesAEComp;
		PhantomSprite[] pSprites_LepSymbolsAEComp;
		PhantomSprite[] pSprites_PogAEComp;
		PhantomSprite[] pSprites_WildAEComp;

		/// <summary>
		/// Clip rects that move to each animated symbol's center so overlays stay inside one symbol
		/// cell.
		/// </summary>
		PhantomRect[] pRects_RainRichesParticleClipRect;
		PhantomRect[] pRects_LepSymbol;

		PhantomSprite pSprite_Main_ReelFrame;
		/// <summary>
		/// Paybox color for the Road to Riches and Pots of Gold bonus lines.
		/// </summary>
		PhantomColor bonusColor = new PhantomColor(245 / 255f, 0 / 255f, 120 / 255f, 1f);
		PhantomSprite DummyTimer = new PhantomSprite();

		PaylineConfiguration_20_Lines_RainbowRiches paylineConfig;

		public RainbowRichesSlotGame()
		{

		}

		public override string GetSlotName()
		{
			return "RainbowRiches";
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_RainbowRiches = new RainbowRichesAssetMap(atlas);
			assetMapManager.Add(assetMap_RainbowRiches);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			// All 20 paylines are bet by default.
			m_iNumberOfPaylines = 20;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = CONFIG_defaultBetPerLine;

			fFirstNorvaTixDuration = 1000f;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Rect 87 is the symbol cell size; InitSymbol and the particle clip rects read it, so
			// this must run before InitSymbolLists.
			pList_HydraBaseCoords[0] = assetMap_RainbowRiches.coordLoader.GetRect(0);

			pRect_SymbolSize = assetMap_RainbowRiches.coordLoader.GetRect(87);
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_RainbowRiches.pSample_leprechaun_whoop;
		}

		public override void InitPaycharts()
		{
			base.InitPaycharts();

			// Help pages use fixed coordinate IDs from the asset map's coordLoader, and each
			// AddHelpPageStuff call names the page, 0 to 4, that receives the texture.
			m_pPaychartObject.SetPayglassDrawRect(assetMap_RainbowRiches.coordLoader.GetRect(36));

			m_pPaychartObject.AddElementTexture(assetMap_RainbowRiches.pTexture_HelpLogo, assetMap_RainbowRiches.coordLoader.GetRect(45), 0, true, 2);
			m_pPaychartObject.AddPaychartPage(assetMap_RainbowRiches.pTexture_HelpPageBkg);

			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage01Heading, 42, 0);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage01Line01, 41, 0);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpSymbolPaysLine01, 40, 0);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpSymbolPaysLine02, 39, 0);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage01LastLine, 38, 0);

			m_pPaychartObject.AddPaychartPage(assetMap_RainbowRiches.pTexture_HelpPageBkg);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage02Heading, 43, 1);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage02Info, 44, 1);

			m_pPaychartObject.AddPaychartPage(assetMap_RainbowRiches.pTexture_HelpPageBkg);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage03Heading, 50, 2);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage03Line01, 49, 2);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage03Line02, 48, 2);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage03Line03, 47, 2);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage03Line04, 46, 2);

			m_pPaychartObject.AddPaychartPage(assetMap_RainbowRiches.pTexture_HelpPageBkg);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage04Heading, 53, 3);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage04Line01, 52, 3);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage04Info, 51, 3);

			m_pPaychartObject.AddPaychartPage(assetMap_RainbowRiches.pTexture_HelpPageBkg);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage05Heading, 56, 4);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_HelpPage05Line01, 55, 4);
			AddHelpPageStuff(assetMap_RainbowRiches.pTexture_Paylines, 54, 4);

		}

		void AddHelpPageStuff(PhantomTexture texture, int coordEnum, int page)
		{
			m_pPaychartObject.AddElementTexture(
				texture,
				assetMap_RainbowRiches.coordLoader.GetRect(coordEnum),
				page, false, 1);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			reelPlateDrawable = assetMap_RainbowRiches.pTexture_BaseBackground2;
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			//	Reel Frame
			pSprite_Main_ReelFrame = new PhantomSprite();
			pSprite_Main_ReelFrame.CreateFromPhantomTexture(assetMap_RainbowRiches.pTexture_ReelFrame);
			pSprite_Main_ReelFrame.SetMidPosition(
				assetMap_RainbowRiches.coordLoader.GetMidPoint(30));
		}

		public override void InitMathModel()
		{
			base.InitMathModel();
			// The math model must get its loader before InitMathVars, because the later reel
			// probabilities, symbol pays and bonus picks all come from it.
			mathModel = new RainbowRichesMathModel();

			((RainbowRichesMathModel)mathModel).SetMathLoader(
				assetMap_RainbowRiches.mathLoader
			);
			mathModel.InitMathVars();
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Reel set 0 is the only set; its probabilities come from the math model, so
			// InitMathModel has to have run first.
			RainbowRichesMathModel rainbowMath = ((RainbowRichesMathModel)(mathModel));

			paylineConfig = new PaylineConfiguration_20_Lines_RainbowRiches();

			InitReelSet(
				0,
				m_iBetPerLine,
				pSymbols_MainSymbols,
				paylineConfig.GetPaylineShapes(),
				paylineConfig.GetPaylineColors(),
				rainbowMath.GetReelProbsForSet(0)
			);
			pSet_Main = pListReelSets.At(0);
			// The iterator is shared by GatherPostSpinData, CreateBonusWinLine and the Wishing
			// Well FSM, and each caller resets it before walking.
			pSetIterator = new HydraReelSetIterator(pSet_Main, false);
		}

		public override void InitCelebrations()
		{
			// A single celebration tier: multiplier 0 with a 669 countup duration, so every win
			// uses the same countup.
			pSlotCelebrationManager = new HydraSlotCelebrations(true);

			int[] par1_iWinMultipliers = new int[]
			{
				0,
			};
			float[] par2_fDuration = new float[]
			{
				669f,
			};
			pSlotCelebrationManager.SetWinAmountsAndCountupDurations(par1_iWinMultipliers, par2_fDuration);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// The bonus FSMs are built after the assets load because they draw from
			// assetMap_RainbowRiches; the Road bonus also keeps the math model to read the chosen
			// road.
			pFSM_RoadBonus = new RainbowRichesRoadBonus(
				assetMap_RainbowRiches,
				((RainbowRichesMathModel)mathModel)
			);

			pFSM_PogBonus = new RainbowRichesPogBonus(assetMap_RainbowRiches);

			pFSM_WWBonus = new RainbowRichesWWBonus(
				assetMap_RainbowRiches,
				assetMap_HydraBase.payboxDrawable,
				pSetIterator
			);
		}

		protected override void InitSymbolLists()
		{
			// Ten slots, one per symbol ID from 0 to 9; InitSymbol stores each symbol at its own
			// ID.
			pSymbols_MainSymbols = new HydraSymbol[10];

			// Ranks: wild 0, jackpot 1, regular symbols 1 to 5 get ranks 2 to 6, and the three
			// bonus scatters get -1.
			InitSymbol((int)RoadRiches_Symbols_Wild, 0);
			InitSymbol((int)RoadRiches_Symbols_Jackpot, 1);
			InitSymbol(1, 2);
			InitSymbol(2, 3);
			InitSymbol(3, 4);
			InitSymbol(4, 5);
			InitSymbol(5, 6);
			InitSymbol((int)RoadRiches_Symbols_PogBonus, -1);
			InitSymbol((int)RoadRiches_Symbols_RTR, -1);
			InitSymbol((int)RoadRiches_Symbols_WW, -1);

			// The wild gets substitute behavior plus its own pay table for lines made of wilds
			// alone.
			pSymbols_MainSymbols[(int)RoadRiches_Symbols_Wild].SetWildBehavior(true, true);
			pSymbols_MainSymbols[(int)RoadRiches_Symbols_Wild].SetWildOnlySymbolPay(mathModel.GetHydraSymbolPays((int)RoadRiches_Symbols_Wild));

			pSymbols_MainSymbols[(int)RoadRiches_Symbols_RTR].SetRenderBehavior(true, true);
			// Animation lengths come from the after-effects comps that DoWinlineAnimations plays
			// over these symbols.
			pSymbols_MainSymbols[(int)RoadRiches_Symbols_RTR].SetAnimationDuration(
				assetMap_RainbowRiches.aeComp_LepBonusAfterEffectsCompAECompData.GetAnimationDuration()
			);

			pSymbols_MainSymbols[(int)RoadRiches_Symbols_PogBonus].SetAnimationDuration(
				assetMap_RainbowRiches.aeComp_RainbowBnsAnimAECompData.GetAnimationDuration()
			);

			pSymbols_MainSymbols[(int)RoadRiches_Symbols_Jackpot].SetAnimationDuration(_JACKPOT_ANIM_DURATION);

			InitWildParticleSystems();
		}

		void InitWildParticleSystems()
		{
			// Rect sized to the leprechaun symbol texture at the origin; each slot gets its own
			// Clone so SetCenter can move the slots independently.
			PhantomRect lepSymbolRect = new PhantomRect(
				0,
				0,
				assetMap_RainbowRiches.pTexture_LepSymbol.GetWidth(),
				assetMap_RainbowRiches.pTexture_LepSymbol.GetHeight()
			);

			pRects_RainRichesParticleClipRect = new PhantomRect[5];
			pRects_LepSymbol = new PhantomRect[5];

			pSprites_RainRichesParticles = new PhantomSprite[5];
			pSprites_RainRichesAEComp = new PhantomSprite[5];
			pSprites_LepSymbolsAEComp = new PhantomSprite[5];

			pSprites_PogAEComp = new PhantomSprite[5];
			pSprites_WildAEComp = new PhantomSprite[5];

			// Every overlay sprite starts at fade 0 and stays hidden until DoAnimOnSprite fades it
			// in, and each is built from its own Clone() of the comp data rather than the shared
			// instance.
			for (int i = 0; i < 5; i++)
			{
				pSprites_RainRichesParticles[i] = new PhantomSprite();
				pSprites_RainRichesParticles[i].CreateFromParticleSystem(
					assetMap_RainbowRiches.pSystems_RRichesBonus[i]
				);
				pSprites_RainRichesParticles[i].SetFadeLevel(0);

				pSprites_RainRichesAEComp[i] = new PhantomSprite();
				pSprites_RainRichesAEComp[i].CreateFromAnimatingTileMap(
					assetMap_RainbowRiches.aeComp_RRichesBonusAnimAECompData.Clone()
				);
				pSprites_RainRichesAEComp[i].SetFadeLevel(0);

				pSprites_LepSymbolsAEComp[i] = new PhantomSprite();
				pSprites_LepSymbolsAEComp[i].CreateFromAnimatingTileMap(
					assetMap_RainbowRiches.aeComp_LepBonusAfterEffectsCompAECompData.Clone()
				);
				pSprites_LepSymbolsAEComp[i].SetFadeLevel(0);

				pSprites_PogAEComp[i] = new PhantomSprite();
				pSprites_PogAEComp[i].CreateFromAnimatingTileMap(
					assetMap_RainbowRiches.aeComp_RainbowBnsAnimAECompData.Clone()
				);
				pSprites_PogAEComp[i].SetFadeLevel(0);

				pSprites_WildAEComp[i] = new PhantomSprite();
				pSprites_WildAEComp[i].CreateFromAnimatingTileMap(
					assetMap_RainbowRiches.aeComp_WildAnimAECompData.Clone()
				);
				pSprites_WildAEComp[i].SetFadeLevel(0);

				pRects_RainRichesParticleClipRect[i] = assetMap_RainbowRiches.coordLoader.GetRect(87);

				pRects_LepSymbol[i] = lepSymbolRect.Clone();
			}
		}

		void InitSymbol(int symbolID, int symbolRank)
		{
			// Needs pRect_SymbolSize and mathModel to be set already, since it reads the cell size
			// and the pays for symbolID.
			HydraSymbol symbol = new HydraSymbol(
				symbolID,
				assetMap_RainbowRiches.pAnims_Symbols[symbolID],
				pRect_SymbolSize.w, pRect_SymbolSize.h
			);

			symbol.SetSymbolRank(symbolRank);
			symbol.SetSymbolPay(mathModel.GetHydraSymbolPays(symbolID));

			pSymbols_MainSymbols[symbolID] = symbol;
		}

		protected override void InitReelSet(
			int iSetID,
			long betPerLine,
			HydraSymbol[] symbols,
			int[][] paylines,
			PhantomColor[] paylineColors,
			int[][] reelProbs)
		{
			HydraSlotReel pReel;
			HydraReelSet targetReelSet;
			int i,
				reelCount;

			// The reel count comes from the number of probability strips, so the math model
			// decides how many reels exist.
			reelCount = reelProbs.Length;
			targetReelSet = new HydraReelSet();

			// HandleReelLandedEvent chains reel stops; the multiplier delegate for this set always
			// returns 1.
			targetReelSet.AttachHandleReelLandedEventDelegate(
				new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent)
			);
			targetReelSet.AttachGetMultiplierForPayoutDelegate(InitReelSet_GetMultiplierFunction(iSetID));

			targetReelSet.SetReelSetID(iSetID);
			targetReelSet.AttachPaylineShapes(paylines);
			targetReelSet.AttachPaylineColors(paylineColors);
			targetReelSet.SetBetPerLine(betPerLine);
			targetReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (i = 0; i < reelCount; i++)
			{
				pReel = new HydraSlotReel(
					i,
					symbols,
					reelProbs[i],
					InitReel_GetRows(iSetID, i),
					GetRectForReel(i)
				);

				// All reels scale toward the center of the combined reel area from
				// GetRectForAllReels.
				pReel.SetMinimumScalePosition(
					GetRectForAllReels(reelCount).Center()
				);
				targetReelSet.Add(pReel);
				InitReel_AdditionalSetup(pReel, iSetID, i);
			}
			targetReelSet.AttachPaylineRenderer(InitReelSet_GetPaylineRenderer(iSetID));
			// Only set 0 is active, visible and broadcasting line info; any other ID would stay
			// hidden.
			targetReelSet.SetIsActive(iSetID == 0);
			targetReelSet.SetIsVisible(iSetID == 0);
			targetReelSet.SetDoBroadcastLineInfo(iSetID == 0);
			targetReelSet.Init();
			targetReelSet.SetUseConstantPaylineCycleRate(false);

			pListReelSets.Add(targetReelSet);
		}

		public void InitReel_AdditionalSetup(HydraSlotReel pReel, int iSetID, int iReelID)
		{
			pReel.SetReelStopSound(assetMap_RainbowRiches.pSample_reel_Land);
			// The bounce height is set for only the first of the three array entries.
			pReel.fBounceHeight = new float[] { 500f / 24000f, 0f, 0f };
			pReel.SetStandardNorvaTixSpeed(0.01065f);
			pReel.fBouncePixelsPerSecond = 0.0003f;
		}

		public int InitReel_GetRows(int iSetID, int iReelID)
		{
			return 3;
		}

		HydraPaylineRenderer InitReelSet_GetPaylineRenderer(int iSetID)
		{
			HydraPaylineRendererHD renderer = new HydraPaylineRendererHD(
				assetMap_HydraBase.paylineDrawable,
				assetMap_HydraBase.payboxDrawable
			);
			renderer.SetPaylineThickness(15);
			return renderer;
		}

		public override float GetPaylineCycleInterval()
		{
			return 2000f;
		}

		/// <summary>
		/// The payout multiplier is always 1 for every set ID.
		/// </summary>
		protected virtual HydraReelSet.DelegateGetMultiplierForPayout InitReelSet_GetMultiplierFunction(int iSetID)
		{
			return delegate ()
			{
				return 1;
			};
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();
			// Free-spin cheat stops for one set of five reels, using the same stop positions as
			// Cheat_R2R_Stops.
			int[][][] customFreeSpinReelStops = HydraUtil.CreateActiveReelStops(
				1, 5
			);
			customFreeSpinReelStops[0][0][0] = 24;
			customFreeSpinReelStops[0][1][0] = 41;
			customFreeSpinReelStops[0][2][0] = 35;
			customFreeSpinReelStops[0][3][0] = 38;
			customFreeSpinReelStops[0][4][0] = 24;
			pCheatWindow.ActivateFreeSpinCheat(customFreeSpinReelStops);

			pCheatWindow.AddCustomCheat("Cheat R2R", Cheat_Road2Riches, false);
			pCheatWindow.AddCustomCheat("Pots Of Gold", Cheat_BonusPOG, false);
			pCheatWindow.AddCustomCheat("Wishing Well", Cheat_BonusWishingWell, false);
			
		}

		/// <summary>
		/// Runs only between spins when no bonus is active: it arms the Road to Riches cheat, opens
		/// the cheat selection in the Road FSM, and turns off the global cheating flag; the spin
		/// itself starts later from UpdateGameObjects once a stop is picked.
		/// </summary>
		void Cheat_Road2Riches(ButtonEvent e)
		{
			if (OkToFireRepeatBet() && GetCurrentBonusID() < 0)
			{
				cheatingR2R = true;
				cheatingR2R_DoSelection = true;
				pFSM_RoadBonus.Cheat_Inialize();
				PhantomGame.CONFIG_IsCheatingEnabled = false;
			}
		}

		void Cheat_BonusPOG(ButtonEvent e)
		{
			if (OkToFireRepeatBet() && GetCurrentBonusID() < 0)
			{
				Cheat_POG_Stops();
			}
		}

		/// <summary>
		/// Forces all five reels to fixed stops and fires a repeat bet, so the next spin lands on
		/// those positions.
		/// </summary>
		void Cheat_BonusWishingWell(ButtonEvent e)
		{
			if (OkToFireRepeatBet() && GetCurrentBonusID() < 0)
			{
				int[][] customStops = HydraUtil.CreateReelStops(
					5
				);
				customStops[0][0] = 43;
				customStops[1][0] = 49;
				customStops[2][0] = 43;
				customStops[3][0] = 49;
				customStops[4][0] = 43;
				pSet_Main.CheatAllReels(customStops);
				pSet_Main.SetReelsToCheat();
				FireAction(SlotActions.PLAY_REPEAT_BET);
			}
		}

		/// <summary>
		/// Same pattern as the Wishing Well cheat, with stops for Pots of Gold.
		/// </summary>
		void Cheat_POG_Stops()
		{
			int[][] customStops = HydraUtil.CreateReelStops(
				5
			);
			customStops[0][0] = 0;
			customStops[1][0] = 27;
			customStops[2][0] = 24;
			customStops[3][0] = 24;
			customStops[4][0] = 0;
			pSet_Main.CheatAllReels(customStops);
			pSet_Main.SetReelsToCheat();
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}

		/// <summary>
		/// Called from UpdateGameObjects after the cheat stop is picked; the spin it fires goes
		/// through AddBonus_RoadToRiches with cheatingR2R still set.
		/// </summary>
		void Cheat_R2R_Stops()
		{
			int[][] customStops = HydraUtil.CreateReelStops(
				5
			);
			customStops[0][0] = 24;
			customStops[1][0] = 41;
			customStops[2][0] = 35;
			customStops[3][0] = 38;
			customStops[4][0] = 24;
			pSet_Main.CheatAllReels(customStops);
			pSet_Main.SetReelsToCheat();
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			// HandleClearWinningLine resets the overlay slots and the win-sound counter each time
			// the winning lines are cleared.
			SlotEventDispatcher.AddSlotEventListener(
				SlotEventTypes.CLEAR_WINNING_LINES, HandleClearWinningLine
			);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(
				SlotEventTypes.CLEAR_WINNING_LINES,
				HandleClearWinningLine
			);
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_Main_ReelFrame.Draw();
		}

		public override void RenderBonusRound()
		{
			// During a bonus the normal game layers are still drawn; the bonus visuals come from
			// RenderGameOverlay.
			RenderGameLayers();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// All three bonus FSMs are rendered every frame, whether or not their bonus is
			// running.
			pFSM_RoadBonus.Render();
			pFSM_PogBonus.Render();
			pFSM_WWBonus.Render();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			// Slot i's overlays are clipped to a symbol-cell rect centered on its symbol, and the
			// leprechaun comp to its own texture-sized rect; each clip is unset before the next is
			// set.
			for (int i = 0; i < 5; i++)
			{
				DrawUtils.SetClipRect(
					pRects_RainRichesParticleClipRect[i]
				);
				
				pSprites_RainRichesAEComp[i].Draw();
				pSprites_RainRichesParticles[i].Draw();
				pSprites_PogAEComp[i].Draw();
				pSprites_WildAEComp[i].Draw();
				DrawUtils.UnSetClipRect();

				DrawUtils.SetClipRect(pRects_LepSymbol[i]);
				pSprites_LepSymbolsAEComp[i].Draw();
				DrawUtils.UnSetClipRect();
			}

		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			pSprite_Main_ReelFrame.Update();
			DummyTimer.Update();
			// While the Road to Riches cheat is waiting, the FSM is polled each frame; once it
			// returns a stop, the bonus visuals are faded out and the forced spin fires.
			if (cheatingR2R_DoSelection)
			{
				if (pFSM_RoadBonus.Cheat_SelectStop(out cheatingR2R_FinalStop))
				{
					cheatingR2R_DoSelection = false;
					pFSM_RoadBonus.SetBonusFadeLevel(0f);
					Cheat_R2R_Stops();
				}
			}

			// Each FSM is updated every frame here, apart from the UpdateFSM call that UpdateBonus
			// makes for the active one.
			pFSM_RoadBonus.Update();
			pFSM_PogBonus.Update();
			pFSM_WWBonus.Update();

			for (int i = 0; i < 5; i++)
			{
				pSprites_RainRichesAEComp[i].Update();
				pSprites_RainRichesParticles[i].Update();
				pSprites_PogAEComp[i].Update();
				pSprites_WildAEComp[i].Update();
				pSprites_LepSymbolsAEComp[i].Update();
			}
		}

		void FadeReel(HydraSlotReel reel, float fadeLevel)
		{
			foreach (HydraSymbol symbol in reel.slotSymbols)
			{
				symbol.pSprite_Controller.SetFadeLevel(fadeLevel);
			}
		}

		/// <summary>
		/// Counts each visible cell holding a bonus scatter, walking every reel and row of the main
		/// set through the shared iterator.
		/// </summary>
		void GatherPostSpinData()
		{
			iSymbolCount_POG = 0;
			iSymbolCount_WW = 0;
			iSymbolCount_RTR = 0;

			pSetIterator.Reset();
			
			while (pSetIterator.GetNext())
			{
				switch (pSetIterator.pSymbol.GetIndex())
				{
					case (int)RoadRiches_Symbols_PogBonus:
						iSymbolCount_POG++;
					break;

					case (int)RoadRiches_Symbols_WW:
						iSymbolCount_WW++;
					break;

					case (int)RoadRiches_Symbols_RTR:
						iSymbolCount_RTR++;
					break;
				}
			}
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			GatherPostSpinData();
			// Needs at least three scatters; the else-if chain queues only one bonus per spin, so
			// 3 Road and 4 Pots scatters give just Road to Riches.
			if (iSymbolCount_RTR > 2)
			{
				AddBonus_RoadToRiches(theQueue);
			}
			else if (iSymbolCount_POG > 2)
			{
				AddBonus_PotsOfGold(theQueue);
			}
			else if (iSymbolCount_WW > 2)
			{
				AddBonus_WishingWell(theQueue);
			}
		}

		void AddBonus_WishingWell(PhantomArrayList<BonusInformation> theQueue)
		{
			// The Wishing Well keeps the zero trigger and transition times from SetupNewBonus.
			BonusInformation wwBonus = SetupNewBonus(97);

			WW_Picks = ((RainbowRichesMathModel)(mathModel)).GetWishingWellPrizePicks(iSymbolCount_WW);
			// Only the first pick sets the paid amount: a first pick of 5 on a total bet of 200
			// gives 1000 credits.
			lTargetBonusCreditsWon = GetTotalBetAmount(true) * WW_Picks[0];

			WW_LineInfo = CreateBonusWinLine((int)RoadRiches_Symbols_WW);
			WW_LineInfo.creditsWon = lTargetBonusCreditsWon;
			// The line gets a fully transparent paybox and payline index 97; the same object goes
			// to the bonus, the reel set and the FSM through WW_LineInfo.
			WW_LineInfo.payboxColor = new PhantomColor(0, 0, 0, 0);
			WW_LineInfo.paylineIndex = 97;
			wwBonus.line = WW_LineInfo;
			pSet_Main.AddWinningLine(WW_LineInfo);

			theQueue.Add(wwBonus);
		}

		void AddBonus_PotsOfGold(PhantomArrayList<BonusInformation> theQueue)
		{
			int index;
			BonusInformation potBonus = SetupNewBonus(98);
			potBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 0f : _BONUS_POT_TRIGGER_TIME;
			potBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0f : 2000f;

			potBonus.line = CreateBonusWinLine((int)RoadRiches_Symbols_PogBonus);

			// The math model picks a wheel stop, and the wheel entry at that stop multiplies the
			// total bet: if the entry were 10 and the bet 100, the win would be 1000.
			POG_FinalStop = ((RainbowRichesMathModel)mathModel).GetPOGWheelStop();
			int[] pogWheel = RainbowRichesSlotEnums.GetPOG_Wheel();
			index = pogWheel[POG_FinalStop];
			lTargetBonusCreditsWon = index * GetTotalBetAmount(true);

			potBonus.line.payboxColor = bonusColor;
			potBonus.line.creditsWon = lTargetBonusCreditsWon;

			// Adding the bonus line to the reel set makes the triggering scatters show as a win
			// before the bonus plays.
			pSet_Main.AddWinningLine(potBonus.line);

			theQueue.Add(potBonus);
		}

		void AddBonus_RoadToRiches(PhantomArrayList<BonusInformation> theQueue)
		{
			int pickWin = 0;
			BonusInformation rtrBonus = SetupNewBonus(99);
			rtrBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 0f : _BONUS_RTR_TRIGGER_TIME;
			rtrBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 0f : 2000f;

			rtrBonus.line = CreateBonusWinLine((int)RoadRiches_Symbols_RTR);

			// The cheat path runs once, since the flag is cleared here, and it routes the road
			// through the stop picked in the cheat selection.
			if (cheatingR2R)
			{
				cheatingR2R = false;
				pickWin = ((RainbowRichesMathModel)(mathModel)).CHEAT_SetRoadToTravel(
					iSymbolCount_RTR, cheatingR2R_FinalStop
				);
			}
			else
			{
				pickWin = ((RainbowRichesMathModel)(mathModel)).SetRoadToTravel(iSymbolCount_RTR);
			}

			// pickWin times total bet: a pickWin of 25 on a bet of 200 gives 5000 credits.
			lTargetBonusCreditsWon = pickWin * GetTotalBetAmount(true);
			rtrBonus.line.creditsWon = lTargetBonusCreditsWon;
			rtrBonus.line.payboxColor = bonusColor;

			pSet_Main.AddWinningLine(rtrBonus.line);

			theQueue.Add(rtrBonus);
		}

		/// <summary>
		/// Builds a line from every cell holding the given symbol, in iterator order; callers only
		/// use it after counting three or more, so winningSymbols is never empty when First() is
		/// called.
		/// </summary>
		WinningLineInfo CreateBonusWinLine(int HydraSymbolID)
		{
			WinningLineInfo winLineInfo = new WinningLineInfo();
			PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();

			pSetIterator.Reset();
			while (pSetIterator.GetNext())
			{
				if (pSetIterator.pSymbol.GetIndex() == HydraSymbolID)
				{
					winLineInfo.AddSymbolOfInterest(pSetIterator.iReelID, pSetIterator.iRowID);
					winningSymbols.Add(pSetIterator.pSymbol);
					winLineInfo.winningSymbolTypes.Add(pSetIterator.pSymbol.GetIndex());
					winLineInfo.SetWinningHydraSymbol(pSetIterator.pSymbol);
				}
			}

			winLineInfo.winningSymbolCount = winningSymbols.Size();
			winLineInfo.SetSymbolsInPayline(winningSymbols);
			winLineInfo.SetWinningHydraSymbol(winningSymbols.First());
			winLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			return winLineInfo;
		}

		BonusInformation SetupNewBonus(int iUniqueID)
		{
			// Shared defaults for every bonus; the callers then override the timing and replace
			// the line.
			BonusInformation currentBonus = new BonusInformation();
			currentBonus.bHideHUDItems = false;
			currentBonus.bNeedsToShowPaylineInfo = true;
			currentBonus.bNeedToShowTriggeredText = true;
			currentBonus.fTimeToShowTriggered = 0;
			currentBonus.fTimeToTransitionOutOf = 0;
			currentBonus.m_bUsePayoutTaskQueue = false;
			currentBonus.iUniqueID = iUniqueID;
			currentBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			return currentBonus;
		}

		/// <summary>
		/// Bonus IDs 99, 98 and 97 are set in the AddBonus methods; each one disables the main reel
		/// set until UpdateTargetBonusFSM turns it back on.
		/// </summary>
		public override void TriggerBonus()
		{
			base.TriggerBonus();
			int currentBonusID = GetCurrentBonusID();
			if (currentBonusID == 99)
			{
				assetMap_RainbowRiches.pSample_rr_Scatter.Play();
			}
			else if (currentBonusID == 98)
			{
				assetMap_RainbowRiches.pSample_fairy_transition.Play();
			}

			if (currentBonusID == 98 ||
				currentBonusID == 99 ||
				currentBonusID == 97)
			{
				pSet_Main.SetIsActive(false);
			}
		}

		protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
		{
			base.SetTriggeredBonusSymbolsToAnimate(line);
			DoWinlineAnimations(line);
		}

		/// <summary>
		/// Passes the FSM the values worked out when the bonus was queued, so this has to run after
		/// that spin's AddPrePayBonusRoundsToQueue and before another spin overwrites the shared
		/// fields.
		/// </summary>
		public override void InitBonus()
		{
			switch (GetCurrentBonusID())
			{
				case 99:
					pFSM_RoadBonus.Initalize(lTargetBonusCreditsWon, m_iBetPerLine, bInstaSpinsEnabled, iSymbolCount_RTR);
				break;

				case 98:
					pFSM_PogBonus.Initalize(lTargetBonusCreditsWon, m_iBetPerLine, bInstaSpinsEnabled, POG_FinalStop);
				break;

				case 97:
					pFSM_WWBonus.Initalize(
						m_iBetPerLine, GetTotalBetAmount(true), bInstaSpinsEnabled,
						WW_Picks, WW_LineInfo
					);
				break;
			}
		}

		public override void UpdateBonus()
		{
			switch (GetCurrentBonusID())
			{
				case 99:
					UpdateTargetBonusFSM(pFSM_RoadBonus);
				break;

				case 98:
					UpdateTargetBonusFSM(pFSM_PogBonus);
				break;

				case 97:
					UpdateTargetBonusFSM(pFSM_WWBonus);
				break;

				default:
					break;
			}
		}

		/// <summary>
		/// Once the FSM reports complete, it is cleaned up, the reels are turned back on, and the
		/// precomputed credits become the bonus win before the payout check.
		/// </summary>
		void UpdateTargetBonusFSM(RainbowRichesBonusFSM targetFSM)
		{
			targetFSM.UpdateFSM(); 
			if (targetFSM.IsComplete())
			{
				targetFSM.CleanUp();
				pSet_Main.SetIsActive(true);
				m_i64BonusWinAmount = lTargetBonusCreditsWon;
				CheckPayoutStatus();
			}
		}

		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			return 5f;
		}

		/// <summary>
		/// Each landing reel stops the next one, so the stops cascade from left to right and the
		/// last reel triggers nothing. A skill stop uses a delay of 5, and during free spins this
		/// handler stops no reels.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int iReelID)
		{
			if (iReelID < (pSet_Main.GetNumberOfReels() - 1))
			{
				if (m_bDoingSkillStop)
				{
					pSet_Main.StopReel(iReelID + 1, 5f);
				}
				else if (!m_bDoingFreeSpins)
				{
					pSet_Main.StopReel(iReelID + 1, _REEL_STOP_TIME);
				}
			}
		}

		protected override void HandleShowWinningLine(SlotEvent e)
		{
			// The sound plays only while the counter is below the number of lines: with 3 lines it
			// plays on the first three shows and then stays silent until the lines are cleared.
			SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;
			if (winningLineLoopCount < showWinningLineEvent.winningLines.Size())
			{
				winningLineLoopCount++;
				assetMap_RainbowRiches.pSample_win_line.Play();
			}

			DoWinlineAnimations(showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex));
		}

		/// <summary>
		/// Resets all five overlay slots, then places an animation over each of the first five
		/// winning symbols by type; regular symbols 1 to 5 get no overlay, and slots past
		/// winningSymbolCount stay cleared.
		/// </summary>
		void DoWinlineAnimations(WinningLineInfo currentLine)
		{
			PhantomArrayList<HydraSymbol> winningLineSymbols = currentLine.GetSymbolsInPayline();

			HydraSymbol symbol;
			PhantomPoint symbolMidPoint;
			int i;
			// Every slot is queued with the same start time, so the overlays on one line start
			// together.
			float time = PhantomUtil.PhantomGetTimeMS();

			for (i = 0; i < 5; i++)
			{
				ClearAllAnims(i);

				if (i < currentLine.winningSymbolCount)
				{
					symbol = winningLineSymbols.At(i);
					symbolMidPoint = symbol.GetMidPosition();

					pRects_RainRichesParticleClipRect[i].SetCenter(symbolMidPoint);
					pRects_LepSymbol[i].SetCenter(symbolMidPoint);
					switch (symbol.GetIndex())
					{
						case (int)RoadRiches_Symbols_Jackpot:
							DoAnimOnSprite(time, symbolMidPoint, pSprites_RainRichesAEComp[i]);
							DoAnimOnSprite(time, symbolMidPoint, pSprites_RainRichesParticles[i]);
						break;

						case (int)RoadRiches_Symbols_PogBonus:
							DoAnimOnSprite(time, symbolMidPoint, pSprites_PogAEComp[i]);
						break;

						case (int)RoadRiches_Symbols_Wild:
							DoAnimOnSprite(time, symbolMidPoint, pSprites_WildAEComp[i]);
						break;

						case (int)RoadRiches_Symbols_RTR:
							DoAnimOnSprite(time, symbolMidPoint, pSprites_LepSymbolsAEComp[i]);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Moves the sprite to the symbol, queues its animation at fTime and makes it visible.
		/// </summary>
		void DoAnimOnSprite(float fTime, PhantomPoint symbolMidPoint, PhantomSprite sprite)
		{
			sprite.SetMidPosition(symbolMidPoint);
			sprite.QueueStartAnimation(fTime);
			sprite.SetFadeLevel(1);
		}

		/// <summary>
		/// Stops and hides every overlay kind in one slot; particles are killed rather than
		/// stopped, since they are not a tile-map animation.
		/// </summary>
		void ClearAllAnims(int index)
		{
			pSprites_RainRichesAEComp[index].ClearActionsQueue();
			pSprites_RainRichesAEComp[index].GetAnimatingTileMap().StopAnimating();
			pSprites_RainRichesAEComp[index].SetFadeLevel(0f);

			pSprites_WildAEComp[index].ClearActionsQueue();
			pSprites_WildAEComp[index].GetAnimatingTileMap().StopAnimating();
			pSprites_WildAEComp[index].SetFadeLevel(0f);

			pSprites_PogAEComp[index].ClearActionsQueue();
			pSprites_PogAEComp[index].GetAnimatingTileMap().StopAnimating();
			pSprites_PogAEComp[index].SetFadeLevel(0f);

			pSprites_LepSymbolsAEComp[index].ClearActionsQueue();
			pSprites_LepSymbolsAEComp[index].GetAnimatingTileMap().StopAnimating();
			pSprites_LepSymbolsAEComp[index].SetFadeLevel(0f);

			pSprites_RainRichesParticles[index].ClearActionsQueue();
			pSprites_RainRichesParticles[index].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
			pSprites_RainRichesParticles[index].SetFadeLevel(0f);
		}

		void HandleClearWinningLine(SlotEvent e)
		{
			winningLineLoopCount = 0;
			for (int i = 0; i < 5; i++)
			{
				ClearAllAnims(i);
			}
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// Stopping first makes the spin loop restart from the beginning on every spin.
			assetMap_RainbowRiches.pSample_reel_Spin.Stop();
			assetMap_RainbowRiches.pSample_reel_Spin.Play();
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// The spin sound fades out only on a skill stop.
			if (m_bDoingSkillStop)
			{
				assetMap_RainbowRiches.pSample_reel_Spin.SetFadeOut(250f);
			}
		}

		HydraReelSet GetReelSet()
		{
			return pListReelSets.At(0);
		}

		/// <summary>
		/// Reels 0 to 4 map to coordinate rects 31 to 35.
		/// </summary>
		public PhantomRect GetRectForReel(int iReelID)
		{
			return assetMap_RainbowRiches.coordLoader.GetRect(
				31 + iReelID
			);
		}

		/// <summary>
		/// Spans from reel 0's top-left corner to the last reel's bottom-right corner, so the reels
		/// must run left to right: reel 0 at (100, 50) and reel 4 at x 900, w 150, y 50, h 450 give
		/// a rect of (100, 50, 950, 450).
		/// </summary>
		protected virtual PhantomRect GetRectForAllReels(int iNumberOfReels)
		{
			PhantomPoint topLeft = new PhantomPoint(
				GetRectForReel(0).x,
				GetRectForReel(0).y
			);
			PhantomPoint bottomRight = new PhantomPoint(
				GetRectForReel(iNumberOfReels - 1).x + GetRectForReel(iNumberOfReels - 1).w,
				GetRectForReel(iNumberOfReels - 1).y + GetRectForReel(iNumberOfReels - 1).h
			);
			return new PhantomRect(
				topLeft.x,
				topLeft.y,
				bottomRight.x - topLeft.x,
				bottomRight.y - topLeft.y
			);
		}

		//	HELPER FUNCTION
		protected BonusInformation GetCurrentBonusInfo()
		{
			// The bonus now running is the last entry on the bonus stack.
			return m_CurrentBonusStack.Last();
		}
		
	}
}
