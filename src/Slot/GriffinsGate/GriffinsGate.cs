/*
 * Runs one 5×4 slot game on top of TORVOVANFiveByFourHhsrSlotGame. It overrides the base game's
 * hooks for betting, asset loading, bonus queuing and rendering. A spin's stake is bet per line
 * times half the line count, plus 15 times the bet per line while hot-hot mode is on. After each
 * spin, AddPrePayBonusRoundsToQueue may queue up to four bonuses: the HHSR respin (id 1), the
 * mystery reveal (id 4), the free-spin intro (id 2) and the free spins themselves (id 0).
 * InitBonus, UpdateBonus, RenderBonusRound and HandleBonusInput then run those bonuses by their
 * ids. m_bDoingFreeSpins is shared by most methods: it switches every symbol lookup between the
 * base symbols 0–12 and their free-spin copies 13–25. Reel probabilities, symbol pays and the
 * image-index table come from mathModel. InitPhantomTileMaps must run before InitAnimatingTileMaps
 * and InitPhantomSprites, because both read the tile maps it builds.
 */
using System;
using System.Collections;

namespace RENNOTIA.Foundation.Slot.GriffinsGate
{
	/// <summary>
	/// Almost every field below is an asset. Each one is created during the Init* chain and bound
	/// again to its textures and tile maps by the *OnFocus methods.
	/// </summary>
	public class GriffinsGate : TORVOVANFiveByFourHhsrSlotGame
	{
		/// <summary>
		/// The tiles of the held-symbol bracket tile map: bottom piece, middle piece, single bracket
		/// and top piece (the tile numbers TORVOVANFiveByFourHhsrSlotGame sets for the same rows).
		/// </summary>
		protected enum SymbolBracketTypes
		{
			BRIGHT_BOTTOM = 0,
			BRIGHT_SANDWICH = 1,
			BRIGHT_TOP = 2,
			LANGE_BOTH = 3
		}

		/// <summary>
		/// Values of m_iMaxRepeatPlayState (see SetCaseButtonsEnabled): the play button after a bet
		/// change, the repeat-bet button once the reels spin.
		/// </summary>
		protected enum ButtonStates
		{
			BET_LINE_WITHOUT_SPINNING = 1,
			BET_MAX_WITH_SPINNING = 2
		}

		/// <summary>
		/// Each of InitMathModel, InitSymbolPays, InitReelProbs and InitFreeSpinReelProbs
		/// dereferences this field, so it must be set before any of them runs.
		/// </summary>
		public GriffinsGateMathClass mathModel;
		/// <summary>
		/// Stored into m_eSubGameState by InitPreAssetVariables.
		/// </summary>
		protected const int ZEUS_II_INITIAL_STATE = 0;
		protected int m_eSubGameState;
		protected bool bCollapsedSymbols;
		protected int iConsecutiveCollapse;
		protected PhantomRect rHelpPageButtonRect;
		protected PhantomRect rMaxBetButtonRect;
		/// <summary>
		/// Base-game symbol indices run from 0 to 12. Several of these constants are also passed
		/// elsewhere as plain numbers: KNIGHT is used as the free-spin count 10 and as a tile-map
		/// argument, and FS_DAGGER is used as a loop bound of 17. Renumbering a symbol therefore
		/// changes those values too.
		/// </summary>
		protected const int SYMBOL_FIRST = 0;
		protected const int GRIFFINS_GATE_SYMBOL_LOGO = 0;
		protected const int GRIFFINS_GATE_SYMBOL_AXE = 1;
		protected const int GRIFFINS_GATE_SYMBOL_CHEST = 2;
		protected const int GRIFFINS_GATE_SYMBOL_CUP = 3;
		protected const int GRIFFINS_GATE_SYMBOL_DAGGER = 4;
		protected const int GRIFFINS_GATE_SYMBOL_EGG = 5;
		protected const int GRIFFINS_GATE_SYMBOL_FEATHER = 6;
		protected const int GRIFFINS_GATE_SYMBOL_GATE = 7;
		protected const int GRIFFINS_GATE_SYMBOL_GIRL = 8;
		protected const int GRIFFINS_GATE_SYMBOL_GRIFFIN = 9;
		protected const int GRIFFINS_GATE_SYMBOL_KNIGHT = 10;
		protected const int GRIFFINS_GATE_SYMBOL_PENDANT = 11;
		protected const int GRIFFINS_GATE_SYMBOL_SHIELD = 12;
		/// <summary>
		/// Every free-spin symbol is its base symbol plus 13; for example GIRL 8 becomes FS_GIRL
		/// 21.
		/// </summary>
		protected const int BASE_SYMBOl_COUNT = 13;
		protected const int SYMBOL_FS_FIRST = 13;
		protected const int GRIFFINS_GATE_SYMBOL_FS_LOGO = 13;
		protected const int GRIFFINS_GATE_SYMBOL_FS_AXE = 14;
		protected const int GRIFFINS_GATE_SYMBOL_FS_CHEST = 15;
		protected const int GRIFFINS_GATE_SYMBOL_FS_CUP = 16;
		protected const int GRIFFINS_GATE_SYMBOL_FS_DAGGER = 17;
		protected const int GRIFFINS_GATE_SYMBOL_FS_EGG = 18;
		protected const int GRIFFINS_GATE_SYMBOL_FS_FEATHER = 19;
		protected const int GRIFFINS_GATE_SYMBOL_FS_GATE = 20;
		protected const int GRIFFINS_GATE_SYMBOL_FS_GIRL = 21;
		protected const int GRIFFINS_GATE_SYMBOL_FS_GRIFFIN = 22;
		protected const int GRIFFINS_GATE_SYMBOL_FS_KNIGHT = 23;
		protected const int GRIFFINS_GATE_SYMBOL_FS_PENDANT = 24;
		protected const int GRIFFINS_GATE_SYMBOL_FS_SHIELD = 25;
		/// <summary>
		/// Sizes animatingSymbols in InitAnimatingTileMaps and sets animatingSymbolCount, so it
		/// must stay one past the last free-spin symbol.
		/// </summary>
		protected const int GRIFFINSGATE_SYMBOL_COUNT = 26;
		/// <summary>
		/// Passed to bundle.Init in InitAssetBundles together with the bundle file name.
		/// </summary>
		public static int GriffinsGateBundleVersion = 1;
		/// <summary>
		/// The counter-loop and small-pay-sound counts are copied into base fields by
		/// InitPreAssetVariables. The bonus-trigger count bounds the loop that fills
		/// bonusTrigSample, which holds exactly three samples.
		/// </summary>
		public const int ZEUS_II_NUMBER_OF_COUNTER_LOOPS = 3;
		public const int ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		public const int ZEUS_II_NUMBER_OF_BONUS_TRIGGERS = 3;
		protected PhantomTexture m_pHelpPageBackgroundTexture;
		protected PhantomSprite m_pCreditsWonTextSprite;
		/// <summary>
		/// There is one reveal tile map per symbol set. InitBonus and UpdateBonus index these by
		/// GetCurrentSymbolSet(), so that value must stay within 0–2.
		/// </summary>
		protected PhantomTileMap[] m_pRevealMysteryAnimationsTilemap = new PhantomTileMap[3];
		protected AnimatingTileMap[] m_pRevealMysteryAnimatingTilemap = new AnimatingTileMap[3];
		protected PhantomTileMap m_pSymbolAnimationsTilemap;
		protected PhantomTileMap m_pFSSymbolAnimationsTilemap;
		protected PhantomTileMap m_pBonusStartButtonTilemap;
		protected AnimatingTileMap m_pBonusStartButtonAnimTilemap;
		protected bool wildSoundPlayed;
		/// <summary>
		/// Indexed as [symbol set, reel, row], with the row 0-based. InitPhantomSprites creates all
		/// 60 sprites and RenderSymbolOverlayLayer draws all 60 every frame.
		/// </summary>
		protected PhantomSprite[,,] m_pRevealMysteryAnimSprite = new PhantomSprite[3,5,4];
		/// <summary>
		/// Indexed as [reel, row], with the row 0-based. After the mystery panel finishes, each
		/// sprite plays the animation of the symbol the reveal chose. InitBonus recreates them on
		/// the tile map of the current mode.
		/// </summary>
		protected PhantomSprite[,] symbolSpecificRevealAnimations = new PhantomSprite[5,4];
		/// <summary>
		/// This is the iUniqueID of the mystery-reveal bonus. InitBonus, UpdateBonus and
		/// RenderBonusRound compare GetCurrentBonusID() against it.
		/// </summary>
		protected const int GAME_BONUS_MYSTERY_SYMBOL_REVEAL = 4;
		protected PhantomTileMap m_pDoorTransition;
		protected PhantomSprite m_pDoorTransitionsprite;
		protected PhantomTexture m_pStartButtonTexture;
		protected PhantomSprite m_pStartButtonSprite;
		protected PhantomTexture m_pCreditsAwardedTexture;
		protected PhantomSprite m_pCreditsAwardedSprite;
		protected PhantomTexture freeSpinAwardtext;
		protected PhantomSprite freeSpinAwardSprite;
		protected PhantomTexture m_pWhiteTransitionFlashTexture;
		protected PhantomSprite m_pWhiteTransitionFlashSprite;
		protected PhantomSprite m_pRevealSprite;
		protected UnityEngine.Texture2D font5x4DynamicCreditsL;
		protected UnityEngine.Texture2D font5x4DynamicCreditsM;
		protected UnityEngine.Texture2D font5x4DynamicCreditsS;
		protected PhantomFont winFSMeterSmallFont;
		protected PhantomFont winFSMeterMediumFont;
		protected PhantomFont winFSMeterLargeFont;
		protected PhantomSprite m_pFreeSpinsRemainTextSprite;
		protected UnityEngine.Texture2D pressToStartBonusButton000;
		protected UnityEngine.Texture2D pressToStartBonusButton001;
		protected UnityEngine.Texture2D reelplate_FreeSpins;
		protected UnityEngine.Texture2D symbolsBaseAnim000;
		protected UnityEngine.Texture2D symbolsBaseAnim001;
		protected UnityEngine.Texture2D symbolsBaseAnim002;
		protected UnityEngine.Texture2D symbolsBaseAnim003;
		protected UnityEngine.Texture2D symbolsBaseAnim004;
		protected UnityEngine.Texture2D symbolsBaseAnim005;
		protected UnityEngine.Texture2D symbolsBaseStill;
		protected UnityEngine.Texture2D symbolsFreeSpinStill;
		protected UnityEngine.Texture2D symbolsFS_Anim000;
		protected UnityEngine.Texture2D symbolsFS_Anim001;
		protected UnityEngine.Texture2D symbolsFS_Anim002;
		protected UnityEngine.Texture2D symbolsFS_Anim003;
		protected UnityEngine.Texture2D symbolsHotHot;
		protected UnityEngine.Texture2D tallyBackground;
		protected UnityEngine.Texture2D Transition_Bottom;
		protected UnityEngine.Texture2D freeSpinAwarded;
		protected UnityEngine.Texture2D Transition_Top;
		protected UnityEngine.Texture2D whiteFlash;
		protected UnityEngine.Texture2D Transition_to_FS;
		protected UnityEngine.Texture2D Transition_to_FS2;
		protected UnityEngine.Texture2D Transition_to_FS3;
		protected PhantomSample buttonSample;
		protected PhantomSample gateSample;
		protected PhantomSample transitionSample;
		protected PhantomSample[] gateClumpHitSample = new PhantomSample[4];
		/// <summary>
		/// Counts bonus-symbol landings in the current spin and selects which bonusTrigSample to
		/// play. It is zeroed in InitPreAssetVariables and again in ResetSpinBasedVariables.
		/// </summary>
		protected int iBonusTrigToPlay;
		protected PhantomSample[] bonusTrigSample = new PhantomSample[3];
		protected PhantomParticleSystem freeSpinTransitionParticleSystem;
		protected PhantomSprite freeSpinTransitionSprite;
		/// <summary>
		/// Set when free spins end with a positive win, so that UpdateTransitionOutOfFreeSpinMode
		/// first queues the tally hold and shrink before it finishes the transition.
		/// </summary>
		protected bool bNeedToShrinkTally;
		/// <summary>
		/// InitBonus overwrites this for every converted cell, so it ends at the last cell in
		/// reel-then-row scan order, with the row 0-based. UpdateBonus watches only that cell's
		/// reveal sprite. Every reveal sprite is queued with the same durations, so that one sprite
		/// stands in for all of them.
		/// </summary>
		private SlotSymbolPosition lastMysteryPosition;
		/// <summary>
		/// Created by InitAssetBundles and unloaded at its end. It stays null until that coroutine
		/// runs, which is why FlushAllTextures checks it.
		/// </summary>
		private PhantomAssetBundle bundle;
		public GriffinsGate() : base()
		{
		}
		
		/// <summary>
		/// Id 0 is the free-spin bonus queued by AddPrePayBonusRoundsToQueue, and it gets the "Free
		/// Spins" label. Every other id returns an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			if (iUniqueID != 0)
			{
			}
			else
			{
				return "Free Spins";
			}
			return string.Empty;
		}
		
