/*
 * Runs a five reel, three row slot whose pays the math model evaluates, with a game in game bonus
 * and a wheel bonus queued after the base pays. The init overrides have to run in this order:
 * asset maps, math model, reel sets, sprites, then celebrations, since each step reads what an
 * earlier one built. After a spin, AddPostPayBonusRoundsToQueue reads the landed main or free reel
 * set and queues the bonuses. InitBonus and UpdateBonus then run each bonus until it reports a win
 * amount for CheckPayoutStatus. The iWheelState and bFreeSpinsWheel fields carry the wheel bonus
 * from the queueing step through every frame of UpdateWheel.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
	/// <summary>
	/// Five reels of three rows whose pays the math model evaluates. Three or more different game
	/// in game symbols (8 to 12, one kind on each reel) start the game in game bonus, where each
	/// landed symbol's small 3x3 reel set spins the stops the math drew for it.
	/// </summary>
	public class HotShotProgressiveWinterWonderlandSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Bonus IDs placed on the queue and compared against GetCurrentBonusID to send InitBonus
		/// and UpdateBonus to the right handler.
		/// </summary>
		public const int BONUS_ID_GIG = HotShotProgressiveWinterWonderlandSlotEnums.BONUS_GIG;
		public const int BONUS_ID_WHEEL = HotShotProgressiveWinterWonderlandSlotEnums.BONUS_WHEEL;
		public const int BONUS_ID_FREE_SPINS = HotShotProgressiveWinterWonderlandSlotEnums.BONUS_FREE_SPINS;
		// Three bonus symbols of one kind start the wheel bonus: A the credit wheel, B the free
		// spins wheel and then the multiplier wheel (made for this build).
		private const int WHEEL_TRIGGER_COUNT = 3;
		/// <summary>
		/// States of UpdateWheel, in the order it moves through them; a credit wheel goes from
		/// SPIN_FIRST straight to DONE and skips both MULTI states.
		/// </summary>
		private const int WHEEL_WAIT_FIRST = 0;
		private const int WHEEL_SPIN_FIRST = 1;
		private const int WHEEL_WAIT_MULTI = 2;
		private const int WHEEL_SPIN_MULTI = 3;
		private const int WHEEL_DONE = 4;
		// The multiplier wheel's face for each free spins wedge (5 and 7, 15 and 20 share one).
		private static readonly int[] WHEEL_MULTI_FACES = { 0, 0, 1, 2, 3, 3, 4, 5 };
		/// <summary>
		/// Milliseconds between one main reel landing and the next being told to stop, also given
		/// to each game in game reel set.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;

		// Coord lines of the game (made for this build): the screen, the five reels, the symbol
		// size, the game in game symbol size.
		private const int COORDS_SCREEN = 0;
		private const int COORDS_REEL1 = 1;
		private const int COORDS_SYMBOL = 6;
		private const int COORDS_GIG_SYMBOL = 7;
		private const int COORDS_WHEEL_1 = 8;
		private const int COORDS_WHEEL_2 = 9;

		/// <summary>
		/// Filled in InitializeAssetMaps; every later init step reads coords, paylines, animations
		/// and sounds from it.
		/// </summary>
		private HotShotProgressiveWinterWonderlandAssetMap assetMap;
		private HotShotProgressiveWinterWonderlandMathModel pMath;
		private HotShotProgressiveWinterWonderlandSlotCelebrations pCelebrations;
		private HotShotProgressiveWinterWonderlandGIGBonus gigBonus;
		private NewGameInGame[] gigReels;
		private HotShotProgressiveWinterWonderlandWheel[] pWheels;
		private PhantomSprite pSprite_SpinTrigger;
		private PhantomSprite pSprite_WheelTimer;
		/// <summary>
		/// Holds one of the WHEEL_ state constants; InitBonus resets it and only UpdateWheel
		/// advances it.
		/// </summary>
		private int iWheelState;
		/// <summary>
		/// Set when the wheel bonus is queued and read later by InitBonus and UpdateWheel to choose
		/// between the free spins wheel and the credit wheel.
		/// </summary>
		private bool bFreeSpinsWheel;

		public HotShotProgressiveWinterWonderlandSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Hot Shot Progressive Winter Wonderland";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_Intro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new HotShotProgressiveWinterWonderlandAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// All five paylines are always bet, so the total bet is five times the bet per line.
			m_iNumberOfPaylines = 5;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		// Each reel set pays on its own payline config, in the order of the math's reel sets.
		public override void InitMathModel()
		{
			// SetMathLoader must come before InitMathVars; payline configs are then added by reel
			// set index, so config i belongs to reel set i.
			base.InitMathModel();

			pMath = new HotShotProgressiveWinterWonderlandMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.mathLoader);
			mathModel.InitMathVars();
			for (int i = 0; i < HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_COUNT; i++)
			{
				pMath.AddPaylineConfig(assetMap.paylines[i]);
			}
			bEvaluatePayoutsInMathModel = true;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			// Swaps the first base coord for this game's screen rect, keeping the rest of the base
			// list.
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.coordLoader.GetRect(COORDS_SCREEN));
		}

		/// <summary>
		/// Builds one symbol per animation index from 0 up to iFirst + iCount, each with its own
		/// cloned animation so reels don't share animation state; the symbol's ID equals its index
		/// in pAnims.
		/// </summary>
		private HydraSymbol[] CreateSymbols(AnimatingTileMap[] pAnims, int iFirst, int iCount, PhantomRect pSize)
		{
			HydraSymbol[] pSymbols = new HydraSymbol[iFirst + iCount];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i] = new HydraSymbol(i, pAnims[i].Clone(), pSize.w, pSize.h);
			}
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			PhantomRect pSize = assetMap.coordLoader.GetRect(COORDS_SYMBOL);
			PhantomRect pGigSize = assetMap.coordLoader.GetRect(COORDS_GIG_SYMBOL);
			for (int set = 0; set < HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_COUNT; set++)
			{
				// Every reel set index at or past the first game in game set is a small game in
				// game set, using the full symbol list at the game in game size; lower sets use
				// only the main symbols.
				bool bGig = set >= HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_GIG_BLAZING_SEVENS;
				HydraSymbol[] pSymbols = bGig
					? CreateSymbols(assetMap.pAnims_GIGSymbols, 0, HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_TOTAL_COUNT, pGigSize)
					: CreateSymbols(assetMap.pAnims_MainSymbols, 0, HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_COUNT, pSize);
				InitReelSet(set, m_iBetPerLine, pSymbols, assetMap.paylines[set].GetPaylineShapes(), assetMap.paylines[set].GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		/// <summary>
		/// Builds a reel set and appends it to pListReelSets; since InitReelSets calls this in set
		/// order, later lookups by set ID read the list at that same index.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			bool bGig = reelSetID >= HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_GIG_BLAZING_SEVENS;
			HydraReelSet pReelSet = new HydraReelSet();
			// Only main and free sets chain their reel stops through HandleReelLandedEvent; game
			// in game reels report landings through NewGameInGame instead.
			if (!bGig)
			{
				pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			}
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			// A game in game set pays on every line of its own config, while main and free sets
			// use the five bet lines.
			pReelSet.SetPaylinesBetCount(bGig ? paylines.Length : m_iPaylinesBetCount);
			pReelSet.SetMathModel(pMath);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			int iReels = bGig ? HotShotProgressiveWinterWonderlandSlotEnums.NUM_REELS_GIG : HotShotProgressiveWinterWonderlandSlotEnums.NUM_REELS;
			int iRows = bGig ? HotShotProgressiveWinterWonderlandSlotEnums.NUM_ROWS_GIG : HotShotProgressiveWinterWonderlandSlotEnums.NUM_ROWS;
			for (int i = 0; i < iReels; i++)
			{
				PhantomRect pRect = assetMap.coordLoader.GetRect(COORDS_REEL1 + i);
				if (bGig)
				{
					PhantomRect pGigSize = assetMap.coordLoader.GetRect(COORDS_GIG_SYMBOL);
					// Game in game reels sit side by side from the symbol rect's corner, each one
					// symbol wide and iRows symbols tall; with a 100 wide, 100 high symbol and 3
					// rows, reel 2 starts 200 to the right and is 300 high.
					pRect = new PhantomRect(pGigSize.x + i * pGigSize.w, pGigSize.y, pGigSize.w, pGigSize.h * iRows);
				}
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iRows, pRect, true);
				pReel.SetReelStopSound(bGig ? assetMap.pSample_GIGReelStop : assetMap.pSample_ReelStop[i]);
				pReelSet.Add(pReel);
			}

			HotShotProgressiveWinterWonderlandPaylineRenderer pRenderer = new HotShotProgressiveWinterWonderlandPaylineRenderer(assetMap.pTexture_PayLine, assetMap.pTexture_PayLineDiamond);
			pRenderer.SetPayboxAssets(assetMap.pFont_Blue, assetMap.pAEComp_PayboxYellow, assetMap.pAEComp_PayboxFire, assetMap.pTexture_SYM_WintextGlow, assetMap.coordLoader.GetRect(COORDS_SYMBOL).w);
			// A line paying five times the total bet or more shows the fire box.
			pRenderer.WinThresholdForFireBox = betPerLine * m_iPaylinesBetCount * 5;
			pReelSet.AttachPaylineRenderer(pRenderer);

			// Only the main set starts active, visible and broadcasting line info; SwitchReelSets
			// later moves those flags to the free set.
			bool bActive = reelSetID == HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN;
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.EvaluatePayoutsInMathModel = true;
			pReelSet.AttachWindowInformation(assetMap.paylines[reelSetID]);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate.CreateFromAnimatingTileMap(assetMap.pAEComp_PLT_BG);
			spriteReelPlate.SetMidPosition(GetReelPlateDrawRect().Center());

			// One small reel set for each game in game symbol, in the order of symbols 8 to 12.
			gigReels = new NewGameInGame[HotShotProgressiveWinterWonderlandSlotEnums.GIG_REEL_COUNT];
			// Needs the game in game reel sets already in pListReelSets; entry i wraps set
			// REEL_SET_GIG_BLAZING_SEVENS + i, so its order follows the symbol order used in
			// GetGigSymbols.
			for (int i = 0; i < gigReels.Length; i++)
			{
				gigReels[i] = new NewGameInGame(pListReelSets.At(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_GIG_BLAZING_SEVENS + i), pMath, HandleGigSpinComplete, bInstaSpinsEnabled, REEL_STOP_DELAY, HandleGigReelLanded);
			}
			gigBonus = new HotShotProgressiveWinterWonderlandGIGBonus(assetMap.pAEComp_GIG_Frame, assetMap.pAEComp_GIG_Logo, assetMap.pAEComp_GIG_Pays, assetMap.pAEComp_GIG_WinBox, assetMap.pFont_Green, assetMap.pFont_Yellow, assetMap.coordLoader.GetRect(COORDS_SCREEN), assetMap.pTexture_PayLine, assetMap.pTexture_PayLineDiamond, assetMap.pSample_GIG, assetMap.pSample_GIG_VoiceOver, bInstaSpinsEnabled, 200f, 200f, 200f, assetMap.pPart_FireGIG, assetMap.pTexture_GIG_StaticSymbols);
			gigBonus.GIG_Reels = gigReels;
			gigBonus.Rect_SymSize = assetMap.coordLoader.GetRect(COORDS_SYMBOL);
			// The progressive meters pay these multiples of the bet (made for this build).
			gigBonus.ProgMeterMultipers = new long[] { 1000, 500, 2000, 3000, 700 };

			// The credit and free spins wheels turn on the first wheel's place, the multiplier
			// wheel on the second's.
			AnimatingAEComposition[] pAE = assetMap.pAEComp_WheelAssets;
			PhantomSample[] pSnd = assetMap.pSample_Wheel;
			PhantomPoint pWheel1 = assetMap.coordLoader.GetMidPoint(COORDS_WHEEL_1);
			PhantomPoint pWheel2 = assetMap.coordLoader.GetMidPoint(COORDS_WHEEL_2);
			pWheels = new HotShotProgressiveWinterWonderlandWheel[HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_COUNT];
			// The credit and free spins wheels share the first wheel's back and pointer and differ
			// only in overlay and sounds; the multiplier wheel reuses the free spins sounds.
			pWheels[HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_CREDIT] = new HotShotProgressiveWinterWonderlandWheel(pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_1_BACK], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_1_OVERLAY_CREDIT], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_POINTER], pWheel1,
				pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_LOOP_CREDIT], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_SPIN_CREDIT], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_HIT_CREDIT]);
			pWheels[HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_FS_COUNT] = new HotShotProgressiveWinterWonderlandWheel(pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_1_BACK], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_1_OVERLAY_FS], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_POINTER], pWheel1,
				pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_LOOP_FS], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_SPIN_FS], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_HIT_FS]);
			pWheels[HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_FS_MULTI] = new HotShotProgressiveWinterWonderlandWheel(pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_2_BACK], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_2_OVERLAY_MULTI], pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_POINTER], pWheel2,
				pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_LOOP_FS], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_SPIN_FS], pSnd[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_HIT_FS]);
			pSprite_SpinTrigger = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAE[HotShotProgressiveWinterWonderlandSlotEnums.AE_WHEEL_SPINTRIGGER_A], pWheel1, 0f);
			// Never drawn; it only holds queued dummy actions that UpdateWheel uses as a pause.
			pSprite_WheelTimer = new PhantomSprite();
		}

		public override void InitPaycharts()
		{
			// The base paycharts are not built; one page sprite is made per composition, centred
			// on the screen rect at scale 1.
			m_pPaychartObject = new HydraPaychart();
			PhantomRect pRect = assetMap.coordLoader.GetRect(COORDS_SCREEN);
			m_pPaychartObject.SetPayglassDrawRect(pRect);
			foreach (AnimatingAEComposition pPage in assetMap.pAEComp_Paycharts)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pRect.Center(), 1.0f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pCelebrations = new HotShotProgressiveWinterWonderlandSlotCelebrations(m_bShowAsCash);
			pCelebrations.InitWinFonts(assetMap.pFont_CELMeter, assetMap.pFont_FS_Awarded, assetMap.coordLoader.GetRect(COORDS_SCREEN), assetMap.coordLoader.GetRect(COORDS_SCREEN));
			pCelebrations.SetBigWinAssets(assetMap.pAEComp_BigWin, assetMap.pSample_BigWin, assetMap.pPart_FireBigWin);
			pCelebrations.InitBaseSamples(new PhantomSample[] { assetMap.pSample_Bangup }, new PhantomSample[] { assetMap.pSample_Stinger });
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_FS_Loop, assetMap.pSample_FS_Bangup, assetMap.pSample_FS_Stinger);
			pSlotCelebrationManager = pCelebrations;
			// The game in game bonus was built in InitPhantomSprites, so that step must run before
			// this one.
			gigBonus.SlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// Each landed reel asks the next one on the same set to stop after REEL_STOP_DELAY, so
		/// reels land one by one left to right; the last reel asks nothing.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		private float HandleGigReelLanded(HydraSlotReel pReel)
		{
			return gigBonus.HandleGigReelLanded(pReel);
		}

		private void HandleGigSpinComplete()
		{
			gigBonus.SpinCompleteGIG();
		}

		private HydraReelSet GetMainSet()
		{
			// Free spins read the free reel set and everything else the main set, so GetGigSymbols
			// and CountOnMainSet follow whichever set last spun.
			return pListReelSets.At(m_bDoingFreeSpins ? HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE : HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN);
		}

		/// <summary>
		/// The game in game symbols on the main reels, one of each kind, as the math counts them.
		/// </summary>
		private List<HydraSymbol> GetGigSymbols()
		{
			// Rows 1 through NUM_ROWS are read, reel by reel and top to bottom; subtracting the
			// first game in game symbol turns symbols 8 to 12 into slots 0 to GIG_REEL_COUNT - 1
			// and sends every other symbol out of range.
			List<HydraSymbol> pSymbols = new List<HydraSymbol>();
			bool[] bSeen = new bool[HotShotProgressiveWinterWonderlandSlotEnums.GIG_REEL_COUNT];
			HydraReelSet pMain = GetMainSet();
			for (int reel = 0; reel < pMain.GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= HotShotProgressiveWinterWonderlandSlotEnums.NUM_ROWS; row++)
				{
					int iGig = pMain.GetSymbolImageIndex(reel, row) - HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_SCATTER_BLAZING_SEVENS;
					// Only the first landing of each kind is kept; if the same kind shows on reel
					// 0 and reel 3, the reel 0 symbol goes in the list, so the list holds one
					// entry per kind in scan order.
					if (iGig >= 0 && iGig < bSeen.Length && !bSeen[iGig])
					{
						bSeen[iGig] = true;
						pSymbols.Add(pMain.GetReel(reel).slotSymbols[row]);
					}
				}
			}
			return pSymbols;
		}

		/// <summary>
		/// Unlike GetGigSymbols, counts every visible copy of the symbol across all reels and rows
		/// 1 through NUM_ROWS.
		/// </summary>
		private int CountOnMainSet(int iSymbol)
		{
			HydraReelSet pMain = GetMainSet();
			int iCount = 0;
			for (int reel = 0; reel < pMain.GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= HotShotProgressiveWinterWonderlandSlotEnums.NUM_ROWS; row++)
				{
					iCount += pMain.GetSymbolImageIndex(reel, row) == iSymbol ? 1 : 0;
				}
			}
			return iCount;
		}

		/// <summary>
		/// Builds a queue entry that shows no payline info and takes no time to show its trigger or
		/// to transition out.
		/// </summary>
		private BonusInformation CreateBonus(int iID, BonusRoundTasks eTask)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = eTask;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// The wheels are drawn as the bonus is queued: the free spins they give go on the
			// queue behind the wheel bonus.
			if (!m_bDoingFreeSpins)
			{
				// Three or more B symbols win over A symbols, so when both counts reach three,
				// only the free spins wheel is queued.
				if (CountOnMainSet(HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_BONUS_B) >= WHEEL_TRIGGER_COUNT)
				{
					pMath.SetupFreeSpinsWheelSpin();
					bFreeSpinsWheel = true;
					AddBonusToQueue(CreateBonus(BONUS_ID_WHEEL, BonusRoundTasks.BONUS), theQueue);
					BonusInformation pFreeSpins = CreateBonus(BONUS_ID_FREE_SPINS, BonusRoundTasks.FREE_SPINS);
					// The free spins count is the prize value of the wedge the math has just
					// drawn, known before the wheel is shown.
					pFreeSpins.iFreeSpinCount = (int)pMath.GetWedgeForFSWheel().iPrizeValue;
					AddBonusToQueue(pFreeSpins, theQueue);
				}
				else if (CountOnMainSet(HotShotProgressiveWinterWonderlandSlotEnums.SYMBOL_BONUS_A) >= WHEEL_TRIGGER_COUNT)
				{
					pMath.SetupCreditWheelSpin();
					bFreeSpinsWheel = false;
					AddBonusToQueue(CreateBonus(BONUS_ID_WHEEL, BonusRoundTasks.BONUS), theQueue);
				}
			}

			// Three or more different game in game kinds on screen queue this bonus after any
			// wheel bonus; two copies of one kind count once.
			if (GetGigSymbols().Count >= 3)
			{
				BonusInformation pBonus = new BonusInformation();
				pBonus.eTaskType = BonusRoundTasks.BONUS;
				pBonus.iUniqueID = BONUS_ID_GIG;
				pBonus.bNeedsToShowPaylineInfo = false;
				pBonus.fTimeToShowTriggered = 0f;
				pBonus.fTimeToTransitionOutOf = 0f;
				AddBonusToQueue(pBonus, theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			if (GetCurrentBonusID() == BONUS_ID_GIG)
			{
				// The bonus gets the same distinct symbols that triggered it and the total bet,
				// for example 5 lines at 2 per line gives 10.
				gigBonus.Reset(m_bDoingFreeSpins);
				gigBonus.InitBonus(GetGigSymbols(), m_iBetPerLine * m_iPaylinesBetCount);
			}
			else if (GetCurrentBonusID() == BONUS_ID_WHEEL)
			{
				// The first wheel waits for a touch, the spin trigger showing.
				GetFirstWheel().Show(true);
				pSprite_SpinTrigger.SetFadeLevel(1f);
				pSprite_SpinTrigger.StartAnimation();
				iWheelState = WHEEL_WAIT_FIRST;
			}
		}

		private HotShotProgressiveWinterWonderlandWheel GetFirstWheel()
		{
			return pWheels[bFreeSpinsWheel ? HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_FS_COUNT : HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_CREDIT];
		}

		/// <summary>
		/// A touch turns the first wheel to the wedge the math drew. The credit wheel pays its
		/// credits times the bet per line; the free spins wheel shows the multiplier wheel of the
		/// free spins won, which a second touch turns to the multiplier their pays take.
		/// </summary>
		private bool UpdateWheel()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			HotShotProgressiveWinterWonderlandWheel pMulti = pWheels[HotShotProgressiveWinterWonderlandSlotEnums.WHEEL_FS_MULTI];
			// While a queued pause is still running, the state doesn't move and the bonus isn't
			// finished.
			if (!pSprite_WheelTimer.ActionsComplete())
			{
				return false;
			}
			if (iWheelState == WHEEL_WAIT_FIRST || iWheelState == WHEEL_WAIT_MULTI)
			{
				// A waiting wheel moves on with a mouse button release, or right away when insta
				// spins are on.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return false;
				}
				assetMap.pSample_Wheel[HotShotProgressiveWinterWonderlandSlotEnums.SND_WHEEL_TOUCH1].Play();
				pSprite_SpinTrigger.StopAnimation();
				pSprite_SpinTrigger.SetFadeLevel(0f);
				if (iWheelState == WHEEL_WAIT_FIRST)
				{
					PhantomWheelPrize pPrize = bFreeSpinsWheel ? pMath.GetWedgeForFSWheel() : pMath.GetWedgeForCreditWheel();
					// The wheel spins to the wedge index the math drew, out of as many wedges as
					// the matching layout holds.
					int iWedges = bFreeSpinsWheel ? pMath.GetFreeSpinWheelLayout().Length : pMath.GetCreditWheelLayout().Length;
					GetFirstWheel().Spin(fTime, pPrize.iWedge, iWedges, bInstaSpinsEnabled);
					iWheelState = WHEEL_SPIN_FIRST;
				}
				else
				{
					pMulti.Spin(fTime, pMath.GetWedgeForMultWheel().iWedge, pMath.GetMultWheelLayout().Length, bInstaSpinsEnabled);
					iWheelState = WHEEL_SPIN_MULTI;
				}
			}
			else if (iWheelState == WHEEL_SPIN_FIRST && !GetFirstWheel().IsSpinning())
			{
				if (bFreeSpinsWheel)
				{
					// Puts on the multiplier wheel the face matching the free spins wedge, then
					// shows the trigger again and waits for a second touch.
					pMulti.SetFace(assetMap.pAEComp_WheelAssetsMulti[WHEEL_MULTI_FACES[pMath.GetWedgeForFSWheel().iWedge]]);
					pMulti.Show(true);
					pSprite_SpinTrigger.SetFadeLevel(1f);
					pSprite_SpinTrigger.StartAnimation();
					iWheelState = WHEEL_WAIT_MULTI;
				}
				else
				{
					// The credit prize is paid times the bet per line, for example a prize of 20
					// at 2 per line pays 40, then a pause of 1500 ms, or none with insta spins,
					// runs before DONE.
					m_i64BonusWinAmount = pMath.GetWedgeForCreditWheel().iPrizeValue * m_iBetPerLine;
					pSprite_WheelTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1500f);
					iWheelState = WHEEL_DONE;
				}
			}
			else if (iWheelState == WHEEL_SPIN_MULTI && !pMulti.IsSpinning())
			{
				pSprite_WheelTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1500f);
				iWheelState = WHEEL_DONE;
			}
			else if (iWheelState == WHEEL_DONE)
			{
				// Hides every wheel, including those not used this bonus, and tells UpdateBonus
				// the wheel bonus is over.
				foreach (HotShotProgressiveWinterWonderlandWheel pWheel in pWheels)
				{
					pWheel.Show(false);
				}
				return true;
			}
			return false;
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

		/// <summary>
		/// Keeps exactly one of the main and free sets active, visible and broadcasting line info
		/// at a time.
		/// </summary>
		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pBase = pListReelSets.At(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN);
			HydraReelSet pFree = pListReelSets.At(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE);
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// The game in game bonus keeps UpdateBonus from paying until it is finished, then
			// hands over its total win.
			if (GetCurrentBonusID() == BONUS_ID_GIG)
			{
				gigBonus.UpdateBonus();
				if (!gigBonus.IsFinished())
				{
					return;
				}
				m_i64BonusWinAmount = gigBonus.TotalWinAmount;
			}
			else if (GetCurrentBonusID() == BONUS_ID_WHEEL && !UpdateWheel())
			{
				return;
			}
			CheckPayoutStatus();
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// The game in game bonus and all wheels are updated every frame whether or not their
			// bonus is running; Show decides which of them appear.
			gigBonus.Update();
			foreach (HotShotProgressiveWinterWonderlandWheel pWheel in pWheels)
			{
				pWheel.Update();
			}
			pSprite_SpinTrigger.Update();
			pSprite_WheelTimer.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// Drawn above the base overlay in this order, so the spin trigger sits on top of the
			// wheels.
			gigBonus.Draw();
			foreach (HotShotProgressiveWinterWonderlandWheel pWheel in pWheels)
			{
				pWheel.Draw();
			}
			pSprite_SpinTrigger.Draw();
		}
	}
}
