/*
 * Runs a five-reel, four-row, 50-line slot game with a free-spin mode and a three-object pick
 * bonus, by overriding the init, frame, spin and bonus hooks of HydraReelSlotGame. Initialization
 * builds two asset maps, a math model, two symbol tables and two reel sets; the base reel set sits
 * at list index 0 and the free-spin set at index 1, and m_bDoingFreeSpins chooses between them
 * through GetAppropriateReelSetID. When a reel lands, HandleReelLandedEvent picks a stop sound,
 * starts landing animations and stops the next reel, so the reels stop one after another from left
 * to right. After a spin the pre-pay and post-pay hooks queue bonus entries by ID, and InitBonus
 * and UpdateBonus route each ID to its own init and update pair, which wait on two timer sprites
 * and finish by calling CheckPayoutStatus. Per-spin counters and the pick lists are cleared in
 * ResetSpinBasedVariables, while iFreeSpinCounter and iReelsSpinIndex carry across a whole
 * free-spin round.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
  public class EmeraldFallsHDSlotGame : HydraReelSlotGame
  {
    /// <summary>
    /// Game-specific asset map created in InitializeAssetMaps; nearly every other Init method reads
    /// sprites, sounds and layout rects from it, so InitializeAssetMaps must run before them.
    /// </summary>
    protected EmeraldFallsHDAssetMap assetMap_EmeraldFalls;
    /// <summary>
    /// Shared asset map that supplies the coin and bill particle systems used by the celebrations.
    /// </summary>
    protected HydraVelranexAssetMap assetMap_VelranexBase;
    /// <summary>
    /// Base-game symbols indexed by symbol ID, so pSymbols_Main[i] has ID i; ID 0 is the wild, 10
    /// the free-games scatter and 11 the pick symbol, matching the SYMBOL_ constants below.
    /// </summary>
    public EmeraldFallsHDSymbol[] pSymbols_Main = new EmeraldFallsHDSymbol[12];
    /// <summary>
    /// Free-spin symbols, also indexed by ID; InitSymbolLists fills only IDs 0 to 10, so element 11
    /// stays null.
    /// </summary>
    public EmeraldFallsHDSymbol[] pSymbols_Free = new EmeraldFallsHDSymbol[12];
    /// <summary>
    /// Full-screen overlay animations, centred at the screen midpoint; all start at fade level 0
    /// except the main reel screen, and RenderGameOverlay and RenderReelPlateLayer draw them every
    /// frame whatever their fade.
    /// </summary>
    public PhantomSprite pSprite_TransInAnim;
    public PhantomSprite pSprite_TransOutAnim;
    public PhantomSprite pSprite_MainReelScreen;
    public PhantomSprite pSprite_BonusReelScreen;
    public PhantomSprite pSprite_FiveOfAKind;
    public PhantomSprite pSprite_TallyCongrats_WinAmount;
    /// <summary>
    /// The three pick objects of the pick bonus, created in InitPickemBonus, drawn by
    /// RenderSymbolOverlayLayer and cleared in pick state 2 and on every spin reset.
    /// </summary>
    private PhantomArrayList<HydraPickemObject> pList_PickemObjs;
    /// <summary>
    /// Text sprites that show the credit value above each pick object, added by showCreditAtSymbol
    /// and cleared together with the pick objects.
    /// </summary>
    private PhantomArrayList<PhantomSprite> pList_PickemPrizes;
    /// <summary>
    /// One rect per reel that holds a pick symbol, in reel order, centred on that symbol; pick
    /// object i and its prize text use rect i.
    /// </summary>
    private PhantomArrayList<PhantomRect> pList_BonusSymbolRects;
    /// <summary>
    /// Spin sound started by SetAllReelsToSpin in the base game only; it holds a value only while
    /// the sound plays, and StopNorvaTixSample fades it out and nulls it.
    /// </summary>
    protected PhantomSample pNorvaTixSample;
    /// <summary>
    /// Sprite used only as a timer: bonus init methods queue dummy actions on it, and the update
    /// methods wait for ActionsComplete before moving on.
    /// </summary>
    protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();
    /// <summary>
    /// Second timer sprite, used for delayed sounds in the pick bonus and for the halfway point of
    /// the free-spin intro animation.
    /// </summary>
    protected PhantomSprite pSprite_SoundTimer = new PhantomSprite();
    /// <summary>
    /// One render transform handed to both reel sets for drawing their symbols.
    /// </summary>
    protected RenderTransform rt_ControlSprite = new RenderTransform();
    /// <summary>
    /// Payline shapes filled in InitPaylineRenderer: 50 lines, each giving a row from 1 to 4 for
    /// each of the 5 reels.
    /// </summary>
    protected int[][] paylines; //50x5
    /// <summary>
    /// One color per payline; InitPaylineRenderer allocates the array and leaves every entry at its
    /// default value.
    /// </summary>
    protected PhantomColor[] paylineColors; //50
    protected HydraInfotext pInfoText_Base;
    protected HydraInfotext pInfoText_FreeSpin;
    protected int iNumberOfReels; //五档
    protected int iNumberOfRows; //四排
    /// <summary>
    /// Free-spin music step passed to IncrementFreeSpinsMusic on each free spin; it cycles from 0
    /// to 9 and is set back to 0 when free spins end.
    /// </summary>
    protected int iReelsSpinIndex;
    /// <summary>
    /// Number of pick-symbol landing sounds played this spin; it also indexes
    /// pSamples_Bonus_Trigger, and since only reels 1, 2 and 3 can count, it reaches at most 3.
    /// </summary>
    protected int iNumberOfBonusSymbol = 0;
    /// <summary>
    /// Number of free-games landing sounds played this spin; it indexes pSamples_FreeGames_Trigger,
    /// and only reels 0, 2 and 4 can count, so it reaches at most 3.
    /// </summary>
    protected int iNumberOfFreeGamesSymbol;
    /// <summary>
    /// Cap on the total spins awarded in one free-spin round, including retriggers; InitFSRetrigger
    /// clamps each award to it.
    /// </summary>
    protected int iMaxFreeSpinCount = 50;
    /// <summary>
    /// Step of the pick bonus state machine in UpdatePickemBonus, from 0 to 3.
    /// </summary>
    protected int iPickemBonusState = 0;
    /// <summary>
    /// Running total of free spins awarded in the current round: set by AddFreeSpinsBonusToQueue
    /// and increased by InitFSRetrigger.
    /// </summary>
    protected int iFreeSpinCounter = 0;
    /// <summary>
    /// Test value for the pick bonus; when it is not 0, InitPickemBonus rerolls the prizes until
    /// the first prize equals it. TriggerWaterfallBonus sets it.
    /// </summary>
    protected int iCheatPickemMultiplier;
    /// <summary>
    /// Position in iCheatPickemArray; TriggerWaterfallBonus advances it and wraps it.
    /// </summary>
    protected int iCheatPickemArrayIndex;
    protected int[] iCheatPickemArray;
    /// <summary>
    /// Milliseconds between the fade flips in BlinkSymbol.
    /// </summary>
    private const float _BLINK_PAUSE = 200f;
    /// <summary>
    /// Symbol IDs, equal to the array indices in pSymbols_Main and pSymbols_Free.
    /// </summary>
    private const int SYMBOL_WILD = 0;
    private const int SYMBOL_FREE_GAMES = 10;
    private const int SYMBOL_PICKEM = 11;
    /// <summary>
    /// Bonus IDs stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID in
    /// InitBonus and UpdateBonus.
    /// </summary>
    private const int FREE_SPINS_BONUS_ID = 0;
    private const int FS_TRANSIN_BONUS_ID = 1;
    private const int FS_TRANSOUT_BONUS_ID = 2;
    private const int FS_RETRIGGER_BONUS_ID = 3;
    private const int FS_TALLY_BONUS_ID = 4;
    private const int FIVE_OF_A_KIND_BONUS_ID = 5;
    private const int PICKEM_BONUS_ID = 6;
    /// <summary>
    /// Set in AddPrePayBonusRoundsToQueue when a free spin lands a free-games symbol while the
    /// round is below its cap; while set, AddPostPayBonusRoundsToQueue does not queue the
    /// end-of-round bonuses. It is reset on each spin.
    /// </summary>
    protected bool bHasRetriggered = false;
    /// <summary>
    /// Raised by HandlePickemBonusSelected and cleared by UpdatePickemBonus state 1, which then
    /// starts the reveal wait.
    /// </summary>
    protected bool bPickemBonusSelected = false;
    /// <summary>
    /// Set by HandleFreeGamesSymbolsLanding during free spins; InitFSRetrigger uses these flags to
    /// choose how long to wait for the retrigger animation.
    /// </summary>
    protected bool bRetriggerSymbolOnLastReel;
    protected bool bRetriggerSymbolOnFourthReel;
    /// <summary>
    /// Set when a winning line is shown, so HandleClearWinningLine resets the symbol fades once and
    /// not on every clear event.
    /// </summary>
    private bool winningLinesNeedClear;

    public EmeraldFallsHDSlotGame() { }

    public override string GetSlotName() { return "Emerald Falls HD"; }
    public override PhantomSample GetIntroMusic() { return assetMap_EmeraldFalls.pSample_Game_Intro; }
    /// <summary>
    /// Runs the base setup first, then builds both game asset maps on the shared atlas and
    /// registers them with the asset map manager.
    /// </summary>
    protected override void InitializeAssetMaps()
    {
      base.InitializeAssetMaps();
      assetMap_EmeraldFalls = new EmeraldFallsHDAssetMap(atlas);
      assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
      assetMapManager.Add(assetMap_EmeraldFalls);
      assetMapManager.Add(assetMap_VelranexBase);
    }
    public override void InitPreAssetVariables() //初始化变量
    {
      //can overridden for changing high level variables, like iNumberOfReels
      base.InitPreAssetVariables();
      // The three lists are created here because ResetSpinBasedVariables and the render methods
      // use them from the first spin onward.
      pList_PickemObjs = new PhantomArrayList<HydraPickemObject>();
      pList_PickemPrizes = new PhantomArrayList<PhantomSprite>();
      pList_BonusSymbolRects = new PhantomArrayList<PhantomRect>();
      // All 50 lines are always bet, and the bet count given to every reel set comes from
      // m_iPaylinesBetCount.
      this.m_iNumberOfPaylines = 50;
      this.m_iNumberOfPaycharts = 5;
      this.m_iPaylinesBetCount = 50L;
      this.m_iBetPerLine = CONFIG_defaultBetPerLine;
      this.iNumberOfReels = 5;
      this.iNumberOfRows = 4;
      // Index 0 holds 0, which means off; TriggerWaterfallBonus increments the index before it
      // reads the array, so its first press selects 3, and after 100 it wraps back to 0.
      this.iCheatPickemArray = new int[] { 0, 3, 4, 5, 6, 7, 8, 10, 15, 20, 25, 40, 50, 100 };
    }
    /// <summary>
    /// Builds two infotext banners: the base banner fades through ShowInfotext and HideInfotext,
    /// the free-spin banner has no transition delegates. Only the base banner starts enabled, and
    /// FadeToFreeSpinReelPlate and FadeBackToBaseReelPlate swap them.
    /// </summary>
    public override void InitInfotexts()
    {
      PhantomSprite pSprite;
      base.InitInfotexts();

      this.pInfoText_Base = new HydraInfotext(1, 3);
      pSprite = new PhantomSprite();
      pSprite.CreateFromAnimatingTileMap(assetMap_EmeraldFalls.pAEComp_InfoBanner1);
      pSprite.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      // The banner starts invisible; the show delegate fades it in.
      pSprite.SetFadeLevel(0f);

      this.pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite, new HydraInfotext.TransitionDelegate(ShowInfotext), new HydraInfotext.TransitionDelegate(HideInfotext));

      this.pInfoText_FreeSpin = new HydraInfotext(1, 3);
      pSprite = new PhantomSprite();
      pSprite.CreateFromAnimatingTileMap(assetMap_EmeraldFalls.pAEComp_InfoBanner3);
      pSprite.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      pSprite.SetFadeLevel(0f);
      this.pInfoText_FreeSpin.AddInfotextSpriteAndTransitionDelegates(pSprite, null, null);

      //Set the infotext we want to start with
      this.pInfoText_Base.SetEnabled(true);
      this.pInfoText_FreeSpin.SetEnabled(false);
    }
    /// <summary>
    /// Clears any pending fade first, so a hide still in the queue cannot run after this show, then
    /// fades from 0 to 1 over 500 ms starting at fStartTime, and returns the 500 ms so the infotext
    /// can time its next step.
    /// </summary>
    private float ShowInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
    {
      float fDuration = 500f;
      pSprite.ClearActionsQueue();
      pSprite.QueueFade(fStartTime, 0f, 1f, fDuration);
      return fDuration;
    }
    /// <summary>
    /// Mirror of ShowInfotext: a 500 ms fade from 1 to 0 that returns its duration.
    /// </summary>
    private float HideInfotext(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
    {
      float fDuration = 500f;
      pSprite.ClearActionsQueue();
      pSprite.QueueFade(fStartTime, 1f, 0f, fDuration);
      return fDuration;
    }

    /// <summary>
    /// Builds five paychart pages, all drawn in layout rect 0; page i gets pay page animation i,
    /// stretched over the whole page rect from (0,0) to (1,1).
    /// </summary>
    public override void InitPaycharts()
    {
      m_pPaychartObject = new HydraPaychart();
      m_pPaychartObject.SetPayglassDrawRect(assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(0));
      for (int i = 0; i < 5; i++)
      {
        m_pPaychartObject.AddPaychartPage(assetMap_EmeraldFalls.pTexture_PickemPrize);
        m_pPaychartObject.AddElementAnimatingTileMap(assetMap_EmeraldFalls.pAEComp_PayPages[i], new PhantomRect(0f, 0f, 1f, 1f), i, false, 2);
      }
    }

    /// <summary>
    /// The paychart navigation handlers only play the click sound and do not call the base
    /// handlers.
    /// </summary>
    public override void HandleShowPaycharts(SlotEvent e)
    {
      assetMap_HydraBase.pSample_Click.Play();
    }
    public override void HandleNextPaychart(SlotEvent e)
    {
      assetMap_HydraBase.pSample_Click.Play();
    }
    public override void HandlePreviousPaychart(SlotEvent e)
    {
      assetMap_HydraBase.pSample_Click.Play();
    }
    public override void HandleReturnToGamePaychart(SlotEvent e)
    {
      assetMap_HydraBase.pSample_Click.Play();
    }
    /// <summary>
    /// Creates the overlay sprites centred on screen. Only the main reel screen starts visible; the
    /// bonus reel screen starts at 0 and FadeToFreeSpinReelPlate fades it in above the main screen.
    /// </summary>
    public override void InitPhantomSprites()
    {
      base.InitPhantomSprites();
      this.pSprite_TransInAnim = new PhantomSprite();
      this.pSprite_TransInAnim.CreateFromAnimatingTileMap(this.assetMap_EmeraldFalls.pAEComp_TransIn);
      this.pSprite_TransInAnim.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      this.pSprite_TransInAnim.SetFadeLevel(0f);
      this.pSprite_TransOutAnim = new PhantomSprite();
      this.pSprite_TransOutAnim.CreateFromAnimatingTileMap(this.assetMap_EmeraldFalls.pAEComp_TransOut_Waterfall);
      this.pSprite_TransOutAnim.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      this.pSprite_TransOutAnim.SetFadeLevel(0f);
      this.pSprite_MainReelScreen = new PhantomSprite();
      this.pSprite_MainReelScreen.CreateFromAnimatingTileMap(this.assetMap_EmeraldFalls.pAEComp_MainReelScreen);
      this.pSprite_MainReelScreen.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      this.pSprite_MainReelScreen.SetFadeLevel(1f);
      this.pSprite_BonusReelScreen = new PhantomSprite();
      this.pSprite_BonusReelScreen.CreateFromAnimatingTileMap(this.assetMap_EmeraldFalls.pAEComp_BonusReelScreen);
      this.pSprite_BonusReelScreen.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      this.pSprite_BonusReelScreen.SetFadeLevel(0f);
      this.pSprite_FiveOfAKind = new PhantomSprite();
      this.pSprite_FiveOfAKind.CreateFromAnimatingTileMap(this.assetMap_EmeraldFalls.pAEComp_5ofakind);
      this.pSprite_FiveOfAKind.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      this.pSprite_FiveOfAKind.SetFadeLevel(0f);
      this.pSprite_TallyCongrats_WinAmount = new PhantomSprite();
      // The tally text starts empty; InitFSTransOut fills in the free-spin win. It sits at the
      // midpoint of layout rect 16 and is limited to that rect's width.
      this.pSprite_TallyCongrats_WinAmount.CreateFromText(String.Empty, assetMap_EmeraldFalls.pFont_GreenTally);
      this.pSprite_TallyCongrats_WinAmount.SetMidPosition(assetMap_EmeraldFalls.cl_EmeraldFalls.GetNewMidPoint(16));
      this.pSprite_TallyCongrats_WinAmount.SetDrawWithinWidth(assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(16).w);
      this.pSprite_TallyCongrats_WinAmount.SetFadeLevel(0f);
    }
    /// <summary>
    /// Builds the celebration manager with the base and free-spin sounds, nine win tiers with
    /// count-up durations, four thresholds and three looping particle systems, then stores it in
    /// pSlotCelebrationManager. SetAllReelsToSpin casts it back to EmeraldFallsHDCelebrations.
    /// </summary>
    public override void InitCelebrations()
    {
      EmeraldFallsHDCelebrations emeraldFallsHDCelebrations = new EmeraldFallsHDCelebrations(true);
      emeraldFallsHDCelebrations.InitBaseSamples(assetMap_EmeraldFalls.pSamples_Bangup, null);
      emeraldFallsHDCelebrations.InitFreeSpinSamplesWithFSMusics(assetMap_EmeraldFalls.pSamples_Frenzy, assetMap_EmeraldFalls.pSample_Bonus_Bangup, assetMap_EmeraldFalls.pSample_Bonus_Stinger);
      int[] winTiersMultipliers = new int[] { 0, 25, 41, 97, 161, 241, 520, 1250, 10000000 }; //倍数下限
      // Both arrays hold nine entries and are passed together as one tier table.
      float[] countupDurations = new float[] { 669f, 2611f, 3215f, 5090f, 10178f, 23035f, 33742f, 76606f, 181604f };
      emeraldFallsHDCelebrations.SetWinAmountsAndCountupDurations(winTiersMultipliers, countupDurations);
      emeraldFallsHDCelebrations.SetFreeSpinMusicFadeInDuration(250f);
      emeraldFallsHDCelebrations.SetPlayTrailingAudioForBangups(true);
      emeraldFallsHDCelebrations.SetThreshold(0, 0f);
      emeraldFallsHDCelebrations.SetThreshold(1, 10f);
      emeraldFallsHDCelebrations.SetThreshold(2, 25f);
      emeraldFallsHDCelebrations.SetThreshold(3, 50f);
      emeraldFallsHDCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Coins, 1);
      emeraldFallsHDCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_CoinsAndBills, 2);
      emeraldFallsHDCelebrations.AddMainParticleSystem(assetMap_VelranexBase.pParticle_Bills, 3);
      // Particle systems 1 to 3 each loop with a 2500 ms delay.
      emeraldFallsHDCelebrations.SetMainAreaParticleSystemToLoopWithDelay(1, true, 2500, null);
      emeraldFallsHDCelebrations.SetMainAreaParticleSystemToLoopWithDelay(2, true, 2500, null);
      emeraldFallsHDCelebrations.SetMainAreaParticleSystemToLoopWithDelay(3, true, 2500, null);
      this.pSlotCelebrationManager = emeraldFallsHDCelebrations;
    }
    /// <summary>
    /// InitSymbolLists reads symbol pays and InitReelSets reads reel probabilities from this model,
    /// so it must be ready, with its math loader attached and InitMathVars run, before either of
    /// them runs.
    /// </summary>
    public override void InitMathModel()
    {
      base.InitMathModel();
      this.mathModel = new EmeraldFallsHDMathModel();
      this.mathModel.SetMathLoader(assetMap_EmeraldFalls.ml_EmeraldFalls);
      this.mathModel.InitMathVars();
    }
    /// <summary>
    /// Every symbol is sized by layout rect 17. Main symbols cover IDs 0 to 11 and free symbols IDs
    /// 0 to 10; both tables take pays for each ID from the same math model.
    /// </summary>
    protected override void InitSymbolLists()
    {
      int i = 0;
      PhantomRect symbolMask = assetMap_EmeraldFalls.cl_EmeraldFalls.GetNewRect(17);

      //Set the main symbols
      for (i = 0; i < 12; i++)
      {
        EmeraldFallsHDSymbol symbol = new EmeraldFallsHDSymbol(i, this.assetMap_EmeraldFalls.pAnims_BaseSymbols[i], symbolMask.w, symbolMask.h);
        symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
        this.pSymbols_Main[i] = symbol;
      }
      //Set the free symbols
      for (i = 0; i < 11; i++)
      {
        EmeraldFallsHDSymbol symbol = new EmeraldFallsHDSymbol(i, this.assetMap_EmeraldFalls.pAnims_FreeSymbols[i], symbolMask.w, symbolMask.h);
        symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(i));
        this.pSymbols_Free[i] = symbol;
      }
      //Set Wild symbol and its animation
      this.pSymbols_Main[0].SetWildBehavior(true, true);
      this.pSymbols_Main[0].SetRenderBehavior(true, true);
      this.pSymbols_Main[0].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_Wild);
      //Set FreeGames Symbol AnimationSelect
      this.pSymbols_Main[10].SetWildBehavior(false, false);
      this.pSymbols_Main[10].SetIsBonusSymbol(true);
      this.pSymbols_Main[10].SetIsScatterSymbol(true);
      this.pSymbols_Main[10].SetRenderBehavior(true, true);
      // Two animations are registered on the free-games symbol; in the base game
      // HandleFreeGamesSymbolsLanding starts the one at index 1 when the symbol lands.
      this.pSymbols_Main[10].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_FreeGames);
      this.pSymbols_Main[10].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_FreeGamesLanding);
      //Set BonusLogo Symbol Animation
      this.pSymbols_Main[11].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_Bonus);
      //Set Wild symbol and its animation
      this.pSymbols_Free[0].SetWildBehavior(true, true);
      this.pSymbols_Free[0].SetRenderBehavior(true, true);
      this.pSymbols_Free[0].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_Wild);
      //Set Retrigger Symbol and its animation
      this.pSymbols_Free[10].SetWildBehavior(false, false);
      this.pSymbols_Free[10].SetIsBonusSymbol(true);
      this.pSymbols_Free[10].SetRenderBehavior(true, true);
      this.pSymbols_Free[10].SetAECompAsSymbolAnimation(this.assetMap_EmeraldFalls.pAEComp_Retrigger);
    }
    public override float GetPaylineCycleInterval()
    {
      // Milliseconds per payline in the win cycle: 5 with insta spins, otherwise 2000.
      return (this.bInstaSpinsEnabled ? 5 * 1f : 2f * 1000f);
    }
    public override void InitPaylineRenderer()
    {
      // Entry k gives the row used on reels 0 to 4, with rows counted from 1 to 4. For example,
      // paylines[4] = {2,3,4,3,2} dips from row 2 to row 4 on the middle reel and climbs back.
      this.paylines = new int[50][];
      this.paylines[0] = new int[] { 2, 2, 2, 2, 2 };
      this.paylines[1] = new int[] { 3, 3, 3, 3, 3 };
      this.paylines[2] = new int[] { 1, 1, 1, 1, 1 };
      this.paylines[3] = new int[] { 4, 4, 4, 4, 4 };
      this.paylines[4] = new int[] { 2, 3, 4, 3, 2 };
      this.paylines[5] = new int[] { 3, 2, 1, 2, 3 };
      this.paylines[6] = new int[] { 1, 1, 2, 3, 4 };
      this.paylines[7] = new int[] { 4, 4, 3, 2, 1 };
      this.paylines[8] = new int[] { 2, 1, 1, 1, 2 };
      this.paylines[9] = new int[] { 3, 4, 4, 4, 3 };
      this.paylines[10] = new int[] { 1, 2, 3, 4, 4 };
      this.paylines[11] = new int[] { 4, 3, 2, 1, 1 };
      this.paylines[12] = new int[] { 2, 1, 2, 3, 2 };
      this.paylines[13] = new int[] { 3, 4, 3, 2, 3 };
      this.paylines[14] = new int[] { 1, 2, 1, 2, 1 };
      this.paylines[15] = new int[] { 4, 3, 4, 3, 4 };
      this.paylines[16] = new int[] { 2, 3, 2, 1, 2 };
      this.paylines[17] = new int[] { 3, 2, 3, 4, 3 };
      this.paylines[18] = new int[] { 1, 2, 2, 2, 1 };
      this.paylines[19] = new int[] { 4, 3, 3, 3, 4 };
      this.paylines[20] = new int[] { 2, 2, 3, 4, 4 };
      this.paylines[21] = new int[] { 3, 3, 2, 1, 1 };
      this.paylines[22] = new int[] { 2, 2, 1, 2, 2 };
      this.paylines[23] = new int[] { 3, 3, 4, 3, 3 };
      this.paylines[24] = new int[] { 2, 3, 3, 3, 4 };
      this.paylines[25] = new int[] { 3, 2, 2, 2, 1 };
      this.paylines[26] = new int[] { 1, 1, 2, 1, 1 };
      this.paylines[27] = new int[] { 4, 4, 3, 4, 4 };
      this.paylines[28] = new int[] { 1, 2, 3, 3, 4 };
      this.paylines[29] = new int[] { 4, 3, 2, 2, 1 };
      this.paylines[30] = new int[] { 1, 1, 1, 2, 3 };
      this.paylines[31] = new int[] { 4, 4, 4, 3, 2 };
      this.paylines[32] = new int[] { 2, 1, 1, 2, 3 };
      this.paylines[33] = new int[] { 3, 4, 4, 3, 2 };
      this.paylines[34] = new int[] { 1, 2, 2, 3, 4 };
      this.paylines[35] = new int[] { 4, 3, 3, 2, 1 };
      this.paylines[36] = new int[] { 2, 1, 2, 3, 4 };
      this.paylines[37] = new int[] { 3, 4, 3, 2, 1 };
      this.paylines[38] = new int[] { 1, 2, 3, 4, 3 };
      this.paylines[39] = new int[] { 4, 3, 2, 1, 2 };
      this.paylines[40] = new int[] { 1, 2, 3, 2, 1 };
      this.paylines[41] = new int[] { 4, 3, 2, 3, 4 };
      this.paylines[42] = new int[] { 3, 2, 2, 2, 3 };
      this.paylines[43] = new int[] { 2, 3, 3, 3, 2 };
      this.paylines[44] = new int[] { 4, 3, 2, 2, 3 };
      this.paylines[45] = new int[] { 1, 2, 3, 3, 2 };
      this.paylines[46] = new int[] { 2, 3, 4, 4, 3 };
      this.paylines[47] = new int[] { 3, 2, 1, 1, 2 };
      this.paylines[48] = new int[] { 3, 2, 2, 3, 4 };
      this.paylines[49] = new int[] { 2, 3, 3, 2, 1 };

      // Allocated with 50 entries but not filled here, so every line keeps the default color.
      this.paylineColors = new PhantomColor[50];
    }
    /// <summary>
    /// Creates the base set first and the free-spin set second; InitReelSet appends to
    /// pListReelSets, so this call order is what puts them at indices 0 and 1, which
    /// GetAppropriateReelSetID depends on.
    /// </summary>
    protected override void InitReelSets()
    {
      base.InitReelSets();
      InitReelSet(0, this.m_iBetPerLine, this.pSymbols_Main, this.paylines, this.paylineColors, (this.mathModel as HydraPhantomMathModel).GetReelProbsForSet(0));
      InitReelSet(1, this.m_iBetPerLine, this.pSymbols_Free, this.paylines, this.paylineColors, (this.mathModel as HydraPhantomMathModel).GetReelProbsForSet(1));
    }
    /// <summary>
    /// Builds one reel per entry in reelProbs. Reel i gets its screen rect from GetRectForReel
    /// (layout rect 10 - i) and its symbol mask from layout rect 15 - i; for example, reel 0 uses
    /// rects 10 and 15 and reel 4 uses rects 6 and 11. Only set 0 starts active, visible and
    /// broadcasting line info, and the set is appended to pListReelSets after Init.
    /// </summary>
    protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
    {
      HydraReelSet reelSet;
      int i = 0;
      int n = reelProbs.Length;
      bool defaultSet = (iSetID == 0);

      reelSet = new HydraReelSet();
      // Every reel stop in this set calls HandleReelLandedEvent, which stops the next reel, so
      // each landing starts the next stop.
      reelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
      // Line payouts ask GetMultiplierForPayout, so free-spin wins use the free-spin multiplier.
      reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
      reelSet.SetReelSetID(iSetID);
      reelSet.AttachPaylineShapes(paylines);
      reelSet.AttachPaylineColors(paylineColors);
      reelSet.SetBetPerLine(betPerLine);
      reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

      for (i = 0; i < n; i++)
      {
        PhantomRect symbolMaskRect = assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(15 - i);
        EmeraldFallsHDHydraSlotReel reel = new EmeraldFallsHDHydraSlotReel(i, symbols, reelProbs[i], this.iNumberOfRows, GetRectForReel(iSetID, i), symbolMaskRect);

        reelSet.Add(reel);
      }

      reelSet.SetUseConstantPaylineCycleRate(false);
      reelSet.SetRenderTransformForSymbols(this.rt_ControlSprite);
      reelSet.AttachPaylineRenderer(InitReelSet_GetPaylineRenderer());

      reelSet.SetIsActive(defaultSet);
      reelSet.SetIsVisible(defaultSet);
      reelSet.SetDoBroadcastLineInfo(defaultSet);
      // Only the free-spin set gets an encouragement message; it stays hidden until
      // ActivateFreeSpinReel shows it.
      if (!defaultSet)
        reelSet.SetEncouragementMessage("Bonus Reels in Play!");
      reelSet.Init();
      this.pListReelSets.Add(reelSet);
    }
    public override int GetMultiplierForPayout()
    {
      // Returns 1 in the base game; in free spins it returns the math model's free-spin multiplier
      // cast to int, which drops any fractional part.
      return this.m_bDoingFreeSpins ? (int)(this.mathModel as EmeraldFallsHDMathModel).GetFreeSpinsMultiplier() : 1;
    }
    protected HydraPaylineRenderer InitReelSet_GetPaylineRenderer()
    {
      // The payline renderer is built with no textures.
      HydraPaylineRenderer paylineRenderer = new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null);
      return paylineRenderer;
    }
    /// <summary>
    /// Subscribes to show and clear winning line events on top of the base listeners;
    /// RemoveSlotEventListeners undoes both and also detaches the two infotexts.
    /// </summary>
    public override void AddSlotEventListeners()
    {
      base.AddSlotEventListeners();
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler(this.HandleShowWinningLine));
      SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, new SlotEventDispatcher.EventHandler(this.HandleClearWinningLine));
    }
    public override void RemoveSlotEventListeners()
    {
      base.RemoveSlotEventListeners();
      this.pInfoText_Base.RemoveSlotEventListeners();
      this.pInfoText_FreeSpin.RemoveSlotEventListeners();
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, new SlotEventDispatcher.EventHandler(this.HandleShowWinningLine));
      SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.CLEAR_WINNING_LINES, new SlotEventDispatcher.EventHandler(this.HandleClearWinningLine));
    }
    /// <summary>
    /// Blinks the symbols of the line being shown: it takes the line at currentShowingIndex and
    /// walks its first winningSymbolCount symbols, skipping the wild, free-games and pick symbols,
    /// which have their own animations. The flag set here tells HandleClearWinningLine that fades
    /// need resetting.
    /// </summary>
    protected override void HandleShowWinningLine(SlotEvent e)
    {
      //Extract the SlotEvent into a ShowWinningLine Event
      float fTime = PhantomUtil.PhantomGetTimeMS();
      SlotEventShowWinningLine pShowWinningLineEvent = e as SlotEventShowWinningLine;
      WinningLineInfo currentWinningLine = pShowWinningLineEvent.winningLines.At(pShowWinningLineEvent.currentShowingIndex);
      HydraSymbol symbol;
      int j;
      winningLinesNeedClear = true;
      for (j = 0; j < currentWinningLine.winningSymbolCount; j++)
      {
        symbol = currentWinningLine.GetSymbolsInPayline().At(j);
        if (!SymbolHasAnimation(symbol.GetIndex()))
          BlinkSymbol(symbol.pSprite_Controller, fTime); //闪烁中奖的symbol
      }
    }
    /// <summary>
    /// Undoes BlinkSymbol: in the base game it clears the fade queue of every symbol in the current
    /// set and sets each fully visible. In free spins no symbols are touched, but the flag is still
    /// cleared.
    /// </summary>
    private void HandleClearWinningLine(SlotEvent e)
    {
      if (winningLinesNeedClear)
      {
        if (this.m_bDoingFreeSpins == false)
        {
          HydraReelSetIterator reelSetIterator = new HydraReelSetIterator(GetAppropriateReelSet(), false);
          while (reelSetIterator.GetNext())
          {
            reelSetIterator.pSymbol.pSprite_Controller.ClearActionsQueue();
            reelSetIterator.pSymbol.pSprite_Controller.SetFadeLevel(1f);
          }
        }
        winningLinesNeedClear = false;
      }
    }
    /// <summary>
    /// True for the three IDs that have their own animations: 0, 10 and 11.
    /// </summary>
    private bool SymbolHasAnimation(int iSymbolID)
    {
      return (iSymbolID == SYMBOL_WILD || iSymbolID == SYMBOL_FREE_GAMES || iSymbolID == SYMBOL_PICKEM);
    }
    /// <summary>
    /// Queues four instant fades 200 ms apart starting at fTime: off at fTime, on at +200, off at
    /// +400, on at +600, so the symbol ends visible. With insta spins the queue is only cleared and
    /// the sprite keeps its current fade.
    /// </summary>
    private void BlinkSymbol(PhantomSprite sprite, float fTime)
    {
      sprite.ClearActionsQueue();
      if (this.bInstaSpinsEnabled == false)
      {
        sprite.QueueFade(fTime, 1f, 0f, 0f);
        fTime += _BLINK_PAUSE;
        sprite.QueueFade(fTime, 0f, 1f, 0f);
        fTime += _BLINK_PAUSE;
        sprite.QueueFade(fTime, 1f, 0f, 0f);
        fTime += _BLINK_PAUSE;
        sprite.QueueFade(fTime, 0f, 1f, 0f);
      }
    }
    /// <summary>
    /// Picks from pListReelSets by the index from GetAppropriateReelSetID.
    /// </summary>
    public HydraReelSet GetAppropriateReelSet()
    {
      return this.pListReelSets.At(GetAppropriateReelSetID());
    }
    /// <summary>
    /// Returns 1 during free spins and 0 otherwise; every lookup of the current reel set in this
    /// class goes through this value or repeats the same test.
    /// </summary>
    public int GetAppropriateReelSetID()
    {
      if (this.m_bDoingFreeSpins == true)
        return 1;
      else return 0;
    }

    /// <summary>
    /// The set ID is ignored, so both reel sets share the same reel rects: reel i uses layout rect
    /// 10 - i.
    /// </summary>
    public PhantomRect GetRectForReel(int iSetID, int iReelID)
    {
      return this.assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(10 - iReelID);
    }

    public override void InitPhantomSamples()
    {
      base.InitPhantomSamples();
    }

    public override void UpdateGame()
    {
      // The timer sprites must be updated every frame for their queued actions to finish; the
      // bonus update methods wait on ActionsComplete.
      base.UpdateGame();
      this.pSprite_DummyTimer.Update();
      this.pSprite_SoundTimer.Update();
      this.pInfoText_Base.Update();
      this.pInfoText_FreeSpin.Update();
    }
    /// <summary>
    /// Fades the bonus reel plate from its current level, so an interrupted fade continues
    /// smoothly, and swaps to the free-spin infotext. Callers pass 1f, so the fade lasts 1 ms.
    /// </summary>
    public override void FadeToFreeSpinReelPlate(float fDuration)
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      this.pSprite_BonusReelScreen.QueueFade(fTime, this.pSprite_BonusReelScreen.GetFadeLevel(), 1f, fDuration);
      this.pInfoText_Base.SetEnabled(false);
      this.pInfoText_FreeSpin.SetEnabled(true);
    }
    /// <summary>
    /// Reverse of FadeToFreeSpinReelPlate: fades the bonus plate out from its current level and
    /// re-enables only the base infotext.
    /// </summary>
    public override void FadeBackToBaseReelPlate(float fDuration)
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      this.pSprite_BonusReelScreen.QueueFade(fTime, this.pSprite_BonusReelScreen.GetFadeLevel(), 0f, fDuration);
      this.pInfoText_Base.SetEnabled(true);
      this.pInfoText_FreeSpin.SetEnabled(false);
    }
    /// <summary>
    /// Picks one stop sound per landing. A reel filled with wilds (4 of 4 rows) plays the wild
    /// stack sound over everything else. In the base game a qualifying pick landing and then a
    /// qualifying free-games landing may each replace the sound, so free games wins if both apply.
    /// In free spins any free-games symbol on the reel plays the first trigger sound. Landing
    /// animations follow, then the next reel is stopped.
    /// </summary>
    public override void HandleReelLandedEvent(int iSetID, int iReelID)
    {
      PhantomSample sampleToPlay = this.assetMap_EmeraldFalls.pSample_ReelStop;
      if (GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_WILD) == this.iNumberOfRows)
        sampleToPlay = this.assetMap_EmeraldFalls.pSample_WildStack;
      else if (!this.m_bDoingFreeSpins)
      {
        if (IsBonusLandingSoundTriggered(iSetID, iReelID))
        {
          // The counter picks the sound and then advances: for example, free-games or pick symbols
          // counted on three reels play entries 0, 1 and 2 in turn.
          sampleToPlay = this.assetMap_EmeraldFalls.pSamples_Bonus_Trigger[iNumberOfBonusSymbol];
          iNumberOfBonusSymbol++;
        }
        if (IsFreeGamesLandingSoundTriggered(iSetID, iReelID))
        {
          sampleToPlay = this.assetMap_EmeraldFalls.pSamples_FreeGames_Trigger[iNumberOfFreeGamesSymbol];
          iNumberOfFreeGamesSymbol++;
        }
      }
      else if (this.m_bDoingFreeSpins && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_FREE_GAMES) > 0)
        sampleToPlay = this.assetMap_EmeraldFalls.pSamples_FreeGames_Trigger[0];
      // Runs for every landing in both modes, so landing and retrigger animations start as each
      // reel stops.
      HandleFreeGamesSymbolsLanding(iSetID, iReelID);
      // Stops reel iReelID + 1 after 50 ms; landing reel 3 stops reel 4, and landing reel 4 ends
      // the chain.
      if (iReelID < this.iNumberOfReels - 1)
        this.pListReelSets[iSetID].StopReel(iReelID + 1, 50f);
      sampleToPlay.Play();
      // When the last reel lands, the spin sound started in SetAllReelsToSpin is faded out.
      if (iReelID >= this.iNumberOfReels - 1)
        StopNorvaTixSample();
    }
    /// <summary>
    /// Only reels 1 to 3 count, and only in sequence: reel 2 counts only if reel 1 did, and reel 3
    /// only if both did. For example, pick symbols on reels 1 and 3 alone play a sound on reel 1,
    /// but not on reel 3, because the counter is then 1, not 2.
    /// </summary>
    private bool IsBonusLandingSoundTriggered(int iSetID, int iReelID)
    {
      if (iReelID == 1 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_PICKEM) > 0)
        return true;
      if (iReelID == 2 && iNumberOfBonusSymbol == 1 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_PICKEM) > 0)
        return true;
      if (iReelID == 3 && iNumberOfBonusSymbol == 2 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_PICKEM) > 0)
        return true;
      return false;
    }
    /// <summary>
    /// Same sequence for free-games symbols on reels 0, 2 and 4: reel 2 needs a count of 1 and reel
    /// 4 a count of 2, so symbols on reels 0 and 4 alone play only the reel 0 sound.
    /// </summary>
    private bool IsFreeGamesLandingSoundTriggered(int iSetID, int iReelID)
    {
      if (iReelID == 0 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_FREE_GAMES) > 0)
        return true;
      if (iReelID == 2 && iNumberOfFreeGamesSymbol == 1 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_FREE_GAMES) > 0)
        return true;
      if (iReelID == 4 && iNumberOfFreeGamesSymbol == 2 && GetNumberOfSymbolsOnReel(iSetID, iReelID, SYMBOL_FREE_GAMES) > 0)
        return true;
      return false;
    }
    /// <summary>
    /// Animates the first row on the reel that holds a free-games symbol; GetSymbolRowOnReel gives
    /// -1 when there is none, and then nothing happens. In the base game it plays the landing
    /// animation at index 1. In free spins it plays the normal animation and records whether the
    /// symbol landed on reel 4 or reel 3 for InitFSRetrigger.
    /// </summary>
    private void HandleFreeGamesSymbolsLanding(int iSetID, int iReelID)
    {
      int iRowID = this.pListReelSets.At(iSetID).GetSymbolRowOnReel(iReelID, SYMBOL_FREE_GAMES);
      if (iRowID != -1 && iReelID < 5)
      {
        if (!m_bDoingFreeSpins)
        {
          HydraSymbol pSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iRowID);
          (pSymbol as EmeraldFallsHDSymbol).StartAnimationAtIndex(1);
        }
        else
        {
          HydraSymbol pSymbol = this.pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iRowID);
          (pSymbol as EmeraldFallsHDSymbol).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
          // If both reel 3 and reel 4 carry the symbol, both flags end up set, and InitFSRetrigger
          // uses the reel 4 flag first.
          if (iReelID == 4)
            bRetriggerSymbolOnLastReel = true;
          else if (iReelID == 3)
            bRetriggerSymbolOnFourthReel = true;
        }
      }
    }
    /// <summary>
    /// Spins the reels, stops a spin sound left over from the last spin, and in the base game
    /// starts a new one. In free spins it instead steps the free-spin music and advances the index:
    /// a value of 9 is passed and the index then wraps to 0.
    /// </summary>
    public override void SetAllReelsToSpin()
    {
      base.SetAllReelsToSpin(); //reelset spin
      StopNorvaTixSample();
      this.pNorvaTixSample = this.m_bDoingFreeSpins == false ? this.assetMap_EmeraldFalls.pSample_NorvaTix : null;
      if (this.m_bDoingFreeSpins == true)
      {
        (this.pSlotCelebrationManager as EmeraldFallsHDCelebrations).IncrementFreeSpinsMusic(iReelsSpinIndex);
        iReelsSpinIndex = (iReelsSpinIndex + 1) % 10;
      }
      if (this.pNorvaTixSample != null)
        this.pNorvaTixSample.Play();
    }
    /// <summary>
    /// Fades the sound out over 500 ms and clears the reference, so repeated calls, for example on
    /// the last reel landing and again on the next spin, fade it only once.
    /// </summary>
    private void StopNorvaTixSample()
    {
      if (pNorvaTixSample != null)
      {
        pNorvaTixSample.SetFadeOut(500f);
        pNorvaTixSample = null;
      }
    }
    /// <summary>
    /// Clears state that belongs to one spin: the retrigger flag, pick objects, prize texts, pick
    /// rects, landing sound counters, pick state and retrigger reel flags. iFreeSpinCounter and
    /// iReelsSpinIndex are left alone because they span the free-spin round.
    /// </summary>
    protected override void ResetSpinBasedVariables()
    {
      base.ResetSpinBasedVariables();
      this.bHasRetriggered = false;
      this.pList_PickemObjs.Clear();
      this.pList_PickemPrizes.Clear();
      this.pList_BonusSymbolRects.Clear();
      this.iNumberOfBonusSymbol = 0;
      this.iNumberOfFreeGamesSymbol = 0;
      this.iPickemBonusState = 0;
      bRetriggerSymbolOnLastReel = false;
      bRetriggerSymbolOnFourthReel = false;
    }
    /// <summary>
    /// The main reel screen is always drawn first and the bonus reel screen over it, so the bonus
    /// plate's fade level decides which one shows.
    /// </summary>
    public override void RenderReelPlateLayer()
    {
      this.pSprite_MainReelScreen.Update();
      this.pSprite_MainReelScreen.Draw();
      this.pSprite_BonusReelScreen.Update();
      this.pSprite_BonusReelScreen.Draw();
    }
    /// <summary>
    /// Draws after the base overlay; infotexts are hidden while paycharts show. The draw order sets
    /// the layering: five of a kind, then the intro and outro animations, with the tally text last
    /// and on top.
    /// </summary>
    public override void RenderGameOverlay()
    {
      base.RenderGameOverlay();
      if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
      {
        this.pInfoText_Base.Draw();
        this.pInfoText_FreeSpin.Draw();
      }
      this.pSprite_FiveOfAKind.Update();
      this.pSprite_FiveOfAKind.Draw();
      this.pSprite_TransInAnim.Update();
      this.pSprite_TransInAnim.Draw();
      this.pSprite_TransOutAnim.Update();
      this.pSprite_TransOutAnim.Draw();
      this.pSprite_TallyCongrats_WinAmount.Update();
      this.pSprite_TallyCongrats_WinAmount.Draw();
    }
    /// <summary>
    /// Draws pick objects and then their prize texts above them; outside the pick bonus both lists
    /// are empty and nothing is drawn.
    /// </summary>
    public override void RenderSymbolOverlayLayer()
    {
      int i;
      HydraPickemObject pickemObj;
      PhantomSprite pickemPrize;
      for (i = 0; i < pList_PickemObjs.Size(); i++)
      {
        pickemObj = pList_PickemObjs.At(i);
        pickemObj.Update();
        pickemObj.Draw();
      }
      for (i = 0; i < pList_PickemPrizes.Size(); i++)
      {
        pickemPrize = pList_PickemPrizes.At(i);
        pickemPrize.Update();
        pickemPrize.Draw();
      }
    }
    public override void RenderBonusRound()
    {
      // No separate bonus screen: the pick bonus is drawn through the normal layers by
      // RenderSymbolOverlayLayer.
      this.RenderGameLayers(); 
    }
    /// <summary>
    /// Reverse of ActivateFreeSpinReel after the base calibration: hides the bonus plate, turns set
    /// 0 back on, and ends the win cycle on set 1 before hiding it.
    /// </summary>
    public override void CalibrateNormalSpins()
    {
      base.CalibrateNormalSpins();
      FadeBackToBaseReelPlate(1f);
      pListReelSets.At(0).SetIsActive(true);
      pListReelSets.At(0).SetIsVisible(true);
      pListReelSets.At(0).SetDoBroadcastLineInfo(true);
      pListReelSets.At(1).EndPaylineCycle();
      pListReelSets.At(1).SetIsActive(false);
      pListReelSets.At(1).SetIsVisible(false);
      pListReelSets.At(1).SetDoBroadcastLineInfo(false);
    }
    public override void CalibrateFreeSpins()
    {
      base.CalibrateFreeSpins();
    }
    /// <summary>
    /// Called from UpdateFSTransIn at the midpoint of the intro animation, so the reel sets switch
    /// behind the animation. The free-spin reels are randomized before they are shown.
    /// </summary>
    private void ActivateFreeSpinReel()
    {
      FadeToFreeSpinReelPlate(1f);
      pListReelSets.At(0).SetIsActive(false);
      pListReelSets.At(0).SetIsVisible(false);
      pListReelSets.At(0).SetDoBroadcastLineInfo(false);
      pListReelSets.At(1).RandomizeReels(); //设置reel位置
      pListReelSets.At(1).SetIsActive(true);
      pListReelSets.At(1).SetIsVisible(true);
      pListReelSets.At(1).SetDoBroadcastLineInfo(true);
    }

    /// <summary>
    /// In the base game three or more free-games symbols across all rows and reels queue the intro
    /// and then free spins; otherwise three or more pick symbols queue the pick bonus, so free
    /// games wins when both hit. In free spins any free-games symbol queues a retrigger. A
    /// five-of-a-kind celebration is appended in either mode after these entries.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue) //计算及动画BONUS
    {
      base.AddPrePayBonusRoundsToQueue(theQueue);
      if (m_bDoingFreeSpins == false)
      {
        if (this.GetNumberOfSymbolsOnReels(this.iNumberOfReels, SYMBOL_FREE_GAMES) > 2)
        {
          AddTransInBonusToQueue(theQueue);
          AddFreeSpinsBonusToQueue(theQueue);
        }
        else if (this.GetNumberOfSymbolsOnReels(this.iNumberOfReels, SYMBOL_PICKEM) > 2)
          AddPickemBonusToQueue(theQueue);
      }
      else
      {
        if (this.GetNumberOfSymbolsOnReels(this.iNumberOfReels, SYMBOL_FREE_GAMES) > 0)
        {
          // The flag is set only while the round is below its cap; the retrigger entry is queued
          // either way, and InitFSRetrigger clamps how many spins it adds.
          if (this.bHasRetriggered == false && iFreeSpinCounter < this.iMaxFreeSpinCount)
            bHasRetriggered = true;
          AddRetriggerBonusToQueue(theQueue);
        }
      }
      if (this.IsThereAtLeastOneFiveOfAKindPayline())
        AddFiveOfAKindBonusToQueue(theQueue);
    }
    /// <summary>
    /// Ends the free-spin round after its last spin, unless that spin retriggered: the tally entry,
    /// which runs the outro animation, is queued before the transition out, which shows the win
    /// amount and returns to the base reels.
    /// </summary>
    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPostPayBonusRoundsToQueue(theQueue);
      if (this.m_bDoingFreeSpins && this.m_iNumberOfFreeSpins == 0 && !this.bHasRetriggered)
      {
        AddTallyBonusToQueue(theQueue);
        AddTransOutBonusToQueue(theQueue);
      }
    }
    protected bool IsThereAtLeastOneFiveOfAKindPayline()
    {
      return this.GetNumberOfFiveOfAKindPaylines() > 0;
    }
    /// <summary>
    /// Counts the lines of the current reel set's dummy paylines whose winningSymbolCount is 5.
    /// </summary>
    protected int GetNumberOfFiveOfAKindPaylines()
    {
      int iCount = 0;
      int iSetIDToQuery = this.m_bDoingFreeSpins ? 1 : 0;
      PhantomArrayList<WinningLineInfo> dummyPaylines = this.pListReelSets[iSetIDToQuery].GetDummyPaylines(0, 0, this.m_bDoingFreeSpins);
      for (int iPayline = 0; iPayline < dummyPaylines.Size(); iPayline++)
      {
        if (dummyPaylines[iPayline].winningSymbolCount == 5)
        {
          iCount++;
        }
      }
      return iCount;
    }
    /// <summary>
    /// The first argument is a reel count, not a reel ID: reels 0 to iReelID - 1 of the current set
    /// are scanned and their matches summed. For example, one free-games symbol on reel 0 and two
    /// on reel 2 give 3.
    /// </summary>
    protected int GetNumberOfSymbolsOnReels(int iReelID, int symbolType)
    {
      int symbolCount = 0;
      for (int i = 0; i < iReelID; i++)
      {
        if (GetNumberOfSymbolsOnReel(GetAppropriateReelSetID(), i, symbolType) > 0)
          symbolCount += GetNumberOfSymbolsOnReel(GetAppropriateReelSetID(), i, symbolType);
      }
      return symbolCount;
    }
    /// <summary>
    /// Awards one spin per free-games symbol on the current set; for example, four symbols award
    /// four spins. iSetID is not used.
    /// </summary>
    protected int GetNumberOfFreeSpinsAwarded(int iSetID)
    {
      return GetNumberOfSymbolsOnReels(this.iNumberOfReels, SYMBOL_FREE_GAMES);
    }
    /// <summary>
    /// In free spins this counts on the free-spin set, so each retrigger symbol adds one spin
    /// before InitFSRetrigger applies the cap.
    /// </summary>
    protected int GetNumberOfRetriggerSpinsAwarded()
    {
      return GetNumberOfSymbolsOnReels(this.iNumberOfReels, SYMBOL_FREE_GAMES);
    }
    /// <summary>
    /// Milliseconds: 10 with insta spins, otherwise 1000.
    /// </summary>
    protected override float GetTransitionOutOfFreeSpinModeDuration() { return (this.bInstaSpinsEnabled ? 10f : 1f * 1000f); }
    private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // The pick bonus entry carries no credits here; HandlePickemBonusSelected adds the winning
      // line with the prize once the player picks.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = true;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.PICKEM_BONUS_ID; //瀑布BONUS
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = true;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FS_TRANSIN_BONUS_ID;
      // 1 ms with insta spins, otherwise 500 ms.
      bonusInfo.fTimeToShowTriggered = (this.bInstaSpinsEnabled ? 1f : 0.5f * 1f * 1000f);
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Uses the base game's free-spin task type and the payout task queue; no init or update
      // branch for this ID exists in this class.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = true;
      bonusInfo.bNeedToShowTriggeredText = true;
      bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS; //FS
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FREE_SPINS_BONUS_ID;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = true;
      // This runs during a base spin, so the count comes from set 0 and also starts the round's
      // running total in iFreeSpinCounter.
      bonusInfo.iFreeSpinCount = this.GetNumberOfFreeSpinsAwarded(this.GetAppropriateReelSetID());
      this.iFreeSpinCounter = bonusInfo.iFreeSpinCount;
      // Builds the line of bonus symbols; since bNeedsToShowPaylineInfo is true here, the line is
      // also added to the reel set.
      SetWinningLinesForFreeGamesBonus(bonusInfo, GetAppropriateReelSetID());
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    /// <summary>
    /// 在FS中继续中奖的BONUS
    /// </summary>
    /// <param name="theQueue"></param>
    protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // The number of added spins is not stored on the entry; InitFSRetrigger works it out when
      // the bonus starts.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = true;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FS_RETRIGGER_BONUS_ID;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Entry for the five-of-a-kind overlay animation; it shows no triggered text or payline
      // info.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FIVE_OF_A_KIND_BONUS_ID;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Runs the outro animation at the end of free spins; UpdateFSTallyBonus then fades back to
      // the base reel plate.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FS_TALLY_BONUS_ID; //FS盘点
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }
    protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Runs after the tally entry; InitFSTransOut shows the free-spin win, and UpdateFSTransOut
      // switches back to the base reels.
      BonusInformation bonusInfo = new BonusInformation();
      bonusInfo.bHideHUDItems = false;
      bonusInfo.bNeedsToShowPaylineInfo = false;
      bonusInfo.bNeedToShowTriggeredText = false;
      bonusInfo.eTaskType = BonusRoundTasks.BONUS;
      bonusInfo.iUniqueID = EmeraldFallsHDSlotGame.FS_TRANSOUT_BONUS_ID;
      bonusInfo.fTimeToShowTriggered = 1f;
      bonusInfo.fTimeToTransitionOutOf = 1f;
      bonusInfo.m_bUsePayoutTaskQueue = false;
      bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      this.AddBonusToQueue(bonusInfo, theQueue);
    }

    /// <summary>
    /// Scans every reel's visible rows from 1 to the row count, skipping row 0 as the payline rows
    /// do, and collects each bonus symbol into one line of interest. The line is added to the reel
    /// set only when the bonus shows payline info, but it is always stored on pBonusInfo.line.
    /// </summary>
    protected virtual void SetWinningLinesForFreeGamesBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
    {
      PhantomArrayList<HydraSymbol> pListWinningSyms = new PhantomArrayList<HydraSymbol>();
      HydraSymbol symbol = null;
      int iSetID = iSetIDToQuery;
      int i, j;
      WinningLineInfo pWinningLineInfo = new WinningLineInfo();
      pWinningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      for (i = 0; i < this.pListReelSets[iSetID].GetNumberOfReels(); i++)
      {
        for (j = 1; j < this.pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(i) + 1; j++)
        {
          symbol = this.pListReelSets[iSetID].GetHydraSymbolImage(i, j);
          if (symbol.IsBonusSymbol())
          {
            pWinningLineInfo.AddSymbolOfInterest(i, j);
            pWinningLineInfo.SetWinningHydraSymbol(symbol);
            pListWinningSyms.Add(symbol);
          }
        }
      }
      pWinningLineInfo.winningSymbolCount = pListWinningSyms.Size();
      pWinningLineInfo.SetSymbolsInPayline(pListWinningSyms);
      if (pBonusInfo.bNeedsToShowPaylineInfo)
        pListReelSets[iSetID].AddWinningLine(pWinningLineInfo);
      pBonusInfo.line = pWinningLineInfo;
    }

    /// <summary>
    /// Builds the pick bonus line from the first pick symbol row on each reel, sets its credits,
    /// text and a fixed RGB paybox color, and always adds it to the reel set so the prize shows as
    /// a bonus win.
    /// </summary>
    protected virtual void SetWinningLinesForPickemBonus(int iSetID, long iTotalCredits)
    {
      PhantomArrayList<HydraSymbol> pListWinningSyms = new PhantomArrayList<HydraSymbol>();
      HydraSymbol symbol = null;
      int i;
      int iRow;
      WinningLineInfo pWinningLineInfo = new WinningLineInfo();
      pWinningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      for (i = 0; i < this.pListReelSets[iSetID].GetNumberOfReels(); i++)
      {
        iRow = this.pListReelSets[iSetID].GetSymbolRowOnReel(i, SYMBOL_PICKEM);
        if (iRow != -1)
        {
          symbol = this.pListReelSets[iSetID].GetHydraSymbolImage(i, iRow);
          pWinningLineInfo.AddSymbolOfInterest(i, iRow);
          pWinningLineInfo.SetWinningHydraSymbol(symbol);
          pListWinningSyms.Add(symbol);
        }
      }

      pWinningLineInfo.creditsWon = iTotalCredits;
      pWinningLineInfo.winningLineType = WinningLineTypes.BONUS;
      pWinningLineInfo.text = GetBonusPaidText(iTotalCredits);
      pWinningLineInfo.winningSymbolCount = pListWinningSyms.Size();
      pWinningLineInfo.SetSymbolsInPayline(pListWinningSyms);
      pWinningLineInfo.payboxColor = new PhantomColor(253f / 255f, 140f / 255f, 0f / 255f, 1f);
      this.pListReelSets[iSetID].AddWinningLine(pWinningLineInfo);
    }

    /// <summary>
    /// Routes the current bonus ID to its init method after the base setup; FREE_SPINS_BONUS_ID has
    /// no branch here, so only the base handling runs for it.
    /// </summary>
    public override void InitBonus() //初始化BONUS的动画和玩法
    {
      base.InitBonus();
      if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TRANSIN_BONUS_ID)
        InitFSTransIn();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_RETRIGGER_BONUS_ID)
        InitFSRetrigger();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TRANSOUT_BONUS_ID)
        InitFSTransOut();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FIVE_OF_A_KIND_BONUS_ID)
        InitFiveOfAKind();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TALLY_BONUS_ID)
        InitFSTallyBonus();
      //PICKEM Bonus
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.PICKEM_BONUS_ID)
        InitPickemBonus();
    }
    /// <summary>
    /// Same routing as InitBonus, called each frame while a bonus runs; each update method ends its
    /// bonus by calling CheckPayoutStatus.
    /// </summary>
    public override void UpdateBonus() //推进BONUS，的更新组件
    {
      base.UpdateBonus();
      if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TRANSIN_BONUS_ID)
        UpdateFSTransIn();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_RETRIGGER_BONUS_ID)
        UpdateFSRetrigger();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TRANSOUT_BONUS_ID)
        UpdateFSTransOut();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FIVE_OF_A_KIND_BONUS_ID)
        UpdateFiveOfAKind();
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.FS_TALLY_BONUS_ID)
        UpdateFSTallyBonus();
      //PICKEM Bonus
      else if (GetCurrentBonusID() == EmeraldFallsHDSlotGame.PICKEM_BONUS_ID)
        UpdatePickemBonus();
    }

    #region INIT/UPDATE BONUSES
    //Initialization Methods
    protected virtual void InitPickemBonus() //BONUS-玩家3选1来翻倍BET得到返奖
    {
      (this.mathModel as EmeraldFallsHDMathModel).SetPickemPrizeValues();
      // Test path: the prizes are rerolled until the first prize, the one always paid to the
      // picked object, equals the chosen value.
      if (iCheatPickemMultiplier != 0)
      {
        while ((this.mathModel as EmeraldFallsHDMathModel).pickemPrizeValues.prizes[0].iPrizeValue != iCheatPickemMultiplier)
          (this.mathModel as EmeraldFallsHDMathModel).SetPickemPrizeValues();
      }
      // Plays the intro sound, then, unless insta spins are on, queues the waiting sound to start
      // when the intro ends.
      float fTime = PhantomUtil.PhantomGetTimeMS();
      assetMap_EmeraldFalls.pSample_JadeIntro.Play();
      if (bInstaSpinsEnabled == false)
        pSprite_SoundTimer.QueuePlaySound(fTime + assetMap_EmeraldFalls.pSample_JadeIntro.GetSampleLength(), assetMap_EmeraldFalls.pSample_JadeWait, true);
      // Each pick object is sized by layout rect 17 and centred on a pick symbol; one rect is made
      // per reel that has one.
      PhantomRect bonusRect = assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(17);
      int i;
      for (i = 0; i < this.iNumberOfReels; i++)
      {
        int iRow = this.pListReelSets.At(GetAppropriateReelSetID()).GetSymbolRowOnReel(i, SYMBOL_PICKEM);
        if (iRow != -1)
        {
          PhantomPoint bonusSymbolPos = this.pListReelSets.At(GetAppropriateReelSetID()).GetSymbolMidPosition(i, iRow);
          PhantomRect bonusSymbolRect = PhantomUtil.CreateRectFromCenterCoord(bonusSymbolPos, bonusRect.w, bonusRect.h);
          pList_BonusSymbolRects.Add(bonusSymbolRect);
        }
      }

      HydraPickemObject pickemObj;
      // Creates three pick objects from the first three rects, so at least three reels must hold a
      // pick symbol; object i gets ID i, which HandlePickemBonusSelected receives back. The dummy
      // timer gets the intro animation length, and state 0 waits for it.
      for (i = 0; i < 3; i++)
      {
        pickemObj = new HydraPickemObject(pList_BonusSymbolRects.At(i), new HydraPickemObject.TransferPrizeInfo(HandlePickemBonusSelected), 0, i);
        pickemObj.InitializePickemObject();
        pickemObj.AddIntroAnimation(assetMap_EmeraldFalls.pAEComp_PickemIntro);
        pickemObj.AddOverlayAnimation(assetMap_EmeraldFalls.pAEComp_PickemWait);
        pickemObj.AddRevealAnimation(assetMap_EmeraldFalls.pAEComp_PickemReveal);
        pickemObj.AddPrizeTexture(assetMap_EmeraldFalls.pTexture_PickemPrize);
        pickemObj.AddUnpickedTexture(assetMap_EmeraldFalls.pTexture_PickemUnpicked);
        pickemObj.ActivateButtonVisually(fTime);
        float fAnimationDuration = assetMap_EmeraldFalls.pAEComp_PickemIntro.GetAnimationDuration();
        if (this.bInstaSpinsEnabled == false)
          pSprite_DummyTimer.QueueDummyAction(fTime, fAnimationDuration);
        iPickemBonusState = 0;
        pList_PickemObjs.Add(pickemObj);
      }
    }
    /// <summary>
    /// State 0 waits for the intro, then enables the buttons. State 1 waits for a pick and queues
    /// the reveal wait. State 2 waits for that, then removes the objects and prize texts. State 3
    /// calls CheckPayoutStatus every frame until the bonus is finished.
    /// </summary>
    protected virtual void UpdatePickemBonus()
    {
      switch (iPickemBonusState)
      {
        case 0:
          if (this.pSprite_DummyTimer.ActionsComplete())
          {
            for (int i = 0; i < this.pList_PickemObjs.Size(); i++)
              this.pList_PickemObjs.At(i).SetButtonEnabled(true);
            iPickemBonusState++;
          }
          break;
        case 1:
          // With insta spins the first object is picked for the player, so the same frame moves
          // on.
          if (this.bInstaSpinsEnabled)
            HandlePickemBonusSelected(0, 0, 0f);
          if (this.bPickemBonusSelected)
          {
            bPickemBonusSelected = false;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            float fRevealAnimationDuration = this.assetMap_EmeraldFalls.pAEComp_PickemReveal.GetAnimationDuration();
            // The reveal length plus 3000 ms; for example, a 1500 ms reveal waits 4500 ms before
            // the objects are removed.
            float fDuration = fRevealAnimationDuration + (1f * 1000f * 3);
            if (this.bInstaSpinsEnabled == false)
              this.pSprite_DummyTimer.QueueDummyAction(fTime, fDuration);
            iPickemBonusState++;
          }
          break;
        case 2:
          if (this.pSprite_DummyTimer.ActionsComplete())
          {
            pList_PickemObjs.Clear();
            pList_PickemPrizes.Clear();
            iPickemBonusState++;
          }
          break;
        case 3:
          CheckPayoutStatus();
          break;
      }
    }
    /// <summary>
    /// Plays the intro sound and shows the intro animation. The dummy timer covers the whole
    /// animation and the sound timer half of it, so UpdateFSTransIn switches the reels at the
    /// midpoint and finishes at the end.
    /// </summary>
    protected virtual void InitFSTransIn()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      assetMap_EmeraldFalls.pSample_Bonus_Intro.Play();
      //play animation
      pSprite_TransInAnim.SetFadeLevel(1f);
      pSprite_TransInAnim.StartAnimation();
      if (this.bInstaSpinsEnabled == false)
      {
        pSprite_DummyTimer.QueueDummyAction(fTime, pSprite_TransInAnim.GetAnimatingTileMap().GetAnimationDuration());
        pSprite_SoundTimer.QueueDummyAction(fTime, pSprite_TransInAnim.GetAnimatingTileMap().GetAnimationDuration() / 2f);
      }
    }
    /// <summary>
    /// When the sound timer empties, at the midpoint, it activates the free-spin reels and re-arms
    /// the timer with 5000 ms so the switch does not repeat on the next frame. When the full
    /// animation ends it hides the animation, starts the free-spin music, drops the rest of the
    /// sound timer and continues.
    /// </summary>
    protected virtual void UpdateFSTransIn()
    {
      if (pSprite_SoundTimer.ActionsComplete())
      {
        ActivateFreeSpinReel();
        if (this.bInstaSpinsEnabled == false)
          pSprite_SoundTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1f * 1000f * 5);
      }
      if (pSprite_DummyTimer.ActionsComplete())
      {
        pSprite_TransInAnim.SetFadeLevel(0f);
        pSlotCelebrationManager.StartFreeSpinMusic();
        pSprite_SoundTimer.ClearActionsQueue();
        CheckPayoutStatus();
      }
    }
    protected virtual void InitFSRetrigger()
    {
      // Adds one spin per free-games symbol, clamped so the round total stays within
      // iMaxFreeSpinCount; for example, with 48 awarded and 3 landed, 2 spins are added and the
      // total becomes 50. At 50, further retriggers add 0.
      int iNumberOfFreeGamesSymbolLanded = this.GetNumberOfRetriggerSpinsAwarded();
      if (iFreeSpinCounter + iNumberOfFreeGamesSymbolLanded > iMaxFreeSpinCount)
        iNumberOfFreeGamesSymbolLanded = iMaxFreeSpinCount - iFreeSpinCounter;
      iFreeSpinCounter += iNumberOfFreeGamesSymbolLanded;
      AdjustNumberOfFreeSpins(iNumberOfFreeGamesSymbolLanded, true);
      float fTime = PhantomUtil.PhantomGetTimeMS();
      // Waits the full retrigger animation when it landed on reel 4, half of it for reel 3,
      // otherwise 1 ms; this matches where HandleFreeGamesSymbolsLanding started the animation.
      float duration = 1f;
      if (bRetriggerSymbolOnLastReel)
        duration = assetMap_EmeraldFalls.pAEComp_Retrigger.GetAnimationDuration();
      else if (bRetriggerSymbolOnFourthReel)
        duration = assetMap_EmeraldFalls.pAEComp_Retrigger.GetAnimationDuration() / 2;
      if (this.bInstaSpinsEnabled == false)
        pSprite_DummyTimer.QueueDummyAction(fTime, duration);
    }
    protected virtual void UpdateFSRetrigger()
    {
      if (pSprite_DummyTimer.ActionsComplete())
        CheckPayoutStatus();
    }

    /// <summary>
    /// Fades the banner in over 1 ms, plays it, and fades it out over 500 ms once the animation
    /// ends; the timer covers the animation plus that 500 ms fade. With insta spins nothing plays
    /// or waits.
    /// </summary>
    protected virtual void InitFiveOfAKind()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      if (this.bInstaSpinsEnabled == false)
      {
        assetMap_EmeraldFalls.pSample_FiveOfAKind.Play();
        pSprite_FiveOfAKind.QueueFade(fTime, 0f, 1f, 1f);
        pSprite_FiveOfAKind.StartAnimation();
        pSprite_FiveOfAKind.QueueFade(fTime + pSprite_FiveOfAKind.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 0.5f * 1000f);
        pSprite_DummyTimer.QueueDummyAction(fTime, pSprite_FiveOfAKind.GetAnimatingTileMap().GetAnimationDuration() + (0.5f * 1000f));
      }
    }
    protected virtual void UpdateFiveOfAKind()
    {
      if (pSprite_DummyTimer.ActionsComplete())
        CheckPayoutStatus();
    }
    /// <summary>
    /// Plays the outro sound and the waterfall animation, which fades out over 1 ms once it ends.
    /// The timer waits only 1100 ms, so this bonus ends while the animation keeps playing into the
    /// transition out.
    /// </summary>
    protected virtual void InitFSTallyBonus()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      if (this.bInstaSpinsEnabled == false)
      {
        assetMap_EmeraldFalls.pSample_Bonus_Outro.Play();
        //play animation
        pSprite_TransOutAnim.SetFadeLevel(1f);
        pSprite_TransOutAnim.StartAnimation();
        pSprite_TransOutAnim.QueueFade(fTime + pSprite_TransOutAnim.GetAnimatingTileMap().GetAnimationDuration(), 1f, 0f, 1f);
        pSprite_DummyTimer.QueueDummyAction(fTime, 1.1f * (float)1000);
      }
    }
    protected virtual void UpdateFSTallyBonus()
    {
      // FadeBackToBaseReelPlate re-enables the base infotext and the next lines disable it again,
      // so no banner shows until CalibrateNormalSpins in UpdateFSTransOut enables the base one.
      if (pSprite_DummyTimer.ActionsComplete())
      {
        FadeBackToBaseReelPlate(1f);
        this.pInfoText_Base.SetEnabled(false);
        this.pInfoText_FreeSpin.SetEnabled(false);
        CheckPayoutStatus();
      }
    }
    /// <summary>
    /// Writes the round's free-spin win into the tally text, fades it in 400 ms from now and out at
    /// 1800 ms, and fades the free-spin music over 500 ms. The timer waits the outro animation's
    /// length minus 2000 ms; for example, a 5000 ms animation waits 3000 ms.
    /// </summary>
    protected virtual void InitFSTransOut()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      if (this.bInstaSpinsEnabled == false)
      {
        this.pSprite_TallyCongrats_WinAmount.SetText(HydraUtil.GetMoneyStringFromPennies((long)this.m_i64FreeSpinWinAmount, true, (this.m_iBetPerLine >= 100), false, 1));
        this.pSprite_TallyCongrats_WinAmount.QueueFade(fTime + 0.4f * 1f * 1000, 0f, 1f, 1f);
        this.pSprite_TallyCongrats_WinAmount.QueueFade(fTime + 1.8f * 1f * 1000, 1f, 0f, 1f);
        pSlotCelebrationManager.StopFreeSpinMusic(0.5f * 1000f);
        pSprite_DummyTimer.QueueDummyAction(fTime, pSprite_TransOutAnim.GetAnimatingTileMap().GetAnimationDuration() - (2f * 1000));
      }
    }
    /// <summary>
    /// Sets the music step back to 0 for the next round, moves back to the base reels and continues
    /// the payout.
    /// </summary>
    protected virtual void UpdateFSTransOut()
    {
      if (pSprite_DummyTimer.ActionsComplete())
      {
        iReelsSpinIndex = 0;
        CalibrateNormalSpins();
        CheckPayoutStatus();
      }
    }
    /// <summary>
    /// Creates a prize text sprite at pMidPos, limited to the width of layout rect 17, shown by an
    /// instant fade at fTime + fDelay, and adds it to the prize list that RenderSymbolOverlayLayer
    /// draws.
    /// </summary>
    private void showCreditAtSymbol(float fTime, PhantomPoint pMidPos, long iValue, PhantomFont pFont, float fDelay)
    {
      PhantomSprite pPickemPrize = new PhantomSprite();
      pPickemPrize.CreateFromText(String.Empty, pFont);
      pPickemPrize.SetMidPosition(pMidPos);
      pPickemPrize.SetDrawWithinWidth(this.assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(17).w);
      string sTemp = HydraUtil.GetMoneyStringFromPennies(iValue, true, (this.m_iBetPerLine >= 100), false, 1);
      pPickemPrize.SetText(sTemp);
      pPickemPrize.SetFadeLevel(0f);
      pPickemPrize.QueueFade(fTime + fDelay, 0f, 1f, 0f);
      pList_PickemPrizes.Add(pPickemPrize);
    }
    //Pickem Bonus Logic and Triggering
    private void HandlePickemBonusSelected(int iID, int iValue, float fRevealDuration)
    {
      // Uses only iID. The picked object is paid prizes[0]; the others get prizes[1] and prizes[2]
      // in list order. For example, if object 2 is picked, objects 0 and 1 show prizes[1] and
      // prizes[2]. Each value is the total bet times the prize value, and only the picked one
      // becomes a winning line.
      float fTime = PhantomUtil.PhantomGetTimeMS();
      float fRevealAnimationDuration = this.assetMap_EmeraldFalls.pAEComp_PickemReveal.GetAnimationDuration();
      // Cancels the queued waiting sound before playing the pick sound and queueing the outro
      // sound after it.
      this.pSprite_SoundTimer.ClearActionsQueue();
      assetMap_EmeraldFalls.pSample_JadeWait.Stop();
      assetMap_EmeraldFalls.pSample_JadePick.Play();
      if (this.bInstaSpinsEnabled == false)
        pSprite_SoundTimer.QueuePlaySound(fTime + assetMap_EmeraldFalls.pSample_JadePick.GetSampleLength(), assetMap_EmeraldFalls.pSample_JadeOutro);
      bPickemBonusSelected = true;
      HydraPickemObject pickemObj;
      int i;
      int j = 1;
      for (i = 0; i < pList_PickemObjs.Size(); i++)
      {
        pickemObj = pList_PickemObjs.At(i);
        pickemObj.SetButtonEnabled(false);
        PhantomPoint pSymbolMidPos = pList_BonusSymbolRects.At(i).Center();
        // The prize text sits a quarter of the rect 17 width above the object's centre.
        pSymbolMidPos.y -= this.assetMap_EmeraldFalls.cl_EmeraldFalls.GetRect(17).w / 4;
        if (i == iID)
        {
          long iBonusWinAmount = GetTotalBetAmount(false) * (this.mathModel as EmeraldFallsHDMathModel).pickemPrizeValues.prizes[0].iPrizeValue;
          SetWinningLinesForPickemBonus(GetAppropriateReelSetID(), iBonusWinAmount);
          // The picked prize appears after 250 ms; the unpicked ones wait for the full reveal
          // animation.
          showCreditAtSymbol(fTime, pSymbolMidPos, iBonusWinAmount, assetMap_EmeraldFalls.pFont_Color, 0.25f * 1000);
        }
        else
        {
          long iBonusWinAmount = GetTotalBetAmount(false) * (this.mathModel as EmeraldFallsHDMathModel).pickemPrizeValues.prizes[j].iPrizeValue;
          j++;
          showCreditAtSymbol(fTime, pSymbolMidPos, iBonusWinAmount, assetMap_EmeraldFalls.pFont_BlackWhite, fRevealAnimationDuration);
          pickemObj.AddRevealAnimation(assetMap_EmeraldFalls.pAEComp_PickemUnpicked);
          pickemObj.SetShowUnpickedToPlayRevealSprite(true);
          pickemObj.ShowUnpicked(fTime);
        }
      }
    }
    /// <summary>
    /// Builds reel stop arrays indexed [set][reel][0] for the free-spin test: on the base set reels
    /// 0, 2 and 4 get stops that land a free-games symbol and reels 1 and 3 get stop 0; on the
    /// free-spin set all five reels land one. It then adds the pick bonus test button.
    /// </summary>
    protected override void InitCheatWindow()
    {
      base.InitCheatWindow();
      //Init FreeSpin cheat。
      HydraReelSet pReelSet;
      int iReel, iSample;
      int[][][] iFreeSpins = new int[2][][];
      for (iSample = 0; iSample < 2; iSample++)
      {
        iFreeSpins[iSample] = new int[this.iNumberOfReels][];
        for (iReel = 0; iReel < this.iNumberOfReels; iReel++)
          iFreeSpins[iSample][iReel] = new int[1];
      }

      //for main symbol reel cheat
      pReelSet = pListReelSets.At(0);
      iFreeSpins[0][0][0] = pReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[0][1][0] = 0;
      iFreeSpins[0][2][0] = pReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[0][3][0] = 0;
      iFreeSpins[0][4][0] = pReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);

      //for free spin reel cheat
      pReelSet = pListReelSets.At(1);
      iFreeSpins[1][0][0] = pReelSet.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[1][1][0] = pReelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[1][2][0] = pReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[1][3][0] = pReelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);
      iFreeSpins[1][4][0] = pReelSet.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_FREE_GAMES);

      //Activate FreeSpin cheat.
      pCheatWindow.ActivateFreeSpinCheat(iFreeSpins);

      //Init BONUS cheat。
      pCheatWindow.AddCustomCheat("Waterfall Bonus: Off", new HydraPhantomButton.HandleButtonEvent(TriggerWaterfallBonus), true);
    }
    /// <summary>
    /// Forces the next base spin to the pick bonus: reels 1 to 3 get stops that land a pick symbol,
    /// and reels 0 and 4 get fixed stops. Each press then advances the test multiplier through
    /// iCheatPickemArray and updates the button label, where 0 reads Off.
    /// </summary>
    private void TriggerWaterfallBonus(ButtonEvent e)
    {
      int i;

      // The stop array has a fixed length of 5 while the fill loop uses iNumberOfReels; the two
      // agree only while the game has five reels.
      int[][] number_of_reels = new int[5][];
      for (i = 0; i < this.iNumberOfReels; i++)
        number_of_reels[i] = new int[1];
      HydraReelSet pReelSet = pListReelSets.At(0);
      number_of_reels[0][0] = 5;
      number_of_reels[1][0] = pReelSet.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_PICKEM);
      number_of_reels[2][0] = pReelSet.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_PICKEM);
      number_of_reels[3][0] = pReelSet.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_PICKEM);
      number_of_reels[4][0] = 0;
      for (i = 0; i < 5; i++)
        pReelSet.GetReel(i).SetReelPosition(number_of_reels[i][0]);
      pListReelSets.At(0).CheatAllReels(number_of_reels);
      pListReelSets.At(0).SetReelsToCheat();
      iCheatPickemArrayIndex++;
      if (iCheatPickemArrayIndex >= iCheatPickemArray.Length)
        iCheatPickemArrayIndex = 0;
      iCheatPickemMultiplier = iCheatPickemArray[iCheatPickemArrayIndex];
      pCheatWindow.SetCheatText(pCheatWindow.GetLastCustomButtonIndex(), "Waterfall Bonus: " + (iCheatPickemMultiplier == 0 ? "Off" : iCheatPickemMultiplier.ToString()));
    }
    #endregion
  }
}