		/// <summary>
		/// InitReelProbs passes slotReels to the math model, so it must follow InitReels.
		/// SetSavedReels runs after the base probabilities are set; the end of free spins later
		/// calls RestoreSavedReels.
		/// </summary>
		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}
		
		protected override void InitRevInfo()
		{
			// GetLastRevInfo reads this keyword string, so the assignment must come before the log
			// call.
			revKeywordSubstitionIdString = "$Id: GriffinsGate.cs 15400 2013-07-23 14:48:43Z builder $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		/// <summary>
		/// Builds a 248-entry table and hands it to the math model. Entries not set below stay 0,
		/// which is GRIFFINS_GATE_SYMBOL_LOGO. Symbol constants appear both as indices and as
		/// values; for example, index 10 (KNIGHT) is given the value 5.
		/// </summary>
		public override void InitMathModel()
		{
			int[] symbolImageIndices = new int[248];
			symbolImageIndices[8] = 8;
			symbolImageIndices[9] = GRIFFINS_GATE_SYMBOL_KNIGHT;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_KNIGHT] = 5;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_PENDANT] = 2;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_SHIELD] = GRIFFINS_GATE_SYMBOL_PENDANT;
			symbolImageIndices[13] = GRIFFINS_GATE_SYMBOL_SHIELD;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_FS_AXE] = 1;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_FS_CHEST] = 4;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_FS_CUP] = 3;
			symbolImageIndices[GRIFFINS_GATE_SYMBOL_FS_DAGGER] = 6;
			symbolImageIndices[0] = 0;
			symbolImageIndices[42] = 9;
			symbolImageIndices[47] = 7;
			symbolImageIndices[143] = GRIFFINS_GATE_SYMBOL_FS_GIRL;
			symbolImageIndices[144] = GRIFFINS_GATE_SYMBOL_FS_KNIGHT;
			symbolImageIndices[145] = GRIFFINS_GATE_SYMBOL_FS_EGG;
			symbolImageIndices[146] = GRIFFINS_GATE_SYMBOL_FS_CHEST;
			symbolImageIndices[147] = GRIFFINS_GATE_SYMBOL_FS_PENDANT;
			symbolImageIndices[148] = GRIFFINS_GATE_SYMBOL_FS_SHIELD;
			symbolImageIndices[149] = GRIFFINS_GATE_SYMBOL_FS_AXE;
			symbolImageIndices[150] = GRIFFINS_GATE_SYMBOL_FS_DAGGER;
			symbolImageIndices[151] = GRIFFINS_GATE_SYMBOL_FS_CUP;
			symbolImageIndices[152] = GRIFFINS_GATE_SYMBOL_FS_FEATHER;
			symbolImageIndices[135] = 13;
			symbolImageIndices[165] = GRIFFINS_GATE_SYMBOL_FS_GRIFFIN;
			symbolImageIndices[169] = GRIFFINS_GATE_SYMBOL_FS_GATE;
			mathModel.SetSymbolImageIndices(symbolImageIndices);
		}
		
		/// <summary>
		/// The stake is m_iBetPerLine × (m_iPaylinesBetCount / 2), plus 15 × m_iBetPerLine in
		/// hot-hot mode. With a bet of 1 on 50 lines that is 25, or 40 with hot-hot.
		/// DoPlayRepeatBet debits exactly this amount and RenderCreditAndBetInformation displays
		/// it.
		/// </summary>
		public override bool OkToFireRepeatBet()
		{
			long bCost = m_iBetPerLine * (m_iPaylinesBetCount / 2);
			if (bHotHotModeActive == true)
			{
				bCost += (m_iBetPerLine * 15);
			}
			// During free spins the credit check is skipped, because no credits are debited. The
			// spin is refused only while a non-free-spin bonus sits on top of the stack, when no
			// spins remain, or when the state is not PLACING_BETS.
			if (m_bDoingFreeSpins == true)
			{
				if (m_CurrentBonusStack.Size() > 0 && m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS)
				{
					return false;
				}
				return FreeSpinsRemain() && m_eGameState == GameStates.PLACING_BETS;
			}
			// Tournament mode never checks credits; it needs only a non-zero bet and a finished
			// countup.
			if (m_bTournamentMode == true)
			{
				return (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted());
			}
			// Outside free spins, any active or queued bonus blocks a new spin, even when credits
			// would cover it.
			if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
			{
				return false;
			}
			if (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && m_iCredits >= bCost && IsCountupAndSpinCompleted())
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Prices a full max bet the same way as a repeat bet. With a max of 5 per line on 50 lines
		/// that is 5 × 25 = 125, or 125 + 75 = 200 in hot-hot mode.
		/// </summary>
		public override bool OkToFireMaxBet()
		{
			long iBetTotal = (GetMaxBetPerLine() * (m_iNumberOfPaylines / 2));
			if (bHotHotModeActive == true)
			{
				iBetTotal += (GetMaxBetPerLine() * 15);
			}
			// These checks come before the tournament check, so a bonus blocks max bet even in
			// tournament mode.
			if (m_bDoingFreeSpins == true || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
			{
				return false;
			}
			if (m_bTournamentMode == true)
			{
				return IsCountupAndSpinCompleted();
			}
			return (m_iCredits >= iBetTotal && IsCountupAndSpinCompleted());
		}
		
		/// <summary>
		/// Sets the state to SPINNING_REELS first, then takes the stake. During free spins it takes
		/// one spin from the count; otherwise it debits credits. Last, it starts every reel
		/// spinning.
		/// </summary>
		public override void DoPlayRepeatBet()
		{
			m_eGameState = GameStates.SPINNING_REELS;
			if (m_bDoingFreeSpins == true)
			{
				m_iNumberOfFreeSpins--;
				m_iStatsFreeSpinCount++;
			}
			else
			{
				// Tournament spins always use every line at max bet and are never debited.
				if (m_bTournamentMode == true)
				{
					m_iPaylinesBetCount = m_iNumberOfPaylines;
					m_iBetPerLine = GetMaxBetPerLine();
				}
				UpdatePlacingBetsState();
				if (m_bTournamentMode == false)
				{
					// The line count is cast to long and halved before multiplying. For example,
					// 50 lines at a bet of 2 debit 25 × 2 = 50, plus 30 more in hot-hot mode.
					m_iCredits -= (((long)m_iPaylinesBetCount / (long)2) * m_iBetPerLine);
					if (bHotHotModeActive == true)
					{
						m_iCredits -= (15 * m_iBetPerLine);
					}
				}
			}
			PreSpinCleanUp();
			SetAllReelsToSpin();
			// The buttons switch to their repeat-bet state; bet changes set
			// BET_LINE_WITHOUT_SPINNING again.
			m_iMaxRepeatPlayState = (int)ButtonStates.BET_MAX_WITH_SPINNING;
			playButtonParticleSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			// This compares the raw line count times the bet against all lines at max bet. The
			// max-bet sound therefore plays only for a full max bet, and never during free spins.
			if ((m_iPaylinesBetCount * m_iBetPerLine) == (m_iNumberOfPaylines * GetMaxBetPerLine()) && m_bDoingFreeSpins == false)
			{
				m_pSampleMaxBet.Play();
			}
		}
		
		/// <summary>
		/// Steps the line count up by 2 and wraps past the maximum: with 50 lines, 48 → 50 → 2.
		/// Changing lines outside free spins calls ToggleHotHotMode only while that mode is active.
		/// CheckForMaxBetHHSRActivation then runs against the new bet.
		/// </summary>
		public override void DoBetOnePayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			m_iPaylinesBetCount += 2;
			if (m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = 2;
			}
			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState(SymbolStates.IDLE);
			m_iMaxRepeatPlayState = (int)ButtonStates.BET_LINE_WITHOUT_SPINNING;
			if (m_pLineBetSound == null)
			{
				m_pLineBetSound = new PhantomSample();
			}
			// The sample index is (count − 1) / 2, so 2 lines pick entry 0 and 50 lines pick entry
			// 24. lineSamples needs at least m_iNumberOfPaylines / 2 entries.
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
			m_pLineBetSound.Play();
			if (bHotHotModeActive == true && m_bDoingFreeSpins == false)
			{
				ToggleHotHotMode();
			}
			CheckForMaxBetHHSRActivation();
		}
		
		/// <summary>
		/// Mirrors DoBetOnePayline in the other direction. From 2 lines the count drops to 0, which
		/// is below 1, so it wraps to m_iNumberOfPaylines (2 → 50).
		/// </summary>
		public override void DoBetOneLessPayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			m_iPaylinesBetCount -= 2;
			if (m_iPaylinesBetCount < 1)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			m_bIncreasedPaylineBetCount = true;
			m_bShowingSolidPaylines = true;
			SetAllSymbolsState(SymbolStates.IDLE);
			m_iMaxRepeatPlayState = (int)ButtonStates.BET_LINE_WITHOUT_SPINNING;
			if (m_pLineBetSound == null)
			{
				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
			m_pLineBetSound.Play();
			if (bHotHotModeActive == true && m_bDoingFreeSpins == false)
			{
				ToggleHotHotMode();
			}
			CheckForMaxBetHHSRActivation();
		}
		
		/// <summary>
		/// Jumps to the next total-bet bracket, using bet per line × line count without halving.
		/// Each step resets the bet per line to the default. With a default of 5, the line count
		/// goes 2 → 10 → 20 → 30 → 40 → 50; at a total of 250 or more nothing changes.
		/// </summary>
		public override void HandleIncreaseBetButton(ButtonEvent e)
		{
			long totalBet = (m_iBetPerLine * m_iPaylinesBetCount);
			if (totalBet < 5)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 2;
			}
			else if (totalBet < 50)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 10;
			}
			else if (totalBet < 100)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 20;
			}
			else if (totalBet < 150)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 30;
			}
			else if (totalBet < 200)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 40;
			}
			else if (totalBet < 250)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 50;
			}
			// Clamp for games configured with fewer lines than the bracket picks. The sample
			// lookup below relies on the count staying within lineSamples.
			if (m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			if (m_pLineBetSound == null)
			{
				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
			m_pLineBetSound.Play();
			m_iMaxRepeatPlayState = (int)ButtonStates.BET_LINE_WITHOUT_SPINNING;
		}
		
		/// <summary>
		/// Steps down through the same brackets, and the tests are strict. With a default of 5, the
		/// line count goes 50 → 40 → 30 → 20 → 10 → 2. At 2 lines the total of 10 is still above 5,
		/// so it stays at 2; a total of 5 or less leaves the bet unchanged.
		/// </summary>
		public override void HandleDecreaseBetButton(ButtonEvent e)
		{
			long totalBet = (m_iBetPerLine * m_iPaylinesBetCount);
			if (totalBet > 250)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 50;
			}
			else if (totalBet > 200)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 40;
			}
			else if (totalBet > 150)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 30;
			}
			else if (totalBet > 100)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 20;
			}
			else if (totalBet > 50)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 10;
			}
			else if (totalBet > 5)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
				m_iPaylinesBetCount = 2;
			}
			if (m_pLineBetSound == null)
			{
				m_pLineBetSound = new PhantomSample();
			}
			m_pLineBetSound = lineSamples[(m_iPaylinesBetCount - 1) / 2];
			m_pLineBetSound.Play();
			m_iMaxRepeatPlayState = (int)ButtonStates.BET_LINE_WITHOUT_SPINNING;
		}
		
		/// <summary>
		/// Counts the scatter symbol across the reels and clamps the count to 0–5. It pays the
		/// symbol's pay × bet per line × half the lines, then multiplies by the payout multiplier
		/// and the power multiplier. With a pay of 10, a bet of 2 and 50 lines, that is 10 × 2 × 25
		/// = 500 before the multipliers.
		/// </summary>
		public override void SetScatterPayout()
		{
			WinningLineInfo p = new WinningLineInfo();
			int totalScatters = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
			// A negative count is clamped to 0 and more than 5 to 5, so GetSymbolPayout is always
			// asked for 0–5 symbols.
			if (totalScatters < 0)
			{
				totalScatters = 0;
			}
			else if (totalScatters > 5)
			{
				totalScatters = 5;
			}
			// GetScatterSymbol returns -1 in this class, so a win line is added only if the payout
			// lookup for that index yields a positive amount.
			long payAmount = GetSymbolPayout(GetScatterSymbol(), totalScatters) * (m_iBetPerLine * ((long)m_iPaylinesBetCount / (long)2));
			if (payAmount > 0)
			{
				p.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				p.paylineIndex = -1;
				p.creditsWon = payAmount * GetMultiplierForPayout() * m_iPowerMultiplier;
				p.winningSymbolCount = totalScatters;
				p.ClearWinningSymbols();
				p.AddWinningSymbol(GetScatterSymbol());
				for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
				{
					// Visible rows are numbered from 1 to the row count. Rows 0 and 5 in slotReels
					// are outside the window and are never checked.
					for (int iPosition = 1; iPosition <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); iPosition++)
					{
						if (GetSymbolImageIndex(iReel, iPosition) == GetScatterSymbol())
						{
							p.AddSymbolOfInterest(iReel, iPosition);
						}
					}
				}
				p.text = "Scatter Pays " + p.creditsWon;
				AddWinningLine(p);
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(totalScatters, m_bDoingFreeSpins, p.creditsWon));
			}
		}
		
		/// <summary>
		/// Runs before any asset exists. It fixes the game at 50 lines and 4 paychart pages, which
		/// match the four pages RenderPaycharts draws, and it bets all 50 lines by default.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_eSubGameState = ZEUS_II_INITIAL_STATE;
			animatingSymbolCount = GRIFFINSGATE_SYMBOL_COUNT;
			m_iNumberOfPaylines = 50;
			m_iNumberOfPaycharts = 4;
			m_iPaylinesBetCount = 50;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			m_iNumberOfSmallPaySounds = ZEUS_II_NUMBER_OF_SMALL_PAY_SOUNDS;
			m_iNumberOfNormalPayCounterLoops = ZEUS_II_NUMBER_OF_COUNTER_LOOPS;
			// GRIFFINS_GATE_SYMBOL_FS_DAGGER serves here as the count 17. The first 17
			// denomination rects move up by 0.03 of screen height, so denomDrawRects must have at
			// least 17 entries.
			for (int i = 0; i < GRIFFINS_GATE_SYMBOL_FS_DAGGER; i++)
			{
				denomDrawRects[i].y -= 0.03f;
			}
			bHotHotModeActive = false;
			bDoingHotHotRespin = false;
			m_iNumberRespinsToDo = 0;
			iBonusTrigToPlay = 0;
		}
		
		/// <summary>
		/// Clearing these each spin restarts the bonus-trigger sound sequence and lets the wild
		/// sound play again.
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iBonusTrigToPlay = 0;
			wildSoundPlayed = false;
		}
		
		public override void InitBonusCoords()
		{
		}
		
		/// <summary>
		/// Runs after the base pays so its ranks override the base ones. Eight base symbols get
		/// ranks 0–7. Their free-spin copies, each 13 higher, get the same ranks in the same order,
		/// so both modes rank symbols alike.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			iSymbolRank[8] = 0;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_KNIGHT] = 1;
			iSymbolRank[5] = 2;
			iSymbolRank[2] = 3;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_PENDANT] = 4;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_SHIELD] = 5;
			iSymbolRank[1] = 6;
			iSymbolRank[4] = 7;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_GIRL] = 0;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_KNIGHT] = 1;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_EGG] = 2;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_CHEST] = 3;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_PENDANT] = 4;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_SHIELD] = 5;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_AXE] = 6;
			iSymbolRank[GRIFFINS_GATE_SYMBOL_FS_DAGGER] = 7;
			// The math model fills symbolPays last, after the ranks above are in place.
			mathModel.InitSymbolPays(symbolPays);
		}
		
		/// <summary>
		/// The base coroutines are added first, so this game's bundle loads after them in the init
		/// queue.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		
		/// <summary>
		/// Yields one frame at a time until the bundle can load, then loads every texture, sound
		/// and particle effect synchronously. It unloads the bundle and signals EndInitCoroutine so
		/// the init queue can move on. The phantom texture, tile-map and font setup that follows
		/// depends on these fields.
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("GriffinsGate.unity3d", GriffinsGateBundleVersion);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
			// The win-meter font textures come from base fields, not from the bundle, so those
			// must already be loaded.
			font5x4DynamicCreditsL = fontWinMeterDynamicFontL;
			font5x4DynamicCreditsM = fontWinMeterDynamicFontM;
			font5x4DynamicCreditsS = fontWinMeterDynamicFontS;
			freeSpinReelPlateHotHotTexture = bundle.Load<UnityEngine.Texture2D>("FreeSpin_Reelplate_HHSR");
			payglass1Texture = bundle.Load<UnityEngine.Texture2D>("Help1");
			payglass2Texture = bundle.Load<UnityEngine.Texture2D>("Help2");
			payglass3Texture = bundle.Load<UnityEngine.Texture2D>("Help3");
			payglass4Texture = bundle.Load<UnityEngine.Texture2D>("Help4");
			pressToStartBonusButton000 = bundle.Load<UnityEngine.Texture2D>("PressToStartButton.000");
			pressToStartBonusButton001 = bundle.Load<UnityEngine.Texture2D>("PressToStartButton.001");
			// The hot-hot and normal reel plates load the same asset. Likewise symbolsHotHot
			// repeats SymbolsAndAnims.002, and Transition_to_FS2/FS3 repeat the two CastleDoorZoom
			// frames.
			reelPlateHotHotTexture = bundle.Load<UnityEngine.Texture2D>("BaseGame_Reelplate");
			reelPlateTexture = bundle.Load<UnityEngine.Texture2D>("BaseGame_Reelplate");
			reelplate_FreeSpins = bundle.Load<UnityEngine.Texture2D>("FreeSpin_Reelplate");
			symbolsBaseAnim000 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.000");
			symbolsBaseAnim001 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.001");
			symbolsBaseAnim002 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.002");
			symbolsBaseAnim003 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.003");
			symbolsBaseAnim004 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.004");
			symbolsBaseAnim005 = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.005");
			symbolsFS_Anim000 = bundle.Load<UnityEngine.Texture2D>("FS_SymbolAnims.000");
			symbolsFS_Anim001 = bundle.Load<UnityEngine.Texture2D>("FS_SymbolAnims.001");
			symbolsFS_Anim002 = bundle.Load<UnityEngine.Texture2D>("FS_SymbolAnims.002");
			symbolsFS_Anim003 = bundle.Load<UnityEngine.Texture2D>("FS_SymbolAnims.003");
			symbolsHotHot = bundle.Load<UnityEngine.Texture2D>("SymbolsAndAnims.002");
			tallyBackground = bundle.Load<UnityEngine.Texture2D>("Tally");
			Transition_Bottom = bundle.Load<UnityEngine.Texture2D>("CastleDoorZoom.000");
			freeSpinAwarded = bundle.Load<UnityEngine.Texture2D>("FreeSpinsAwarded");
			Transition_Top = bundle.Load<UnityEngine.Texture2D>("CastleDoorZoom.001");
			whiteFlash = bundle.Load<UnityEngine.Texture2D>("WhiteFill");
			Transition_to_FS = bundle.Load<UnityEngine.Texture2D>("CastleDoor");
			Transition_to_FS2 = bundle.Load<UnityEngine.Texture2D>("CastleDoorZoom.000");
			Transition_to_FS3 = bundle.Load<UnityEngine.Texture2D>("CastleDoorZoom.001");
			buttonSample = new PhantomSample();
			buttonSample.LoadSound(bundle, "Button");
			gateSample = new PhantomSample();
			gateSample.LoadSound(bundle, "Gate");
			transitionSample = new PhantomSample();
			transitionSample.LoadSound(bundle, "GG_TRANSITION_MOBILE");
			freeSpinIntroSample = new PhantomSample();
			freeSpinIntroSample.LoadSound(bundle, "Touchtostart_Loop");
			// LoadSound is called on the four clump-hit samples without creating them here, so the
			// base class must have created them already.
			clumpHit1PhantomSample.LoadSound(bundle, "GateClumpHit1");
			clumpHit2PhantomSample.LoadSound(bundle, "GateClumpHit2");
			clumpHit3PhantomSample.LoadSound(bundle, "GateClumpHit3");
			clumpHit4PhantomSample.LoadSound(bundle, "GateClumpHit4");
			m_pSampleFreeSpinMusic = new PhantomSample();
			m_pSampleFreeSpinMusic.LoadSound(bundle, "GG_FREESPIN");
			for (int i = 0; i < ZEUS_II_NUMBER_OF_BONUS_TRIGGERS; i++)
			{
				bonusTrigSample[i] = new PhantomSample();
				bonusTrigSample[i].LoadSound(bundle, "GG_BonusTrig" + StringConverter.ToString(i + 1));
			}
			freeSpinTransitionParticleSystem = new PhantomParticleSystem();
			freeSpinTransitionParticleSystem.LoadFromEFXFile(bundle, "TallyTransition_UNITY");
			// The bundle is unloaded after the last load. Any asset added later must be loaded
			// above this line.
			bundle.Unload();
			// Without this call the init coroutine queue would not advance past this step.
			InitCoroutineQueue.EndInitCoroutine();
		}
		
		/// <summary>
		/// Reel plates and help pages all use the UV rect (0, 0, 15/16, 75/128). That draws the
		/// top-left 0.9375 × 0.5859375 of each texture, so the art must sit in that corner.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			PhantomPoint reelPlateDrawDimensions;
			reelPlateDrawDimensions = new PhantomPoint();
			reelPlateDrawDimensions.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			reelPlateDrawDimensions.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
			reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelPlateDrawDimensions.x, reelPlateDrawDimensions.y, new PhantomRect(0.0f, 0.0f, 15.0f / 16.0f, 75.0f / 128.0f));
			hotHotReelPlateTexture = new PhantomTexture(reelPlateHotHotTexture, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType), new PhantomRect(0.0f, 0.0f, (15.0f / 16.0f), (75.0f / 128.0f)));
			hotHotReelPlateTextureFS = new PhantomTexture(freeSpinReelPlateHotHotTexture, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType), new PhantomRect(0.0f, 0.0f, (15.0f / 16.0f), (75.0f / 128.0f)));
			freeSpinReelPlateDrawable = new PhantomTexture(reelplate_FreeSpins, SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType), SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType), new PhantomRect(0.0f, 0.0f, (15.0f / 16.0f), (75.0f / 128.0f)));
			// Draw sizes are pixel sizes divided by reference dimensions, for example 618/1280 of
			// the screen width.
			m_pCreditsAwardedTexture = new PhantomTexture(tallyBackground, (618.0f / 1280.0f), (374.0f / 720.0f));
			freeSpinAwardtext = new PhantomTexture(freeSpinAwarded, (618.0f / 1280.0f), (80.0f / 128.0f));
			m_pWhiteTransitionFlashTexture = new PhantomTexture(whiteFlash, (384.0f / 512.0f), (160.0f / 192.0f));
			PhantomRect paytableUVRect = new PhantomRect(0.0f, 0.0f, (15.0f / 16.0f), (75.0f / 128.0f));
			payglass1Drawable = new PhantomTexture(payglass1Texture, 1.0f, 1.0f, paytableUVRect);
			payglass2Drawable = new PhantomTexture(payglass2Texture, 1.0f, 1.0f, paytableUVRect);
			payglass3Drawable = new PhantomTexture(payglass3Texture, 1.0f, 1.0f, paytableUVRect);
			payglass4Drawable = new PhantomTexture(payglass4Texture, 1.0f, 1.0f, paytableUVRect);
		}
		
		/// <summary>
		/// Tile numbers used later refer to the maps built here, including textures appended with
		/// AddTexture. This covers the animation ranges in InitAnimatingTileMaps, the fixed tiles
		/// in RenderSymbolsLayer and the StartTile/EndTile tables. Changing a texture or the order
		/// of the AddTexture calls changes which image each of those numbers selects.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			// GRIFFINS_GATE_SYMBOL_KNIGHT is passed here as the number 10, not as a symbol.
			m_pBonusStartButtonTilemap = new PhantomTileMap(pressToStartBonusButton000, (472.0f / 1280.0f), (99.0f / 720.0f), 470.0f, 99.0f, 2, GRIFFINS_GATE_SYMBOL_KNIGHT, 0, 1024.0f, 1024.0f);
			m_pBonusStartButtonTilemap.AddTexture(pressToStartBonusButton001, 2, GRIFFINS_GATE_SYMBOL_KNIGHT, 1024.0f, 1024.0f);
			m_pFSSymbolAnimationsTilemap = new PhantomTileMap(symbolsFS_Anim000, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 1024.0f);
			m_pFSSymbolAnimationsTilemap.AddTexture(symbolsFS_Anim001, 7, 8, 1024.0f, 1024.0f);
			m_pFSSymbolAnimationsTilemap.AddTexture(symbolsFS_Anim002, 7, 8, 1024.0f, 1024.0f);
			m_pFSSymbolAnimationsTilemap.AddTexture(symbolsFS_Anim003, 7, 6, 1024.0f, 1024.0f);
			// The static maps reuse the first animation sheets with 256 given in place of 1024 as
			// the final argument.
			m_pStaticSymbolTilemap = new PhantomTileMap(symbolsBaseAnim000, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 256.0f);
			m_pStaticFSSymbolTilemap = new PhantomTileMap(symbolsFS_Anim001, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 256.0f);
			m_pStaticHHSymbolTilemap = new PhantomTileMap(symbolsBaseAnim000, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 256.0f);
			m_pStaticHHSymbolTilemap.AddTexture(symbolsFS_Anim001, 7, 8, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap = new PhantomTileMap(symbolsBaseAnim000, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsBaseAnim001, 7, 8, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsBaseAnim002, 7, 8, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsBaseAnim003, 7, 8, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsBaseAnim004, 7, 8, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsBaseAnim005, 7, 6, 1024.0f, 1024.0f);
			m_pSymbolAnimationsTilemap.AddTexture(symbolsFS_Anim001, 7, 8, 1024.0f, 1024.0f);
			m_pRevealMysteryAnimationsTilemap[0] = new PhantomTileMap(symbolsBaseAnim002, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 1024.0f);
			m_pRevealMysteryAnimationsTilemap[1] = new PhantomTileMap(symbolsFS_Anim001, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 1024.0f);
			m_pRevealMysteryAnimationsTilemap[1].AddTexture(symbolsFS_Anim002, 7, 8, 1024.0f, 1024.0f);
			m_pRevealMysteryAnimationsTilemap[2] = new PhantomTileMap(symbolsBaseAnim002, (142.0f / 1280.0f), (120.0f / 720.0f), (284.0f / 2.0f), 120.0f, 7, 8, 1, 1024.0f, 1024.0f);
			// The castle-door transition starts on Transition_to_FS and continues onto the two
			// zoom sheets appended after it. RenderBonusRound draws it during bonus 2.
			m_pDoorTransition = new PhantomTileMap(Transition_to_FS, 0.7031250f, (17.0f / 18.0f), 512f, 512f, 0, 1, 1, 1024f, 1024f);
			m_pDoorTransition.AddTexture(Transition_to_FS2, 2, 2, 1024f, 1024f);
			m_pDoorTransition.AddTexture(Transition_to_FS3, 2, 2, 1024.0f, 1024f);
		}
		
		/// <summary>
		/// Replaces the base array with one entry for each of the 26 symbols, indexed by symbol
		/// number. Base symbols use the base animation map and free-spin symbols use the free-spin
		/// map. Only the logo and griffin in each mode also get a second map.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			animatingSymbols = new AnimatingTileMap[GRIFFINSGATE_SYMBOL_COUNT];
			// The numbers must agree with StartTile and EndTile, which keep their own copy. For
			// the logo, 237 and 276 here are the values StartTile(0) and EndTile(0) return, so a
			// change to the tile layout must be made in both places.
			animatingSymbols[GRIFFINS_GATE_SYMBOL_LOGO] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, m_pSymbolAnimationsTilemap, 236, 237, 276, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_AXE] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 0, 1, GRIFFINS_GATE_SYMBOL_FS_FEATHER, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_CHEST] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, GRIFFINS_GATE_SYMBOL_FS_PENDANT, GRIFFINS_GATE_SYMBOL_FS_SHIELD, 43, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_CUP] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 44, 45, 63, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_DAGGER] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 64, 65, 83, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_EGG] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 84, 85, 103, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FEATHER] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 117, 118, 136, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GATE] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 137, 138, 148, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GIRL] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 149, 150, 168, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GRIFFIN] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, m_pSymbolAnimationsTilemap, 169, 170, 205, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_KNIGHT] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 216, 217, 235, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_PENDANT] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 277, 278, 296, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_SHIELD] = new AnimatingTileMap(m_pSymbolAnimationsTilemap, null, 297, 298, 316, 16);
			// Several free-spin entries pass symbol constants as plain tile numbers; for example
			// FS_AXE uses 11, 0 and 11 through PENDANT and LOGO.
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_LOGO] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, m_pFSSymbolAnimationsTilemap, 190, 144, 190, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_AXE] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, GRIFFINS_GATE_SYMBOL_PENDANT, GRIFFINS_GATE_SYMBOL_LOGO, GRIFFINS_GATE_SYMBOL_PENDANT, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_CHEST] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, GRIFFINS_GATE_SYMBOL_FS_KNIGHT, GRIFFINS_GATE_SYMBOL_SHIELD, GRIFFINS_GATE_SYMBOL_FS_KNIGHT, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_CUP] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 35, GRIFFINS_GATE_SYMBOL_FS_PENDANT, 35, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_DAGGER] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 47, 36, 47, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_EGG] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 59, 48, 59, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_FEATHER] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 71, 60, 71, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GATE] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 72, 72, 83, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GIRL] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 95, 84, 95, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GRIFFIN] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, m_pFSSymbolAnimationsTilemap, 96, 96, 131, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_KNIGHT] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 143, 132, 143, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_PENDANT] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 202, 191, 202, 16);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_SHIELD] = new AnimatingTileMap(m_pFSSymbolAnimationsTilemap, null, 214, 203, 214, 16);
			// The start-button animation covers tiles 0–39 of the two PressToStartButton sheets
			// joined in InitPhantomTileMaps.
			m_pBonusStartButtonAnimTilemap = new AnimatingTileMap(m_pBonusStartButtonTilemap, 0, 39, 16, true);
		}
		
		/// <summary>
		/// Builds three sizes of win-meter font. Each maps only '$', ',', '.' and the ten digits to
		/// strips 0.65 of the texture high. Each strip starts where the previous one ends; for
		/// example, '1' starts at 0.0918 + 0.0488 = 0.1406 in the large font.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			// The width given to each font matches its texture: 1024, 512 and 256 for large,
			// medium and small. The medium and small strips are therefore 2× and 4× wider as
			// fractions.
			winFSMeterLargeFont = new PhantomFont(font5x4DynamicCreditsL, 1024f, 128f);
			winFSMeterLargeFont.SetPixelPerScreenDimensions(1280f, 720f);
			winFSMeterLargeFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.042f, 0.65f));
			winFSMeterLargeFont.AddCharacter(',', new PhantomRect(0.042f, 0f, 0.0254f, 0.65f));
			winFSMeterLargeFont.AddCharacter('.', new PhantomRect(0.0674f, 0f, 0.0244f, 0.65f));
			winFSMeterLargeFont.AddCharacter('0', new PhantomRect(0.0918f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('1', new PhantomRect(0.1406f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('2', new PhantomRect(0.1895f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('3', new PhantomRect(0.2383f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('4', new PhantomRect(0.2871f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('5', new PhantomRect(0.3359f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('6', new PhantomRect(0.3848f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('7', new PhantomRect(0.4336f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('8', new PhantomRect(0.4824f, 0f, 0.0488f, 0.65f));
			winFSMeterLargeFont.AddCharacter('9', new PhantomRect(0.5313f, 0f, 0.0488f, 0.65f));
			winFSMeterMediumFont = new PhantomFont(font5x4DynamicCreditsM, 512f, 128f);
			winFSMeterMediumFont.SetPixelPerScreenDimensions(1280f, 720f);
			winFSMeterMediumFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.084f, 0.65f));
			winFSMeterMediumFont.AddCharacter(',', new PhantomRect(0.084f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('.', new PhantomRect(0.1348f, 0f, 0.0488f, 0.65f));
			winFSMeterMediumFont.AddCharacter('0', new PhantomRect(0.1836f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('1', new PhantomRect(0.2344f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('2', new PhantomRect(0.2852f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('3', new PhantomRect(0.3359f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('4', new PhantomRect(0.3867f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('5', new PhantomRect(0.4375f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('6', new PhantomRect(0.4883f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('7', new PhantomRect(0.5391f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('8', new PhantomRect(0.5898f, 0f, 0.0508f, 0.65f));
			winFSMeterMediumFont.AddCharacter('9', new PhantomRect(0.6406f, 0f, 0.0508f, 0.65f));
			winFSMeterSmallFont = new PhantomFont(font5x4DynamicCreditsS, 256f, 128f);
			winFSMeterSmallFont.SetPixelPerScreenDimensions(1280f, 720f);
			winFSMeterSmallFont.AddCharacter('$', new PhantomRect(0f, 0f, 0.168f, 0.65f));
			winFSMeterSmallFont.AddCharacter(',', new PhantomRect(0.168f, 0f, 0.1016f, 0.65f));
			winFSMeterSmallFont.AddCharacter('.', new PhantomRect(0.2695f, 0f, 0.0977f, 0.65f));
			winFSMeterSmallFont.AddCharacter('0', new PhantomRect(0.3672f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('1', new PhantomRect(0.4219f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('2', new PhantomRect(0.4766f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('3', new PhantomRect(0.5313f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('4', new PhantomRect(0.5859f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('5', new PhantomRect(0.6406f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('6', new PhantomRect(0.6953f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('7', new PhantomRect(0.75f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('8', new PhantomRect(0.8047f, 0f, 0.0547f, 0.65f));
			winFSMeterSmallFont.AddCharacter('9', new PhantomRect(0.8594f, 0f, 0.0547f, 0.65f));
		}
		
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		
		/// <summary>
		/// Creates every sprite hidden (fade 0). The bonus code later fades in only what it needs.
		/// Per-cell sprites are placed with row j + 1, because visible rows start at 1 in
		/// SlotUtilityFunctions.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// InitBonus rebuilds these on the map of the current mode, so the map chosen
					// here matters only until the first bonus.
					symbolSpecificRevealAnimations[i, j] = new PhantomSprite(m_pSymbolAnimationsTilemap);
					symbolSpecificRevealAnimations[i, j].SetFadeLevel(0);
					symbolSpecificRevealAnimations[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
				}
			}
			m_pDoorTransitionsprite = new PhantomSprite(m_pDoorTransition);
			m_pDoorTransitionsprite.SetFadeLevel(0);
			m_pDoorTransitionsprite.SetMidPosition(640.5f / 1280f, 250f / 720f);
			m_pCreditsAwardedSprite = new PhantomSprite(m_pCreditsAwardedTexture);
			m_pCreditsAwardedSprite.SetFadeLevel(0.0f);
			m_pCreditsAwardedSprite.SetMidPosition(0.5f, 0.40f);
			m_pCreditsAwardedSprite.SetScale(1.25f);
			freeSpinAwardSprite = new PhantomSprite(freeSpinAwardtext);
			freeSpinAwardSprite.SetFadeLevel(0.0f);
			freeSpinAwardSprite.SetMidPosition(0.5f, 0.3f);
			freeSpinAwardSprite.SetScale(1.25f);
			m_pCreditsWonTextSprite = new PhantomSprite(string.Empty, winFSMeterLargeFont);
			m_pCreditsWonTextSprite.SetMidPosition(m_pCreditsAwardedSprite.GetMidPosition().x, m_pCreditsAwardedSprite.GetMidPosition().y);
			m_pFreeSpinsRemainTextSprite = new PhantomSprite(string.Empty, winMeterLargeFont);
			m_pFreeSpinsRemainTextSprite.SetScale(0.9f);
			m_pStartButtonSprite = new PhantomSprite(m_pBonusStartButtonAnimTilemap);
			m_pStartButtonSprite.SetFadeLevel(0);
			m_pStartButtonSprite.SetMidPosition(0.5f, 0.6f);
			m_pWhiteTransitionFlashSprite = new PhantomSprite(m_pWhiteTransitionFlashTexture);
			m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
			m_pWhiteTransitionFlashSprite.SetMidPosition(0.5f, (312.0f / 720.0f));
			// Plane 0 uses the free-spin map and all later planes use the base map.
			// SetSymbolBrackets picks plane GetCurrentSymbolSet() − 1, so symbol set 1 draws held
			// symbols from the free-spin tiles.
			for (int k = 0; k < m_pHeldSymbolSprite.GetLength(0); k++)
			{
				for (int l = 0; l < 5; l++)
				{
					for (int m = 0; m < 4; m++)
					{
						if (k == 0)
						{
							m_pHeldSymbolSprite[k, l, m] = new PhantomSprite(m_pFSSymbolAnimationsTilemap);
						}
						else
						{
							m_pHeldSymbolSprite[k, l, m] = new PhantomSprite(m_pSymbolAnimationsTilemap);
						}
						m_pHeldSymbolSprite[k, l, m].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(l, m + 1, m_eSlotType));
						m_pHeldSymbolSprite[k, l, m].SetFadeLevel(0.0f);
					}
				}
			}
			m_pRevealSprite = new PhantomSprite(m_pSymbolAnimationsTilemap);
			// One reveal sprite per symbol set and cell, each drawing from that set's reveal tile
			// map.
			for (int n = 0; n < 3; n++)
			{
				for (int o = 0; o < 5; o++)
				{
					for (int p = 0; p < 4; p++)
					{
						m_pRevealMysteryAnimSprite[n, o, p] = new PhantomSprite(m_pRevealMysteryAnimationsTilemap[n]);
						m_pRevealMysteryAnimSprite[n, o, p].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(o, p + 1, m_eSlotType));
						m_pRevealMysteryAnimSprite[n, o, p].SetFadeLevel(0.0f);
					}
				}
			}
			freeSpinTransitionSprite = new PhantomSprite(freeSpinTransitionParticleSystem);
			freeSpinTransitionSprite.SetMidPosition(0.5f, 0.5f);
		}
		
		/// <summary>
		/// Moves the paychart button rects to fit this game's help pages.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			// The reassignment must stay first. Most of the rects below take their width and
			// height from the new paychart panel rect, not the base one.
			paychartButtonPanelDrawRect = new PhantomRect(0.265625f, 0.4140625f, paychartButtonPanelDrawRect.w + 0.08f, paychartButtonPanelDrawRect.h - 0.01f);
			paychartPrevButtonMODrawRect = new PhantomRect(0.27734375f, 0.5179688f, paychartButtonPanelDrawRect.w - 0.358f, paychartButtonPanelDrawRect.h - 0.0195f);
			paychartPrevButtonMORect = new PhantomRect(0.26953125f, 0.46328124f, paychartButtonPanelDrawRect.w - 0.35f, paychartButtonPanelDrawRect.h + 0.04f);
			paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3140625f, 0.86388886f, 0.0375f, 0.030555556f);
			paychartReturnButtonMODrawRect = new PhantomRect(0.3984375f, 0.51953125f, paychartButtonPanelDrawRect.w - 0.265f, paychartButtonPanelDrawRect.h - 0.0182f);
			paychartReturnButtonMORect = new PhantomRect(0.37890625f, 0.48046875f, paychartButtonPanelDrawRect.w - 0.22f, paychartButtonPanelDrawRect.h + 0.05f);
			paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4109375f, 0.77421874f, 0.21484375f, 0.033333335f);
			paychartNextButtonMODrawRect = new PhantomRect(0.61328125f, 0.5179688f, paychartButtonPanelDrawRect.w - 0.358f, paychartButtonPanelDrawRect.h - 0.0195f);
			paychartNextButtonMORect = new PhantomRect(0.61328125f, 0.46328124f, paychartButtonPanelDrawRect.w - 0.358f, paychartButtonPanelDrawRect.h + 0.04f);
			paychartNextButtonDisabledDrawRect = new PhantomRect(0.58515626f, 0.86388886f, 0.0375f, 0.030555556f);
		}
		
		/// <summary>
		/// Runs after assets and sprites exist. lastMysteryPosition starts at reel 0, row 0 before
		/// any reveal has run.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			lastMysteryPosition = new SlotSymbolPosition(0, 0);
			// bHotHotModeActive was set false in InitPreAssetVariables before this single toggle
			// runs.
			ToggleHotHotMode();
		}
		
		/// <summary>
		/// For each reel, marks the rows holding a symbol that locks on respin. Each such row shows
		/// its held-symbol sprite at the symbol's static frame and its bracket. The bracket tiles
		/// are then chosen from a 4-bit mask in which bit i stands for row i. Isolated rows get
		/// BRIGHT_TOP. A run of rows gets LANGE_BOTH on top, BRIGHT_SANDWICH in the middle and
		/// BRIGHT_BOTTOM at the end.
		/// </summary>
		protected override void SetSymbolBrackets()
		{
			int iReel;
			int iPosition;
			// Set 1 maps to plane 0, so GetCurrentSymbolSet() must be at least 1 here.
			int iBracketImageIndex = GetCurrentSymbolSet() - 1;
			int indexValue = 0;
			int iMergeIndex = 0;
			for (iReel = 0; iReel < 5; iReel++)
			{
				iMergeIndex = 0;
				for (iPosition = 0; iPosition < 4; iPosition++)
				{
					// The reels are read with a 1-based row, while the sprite arrays use the
					// 0-based row.
					int curSymbol = GetSymbolImageIndex(iReel, iPosition + 1);
					if (DoesSymbolLockOnRespin(curSymbol))
					{
						indexValue = animatingSymbols[curSymbol].GetStaticFrameImageIndex();
						m_pHeldSymbolSprite[iBracketImageIndex, iReel, iPosition].SetCurrentTile(indexValue);
						m_pHeldSymbolSprite[iBracketImageIndex, iReel, iPosition].SetFadeLevel(1f);
						m_pSymbolBracketSprite[iReel, iPosition].SetFadeLevel(1);
						// Adds 2^row. For example, locked rows 1, 2 and 3 give 2 + 4 + 8 = 14,
						// which selects LANGE_BOTH, SANDWICH and BOTTOM for those rows.
						iMergeIndex += (int)Math.Pow(2, iPosition);
					}
				}
				// Masks 11 (1011), 13 (1101) and 0 fall through to default, which changes no
				// bracket tile.
				switch (iMergeIndex)
				{
					case 1:
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 2:
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 4:
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 8:
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 5:
						// 0101
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 10:
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 3:
						// 0011
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					case 6:
						// 0110
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					case 12:
						// 1100
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					case 9:
						// 1001
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_TOP);
						break;
					case 7:
						// 0111
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_SANDWICH);
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					case 14:
						// 1110
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_SANDWICH);
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					case 15:
						// 1111
						m_pSymbolBracketSprite[iReel, 0].SetCurrentTile((int)SymbolBracketTypes.LANGE_BOTH);
						m_pSymbolBracketSprite[iReel, 1].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_SANDWICH);
						m_pSymbolBracketSprite[iReel, 2].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_SANDWICH);
						m_pSymbolBracketSprite[iReel, 3].SetCurrentTile((int)SymbolBracketTypes.BRIGHT_BOTTOM);
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Starts leaving free spins by clearing the symbol and skittle offsets and win lines, then
		/// switching to TRANSITION_OUT_OF_FREE_SPINS with a fresh timer.
		/// UpdateTransitionOutOfFreeSpinMode finishes the job.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
			skittleRenderer.SetDrawRectOffsetL(0.0f, 0.0f);
			skittleRenderer.SetDrawRectOffsetR(0.0f, 0.0f);
			bShowingBigWin = false;
			// Insta-spins skip the transition effect, sound and dummy wait entirely.
			if (bInstaSpinsEnabled)
			{
				m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
				ClearWinningLines();
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
			else
			{
				if (spinMusic.IsPlaying())
				{
					spinMusic.Stop();
				}
				// The transition sound plays 2 s in. The 2 s dummy action on m_pDummySprite is
				// what UpdateTransitionOutOfFreeSpinMode waits on before restoring the reels.
				freeSpinTransitionSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				freeSpinTransitionSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000, transitionSample);
				m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 2000);
				m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
				ClearWinningLines();
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		
		/// <summary>
		/// Runs in two phases. While the transition effect still has actions, it waits for the 2 s
		/// dummy, then sets the tally text, restores the base reels and clears m_bDoingFreeSpins.
		/// Once the effect is done, it shows and shrinks the tally when needed. After the tally
		/// panel's actions finish, it broadcasts the end of free spins and resumes payout handling.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			if (freeSpinTransitionSprite.ActionsComplete())
			{
				// First pass after a win: the tally holds for 3 s, then shrinks from 1 to 0 over
				// 500 ms while its text fades at the 3 s mark. This branch clears the flag, so the
				// next frames take the else branch.
				if (bNeedToShrinkTally)
				{
					bNeedToShrinkTally = false;
					m_pCreditsAwardedSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000);
					m_pCreditsAwardedSprite.QueueScale(PhantomUtil.PhantomGetTimeMS() + 3000, 1.0f, 0.0f, 500);
					StopFreeSpinMusic();
					m_pCreditsWonTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000, 0.0f, 0.0f);
				}
				else
				{
					// Without a win the flag was never set, so this runs as soon as the panel has
					// no pending actions. It zeroes the payout and win amounts after the broadcast
					// has sent the free-spin total.
					if (m_pCreditsAwardedSprite.ActionsComplete())
					{
						StopFreeSpinMusic();
						m_pCreditsAwardedSprite.SetFadeLevel(0f);
						m_pWhiteTransitionFlashSprite.SetFadeLevel(0.0f);
						AdjustFreeSpinStats();
						SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
						m_i64CreditsToPayout = 0;
						m_iWinAmount = 0;
						m_pCreditsWonTextSprite.SetFadeLevel(0f);
						SetAllSymbolsState(SymbolStates.IDLE);
						m_bPaidOutThisSpin = false;
						CheckPayoutStatus();
					}
				}
			}
			else
			{
				// The tally text includes iFreeSpinWinOffset when one is set. For example, a win
				// of 400 with an offset of 100 shows 500.
				if (m_pDummySprite.ActionsComplete())
				{
					if (bHasFreeSpinWinOffset)
					{
						m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					}
					else
					{
						m_pCreditsWonTextSprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
					}
					if (m_i64FreeSpinWinAmount > 0)
					{
						bNeedToShrinkTally = true;
						m_pCreditsAwardedSprite.SetFadeLevel(1.0f);
						StopFreeSpinMusic();
						m_pCreditsWonTextSprite.SetFadeLevel(1.0f);
					}
					ClearWinningLines();
					InitReelProbs();
					RestoreSavedReels();
					m_bDoingFreeSpins = false;
				}
			}
		}
		
		/// <summary>
		/// Queues this game's bonuses before payouts, in this order: HHSR respin (id 1), mystery
		/// reveal (id 4), free-spin intro (id 2) with free spins (id 0). The special symbol and the
		/// clump symbol are both the gate of the current mode, so gates drive both the respin and
		/// the reveal. Three or more free-spin griffins during free spins retrigger 10 spins
		/// instead of queuing.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			int iReel;
			int iPosition;
			// The respin path runs only in hot-hot mode when all four rows of the first reel hold
			// the clump symbol.
			if (bHotHotModeActive == true && GetNumberOfSymbolsOnReel(0, GetClumpSymbol(), false) == 4)
			{
				// When every cell is a clump symbol, respins end immediately. Only the reveal can
				// be queued, and the return skips the free-spin checks for this spin.
				if (AreAllSymbolsClump())
				{
					EndHhsr();
					m_iNumberRespinsToDo = 0;
					if (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0)
					{
						BonusInformation pRevealBonus = new BonusInformation();
						pRevealBonus.eTaskType = BonusRoundTasks.BONUS;
						pRevealBonus.iUniqueID = GAME_BONUS_MYSTERY_SYMBOL_REVEAL;
						pRevealBonus.fTimeToShowTriggered = 0.0f;
						pRevealBonus.fTimeToTransitionOutOf = 0.0f;
						pRevealBonus.m_bUsePayoutTaskQueue = false;
						pRevealBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
						pRevealBonus.line.AddWinningSymbol(GetOnReelsSpecialSymbol());
						pRevealBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						pRevealBonus.bNeedsToShowPaylineInfo = false;
						AddBonusToQueue(pRevealBonus, pQueue);
					}
					// Returning here keeps the shared reveal block below from queuing a second
					// reveal.
					return;
				}
				else
				{
					// Otherwise the respin bonus is queued. Gates and logos from either mode are
					// marked as symbols of interest, bHHSRHasBeenTriggered is set and a special
					// event is broadcast.
					BonusInformation pBonus = new BonusInformation();
					pBonus.eTaskType = BonusRoundTasks.BONUS;
					pBonus.iUniqueID = 1;
					pBonus.fTimeToShowTriggered = 0.0f;
					// The bonus leaves after 2300 ms, or after 10 ms with insta-spins.
					pBonus.fTimeToTransitionOutOf = 2300f;
					if (bInstaSpinsEnabled)
					{
						pBonus.fTimeToTransitionOutOf = 10;
					}
					pBonus.m_bUsePayoutTaskQueue = false;
					pBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					if (m_bDoingFreeSpins)
					{
						pBonus.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_FS_GATE);
						pBonus.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_FS_LOGO);
					}
					else
					{
						pBonus.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_GATE);
						pBonus.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_LOGO);
					}
					pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					pBonus.bNeedsToShowPaylineInfo = false;
					for (iReel = 0; iReel < 5; iReel++)
					{
						for (iPosition = 1; iPosition < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; iPosition++)
						{
							if (GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_GATE
							    || GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_FS_GATE)
							{
								pBonus.line.AddSymbolOfInterest(iReel, iPosition);
							}
							if (GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_LOGO
							    || GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_FS_LOGO)
							{
								pBonus.line.AddSymbolOfInterest(iReel, iPosition);
							}
						}
					}
					bHHSRHasBeenTriggered = true; 
					AddBonusToQueue(pBonus, pQueue);
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
				}
			}
			// Reached after queuing a respin, or when no respin applies. Any gate left on the
			// reels queues the reveal.
			if (GetTotalNumberOfSymbolsOnReels(GetOnReelsSpecialSymbol()) > 0)
			{
				BonusInformation pRevealBonus = new BonusInformation();
				pRevealBonus.eTaskType = BonusRoundTasks.BONUS;
				pRevealBonus.iUniqueID = GAME_BONUS_MYSTERY_SYMBOL_REVEAL;
				pRevealBonus.fTimeToShowTriggered = 0.0f;
				pRevealBonus.fTimeToTransitionOutOf = 0.0f;
				pRevealBonus.m_bUsePayoutTaskQueue = false;
				pRevealBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				pRevealBonus.line.AddWinningSymbol(GetOnReelsSpecialSymbol());
				pRevealBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pRevealBonus.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(pRevealBonus, pQueue);
			}
			// Only the base griffin counts here; free-spin griffins are handled by the retrigger
			// branch.
			if (GetTotalNumberOfSymbolsOnReels(GRIFFINS_GATE_SYMBOL_GRIFFIN) >= 3)
			{
				BonusInformation pStartFreeSpinsIntro = new BonusInformation();
				pStartFreeSpinsIntro.eTaskType = BonusRoundTasks.BONUS;
				pStartFreeSpinsIntro.iUniqueID = 2;
				pStartFreeSpinsIntro.fTimeToShowTriggered = 2000f;
				if (bInstaSpinsEnabled)
				{
					pStartFreeSpinsIntro.fTimeToShowTriggered = 10;
				}
				pStartFreeSpinsIntro.fTimeToTransitionOutOf = 0.0f;
				pStartFreeSpinsIntro.m_bUsePayoutTaskQueue = false;
				pStartFreeSpinsIntro.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				pStartFreeSpinsIntro.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_GRIFFIN);
				pStartFreeSpinsIntro.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pStartFreeSpinsIntro.bNeedsToShowPaylineInfo = false;
				pStartFreeSpinsIntro.bHideHUDItems = false;
				for (iReel = 0; iReel < 5; iReel++)
				{
					for (iPosition = 1; iPosition < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; iPosition++)
					{
						if (GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_GRIFFIN)
						{
							pStartFreeSpinsIntro.line.AddSymbolOfInterest(iReel, iPosition);
						}
					}
				}
				AddBonusToQueue(pStartFreeSpinsIntro, pQueue);
				BonusInformation pFreeSpins = new BonusInformation();
				pFreeSpins.bHideHUDItems = false;
				pFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
				pFreeSpins.iUniqueID = 0;
				pFreeSpins.fTimeToShowTriggered = 0.0f;
				pFreeSpins.fTimeToTransitionOutOf = 3f * 1000f;
				if (bInstaSpinsEnabled)
				{
					pFreeSpins.fTimeToTransitionOutOf = 10;
				}
				pFreeSpins.m_bUsePayoutTaskQueue = true;
				// GRIFFINS_GATE_SYMBOL_KNIGHT supplies the value 10 here. That matches the "10"
				// RenderCreditAndBetInformation shows during the intro and the retrigger amount
				// below.
				pFreeSpins.iFreeSpinCount = GRIFFINS_GATE_SYMBOL_KNIGHT;
				pFreeSpins.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
				pFreeSpins.line.AddWinningSymbol(GRIFFINS_GATE_SYMBOL_GRIFFIN);
				pFreeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pFreeSpins.bNeedsToShowPaylineInfo = true;
				for (iReel = 0; iReel < 5; iReel++)
				{
					for (iPosition = 1; iPosition < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; iPosition++)
					{
						if (GetSymbolImageIndex(iReel, iPosition) == GRIFFINS_GATE_SYMBOL_GRIFFIN)
						{
							pFreeSpins.line.AddSymbolOfInterest(iReel, iPosition);
						}
					}
				}
				AddBonusToQueue(pFreeSpins, pQueue);
			}
			else
			{
				// With a base griffin count below 3, three or more free-spin griffins add 10 spins
				// to the running free spins without queuing anything.
				if (GetTotalNumberOfSymbolsOnReels(GRIFFINS_GATE_SYMBOL_FS_GRIFFIN) >= 3)
				{
					RetriggerFreeSpins(10);
				}
			}
		}
		
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}
		
		public override void InitReelProbs()
		{
			mathModel.InitReelProbs(slotReels);
		}
		
		public override void InitFreeSpinReelProbs()
		{
			mathModel.InitFreeSpinReelProbs(slotReels);
		}
		
		/// <summary>
		/// Maps the base class's held-symbol kinds to this game's symbols: wild → logo (0), clump →
		/// gate (7), and their free-spin copies → 13 and 20. Any other kind returns 0.
		/// </summary>
		protected override int GetHeldSymbolValue(TORVOVANFiveByFourHhsrSlotGame.HeldSymbols heldSymbolToLookup)
		{
			int heldSymbolValue = 0;
			switch(heldSymbolToLookup)
			{
				case HeldSymbols.WILD:
					heldSymbolValue = 0;
					break;
				case HeldSymbols.CLUMP:
					heldSymbolValue = 7;
					break;
				case HeldSymbols.WILD_FS:
					heldSymbolValue = 13;
					break;
				case HeldSymbols.CLUMP_FS:
					heldSymbolValue = GRIFFINS_GATE_SYMBOL_FS_GATE;
					break;
				default:
					break;
			}
			return heldSymbolValue;
		}
		
		/// <summary>
		/// Returns the same gate symbols as GetOnReelsSpecialSymbol.
		/// </summary>
		protected override int GetClumpSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return GRIFFINS_GATE_SYMBOL_FS_GATE;
			}
			return GRIFFINS_GATE_SYMBOL_GATE;
		}
		
		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return GRIFFINS_GATE_SYMBOL_FS_LOGO;
			}
			return GRIFFINS_GATE_SYMBOL_LOGO;
		}
		
		/// <summary>
		/// -1 matches no symbol in 0–25, so scatter counting finds nothing unless the base lookup
		/// treats -1 specially.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}
		
		/// <summary>
		/// The gate of the current mode, which is also the clump symbol.
		/// AddPrePayBonusRoundsToQueue and InitBonus use it to find mystery cells.
		/// </summary>
		public override int GetOnReelsSpecialSymbol()
		{
			if (m_bDoingFreeSpins == true)
			{
				return GRIFFINS_GATE_SYMBOL_FS_GATE;
			}
			return GRIFFINS_GATE_SYMBOL_GATE;
		}
		
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return m_pSampleFreeSpinMusic;
		}
		
		public override int GetFreeSpinSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return GRIFFINS_GATE_SYMBOL_FS_GRIFFIN;
			}
			return GRIFFINS_GATE_SYMBOL_GRIFFIN;
		}
		
		public override int GetFirstSymbol()
		{
			if (m_bDoingFreeSpins == true)
			{
				return GRIFFINS_GATE_SYMBOL_FS_LOGO;
			}
			return GRIFFINS_GATE_SYMBOL_LOGO;
		}
		
		public override int GetLastSymbol()
		{
			if (m_bDoingFreeSpins == true)
			{
				return GRIFFINS_GATE_SYMBOL_FS_GRIFFIN;
			}
			return GRIFFINS_GATE_SYMBOL_GRIFFIN;
		}
		
		/// <summary>
		/// Returns 13, the value of GRIFFINS_GATE_SYMBOL_FS_LOGO, which equals the number of base
		/// symbols.
		/// </summary>
		public override int GetSymbolCount()
		{
			return GRIFFINS_GATE_SYMBOL_FS_LOGO;
		}
		
		public override PhantomSample GetWinningWildSoundFilename()
		{
			if (m_bDoingFreeSpins == false)
			{
				return null;
			}
			return null;
		}
		
		/// <summary>
		/// The wild, the gate and the griffin of the current mode count as special. InitBonus
		/// rejects these when picking the symbol a mystery cell turns into.
		/// </summary>
		private bool IsSpecialSymbol(int symbol)
		{
			bool bIsSpecial = false;
			if (symbol == GetWildSymbol() || symbol == GetOnReelsSpecialSymbol() || symbol == GetFreeSpinSymbol())
			{
				bIsSpecial = true;
			}
			return bIsSpecial;
		}
		
		/// <summary>
		/// First tile of the mystery panel animation for each reveal set. Set 2 uses a higher range
		/// in free spins, and any set other than 0–2 returns 0.
		/// </summary>
		private int GetFirstRevealTile(int @set)
		{
			int _value = 0;
			switch (@set)
			{
				case 0:
					_value = GRIFFINS_GATE_SYMBOL_FS_SHIELD;
					break;
				case 1:
					_value = GRIFFINS_GATE_SYMBOL_FS_CUP;
					break;
				case 2:
					if (m_bDoingFreeSpins)
					{
						_value = 337;
					}
					else
					{
						_value = GRIFFINS_GATE_SYMBOL_FS_SHIELD;
						break;
					}
					break;
			}
			return _value;
		}
		
		/// <summary>
		/// Last tile matching GetFirstRevealTile. For set 0 the panel plays 36 − 25 = 11 tiles,
		/// which is 687.5 ms at 62.5 ms per tile.
		/// </summary>
		private int GetLastRevealTile(int @set)
		{
			int _value = 0;
			switch (@set)
			{
				case 0:
					_value = 36;
					break;
				case 1:
					_value = 27;
					break;
				case 2:
					if (m_bDoingFreeSpins)
					{
						_value = 349;
					}
					else
					{
						_value = 36;
						break;
					}
					break;
			}
			return _value;
		}
		
		/// <summary>
		/// Prepares the current bonus: a mystery reveal (id 4), the free-spin intro (id 2) or the
		/// HHSR respin (id 1). The per-cell reveal sprites are rebuilt on the map of the current
		/// mode first, so the chosen symbol's tile numbers resolve against the right sheet.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					if (m_bDoingFreeSpins)
					{
						symbolSpecificRevealAnimations[i, j] = new PhantomSprite(m_pFSSymbolAnimationsTilemap);
					}
					else
					{
						symbolSpecificRevealAnimations[i, j] = new PhantomSprite(m_pSymbolAnimationsTilemap);
					}
					symbolSpecificRevealAnimations[i, j].SetFadeLevel(0);
					symbolSpecificRevealAnimations[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
				}
			}
			// Every mystery cell becomes the same random symbol. The reel data is changed at once,
			// while the animations only show the change.
			if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
			{
				float fTimer;
				int newSymbol = GetWildSymbol();
				// The loop starts at the wild, so it always draws at least once. Random.Range with
				// ints excludes its maximum, so base mode draws 0–8 and free spins draw 13–21.
				// Rejecting the wild and the gate leaves 1–6 or 8 in base mode and their +13
				// copies in free spins.
				while (IsSpecialSymbol(newSymbol))
				{
					if (m_bDoingFreeSpins)
					{
						newSymbol = UnityEngine.Random.Range(GRIFFINS_GATE_SYMBOL_FS_LOGO, GRIFFINS_GATE_SYMBOL_FS_GRIFFIN);
					}
					else
					{
						newSymbol = UnityEngine.Random.Range(GRIFFINS_GATE_SYMBOL_LOGO, GRIFFINS_GATE_SYMBOL_GRIFFIN);
					}
				}
				// The set read here must match the one UpdateBonus reads, since UpdateBonus polls
				// the sprite in that plane.
				int set = GetCurrentSymbolSet();
				int firstTile = GetFirstRevealTile(set);
				int lastTile = GetLastRevealTile(set);
				int symMidStart = MidStartTile(newSymbol);
				int symMidEnd = MidEndTile(newSymbol);
				int symStart = StartTile(newSymbol);
				int symEnd = EndTile(newSymbol);
				fTimer = PhantomUtil.PhantomGetTimeMS();
				// Each cell is timed at 62.5 ms per tile, which is 1000/16 to match the rate of 16
				// passed to QueueTileMapAnimation. For set 0 and the chest: the panel runs 11
				// tiles (687.5 ms), then the chest plays tiles 25–38 (812.5 ms). Its second leg,
				// 41–43, starts at 1500 ms and the chest hides at 1625 ms.
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						if (slotReels[i].GetReelSymbol(j + 1) == GetOnReelsSpecialSymbol())
						{
							if (!bInstaSpinsEnabled)
							{
								// Insta-spins skip every animation for the cell but still convert
								// its symbol below.
								m_pRevealMysteryAnimSprite[set, i, j].SetCurrentTile(firstTile);
								m_pRevealMysteryAnimSprite[set, i, j].SetFadeLevel(1.0f);
								m_pRevealMysteryAnimSprite[set, i, j].QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), firstTile, lastTile, 16);
								// The panel fades out over one tile as the symbol animation
								// starts.
								m_pRevealMysteryAnimSprite[set, i, j].QueueFade(fTimer + (lastTile - firstTile) * 62.5f, 1.0f, 0.0f, 62.5f);
								// This dummy keeps the panel sprite busy for the panel plus the
								// symbol's whole Start-to-End range. For set 0 and the chest that
								// is (11 + 18) × 62.5 = 1812.5 ms, and UpdateBonus waits on it.
								m_pRevealMysteryAnimSprite[set, i, j].QueueDummyAction(fTimer, (lastTile - firstTile) * 62.5f + (symEnd - symStart) * 62.5f);
								// The symbol animation plays in two legs, StartTile → MidEndTile
								// then MidStartTile → EndTile. For symbols where MidEnd and
								// MidStart differ, the frames between them are skipped.
								symbolSpecificRevealAnimations[i, j].QueueTileMapAnimation(fTimer + (lastTile - firstTile) * 62.5f, symStart, symMidEnd, 16);
								symbolSpecificRevealAnimations[i, j].QueueTileMapAnimation(fTimer + (lastTile - firstTile) * 62.5f + (symMidEnd - symStart) * 62.5f, symMidStart, symEnd, 16);
								symbolSpecificRevealAnimations[i, j].SetFadeLevel(1);
								symbolSpecificRevealAnimations[i, j].QueueFade(fTimer + (lastTile - firstTile) * 62.5f + (symMidEnd - symStart) * 62.5f + (symEnd - symMidStart) * 62.5f, 0.0f, 0.0f);
							}
							// The new symbol is written even with insta-spins, so payouts evaluate
							// the converted reels.
							slotReels[i].SetSymbolType(j + 1, newSymbol);
							// The row is stored 0-based to index the sprite arrays directly.
							lastMysteryPosition.reel = i;
							lastMysteryPosition.row = j;
						}
					}
				}
				gateSample.Play();
			}
			else
			{
				// Free-spin intro. With insta-spins it switches straight to free-spin reels and
				// resumes payout handling.
				if (GetCurrentBonusID() == 2)
				{
					if (bInstaSpinsEnabled)
					{
						SetSavedReels();
						InitFreeSpinReelProbs();
						m_bDoingFreeSpins = true;
						CheckPayoutStatus();
					}
					else
					{
						// The door effect plays with its sound 2 s in. At 3 s the start button
						// grows from scale 0 to 1 over 500 ms and starts animating. Its intro loop
						// begins at 4.5 s, and HandleBonusInput accepts a tap only once that loop
						// is playing.
						SetFreeSpinWinOffset();
						freeSpinTransitionSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
						freeSpinTransitionSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 2000, transitionSample);
						m_pDummySprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000);
						m_pStartButtonSprite.SetScale(0.0f);
						m_pStartButtonSprite.SetFadeLevel(1.0f);
						m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS() + 3000, 0.0f, 1.0f, 500);
						m_pStartButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS() + 3000);
						m_pStartButtonSprite.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 3000 + 1000 + 500, freeSpinIntroSample, true);
						m_pCreditsAwardedSprite.SetScale(1.0f);
						m_pTransitionBlueOverlaySprite.SetFadeLevel(0.0f);
						m_pCreditsWonTextSprite.SetFadeLevel(0.0f);
						freeSpinAwardSprite.SetFadeLevel(0.0f);
					}
				}
			}
			// This is not chained to the checks above, so the HHSR respin setup runs after the
			// shared sprite rebuild.
			if (GetCurrentBonusID() == 1)
			{
				InitHhsrBonus();
			}
		}
		
		/// <summary>
		/// Each of bonus ids 1, 2 and 4 redraws the reels under the bonus; only the intro adds the
		/// door transition on top.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
			{
				RenderReelStuff();
			}
			if (GetCurrentBonusID() == 2)
			{
				RenderReelStuff();
				m_pDoorTransitionsprite.Update();
				m_pDoorTransitionsprite.Draw();
			}
			if (GetCurrentBonusID() == 1)
			{
				RenderReelStuff();
			}
		}
		
		/// <summary>
		/// Finishes each bonus when its animation completes.
		/// </summary>
		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == GAME_BONUS_MYSTERY_SYMBOL_REVEAL)
			{
				int set = GetCurrentSymbolSet();
				// With insta-spins the reveal sprites got no actions, so this check passes on the
				// first update.
				if (m_pRevealMysteryAnimSprite[set, lastMysteryPosition.reel, lastMysteryPosition.row].ActionsComplete())
				{
					// With insta-spins after an HHSR trigger, the wins on the converted reels are
					// computed, summed and cleared here. The total is broadcast as a bonus-ended
					// event with id 99.
					if (bHHSRHasBeenTriggered && bInstaSpinsEnabled)
					{
						ClearWinningLines();
						DoPaylinePayouts();
						SetScatterPayout();
						m_i64BonusWinAmount = GetTotalWinAmount();
						ClearWinningLines();
						SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(m_i64BonusWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, 99));
					}
					CheckPayoutStatus();
				}
			}
			else
			{
				// The intro ends only after the tapped button has shrunk to 0. Before the grow-in
				// the scale is also 0, but its queued actions keep ActionsComplete false until
				// then.
				if (GetCurrentBonusID() == 2)
				{
					if (m_pStartButtonSprite.ActionsComplete() && m_pStartButtonSprite.GetScale() == 0.0f)
					{
						CheckPayoutStatus();
					}
					// After the 3 s dummy, reels switch to free-spin probabilities once and the
					// award overlay appears. Setting m_bDoingFreeSpins stops this block from
					// repeating.
					if (m_bDoingFreeSpins == false && m_pDummySprite.ActionsComplete() == true)
					{
						SetSavedReels();
						InitFreeSpinReelProbs();
						m_pTransitionBlueOverlaySprite.SetFadeLevel(0.6f);
						freeSpinAwardSprite.SetFadeLevel(1.0f);
						m_bDoingFreeSpins = true;
					}
				}
				else if (GetCurrentBonusID() == 1)
				{
					UpdateHhsrBonus();
				}
			}
		}
		
		/// <summary>
		/// Draws one of the four help pages by m_iCurrentPaychartIndex; any other index draws no
		/// page. It then draws the button panel 0.1 lower than its stored rect.
		/// </summary>
		public override void RenderPaycharts()
		{
			if (m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f), null);
			}
			else
			{
				if (m_iCurrentPaychartIndex == 1)
				{
					payglass2Drawable.Draw(new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f), null);
				}
				else
				{
					if (m_iCurrentPaychartIndex == 2)
					{
						payglass3Drawable.Draw(new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f), null);
					}
					else
					{
						if (m_iCurrentPaychartIndex == 3)
						{
							payglass4Drawable.Draw(new PhantomRect(0.0f, 0.0f, 0.9375f, 0.5859375f), null);
						}
					}
				}
			}
			// The hover tests run in prev, return, next order, so only the first rect containing
			// the pointer is highlighted.
			paychartButtonPanelDrawable.Draw(new PhantomRect(paychartButtonPanelDrawRect.x, paychartButtonPanelDrawRect.y + 0.1f, paychartButtonPanelDrawRect.w, paychartButtonPanelDrawRect.h), paychartButtonPanelUVRect, null);
			PhantomPoint currentPoint = PhantomUtil.GetCurrentMouseCoord();
			if (paychartPrevButtonMORect.Contains(currentPoint))
			{
				paychartButtonPanelDrawable.Draw(new PhantomRect(paychartPrevButtonMODrawRect.x, paychartPrevButtonMODrawRect.y, paychartPrevButtonMODrawRect.w, paychartPrevButtonMODrawRect.h), paychartPrevButtonMOUVRect, null);
			}
			else
			{
				if (paychartReturnButtonMORect.Contains(currentPoint))
				{
					paychartButtonPanelDrawable.Draw(new PhantomRect(paychartReturnButtonMODrawRect.x, paychartReturnButtonMODrawRect.y, paychartReturnButtonMODrawRect.w, paychartReturnButtonMODrawRect.h), paychartReturnButtonMOUVRect, null);
				}
				else
				{
					if (paychartNextButtonMORect.Contains(currentPoint))
					{
						paychartButtonPanelDrawable.Draw(new PhantomRect(paychartNextButtonMODrawRect.x, paychartNextButtonMODrawRect.y, paychartNextButtonMODrawRect.w, paychartNextButtonMODrawRect.h), paychartNextButtonMOUVRect, null);
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the credit, bet, win and spins-left meters. Anchors move left when free spins and
		/// hot-hot mode are both on.
		/// </summary>
		public override void RenderCreditAndBetInformation()
		{
			if (m_bDoingFreeSpins && bHotHotModeActive)
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.415625f, 0.80833334f));
			}
			else if (m_bDoingFreeSpins)
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80833334f));
			}
			else
			{
				creditsText.SetAnchorPosition(new PhantomPoint(0.4375f, 0.80777776f));
			}
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			creditsText.Draw(null);
			if (m_bDoingFreeSpins && bHotHotModeActive)
			{
				betText.SetAnchorPosition(new PhantomPoint(0.5570313f, 0.80833334f));
			}
			else if (m_bDoingFreeSpins)
			{
				betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80833334f));
			}
			else
			{
				betText.SetAnchorPosition(new PhantomPoint(0.57421875f, 0.80777776f));
			}
			// The displayed bet uses the same formula OkToFireRepeatBet charges: half the lines
			// times the bet, plus 15 × bet in hot-hot mode.
			RenderTransform bTransform = new RenderTransform();
			bTransform.xScale = 0.8f;
			if (bHotHotModeActive)
			{
				betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)) + (m_iBetPerLine * 15), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}
			else
			{
				betText.SetText(PhantomSlotUtil.GetCreditsString((m_iBetPerLine * (m_iPaylinesBetCount / 2)), m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
			}
			betText.Draw(bTransform);
			// Advances the win animation at most one frame every 33.3 ms. It wraps after frame 33,
			// so a loop has 34 frames, and the first wrap clears bWinAnimFirstLoop.
			if (bShowingWinAnimation)
			{
				if (PhantomUtil.PhantomGetTimeMS() - lastWinAnimUpdateTime > 33.3f)
				{
					currentWinAnimFrame = currentWinAnimFrame + 1;
					if (currentWinAnimFrame > 33)
					{
						currentWinAnimFrame = 0;
						bWinAnimFirstLoop = false;
					}
					lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
				}
			}
			// The meter shows the running free-spin win during free spins and the last win
			// otherwise. When a free-spin win offset exists it is added in, or shown alone outside
			// free spins.
			string szString;
			if (!bHasFreeSpinWinOffset)
			{
				if (!m_bDoingFreeSpins)
				{
					szString = PhantomSlotUtil.GetCreditsString(m_iWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					szString = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
			}
			else
			{
				if (!m_bDoingFreeSpins)
				{
					szString = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
				else
				{
					szString = PhantomSlotUtil.GetCreditsString(iFreeSpinWinOffset + m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
				}
			}
			// Font size follows string length: up to 4 characters large, up to 6 medium, longer
			// small. For example "1,250" has 5 characters and uses the medium font.
			if (szString.Length <= 4)
			{
				winText.SetFont(winMeterLargeFont);
			}
			else if (szString.Length <= 6)
			{
				winText.SetFont(winMeterMediumFont);
			}
			else
			{
				winText.SetFont(winMeterSmallFont);
			}
			// While a free-spin payout is pending, the free-spin meter fonts replace the normal
			// ones. Otherwise only strings longer than 6 characters switch, to the small free-spin
			// font.
			if (m_bDoingFreeSpins)
			{
				if (m_i64CreditsToPayout > 0)
				{
					if (szString.Length <= 4)
					{
						winText.SetFont(winFSMeterLargeFont);
					}
					else if (szString.Length <= 6)
					{
						winText.SetFont(winFSMeterMediumFont);
					}
					else
					{
						winText.SetFont(winFSMeterSmallFont);
					}
				}
				else
				{
					if (szString.Length > 6)
					{
						winText.SetFont(winFSMeterSmallFont);
					}
				}
			}
			winText.SetAnchorPosition(new PhantomPoint(0.71054685f, 0.7857778f));
			winText.SetText(szString);
			winText.Draw(null);
			// During the intro (bonus 2) the count is not yet loaded, so the fixed "10" matches
			// the free-spin bonus's count.
			if (m_bDoingFreeSpins)
			{
				if (GetCurrentBonusID() == 2)
				{
					m_pFreeSpinsRemainTextSprite.SetText("10");
				}
				else
				{
					m_pFreeSpinsRemainTextSprite.SetText(m_iNumberOfFreeSpins.ToString());
				}
				if (!bHotHotModeActive)
				{
					m_pFreeSpinsRemainTextSprite.SetMidPosition(0.296f, 0.793f);
				}
				else
				{
					m_pFreeSpinsRemainTextSprite.SetMidPosition(0.275f, 0.795f);
				}
				m_pFreeSpinsRemainTextSprite.Update();
				m_pFreeSpinsRemainTextSprite.Draw();
			}
		}
		
		/// <summary>
		/// Draws all six positions of each reel, including the rows just outside the window that
		/// show during spins. Each draw uses the reel's fade alpha. Animating visible symbols go
		/// through RenderSymbolAnimation; everything else is drawn as a still, clipped to the reel
		/// window.
		/// </summary>
		public override void RenderSymbolsLayer()
		{
			int iReelsIndex = 0;
			int iPosIndex = 0;
			float fSymbolDrawPosX = 0.0f;
			float fSymbolDrawPosY = 0.0f;
			RenderTransform opaqueTransform = new RenderTransform();
			for (iReelsIndex = 0; iReelsIndex < 5; iReelsIndex++)
			{
				// Positions 0 and 5 lie outside the visible rows 1–4 and only appear while the
				// reel scrolls.
				for (iPosIndex = 0; iPosIndex < 6; iPosIndex++)
				{
					if (slotReels[iReelsIndex].iFadeState == ReelFadeStates.INVISIBLE || slotReels[iReelsIndex].slotSymbolAnimStates[iPosIndex] == SymbolAnimStates.INVISIBLE)
					{
						continue;
					}
					// The fade alpha is elapsed time over fade length. For example, 150 ms into a
					// 300 ms fade-in gives 0.5, and a fade-out at that point gives 0.5 as well.
					if (slotReels[iReelsIndex].iFadeState == ReelFadeStates.FADE_IN)
					{
						opaqueTransform.color.a = ((float)PhantomUtil.PhantomGetTimeMS() - slotReels[iReelsIndex].fFadeTimer) / slotReels[iReelsIndex].fFadeLength;
					}
					else if (slotReels[iReelsIndex].iFadeState == ReelFadeStates.FADE_OUT)
					{
						opaqueTransform.color.a = 1.0f - ((float)PhantomUtil.PhantomGetTimeMS() - slotReels[iReelsIndex].fFadeTimer) / slotReels[iReelsIndex].fFadeLength;
					}
					else
					{
						opaqueTransform.color.a = 1.0f;
					}
					// Time past the fade end would push alpha outside 0–1, so it is clamped.
					if (opaqueTransform.color.a > 1.0f)
					{
						opaqueTransform.color.a = 1.0f;
					}
					else
					{
						if (opaqueTransform.color.a < 0.0f)
						{
							opaqueTransform.color.a = 0.0f;
						}
					}
					PhantomPoint pDrawPos = SlotUtilityFunctions.GetSymbolMidPosition(iReelsIndex, iPosIndex, m_eSlotType);
					fSymbolDrawPosX = pDrawPos.x;
					fSymbolDrawPosY = pDrawPos.y + slotReels[iReelsIndex].fCurrentYOffset;
					// Only visible rows may animate here. Symbols that animate on the second layer
					// are left for that layer to draw.
					if (slotReels[iReelsIndex].slotSymbolAnimStates[iPosIndex] == SymbolAnimStates.ANIMATING && iPosIndex >= 1 && iPosIndex <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
					{
						if (!SymbolAnimatesOnSecondLayer(slotReels[iReelsIndex].slotSymbolTypes[iPosIndex]))
						{
							RenderSymbolAnimation(slotReels[iReelsIndex].slotSymbolTypes[iPosIndex], iReelsIndex, iPosIndex);
						}
					}
					else
					{
						DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
						// In base-game hot-hot mode, after the mode's transition has finished, the
						// wild keeps its normal draw. Every other base symbol is drawn as one
						// fixed tile of the base animation map, and symbols outside 0–12 draw
						// nothing.
						if (!m_bDoingFreeSpins && bHotHotModeActive && hotHotModeTransitionSprite.ActionsComplete())
						{
							switch (slotReels[iReelsIndex].GetReelSymbol(iPosIndex))
							{
								case 0:
									animatingSymbols[slotReels[iReelsIndex].slotSymbolTypes[iPosIndex]].DrawMid(new PhantomPoint(fSymbolDrawPosX, fSymbolDrawPosY), false, opaqueTransform);
									break;
								case 1:
									m_pSymbolAnimationsTilemap.DrawMid(206, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 2:
									m_pSymbolAnimationsTilemap.DrawMid(207, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 3:
									m_pSymbolAnimationsTilemap.DrawMid(208, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 4:
									m_pSymbolAnimationsTilemap.DrawMid(209, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 5:
									m_pSymbolAnimationsTilemap.DrawMid(210, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 6:
									m_pSymbolAnimationsTilemap.DrawMid(211, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 7:
									m_pSymbolAnimationsTilemap.DrawMid(137, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 8:
									m_pSymbolAnimationsTilemap.DrawMid(212, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 9:
									m_pSymbolAnimationsTilemap.DrawMid(169, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 10:
									m_pSymbolAnimationsTilemap.DrawMid(213, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 11:
									m_pSymbolAnimationsTilemap.DrawMid(214, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								case 12:
									m_pSymbolAnimationsTilemap.DrawMid(215, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
									break;
								default:
									break;
							}
						}
						else
						{
							// The same applies in free spins with hot-hot mode: free-spin symbols
							// 14–25 use fixed tiles of the free-spin map, and numbers outside
							// 13–25 draw nothing.
							if (m_bDoingFreeSpins && bHotHotModeActive && hotHotModeTransitionSprite.ActionsComplete())
							{
								switch (slotReels[iReelsIndex].GetReelSymbol(iPosIndex))
								{
									case 13:
										animatingSymbols[slotReels[iReelsIndex].slotSymbolTypes[iPosIndex]].DrawMid(new PhantomPoint(fSymbolDrawPosX, fSymbolDrawPosY), false, opaqueTransform);
										break;
									case 14:
										m_pFSSymbolAnimationsTilemap.DrawMid(GRIFFINS_GATE_SYMBOL_PENDANT, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 15:
										m_pFSSymbolAnimationsTilemap.DrawMid(GRIFFINS_GATE_SYMBOL_FS_KNIGHT, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 16:
										m_pFSSymbolAnimationsTilemap.DrawMid(35, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 17:
										m_pFSSymbolAnimationsTilemap.DrawMid(47, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 18:
										m_pFSSymbolAnimationsTilemap.DrawMid(59, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 19:
										m_pFSSymbolAnimationsTilemap.DrawMid(71, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 20:
										m_pFSSymbolAnimationsTilemap.DrawMid(72, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 21:
										m_pFSSymbolAnimationsTilemap.DrawMid(95, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 22:
										m_pFSSymbolAnimationsTilemap.DrawMid(96, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 23:
										m_pFSSymbolAnimationsTilemap.DrawMid(143, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 24:
										m_pFSSymbolAnimationsTilemap.DrawMid(202, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									case 25:
										m_pFSSymbolAnimationsTilemap.DrawMid(214, fSymbolDrawPosX, fSymbolDrawPosY, opaqueTransform);
										break;
									default:
										break;
								}
							}
							else
							{
								// The normal path lets each symbol's animating tile map draw its
								// own still frame.
								animatingSymbols[slotReels[iReelsIndex].slotSymbolTypes[iPosIndex]].DrawMid(new PhantomPoint(fSymbolDrawPosX, fSymbolDrawPosY), false, opaqueTransform);
							}
						}
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		
		/// <summary>
		/// Updates and draws all 20 per-cell symbol sprites and all 60 mystery panel sprites every
		/// frame. Hidden ones have fade 0, and the panels are drawn over the symbol animations.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					symbolSpecificRevealAnimations[i, j].Update();
					symbolSpecificRevealAnimations[i, j].Draw();
				}
			}
			for (int iGames = 0; iGames < 3; iGames++)
			{
				for (int i = 0; i < 5; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						m_pRevealMysteryAnimSprite[iGames, i, j].Update();
						m_pRevealMysteryAnimSprite[iGames, i, j].Draw();
					}
				}
			}
		}
		
		/// <summary>
		/// Draw order sets layering. The five-of-a-kind pieces come first, then the tally panel and
		/// free-spin award, the tally text and the start button. The white flash and the transition
		/// particles are drawn last, on top of everything.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			m_pFiveKindNumberSprite.Update();
			m_pFiveKindNumberSprite.Draw();
			fiveOfAKindSprite[0].Draw();
			fiveOfAKindSprite[1].Draw();
			m_pCreditsAwardedSprite.Update();
			m_pCreditsAwardedSprite.Draw();
			freeSpinAwardSprite.Update();
			freeSpinAwardSprite.Draw();
			m_pCreditsWonTextSprite.Update();
			m_pCreditsWonTextSprite.Draw();
			m_pStartButtonSprite.Update();
			m_pStartButtonSprite.Draw();
			// Exact comparison: this runs only while the tally panel is fully opaque, not during
			// its fade or shrink.
			if (m_pCreditsAwardedSprite.GetFadeLevel() == 1.0f)
			{
				PhantomText wonTextLabel = new PhantomText(winMeterMediumFont);
				wonTextLabel.SetMiddleAligned();
				wonTextLabel.SetCenterAligned();
				wonTextLabel.SetAnchorPosition(0.67f, 0.50f);
				wonTextLabel.Draw(null);
			}
			m_pWhiteTransitionFlashSprite.Update();
			m_pWhiteTransitionFlashSprite.Draw();
			freeSpinTransitionSprite.Update();
			freeSpinTransitionSprite.Draw();
		}
		
		/// <summary>
		/// During payout states, moves on to the next winning line once nothing blocks and the
		/// cycle time has passed. A non-looping symbol animation that is still playing blocks it.
		/// So does the winning-wild sample for up to 4 s after the last change.
		/// </summary>
		public override void UpdatePaylineLayer()
		{
			if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
			{
				// With no winning lines, all lines count as shown at once.
				if (currentWinningLines.Size() < 1)
				{
					m_bShownAllWinningPaylines = true;
					return;
				}
				bool bSomethingAnimating = false;
				for (int i = 0; i < m_iNumberOfReels; i++)
				{
					for (int j = 0; j < 6; j++)
					{
						// The break leaves only the row loop; the flag is already set, so further
						// reels cannot clear it.
						if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING && !animatingSymbols[GetSymbolImageIndex(i, j)].Loops() && animatingSymbols[GetSymbolImageIndex(i, j)].IsAnimating())
						{
							bSomethingAnimating = true;
							break;
						}
					}
				}
				if (m_pSampleWinningWild.IsPlaying(0) && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer < 4000)
				{
					bSomethingAnimating = true;
				}
				if (!bSomethingAnimating && PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate)
				{
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
				}
			}
		}
		
		/// <summary>
		/// Starts free spins from the intro. A click counts only during bonus 2, while the intro
		/// loop plays and after the button has fully grown to scale 1. It fades the loop and
		/// shrinks the button to 0 over 500 ms, which UpdateBonus waits for to end the intro.
		/// </summary>
		public override void HandleBonusInput()
		{
			if (GetCurrentBonusID() == 2 && freeSpinIntroSample.IsPlaying() && UnityEngine.Input.GetMouseButtonUp(0) && m_pStartButtonSprite.GetScale() == 1.0f)
			{
				buttonSample.Play();
				m_pStartButtonSprite.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 500, freeSpinIntroSample);
				m_pStartButtonSprite.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 500);
				m_pStartButtonSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 1000, 1.0f, 0.0f, 250);
				m_pStartButtonSprite.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
				m_pTransitionBlueOverlaySprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250);
				freeSpinAwardSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 250);
				StartFreeSpinMusic();
			}
		}
		
		/// <summary>
		/// Plays the rising bonus-trigger sounds as bonus symbols land. Reel 0 with a count of 0
		/// plays sample 0 and starts anticipation on reel 1. Reel 1 stays silent while the count is
		/// below 2 and reel 2 while it is below 3. Once the count reaches 3, the third sample
		/// repeats.
		/// </summary>
		public override void PlaySymbolLandingSound(int reel, int row)
		{
			bool shouldPlaySound = true;
			// Any bonus symbol on the reel raises the count, even when the sound was suppressed.
			if (GetNumberOfSymbolsOnReel(reel, GetBonusSymbol()) > 0)
			{
				if (reel == 1 && iBonusTrigToPlay < 2)
				{
					shouldPlaySound = false;
				}
				if (reel == 2 && iBonusTrigToPlay < 3)
				{
					shouldPlaySound = false;
				}
				if (iBonusTrigToPlay < 3 && shouldPlaySound)
				{
					bonusTrigSample[iBonusTrigToPlay].Play();
					DoReelAnticipation(reel + 1);
				}
				else
				{
					if (shouldPlaySound)
					{
						bonusTrigSample[2].Play();
					}
				}
				iBonusTrigToPlay++;
			}
		}
		
		/// <summary>
		/// Highlights the reel that may complete a trigger and starts the anticipation sound and
		/// cymbal fade-in. The highlight sits at row 2's midpoint plus half a symbol height, which
		/// is the boundary between rows 2 and 3 and the middle of the 4-row reel.
		/// </summary>
		public override void DoReelAnticipation(int reel)
		{
			m_pAnticipationSound.Stop();
			if (!bDoingHotHotRespin && !m_bDoingSkillStop)
			{
				m_pAnticipationSound.Play();
			}
			bDoingAnticipation = true;
			anticipationReel = reel;
			if (storyboardOn)
			{
				spinMusic.SetFadeOut(100);
			}
			// The highlight is skipped during a skill stop unless a hot-hot respin is running; the
			// anticipation sound is skipped in either case.
			if (!m_bDoingSkillStop || bDoingHotHotRespin)
			{
				m_pReelAnticipationSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).x, SlotUtilityFunctions.GetSymbolMidPosition(reel, 2, m_eSlotType).y + (SlotUtilityFunctions.GetSymbolHeight(m_eSlotType) / 2));
				m_pReelAnticipationSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, 150);
				m_pReelAnticipationSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
			}
			m_pSampleCymroll.SetFadeIn(250);
		}
		
		/// <summary>
		/// Cuts anticipation short once a reel lands without enough free-spin symbols.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			base.HandleReelLandedEvent(reel, row);
			// After reel 1 there must be at least 2 free-spin symbols, and after reel 2 at least
			// 3. Otherwise a playing anticipation loop is stopped and its end sound plays.
			if (reel == 1 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) < 2 && m_pAnticipationSound.IsPlaying())
			{
				m_pAnticipationSound.Stop();
				m_pAnticipationSoundEnd.Play();
			}
			if (reel == 2 && GetTotalNumberOfSymbolsOnReels(GetFreeSpinSymbol()) < 3 && m_pAnticipationSound.IsPlaying())
			{
				m_pAnticipationSound.Stop();
				m_pAnticipationSoundEnd.Play();
			}
		}
		
		/// <summary>
		/// Binds every sprite built in InitPhantomSprites back to its texture, tile map or font,
		/// using the same plane rule for held symbols.
		/// </summary>
		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// Reveal sprites are bound to the base map here even during free spins.
					// InitBonus rebuilds them on the free-spin map when a reveal starts.
					symbolSpecificRevealAnimations[i, j].SetPhantomTileMap(m_pSymbolAnimationsTilemap);
				}
			}
			m_pDoorTransitionsprite.SetPhantomTileMap(m_pDoorTransition);
			m_pCreditsAwardedSprite.SetPhantomTexture(m_pCreditsAwardedTexture);
			freeSpinAwardSprite.SetPhantomTexture(freeSpinAwardtext);
			m_pCreditsWonTextSprite.SetFont(winFSMeterLargeFont);
			m_pFreeSpinsRemainTextSprite.SetFont(winMeterLargeFont);
			m_pStartButtonSprite.SetAnimatingTileMap(m_pBonusStartButtonAnimTilemap);
			m_pWhiteTransitionFlashSprite.SetPhantomTexture(m_pWhiteTransitionFlashTexture);
			for (int i = 0; i < m_pHeldSymbolSprite.GetLength(0); i++)
			{
				for (int j = 0; j < 5; j++)
				{
					for (int k = 0; k < 4; k++)
					{
						if (i == 0)
						{
							m_pHeldSymbolSprite[i, j, k].SetPhantomTileMap(m_pFSSymbolAnimationsTilemap);
						}
						else
						{
							m_pHeldSymbolSprite[i, j, k].SetPhantomTileMap(m_pSymbolAnimationsTilemap);
						}
					}
				}
			}
			m_pRevealSprite.SetPhantomTileMap(m_pSymbolAnimationsTilemap);
			for (int l = 0; l < 3; l++)
			{
				for (int j = 0; j < 5; j++)
				{
					for (int k = 0; k < 4; k++)
					{
						m_pRevealMysteryAnimSprite[l, j, k].SetPhantomTileMap(m_pRevealMysteryAnimationsTilemap[l]);
					}
				}
			}
		}
		
		/// <summary>
		/// Binds each animating symbol to its static map, base or free-spin by symbol range. Logo,
		/// axe and shield also get the base animation map as their second map.
		/// </summary>
		public override void InitAnimatingTileMapsOnFocus()
		{
			base.InitAnimatingTileMapsOnFocus();
			animatingSymbols[GRIFFINS_GATE_SYMBOL_LOGO].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_AXE].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_CHEST].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_CUP].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_DAGGER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_EGG].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FEATHER].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GATE].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GIRL].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_GRIFFIN].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_KNIGHT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_PENDANT].SetPhantomTileMap(m_pStaticSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_SHIELD].SetPhantomTileMap(m_pStaticSymbolTilemap, m_pSymbolAnimationsTilemap);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_LOGO].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_AXE].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_CHEST].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_CUP].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_DAGGER].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_EGG].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_FEATHER].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GATE].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GIRL].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_GRIFFIN].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_KNIGHT].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_PENDANT].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			animatingSymbols[GRIFFINS_GATE_SYMBOL_FS_SHIELD].SetPhantomTileMap(m_pStaticFSSymbolTilemap, null);
			m_pBonusStartButtonAnimTilemap.SetPhantomTileMap(m_pBonusStartButtonTilemap);
		}
		
		public override void InitPhantomTextsOnFocus()
		{
			base.InitPhantomTextsOnFocus();
		}
		
		/// <summary>
		/// The bundle is null until InitAssetBundles has run, so flushing before then is skipped.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			if (bundle != null)
			{
				bundle.Flush();
			}
		}
		
		/// <summary>
		/// First tile of each symbol's animation, in the map of its mode. InitBonus uses it to
		/// animate a revealed symbol, together with MidEndTile, MidStartTile and EndTile. Unknown
		/// symbols return 0. Some entries are written with symbol constants used as plain numbers,
		/// for example 16 → 24.
		/// </summary>
		public int StartTile(int symbol)
		{
			switch (symbol)
			{
				case 0:
					return 237;
				case 1:
					return 1;
				case 2:
					return 25;
				case 3:
					return 45;
				case 4:
					return 65;
				case 5:
					return 85;
				case 6:
					return 106;
				case 7:
					return 138;
				case 8:
					return 150;
				case 9:
					return 170;
				case 10:
					return 217;
				case 11:
					return 278;
				case 12:
					return 298;
				case 13:
					return 144;
				case 14:
					return 0;
				case 15:
					return 12;
				case 16:
					return GRIFFINS_GATE_SYMBOL_FS_PENDANT;
				case 17:
					return 36;
				case 18:
					return 48;
				case 19:
					return 60;
				case 20:
					return 72;
				case 21:
					return 84;
				case 22:
					return 96;
				case 23:
					return 132;
				case 24:
					return 191;
				case 25:
					return 203;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// End of the first leg of the reveal animation. Where it equals StartTile, that leg is a
		/// single tile.
		/// </summary>
		public int MidEndTile(int symbol)
		{
			switch (symbol)
			{
				case 0:
					return 238;
				case 1:
					return GRIFFINS_GATE_SYMBOL_FS_AXE;
				case 2:
					return 38;
				case 3:
					return 57;
				case 4:
					return 77;
				case 5:
					return 97;
				case 6:
					return 118;
				case 7:
					return 138;
				case 8:
					return 161;
				case 9:
					return 170;
				case 10:
					return 229;
				case 11:
					return 290;
				case 12:
					return 310;
				case 13:
					return 144;
				case 14:
					return 0;
				case 15:
					return 12;
				case 16:
					return GRIFFINS_GATE_SYMBOL_FS_PENDANT;
				case 17:
					return 36;
				case 18:
					return 48;
				case 19:
					return 60;
				case 20:
					return 72;
				case 21:
					return 84;
				case 22:
					return 96;
				case 23:
					return 132;
				case 24:
					return 191;
				case 25:
					return 203;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Start of the second leg, which runs to EndTile. Tiles between MidEndTile and this value
		/// are not played during a reveal.
		/// </summary>
		public int MidStartTile(int symbol)
		{
			switch (symbol)
			{
				case 0:
					return 238;
				case 1:
					return GRIFFINS_GATE_SYMBOL_FS_DAGGER;
				case 2:
					return 41;
				case 3:
					return 59;
				case 4:
					return 79;
				case 5:
					return 101;
				case 6:
					return 120;
				case 7:
					return 138;
				case 8:
					return 165;
				case 9:
					return 170;
				case 10:
					return 233;
				case 11:
					return 292;
				case 12:
					return 312;
				case 13:
					return 145;
				case 14:
					return 5;
				case 15:
					return 13;
				case 16:
					return GRIFFINS_GATE_SYMBOL_FS_SHIELD;
				case 17:
					return 37;
				case 18:
					return 49;
				case 19:
					return 61;
				case 20:
					return 73;
				case 21:
					return 85;
				case 22:
					return 97;
				case 23:
					return 133;
				case 24:
					return 192;
				case 25:
					return 204;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Last tile of each symbol's animation. InitBonus uses it both to time the panel's dummy
		/// action and to hide the symbol sprite, so a larger value keeps the reveal bonus running
		/// longer.
		/// </summary>
		public int EndTile(int symbol)
		{
			switch (symbol)
			{
				case 0:
					return 276;
				case 1:
					return GRIFFINS_GATE_SYMBOL_FS_FEATHER;
				case 2:
					return 43;
				case 3:
					return 63;
				case 4:
					return 83;
				case 5:
					return 103;
				case 6:
					return 118;
				case 7:
					return 158;
				case 8:
					return 168;
				case 9:
					return 205;
				case 10:
					return 235;
				case 11:
					return 296;
				case 12:
					return 316;
				case 13:
					return 190;
				case 14:
					return GRIFFINS_GATE_SYMBOL_PENDANT;
				case 15:
					return GRIFFINS_GATE_SYMBOL_FS_KNIGHT;
				case 16:
					return 35;
				case 17:
					return 47;
				case 18:
					return 59;
				case 19:
					return 71;
				case 20:
					return 83;
				case 21:
					return 95;
				case 22:
					return 464;
				case 23:
					return 143;
				case 24:
					return 202;
				case 25:
					return 214;
				default:
					return 0;
			}
		}
		
		public override string GetSlotName()
		{
			return "Griffin's Gate";
		}
		
		/// <summary>
		/// The contract mathModel must meet. InitReelProbs and InitFreeSpinReelProbs load
		/// probabilities into the reels, InitSymbolPays fills the pay table, and the image-index
		/// table comes through the inherited SetSymbolImageIndices.
		/// </summary>
		public abstract class GriffinsGateMathClass : PhantomMathModel
		{
			public abstract void SetReelProbs(SlotReel[] slotReels);
			
			public abstract void InitReelProbs(SlotReel[] slotReels);
			
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
			
			public abstract void InitSymbolPays(int[,] symbolPays);
		}
	}
}
