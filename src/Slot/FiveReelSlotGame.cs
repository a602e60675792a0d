/*
 * Runs a five-reel slot machine frame by frame. UpdateGame advances the spin state machine in
 * UpdateGameState, updates reels and symbol animations, then broadcasts a dashboard snapshot,
 * while Draw layers the reel plate, symbols, paylines and overlays for the current render state. A
 * spin starts through FireAction (repeat bet or max bet), which debits the credits, picks a stop
 * for each reel and spins them. Once every reel has stopped, CheckPayoutStatus works through a
 * queue and a stack of BonusInformation tasks so that free spins, bonus rounds and the payout
 * itself run in order. The payout sums the winning lines held in currentWinningLines, cycles them
 * on screen and counts the win into the credits through m_WinAccumulator. Most drawing, sound and
 * rule hooks are virtual and empty or return defaults for each game to fill in, and
 * SlotEventDispatcher events, registered in InitPreAssetVariables and removed in OnDestroy, bring
 * in money, bet changes and outside requests.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
  /// <summary>
  /// Base of the classic five reel games: the states of a spin (placing bets, spinning, reels
  /// stopping, showing paylines, paying out, free spins and bonus rounds, back to placing bets),
  /// the reels, the winning lines and their payouts, the pay charts and the dashboard, and the
  /// template methods each game overrides to load and draw its own art and sounds. The layout of
  /// each kind of machine comes from SlotUtilityFunctions by the game's slot type.
  /// </summary>
  public class FiveReelSlotGame : SlotGame {

    /// <summary>
    /// Where a game's own sub-states start counting: each game numbers its states from
    /// SLOT_SUB_STATE_INITIALIZED on.
    /// </summary>
    public enum SLOT_SUB_STATES {
      SLOT_SUB_STATE_INITIALIZED
    }

    // Scale of the reels' drawing transform; 1 while the reels are shown at their own size.
    public static float xTransScale = 1.0f;
    public static float yTransScale = 1.0f;

    /// <summary>
    /// Folder passed to the asset bundle loader in InitAssetBundles; an empty path leaves the
    /// choice of location to PhantomAssetBundle.Init.
    /// </summary>
    public static string FiveReelSlotGameResourcePath = "";
    /// <summary>
    /// Version number handed to PhantomAssetBundle.Init together with the bundle name and the
    /// resource path.
    /// </summary>
    public static int FiveReelSlotGameBundleVersion = 1;

    /// <summary>
    /// Holds the keyword string that InitRevInfo sets; GetLastRevInfo trims it for the debug log,
    /// and stays empty until InitRevInfo runs.
    /// </summary>
    protected string revKeywordSubstitionIdString = string.Empty;

    public static bool CONFIG_playBetChangeSamples = true;
    /// <summary>
    /// Static placement of the reel plate shared by every game instance. RenderReelPlateLayer
    /// applies the two scales to both plate sprites on each draw, and OnDestroy puts all four back
    /// to their defaults so the next game does not inherit a scaled plate.
    /// </summary>
    public static float reelPlateXOffset = 0;
    public static float reelPlateYOffset = 0;
    public static float reelPlateXScale = 1.0f;
    public static float reelPlateYScale = 1.0f;
    public static bool CONFIG_allowCashCreditsToggle = true;
    /// <summary>
    /// Set while a server reply is awaited; this class only declares it.
    /// </summary>
    public static bool CONFIG_waitingForServerResponse = false;
    /// <summary>
    /// Copied into bDreamWorld by InitPreAssetVariables, so it has to be set before Start for a
    /// game to open in that mode.
    /// </summary>
    public static bool CONFIG_isInDreamWorldOdds = false;


    /// <summary>
    /// Shared celebration manager: UpdateSlot updates it, DrawOverSlotBar draws it except while the
    /// pay charts are up, and OnDestroy removes its listeners. Null simply means no celebrations.
    /// </summary>
    public static SlotCelebrationsManager pSlotCelebrationManager = null;

    /// <summary>
    /// Shared warning pop-up for bet changes. GetVetoVote shows it only when it is set and
    /// WarnOnBetChangeTypeRequest asks for a warning; SetChangeBetWarningButtonSounds calls it
    /// without a null check, so it must be set first.
    /// </summary>
    public static SlotChangeBetWarningInterface pSlotChangeBetWarningInterface = null;

    /// <summary>
    /// Set by the game's InitPaylineRenderer. RenderPaylineLayer draws it in the post-spin states,
    /// and DoPaylinesCycleBeforePayout inspects its concrete type.
    /// </summary>
    protected PaylineRenderer paylineRenderer;

    /// <summary>
    /// Stays null for a game without a pay chart object. InitPaycharts, UpdatePaycharts and
    /// HandleInput check for null, while RenderPaycharts draws it directly, so a game that can
    /// enter the pay chart render state must set it.
    /// </summary>
    protected WiPaychart paychartObject = null;

    protected bool m_bTournamentMode = false;
    /// <summary>
    /// Chooses what Draw and the second half of UpdateGameState work on: the reels, the pay charts
    /// or the bonus round. It is separate from m_eGameState, so the spin logic keeps its state
    /// while the pay charts are open.
    /// </summary>
    protected RenderStates m_eRenderState = RenderStates.SHOWING_REELS;
    private bool m_bDoingFreeSpinsValue = false;
    /// <summary>
    /// A virtual property over a private field, so a game can react when free spins turn on or off.
    /// UpdateFreeSpinsTriggeredState sets it and UpdateTransitionOutOfFreeSpinMode clears it; while
    /// it is set, wins go to m_i64FreeSpinWinAmount instead of m_iCredits and no credits are
    /// debited per spin.
    /// </summary>
    protected virtual bool m_bDoingFreeSpins {
      get { return m_bDoingFreeSpinsValue; }
      set { m_bDoingFreeSpinsValue = value; }
    }
    /// <summary>
    /// Set by DoSkillStop and cleared by SetSlotToPayout and ResetSpinBasedVariables. While it is
    /// set, UpdateGameObjects lets every reel stop at once, and a second skill stop in the same
    /// spin is refused.
    /// </summary>
    protected bool m_bDoingSkillStop = false;


    public static bool CONFIG_bShouldDisplayBetPerLineAsCredit = false;

    /// <summary>
    /// Extra bet taken per unit of bet per line. GetTotalFeatureBet multiplies it by m_iBetPerLine,
    /// so a feature bet of 5 at 2 per line adds 10 to the total bet; scatter pays leave it out.
    /// </summary>
    protected long m_iFeatureBet = 0;
    protected long m_iPaylinesBetCount = 0;
    /// <summary>
    /// Bankroll in credits. A paid spin is debited at its start by DoPlayRepeatBet or DoMaxBet (not
    /// in tournament mode), a base-game win is added frame by frame as the win meter counts up, and
    /// the cash outs for denomination or odds changes and the hand pay set it to 0.
    /// </summary>
    protected long m_iCredits = 0;
    protected SlotMachineDenominations m_eCurrentDenomination = SlotMachineDenominations.QUARTER;
    /// <summary>
    /// Running total of the current free spins. During free spins UpdatePayingOutState and
    /// AwardRemainingCredits put wins here instead of into m_iCredits; it is zeroed when free spins
    /// trigger and when a base-game spin starts.
    /// </summary>
    protected long m_i64FreeSpinWinAmount = 0;
    protected long m_iInGameWinAmount = 0;
    /// <summary>
    /// Credits won in the current bonus round, filled in by the game's bonus logic. TriggerBonus
    /// zeroes it, and CheckPayoutStack multiplies it by the power multiplier to make the bonus
    /// line's pay.
    /// </summary>
    protected long m_i64BonusWinAmount = 0;
    protected long m_iPostPayoutWinAmount = 0;
    /// <summary>
    /// Free spins left. TriggerFreeSpins sets it from the triggering task, DoPlayRepeatBet takes
    /// one off per free spin, and CheckPayoutStack ends the feature when it reaches 0 with no tasks
    /// left.
    /// </summary>
    protected int m_iNumberOfFreeSpins = 0;
    protected int m_iFreeSpinMultiplier = 1;

    protected int m_nBonusTriggerSoundsPlayed = 0;

    protected bool m_bIncreasedPaylineBetCount = false;
    /// <summary>
    /// While set and bets are being placed, RenderPaylineLayer broadcasts the lines currently
    /// played and draws them. Line bet changes set it; a new spin, cheat input, the insert money
    /// dialog and the cash outs clear it.
    /// </summary>
    protected bool m_bShowingSolidPaylines = false;
    /// <summary>
    /// When set, PlayWinningSymbolSound plays the winning wild sample once, then clears it;
    /// ResetSpinBasedVariables clears it at each spin.
    /// </summary>
    protected bool m_bNeedToPlayWinningWildSound = false;
    protected bool m_bAllowBangupSound = true;
    // Scatters pay only as a run of reels from reel 0 (see CountAdjacentScatters); wilds join the run when m_bWildsCountAsScatters.
    protected bool m_bScatterPaysMustBeAdjacent = false;
    protected bool m_bWildsCountAsScatters = false;
    /// <summary>
    /// Becomes true once each winning line has been shown, or when there is nothing to cycle.
    /// FireAction reads it to decide whether ReadyForNewSpin still has to be sent before a new
    /// spin, and UpdatePayingOutState keeps moving the state timer forward while it is false.
    /// </summary>
    protected bool m_bShownAllWinningPaylines = false;
    /// <summary>
    /// Set by SetSlotToPayout. CheckPayoutStatus adds a top-level payout task only while it is
    /// false, so a spin pays out at most once; TriggerFreeSpins sets it and the end of free spins
    /// clears it so the payout can run afterwards.
    /// </summary>
    protected bool m_bPaidOutThisSpin = false;

    /// <summary>
    /// Eleven pay glass pages. InitPhantomTextures wraps each texture once in a drawable cut by the
    /// layout's UV rect, and UnloadTextures drops the drawables so they are made again.
    /// </summary>
    protected Texture2D[] payglassTextures = new Texture2D[11];
    protected PhantomTexture[] payglassDrawables = new PhantomTexture[11];
    /// <summary>
    /// Base and free-spin reel plate art; the games fill the textures before InitPhantomTextures
    /// wraps them at the layout's plate size.
    /// </summary>
    protected Texture2D reelPlateTexture = null;
    protected Texture2D freeSpinReelPlateTexture = null;
    protected PhantomTexture reelPlateDrawable = null;
    protected PhantomTexture freeSpinReelPlateDrawable = null;

    /// <summary>
    /// The two plate sprites sit at the same spot. The free-spin plate starts fully faded out, and
    /// FadeToFreeSpinReelPlate and FadeBackToBaseReelPlate cross-fade the pair.
    /// </summary>
    protected PhantomSprite spriteReelPlate = null;
    protected PhantomSprite spriteFreeSpinReelPlate = null;

    /// <summary>
    /// Number of pay chart pages and the page on display; DoShowNextPaychart and
    /// DoShowPreviousPaychart keep the index between 0 and the count minus one.
    /// </summary>
    protected int m_iNumberOfPaycharts = 0;
    protected int m_iCurrentPaychartIndex = 0;

    /// <summary>
    /// Time in ms of the last state change. The triggered states, the two transitions and the wait
    /// before bonus tasks measure their delays from it.
    /// </summary>
    protected float m_fStateUpdateTimer = 0;
    /// <summary>
    /// Time in ms at which the shown payline last changed; UpdatePaylineLayer compares it against
    /// the cycle rates. m_bChangedPaylines is raised whenever the shown line changes.
    /// </summary>
    protected float m_fPaylineChangedTimer = 0;
    protected bool m_bChangedPaylines = false;

    /// <summary>
    /// Set from GetEncouragementText when a spin starts and cleared by HandleSpinEnded; UpdateGame
    /// sends it to the dashboard each frame.
    /// </summary>
    protected string m_strEncouragementText = "";
    /// <summary>
    /// Winning lines of the current payout, in the order they were added. GetTotalWinAmount sums
    /// them and m_iCurrentWinningLineIndex points at the one on display; ClearWinningLines empties
    /// it and sets that index to -1.
    /// </summary>
    protected PhantomArrayList<WinningLineInfo> currentWinningLines = null;
    /// <summary>
    /// Free spins played in the current feature, counted by DoPlayRepeatBet and zeroed by
    /// TriggerFreeSpins.
    /// </summary>
    protected int m_iStatsFreeSpinCount = 0; 
    
    /// <summary>
    /// Symbol art indexed by symbol type: the render passes use the reel's symbol value as the
    /// index, so every symbol a strip can hold needs an entry. Update and restart loops skip null
    /// entries up to animatingSymbolCount.
    /// </summary>
    protected AnimatingTileMap[] animatingSymbols = null;
    protected float nextSymbolUpdateTime = PhantomUtil.PhantomGetTimeMS();
    protected int animatingSymbolCount = 0;
    /// <summary>
    /// Live reels that spin and are paid. m_SavedReels are copies drawn on top while the reels
    /// cross-fade into or out of free spins and on a payback odds change; they are invisible the
    /// rest of the time.
    /// </summary>
    protected SlotReel[] slotReels = null;
    protected SlotReel[] m_SavedReels = null;
    /// <summary>
    /// Rank of each symbol, all -1 until the game sets them. GetWinningLine looks up the winning
    /// symbol here and sends the rank with the line pay event.
    /// </summary>
    protected int[] iSymbolRank = null;
    // Number of symbol slots a reel holds (the visible rows and one above and below).
    protected int m_iNumReelSymbols = 6;

    // The credit count-up sound of the machines that loop one while a win pays.
    protected TORVOVANClassicSlotCounterLoop m_pSlotCounterLoop;

    // The win counting up on the win meter; the credits follow it.
    protected CreditAccumulator m_WinAccumulator = new CreditAccumulator(null);
    // Credits still to count into the meter, and when the last part was counted (games that count
    // up on their own use these).
    protected long m_i64CreditsToPayout = 0;
    protected float m_fCreditPaidOutTimer = 0;

    protected RENNOTIA.Foundation.Anticheat.ValueTrackerHandle betPerLineTrackerHandle;

    // The case art (buttons and denomination) and the pay chart pages of the classic machines.
    protected Texture2D caseButtonsTexture = null;
    protected PhantomTexture payglass1Drawable = null;
    protected PhantomTexture payglass2Drawable = null;
    protected PhantomTexture payglass3Drawable = null;
    protected PhantomTexture payglass4Drawable = null;
    protected PhantomTexture payglass5Drawable = null;
    protected PhantomTexture payglass6Drawable = null;
    protected PhantomTexture payglass7Drawable = null;
    // Pays by symbol and count (index count - 1), filled by the game's math (InitSymbolPays).
    protected int[,] symbolPays = new int[MAX_SYMBOL_COUNT, 5];

    /// <summary>
    /// Debug reel dragging. bIsCheatingReels is true while an Alt-drag is in progress, iCheatReel
    /// is the reel under the mouse or -1, and fCheatLastYPos is the mouse height the last step was
    /// taken from.
    /// </summary>
    protected bool bIsCheatingReels = false;
    protected int iCheatReel = 0;
    protected float fCheatLastYPos = 0f;
    /// <summary>
    /// When set, the next SetAllReelsToSpin lands each reel on iCheatSymbols instead of a random
    /// stop, then clears it; iCheatSymbols holds one stop per reel.
    /// </summary>
    protected bool bShouldNextSpinBeCheat = false;
    protected int[] iCheatSymbols = null;

    /// <summary>
    /// Unique ID of the free-spin task that just ended, sent with the FreeSpinsEnded event.
    /// </summary>
    protected int m_iLastFreeSpinsID = 0;

    /// <summary>
    /// Tasks in progress, the active one last. A free spin or bonus task stays here while it runs,
    /// and tasks it queues are pushed on top of it.
    /// </summary>
    protected PhantomArrayList<BonusInformation> m_CurrentBonusStack = new PhantomArrayList<BonusInformation>();
    /// <summary>
    /// Top-level tasks of the current spin waiting to run, taken from the front by
    /// CheckPayoutStatus and CheckPayoutQueue.
    /// </summary>
    protected PhantomArrayList<BonusInformation> m_BonusQueue = new PhantomArrayList<BonusInformation>();
    /// <summary>
    /// Lines won inside bonus tasks (a bonus win or a free-spins total) waiting for a payout task
    /// to add them to currentWinningLines, used when no stacked task keeps its own payline list.
    /// </summary>
    protected PhantomArrayList<WinningLineInfo> m_SavedBonusWinnings = new PhantomArrayList<WinningLineInfo>();

    /// <summary>
    /// Cycle timings in ms: how long each line shows during payout, how long each shows in the
    /// quick pass before payout, and how long the last line of that pass is held.
    /// InitPreAssetVariables sets them to 1500, 50 and 1000.
    /// </summary>
    protected float m_fPaylineCycleRate = 2000f;
    protected float m_fQuickPaylineCycleRate = 400f;
    protected float m_fFinalQuickCycleHoldRate = 400f;

    /// <summary>
    /// Multiplies line, scatter and bonus wins. ADJUST_POWER_MULTIPLIER events add their amount to
    /// it.
    /// </summary>
    protected int m_iPowerMultiplier = 1;

    /// <summary>
    /// Make sure the pre-payout and post-payout bonus tasks are queued at most once per paid spin.
    /// ResetSpinBasedVariables leaves them alone during free spins, so the triggering spin's tasks
    /// are not queued again by each free spin.
    /// </summary>
    protected bool m_bFilledPrepayoutBonusQueueThisSpin = false;
    protected bool m_bFilledPostpayoutBonusQueueThisSpin = false;

    /// <summary>
    /// True from the start of a spin until CheckPayoutStatus finds nothing left to do and
    /// broadcasts ReadyForNewSpin; it keeps that broadcast from repeating and tells FireAction
    /// whether a new spin must send it itself.
    /// </summary>
    protected bool m_bNeedToCheckPayoutStatus = true;

    /// <summary>
    /// Created by InitAssetBundles and unloaded there once its button sounds are loaded.
    /// </summary>
    private PhantomAssetBundle bundle = null;

    private PhantomJSONData jsonData = null;

    /// <summary>
    /// Sized to animatingSymbolCount by InitAllOtherAssets; the games fill it with their per-symbol
    /// win sounds.
    /// </summary>
    protected PhantomSample[] pSampleWinningSymbolSounds = null;

    /// <summary>
    /// Runs pre-asset setup, which also registers event listeners (OnDestroy removes them), and
    /// starts loading the assets. A game sets its reel count before this runs.
    /// </summary>
    public override void Start() {
      base.Start();
      // InitPreAssetVariables has to come first: it creates slotReels, iCheatSymbols and the
      // winning line list that the asset steps and the first frames read.
      InitPreAssetVariables();
      // Starts the asset coroutines; doneLoadingAssets stays false until LoadAssets finishes.
      StartAssetInitSequence();
    }

    /// <summary>
    /// The game's own set-up once its bundles are loaded (pay table, reels, payline renderer);
    /// the games override it.
    /// </summary>
    public virtual void Init() {
    }

    /// <summary>
    /// Positions of the bonus round's art; the games with a bonus round set them.
    /// </summary>
    public virtual void InitBonusCoords() {
    }

    /// <summary>
    /// Fills the pay table (AddSymbolPay) and the symbol ranks; the games override it.
    /// </summary>
    public virtual void InitSymbolPays() {
    }

    /// <summary>
    /// The pays of one to five of a symbol, per credit bet on a line; a symbol named alone (a
    /// wild) pays nothing of its own.
    /// </summary>
    public void AddSymbolPay(int symbol, int pay1 = 0, int pay2 = 0, int pay3 = 0, int pay4 = 0, int pay5 = 0) {
      // The five pays go to indices 0 to 4, so AddSymbolPay(3, 0, 0, 5, 20, 100) makes three of
      // symbol 3 pay 5 per credit and five pay 100. A symbol outside 0 to MAX_SYMBOL_COUNT - 1
      // throws an index error.
      int[] pays = new int[] { pay1, pay2, pay3, pay4, pay5 };
      // Stops at the shorter of the two lengths, so extra pays would be dropped if the table had
      // fewer columns.
      for (int count = 0; count < pays.Length && count < symbolPays.GetLength(1); count++) {
        symbolPays[symbol, count] = pays[count];
      }
    }

    /// <summary>
    /// Teardown runs in a fixed order: listeners are removed first so no event reaches a
    /// half-destroyed game, then the shared statics are reset, then sounds, textures and lists are
    /// let go.
    /// </summary>
    public override void OnDestroy() {
      base.OnDestroy();
      // The celebration manager is static and can outlive this game, so its listeners are removed
      // here along with this game's own.
      if (pSlotCelebrationManager != null) {
        pSlotCelebrationManager.RemoveSlotEventListeners();
      }
      RemoveSlotEventListeners();
      // Static plate placement outlives the instance; putting it back to 1 and 0 keeps the next
      // game's plate from starting scaled or shifted.
      reelPlateXScale = 1.0f;
      reelPlateYScale = 1.0f;
      reelPlateXOffset = 0f;
      reelPlateYOffset = 0f;
      // Pairs with CheatWindow.Init in InitPreAssetVariables.
      CheatWindow.DeInit();
      DeleteSounds();
      UnloadTextures();
      DeleteAllocatedResources();
    }

    /// <summary>
    /// Teardown (OnDestroy): stops and lets go of the game's own samples. Games whose samples
    /// live in a shared asset map override it empty.
    /// </summary>
    public virtual void DeleteSounds() {
      // Gathers the base samples so one loop can stop and unload them; any a game never created
      // are null and skipped.
      PhantomSample[] samples = { m_pSampleSlotButtonPressed, m_pSampleSlotButtonReleased, m_pSampleSlotButtonMouseOver,
        m_pSampleButtonPressed, m_pSampleButtonReleased, m_pSampleButtonMouseOver, m_pSampleLeverPull,
        m_pSampleStoryBoardMusic, m_pSampleCurrentSlotSound, m_pSampleInsertBill, m_pSampleWinningWild,
        m_pSampleWinningSymbol, m_pSampleTriggeredFeature, m_pSampleFreeSpinMusic, m_pSampleReelSlowDownLoop,
        genericCreditCounterSample };
      foreach (PhantomSample sample in samples) {
        if (sample != null) {
          // Stopped before unloading so nothing keeps playing from a released sample.
          sample.Stop();
          sample.Unload();
        }
      }
    }

    /// <summary>
    /// Teardown (OnDestroy): drops the reel plate and pay glass drawables, so InitPhantomTextures
    /// makes them anew.
    /// </summary>
    public virtual void UnloadTextures() {
      reelPlateDrawable = null;
      freeSpinReelPlateDrawable = null;
      for (int i = 0; i < payglassDrawables.Length; i++) {
        payglassDrawables[i] = null;
      }
    }

    /// <summary>
    /// Teardown (OnDestroy): empties the winning lines and the bonus queue and stack of the last
    /// spin.
    /// </summary>
    public virtual void DeleteAllocatedResources() {
      // The list is null only if InitPreAssetVariables never ran; the three bonus lists are made
      // with the object and are always there.
      if (currentWinningLines != null) {
        currentWinningLines.Clear();
      }
      m_CurrentBonusStack.Clear();
      m_BonusQueue.Clear();
      m_SavedBonusWinnings.Clear();
    }

    /// <summary>
    /// Listens for FINISHED_LOADING, which LoadAssets broadcasts once every asset step is done, and
    /// plays whatever sample the game returns for INTRO.
    /// </summary>
    public void HandleFinishedLoading(SlotEvent e) {
      this.PlaySlotSoundEffect(SoundTypes.INTRO);
    }

    public void StartAssetInitSequence() {
      // Needs a GameObject named ParentObject with a GameRenderer component; without it
      // GameObject.Find returns null and the call throws.
      InitCoroutineQueue.Init(GameObject.Find("ParentObject").GetComponent<GameRenderer>());
      this.AddInitAssetBundlesMethods();
      // The payline renderer and celebrations are set up at once, while the bundle coroutines and
      // LoadAssets are only added to the init queue here, in that order.
      this.InitPaylineRenderer();
      this.InitCelebrations();
      InitCoroutineQueue.Add(this.LoadAssets());
    }

    
    /// <summary>
    /// Base samples. InitAssetBundles creates most of them and loads the button sounds; the games
    /// replace the others through the Get...Filename hooks.
    /// </summary>
    protected PhantomSample m_pSampleSlotButtonPressed = null;
    protected PhantomSample m_pSampleSlotButtonReleased = null;
    protected PhantomSample m_pSampleSlotButtonMouseOver = null;
    protected PhantomSample m_pSampleButtonPressed = null;
    protected PhantomSample m_pSampleButtonReleased = null;
    protected PhantomSample m_pSampleButtonMouseOver = null;
    protected PhantomSample m_pSampleLeverPull = null;
    protected PhantomSample m_pSampleStoryBoardMusic = null;
    protected PhantomSample m_pSampleCurrentSlotSound = null;
    protected PhantomSample m_pSampleInsertBill = null;
    protected PhantomSample m_pSampleWinningWild = null;
    protected PhantomSample m_pSampleWinningSymbol = null;
    protected PhantomSample m_pSampleTriggeredFeature = null;
    protected PhantomSample m_pSampleFreeSpinMusic = null;
    protected PhantomSample m_pSampleReelSlowDownLoop = null;

    /// <summary>
    /// Looped by PlayPayingOutSound while a win counts up and stopped by StopCreditCounterLoop.
    /// </summary>
    protected PhantomSample genericCreditCounterSample = null;

    /// <summary>
    /// The last sound type PlaySlotSoundEffect was asked for, lever pulls excepted.
    /// </summary>
    protected SoundTypes m_eCurrentPlayingSound = SoundTypes.NONE;

    protected int m_iNumberOfNorvaTixSamples = 0;
    // The game's reel-spin samples, m_iNumberOfNorvaTixSamples of them.
    protected PhantomSample[] m_pNorvaTixSamples = null;

    protected float m_fFreeSpinsMusicFadeInDelay = 0;

    /// <summary>
    /// Virtual so a game can log its own keyword string instead; InitPreAssetVariables calls it.
    /// </summary>
    protected virtual void InitRevInfo() {
      revKeywordSubstitionIdString = "$Id: FiveReelSlotGame.cs 19558 2013-10-31 16:15:40Z builder $";
      PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + this.GetLastRevInfo());
    }

    /// <summary>
    /// Drops the first character and the last two. For a string "$Id: x $" of 8 characters,
    /// Substring(1, 5) gives "Id: x".
    /// </summary>
    public virtual string GetLastRevInfo() {
      string revInfoString = string.Empty;
      // Strings of four characters or fewer give an empty result.
      if (revKeywordSubstitionIdString.Length > 4) {
        revInfoString = revKeywordSubstitionIdString.Substring(1, revKeywordSubstitionIdString.Length - 3);
      }
      return revInfoString;
    }

    //// INITIALIZATION RELATED FUNCTIONS
    public IEnumerator LoadAssets() {
      this.InitPhantomTextures();
      yield return null;
      this.InitPhantomTileMaps();
      yield return null;
      this.InitAnimatingTileMaps();
      yield return null;
      this.InitPhantomFonts();
      yield return null;
      this.InitPhantomTexts();
      yield return null;
      this.InitPhantomSprites();
      yield return null;
      this.InitButtons();
      yield return null;
      this.InitAllOtherAssets();
      yield return null;
      // The games' Init sets their pays and strips through the math model, so it is set up first,
      // and shows the reels' symbols on the sprites built above.
      this.InitMathModel();
      this.Init();
      yield return null;
      this.InitPostAssetVariables();
      yield return null;

      // Only now is the game marked loaded: the listeners to FINISHED_LOADING get the intro sound,
      // and DoShowInsertMoney asks them to open the insert money dialog.
      this.doneLoadingAssets = true;
      SlotEventDispatcher.Broadcast(new SlotEventFinishedLoading());
      DoShowInsertMoney();
      // Tells InitCoroutineQueue this coroutine is done.
      InitCoroutineQueue.EndInitCoroutine();
    }

    /// <summary>
    /// Fills every rank with -1, the same start InitPreAssetVariables gives; a game calls it before
    /// setting its own ranks.
    /// </summary>
    public virtual void InitSymbolRanks() {
      iSymbolRank = new int[FiveReelSlotGame.MAX_SYMBOL_COUNT];
      for (int i = 0; i < FiveReelSlotGame.MAX_SYMBOL_COUNT; i++) {
        iSymbolRank[i] = -1;
      }
    }

    /// <summary>
    /// Replaces both reel arrays with new reels of 0 stops, the saved ones invisible so
    /// RenderSavedSymbolsLayer skips them. InitPostAssetVariables runs it after the math model and
    /// before the probabilities, which fill the strips.
    /// </summary>
    public virtual void InitReels() {
      slotReels = new SlotReel[m_iNumberOfReels];
      m_SavedReels = new SlotReel[m_iNumberOfReels];
      for (int i = 0; i < m_iNumberOfReels; i++) {
        slotReels[i] = new SlotReel(i, 0, this);
        m_SavedReels[i] = new SlotReel(i, 0, this);
        m_SavedReels[i].SetInvisible();
      }
    }

    public virtual void InitReelProbs() {
      
    }

    /// <summary>
    /// Snapshots every live reel into a new saved reel: strip, position and the six symbol slots.
    /// The free-spin trigger and the payback odds change call it so the old reels can fade out over
    /// the new ones.
    /// </summary>
    public virtual void SetSavedReels() {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        m_SavedReels[i] = new SlotReel(i, slotReels[i].GetNumberOfStops(), this);
        m_SavedReels[i].InitReelStrip(slotReels[i].iReelStrip, slotReels[i].GetNumberOfStops());
        m_SavedReels[i].SetReelPosition(slotReels[i].GetReelPosition());
        // Six slots, matching m_iNumReelSymbols: the visible rows and one above and below.
        for (int j = 0; j < 6; j++) {
          m_SavedReels[i].slotSymbolTypes[j] = slotReels[i].GetReelSymbol(j);
        }
        // The snapshot starts hidden; the caller fades it in or out.
        m_SavedReels[i].SetInvisible();
      }
    }

    public virtual void InitFreeSpinReelProbs() {
      
    }

    /// <summary>
    /// Virtual so a game can add its own bundle coroutines before or after the base one.
    /// </summary>
    public virtual void AddInitAssetBundlesMethods() {
      InitCoroutineQueue.Add(InitAssetBundles());
    }

    /// <summary>
    /// Runs before any asset loads, so everything set here must not need assets: flags, listeners,
    /// debug window, empty reels, ranks and cycle timings.
    /// </summary>
    public virtual void InitPreAssetVariables() {
      this.doneLoadingAssets = false;
      this.InitRevInfo();

      // Copies the static odds setting into the game and applies it through SetDreamworld.
      bDreamWorld = CONFIG_isInDreamWorldOdds;
      SetDreamworld(bDreamWorld);

      this.AddSlotEventListeners();

      // GetType gives the concrete game class, so the debug window is opened with the subclass
      // name rather than FiveReelSlotGame.
      System.Type t = this.GetType();
      string className = t.Name;
      CheatWindow.Init(className);
      // One cheat stop per reel, so m_iNumberOfReels must already be set.
      iCheatSymbols = new int[m_iNumberOfReels];
      this.nextSymbolUpdateTime = PhantomUtil.PhantomGetTimeMS();
      // The reels stand from the start, with no strip yet, so the sprites built before the
      // game's Init can read their symbols.
      slotReels = new SlotReel[m_iNumberOfReels];
      // The saved reel slots stay null until InitReels fills them; UpdateGameObjects checks each
      // one for null for this reason.
      m_SavedReels = new SlotReel[m_iNumberOfReels];
      for (int i = 0; i < m_iNumberOfReels; i++) {
        slotReels[i] = new SlotReel(i, 0, this);
      }
      // Same start as InitSymbolRanks: every rank -1.
      iSymbolRank = new int[FiveReelSlotGame.MAX_SYMBOL_COUNT];
      for (int i = 0; i < FiveReelSlotGame.MAX_SYMBOL_COUNT; i++) {
        iSymbolRank[i] = -1;
      }
      currentWinningLines = new PhantomArrayList<WinningLineInfo>();
      this.m_bNeedToCheckPayoutStatus = true;
      // These replace the field defaults: 1500 ms per line during payout, 50 ms per line in the
      // quick pass, and a 1000 ms hold on its last line.
      this.SetBasePaylineCycleRate(1500);
      this.SetQuickPaylineCycleRate(50);
      this.SetFinalQuickCycleHoldRate(1000);
    }

    /// <summary>
    /// Every listener added here has a matching removal in RemoveSlotEventListeners with the same
    /// handler and veto delegate; adding one here needs the same change there, or the dispatcher
    /// keeps calling a destroyed game.
    /// </summary>
    public virtual void AddSlotEventListeners() {
      // Money
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSERT_MONEY, this.HandleInsertMoneyEvent);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.ENABLE_INPUT, this.HandleEnableInputEvent);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DISABLE_INPUT, this.HandleDisableInputEvent);
      // HAND_PAY goes through GetVetoResult, which refuses it while insta spins are on.
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.HAND_PAY, this.HandleHandPay, this.GetVetoResult);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DO_CASHOUT, this.HandleDoCashout);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.ADJUST_POWER_MULTIPLIER, this.HandleAdjustPowerMultiplier);

      // Save / load
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.LOAD_SPECIAL_DATA, this.HandleLoadSpecialData);

      // Power
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.HANDLE_POWER_DATA, this.HandlePowerData);

      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_DENOM_BUTTON_STATE, this.HandleChangeDenomButtonState);

      // Misc functions
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, this.HandleSetCheatForNextSpin);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, this.HandleSpinEnded);

      // XP
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.LEVEL_UP, this.HandleLevelUp);

      // Level Up Sim control
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, this.HandleRequestBetIncrementExternal, this.GetVetoVote);
      // The outside requests and the bet change events are vetoable: GetVetoVote can refuse them
      // or show a warning first.
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, this.HandleRequestLineIncrementExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, this.HandleRequestBetDecrementExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, this.HandleRequestLineDecrementExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, this.HandleRequestMaxBetExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, this.HandleRequestRepeatBetExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, this.HandleRequestPayglassExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_SET_REELS_EXTERNAL, this.HandleRequestSetReelsExternal, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL, this.HandleRequestShowInsertMoneyExternal, this.GetVetoVote);
      // Denomination, coin and payline changes share HandleSlotEvent, which runs only after
      // GetVetoVote allows the event.
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_DENOM, this.HandleSlotEvent, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.WARNING_DECISION, this.HandleWarningDecision);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_COINS_BET, this.HandleSlotEvent, this.GetVetoVote);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, this.HandleSlotEvent, this.GetVetoVote);

      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, this.HandleFinishedLoading);
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, this.HandleClosePaycharts);
      
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, this.HandleToggleShowCashCredits);
      
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, this.HandleShowPaycharts);
    }

    /// <summary>
    /// Mirror of AddSlotEventListeners, entry for entry, with the same handler and veto delegate.
    /// </summary>
    public virtual void RemoveSlotEventListeners() {
      // Money
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.INSERT_MONEY, this.HandleInsertMoneyEvent);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.ENABLE_INPUT, this.HandleEnableInputEvent);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DISABLE_INPUT, this.HandleDisableInputEvent);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.HAND_PAY, this.HandleHandPay, this.GetVetoResult);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.DO_CASHOUT, this.HandleDoCashout);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.ADJUST_POWER_MULTIPLIER, this.HandleAdjustPowerMultiplier);

      // Save / load
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.LOAD_SPECIAL_DATA, this.HandleLoadSpecialData);

      // Power
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.HANDLE_POWER_DATA, this.HandlePowerData);

      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_DENOM_BUTTON_STATE, this.HandleChangeDenomButtonState);

      // Misc functions
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SET_CHEAT_FOR_NEXT_SPIN, this.HandleSetCheatForNextSpin);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_ENDED, this.HandleSpinEnded);

      // XP
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.LEVEL_UP, this.HandleLevelUp);

      // Level Up Sim control
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL, this.HandleRequestBetIncrementExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL, this.HandleRequestLineIncrementExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL, this.HandleRequestBetDecrementExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL, this.HandleRequestLineDecrementExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_MAX_BET_EXTERNAL, this.HandleRequestMaxBetExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, this.HandleRequestRepeatBetExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL, this.HandleRequestPayglassExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_SET_REELS_EXTERNAL, this.HandleRequestSetReelsExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL, this.HandleRequestShowInsertMoneyExternal, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_DENOM, this.HandleSlotEvent, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.WARNING_DECISION, this.HandleWarningDecision);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_COINS_BET, this.HandleSlotEvent, this.GetVetoVote);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CHANGE_PAYLINES_BET, this.HandleSlotEvent, this.GetVetoVote);

      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, this.HandleFinishedLoading);
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, this.HandleClosePaycharts);
      
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, this.HandleToggleShowCashCredits);

      
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, this.HandleShowPaycharts);
    }

    /// <summary>
    /// Hook for the game's math. LoadAssets calls it before Init, and InitPostAssetVariables calls
    /// it again, so an override should cope with running twice.
    /// </summary>
    public virtual void InitMathModel() {
    }

    /// <summary>
    /// Waits for the base bundle, creates the base samples, loads the six button sounds from it and
    /// unloads it.
    /// </summary>
    private IEnumerator InitAssetBundles() {
      bundle = new PhantomAssetBundle();
      bundle.Init("FiveReelSlotGame.unity3d", FiveReelSlotGame.FiveReelSlotGameBundleVersion, FiveReelSlotGameResourcePath);

      // Wait until the bundle is ready
      do {
        // Polls once per frame until the bundle is ready.
        yield return null;
      } while (bundle.ReadyForLoad() == false);

      //// List of samples
      genericCreditCounterSample = new PhantomSample();
      // These are created empty; only the button sounds below are loaded here, and the games
      // supply the rest.
      m_pSampleCurrentSlotSound = new PhantomSample();
      m_pSampleLeverPull = new PhantomSample();
      m_pSampleInsertBill = new PhantomSample();
      m_pSampleReelSlowDownLoop = new PhantomSample();
      m_pSampleSlotButtonPressed = new PhantomSample();
      m_pSampleSlotButtonReleased = new PhantomSample();
      m_pSampleSlotButtonMouseOver = new PhantomSample();
      m_pSampleButtonPressed = new PhantomSample();
      m_pSampleButtonReleased = new PhantomSample();
      m_pSampleButtonMouseOver = new PhantomSample();
      m_pSampleStoryBoardMusic = new PhantomSample();
      m_pSampleTriggeredFeature = new PhantomSample();
      m_pSampleWinningSymbol = new PhantomSample();
      m_pSampleWinningWild = new PhantomSample();

      string filePathSFX = "BundleAssets/Sounds/";
      m_pSampleSlotButtonPressed.LoadSound(bundle, "SlotButtonPress", filePathSFX);
      m_pSampleSlotButtonReleased.LoadSound(bundle, "SlotButtonRelease", filePathSFX);
      m_pSampleSlotButtonMouseOver.LoadSound(bundle, "SlotButtonMouseOver", filePathSFX);
      m_pSampleButtonPressed.LoadSound(bundle, "ButtonPress", filePathSFX);
      m_pSampleButtonReleased.LoadSound(bundle, "ButtonRelease", filePathSFX);
      m_pSampleButtonMouseOver.LoadSound(bundle, "MouseOver", filePathSFX);
      
      // The bundle is unloaded as soon as the button sounds are loaded.
      bundle.Unload();
      
      // Tells InitCoroutineQueue this coroutine is done.
      InitCoroutineQueue.EndInitCoroutine();
    }

    public virtual void InitPhantomTextures() {
      PhantomPoint texSize;
      texSize = new PhantomPoint();
      // The plate size comes from the machine's layout for this slot type.
      texSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
      texSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);
      // Each drawable is made only when missing, so a second call (LoadAssetsOnFocus) reuses what
      // exists unless UnloadTextures dropped it.
      if (reelPlateDrawable == null) {
        this.reelPlateDrawable = new PhantomTexture(reelPlateTexture, texSize.x, texSize.y);
      }
      if (freeSpinReelPlateDrawable == null) {
        this.freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, texSize.x, texSize.y);
      }
      // Every pay glass page is cut from its texture by the same UV rect.
      PhantomRect payglassRect = SlotUtilityFunctions.GetPayGlassExtractUVRect(m_eSlotType);
      for (int i = 0; i < 11; i++) {
        if (payglassDrawables[i] == null) {
          // Drawn at size 1 by 1, then scaled by whoever draws them.
          payglassDrawables[i] = new PhantomTexture(payglassTextures[i], 1, 1, payglassRect);
        }
      }
    }

    public virtual void InitPhantomTileMaps() {

    }

    public virtual void InitAnimatingTileMaps() {

    }

    public virtual void InitPhantomFonts() {

    }

    public virtual void InitPhantomTexts() {
    }

    /// <summary>
    /// Both plates are centred on the layout's plate position.
    /// </summary>
    public virtual void InitPhantomSprites() {
      this.spriteReelPlate = new PhantomSprite(this.reelPlateDrawable);
      spriteReelPlate.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));

      // With no free-spin drawable the free-spin plate sprite stays null, and every plate draw,
      // update and fade skips it.
      if (freeSpinReelPlateDrawable != null) {
        this.spriteFreeSpinReelPlate = new PhantomSprite(this.freeSpinReelPlateDrawable);
        this.spriteFreeSpinReelPlate.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
        // Starts fully transparent; FadeToFreeSpinReelPlate brings it in when free spins trigger.
        this.spriteFreeSpinReelPlate.SetFadeLevel(0f);
      } else {
        this.spriteFreeSpinReelPlate = null;
      }
    }

    public virtual void InitButtons() {
      
    }

    public virtual void InitAllOtherAssets() {
      InitPaycharts();
      
      // Sized after InitAnimatingTileMaps has set animatingSymbolCount; a count of 0 gives an
      // empty array.
      pSampleWinningSymbolSounds = new PhantomSample[animatingSymbolCount];
    }

    /// <summary>
    /// Subclass samples replace the defaults only when provided. Math model, reels and
    /// probabilities are set up in this order, because each step uses the one before it; the
    /// symbol ranks the game's Init gave stay.
    /// </summary>
    public virtual void InitPostAssetVariables() {
      // A game's samples replace the base ones only when its hook returns one; null keeps the
      // sample made in InitAssetBundles.
      PhantomSample wildSample = GetWinningWildSoundFilename();
      PhantomSample slowDownSample = GetReelsSlowDownSample();
      PhantomSample storyboardSample = GetStoryboardMusicFilename();
      if (slowDownSample != null) {
        m_pSampleReelSlowDownLoop = slowDownSample;
      }
      if (storyboardSample != null) {
        m_pSampleStoryBoardMusic = storyboardSample;
      }
      if (wildSample != null) {
        m_pSampleWinningWild = wildSample;
      }

      this.InitMathModel();
      this.InitReels();
      this.InitReelProbs();
      this.SetSavedReels();
      this.InitPaycharts();
    }

    /// <summary>
    /// Gives the pay chart object the button sounds; the sounds come from InitAssetBundles, so that
    /// coroutine must have run.
    /// </summary>
    public virtual void InitPaycharts() {
      if (paychartObject != null) {
        this.InitPaychartSounds();
      }
    }

    /// <summary>
    /// The static warning interface must be set before this is called.
    /// </summary>
    public void SetChangeBetWarningButtonSounds() {
      pSlotChangeBetWarningInterface.SetButtonSounds(m_pSampleButtonPressed, m_pSampleButtonReleased, m_pSampleButtonMouseOver);
    }

    public virtual void InitCelebrations() {

    }

    /// <summary>
    /// Called only when paychartObject is set.
    /// </summary>
    public virtual void InitPaychartSounds() {
      paychartObject.SetButtonNavigationSounds(m_pSampleButtonPressed, m_pSampleButtonReleased, m_pSampleButtonMouseOver);
    }


    //// UPDATE AND RENDER RELATED FUNCTIONS
    public override void UpdateGame() {
      base.UpdateGame();
      this.UpdateSlot();
      // Dashboard flags in order: spin buttons enabled only while input is on and the reels are
      // shown; reels shown; a constant false; skill stop not used yet; cash out allowed; reels
      // spinning; then the line count. The slot is updated first, so the snapshot shows this
      // frame's values.
      SlotEventDispatcher.Broadcast(new SlotEventDashInfo(this.m_iPaylinesBetCount,
                                                          this.m_iBetPerLine,
                                                          this.GetTotalBetAmount(),
                                                          this.m_iCredits,
                                                          m_WinAccumulator.GetCurrentValue(),
                                                          this.m_iNumberOfFreeSpins,
                                                          (!this.bInputDisabled && this.m_eRenderState == RenderStates.SHOWING_REELS),
                                                          (this.m_eRenderState == RenderStates.SHOWING_REELS),
                                                          false,
                                                          this.m_strEncouragementText,
                                                          !m_bDoingSkillStop,
                                                          (!bInputDisabled && OkToFireCashOut() && (m_eRenderState == RenderStates.SHOWING_REELS)),
                                                          m_eGameState == GameStates.SPINNING_REELS,
                                                          m_iNumberOfPaylines));
    }

    public override void Draw() {
      base.Draw();
      // Layers are drawn back to front, so later ones (paylines, dashboard text, big win) cover
      // the symbols; only the current render state draws anything.
      if (this.m_eRenderState == RenderStates.SHOWING_REELS) {
        this.RenderReelPlateLayer();
        this.RenderGameLogoAndInfoBanners();
        this.RenderPreSymbolLayer();
        this.RenderSymbolsLayer();
        this.RenderSavedSymbolsLayer();
        this.RenderSymbolOverlayLayer();
        this.RenderPaylineLayer();
        this.RenderPaylineOverlayLayer();
        this.RenderCreditAndBetInformation();
        this.RenderDashboardInformationText();
        this.RenderSkittles();
        this.RenderGameOverlay();
        this.RenderBigWinLayer();
      } else if (this.m_eRenderState == RenderStates.SHOWING_PAYCHARTS) {
        // Draws paychartObject without a null check.
        this.RenderPaycharts();
      } else if (this.m_eRenderState == RenderStates.SHOWING_BONUS) {
        this.RenderBonusRound();
      }
    }

    public override void HandleInput() {
      bool isInput = false;
      // A click during the quick pass before payout skips to counting up the win and resets line
      // cycling.
      bool bOkayToHandleInput = (m_eGameState == GameStates.SHOWING_PAYLINES_BEFORE_PAYOUTS);
      if (bOkayToHandleInput && Input.GetMouseButtonDown(0)) {
        this.AdvanceGameToShowingPayouts();
        this.ResetPaylineCyclingVariables();
        isInput = true;
      }
      // The base input runs after the skip so it sees the same frame's click.
      base.HandleInput();
      PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();

      // Runs each frame whatever the state; it returns at once when cheating is off.
      this.HandleCheatInput();
      // The bonus round takes all input while it shows.
      if (m_eRenderState == RenderStates.SHOWING_BONUS) {
        this.HandleBonusInput();
        isInput = true;
      } else if (!bHaveHandledInputEvent && m_eRenderState == RenderStates.SHOWING_PAYCHARTS) {
        // On the pay charts, mouse and key input are both read.
        if (paychartObject != null) {
          paychartObject.HandleInput();
        }
        PhantomRect nextPaychartRect = SlotUtilityFunctions.GetNextPaychartRect(m_eSlotType);
        PhantomRect prevPaychartRect = SlotUtilityFunctions.GetPreviousPaychartRect(m_eSlotType);
        PhantomRect closePaychartsRect = SlotUtilityFunctions.GetClosePaychartRect(m_eSlotType);
        // The press sound plays only where the release would act: next is ignored on the last
        // page, previous on the first. With 3 pages and index 2, a click on next stays silent.
        if (Input.GetMouseButtonDown(0)) {
          bool playSound = false;
          if (PhantomUtil.IsPointInRect(mouseCoord, nextPaychartRect) && m_iCurrentPaychartIndex < m_iNumberOfPaycharts - 1) {
            playSound = true;
          } else if (PhantomUtil.IsPointInRect(mouseCoord, prevPaychartRect) && m_iCurrentPaychartIndex > 0) {
            playSound = true;
          } else if (PhantomUtil.IsPointInRect(mouseCoord, closePaychartsRect)) {
            playSound = true;
          }
          if (playSound) {
            m_pSampleSlotButtonPressed.Play();
          }
        }
        // The action fires on release, in the same spot order as the press check.
        if (Input.GetMouseButtonUp(0)) {
          if (PhantomUtil.IsPointInRect(mouseCoord, nextPaychartRect) && m_iCurrentPaychartIndex < m_iNumberOfPaycharts - 1) {
            this.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
            m_pSampleSlotButtonReleased.Play();
          } else if (PhantomUtil.IsPointInRect(mouseCoord, prevPaychartRect) && m_iCurrentPaychartIndex > 0) {
            this.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
            m_pSampleSlotButtonReleased.Play();
          } else if (PhantomUtil.IsPointInRect(mouseCoord, closePaychartsRect)) {
            this.FireAction(SlotActions.CLOSE_PAYCHARTS);
            m_pSampleSlotButtonReleased.Play();
            // Marks the click handled so no later handler this frame reacts to it.
            this.bHaveHandledInputEvent = true;
          }
        }
        // '.' or '>' shows the next page, ',' or '<' the previous, '?' or '/' closes the charts.
        if ((Input.GetKeyUp(KeyCode.Period) || Input.GetKeyUp(KeyCode.Greater)) && m_iCurrentPaychartIndex < m_iNumberOfPaycharts - 1) {
          this.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
          m_pSampleSlotButtonReleased.Play();
        } else if ((Input.GetKeyUp(KeyCode.Comma) || Input.GetKeyUp(KeyCode.Less)) && m_iCurrentPaychartIndex > 0) {
          this.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
          m_pSampleSlotButtonReleased.Play();
        } else if (Input.GetKeyUp(KeyCode.Question) || Input.GetKeyUp(KeyCode.Slash)) {
          this.FireAction(SlotActions.CLOSE_PAYCHARTS);
          m_pSampleSlotButtonReleased.Play();
          this.bHaveHandledInputEvent = true;
        }
      } else if (!bHaveHandledInputEvent && m_bDoingFreeSpins) {
        // During free spins a click starts the next free spin, unless the debug window is paused
        // between free spins.
        if (Input.GetMouseButtonUp(0)) {
          if (!CheatWindow.IsPausedBetweenFreeSpins()) {
            FireAction(SlotActions.PLAY_REPEAT_BET);
            this.bHaveHandledInputEvent = true;
          }
        }
      } else if (!bHaveHandledInputEvent && (m_eRenderState == RenderStates.SHOWING_REELS)) {
        // Handle rendering reel event input
      }
    }

    /// <summary>
    /// Only HAND_PAY during insta spins is refused; every other event passes.
    /// </summary>
    public VetoVote GetVetoResult(SlotEvent e) {
      if (e.eventType == SlotEventTypes.HAND_PAY && bInstaSpinsEnabled) {
        return VetoVote.DENY;
      }

      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoChangeBetEvent(SlotEvent e) {
      return VetoVote.ALLOW;
    }
    
    public virtual void HandleSlotEvent(SlotEvent e) {
      // Reached only after GetVetoVote allowed the event; each change turns into the matching
      // FireAction so the usual gates apply.
      if (e.eventType == SlotEventTypes.CHANGE_PAYLINES_BET) {
        SlotEventChangePaylinesBet changePaylineBetEvent = (SlotEventChangePaylinesBet)e;
        if (changePaylineBetEvent.bIncreasedBet) {
          this.FireAction(SlotActions.BET_ONE_PAYLINE);
        } else {
          this.FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
        }
      }
      else if (e.eventType == SlotEventTypes.CHANGE_DENOM) {
        // The cash out goes first so it carries the old denomination; it also sets the credits to
        // 0 before the new denomination takes effect.
        this.DoCashOutForDenomChange();
        this.SetCurrentDenom((SlotMachineDenominations)((SlotEventChangeDenom)e).denom);
      }
      else if (e.eventType == SlotEventTypes.CHANGE_COINS_BET) {
        SlotEventChangeCoinsBet changeCoinsBetEvent = (SlotEventChangeCoinsBet)e;
        if (changeCoinsBetEvent.bIncreasedBet) {
          this.FireAction(SlotActions.BET_ONE_CREDIT);
        } else {
          this.FireAction(SlotActions.BET_ONE_LESS_CREDIT);
        }
      }
    }


    public virtual void InitReelSymbols() {
      
    }

    public virtual void InitCoords() {
     
    }


    /// <summary>
    /// The big-win celebration, drawn over the reels; the games that have one draw it.
    /// </summary>
    public virtual void RenderBigWinLayer() {
    }

    public virtual void UpdateTestDebugMode() {
      
    }

    /// <summary>
    /// The debug window (CheatWindow, set up by InitPreAssetVariables) and its child windows are
    /// drawn in the GUI pass while cheating is enabled.
    /// </summary>
    public virtual void OnGUI() {
      if (PhantomGame.CONFIG_IsCheatingEnabled) {
        CheatWindow.Draw();
      }
    }

    public virtual void UpdateSlot() {
      // The state machine runs before reels and animations update, so a change made this frame
      // reaches them in the same frame.
      this.UpdateGameState();
      this.UpdateGameObjects();
      UpdateTestDebugMode();
      // Advances every PhantomSample, including fades started this frame.
      PhantomSample.UpdateAllSounds();
      if (pSlotCelebrationManager != null) {
        pSlotCelebrationManager.Update();
      }
    }

    public virtual void UpdateGameState() {
      switch (m_eGameState) {
        // Waits in INSERTING_MONEY until an INSERT_MONEY event with a delta moves the game to
        // placing bets. States not listed, such as the quick pass before payout or the bonus
        // itself, are driven by the layer updates below.
        case GameStates.INSERTING_MONEY:
          break;

        case GameStates.PLACING_BETS:
          UpdatePlacingBetsState();
          break;

        case GameStates.SHOWING_PAYOUTS:
          UpdatePayingOutState();
          break;

        case GameStates.SPINNING_REELS:
          UpdateSpinningReelsState();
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
      // The pay charts keep the reel layers updating so reels and animations run on behind them,
      // but the logo and overlay layers pause.
      switch (m_eRenderState) {
        case RenderStates.SHOWING_REELS:
          this.UpdateReelPlateLayer();
          this.UpdatePreSymbolLayer();
          this.UpdateSymbolsLayer();
          this.UpdateSavedSymbolsLayer();
          this.UpdateSymbolOverlayLayer();
          this.UpdatePaylineLayer();
          this.UpdatePaylineOverlayLayer();
          this.UpdateGameLogoAndInfoBanners();
          this.UpdateGameOverlayLayer();
          break;

        case RenderStates.SHOWING_PAYCHARTS:
          this.UpdateReelPlateLayer();
          this.UpdatePreSymbolLayer();
          this.UpdateSymbolsLayer();
          this.UpdateSavedSymbolsLayer();
          this.UpdateSymbolOverlayLayer();
          this.UpdatePaylineLayer();
          this.UpdatePaylineOverlayLayer();
          this.UpdatePaycharts();
          break;

        case RenderStates.SHOWING_BONUS:
          this.UpdateBonus();
          break;

        default:
          break;
      }
    }

    public virtual void UpdateGameObjects() {
      int i = 0;
      for (i = 0; i < m_iNumberOfReels; i++) {
        if (slotReels[i] != null) {
          slotReels[i].Update();
        }
        // Saved reels are updated too, so their fades run; their slots can still be null before
        // InitReels.
        if (m_SavedReels[i] != null) {
          m_SavedReels[i].Update();
        }
      }
      // Because Slot Reel 0 starts first and Slot Reel 1 and up do not START til Reel 0 is done,
      // none of the other slot reels need to wind down.  No point wasting effort of checking if Reel 0 has finished
      // early before displaying it (hence the first one being true).
      slotReels[0].SetOKToStopSpinning(true);
      // A reel may stop only when no reel before it is spinning; a skill stop lifts that rule.
      // With five reels and reels 0 and 1 still spinning, reels 2 to 4 wait; once both stop, reel
      // 2 may stop next.
      i = m_iNumberOfReels - 1;
      for (; i >= 1; i--) {
        bool previousReelsAreSpinning = false;
        // The search stops at the first spinning reel found.
        for (int iPreviousReel = i - 1; (previousReelsAreSpinning == false) && iPreviousReel >= 0; iPreviousReel--) {
          if ((slotReels[iPreviousReel].IsSpinning() == true) && !m_bDoingSkillStop) {
            previousReelsAreSpinning = true;
          }
        }
        slotReels[i].SetOKToStopSpinning(!previousReelsAreSpinning);
      }

      // Unique symbol animation updates
      for (i = 0; i < animatingSymbolCount; i++) {
        // Null entries are skipped.
        if (animatingSymbols[i] != null) {
          animatingSymbols[i].Update();
        }
      }
    }

    public virtual void UpdatePlacingBetsState() {
    }

    public virtual void UpdatePayingOutState() {
      // The win meter is read before and after its update so the step taken this frame is known.
      long preAdjustWinNum = m_WinAccumulator.GetCurrentValue();
      m_WinAccumulator.Update();

      // In free spins the running total simply follows the meter; credits are not touched.
      if (m_bDoingFreeSpins) {
        m_i64FreeSpinWinAmount = m_WinAccumulator.GetCurrentValue();
      } else {
        // Only the step is added to the credits: a meter going from 40 to 55 this frame adds 15.
        long lIncreaseThisFrame = (m_WinAccumulator.GetCurrentValue() - preAdjustWinNum);
        m_iCredits = m_iCredits + lIncreaseThisFrame;
      }

      // Once the meter stands still, the finished payout is reported and the payout flow may
      // continue.
      if ((m_WinAccumulator.IsAdjusting() == false)) {
        SlotEventDispatcher.Broadcast(new SlotEventFinishedPayout(-1,
                                                                  m_WinAccumulator.GetCurrentValue(),
                                                                  this.GetTotalBetAmount(),
                                                                  (int)m_eCurrentDenomination,
                                                                  bDreamWorld,
                                                                  m_bDoingFreeSpins,
                                                                  PaidForSpin()));
        // While lines have not all been shown once, the timer is kept at now, so the wait below
        // counts from the end of the first full cycle.
        if (m_bShownAllWinningPaylines == false) {
          m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }
        if (m_bNeedToCheckPayoutStatus) {
          // With bonus tasks queued, the win is shown for 2000 ms before the next task starts;
          // with nothing queued the flow continues at once. m_bNeedToCheckPayoutStatus stops this
          // once ReadyForNewSpin has gone out.
          if (m_BonusQueue.Size() == 0 || PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000) {
            this.CheckPayoutStatus();
          }
        }
      }
    }

    /// <summary>
    /// Checks every reel.
    /// </summary>
    public virtual bool AreAnyReelsSpinning() {
      bool anyAreSpinning = false;
      for (int i = 0; i < m_iNumberOfReels; i++) {
        if (slotReels[i].IsSpinning()) {
          anyAreSpinning = true;
        }
      }
      return anyAreSpinning;
    }

    public virtual void UpdateSpinningReelsState() {
      int i;
      bool bAllReelsStopped = true;
      for (i = 0; i < m_iNumberOfReels; i++) {
        if (slotReels[i].IsSpinning()) {
          bAllReelsStopped = false;
        }
      }
      // When the last reel stops: the spin end is broadcast (HandleSpinEnded records the stops),
      // the spin music fades, old lines are cleared, and CheckPayoutStatus queues and runs this
      // spin's tasks.
      if (bAllReelsStopped == true) {
        SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
        this.StopStoryboardMusic();
        this.m_eGameState = GameStates.SHOWING_PAYOUTS;
        this.ClearWinningLines();

        // This is the first CheckPayoutStatus of the spin, so it fills the bonus queue and adds
        // the payout task.
        CheckPayoutStatus();
      }
    }

    public virtual void UpdateTransitionOutOfFreeSpinMode() {
      float transitionTime = GetTransitionOutOfFreeSpinsDuration();
      // In insta spins the wait is cut to 5 ms.
      if (bInstaSpinsEnabled) {
        transitionTime = 5.0f;
      }
      // The default wait of 3000 ms outlasts the 2500 ms fades TransitionOutOfFreeSpins starts.
      if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > transitionTime) {
        // Turned off before anything else so the steps that follow act on the base game.
        m_bDoingFreeSpins = false;

        AdjustFreeSpinStats();
        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

        this.ClearWinningLines();
        
        // Call subordinate for re-configuring reel probabilities.
        this.InitReelProbs();
        
        // Reset the reels to the values we had before showing the free spin reels.
        RestoreSavedReels();

        // Reset the saved winning so that when the accumulating starts again it will start 
        // at 0.
        m_WinAccumulator.Reset();

        // Fades the free-spin music out over the default 1500 ms.
        StopFreeSpinMusic();

        // Cleared so CheckPayoutStatus can run the payout that was waiting since the triggering
        // spin; CheckPayoutQueue then adds saved lines, such as the free spins total, to the
        // winning lines.
        m_bPaidOutThisSpin = false;
        CheckPayoutStatus();
      }
    }

    /// <summary>
    /// Both plate sprites are updated so their queued fades advance.
    /// </summary>
    public virtual void UpdateReelPlateLayer() {
      this.spriteReelPlate.Update();
      if (spriteFreeSpinReelPlate != null) {
        this.spriteFreeSpinReelPlate.Update();
      }
    }

    public virtual void UpdatePreSymbolLayer() {

    }

    public virtual void UpdateSymbolsLayer() {

    }

    public virtual void UpdateSavedSymbolsLayer() {

    }

    public virtual void UpdateSymbolOverlayLayer() {

    }

    public virtual void UpdatePaylineLayer() {
      if (m_eGameState == GameStates.SHOWING_PAYLINES_BEFORE_PAYOUTS) {
        float curTime = PhantomUtil.PhantomGetTimeMS();
        // On the last line, wait out the hold, then wrap the index to 0, mark all lines shown and
        // start the count-up.
        if (m_iCurrentWinningLineIndex + 1 >= currentWinningLines.Size()) {
          if (curTime - m_fPaylineChangedTimer > m_fFinalQuickCycleHoldRate) {
            if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size()) {
              m_iCurrentWinningLineIndex = 0;
              m_bShownAllWinningPaylines = true;
              this.AdvanceGameToShowingPayouts();
              this.ResetPaylineCyclingVariables();
            }
          }
        }
        else if (curTime - m_fPaylineChangedTimer > m_fQuickPaylineCycleRate) {
          // Moves to the next line and shows it, restarting the timer.
          ++m_iCurrentWinningLineIndex;
          if (!m_bShownAllWinningPaylines) {
            SlotEventDispatcher.Broadcast(new SlotEventShowSinglePayline(this.currentWinningLines, this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex, this.m_iCurrentWinningLineIndex + 1));
            m_fPaylineChangedTimer = curTime;
          }
          else {
            // Reached when the lines have already all been shown; the quick pass ends and the
            // count-up starts.
            this.AdvanceGameToShowingPayouts();
            this.ResetPaylineCyclingVariables();
          }
        }
      } else if ((m_eGameState == GameStates.SHOWING_PAYOUTS) || (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)) {
        // With no lines there is nothing to cycle, so they count as shown.
        if (this.currentWinningLines.Size() < 1) {
          m_bShownAllWinningPaylines = true;
          return;
        }

        bool doOtherSymbolsNeedToFinishUpAnimation = false; // Don't change the current line index if the current animating symbols have not all ended.
        // Looks for a cell whose non-looping animation is still playing; while one is, the current
        // line stays up.
        for (var reels = 0; reels < m_iNumberOfReels; ++reels) {
          for (var rows = 0; rows < 6; ++rows) {
            if (slotReels[reels].slotSymbolAnimStates[rows] == SymbolAnimStates.ANIMATING
                && (animatingSymbols[GetSymbolImageIndex(reels, rows)].Loops() == false)
                && (animatingSymbols[GetSymbolImageIndex(reels, rows)].IsAnimating() == true)) {
              doOtherSymbolsNeedToFinishUpAnimation = true;
              break;
            }
          }
        }
        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        // Otherwise the next line comes up once m_fPaylineCycleRate ms have passed (1500 after
        // InitPreAssetVariables).
        if ((doOtherSymbolsNeedToFinishUpAnimation == false) && (fCurrentTime - m_fPaylineChangedTimer > m_fPaylineCycleRate)) {
          this.AdvanceWinningLines();
          m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
          // Listeners are told which line is shown now.
          SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, m_iCurrentWinningLineIndex, false));
        }
      }
    }

    public virtual void UpdatePaylineOverlayLayer() {

    }

    public virtual void UpdateGameOverlayLayer() {

    }

    public override void UpdateOverSlotBar() {
      base.UpdateOverSlotBar();
    }

    public virtual void UpdateGameLogoAndInfoBanners() {

    }

    public virtual void UpdatePaycharts() {
      if (paychartObject != null) {
        paychartObject.Update();
      }
    }

    public virtual void RenderReelPlateLayer() {
      // The static scales are applied every frame, so a change shows at once.
      this.spriteReelPlate.SetXScale(FiveReelSlotGame.reelPlateXScale);
      this.spriteReelPlate.SetYScale(FiveReelSlotGame.reelPlateYScale);
      this.spriteReelPlate.Draw();

      // Both plates are drawn; their fade levels decide which one shows.
      if (spriteFreeSpinReelPlate != null) {
        this.spriteFreeSpinReelPlate.SetXScale(FiveReelSlotGame.reelPlateXScale);
        this.spriteFreeSpinReelPlate.SetYScale(FiveReelSlotGame.reelPlateYScale);
        this.spriteFreeSpinReelPlate.Draw();
      }
    }

    public virtual void RenderGameLogoAndInfoBanners() {

    }

    public virtual void RenderPreSymbolLayer() {

    }

    /// <summary>
    /// Draws the live reels in two passes: the first layer, then symbols a subclass marks for the
    /// second layer, which appear above the first. Cells on an invisible reel, or cells marked
    /// invisible, are skipped.
    /// </summary>
    public virtual void RenderSymbolsLayer() {
      // Every visible cell is drawn once per pass; a cell belongs to the first pass unless the
      // layer hooks move it to the second.
      int reel = 0;
      int yPos = 0;
      float xPos = 0f;
      float yPosAdj = 0f;
      RenderTransform symRT = new RenderTransform();


      // Reels left to right, slots 0 to 5 top to bottom, including the hidden slots above and
      // below.
      for (reel = 0; reel < m_iNumberOfReels; reel++) {
        for (yPos = 0; yPos < 6; yPos++) {
          if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || 
                slotReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.INVISIBLE) {
            continue;
          }

          // Alpha follows the reel's fade. With a 1000 ms fade, 250 ms in, a fade-in gives 0.25
          // and a fade-out 0.75.
          if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
            symRT.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
          }
          else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
            symRT.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
          }
          else {
            symRT.color.a = 1.0f;
          }

          // The clamp is needed because the time keeps running past the end of the fade, which
          // would push alpha above 1 or below 0.
          if (symRT.color.a > 1.0f) {
            symRT.color.a = 1.0f;
          }
          else if (symRT.color.a < 0.0f) {
            symRT.color.a = 0.0f;
          }

          // Position comes from the layout; the reel's scroll offset moves the symbol while it
          // spins.
          PhantomPoint symCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, yPos, m_eSlotType);
          xPos = symCenter.x;
          yPosAdj = symCenter.y + slotReels[reel].fCurrentYOffset;
          // Animations run only on the visible rows 1 to the row count; an animating symbol on the
          // second layer is left to the second pass.
          if (slotReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.ANIMATING &&
            yPos >= 1 &&
            yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
            if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[yPos])) {
              RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[yPos], reel, yPos);
            }
          }
          else if (!RenderSymbolOnSecondLayer(slotReels[reel].slotSymbolTypes[yPos])) {
            // Static symbols are clipped to the reel window, so the hidden slots above and below
            // never show while sliding in or out.
            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
            // The symbol value is used as the index into animatingSymbols.
            animatingSymbols[slotReels[reel].slotSymbolTypes[yPos]].DrawMid(xPos, yPosAdj, false, symRT);
            DrawUtils.UnSetClipRect();
          }

        }
      }

      // Second Layer symbols
      for (reel = 0; reel < m_iNumberOfReels; reel++) {
        // Second pass: same fade and position, drawn after the first pass so these symbols cover
        // it.
        for (yPos = 0; yPos < 6; yPos++) {
          if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE || 
                slotReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.INVISIBLE) {
            continue;
          }

          if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
            symRT.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
          }
          else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
            symRT.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
          }
          else {
            symRT.color.a = 1.0f;
          }

          if (symRT.color.a > 1.0f) {
            symRT.color.a = 1.0f;
          }
          else if (symRT.color.a < 0.0f) {
            symRT.color.a = 0.0f;
          }

          PhantomPoint symCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, yPos, m_eSlotType);
          xPos = symCenter.x;
          yPosAdj = symCenter.y + slotReels[reel].fCurrentYOffset;

          // Animations that belong on the second layer are drawn here.
          if (slotReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.ANIMATING &&
            yPos >= 1 &&
            yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
            if (SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[yPos])) {
              RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[yPos], reel, yPos);
            }
          } else if (RenderSymbolOnSecondLayer(slotReels[reel].slotSymbolTypes[yPos])) {
            // Decides whether the symbol is clipped to the reel window.
            bool bDoClip = false;
            bool bSpinning = slotReels[reel].IsSpinning();
            bool bBouncing = (slotReels[reel].iState == ReelStates.BOUNCING);
            bool bWindingUp = (slotReels[reel].iState == ReelStates.WINDING_UP);
            bool bWaitingForStartSpin = (slotReels[reel].iState == ReelStates.WAITING_TO_START_SPIN);

            // Clipped while the reel spins, and always in the hidden slots.
            if (bSpinning || (!bSpinning && ((yPos < 1) || (yPos > SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))) {
              bDoClip = true;
            }
            // These three states override that in the visible rows, so a symbol there may hang
            // over the window edge.
            if (bBouncing || bWaitingForStartSpin || bWindingUp) {
              if (yPos >= 1 && yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
                bDoClip = false;
              }
            }
            if (bDoClip) {
              DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
            }
            // Slots beyond the row count plus one are not drawn.
            if ((yPos >= 0) && (yPos <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1))) {
              animatingSymbols[slotReels[reel].slotSymbolTypes[yPos]].DrawMid(xPos, yPosAdj, false, symRT);
            }
            if (bDoClip) {
              DrawUtils.UnSetClipRect();
            }
          }
        }
      }
    }

    // It's all or nothing, the animation should be on either the first layer or the second layer
    // and shouldn't vary by symbol
    public virtual bool SymbolAnimatesOnSecondLayer(int symbolType) {
      return false;
    }

    /// <summary>
    /// Default false keeps every static symbol in the first pass.
    /// </summary>
    public virtual bool RenderSymbolOnSecondLayer(int symbolType) {
      return false;
    }


    /// <summary>
    /// Same two passes as RenderSymbolsLayer over the saved reels. Draw runs it after the live
    /// symbols, so during a cross-fade the saved reels show on top as they fade.
    /// </summary>
    public virtual void RenderSavedSymbolsLayer() {
      int reel = 0;
      int yPos = 0;
      float xPos = 0f;
      float yPosAdj = 0f;
      RenderTransform symRT = new RenderTransform();

      // First pass over the saved reels.
      for (reel = 0; reel < m_iNumberOfReels; reel++) {
        for (yPos = 0; yPos < 6; yPos++) {
          // Hidden saved reels, which is most of the time, are skipped here.
          if (m_SavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE ||
                m_SavedReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.INVISIBLE) {
            continue;
          }

          if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
            symRT.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
          } else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
            symRT.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength);
          } else {
            symRT.color.a = 1.0f;
          }

          if (symRT.color.a > 1.0f) {
            symRT.color.a = 1.0f;
          } else if (symRT.color.a < 0.0f) {
            symRT.color.a = 0.0f;
          }

          PhantomPoint symCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, yPos, m_eSlotType);
          xPos = symCenter.x;
          yPosAdj = symCenter.y + m_SavedReels[reel].fCurrentYOffset;
          // Animating cells go through RenderSymbolAnimation like the live reels.
          if (m_SavedReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.ANIMATING &&
            yPos >= 1 &&
            yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
            if (!SymbolAnimatesOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[yPos])) {
              RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[yPos], reel, yPos);
            }
          }
          else if (!RenderSymbolOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[yPos])) {
            DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
            animatingSymbols[m_SavedReels[reel].slotSymbolTypes[yPos]].DrawMid(xPos, yPosAdj, false, symRT);
            DrawUtils.UnSetClipRect();
          }

        }
      }

      // Second Layer symbols
      for (reel = 0; reel < m_iNumberOfReels; reel++) {
        for (yPos = 0; yPos < 6; yPos++) {
          if (m_SavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE ||
                m_SavedReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.INVISIBLE) {
            continue;
          }

          if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
            symRT.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
          } else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
            symRT.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength);
          } else {
            symRT.color.a = 1.0f;
          }

          if (symRT.color.a > 1.0f) {
            symRT.color.a = 1.0f;
          } else if (symRT.color.a < 0.0f) {
            symRT.color.a = 0.0f;
          }

          PhantomPoint symCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, yPos, m_eSlotType);
          xPos = symCenter.x;
          yPosAdj = symCenter.y + m_SavedReels[reel].fCurrentYOffset;

          if (m_SavedReels[reel].slotSymbolAnimStates[yPos] == SymbolAnimStates.ANIMATING &&
            yPos >= 1 &&
            yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
            if (SymbolAnimatesOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[yPos])) {
              RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[yPos], reel, yPos);
            }
          }
          else if (RenderSymbolOnSecondLayer(m_SavedReels[reel].slotSymbolTypes[yPos])) {
            bool bDoClip = false;
            bool bSpinning = m_SavedReels[reel].IsSpinning();
            bool bBouncing = (m_SavedReels[reel].iState == ReelStates.BOUNCING);
            bool bWindingUp = (m_SavedReels[reel].iState == ReelStates.WINDING_UP);
            bool bWaitingForStartSpin = (m_SavedReels[reel].iState == ReelStates.WAITING_TO_START_SPIN);

            if (bSpinning || (!bSpinning && ((yPos < 1) || (yPos > SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))) {
              bDoClip = true;
            }
            if (bBouncing || bWaitingForStartSpin || bWindingUp) {
              if (yPos >= 1 && yPos <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType)) {
                bDoClip = false;
              }
            }
            if (bDoClip) {
              DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
            }
            if ((yPos >= 0) && (yPos <= (SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1))) {
              animatingSymbols[m_SavedReels[reel].slotSymbolTypes[yPos]].DrawMid(xPos, yPosAdj, false, symRT);
            }
            if (bDoClip) {
              DrawUtils.UnSetClipRect();
            }
          }
        }
      }
    }

    public virtual void RenderSymbolOverlayLayer() {

    }

    public virtual void RenderPaylineLayer() {
      // In insta spins no paylines are drawn at all.
      if (bInstaSpinsEnabled) {
        return;
      }
      bool bDoRender = false;
      // While bets are placed with solid paylines on, the lines in play are sent to the listeners
      // every frame and drawn.
      if (m_bShowingSolidPaylines && (m_eGameState == GameStates.PLACING_BETS) && m_iPaylinesBetCount > 0) {
        // The index is -1 after ClearWinningLines, so no single winning line is picked then.
        if (m_iCurrentWinningLineIndex > -1) {
          SlotEventDispatcher.Broadcast(new SlotEventShowSinglePayline(this.currentWinningLines, this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex, (int)m_iPaylinesBetCount));
        } else {
          SlotEventDispatcher.Broadcast(new SlotEventShowSinglePayline(this.currentWinningLines, -1, (int)m_iPaylinesBetCount));
        }
        bDoRender = true;
      }
      else if (m_eGameState == GameStates.SHOWING_PAYLINES_BEFORE_PAYOUTS) {
        // In the quick pass, during payout and while a feature is announced, the renderer draws
        // the lines it was told to show.
        bDoRender = true;
      }
      else if (m_eGameState == GameStates.SHOWING_PAYOUTS) {
        bDoRender = true;
      }
      else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED ||
                m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED) {
        bDoRender = true;
      }
      if (bDoRender) {
        this.paylineRenderer.Draw();
      }
    }

    public virtual void RenderPaylineOverlayLayer() {

    }

    public virtual void RenderCreditAndBetInformation() {

    }

    public virtual void RenderDashboardInformationText() {

    }

    public virtual void RenderSkittles() {

    }

    public virtual void RenderGameOverlay() {

    }

    public override void DrawOverSlotBar() {
      base.DrawOverSlotBar();
      // Celebrations are hidden while the pay charts show.
      if ((pSlotCelebrationManager != null) && (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)) {
        pSlotCelebrationManager.Draw();
      }
    }

    public virtual void RenderPaycharts() {
      paychartObject.Draw();
    }

    /// <summary>
    /// Draws one animating cell with the reel's current fade and scroll offset; no clip rect is
    /// set, so an animation may hang over the reel window.
    /// </summary>
    public virtual void RenderSymbolAnimation(int symbolType, int reel, int row) {
      RenderTransform symRT = new RenderTransform();

      if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN) {
        symRT.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
      } else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT) {
        symRT.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
      } else {
        symRT.color.a = 1.0f;
      }

      if (symRT.color.a > 1.0f) {
        symRT.color.a = 1.0f;
      } else if (symRT.color.a < 0.0f) {
        symRT.color.a = 0.0f;
      }

      PhantomPoint symCenter = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
      float xPos = symCenter.x;
      float yPosAdj = symCenter.y + slotReels[reel].fCurrentYOffset;
      // Picks the art by symbol type, like the static draws.
      animatingSymbols[symbolType].DrawMid(xPos, yPosAdj, true, symRT);
    }

    /// <summary>
    /// The reel stop sound plays first, then the game's own landing sound. In insta spins it is
    /// called for each reel with row 0.
    /// </summary>
    public virtual void HandleReelLandedEvent(int reel, int row) {
      PlaySlotSoundEffect(SoundTypes.REEL_STOP);
      PlaySymbolLandingSound(reel, row);
    }

    public virtual void PlaySymbolLandingSound(int reel, int row) {

    }

    public virtual void HandleCheatInput() {
      if (!CONFIG_IsCheatingEnabled) {
        return;
      }
      // Cheat input needs the left Alt key, unless CONFIG_handleCheatInputWithoutAltKey lets it
      // work without.
      bool isHoldingAlt = Input.GetKey(KeyCode.LeftAlt) || CONFIG_handleCheatInputWithoutAltKey;
      PhantomPoint mouseCoord = PhantomUtil.GetCurrentMouseCoord();
      // Letting go of Alt or of the mouse ends a drag.
      if (!isHoldingAlt || Input.GetMouseButtonUp(0)) {
        bIsCheatingReels = false;
      }
      if (Input.GetMouseButtonDown(0) && isHoldingAlt) {
        // An Alt-click while a win is counting up finishes the count-up instead of starting a
        // drag.
        if (NeedToAwardRemainingCredits()) {
          AwardRemainingCredits();
          bHaveHandledInputEvent = true;
        } else if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()) {
          // The drag starts on clean reels: no lines, no animations.
          ClearWinningLines();
          SetAllSymbolsState(SymbolStates.IDLE);
          this.fCheatLastYPos = mouseCoord.y;
          this.iCheatReel = -1;
          int reel = 0;
          // The reel is chosen by the mouse x against row 1's symbol box on each reel.
          for (reel = 0; reel < m_iNumberOfReels; reel++) {
            PhantomRect symRect = SlotUtilityFunctions.GetSymbolBoundingRect(reel, 1, m_eSlotType);
            if ((mouseCoord.x >= symRect.x) && (mouseCoord.x <= (symRect.x + symRect.w))) {
              this.iCheatReel = reel;
              break;
            }
          }
          // Only a click over a reel starts a drag; solid paylines go off and the next spin is
          // marked to land on the cheat stops.
          if (this.iCheatReel >= 0) {
            this.bIsCheatingReels = true;
            this.m_bShowingSolidPaylines = false;
            this.fCheatLastYPos = mouseCoord.y;
            this.bShouldNextSpinBeCheat = true;
            // Records the current stop of every reel, so reels not dragged land where they are.
            for (reel = 0; reel < m_iNumberOfReels; reel++) {
              this.iCheatSymbols[reel] = this.slotReels[reel].GetReelPosition() % this.slotReels[reel].GetNumberOfStops();
            }
          }
          bHaveHandledInputEvent = true;
        }
      }
      // While the button is held, vertical mouse movement turns the chosen reel.
      if (this.bIsCheatingReels && Input.GetMouseButton(0)) {
        float posDiff = mouseCoord.y - this.fCheatLastYPos;
        // Movement under 0.025 is ignored.
        if ((posDiff >= 0.025f) || (posDiff <= -0.025f)) {
          if (this.iCheatReel != -1) {
            // One stop per 0.025 of movement, cut toward zero: 0.06 gives 2 stops.
            int scrollAmount = (int)(posDiff / 0.025f);
            // Upward movement in mouse y lowers the stop. On a 20-stop reel at stop 0, a move of
            // 0.06 gives -2, wrapped below to 18.
            int newStop = this.slotReels[this.iCheatReel].GetReelPosition() - scrollAmount;
            // The two loops wrap the stop into 0 to stops minus one.
            while (newStop >= this.slotReels[this.iCheatReel].GetNumberOfStops()) {
              newStop -= this.slotReels[this.iCheatReel].GetNumberOfStops();
            }
            while (newStop < 0) {
              newStop += this.slotReels[this.iCheatReel].GetNumberOfStops();
            }
            this.slotReels[this.iCheatReel].SetReelPosition(newStop);
            // The new stop is stored so the next spin lands on it.
            this.iCheatSymbols[this.iCheatReel] = newStop % this.slotReels[this.iCheatReel].GetNumberOfStops();
            this.fCheatLastYPos = mouseCoord.y;
            bHaveHandledInputEvent = true;
          }
        }
      }
    }

    /// <summary>
    /// Lists each stop of the reel for which the symbol would land on the given row.
    /// </summary>
    public PhantomArrayList<int> GetPossibleReelStopsForDesiredLandingSymbolInPosition(int reel, int iDesiredSymbol, int iRow, bool bSpinningBackwards) {
      PhantomArrayList<int> possibleReelStopsArray = new PhantomArrayList<int>();

      for (int i = 0; i < slotReels[reel].GetNumberOfStops(); i++) {
        if (SymbolLandsGivenReelStopInPosition(reel, i, iDesiredSymbol, iRow, bSpinningBackwards)) {
          possibleReelStopsArray.Add(i);
        }
      }
      return possibleReelStopsArray;
    }

    /// <summary>
    /// Maps a stop and a row to the strip index shown there, and checks it holds the symbol.
    /// </summary>
    public bool SymbolLandsGivenReelStopInPosition(int reel, int reelStop, int iDesiredSymbol, int iRow, bool bSpinningBackwards) {
      bool bLands = false;

      int iStripRow; // position in actual full slot reel strip
      // Backwards: with 20 stops, 3 rows, stop 5 and row 1, the index is 5 + 20 - 3 - 1 + 1 = 22,
      // so 2 after the modulo. Adding the stop count keeps the sum non-negative for C#'s %.
      if (bSpinningBackwards) {
        iStripRow = (reelStop + slotReels[reel].GetNumberOfStops() - SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) - 1) + iRow;
      } else {
        // Forwards: stop 18, row 3 on a 20-stop strip gives 21, so 1 after the modulo.
        iStripRow = iRow + reelStop;
      }
      iStripRow = iStripRow % slotReels[reel].GetNumberOfStops();
      if (slotReels[reel].iReelStrip[iStripRow] == iDesiredSymbol) {
        bLands = true;
      }
      return bLands;
    }

    /// <summary>
    /// Lists each stop for which the symbol lands on any visible row.
    /// </summary>
    public PhantomArrayList<int> GetPossibleReelStopsForDesiredLandingSymbol(int reel, int iDesiredSymbol, bool bSpinningBackwards) {
      PhantomArrayList<int> possibleReelStopsArray = new PhantomArrayList<int>();

      for (int i = 0; i < slotReels[reel].GetNumberOfStops(); i++) {
        if (SymbolLandsGivenReelStop(reel, i, iDesiredSymbol, bSpinningBackwards)) {
          possibleReelStopsArray.Add(i);
        }
      }
      return possibleReelStopsArray;
    }

    /// <summary>
    /// Checks each visible row 1 to the row count; any match counts.
    /// </summary>
    public bool SymbolLandsGivenReelStop(int reel, int reelStop, int iDesiredSymbol, bool bSpinningBackwards) {
      bool bLands = false;

      for (int i = 1; i <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); i++) {
        int iStripRow; // position in actual full slot reel strip
        // Backwards reads the strip from stop - 1 down: 3 rows on a 20-stop strip at stop 0 give
        // 19, 18 and 17. Forwards reads stop + 1 upward.
        if (bSpinningBackwards) {
          iStripRow = (slotReels[reel].GetNumberOfStops() + reelStop - i);
        } else {
          iStripRow = i + reelStop;
        }
        iStripRow = iStripRow % slotReels[reel].GetNumberOfStops();
        if (slotReels[reel].iReelStrip[iStripRow] == iDesiredSymbol) {
          bLands = true;
        }
      }

      return bLands;
    }

    //GameRules
    public virtual void DoPaylinePayouts() {
      for (int i = 0; i < m_iPaylinesBetCount; i++) {
        SetPaylinePayout(GetPaylineSymbols(i), i);
      }
    }

    /// <summary>
    /// The symbols that payline crosses, one per reel from the first reel on.
    /// </summary>
    public virtual PhantomArrayList<int> GetPaylineSymbols(int payline) {
      // One symbol per reel, from the row the layout's payline shape gives that reel.
      PhantomArrayList<int> paylineSymbols = new PhantomArrayList<int>();
      PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType);
      for (int reel = 0; reel < m_iNumberOfReels; reel++) {
        paylineSymbols.Add(GetSymbolImageIndex(reel, shape.GetRowForReel(reel)));
      }
      return paylineSymbols;
    }

    /// <summary>
    /// The pay of count symbols of a kind, from the pay table the game's math fills (per credit
    /// bet on a line).
    /// </summary>
    public virtual int GetSymbolPayout(int symbol, int count) {
      // Count 0 or less, a symbol of -1 (the default for wild and scatter) or outside the table,
      // and counts above the table width all pay 0.
      if (count <= 0 || symbol < 0 || symbol >= symbolPays.GetLength(0) || count > symbolPays.GetLength(1)) {
        return 0;
      }
      // Count 5 reads column 4.
      return symbolPays[symbol, count - 1];
    }

    /// <summary>
    /// The credits won by count scatter symbols anywhere on the reels, at the current bet.
    /// </summary>
    protected virtual long GetScatterSymbolPayout(int symbol, int count) {
      // Scatter pays scale with the lines-only bet. A pay of 5 with 20 lines at 2 per line and one
      // line per bet gives 5 × 40 = 200.
      return GetSymbolPayout(symbol, count) * GetTotalBetAmount(false);
    }

    /// <summary>
    /// With the default wild of -1, no symbol used as an index is wild.
    /// </summary>
    public virtual bool SymbolIsWild(int symbolType) {
      return symbolType == GetWildSymbol();
    }

    // Mixed ("any") pays: whether candidateSymbol counts in the group led by controlSymbol, and what
    // count symbols of that group pay. A game without such pays has no group and no pay.
    public virtual bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol) {
      // Defaults: no symbol groups with another, and a group pays nothing.
      return false;
    }

    public virtual int GetAnySymbolPay(int symbolType, int count) {
      return 0;
    }

    /// <summary>
    /// Only lines that win credits are kept.
    /// </summary>
    public virtual void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline) {
      WinningLineInfo newWinningLine = GetWinningLine(paylineSymbols, payline);

      if (newWinningLine.creditsWon > 0) {
        this.AddWinningLine(newWinningLine);
      }
    }

    /// <summary>
    /// Reads a line from the first reel on: leading wilds count for the first other symbol, and
    /// the run ends at the first symbol that is neither it nor wild. When the leading wilds alone
    /// pay more than the run, they pay as wilds. The pay is per credit bet on the line.
    /// </summary>
    public virtual WinningLineInfo GetPaylinePay(PhantomArrayList<int> paylineSymbols, int payline) {
      // Counts the wilds at the start of the line.
      int wildCount = 0;
      while (wildCount < paylineSymbols.Size() && SymbolIsWild(paylineSymbols[wildCount])) {
        wildCount++;
      }
      // The first non-wild symbol leads the run; a line of only wilds is paid as wilds.
      int payingSymbol = (wildCount < paylineSymbols.Size()) ? paylineSymbols[wildCount] : GetWildSymbol();
      int count = wildCount;
      // The run goes on while each symbol is the leading symbol or wild. For W W A A B, with W
      // wild, it covers 4 symbols of A.
      while (count < paylineSymbols.Size() && (paylineSymbols[count] == payingSymbol || SymbolIsWild(paylineSymbols[count]))) {
        count++;
      }
      // Say A pays 20 for 4 and two W pay 10: 20 is larger, so A stays.
      int pay = GetSymbolPayout(payingSymbol, count);
      int wildPay = GetSymbolPayout(GetWildSymbol(), wildCount);
      // The wilds win only when they pay strictly more; on a tie the leading symbol pays.
      if (wildPay > pay) {
        payingSymbol = GetWildSymbol();
        count = wildCount;
        pay = wildPay;
      }

      // A line that pays nothing comes back as a blank WinningLineInfo.
      WinningLineInfo winningLine = new WinningLineInfo();
      if (pay > 0) {
        winningLine = new WinningLineInfo(WinningLineTypes.NORMAL_PAYLINE, payline, count, pay, payingSymbol, string.Empty);
        PaylineShape shape = SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType);
        // The paid cells are the first count reels along the payline's shape.
        for (int reel = 0; reel < count; reel++) {
          winningLine.AddSymbolOfInterest(reel, shape.GetRowForReel(reel));
        }
      }
      return winningLine;
    }

    public WinningLineInfo GetWinningLine(int payline) {
      return GetWinningLine(GetPaylineSymbols(payline), payline);
    }

    /// <summary>
    /// Evaluates the line, scales its pay to the bet and reports it. Each call broadcasts a line
    /// pay event, including calls from GetWinningPaylines.
    /// </summary>
    public WinningLineInfo GetWinningLine(PhantomArrayList<int> paylineSymbols, int payline) {
      WinningLineInfo winningLine = GetPaylinePay(paylineSymbols, payline);
      bool bIsFiveOfAKind = false;

      // Only a paying line is scaled and labelled.
      if (winningLine.creditsWon > 0) {
        winningLine.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
        winningLine.paylineIndex = payline;
        // The line's pay is per credit. Here it is scaled by the bet per line and the power
        // multiplier. For example, a pay of 10 at bet 3 and multiplier 2 gives 60.
        winningLine.creditsWon *= (this.m_iBetPerLine * this.m_iPowerMultiplier);
        winningLine.text = this.GetLinePayText(payline + 1, winningLine.creditsWon);
        // The paybox takes the payline's colour from the layout.
        winningLine.payboxColor = SlotUtilityFunctions.GetPaylineColor(payline, m_eSlotType, m_iNumberOfPaylines);

        // Looks up the rank of the winning symbol; -1 unless the game set one.
        int rank = iSymbolRank[winningLine.GetWinningSymbol()];
        if (bIsFiveOfAKind) {
          rank = GetAnyPaySymbolRank(winningLine.GetWinningSymbol());
        }

        SlotEventDispatcher.Broadcast(new SlotEventLinePay(rank, winningLine.winningSymbolCount, m_bDoingFreeSpins));
      }

      return winningLine;
    }

    // scatters are now one 'line info' instead of individual 'scatter wins're
    public WinningLineInfo GetWinningScatterPay() {
      // All scatters form a single line holding every scatter cell, with no payline index.
      WinningLineInfo scatterLine = new WinningLineInfo();
      int scatterSymbol = GetScatterSymbol();
      // Either the run of reels holding a scatter from reel 0, or every scatter in the visible
      // rows.
      int scatterCount = m_bScatterPaysMustBeAdjacent ? CountAdjacentScatters(m_bWildsCountAsScatters) : GetTotalNumberOfSymbolsOnReels(scatterSymbol);
      // Scatter pays scale with the line-only total bet (GetScatterSymbolPayout) times the power
      // multiplier. For example, a pay of 2 on a 125 bet at multiplier 1 gives 250.
      long creditsWon = GetScatterSymbolPayout(scatterSymbol, scatterCount) * this.m_iPowerMultiplier;

      // Built only when the scatters pay.
      if (creditsWon > 0) {
        scatterLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
        // -1 marks a line that follows no payline.
        scatterLine.paylineIndex = -1;
        scatterLine.winningSymbolCount = scatterCount;
        scatterLine.AddWinningSymbol(scatterSymbol);
        // When scatters must be adjacent only the reels of the run are searched; otherwise all
        // reels. Only cells holding the scatter symbol itself are marked, not wilds counted as
        // scatters.
        for (int reel = 0; reel < (m_bScatterPaysMustBeAdjacent ? scatterCount : m_iNumberOfReels); reel++) {
          for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++) {
            if (GetSymbolImageIndex(reel, row) == scatterSymbol) {
              scatterLine.AddSymbolOfInterest(reel, row);
            }
          }
        }
        scatterLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
        scatterLine.creditsWon = creditsWon;
        scatterLine.text = this.GetScatterPaidText(scatterLine.creditsWon);
      }

      return scatterLine;
    }

    /// <summary>
    /// How long (ms) a win counts up: a tenth of a second for each bet per line it is worth,
    /// from half a second to twenty seconds.
    /// </summary>
    public virtual float GetCountupDuration(long betAmount, long totalWinAmount) {
      // Counts the win in bets per line. At 5 per line, a win of 300 is 60 bets, so 6000 ms; a win
      // of 10 is 2 bets, so 200 ms, raised to the 500 ms floor. With no bet per line the result is
      // 500 ms.
      long betsWon = (m_iBetPerLine > 0) ? totalWinAmount / m_iBetPerLine : 0;
      return Mathf.Clamp(betsWon * 100f, 500f, 20000f);
    }

    /// <summary>
    /// True once no reel spins and the win, if any, has finished counting up.
    /// </summary>
    public virtual bool IsCountupAndSpinCompleted() {
      // Either bets are being placed, or the payout state has finished counting.
      return (m_eGameState == GameStates.PLACING_BETS) || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting());
    }

    /// <summary>
    /// Default wait before leaving free spins, in ms.
    /// </summary>
    public virtual float GetTransitionOutOfFreeSpinsDuration() {
      return 3000f;
    }

    public virtual bool DoesGamePlayWinningWildSounds() {
      return false;
    }

    /// <summary>
    /// Builds a fresh list of paying lines without touching currentWinningLines.
    /// </summary>
    public virtual PhantomArrayList<WinningLineInfo> GetWinningPaylines() {
      PhantomArrayList<WinningLineInfo> winningLines = new PhantomArrayList<WinningLineInfo>();
      winningLines.Clear();

      for (int i = 0; i < m_iPaylinesBetCount; ++i) {
        WinningLineInfo lineInfo = this.GetWinningLine(i);
        if (lineInfo.creditsWon > 0) {
          winningLines.Add(lineInfo);
        }
      }

      return winningLines;
    }


    /// <summary>
    /// At the end of free spins, their whole win becomes the line's pay and text, and the line
    /// joins the relevant payline list; games that show the total otherwise override it.
    /// </summary>
    protected virtual void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line) {
      // The whole free spins total replaces the line's pay.
      line.creditsWon = m_i64FreeSpinWinAmount;
      line.text = this.GetFreeSpinsPaidText(line.creditsWon);

      this.GetRelevantPaylineList().PushBack(line);
    }

    /// <summary>
    /// The four paid texts format credits through PhantomSlotUtil with the current denomination,
    /// the cash or credits choice and the bet per line.
    /// </summary>
    public virtual string GetFreeSpinsPaidText(long credits) {
      return "Free Spins Paid: " + PhantomSlotUtil.GetCreditsString(credits, this.m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, this.m_iBetPerLine);
    }

    public virtual string GetBonusPaidText(long credits) {
      return "Bonus Paid: " + PhantomSlotUtil.GetCreditsString(credits, this.m_eCurrentDenomination, m_bShowAsCash, false, FiveReelSlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
    }

    public virtual string GetScatterPaidText(long credits) {
      return "Scatter Paid: " + PhantomSlotUtil.GetCreditsString(credits, this.m_eCurrentDenomination, m_bShowAsCash, false, CONFIG_usingCredits, this.m_iBetPerLine);
    }

    public virtual string GetLinePayText(int paylineIndex, long creditsWon) {
      return "Line " + paylineIndex + " Paid:" + PhantomSlotUtil.GetCreditsString(creditsWon, this.m_eCurrentDenomination, m_bShowAsCash, false, FiveReelSlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
    }

    /// <summary>
    /// Wilds never substitute for the scatter or the bonus symbol.
    /// </summary>
    public virtual bool WildsCountForSymbol(int symbol) {
      bool countsWilds = true;

      if (symbol == GetScatterSymbol() || symbol == GetBonusSymbol()) {
        countsWilds = false;
      }
      return countsWilds;
    }

    /// <summary>
    /// Multiplier hooks default to 1.
    /// </summary>
    public virtual int GetMultiplierForPayout(PhantomArrayList<int> paylineSymbols, int winningSymbolCount) {
      return GetMultiplierForPayout();
    }

    public virtual int GetMultiplierForPayout() {
      return 1;
    }

    public virtual int GetWildMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount) {
      return 1;
    }

    /// <summary>
    /// Wilds multiply a line of only wilds only when the game allows it.
    /// </summary>
    public int GetWildOnlyMultiplier(PhantomArrayList<int> paylineSymbols, int winningSymbolCount) {
      if (CanWildsMultiplyWilds()) {
        return GetWildMultiplier(paylineSymbols, winningSymbolCount);
      } else {
        return 1;
      }
    }

    public virtual bool CanWildsMultiplyWilds() {
      return false;
    }

    public virtual int GetMultiplierForPayline(int payline) {
      return 1;
    }

    /// <summary>
    /// Every rule in this class reads symbols through here, so an override changes what all of them
    /// see.
    /// </summary>
    public virtual int GetSymbolImageIndex(int reel, int row) {
      return slotReels[reel].GetReelSymbol(row);
    }

    /// <summary>
    /// Symbol hooks return -1 when the game has no such symbol; GetSymbolPayout pays 0 for -1.
    /// </summary>
    public virtual int GetWildSymbol() {
      return -1;
    }

    public virtual int GetScatterSymbol() {
      return -1;
    }

    public virtual int GetFreeSpinSymbol() {
      return -1;
    }

    public virtual int GetBonusSymbol() {
      return -1;
    }

    public virtual int GetOnReelsSpecialSymbol() {
      return -1;
    }

    public virtual int GetJackpotPaySymbol() {
      return -1;
    }

    public virtual int GetPostPayingOutBonusSymbol() {
      return -1;
    }

    public virtual int GetFirstSymbol() {
      return -1;
    }

    /// <summary>
    /// The bankroll is the credit count.
    /// </summary>
    public override long GetBankroll() {
      return m_iCredits;
    }

    public virtual int GetLastSymbol() {
      return -1;
    }

    public virtual int GetSymbolCount() {
      return -1;
    }

    public virtual WinningLineInfo GetTriggeredFeatureLineInfo(int triggeringSymbol) {
      return null;
    }
    
    /// <summary>
    /// Appends to the list; the display and total follow it.
    /// </summary>
    public void AddWinningLine(WinningLineInfo line) {
      this.currentWinningLines.Add(line);
    }

    /// <summary>
    /// The index -1 means no line is shown; listeners are told to clear theirs.
    /// </summary>
    public virtual void ClearWinningLines() {
      m_iCurrentWinningLineIndex = -1;
      this.currentWinningLines.Clear();
      SlotEventDispatcher.Broadcast(new SlotEventClearWinningLines());
    }

    /// <summary>
    /// Moves to the next line and restarts its animations.
    /// </summary>
    public virtual void AdvanceWinningLines() {
      int origLineIndex = m_iCurrentWinningLineIndex;
      // Past the last line the index wraps to 0 and every line counts as shown. With 3 lines,
      // index 2 goes to 0.
      if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size()) {
        m_iCurrentWinningLineIndex = 0;
        m_bShownAllWinningPaylines = true;
      }
      // With only one line the index does not change, and m_bChangedPaylines stays as it was.
      if (m_iCurrentWinningLineIndex != origLineIndex) {
        m_bChangedPaylines = true;
      }
      // Stops every animation first so only the new line's symbols move.
      SetAllSymbolsState(SymbolStates.IDLE);
      SetAllWinningSymbolsToAnimate();
      RestartSymbolAnimations();
    }

    public virtual void FireAction(SlotActions action) {
      // The states are read once, before any branch changes them.
      bool isInPostSpin = m_eGameState == GameStates.SHOWING_PAYOUTS;
      bool isInPreSpin = m_eGameState == GameStates.PLACING_BETS;
      bool isInFiveOfAKind = (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND);
      bool bIsAccumulating = m_WinAccumulator.IsAdjusting();
      switch (action) {
        // Max bet: during free spins it starts the next free spin; otherwise it bets the maximum
        // and spins, stops the reels early, or finishes the count-up.
        case SlotActions.MAX_BET:
          long maxBetAmount = GetMaxTotalBetAmount(true);
          // In free spins it acts as a repeat bet.
          if (m_bDoingFreeSpins) {
            if (OkToFireRepeatBet()) {
              // ReadyForNewSpin is sent here when a spin starts before line cycling finished,
              // because the countup path that normally sends it was skipped (while m_bNeedToCheckPayoutStatus
              // says it has not been sent yet).
              if (isInPostSpin && !bIsAccumulating && !m_bShownAllWinningPaylines && m_bNeedToCheckPayoutStatus) {
                SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits, (int)m_eCurrentDenomination));
              }
              this.DoPlayRepeatBet();
            } else if (isInPostSpin) {
              // If no free spin can start yet, finishing the count-up is the next best action.
              AwardRemainingCredits();
            }
          } else if (this.OkToFireMaxBet()) {
            // Starting before the line cycle ends skips the normal path that sends
            // ReadyForNewSpin, so it is sent here while it is still owed.
            if (isInPostSpin && !bIsAccumulating && !m_bShownAllWinningPaylines && m_bNeedToCheckPayoutStatus) {
              SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits, (int)m_eCurrentDenomination));
            }
            DoMaxBet();
          } else if (OkayToDoSkillStop()) {
            // While the reels spin, the button stops them early.
            DoSkillStop();
          } else if (isInPostSpin) {
            // After a spin it finishes the count-up at once.
            AwardRemainingCredits();
            // With the meter idle and ReadyForNewSpin already sent, a bankroll below the current
            // bet raises the insufficient funds warning.
            if (!bIsAccumulating && !m_bNeedToCheckPayoutStatus) {
              if (m_iCredits < GetTotalBetAmount()) {
                SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
              }
            }
          } else if ((m_iCredits < maxBetAmount) && isInPreSpin) {
            // Placing bets with less than the maximum bet also warns.
            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
          }
          break;

        case SlotActions.PLAY_REPEAT_BET:
          // Repeat bet follows the same pattern as max bet.
          if (OkToFireRepeatBet()) {
            if (isInPostSpin && !bIsAccumulating && !m_bShownAllWinningPaylines && m_bNeedToCheckPayoutStatus) {
              SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits, (int)m_eCurrentDenomination));
            }
            DoPlayRepeatBet();
          } else if (OkayToDoSkillStop()) {
            // While the reels spin, it stops them early.
            DoSkillStop();
          } else if (isInPostSpin) {
            // After a spin it finishes the count-up.
            AwardRemainingCredits();
            if (!bIsAccumulating && !m_bNeedToCheckPayoutStatus) {
              if (m_iCredits < GetTotalBetAmount()) {
                // No funds warning during free spins, which cost nothing.
                if (!m_bDoingFreeSpins) {
                  SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                }
              }
            }
          } else if ((m_iCredits < GetTotalBetAmount()) && isInPreSpin) {
            // Placing bets with less than the current bet warns.
            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
          }
          break;

        case SlotActions.BET_ONE_CREDIT:
          // Bet changes are refused during free spins; after a spin, pressing them finishes the
          // count-up instead.
          if (this.OkToFireBetOneCredit()) {
            DoBetOneCredit();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        case SlotActions.BET_ONE_PAYLINE:
          // Line changes are refused during free spins.
          if (this.OkToFireBetOnePayline()) {
            // Leaving a finished payout: lines, animations and meter are cleared first, and the
            // state goes back to placing bets.
            if (isInPostSpin && !bIsAccumulating) {
              this.m_eGameState = GameStates.PLACING_BETS;
              this.ClearWinningLines();
              SetAllSymbolsState(SymbolStates.IDLE);
              m_WinAccumulator.Reset();
            }
            // Then the line count moves up.
            DoBetOnePayline();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        case SlotActions.BET_ONE_LESS_CREDIT:
          if (this.OkToFireBetOneLessCredit()) {
            DoBetOneLessCredit();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        // Same handling as adding a line.
        case SlotActions.BET_ONE_LESS_PAYLINE:
          if (this.OkToFireBetOneLessPayline()) {
            if (isInPostSpin && !bIsAccumulating) {
              this.m_eGameState = GameStates.PLACING_BETS;
              this.ClearWinningLines();
              SetAllSymbolsState(SymbolStates.IDLE);
              m_WinAccumulator.Reset();
            }
            DoBetOneLessPayline();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        // Changes are allowed while the charts are open, while bets are placed, or after a
        // finished count-up.
        case SlotActions.SHOW_PREVIOUS_PAYCHART:
          if (this.OkToShowOrChangePaychart()) {
            DoShowPreviousPaychart();
          }
          break;

        case SlotActions.SHOW_PAYCHART:
          // Opens the charts or shows the next page; otherwise it finishes the count-up, after a
          // five of a kind too.
          if (this.OkToShowOrChangePaychart()) {
            DoShowNextPaychart();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          else if (isInFiveOfAKind) {
            AwardRemainingCredits();
          }
          break;

        case SlotActions.SHOW_NEXT_PAYCHART:
          if (this.OkToShowOrChangePaychart()) {
            DoShowNextPaychart();
          }
          break;

        case SlotActions.CLOSE_PAYCHARTS:
          if (this.OkToShowOrChangePaychart()) {
            DoClosePaycharts();
          }
          break;

        case SlotActions.SHOW_INSERT_MONEY:
          if (this.OkToShowInsertMoneyDiaglogue()) {
            this.DoShowInsertMoney();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        case SlotActions.FINISH_PAYOUTS:
          // Finishes the count-up, or moves the payout flow on if it is already done.
          AwardRemainingCredits();
          break;

        case SlotActions.CASH_OUT:
          // Cash out is refused during free spins; after a spin it finishes the count-up instead.
          if (this.OkToFireCashOut()) {
            this.DoCashOut();
          } else if (isInPostSpin) {
            AwardRemainingCredits();
          }
          break;

        default:
          break;
      }
    }

    /// <summary>
    /// Leaves a finished payout for placing bets, clearing the lines and the meter; GetVetoVote
    /// calls it before a bet change goes through.
    /// </summary>
    public virtual void MaybeResetAccumulator() {
      if (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()) {
        m_eGameState = GameStates.PLACING_BETS;
        ClearWinningLines();
        SetAllSymbolsState(SymbolStates.IDLE);
        m_WinAccumulator.Reset();
      }
    }

    public virtual bool OkToShowInsertMoneyDiaglogue() {
      // The insert money dialog is refused while free spins run or any bonus task is queued or in
      // progress.
      if (m_bDoingFreeSpins || m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0) {
        return false;
      } else {
        return ((m_eGameState == GameStates.PLACING_BETS ||
                (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting())));
      }
    }

    /// <summary>
    /// Decides whether a spin may start now.
    /// </summary>
    public virtual bool OkToFireRepeatBet() {
      if (m_bDoingFreeSpins) {
        // During free spins the active task must be a free spin task.
        if (m_CurrentBonusStack.Size() > 0) {
          if (m_CurrentBonusStack.Last().eTaskType != BonusRoundTasks.FREE_SPINS) {
            return false;
          }
        }
        
        // A free spin may start with at least one left, while bets are being placed.
        bool retVal = (this.FreeSpinsRemain() && (m_eGameState == GameStates.PLACING_BETS));
        return retVal;
      } else if (m_bTournamentMode) {
        // Tournament spins cost nothing, so the credits are not checked.
        return ((m_iBetPerLine > 0) && (m_iPaylinesBetCount > 0) && ((m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()))));
      } else {
        // No paid spin starts while bonus tasks are pending.
        if (m_CurrentBonusStack.Size() > 0) {
          return false;
        }
        if (m_BonusQueue.Size() > 0) {
          return false;
        }
        // The bankroll must cover the total bet: 20 lines at 3 per line need at least 60 credits.
        return ((m_iBetPerLine > 0) && (m_iPaylinesBetCount > 0) && (m_iCredits >= GetTotalBetAmount()) && ((m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()))));
      }
    }

    /// <summary>
    /// Max bet is refused during free spins and while bonus tasks are pending.
    /// </summary>
    public virtual bool OkToFireMaxBet() {
      bool returnValue = false;
      if (m_bDoingFreeSpins) {
        return false;
      } else if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0) {
        return false;
      }
      if (!m_bTournamentMode) {
        // The bankroll must cover all lines at the top bet, feature bet included.
        long maxBetAmount = this.GetMaxTotalBetAmount(true);
        if (m_iCredits >= maxBetAmount) {
          if ((m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()))) {
            returnValue = true;
          }
        }
      } else {
        // Tournaments skip the credit check.
        returnValue = (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
      }
      return returnValue;
    }

    /// <summary>
    /// The four bet change gates are the same: refused during free spins, allowed while bets are
    /// placed or after a finished count-up.
    /// </summary>
    public virtual bool OkToFireBetOneCredit() {
      if (m_bDoingFreeSpins) {
        return false;
      }
      return (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    public virtual bool OkToFireBetOnePayline() {
      if (m_bDoingFreeSpins) {
        return false;
      }
      return (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    public virtual bool OkToFireBetOneLessCredit() {
      if (m_bDoingFreeSpins) {
        return false;
      }
      return (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    public virtual bool OkToFireBetOneLessPayline() {
      if (m_bDoingFreeSpins) {
        return false;
      }
      return (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    public virtual bool OkToShowOrChangePaychart() {
      // Allowed while the charts are open, so paging always works there.
      return (m_eRenderState == RenderStates.SHOWING_PAYCHARTS || m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    /// <summary>
    /// Same gate as the bet changes.
    /// </summary>
    public virtual bool OkToFireCashOut() {
      if (m_bDoingFreeSpins) {
        return false;
      }
      return (m_eGameState == GameStates.PLACING_BETS || (m_eGameState == GameStates.SHOWING_PAYOUTS && !m_WinAccumulator.IsAdjusting()));
    }

    /// <summary>
    /// Only while the reels spin, once per spin, and only when skill stops are enabled.
    /// </summary>
    public virtual bool OkayToDoSkillStop() {
      bool returnValue = true;

      if (m_eGameState != GameStates.SPINNING_REELS ||
          (m_bDoingSkillStop == true) ||
          !CONFIG_enableSkillStops) {
        returnValue = false;
      }
      return returnValue;
    }

    public virtual void DoSkillStop() {
      if (OkayToDoSkillStop()) {
        this.m_bDoingSkillStop = true;
        for (int i = 0; i < m_iNumberOfReels; i++) {
          // Each reel aims two... its final stop moved on by the layout's adjust count, wrapped by
          // its stop count: final 18 with adjust 2 on 20 stops gives 0.
          this.slotReels[i].iNextReelStop = 
            (this.slotReels[i].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(m_eSlotType)) % this.slotReels[i].iMaxReelStop;
          // Every reel may stop now, and its spin time ends at once.
          this.slotReels[i].bOKToStopSpinning = true;
          this.slotReels[i].fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();
        }
      }
    }

    /// <summary>
    /// Starts a spin at the current bet.
    /// </summary>
    public virtual void DoPlayRepeatBet() {
      // The state is set first so anything reading it during the set-up already sees a spin.
      this.m_eGameState = GameStates.SPINNING_REELS;
      if (m_bDoingFreeSpins) {
        // A free spin uses up one free spin and costs nothing.
        --m_iNumberOfFreeSpins;
        ++m_iStatsFreeSpinCount;
      } else {
        // Tournament spins always play every line at the top bet.
        if (m_bTournamentMode) {
          this.m_iPaylinesBetCount = m_iNumberOfPaylines;
          this.m_iBetPerLine = m_iMaxBetPerLine;
        }

        // The bet-placing hook runs before the debit, so any bet it changes is what gets charged.
        UpdatePlacingBetsState();
        // We've already spent out our money, if we're not doing a tournament.
        if (!m_bTournamentMode) {
          // The full total bet, feature bet included, is taken at once.
          this.m_iCredits -= GetTotalBetAmount();
        }
      }
      // Old lines, animations and spin flags are cleared before the reels start.
      this.PreSpinCleanUp();
      this.SetAllReelsToSpin();
    }

    public virtual void DoMaxBet() {
      this.m_eGameState = GameStates.SPINNING_REELS;
      // Every line at the top bet, then the full total is taken unless in a tournament.
      this.m_iPaylinesBetCount = m_iNumberOfPaylines;
      this.m_iBetPerLine = m_iMaxBetPerLine;
      if (!m_bTournamentMode) {
        this.m_iCredits -= GetTotalBetAmount();
      }
      this.PreSpinCleanUp();
      this.SetAllReelsToSpin();
    }

    public virtual void DoBetOneCredit() {
      if (m_eGameState != GameStates.PLACING_BETS) {
        m_eGameState = GameStates.PLACING_BETS;
      }
      // Steps to the next bet per line, wrapping to the lowest after the highest.
      m_iBetPerLine = this.GetNextBetPerLineAmount();
      SetAllSymbolsState(SymbolStates.IDLE);
    }

    public virtual void DoBetOnePayline() {
      if (m_eGameState != GameStates.PLACING_BETS) {
        m_eGameState = GameStates.PLACING_BETS;
      }
      // Wraps past the last line back to 1: with 25 lines, 25 goes to 1.
      if (++m_iPaylinesBetCount > m_iNumberOfPaylines) {
        m_iPaylinesBetCount = 1;
      }
      // Solid paylines show the new line count while bets are placed.
      m_bIncreasedPaylineBetCount = true;
      m_bShowingSolidPaylines = true;
      SetAllSymbolsState(SymbolStates.IDLE);
    }

    public virtual void DoBetOneLessCredit() {
      if (m_eGameState != GameStates.PLACING_BETS) {
        this.m_eGameState = GameStates.PLACING_BETS;
      }
      this.m_iBetPerLine = GetPreviousBetPerLineAmount();
      SetAllSymbolsState(SymbolStates.IDLE);
    }

    public virtual void DoBetOneLessPayline() {
      if (m_eGameState != GameStates.PLACING_BETS) {
        this.m_eGameState = GameStates.PLACING_BETS;
      }
      // Wraps below 1 to the full line count: 1 goes to 25 with 25 lines.
      if (--this.m_iPaylinesBetCount < 1) {
        this.m_iPaylinesBetCount = m_iNumberOfPaylines;
      }
      this.m_bIncreasedPaylineBetCount = true;
      this.m_bShowingSolidPaylines = true;
      SetAllSymbolsState(SymbolStates.IDLE);
    }

    /// <summary>
    /// Moves back one page, stopping at the first.
    /// </summary>
    public virtual void DoShowPreviousPaychart() {
      this.m_iCurrentPaychartIndex--;
      if (this.m_iCurrentPaychartIndex < 0) {
        this.m_iCurrentPaychartIndex = 0;
      }
    }

    public virtual void DoShowNextPaychart() {
      // The first call opens the charts on page 0; later calls move forward, stopping at the last.
      // With 3 pages, index 2 stays 2.
      if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS) {
        SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
        m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
        m_iCurrentPaychartIndex = 0;
      } else if (++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts) {
        m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
      }
    }

    /// <summary>
    /// Leaves the pay charts for the reels and tells the listeners.
    /// </summary>
    public virtual void DoClosePaycharts() {
      m_eRenderState = RenderStates.SHOWING_REELS;
      SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
    }

    /// <summary>
    /// Handles the close event sent from elsewhere; unlike DoClosePaycharts it does not broadcast,
    /// so handling the event never sends it again.
    /// </summary>
    public virtual void HandleClosePaycharts(SlotEvent e) {
      m_eRenderState = RenderStates.SHOWING_REELS;
    }

    /// <summary>
    /// Saves the game's data and offers the whole bankroll for cash out; the credits are not
    /// changed here.
    /// </summary>
    public virtual void DoCashOut() {
      SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
      // Special data is saved before the cash out event goes out.
      SlotEventDispatcher.Broadcast(new SlotEventSaveSpecialData(GetSpecialData()));
      SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, true));
    }

    /// <summary>
    /// Both of these cash outs also empty the game: credits 0, no lines, meter reset. They differ
    /// from DoCashOut in the last event argument.
    /// </summary>
    public virtual void DoCashOutForPaybackOddsChange() {
      SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
      SlotEventDispatcher.Broadcast(new SlotEventSaveSpecialData(GetSpecialData()));
      SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, false));
      ClearWinningLines();
      SetAllSymbolsState(SymbolStates.IDLE);
      m_iCredits = 0;
      m_WinAccumulator.Reset();
      m_bShowingSolidPaylines = false;
    }

    public virtual void DoCashOutForDenomChange() {
      SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, 0));
      SlotEventDispatcher.Broadcast(new SlotEventSaveSpecialData(GetSpecialData()));
      SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, false));
      ClearWinningLines();
      SetAllSymbolsState(SymbolStates.IDLE);
      m_iCredits = 0;
      m_WinAccumulator.Reset();
      m_bShowingSolidPaylines = false;
    }

    // Return only the bet-per-line values that fall on betlevels within the range
    // of 1 to 5 regardless of the current denom level.
    public int GetBetPerLineRestrictedIndex() {
      int index = 0;

      // Position of the current bet in the list, -1 if absent.
      index = m_iBetPerLineAmounts.IndexOf(this.m_iBetPerLine);

      // Credits off: five values per denomination level, so index 7 maps to 2. Credits on: an
      // index beyond 4 maps to 0.
      if (CONFIG_usingCredits == false) {
        index = index % 5;    // Assume there are 5 values for each denom level
      } else if (index == -1 || index > 4) {
        index = 0;
      }

      return index;
    }

    /// <summary>
    /// Replaces the whole list and also overwrites the shared default bet in
    /// CONFIG_defaultBetPerLine, which affects every later instance. The classic games always move
    /// the bet to the new default.
    /// </summary>
    public override void SetBetPerLineAmounts(PhantomArrayList<long> amountsArray, long newDefaultBetPerLine, bool changeBetPerLine = false) {
      m_iBetPerLineAmounts.Clear();
      for (int i = 0; i < amountsArray.Size(); ++i) {
        m_iBetPerLineAmounts.Add(amountsArray[i]);
      }

      // The top bet is the list's last entry, so amounts must be given in rising order.
      m_iMaxBetPerLine = this.GetMaxBetPerLine();

      // The shared default changes for every later instance as well.
      CONFIG_defaultBetPerLine = newDefaultBetPerLine;
      this.m_iBetPerLine = CONFIG_defaultBetPerLine;
    }

    public override void AddBetPerLineAmount(long amount) {
      // Duplicates are ignored; a new amount is appended at the end.
      if (!m_iBetPerLineAmounts.Contains(amount)) {
        m_iBetPerLineAmounts.Add(amount);
      }
      // The top bet is the last entry again, so an amount smaller than the current top lowers it.
      this.m_iMaxBetPerLine = this.GetMaxBetPerLine();
    }

    /// <summary>
    /// 0 when the list is empty.
    /// </summary>
    public virtual long GetMaxBetPerLine() {
      long retVal = 0;
      if (m_iBetPerLineAmounts.Size() > 0) {
        retVal = m_iBetPerLineAmounts.Last();
      }
      return retVal;
    }

    /// <summary>
    /// With amounts 1, 2 and 5: 1 gives 2, 5 wraps to 1, and a bet not in the list gives 0.
    /// </summary>
    public virtual long GetNextBetPerLineAmount() {
      long retVal = 0;
      for (int i = 0; i < m_iBetPerLineAmounts.Size(); ++i) {
        if (m_iBetPerLine == m_iBetPerLineAmounts[i]) {
          if (i < m_iBetPerLineAmounts.Size() - 1) {
            retVal = m_iBetPerLineAmounts[i + 1];
          } else {
            retVal = m_iBetPerLineAmounts.First();
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// With amounts 1, 2 and 5: 2 gives 1, 1 wraps to 5, and a bet not in the list gives 0.
    /// </summary>
    public virtual long GetPreviousBetPerLineAmount() {
      long retVal = 0;
      for (int i = 0; i < m_iBetPerLineAmounts.Size(); ++i) {
        if (m_iBetPerLine == m_iBetPerLineAmounts[i]) {
          if (i > 0) {
            retVal = m_iBetPerLineAmounts[i - 1];
          } else {
            retVal = m_iBetPerLineAmounts.Last();
          }
        }
      }
      return retVal;
    }

    public virtual long GetLowestBetPerLineAmount() {
      return m_iBetPerLineAmounts.First();
    }

    /// <summary>
    /// True while a payout is still counting up.
    /// </summary>
    public virtual bool NeedToAwardRemainingCredits() {
      return ((this.m_eGameState == GameStates.SHOWING_PAYOUTS) &&
        m_WinAccumulator.IsAdjusting());
    }

    /// <summary>
    /// Ends the count-up at once, or moves the payout flow on if it is already done.
    /// </summary>
    public virtual void AwardRemainingCredits() {
      if (m_WinAccumulator.IsAdjusting()) {
        StopCreditCounterLoop();
        // The meter jumps to its target; what was left goes to the free spins total or the
        // credits. With 40 of 100 counted, 60 is added.
        long lIncrease = m_WinAccumulator.AwardRemainingCredits();
        if (m_bDoingFreeSpins) {
          m_i64FreeSpinWinAmount += lIncrease;
        } else {
          m_iCredits += lIncrease;
        }
        // Also ends line cycling, so the flow may continue.
        m_bShownAllWinningPaylines = true;
      } else {
        // With nothing counting, the next task or ReadyForNewSpin follows.
        CheckPayoutStatus();
      }
    }

    public virtual void ReSortWinningLines() {

    }

    /// <summary>
    /// A payout of lines and scatters with no bonus-only pay.
    /// </summary>
    public virtual void SetSlotToPayout() {
      SetSlotToPayout(true, true, false);
    }

    public virtual void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout) {
      // Marked paid first, so CheckPayoutStatus does not queue this spin's payout again.
      m_bPaidOutThisSpin = true;
      m_bDoingSkillStop = false;
      // Each payout adds its lines to those already moved in from saved lists.
      if (bDoPaylinePayouts) {
        DoPaylinePayouts();
      }
      if (bDoScatterPayouts) {
        SetScatterPayout();
      }

      // The total of every line now held, whatever added it.
      long totalWinAmount = GetTotalWinAmount();

      SlotEventDispatcher.Broadcast(new SlotEventPayout(totalWinAmount, GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));
      // Session stats count base spins only.
      if (!m_bDoingFreeSpins) {
        UpdateSessionStats(PaidForSpin());
      }

      // A win cycles or counts up. A free spin with no win stays in payouts with all lines shown,
      // so UpdatePayingOutState moves the flow on next frame. A base game loss goes straight back
      // to placing bets.
      if (totalWinAmount > 0) {
        HandleWinningSpin(totalWinAmount);
      } else if (m_bDoingFreeSpins) {
        m_eGameState = GameStates.SHOWING_PAYOUTS;
        m_bShownAllWinningPaylines = true;
      } else {
        HandleLosingSpin();
      }

      // The state timer starts now for the payout's waits.
      m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    /// <summary>
    /// Starts counting the win up on the win meter (GetCountupDuration long) and tells the
    /// listeners the payout starts.
    /// </summary>
    public virtual void StartCountup(long winAmount) {
      // The meter counts from its current value up by the win, over GetCountupDuration ms from
      // now.
      m_WinAccumulator.Add(winAmount, GetCountupDuration(GetTotalBetAmount(), winAmount), PhantomUtil.PhantomGetTimeMS());
      SlotEventDispatcher.Broadcast(new SlotEventStartPayouts(winAmount, this.GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, this.PaidForSpin()));
    }

    /// <summary>
    /// Counts how many reels in a row from reel 0 hold a scatter, wilds too when asked; the count
    /// stops at the first reel without one. With scatters on reels 0, 1 and 3 the result is 2.
    /// </summary>
    protected int CountAdjacentScatters(bool bIncludeWilds) {
      int numAdjacentScatters = 0;
      bool evalAdjacentScatters = true;
      // Only reels 0 to 4 are checked.
      for (int i = 0; i < 5 && evalAdjacentScatters; i++) {
        if (this.GetNumberOfSymbolsOnReel(i, this.GetScatterSymbol(), bIncludeWilds) > 0) {
          numAdjacentScatters++;
        } else {
          evalAdjacentScatters = false;
        }
      }
      return numAdjacentScatters;
    }

    /// <summary>
    /// Same count for the free spin symbol.
    /// </summary>
    protected virtual int CountAdjacentFreeSpinSymbols(bool bIncludeWilds) {
      int numAdjacentScatters = 0;
      bool evalAdjacentScatters = true;
      for (int i = 0; i < 5 && evalAdjacentScatters; i++) {
        if (this.GetNumberOfSymbolsOnReel(i, this.GetFreeSpinSymbol(), bIncludeWilds) > 0) {
          numAdjacentScatters++;
        } else {
          evalAdjacentScatters = false;
        }
      }
      return numAdjacentScatters;
    }

    /// <summary>
    /// A paying scatter line is reported and joins the winning lines.
    /// </summary>
    public virtual void SetScatterPayout() {
      WinningLineInfo scatterPayLine = GetWinningScatterPay();
      if (scatterPayLine.creditsWon > 0) {
        SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterPayLine.winningSymbolCount, m_bDoingFreeSpins, scatterPayLine.creditsWon));
        this.AddWinningLine(scatterPayLine);
      }
    }

    /// <summary>
    /// Evaluates the current reels' lines to see if any winning run reaches this reel, then clears
    /// the winning lines again.
    /// </summary>
    protected virtual bool IsReelUsedInFuturePayout(int reel) {
      bool usedInPayout = false;

      // It clears every winning line afterwards and each evaluation sends line pay events, so it
      // should be called only when the list holds nothing that must stay.
      this.DoPaylinePayouts();
      if (this.currentWinningLines.Size() > 0) {
        for (int i = 0; i < this.currentWinningLines.Size(); i++) {
          WinningLineInfo winningLine = (WinningLineInfo)this.currentWinningLines[i];
          // A run of 3 covers reels 0 to 2, so reel 2 is used and reel 3 is not.
          if (winningLine.winningSymbolCount > reel) {
            usedInPayout = true;
            break;
          }
        }
      }
      this.ClearWinningLines();

      return usedInPayout;
    }

    /// <summary>
    /// Sum of the pay of every line now held.
    /// </summary>
    public virtual long GetTotalWinAmount() {
      int i = 0;
      long totalWinAmount = 0;

      for (i = 0; i < this.currentWinningLines.Size(); i++) {
        WinningLineInfo winningLine = (WinningLineInfo)this.currentWinningLines[i];
        totalWinAmount += winningLine.creditsWon;
      }

      return totalWinAmount;
    }

    public long GetMaxBet() {
      // All lines at the top bet plus the feature bet at the top bet. With 25 lines, a top bet of
      // 10, one line per bet and a feature bet of 5: 250 + 50 = 300. Integer division: 25 lines at
      // 1 with two lines per bet give 12. m_iLinesPerBet must be at least 1.
      long maxBet = (GetMaxBetPerLine() * m_iNumberOfPaylines) / m_iLinesPerBet + GetMaxBetPerLine() * m_iFeatureBet;
      return maxBet;
    }

    /// <summary>
    /// The feature bet grows with the bet per line.
    /// </summary>
    public long GetTotalFeatureBet() {
      return m_iFeatureBet * m_iBetPerLine;
    }

    /// <summary>
    /// Without the feature bet only the lines count; that is the amount scatter pays use.
    /// </summary>
    public long GetTotalBetAmount(bool includeFeatureBet) {
      long betAmount = 0;
      if (includeFeatureBet) {
        betAmount = GetTotalBetAmount();
      } else {
        betAmount = m_iPaylinesBetCount * m_iBetPerLine / m_iLinesPerBet;
      }
      return betAmount;
    }

    public long GetTotalBetAmount() {
      // 20 lines at 3 per line with one line per bet give 60; a feature bet of 5 raises that to
      // 75.
      return GetTotalFeatureBet() + m_iPaylinesBetCount * m_iBetPerLine / m_iLinesPerBet;
    }

    public long GetMaxTotalBetAmount(bool includeFeatureBet) {
      long betAmount = 0;
      if (includeFeatureBet) {
        // With the feature bet: every line at the top bet. Without: the lines now played at the
        // top bet.
        betAmount = m_iFeatureBet * GetMaxBetPerLine() + m_iNumberOfPaylines * GetMaxBetPerLine() / m_iLinesPerBet;
      } else {
        betAmount = m_iPaylinesBetCount * m_iMaxBetPerLine / m_iLinesPerBet;
      }
      return betAmount;
    }

    public virtual void HandleWinningSpin() {
      HandleWinningSpin(GetTotalWinAmount());
    }

    protected virtual void HandleWinningSpin(long lWinAmount) {
      if (lWinAmount > 0) {
        // The game may reorder the lines before they are shown.
        this.ReSortWinningLines();
        if (DoPaylinesCycleBeforePayout()) {
          this.m_eGameState = GameStates.SHOWING_PAYLINES_BEFORE_PAYOUTS;
        } else {
          this.AdvanceGameToShowingPayouts();
        }
        this.ResetPaylineCyclingVariables();
      }
    }

    protected virtual void HandleLosingSpin() {
      // A loss goes straight back to placing bets, and the flow moves on to the next task or
      // ReadyForNewSpin.
      this.m_eGameState = GameStates.PLACING_BETS;
      m_bShownAllWinningPaylines = true;
      this.CheckPayoutStatus();
    }

    public virtual void PreSpinCleanUp() {
      // Attract mode ends, the encouragement text is set, and every spin-bound flag goes back to
      // its start.
      StopAttractMode();
      m_strEncouragementText = GetEncouragementText();
      this.ClearWinningLines();
      this.ResetSpinBasedVariables();
      SetAllSymbolsState(SymbolStates.IDLE);
    }

    public virtual void SetAllReelsToSpin() {
      // Listeners hear of the spin before any reel moves; free spins and unpaid spins are flagged
      // as free.
      SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
      // Fades the spin music in.
      StartStoryboardMusic();
      int i;
      int[] reelStops = new int[m_iNumberOfReels];
      for (i = 0; i < m_iNumberOfReels; ++i) {
        // All stops are picked first. Cheat stops never apply in insta spins.
        reelStops[i] = (bShouldNextSpinBeCheat && !bInstaSpinsEnabled) ? iCheatSymbols[i] : GetNewReelStop(i);
      }

      // Insta spins jump every unlocked reel to its stop and report each reel landed at once; a
      // locked reel keeps its position but is still reported.
      if (bInstaSpinsEnabled) {
        for (i = 0; i < m_iNumberOfReels; ++i) {
          if (!IsReelLocked(i)) {
            slotReels[i].SetReelPosition(reelStops[i]);
          }
          HandleReelLandedEvent(i, 0);
        }
      }
      else {
        for (i = 0; i < m_iNumberOfReels; ++i) {
          if (!IsReelLocked(i)) {
            // Each reel starts 150 ms after the one before: reels 0 to 4 start at 0, 150, 300, 450
            // and 600 ms.
            slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150 * i), GetNorvaTixDuration(i), reelStops[i], NorvaTixDirections.FORWARDS);
          }
        }
      }
      // The cheat stops are used for one spin only.
      bShouldNextSpinBeCheat = false;
      PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
  
    }

    /// <summary>
    /// The stop a reel lands on this spin, drawn evenly from its strip.
    /// </summary>
    protected virtual int GetNewReelStop(int reel) {
      // Random.Range with int bounds excludes the upper one, so each stop from 0 to stops minus
      // one is equally likely.
      return Random.Range(0, this.slotReels[reel].GetNumberOfStops());
    }

    /// <summary>
    /// HandlePowerData uses this while hyperspins are active.
    /// </summary>
    public virtual void SetAllReelsReadyToStop() {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        this.slotReels[i].SetOKToStopSpinning(true);
      }
    }

    /// <summary>
    /// Spins one reel at once to a random stop, or jumps it there in insta spins.
    /// </summary>
    public virtual void SetReelToSpin(int iReel) {
      if (!bInstaSpinsEnabled) {
        this.slotReels[iReel].SpinReel(PhantomUtil.PhantomGetTimeMS(), this.GetNorvaTixDuration(iReel),
                                       Random.Range(0, this.slotReels[iReel].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
      }
      else {
        slotReels[iReel].SetReelPosition(Random.Range(0, slotReels[iReel].GetNumberOfStops()));
      }
    }

    public virtual float GetNorvaTixDuration(int reel) {
      float spinTime = 0;

      // A reel slowing down spins an extra 3000 ms.
      if (slotReels[reel].bDoingReelSlowDown) {
        spinTime = 3000;
      } else {
        // 0 to 99 picks the extra spin time.
        int randomGet = Random.Range(0, 100); // No need to mess with seeding this.

        // 60 in 100 get no extra time, 30 in 100 get 0 to 250 ms (Random.Range(0, 251) excludes
        // 251), and 10 in 100 get exactly 250 ms.
        if (randomGet < 60) {
          spinTime = 0;
        } else if (randomGet < 90) {
          spinTime = Random.Range(0, 251);
        } else {
          spinTime = 250;
        }
      }

      return spinTime;
    }

    /// <summary>
    /// Each reel jumps to a random stop without spinning.
    /// </summary>
    protected virtual void RandomizeAllReelPositions() {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        this.slotReels[i].SetReelPosition(Random.Range(0, this.slotReels[i].GetNumberOfStops()));
      }
    }

    //Utility Functions (shouldn't have to modify for different games)
    public virtual void ResetSpinBasedVariables() {
      // Everything here belongs to a single spin.
      m_bNeedToCheckPayoutStatus = true;
      m_bDoingSkillStop = false;

      // The bonus queue flags and the free spins total stay through free spins, so the total keeps
      // growing and the triggering spin's tasks are not queued again.
      if (!m_bDoingFreeSpins) {
        m_bFilledPrepayoutBonusQueueThisSpin = false;
        m_bFilledPostpayoutBonusQueueThisSpin = false;
        m_i64FreeSpinWinAmount = 0;
      }

      m_bPaidOutThisSpin = false;

      // The meter starts from 0 each spin.
      m_WinAccumulator.Reset();

      m_nBonusTriggerSoundsPlayed = 0;
      m_bShowingSolidPaylines = false;
      m_bNeedToPlayWinningWildSound = false;
      // Nothing cycles until a payout resets this.
      m_bShownAllWinningPaylines = true;
    }

    /// <summary>
    /// Restarts every symbol animation from its start.
    /// </summary>
    public virtual void RestartSymbolAnimations() {
      int i = 0;

      for (i = 0; i < animatingSymbolCount; i++) {
        if (animatingSymbols[i] != null) {
          animatingSymbols[i].StartAnimating();
        }
      }
    }

    public virtual void SetAllSymbolsState(SymbolStates symState) {
      // Only IDLE does anything: every cell on every reel and every symbol animation stops.
      if (symState == SymbolStates.IDLE) {
        int i = 0;
        for (i = 0; i < m_iNumberOfReels; i++) {
          slotReels[i].StopAllSymbolAnimations();
        }

        for (i = 0; i < animatingSymbolCount; i++) {
          if (animatingSymbols[i] != null) {
            animatingSymbols[i].StopAnimating();
          }
        }
      }
    }

    public virtual void SetAllWinningSymbolsToAnimate() {
      // In insta spins nothing animates.
      if (bInstaSpinsEnabled) {
        return;
      }
      // Only when a line is on display.
      if (m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size()) {
        int reel, row;
        WinningLineInfo winningLine = currentWinningLines[m_iCurrentWinningLineIndex];
        if (winningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE) {
          // Along a payline: the first count reels on the line's shape, cells holding the winning
          // symbol or the wild.
          for (reel = 0; reel < winningLine.winningSymbolCount; reel++) {
            row = SlotUtilityFunctions.GetPaylineShape(winningLine.paylineIndex, m_eSlotType).GetRowForReel(reel);
            if (winningLine.IsWinningSymbolType(slotReels[reel].GetReelSymbol(row)) || slotReels[reel].GetReelSymbol(row) == GetWildSymbol()) {
              slotReels[reel].SetSymbolToAnimate(row);
            }
          }
        } else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
          // A scatter-style line: exactly the cells it recorded.
          SlotSymbolPosition symbolOfInterest;
          for (int i = 0; i < winningLine.symbolsOfInterest.Size(); ++i) {
            symbolOfInterest = winningLine.symbolsOfInterest[i];
            slotReels[symbolOfInterest.reel].SetSymbolToAnimate(symbolOfInterest.row);
          }
        }
      }
    }

    public virtual void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line, bool bNeedToAddAWinningLine) {
      // A null line does nothing, not even the sound.
      if (line == null) {
        return;
      }
      // The trigger sound plays first.
      PlayTriggeredFeatureSound(line.GetWinningSymbol());
      // Adding the line makes it part of the shown lines.
      if (bNeedToAddAWinningLine) {
        this.AddWinningLine(line);
      }
      // Along a payline: cells holding the winning symbol or any wild.
      if (line.winningLineType == WinningLineTypes.NORMAL_PAYLINE) {
        for (int reel = 0; reel < line.winningSymbolCount; reel++) {
          int row = SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(reel);
          if (line.IsWinningSymbolType(slotReels[reel].GetReelSymbol(row)) || SymbolIsWild(slotReels[reel].GetReelSymbol(row))) {
            slotReels[reel].SetSymbolToAnimate(row);
          }
        }
      }
      else if (line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
        SlotSymbolPosition symbolOfInterest;
        for (int i = 0; i < line.symbolsOfInterest.Size(); ++i) {
          symbolOfInterest = line.symbolsOfInterest[i];
          slotReels[symbolOfInterest.reel].SetSymbolToAnimate(symbolOfInterest.row);
        }
      }
    }

    public virtual void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line) {
      this.SetTriggeredBonusSymbolsToAnimate(line, true);
    }

    public virtual bool SymbolHasSound(int symbol) {
      return false;
    }

    /// <summary>
    /// True while at least one free spin is left.
    /// </summary>
    public virtual bool FreeSpinsRemain() {
      return (m_iNumberOfFreeSpins > 0);
    }

    public virtual void SetNumberOfFreeSpins(int value) {
      this.m_iNumberOfFreeSpins = value;
    }

    /// <summary>
    /// Adds or removes that many free spins.
    /// </summary>
    public virtual void AdjustNumberOfFreeSpins(int adjustment, bool bIncrease) {
      if (bIncrease) {
        this.m_iNumberOfFreeSpins += adjustment;
      } else {
        this.m_iNumberOfFreeSpins -= adjustment;
      }
    }

    public virtual void StartAttractMode() {
      
    }
    
    public virtual void StopAttractMode() {
      
    }
    
    /// <summary>
    /// Counts the symbol over every reel's visible rows, wilds not counted.
    /// </summary>
    public virtual int GetTotalNumberOfSymbolsOnReels(int symbolType) {
      int numSymbols = 0;
      for (int i = 0; i < m_iNumberOfReels; i++) {
        numSymbols += this.GetNumberOfSymbolsOnReel(i, symbolType, false);
      }
      return numSymbols;
    }

    /// <summary>
    /// Visible rows only, 1 to the row count; wilds count when asked.
    /// </summary>
    public virtual int GetNumberOfSymbolsOnReel(int reel, int symbolType, bool bCountWild = false) {
      int i;
      int numSymbols = 0;
      for (i = 1; i <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); i++) {
        int symbolOnLine = this.GetSymbolImageIndex(reel, i);
        if (symbolOnLine == symbolType || (bCountWild && this.SymbolIsWild(symbolOnLine))) {
          numSymbols++;
        }
      }
      return numSymbols;
    }

    /// <summary>
    /// Counts the symbol across all reels on one row, wilds too when asked.
    /// </summary>
    public virtual int GetNumberOfSymbolsOnRow(int row, int symbolType, bool bCountWild) {
      int i;
      int numSymbols = 0;
      for (i = 0; i < this.m_iNumberOfReels; i++) {
        if (symbolType == this.GetSymbolImageIndex(i, row)) {
          numSymbols++;
        }
        else if (bCountWild && this.SymbolIsWild(this.GetSymbolImageIndex(i, row))) {
          numSymbols++;
        }
      }
      return numSymbols;
    }

    public virtual bool IsSymbolInSpot(int reel, int row, int symbolType) {
      return (this.GetSymbolImageIndex(reel, row) == symbolType);
    }

    /// <summary>
    /// The first visible row from the top holding the symbol, or -1.
    /// </summary>
    public virtual int GetSymbolRowOnReel(int reel, int symbolType) {
      bool symbolFound = false;
      int i, symbolRow = -1;

      for (i = 1; !symbolFound && i <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); i++) {
        if (symbolType == this.GetSymbolImageIndex(reel, i)) {
          symbolFound = true;
          symbolRow = i;
        }
      }
      return symbolRow;
    }

    /// <summary>
    /// Builds the line that shows a feature trigger.
    /// </summary>
    public WinningLineInfo GetLineInfoForFeature(int triggeringSymbol, WinningLineTypes eLineType, PhantomArrayList<int> reelsToCheck) {
      WinningLineInfo bonusInfo = new WinningLineInfo();
      bonusInfo.winningLineType = eLineType;
      bonusInfo.AddWinningSymbol(triggeringSymbol);
      bonusInfo.winningSymbolCount = 0;
      // Scatter-style: every listed reel's visible rows are searched, and each match is marked and
      // counted.
      if (eLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
        bonusInfo.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
        // go thru each reel and row
        for (int reel = 0; reel < reelsToCheck.Size(); reel++) {
          for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++) {
            // it's a match add it
            if (this.GetSymbolImageIndex(reelsToCheck[reel], row) == triggeringSymbol) {
              bonusInfo.AddSymbolOfInterest(reelsToCheck[reel], row);
              bonusInfo.winningSymbolCount++;
            }
          }
        }
      }
      else if (eLineType == WinningLineTypes.NORMAL_PAYLINE) {
        // Payline-style: the played line with the longest run of the symbol from reel 0; with no
        // run, -1 and a count of 0.
        int maxPayline = GetPaylineIndexWithLargestTriggerCount(triggeringSymbol, false);
        int numTriggerSymbols = GetNumberOfSymbolsOnPayline(triggeringSymbol, maxPayline, false);
        bonusInfo.payboxColor = SlotUtilityFunctions.GetPaylineColor(maxPayline, m_eSlotType, m_iNumberOfPaylines);
        bonusInfo.winningSymbolCount = numTriggerSymbols;
        bonusInfo.paylineIndex = maxPayline;
      }
      return bonusInfo;
    }

    /// <summary>
    /// Same for several triggering symbols, but only the scatter-style kind fills cells; the first
    /// symbol in the list names the line.
    /// </summary>
    public WinningLineInfo GetLineInfoForFeature(PhantomArrayList<int> listTriggeringSymbols, WinningLineTypes eLineType, PhantomArrayList<int> reelsToCheck) {
      WinningLineInfo bonusInfo = new WinningLineInfo();
      // An empty list gives a blank line.
      if (listTriggeringSymbols.Size() == 0) {
        return bonusInfo;
      }
      bonusInfo.winningLineType = eLineType;
      bonusInfo.AddWinningSymbol(listTriggeringSymbols[0]);
      bonusInfo.winningSymbolCount = 0;
      if (eLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
        bonusInfo.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
        // go thru each reel and row
        for (int reel = 0; reel < reelsToCheck.Size(); reel++) {
          for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++) {
            // it's a match add it
            if (listTriggeringSymbols.Contains(this.GetSymbolImageIndex(reelsToCheck[reel], row))) {
              bonusInfo.AddSymbolOfInterest(reelsToCheck[reel], row);
              bonusInfo.winningSymbolCount++;
            }
          }
        }
      }
      return bonusInfo;
    }

    /// <summary>
    /// Finds the played line with the longest run; ties keep the lower line, and -1 means none has
    /// the symbol on reel 0.
    /// </summary>
    public virtual int GetPaylineIndexWithLargestTriggerCount(int triggerSymbol, bool bCountWild) {
      int i;
      int maxCount = 0;
      int payline = -1;

      for (i = 0; i < m_iPaylinesBetCount; i++) {
        if (GetNumberOfSymbolsOnPayline(triggerSymbol, i, bCountWild) > maxCount) {
          maxCount = GetNumberOfSymbolsOnPayline(triggerSymbol, i, bCountWild);
          payline = i;
        }
      }
      return payline;
    }
    
    /// <summary>
    /// Counts the symbol along a payline from reel 0 until the first mismatch.
    /// </summary>
    public virtual int GetNumberOfSymbolsOnPayline(int symbolType, int payline, bool bCountWild) {
      int i, reel;
      int numSymbols = 0;
      PhantomArrayList<int> symbolsOnReels = new PhantomArrayList<int>();

      // Out-of-range paylines count 0.
      if (payline < 0 || payline > m_iNumberOfPaylines) {
        return numSymbols;
      }
      for (reel = 0; reel < m_iNumberOfReels; reel++) {
        symbolsOnReels.Add(this.GetSymbolImageIndex(reel, SlotUtilityFunctions.GetPaylineShape(payline, m_eSlotType).GetRowForReel(reel)));
      }
      // A A W B A with wilds counted gives 3; without wilds, 2.
      for (i = 0; i < symbolsOnReels.Size(); i++) {
        if (symbolsOnReels[i] == symbolType) {
          numSymbols++;
        } else if (bCountWild && SymbolIsWild(symbolsOnReels[i])) {
          numSymbols++;
        } else {
          break;
        }
      }
      symbolsOnReels.Clear();
      return numSymbols;
    }

    public virtual bool ReelHasSymbol(int reel, int symbol) {
      if (this.slotReels[reel].GetSymbolCountOnReel(symbol) > 0) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Whether a shown line touches the given cell.
    /// </summary>
    public virtual bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines = false) {
      int k, i, j;
      bool touchesSpot = false;

      for (k = 0; !touchesSpot && k < currentWinningLines.Size(); k++) {
        // A payline covers the first count reels along its shape.
        if (currentWinningLines[k].winningLineType == WinningLineTypes.NORMAL_PAYLINE) {
          for (i = 0; !touchesSpot && i < currentWinningLines[k].winningSymbolCount; i++) {
            if (i == reel && SlotUtilityFunctions.GetPaylineShape(currentWinningLines[k].paylineIndex, m_eSlotType).GetRowForReel(i) == row) {
              touchesSpot = true;
            }
          }
        } else if (bCheckScatteredLines && currentWinningLines[k].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS) {
          // A scatter-style line touches a cell holding one of its symbols, checked only when
          // asked.
          for (i = 0; !touchesSpot && i < m_iNumberOfReels; i++) {
            for (j = 1; !touchesSpot && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); j++) {
              for (int threes = 0; !touchesSpot && threes < currentWinningLines[k].GetWinningSymbolTypeCount(); threes++) {
                if (currentWinningLines[k].GetWinningSymbol(threes) == this.GetSymbolImageIndex(i, j) && i == reel && j == row) {
                  touchesSpot = true;
                }
              }
            }
          }
        }
      }
      return touchesSpot;
    }

    /// <summary>
    /// Whether the symbol sits anywhere in the line's run.
    /// </summary>
    public bool IsSymbolTypeOnWinningPayline(int symbolType, WinningLineInfo line) {
      bool symbolFound = false;
      for (int i = 0; !symbolFound && i < line.winningSymbolCount; i++) {
        if (this.GetSymbolImageIndex(i, SlotUtilityFunctions.GetPaylineShape(line.paylineIndex, m_eSlotType).GetRowForReel(i)) == symbolType) {
          symbolFound = true;
        }
      }
      return symbolFound;
    }

    public virtual string GetFreeSpinsTriggeredText() {
      return "Free Spins Activated";
    }

    public virtual string GetBonusTriggeredText() {
      return "Bonus Game Activated";
    }

    public virtual string GetEncouragementText() {
      return "Good Luck";
    }

    /// <summary>
    /// Default: every spin was paid for.
    /// </summary>
    public virtual bool PaidForSpin() {
      return true;
    }

    public virtual void ResetFreeSpinSpecificVariables() {

    }

    public virtual void UpdateSessionStats(bool paid) {

    }

    public virtual void AdjustFreeSpinStats() {
    }

    /// <summary>
    /// Announces a bonus round, then starts it once the announce time passes.
    /// </summary>
    public virtual void TriggerBonus() {
      m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;
      m_i64BonusWinAmount = 0;

      // The game prepares its bonus before the symbols animate.
      this.InitBonusTriggered();

      // With a show time, the triggering symbols animate; with none, the timer is zeroed and the
      // check runs now, so the bonus can start this very frame.
      if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0f) {
        this.RestartSymbolAnimations();
        SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
      } else {
        m_fStateUpdateTimer = 0;
        UpdateBonusTriggeredState();
      }

      // The listeners are shown the first line.
      SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, 0, false));
      m_bChangedPaylines = true;
			m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
      // The timers start from now for the announce.
      m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    /// <summary>
    /// Announces free spins, then starts them once the announce time passes.
    /// </summary>
    public virtual void TriggerFreeSpins() {
      m_eGameState = GameStates.SHOWING_FREE_SPINS_TRIGGERED;
      this.m_i64FreeSpinWinAmount = 0;
      // The count comes from the triggering task.
      SetNumberOfFreeSpins(m_CurrentBonusStack.Last().iFreeSpinCount);
      this.InitFreeSpinsTriggered();

      // With a show time, the triggering symbols animate and the plate cross-fades over that time;
      // with none, the check runs now.
      if (m_CurrentBonusStack.Last().fTimeToShowTriggered > 0f) {
        this.RestartSymbolAnimations();
        SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].line);
        FadeToFreeSpinReelPlate(m_CurrentBonusStack.Last().fTimeToShowTriggered);
      } else {
        m_fStateUpdateTimer = 0;
        UpdateFreeSpinsTriggeredState();
      }

      SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, 0, false));
      m_bChangedPaylines = true;
      m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
      // Marks the spin paid so CheckPayoutStatus does not queue a top-level payout during free
      // spins; the free spins' own payouts come from their task queue.
      m_bPaidOutThisSpin = true;
      // The stats count starts again.
      m_iStatsFreeSpinCount = 0;
      m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    /// <summary>
    /// Base plate out, free-spin plate in, over the same time; nothing happens without a free-spin
    /// plate sprite.
    /// </summary>
    public virtual void FadeToFreeSpinReelPlate(float fDuration) {
      float currentTime = PhantomUtil.PhantomGetTimeMS();
      if (spriteFreeSpinReelPlate != null) {
        spriteReelPlate.QueueFade(currentTime, 1.0f, 0.0f, fDuration);
        spriteFreeSpinReelPlate.QueueFade(currentTime, 0.0f, 1.0f, fDuration);
      }
    }

    /// <summary>
    /// The reverse cross-fade.
    /// </summary>
    public virtual void FadeBackToBaseReelPlate(float fDuration) {
      float currentTime = PhantomUtil.PhantomGetTimeMS();
      if (spriteFreeSpinReelPlate != null) {
        spriteReelPlate.QueueFade(currentTime, 0.0f, 1.0f, fDuration);
        spriteFreeSpinReelPlate.QueueFade(currentTime, 1.0f, 0.0f, fDuration);
      }
    }

    public virtual void InitFreeSpinsTriggered() {
      
    }

    public virtual void InitBonusTriggered() {
      
    }
    
    /// <summary>
    /// Starts the return to the base game.
    /// </summary>
    public virtual void TransitionOutOfFreeSpins() {
      m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
      this.ResetFreeSpinSpecificVariables();
      // Plate, live reels and saved reels all fade over 2500 ms; the saved base reels come in over
      // the free-spin reels.
      FadeBackToBaseReelPlate(2500);
      this.ClearWinningLines();
      SetReelsToFadeOut(2500);
      SetSavedReelsToFadeIn(2500);
      // UpdateTransitionOutOfFreeSpinMode waits from now.
      m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    public virtual void TransitionOutOfBonus() {

    }

    public virtual void UpdateTransitionOutOfBonusRound() {
      // After 3000 ms the payout flow moves on.
      if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 3000) {
        CheckPayoutStatus();
      }
    }

    /// <summary>
    /// Waits out the announce, and for the game to allow the start.
    /// </summary>
    public virtual void UpdateBonusTriggeredState() {
      if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > (m_CurrentBonusStack.Last().fTimeToShowTriggered)
          && bOkToStartBonus()) {
        // The bonus takes over input and drawing.
        m_eGameState = GameStates.DOING_BONUS;
        m_eRenderState = RenderStates.SHOWING_BONUS;
        // Listeners learn whether to hide the HUD and which bonus this is.
        SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].bHideHUDItems, this.GetCurrentBonusID()));
        this.ClearWinningLines();
        SetAllSymbolsState(SymbolStates.IDLE);
        // The game sets up its round after the reels are cleared.
        this.InitBonus();

        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
      }
    }

    /// <summary>
    /// After the announce: snapshot the base reels, switch to the free-spin reels and start the
    /// feature.
    /// </summary>
    public virtual void UpdateFreeSpinsTriggeredState() {
      if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > (m_CurrentBonusStack.Last().fTimeToShowTriggered) ) {
        m_eGameState = GameStates.SHOWING_PAYOUTS;
        SetAllSymbolsState(SymbolStates.IDLE);
        this.ClearWinningLines();
        // The base reels are saved before the probabilities change, so they can be shown on the
        // way out.
        this.SetSavedReels();
        this.InitFreeSpinReelProbs();
        // The saved base reels fade out over 1000 ms as the free-spin reels fade in.
        SetSavedReelsToFadeOut(1000);
        SetReelsToFadeIn(1000);
        this.StartFreeSpinMusic();

        // From here on wins go to the free spins total.
        m_bDoingFreeSpins = true;
        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
        // With all lines shown and the state in payouts, UpdatePayingOutState keeps calling
        // CheckPayoutStatus, which runs the free spin task.
        m_bShownAllWinningPaylines = true;
        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
      }
    }

    public virtual bool bOkToStartBonus() {
      return true;
    }

    public virtual void RenderBonusRound() {

    }

    public virtual void HandleBonusInput() {

    }

    public virtual void InitBonus() {

    }

    public virtual void UpdateBonus() {

    }

    /// <summary>
    /// Runs the active task on the stack; true means it handed off and the caller should stop.
    /// </summary>
    public virtual bool CheckPayoutStack() {
      // The active task's own queue is served first, front first.
      if (m_CurrentBonusStack.Last().m_TaskQueue.Size() > 0) {
        this.CheckPayoutQueue(m_CurrentBonusStack.Last().m_TaskQueue);
        return true;
      } else {
        if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS) {
          // Once per free spin the queue is built: pre-payout bonuses, a payout of lines and
          // scatters, then post-payout bonuses.
          if (!m_CurrentBonusStack.Last().m_bSetPayoutTasks) {
            AddPrePayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);
            BonusInformation tempBonus = new BonusInformation();
            tempBonus.eTaskType = BonusRoundTasks.PAYOUT;
            tempBonus.bAddPaylinePayoutsEvent = true;
            tempBonus.bAddScatterPayoutsEvent = true;
            tempBonus.bAddBonusOnlyPayoutEvent = false;
            m_CurrentBonusStack.Last().m_TaskQueue.PushBack(tempBonus);
            AddPostPayBonusRoundsToQueue(m_CurrentBonusStack.Last().m_TaskQueue);
            m_CurrentBonusStack.Last().PayoutTasksSet(true);
          }
          // With the queue empty the free spin is done.
          if (m_CurrentBonusStack.Last().m_TaskQueue.Size() == 0) {
            // No free spins left: the task leaves the stack and its total is saved as a line.
            if (m_iNumberOfFreeSpins == 0) {
              BonusInformation freeSpinTask = m_CurrentBonusStack.PopBack();
              AddFreeSpinWinInfoToRelevantPaylineList(freeSpinTask.line);
              // The outermost free spin task ends the feature.
              if (m_CurrentBonusStack.Size() == 0) {
                this.m_iLastFreeSpinsID = freeSpinTask.iUniqueID;
                this.TransitionOutOfFreeSpins();
                return true;
              }
            } else {
              // Free spins left: back to placing bets; the next spin starts at once unless the
              // debug window pauses it.
              m_eGameState = GameStates.PLACING_BETS;
              if (!CheatWindow.IsPausedBetweenFreeSpins()) {
                FireAction(SlotActions.PLAY_REPEAT_BET);
              }
              // The queue is built again for the next free spin.
              m_CurrentBonusStack.Last().PayoutTasksSet(false);
            }
          }
        } else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS) {
          // The bonus line pays the bonus win times the power multiplier.
          m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount * (this.m_iPowerMultiplier);
          m_CurrentBonusStack.Last().line.text = this.GetBonusPaidText(m_CurrentBonusStack.Last().line.creditsWon);
          this.ExitBonusRound();
          // The line is saved for the next payout when the task asks for it.
          if (m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo) {
            this.GetRelevantPaylineList().PushBack(m_CurrentBonusStack.Last().line);
          }

          // There are quite likely other things to pay out
          if (m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent || m_CurrentBonusStack.Last().bAddScatterPayoutsEvent ||
            m_CurrentBonusStack.Last().bAddBonusOnlyPayoutEvent) {
            // A payout task goes to the front of the relevant queue, so it runs next.
            BonusInformation bonusEventThing = new BonusInformation();
            bonusEventThing.eTaskType = BonusRoundTasks.PAYOUT;
            bonusEventThing.bAddPaylinePayoutsEvent = m_CurrentBonusStack.Last().bAddPaylinePayoutsEvent;
            bonusEventThing.bAddScatterPayoutsEvent = m_CurrentBonusStack.Last().bAddScatterPayoutsEvent;
            bonusEventThing.bAddBonusOnlyPayoutEvent = m_CurrentBonusStack.Last().bAddBonusOnlyPayoutEvent;
            m_CurrentBonusStack.PopBack();
            this.GetRelevantTaskQueue().PushFront(bonusEventThing);
            // The flow moves on with the new payout task.
            this.CheckPayoutStatus();
            return true;
          }

          // Otherwise the task leaves the stack and its parent, if any, runs on.
          m_CurrentBonusStack.PopBack();
          if (m_CurrentBonusStack.Size() > 0) {
            return this.CheckPayoutStack();
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Takes the queue's front task onto the stack and starts it.
    /// </summary>
    public void CheckPayoutQueue(PhantomArrayList<BonusInformation> pQueue) {
      ClearWinningLines();
      SetAllSymbolsState(SymbolStates.IDLE);

      // Free spin and bonus tasks stay on the stack while they run.
      m_CurrentBonusStack.PushBack(pQueue.PopFront());
      if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS) {
        TriggerFreeSpins();
      } else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS) {
        TriggerBonus();
      } else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.PAYOUT) {
        // A payout task leaves the stack at once.
        BonusInformation payoutTask = m_CurrentBonusStack.PopBack();
        // Saved lines join the winning lines when no task is left on the stack, or the active one
        // keeps its own payout list.
        if (m_CurrentBonusStack.Size() == 0 || m_CurrentBonusStack.Last().m_bUsePayoutTaskQueue) {
          var paylinesFromPayoutQueue = GetRelevantPaylineList();
          while( paylinesFromPayoutQueue.Size() > 0) {
            AddWinningLine( paylinesFromPayoutQueue.PopFront() );
          }
        }
        // Then the payout runs with those lines in place.
        SetSlotToPayout(payoutTask.bAddPaylinePayoutsEvent,
                       payoutTask.bAddScatterPayoutsEvent,
                       payoutTask.bAddBonusOnlyPayoutEvent);
      }
    }

    /// <summary>
    /// The top-level driver of a spin's payout flow: the stack first, then the queue, then
    /// ReadyForNewSpin.
    /// </summary>
    public void CheckPayoutStatus() {
      bool bCheckStackWasCalled = false;
      // An active task may hand off the whole step.
      if (m_CurrentBonusStack.Size() > 0) {
        bCheckStackWasCalled = CheckPayoutStack();
      }
      if (bCheckStackWasCalled) {
        return;
      }

      // This means there's no payout task onstack
      else if (m_CurrentBonusStack.Size() == 0) {
        // Waiting tasks run next.
        if (m_BonusQueue.Size() > 0) {
          this.CheckPayoutQueue(m_BonusQueue);
        } else {
          // Otherwise the spin's tasks are queued, once each per spin: pre-payout bonuses, the
          // payout, post-payout bonuses.
          if (!m_bFilledPrepayoutBonusQueueThisSpin) {
            this.AddPrePayBonusRoundsToQueue(m_BonusQueue);
            m_bFilledPrepayoutBonusQueueThisSpin = true;
          }

          if (!m_bPaidOutThisSpin) {
            BonusInformation payTask = new BonusInformation();
            payTask.eTaskType = BonusRoundTasks.PAYOUT;
            payTask.bAddPaylinePayoutsEvent = true;
            payTask.bAddScatterPayoutsEvent = true;
            payTask.bAddBonusOnlyPayoutEvent = false;
            m_BonusQueue.PushBack(payTask);
          }

          if (!m_bFilledPostpayoutBonusQueueThisSpin) {
            this.AddPostPayBonusRoundsToQueue(m_BonusQueue);
            m_bFilledPostpayoutBonusQueueThisSpin = true;
          }

          // Nothing to do: the spin is over.
          if (m_BonusQueue.Size() == 0) {
            if (m_bNeedToCheckPayoutStatus) {
              // Any state other than payouts or placing bets returns to placing bets.
              if (m_eGameState != GameStates.SHOWING_PAYOUTS && m_eGameState != GameStates.PLACING_BETS) {
                m_eGameState = GameStates.PLACING_BETS;
              }
              // ReadyForNewSpin goes out once per spin.
              m_bNeedToCheckPayoutStatus = false;
              SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(m_iCredits, (int)m_eCurrentDenomination));

              // Insta spins start the next spin at once.
              if (bInstaSpinsEnabled) {
                FireAction(SlotActions.PLAY_REPEAT_BET);
              }
            }

            return;
          }

          // The first task runs at once.
          m_CurrentBonusStack.PushBack(m_BonusQueue.PopFront());
          if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.FREE_SPINS) {
            TriggerFreeSpins();
          } else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.BONUS) {
            TriggerBonus();
          } else if (m_CurrentBonusStack.Last().eTaskType == BonusRoundTasks.PAYOUT) {
            // A payout runs here without moving saved lines in.
            BonusInformation payoutTask = m_CurrentBonusStack.PopBack();
            SetSlotToPayout(payoutTask.bAddPaylinePayoutsEvent,
                           payoutTask.bAddScatterPayoutsEvent,
                           payoutTask.bAddBonusOnlyPayoutEvent);
          }
        }
      }
    }

    /// <summary>
    /// Hooks for the game to add its bonus tasks; the base adds none.
    /// </summary>
    protected virtual void AddNewPrePayBonusRoundsToStack() {
    }

    protected virtual void AddNewPostPayBonusRoundsToStack() {
    }

		protected virtual void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) {
    }

    protected virtual void AddPostPayBonusRoundsToQueue (PhantomArrayList<BonusInformation> theQueue) {
    }
    
    public virtual bool AddNewBonusRoundsToStack() {
      return false;
    }

    // queue
    public virtual int GetCurrentBonusID() {
      // The active task's ID, or -1 when none runs.
      if (m_CurrentBonusStack.Size() > 0) {
        return m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1].iUniqueID;
      } else {
        return -1;
      }
    }

    /// <summary>
    /// Appends to the given queue.
    /// </summary>
    public virtual void AddBonusToQueue(BonusInformation bonusInfo, PhantomArrayList<BonusInformation> pQueue) {
      pQueue.PushBack(bonusInfo);
    }
    
    public virtual void AddBonusToStack(BonusInformation bonusInfo) {
      m_CurrentBonusStack.PushBack(bonusInfo);
    }

    /// <summary>
    /// The innermost stacked task with its own payout queue, or the top-level queue.
    /// </summary>
    public PhantomArrayList<BonusInformation> GetRelevantTaskQueue() {
      for (int i = m_CurrentBonusStack.Size() - 1; i >= 0; --i) {
        if (m_CurrentBonusStack[i].m_bUsePayoutTaskQueue) {
          var currentTaskQueue = m_CurrentBonusStack[i].GetTaskQueue();
          return currentTaskQueue;
        }
      }
      return m_BonusQueue;
    }

    /// <summary>
    /// The innermost stacked task with its own payline list, or the saved winnings.
    /// </summary>
    public PhantomArrayList<WinningLineInfo> GetRelevantPaylineList() {
      for (int i = m_CurrentBonusStack.Size() - 1; i >= 0; --i) {
        if (m_CurrentBonusStack[i].m_bUsePayoutTaskQueue) {
          var currentPaylineList = m_CurrentBonusStack[i].GetPaylineList();
          return currentPaylineList;
        }
      }
      return m_SavedBonusWinnings;
    }

    /// <summary>
    /// Back to the reels; listeners hear the bonus win and which bonus ended.
    /// </summary>
    public virtual void ExitBonusRound() {
      m_eRenderState = RenderStates.SHOWING_REELS;
      SetAllSymbolsState(SymbolStates.IDLE);
      SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(m_i64BonusWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, this.GetCurrentBonusID()));
    }

    public virtual void DoDenomChange() {

    }

    /// <summary>
    /// Cashes out, flips the odds mode and cross-fades to reels with the new probabilities.
    /// </summary>
    public virtual void DoChangePaybackOdds() {
      this.DoCashOutForPaybackOddsChange();

      bDreamWorld = !bDreamWorld;

      // The current reels are saved before the probabilities change, then fade out over 1000 ms.
      this.SetSavedReels();
      this.InitReelProbs();
      SetSavedReelsToFadeOut(1000);
      SetReelsToFadeIn(1000);
      m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
    }

    public float GetLastStateUpdateTimeMS() {
      return PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer;
    }

    /// <summary>
    /// Puts the saved position and six symbol slots back on the live reels and shows them.
    /// </summary>
    public virtual void RestoreSavedReels() {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        slotReels[i].SetReelPosition(m_SavedReels[i].GetReelPosition());
        this.slotReels[i].SetVisible();
        for (int j = 0; j < 6; j++) {
          slotReels[i].slotSymbolTypes[j] = m_SavedReels[i].GetReelSymbol(j);
        }
      }
      // The saved reels are hidden again.
      ClearSavedReels();
    }

    public virtual void ClearSavedReels() {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        this.m_SavedReels[i].SetInvisible();
      }
    }

    public virtual void SetSavedReelsToFadeIn(float fFadeDuration) {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        m_SavedReels[i].SetToFadeIn(fFadeDuration);
      }
    }

    public virtual void SetSavedReelsToFadeOut(float fFadeDuration) {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        m_SavedReels[i].SetToFadeOut(fFadeDuration);
      }
    }

    public virtual void SetReelsToFadeOut(float fFadeDuration) {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        this.slotReels[i].SetToFadeOut(fFadeDuration);
      }
    }

    public virtual void SetReelsToFadeIn(float fFadeDuration) {
      for (int i = 0; i < m_iNumberOfReels; i++) {
        this.slotReels[i].SetToFadeIn(fFadeDuration);
      }
    }

    public virtual string GetTriggeredBonusText() {
      return "Bonus Round Triggered!";
    }

    public virtual string GetTriggeredFreeSpinsText() {
      return "Free Spins Triggered!";
    }

    public virtual void HandleInsertMoneyEvent(SlotEvent se) {
      SlotEventInsertMoney ev = (SlotEventInsertMoney)se;
      // A delta adds to the bankroll and opens betting; an absolute amount replaces it and leaves
      // the state as it is.
      if (ev.bIsDelta) {
        this.m_iCredits += ev.credits;
        this.m_eGameState = GameStates.PLACING_BETS;
      } else {
        this.m_iCredits = ev.credits;
      }
      // The event also sets the odds mode, the denomination and the cash display.
      bDreamWorld = ev.bDreamWorld;
      m_eCurrentDenomination = (SlotMachineDenominations)ev.denom;
      m_bShowAsCash = ev.bShowCash;
      // The cash choice is passed on to the listeners.
      SlotEventDispatcher.Broadcast(new SlotEventSetShowCashOrCredits(m_bShowAsCash));
    }

    public virtual void InitPaylineRenderer() {

    }

    /// <summary>
    /// All lines at the top bet.
    /// </summary>
    public override bool IsAMaxBetSpin() {
      return m_iPaylinesBetCount == m_iNumberOfPaylines && m_iBetPerLine == m_iMaxBetPerLine;
    }

    public bool IsPlayingMaxLines() {
      return m_iPaylinesBetCount == m_iNumberOfPaylines;
    }

    /// <summary>
    /// Hook for the game's sound per type; null plays nothing.
    /// </summary>
    public virtual PhantomSample GetSlotSoundFilename(SoundTypes eSoundType) {
      return null;
    }

    public virtual PhantomSample GetStoryboardMusicFilename() {
      return null;
    }

    public virtual PhantomSample GetWinningSymbolSoundFilename() {
      return null;
    }

    public virtual void SetWinningSymbolSamples() {
      
    }

    public virtual PhantomSample GetWinningWildSoundFilename() {
      return null;
    }

    public virtual PhantomSample GetFreeSpinMusicSoundFilename() {
      return null;
    }

    public virtual PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol) {
      return null;
    }

    public virtual PhantomSample GetReelsSlowDownSample() {
      return null;
    }

    public virtual void PlaySlotSoundEffect(SoundTypes eSoundType) {
      PlaySlotSoundEffect(eSoundType, false);
    }

    public virtual void PlaySlotSoundEffect(SoundTypes eSoundType, bool bLoop) {
      // The lever pull has its own sample, so it can overlap other sounds.
      if (eSoundType == SoundTypes.LEVER_PULL) {
        PhantomSample soundToPlay = GetSlotSoundFilename(eSoundType);
        if (soundToPlay != null) {
          m_pSampleLeverPull = soundToPlay;
          m_pSampleLeverPull.Play();         
        }
      } else {
        // Other sounds stop the current one first, even when no new sample comes back.
        m_eCurrentPlayingSound = eSoundType;
        this.m_pSampleCurrentSlotSound.Stop();
        PhantomSample soundToPlay = GetSlotSoundFilename(eSoundType);
        if (soundToPlay != null) {
          this.m_pSampleCurrentSlotSound = soundToPlay;
          if (bLoop) {
            this.m_pSampleCurrentSlotSound.Loop();
          } else {
            this.m_pSampleCurrentSlotSound.Play();
          }
        }
      }
    }

    /// <summary>
    /// Plays the game's win sound, then the wild sound once per spin when flagged.
    /// </summary>
    public virtual void PlayWinningSymbolSound() {
      PhantomSample soundToPlay = new PhantomSample();
      soundToPlay = GetWinningSymbolSoundFilename();
      if (soundToPlay != null) {
        m_pSampleWinningSymbol = soundToPlay;
        m_pSampleWinningSymbol.Play();
      }
      // The wild sound waits until it is not playing already.
      if (m_bNeedToPlayWinningWildSound && !m_pSampleWinningWild.IsPlaying(0)) {
        m_bNeedToPlayWinningWildSound = false;
        soundToPlay = GetWinningWildSoundFilename();
        if (soundToPlay != null) {
          m_pSampleWinningWild = soundToPlay;
          m_pSampleWinningWild.Play();
        }
      }
    }

    /// <summary>
    /// Plays the game's sound for the symbol that triggered the feature, if it has one.
    /// </summary>
    public virtual void PlayTriggeredFeatureSound(int triggeringSymbol) {
      PhantomSample soundToPlay = GetTriggeredFeatureSoundFilename(triggeringSymbol);
      if (soundToPlay != null) {
        this.m_pSampleTriggeredFeature = soundToPlay;
        this.m_pSampleTriggeredFeature.Play();
      }
    }

    public virtual void StartFreeSpinMusic() {
      // Only when the game has free-spin music, and only if it is not already playing.
      if (GetFreeSpinMusicSoundFilename() != null) {
        if (m_pSampleFreeSpinMusic == null || !m_pSampleFreeSpinMusic.IsPlaying(0)) {
          if (m_pSampleFreeSpinMusic == null) {
            m_pSampleFreeSpinMusic = new PhantomSample();
          }
          m_pSampleFreeSpinMusic.Stop();
          this.m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
          // Marked as music and faded in over 1000 ms.
          m_pSampleFreeSpinMusic.SetSampleType((int)SoundCategory.SoundCategory_Music);
          m_pSampleFreeSpinMusic.SetFadeIn(1000, 100, (int)PhantomSample.PhantomSampleCurves.PHANTOM_AUDIO_CURVE_2);
        }
      }
    }

    public virtual void StopFreeSpinMusic() {
      this.StopFreeSpinMusic(1500f);
    }

    /// <summary>
    /// Fades the free-spin music out over fFadeOutTime milliseconds.
    /// </summary>
    public virtual void StopFreeSpinMusic(float fFadeOutTime) {
      // Only music that is playing is faded.
      if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0)) {
        m_pSampleFreeSpinMusic.SetFadeOut(fFadeOutTime, 100, (int)PhantomSample.PhantomSampleCurves.PHANTOM_AUDIO_CURVE_8);
      }
    }

    /// <summary>
    /// Fades the spin music in over 800 ms.
    /// </summary>
    public void StartStoryboardMusic() {
      this.StartStoryboardMusic(800f);
    }

    public virtual void StartStoryboardMusic(float fFadeInTime) {
      // Free spins keep their own music, so the spin music is skipped.
      if (!m_bDoingFreeSpins) {
        this.m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, (int)PhantomSample.PhantomSampleCurves.PHANTOM_AUDIO_CURVE_2);
      }
    }

    /// <summary>
    /// Fades the spin music out over 250 ms.
    /// </summary>
    public void StopStoryboardMusic() {
      this.StopStoryboardMusic(250f);
    }

    /// <summary>
    /// Only if it is playing.
    /// </summary>
    public virtual void StopStoryboardMusic(float fFadeOutTime) {
      if (this.m_pSampleStoryBoardMusic.IsPlaying(0)) {
        this.m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, (int)PhantomSample.PhantomSampleCurves.PHANTOM_AUDIO_CURVE_4);
      }
    }

    public void SetTournamentMode(bool bTourn) {
      m_bTournamentMode = bTourn;
    }

    public bool GetTournamentMode() {
      return m_bTournamentMode;
    }

    public virtual PhantomFont GetBasicFont() {
      return null;
    }

    public void HandleEnableInputEvent(SlotEvent e) {
      this.bInputDisabled = false;
    }

    public void HandleDisableInputEvent(SlotEvent e) {
      this.bInputDisabled = true;
    }

    /// <summary>
    /// Asks the listeners to show the insert money dialog, unless it is open already.
    /// </summary>
    public virtual void DoShowInsertMoney() {
      if (m_eGameState != GameStates.INSERTING_MONEY) {
        // The emulator allows 10000 credits, or 100000000 in insta spins.
        long maxCreditsForEmulator = 10000;
        if (bInstaSpinsEnabled) {
          maxCreditsForEmulator = 100000000;
        }
        VetoVote vote = SlotEventDispatcher.VetoableBroadcast(new SlotEventShowInsertMoney(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, maxCreditsForEmulator));
        // Only an allowed dialog moves the game to inserting money and clears the reels and the
        // meter.
        if (vote == VetoVote.ALLOW) {
          this.m_eGameState = GameStates.INSERTING_MONEY;
          ClearWinningLines();
          SetAllSymbolsState(SymbolStates.IDLE);
          m_WinAccumulator.Reset();
          this.m_bShowingSolidPaylines = false;
        }
      }
    }

    public void HandleHandPay(SlotEvent e) {
      // Pays out the whole bankroll, then asks for money again.
      if (m_iCredits > 0) {
        SlotEventDispatcher.VetoableBroadcast(new SlotEventCashOut(m_iCredits, (int)m_eCurrentDenomination, bDreamWorld, false));
        m_iCredits = 0;
      }
      this.DoShowInsertMoney();
    }

    public void HandleDoCashout(SlotEvent e) {
      DoCashOut();
    }

    /// <summary>
    /// Adds the event's amount to the multiplier.
    /// </summary>
    public void HandleAdjustPowerMultiplier(SlotEvent e) {
      m_iPowerMultiplier += ((SlotEventAdjustPowerMultiplier)e).amount;
    }

    public void HandlePowerData(SlotEvent e) {
      SlotEventPowerData pwr = (SlotEventPowerData)e;
      // Active hyperspins let every reel stop at once.
      if (pwr.hyperspinsActive) {
        this.SetAllReelsReadyToStop();
      }
    }

    public override void SetCurrentDenom(SlotMachineDenominations newDenom) {
      m_eCurrentDenomination = newDenom;
    }

    public override void SetDreamworld(bool newDreamworld) {
      bDreamWorld = newDreamworld;
    }

    public override bool GetDreamworld() {
      return bDreamWorld;
    }

    /// <summary>
    /// Serializes with BinaryFormatter; returns null for null input and on the Metro player
    /// platforms.
    /// </summary>
    public static byte[] ObjectToByteArray(System.Object obj) {
      if (obj == null) {
        return null;
      }
      if (Application.platform != RuntimePlatform.MetroPlayerARM &&
          Application.platform != RuntimePlatform.MetroPlayerX64 &&
          Application.platform != RuntimePlatform.MetroPlayerX86) {
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        bf.Serialize(ms, obj);
        return ms.ToArray();
      } else {
        return null;
      }
    }

    /// <summary>
    /// Reads data made by ObjectToByteArray; returns null on the Metro player platforms.
    /// </summary>
    public static object ByteArrayToObject(byte[] arrBytes) {
      if (Application.platform != RuntimePlatform.MetroPlayerARM &&
          Application.platform != RuntimePlatform.MetroPlayerX64 &&
          Application.platform != RuntimePlatform.MetroPlayerX86) {
        System.IO.MemoryStream memStream = new System.IO.MemoryStream();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // The binder limits which types the data may name.
        binForm.Binder = new SpecialDataBinder();
        memStream.Write(arrBytes, 0, arrBytes.Length);
        memStream.Seek(0, System.IO.SeekOrigin.Begin);
        // The stream is rewound to its start before reading.
        object obj = binForm.Deserialize(memStream);
        return obj;
      } else {
        return null;
      }
    }

    // Only lets saved data resolve to types of the game itself or to plain values and collections of the core library, and never to delegates.
    private sealed class SpecialDataBinder : System.Runtime.Serialization.SerializationBinder {
      public override System.Type BindToType(string assemblyName, string typeName) {
        // Only the game's own assembly and the core library pass.
        string shortName = new System.Reflection.AssemblyName(assemblyName).Name;
        if (shortName != typeof(FiveReelSlotGame).Assembly.GetName().Name &&
            shortName != typeof(object).Assembly.GetName().Name) {
          throw new System.Runtime.Serialization.SerializationException("Type not allowed in saved data: " + typeName);
        }
        // The type is resolved, then checked in full.
        System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
        if (type == null || !IsAllowedType(type)) {
          throw new System.Runtime.Serialization.SerializationException("Type not allowed in saved data: " + typeName);
        }
        return type;
      }

      private static bool IsAllowedType(System.Type type) {
        // An array is judged by its element type.
        if (type.IsArray) {
          return IsAllowedType(type.GetElementType());
        }
        // Delegates are refused.
        if (typeof(System.Delegate).IsAssignableFrom(type)) {
          return false;
        }
        // Every generic argument must pass: List<int> passes because int is primitive and List
        // lives in System.Collections.Generic.
        if (type.IsGenericType) {
          foreach (System.Type argument in type.GetGenericArguments()) {
            if (!IsAllowedType(argument)) {
              return false;
            }
          }
        }
        // Any type of the game's own assembly passes.
        if (type.Assembly == typeof(FiveReelSlotGame).Assembly) {
          return true;
        }
        if (type.Assembly != typeof(object).Assembly) {
          return false;
        }
        // From the core library: primitives, enums, object, string, decimal, DateTime, TimeSpan
        // and Guid.
        if (type.IsPrimitive || type.IsEnum || type == typeof(object) || type == typeof(string) ||
            type == typeof(decimal) || type == typeof(System.DateTime) || type == typeof(System.TimeSpan) ||
            type == typeof(System.Guid)) {
          return true;
        }
        // Nullable types pass; their argument was checked above.
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Nullable<>)) {
          return true;
        }
        // Otherwise only the two collection namespaces.
        return type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic";
      }
    }

    /// <summary>
    /// Data saved on cash out; null by default.
    /// </summary>
    public virtual byte[] GetSpecialData() {
      return null;
    }

    public virtual void HandleLoadSpecialData(SlotEvent e) {

    }

    public virtual void HandleChangeDenomButtonState(SlotEvent e) {

    }

    /// <summary>
    /// A level up recomputes the reel probabilities.
    /// </summary>
    public virtual void HandleLevelUp(SlotEvent e) {
      InitReelProbs();
    }
    
    public virtual void HandleSetCheatForNextSpin(SlotEvent e) {
      SlotEventSetCheatForNextSpin cheatEvent = (SlotEventSetCheatForNextSpin)e;
      this.bShouldNextSpinBeCheat = true;
      // Stops beyond the reel count are ignored.
      for (int i = 0; i < cheatEvent.stops.Length; i++) {
        if (this.iCheatSymbols.Length > i) {
          iCheatSymbols[i] = cheatEvent.stops[i];
        }
      }
    }

    /// <summary>
    /// Hands the landed stops to the debug window and clears the encouragement text.
    /// </summary>
    public void HandleSpinEnded(SlotEvent e) {
      int[] stopArray = new int[m_iNumberOfReels];
      for (int i = 0; i < m_iNumberOfReels; i++) {
        stopArray[i] = slotReels[i].GetReelPosition();
      }
      CheatWindow.SetLastReelStops(stopArray);
      m_strEncouragementText = string.Empty;
    }

    public virtual bool WildMultiplierAffectsWildPayouts() {
      return false;
    }

    /// <summary>
    /// Outside requests go through FireAction, so its gates apply.
    /// </summary>
    public virtual void HandleRequestBetIncrementExternal(SlotEvent e) {
      FireAction(SlotActions.BET_ONE_CREDIT);
    }

    public virtual void HandleRequestBetDecrementExternal(SlotEvent e) {
      FireAction(SlotActions.BET_ONE_LESS_CREDIT);
    }

    public virtual void HandleRequestLineIncrementExternal(SlotEvent e) {
      FireAction(SlotActions.BET_ONE_PAYLINE);
    }

    public virtual void HandleRequestLineDecrementExternal(SlotEvent e) {
      FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
    }

    public virtual void HandleRequestMaxBetExternal(SlotEvent e) {
      FireAction(SlotActions.MAX_BET);
    }

    public virtual void HandleRequestRepeatBetExternal(SlotEvent e) {
      FireAction(SlotActions.PLAY_REPEAT_BET);
    }

    public virtual void HandleRequestPayglassExternal(SlotEvent e) {
      FireAction(SlotActions.SHOW_PAYCHART);
    }

    /// <summary>
    /// Replaces each listed reel's strip with the given one.
    /// </summary>
    public virtual void HandleRequestSetReelsExternal(SlotEvent e) {
      SlotEventSetReels setReels = (SlotEventSetReels)e;
      for (int i = 0; i < setReels.slotReels.Length; ++i) {
        this.slotReels[i].InitReelStrip(setReels.slotReels[i], setReels.slotReels[i].Length);
      }
    }
    
    public virtual void HandleRequestShowInsertMoneyExternal(SlotEvent e) {
      FireAction(SlotActions.SHOW_INSERT_MONEY);
    }

    public virtual VetoVote GetVetoVote(SlotEvent e) {
      // The default type stands for events that are not bet changes, which are then only checked
      // for a warning.
      SlotBetChangeTypes type = SlotBetChangeTypes.PAYBACK_ODDS;
      long paramOne = 0;
      // A line change is refused when neither direction is allowed, finishing any count-up.
      if (e.eventType == SlotEventTypes.CHANGE_PAYLINES_BET) {
        if (!this.OkToFireBetOnePayline() && !this.OkToFireBetOneLessPayline()) {
          if (this.m_eGameState == GameStates.SHOWING_PAYOUTS) {
            AwardRemainingCredits();
          }
          return VetoVote.DENY;
        }
        // An allowed change first leaves a finished payout.
        if (this.OkToFireBetOnePayline() || this.OkToFireBetOneLessPayline()) {
          this.MaybeResetAccumulator();
        }
        type = SlotBetChangeTypes.PAYLINE_BET_COUNT;
        paramOne = ((SlotEventChangePaylinesBet)e).paylinesBet;
      } else if (e.eventType == SlotEventTypes.CHANGE_COINS_BET) {
        // A bet per line change follows the same rules.
        if (!this.OkToFireBetOneCredit() && !this.OkToFireBetOneLessCredit()) {
          if (this.m_eGameState == GameStates.SHOWING_PAYOUTS) {
            AwardRemainingCredits();
          }
          return VetoVote.DENY;
        }
        if (this.OkToFireBetOneCredit() || this.OkToFireBetOneLessCredit()) {
          this.MaybeResetAccumulator();
        }
        type = SlotBetChangeTypes.BET_PER_LINE;
        paramOne = ((SlotEventChangeCoinsBet)e).coinsBet;
      }
      else if (e.eventType == SlotEventTypes.CHANGE_DENOM) {
        // Denomination changes skip the gates and go straight to the warning check.
        type = SlotBetChangeTypes.DENOM;
        paramOne = ((SlotEventChangeDenom)e).denom;
      }
      // A warning replaces the change: the pop-up shows, the veto is announced and the event is
      // refused.
      if (WarnOnBetChangeTypeRequest(type) && pSlotChangeBetWarningInterface != null) {
        pSlotChangeBetWarningInterface.Show(type, paramOne);
        SlotEventDispatcher.Broadcast(new SlotEventVetoHasBeenCalled());
        return VetoVote.DENY;
      }
      return VetoVote.ALLOW;
    }

    /// <summary>
    /// Veto hooks that allow every request.
    /// </summary>
    public virtual VetoVote VetoRequestBetIncrementExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestBetDecrementExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestLineIncrementExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestLineDecrementExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestMaxBetExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestRepeatBetExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestPayglassExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual VetoVote VetoRequestSetReelsExternal(SlotEvent e) {
      return VetoVote.ALLOW;
    }

    public virtual SlotCelebrationStyles GetCelebrationStyle() {
      return SlotCelebrationStyles.Default_None;
    }

    public virtual PhantomTexture GetWarningPopupTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetChangeButtonBaseTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetChangeButtonMOTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetChangeButtonOnClickedTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetChangeButtonDisabledTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetDoNotChangeButtonBaseTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetDoNotChangeButtonMOTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetDoNotChangeButtonOnClickedTexture() {
      return null;
    }
    
    public virtual PhantomTexture GetDoNotChangeButtonDisabledTexture() {
      return null;
    }
    
    /// <summary>
    /// Cashes out at the old denomination, then switches.
    /// </summary>
    public virtual void HandleDenomChanged(SlotEvent e) {
        this.DoCashOutForDenomChange();
        this.SetCurrentDenom((SlotMachineDenominations)((SlotEventChangeDenom)e).denom);
    }
    
    /// <summary>
    /// Default: no warnings.
    /// </summary>
    public virtual bool WarnOnBetChangeTypeRequest(SlotBetChangeTypes type) {
      return false;
    }
    
    public virtual void RenderBetChangeWarning() {
      
    }
    
    public virtual void ResetSavedData() {
      
    }
    
    public virtual void HandleWarningDecision(SlotEvent e) {
      switch (e.eventType) {
        case SlotEventTypes.WARNING_DECISION:
          // Only a decision to go ahead acts; saved data is reset first.
          if (((SlotEventChangeBetWarningDecision)e).bChange) {
            this.ResetSavedData();
            if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.DENOM) {
              this.HandleChangeDenomDecision(e);
            } else if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.PAYLINE_BET_COUNT) {
              this.HandleChangePaylineBetCountDecision(e);
            } else if (((SlotEventChangeBetWarningDecision)e).betChangeType == SlotBetChangeTypes.BET_PER_LINE) {
              this.HandleChangeBetPerLineDecision(e);  
            }
          }
        break;
      }
    }
    
    /// <summary>
    /// Sends the denomination change again as a new event.
    /// </summary>
    public virtual void HandleChangeDenomDecision(SlotEvent e) {
      SlotEventDispatcher.Broadcast(new SlotEventChangeDenom((int)((SlotEventChangeBetWarningDecision)e).newBetValue));
    }
    
    /// <summary>
    /// Sets the line count, shows the solid lines and stops animations.
    /// </summary>
    public virtual void HandleChangePaylineBetCountDecision(SlotEvent e) {
      m_iPaylinesBetCount = ((SlotEventChangeBetWarningDecision)e).newBetValue;
      this.m_bIncreasedPaylineBetCount = true;
      this.m_bShowingSolidPaylines = true;
      SetAllSymbolsState(SymbolStates.IDLE);
    }
    
    /// <summary>
    /// Sets the bet per line and stops animations.
    /// </summary>
    public virtual void HandleChangeBetPerLineDecision(SlotEvent e) {
      m_iBetPerLine = ((SlotEventChangeBetWarningDecision)e).newBetValue;
      SetAllSymbolsState(SymbolStates.IDLE);
    }
    
    public virtual void ShowBetChangeWarning(SlotBetChangeTypes changeType) {
      
    }

    /// <summary>
    /// Frames 0 to 11 at 24 per second are 12 frames, so 500 ms.
    /// </summary>
    public virtual float GetAnimationDuration(int symbolType) {
      int animEndFrame = animatingSymbols[symbolType].GetEndFrame();
      int animStartFrame = animatingSymbols[symbolType].GetStartFrame();
      float frameRate = animatingSymbols[symbolType].GetFrameRate();
      // The end frame must come after the start and the rate must be positive, else 0.
      if (animEndFrame > animStartFrame && frameRate > 0) {
        return 1000 * (animEndFrame - animStartFrame + 1) / frameRate;
      }
      return 0f;
    }
    
    /// <summary>
    /// Rebuilds textures and a few assets after the app regains focus; Init and the post-asset
    /// set-up are not run again, so game state stays.
    /// </summary>
    public IEnumerator LoadAssetsOnFocus() {
      this.InitPhantomTextures();
      yield return null;
      this.InitPhantomTileMaps();
      yield return null;
      this.InitPhantomFonts();
      yield return null;
      this.InitButtons();
      yield return null;
      this.InitAllOtherAssets();
      yield return null;
      // Assets no longer used are let go after the rebuild.
      Resources.UnloadUnusedAssets();

      this.doneLoadingAssets = true;
      InitCoroutineQueue.EndInitCoroutine();
    }

    public override void OnApplicationFocus(bool focus) {
      base.OnApplicationFocus(focus);
    }
    
    public virtual int GetAnyPaySymbolRank() {
      return -1;
    }
    public virtual int GetAnyPaySymbolRank(int payingSymbolType) {
      return -1;
    }

    /// <summary>
    /// After the app regains focus the textures are made again; each game points its sprites,
    /// tile maps and texts back at them.
    /// </summary>
    public virtual void InitPhantomSpritesOnFocus() {
    }

    public virtual void InitAnimatingTileMapsOnFocus() {
    }

    public virtual void InitPhantomTextsOnFocus() {
    }

    public virtual void KillAllParticleSystems() {
    }

    /// <summary>
    /// Lets go of the textures that fTime (ms) has not used, the celebrations' ones first.
    /// </summary>
    public override void FlushAllTextures(float fTime) {
      base.FlushAllTextures(fTime);
      if (pSlotCelebrationManager != null) {
        pSlotCelebrationManager.FlushAllTextures(fTime);
      }
    }

    /// <summary>
    /// The case buttons (bet, lines, spin) drawn on the machine's case; each kind of machine draws
    /// its own.
    /// </summary>
    public virtual void RenderSlotCaseButtons() {
    }

    /// <summary>
    /// The sound of credits counting up while a win pays out.
    /// </summary>
    public virtual void PlayPayingOutSound() {
      // Loops the count-up sound while it exists.
      if (genericCreditCounterSample != null) {
        genericCreditCounterSample.Loop();
      }
    }

    /// <summary>
    /// Stops the count-up sound.
    /// </summary>
    public virtual void StopCreditCounterLoop() {
      if (genericCreditCounterSample != null) {
        genericCreditCounterSample.Stop();
      }
    }

    /// <summary>
    /// Stops the count-up loop of a base game or free spins win; the game's own
    /// StopCreditCounterLoop knows which loop is playing.
    /// </summary>
    public void StopCreditCounterLoop(bool bDoingFreeSpins) {
      StopCreditCounterLoop();
    }

    /// <summary>
    /// The beat (ms) of a credit count-up loop of the given kind, the step the games' counter
    /// loops (m_pSlotCounterLoop) play at; the plain ding and every default beat at 125.
    /// </summary>
    public virtual float GetCounterLoopBeatTime(CreditCounterLoopTypes eType) {
      return 125.0f;
    }

    /// <summary>
    /// Pays a free spin's win into the free spins total; the games count it up their own way.
    /// </summary>
    public virtual void UpdateFreeSpinsPayingOutState() {
      UpdatePayingOutState();
    }

    #region Case buttons
    /// <summary>
    /// Case buttons go through FireAction, so its gates apply.
    /// </summary>
    public virtual void HandleCashOutButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.CASH_OUT);
    }

    public virtual void HandleSelectLinesButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.BET_ONE_PAYLINE);
    }

    public virtual void HandleSelectLinesMinusButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.BET_ONE_LESS_PAYLINE);
    }

    public virtual void HandleBetPerLineButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.BET_ONE_CREDIT);
    }

    public virtual void HandleBetPerLineMinusButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.BET_ONE_LESS_CREDIT);
    }

    public virtual void HandlePlayRepeatBetButtonEvent(ButtonEvent e) {
      FireAction(SlotActions.PLAY_REPEAT_BET);
    }

    /// <summary>
    /// The denomination shown on the case; the machines with one draw it.
    /// </summary>
    public virtual void RenderCaseDenomination() {
    }
    #endregion

    /// <summary>
    /// Locked reels keep their position when the reels spin.
    /// </summary>
    public virtual bool IsReelLocked(int reel) {
      return false;
    }

    public int GetNumberOfPaylines() {
      return this.m_iNumberOfPaylines;
    }

    /// <summary>
    /// Cycling before payout is skipped when the game holds no lines here (a game whose reel sets
    /// hold their own lines) or when the payline renderer reports that every line is a scatter.
    /// Without a Wi renderer (the classic games draw with their own) lines always cycle.
    /// </summary>
    public virtual bool DoPaylinesCycleBeforePayout() {
      if (this.currentWinningLines.Size() == 0) {
        return false;
      }
      if (paylineRenderer is WiPaylineRenderer) {
        WiPaylineRenderer wpr = (WiPaylineRenderer)paylineRenderer;
        if (wpr.DoesListOfLinesHaveOnlyScatters(this.currentWinningLines)) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Starts counting up the total and animates the current line.
    /// </summary>
    public virtual void AdvanceGameToShowingPayouts() {
      m_eGameState = GameStates.SHOWING_PAYOUTS;
      long retValue = GetTotalWinAmount();
      StartCountup(retValue);
      SetAllWinningSymbolsToAnimate();
      RestartSymbolAnimations();
      PlayWinningSymbolSound();
    }
    
    public virtual void ResetPaylineCyclingVariables() {
      m_iCurrentWinningLineIndex = 0;
      m_bShownAllWinningPaylines = false;
      m_bChangedPaylines = true;
      m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
      if (m_eGameState == GameStates.SHOWING_PAYLINES_BEFORE_PAYOUTS) {
        SlotEventDispatcher.Broadcast(new SlotEventShowSinglePayline(this.currentWinningLines, this.currentWinningLines[this.m_iCurrentWinningLineIndex].paylineIndex, 1));
      } else if (m_eGameState == GameStates.SHOWING_PAYOUTS) {
        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.currentWinningLines, m_iCurrentWinningLineIndex, false));
      }
    }
    
    /// <summary>
    /// Cycle timing setters, in ms.
    /// </summary>
    public virtual void SetBasePaylineCycleRate(float fCycleRate) {
      m_fPaylineCycleRate = fCycleRate;
    }
    
    public virtual void SetQuickPaylineCycleRate(float fCycleRate) {
      m_fQuickPaylineCycleRate = fCycleRate;
    }
    
    public virtual void SetFinalQuickCycleHoldRate(float fCycleRate) {
      m_fFinalQuickCycleHoldRate = fCycleRate;
    }

    /// <summary>
    /// Follows the cash or credits choice sent by the dashboard.
    /// </summary>
    public void HandleToggleShowCashCredits(SlotEvent e) {
      SlotEventSetShowCashOrCredits setCashCredits = (SlotEventSetShowCashOrCredits)e;
      m_bShowAsCash = setCashCredits.bShowingCash;
    }

    public virtual void HandleShowPaycharts(SlotEvent e) {
      
    }
  }
}
