/*
 * Runs the Super Red Phoenix game on HydraReelSlotGame. The init overrides build, in turn, the
 * asset map, the math, two reel sets sharing one landing handler, sprites, paycharts and
 * celebrations. Each landed reel turns obelisk pieces into wilds, plays anticipation sounds and
 * stops the next reel. Before pay, the queue gets the envelope bonus and then a phoenix pick or a
 * retrigger; after pay, it gets a trans-out once the free games run out. InitBonus starts each
 * bonus and UpdateBonus advances it, with pSprite_Timer's dummy action gating the call to
 * CheckPayoutStatus.
 */
using RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{
	// The help pages in the order the asset map fills them.
	public enum HelpScreenType
	{
		SCREEN_1_INTRO,
		SCREEN_2_PAYLINES,
		SCREEN_3_JACKPOTS,
		SCREEN_4_WILD_SYMBOLS,
		SCREEN_5_BONUS,
		SCREEN_6_RETRIGGER,
		SCREEN_7_PROGRESSIVES,
		SCREEN_8_METERS,
		/// <summary>
		/// END is the page count (8), not a page.
		/// </summary>
		END
	}

	// The symbol art of the reel set in the order of the math's symbol ids (the wild first, its
	// payline composition standing for it; the obelisk pieces; the letters; the bonus).
	public enum SuperRedPhoenixReelSetSymbols
	{
		/// <summary>
		/// Members take the math's ids, so a cast to int indexes symbol arrays directly;
		/// CreateSymbols treats BonusSymbol's value as the last id with its own composition.
		/// </summary>
		WildPaylineAnimation = SuperRedPhoenixSlotEnums.SYMBOL_WILD,
		ObeliskTop = SuperRedPhoenixSlotEnums.SYMBOL_OB_TOP,
		ObeliskMidHigh = SuperRedPhoenixSlotEnums.SYMBOL_OB_MID_HIGH,
		ObeliskMidLow = SuperRedPhoenixSlotEnums.SYMBOL_OB_MID_LOW,
		ObeliskBot = SuperRedPhoenixSlotEnums.SYMBOL_OB_BOT,
		ASymbol = SuperRedPhoenixSlotEnums.SYMBOL_A,
		BSymbol = SuperRedPhoenixSlotEnums.SYMBOL_B,
		CSymbol = SuperRedPhoenixSlotEnums.SYMBOL_C,
		DSymbol = SuperRedPhoenixSlotEnums.SYMBOL_D,
		ESymbol = SuperRedPhoenixSlotEnums.SYMBOL_E,
		FSymbol = SuperRedPhoenixSlotEnums.SYMBOL_F,
		GSymbol = SuperRedPhoenixSlotEnums.SYMBOL_G,
		HSymbol = SuperRedPhoenixSlotEnums.SYMBOL_H,
		ISymbol = SuperRedPhoenixSlotEnums.SYMBOL_I,
		JSymbol = SuperRedPhoenixSlotEnums.SYMBOL_J,
		BonusSymbol = SuperRedPhoenixSlotEnums.SYMBOL_BONUS
	}

	/// <summary>
	/// Five reels of four rows on its forty lines; the obelisk's pieces turn wild as they land.
	/// Three bonus symbols start a pick of four
	/// phoenixes, each giving a number of free games and their multiplier; bonus symbols in the
	/// free games retrigger them; an envelope card on each outer reel opens the red envelope
	/// jackpot.
	/// </summary>
	public class SuperRedPhoenixSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Milliseconds between one reel landing and the next reel being told to stop.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;
		// The picks in the order of their click rects (COORDS_PickUmGreen_ClickRect onward).
		private static readonly int[] PICK_OF_RECT = {
			SuperRedPhoenixSlotEnums.PICKUM_GREEN, SuperRedPhoenixSlotEnums.PICKUM_BLUE,
			SuperRedPhoenixSlotEnums.PICKUM_PURPLE, SuperRedPhoenixSlotEnums.PICKUM_YELLOW
		};

		/// <summary>
		/// Null until InitializeAssetMaps runs; every other init override here reads it.
		/// </summary>
		private SuperRedPhoenixAssetMap assetMap;
		private SuperRedPhoenixMathModel pMath;

		/// <summary>
		/// Each reel set gets its own symbol objects from a separate CreateSymbols call.
		/// </summary>
		private HydraSymbol[] pSymbols_Main;
		private HydraSymbol[] pSymbols_Free;

		private PhantomSprite pSprite_ReelFrameBase;
		private PhantomSprite pSprite_ReelFrameFS;
		private PhantomSprite pSprite_ReelBackground;
		private PhantomSprite[] pSprites_PickUm;
		private PhantomSprite pSprite_Retrigger;
		private PhantomSprite pSprite_CreditsWonEnter;
		private PhantomSprite pSprite_CreditsWonCycle;
		private PhantomSprite pSprite_CreditsWonExit;
		private PhantomSprite pSprite_CreditsWonFont;
		/// <summary>
		/// Never drawn: its queued dummy actions serve as the timer that UpdateBonus waits on
		/// before moving a bonus on.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private RedEnvelopeBonusRound redEnvelopeBonus;
		private BonusInformation pBonusInfo_FreeSpins;

		/// <summary>
		/// Step of the phoenix pick; it is SUBSTATE_INVALID outside the pick.
		/// </summary>
		private int iSubState = SuperRedPhoenixSlotEnums.SUBSTATE_INVALID;
		/// <summary>
		/// The chosen pick constant, or -1 before any pick; it indexes pSprites_PickUm, and the
		/// retrigger reuses it to look up the same prize.
		/// </summary>
		private int iPicked = -1;
		/// <summary>
		/// Set by the pick, used through the free games, and reset to 1 only when the trans-out
		/// finishes.
		/// </summary>
		private int iFreeSpinMultiplier = 1;
		/// <summary>
		/// Counts reels that landed a bonus symbol this spin and indexes the rising anticipation
		/// sounds.
		/// </summary>
		private int iBonusSymbolsLanded;
		/// <summary>
		/// Set when the free games retrigger on this spin, which keeps the trans-out from being
		/// queued.
		/// </summary>
		private bool bRetriggered;

		public SuperRedPhoenixSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Super Red Phoenix";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_Game_Intro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new SuperRedPhoenixAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Forty lines, all of them bet; the bet count follows the line count.
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
			m_iFeatureBet = 10;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Built once and reused: the pick fills iFreeSpinCount just before queuing it.
			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = SuperRedPhoenixSlotEnums.BONUS_FS_Spins;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;

			// Overrides NewBonus's defaults so the envelope win shows its own specific-symbols
			// line.
			BonusInformation pEnvelope = NewBonus(SuperRedPhoenixSlotEnums.BONUS_RED_ENVELOPE);
			pEnvelope.bNeedsToShowPaylineInfo = true;
			pEnvelope.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			// The win and bet are passed as methods, not values, so the bonus reads them when it
			// calls; it is tied to the base reel set, which must already be in pListReelSets.
			redEnvelopeBonus = new RedEnvelopeBonusRound(assetMap.RedTallyTextSetter, assetMap.RedEnvelopeBonusActions,
				GetEnvelopeWinAmount, GetBetPerLine, pListReelSets.At(SuperRedPhoenixSlotEnums.REELSET_Base),
				assetMap.LeftEnvelopeSprite, assetMap.RightEnvelopeSprite);
			redEnvelopeBonus.BonusInfo = pEnvelope;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// pMath keeps the concrete type for game-specific queries; mathModel is the base
			// class's reference to the same object.
			pMath = new SuperRedPhoenixMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.pMaths);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Replaces the first base coordinate with this game's background rect.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_BackgroundCoord));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();
			// Called twice, so the base and free reel sets never share HydraSymbol objects.
			pSymbols_Main = CreateSymbols();
			pSymbols_Free = CreateSymbols();
		}

		private HydraSymbol[] CreateSymbols()
		{
			PhantomRect rect = assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_SampleSymbol);
			HydraSymbol[] pSymbols = new HydraSymbol[SuperRedPhoenixSlotEnums.SYMBOL_Count];
			// Ids from 0 to this value take the composition at their own index.
			int iCards = (int)SuperRedPhoenixReelSetSymbols.BonusSymbol;

			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, assetMap.pAnims_Symbols[i], rect.w, rect.h);
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				AnimatingAEComposition pComp = null;
				if (i <= iCards)
				{
					pComp = assetMap.pAEComps_Symbols[i];
				}
				else if (i <= SuperRedPhoenixSlotEnums.SYMBOL_ENV_TEN_L)
				{
					// The envelope cards take the jackpot card compositions after the bonus.
					pComp = assetMap.pAEComps_Symbols[iCards + i - SuperRedPhoenixSlotEnums.SYMBOL_BONUS];
				}
				else
				{
					// Every id after SYMBOL_ENV_TEN_L shares the wild composition.
					pComp = assetMap.pAEComp_SymbolAnimations_WildSymbol_AECompData;
				}
				// Null entries are skipped, so a missing composition does not break the loop.
				if (pComp != null)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(pComp);
				}
			}

			// These four ids all substitute as wilds, including the bonus and envelope wild
			// variants.
			int[] wilds = { SuperRedPhoenixSlotEnums.SYMBOL_WILD, SuperRedPhoenixSlotEnums.SYMBOL_BONUS_WILD,
				SuperRedPhoenixSlotEnums.SYMBOL_ENV_L_WILD, SuperRedPhoenixSlotEnums.SYMBOL_ENV_R_WILD };
			foreach (int w in wilds)
			{
				pSymbols[w].SetWildBehavior(true, true);
			}
			// The bonus becomes a scatter, and its scatter pay replaces the pay set in the loop
			// above.
			pSymbols[SuperRedPhoenixSlotEnums.SYMBOL_BONUS].SetIsScatterSymbol(true);
			pSymbols[SuperRedPhoenixSlotEnums.SYMBOL_BONUS].SetSymbolPay(pMath.GetScatterPay());
			pSymbols[SuperRedPhoenixSlotEnums.SYMBOL_BONUS].SetRenderBehavior(true, true);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Both sets share payline shapes and colours but take their own reel strips from the
			// math.
			InitReelSet(SuperRedPhoenixSlotEnums.REELSET_Base, m_iBetPerLine, pSymbols_Main, assetMap.pPaylineData.GetPaylineShapes(),
				assetMap.pPaylineData.GetPaylineColors(), pMath.GetReelProbsForSet(SuperRedPhoenixSlotEnums.REELSET_Base));
			InitReelSet(SuperRedPhoenixSlotEnums.REELSET_FreeSpins, m_iBetPerLine, pSymbols_Free, assetMap.pPaylineData.GetPaylineShapes(),
				assetMap.pPaylineData.GetPaylineColors(), pMath.GetReelProbsForSet(SuperRedPhoenixSlotEnums.REELSET_FreeSpins));
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			// Both sets report to the same handlers, which look the set up by the id passed in.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (int i = 0; i < SuperRedPhoenixSlotEnums.REELS_Count; i++)
			{
				PhantomRect rect = assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_Reel_01 + i);
				// Each reel takes its own strip, reelProbs[i], and its rect from consecutive
				// coords starting at COORDS_Reel_01.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], SuperRedPhoenixSlotEnums.ROWS_Count, rect, true);
				pReel.SetUseDirectSymbolSizeOption(true);
				// Reels 0 to 3 share one stop sound; the last reel has its own.
				pReel.SetReelStopSound(i < SuperRedPhoenixSlotEnums.REELS_Count - 1 ? assetMap.pSample_ST_BG_ReelStop1to4 : assetMap.pSample_ST_BG_ReelStop5);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new SuperRedPhoenixPaylineRenderer(assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_ReelFrame)));

			// Only the base set starts active, visible and broadcasting; SwitchReelSets swaps this
			// later.
			bool bActive = (reelSetID == SuperRedPhoenixSlotEnums.REELSET_Base);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			// Later code finds sets with pListReelSets.At(REELSET_…), which needs list positions
			// to match these ids.
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SuperRedPhoenixAELayout_Background_AECompData, new PhantomPoint(0.5f, 0.5f), 1f);
			pSprite_ReelBackground = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SuperRedPhoenixAELayout_ReelBackground_AECompData, new PhantomPoint(0.5f, 0.5f), 1f);
			pSprite_ReelFrameBase = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SuperRedPhoenixAELayout_ReelFrameBase_AECompData, new PhantomPoint(0.5f, 0.5f), 1f);
			// The free-spins frame starts hidden at fade 0.
			pSprite_ReelFrameFS = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SuperRedPhoenixAELayout_ReelFrameFS_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);

			// Indexed by PICKUM constants, so pSprites_PickUm[PICKUM_X] plays that phoenix;
			// PICKUM_STILL is the idle view shown while waiting.
			AnimatingAEComposition[] pPickComps = new AnimatingAEComposition[SuperRedPhoenixSlotEnums.PICKUM_COUNT];
			pPickComps[SuperRedPhoenixSlotEnums.PICKUM_BLUE] = assetMap.pAEComp_PickUmAnimations_PickUmBlue_AECompData;
			pPickComps[SuperRedPhoenixSlotEnums.PICKUM_GREEN] = assetMap.pAEComp_PickUmAnimations_PickUmGreen_AECompData;
			pPickComps[SuperRedPhoenixSlotEnums.PICKUM_PURPLE] = assetMap.pAEComp_PickUmAnimations_PickUmPurple_AECompData;
			pPickComps[SuperRedPhoenixSlotEnums.PICKUM_YELLOW] = assetMap.pAEComp_PickUmAnimations_PickUmYellow_AECompData;
			pPickComps[SuperRedPhoenixSlotEnums.PICKUM_STILL] = assetMap.pAEComp_PickUmAnimations_PickUmStill_AECompData;
			pSprites_PickUm = new PhantomSprite[SuperRedPhoenixSlotEnums.PICKUM_COUNT];
			for (int i = 0; i < pSprites_PickUm.Length; i++)
			{
				pSprites_PickUm[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pPickComps[i], new PhantomPoint(0.5f, 0.5f), 0f);
			}

			pSprite_Retrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_CelebrationAnimations_Retrigger_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_CreditsWonEnter = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_CelebrationAnimations_CreditsWonEnter_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_CreditsWonCycle = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_CelebrationAnimations_CreditsWonCycle_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);
			pSprite_CreditsWonExit = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_CelebrationAnimations_CreditsWonExit_AECompData, new PhantomPoint(0.5f, 0.5f), 0f);
			PhantomRect pRectTally = assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_CreditsWonFontRect);
			// Starts with empty text; InitTransOut fills in the free-games total.
			pSprite_CreditsWonFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_FSFont, pRectTally.Center(), 0f, string.Empty, pRectTally.w);
		}

		public override void InitPaycharts()
		{
			// The base is not called; the paychart holds only these help pages.
			m_pPaychartObject = new HydraPaychart();
			for (int i = 0; i < assetMap.pAECompsHelpPages.Length; i++)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAECompsHelpPages[i], new PhantomPoint(0.5f, 0.5f), 1f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			SuperRedPhoenixCelebrations pCelebrations = new SuperRedPhoenixCelebrations(m_bShowAsCash, 0f);
			pCelebrations.InitBaseSamples(assetMap.pSamples_BangUp, null);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_RP_FGLoop_01, assetMap.pSample_RP_CreditRackSync_01, assetMap.pSample_RP_CreditRackStop_01);
			pCelebrations.SetBigWinSound(assetMap.pSample_SRP_BigWin_NoWingFlap);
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
					// One bonus-landing stop per reel, picked at random where several exist.
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(SuperRedPhoenixSlotEnums.SYMBOL_BONUS) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private int GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? SuperRedPhoenixSlotEnums.REELSET_FreeSpins : SuperRedPhoenixSlotEnums.REELSET_Base;
		}

		private long GetBetPerLine()
		{
			return m_iBetPerLine;
		}

		// The jackpot is the math's progressive pay times the bet per line.
		public long GetEnvelopeWinAmount()
		{
			// Example: a progressive pay of 500 at 2 per line gives 1000.
			return pMath.GetProgPay() * m_iBetPerLine;
		}

		// The free games pay times the picked multiplier.
		public override int GetMultiplierForPayout()
		{
			// Always 1 outside free games, so a leftover multiplier cannot touch base pays.
			return m_bDoingFreeSpins ? iFreeSpinMultiplier : 1;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// Counts reels, not symbols, and stops at the sample count; bonus symbols on reels 0,
			// 2 and 3 play samples 0, 1 and 2.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, SuperRedPhoenixSlotEnums.SYMBOL_BONUS) > 0 && iBonusSymbolsLanded < assetMap.pSamples_BonusAnt.Length)
			{
				assetMap.pSamples_BonusAnt[iBonusSymbolsLanded].Play();
				iBonusSymbolsLanded++;
			}
			// Runs for every landed reel in both sets, before the next reel is stopped.
			ExpandObeliskToWilds(pSet, reelID);
			// Envelope anticipation sounds only on the outer reels: reel 0 plays sample 0, the
			// last reel sample 1.
			if (IsEnvelopeOnReel(pSet, reelID) && (reelID == 0 || reelID == pSet.GetNumberOfReels() - 1))
			{
				assetMap.pSamples_RedEnvAnt[reelID == 0 ? 0 : 1].Play();
			}

			// Chains the stops: each landed reel stops the next one after REEL_STOP_DELAY, and the
			// last reel stops nothing.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		/// <summary>
		/// The pieces of an obelisk that land turn into wilds as the phoenix spreads over them;
		/// a reel filled with them is a wild stack. Returns the number of pieces turned.
		/// </summary>
		public int ExpandObeliskToWilds(HydraReelSet pSet, int iReel)
		{
			int iRows = pSet.GetNumberOfVisibleRowsForReel(iReel);
			int iTurned = 0;
			// Visible rows are numbered from 1.
			for (int iRow = 1; iRow <= iRows; iRow++)
			{
				int iSymbol = pSet.GetSymbolImageIndex(iReel, iRow);
				// Relies on the obelisk ids running contiguously from SYMBOL_OB_TOP to
				// SYMBOL_OB_BOT.
				if (iSymbol >= SuperRedPhoenixSlotEnums.SYMBOL_OB_TOP && iSymbol <= SuperRedPhoenixSlotEnums.SYMBOL_OB_BOT)
				{
					pSet.SetSymbolType(iReel, iRow, SuperRedPhoenixSlotEnums.SYMBOL_WILD);
					iTurned++;
				}
			}
			// Example on four rows: 4 turned plays the stack sound, 1 to 3 play the expanding
			// sound, 0 plays nothing.
			if (iTurned == iRows)
			{
				assetMap.pSample_SRP_WildStack_WithFakeHawk.Play();
			}
			else if (iTurned > 0)
			{
				assetMap.pSample_SRP_PhoenixExpanding_NoHawk.Play();
			}
			return iTurned;
		}

		private bool IsEnvelopeSymbol(int iSymbol)
		{
			// Relies on the envelope card ids being contiguous.
			return iSymbol >= SuperRedPhoenixSlotEnums.SYMBOL_ENV_QUEEN_R && iSymbol <= SuperRedPhoenixSlotEnums.SYMBOL_ENV_TEN_L;
		}

		private bool IsEnvelopeOnReel(HydraReelSet pSet, int iReel)
		{
			// Row 0 means none, because rows are numbered from 1.
			return GetEnvelopeRowOnReel(pSet, iReel) > 0;
		}

		private int GetEnvelopeRowOnReel(HydraReelSet pSet, int iReel)
		{
			// Returns the topmost envelope row.
			for (int iRow = 1; iRow <= pSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
			{
				if (IsEnvelopeSymbol(pSet.GetSymbolImageIndex(iReel, iRow)))
				{
					return iRow;
				}
			}
			return 0;
		}

		// An envelope card on the first and on the last reel of the base game.
		private bool ShouldTriggerRedEnvelope()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			HydraReelSet pSet = pListReelSets.At(SuperRedPhoenixSlotEnums.REELSET_Base);
			// Checks only the two outer reels, so the count is 0, 1 or 2.
			int iEnvelopes = (IsEnvelopeOnReel(pSet, 0) ? 1 : 0) + (IsEnvelopeOnReel(pSet, pSet.GetNumberOfReels() - 1) ? 1 : 0);
			return iEnvelopes >= SuperRedPhoenixSlotEnums.NUMBER_OF_RED_ENVELOPES_TO_TRIGGER;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Per-spin counters; clearing them keeps the anticipation sounds and the retrigger
			// flag from carrying over.
			iBonusSymbolsLanded = 0;
			bRetriggered = false;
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

			// Queued ahead of the free-games checks below on the same spin.
			if (ShouldTriggerRedEnvelope())
			{
				AddBonusToQueue(redEnvelopeBonus.BonusInfo, theQueue);
			}

			// Counted on whichever set is active, so this branch serves both the base game and the
			// free games.
			int iBonusSymbols = GetNumberOfSymbols(GetCurrentSetID(), SuperRedPhoenixSlotEnums.SYMBOL_BONUS, true);
			if (iBonusSymbols >= SuperRedPhoenixSlotEnums.NUMBER_OF_SYMBOLS_TO_TRIGGER_FREE_SPINS)
			{
				if (!m_bDoingFreeSpins)
				{
					// The pick queues the free games once a phoenix is chosen.
					AddBonusToQueue(NewBonus(SuperRedPhoenixSlotEnums.BONUS_FS_Pick), theQueue);
				}
				else
				{
					bRetriggered = true;
					AddBonusToQueue(NewBonus(SuperRedPhoenixSlotEnums.BONUS_RETRIGGER), theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Only when the free games have run out on a spin that did not retrigger.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bRetriggered)
			{
				AddBonusToQueue(NewBonus(SuperRedPhoenixSlotEnums.BONUS_TRANS_OUT), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Clears any timer left by an earlier bonus; each branch below sets its own gate.
			pSprite_Timer.ClearActionsQueue();

			if (iBonus == SuperRedPhoenixSlotEnums.BONUS_RED_ENVELOPE)
			{
				InitRedEnvelope();
			}
			else if (iBonus == SuperRedPhoenixSlotEnums.BONUS_FS_Pick)
			{
				assetMap.pSample_AlarmBell.Play();
				assetMap.pSample_RP_TransToChooseGame_01.Play();
				PhantomSprite pStill = pSprites_PickUm[SuperRedPhoenixSlotEnums.PICKUM_STILL];
				pStill.QueueFade(fTime, 0f, 1f, 250f);
				pStill.QueueStartAnimation(fTime);
				pStill.QueuePlaySound(fTime + 250f, assetMap.pSample_RP_FG_WaitLoop_02, true);
				// A 250 ms hold before the pick accepts input, or none with insta-spins.
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 250f);
				// Cleared here; UpdatePick sets it on the first valid pick.
				iPicked = -1;
				iSubState = SuperRedPhoenixSlotEnums.SUBSTATE_WAIT_FOR_PICK;
			}
			else if (iBonus == SuperRedPhoenixSlotEnums.BONUS_RETRIGGER)
			{
				assetMap.pSample_HE_FGTrigger_01.Play();
				// The timer waits out the retrigger animation before the bonus finishes.
				PlayOnce(fTime, pSprite_Retrigger);
				// A retrigger gives the picked phoenix's free games again.
				AdjustNumberOfFreeSpins((int)pMath.GetFreeSpinsAndMult(iPicked).iPrizeValue, true);
			}
			else if (iBonus == SuperRedPhoenixSlotEnums.BONUS_TRANS_OUT)
			{
				InitTransOut(fTime);
			}
		}

		private float PlayOnce(float fTime, PhantomSprite pSprite)
		{
			// Example: a 2000 ms animation appears at once, fades out over 250 ms starting at 2000
			// ms, and holds the timer for 2250 ms, which is also the return value.
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime, 0f, 1f, 0f);
			pSprite.QueueStartAnimation(fTime);
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
			return fDuration + 250f;
		}

		private void InitRedEnvelope()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pSet = pListReelSets.At(SuperRedPhoenixSlotEnums.REELSET_Base);
			int iLast = pSet.GetNumberOfReels() - 1;
			// ShouldTriggerRedEnvelope has already required an envelope on both outer reels, so
			// neither row is 0 here.
			SlotSymbolPosition left = new SlotSymbolPosition(0, GetEnvelopeRowOnReel(pSet, 0));
			SlotSymbolPosition right = new SlotSymbolPosition(iLast, GetEnvelopeRowOnReel(pSet, iLast));
			pSet.AddWinningLine(redEnvelopeBonus.BonusInfo.line);

			// The reel cards fade out while the envelopes open over them, and back in halfway.
			HydraSymbol leftSymbol = pSet.GetHydraSymbolImage(left.reel, left.row);
			HydraSymbol rightSymbol = pSet.GetHydraSymbolImage(right.reel, right.row);
			// Cards hide 500 ms after the start and come back halfway through the envelope
			// animation; with a 3000 ms animation, they return at 2000 ms.
			fTime += 500f;
			leftSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime, 0f, 1f, 0f, 0f));
			rightSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime, 0f, 1f, 0f, 0f));
			fTime += assetMap.RedEnvelopeBonusActions.TimeInfo.Duration * 0.5f;
			leftSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime, 0f, 0f, 1f, 0f));
			rightSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime, 0f, 0f, 1f, 0f));
			redEnvelopeBonus.SetRedEnvelopePositions(left, right);
			redEnvelopeBonus.Init();
		}

		// The credits won of the free games enter, count and leave, and the base reels return.
		private void InitTransOut(float fTime)
		{
			pSlotCelebrationManager.StopFreeSpinMusic(500f);
			assetMap.pSample_RP_OutroTransition_01.Play();

			// The total adds iFreeSpinWinOffset to the free-games win; a bet of 100 or more per
			// line changes two formatting flags.
			pSprite_CreditsWonFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
			// Three back-to-back animations; for example, 1000, 2000 and 800 ms give enter at
			// 0–1000, cycle at 1000–3000 and exit at 3000–3800, with a timer of 4050 ms.
			float fEnter = pSprite_CreditsWonEnter.GetAEComp().GetAnimationDuration();
			float fCycle = pSprite_CreditsWonCycle.GetAEComp().GetAnimationDuration();
			float fExit = pSprite_CreditsWonExit.GetAEComp().GetAnimationDuration();
			pSprite_CreditsWonEnter.QueueFade(fTime, 0f, 1f, 0f);
			pSprite_CreditsWonEnter.QueueStartAnimation(fTime);
			pSprite_CreditsWonEnter.QueueFade(fTime + fEnter, 1f, 0f, 0f);
			pSprite_CreditsWonCycle.QueueFade(fTime + fEnter, 0f, 1f, 0f);
			pSprite_CreditsWonCycle.QueueStartAnimation(fTime + fEnter);
			pSprite_CreditsWonCycle.QueuePlaySound(fTime + fEnter, assetMap.pSample_TallyBangup);
			pSprite_CreditsWonFont.QueueFade(fTime + fEnter, 0f, 1f, 250f);
			pSprite_CreditsWonCycle.QueueFade(fTime + fEnter + fCycle, 1f, 0f, 0f);
			pSprite_CreditsWonFont.QueueFade(fTime + fEnter + fCycle, 1f, 0f, 250f);
			pSprite_CreditsWonExit.QueueFade(fTime + fEnter + fCycle, 0f, 1f, 0f);
			pSprite_CreditsWonExit.QueueStartAnimation(fTime + fEnter + fCycle);
			pSprite_CreditsWonExit.QueueFade(fTime + fEnter + fCycle + fExit, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fEnter + fCycle + fExit + 250f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			// The envelope bonus runs its own update and ignores pSprite_Timer; when it ends, its
			// jackpot becomes the bonus win.
			if (iBonus == SuperRedPhoenixSlotEnums.BONUS_RED_ENVELOPE)
			{
				redEnvelopeBonus.Update();
				if (redEnvelopeBonus.IsFinished)
				{
					redEnvelopeBonus.End();
					m_i64BonusWinAmount = GetEnvelopeWinAmount();
					CheckPayoutStatus();
				}
				return;
			}
			// Every other bonus waits here until the timer's dummy action has run out.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (iBonus == SuperRedPhoenixSlotEnums.BONUS_FS_Pick)
			{
				UpdatePick();
				return;
			}
			if (iBonus == SuperRedPhoenixSlotEnums.BONUS_TRANS_OUT)
			{
				// Reset once the trans-out is done, so base pays and the next free games start
				// from 1.
				iFreeSpinMultiplier = 1;
			}
			CheckPayoutStatus();
		}

		// Waits for a touch on a phoenix; its prize gives the free games and their multiplier.
		private void UpdatePick()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (iSubState == SuperRedPhoenixSlotEnums.SUBSTATE_WAIT_FOR_PICK)
			{
				int iRect = -1;
				if (bInstaSpinsEnabled)
				{
					// With insta-spins, a phoenix is chosen at random.
					iRect = UnityEngine.Random.Range(0, PICK_OF_RECT.Length);
				}
				else if (PhantomUtil.IsMouseButtonUp())
				{
					PhantomPoint pMouse = PhantomUtil.GetCurrentMouseCoord();
					// If click rects overlap, the last matching one is picked.
					for (int i = 0; i < PICK_OF_RECT.Length; i++)
					{
						if (assetMap.pCoords.GetRect(SuperRedPhoenixSlotEnums.COORDS_PickUmGreen_ClickRect + i).Contains(pMouse))
						{
							iRect = i;
						}
					}
				}
				// No pick yet, so the game waits for the next frame.
				if (iRect < 0)
				{
					return;
				}

				// Maps the click-rect order to a pick constant.
				iPicked = PICK_OF_RECT[iRect];
				assetMap.pSample_RP_Touch_01.Play();
				assetMap.pSample_RP_FG_WaitLoop_02.Stop();
				PhantomSprite pStill = pSprites_PickUm[SuperRedPhoenixSlotEnums.PICKUM_STILL];
				pStill.QueueFade(fTime, 1f, 0f, 250f);
				pStill.QueueStopAnimation(fTime + 250f);
				assetMap.pSample_RP_TransToFreeGame_01.Play();
				// PlayOnce sets the timer, so UpdateBonus holds the END_GAME step until the
				// phoenix animation finishes.
				PlayOnce(fTime, pSprites_PickUm[iPicked]);
				iSubState = SuperRedPhoenixSlotEnums.SUBSTATE_END_GAME;
			}
			else if (iSubState == SuperRedPhoenixSlotEnums.SUBSTATE_END_GAME)
			{
				// The prize type is the multiplier and the prize value is the number of free
				// games.
				PhantomPickemPrize pPrize = pMath.GetFreeSpinsAndMult(iPicked);
				iFreeSpinMultiplier = pPrize.iPrizeType;
				pBonusInfo_FreeSpins.iFreeSpinCount = (int)pPrize.iPrizeValue;
				// Queued straight onto m_BonusQueue, because the pick, not the pre-pay pass,
				// starts the free games.
				AddBonusToQueue(pBonusInfo_FreeSpins, m_BonusQueue);
				pSlotCelebrationManager.StartFreeSpinMusic();
				SetFreeSpinWinOffset();
				iSubState = SuperRedPhoenixSlotEnums.SUBSTATE_INVALID;
				CheckPayoutStatus();
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// Switches to the free reels once the base set-up for free spins has run.
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pMain = pListReelSets.At(SuperRedPhoenixSlotEnums.REELSET_Base);
			HydraReelSet pFree = pListReelSets.At(SuperRedPhoenixSlotEnums.REELSET_FreeSpins);
			if (bFree)
			{
				// Only the free reels are randomized, and only when entering free games.
				pFree.RandomizeReels();
			}
			pMain.SetIsActive(!bFree);
			pMain.SetIsVisible(!bFree);
			pMain.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			// The two frames swap by fade level and are never destroyed.
			pSprite_ReelFrameBase.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_ReelFrameFS.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// Every sprite is updated each frame, whether shown or not; hidden ones sit at fade 0.
			assetMap.RedEnvelopeSpriteManager.UpdateManagedSprites();
			pSprite_Timer.Update();
			pSprite_ReelBackground.Update();
			pSprite_ReelFrameBase.Update();
			pSprite_ReelFrameFS.Update();
			for (int i = 0; i < pSprites_PickUm.Length; i++)
			{
				pSprites_PickUm[i].Update();
			}
			pSprite_Retrigger.Update();
			pSprite_CreditsWonEnter.Update();
			pSprite_CreditsWonCycle.Update();
			pSprite_CreditsWonExit.Update();
			pSprite_CreditsWonFont.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Drawn over the base plate layer; both frames are always drawn, and their fade
			// decides which one shows.
			pSprite_ReelBackground.Draw();
			pSprite_ReelFrameBase.Draw();
			pSprite_ReelFrameFS.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Pick sprites are drawn first, then the celebrations, with the envelope sprites on
			// top.
			for (int i = 0; i < pSprites_PickUm.Length; i++)
			{
				pSprites_PickUm[i].Draw();
			}
			pSprite_Retrigger.Draw();
			pSprite_CreditsWonEnter.Draw();
			pSprite_CreditsWonCycle.Draw();
			pSprite_CreditsWonExit.Draw();
			pSprite_CreditsWonFont.Draw();
			assetMap.RedEnvelopeSpriteManager.DrawManagedSprites();
		}
	}
}
