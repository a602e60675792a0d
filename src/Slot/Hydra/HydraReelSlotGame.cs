/*
 * Abstract base for reel slot games built from one or more HydraReelSet instances. It owns the
 * bet, credit and free-spin state, runs a per-frame state machine, and passes results between a
 * PhantomMathModel, the reel sets and the celebration manager. Awake registers SlotEventDispatcher
 * listeners, and Start creates the reel-set list and asset maps. The asset-loaded callback then
 * runs Init, whose ordered hooks build coordinates, math, reel sets, graphics and analytics for
 * subclasses to fill in. Each UpdateGame frame steps m_eGameState (betting, spinning, paying out,
 * free-spin and bonus transitions) and m_eRenderState (reels, paycharts, bonus), then broadcasts
 * dashboard data. After the reels stop, CheckPayoutStatus drains m_BonusQueue and
 * m_CurrentBonusStack into free spins, bonus rounds or payouts until nothing remains, and
 * OnDestroy unregisters listeners and resets the static CONFIG_ values.
 */
#define ADD_VALUE_TRACKING_ITEMS
#define USE_RULESET


using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Most Init* hooks here are empty virtuals for subclasses to fill, such as InitReelSets and
	/// InitMathModel; the base only sequences them and runs the shared betting, payout and bonus
	/// flow.
	/// </summary>
	public abstract class HydraReelSlotGame : SlotGame
	{
		// I hate global variable lists
		// SERIOUSLY I HATE THEM

		// Mechanism for slot math to be more modular

		public PhantomMathModel mathModel;
		/// <summary>
		/// Latest sequence from mathModel, either the next one for a normal spin (pulled in
		/// HandleSpinStarted) or an interrupted one; InterpretFrameSequenceForSpin walks its
		/// frames.
		/// </summary>
		public FrameSequence fsCurrentSequence;

		/// <summary>
		/// Signature for the handlers in dResultInterpreter; each handler sees every IResult of an
		/// interpreted frame and must ignore the result types it does not handle.
		/// </summary>
		protected delegate void ResultInterpreter(IResult irIn);

		/// <summary>
		/// Counts up wins and holds the accumulator value that UpdatePayingOutState turns into
		/// credits; many bet and payout paths call it without a null check, so those paths rely on
		/// it being assigned.
		/// </summary>
		public HydraSlotCelebrations pSlotCelebrationManager;
		/// <summary>
		/// Bet-change warning popup; while it is visible, HandleInput stops after the popup's own
		/// input, GetVetoVote denies every request and Draw skips the cheat window.
		/// </summary>
		protected HydraChangeBetWarningInterface pSlotChangeBetWarningInterface;
		protected HydraDashboard pDashboard;
		protected PaylineConfiguration pPaylineConfiguration;
		protected PaylineConfigData pPaylineConfigData;
		protected HydraCheatWindow pCheatWindow;
		/// <summary>
		/// Backing field for paylineRenderer; assign through the property so the free-spin mode
		/// carries over to a replacement renderer.
		/// </summary>
		private PaylineRenderer m_paylineRenderer;
		/// <summary>
		/// Size of iSymbolRank, so symbol types index 0 to 255.
		/// </summary>
		protected const int MAX_SYMBOL_COUNT = 256;

		protected PaylineRenderer paylineRenderer
		{
			set
			{
				// When one renderer replaces another, the new one takes the old one's free-spin
				// mode, so swapping renderers during free spins keeps free-spin drawing; with no
				// previous renderer the new one keeps its own mode.
				if (m_paylineRenderer != null && value != null)
				{
					value.m_freeSpinMode = m_paylineRenderer.m_freeSpinMode;
				}
				m_paylineRenderer = value;
			}
			get
			{
				return m_paylineRenderer;
			}
		}

		/// <summary>
		/// Flipped by the T key in HandleCheatInput through ToggleTestingHelpers, and only when
		/// CONFIG_ShowTestingHelpers is on.
		/// </summary>
		protected bool m_bShowTestingHelpers;
		/// <summary>
		/// In tournament mode repeat bets force max lines and max bet per line, and credits are
		/// neither charged nor checked.
		/// </summary>
		protected bool m_bTournamentMode = false;

		/// <summary>
		/// Chooses which layers Draw renders and which update branch UpdateGameState takes: reels,
		/// paycharts or bonus round.
		/// </summary>
		protected RenderStates m_eRenderState = RenderStates.SHOWING_REELS;

		// list of result interpreters
		protected List<ResultInterpreter> dResultInterpreter;

		// variables used in accomplishing SlotGame Abstract data
		protected int iCurBet;


		protected InterruptData interruptData;

		/// <summary>
		/// Backing field for the m_bDoingFreeSpins property; write through the property so every
		/// payline renderer follows.
		/// </summary>
		protected bool m_DoingFreeSpins;

		/// <summary>
		/// Set once a skill stop has been issued this spin; it blocks further skill stops until
		/// SetSlotToPayout or ResetSpinBasedVariables clears it, and hides the SkillStop button in
		/// the dashboard info.
		/// </summary>
		protected bool m_bDoingSkillStop;

		/// <summary>
		/// Number of feature-bet units; GetTotalFeatureBet multiplies it by the bet per line, and
		/// any positive value locks line changes in InitPostAssetVariables.
		/// </summary>
		protected long m_iFeatureBet;
		/// <summary>
		/// Lines currently bet, kept between 1 and m_iNumberOfPaylines by the payline step methods,
		/// which wrap at either end.
		/// </summary>
		protected long m_iPaylinesBetCount;
		/// <summary>
		/// Player balance: charged in ChargeForSpin, raised by count-ups, inserts and awards, and
		/// zeroed by cash-outs for denomination or payback changes and by hand pays.
		/// </summary>
		protected long m_iCredits;
		/// <summary>
		/// Denomination value passed through to cash-out, payout and insert-money events; set by
		/// insert-money and denomination-change events.
		/// </summary>
		protected int m_eCurrentDenomination;

		/// <summary>
		/// Running free-spin total: during free spins it is the accumulator value minus
		/// iFreeSpinWinOffset, plus any skipped count-up amounts, and it is stamped on the trigger
		/// line when free spins end.
		/// </summary>
		protected long m_i64FreeSpinWinAmount;
		protected long m_iInGameWinAmount;
		/// <summary>
		/// Bonus-round win, zeroed by TriggerBonus; CheckPayoutStack multiplies it by
		/// m_iPowerMultiplier to fill the bonus line.
		/// </summary>
		protected long m_i64BonusWinAmount;
		protected long m_iPostPayoutWinAmount;

		/// <summary>
		/// Backing field for m_iNumberOfFreeSpins; write through the property so value tracking
		/// sees every change.
		/// </summary>
		private int __m_iNumberOfFreeSpins;
		/// <summary>
		/// Reset to zero for each spin in ResetSpinBasedVariables.
		/// </summary>
		protected int m_nBonusTriggerSoundsPlayed;
		/// <summary>
		/// Set after any line-count change, including one confirmed through the warning popup.
		/// </summary>
		protected bool m_bIncreasedPaylineBetCount;
		/// <summary>
		/// True once every winning payline has been shown; NeedToFinishPayoutState lets a queued
		/// payout task go ahead early when this is set.
		/// </summary>
		protected bool m_bShownAllWinningPaylines;
		/// <summary>
		/// Stops CheckPayoutStatus from queuing a second base payout in one spin; set by
		/// SetSlotToPayout and TriggerFreeSpins, cleared per spin and when free spins end.
		/// </summary>
		protected bool m_bPaidOutThisSpin;
		protected bool m_bDoingAnticipation;

		protected int m_iNumberOfPaycharts;

		/// <summary>
		/// Time, in PhantomGetTimeMS milliseconds, at which the current state began; state updates
		/// compare elapsed time against their delays, and setting it to 0 makes any delay pass at
		/// once.
		/// </summary>
		protected float m_fStateUpdateTimer;
		/// <summary>
		/// Time the shown payline last advanced; UpdatePaylineLayer advances again once
		/// m_fPaylineCycleRate ms have passed.
		/// </summary>
		protected float m_fPaylineChangedTimer;

		/// <summary>
		/// Earliest time, in PhantomGetTimeMS milliseconds, at which the spinning state may check
		/// whether the reels stopped; written only through DelayEndOfSpin.
		/// </summary>
		private float m_fDelayEndOfSpin;

        /// <summary>
        /// Shown on the dashboard during a spin; taken from GetEncouragementText before each spin
        /// and cleared when the spin ends.
        /// </summary>
        protected string m_strEncouragementText;

        /// <summary>
        /// Cheat-window toggle; while set, CheckPayoutStack does not fire the next free spin by
        /// itself.
        /// </summary>
        protected bool m_bPauseBetweenFreeSpins;

		/// <summary>
		/// Free spins played since the last trigger; zeroed in TriggerFreeSpins and raised in
		/// DoPlayRepeatBet.
		/// </summary>
		protected int m_iStatsFreeSpinCount;

		/// <summary>
		/// ID of the free-spin feature that just finished, saved in CheckPayoutStack and sent with
		/// SlotEventFreeSpinsEnded after the transition delay.
		/// </summary>
		protected int m_iLastFreeSpinsID;

        protected PhantomRect m_prPauseBetweenFreeSpins = new PhantomRect(0.130f, 0.000f, 0.078125f, 0.1388889f);

		/// <summary>
		/// Optional art for the base and free-spin reel plates; when null, InitPhantomSprites makes
		/// an empty base sprite and no free-spin sprite.
		/// </summary>
		protected PhantomTexture reelPlateDrawable = null;
		protected PhantomTexture freeSpinReelPlateDrawable = null;

		/// <summary>
		/// The two plates draw on top of each other and are cross-faded when free spins start and
		/// end.
		/// </summary>
		protected PhantomSprite spriteReelPlate;
		protected PhantomSprite spriteFreeSpinReelPlate;

        /// <summary>
        /// Full-screen overlay built from the colored-box texture, centred, scaled by 20 and
        /// starting fully faded.
        /// </summary>
        protected PhantomSprite pSprite_BlackBox;
		// Hydra variables

		protected float nextSymbolUpdateTime;

		protected int animatingSymbolCount;

		/// <summary>
		/// Per-symbol-type rank table of MAX_SYMBOL_COUNT entries, each starting at -1.
		/// </summary>
		protected int[] iSymbolRank;

		// variables used for cheat stop-reel window
		protected bool bIsCheatingReels = false;
		/// <summary>
		/// Mouse y at the last applied drag step; the next step is measured from here.
		/// </summary>
		protected float fCheatLastYPos;
		/// <summary>
		/// Set when HandleForceReelStops applies forced stops.
		/// </summary>
		protected bool bShouldNextSpinBeCheat = false;

		/// <summary>
		/// filled bonus queue? should be cleared when base is changed -> fill with
		/// </summary>
		protected bool m_bFilledPrepayoutBonusQueueThisSpin;
		/// <summary>
		/// Post-payout counterpart of the flag above: once set, CheckPayoutStatus does not call
		/// AddPostPayBonusRoundsToQueue again this spin; both flags are cleared only for base-game
		/// spins.
		/// </summary>
		protected bool m_bFilledPostpayoutBonusQueueThisSpin;

		/// <summary>
		/// PaidAsnwered false, need to determine whether to add bonus information and payout
		/// </summary>
		protected bool m_bNeedToCheckPayoutStatus;

		/// <summary>
		/// Makes UpdatePayingOutState send SlotEventFinishedPayout only once per winning spin;
		/// HandleWinningSpin clears it.
		/// </summary>
		protected bool m_bBroadcastedFinishedPayout;

		protected PhantomSample m_pSampleLeverPull = null;
		protected PhantomSample m_pSampleStoryBoardMusic = null;
		protected PhantomSample m_pSampleCurrentSlotSound = null;
		protected PhantomSample m_pSampleInsertBill = null;
		/// <summary>
		/// Remembers the last triggered-feature sample that was played.
		/// </summary>
		protected PhantomSample m_pSampleTriggeredFeature = null;
		protected PhantomSample genericCreditCounterSample = null;
		protected PhantomSample m_pSampleIntro = null;

		/// <summary>
		/// Empty sprite used only to schedule the intro music: queued play, fade-out and stop go
		/// through it, and it is updated every frame.
		/// </summary>
		protected PhantomSprite pSprite_IntroMusicController;
		/// <summary>
		/// True from the intro's queued start until the first spin fades it out or teardown stops
		/// it.
		/// </summary>
		protected bool bSampleIntroPlaying = false;

		protected int m_iNumberOfNorvaTixSamples;

		/// <summary>
		/// Filled with zero rects by the Init*Coords methods for subclasses to overwrite; base
		/// coords are indexed by the COORDS_HYDRA_ constants, and paychart coords 0 to 2 place the
		/// three navigation buttons.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_HydraBaseCoords = null;
		protected PhantomArrayList<PhantomRect> pList_HydraPaychartCoords = null;
		protected PhantomArrayList<PhantomRect> pList_HydraCelebrationCoords = null;

		// Positions for base game
		protected const int COORDS_HYDRA_REELPLATE = 0;
		protected const int COORDS_HYDRA_DASHBOARD_MESSAGE_MAIN = 1;
		protected const int COORDS_HYDRA_DASHBOARD_MESSAGE_MINI_TOP = 2;
		protected const int COORDS_HYDRA_DASHBOARD_MESSAGE_MINI_MID = 3;
		protected const int COORDS_HYDRA_DASHBOARD_MESSAGE_MINI_BOT = 4;
		protected const int COORDS_HYDRA_DASHBOARD_MESSAGE_FREE = 5;
		/// <summary>
		/// Number of base coordinate slots; InitBaseGameCoords and InitCelebrationCoords each
		/// create this many.
		/// </summary>
		protected const int COORDS_HYDRA_COUNT = 6;

		/// <summary>
		/// Reel sets indexed by the reel-set IDs carried in spin and pay results; most loops here
		/// act only on sets whose GetIsActive is true.
		/// </summary>
		protected PhantomArrayList<HydraReelSet> pListReelSets;
		protected int[][][] iReelProbs = null;
		protected int[][] iSymbolPay = null;

		// used for protecting wins that were acheived in base game and
		// transfered into free spin game that apply to the new reel sets within it
		protected long iFreeSpinWinOffset;

		protected bool bShowFreeSpinsRemText = false;

		/// <summary>
		/// Paychart screen shown in RenderStates.SHOWING_PAYCHARTS; created through
		/// GetNewHydraPaychart so a game can supply its own subclass.
		/// </summary>
		protected HydraPaychart m_pPaychartObject;

		/// <summary>
		/// Draws the logo and banner layer and is updated in every UpdateSlot when present.
		/// </summary>
		protected HydraInfotextManager pInfotextManager;

		/// <summary>
		/// Bound to ResortWinningLines in Start so reel sets can ask the game to reorder winning
		/// lines.
		/// </summary>
		public HydraReelSet.DelegateResortWinningLines resortWinningLines;

		/// <summary>
		/// Shared base assets (font, boxes, paychart buttons, sounds) read throughout init.
		/// </summary>
		protected HydraBaseAssetMap assetMap_HydraBase;

		/// <summary>
		/// Loads every registered asset map and calls AllAssetsLoaded when they are done.
		/// </summary>
		protected AssetMapManager assetMapManager;

		protected HydraMediaController pMediaController_HydraBase;
		/// <summary>
		/// Every controller gets InitializeMediaController during Init and UpdateAllSprites each
		/// frame the reels or bonus are shown.
		/// </summary>
		protected PhantomArrayList<HydraMediaController> pList_MediaControllers;

		/// <summary>
		/// Snapshot of each active set's winning-line list, rebuilt in SetSlotToPayout only when
		/// bDoWeNeedToSetTempWinningLines is set.
		/// </summary>
		private PhantomArrayList<PhantomArrayList<WinningLineInfo>> palTempWinningLineInfo;
		public bool bDoWeNeedToSetTempWinningLines = false;

        /// <summary>
        /// Value-tracker handles for the free-spin count and the bet per line; used only while
        /// SlotGame.CONFIG_AntiCheatEnabled is on.
        /// </summary>
        protected RENNOTIA.Foundation.Anticheat.ValueTrackerHandle freeSpinsTrackerHandle;
        protected RENNOTIA.Foundation.Anticheat.ValueTrackerHandle betPerLineTrackerHandle;

		/// <summary>
		/// Indices into pSprites_ReelPlateBorders; BORDER_FIRST and BORDER_TOP share 0, and
		/// BORDER_COUNT sizes the array.
		/// </summary>
		public const int BORDER_FIRST = 0;
		public const int BORDER_TOP = 0;
		public const int BORDER_LEFT = 1;
		public const int BORDER_BOTTOM = 2;
		public const int BORDER_RIGHT = 3;
		public const int BORDER_COUNT = 4;

		protected PhantomSprite[] pSprites_ReelPlateBorders;

		/// <summary>
		/// Custom cheat-button indices, kept so each button's text colour can follow its toggle.
		/// </summary>
		protected int cheat_CollectablesToggleIndex;
		protected int cheat_CollectablesForceFullReelIndex;

		#region protected globals

		/// <summary>
		/// Game-flow state, stepped once per frame by UpdateGameState; it starts in bet placement.
		/// </summary>
		protected GameStates m_eGameState = GameStates.PLACING_BETS;
		/// <summary>
		/// Copy of the static odds flag taken at construction; InitPreAssetVariables reads it
		/// again, and DoChangePaybackOdds flips both.
		/// </summary>
		protected bool bDreamWorld = CONFIG_isInDreamWorldOdds;

		/// <summary>
		/// Skill-stop delay in ms passed to each reel set; InitPreAssetVariables sets 50 or 150
		/// from CONFIG_UseFastSkillStopping.
		/// </summary>
		protected float m_fSkillStopDelay = 50;

		/// <summary>
		/// Total lines available; also the wrap limit for line stepping and the line count used for
		/// max bet.
		/// </summary>
		protected int m_iNumberOfPaylines = 25;
		/// <summary>
		/// Largest bet per line, recomputed as the last element of m_iBetPerLineAmounts whenever
		/// that list changes.
		/// </summary>
		protected long m_iMaxBetPerLine = 5;
		/// <summary>
		/// Divisor in the total-bet formulas: 25 lines at 5 with one line per bet total 125, and
		/// with two lines per bet the integer division gives 62.
		/// </summary>
		protected long m_iLinesPerBet = 1;
		/// <summary>
		/// Bet-per-line steps in order; stepping wraps around this list, and its last element is
		/// the max.
		/// </summary>
		protected PhantomArrayList<long> m_iBetPerLineAmounts = new PhantomArrayList<long>() { 1, 2, 3, 4, 5 };
		/// <summary>
		/// Starts from the static default (5 unless a game changed it); write through m_iBetPerLine
		/// so tracking restarts.
		/// </summary>
		private long __m_iBetPerLine = CONFIG_defaultBetPerLine;
		protected int m_iFreeSpinMultiplier = 1;
		protected bool m_bAllowBangupSound = true;

		/// <summary>
		/// Index of the payline being shown: -1 after ClearWinningLines, 0 after a full cycle.
		/// </summary>
		protected int m_iCurrentWinningLineIndex = -1;
		protected PhantomTexture[] payglassDrawables = new PhantomTexture[11];

		// these two need to be in the order of event up to the point that they need to be in
		protected PhantomArrayList<BonusInformation> m_CurrentBonusStack = new PhantomArrayList<BonusInformation>();
		/// <summary>
		/// Pending base-game tasks (free spins, bonus rounds, payouts) that CheckPayoutStatus takes
		/// from the front; the stack above holds the tasks in progress, newest last.
		/// </summary>
		protected PhantomArrayList<BonusInformation> m_BonusQueue = new PhantomArrayList<BonusInformation>();
		protected PhantomArrayList<WinningLineInfo> m_SavedBonusWinnings = new PhantomArrayList<WinningLineInfo>();

		/// <summary>
		/// Milliseconds between payline advances while paying out; InitPreAssetVariables sets 1500
		/// through SetBasePaylineCycleRate.
		/// </summary>
		protected float m_fPaylineCycleRate = 2000.0f;
		/// <summary>
		/// Multiplier on bonus-round wins in CheckPayoutStack; ADJUST_POWER_MULTIPLIER events add
		/// to it, so 1 plus an amount of 2 gives 3.
		/// </summary>
		protected int m_iPowerMultiplier = 1;

		/// <summary>
		/// Spin duration handed to the first active reel set; later sets get -1.
		/// </summary>
		protected float fFirstNorvaTixDuration = 500.0f;
		/// <summary>
		/// When false, GetVetoVote denies external line increment and decrement requests.
		/// </summary>
		protected bool bAllowLineChanging = true;
		/// <summary>
		/// Cash-or-credits display mode; it picks the text format in the paid-text methods and the
		/// index rule in GetBetPerLineRestrictedIndex.
		/// </summary>
		protected bool m_bShowAsCash = true;
        /// <summary>
        /// Draw region used while updating and drawing the cheat window; the whole 0 to 1 screen by
        /// default.
        /// </summary>
        protected PhantomRect pRect_CheatSubregion = new PhantomRect(0, 0, 1, 1);

		protected PhantomRect[] pRects_ChangeBetWarningInterfaceCoords = new PhantomRect[3];

		/// <summary>
		/// Reel chosen for dragging: [0] is the reel-set index and [1] the reel; both are -1 when
		/// no reel was hit.
		/// </summary>
		protected int[] cheatReel = new int[2];
		/// <summary>
		/// Updated first in every UpdateGame, with this game passed in.
		/// </summary>
		protected HydraActionQueue pHydraActionQueue = new HydraActionQueue();
		#endregion

		#region static configuration
		/// <summary>
		/// Static settings shared by every game instance; statics outlive the instance, so
		/// OnDestroy puts them back to these values.
		/// </summary>
		public static long CONFIG_defaultBetPerLine = 5;
		public static bool CONFIG_UsingSlimmedAssets = true;
		public static bool CONFIG_UsingSubregionRects = false;
		public static bool CONFIG_UsingInGameDashboard = false;
		public static bool CONFIG_UsingMouseOvers = false;
		public static bool CONFIG_ShouldRenderGameBehindPaycharts = false;
		public static bool CONFIG_DashboardControlsPaycharts = false;
		public static bool CONFIG_UseFastSkillStopping = true;
		public static bool CONFIG_playBetChangeSamples = true;
		public static bool CONFIG_UseHelpScreenSubregion = false;
		public static PhantomRect CONFIG_HelpScreenSubregion = new PhantomRect(0, 0, 1, 1);
		public static bool CONFIG_bShouldDisplayBetPerLineAsCredit = false;
		public static int CONFIG_GraphicsMode = 0;

		/// <summary>
		/// Values of CONFIG_GraphicsMode: 0 is the plain default, 1 the standard art and 2 the HD
		/// art (the HD games load their HD maps in mode 2).
		/// </summary>
		public static class GraphicsMode
		{
			public const int PHANTOM = 0;
			public const int MODE_LOW = 0;
			public const int MODE_MED = 1;
			public const int MODE_HIGH = 2;
			public const int GRAPHICS_SD = 1;
			public const int GRAPHICS_HD = 2;
		}
		/// <summary>
		/// Reel-plate scale and offset; RenderReelPlateLayer applies the scales to both plates
		/// every frame, and teardown resets them to 1 and 0.
		/// </summary>
		public static float reelPlateXScale = 1;
		public static float reelPlateYScale = 1;
		public static float reelPlateXOffset = 0;
		public static float reelPlateYOffset = 0;
		public static bool CONFIG_isInDreamWorldOdds = false;
		public static bool CONFIG_allowCashCreditsToggle = true;
		public static bool CONFIG_ShowTestingHelpers = true;
		#endregion

		#region private separators
		#endregion

		#region Math Model Handling
		protected virtual void InterruptFrameSequenceForSpin(InterruptData id)
		{
			// Marks a GigMathModel spin as cheated only for the duration of the interrupt; other
			// model types skip the flag.
			InitializeInterrupt(id);

			// Replaces the current sequence with the interrupted one, then interprets it with the
			// same frame filter a normal spin uses.
			fsCurrentSequence = mathModel.InterruptFrameSequence(id);
			InterpretFrameSequenceForSpin();

			// Clearing the flag after interpretation keeps later normal spins unmarked.
			DeinitializeInterrupt(id);
		}

		protected virtual void InitializeInterrupt(InterruptData id)
		{
			// Only GigMathModel has the cheated flag; any other model is left alone.
			if (mathModel is Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation.GigMathModel)
			{
				((mathModel as Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation.GigMathModel)).SetGigSpinCheated(true);
			}
		}
		protected virtual void DeinitializeInterrupt(InterruptData id)
		{
			if (mathModel is Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation.GigMathModel)
			{
				((mathModel as Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation.GigMathModel)).SetGigSpinCheated(false);
			}
		}

		// Should be called only for Spins, with the caveats FSP are done separately
		protected virtual void InterpretFrameSequenceForSpin()
		{
			// Frames are taken in order only while their frame ID equals iCurBet, and the first
			// mismatch ends the walk: with IDs 0, 0, 1, 0 and iCurBet 0, only the first two frames
			// are interpreted.
			foreach (Frame f in fsCurrentSequence.lfFrameSequence)
			{
				if (f.searchInformation.iFrameId == (int)iCurBet)
				{
					InterpretFrame(f);
				}
				else
				{
					break;
				}
			}
		}



		protected virtual void InterpretFrame(Frame fFrameIn)
		{
			// Every result of the frame goes to every interpreter in list order; each handler
			// filters by result type.
			foreach (IResult r in fFrameIn.fFrame)
			{
				foreach (ResultInterpreter d in dResultInterpreter)
				{
					d(r);
				}
			}
		}

		// SPIN TYPE METHODS

		protected void SetupSpin(IResult srResultIn)
		{
			// Results of other types fall through untouched, which lets this handler and
			// SetMathModelDefinedPays share one loop.
			if (srResultIn is SpinResult)
			{
				// The result's reel-set ID doubles as the index into pListReelSets.
				int index = (int)((srResultIn as SpinResult).iReelSetId);

				pListReelSets[index].SetSpinResult((srResultIn as SpinResult));
			}
		}

		// PAYOUT TYPE METHODS
		protected void SetMathModelDefinedPays(IResult rsprResultIn)
		{
			// Pay results reach the reel sets only when InitInterpreters ran, which happens when
			// bEvaluatePayoutsInMathModel was true at Init.
			if (rsprResultIn is ReelSetPayResult)
			{
				int index = (int)((rsprResultIn as ReelSetPayResult).iReelSetId);

				pListReelSets[index].SetPayResult((rsprResultIn as ReelSetPayResult));
			}
		}
		#endregion


		// variables used in accomplishing SlotGame Abstract data

		#region m_bDoingFreeSpins
		protected virtual bool m_bDoingFreeSpins
		{
			get
			{
				return m_DoingFreeSpins;
			}

			set
			{
				// Besides storing the flag, every renderer is switched so paylines draw in the
				// matching mode: the game-level renderer and each reel set's own.
				m_DoingFreeSpins = value;

				if (paylineRenderer != null)
				{
					paylineRenderer.m_freeSpinMode = value;
				}

				// The null checks let the flag be set before Start has built the reel-set list or
				// before any renderer exists.
				if (pListReelSets != null)
				{
					foreach (HydraReelSet reelset in pListReelSets)
					{
						HydraPaylineRenderer renderer = reelset.GetPaylineRenderer();
						if (renderer != null)
						{
							renderer.m_freeSpinMode = value;
						}
					}
				}
			}
		}
		#endregion

		#region DelayEndOfSpin
		protected float DelayEndOfSpin
		{
			get
			{
				return m_fDelayEndOfSpin;
			}
			set
			{
				// Accepts only 0 or a later time: with 3000 stored, setting 2000 is ignored and
				// 4000 replaces it; 0 clears the delay, as the external max-bet and repeat-bet
				// handlers do.
				if (value == 0 || value > m_fDelayEndOfSpin)
				{
					m_fDelayEndOfSpin = value;
				}
			}
		}
		#endregion

		#region m_iNumberOfFreeSpins
		protected int m_iNumberOfFreeSpins
		{
			get
			{
				return __m_iNumberOfFreeSpins;
			}
			set
			{

                // Tracking mirrors the count: a missing or invalid handle starts tracking at the
                // new value, otherwise the change goes in as a delta, so going from 10 to 9 sends
                // -1.
                if (SlotGame.CONFIG_AntiCheatEnabled)
                {
                    if (freeSpinsTrackerHandle == null)
                    {
                        freeSpinsTrackerHandle = valueTracker.BeginTrackingValue(value);
                    }
                    else if (!freeSpinsTrackerHandle.GetIsValid())
                    {
                        freeSpinsTrackerHandle = valueTracker.BeginTrackingValue(value);
                    }
                    else
                    {
                        // The delta is taken before the backing field changes.
                        int diff = value - __m_iNumberOfFreeSpins;
                        valueTracker.UpdateTrackedValue(freeSpinsTrackerHandle, diff);
                    }
                }

				__m_iNumberOfFreeSpins = value;
			}

		}
		#endregion

		#region m_iBetPerLine
		protected long m_iBetPerLine
		{
			get
			{
				return __m_iBetPerLine;
			}
			set
			{
				// Each assignment restarts tracking at the new value, so SetSlotToPayout later
				// compares against the last value set here.
				__m_iBetPerLine = value;
				BeginTrackingBetPerLine();
			}

		}
		#endregion

		#region Start
		public virtual void Start()
		{
			// Arms the payout check so the first CheckPayoutStatus after loading can broadcast
			// readiness.
			m_bNeedToCheckPayoutStatus = true;

			// Created here, before any Init hook runs, because InitReelSets, the cheat window,
			// collectables and analytics all iterate it.
			pListReelSets = new PhantomArrayList<HydraReelSet>();

			// AllAssetsLoaded is the completion callback, so Init runs only after every registered
			// map has loaded; the stage size is rounded to integers.
			assetMapManager = new AssetMapManager(AllAssetsLoaded, Mathf.RoundToInt(StageDimention.x), Mathf.RoundToInt(StageDimention.y));

			// Bound once so reel sets can call back into ResortWinningLines.
			resortWinningLines = new HydraReelSet.DelegateResortWinningLines(ResortWinningLines);

			// initialize and register assetmaps, three steps
			doneLoadingAssets = false;
			// Order matters: maps are registered before loading starts, and the media controllers
			// exist before Init calls InitializeMediaController on them.
			InitializeAssetMaps();
			CreateMediaControllers();
			StartAssetLoading();
		}
		#endregion

		#region CampMedia stuff
		protected virtual void CreateMediaControllers()
		{
			pList_MediaControllers = new PhantomArrayList<HydraMediaController>();

			pMediaController_HydraBase = new HydraMediaController();
			pList_MediaControllers.Add(pMediaController_HydraBase);
		}
		#endregion

		#region AllAssetsLoaded
		void AllAssetsLoaded()
		{
			// The flag is set first, so handlers that check it, such as HandleToggleCheating,
			// treat the game as loaded while Init runs.
			doneLoadingAssets = true;
			InitializeGame();
		}
		#endregion

		protected void InitializeGame()
		{
            // Init builds everything before the finished-loading event goes out (its listener here
            // starts the intro music) and before the insert-money dialog is requested.
            Init();
			SlotEventDispatcher.Broadcast(new SlotEventFinishedLoading());
			DoShowInsertMoney();
		}

		#region InitializeAssetMaps
		protected virtual void InitializeAssetMaps()
		{
			// Subclasses add their own maps; the base map is still needed because much of init
			// reads from assetMap_HydraBase.
			assetMap_HydraBase = new HydraBaseAssetMap(atlas);

			// register each asstemap
			assetMapManager.Add(assetMap_HydraBase);
		}
		#endregion

		#region StartAssetLoading
		protected virtual void StartAssetLoading()
		{
			assetMapManager.LoadAssetMaps();
		}
		#endregion

		#region Awake
		public override void Awake()
		{
			// Listeners are registered here, before Start, so events broadcast during loading
			// reach this game.
			base.Awake();
			InitPreAssetVariables();
		}
		#endregion

		#region Init
		public virtual void Init()
		{
			// Hook order is a dependency chain: coordinates before graphics because
			// InitPhantomSprites reads pList_HydraBaseCoords; reel sets before post-asset
			// variables, collectables and the cheat window, which all iterate pListReelSets; and
			// paycharts, built in InitPostAssetVariables, read the paychart coordinates.
			InitMediaControllers();
			InitCoords();
			// mandatory inits
			InitMathModel();
			InitSymbolPays();
			InitSymbolRanks();
			InitPaylineConfigData();
			InitPaylineRenderer();
			InitSymbolLists();
			InitReelSets();
			InitGraphics();
			InitAllOtherAssets();
			InitPostAssetVariables();
			InitCollectables();
            InitCheatWindow();

            #region Interpreters
            // make an interpreter for each class of data
			// Setup interpreters, for instances of each interpreter...

			// Couple options beside redefining the thing on each game
			if (bEvaluatePayoutsInMathModel)
				InitInterpreters();

			#endregion

		}


		/// <summary>
		/// Must be set before Init runs; only then is the interpreter list built, so spin and pay
		/// results from frames reach the reel sets.
		/// </summary>
		public bool bEvaluatePayoutsInMathModel = false;

		/// <summary>
		/// Delegate order is the order in which they see each result: spin results are applied
		/// before pay results.
		/// </summary>
		protected virtual void InitInterpreters()
		{
			// make an interpreter for each class of data
			dResultInterpreter = new List<ResultInterpreter>()
			{
				new ResultInterpreter(SetupSpin),
				new ResultInterpreter(SetMathModelDefinedPays)
			};
		}

		protected virtual void RemoveInterpreterDelegates()
		{
			// Entries are nulled, then the list is cleared and dropped; OnDestroy calls this only
			// when the list exists and is not empty.
			for (int i = 0; i < dResultInterpreter.Count; i++)
				dResultInterpreter[i] = null;

			dResultInterpreter.Clear();
			dResultInterpreter = null;
		}

		protected virtual void InitPaylineConfigData(){}

		protected virtual void InitSymbolLists(){}
		protected virtual void InitReelSets(){}

		#endregion

		#region InitGraphics
		/// <summary>
		/// Sprites and samples are built before the buttons and dashboard that use them.
		/// </summary>
		protected virtual void InitGraphics()
		{
			InitPhantomTextures();
			InitPhantomTileMaps();
			InitAnimatingTileMaps();
			InitPhantomFonts();
			InitPhantomTexts();
			InitPhantomSprites();
			InitPhantomSamples();
			// this requires sprites and samples
			InitButtons();
			InitDashboard();
		}
		#endregion

		#region InitDashboard
		protected virtual void InitDashboard()
		{
			pDashboard = new HydraDashboard();
		}
		#endregion

        protected virtual void InitCheatWindow()
        {
            // The window receives the base assets and the reel-set list, so it must be built after
            // InitReelSets.
            pCheatWindow = new HydraCheatWindow(assetMap_HydraBase, pListReelSets);

            // Registers HandleFreeSpinsPausedToggle as the pause-between-free-spins cheat.
            pCheatWindow.ActivatePauseFreeSpinsCheat(HandleFreeSpinsPausedToggle);

            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                // Each reel set gets the base font for drawing its reel stops.
                pListReelSets[i].SetReelStopFont(assetMap_HydraBase.pFont_BaseText);
            }

            pCheatWindow.AddCustomCheat("DeviceData", ToggleShowDeviceData, true);
			pCheatWindow.AddCustomCheat("Increment Lines", TriggerIncrementLines);
			pCheatWindow.AddCustomCheat("Decrement Lines", TriggerDecrementLines);

			// Collectable cheats are added only when collectables are enabled; each button's index
			// is saved right after it is added so its text colour can track the toggle.
			if (CollectablesEnabled())
			{
				pCheatWindow.AddCustomCheat("Collectables On", Cheat_ToggleCollectables, true);
				cheat_CollectablesToggleIndex = pCheatWindow.GetLastCustomButtonIndex();
				pCheatWindow.SetCheatTextColor(cheat_CollectablesToggleIndex, pSlotCollectablesManager.bEnabled);
				pCheatWindow.AddCustomCheat("Force Collectables", Cheat_ToggleForceCollectables, true);
				cheat_CollectablesForceFullReelIndex = pCheatWindow.GetLastCustomButtonIndex();
				pCheatWindow.SetCheatTextColor(cheat_CollectablesForceFullReelIndex, false);
			}
        }	

		protected void ToggleShowDeviceData(ButtonEvent e)
		{
			// Turns the log off only when it is on; with the log already off this handler changes
			// nothing.
			if (pCheatWindow.IsLogEnabled())
			{
				pCheatWindow.DisableLog();
			}
		}

		protected void Cheat_ToggleCollectables(ButtonEvent e)
		{
			// Flips the manager's enabled flag and recolours the button to match.
			pSlotCollectablesManager.bEnabled = !pSlotCollectablesManager.bEnabled;
			pCheatWindow.SetCheatTextColor(cheat_CollectablesToggleIndex, pSlotCollectablesManager.bEnabled);
		}

		protected void Cheat_ToggleForceCollectables(ButtonEvent e)
		{
			pSlotCollectablesManager.forceCollectableSpawning = !pSlotCollectablesManager.forceCollectableSpawning;
			pCheatWindow.SetCheatTextColor(cheat_CollectablesForceFullReelIndex, pSlotCollectablesManager.forceCollectableSpawning);
		}

		protected virtual void Remove(ButtonEvent e) { }
		protected virtual void Set(ButtonEvent e) { }
		/// <summary>
		/// Move the cheat window's active page forward or back by one.
		/// </summary>
		protected virtual void Next(ButtonEvent e) { pCheatWindow.AdvanceActiveWindow(1); }
		protected virtual void Prev(ButtonEvent e) { pCheatWindow.AdvanceActiveWindow(-1); }

		protected virtual void TriggerIncrementLines(ButtonEvent e)
		{
			// Sent as a vetoable broadcast, so GetVetoVote's rules, such as bAllowLineChanging,
			// apply to cheat requests just as to external ones.
			SlotEventRequestLineIncrementExternal ssIncEvent = new SlotEventRequestLineIncrementExternal();
			SlotEventDispatcher.VetoableBroadcast(ssIncEvent);
		}

		protected virtual void TriggerDecrementLines(ButtonEvent e)
		{
			SlotEventRequestLineDecrementExternal ssDecEvent = new SlotEventRequestLineDecrementExternal();
			SlotEventDispatcher.VetoableBroadcast(ssDecEvent);
		}
        #region HandleInput
        public override void HandleInput()
		{
			// Base input runs first and may set bHaveHandledInputEvent, which the branches below
			// check.
			base.HandleInput();

			// should handle input first, so that the "mouse off" option can be handled
			// and not get the whole thing handled as an immediate mouse on again
			if (pSlotChangeBetWarningInterface != null)
			{
				pSlotChangeBetWarningInterface.HandleInput();
			}

			// While the warning popup is up, nothing else receives input.
			if (IsChangeBetWarningInterfaceVisible())
			{
				return;
			}

			if (m_eRenderState == RenderStates.SHOWING_BONUS)
			{
				// In a bonus round, cheat input runs only if nothing else took the event, while
				// bonus input and the dashboard always update.
				if (!bHaveHandledInputEvent)
				{
					HandleCheatInput();

				}
				HandleBonusInput();

				// if we didn't catch any events, then we handle dashboard input
				// bullshit input handling, never allowed bullshit leaks to the main ones
				if (pDashboard != null)
				{
					pDashboard.Update();
				}
				return;
			}
			else if (!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
			{
				// dashboard input is handled IN PAYCHART FUNCTION ALTERED BY INGAME DASHBOARD PARAM

				bHaveHandledInputEvent = HandleInputOnPaycharts();
			}
			else if (!bHaveHandledInputEvent && m_eRenderState != RenderStates.SHOWING_PAYCHARTS) // during reels
			{
				// During reels, cheat input comes before the dashboard, and neither runs once the
				// event was handled.
				HandleCheatInput();

				// if we didn't catch any events, then we handle dashboard input
				if (pDashboard != null)
				{
					pDashboard.Update();
				}
				return;
			}
		}

		public virtual bool HandleInputOnPaycharts()
		{
			// Returns false in every case, so the paychart path never marks the event handled.
			if (m_pPaychartObject == null) return false;

			// The draw region is saved and restored around paychart input, so a help screen drawn
			// in a subregion receives clicks in the same space.
			PhantomRect drawRegionBackupRect = DrawUtils.GetDrawRegionRect();

			if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(CONFIG_HelpScreenSubregion);
			if (CONFIG_DashboardControlsPaycharts && pDashboard != null)
			{
				pDashboard.Update();
			}
			
			m_pPaychartObject.HandleInput();
			if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(drawRegionBackupRect);
			return false;
		}


		#endregion

		#region UpdateGameObjects

		// For subclass to handle, this should update each tile for reels
		public virtual void UpdateGameObjects()
		{
			// Updates every reel set, active or not.
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].Update();
			}
		}
		#endregion

		#region RenderSymbolsLayer
		public virtual void RenderSymbolsLayer()
		{
			// Renders every reel set, active or not; the payline and pre-symbol layers render only
			// active ones.
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets[i].Render();
			}
		}
		#endregion

		#region SetFirstNorvaTixDuration
		protected virtual void SetFirstNorvaTixDuration(float fSpinDuration)
		{
			fFirstNorvaTixDuration = fSpinDuration;
		}
		#endregion

		#region SetAllReelsToSpin
		public virtual void SetAllReelsToSpin()
		{
			// Insta-spins take the InstaSpinReels path, which also broadcasts SPIN_STARTED but
			// skips the music and lever sound.
			if (bInstaSpinsEnabled)
			{
				InstaSpinReels(true);
				return;
			}

			// SPIN_STARTED carries the bet state; the free flag is true during free spins or when
			// PaidForSpin reports the spin unpaid. This class's HandleSpinStarted listener is what
			// pulls the math model's next frame sequence.
			SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(
				m_iPaylinesBetCount,
				m_iNumberOfPaylines,
				m_iBetPerLine,
				m_iMaxBetPerLine,
				GetTotalBetAmount(true),
				GetMaxTotalBetAmount(true),
				m_bDoingFreeSpins || !PaidForSpin(),
				GetTotalFeatureBet(),
				m_iLinesPerBet,
				true,
				m_strEncouragementText
				));

			// Music fades in over 800 ms, and the intro fades out over the same time if still
			// playing.
			StartStoryboardMusic(800);
			SpinActiveReels();
			SetupPostSpinVariables();
			if (m_pSampleLeverPull != null)
				m_pSampleLeverPull.Play();
		}
		#endregion

		public virtual void InstaSpinReels(bool bBroadcastSpinStarted)
		{
			if (bBroadcastSpinStarted)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(
				m_iPaylinesBetCount,
				m_iNumberOfPaylines,
				m_iBetPerLine,
				m_iMaxBetPerLine,
				GetTotalBetAmount(true),
				GetMaxTotalBetAmount(true),
				m_bDoingFreeSpins || !PaidForSpin(),
				GetTotalFeatureBet(),
				m_iLinesPerBet
				));
			}
			SpinActiveReels();
			// After spinning, every reel of every active set is reported as landed at once, in
			// reel order, so no frames pass with reels in motion.
			for (int set = 0; set < pListReelSets.Size(); set++)
			{
				if (pListReelSets[set].GetIsActive())
				{
					for (int reel = 0; reel < pListReelSets[set].GetNumberOfReels(); reel++)
					{
						pListReelSets[set].HandleReelLandedEvent(reel);
					}
				}
			}
			SetupPostSpinVariables();
		}

		public virtual void SpinActiveReels()
		{
			// Only the first active set gets fFirstNorvaTixDuration; every later active set passes
			// -1.
			bool bIsFirst = true;

			for (int set = 0; set < pListReelSets.Size(); set++)
			{
				// The insta-spin flag is copied to every set, active or not.
				pListReelSets[set].m_bInstaSpinsEnabled = bInstaSpinsEnabled;
				if (pListReelSets[set].GetIsActive())
				{
					if (bIsFirst)
					{
						bIsFirst = false;
						pListReelSets[set].SpinAllReels(fFirstNorvaTixDuration, mathModel);
					}
					else
					{
						pListReelSets[set].SpinAllReels(-1, mathModel);
					}
				}
			}

			// Analytics are recorded as part of every spin start.
			RecordSlotAnalyticsThisSpin();
		}

		protected virtual void DispatchSpinData()
		{
			mathModel.DispatchSpinData();
		}

		public virtual void SetupPostSpinVariables()
		{
		}

		protected virtual bool AreAnyReelsSpinning()
		{
			// Reports whether any active set still has a spinning reel; inactive sets are ignored.
			bool bRet = false;

			int i;
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					if(pListReelSets[i].AnyReelIsSpinning())
					{
						bRet = true;
					}
				}
			}
			return bRet;
		}

		#region UpdateSpinningReelsState
		public virtual void UpdateSpinningReelsState()
		{
			// Runs each frame in SPINNING_REELS once the end-of-spin delay has passed; when the
			// last reel stops it cleans up, ends the spin and hands control to CheckPayoutStatus.
			if (!AreAnyReelsSpinning())
			{
				PostSpinCleanup();
				SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());

				// Insta-spins never started the music in SetAllReelsToSpin, so there is nothing to
				// fade.
				if(!bInstaSpinsEnabled)
					StopStoryboardMusic(250);

				m_eGameState = GameStates.SHOWING_PAYOUTS;
				ClearWinningLines();
				// The state is SHOWING_PAYOUTS before the check, so UpdatePayingOutState runs next
				// frame unless the check moves the state elsewhere.
				CheckPayoutStatus();
			}
		}
		#endregion

		protected virtual void PostSpinCleanup()
		{
			ClearOverlaysAndSetSymbolTypes();
		}

		public virtual void ClearOverlaysAndSetSymbolTypes(){}

		// For subclass, to handle the different kind of symbol payouts
		protected virtual void DoPaylinePayouts()
		{
			int i = 0;

			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].DoPaylinePayouts();
			}
		}

		public virtual long GetTotalWinAmount()
		{
			// Sums creditsWon over the current winning lines of every active set: lines of 50 and
			// 25 on one set and 10 on another give 85.
			long lRet = 0;
			int i, j;

			for (j = 0; j < pListReelSets.Size(); j++)
			{
				if (pListReelSets[j].GetIsActive())
				{
					WinningLineInfo pLine;

					PhantomArrayList<WinningLineInfo> palCurrentList = pListReelSets[j].GetCurrentWinningLines();

					for (i = 0; i < palCurrentList.Size(); i++)
					{
						pLine = palCurrentList[i];
						lRet += pLine.creditsWon;
					}
				}
			}
			return lRet;
		}

		protected virtual void SetTempWinningLines()
		{
			// A fresh outer list each call; the entries are the sets' own lists, added in set
			// order for active sets only.
			palTempWinningLineInfo = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();

			for (int j = 0; j < pListReelSets.Size(); j++)
			{
				if (pListReelSets[j].GetIsActive())
				{
					AddTempWinningLines(pListReelSets[j].GetCurrentWinningLines());
				}
			}
		}

		public PhantomArrayList<PhantomArrayList<WinningLineInfo>> GetTempWinningLines()
		{
			return palTempWinningLineInfo;
		}

		private void AddTempWinningLines(PhantomArrayList<WinningLineInfo> palTempLineInfoIn)
		{
			palTempWinningLineInfo.Add(palTempLineInfoIn);
		}

		public virtual long GetDummyTotalWinAmount()
		{
			// Same sum as GetTotalWinAmount, but over the dummy paylines each active set computes
			// from the total bet, the bet per line and the free-spin flag.
			long lRet = 0;
			int i, j;

			for (j = 0; j < pListReelSets.Size(); j++)
			{
				if (pListReelSets[j].GetIsActive())
				{
					WinningLineInfo pLine;

					PhantomArrayList<WinningLineInfo> palCurrentList = pListReelSets[j].GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

					for (i = 0; i < palCurrentList.Size(); i++)
					{
						pLine = palCurrentList[i];
						lRet += pLine.creditsWon;
					}
				}
			}
			return lRet;
		}

		public virtual bool DoesScatterIncludeFeatureBet()
		{
			// By default the feature bet is left out of the bet used for scatter pays and for the
			// free-spin offset.
			return false;
		}

		// Praise Jeebus, no more scatterpay desynchs vs. server
		// until we combine scatter and payline wins which no one would ever be crazy enough to do
		public virtual void SetScatterPayout()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				// Each active set works out its scatter pay from the total bet, with or without
				// the feature bet as DoesScatterIncludeFeatureBet decides.
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].SetScatterPayout(GetTotalBetAmount(DoesScatterIncludeFeatureBet()), m_iBetPerLine, m_bDoingFreeSpins);
			}
		}

		public virtual float GetPaylineCycleInterval()
		{
			// Interval handed to each set's payline cycling: 5 ms under insta-spins, otherwise
			// 2000 ms.
			return bInstaSpinsEnabled ? 5 : 2000;
		}

		/// <summary>
		/// Where the dashboard's top edge lies, in the game's screen coordinates (y grows downward,
		/// 0 to 1). Games whose art ends above a dashboard band return the bottom of that art;
		/// with no such band the game fills the screen down to its bottom edge.
		/// </summary>
		public virtual float GetYCoordForTheTopOfDashboard()
		{
			return 1.0f;
		}

		public virtual void RenderPaylineLayer()
		{
			// Don't render while InstaSpinning.
			if (bInstaSpinsEnabled)
				return;

			// Multi reelset winnings can display, but need only render a payline on the first reelset, boycausei am lazys
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].RenderPaylineLayer();
			}
		}

		// methods uses the symbolManipulator stuff to accomplish this
		public PhantomPoint GetSymbolMidPosition(int IReelSetID, int reel, int row)
		{
			return pListReelSets[IReelSetID].GetSymbolMidPosition(reel, row);
		}

		public int GetSymbolImageIndex(int iReelSetID, int reel, int row)
		{
			return pListReelSets[iReelSetID].GetSymbolImageIndex(reel, row);
		}

		public int GetSymbolImageIndexOffReelStrip(int iReelSetID, int reel, int row)
		{
			return pListReelSets[iReelSetID].GetSymbolImageIndexOffReelStrip(reel, row);
		}

		public void SetFreeSpinWinOffset()
		{
			// Recomputed from scratch as the sum of creditsWon over the dummy paylines of every
			// active set; UpdatePayingOutState subtracts it from the accumulator, so with the
			// meter at 300 and an offset of 50 the free-spin win reads 250.
			iFreeSpinWinOffset = 0;

			int i, j;
			PhantomArrayList<WinningLineInfo> prtPayList = new PhantomArrayList<WinningLineInfo>();

			// This tottally depends on payout info always having been set.
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					prtPayList = pListReelSets[i].GetDummyPaylines(GetTotalBetAmount(DoesScatterIncludeFeatureBet()), m_iBetPerLine, m_bDoingFreeSpins);

					for (j = 0; j < prtPayList.Size(); j++)
					{
						iFreeSpinWinOffset += prtPayList[j].creditsWon;
					}
				}
			}

		}

		public void ClearFreeSpinWinOffset()
		{
			iFreeSpinWinOffset = 0;
		}

		public void ClearWinningLinesOnActiveSets()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].ClearWinningLines();
			}
		}

		public virtual void HandleCheatInput()
		{


			// Returns at once unless cheating is enabled.
			if (!PhantomGame.CONFIG_IsCheatingEnabled)
				return;


            // The cheat window updates inside its own draw region, and the previous region is
            // restored right after.
            PhantomRect origin = DrawUtils.GetDrawRegionRect();
            DrawUtils.SetDrawRegion(pRect_CheatSubregion);

			pCheatWindow.Update();
            DrawUtils.SetDrawRegion(origin);


            PhantomPoint ppMouseCoord = PhantomUtil.GetCurrentMouseCoord();

			// Releasing the mouse ends any reel drag; it also skips a running count-up by awarding
			// the rest or, when the spin and count-up are done, just clears the shown lines.
			if (PhantomUtil.IsMouseButtonUp())
			{
				bIsCheatingReels = false;
				if (NeedToAwardRemainingCredits())
				{
					AwardRemainingCredits();
					// Marks the click as used so later input handlers ignore it.
					bHaveHandledInputEvent = true;
					ClearWinningLines();
					EndPaylineCycling();
				}
				else if (IsCountupAndSpinCompleted())
				{
					ClearWinningLines();
					EndPaylineCycling();
				}

			}
			// if we are not cheating the reels with the mouse and we click on a reel, then cheat the reels

			if (PhantomUtil.IsMouseButtonDown())
			{
				// A press picks the reel under the cursor, if any, and starts a drag.
				HandleDraggingReels(ppMouseCoord);
			}

			// if we are cheating the reels, stop that at the first named reel,
			// otherwise, move the selected reels about, preventing them from being 
			// outside of their bounds
			if (bIsCheatingReels && PhantomUtil.IsMouseButtonBeingHeld())
			{
				// Dragging moves in steps of 0.025 of screen height: a delta of 0.06 gives
				// (int)2.4 = 2 steps and a shift of -2, while deltas under 0.025 in either
				// direction wait for more movement.
				float fDelta = ppMouseCoord.y - fCheatLastYPos;

				if (fDelta >= 0.025f || fDelta <= -0.025f)
				{
					int iYMoveAmount = (int)(fDelta / 0.025f);
					pListReelSets[cheatReel[0]].CheatShiftReel(cheatReel[1], -iYMoveAmount, fCheatLastYPos);

					// After a shift, the dragged set takes its cheated stops, while every other
					// active set is set to cheat at its current reel positions.
					for (int i = 0; i < pListReelSets.Size(); i++)
					{
						if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
						{
							if (i == cheatReel[0])
							{
								pListReelSets[i].SetReelsToCheat();
							}
							else
							{
								pListReelSets[i].SetReelsToCheatCurrentReelPositions();
							}
						}
					}
					// The reference point moves only when a step was applied, so slow drags build
					// up until they reach 0.025.
					fCheatLastYPos = ppMouseCoord.y;
					bHaveHandledInputEvent = true;
				}
			}

			// cheat showing celebrations
			if (PhantomUtil.GetKeyReleased() == (uint)KeyCode.C)
			{
				// show celebrations toggle
				if (pSlotCelebrationManager != null)
				{
					// C toggles whether celebrations are shown.
					pSlotCelebrationManager.SetShowCelebrations(!pSlotCelebrationManager.GetShowCelebrations());
				}
			}
			else if (PhantomUtil.GetKeyReleased() == (uint)KeyCode.T && CONFIG_ShowTestingHelpers)
			{
				// T toggles the testing helpers only when CONFIG_ShowTestingHelpers allows it.
				ToggleTestingHelpers();
			}

		}

		protected virtual void HandleDraggingReels(PhantomPoint mousePos)
		{
			bool bFound = false;

			// The reference y is recorded even when no reel is hit.
			fCheatLastYPos = mousePos.y;

			cheatReel[0] = -1;
			cheatReel[1] = -1;
			int i = 0;
			int j = 0;

			// just brute force an answer, as clickable area
			// is supposedly always going to be oblong anyway
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					for (j = 0; j < pListReelSets[i].GetNumberOfReels(); j++)
					{
						// Hit test against each reel's clip rect; the break leaves only the inner
						// loop, so if the rects of two active sets contain the point, the later
						// set is kept.
						if (pListReelSets[i].GetClipRectForReel(j).Contains(mousePos))
						{
							cheatReel[0] = i;
							cheatReel[1] = j;
							bFound = true;
							break;
						}
					}
				}
			}

			if (bFound)
			{
				// Only a hit starts a drag; otherwise bIsCheatingReels keeps its previous value.
				bIsCheatingReels = true;

				fCheatLastYPos = mousePos.y;
			}
		}

		#region DoSkillStop
		public virtual void DoSkillStop()
		{
			HydraReelSet reelset = null;

			// A game-level gate first (spinning, no skill stop yet, skill stops enabled), then
			// each active set's own check; every set that agrees gets the delay from
			// m_fSkillStopDelay.
			if (OkayToDoSkillStop())
			{
				for (int id = 0; id < pListReelSets.Size(); id++)
				{
					reelset = pListReelSets.At(id);

					if ((reelset != null) && reelset.GetIsActive() && reelset.OkayToDoSkillStop())
					{
						// Set inside the loop, so the flag stays false if no set accepted the
						// stop.
						m_bDoingSkillStop = true;

						reelset.DoSkillStop(m_fSkillStopDelay);
					}
				}
			}
		}
		#endregion

		#region IsSymbolWild
		public virtual bool IsSymbolWild(int reelSet, int reel, int row)
		{
			return pListReelSets[reelSet].IsSymbolWild(reel, row);
		}
		#endregion

		#region IsSymbolBonus
		public virtual bool IsSymbolBonus(int reelSet, int reel, int row)
		{
			return pListReelSets[reelSet].IsSymbolBonus(reel, row);
		}
		#endregion

		#region IsSymbolScatter
		public virtual bool IsSymbolScatter(int reelSet, int reel, int row)
		{
			return pListReelSets[reelSet].IsSymbolScatter(reel, row);
		}
		#endregion

		#region GetTotalNumberOfSymbolsOnAllReelSets
		public virtual int GetTotalNumberOfSymbolsOnAllReelSets(int symbolType, bool onePerReel)
		{
			int totalSymbolCount = 0;

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					// Inactive sets add nothing; onePerReel is passed through to each set's count.
					totalSymbolCount += pListReelSets[i].GetTotalNumberOfSymbolsOnReels(symbolType, onePerReel);
				}
			}

			return totalSymbolCount;
		}
		#endregion

		#region GetSymbolRowOnReel
		public virtual int GetSymbolRowOnReel(int iSetID, int reel, int symbolType)
		{
			return pListReelSets[iSetID].GetSymbolRowOnReel(reel, symbolType);
		}
		#endregion

		#region GetNumberOfSymbolsOnReel
		public virtual int GetNumberOfSymbolsOnReel(int reelSetID, int reelID, int symbolType)
		{
			return pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, symbolType);
		}
		#endregion

		#region GetNumberOfSymbols
		public virtual int GetNumberOfSymbols(int reelSetID, int symbolType, bool onePerReel)
		{
			int nSymbols = 0;

			// Returns 0 for an inactive set, whatever symbols it shows.
			if (pListReelSets[reelSetID].GetIsActive())
				nSymbols += pListReelSets[reelSetID].GetTotalNumberOfSymbolsOnReels(symbolType, onePerReel);

			return nSymbols;
		}
		#endregion

		#region SetSymbolType
		public void SetSymbolType(int reelSetID, int reelID, int row, int symbolType)
		{
			pListReelSets[reelSetID].SetSymbolType(reelID, row, symbolType);
		}
		#endregion

		#region HandleOpenPaycharts
		public virtual void HandleOpenPaycharts()
		{
			// Payline cycling ends even when paycharts are already open; the event and state
			// change happen only on the first open.
			EndPaylineCycling();
			if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
				m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
			}
		}
		#endregion

		#region EndPaylineCycling
		protected virtual void EndPaylineCycling()
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].EndPaylineCycle();
			}
		}
		#endregion

		#region DoCashOut
		protected virtual void DoCashOut(bool bLeaveSlot)
		{
			EndPaylineCycling();

			Debug.Log("Broadcasting Cashout");
			// Vetoable, so listeners may block the cash-out; credits are not changed here.
			SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(
				m_iCredits,
				m_eCurrentDenomination,
				bDreamWorld,
				bLeaveSlot
				));
		}
		#endregion

		#region UpdateFreeSpinsTriggeredState
		public virtual void UpdateFreeSpinsTriggeredState()
		{
			// Waits until the top bonus entry's fTimeToShowTriggered has passed since the trigger,
			// then moves to FINISH_SHOWING_FREE_SPINS_TRIGGERED and switches the game into
			// free-spin mode.
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED;
				ClearWinningLines();
				CalibrateFreeSpins();
				// Set through the property so the renderers switch too; the start event carries
				// the win offset brought in from the base game.
				m_bDoingFreeSpins = true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted(iFreeSpinWinOffset));
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		#endregion

		public virtual void CalibrateFreeSpins()
		{

		}

		public virtual void CalibrateNormalSpins()
		{
			// Drops the carried-in base-game win when free spins end.
			ClearFreeSpinWinOffset();
		}

		#region HasShownAllWinningPaylines
		public bool HasShownAllWinningPaylines()
		{
			// True when no active set still has winning paylines left to show, and also when there
			// are no active sets.
			bool bRetVal = true;
			int i = 0;

			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive() && !pListReelSets[i].HasShownAllWinningPaylines())
				{
					bRetVal = false;
				}
			}
			return bRetVal;
		}
		#endregion

		#region AdvanceWinningLines
		public virtual void AdvanceWinningLines()
		{
			// The index advances on every call; once every active set has shown all its lines it
			// wraps to 0 and cycling restarts on the sets with wins, so the paylines loop.
			m_iCurrentWinningLineIndex++;

			if (HasShownAllWinningPaylines())
			{
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;

				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					if (pListReelSets[i].GetIsActive() && pListReelSets[i].GetCurrentWinningLines().Size() > 0)
					{
						StartPaylineCycling(i);
					}
				}
			}
		}
		#endregion

		#region FireAction
		// This sets the game state in accordance with the given action from the other languages

		/// <summary>
		/// Primarily used for interacting with slot from form outside the game
		/// </summary>
		/// <param name="action"></param>
		public virtual void FireAction(SlotActions action)
		{
			// Entry point for dashboard buttons and external requests: each action tries its main
			// effect and, when that is not allowed, a fallback such as a skill stop or finishing
			// the running count-up.
			switch (action)
			{
				case SlotActions.MAX_BET:
					{
						// MAX BET
						long lMaxBetAmount = GetMaxTotalBetAmount(true);
						// During free spins max bet behaves like repeat bet, since the bet cannot
						// change.
						if (m_bDoingFreeSpins)
						{
							if (OkToFireRepeatBet())
							{
								DoPlayRepeatBet();
							}
							else if (OkayToDoSkillStop())
							{
								DoSkillStop();
							}
							else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
							{
								AwardRemainingCredits();
							}
						}
						else
						{
							if (OkToFireMaxBet())
							{
								DoMaxBet();
							}
							else if (OkayToDoSkillStop())
							{
								DoSkillStop();
							}
							else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
							{
								AwardRemainingCredits();
								// After skipping a count-up, warns if credits still cannot cover
								// the max bet.
								if (m_iCredits < lMaxBetAmount)
								{
									SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
								}
							}
							else if (m_iCredits < lMaxBetAmount && m_eGameState == GameStates.PLACING_BETS)
							{
								SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
							}
						}
						break;
					}
				case SlotActions.PLAY_REPEAT_BET:
					{
						if (OkToFireRepeatBet())
						{
							DoPlayRepeatBet();
						}
						else if (OkayToDoSkillStop())
						{
							DoSkillStop();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
							// The insufficient-funds warning applies only to base-game spins.
							if (m_iCredits < GetTotalBetAmount(true) && !m_bDoingFreeSpins)
							{

								SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
							}
						}
						else if (m_iCredits < GetTotalBetAmount(true) && m_eGameState == GameStates.PLACING_BETS)
						{
							SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
						}
						break;
					}
				case SlotActions.BET_ONE_CREDIT:
					{
						if (OkToFireBetOneCredit())
						{
							DoBetOneCredit();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
				case SlotActions.BET_ONE_PAYLINE:
					{
						if (OkToFireBetOnePayline())
						{
							// Line changes leave the payout display first: state, shown lines and
							// win meter are reset before the count changes.
							m_eGameState = GameStates.PLACING_BETS;
							ClearWinningLines();
							pSlotCelebrationManager.ResetWinAmount();
							DoBetOnePayline();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
				case SlotActions.BET_ONE_LESS_CREDIT:
					{
						if (OkToFireBetOneLessCredit())
						{
							DoBetOneLessCredit();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
				case SlotActions.BET_ONE_LESS_PAYLINE:
					{
						if (OkToFireBetOneLessPayline())
						{
							m_eGameState = GameStates.PLACING_BETS;
							ClearWinningLines();
							pSlotCelebrationManager.ResetWinAmount();
							DoBetOneLessPayline();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
				case SlotActions.SHOW_PAYCHART:
					{
						if (OkToShowOrChangePaychart())
						{
							HandleOpenPaycharts();
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
				case SlotActions.SHOW_INSERT_MONEY:
					{
						if (OkToShowInsertMoneyDiaglogue())
						{
							DoShowInsertMoney();
						}
						break;
					}
				case SlotActions.FINISH_PAYOUTS:
					{
						// Finishes or advances the payout with no checks.
						AwardRemainingCredits();
						break;
					}
				case SlotActions.CASH_OUT:
					{
						if (OkToFireCashOut())
						{
							DoCashOut(true);
						}
						else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
						{
							AwardRemainingCredits();
						}
						break;
					}
			}
		}
		#endregion

		#region Destructor
		public override void OnDestroy()
		{
			base.OnDestroy();
			// Teardown order: timers, manager listeners, dashboard, math model and cheat window,
			// then this game's own listeners, ambient sounds, reel sets, asset maps and
			// interpreters, with the static settings reset along the way.
			ClearTimers();
			// release shit from managers
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.RemoveSlotEventListeners();
			}

			if (pInfotextManager != null)
			{
				pInfotextManager.RemoveSlotEventHandlers();
			}

			if (m_pPaychartObject != null)
			{
				m_pPaychartObject.RemoveSlotEventListeners();
			}

			if (pDashboard != null)
			{
				pDashboard.Deinit();
			}

			if (mathModel != null)
			{
				mathModel.OnDestroy();
			}

			if (pCheatWindow != null)
			{
				pCheatWindow.Deinit();
			}

			RemoveSlotEventListeners();

			// Stops the intro at once instead of letting it fade.
			StopAllAmbientSounds();

			// restore slot's game settings, since they are changed in free spins and bonus rounds

			reelPlateXScale = 1;
			reelPlateYScale = 1;
			reelPlateXOffset = 0;
			reelPlateYOffset = 0;
			CONFIG_UseHelpScreenSubregion = false;

			// destroy each reelset
			if (pListReelSets != null)
				for (int i = 0; i < pListReelSets.Size(); i++)
					pListReelSets[i].OnDestroy();

			// unload assetmaps content
			assetMapManager.UnloadAssetMaps();

			// remove delegates
			if (dResultInterpreter != null && dResultInterpreter.Count > 0)
				RemoveInterpreterDelegates();

			// Static configuration goes back to its declared defaults; statics outlive this
			// object, so the next game would otherwise inherit whatever this one set.
			CONFIG_defaultBetPerLine = 5;
			CONFIG_playBetChangeSamples = true;

			CONFIG_UseHelpScreenSubregion = false;
			CONFIG_HelpScreenSubregion = new PhantomRect(0, 0, 1, 1);

			CONFIG_bShouldDisplayBetPerLineAsCredit = false;

			reelPlateXScale = 1;
			reelPlateYScale = 1;
			reelPlateXOffset = 0;
			reelPlateYOffset = 0;

			CONFIG_isInDreamWorldOdds = false;
			CONFIG_allowCashCreditsToggle = true;
			CONFIG_ShowTestingHelpers = true;

			pSlotChangeBetWarningInterface = null;
			CONFIG_UsingInGameDashboard = false;

			CONFIG_UsingSlimmedAssets = true;
			CONFIG_UsingSubregionRects = false;
			CONFIG_UsingMouseOvers = false;
			CONFIG_ShouldRenderGameBehindPaycharts = false;
			CONFIG_GraphicsMode = 0;
			CONFIG_UseFastSkillStopping = true;
		}
		#endregion

		#region HandleFinishedLoading
		protected virtual void HandleFinishedLoading(SlotEvent e)
		{
			// start up music for slot
			if (m_pSampleIntro != null)
			{
				// The intro is queued on the controller sprite at the current time, and the flag
				// lets the first spin fade it out.
				pSprite_IntroMusicController.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleIntro);
				bSampleIntroPlaying = true;
			}

			StartGameIntro();
		}
		#endregion

		protected virtual void StartGameIntro()
		{

		}

		#region InitSymbolPays
		protected virtual void InitSymbolPays()
		{
		}
		#endregion

		#region InitSymbolRanks
		protected virtual void InitSymbolRanks()
		{
			// InitPreAssetVariables already filled the table in Awake; this rerun in Init discards
			// any ranks set between the two.
			iSymbolRank = new int[MAX_SYMBOL_COUNT];

			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
				iSymbolRank[i] = -1;
		}
		#endregion

		#region Init variables & group them and also where variables shouldn't be that don't belong in init:

		// <IGNORE CODE BETWEEN>

		// MISC. INIT stuff:
		// INIt pre asset variables -- variables that must be inited in game, in awake preasset
		#region InitVariables()
		public virtual void InitPreAssetVariables()
		{
			// Runs from Awake, before assets load: flags loading as unfinished, takes the odds
			// from the static setting and registers every event listener.
			doneLoadingAssets = false;
			bDreamWorld = CONFIG_isInDreamWorldOdds;
			SetDreamworld(bDreamWorld);
			AddSlotEventListeners();

			nextSymbolUpdateTime = PhantomUtil.PhantomGetTimeMS();

			iSymbolRank = new int[MAX_SYMBOL_COUNT];

			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
				iSymbolRank[i] = -1;

			m_bNeedToCheckPayoutStatus = true;
			// Replaces the field default of 2000 ms with 1500 ms.
			SetBasePaylineCycleRate(1500);
			m_fSkillStopDelay = CONFIG_UseFastSkillStopping ? 50 : 150;
		}
		#endregion

		#region SetCustomGameSettings
		// keep game settigns across free spins, bonus rounds, and denom and odds changes
		public override void SetCustomGameSettings()
		{

		}
		#endregion

		#region AddSlotEventListeners
		public virtual void AddSlotEventListeners()
		{
			// Listeners registered with a second delegate also vote on vetoable broadcasts through
			// GetVetoResult or GetVetoVote; RemoveSlotEventListeners must mirror this list
			// exactly, delegate for delegate.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoneyEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.ENABLE_INPUT, HandleEnableInputEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DISABLE_INPUT, HandleDisableInputEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.HAND_PAY, HandleHandPay, GetVetoResult);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DO_CASHOUT, HandleDoCashout);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_PAYBACK_ODDS, HandlePaybackOddsChanged, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.ADJUST_POWER_MULTIPLIER, HandleAdjustPowerMultiplier);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.HANDLE_POWER_DATA, HandlePowerData);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_DENOM_BUTTON_STATE, HandleChangeDenomButtonState);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, HandleRequestBetIncrementExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, HandleRequestLineIncrementExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, HandleRequestBetDecrementExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, HandleRequestLineDecrementExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, HandleRequestMaxBetExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, HandleRequestRepeatBetExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleRequestPayglassExternal, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL, HandleRequestShowInsertMoneyExternal, GetVetoVote);
			// Denomination, coin and payline changes share HandleSlotEvent, which dispatches on
			// the event type.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_DENOM, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.WARNING_DECISION, HandleWarningDecision);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_COINS_BET, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleToggleShowCashCredits);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FORCE_REEL_STOPS, HandleForceReelStops);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_CHEATING, HandleToggleCheating);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
		}
		#endregion

		#region RemoveEventListeners
		public virtual void RemoveSlotEventListeners()
		{
			// Each removal matches an add above with the same handler and veto delegate.
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSERT_MONEY, HandleInsertMoneyEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.ENABLE_INPUT, HandleEnableInputEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DISABLE_INPUT, HandleDisableInputEvent);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.HAND_PAY, HandleHandPay, GetVetoResult);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DO_CASHOUT, HandleDoCashout);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_PAYBACK_ODDS, HandlePaybackOddsChanged, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.ADJUST_POWER_MULTIPLIER, HandleAdjustPowerMultiplier);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.HANDLE_POWER_DATA, HandlePowerData);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_DENOM_BUTTON_STATE, HandleChangeDenomButtonState);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, HandleSpinEnded);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, HandleRequestBetIncrementExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, HandleRequestLineIncrementExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, HandleRequestBetDecrementExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, HandleRequestLineDecrementExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, HandleRequestMaxBetExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, HandleRequestRepeatBetExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, HandleRequestPayglassExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL, HandleRequestShowInsertMoneyExternal, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_DENOM, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.WARNING_DECISION, HandleWarningDecision);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_COINS_BET, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, HandleSlotEvent, GetVetoVote);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleToggleShowCashCredits);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL, HandleNextPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL, HandlePreviousPaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL, HandleReturnToGamePaychart);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FORCE_REEL_STOPS, HandleForceReelStops);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_CHEATING, HandleToggleCheating);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, HandleShowWinningLine);
		}

		#endregion

		#region InitMathModel
		public virtual void InitMathModel()
		{
		}
		#endregion

		#region InitPhantomTextures
		public virtual void InitPhantomTextures()
		{

		}
		#endregion

		#region InitPhantomTileMaps
		// initialize things with PhantomTileMaps, CallUpdateTileCoords after creating TilePool, TileMap
		public virtual void InitPhantomTileMaps()
		{

		}
		#endregion

		public virtual void InitAnimatingTileMaps()
		{

		}

		#region InitPhantomFonts
		public virtual void InitPhantomFonts()
		{

		}
		#endregion

		#region InitPhantomTexts
		public virtual void InitPhantomTexts()
		{

		}
		#endregion

		#region InitPhantomSprites
		public virtual void InitPhantomSprites()
		{
			// A missing base-plate texture still yields an empty sprite, because updates and draws
			// use it unconditionally; a missing free-spin plate leaves it null, and its users
			// check for that.
			if (reelPlateDrawable != null)
			{
				spriteReelPlate = new PhantomSprite(reelPlateDrawable);
				// Both plates are centred on the reel-plate rect, so InitCoords must already have
				// run.
				spriteReelPlate.SetMidPosition(pList_HydraBaseCoords[COORDS_HYDRA_REELPLATE].Center());
			}
			else
			{
				spriteReelPlate = new PhantomSprite();
			}

			if (freeSpinReelPlateDrawable != null)
			{
				spriteFreeSpinReelPlate = new PhantomSprite(freeSpinReelPlateDrawable);
				spriteFreeSpinReelPlate.SetMidPosition(pList_HydraBaseCoords[COORDS_HYDRA_REELPLATE].Center());
				// The free-spin plate starts invisible and fades in when free spins trigger.
				spriteFreeSpinReelPlate.SetFadeLevel(0);
			}
			else
			{
				spriteFreeSpinReelPlate = null;
			}

			pSprite_BlackBox = new PhantomSprite(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackBox.SetFadeLevel(0);
            pSprite_BlackBox.SetMidPositionXY(0.5f, 0.5f);
            pSprite_BlackBox.SetScale(20);

			// Border sprites start empty; games give them art through InitBorderSprite.
			pSprites_ReelPlateBorders = new PhantomSprite[BORDER_COUNT];

			for (int i = 0; i < BORDER_COUNT; i ++)
			{
				pSprites_ReelPlateBorders[i] = new PhantomSprite();
			}

			pSprite_IntroMusicController = new PhantomSprite();
		}

		protected void InitBorderSprite(int borderIndex, PhantomTexture borderTexture, PhantomPoint borderCoord)
		{
			// The sprite is filled in place, so borderIndex must be one of BORDER_TOP to
			// BORDER_RIGHT.
			pSprites_ReelPlateBorders[borderIndex].CreateFromPhantomTexture(borderTexture);
			pSprites_ReelPlateBorders[borderIndex].SetMidPosition(borderCoord);
		}

		#endregion

		#region InitPhantomSamples
		public virtual void InitPhantomSamples()
		{
			// Keeps an intro sample that a subclass set earlier; otherwise asks GetIntroMusic.
			if (m_pSampleIntro == null)
				m_pSampleIntro = GetIntroMusic();

			PhantomSample snd = GetStoryboardMusicSample();
			// A null storyboard sample leaves any existing one in place.
			if (snd != null)
			{
				m_pSampleStoryBoardMusic = snd;
			}
		}
		#endregion

		#region InitButtons
		public virtual void InitButtons()
		{

		}
		#endregion

		#region InitAssets
		public virtual void InitAllOtherAssets()
		{

		}
		#endregion

		#region InitPostAssetVariables
		// init variables that depend on assets
		public virtual void InitPostAssetVariables()
		{
			// These use assets and coordinates, so they run after InitGraphics; InitSlotAnalytics
			// also needs the reel sets.
			InitPaycharts();
			InitCelebrations();
			InitInfotexts();
			InitChangeBetWarningInterface();
			InitSlotAnalytics();

			// Under insta-spins the celebrations flag is flipped, hiding celebrations when they
			// start out shown.
			if (bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.SetShowCelebrations(!pSlotCelebrationManager.GetShowCelebrations());
			}

			// A feature bet locks the line count for the whole game.
			if (m_iFeatureBet > 0)
				bAllowLineChanging = false;
		}
		#endregion

		/// <summary>
		/// Extend this to set whether or not to use the collectables et al.
		/// </summary>
		protected virtual void InitCollectables()
		{
			Debug.Log("Initalizing Collectables System [Enabled=" +CollectablesEnabled()+"]");

			//Setting the reference to ourself, so it can forward things to our managers
			pSlotCollectablesManager.SetClientCollectablesManager(this.pClientCollectableManager);

			//Initializing the collectables manager...
			pSlotCollectablesManager.Init();

			//Creating our instance of collectable slot info, for it to use.
			CollectablesSlotInfo collectableInfo = new CollectablesSlotInfo(this.pListReelSets.Size());

			//iterate the sets
			for (int reelSet = 0; reelSet < pListReelSets.Size(); reelSet++)
			{
				//Iterate through the set.
				HydraReelSet currentSet = pListReelSets.At(reelSet);

				// Each reel is set up with its set index and row -1, and the info object records
				// its visible row count per set and reel before SetupCollectablesInfo lets the
				// game adjust it.
				for (int reel = 0; reel < currentSet.GetNumberOfReels(); reel++)
				{
					//get current reel.
					HydraSlotReel currentReel = currentSet.GetReel(reel);

					//Get little data.
                    currentReel.SetupReelForCollectables(pSlotCollectablesManager, reelSet, -1);  // initialize w/ rowID reset; no rowID.

					//Setting row count for our info object.
					collectableInfo.SetReelInfo(reelSet, reel, currentReel.GetNumberOfVisibleRows());
				}
			}

			//Setup games number of collectables & stuff.
			SetupCollectablesInfo(collectableInfo);

			//Set the info on our manager.
			this.pSlotCollectablesManager.SetCollectablesSlotInfoObject(collectableInfo);
		}

		#region SetupCollectablesInfo
		/// <summary>
		/// Method for the game to implement, so it can define the length it's wanting to have the sets with collectables on them.
		/// </summary>
		/// <param name="collectableInfo"></param>
		protected virtual void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
		{

		}
		#endregion

		#region InitReelSet

		// method for the games to each define their reelset
		protected virtual void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
		}

		/// <summary>Every bonus symbol the set shows goes on the line: its places, its symbols and their count.</summary>
		protected void SetBonusSymbolsOnLine(WinningLineInfo pLine, HydraReelSet pReelSet)
		{
			// Scans each reel's visible rows, numbered 1 through the visible count inclusive, so
			// three visible rows mean rows 1, 2 and 3.
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
					// Each bonus symbol adds its position to the line and becomes the line's
					// winning symbol, so the last one found in reel-then-row order is kept.
					if (pSymbol != null && pSymbol.IsBonusSymbol())
					{
						pLine.AddSymbolOfInterest(iReel, iRow);
						pLine.SetWinningHydraSymbol(pSymbol);
						pSymbols.Add(pSymbol);
					}
				}
			}
			// Count and symbol list are set after the scan; with no bonus symbols the count is 0
			// and the list empty.
			pLine.winningSymbolCount = pSymbols.Size();
			pLine.SetSymbolsInPayline(pSymbols);
		}
		#endregion

		// field for paychart class
		#region InitPaycharts
		public virtual void InitPaycharts()
		{
			// Built through the virtual factory so a game can supply a subclass, and drawn over
			// the rect from GetPaychartDrawRect, the reel plate by default.
			m_pPaychartObject = GetNewHydraPaychart();

			// set the draw rects
			m_pPaychartObject.SetPayglassDrawRect(GetPaychartDrawRect());


			// Navigation slots 0, 1 and 2 are previous, return to game and next, each placed at
			// the centre of the paychart rect with the same index.
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_HydraBase.pTexture_PaychartNavigationButtons_Previous, pList_HydraPaychartCoords[0], pList_HydraPaychartCoords[0].Center(), assetMap_HydraBase.pSample_helpPrevious);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_HydraBase.pTexture_PaychartNavigationButtons_ReturnToGame, pList_HydraPaychartCoords[1], pList_HydraPaychartCoords[1].Center(), assetMap_HydraBase.pSample_helpReturnToGame);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_HydraBase.pTexture_PaychartNavigationButtons_Next, pList_HydraPaychartCoords[2], pList_HydraPaychartCoords[2].Center(), assetMap_HydraBase.pSample_helpNext);

			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}

		protected virtual HydraPaychart GetNewHydraPaychart()
		{
			return new HydraPaychart();
		}
		#endregion

		#region InitCelebrations
		public virtual void InitCelebrations()
		{

		}
		#endregion

		#region InitInfotexts
		public virtual void InitInfotexts()
		{

		}
		#endregion

		protected virtual void InitChangeBetWarningInterface()
		{
			pSlotChangeBetWarningInterface = new HydraChangeBetWarningInterface(assetMap_HydraBase.pTexture_whiteBox);
		}
		// </IGNORE CODE BETWEEN>
		#endregion

		#region UpdateGame
		// Update the graphical representations of the things
		// and do full timer where can

		public override void UpdateGame()
		{
			// Per-frame order: base update, queued actions, timers, then the state machine and
			// objects in UpdateSlot, and only then the dashboard snapshot, so it reflects this
			// frame's state.
			base.UpdateGame();
			pHydraActionQueue.Update(this);

			UpdateTimers();
			UpdateSlot();

			// The accumulator reads 0 when no celebration manager exists.
			long accumulatorValue = 0;
			if (pSlotCelebrationManager != null)
			{
				accumulatorValue = pSlotCelebrationManager.GetCurrentValue();
			}

			// Sent every frame with the flags evaluated now, so buttons enable and disable as the
			// states change.
			SlotEventDispatcher.Broadcast(new SlotEventDashInfo(
				m_iPaylinesBetCount,
				m_iBetPerLine,
				GetTotalBetAmount(true),
				m_iCredits,
				accumulatorValue,
				m_iNumberOfFreeSpins,
				!bInputDisabled && m_eRenderState == RenderStates.SHOWING_REELS, // cont btn
				m_eRenderState == RenderStates.SHOWING_REELS, // payc btn
				false, // bonus btn
				m_strEncouragementText, // encouragement
				!m_bDoingSkillStop,  // SkillStop btn
				!bInputDisabled && OkToFireCashOut() && m_eRenderState == RenderStates.SHOWING_REELS, // cashout btn
				m_eGameState == GameStates.SPINNING_REELS,
				m_iNumberOfPaylines));

			for (int i = 0; i < BORDER_COUNT; i++)
			{
				pSprites_ReelPlateBorders[i].Update();
			}

			// Advances the intro sound queue each frame.
			pSprite_IntroMusicController.Update();
		}
		#endregion

		protected virtual void UpdateTimers()
		{
			HydraTime.Update();
		}

		protected virtual void ClearTimers()
		{
			HydraTime.ClearTimers();
		}

		protected virtual void RenderGameLayers()
		{
			// each method here is just implemented with a flat background color?
			RenderReelPlateLayer(); // reel plate, redundant in the fact that most Hydras don't support much transparency past the base game
			// Layers draw back to front, so each call covers the ones before it: the warning popup
			// and borders end up above celebrations.
			RenderDashboard();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer(); // what is rendered under the symbols
			RenderSymbolsLayer(); // the symbol layer -- symbolmanipulator
			RenderSymbolOverlayLayer(); // optional: whatever you wanna draw above the reels, such as temporary animations
			RenderPaylineLayer(); // to be re-written, don't really know yet
			RenderPaylineOverlayLayer(); // whatever you wanna draw above the paylines
			RenderCreditAndBetInformation(); // current bet ammount, credits, lines played with need
			RenderDashboardInformationText(); // bet, total bet, etc stuff -- idk
			RenderSkittles(); // fuck skittles
			RenderGameOverlay(); // mainly so the win meter can be drawn above everything else
			RenderCelebrations(); // surprise surprise, rendering the pretty colored skittles x.x
			RenderCelebrationsOverlayLayer();
			RenderChangeBetWarningInterface();
			RenderBorderLayer();
		}

		protected virtual void SetAllToCheat()
		{
			// method present for when one might need all reels
			// to cheat in response
		}

		#region Draw
		public override void Draw()
		{
			base.Draw();

			// Reels draw every game layer; paycharts draw inside the help subregion when
			// configured, optionally over the game; a bonus round draws only the bonus.
			switch (m_eRenderState)
			{
				case RenderStates.SHOWING_REELS:
					{
						RenderGameLayers();
					}
					break;
				case RenderStates.SHOWING_PAYCHARTS:
					{
						// The draw region is saved first and restored after, so a help subregion
						// does not leak into later drawing.
						PhantomRect prOriginalRect = DrawUtils.GetDrawRegionRect();

                        if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(CONFIG_HelpScreenSubregion);
                        if (CONFIG_ShouldRenderGameBehindPaycharts) 
						{
                            RenderGameLayers();
						}
						RenderPaycharts();

                        if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(prOriginalRect);

					}
					break;
				case RenderStates.SHOWING_BONUS:
					{
						RenderBonusRound();
					}
					break;
			}

            // render the cheat window, limited to our subregion
            if (!IsChangeBetWarningInterfaceVisible())
            {
                // The cheat window draws last, inside its own subregion, unless the warning popup
                // is up.
                PhantomRect prOriginalRect = DrawUtils.GetDrawRegionRect();
                DrawUtils.SetDrawRegion(pRect_CheatSubregion);
                RenderCheatWindow();
                DrawUtils.SetDrawRegion(prOriginalRect);

            }
		}
		#endregion

		protected virtual bool IsChangeBetWarningInterfaceVisible()
		{
			if (pSlotChangeBetWarningInterface != null && pSlotChangeBetWarningInterface.IsVisible())
				return true;

			return false;
		}

		public virtual void RenderChangeBetWarningInterface()
		{
			if (pSlotChangeBetWarningInterface != null)
			{
				pSlotChangeBetWarningInterface.Draw();
			}
		}

		#region GetVetoResult
		public VetoVote GetVetoResult(SlotEvent e)
		{

			// Only HAND_PAY is ever denied here, and only under insta-spins; AddSlotEventListeners
			// registers this delegate for HAND_PAY alone.
			if (e.eventType == SlotEventTypes.HAND_PAY && bInstaSpinsEnabled)
			{
				return VetoVote.DENY;
			}
			else
				return VetoVote.ALLOW;
		}
		#endregion

		#region VetoChangedBetEvent
		public virtual VetoVote VetoChangeBetEvent(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}
		#endregion

		#region HandleSlotEvent
		public virtual void HandleSlotEvent(SlotEvent e)
		{
			// Payline and coin events map to one-step actions by direction, so the requested value
			// itself is not applied; each action steps from the current value.
			if (e.eventType == SlotEventTypes.CHANGE_PAYLINES_BET)
			{
				SlotEventChangePaylinesBet se = (SlotEventChangePaylinesBet)e;

				if (se.bIncreasedBet)
				{
					FireAction(SlotActions.BET_ONE_PAYLINE);
				}
				else
				{
					FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
				}
			}
			else if (e.eventType == SlotEventTypes.CHANGE_DENOM)
			{
				// Credits are cashed out at the old denomination before the new one is stored.
				DoCashOutForDenomChange();
				SetCurrentDenom(((SlotEventChangeDenom)e).denom);

			}
			else if (e.eventType == SlotEventTypes.CHANGE_COINS_BET)
			{
				SlotEventChangeCoinsBet se = (SlotEventChangeCoinsBet)e;
				if (se.bIncreasedBet)
				{
					FireAction(SlotActions.BET_ONE_CREDIT);
				}
				else
				{
					FireAction(SlotActions.BET_ONE_LESS_CREDIT);
				}

			}
		}
		#endregion

		#region InitReelSymbols
		public virtual void InitReelSymbols()
		{

		}
		#endregion

		#region InitGraphicsVariabless
		// All the coord stuff, the NEW and FAST and efficient way :D
		void InitMediaControllers()
		{
			for (int i = 0; i < pList_MediaControllers.Size(); i++)
			{
				pList_MediaControllers.At(i).InitializeMediaController();
			}
		}
		protected virtual void InitCoords()
		{
			// Each group sizes its lists so later index lookups succeed; subclasses then write
			// real rects over the zeros.
			InitBaseGameCoords();
			InitPaychartCoords();
			InitDashboardCoords();
			InitCelebrationCoords();
			InitBonusCoords();
			InitChangeBetWarningInterfaceCoords();
		}

		protected virtual void InitBaseGameCoords()
		{
			pList_HydraBaseCoords = new PhantomArrayList<PhantomRect>();

			// Six zero rects, one per COORDS_HYDRA_ index; InitPhantomSprites centres both plates
			// on slot 0.
			for (int i = 0; i < COORDS_HYDRA_COUNT; i++)
			{
				pList_HydraBaseCoords.Add(new PhantomRect(0.0f,0.0f,0.0f,0.0f));
			}
		}

		protected virtual void InitChangeBetWarningInterfaceCoords()
		{
			for (int i = 0; i < 3; i++)
			{
				pRects_ChangeBetWarningInterfaceCoords[i] = new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
			}
		}

        public PhantomRect GetReelPlateDrawRect()
        {
            return pList_HydraBaseCoords[COORDS_HYDRA_REELPLATE];
        }

		public virtual PhantomRect GetPaychartDrawRect()
		{
			return GetReelPlateDrawRect();
		}

		protected virtual void InitBonusCoords()
		{

		}

		protected virtual void InitPaychartCoords()
		{
			pList_HydraPaychartCoords = new PhantomArrayList<PhantomRect>();

			// Four zero rects; InitPaycharts reads slots 0 to 2.
			for (int i = 0; i < 4; i++)
			{
				pList_HydraPaychartCoords.Add(new PhantomRect(0.0f,0.0f,0.0f,0.0f));
			}
		}

		protected virtual void InitDashboardCoords()
		{
			
		}

		protected virtual void InitCelebrationCoords()
		{
			pList_HydraCelebrationCoords = new PhantomArrayList<PhantomRect>();

			for (int i = 0; i < COORDS_HYDRA_COUNT; i++)
			{
				pList_HydraCelebrationCoords.Add(new PhantomRect(0.0f,0.0f,0.0f,0.0f));
			}
		}

		#endregion

		#region UpdateSlot
		public virtual void UpdateSlot()
		{
			// State logic runs before objects update, so a transition takes effect in the same
			// frame.
			UpdateGameState();

			// Update the actual objects on the slot here
			UpdateGameObjects();

			PhantomSample.UpdateAllSounds();
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.Update();
			}
			UpdateInfotext();
		}
		#endregion

		protected virtual void UpdateGameLayers()
		{
			UpdateReelPlateLayer();
			UpdatePreSymbolLayer();
			UpdateSymbolsLayer();
			UpdateSymbolOverlayLayer();
			UpdatePaylineLayer();
			UpdatePaylineOverlayLayer();
			UpdateGameLogoAndInfoBanners();
			UpdateGameOverlayLayer();
			UpdateChangeBetWarningInterface();
			UpdateMediaControllers();
		}

		#region UpdateGameState
		public virtual void UpdateGameState()
		{
			// INSERTING_MONEY waits here until a delta insert-money event sets PLACING_BETS;
			// DOING_BONUS falls to the default, leaving the bonus to the SHOWING_BONUS render
			// branch below.
			switch (m_eGameState)
			{
				case GameStates.INSERTING_MONEY:
					break;
				case GameStates.PLACING_BETS:
					UpdatePlacingBetsState();
					break;
				case GameStates.FINISH_SHOWING_FREE_SPINS_TRIGGERED:
					UpdateFinishFreeSpinsTriggeredState();
					break;
				case GameStates.SHOWING_PAYOUTS:
					UpdatePayingOutState();
					break;
				case GameStates.SPINNING_REELS:
					// The spinning check runs only after m_fDelayEndOfSpin has passed, except
					// under insta-spins, which never wait.
					if (bInstaSpinsEnabled || PhantomUtil.PhantomGetTimeMS() >= m_fDelayEndOfSpin)
					{
						UpdateSpinningReelsState();
					}
					break;
				case GameStates.SHOWING_FREE_SPINS_TRIGGERED:
					UpdateFreeSpinsTriggeredState();
					break;
				case GameStates.TRANSITION_OUT_OF_FREE_SPINS:
					UpdateTransitionOutOfFreeSpinMode();
					break;
				case GameStates.TRANSITION_OUT_OF_BONUS:
					UpdateTransitionOutOfBonusRound();
					break;
				case GameStates.SHOWING_BONUS_TRIGGERED:
					UpdateBonusTriggeredState();
					break;
				default:
					break;
			}

			// Paycharts keep the game layers updating underneath; a bonus round updates only the
			// bonus.
			switch (m_eRenderState)
			{
				case RenderStates.SHOWING_REELS:
					{
						UpdateGameLayers();
					}
					break;
				case RenderStates.SHOWING_PAYCHARTS:
					{
						UpdateGameLayers();
						UpdatePaycharts();
					}
					break;
				case RenderStates.SHOWING_BONUS:
					{
						UpdateBonus();
					}
					break;
			}
		}
		#endregion

		public virtual void UpdateChangeBetWarningInterface()
		{
			if (pSlotChangeBetWarningInterface != null)
			{
				pSlotChangeBetWarningInterface.Update();
			}
		}

		#region UpdatePlacingBetsState
		public virtual void UpdatePlacingBetsState()
		{

		}
		#endregion

		#region UpdateFinishFreeSpinsTriggeredState
		public virtual void UpdateFinishFreeSpinsTriggeredState()
		{
			float fTimer = PhantomUtil.PhantomGetTimeMS();

			// Insta-spins mark all lines shown and zero the timer, so every timed wait below
			// passes at once.
			if (bInstaSpinsEnabled)
			{
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0;
			}

			if (m_bNeedToCheckPayoutStatus)
			{
				
				float fTimeToShowTriggeredLocal = 0;
				// The wait is the first relevant task's fTimeToShowTriggered, or 0 under
				// insta-spins or with nothing queued; with an empty queue the check goes ahead
				// regardless.
				if (!bInstaSpinsEnabled && GetRelevantTaskQueue().Size() > 0)
				{
					fTimeToShowTriggeredLocal = GetRelevantTaskQueue().First().fTimeToShowTriggered;
				}

				// would mean that is the last run and it's been long enough, cuz most of the time it may not be the last
				// and we just wait out the thing
				if (GetRelevantTaskQueue().Size() == 0 || fTimer - m_fStateUpdateTimer > fTimeToShowTriggeredLocal)
				{
					// The accumulator is advanced before the payout status is checked again.
					pSlotCelebrationManager.UpdateAccumulator();
					CheckPayoutStatus();
				}
			}
		}
		#endregion

		#region UpdatePayingOutState
		public virtual void UpdatePayingOutState()
		{
			if (bInstaSpinsEnabled)
			{
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0;
			}

			// Reading the meter before this frame's count-up lets the base game credit only the
			// increase: a move from 40 to 55 adds 15 credits.
			long accumulatorValueBeforeCounting = pSlotCelebrationManager.GetCurrentValue();

			if (!bInstaSpinsEnabled)
			{
				pSlotCelebrationManager.UpdateAccumulator();

				// In free spins credits are left alone; the free-spin total is the whole meter
				// minus the carried-in offset.
				if (m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount = pSlotCelebrationManager.GetCurrentValue() - iFreeSpinWinOffset;
				}
				else
				{
					long lTotalWin = pSlotCelebrationManager.GetCurrentValue() - accumulatorValueBeforeCounting;
					m_iCredits += lTotalWin;
				}
			}

			// Once counting stops, the finished-payout event goes out once, the state timer is
			// held at now until every line has been shown, and after that the post-pay delay runs
			// before the status check.
			if (!pSlotCelebrationManager.IsWinAmountAdjusting() || bInstaSpinsEnabled)
			{
				// first thing it should do
				if (!m_bBroadcastedFinishedPayout)
				{
					if(!bInstaSpinsEnabled)
						SlotEventDispatcher.Broadcast(new SlotEventFinishedPayout(-1, pSlotCelebrationManager.GetCurrentValue(), GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
					m_bBroadcastedFinishedPayout = true;
				}

				if (!m_bShownAllWinningPaylines)
				{
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}

				if (m_bNeedToCheckPayoutStatus)
				{
					// calculate delay
					float dDelay = GetPostPayDelayTime();
					// Insta-spins skip the post-pay delay.
					if (bInstaSpinsEnabled)
						dDelay = 0;

					// spinning is complete
					if (NeedToFinishPayoutState(dDelay))
					{
						CheckPayoutStatus();
					}
				}
			}
		}
		#endregion

		protected virtual bool NeedToFinishPayoutState(float fDelay)
		{
			// True when no task is queued, when the next task is a payout and every line has been
			// shown, or when fDelay ms (2000 by default) have passed since the timer was last set.
			return (m_BonusQueue.Size() == 0
					|| ((m_BonusQueue.First().eTaskType == BonusRoundTasks.PAYOUT)
						&& m_bShownAllWinningPaylines)
					|| (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fDelay));
		}

		protected virtual float GetPostPayDelayTime()
		{
			return 2000;
		}

		protected virtual float GetTransitionOutOfFreeSpinModeDuration()
		{
			return bInstaSpinsEnabled ? 10 : 3000;
		}

		#region UpdateTransitionOutOfFreeSpinMode
		public virtual void UpdateTransitionOutOfFreeSpinMode()
		{
			// Under insta-spins the wait is fixed at 5 ms here, whatever the duration method
			// returns.
			float delay = GetTransitionOutOfFreeSpinModeDuration();
			if (bInstaSpinsEnabled)
				delay = 5;

			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > delay)
			{

				// Free-spin mode ends first, so the stats and ended event see the base game; the
				// meter and paid flag are reset before the status check picks up any queued work.
				m_bDoingFreeSpins = false;

				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				ClearWinningLines();
				CalibrateNormalSpins();
				pSlotCelebrationManager.ResetWinAmount();
				m_bPaidOutThisSpin = false;
				CheckPayoutStatus();
			}
		}
		#endregion

		#region UpdateReelPlateLayer
		public virtual void UpdateReelPlateLayer()
		{
			// The free-spin plate is optional; the base plate always exists.
			spriteReelPlate.Update();

			if (spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.Update();
			}
		}
		#endregion

		#region UpdatePreSymbolLayer
		public virtual void UpdatePreSymbolLayer()
		{

		}
		#endregion

		#region UpdateAnticipationLayer
		public virtual void UpdateSymbolsLayer()
		{

		}
		#endregion

		#region UpdateSymbolOverlayLayer
		public virtual void UpdateSymbolOverlayLayer()
		{

		}
		#endregion

		#region UpdatePaylineLayer
		public virtual void UpdatePaylineLayer()
		{
			// can't update while we are doing a instaspin.
			if (bInstaSpinsEnabled)
				return;

			// While paying out, lines advance every m_fPaylineCycleRate ms, or at once when every
			// line has been shown, which restarts the cycle.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS)
			{
				if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate || HasShownAllWinningPaylines() || bInstaSpinsEnabled)
				{
					AdvanceWinningLines();
					m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				}
			}
		}
		#endregion

		#region UpdatePaylineOverlayLayer
		public virtual void UpdatePaylineOverlayLayer()
		{
		}
		#endregion

		#region UpdateGameOverlayLayer
		public virtual void UpdateGameOverlayLayer()
		{
		}
		#endregion

		#region UpdateMediaControllers
		public virtual void UpdateMediaControllers()
		{
			for (int i = 0; i < pList_MediaControllers.Size(); i++)
			{
				pList_MediaControllers.At(i).UpdateAllSprites();
			}
		}
		#endregion

		public override void UpdateOverSlotBar()
		{
			base.UpdateOverSlotBar();
		}

		#region UpdateGameLogoAndInfoBanners
		public virtual void UpdateGameLogoAndInfoBanners()
		{

		}
		#endregion

		#region UpdatePaycharts
		public virtual void UpdatePaycharts()
		{
			// Paychart update runs inside the help subregion when configured, and the region is
			// restored after.
			if (m_pPaychartObject == null) return;

			PhantomRect prRegionBefore = DrawUtils.GetDrawRegionRect();
			if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(CONFIG_HelpScreenSubregion);

			m_pPaychartObject.Update();

			if (CONFIG_UseHelpScreenSubregion) DrawUtils.SetDrawRegion(prRegionBefore);
		}
		#endregion

		protected virtual void UpdateInfotext()
		{
			if (pInfotextManager != null)
			{
				pInfotextManager.Update();
			}
		}

		#region Render methods
		public virtual void RenderBorderLayer()
		{
			// All four borders draw, empty ones included.
			for (int i = 0; i < BORDER_COUNT; i++)
			{
				pSprites_ReelPlateBorders[i].Draw();
			}
		}
		public virtual void RenderReelPlateLayer()
		{
			// Scales come from the static reel-plate settings every frame, so a game resizes both
			// plates by changing those statics.
			spriteReelPlate.SetXScale(reelPlateXScale);
			spriteReelPlate.SetYScale(reelPlateYScale);
			spriteReelPlate.Draw();
			if (spriteFreeSpinReelPlate != null)
			{
				spriteFreeSpinReelPlate.SetXScale(reelPlateXScale);
				spriteFreeSpinReelPlate.SetYScale(reelPlateYScale);
				spriteFreeSpinReelPlate.Draw();
			}
		}
		public virtual void RenderGameLogoAndInfoBanners()
		{
			if (pInfotextManager != null)
			{
				pInfotextManager.Draw();
			}
		}
		public virtual void RenderPreSymbolLayer()
		{
			// Don't render while InstaSpinning.
			if (bInstaSpinsEnabled)
				return;

			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
					pListReelSets[i].RenderPreSymbolLayer();
			}
		}
		public virtual void RenderSymbolOverlayLayer()
		{
		}
		public virtual void RenderPaylineOverlayLayer()
		{
		}
		public virtual void RenderCreditAndBetInformation()
		{ 
		}
		public virtual void RenderDashboardInformationText()
		{
		}
		public virtual void RenderSkittles()
		{
		}
		public virtual void RenderGameOverlay()
		{
		}
		protected virtual void RenderCelebrations()
		{
			// Main-area celebrations are hidden while paycharts are shown.
			if (pSlotCelebrationManager != null && m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
			{
				pSlotCelebrationManager.DrawMainAreaCelebrations();
			}
		}
		public virtual void RenderCelebrationsOverlayLayer()
		{

		}
		public override void DrawOverSlotBar()
		{
			base.DrawOverSlotBar();
		}
		public virtual void RenderPaycharts()
		{
			if (m_pPaychartObject != null)
			{
				m_pPaychartObject.Draw();
			}

			// if dashboard controls paycharts, go ahead and render the dashboard here
			if (CONFIG_DashboardControlsPaycharts)
			{
				// When the dashboard drives the paycharts, it is drawn over them.
				RenderDashboard();
			}
		}
		#endregion

		#region  bunch of bullshit methods
		public virtual void HandleReelLandedEvent(int reelSetID, int reelID)
		{ }
		public virtual void OnBounceFinished(int iReelSetID, int iReelID)
		{ }
		#endregion

		#region ToggleTestingHelpers
		protected virtual void ToggleTestingHelpers()
		{
			m_bShowTestingHelpers = !m_bShowTestingHelpers;
		}
		#endregion

		#region GetWinningPaylines
		public virtual PhantomArrayList<PhantomArrayList<WinningLineInfo>> GetWinningPaylines()
		{
			PhantomArrayList<PhantomArrayList<WinningLineInfo>> rsWinningPaylines = new PhantomArrayList<PhantomArrayList<WinningLineInfo>>();

			rsWinningPaylines.Clear();
			int iReelSet;
			int m;

			for (iReelSet = 0; iReelSet < pListReelSets.Size(); iReelSet++)
			{
				// One inner list per reel set, left empty for inactive sets, so outer indices
				// match reel-set IDs.
				rsWinningPaylines.Add(new PhantomArrayList<WinningLineInfo>());
				if (pListReelSets[iReelSet].GetIsActive())
				{
					PhantomArrayList<WinningLineInfo> palWinningLines = pListReelSets[iReelSet].GetCurrentWinningLines();

					for (m = 0; m < palWinningLines.Size(); m++)
					{
						rsWinningPaylines[iReelSet].Add(palWinningLines[m]);
					}
				}
			}
			return rsWinningPaylines;
		}
		#endregion

		public virtual string GetFreeSpinsPaidText(long credits)
		{
			// Credits mode formats through the credits helper at penny denomination; cash mode
			// abbreviates an amount given in pennies.
			if (!m_bShowAsCash)
				return "Free Spins Paid: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (!SlotGame.CONFIG_usingCredits), m_iBetPerLine);
			else
				return "Free Spins Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, (m_iBetPerLine >= 100), true, 1);
		}

		public virtual string GetBonusPaidText(long credits)
		{
			if (!m_bShowAsCash)
				return "Bonus Paid: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, (!SlotGame.CONFIG_usingCredits), m_iBetPerLine);
			else
				return "Bonus Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, (m_iBetPerLine >= 100), true, 1);
		}

		public virtual int GetMultiplierForPayout()
		{
			return 1;
		}

		#region GetBankroll
		public override long GetBankroll()
		{
			return m_iCredits;
		}
		#endregion

		#region methods for decision making
		// the purpose of all these is to try and write them via
		// an if, or only an else,  to make sure there's alway an easy place to explicitly define these
		// this allows for more streamlining most importantly though given the complexities of bonus games
		public virtual void ClearWinningLines()
		{
			// -1 means no line is shown; the broadcast lets listeners clear their own line
			// displays.
			m_iCurrentWinningLineIndex = -1;
			SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
		}

		#region Maybe consider thinking about possibly possibly resetting accumulator
		public virtual void MaybeConsiderThinkingAboutPossiblyResettingAccumulator()
		{
			// Leaves the payout display only when the count-up has finished; a running count-up is
			// left alone.
			if (m_eGameState == GameStates.SHOWING_PAYOUTS && !pSlotCelebrationManager.IsWinAmountAdjusting())
			{
				m_eGameState = GameStates.PLACING_BETS;
				ClearWinningLines();
				pSlotCelebrationManager.ResetWinAmount();
			}
		}
		#endregion

		#region OkToShowInsertMoneyDialogue
		public virtual bool OkToShowInsertMoneyDiaglogue()
		{
			// Never during free spins or while bonus work is queued or active.
			if (m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
			{
				return false;
			}
			else
			{
				return IsCountupAndSpinCompleted();
			}
		}
		#endregion


		#region OkToFireRepeatBet
		public virtual bool OkToFireRepeatBet()
		{
			if (m_bDoingFreeSpins)
			{
				// In free spins, a non-free-spin task on top of the stack, such as a nested bonus
				// round, blocks the next spin.
				if (m_CurrentBonusStack.Size() > 0 && m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS)
				{
					return false;
				}
				else
				{
					return FreeSpinsRemain() && IsCountupAndSpinCompleted();
				}
			}
			else
			{
				// Math Models don't account for tournament mode.

				if (m_bTournamentMode)
				{
					// Tournament spins need only a non-zero bet and a finished count-up, with no
					// credit check.
					return (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && IsCountupAndSpinCompleted());
				}
					// Credits are charged in hydra, not in base.
				else
				{
					// Base-game spins wait until every queued or active bonus task is done.
					if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
					{
						return false;
					}
					return (HaveEnoughCreditsToBet() && IsCountupAndSpinCompleted());
				}
			}
		}
		#endregion

		protected virtual bool HaveEnoughCreditsToBet()
		{
			// Credits must at least equal the total bet with feature bet: 125 credits cover a 125
			// bet, 124 do not.
			return (m_iBetPerLine > 0 && m_iPaylinesBetCount > 0 && !(m_iCredits < GetTotalBetAmount(true)));
		}

		#region OkToFireMaxBet
		public virtual bool OkToFireMaxBet()
		{
			bool bFireMaxBet = false;
			if (m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
			{
				return false;
			}

			// Once Again -- math models handle their own ideas about how the tourn mode or currency behave.
			if (m_bTournamentMode)
			{
				if (IsCountupAndSpinCompleted())
				{
					bFireMaxBet = true;
				}
			}
			else
			{
				// Outside tournaments the credit check uses the max total bet, not the current
				// one.
				long lMaxBetAmount = GetMaxTotalBetAmount(true);
				if (m_iCredits >= lMaxBetAmount && IsCountupAndSpinCompleted())
				{
					bFireMaxBet = true;
				}
			}
			return bFireMaxBet;
		}
		#endregion

		#region OkToFireBetOneCredit
		public virtual bool OkToFireBetOneCredit()
		{
			// Bet steps are blocked only during free spins; otherwise they wait for the spin and
			// count-up to finish.
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		#endregion

		#region OkToFireBetOnePayline
		public virtual bool OkToFireBetOnePayline()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		#endregion

		#region OkToFireBetOneLessCredit
		public virtual bool OkToFireBetOneLessCredit()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		#endregion

		#region OkToFireBetOneLessPayline
		public virtual bool OkToFireBetOneLessPayline()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			return IsCountupAndSpinCompleted();
		}
		#endregion

		#region OkToFireShowOrChangePaychart
		public virtual bool OkToShowOrChangePaychart()
		{
			// Open paycharts can always change page; opening them needs the spin and count-up
			// done.
			return m_eRenderState == RenderStates.SHOWING_PAYCHARTS || IsCountupAndSpinCompleted();
		}
		#endregion

		#region OkToFireCashOut
		public virtual bool OkToFireCashOut()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			else
			{
				return IsCountupAndSpinCompleted();
			}
		}
		#endregion

		#region OkayToDoSkillStop
		public virtual bool OkayToDoSkillStop()
		{
			bool bRetVal = true;

			// Allowed only while spinning, once per spin, and only when skill stops are enabled
			// globally.
			if (m_eGameState != GameStates.SPINNING_REELS || m_bDoingSkillStop || !SlotGame.CONFIG_enableSkillStops)
			{
				bRetVal = false;
			}
			return bRetVal;
		}
		#endregion

		#region DoPlayRepeatBet
		public virtual void DoPlayRepeatBet()
		{
			// The state is set first, so checks and events during the spin see SPINNING_REELS.
			m_eGameState = GameStates.SPINNING_REELS;
			if (m_bDoingFreeSpins)
			{
				// Each free spin uses one from the count and adds one to the stats counter;
				// nothing is charged.
				m_iNumberOfFreeSpins--;
				m_iStatsFreeSpinCount++;
			}
			else
			{
				if (m_bTournamentMode)
				{
					// Tournament spins are forced to max lines and max bet per line; the
					// bet-per-line property restarts tracking.
					m_iPaylinesBetCount = m_iNumberOfPaylines;
					m_iBetPerLine = m_iMaxBetPerLine;
				}
				// The bet-placing hook runs before the charge, so a game override can still adjust
				// the bet.
				UpdatePlacingBetsState();

				if (!m_bTournamentMode)
				{
					ChargeForSpin();
				}
			}
			// Per-spin flags are reset before the reels start.
			PreSpinCleanUp();
			SetAllReelsToSpin();
		}
		#endregion

		public virtual void ChargeForSpin()
		{
			// Deducts the full bet with feature bet: 500 credits less a 125 bet leaves 375.
			m_iCredits -= GetTotalBetAmount(true);
		}

		#region DoMaxBet
		public virtual void DoMaxBet()
		{
			m_eGameState = GameStates.SPINNING_REELS;
			// The line count is written directly, while the bet per line goes through
			// SetBetPerLine so reel sets and celebrations learn it before the charge; credit
			// sufficiency is checked by OkToFireMaxBet, not here.
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			SetBetPerLine(m_iMaxBetPerLine);

			if (!m_bTournamentMode)
			{
				ChargeForSpin();
			}
			PreSpinCleanUp();
			SetAllReelsToSpin();
		}
		#endregion

		#region DoBetOneCredit
		public virtual void DoBetOneCredit()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			// Steps to the next bet in the list, wrapping from the last to the first.
			SetBetPerLine(GetNextBetPerLineAmount());
		}
		#endregion

        /// <summary>
        /// Call When you need to confirm that you don't have a new value for bet per line, or if you want to store one fresh.
        /// </summary>
        protected void BeginTrackingBetPerLine()
        {
            // Replaces any earlier handle so only the latest bet per line is tracked.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                if (betPerLineTrackerHandle != null)
                {
                    valueTracker.RemoveTrackedValue(betPerLineTrackerHandle);
                }
                betPerLineTrackerHandle = valueTracker.BeginTrackingValue(m_iBetPerLine);
            }
        }

		#region SetBetPerLine
		public virtual void SetBetPerLine(long lNewBetPerLineAmount)
		{
			// Order: store (restarting tracking), push to every reel set, then to the celebration
			// manager.
			m_iBetPerLine = lNewBetPerLineAmount;
			SetBetPerLineForAllReelsets();
			pSlotCelebrationManager.SetBetPerLine(m_iBetPerLine);
		}
		#endregion

		protected virtual void SetPaylinesBetCount(long paylinesBetCount)
		{
			m_iPaylinesBetCount = paylinesBetCount;
			SetPaylinesBetCountForAllReelsets();
		}

		#region DoBetOnePayline
		public virtual void DoBetOnePayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			// Wraps past the maximum: with 25 lines, stepping up from 25 gives 1.
			if (++m_iPaylinesBetCount > m_iNumberOfPaylines)
			{
				m_iPaylinesBetCount = 1;
			}
			SetPaylinesBetCount(m_iPaylinesBetCount);
			m_bIncreasedPaylineBetCount = true;
		}
		#endregion

		#region DoBetOneLessCredit
		public virtual void DoBetOneLessCredit()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			SetBetPerLine(GetPreviousBetPerLineAmount());
		}
		#endregion

		#region DoBetOneLessPayline
		public virtual void DoBetOneLessPayline()
		{
			if (m_eGameState != GameStates.PLACING_BETS)
			{
				m_eGameState = GameStates.PLACING_BETS;
			}
			// Wraps below 1: with 25 lines, stepping down from 1 gives 25.
			if (--m_iPaylinesBetCount < 1)
			{
				m_iPaylinesBetCount = m_iNumberOfPaylines;
			}
			SetPaylinesBetCount(m_iPaylinesBetCount);
			m_bIncreasedPaylineBetCount = true;
		}
		#endregion

		#region HandleClosePaycharts
		public virtual void HandleClosePaycharts(SlotEvent e)
		{
			DoClosePaycharts();
		}
		#endregion

		#region DoClosePaycharts
		public virtual void DoClosePaycharts()
		{
			m_eRenderState = RenderStates.SHOWING_REELS;
		}
		#endregion

		#region DoCashOutPaybackChange
		public virtual void DoCashOutForPaybackOddsChange()
		{
			// Cashes out all credits, then zeroes them and the win meter.
			SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(
				m_iCredits,
				m_eCurrentDenomination,
				bDreamWorld,
				false
				));
			ClearWinningLines();
			m_iCredits = 0;
			pSlotCelebrationManager.ResetWinAmount();
		}
		#endregion

		#region DoChangeDenom

		#region DoCashOutForDenomChange
		// for use in focus on title page
		public virtual void DoCashOutForDenomChange()
		{
			SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(
				m_iCredits,
				m_eCurrentDenomination,
				bDreamWorld,
				false
				));
			ClearWinningLines();
			m_iCredits = 0;
			pSlotCelebrationManager.ResetWinAmount();
		}
		#endregion

		#region GetBetPerLineInterface
		public int GetBetPerLineRestrictedIndex()
		{
			int iRestrictedIndex = 0;

			// IndexOf gives -1 for a bet not in the list. In credits mode the index is taken
			// modulo 5, so 7 gives 2 and -1 stays -1 because the C# remainder keeps the sign; in
			// cash mode any index outside 0 to 4 becomes 0.
			iRestrictedIndex = m_iBetPerLineAmounts.IndexOf(m_iBetPerLine);
			if (!m_bShowAsCash)
			{
				iRestrictedIndex %= 5;
			}
			else
			{
				if (iRestrictedIndex == -1 || iRestrictedIndex > 4)
				{
					iRestrictedIndex = 0;
				}
			}
			return iRestrictedIndex;
		}
		#endregion

		public override void SetBetPerLineAmounts(PhantomArrayList<long> amountsArray, long newDefaultBetPerLine, bool changeBetPerLine = false)
		{
			// The list is refilled with copies of the values, so later changes to amountsArray do
			// not reach it.
			m_iBetPerLineAmounts.Clear();

			for (int i = 0; i < amountsArray.Size(); i++)
			{
				m_iBetPerLineAmounts.Add(amountsArray[i]);
			}

			// The max is the last element, so order matters: {1, 5, 2} gives a max of 2.
			m_iMaxBetPerLine = GetMaxBetPerLine();

			CONFIG_defaultBetPerLine = newDefaultBetPerLine;

			// The current bet moves to the new default only when asked; otherwise it keeps its
			// value even if the new list lacks it.
			if (changeBetPerLine)
			{
				m_iBetPerLine = CONFIG_defaultBetPerLine;
			}
		}

		public override void AddBetPerLineAmount(long amount)
		{
			// Duplicates are skipped; a new amount is appended, so adding 10 to {1, 2, 3, 4, 5}
			// makes 10 the max.
			if (!m_iBetPerLineAmounts.Contains(amount))
			{
				m_iBetPerLineAmounts.Add(amount);
			}

			m_iMaxBetPerLine = GetMaxBetPerLine();
		}

		#region GetMaxBetPerLine
		public virtual long GetMaxBetPerLine()
		{
			long lRet = 0;

			// An empty list gives 0.
			if (m_iBetPerLineAmounts.Size() > 0)
			{
				lRet = m_iBetPerLineAmounts.Last();
			}

			return lRet;
		}
		#endregion

		#region GetNextBetPerLineAmount
		public virtual long GetNextBetPerLineAmount()
		{
			long lRet = 0;

			// Finds the current bet and returns its successor, wrapping the last to the first:
			// with {1, 2, 3, 4, 5}, 3 gives 4 and 5 gives 1. The loop does not stop at a match, so
			// with duplicates the last match decides; a bet not in the list gives 0.
			for (int iBetAmount = 0; iBetAmount < m_iBetPerLineAmounts.Size(); iBetAmount++)
			{
				if (m_iBetPerLine == m_iBetPerLineAmounts[iBetAmount])
				{
					if (iBetAmount < m_iBetPerLineAmounts.Size() - 1)
					{
						lRet = m_iBetPerLineAmounts[iBetAmount + 1];
					}
					else
					{
						lRet = m_iBetPerLineAmounts.First();
					}
				}
			}
			return lRet;
		}
		#endregion

		#region GetPreviousBetPerLineAmount
		public virtual long GetPreviousBetPerLineAmount()
		{
			long lRet = 0;

			// Mirror of the next-step search: 3 gives 2 and 1 gives 5, and no match gives 0.
			for (int iBetAmount = 0; iBetAmount < m_iBetPerLineAmounts.Size(); iBetAmount++)
			{
				if (m_iBetPerLine == m_iBetPerLineAmounts[iBetAmount])
				{
					if (iBetAmount > 0)
					{
						lRet = m_iBetPerLineAmounts[iBetAmount - 1];
					}
					else
					{
						lRet = m_iBetPerLineAmounts.Last();
					}
				}
			}
			return lRet;
		}
		#endregion

		#region GetLowestBetPerLineAmount
		public virtual long GetLowestBetPerLineAmount()
		{
			return m_iBetPerLineAmounts.First();
		}
		#endregion

		#region NeedToAwardRemainingCredits
		public virtual bool NeedToAwardRemainingCredits()
		{
			// True only while paying out with the count-up still running.
			return (m_eGameState == GameStates.SHOWING_PAYOUTS && pSlotCelebrationManager.IsWinAmountAdjusting());
		}
		#endregion

		#region AwardRemainingCredits
		public virtual void AwardRemainingCredits()
		{
			// A running count-up is cut short: celebrations stop, the rest is paid to the
			// free-spin total or to credits, and lines count as shown. Under insta-spins the
			// status check follows at once; otherwise UpdatePayingOutState's timers pick it up.
			if (pSlotCelebrationManager.IsWinAmountAdjusting())
			{
				pSlotCelebrationManager.StopCelebrations();
				long lCreditsToAward = pSlotCelebrationManager.AwardRemainingCredits();
				if (m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount += lCreditsToAward;
				}
				else
				{
					m_iCredits += lCreditsToAward;
				}
				m_bShownAllWinningPaylines = true;

				if (bInstaSpinsEnabled)
					CheckPayoutStatus();
			}
			else
			{
				// With no count-up running, a skip simply advances the payout flow.
				CheckPayoutStatus();
			}
		}
		#endregion
		#endregion
		#endregion

		public virtual PhantomArrayList<WinningLineInfo> ResortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			return pList_Lines;
		}

		#region SetSlotToPayout
		public virtual void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			// Marks the spin paid so CheckPayoutStatus does not queue another base payout, and
			// clears any skill stop.
			m_bPaidOutThisSpin = true;
			m_bDoingSkillStop = false;

			#region Payouts
			// Do The Payline Payouts
			if (bDoPaylinePayouts)
			{
				// Line pays are applied first, then scatter pays; the bonus-only case has no base
				// behaviour.
				DoPaylinePayouts();
			}

			// Do The Scatter Payouts
			if (bDoScatterPayouts)
			{
				SetScatterPayout();
			}

			// Do the BB Payouts
			if (!bDoPaylinePayouts && !bDoScatterPayouts && bDoBonusOnlyPayout)
			{
			}
			#endregion

			#region Winning Stuff

			// With tracking on, the tracked bet per line is compared to the live value and the
			// outcome is recorded in this spin's analytics.
			if (SlotGame.CONFIG_AntiCheatEnabled)
			{
				this.valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
				this.slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
			}

			// The total win is read after both pay steps, from every active set's winning lines.
			long lWinAmount = GetTotalWinAmount();
			SlotEventPayout sePayout = new SlotEventPayout(
				lWinAmount,
				GetTotalBetAmount(true),
				m_eCurrentDenomination,
				bDreamWorld,
				m_bDoingFreeSpins,
				PaidForSpin()
				);


			// if just by hook or by crook we ever needed to have temp win amounts
			if (bDoWeNeedToSetTempWinningLines)
			{
				SetTempWinningLines();
			}

			// The payout event goes out before the win or loss handling changes the state.
			SlotEventDispatcher.Broadcast(sePayout);


			#region ChargeCreditsForWin

			if (!m_bDoingFreeSpins)
			{
				// Session stats are updated only for base-game spins.
				UpdateSessionStats(PaidForSpin());
			}
			#endregion

			if (lWinAmount > 0)
			{
				// A win starts the count-up and payline cycling; a loss returns to betting and
				// checks the payout status again.
				HandleWinningSpin(lWinAmount);
			}
			else
			{
				HandleLosingSpin();

			}
			#endregion

			// The state timer restarts here, after the win or loss handling.
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
		#endregion

		#region InitializeCounupvalues
		// used for FreeSpins and BonusGame payouts
		// after being charged for the initial game wager, also record that
		public virtual void StartCountup(long winAmount)
		{
			// Normally the count-up runs through SlotEventStartPayouts; under insta-spins there is
			// no count-up, so the win goes straight to the free-spin total or to credits.
			if (!bInstaSpinsEnabled)
			{
				SlotEventDispatcher.Broadcast(new SlotEventStartPayouts(winAmount, GetTotalBetAmount(true), m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
			}
			else
			{
				// we still need to update the credits at the very least.
				if (m_bDoingFreeSpins)
				{
					m_i64FreeSpinWinAmount += winAmount;
				}
				else
				{
					m_iCredits += winAmount;
				}
			}

		}
		#endregion

		#region GetTotalFeatureBet
		public long GetTotalFeatureBet()
		{
			// Feature units times bet per line: 10 units at 5 per line give 50.
			return m_iFeatureBet * m_iBetPerLine;
		}
		#endregion

		#region GetTotalBetAmount
		public virtual long GetTotalBetAmount(bool includeFeatureBet)
		{
			long lRet = 0;

			if (includeFeatureBet)
			{
				// Lines times bet per line, divided by lines per bet, plus the feature bet: 25
				// lines at 5, one line per bet and 10 feature units give 125 + 50 = 175. The
				// division is integer, so 25 × 1 / 2 gives 12.
				lRet = GetTotalFeatureBet() + (m_iPaylinesBetCount * m_iBetPerLine / m_iLinesPerBet);
			}
			else
			{
				lRet = (m_iPaylinesBetCount * m_iBetPerLine / m_iLinesPerBet);
			}
			return lRet;
		}

		/// <summary>
		/// The whole bet the spin takes, feature bet included: the amount SPIN_STARTED reports and
		/// the celebrations keep as the total bet.
		/// </summary>
		public long GetTotalBetAmount()
		{
			return GetTotalBetAmount(true);
		}
		#endregion

        public override long GetTotalBetAmountGivenLineBet(long lineBet)
        {
            // The line bet is set only to compute the total and then restored; both calls go
            // through SetBetPerLine, so reel sets, the celebration manager and tracking see the
            // trial value before the original returns.
            long currentlineBet = m_iBetPerLine;
            long totalBet = 0;

            SetBetPerLine(lineBet);
            totalBet = GetTotalBetAmount(true);
            SetBetPerLine(currentlineBet);

            return totalBet;
        }

		#region GetMaxTotalBetAmount
		public virtual long GetMaxTotalBetAmount(bool includeFeatureBet)
		{
			long lRet = 0;

			if (includeFeatureBet)
			{
				// With feature bet: all lines and the list's last bet, so 0 feature units, 25
				// lines and a max of 5 give 125. Without it: the current line count at
				// m_iMaxBetPerLine.
				lRet = (m_iFeatureBet * GetMaxBetPerLine()) + (m_iNumberOfPaylines * GetMaxBetPerLine() / m_iLinesPerBet);
			}
			else
			{
				lRet = m_iPaylinesBetCount * m_iMaxBetPerLine / m_iLinesPerBet;
			}
			return lRet;
		}
		#endregion

		#region AdvanceGameToShowingPayouts
		// <summary>
		// method for HandleWinningSpin and HandleBonusWinningSpin to handle repeated stuff
		// </summary>
		// <param name="lWinAmount"></param>
		public virtual void AdvanceGameToShowingPayouts()
		{
			// Enters SHOWING_PAYOUTS and starts the count-up with the total from the active sets.
			m_eGameState = GameStates.SHOWING_PAYOUTS;
			long lWinAmount = GetTotalWinAmount();
			StartCountup(lWinAmount);
		}
		#endregion

		#region HandleWinningSpin
		/// <summary>
		/// Call when we must know we've won on a spin, and only call this AFTER payout values have been calculated and set
		/// </summary>
		/// <param name="lWinAmount"></param>
		protected virtual void HandleWinningSpin(long lWinAmount)
		{
			// Resets the once-per-win flags, then starts the payout display and cycling on every
			// active set and plays the top-paying symbol's sound.
			if (lWinAmount > 0)
			{
				m_bBroadcastedFinishedPayout = false;
				m_bShownAllWinningPaylines = false;
				AdvanceGameToShowingPayouts();
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					if (pListReelSets[i].GetIsActive())
						this.StartPaylineCycling(i);
				}
				// play winning symbol sound.
				PlayWinningSymbolSound();
			}
		}
		#endregion

		protected virtual void StartPaylineCycling(int iSetID)
		{
			pListReelSets[iSetID].SetPaylinesToCycle(GetPaylineCycleInterval());
		}

		#region HandleLosingSpin
		/// <summary>
		/// Call when we need to concretely define that we lost on this thing, is called all over the place
		/// </summary>
		protected virtual void HandleLosingSpin()
		{
			// A losing spin goes straight back to betting; with lines marked shown,
			// CheckPayoutStatus can broadcast readiness at once if nothing else is queued.
			m_eGameState = GameStates.PLACING_BETS;
			m_bShownAllWinningPaylines = true;
			CheckPayoutStatus();
		}
		#endregion

		#region PreSpinCleanUp
		public virtual void PreSpinCleanUp()
		{
			// Attract mode stops and the encouragement text is taken before the per-spin reset.
			StopAttractMode();

			m_strEncouragementText = GetEncouragementText();
			ClearWinningLines();
			ResetSpinBasedVariables();

			EndPaylineCycling();
		}
		#endregion

		#region DecideSpinEvaluation
		public virtual void HandlePostSpinMathVariables()
		{
			// only place this should go into the main Hydra is in chess :/
		}
		#endregion

		#region ResetSpinBasedVariables
		protected virtual void ResetSpinBasedVariables()
		{
			// Reel probabilities switch to the free-spin set during free spins or when
			// bTestFreeSpins is on.
			mathModel.ResetReelProbs((m_bDoingFreeSpins || bTestFreeSpins));

			slotAnalytics.Reset(m_bDoingFreeSpins);

			// Rearms the payout check that CheckPayoutStatus disarms once it broadcasts readiness.
			m_bNeedToCheckPayoutStatus = true;

			// the bShownAllWinningPaylines checker variable, is True by default
			m_bDoingSkillStop = false;

			// Free spins keep the base spin's queue-fill flags and win total, so pre- and post-pay
			// bonus rounds are gathered once per base spin, and free-spin tasks run through the
			// stack entry's own queue.
			if (!m_bDoingFreeSpins)
			{
				m_bFilledPrepayoutBonusQueueThisSpin = false;
				m_bFilledPostpayoutBonusQueueThisSpin = false;
				m_i64FreeSpinWinAmount = 0;
				pSlotCelebrationManager.ResetWinAmount();
			}

			m_bPaidOutThisSpin = false;

			m_nBonusTriggerSoundsPlayed = 0;

			// Lines count as shown until a win says otherwise.
			m_bShownAllWinningPaylines = true; // default to Empty answer / true
		}
		#endregion

        protected virtual void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            // With no line there is nothing to animate; insta-spins skip the animation and sound
            // as well.
            if (line == null)
            {
                return;
            }

			if (!bInstaSpinsEnabled)
			{
				pListReelSets[line.iReelSet].SetTriggeredBonusSymbolsToAnimate(line);
				PlayTriggeredFeatureSound(line.GetWinningSymbol());
			}
        }

		#region FreeSpinsRemain
		public virtual bool FreeSpinsRemain()
		{
			return m_iNumberOfFreeSpins > 0;
		}
		#endregion

		#region SetNumberOfFreeSpins
		public virtual void SetNumberOfFreeSpins(int value)
		{
			m_iNumberOfFreeSpins = value;
		}
		#endregion

		#region AdjustNumberOfFreeSpins
		public virtual void AdjustNumberOfFreeSpins(int adjustment, bool bIncrease)
		{
			if (bIncrease)
			{
				// Adjustments go through the tracked property, so each change is recorded as a
				// delta.
				m_iNumberOfFreeSpins += adjustment;
			}
			else
			{
				m_iNumberOfFreeSpins -= adjustment;
			}
		}
		#endregion

		public virtual void StartAttractMode()
		{
		}

		public virtual void StopAttractMode()
		{
		}

		#region GetFreeSpinsTriggeredText
		public virtual string GetFreeSpinsTriggeredText()
		{
			return "Free Spins Activated";
		}
		#endregion

		#region GetBonusTriggeredText
		public virtual string GetBonusTriggeredText()
		{
			return "Bonus Game Activated";
		}
		#endregion

		#region GetEncouragementText
		public virtual string GetEncouragementText()
		{
			return m_bDoingFreeSpins ? "Bonus Reels In Play" : "Good Luck!";
		}
        #endregion

        public virtual bool PaidForSpin()
        {
            // Base games treat every spin as paid, so the free flag in spin events reduces to
            // m_bDoingFreeSpins.
            return true;
        }

		#region ResetFreeSpinSpecificVariables
		public virtual void ResetFreeSpinSpecificVariables()
		{

		}
		#endregion

		#region UpdateSessionStats
		public virtual void UpdateSessionStats(bool paid)
		{
		}
		#endregion

		#region AdjustFreeSpinStats
		public virtual void AdjustFreeSpinStats()
		{
		}
		#endregion

		#region TriggerBonus
		// TRIGGER BONUS GAME/ FREE SPINS
		public virtual void TriggerBonus()
		{
			// Enters the triggered state and zeroes the bonus win. A positive show time animates
			// the trigger symbols first; a zero time zeroes the timer and runs the state update
			// immediately.
			m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;

			m_i64BonusWinAmount = 0;

			InitBonusTriggered();

			if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
			{
				SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
			}
			else
			{
				m_fStateUpdateTimer = 0;
				UpdateBonusTriggeredState();
			}

			// Both timers restart now, after any immediate state update.
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
		#endregion

		#region TriggerFreeSpins
		public virtual void TriggerFreeSpins()
		{
			// The count comes from the top bonus entry through the tracked setter, the plates
			// cross-fade over the show time, and trigger symbols animate when that time is
			// positive.
			m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;

			m_i64FreeSpinWinAmount = 0;

			SetNumberOfFreeSpins(m_CurrentBonusStack.Last().iFreeSpinCount);

			InitFreeSpinsTriggered();

			FadeToFreeSpinReelPlate(m_CurrentBonusStack.Last().fTimeToShowTriggered);

			if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
			{
				SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].line);
			}
			else
			{
				// if the above is true, then we update the state
				m_fStateUpdateTimer = 0;
				// With no show time, the zeroed timer lets the update run now and move the game
				// straight into free-spin mode.
				UpdateFreeSpinsTriggeredState();
			}

			// The event reads the top entry's show time, ID and text flags.
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsTriggered(
				m_CurrentBonusStack.Last().fTimeToShowTriggered,
				m_CurrentBonusStack.Last().iUniqueID,
				m_CurrentBonusStack.Last().bNeedToShowTriggeredText,
				m_CurrentBonusStack.Last().bNeedToShowFreeSpinsRemainText,
				m_CurrentBonusStack.Last().sBonusTriggerEncouragementText));

			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();


			// Counts the trigger as paid so no extra base payout is queued during free spins.
			m_bPaidOutThisSpin = true;

			m_iStatsFreeSpinCount = 0;

			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}
		#endregion

		#region FadeToFreeSpinReelPlate, FadeToBaseReelPlate
		public virtual void FadeToFreeSpinReelPlate(float fDuration)
		{
			float fTimer = PhantomUtil.PhantomGetTimeMS();

			if (spriteFreeSpinReelPlate != null)
			{
				// Cross-fade: the base plate goes from 1 to 0 while the free-spin plate goes from
				// 0 to 1 over the same duration; without a free-spin plate nothing changes.
				spriteReelPlate.QueueFade(fTimer, 1, 0, fDuration);
				spriteFreeSpinReelPlate.QueueFade(fTimer, 0, 1, fDuration);
			}
		}

		public virtual void FadeBackToBaseReelPlate(float fDuration)
		{
			float fTimer = PhantomUtil.PhantomGetTimeMS();

			if (spriteFreeSpinReelPlate != null)
			{
				spriteReelPlate.QueueFade(fTimer, 0, 1, fDuration);
				spriteFreeSpinReelPlate.QueueFade(fTimer, 1, 0, fDuration);
			}
		}
		#endregion

		#region InitFreeSpinsTriggered
		// do this so that we can set logos, colors, and such on games that need it
		public virtual void InitFreeSpinsTriggered()
		{
			pSlotCelebrationManager.ResetWinAmount();
		}
		#endregion

		#region InmitBonusTriggered
		public virtual void InitBonusTriggered()
		{

		}
		#endregion


		protected virtual float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 2500;
		}

		#region TransitionOutOfFreeSpins
		public virtual void TransitionOutOfFreeSpins()
		{
			// Enters the transition state; after the delay, UpdateTransitionOutOfFreeSpinMode ends
			// free-spin mode. Free-spin tracking stops here.
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;

			ResetFreeSpinSpecificVariables();
			ClearWinningLines();
			// Plates fade back over 2500 ms by default.
			FadeBackToBaseReelPlate(GetTransitionOutOfFreeSpinsFadeDuration()); 
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			if (SlotGame.CONFIG_AntiCheatEnabled)
			{
				valueTracker.RemoveTrackedValue(freeSpinsTrackerHandle);
			}
		}
		#endregion

		#region TransitionOutOfBonus
		public virtual void TransitionOutOfBonus()
		{
		}
		#endregion

		#region UpdateTransitionOutOfBonusRound
		public virtual void UpdateTransitionOutOfBonusRound()
		{
			// After 3000 ms (5 under insta-spins) the payout status is checked again.
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > GetTransitionOutOfBonusRoundDuration())
			{
				CheckPayoutStatus();
			}
		}

		protected virtual float GetTransitionOutOfBonusRoundDuration()
		{
			return bInstaSpinsEnabled ? 5 : 3000;
		}
		#endregion




		#region UpdateBonusTriggeredState
		public virtual void UpdateBonusTriggeredState()
		{
			// Starts the bonus once its show time has passed and bOkToStartBonus allows it; both
			// the game and render states switch to the bonus.
			if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered && bOkToStartBonus())
			{
				m_eGameState = GameStates.DOING_BONUS;
				m_eRenderState = RenderStates.SHOWING_BONUS;

				// A null trigger text is sent as an empty string.
				string triggerEncouragementText = string.Empty;

				if (m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].sBonusTriggerEncouragementText != null)
				{
					triggerEncouragementText = m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].sBonusTriggerEncouragementText;
				}

				SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(
					m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].bHideHUDItems,
					GetCurrentBonusID(),
					m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].bNeedToShowTriggeredText,
					triggerEncouragementText)); // no more oldtext bullshit

				ClearWinningLines();
				InitBonus();
				// The timer restarts as the bonus begins.
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		public virtual float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return bInstaSpinsEnabled ? 10 : 1000;
		}
		#endregion

		public virtual bool bOkToStartBonus()
		{
			return true;
		}

		#region RenderBonusRound
		public virtual void RenderBonusRound()
		{
		}
		#endregion

		#region HandleBonusInput
		public virtual void HandleBonusInput()
		{
		}
		#endregion

		#region InitBonus
		public virtual void InitBonus()
		{
		}
		#endregion

		#region UpdateBonus
		public virtual void UpdateBonus()
		{
			// Bonus frames update only the media controllers; subclasses add the bonus logic.
			UpdateMediaControllers();
		}
		#endregion

		#region CheckPayoutStack
		public virtual bool CheckPayoutStack()
		{

			// Runs the active bonus entry, draining its own task queue first, one task per call.
			if (m_CurrentBonusStack.Last().m_TaskQueue.Size() > 0)
			{
				CheckPayoutQueue(m_CurrentBonusStack.Last().m_TaskQueue);
				return true;
			}
			else
			{
				if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS)
				{
					// On the first pass of each free spin, the entry's queue is built: pre-pay
					// bonus rounds, one payout covering lines and scatters, then post-pay rounds.
					// PayoutTasksSet(true) prevents a rebuild until the spin ends.
					if (!m_CurrentBonusStack.Last().m_bSetPayoutTasks)
					{
						AddPrePayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);

						BonusInformation payoutInfo = new BonusInformation();
						payoutInfo.eTaskType = BonusRoundTasks.PAYOUT;
						payoutInfo.bAddPaylinePayoutsEvent = true;
						payoutInfo.bAddScatterPayoutsEvent = true;
						payoutInfo.bAddBonusOnlyPayoutEvent = false;

						m_CurrentBonusStack.Last().m_TaskQueue.PushBack(payoutInfo);

						AddPostPayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);

						m_CurrentBonusStack.Last().PayoutTasksSet(true);
					}

					// An empty queue means this free spin is done.
					if (m_CurrentBonusStack.Last().m_TaskQueue.Size() == 0)
					{

						if (NeedToDoPostSpinEvent())
						{
							FirePostSpinEvent();
						}
						else if (m_iNumberOfFreeSpins == 0)
						{
							// Last free spin used: the entry is popped, the tracked count is
							// compared against 0, and the trigger line gets the free-spin total.
							BonusInformation pLastInfo = m_CurrentBonusStack.PopBack();

							if (SlotGame.CONFIG_AntiCheatEnabled)
							{
								this.valueTracker.DoComparisonOnValue(freeSpinsTrackerHandle, m_iNumberOfFreeSpins);
								this.slotAnalytics.RecordIsSpinClean(freeSpinsTrackerHandle.GetIsSecure());
							}

							AddFreeSpinWinInfoToRelevantPaylineList(pLastInfo.line);
							// The game leaves free spins only when no outer task remains; the ID
							// is saved for the ended event.
							if (m_CurrentBonusStack.Size() == 0)
							{
								m_iLastFreeSpinsID = pLastInfo.iUniqueID;
								SlotEventDispatcher.Broadcast(new SlotEventTransitionOutOfFreeSpins(
									pLastInfo.bHideHUDItems,
									pLastInfo.fTimeToTransitionOutOf,
									pLastInfo.iUniqueID,
									pLastInfo.bNeedToShowTriggeredText));
								TransitionOutOfFreeSpins();
								return true;
							}
						}
						else
						{
							// Spins remain: back to betting, the queue is marked for rebuild next
							// spin, and the next spin fires by itself unless pausing between free
							// spins is on.
							m_eGameState = GameStates.PLACING_BETS;
							m_CurrentBonusStack.Last().PayoutTasksSet(false);

							if (!IsPausedBetweenFreeSpins())
							{
								FireAction(SlotActions.PLAY_REPEAT_BET);
							}
						}
					}
					else
					{
						// The queue is not empty after setup, so its first task runs.
						CheckPayoutQueue(m_CurrentBonusStack.Last().m_TaskQueue);
						return true;
					}
				}
				else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS)
				{
					// Bonus finished: its line gets the bonus win times the power multiplier, for
					// example 200 × 2 = 400, with text only when it shows payline info.
					m_CurrentBonusStack.Last().line.creditsWon = (m_i64BonusWinAmount * m_iPowerMultiplier);
					m_CurrentBonusStack.Last().line.text = m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo ? GetBonusPaidText(m_CurrentBonusStack.Last().line.creditsWon) : string.Empty;

					// Exit runs before the pop, so the ended event still reports this bonus's ID.
					ExitBonusRound();

					// If the bonus asked for payouts, they become a PAYOUT task pushed to the
					// front of the relevant queue, so it runs before anything else queued there.
					if (m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent ||
						m_CurrentBonusStack.Last().bAddScatterPayoutsEvent ||
						m_CurrentBonusStack.Last().bAddBonusOnlyPayoutEvent)
					{
						BonusInformation bonInfo = new BonusInformation();
						bonInfo.eTaskType = BonusRoundTasks.PAYOUT;
						bonInfo.bAddPaylinePayoutsEvent = m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent;
						bonInfo.bAddScatterPayoutsEvent = m_CurrentBonusStack.Last().bAddScatterPayoutsEvent;
						bonInfo.bAddBonusOnlyPayoutEvent = m_CurrentBonusStack.Last().bAddBonusOnlyPayoutEvent;

						m_CurrentBonusStack.PopBack();

						GetRelevantTaskQueue().PushFront(bonInfo);

						CheckPayoutStatus();
						return true;
					}
					else
					{
						// Without payouts, the entry is popped and any outer entry is checked
						// next.
						m_CurrentBonusStack.PopBack();
						if (m_CurrentBonusStack.Size() > 0)
						{
							return CheckPayoutStack();
						}
					}
				}
			}

			// False lets CheckPayoutStatus go on, and it acts further only if the stack is now
			// empty.
			return false;
		}
		#endregion

		// This cleans out the waterfall until the next win needs to update
		// very important method that is responsible for taking apart these bonus rounds
		// methinks the gig murders the shitty physics of the others
		public void CheckPayoutQueue(PhantomArrayList<BonusInformation> pQueue)
		{
			// Moves the queue's first task onto the stack and starts it; a PAYOUT is popped again
			// at once and paid, so payouts never stay on the stack.
			ClearWinningLines();
			m_CurrentBonusStack.PushBack(pQueue.PopFront());

			// this stops the thing after the win.
			if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS)
			{
				TriggerFreeSpins();

			}
			else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS)
			{
				TriggerBonus();
			}
			else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.PAYOUT)
			{
				BonusInformation currentInfo = m_CurrentBonusStack.PopBack();
				SetSlotToPayout(currentInfo.bAddPaylinePayoutsEvent, currentInfo.bAddScatterPayoutsEvent, currentInfo.bAddBonusOnlyPayoutEvent);
			}
		}

		protected virtual bool ShouldBroadcastReadyForNewSpin()
		{
			return true;
		}

		#region CheckPayoutStatus
		public void CheckPayoutStatus()
		{
			// Central step of the payout flow, called after spins, count-ups, transitions and
			// skips. Work on the stack comes first; an empty stack then drains m_BonusQueue, which
			// is filled once per base spin with pre-pay rounds, a base payout and post-pay rounds.
			bool bCheckedPayoutStack = false;

			#region SubCheckers
			if (m_CurrentBonusStack.Size() > 0)
			{
				bCheckedPayoutStack = CheckPayoutStack();
			}

			if (bCheckedPayoutStack)
				return;
			#endregion

			#region if The Bonus Stack Is size 0
			if (m_CurrentBonusStack.Size() == 0)
			{
				// if bonus queue is not empty, 
				if (m_BonusQueue.Size() > 0)
				{
					// A queued task runs before any new filling.
					CheckPayoutQueue(m_BonusQueue);
				}
				else
				{
					// get Ready for post spin bullshit
					if (!m_bFilledPrepayoutBonusQueueThisSpin)
					{
						// Bonus rounds are gathered unless CONFIG_byPassBonusRounds is on; the
						// flag is set either way, so they are not sought again this spin.
						if (!SlotGame.CONFIG_byPassBonusRounds)
						{
							AddPrePayBonusRoundsToQueue(m_BonusQueue);
						}

						m_bFilledPrepayoutBonusQueueThisSpin = true;
					}

					if (!m_bPaidOutThisSpin)
					{
						// The base payout is queued between the pre- and post-pay rounds unless
						// this spin already paid.
						BonusInformation binPrePayout = new BonusInformation();
						binPrePayout.eTaskType = BonusRoundTasks.PAYOUT;
						binPrePayout.bAddPaylinePayoutsEvent = true;
						binPrePayout.bAddScatterPayoutsEvent = true;
						binPrePayout.bAddBonusOnlyPayoutEvent = false;

						m_BonusQueue.PushBack(binPrePayout);
					}

					if (!m_bFilledPostpayoutBonusQueueThisSpin)
					{
						if (!SlotGame.CONFIG_byPassBonusRounds)
						{
							AddPostPayBonusRoundsToQueue(m_BonusQueue); // AddBonusRoundsActuallyIHeardBonusWasAnAcronymFirst
						}
						m_bFilledPostpayoutBonusQueueThisSpin = true;
					}

					if (m_BonusQueue.Size() == 0)
					{
						// Nothing left: unless a post-spin event is due, the first check after a
						// spin returns the game to betting (a paying-out state is kept), records
						// analytics and broadcasts readiness; later calls do nothing until the
						// next spin rearms the flag.
						if (!NeedToDoPostSpinEvent())
						{
							if (m_bNeedToCheckPayoutStatus)
							{
								if (m_eGameState != GameStates.SHOWING_PAYOUTS && m_eGameState != GameStates.PLACING_BETS)
								{ 
									m_eGameState = GameStates.PLACING_BETS;
								}
								m_bNeedToCheckPayoutStatus = false;

								if (ShouldBroadcastReadyForNewSpin())
								{
									// Record.
									SlotEventDispatcher.Broadcast(new SlotEventRecordSlotAnalytics(this.slotAnalytics));

									// Retained data is cleared so it doesn't shit up future records.
									this.slotAnalytics.ClearRetainedData();

									// Analytics go out and their retained data is cleared before
									// the ready event.
									SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits, m_eCurrentDenomination));
								}

								// Insta-spins chain straight into the next spin.
								if (bInstaSpinsEnabled)
									FireAction(SlotActions.PLAY_REPEAT_BET);
							}
						}
						else
						{
							FirePostSpinEvent();
						}
						return;
					}
					else
					{
						// Otherwise the first filled task starts, the same way CheckPayoutQueue
						// starts one.
						m_CurrentBonusStack.PushBack(m_BonusQueue.PopFront());

						if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS)
						{
							TriggerFreeSpins();

						}
						else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS)
						{
							TriggerBonus();
						}
						else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.PAYOUT)
						{
							BonusInformation currentInfo = m_CurrentBonusStack.PopBack();
							SetSlotToPayout(currentInfo.bAddPaylinePayoutsEvent, currentInfo.bAddScatterPayoutsEvent, currentInfo.bAddBonusOnlyPayoutEvent);
						}
					}
				}
			}
			#endregion
		}
		#endregion

		protected virtual bool NeedToDoPostSpinEvent()
		{
			return false;
		}
		protected virtual void FirePostSpinEvent()
		{

		}

		#region Qu Methods
		protected virtual void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{

		}

		protected virtual void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{

		}

		public virtual int GetCurrentBonusID()
		{
			// -1 when no bonus task is active; otherwise the top entry's ID.
			if (m_CurrentBonusStack.Size() > 0)
			{
				return m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].iUniqueID;
			}

			return -1;
		}

		public virtual void AddBonusToQueue(BonusInformation bonusInfo, PhantomArrayList<BonusInformation> pQueue)
		{
			pQueue.PushBack(bonusInfo);
		}

		public PhantomArrayList<BonusInformation> GetRelevantTaskQueue()
		{
			// Searches from the top of the stack for the nearest entry that runs its own payout
			// queue; with none, the base m_BonusQueue is used.
			for (int i = m_CurrentBonusStack.Size() - 1; i >= 0; --i)
			{
				if (m_CurrentBonusStack[i].m_bUsePayoutTaskQueue)
				{
					return m_CurrentBonusStack[i].GetTaskQueue();
				}
			}

			return m_BonusQueue;
		}
		#endregion

		protected virtual void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			// Writes the free-spin total and its paid text onto the trigger line.
			line.creditsWon = m_i64FreeSpinWinAmount;
			line.text = this.GetFreeSpinsPaidText(line.creditsWon);
		}

		#region ExitBonusRound
		public virtual void ExitBonusRound()
		{
			// Back to the reels; the ended event reports the bonus win and the top bonus ID.
			m_eRenderState = RenderStates.SHOWING_REELS;
			SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(m_i64BonusWinAmount, m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, GetCurrentBonusID()));
		}
		#endregion

		public virtual void DoDenomChange()
		{
		}

		#region DoChangePaybackOdds
		protected virtual void HandlePaybackOddsChanged(SlotEvent e)
		{
			DoChangePaybackOdds();
		}

		public virtual void DoChangePaybackOdds()
		{
			// Flips the odds and also stores them in the static, so later instances start with
			// them, then rebuilds the math model and reels.
			bDreamWorld = !bDreamWorld;
			CONFIG_isInDreamWorldOdds = bDreamWorld;
			InitMathModel();

			ReInitSlotReels();

			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
		}

		protected virtual void ReInitSlotReels()
		{
		}
		#endregion

		public float GetLastStateUpdateTimeMS()
		{
			// Milliseconds since the state timer was last set.
			return PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer;
		}

		#region GetTriggeredBonusText
		public virtual string GetTriggeredBonusText()
		{
			return "Bonus Round Triggered!";
		}
		public virtual string GetTriggeredFreeSpinsText()
		{
			return "Free Spins Triggered!";
		}
		#endregion

		#region HandleInsertMoneyEvent
		public virtual void HandleInsertMoneyEvent(SlotEvent se)
		{
			SlotEventInsertMoney sim = (SlotEventInsertMoney)se;

			// Delta events add credits and return to betting; absolute events replace credits and
			// leave the state unchanged. From 500, a delta of 100 gives 600 and an absolute 100
			// gives 100.
			if (sim.bIsDelta)
			{
				m_iCredits += sim.credits;
				m_eGameState = GameStates.PLACING_BETS;
			}
			else
			{
				m_iCredits = sim.credits;
			}

			bDreamWorld = sim.bDreamWorld;
			m_eCurrentDenomination = sim.denom;
			m_bShowAsCash = sim.bShowCash;
			// The display mode is rebroadcast so listeners match the event's cash setting.
			SlotEventDispatcher.Broadcast(new SlotEventSetShowCashOrCredits(m_bShowAsCash));
		}
		#endregion

		public virtual void InitPaylineRenderer()
		{
			// each game can define their own colors
		}

		#region IsAMaxBetSpin
		public override bool IsAMaxBetSpin()
		{
			// True only with all lines bet at the max bet per line.
			return (m_iPaylinesBetCount == m_iNumberOfPaylines && m_iBetPerLine == m_iMaxBetPerLine);
		}
		#endregion

		public bool IsPlayingMaxLines()
		{
			return (m_iPaylinesBetCount == m_iNumberOfPaylines);
		}

		#region GetTriggeredFeatureSample
		public virtual PhantomSample GetStoryboardMusicSample()
		{
			return null;
		}
		#endregion

		public virtual PhantomSample GetIntroMusic()
		{
			return null;
		}

		#region PlayTriggeredFeatureSample
		public virtual PhantomSample GetTriggeredFeatureSample(int triggeringSymbol)
		{
			return null;
		}
		#endregion
		#region PlayWinningSymbolSound
		/// <summary>
		/// A method for any 
		/// </summary>
		public virtual void PlayWinningSymbolSound()
		{
			int i;
			// Finds the highest-paying line across active sets; a line must strictly beat the best
			// so far, so ties keep the earlier set. With no win, bestLine stays a fresh
			// WinningLineInfo.
			WinningLineInfo bestLine = new WinningLineInfo();
			long lBestSampleIndex = 0;
			for (i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					WinningLineInfo payLine = pListReelSets[i].GetHighestPayingPayline();

					if (payLine.creditsWon > lBestSampleIndex)
					{
						lBestSampleIndex = payLine.creditsWon;
						bestLine = payLine;
					}
				}
			}

			if (bestLine.creditsWon > 0)
			{
				if (bestLine.GetWinningHydraSymbol() != null)
				{
					PhantomSample soundFromSymbol = bestLine.GetWinningHydraSymbol().GetWinningSymbolSound();
					if (soundFromSymbol != null)
					{
						soundFromSymbol.Play();
					}
				}
			}


			// For games with wilds that are doing their own payouts.
			HydraSymbol wildSymbol = bestLine.GetPayingWildSymbol();

			// A paying wild on the best line plays its own sound too.
			if (wildSymbol != null)
			{
				PhantomSample snd = wildSymbol.GetWinningSymbolSound();
				if (snd != null)
				{
					snd.Play();
				}
			}
		}
		#endregion

		#region PlayTriggeredFeatureSound
		public virtual void PlayTriggeredFeatureSound(int triggeringSymbol)
		{
			// A null sample plays nothing and leaves the remembered sample unchanged.
			PhantomSample snd = GetTriggeredFeatureSample(triggeringSymbol);

			if (snd != null)
			{
				m_pSampleTriggeredFeature = snd;
				m_pSampleTriggeredFeature.Play();
			}
		}
		#endregion

		#region StartStoryboardMusic
		public virtual void StartStoryboardMusic(float fFadeInTime)
		{
			// Storyboard music fades in only in the base game; the intro fades out either way.
			if (!m_bDoingFreeSpins && m_pSampleStoryBoardMusic != null)
			{
				m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime);
			}

			FadeOutIntro(fFadeInTime);
		}

		protected virtual void FadeOutIntro(float fFadeTime)
		{
			// Fades the intro only once; clearing the flag prevents repeat fades.
			if (bSampleIntroPlaying)
			{
				bSampleIntroPlaying = false;
				pSprite_IntroMusicController.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeTime, m_pSampleIntro, true);
			}
		}
		#endregion

		#region StopStoryboardMusic
		public virtual void StopStoryboardMusic(float fFadeOutTime)
		{
			// Only music that is playing is faded out.
			if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying())
			{
				m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime);
			}
		}

		#endregion

		public void SetTournamentMode(bool bTourn)
		{
			m_bTournamentMode = bTourn;
		}
		public bool GetTournamentMode()
		{
			return m_bTournamentMode;
		}

		public virtual PhantomFont GetBasicFont()
		{
			return null;
		}

		#region HandleEnableInput
		public void HandleEnableInputEvent(SlotEvent e)
		{
			bInputDisabled = false;
		}

		public void HandleDisableInputEvent(SlotEvent e)
		{
			bInputDisabled = true;
		}


		#endregion

		#region Handle Events

		public virtual void DoShowInsertMoney()
		{
			// Ignored while money is already being inserted.
			if (m_eGameState != GameStates.INSERTING_MONEY)
			{
				// Largest amount the dialog offers: 10000, or 100000000 under insta-spins.
				long lMaxMoneyInput = 10000;
				if (bInstaSpinsEnabled)
				{
					lMaxMoneyInput = 100000000;
				}

				// Only an allowed broadcast moves the game to INSERTING_MONEY and clears the
				// payout display.
				if (SlotEventDispatcher.VetoableBroadcast(new SlotEventShowInsertMoney(
					m_iCredits,
					m_eCurrentDenomination,
					bDreamWorld,
					lMaxMoneyInput))
					== VetoVote.ALLOW)
				{
					m_eGameState = GameStates.INSERTING_MONEY;
					ClearWinningLines();
					pSlotCelebrationManager.ResetWinAmount();
				}
			}
		}

		public void HandleHandPay(SlotEvent e)
		{
			// Any credits are cashed out and zeroed before the insert-money dialog is offered.
			if (m_iCredits > 0)
			{
				SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(
					m_iCredits,
					m_eCurrentDenomination,
					bDreamWorld,
					false
					));
				m_iCredits = 0;
			}
			DoShowInsertMoney();
		}

		public void HandleDoCashout(SlotEvent e)
		{
			FireAction(SlotActions.CASH_OUT);
		}

		public void HandleAdjustPowerMultiplier(SlotEvent e)
		{
			// Adds to the multiplier; a negative amount lowers it.
			m_iPowerMultiplier += ((SlotEventAdjustPowerMultiplier)e).amount;
		}

		public void HandlePowerData(SlotEvent e)
		{
			SlotEventPowerData spd = (SlotEventPowerData)e;
			// Active hyperspins request a skill stop, which DoSkillStop ignores unless the reels
			// are spinning.
			if (spd.hyperspinsActive)
			{
				DoSkillStop();
			}
		}
		#endregion

		#region SetDenom
		public virtual void SetCurrentDenom(int newDenom)
		{
			m_eCurrentDenomination = newDenom;
		}
		#endregion

		#region SetDreamworld
		public override void SetDreamworld(bool newDreamworld)
		{
			bDreamWorld = newDreamworld;

		}
		#endregion

		#region GetDreamworld
		public override bool GetDreamworld()
		{
			return bDreamWorld;
		}
		#endregion

		#region HandleChangeDenomButtonState
		public virtual void HandleChangeDenomButtonState(SlotEvent e)
		{
		}
		#endregion

		#region HandleSpinEnded
		public virtual void HandleSpinEnded(SlotEvent e)
		{
			m_strEncouragementText = string.Empty;

			if (mathModel != null) mathModel.HandleSpinEnded(e);
		}
		#endregion

		#region HandleSpinStarted
		public virtual void HandleSpinStarted(SlotEvent e)
		{
			// Tells the model the spin started, then takes its next sequence; interpretation runs
			// even without a model, on whatever sequence is stored.
			if (mathModel != null)
			{
				mathModel.HandleSpinStarted(e);

				fsCurrentSequence = mathModel.GetNextFrameSequence();
			}

			InterpretFrameSequenceForSpin();
		}
		#endregion

		#region ExternalEvents

		// All External Events are passed through the Event System

		#region HandleRequestBetIncrementExternal
		public virtual void HandleRequestBetIncrementExternal(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_CREDIT);
		}
		#endregion

		#region HandleRequestBetDecrementExternal
		public virtual void HandleRequestBetDecrementExternal(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}
		#endregion

		#region HandleRequestLineIncrementExternal
		public virtual void HandleRequestLineIncrementExternal(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_PAYLINE);
		}

		#endregion

		#region HandleRequestLineDecrementExternal
		public virtual void HandleRequestLineDecrementExternal(SlotEvent e)
		{
			FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
		}
		#endregion

		#region HandleRequestMaxBetExternal
		public virtual void HandleRequestMaxBetExternal(SlotEvent e)
		{
			// Clears any end-of-spin delay before acting; the DelayEndOfSpin setter always accepts
			// 0.
			DelayEndOfSpin = 0;
			FireAction(SlotActions.MAX_BET);
		}
		#endregion

		#region HandleRequestRepeatBetExternal
		public virtual void HandleRequestRepeatBetExternal(SlotEvent e)
		{
			DelayEndOfSpin = 0;
			FireAction(SlotActions.PLAY_REPEAT_BET);
		}
		#endregion

		#region HandleRequestPayglassExternal
		public virtual void HandleRequestPayglassExternal(SlotEvent e)
		{
			FireAction(SlotActions.SHOW_PAYCHART);
		}
		#endregion

		#region HandleRequestShowInsertMoneyExternal
		public virtual void HandleRequestShowInsertMoneyExternal(SlotEvent e)
		{
			FireAction(SlotActions.SHOW_INSERT_MONEY);
		}
		#endregion
		#endregion

		#region VetoRequests
		// Veto External Event Requests
		// do not fire these under some conditions
		#region GetVetoVote
		public virtual VetoVote GetVetoVote(SlotEvent e)
		{
			// Veto for external and bet-change requests; any request is denied while the warning
			// popup is up.
			if (IsChangeBetWarningInterfaceVisible())
				return VetoVote.DENY;

			SlotBetChangeTypes betChangeType = SlotBetChangeTypes.NONE;
			long value = 0;

			#region Cheat change bet events
			// Odds changes are denied here only by the warning check at the end.
			if (e.eventType == SlotEventTypes.CHANGE_PAYBACK_ODDS)
			{ 
				betChangeType = SlotBetChangeTypes.PAYBACK_ODDS;
			}
			else if (e.eventType == SlotEventTypes.CHANGE_PAYLINES_BET)
			{
				// Denied only when neither direction is allowed, after finishing any pending
				// count-up; when allowed, a finished payout display is cleared before the change.
				if (!OkToFireBetOnePayline() && !OkToFireBetOneLessPayline())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					return VetoVote.DENY;
				}
				else
				{
					if (OkToFireBetOnePayline() || OkToFireBetOneLessPayline())
					{
						MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
					}
					betChangeType = SlotBetChangeTypes.PAYLINE_BET_COUNT;
					value = ((SlotEventChangePaylinesBet)e).paylinesBet;
				}
			}
			else if (e.eventType == SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL)
			{
				// veto by threshold
				if (!bAllowLineChanging)
				{
					return VetoVote.DENY;
				}

				betChangeType = SlotBetChangeTypes.PAYLINE_BET_COUNT;
			}
			else if (e.eventType == SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL)
			{
				// veto by threshold
				if (!bAllowLineChanging)
				{
					return VetoVote.DENY;
				}

				betChangeType = SlotBetChangeTypes.PAYLINE_BET_COUNT;
			}
			else if (e.eventType == SlotEventTypes.CHANGE_COINS_BET)
			{
				if (!OkToFireBetOneCredit() && !OkToFireBetOneLessCredit())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					return VetoVote.DENY;
				}
				else
				{
					if (OkToFireBetOneCredit() || OkToFireBetOneLessCredit())
					{
						MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
					}
					betChangeType = SlotBetChangeTypes.BET_PER_LINE;
					value = ((SlotEventChangeCoinsBet)e).coinsBet;
				}
			}
			else if (e.eventType == SlotEventTypes.CHANGE_DENOM)
			{
				// Denomination requests carry the new denomination as the value for the warning
				// check.
				betChangeType = SlotBetChangeTypes.DENOM;
				value = ((SlotEventChangeDenom)e).denom;
			}
			#endregion

			#region External Events
			else if (e.eventType == SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL)
			{
				// Same pattern as coin changes, with the value being the bet the step would reach.
				if (!OkToFireBetOneLessCredit())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					return VetoVote.DENY;
				}
				else
				{
					MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
					betChangeType = SlotBetChangeTypes.BET_PER_LINE;
					value = GetPreviousBetPerLineAmount();
				}
			}
			else if (e.eventType == SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL)
			{
				if (!OkToFireBetOneCredit())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					return VetoVote.DENY;
				}
				else
				{
					MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
					betChangeType = SlotBetChangeTypes.BET_PER_LINE;
					value = GetNextBetPerLineAmount();
				}
			}
			else if (e.eventType == SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL)
			{
				// A blocked repeat bet finishes any count-up and warns when credits fall short,
				// but is still allowed while a skill stop is possible, so the request reaches
				// FireAction and becomes a skill stop.
				if (!OkToFireRepeatBet())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					if (m_iCredits < GetTotalBetAmount(true) && IsCountupAndSpinCompleted())
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					if (!OkayToDoSkillStop())
					{
						return VetoVote.DENY;
					}
				}
				else
				{
					MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
				}
				betChangeType = SlotBetChangeTypes.NONE;
			}
			else if (e.eventType == SlotEventTypes.REQUEST_MAX_BET_EXTERNAL)
			{
				// Max bet follows the same rule, using the max total bet for the funds check.
				if (!OkToFireMaxBet())
				{
					if (m_eGameState == GameStates.SHOWING_PAYOUTS)
					{
						AwardRemainingCredits();
					}
					long lMaxTotalBetAmt = GetMaxTotalBetAmount(true);
					if (m_iCredits < lMaxTotalBetAmt && IsCountupAndSpinCompleted())
					{
						SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
					}
					if (!OkayToDoSkillStop())
					{
						return VetoVote.DENY;
					}
				}
				else
				{
					MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
				}

				betChangeType = SlotBetChangeTypes.MAX_BET;
			}

			#endregion

			// Last, a game may show the warning popup for this change type and value; the request
			// is then denied until the player decides.
			if (WarnOnBetChangeTypeRequest(betChangeType, value) && pSlotChangeBetWarningInterface != null)
			{
				ShowChangeBetWarningInterface(betChangeType, value);
				return VetoVote.DENY;
			}

			return VetoVote.ALLOW;
		}

		/// <summary>
		/// Methods for extended vetoing of systems
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>

		public virtual VetoVote VetoRequestBetIncrementExternal (SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual VetoVote VetoRequestBetDecrementExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual VetoVote VetoRequestLineIncrementExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual VetoVote VetoRequestLineDecrementExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}
		public virtual VetoVote VetoRequestMaxBetExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual VetoVote VetoRequestRepeatBetExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual VetoVote VetoRequestPayglassExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;

		}

		public virtual VetoVote VetoRequestSetReelsExternal(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}
		#endregion

		#region HandleWarningInterfaceButtonEvent
		public virtual PhantomTexture GetWarningPopupTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetChangeButtonBaseTexture()
		{
			return null;
		}
		public virtual PhantomTexture GetChangeButtonMOTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetChangeButtonOnClickedTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetChangeButtonDisabledTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetDoNotChangeButtonBaseTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetDoNotChangeButtonMOTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetDoNotChangeButtonOnClickedTexture()
		{
			return null;
		}

		public virtual PhantomTexture GetDoNotChangeButtonDisabledTexture()
		{
			return null;
		}
		#endregion

		public virtual void HandleDenomChanged(SlotEvent e)
		{
			DoCashOutForDenomChange();
			SetCurrentDenom(((SlotEventChangeDenom)e).denom);


		}

		#region WarnOnBetChangeTypeRequest
		public virtual bool WarnOnBetChangeTypeRequest(SlotBetChangeTypes type, long value)
		{
			return false;
		}


		protected bool WarnOnMaxBetRequest(SlotBetChangeTypes type)
		{

			bool bWarn = false;

			// Warns when a max bet would change the bet per line, that is, when the current bet is
			// not the list's last element.
			if (type == SlotBetChangeTypes.MAX_BET && m_iBetPerLine != GetMaxBetPerLine())
			{
				bWarn = true;
			}

			return bWarn;

		}


		#endregion

		public virtual void ResetSavedData()
		{

		}

		public virtual void HandleWarningDecision(SlotEvent e)
		{
			SlotEventTypes eventType = e.eventType;

			// Other event types are ignored.
			if (eventType != SlotEventTypes.WARNING_DECISION)
				return;

			// Only a confirmed change acts: saved data is reset and the change is applied by its
			// type.
			if (((SlotEventChangeBetWarningDecision)e).bChange)
			{
				ResetSavedData();

				// change the bet value based on type of change event
				if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.DENOM)
				{
					HandleChangeDenomDecision(e);
				}
				else if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.PAYLINE_BET_COUNT)
				{
					HandleChangePaylineBetCountDecision(e);
				}
				else if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.BET_PER_LINE)
				{

					HandleChangeBetPerLineDecision(e);
				}
				else if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.MAX_BET)
				{
					HandleMaxBetDecision(e);
				}
			}
		}
		#endregion

		#region Bet Change Warning Handling
		public virtual void HandleChangeDenomDecision(SlotEvent e)
		{
			// The denomination changes by rebroadcast, so HandleSlotEvent cashes out and stores
			// it.
			SlotEventDispatcher.Broadcast(new SlotEventChangeDenom((int)(((SlotEventChangeBetWarningDecision)e).newBetValue)));
		}

		public virtual void HandleChangePaylineBetCountDecision(SlotEvent e)
		{
			// Applies the confirmed line count to every reel set.
			SetPaylinesBetCount(((SlotEventChangeBetWarningDecision)e).newBetValue);
			m_bIncreasedPaylineBetCount = true;
		}

		public virtual void HandleChangeBetPerLineDecision(SlotEvent e)
		{
			SetBetPerLine(((SlotEventChangeBetWarningDecision)e).newBetValue);
		}

		public virtual void HandleMaxBetDecision(SlotEvent e)
		{
			// Max bet is requested again as a vetoable broadcast, which passes through GetVetoVote
			// once more.
			SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestMaxBetExternal());
		}

		public virtual void ShowChangeBetWarningInterface(SlotBetChangeTypes changeType, long changeValue)
		{
			// Shows the popup for the change, then announces that a veto happened.
			pSlotChangeBetWarningInterface.Show(changeType, changeValue);
			SlotEventDispatcher.Broadcast(new SlotEventVetoHasBeenCalled());
		}
		#endregion

        public override void OnApplicationFocus(bool focus)
        {
            base.OnApplicationFocus(focus);
        }

		public virtual int GetAnyPaySymbolRank(int payingSymbolType)
		{
			return -1;
		}

		public int GetNumberOfPaylines()
		{
			return m_iNumberOfPaylines;
		}

		#region Cycle Rate Stuff
		// we allow each game to have a cycle rate that's not multiplied, that we apply to the cycling of the paylines

		#region SetBasePaylineCycleRate
		public virtual void SetBasePaylineCycleRate(float fCycleRate)
		{
			m_fPaylineCycleRate = fCycleRate;

		}
		#endregion

		#endregion

		public void HandleToggleShowCashCredits(SlotEvent e)
		{
			SlotEventSetShowCashOrCredits seToggle = (SlotEventSetShowCashOrCredits)e;
			m_bShowAsCash = seToggle.bShowingCash;
		}

		public virtual void HandleShowPaycharts(SlotEvent e)
		{

		}

		public virtual void HandleNextPaychart(SlotEvent e)
		{

		}

		public virtual void HandlePreviousPaychart(SlotEvent e)
		{

		}

		public virtual void HandleReturnToGamePaychart(SlotEvent e)
		{

		}
        
        protected virtual PhantomColor GetBonusPayboxColor()
        {
            // RGB components are scaled from 0–255 to 0–1, fully opaque.
            return new PhantomColor(253.0f / 255.0f, 140.0f / 255.0f, 0.0f / 255.0f, 1.0f);
        }

        protected virtual bool IsCountupAndSpinCompleted()
        {
            // Ready for input when bets are being placed or the payout check has finished, and
            // input is enabled.
            return ((m_eGameState == GameStates.PLACING_BETS || m_bNeedToCheckPayoutStatus == false) && bInputDisabled == false);
        }

        protected virtual bool IsPausedBetweenFreeSpins()
        {
            return m_bPauseBetweenFreeSpins;
        }

        protected void SetBetPerLineForAllReelsets()
        {
            // Returns quietly when the reel-set list has not been built yet.
            if (pListReelSets == null)
            {
                return;
            }

            // to all for reelsets.
            for (int iReelSet = 0; iReelSet < pListReelSets.Size(); iReelSet++)
            {
                pListReelSets[iReelSet].SetBetPerLine(m_iBetPerLine);
            }
        }

        protected void SetPaylinesBetCountForAllReelsets()
        {
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pListReelSets.At(i).SetPaylinesBetCount(m_iPaylinesBetCount);
            }
        }

		protected virtual void RenderDashboard()
		{
			if (pDashboard != null)
			{
				pDashboard.Draw();
			}

			if (pSlotCelebrationManager != null)
			{
				// The win meter is hidden while paycharts cover the game, unless the game renders
				// behind them.
				if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS ||  CONFIG_ShouldRenderGameBehindPaycharts)
				{
					pSlotCelebrationManager.DrawWinMeterCelebrations();
				}
			}
		}

        protected void RenderCheatWindow()
        {
            if (PhantomGame.CONFIG_IsCheatingEnabled)
            {
                pCheatWindow.Draw();
            }
        }

        public virtual void HandleToggleCheating(SlotEvent e)
        {
            SlotEventToggleCheating sCheat = (SlotEventToggleCheating)e;

            // Make the shit show the dashboard's info buttons
            SlotGame.CONFIG_handleCheatInputWithoutAltKey = sCheat.bIsCheating;

			// This only turns cheating off: when it was on and the event says off, it is disabled
			// and, once loading has finished, the free-spin pause is cleared through the toggle
			// handler.
			if (PhantomGame.CONFIG_IsCheatingEnabled && !sCheat.bIsCheating)
			{
				PhantomGame.CONFIG_IsCheatingEnabled = sCheat.bIsCheating;

				if (doneLoadingAssets)
				{
					HandleFreeSpinsPausedToggle(null);
				}
			}

			// The model's flag mirrors the global setting either way.
			if (mathModel != null)
				mathModel.bIsCheatingEnabled = PhantomGame.CONFIG_IsCheatingEnabled;
		}

        public virtual void HandleForceReelStops(SlotEvent e)
        {
            SlotEventForceReelStops fReel = (SlotEventForceReelStops)e;
            // Forced stops apply to each active set that has a non-null entry, one stop per reel;
            // inactive sets and sets beyond the list are untouched.
            bShouldNextSpinBeCheat = true;
            for (int iSet = 0; iSet < pListReelSets.Size(); ++iSet)
            {
                if (pListReelSets[iSet].GetIsActive() && fReel.reelStops.Size() > iSet && fReel.reelStops[iSet] != null)
                {
                    for (int iReel = 0; iReel < fReel.reelStops[iSet].Size(); ++iReel)
                    {
                        pListReelSets[iSet].CheatReel(iReel, fReel.reelStops[iSet][iReel]);
                    }
                    pListReelSets[iSet].SetReelsToCheat();
                }
            }
        }

        protected virtual void HandleFreeSpinsPausedToggle(ButtonEvent e)
        {
            // Toggles the pause only while cheating is enabled, otherwise forces it off; the
            // window then shows the result.
            if (!PhantomGame.CONFIG_IsCheatingEnabled)
            {
                m_bPauseBetweenFreeSpins = false;
            }
            else
            {
                m_bPauseBetweenFreeSpins = !m_bPauseBetweenFreeSpins;
            }
            pCheatWindow.SetFreeSpinsPaused(m_bPauseBetweenFreeSpins);
        }

		// Win meter can be rearranged. Must have access to the rect.
		public override PhantomRect GetWinMeterRect()
		{
			if (pSlotCelebrationManager != null)
			{
				return pSlotCelebrationManager.GetWinMeterRect();
			}

			return base.GetWinMeterRect();
		}

		protected virtual void StopAllAmbientSounds()
		{
			if (bSampleIntroPlaying)
			{
				// The stop is queued at now and the sprite updated at once, so it takes effect
				// this frame.
				pSprite_IntroMusicController.QueueStopSound(PhantomUtil.PhantomGetTimeMS(), m_pSampleIntro);
				pSprite_IntroMusicController.Update(); // this is to get it to stop the sound right fucking now
			}
		}

		protected override void InitSlotAnalytics()
		{
			int i;
			// Analytics are sized by the reel-set count and each set registers its reels, so the
			// reel sets must exist first.
			int reelSetCount = pListReelSets.Size();

			this.slotAnalytics = new HydraSlotAnalytics(reelSetCount);

			for (i = 0; i < reelSetCount; i++)
			{
				HydraReelSet reelset = pListReelSets.At(i);
				reelset.InitReelAndSubreelCountForAnalytics(this.slotAnalytics);
			}

			this.slotAnalytics.Reset(false);
		}

		protected override void RecordSlotAnalyticsThisSpin()
		{
			// Record reel analytics.
			{
				int i;
				int reelSetCount = pListReelSets.Size();
				// Only active sets record this spin's reel data.
				for (i = 0; i < reelSetCount; i++)
				{
					HydraReelSet reelset = pListReelSets.At(i);

					if (reelset.GetIsActive())
					{
						reelset.RecordSlotAnalyticsThisSpin(this.slotAnalytics);
					}
				}
			}

			// dispatch it along to any waiting systems.
			if (!m_bDoingFreeSpins)
			{
				// Spin data goes to the math model only in the base game.
				mathModel.SetSpinData(this.slotAnalytics);
				DispatchSpinData();
			}
		}

		public bool DoesAWinningPaylineTouchSymbolSpot(int iReelSetID, int iReelID, int iRowID, bool bCheckScatterLines)
		{
            return pListReelSets.At(iReelSetID).DoesAWinningPaylineTouchSymbolSpot(iReelID, iRowID, bCheckScatterLines, GetTotalBetAmount(true));
		}

        protected virtual void HandleShowWinningLine(SlotEvent e)
        {
        }

		public override void ApplyBetScaling(PhantomArrayList<long> newDenominations, long newDefaultBetPerLine)
		{
			// Store our index
			int prevIndex = m_iBetPerLineAmounts.IndexOf(m_iBetPerLine);
			// Keeps the bet at the same position in the new list: bet 3 at index 2 of {1, 2, 3, 4,
			// 5} becomes 30 in {10, 20, 30}; an index past the new list, or a bet that was not
			// found, falls back to the first amount.
			LoadDenominations(newDenominations);

			// Verify that we actuallly found an index and do the scale
			if (prevIndex >= 0 && prevIndex < m_iBetPerLineAmounts.Count)
			{
				m_iBetPerLine = m_iBetPerLineAmounts[prevIndex];
			}
			else
			{
				m_iBetPerLine = m_iBetPerLineAmounts.First();
			}

			// apply things to the reelsets
			SetBetPerLineForAllReelsets();

			// A changed default is kept only if the new list contains it; otherwise the first
			// amount becomes the default.
			if (newDefaultBetPerLine != CONFIG_defaultBetPerLine)
			{
				// Only set the new unless it's found in the set.
				if (m_iBetPerLineAmounts.Contains(newDefaultBetPerLine))
				{
					CONFIG_defaultBetPerLine = newDefaultBetPerLine;
				}
				else
				{
					CONFIG_defaultBetPerLine = m_iBetPerLineAmounts.First();
				}
			}
		}

		public HydraReelSet GetReelSet(int iReelSet)
		{
			return pListReelSets.At(iReelSet);
		}

		#region LoadDenominations
		protected override void LoadDenominations(PhantomArrayList<long> denominations)
		{
			// Copies the list and recomputes the max as its last element.
			m_iBetPerLineAmounts.Clear();

			for (int i = 0; i < denominations.Size(); i++)
				m_iBetPerLineAmounts.Add(denominations[i]);

			m_iMaxBetPerLine = GetMaxBetPerLine();
		}
		#endregion
    }
}
