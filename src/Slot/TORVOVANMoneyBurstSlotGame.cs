/*
 * Runs a slot game on seven physical reels. Reels 0–3 are single-symbol windows in a 2×2 block and
 * reels 4–6 are full columns; GetSymbolImageIndex, SetSymbolToAnimate and
 * HandleRequestSetReelsExternal fold them onto five logical reels for payline and scatter
 * evaluation. A coroutine on the init queue loads assets from one bundle, the Init* overrides turn
 * them into textures, fonts, texts, sprites and buttons, and the *OnFocus overrides reattach them.
 * After a spin, RenderPaylineLayer reveals the winning lines one group every 250 ms.
 * PlayPayingOutSound then picks a payout tier that sets how long UpdatePayingOutState or
 * UpdateFreeSpinsPayingOutState take to count the win up. PreSpinCleanUp resets that reveal before
 * each spin, and FireAction routes bets, spins, paycharts and cash-out through the Ok* checks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Abstract, so only derived game classes are instantiated; DrawMoneyBurstBigWin and
/// InitCaseButtons have empty bodies here for those classes to override.
/// </summary>
public abstract class TORVOVANMoneyBurstSlotGame : TORVOVANFiveReelSlotGame 
{
    /// <summary>
    /// Passed with the bundle filename to PhantomAssetBundle.Init in InitAssetBundles, so the
    /// bundle is opened under this version number.
    /// </summary>
    public static int TORVOVANMoneyBurstSlotGameBundleVersion = 1;
    public static bool CONFIG_usingJpscFormat = false;

#region Money Burst Style UI Textures
   /// <summary>
   /// Button atlas loaded from the bundle; InitPhantomTextures wraps it as
   /// torvovanBurstButtonAtlas, which the PhantomButton instances created in InitButtons draw from.
   /// </summary>
   protected Texture2D torvovanMoneyBurstButtonTexture = null;
    protected PhantomTexture torvovanBurstButtonAtlas = null;

    /// <summary>
    /// Base atlas holding the burst-meter bars and the denomination coins. InitPhantomTextures cuts
    /// sub-rectangles of it into m_pBurstLinesMeter* and pDenom_Textures, and
    /// torvovanMoneyBurstAtlas wraps the whole texture for the two small dashboard bet buttons.
    /// </summary>
    protected Texture2D torvovanMoneyBurstAtlasTexture = null;
    protected Texture2D MoneyBurst_WhiteBar = null;

    protected PhantomTexture  torvovanMoneyBurstAtlas = null;

    protected Texture2D torvovanMoneyBurstHelpAtlas = null;

    /// <summary>
    /// The coin pictures of the denomination display, in their order in pDenom_Textures.
    /// </summary>
    public enum DenominationType
    {
        PENNIES,
        NICKELS,
        QUARTERS,
        GOLDEN_QUARTERS_1,
        GOLDEN_QUARTERS_2,
        GOLDEN_QUARTERS_3,
        HALF_GOLDS,
        DOLLARS_1,
        DOLLARS_2,
        DOLLARS_3,
        GOLD_DOLLARS_1,
        GOLD_DOLLARS_2,
        GOLD_DOLLARS_3
    }

    /// <summary>
    /// Indexed by casting a DenominationType value to int; InitPhantomTextures fills one slot for
    /// each of the enum's thirteen values.
    /// </summary>
    protected PhantomTexture[] pDenom_Textures = new PhantomTexture[19];

    protected PhantomTexture pChangeDenom_Texture = null;
    /// <summary>
    /// In this class only its visibility is changed, by HandleChangeDenomButtonState in response to
    /// a denomination button event.
    /// </summary>
    protected PhantomButton changeDenomButtonMB =null;
    
    /// <summary>
    /// Normal and dark burst-meter bars are cut from neighbouring, equal-sized regions of the base
    /// atlas (x 0.703125 and 0.80078125, both 0.095703125 wide); the light bar comes from the white
    /// bar texture.
    /// </summary>
    protected PhantomTexture  m_pBurstLinesMeterTexture = null;
    protected PhantomTexture  m_pBurstLinesMeterDarkTexture = null;
    protected PhantomTexture  m_pBurstLinesMeterLightTexture = null;

    protected Texture2D lowerRightInfoFontBitmapData = null;
    
    protected Texture2D torvovanMB_CreditTotalBetFont_texture;
    protected Texture2D torvovanMB_LineMultFont_texture;
    protected Texture2D torvovanMB_LineMultFontThin_texture;
    protected Texture2D torvovanMB_LowerRightInfoFont_texture;
    protected Texture2D torvovanMB_MessageFont_texture;
    protected Texture2D torvovanMB_WinMeterFont_texture;
    protected Texture2D torvovanMB_WinMeterFont_BigWin_texture;
    protected Texture2D torvovanMB_WhiteBar_texture;

    protected PhantomTexture pHelp_Next_Texture = null;
    protected PhantomTexture pHelp_Next_MO_Texture = null;
    protected PhantomTexture pHelp_Next_OC_Texture = null;
    protected PhantomTexture pHelp_Next_Unclickable_Texture = null;
    protected PhantomTexture pHelp_Previous_Texture = null;
    protected PhantomTexture pHelp_Previous_MO_Texture = null;
    protected PhantomTexture pHelp_Previous_OC_Texture = null;
    protected PhantomTexture pHelp_Previous_Unclickable_Texture = null;
    protected PhantomTexture pHelp_Return_Texture = null;
    protected PhantomTexture pHelp_Return_MO_Texture = null;
    protected PhantomTexture pHelp_Return_OC_Texture = null;

    protected PhantomButton pHelpNextButton = null;
    protected PhantomButton pHelpPrevButton = null;
    protected PhantomButton pHelpReturnButton = null;
#endregion

    
      /// <summary>
      /// Bitmap fonts built in InitPhantomFonts from the matching *_texture fields, assigned to
      /// texts in InitPhantomTexts and assigned again in InitPhantomTextsOnFocus.
      /// </summary>
      protected PhantomFont torvovanMB_CreditTotalBetFont;
      protected PhantomFont torvovanMB_LineMultFont;
      protected PhantomFont torvovanMB_LineMultFontThin;
      protected PhantomFont torvovanMB_LowerRightInfoFont;
      protected PhantomFont torvovanMB_MessageFont;
      protected PhantomFont torvovanMB_WinMeterFont;
      protected PhantomFont torvovanMB_WinMeterFont_BigWin;

  
    /// <summary>
    /// Two message lines drawn at the same anchor by RenderCreditAndBetInformation. SetSlotToPayout
    /// fills them with "Game Over" after a losing base-game spin, PreSpinCleanUp with the "Play …
    /// Credits" text, and both clear them at other times.
    /// </summary>
    protected PhantomText torvovanMessageText1 = null;
    protected PhantomText torvovanMessageText2 = null;

    /// <summary>
    /// Same rectangle that RenderGameOverlay passes to DrawUtils.SetClipRect before drawing the
    /// transition pieces, so they appear only over the reel plate.
    /// </summary>
    protected PhantomRect rReelPlateClipRect = new PhantomRect(0.125f, 0.016666668f, 0.75f, 0.8333333f);

    /// <summary>
    /// Button rects start empty; InitButtons copies the collect and play buttons' UV rects into
    /// cashOutButtonRect and spinButtonRect.
    /// </summary>
    protected PhantomRect cashOutButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect payTablesButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesPlusButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesMinusButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLinePlusButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLineMinusButtonRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect spinButtonRect = new PhantomRect(0, 0, 0, 0);
    
    protected PhantomRect cashOutButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect payTablesButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesPlusButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesMinusButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLinePlusButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLineMinusButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect maxBetButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect spinButtonMOUVRect = new PhantomRect(0, 0, 0, 0);
    
    protected PhantomRect cashOutButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect payTablesButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesPlusButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect selectLinesMinusButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLinePlusButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect betPerLineMinusButtonOCUVRect = new PhantomRect(0, 0, 0, 0);
    protected PhantomRect spinButtonOCUVRect = new PhantomRect(0, 0, 0, 0);

    protected PhantomRect paychartReturnButtonDrawRect;
    protected PhantomRect paychartReturnButtonUVRect;
    protected PhantomRect paychartPrevButtonDrawRect;
    protected PhantomRect paychartPrevButtonUVRect;
    protected PhantomRect paychartNextButtonDrawRect;
    protected PhantomRect paychartNextButtonUVRect;

    protected PhantomTexture paychartBackgroundTexture = null;
    protected Texture2D gfxPaychartBackground = null;
    /// <summary>
    /// Area where RenderPaycharts draws the background; each paychart page is drawn over it at
    /// paychartDrawRect.
    /// </summary>
    protected PhantomRect paychartBackgroundDrawRect = new PhantomRect(0.1f, 0f, 0.8f, 0.8333333f);

    protected PhantomSample denomPhantomSample = new PhantomSample();
    protected PhantomSample helpPhantomSample = new PhantomSample();
    protected PhantomSample helpbackPhantomSample = new PhantomSample();
    protected PhantomSample helpexitPhantomSample = new PhantomSample();
    protected PhantomSample helpforwardPhantomSample = new PhantomSample();
    protected PhantomSample maxbetPhantomSample = new PhantomSample();

    /// <summary>
    /// Cumulative payline reveal state. RenderPaylineLayer reads and advances these, PreSpinCleanUp
    /// resets them to false, -1 and the current time before each spin, and UpdatePaylineLayer and
    /// UpdatePayingOutState wait until the flag turns true.
    /// </summary>
    protected bool bFinishedShowingPaylineGroups = false;
    protected float fShowPaylineGroupTimer = 0;
    protected int iShowPaylineGroupCounter = 0;

    protected PhantomSample ambientmusic = null;
    protected PhantomSample ambientfreemusic = null;
    protected PhantomSample anticipationPhantomSample = new PhantomSample();
    protected PhantomSample highestPayoutPhantomSample = null;
    protected PhantomSample bigwinPhantomSample = null, bigwinfreePhantomSample = null;
    protected PhantomSample bangupPhantomSample = null, bangupfreePhantomSample = null;
    protected PhantomSample bangupstopPhantomSample = null, bangupstopfreePhantomSample = null;
    protected PhantomSample symbolTransitionPhantomSample = new PhantomSample();
    protected PhantomSample reelstop = new PhantomSample();
    protected PhantomSample moNEYBURST_TRANSITION_OPENPhantomSample = null;
    protected PhantomSample moNEYBURST_TRANS_CLOSE_v4PhantomSample = null;
    /// <summary>
    /// Number of line-increment sounds loaded, named Line_Increment1 to Line_Increment50.
    /// DoBetOnePayline and DoBetOneLessPayline pick one by the current payline count, wrapping past
    /// this value.
    /// </summary>
    protected const int NUM_OF_LINE_INCREMENTS = 50;
    protected PhantomSample[] lineIncrementSamples = new PhantomSample[NUM_OF_LINE_INCREMENTS + 10];

    protected PhantomText torvovanCreditsPerLineText2;
    protected PhantomText pBurstMeterLinesText;
    
    protected bool m_bHoldBigWinEnd = false;
    protected float m_fHoldBigWinTime = 0.0f;

    protected Texture2D redBallOpenBitmapData = null;

    protected Texture2D GradientBlastBlueTexture = null;
    protected Texture2D GradientBlueTexture = null;
    protected Texture2D GradientGreenTexture = null;
    protected Texture2D GradientPurpleTexture = null;
    
    protected Texture2D bigWinPanelTexture = null;
    protected Texture2D bigWinPanelOverlayTexture = null;
    protected Texture2D bigWinMeterTexture = null;
    protected Texture2D bigWinMeterOverlayTexture = null;

    /// <summary>
    /// Six transition pieces. InitPhantomSprites wraps each texture in a ps* sprite,
    /// StartFreeSpinTransition slides them onto the reels and off again, and RenderGameOverlay
    /// draws them clipped to the reel plate.
    /// </summary>
    protected Texture2D t2dTransitionSE = null;
    protected Texture2D t2dTransitionSW = null;
    protected Texture2D t2dTransitionNE = null;
    protected Texture2D t2dTransitionNW = null;
    protected Texture2D t2dTransitionDisc = null;
    protected Texture2D t2dTransitionCW = null;
    protected PhantomSprite psTransitionSE = null;
    protected PhantomSprite psTransitionSW = null;
    protected PhantomSprite psTransitionNE = null;
    protected PhantomSprite psTransitionNW = null;
    protected PhantomSprite psTransitionDisc = null;
    protected PhantomSprite psTransitionCW = null;

    /// <summary>
    /// Particle systems loaded from TransitionGold and TransitionGold2 and drawn through their
    /// sprites. The first plays when free spins start (transIn), the second when they end, and
    /// m_pFreeSpinTallySprite shows the free-spin total over the second.
    /// </summary>
    protected PhantomParticleSystem m_pFreeSpinTransitionParticleSystem = null;
    protected PhantomSprite m_pFreeSpinTransitionSprite = null;
    protected PhantomParticleSystem m_pTallyTransitionParticleSystem = null;
    protected PhantomSprite m_pTallyTransitionSprite = null;
    protected PhantomSprite m_pFreeSpinTallySprite = null;

    /// <summary>
    /// Opened in InitAssetBundles, unloaded at the end of that coroutine, and flushed again by
    /// FlushAllTextures.
    /// </summary>
    private PhantomAssetBundle bundle;

    public TORVOVANMoneyBurstSlotGame():base()
    {
    }

    /// <summary>
    /// Sets the payline cycle period to 667 ms. UpdatePaylineLayer moves to the next winning line
    /// once that many ms have passed since m_fPaylineChangedTimer, unless a non-looping symbol
    /// animation is still playing.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        m_fPaylineCycleRate = 667;

        lastWinAnimUpdateTime = PhantomUtil.PhantomGetTimeMS();
    }

    /// <summary>
    /// Runs before any asset is loaded, so only plain values and rectangles are set here.
    /// </summary>
    public override void InitPreAssetVariables()
    {
        base.InitPreAssetVariables();

        // Set to 2, matching the m_iPaylinesBetCount / 2 that FireAction,
        // RenderCreditAndBetInformation and PreSpinCleanUp use to turn the line count into the bet
        // figure.
        m_iLinesPerBet = 2;

        bHasFreeSpinWinOffset = false;
        iFreeSpinWinOffset = 0;

        paychartDrawRect = new PhantomRect(0.1f, 0, 0.8f, 0.7111111f);

        // Seventeen denomination draw rects in screen fractions. Only x and width differ; all
        // share y 0.6736111 and height 0.07777778 before the shift below.
        denomDrawRects = new PhantomRect[]
        {
            new PhantomRect(0.26015624f, 0.6736111f, 0.04453125f, 0.07777778f),
            new PhantomRect(0.2578125f, 0.6736111f, 0.05f, 0.07777778f),
            new PhantomRect(0.25703126f, 0.6736111f, 0.05078125f, 0.07777778f),
            new PhantomRect(0.25703126f, 0.6736111f, 0.05078125f, 0.07777778f),
            new PhantomRect(0.2546875f, 0.6736111f, 0.05625f, 0.07777778f),
            new PhantomRect(0.25390625f, 0.6736111f, 0.05703125f, 0.07777778f),
            new PhantomRect(0.2546875f, 0.6736111f, 0.05625f, 0.07777778f),
            new PhantomRect(0.25390625f, 0.6736111f, 0.05703125f, 0.07777778f),
            new PhantomRect(0.2609375f, 0.6736111f, 0.04375f, 0.07777778f),
            new PhantomRect(0.2609375f, 0.6736111f, 0.04375f, 0.07777778f),
            new PhantomRect(0.2609375f, 0.6736111f, 0.04375f, 0.07777778f),
            new PhantomRect(0.2609375f, 0.6736111f, 0.04375f, 0.07777778f),
            new PhantomRect(0.25546876f, 0.6736111f, 0.0546875f, 0.07777778f),
            new PhantomRect(0.25546876f, 0.6736111f, 0.0546875f, 0.07777778f),
            new PhantomRect(0.25546876f, 0.6736111f, 0.05546875f, 0.07777778f),
            new PhantomRect(0.25546876f, 0.6736111f, 0.0546875f, 0.07777778f),
            new PhantomRect(0.2546875f, 0.6736111f, 0.05625f, 0.07777778f)
        };

        // Moves every rect by 0.00625 in x and 0.0125 in y. For example, the first x of 0.26015624
        // becomes 0.26640624, and every y becomes 0.6861111.
        for (int i = 0; i < denomDrawRects.Length; ++i)
        {
            denomDrawRects[i].x += 0.00625f;
            denomDrawRects[i].y += 0.0125f;
        }
    }

    /// <summary>
    /// Adds this class's bundle coroutine to InitCoroutineQueue after the base method's own
    /// registrations.
    /// </summary>
    public override void AddInitAssetBundlesMethods()
    {
        base.AddInitAssetBundlesMethods();
        InitCoroutineQueue.Add(InitAssetBundles());
    }

    /// <summary>
    /// Coroutine that loads every bundle asset this class uses, yielding a frame after each one.
    /// InitPhantomTextures, InitPhantomFonts and InitPhantomSprites wrap the Texture2D fields and
    /// particle systems filled here, so those methods depend on this coroutine having finished.
    /// </summary>
    IEnumerator InitAssetBundles()
    {
        bundle = new PhantomAssetBundle();
        bundle.Init("TORVOVANMoneyBurstSlotGame.unity3d", TORVOVANMoneyBurstSlotGameBundleVersion);
        // Polls once per frame until the bundle reports it can load, so no Load call runs against
        // a bundle that isn't ready.
        while (!bundle.ReadyForLoad())
        {
          yield return null;
        }

        // Creates the sample objects. The ambient, big-win, bang-up and highest-payout samples get
        // no sound from this bundle here. reelstop is replaced with a fresh instance, even though
        // the field initializer already made one.
        ambientmusic = new PhantomSample();
        ambientfreemusic = new PhantomSample();
        bigwinPhantomSample = new PhantomSample();
        bigwinfreePhantomSample = new PhantomSample();
        bangupPhantomSample = new PhantomSample();
        bangupfreePhantomSample = new PhantomSample();
        bangupstopPhantomSample = new PhantomSample();
        bangupstopfreePhantomSample = new PhantomSample();
        highestPayoutPhantomSample = new PhantomSample();
        reelstop = new PhantomSample();

        // Each Load is followed by yield return null, so the loads spread out over frames, one
        // asset per frame.
        torvovanMoneyBurstButtonTexture = bundle.Load<Texture2D>("MoneyBurstCaseButtons");
        yield return null;

        torvovanMoneyBurstAtlasTexture = bundle.Load<Texture2D>("MoneyBurst_BaseAssets");
        yield return null;

        torvovanMoneyBurstHelpAtlas = bundle.Load<Texture2D>("MoneyBurstHelpAsset");
        yield return null;

        torvovanMB_CreditTotalBetFont_texture = bundle.Load<Texture2D>("CreditsTotalBetFont");
        yield return null;

        torvovanMB_LineMultFont_texture = bundle.Load<Texture2D>("LineMultFont");
        yield return null;

        torvovanMB_LineMultFontThin_texture = bundle.Load<Texture2D>("LineMultFontThin");
        yield return null;

        torvovanMB_LowerRightInfoFont_texture = bundle.Load<Texture2D>("LowerRightInfoFont");
        yield return null;

        torvovanMB_MessageFont_texture = bundle.Load<Texture2D>("MessageFont");
        yield return null;

        torvovanMB_WinMeterFont_texture = bundle.Load<Texture2D>("WinMeterFont");
        yield return null;

        torvovanMB_WinMeterFont_BigWin_texture = bundle.Load<Texture2D>("WinMeterFont_BigWin");
        yield return null;

        torvovanMB_WhiteBar_texture = bundle.Load<Texture2D>("MoneyBurst_WhiteBar");
        yield return null;

        redBallOpenBitmapData = bundle.Load<Texture2D>("RedBallOpens");
        yield return null;

        GradientBlastBlueTexture = bundle.Load<Texture2D>("GradientBlastBlue");
        yield return null;

        GradientBlueTexture = bundle.Load<Texture2D>("GradientBlue");
        yield return null;

        GradientGreenTexture = bundle.Load<Texture2D>("GradientGreen");
        yield return null;

        GradientPurpleTexture = bundle.Load<Texture2D>("GradientPurple");
        yield return null;

        bigWinPanelTexture = bundle.Load<Texture2D>("BigWinPanel");
        yield return null;

        bigWinPanelOverlayTexture = bundle.Load<Texture2D>("BigWinPanelOverlay");
        yield return null;

        bigWinMeterTexture = bundle.Load<Texture2D>("BigWinMeter");
        yield return null;

        bigWinMeterOverlayTexture = bundle.Load<Texture2D>("BigWinMeterOverlay");
        yield return null;

       t2dTransitionSE = bundle.Load<Texture2D>("TransitionSE");
       yield return null;

       t2dTransitionSW = bundle.Load<Texture2D>("TransitionSW");
       yield return null;

       t2dTransitionNE = bundle.Load<Texture2D>("TransitionNE");
       yield return null;

       t2dTransitionNW = bundle.Load<Texture2D>("TransitionNW");
       yield return null;

       t2dTransitionDisc = bundle.Load<Texture2D>("TransitionDisc");
       yield return null;
       
       t2dTransitionCW = bundle.Load<Texture2D>("Transition_CreditsWon");
       yield return null;

       // Loads Line_Increment1 to Line_Increment50 into lineIncrementSamples[0] to [49]. The + 1
       // keeps the asset names one-based while the array stays zero-based.
       for (int i = 0; i < NUM_OF_LINE_INCREMENTS; ++i)
       {
          lineIncrementSamples[i] = new PhantomSample();
          lineIncrementSamples[i].LoadSound(bundle, "Line_Increment" + (i + 1));
          yield return null;
       }

        moNEYBURST_TRANSITION_OPENPhantomSample = new PhantomSample();
        moNEYBURST_TRANSITION_OPENPhantomSample.LoadSound(bundle, "MONEYBURST_TRANSITION_OPEN");
        yield return null;

        moNEYBURST_TRANS_CLOSE_v4PhantomSample = new PhantomSample();
        moNEYBURST_TRANS_CLOSE_v4PhantomSample.LoadSound(bundle, "MONEYBURST_TRANS_CLOSE_v4");
        yield return null;

        // Both transition effects load from EFX files in the still-open bundle and use layered
        // rendering; InitPhantomSprites later wraps them in sprites.
        m_pFreeSpinTransitionParticleSystem = new PhantomParticleSystem();
        m_pFreeSpinTransitionParticleSystem.LoadFromEFXFile( bundle, "TransitionGold" );
        m_pFreeSpinTransitionParticleSystem.SetLayeredRendering( true );
        yield return null;

        m_pTallyTransitionParticleSystem = new PhantomParticleSystem();
        m_pTallyTransitionParticleSystem.LoadFromEFXFile( bundle, "TransitionGold2" );
        m_pTallyTransitionParticleSystem.SetLayeredRendering( true );
        yield return null;
        
        // Releases the bundle once every asset is loaded, then calls EndInitCoroutine to report to
        // the queue that this loader has finished.
        bundle.Unload();
        InitCoroutineQueue.EndInitCoroutine();
    }

    /// <summary>
    /// Wraps the loaded Texture2D assets in PhantomTexture drawables: whole atlases, sub-rectangles
    /// cut from the base atlas, the reel plates, and up to seven paychart pages.
    /// </summary>
    public override void InitPhantomTextures()
    {
        base.InitPhantomTextures();

        torvovanMoneyBurstAtlas = new PhantomTexture(torvovanMoneyBurstAtlasTexture);
        torvovanBurstButtonAtlas = new PhantomTexture(torvovanMoneyBurstButtonTexture);

        paychartBackgroundTexture = new PhantomTexture(gfxPaychartBackground);

        // Each PhantomTexture here pairs a source texture with two dimension values and a
        // PhantomRect that selects a region of that texture in 0–1 texture coordinates.
        m_pBurstLinesMeterTexture = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                       0.0382812503f,
                                                       0.252777785f, 
                                                      new PhantomRect(0.703125f, 0.3125f, 0.095703125f, 0.390625f));

        m_pBurstLinesMeterDarkTexture = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                       0.0382812503f,
                                                       0.252777785f, 
                                                      new PhantomRect(0.80078125f, 0.3125f, 0.095703125f, 0.390625f));

        m_pBurstLinesMeterLightTexture = new PhantomTexture(MoneyBurst_WhiteBar,
                                                       0.0382812503f,
                                                       0.00277777785f, 
                                                      new PhantomRect(0.015625f, 0.25f, 0.75f, 0.5f));

        // Coins are cut from the base atlas. Every second value is 0.07777778, equal to the height
        // of every denomDrawRects entry. For example, PENNIES uses the region starting at
        // (0.29492188, 0.1171875), 0.111328125 wide.
        pDenom_Textures[(int)DenominationType.PENNIES] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                             0.0445312522f, 
                                                             0.07777778f, 
                                                             new PhantomRect(0.29492188f, 0.1171875f, 0.111328125f, 0.109375f));

        pDenom_Textures[(int)DenominationType.NICKELS] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                             0.05f, 
                                                             0.07777778f, 
                                                             new PhantomRect(0.43359375f, 0.115234375f, 0.125f, 0.109375f));

        pDenom_Textures[(int)DenominationType.QUARTERS] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                             0.0507812500f, 
                                                             0.07777778f, 
                                                             new PhantomRect(0.29492188f, 0.00390625f, 0.12695312f, 0.109375f));
        
        pDenom_Textures[(int)DenominationType.GOLDEN_QUARTERS_1] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                              0.05625f, 
                                                              0.07777778f, 
                                                              new PhantomRect(0.15039062f, 0.625f, 0.140625f, 0.109375f));

        pDenom_Textures[(int)DenominationType.GOLDEN_QUARTERS_2] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                              0.05625f, 
                                                              0.07777778f, 
                                                              new PhantomRect(0.1484375f, 0.8515625f, 0.140625f, 0.109375f));

        pDenom_Textures[(int)DenominationType.GOLDEN_QUARTERS_3] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                              0.0570312515f, 
                                                              0.07777778f, 
                                                              new PhantomRect(0.00390625f, 0.625f, 0.14257812f, 0.109375f));

        pDenom_Textures[(int)DenominationType.HALF_GOLDS] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                           0.04375f, 
                                                           0.07777778f, 
                                                           new PhantomRect(0.43359375f, 0.22851562f, 0.109375f, 0.109375f));
 
        pDenom_Textures[(int)DenominationType.DOLLARS_1] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                           0.04375f, 
                                                           0.07777778f, 
                                                           new PhantomRect(0.7890625f, 0.1171875f, 0.109375f, 0.109375f));

        pDenom_Textures[(int)DenominationType.DOLLARS_2] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                           0.04375f, 
                                                           0.07777778f, 
                                                           new PhantomRect(0.5625f, 0.115234375f, 0.109375f, 0.109375f));
 
        pDenom_Textures[(int)DenominationType.DOLLARS_3] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                           0.0546875f, 
                                                           0.07777778f, 
                                                           new PhantomRect(0.72265625f, 0.00390625f, 0.13671875f, 0.109375f));

        pDenom_Textures[(int)DenominationType.GOLD_DOLLARS_1] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                               0.05546875f, 
                                                               0.07777778f, 
                                                               new PhantomRect(0.15039062f, 0.73828125f, 0.13867188f, 0.109375f));

        pDenom_Textures[(int)DenominationType.GOLD_DOLLARS_2] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                               0.0546875f, 
                                                               0.07777778f, 
                                                               new PhantomRect(0.29296875f, 0.73828125f, 0.13671875f, 0.109375f));

        pDenom_Textures[(int)DenominationType.GOLD_DOLLARS_3] = new PhantomTexture(torvovanMoneyBurstAtlasTexture,
                                                               0.05625f, 
                                                               0.07777778f, 
                                                               new PhantomRect(0.00390625f, 0.8515625f, 0.140625f, 0.109375f));

        // The reel plate drawable's size comes from per-slot-type helpers, so the same code serves
        // every m_eSlotType.
        PhantomPoint reelPlateDrawSize = new PhantomPoint();
        reelPlateDrawSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
        reelPlateDrawSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

        reelPlateDrawable = new PhantomTexture(reelPlateTexture, reelPlateDrawSize.x, reelPlateDrawSize.y);
        
        // The free-spin reel plate is optional and is only built when its texture was provided.
        if (freeSpinReelPlateTexture != null)
            freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture, reelPlateDrawSize.x, reelPlateDrawSize.y);

        // A paychart page gets a drawable only when its texture exists; Unity's implicit bool on
        // an Object is false for null. RenderPaycharts chooses among these seven by
        // m_iCurrentPaychartIndex.
        if (payglass1Texture)     payglass1Drawable     = new PhantomTexture(payglass1Texture, 1.0f, 1.0f);
        if (payglass2Texture)     payglass2Drawable     = new PhantomTexture(payglass2Texture, 1.0f, 1.0f);
        if (payglass3Texture)     payglass3Drawable     = new PhantomTexture(payglass3Texture, 1.0f, 1.0f);
        if (payglass4Texture)     payglass4Drawable     = new PhantomTexture(payglass4Texture, 1.0f, 1.0f);
        if (payglass5Texture)     payglass5Drawable     = new PhantomTexture(payglass5Texture, 1.0f, 1.0f);
        if (payglass6Texture)     payglass6Drawable     = new PhantomTexture(payglass6Texture, 1.0f, 1.0f);
        if (payglass7Texture)     payglass7Drawable     = new PhantomTexture(payglass7Texture, 1.0f, 1.0f);

        torvovanSkittles = new PhantomTexture( torvovanSkittlesTexture );
    }

    public override void InitPhantomTileMaps()
    {
        base.InitPhantomTileMaps();
    }

    /// <summary>
    /// Stops the anticipation tile map from animating straight after the base set it up.
    /// </summary>
    public override void InitAnimatingTileMaps()
    {
        base.InitAnimatingTileMaps();

        if (anticipationAnimatingTileMap != null)
           anticipationAnimatingTileMap.StopAnimating();
    }

    /// <summary>
    /// Builds the bitmap fonts. Each AddCharacter maps a character to a PhantomRect whose x and
    /// width are fractions of the font texture's width, with y 0 and height 1 covering the full
    /// texture height.
    /// </summary>
    public override void InitPhantomFonts()
    {
        base.InitPhantomFonts();

        torvovanMB_CreditTotalBetFont = new PhantomFont(torvovanMB_CreditTotalBetFont_texture, 256, 64);
        // Glyphs sit side by side; the ten digits are each 0.0703 wide and start at 0.125, after
        // '$', ',' and '.'.
        torvovanMB_CreditTotalBetFont.AddCharacter('$', new PhantomRect(0.0000000000000000000f, 0.000f,     0.0547f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter(',', new PhantomRect(0.0547f,       0.000f,     0.0391f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('.', new PhantomRect(0.0938f,       0.000f,     0.0313f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('0', new PhantomRect(0.125f,        0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('1', new PhantomRect(0.1953f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('2', new PhantomRect(0.2656f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('3', new PhantomRect(0.3359f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('4', new PhantomRect(0.4063f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('5', new PhantomRect(0.4766f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('6', new PhantomRect(0.5469f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('7', new PhantomRect(0.6172f,       0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('8', new PhantomRect(0.6875000f,    0.000f,     0.0703f, 1.0f));
        torvovanMB_CreditTotalBetFont.AddCharacter('9', new PhantomRect(0.7578f,       0.000f,     0.0703f, 1.0f));

        torvovanMB_LineMultFont = new PhantomFont(torvovanMB_LineMultFont_texture, 512, 64);
        torvovanMB_LineMultFont.AddCharacter('0', new PhantomRect(0.0000000000000000000f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('1', new PhantomRect(0.0586f, 0.000f, 0.0546f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('2', new PhantomRect(0.1133f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('3', new PhantomRect(0.1699f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('4', new PhantomRect(0.2266f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('5', new PhantomRect(0.2832f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('6', new PhantomRect(0.3398f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('7', new PhantomRect(0.3965f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('8', new PhantomRect(0.4531f, 0.000f, 0.0566f, 1.0f));
        torvovanMB_LineMultFont.AddCharacter('9', new PhantomRect(0.5098f, 0.000f, 0.4883f, 1.0f));

        torvovanMB_LineMultFontThin = new PhantomFont(torvovanMB_LineMultFontThin_texture, 256, 64);
        torvovanMB_LineMultFontThin.AddCharacter('0', new PhantomRect(0.000f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('1', new PhantomRect(0.0703f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('2', new PhantomRect(0.1406f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('3', new PhantomRect(0.2109f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('4', new PhantomRect(0.2813f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('5', new PhantomRect(0.3516f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('6', new PhantomRect(0.4219f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('7', new PhantomRect(0.4922f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('8', new PhantomRect(0.5625f, 0.000f, 0.0703f, 1.0f));
        torvovanMB_LineMultFontThin.AddCharacter('9', new PhantomRect(0.6328f, 0.000f, 0.3633f, 1.0f));

        // Each glyph's x is moved right by border and its width reduced by spacing. Because both
        // are 0.00078125, the right edge stays where the table puts it and only the left edge
        // moves in. For example, '$' becomes x 0.00568125, width 0.00901875.
        float border = 0.00078125f;
        float spacing = 0.00078125f;
        torvovanMB_LowerRightInfoFont = new PhantomFont( torvovanMB_LowerRightInfoFont_texture, 1024, 32 );
        torvovanMB_LowerRightInfoFont.AddCharacter('!', new PhantomRect( border + 0,     0, 0.0049f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('$', new PhantomRect( border + 0.0049f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter(',', new PhantomRect( border + 0.0146f, 0, 0.0049f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('.', new PhantomRect( border + 0.0195f, 0, 0.0049f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('0', new PhantomRect( border + 0.0244f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('1', new PhantomRect( border + 0.0352f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('2', new PhantomRect( border + 0.0420f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('3', new PhantomRect( border + 0.0508f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('4', new PhantomRect( border + 0.0605f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('5', new PhantomRect( border + 0.0703f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('6', new PhantomRect( border + 0.0791f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('7', new PhantomRect( border + 0.0898f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('8', new PhantomRect( border + 0.0986f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('9', new PhantomRect( border + 0.1084f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter(':', new PhantomRect( border + 0.1182f, 0, 0.0049f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter(';', new PhantomRect( border + 0.1230f, 0, 0.0039f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('?', new PhantomRect( border + 0.1270f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('A', new PhantomRect( border + 0.1338f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('B', new PhantomRect( border + 0.1455f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('C', new PhantomRect( border + 0.1553f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('D', new PhantomRect( border + 0.1650f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('E', new PhantomRect( border + 0.1768f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('F', new PhantomRect( border + 0.1855f, 0, 0.0078f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('G', new PhantomRect( border + 0.1934f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('H', new PhantomRect( border + 0.2051f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('I', new PhantomRect( border + 0.2158f, 0, 0.0039f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('J', new PhantomRect( border + 0.2197f, 0, 0.0078f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('K', new PhantomRect( border + 0.2275f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('L', new PhantomRect( border + 0.2383f, 0, 0.0078f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('M', new PhantomRect( border + 0.2461f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('N', new PhantomRect( border + 0.2607f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('O', new PhantomRect( border + 0.2715f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('P', new PhantomRect( border + 0.2842f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('Q', new PhantomRect( border + 0.2939f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('R', new PhantomRect( border + 0.3057f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('S', new PhantomRect( border + 0.3164f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('T', new PhantomRect( border + 0.3252f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('U', new PhantomRect( border + 0.3359f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('V', new PhantomRect( border + 0.3467f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('W', new PhantomRect( border + 0.3584f, 0, 0.0156f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('X', new PhantomRect( border + 0.3740f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('Y', new PhantomRect( border + 0.3848f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('Z', new PhantomRect( border + 0.3955f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('a', new PhantomRect( border + 0.4053f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('b', new PhantomRect( border + 0.4150f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('c', new PhantomRect( border + 0.4248f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('d', new PhantomRect( border + 0.4316f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('e', new PhantomRect( border + 0.4414f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('f', new PhantomRect( border + 0.4502f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('g', new PhantomRect( border + 0.4570f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('h', new PhantomRect( border + 0.4668f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('i', new PhantomRect( border + 0.4756f, 0, 0.0039f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('j', new PhantomRect( border + 0.4795f, 0, 0.0059f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('k', new PhantomRect( border + 0.4854f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('l', new PhantomRect( border + 0.4951f, 0, 0.0049f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('m', new PhantomRect( border + 0.5000f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('n', new PhantomRect( border + 0.5137f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('o', new PhantomRect( border + 0.5234f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('p', new PhantomRect( border + 0.5342f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('q', new PhantomRect( border + 0.5439f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('r', new PhantomRect( border + 0.5547f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('s', new PhantomRect( border + 0.5615f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('t', new PhantomRect( border + 0.5684f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('u', new PhantomRect( border + 0.5752f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('v', new PhantomRect( border + 0.5850f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('w', new PhantomRect( border + 0.5947f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('x', new PhantomRect( border + 0.6094f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('y', new PhantomRect( border + 0.6191f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('z', new PhantomRect( border + 0.6299f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter('@', new PhantomRect( border + 0.6387f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_LowerRightInfoFont.AddCharacter(' ', new PhantomRect( border + 0.6475f, 0, 0.0088f - spacing, 1.0f ));

        // Reset to the same values before the message font, so the message table uses the same
        // left-edge trim as the info font.
        border = 0.00078125f;
        spacing = 0.00078125f;
        torvovanMB_MessageFont = new PhantomFont( torvovanMB_MessageFont_texture, 1024, 64 );
        torvovanMB_MessageFont.AddCharacter('!', new PhantomRect( border + 0.0000f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('$', new PhantomRect( border + 0.0068f, 0, 0.0156f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter(',', new PhantomRect( border + 0.0225f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('.', new PhantomRect( border + 0.0293f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('/', new PhantomRect( border + 0.0381f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('0', new PhantomRect( border + 0.0488f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('1', new PhantomRect( border + 0.0596f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('2', new PhantomRect( border + 0.0703f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('3', new PhantomRect( border + 0.0811f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('4', new PhantomRect( border + 0.0918f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('5', new PhantomRect( border + 0.1025f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('6', new PhantomRect( border + 0.1133f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('7', new PhantomRect( border + 0.1240f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('8', new PhantomRect( border + 0.1348f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('9', new PhantomRect( border + 0.1455f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter(':', new PhantomRect( border + 0.1563f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter(';', new PhantomRect( border + 0.1631f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('=', new PhantomRect( border + 0.1699f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('?', new PhantomRect( border + 0.1836f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('A', new PhantomRect( border + 0.1973f, 0, 0.0176f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('B', new PhantomRect( border + 0.2148f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('C', new PhantomRect( border + 0.2295f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('D', new PhantomRect( border + 0.2441f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('E', new PhantomRect( border + 0.2578f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('F', new PhantomRect( border + 0.2705f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('G', new PhantomRect( border + 0.2822f, 0, 0.0156f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('H', new PhantomRect( border + 0.2979f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('I', new PhantomRect( border + 0.3125f, 0, 0.0059f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('J', new PhantomRect( border + 0.3184f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('K', new PhantomRect( border + 0.3301f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('L', new PhantomRect( border + 0.3447f, 0, 0.0117f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('M', new PhantomRect( border + 0.3564f, 0, 0.0166f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('N', new PhantomRect( border + 0.3730f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('O', new PhantomRect( border + 0.3877f, 0, 0.0166f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('P', new PhantomRect( border + 0.4043f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('Q', new PhantomRect( border + 0.4170f, 0, 0.0166f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('R', new PhantomRect( border + 0.4336f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('S', new PhantomRect( border + 0.4482f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('T', new PhantomRect( border + 0.4629f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('U', new PhantomRect( border + 0.4766f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('V', new PhantomRect( border + 0.4912f, 0, 0.0176f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('W', new PhantomRect( border + 0.5088f, 0, 0.0234f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('X', new PhantomRect( border + 0.5322f, 0, 0.0166f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('Y', new PhantomRect( border + 0.5488f, 0, 0.0166f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('Z', new PhantomRect( border + 0.5654f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('a', new PhantomRect( border + 0.5801f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('b', new PhantomRect( border + 0.5938f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('c', new PhantomRect( border + 0.6074f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('d', new PhantomRect( border + 0.6221f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('e', new PhantomRect( border + 0.6367f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('f', new PhantomRect( border + 0.6514f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('g', new PhantomRect( border + 0.6621f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('h', new PhantomRect( border + 0.6768f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('i', new PhantomRect( border + 0.6904f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('j', new PhantomRect( border + 0.6973f, 0, 0.0088f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('k', new PhantomRect( border + 0.7061f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('l', new PhantomRect( border + 0.7197f, 0, 0.0068f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('m', new PhantomRect( border + 0.7266f, 0, 0.0205f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('n', new PhantomRect( border + 0.7471f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('o', new PhantomRect( border + 0.7598f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('p', new PhantomRect( border + 0.7744f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('q', new PhantomRect( border + 0.7881f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('r', new PhantomRect( border + 0.8018f, 0, 0.0098f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('s', new PhantomRect( border + 0.8115f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('t', new PhantomRect( border + 0.8252f, 0, 0.0107f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('u', new PhantomRect( border + 0.8359f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('v', new PhantomRect( border + 0.8486f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('w', new PhantomRect( border + 0.8633f, 0, 0.0195f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('x', new PhantomRect( border + 0.8828f, 0, 0.0137f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('y', new PhantomRect( border + 0.8965f, 0, 0.0146f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('z', new PhantomRect( border + 0.9111f, 0, 0.0127f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter('@', new PhantomRect( border + 0.9238f, 0, 0.0195f - spacing, 1.0f ));
        torvovanMB_MessageFont.AddCharacter(' ', new PhantomRect( border + 0.9433f, 0, 0.0195f - spacing, 1.0f ));

        // Digits are pitched 0.072265625 apart with glyphs 0.068359375 wide, leaving a 0.00390625
        // gap. ',' '.' and '$' continue at the same pitch but with their own narrower widths.
        torvovanMB_WinMeterFont = new PhantomFont( torvovanMB_WinMeterFont_texture, 512, 128 );
        torvovanMB_WinMeterFont.AddCharacter('0', new PhantomRect( 0.000000000f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('1', new PhantomRect( 0.0722656250f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('2', new PhantomRect( 0.1445312500f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('3', new PhantomRect( 0.2167968800f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('4', new PhantomRect( 0.2890625000f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('5', new PhantomRect( 0.3613281200f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('6', new PhantomRect( 0.4335937500f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('7', new PhantomRect( 0.5058594000f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('8', new PhantomRect( 0.5781250000f, 0, 0.0683593750f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('9', new PhantomRect( 0.6503906000f, 0, 0.0683593750f, 1.0f ));

        torvovanMB_WinMeterFont.AddCharacter(',', new PhantomRect( 0.722656250f, 0.000f, 0.0390625f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('.', new PhantomRect( 0.794921900f, 0.000f, 0.0312500f, 1.0f ));
        torvovanMB_WinMeterFont.AddCharacter('$', new PhantomRect( 0.867187500f, 0.000f, 0.0585937500f, 1.0f ));

        // The big-win digits use a 0.064453125 pitch with 0.060546875-wide glyphs, and the
        // punctuation continues that pitch from 0.64453125.
        torvovanMB_WinMeterFont_BigWin = new PhantomFont(torvovanMB_WinMeterFont_BigWin_texture, 512, 128);
        torvovanMB_WinMeterFont_BigWin.AddCharacter('0', new PhantomRect(0, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('1', new PhantomRect(0.064453125f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('2', new PhantomRect(0.12890625f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('3', new PhantomRect(0.19335938f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('4', new PhantomRect(0.2578125f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('5', new PhantomRect(0.32226562f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('6', new PhantomRect(0.38671875f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('7', new PhantomRect(0.45117188f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('8', new PhantomRect(0.515625f, 0, 0.060546875f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('9', new PhantomRect(0.5800781f, 0, 0.060546875f, 1.0f));

        torvovanMB_WinMeterFont_BigWin.AddCharacter(',', new PhantomRect(0.64453125f, 0, 0.03515625f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('.', new PhantomRect(0.7089844f, 0, 0.02734375f, 1.0f));
        torvovanMB_WinMeterFont_BigWin.AddCharacter('$', new PhantomRect(0.7734375f, 0, 0.060546875f, 1.0f));
    }

    /// <summary>
    /// Creates this class's texts and gives the base-class texts this game's fonts and anchor
    /// points. InitPhantomTextsOnFocus assigns the same fonts again later.
    /// </summary>
    public override void InitPhantomTexts()
    {
        base.InitPhantomTexts();

        // Both message lines share one anchor and font and are drawn on top of each other; the
        // calls that set their text leave one of them empty.
        torvovanMessageText1 = new PhantomText( torvovanMB_LowerRightInfoFont );
        torvovanMessageText1.SetAnchorPosition ( 0.144531250f, 0.84583336f );
        torvovanMessageText1.SetText(string.Empty);
        torvovanMessageText1.SetLeftAligned();
        
        torvovanMessageText2 = new PhantomText( torvovanMB_LowerRightInfoFont );
        torvovanMessageText2.SetAnchorPosition ( 0.144531250f, 0.84583336f );
        torvovanMessageText2.SetText(string.Empty);
        torvovanMessageText2.SetLeftAligned();

        torvovanCreditsPerLineText2 = new PhantomText( torvovanMB_LineMultFont );
        torvovanCreditsPerLineText2.SetAnchorPosition( 0.509375f, 0.7875f );

        pBurstMeterLinesText = new PhantomText( torvovanMB_CreditTotalBetFont );
        pBurstMeterLinesText.SetAnchorPosition( 0.212890625f, 0.495833337f );

        // RenderDashboardInformationText later moves the centre text with SetMessagePosition, so
        // this anchor only holds until the first dashboard draw.
        torvovanMessageCenterText.SetFont( torvovanMB_MessageFont );
        torvovanMessageCenterText.SetAnchorPosition( 0.325f, 0.5833333f );
        
        betText.SetFont( torvovanMB_CreditTotalBetFont );
        betText.SetAnchorPosition( 0.41875f, 0.7277778f );

        creditsText.SetFont( torvovanMB_CreditTotalBetFont );
        creditsText.SetAnchorPosition( 0.3828125f, 0.65555555f );
        // Credits and free-spin counts are right-aligned, so the numbers grow leftwards from their
        // anchors as digits are added.
        creditsText.SetRightAligned();

        freeSpinsRemainingText.SetFont( torvovanMB_CreditTotalBetFont );
        freeSpinsRemainingText.SetAnchorPosition( 0.3046875f, 0.7375f );
        freeSpinsRemainingText.SetRightAligned();

        winText.SetFont( torvovanMB_WinMeterFont );
        winText.SetAnchorPosition( new PhantomPoint(0.8695313f, 0.7916667f) );
        winText.SetRightAligned();
        
        torvovanLinesPlayedText.SetAnchorPosition( 0.3984375f , 0.93333334f );
    }

    /// <summary>
    /// Places the play-button particle effect, builds the transition sprites, and creates the
    /// free-spin tally sprite. All transition pieces start invisible until StartFreeSpinTransition
    /// shows them.
    /// </summary>
    public override void InitPhantomSprites()
    {
        base.InitPhantomSprites();

        // Only playDrawRect is used here, to centre the play button's particle effect on the play
        // button.
        PhantomRect playDrawRect, playUVRect, repeatDrawRect, repeatUVRect, repeatMOUVRect = new PhantomRect( 0, 0, 0, 0 );
        SlotUtilityFunctions.GetTORVOVANPlayButtonRects( out playDrawRect, out playUVRect, out repeatDrawRect, out repeatUVRect, out repeatMOUVRect, m_eSlotType );
        playButtonParticleSprite.SetMidPosition( playDrawRect.Center() );

        // Both particle sprites are centred on the screen and fully opaque; they show nothing
        // until StartFreeSpinTransition queues their animation.
        m_pFreeSpinTransitionSprite = new PhantomSprite( m_pFreeSpinTransitionParticleSystem );
        m_pFreeSpinTransitionSprite.SetMidPosition( 0.5f, 0.5f );
        m_pFreeSpinTransitionSprite.SetFadeLevel( 1.0f );
        
        m_pTallyTransitionSprite = new PhantomSprite( m_pTallyTransitionParticleSystem );
        m_pTallyTransitionSprite.SetMidPosition( 0.5f, 0.5f );
        m_pTallyTransitionSprite.SetFadeLevel( 1.0f );
        
        // Each piece gets a fresh PhantomTexture wrapper around its loaded texture;
        // InitPhantomSpritesOnFocus rebuilds the same wrappers later.
        psTransitionSE = new PhantomSprite( new PhantomTexture(t2dTransitionSE) );
        psTransitionSW = new PhantomSprite( new PhantomTexture(t2dTransitionSW) );
        psTransitionNE = new PhantomSprite( new PhantomTexture(t2dTransitionNE) );
        psTransitionNW = new PhantomSprite( new PhantomTexture(t2dTransitionNW) );
        psTransitionDisc = new PhantomSprite( new PhantomTexture(t2dTransitionDisc) );
        psTransitionCW = new PhantomSprite(new PhantomTexture(t2dTransitionCW));

        psTransitionSE.SetXScale(0.4010006f);
        psTransitionSW.SetXScale(0.4010006f);
        psTransitionNE.SetXScale(0.4000003f);
        psTransitionNW.SetXScale(0.4050007f);
        psTransitionDisc.SetXScale(0.4140005f);
        psTransitionCW.SetXScale(0.4090003f);

        psTransitionSE.SetYScale(0.6500003f);
        psTransitionSW.SetYScale(0.6850005f);
        psTransitionNE.SetYScale(0.6720003f);
        psTransitionNW.SetYScale(0.6560004f);
        psTransitionDisc.SetYScale(0.7260002f);
        psTransitionCW.SetYScale(0.712f);

        // Every piece starts transparent. StartFreeSpinTransition raises the fade of the pieces it
        // uses and queues a fade call at the end of its timeline.
        psTransitionSE.SetFadeLevel(0.0f);
        psTransitionSW.SetFadeLevel(0.0f);
        psTransitionNE.SetFadeLevel(0.0f);
        psTransitionNW.SetFadeLevel(0.0f);
        psTransitionDisc.SetFadeLevel(0.0f);
        psTransitionCW.SetFadeLevel(0.0f);

        // The tally sprite renders text in the big-win font. StartFreeSpinTransition replaces the
        // "0" with the free-spin total before fading it in.
        m_pFreeSpinTallySprite = new PhantomSprite("0", torvovanMB_WinMeterFont_BigWin);
        m_pFreeSpinTallySprite.SetMidPositionXY(0.5f, 0.59916663f);
        m_pFreeSpinTallySprite.SetFadeLevel(0);
    }

    /// <summary>
    /// Builds the case buttons from slot-type helper rects and wires each to a handler, click
    /// sounds and, for some buttons, a key. The two small bet buttons are built from explicit atlas
    /// rectangles instead.
    /// </summary>
    public override void InitButtons()
    {
        base.InitButtons();

        PhantomRect drawRect, uvRect, repeatDrawRect, repeatUVRect, repeatMOUVRect;

        // The helpers that fill four out rects return no repeatUVRect, so those buttons use the
        // constructor without it.
        SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatMOUVRect, m_eSlotType);
        cashOutButtonRect = uvRect;
        collectButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatMOUVRect );
        collectButton.buttonEventHandler = HandleCashOutButtonEvent;
        collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        // C, L and N trigger collect, add line and add bet per line. Space is bound to max bet,
        // repeat bet and play, and all three call HandlePlayRepeatBetButtonEvent.
        collectButton.SetKeybind(KeyCode.C);

        SlotUtilityFunctions.GetTORVOVANLinesPlayedMinusButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatMOUVRect, m_eSlotType);
        linesPlayedMinusButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatMOUVRect );
        linesPlayedMinusButton.buttonEventHandler = HandleSelectLinesMinusButtonEvent;
        linesPlayedMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

        SlotUtilityFunctions.GetTORVOVANLinesPlayedPlusButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatMOUVRect, m_eSlotType);
        linesPlayedPlusButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatMOUVRect );
        linesPlayedPlusButton.buttonEventHandler = HandleSelectLinesButtonEvent;
        linesPlayedPlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        linesPlayedPlusButton.SetKeybind(KeyCode.L);
        
        SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatMOUVRect, m_eSlotType);
        creditsPerLineMinusButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatMOUVRect );
        creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
        creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);


        SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatMOUVRect, m_eSlotType);
        creditsPerLinePlusButton = new PhantomButton(drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatMOUVRect);
        creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
        creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        creditsPerLinePlusButton.SetKeybind(KeyCode.N);

        SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatUVRect, out repeatMOUVRect, m_eSlotType);
        torvovanMaxBetButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatUVRect, repeatMOUVRect );
        torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
        torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        torvovanMaxBetButton.SetKeybind(KeyCode.Space);
        // Max bet and repeat bet buttons are created but start hidden and disabled;
        // SetCaseButtonsEnabled only shows and enables the play button.
        torvovanMaxBetButton.SetVisible(false);
        torvovanMaxBetButton.SetEnabled(false);
        
        SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatUVRect, out repeatMOUVRect, m_eSlotType);
        torvovanRepeatBetButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatUVRect, repeatMOUVRect );
        torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
        torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        torvovanRepeatBetButton.SetKeybind(KeyCode.Space);
        torvovanRepeatBetButton.SetVisible(false);
        torvovanRepeatBetButton.SetEnabled(false);

        SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out drawRect, out uvRect, out repeatDrawRect, out repeatUVRect, out repeatMOUVRect, m_eSlotType);
        spinButtonRect = uvRect;
        torvovanPlayButton = new PhantomButton( drawRect, uvRect, torvovanBurstButtonAtlas, repeatDrawRect, repeatUVRect, repeatMOUVRect );
        torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
        torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
        torvovanPlayButton.SetKeybind(KeyCode.Space);

        // A small dashboard button at the given mid position and draw rect, drawing from the base
        // atlas. It shares HandleBetPerLineMinusButtonEvent with creditsPerLineMinusButton, and
        // its animations and label are turned off.
        decreaseBetButton = new TORVOVANSmallDashboardButton(torvovanMoneyBurstAtlas,
                                                        new PhantomPoint(0.4777344f, 0.7763889f),
                                                         new PhantomRect(0.410156250f, 0.6944444f, 0.02578125f, 0.0611111112f),
                                                         new PhantomRect(0.1972656250f, 0.1093750f, 0.080078125f, 0.101562500f));
        decreaseBetButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
        decreaseBetButton.SetPlayAnimations(false);
        decreaseBetButton.SetDrawLabel(false);
        decreaseBetButton.SetButtonSize(0.02578125f, 0.0611111112f);
        decreaseBetButton.SetButtonRects(new PhantomRect(0.363281250f, 0.3203125f, 0.064453125f, 0.0859375f),
                                          new PhantomRect(0.1972656250f, 0.1093750f, 0.080078125f, 0.101562500f),
                                          new PhantomRect(0.2949218800f, 0.2910156200f, 0.064453125f, 0.0859375f),
                                          new PhantomRect(0.1972656250f, 0.4550781200f, 0.064453125f, 0.0859375f));
        // Mirror of decreaseBetButton for raising the bet per line, sharing
        // HandleBetPerLineButtonEvent with creditsPerLinePlusButton.
        increaseBetButton = new TORVOVANSmallDashboardButton(torvovanMoneyBurstAtlas,
                                                        new PhantomPoint(0.5414063f, 0.7763889f),
                                                         new PhantomRect(0.4742187500f, 0.6944444f, 0.02500f, 0.06111111f),
                                                         new PhantomRect(0.1972656250f, 0.3652343800f, 0.0625f, 0.0859375f));
        increaseBetButton.buttonEventHandler = HandleBetPerLineButtonEvent;
        increaseBetButton.SetPlayAnimations(false);
        increaseBetButton.SetDrawLabel(false);
        increaseBetButton.SetButtonSize(0.025f, 0.06111111f);
        increaseBetButton.SetButtonRects(new PhantomRect(0.1972656250f, 0.3652343800f, 0.06250f, 0.0859375f),
                                          new PhantomRect(0.1972656250f, 0.0039062500f, 0.08203125f, 0.101562500f),
                                          new PhantomRect(0.3671875f, 0.2304687500f, 0.0625f, 0.0859375f),
                                          new PhantomRect(0.1972656250f, 0.2753906200f, 0.0625f, 0.0859375f));
    }

    /// <summary>
    /// RenderPaylineLayer casts paylineRenderer to TORVOVANPaylineRenderer, which works because
    /// that is the type created here.
    /// </summary>
    public override void InitAllOtherAssets()
    {
        base.InitAllOtherAssets();
        paylineRenderer = new TORVOVANPaylineRenderer( torvovanPayline, torvovanInnerPaybox, torvovanOuterPaybox, torvovanPaylineAnimationTileMap, m_eSlotType, m_iNumberOfPaylines );
        highlighter = new TORVOVANPaylineHighlighter( torvovanPaylineSurround, m_eSlotType, m_iNumberOfPaylines );
        skittleRenderer = new TORVOVANSkittleRenderer( torvovanSkittles, m_eSlotType, m_iNumberOfPaylines, CONFIG_drawSkittles );
    }

    public override void InitPostAssetVariables()
    {
        base.InitPostAssetVariables();
    }

    /// <summary>
    /// Sets up seven live reels and seven hidden saved reels, the symbol pay and rank tables, and
    /// the paychart hit rectangles, then calls Init.
    /// </summary>
    public override void Start()
    {
        // Set before base.Start, so any use of m_iNumberOfReels inside it already reads 7; the
        // arrays below are sized from it.
        m_iNumberOfReels = 7;
        base.Start();

        iCheatSymbols = new int[m_iNumberOfReels];
        nextSymbolUpdateTime = PhantomUtil.PhantomGetTimeMS();

        // Replaces the reel arrays with seven live and seven saved reels. The saved reels stay
        // invisible until RestoreSavedReels copies their state back.
        slotReels = new SlotReel[m_iNumberOfReels];
        m_SavedReels = new SlotReel[m_iNumberOfReels];
        symbolPays = new int[MAX_SYMBOL_COUNT, m_iNumberOfReels];
        iSymbolRank = new int[MAX_SYMBOL_COUNT];
        // -1 marks every symbol as having no rank until a rank is assigned.
        for (int i = 0; i < MAX_SYMBOL_COUNT; ++i)
            iSymbolRank[i] = -1;

        for (int i = 0; i < m_iNumberOfReels; ++i)
        {
            slotReels[i] = new SlotReel( i, 0, this );
            m_SavedReels[i] = new SlotReel( i, 0, this );
            m_SavedReels[i].SetInvisible();
        }

        // Hit areas that HandleInput tests on mouse release while paycharts are shown.
        nextPaychartRect = SlotUtilityFunctions.GetNextPaychartRect(m_eSlotType);
        previousPaychartRect = SlotUtilityFunctions.GetPreviousPaychartRect(m_eSlotType);
        closePaychartRect = SlotUtilityFunctions.GetClosePaychartRect(m_eSlotType);

        currentWinningLines = new PhantomArrayList<WinningLineInfo>();

        m_bNeedToCheckPayoutStatus = true;

        // Init runs last, after the reels, tables and winning-line list exist.
        this.Init();
    }

    public override void RenderReelPlateLayer()
    {
        base.RenderReelPlateLayer();
    }

    public override PhantomSample GetFreeSpinMusicSoundFilename()
    {
        return base.GetFreeSpinMusicSoundFilename();
    }

    /// <summary>
    /// Advances the payout music each frame with the pause and focus flags, so its bang and stinger
    /// timing follow the game clock.
    /// </summary>
    public override void UpdateSlot()
    {
        base.UpdateSlot();

        if (payoutMusic != null)
        {
            payoutMusic.Update(isPaused, hasFocus);
        }
    }

    protected virtual void AmbientMusicFadeOut()
    {
        // Fades the ambient track out over 100; StartBigWin calls this before a base-game big win,
        // and StopBigWin fades it back in.
        ambientmusic.SetFadeOut(100f);
    }

    protected virtual void AmbientMusicFadeIn()
    {
        ambientmusic.SetFadeIn(100f);
    }

    /// <summary>
    /// Plays the closing transition (transIn false) unless insta-spins are on, in which case the
    /// state change happens without the animation.
    /// </summary>
    public override void TransitionOutOfFreeSpins()
    {
        base.TransitionOutOfFreeSpins();

        if (bInstaSpinsEnabled == false)
            StartFreeSpinTransition(PhantomUtil.PhantomGetTimeMS(), false);
    }

    /// <summary>
    /// Plays the opening transition with the free-spin particle effect unless insta-spins are on.
    /// </summary>
    public override void InitBonus()
    {
        base.InitBonus();

        if (bInstaSpinsEnabled == false)
            StartFreeSpinTransition(PhantomUtil.PhantomGetTimeMS(), true);
    }

/// <summary>
/// Queues a timed transition on the sprites, starting at startTime in ms. Four corner pieces and
/// either the disc (entering) or the credits-won piece (leaving) slide in from 0.75 away and hold.
/// They slide out from +4900 ms, and a fade is queued at +5800 ms. Opening and closing sounds play
/// at +500 and +5000 ms.
/// </summary>
public virtual void StartFreeSpinTransition( float startTime, bool transIn )
    {
        // With these values the pieces start leaving at startTime + 4000 + 900 = +4900 ms, and the
        // final fade is queued at +5800 ms.
        const float totalAnimationTime = 4000.0f;
        const float fadeTime = 900.0f;

        // Entering free spins plays the gold particle effect. Leaving plays the tally effect and
        // shows the free-spin total.
        if ( transIn )
        {
            m_pFreeSpinTransitionSprite.QueueStartAnimation( startTime );
            m_pFreeSpinTransitionSprite.QueueDummyAction( startTime, 5000.0f );
        }
        else
        {
            m_pTallyTransitionSprite.QueueStartAnimation( startTime );
            m_pTallyTransitionSprite.QueueDummyAction( startTime, 5000.0f );
            // The tally is forced transparent, given the formatted free-spin win, then faded in
            // over 250 ms at +1600 ms and out over 250 ms at +4750 ms. It is therefore visible
            // while the pieces cover the reels: they are in place by +1200 ms and leave at +4900
            // ms.
            m_pFreeSpinTallySprite.SetFadeLevel(0);
            m_pFreeSpinTallySprite.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            m_pFreeSpinTallySprite.QueueFade(startTime + 1600.0f, 0.0f, 1.0f, 250.0f);
            m_pFreeSpinTallySprite.QueueFade(startTime + 4750, 1.0f, 0, 250.0f);      
        }

        // Both sounds are queued on the tally sprite in both directions, so entering and leaving
        // share the opening and closing sounds.
        m_pTallyTransitionSprite.QueuePlaySound( startTime + 500.0f, moNEYBURST_TRANSITION_OPENPhantomSample, false );
        m_pTallyTransitionSprite.QueuePlaySound( startTime + 5000.0f, moNEYBURST_TRANS_CLOSE_v4PhantomSample, false );
        
        // Resting positions of the six pieces in screen fractions, one per quadrant plus two near
        // the centre.
        PhantomPoint disc1 = new PhantomPoint(0.6859996f, 0.63311094f);
        PhantomPoint disc2 = new PhantomPoint(0.3200001f, 0.6539996f);
        PhantomPoint disc3 = new PhantomPoint(0.6809996f, 0.22038889f);
        PhantomPoint disc4 = new PhantomPoint(0.3130001f, 0.2370001f);
        PhantomPoint disc5 = new PhantomPoint(0.4994998f, 0.4319997f);
        PhantomPoint disc6 = new PhantomPoint(0.4989998f, 0.4259998f);
        
        // Start and end positions 0.75 away from each rest point: SE and NE to +x, SW and NW to
        // −x, the disc and credits-won pieces to +y.
        PhantomPoint offset1 = new PhantomPoint(disc1.x + 0.75f, disc1.y);
        PhantomPoint offset2 = new PhantomPoint(disc2.x - 0.75f, disc2.y);
        PhantomPoint offset3 = new PhantomPoint(disc3.x + 0.75f, disc3.y);
        PhantomPoint offset4 = new PhantomPoint(disc4.x - 0.75f, disc4.y);
        PhantomPoint offset5 = new PhantomPoint(disc5.x, disc5.y + 0.75f);
        PhantomPoint offset6 = new PhantomPoint(disc6.x, disc6.y + 0.75f);

        psTransitionSE.SetMidPosition(offset1.x, offset1.y);
        psTransitionSW.SetMidPosition(offset2.x, offset2.y);
        psTransitionNE.SetMidPosition(offset3.x, offset3.y);
        psTransitionNW.SetMidPosition(offset4.x, offset4.y);
        psTransitionDisc.SetMidPosition(offset5.x, offset5.y);
        psTransitionCW.SetMidPosition(offset6.x, offset6.y);

        // The four corner pieces always show; only one of the disc and the credits-won piece is
        // made visible, depending on the direction.
        psTransitionSE.SetFadeLevel(1.0f);
        psTransitionSW.SetFadeLevel(1.0f);
        psTransitionNE.SetFadeLevel(1.0f);
        psTransitionNW.SetFadeLevel(1.0f);

        if(transIn)
        {
          psTransitionDisc.SetFadeLevel(1.0f);
        }
        else
        {
          psTransitionCW.SetFadeLevel(1.0f);
        }

        // Entering moves last 900 ms, staggered: NE, NW and the centre pieces at +0, SW at +150
        // and SE at +300, so SE lands last at +1200 ms.
        psTransitionSE.QueueMove(startTime + 300, offset1, disc1, fadeTime);
        psTransitionSW.QueueMove(startTime + 150, offset2, disc2, fadeTime);
        psTransitionNE.QueueMove(startTime + 0, offset3, disc3, fadeTime);
        psTransitionNW.QueueMove(startTime + 0, offset4, disc4, fadeTime);
        psTransitionDisc.QueueMove(startTime + 0, offset5, disc5, fadeTime);
        psTransitionCW.QueueMove(startTime + 0, offset6, disc6, fadeTime);

        // Every piece leaves together at +4900 ms, moving from its rest point back to its offset
        // over 900 ms.
        psTransitionSE.QueueMove(startTime + totalAnimationTime + fadeTime, disc1, offset1, fadeTime);
        psTransitionSW.QueueMove(startTime + totalAnimationTime + fadeTime, disc2, offset2, fadeTime);
        psTransitionNE.QueueMove(startTime + totalAnimationTime + fadeTime, disc3, offset3, fadeTime);
        psTransitionNW.QueueMove(startTime + totalAnimationTime + fadeTime, disc4, offset4, fadeTime);
        psTransitionDisc.QueueMove(startTime + totalAnimationTime + fadeTime, disc5, offset5, fadeTime);
        psTransitionCW.QueueMove(startTime + totalAnimationTime + fadeTime, disc6, offset6, fadeTime);

        // At +5800 ms, once every piece is back at its offset, a fade call with 0 and 0 is queued
        // on each.
        psTransitionSE.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
        psTransitionSW.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
        psTransitionNE.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
        psTransitionNW.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
        psTransitionDisc.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
        psTransitionCW.QueueFade(startTime + totalAnimationTime + fadeTime * 2, 0, 0);
    }

    /// <summary>
    /// Maps a player action to the first step that is allowed. If the action itself can't run, the
    /// usual fallback is to skill-stop the reels, finish a running payout, or stop the
    /// five-of-a-kind animation and finish the payout. It also broadcasts an insufficient-funds
    /// event when the bet can't be covered.
    /// </summary>
    public override void FireAction( SlotActions action )
    {
      long linesBet = m_iBetPerLine * ( m_iPaylinesBetCount / 2 ) + m_iFeatureBet * m_iBetPerLine;
      long maxLinesBet = ( GetMaxBetPerLine() * ( m_iPaylinesBetCount / 2 ) ) + ( m_iFeatureBet * GetMaxBetPerLine() );
      switch( action )
      {
      case SlotActions.MAX_BET:
        // During free spins, max bet acts like play/repeat, since no new bet is placed.
        if( m_bDoingFreeSpins )
        {
          if( OkToFireRepeatBet() ) DoPlayRepeatBet();
          else if( OkayToDoSkillStop() ) DoSkillStop();
          else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
          else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
          {
            StopFiveOfAKindAnim();
            AwardRemainingCredits();
          }
        }
        else
        {
          // In the base game, max bet is tried first, then skill stop, then finishing payouts.
          // After a payout finishes, the player is told at once if the credits no longer cover a
          // max bet.
          if( OkToFireMaxBet() ) DoMaxBet();
          else if( OkayToDoSkillStop() ) DoSkillStop();
          else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) {
            AwardRemainingCredits();
            if( m_iCredits < maxLinesBet ) SlotEventDispatcher.Broadcast( new SlotEventInsufficientFundsBet() );
          }
          else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
          {
            StopFiveOfAKindAnim();
            AwardRemainingCredits();
          }
          else if( m_iCredits < maxLinesBet ) {
            if( m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS )
              SlotEventDispatcher.Broadcast( new SlotEventInsufficientFundsBet() );
          }
        }
        break;
      // Spins if allowed, otherwise skill-stops. Finishing a payout in the base game also checks
      // whether the remaining credits still cover the current bet.
      case SlotActions.PLAY_REPEAT_BET:
        if( OkToFireRepeatBet() ) DoPlayRepeatBet();
        else if( OkayToDoSkillStop() ) DoSkillStop();
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) {
          AwardRemainingCredits();
          if( m_iCredits < linesBet && !m_bDoingFreeSpins ) SlotEventDispatcher.Broadcast( new SlotEventInsufficientFundsBet() );
        }
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        else if( m_iCredits < linesBet && m_eGameState == GameStates.PLACING_BETS )
            SlotEventDispatcher.Broadcast( new SlotEventInsufficientFundsBet() );
        break;
      case SlotActions.BET_ONE_CREDIT:
        if( OkToFireBetOneCredit() ) DoBetOneCredit();
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        break;
      // Once the countup and spin are complete, changing the line count first returns to
      // PLACING_BETS and clears the previous win lines, symbol states and win amount, so the old
      // result isn't shown under the new bet.
      case SlotActions.BET_ONE_PAYLINE:
        if( OkToFireBetOnePayline() )
        {
            if (IsCountupAndSpinCompleted())
            {
                m_eGameState = GameStates.PLACING_BETS;
                ClearWinningLines();
                SetAllSymbolsState(SymbolStates.IDLE);
                m_iWinAmount = 0;
            }
            DoBetOnePayline();
        }
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        break;
      case SlotActions.BET_ONE_LESS_CREDIT:
        if( OkToFireBetOneLessCredit() ) DoBetOneLessCredit();
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        break;
      // Same reset as BET_ONE_PAYLINE before removing a line.
      case SlotActions.BET_ONE_LESS_PAYLINE:
            if (OkToFireBetOneLessPayline())
            {
                if (IsCountupAndSpinCompleted())
                {
                    m_eGameState = GameStates.PLACING_BETS;
                    ClearWinningLines();
                    SetAllSymbolsState(SymbolStates.IDLE);
                    m_iWinAmount = 0;
                }
                DoBetOneLessPayline();
            }
            else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
            else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
            {
                StopFiveOfAKindAnim();
                AwardRemainingCredits();
            }
        break;
      case SlotActions.SHOW_PREVIOUS_PAYCHART:
        if( OkToShowOrChangePaychart() ) DoShowPreviousPaychart();
        break;
      // SHOW_PAYCHART opens the paycharts, or moves to the next page if they are already open;
      // while a payout is running it finishes the payout instead.
      case SlotActions.SHOW_PAYCHART:
        if( OkToShowOrChangePaychart() ) DoShowNextPaychart();
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        break;
      case SlotActions.SHOW_NEXT_PAYCHART:
        if( OkToShowOrChangePaychart() ) DoShowNextPaychart();
        break;
      case SlotActions.CLOSE_PAYCHARTS:
        if( OkToShowOrChangePaychart() ) DoClosePaycharts();
        break;
      case SlotActions.SHOW_INSERT_MONEY:
        if( OkToShowInsertMoneyDiaglogue() ) DoShowInsertMoney();
        break;
      // Finishes any payout without checking a precondition; AwardRemainingCredits falls back to
      // CheckPayoutStatus when nothing is left to pay.
      case SlotActions.FINISH_PAYOUTS:
        AwardRemainingCredits();
        break;
      case SlotActions.CASH_OUT:
        if( OkToFireCashOut() ) DoCashOut();
        else if( m_eGameState == GameStates.SHOWING_PAYOUTS ) AwardRemainingCredits();
        else if( m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
        {
          StopFiveOfAKindAnim();
          AwardRemainingCredits();
        }
        break;
      }
    }

    /// <summary>
    /// After a spin, sets the repeat state to 2 and restarts the play-button particle effect at the
    /// current time.
    /// </summary>
    public override void DoPlayRepeatBet()
    {
      base.DoPlayRepeatBet();
      m_iMaxRepeatPlayState = 2;
        playButtonParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );
        // The max-bet sound plays only when the total bet equals every payline at the maximum bet
        // per line, outside free spins and not on the cascade slot type. For example, 50 lines ×
        // 10 = 500; the (long) cast keeps that product in 64-bit.
        if (m_iPaylinesBetCount * m_iBetPerLine == ((long)m_iNumberOfPaylines * GetMaxBetPerLine())
            && !m_bDoingFreeSpins && m_eSlotType != SlotTypes.TORVOVAN_UNITY_5X3_CASCADE)
            maxBetSample.Play();
    }

    public override void DoMaxBet()
    {
      base.DoMaxBet();
      m_iMaxRepeatPlayState = 2;
    playButtonParticleSprite.QueueStartAnimation( PhantomUtil.PhantomGetTimeMS() );

        if (m_iPaylinesBetCount * m_iBetPerLine == ((long)m_iNumberOfPaylines * GetMaxBetPerLine())
            && !m_bDoingFreeSpins && m_eSlotType != SlotTypes.TORVOVAN_UNITY_5X3_CASCADE)
            maxBetSample.Play();
    }

    /// <summary>
    /// Updates animating symbols, then runs the handler for the current game state, then updates
    /// the layers shown in the current render state. During paycharts the game overlay layer is
    /// replaced by the paychart update.
    /// </summary>
    public override void UpdateGameState()
    {
        int i;
        for (i = 0; i < animatingSymbolCount; ++i)
            animatingSymbols[i].Update();

        switch (m_eGameState)
        {
            case GameStates.INSERTING_MONEY: break;
            case GameStates.PLACING_BETS:             UpdatePlacingBetsState();     break;
            // SHOWING_PAYOUTS has a separate free-spin handler, which adds to the free-spin total
            // instead of credits.
            case GameStates.SHOWING_PAYOUTS:
              if(m_bDoingFreeSpins)
                UpdateFreeSpinsPayingOutState();
              else
                UpdatePayingOutState();
              break;
            case GameStates.SHOWING_FIVE_OF_A_KIND:   UpdateFiveOfAKindState();    break;
            case GameStates.SPINNING_REELS:           UpdateSpinningReelsState();   break;
            case GameStates.SHOWING_FREE_SPINS_TRIGGERED:  UpdateFreeSpinsTriggeredState();    break;
            case GameStates.TRANSITION_OUT_OF_FREE_SPINS:  UpdateTransitionOutOfFreeSpinMode();   break;
            case GameStates.TRANSITION_OUT_OF_BONUS:  UpdateTransitionOutOfBonusRound();   break;
            case GameStates.SHOWING_BONUS_TRIGGERED:  UpdateBonusTriggeredState();  break;
            default: break;
        }

        switch (m_eRenderState)
        {
            case RenderStates.SHOWING_REELS:
                UpdateReelPlateLayer();
                UpdatePreSymbolLayer();
                UpdateSymbolsLayer();
                UpdateSavedSymbolsLayer();
                UpdateSymbolOverlayLayer();
                UpdatePaylineLayer();
                UpdatePaylineOverlayLayer();
                UpdateGameOverlayLayer();
                break;
            case RenderStates.SHOWING_PAYCHARTS:
                UpdateReelPlateLayer();
                UpdatePreSymbolLayer();
                UpdateSymbolsLayer();
                UpdateSavedSymbolsLayer();
                UpdateSymbolOverlayLayer();
                UpdatePaylineLayer();
                UpdatePaylineOverlayLayer();
                UpdatePaycharts();
                break;
            case RenderStates.SHOWING_BONUS:
                UpdateBonus();
                break;
        }
    }

    /// <summary>
    /// Snapshots all seven reels into new saved reels: strip, position and six symbol slots each.
    /// The copies stay invisible.
    /// </summary>
    public override void SetSavedReels()
    {
        for (int i = 0; i < 7; ++i)
        {
            m_SavedReels[i] = new SlotReel( i, slotReels[i].GetNumberOfStops(), this );
            m_SavedReels[i].InitReelStrip( slotReels[i].iReelStrip, slotReels[i].GetNumberOfStops() );
            m_SavedReels[i].SetReelPosition( slotReels[i].GetReelPosition() );
            for (int j = 0; j < 6; ++j )
                m_SavedReels[i].slotSymbolTypes[j] = slotReels[i].GetReelSymbol( j );
            m_SavedReels[i].SetInvisible();
        }
    }

    /// <summary>
    /// Copies position and symbol slots back into the live reels, makes them visible, then discards
    /// the saved copies through ClearSavedReels.
    /// </summary>
    public override void RestoreSavedReels()
    {
        for (int i = 0; i < 7; ++i)
        {
            slotReels[i].SetReelPosition( m_SavedReels[i].GetReelPosition() );
            slotReels[i].SetVisible();
            for (int j = 0; j < 6; ++j )
                slotReels[i].slotSymbolTypes[j] = m_SavedReels[i].GetReelSymbol( j );
        }
        ClearSavedReels();
    }

    /// <summary>
    /// Draws the case buttons and their counters, but only when the retail dashboard buttons are
    /// turned on in the configuration.
    /// </summary>
    public override void RenderSlotCaseButtons()
    {
        if (!RENNOTIA.Foundation.Slot.TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons)
            return;
        
        // Button enablement follows the input lock only while the reels are shown, so opening the
        // paycharts leaves the buttons as they were.
        if (m_eRenderState == RenderStates.SHOWING_REELS)
        {
            SetCaseButtonsEnabled(!bInputDisabled);
        }
        RenderReelPlateButtons();
        
        collectButton.Draw();

        linesPlayedMinusButton.Draw();
        linesPlayedPlusButton.Draw();
        torvovanLinesPlayedText.SetText( m_iPaylinesBetCount.ToString() );
        torvovanLinesPlayedText.Draw();

        creditsPerLineMinusButton.Draw();
        creditsPerLinePlusButton.Draw();
        // The bet per line is shown either as a raw credit count or formatted for the current
        // denomination and cash mode, depending on the configuration flag.
        if( RENNOTIA.Foundation.Slot.FiveReelSlotGame.CONFIG_bShouldDisplayBetPerLineAsCredit )
          torvovanCreditsPerLineText.SetText( m_iBetPerLine.ToString() );
        else
          torvovanCreditsPerLineText.SetText( PhantomSlotUtil.GetCreditsString( m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine ) );
        torvovanCreditsPerLineText.Draw();
      // The second bet-per-line text moves to a different anchor during free spins.
      if( m_bDoingFreeSpins ) torvovanCreditsPerLineText2.SetAnchorPosition( 0.4921875f, 0.80138886f );
      else torvovanCreditsPerLineText2.SetAnchorPosition( 0.509375f, 0.7875f );
      if( RENNOTIA.Foundation.Slot.FiveReelSlotGame.CONFIG_bShouldDisplayBetPerLineAsCredit )
        torvovanCreditsPerLineText2.SetText( m_iBetPerLine.ToString() );
      else
        torvovanCreditsPerLineText2.SetText( PhantomSlotUtil.GetCreditsString( m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine ) );
      torvovanCreditsPerLineText2.Draw();

      
        torvovanPlayButton.Draw();
    }

    /// <summary>
    /// The play button follows the argument and is always made visible. The other case buttons
    /// follow bInputDisabled directly, whatever the argument says.
    /// </summary>
    protected override void SetCaseButtonsEnabled(bool bEnabled)
    {
        torvovanPlayButton.SetEnabled(bEnabled);
        torvovanPlayButton.SetVisible(true);

        collectButton.SetEnabled(!bInputDisabled);
        linesPlayedMinusButton.SetEnabled(!bInputDisabled);
        linesPlayedPlusButton.SetEnabled(!bInputDisabled);
        creditsPerLineMinusButton.SetEnabled(!bInputDisabled);
        creditsPerLinePlusButton.SetEnabled(!bInputDisabled);
    }
    /// <summary>
    /// Draws the credits, bet and win meters, then the two message lines, formatting every amount
    /// through PhantomSlotUtil.GetCreditsString.
    /// </summary>
    public override void RenderCreditAndBetInformation()
    {
        creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine));
        creditsText.Draw();

        // The bet meter shows half the lines times the bet per line, without the feature bet that
        // FireAction adds. For example, 5 per line and 50 lines show 125.
        long linesBet = m_iBetPerLine * (m_iPaylinesBetCount / 2);
        betText.SetText(PhantomSlotUtil.GetCreditsString(linesBet, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine));
        betText.Draw();

        // During free spins the win meter shows the accumulated free-spin total rather than the
        // last spin's win.
        long winAmount = m_iWinAmount;
        if (m_bDoingFreeSpins)
            winAmount = m_i64FreeSpinWinAmount;

        string winString;
        winString = PhantomSlotUtil.GetCreditsString(winAmount, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        winText.SetText(winString);
        winText.Draw();
        torvovanMessageText1.Draw();
        torvovanMessageText2.Draw();
    }

    public virtual void SetMessageText(string text)
    {
        torvovanMessageCenterText.SetText(text);
    }

    /// <summary>
    /// Picks the centre message by priority: the current winning line's text during payouts, "Bonus
    /// Trigger" on either trigger state, "Good Luck!" while base-game reels spin, "Bonus Reels In
    /// Play" for the rest of free spins, otherwise empty. It then positions and draws the message.
    /// </summary>
    public override void RenderDashboardInformationText()
    {
        if (m_eGameState == GameStates.SHOWING_PAYOUTS
            && currentWinningLines.Size() >= 1)
        {
            // Reads the line currently cycled by UpdatePaylineLayer; the Size() >= 1 test keeps
            // the index lookup inside the list.
            SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text);
        }
        else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
        {
            SetMessageText("Bonus Trigger");
        }
        else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
        {
            SetMessageText("Bonus Trigger");
        }
        else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
        {
            SetMessageText("Good Luck!");
        }
        else if (m_bDoingFreeSpins)
        {
            SetMessageText("Bonus Reels In Play");
        }
        else
        {
            SetMessageText(string.Empty);
        }
        // The message sits at x 0.47 during free spins and 0.5 otherwise, at the same height.
        if (m_bDoingFreeSpins)
            SetMessagePosition(0.47f, 0.745f);
        else
            SetMessagePosition(0.5f, 0.745f);
        torvovanMessageCenterText.Draw();
    }
    
    public override string GetFreeSpinsPaidText(long credits)
    {
        return "Free Spins Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine);
    }

    public override string GetBonusPaidText(long credits)
    {
        return "Bonus Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine);
    }

    public override string GetLinePayText(int paylineIndex, long creditsWon)
    {
      return "Line " + paylineIndex + " Pays " + PhantomSlotUtil.GetCreditsString( creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine );
    }

    /// <summary>
    /// Draws the big win (except over paycharts), then the six transition pieces clipped to the
    /// reel plate, then the two particle effects and the free-spin tally. Each sprite is updated
    /// just before it is drawn, so queued moves and fades advance only while this runs.
    /// </summary>
    public override void RenderGameOverlay()
    {
        if (bShowingBigWin && m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
        {
            DrawMoneyBurstBigWin();          
        }

        // Limits the sliding pieces to the reel-plate area, so their off-screen offsets stay
        // hidden, then removes the clip before the full-screen effects.
        DrawUtils.SetClipRect(new PhantomRect(0.125f, 0.016666668f, 0.75f, 0.8333333f));
        psTransitionNW.Update();
        psTransitionNW.Draw();
        psTransitionSE.Update();
        psTransitionSE.Draw();
        psTransitionSW.Update();
        psTransitionSW.Draw();
        psTransitionNE.Update();
        psTransitionNE.Draw();
        psTransitionDisc.Update();
        psTransitionDisc.Draw();
        psTransitionCW.Update();
        psTransitionCW.Draw();
        DrawUtils.UnSetClipRect();

        // The free-spin particle sprite's drawing may change the draw region, so the region is
        // saved before and restored after it.
        PhantomRect savedDrawRegion = DrawUtils.GetDrawRegionRect();
        m_pFreeSpinTransitionSprite.Update();
        m_pFreeSpinTransitionSprite.Draw();
        DrawUtils.SetDrawRegion(savedDrawRegion);

        m_pTallyTransitionSprite.Update();
        m_pTallyTransitionSprite.Draw();

        m_pFreeSpinTallySprite.Update();
        m_pFreeSpinTallySprite.Draw();
    }

    public virtual void DrawMoneyBurstBigWin()
    {
    }

    /// <summary>
    /// Starts the big-win display. In free spins only the free-spin big-win sound plays. In the
    /// base game the ambient track fades out first.
    /// </summary>
    protected virtual void StartBigWin()
    {
      bShowingBigWin = true;
      m_bHoldBigWinEnd = false;

      if( m_bDoingFreeSpins ) bigwinfreePhantomSample.Play();
      else
      {
          AmbientMusicFadeOut();
          bigwinPhantomSample.Play();
      }
      
          
    }

    /// <summary>
    /// Ends the big-win display and stops its sound. In the base game the ambient music fades back
    /// in only if it has stopped playing.
    /// </summary>
    protected virtual void StopBigWin()
    {
      bShowingBigWin = false;

      if( m_bDoingFreeSpins ) bigwinfreePhantomSample.Stop();
      else
      {
          if (!ambientmusic.IsPlaying())
              AmbientMusicFadeIn();
          bigwinPhantomSample.Stop();
      }


      return;
    }

    /// <summary>
    /// Draws payline highlights and boxes for the current state in two phases. Until the group
    /// reveal finishes, it rebuilds the win list and draws a growing composite of winning paylines.
    /// Afterwards it highlights scatter triggers and the cycled winning line, or shows every bet
    /// line while bets are placed.
    /// </summary>
    public override void RenderPaylineLayer()
    {
        int i, j;
        WinningLineInfo tmpLine;
        SlotSymbolPosition symbolPosition = null;

        highlighter.Update();

        // Each frame before the reveal ends, the counter start time and line index are reset. If
        // the list has entries, it is cleared and rebuilt from the current reels by
        // DoPaylinePayouts and SetScatterPayout.
        if (!bFinishedShowingPaylineGroups)
        {
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            m_iCurrentWinningLineIndex = 0;
            if (currentWinningLines.Size() > 0)
            {
                currentWinningLines.Clear();
                DoPaylinePayouts();
                SetScatterPayout();
            }
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (currentWinningLines.Size() > 0)
                {
                    // PreSpinCleanUp leaves the counter at -1, so the first frame with wins
                    // restarts the 250 ms timer and shows group 0 immediately.
                    if (iShowPaylineGroupCounter == -1)
                    {
                        fShowPaylineGroupTimer = PhantomUtil.PhantomGetTimeMS();
                        iShowPaylineGroupCounter = 0;
                    }
                    // Collects the paylines of entries 0 to the counter. Scatter entries carry
                    // paylineIndex -1 and are skipped, because they have no line to draw.
                    PhantomArrayList<int> list = new PhantomArrayList<int>();
                    for (i = 0; i <= iShowPaylineGroupCounter && i < currentWinningLines.Size(); ++i)
                    {
                        tmpLine = currentWinningLines[i];
                        if (tmpLine.paylineIndex != -1)
                            list.PushBack(tmpLine.paylineIndex);
                    }

                    ((TORVOVANPaylineRenderer)paylineRenderer).DrawPaylineComposite( list, true );
                    if (fShowPaylineGroupTimer + 250 < PhantomUtil.PhantomGetTimeMS())
                    {
                        fShowPaylineGroupTimer = PhantomUtil.PhantomGetTimeMS();
                        ++iShowPaylineGroupCounter;
                        if (iShowPaylineGroupCounter >= currentWinningLines.Size())
                        {
                            bFinishedShowingPaylineGroups = true;
                            PlayPayingOutSound();
                        }
                    }
                }
            }
        }
        else
        {
            // On trigger states, the first win entry's scatter positions are marked 0 in a grid of
            // -1 and passed to the highlighter.
            if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED
                    || m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    tmpLine = currentWinningLines[0];
                    if (tmpLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        // Grid indexed [reel, row]: -1 means no highlight and 0 marks a symbol to
                        // highlight.
                        int[,] tmpSymbolGrid = new int[5, 4] 
                        { 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }
                        };
                        for (i = 0; i < tmpLine.symbolsOfInterest.Size(); ++i)
                            tmpSymbolGrid[tmpLine.symbolsOfInterest[i].reel, tmpLine.symbolsOfInterest[i].row] = 0;
                        highlighter.CreateScatterHighlight(tmpSymbolGrid);
                        highlighter.Draw();
                    }
                }
            }
            // During payouts, highlights only the line chosen by m_iCurrentWinningLineIndex: a
            // payline shape for normal lines, or a scatter grid for specific-symbol wins.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    tmpLine = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (tmpLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                        highlighter.CreateHighlight(tmpLine.paylineIndex, tmpLine.winningSymbolCount);
                        highlighter.Draw();
                    }
                    else if (tmpLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        int[,] tmpSymbolGrid = new int[5, 4] 
                        { 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }, 
                            { -1, -1, -1, -1 }
                        };
                        for (i = 0; i < tmpLine.symbolsOfInterest.Size(); ++i)
                            tmpSymbolGrid[tmpLine.symbolsOfInterest[i].reel, tmpLine.symbolsOfInterest[i].row] = 0;
                        highlighter.CreateScatterHighlight(tmpSymbolGrid);
                        highlighter.Draw();
                    }
                }
            }

            if (m_bShowingSolidPaylines && m_eGameState == GameStates.PLACING_BETS && m_iPaylinesBetCount > 0)
            {
                PhantomArrayList<int> tmpPaylinesIndexes = new PhantomArrayList<int>();

                for (i = 0; i < m_iPaylinesBetCount; ++i)
                {
                    tmpPaylinesIndexes.PushBack( i );
                }

                ((TORVOVANPaylineRenderer)paylineRenderer).DrawPaylineComposite( tmpPaylinesIndexes, true );
            }
            else if(m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
            {
                // Draws the cycled winning line with its credits. Scatter wins instead get a
                // paybox on each scatter position.
                if (m_iCurrentWinningLineIndex >= 0 && currentWinningLines.Size() > 0)
                {
                    tmpLine = currentWinningLines[m_iCurrentWinningLineIndex];
                    if (tmpLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                    {
                      ((TORVOVANPaylineRenderer)paylineRenderer).DrawMoneyBurstPayline(tmpLine.paylineIndex, tmpLine.winningSymbolCount, tmpLine.creditsWon, false);
                    }
                    else if (tmpLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (j = 0; j < tmpLine.symbolsOfInterest.Size(); ++j)
                        {
                            symbolPosition = tmpLine.symbolsOfInterest[j];
                            paylineRenderer.DrawPaybox(symbolPosition.reel, symbolPosition.row, tmpLine.creditsWon, tmpLine.payboxColor);
                        }
                    }
                }
            }
            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED || m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                if (currentWinningLines.Size() > 0)
                {
                    tmpLine = currentWinningLines[0];
                    if (tmpLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                    {
                        for (j = 0; j < tmpLine.symbolsOfInterest.Size(); ++j)
                        {
                            symbolPosition = tmpLine.symbolsOfInterest[j];
                            paylineRenderer.DrawPaybox(symbolPosition.reel, symbolPosition.row, tmpLine.creditsWon, tmpLine.payboxColor);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empty override, so no skittles are drawn by this game even though a skittle renderer is
    /// created.
    /// </summary>
    public override void RenderSkittles()
    {
    }

    /// <summary>
    /// Counts base-game credits up in steps at least 15 ms apart. Each step follows a straight line
    /// from the start value to start plus the win over m_fFreeSpinsMusicFadeInDelay ms, which
    /// PlayPayingOutSound sets. When nothing is left to pay, it stops the payout music and checks
    /// payout status.
    /// </summary>
    public override void UpdatePayingOutState()
    {
      // Nothing is paid until the line reveal ends (unless insta-spins are on), and the timer is
      // held at now, so the first step comes at least 15 ms after the reveal.
      if( !bFinishedShowingPaylineGroups && !bInstaSpinsEnabled )
      {
        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
        return;
      }

      if( PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f ) // .015s = 15ms
      {
        if( m_i64CreditsToPayout > 0 )
        {
          // With a delay of 0 (tiers 1 and 2) the award stays the whole remaining payout, so it is
          // paid in a single step.
          long creditsToAward = m_i64CreditsToPayout;
          double credTimer = 0.0;
          if (m_fFreeSpinsMusicFadeInDelay > 0)
          {
              credTimer = (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditCounterStartTime) / this.m_fFreeSpinsMusicFadeInDelay;
          }
          if (credTimer > 1.0)
          {
              credTimer = 1.0;
          }
          else if (credTimer < 0)
          {
              credTimer = 0;
          }

          if (m_fFreeSpinsMusicFadeInDelay > 0)
          {
              // Awards whatever brings the credits to the linear target. For example, start 1000,
              // win 300, delay 2800 and 700 ms elapsed give credTimer 0.25 and a target of 1075;
              // with 1050 credits now, 25 is awarded.
              creditsToAward = (long)(Mathf.Floor(((float)(credTimer * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits))));
          }

          // For bets of 100 or more per line, the step is raised to at least 100 and rounded down
          // to a multiple of 100. For example, 25 becomes 100 and 250 becomes 200.
          if( m_iBetPerLine >= 100 )
          {
            if (creditsToAward < 100)
            {
              creditsToAward = 100;
            }
            creditsToAward -= creditsToAward % 100;
          }

          // A step never pays more than what is left. Insta-spins pay the whole remainder at once.
          if (bInstaSpinsEnabled == false)
          {
              if (m_i64CreditsToPayout >= creditsToAward)
              {
                  m_iWinAmount += creditsToAward;
                  m_iCredits += creditsToAward;
                  m_i64CreditsToPayout -= creditsToAward;
              }
              else
              {
                  m_iWinAmount += m_i64CreditsToPayout;
                  m_iCredits += m_i64CreditsToPayout;
                  m_i64CreditsToPayout = 0;
              }
          }
          else
          {
              m_iWinAmount += m_i64CreditsToPayout;
              m_iCredits += m_i64CreditsToPayout;
              m_i64CreditsToPayout = 0;
          }
          m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        // Once the payout is exhausted, the timer is kept at now until all lines have been shown.
        // Payout status is checked straight away when m_bNeedToCheckPayoutStatus is set (Start
        // sets it true).
        if( m_i64CreditsToPayout == 0 )
        {
          bShowingWinAnimation = false;
          StopCreditCounterLoop();
          if( m_bDoingFreeSpins ) ContinueFreeSpinMusic();
          if( !m_bShownAllWinningPaylines ) m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
          if( m_bNeedToCheckPayoutStatus ) CheckPayoutStatus();
        }

        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
      }
    }

    /// <summary>
    /// Free-spin version of the countup. Amounts go to m_iWinAmount and m_i64FreeSpinWinAmount
    /// instead of credits, and the linear target is measured against the free-spin total. After the
    /// payout ends it waits before checking status, and it fades the free-spin music back in after
    /// the countup delay.
    /// </summary>
    public override void UpdateFreeSpinsPayingOutState()
    {
      // Insta-spins pay everything at once, mark all lines as shown and zero the timers, so the
      // checks below move on without waiting.
      if( bInstaSpinsEnabled )
      {
        m_fCreditPaidOutTimer = 0;
        m_iWinAmount += m_i64CreditsToPayout;
          m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
          m_i64CreditsToPayout = 0;
          m_bShownAllWinningPaylines = true;
          m_fStateUpdateTimer = 0;
      }
      // Until the reveal ends, the state, payline and paid-out timers are all held at now and the
      // line index at 0, so line cycling and payout both start from the reveal's end.
      if( !bFinishedShowingPaylineGroups && m_i64CreditsToPayout > 0 && !bInstaSpinsEnabled )
      {
        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
        m_iCurrentWinningLineIndex = 0;
        return;
      }

      if( PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > 15.0f ) // .015s = 15ms
      {
          if ((m_i64CreditsToPayout > 0))
          {
              long creditsToAward = m_i64CreditsToPayout;

              double credTimer = (PhantomUtil.PhantomGetTimeMS() - this.m_fCreditCounterStartTime) / this.m_fFreeSpinsMusicFadeInDelay;
              if (credTimer > 1.0)
              {
                  credTimer = 1.0;
              }
              else if (credTimer < 0)
              {
                  credTimer = 0;
              }

              if (m_fFreeSpinsMusicFadeInDelay > 0)
              {
                  // Same linear target as the base game, measured against the free-spin total. For
                  // example, start total 200, win 400, delay 3500 and 1750 ms elapsed give a
                  // target of 400.
                  creditsToAward = (long)(Mathf.Floor(((float)(credTimer * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount))));
              }

              if( m_iBetPerLine >= 100 )
              {
                  if (creditsToAward < 100)
                  {
                      creditsToAward = 100;
                  }
                  creditsToAward -= creditsToAward % 100;
              }

              if (m_i64CreditsToPayout >= creditsToAward)
              {
                  m_iWinAmount += creditsToAward;
                  m_i64FreeSpinWinAmount += creditsToAward;
                  m_i64CreditsToPayout -= creditsToAward;
              }
              else
              {
                  m_iWinAmount += m_i64CreditsToPayout;
                  m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                  m_i64CreditsToPayout = 0;
              }
              m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }
        else
        {
          // While lines are still unshown the state timer is refreshed every step.
          // CheckPayoutStatus therefore runs only 2000 ms after the payout has ended and every
          // line has been shown.
          bShowingWinAnimation = false;
          StopCreditCounterLoop();
          if( !m_bShownAllWinningPaylines ) m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
          if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000)
              CheckPayoutStatus();
        }
        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
      }

      // After the countup delay has passed since PlayPayingOutSound, the free-spin music fades in
      // once over 1000 ms; the flag keeps it from firing again.
      if (PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay
          && m_bShouldDoFreeSpinMusicFadeIn)
      {
          m_bShouldDoFreeSpinMusicFadeIn = false;
          if (m_pSampleFreeSpinMusic != null)
          {
              m_pSampleFreeSpinMusic.SetFadeIn(1000, 100, (int)FadeTypes.FadeType_Linear);
          }
      }
    }

    /// <summary>
    /// Evaluates the spin's wins and starts their presentation. It clears the message lines, adds
    /// payline and scatter wins as asked, starts a big win when the total exceeds 25 times the
    /// total bet, writes "Game Over" for a losing base-game spin, announces the first winning line,
    /// and starts the countup.
    /// </summary>
    public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
    {
      m_bPaidOutThisSpin = true;
      m_bDoingSkillStop = false;
      torvovanMessageText1.SetText(string.Empty);
      torvovanMessageText2.SetText(string.Empty);

      if (bDoPaylinePayouts) DoPaylinePayouts();
      if (bDoScatterPayouts) SetScatterPayout();
      bool fiveOfKind = false;
      // Big-win threshold: with 5 per line and 50 lines the total bet is 250, so wins above 6250
      // start a big win.
      if (GetTotalWinAmount() > 25 * m_iBetPerLine * m_iPaylinesBetCount)
      {
        StartBigWin();
      }
      else
      {
        for (int i = 0; i < currentWinningLines.Size(); i++)
        {
          WinningLineInfo tmpLine = currentWinningLines[i];

          if (tmpLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE && tmpLine.winningSymbolCount == 5)
          {
            fiveOfKind = true;
            break;
          }
        }
      }

      if (GetTotalWinAmount() == 0 && !m_bDoingFreeSpins)
      {
        torvovanMessageText2.SetText("Game Over");
        torvovanMessageText1.SetText(string.Empty);
      }
        fiveOfKind = false;
      // The first winning line is announced with index 0 whenever there is any win or any listed
      // line, including zero-credit entries.
      if (GetTotalWinAmount() > 0 || currentWinningLines.Size() > 0)
      {
          m_iCurrentWinningLineIndex = 0;
          SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex, false));
      }
      if( !fiveOfKind ) StartCountup();
      else
      {
        StartFiveOfAKindAnim();
        
        m_eGameState = GameStates.SHOWING_FIVE_OF_A_KIND;
        m_iCurrentWinningLineIndex = 0;
        m_bShownAllWinningPaylines = false;
        m_bChangedPaylines = true;
        m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
        paylineRenderer.SetLastPaylineChangedTime();
        SetAllWinningSymbolsToAnimate();
        RestartSymbolAnimations();
        PlayWinningSymbolSound();
      }
    }

    /// <summary>
    /// After the base update, checks all seven reels. Once none is spinning, the centre message is
    /// cleared and the spin music fades out over 100.
    /// </summary>
    public override void UpdateSpinningReelsState()
    {
      base.UpdateSpinningReelsState();

      bool reelsAreStillSpinning = false;
      for( int i = 0; i < m_iNumberOfReels; ++i )
      {
        if( slotReels[i].IsSpinning() ) reelsAreStillSpinning = true;
      }
      if( reelsAreStillSpinning == false )
      {
        SetMessageText(string.Empty);
        spinMusic.SetFadeOut(100.0f);
      }
    }

    /// <summary>
    /// Every reel is set to adjust when stopping. Spin music plays only in the base game and when
    /// storyboardOn is set.
    /// </summary>
    public override void SetAllReelsToSpin()
    {
      base.SetAllReelsToSpin();
      for( int i = 0; i < m_iNumberOfReels; ++i )
        slotReels[i].bAlwaysAdjustWhenStopping = true;

      if( !m_bDoingFreeSpins && storyboardOn && spinMusic != null )
        spinMusic.Play();
    }

    /// <summary>
    /// Fades the free-spin music out quickly (20) with a sinusoidal curve, only if it is currently
    /// playing.
    /// </summary>
    public override void StopFreeSpinMusic()
    {
        if (m_pSampleFreeSpinMusic != null && m_pSampleFreeSpinMusic.IsPlaying(0))
        {
          m_pSampleFreeSpinMusic.SetFadeOut(20.0f, 100, (int)FadeTypes.FadeType_SinusoidalInOut);
        }
    }

    /// <summary>
    /// Picks a payout tier from 1 to 19 from the win measured in bets per line, nudged up or down
    /// by bet size. The tier sets the countup length, the music offset and whether a stinger plays.
    /// It then records the countup's start time, start value and win amount, and arms the delayed
    /// free-spin music fade-in.
    /// </summary>
    public override void PlayPayingOutSound()
    {
      // Win in units of the bet per line. For example, a win of 300 at 2 per line gives 150, which
      // falls in tier 9 (> 129).
      long multipliedBet = GetTotalWinAmount() / m_iBetPerLine;

      int i = 0;
      if (multipliedBet > 10000000)
      {
          i = 19;
      }
      else if (multipliedBet > 1500)
      {
          i = 18;
      }
      else if (multipliedBet > 1250)
      {
          i = 17;
      }
      else if (multipliedBet > 1000)
      {
          i = 16;
      }
      else if (multipliedBet > 800)
      {
          i = 15;
      }
      else if (multipliedBet > 520)
      {
          i = 14;
      }
      else if (multipliedBet > 281)
      {
          i = 13;
      }
      else if (multipliedBet > 241)
      {
          i = 12;
      }
      else if (multipliedBet > 201)
      {
          i = 11;
      }
      else if (multipliedBet > 161)
      {
          i = 10;
      }
      else if (multipliedBet > 129)
      {
          i = 9;
      }
      else if (multipliedBet > 97)
      {
          i = 8;
      }
      else if (multipliedBet > 65)
      {
          i = 7;
      }
      else if (multipliedBet > 41)
      {
          i = 6;
      }
      else if (multipliedBet > 33)
      {
          i = 5;
      }
      else if (multipliedBet > 25)
      {
          i = 4;
      }
      else if (multipliedBet > 17)
      {
          i = 3;
      }
      else if (multipliedBet > 9)
      {
          i = 2;
      }
      else
      {
          i = 1;
      }

      // Bets above two thirds of the maximum total raise the tier by one, and bets below one third
      // lower it. For example, 2 × 50 lines = 100 against a maximum of 50 × 10 = 500 is under
      // 166.7, so tier 9 becomes 8.
      if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0 / 3.0))
      {
          ++i;
      }
      else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0 / 3.0))
      {
          --i;
      }

      // Clamps the adjusted tier to 1–19, so a tier-1 win with a low bet stays at 1.
      if (i <= 0)
      {
          i = 1;
      }
      else if (i > 19)
      {
          i = 19;
      }

      // The delay table doubles as the countup duration in ms: tier 8 counts up over 2800 ms with
      // a 400 ms music offset, while tiers 1–2 pay at once.
      float timeOffset = 0;
      switch (i)
      {
          case 1: default: m_fFreeSpinsMusicFadeInDelay = 0; break;
          case 2:          m_fFreeSpinsMusicFadeInDelay = 0; break;
          case 3:          m_fFreeSpinsMusicFadeInDelay = 450; break;
          case 4:          m_fFreeSpinsMusicFadeInDelay = 900; break;
          case 5:          m_fFreeSpinsMusicFadeInDelay = 1200; break;
          case 6:          m_fFreeSpinsMusicFadeInDelay = 1500; break;
          case 7:          m_fFreeSpinsMusicFadeInDelay = 2400; break;
          case 8:          m_fFreeSpinsMusicFadeInDelay = 2800; break;
          case 9:          m_fFreeSpinsMusicFadeInDelay = 3500; break;
          case 10:         m_fFreeSpinsMusicFadeInDelay = 3700; break;
          case 11:         m_fFreeSpinsMusicFadeInDelay = 5400; break;
          case 12:         m_fFreeSpinsMusicFadeInDelay = 6800; break;
          case 13:         m_fFreeSpinsMusicFadeInDelay = 9800; break;
          case 14:         m_fFreeSpinsMusicFadeInDelay = 15500; break;
          case 15:         m_fFreeSpinsMusicFadeInDelay = 22250; break;
          case 16:         m_fFreeSpinsMusicFadeInDelay = 28000; break;
          case 17:         m_fFreeSpinsMusicFadeInDelay = 34000; break;
          case 18:         m_fFreeSpinsMusicFadeInDelay = 39500; break;
          case 19:         m_fFreeSpinsMusicFadeInDelay = 48000; break;
      }

      switch (i)
      {
          case 1: default: timeOffset = 0; break;
          case 2:          timeOffset = 0; break;
          case 3:          timeOffset = 0; break;
          case 4:          timeOffset = 300; break;
          case 5:          timeOffset = 435; break;
          case 6:          timeOffset = 735; break;
          case 7:          timeOffset = 800; break;
          case 8:          timeOffset = 400; break;
          case 9:          timeOffset = 883; break;
          case 10:         timeOffset = 932; break;
          case 11:         timeOffset = 900; break;
          case 12:         timeOffset = 850; break;
          case 13:         timeOffset = 540; break;
          case 14:         timeOffset = 780; break;
          case 15:         timeOffset = 725; break;
          case 16:         timeOffset = 535; break;
          case 17:         timeOffset = 520; break;
          case 18:         timeOffset = 500; break;
          case 19:         timeOffset = 668;  break;
      }

      // Only tiers above 3 add a stinger to the bang sample.
      if (i > 3)
      {
          payoutMusic.Start(bangSamples[i], stingerSamples[i], timeOffset);
      }
      else
      {
          payoutMusic.Start(bangSamples[i], null, timeOffset);
      }

      // The countup starts from the free-spin total during free spins and from the credits
      // otherwise; UpdatePayingOutState and UpdateFreeSpinsPayingOutState measure against the
      // matching value.
      m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
      if (m_bDoingFreeSpins)
      {
          m_iCreditCounterStartValue = this.m_i64FreeSpinWinAmount;
      }
      else
      {
          m_iCreditCounterStartValue = this.m_iCredits;
      }
      m_iCreditCounterWinValue = GetTotalWinAmount();
      m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
      m_bShouldDoFreeSpinMusicFadeIn = true;
    }

    public override void StopCreditCounterLoop()
    {
        if (this.payoutMusic != null)
        {
            this.payoutMusic.Stop();
        }
    }

    /// <summary>
    /// Steps back one paychart page, wrapping from the first page to the last.
    /// </summary>
    public override void DoShowPreviousPaychart()
    {
      if( --m_iCurrentPaychartIndex < 0 ) m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
      m_pMenuPreviousButtonSound.Play();
    }

    /// <summary>
    /// Opens the paycharts at page 0 if they are closed. Otherwise advances one page, wrapping past
    /// the last page back to 0. Each case plays a different menu sound.
    /// </summary>
    public override void DoShowNextPaychart()
    {
      if( m_eRenderState != RenderStates.SHOWING_PAYCHARTS )
      {
        SlotEventDispatcher.Broadcast( new SlotEventShowPaycharts() );
        m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
        m_iCurrentPaychartIndex = 0;
        m_pMenuButtonSound.Play();
      }
      else
      {
        if( ++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts ) m_iCurrentPaychartIndex = 0;
        m_pMenuNextButtonSound.Play();
      }
    }

    /// <summary>
    /// Returns to the reels, resets the page to 0 so the next opening starts from the first page,
    /// and broadcasts the close event.
    /// </summary>
    public override void DoClosePaycharts()
    {
      SlotEventDispatcher.Broadcast( new SlotEventClosePaycharts() );
      m_eRenderState = RenderStates.SHOWING_REELS;
      m_iCurrentPaychartIndex = 0;
      m_pMenuExitButtonSound.Play();
    }

    /// <summary>
    /// Draws layers back to front. RenderSymbolsSecondLayer comes after the payline overlay, so
    /// second-layer symbol animations sit above the paylines. Paycharts are drawn last, inside the
    /// help sub-region when it is enabled, over everything else.
    /// </summary>
    public override void Draw()
    {
        if (m_eRenderState == RenderStates.SHOWING_BONUS)
        {
            RenderBonusRound();
        }
        else
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();
            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderSymbolsSecondLayer();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderGameOverlay();

            if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
            {
                // The draw region is saved and restored around the paycharts, so the sub-region
                // doesn't affect the next frame's drawing.
                PhantomRect savedSubRegion = DrawUtils.GetDrawRegionRect();
                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                }
                RenderPaycharts();
                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(savedSubRegion);
                }
            }
        }
    }

    public override void RenderSymbolOverlayLayer()
    {
      base.RenderSymbolOverlayLayer();
    }

    /// <summary>
    /// Empty override, so saved reels are never drawn by this game.
    /// </summary>
    public override void RenderSavedSymbolsLayer()
    {
    }

    /// <summary>
    /// Draws the background, the page for the current index (0–6), and the button panel. The
    /// panel's hover image is drawn for whichever paychart button contains the mouse.
    /// </summary>
    public override void RenderPaycharts()
    {
        paychartBackgroundTexture.Draw(paychartBackgroundDrawRect);
        if (m_iCurrentPaychartIndex == 0) payglass1Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 1) payglass2Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 2) payglass3Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 3) payglass4Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 4) payglass5Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 5) payglass6Drawable.Draw(paychartDrawRect);
        else if (m_iCurrentPaychartIndex == 6) payglass7Drawable.Draw(paychartDrawRect);

        paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect);
        PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
        if (paychartPrevButtonDrawRect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
        }
        else if (paychartReturnButtonDrawRect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
        }
        else if (paychartNextButtonDrawRect.Contains(mousePos))
        {
            paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
        }
    }

    /// <summary>
    /// Handles cheat input first, then input for the current render state. Bonus input goes to the
    /// bonus. In paycharts, mouse releases on the page rects or panel buttons change or close
    /// pages. In free spins, any mouse release spins. The M key and the comma and period keys work
    /// in every state, the latter two only while paycharts are shown.
    /// </summary>
    public override void HandleInput()
    {
        PhantomPoint mousePosition = PhantomUtil.GetCurrentMouseCoord();

        this.HandleCheatInput();
        if (m_eRenderState == RenderStates.SHOWING_BONUS)
        {
            HandleBonusInput();
        }
        else if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
        {
            PhantomRect savedSubRegion = DrawUtils.GetDrawRegionRect();
            if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
            }
            // Hit tests run inside the help sub-region when it is enabled, matching the region the
            // paycharts were drawn in.
            if (Input.GetMouseButtonUp(0))
            {
                if (PhantomUtil.IsPointInRect(mousePosition, nextPaychartRect))
                {
                    FireAction(SlotActions.SHOW_NEXT_PAYCHART);
                }
                else if (PhantomUtil.IsPointInRect(mousePosition, previousPaychartRect))
                {
                    FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                }
                else if (PhantomUtil.IsPointInRect(mousePosition, closePaychartRect))
                {
                    FireAction(SlotActions.CLOSE_PAYCHARTS);
                }
            }
            if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(savedSubRegion);
            }
        }
        else
        {
            // During free spins a mouse release anywhere on the reels fires PLAY_REPEAT_BET.
            if (m_bDoingFreeSpins)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    FireAction(SlotActions.PLAY_REPEAT_BET);
                }
            }
        }

        if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
        {
            PhantomRect savedSubRegion = DrawUtils.GetDrawRegionRect();
            if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
            }
            if (paychartPrevButtonDrawRect.Contains(mousePosition))
            {
                if (Input.GetMouseButtonUp(0)) FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
            }
            else if (paychartReturnButtonDrawRect.Contains(mousePosition))
            {
                if (Input.GetMouseButtonUp(0)) FireAction(SlotActions.CLOSE_PAYCHARTS);
            }
            else if (paychartNextButtonDrawRect.Contains(mousePosition))
            {
                if (Input.GetMouseButtonUp(0)) FireAction(SlotActions.SHOW_NEXT_PAYCHART);
            }
            if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
            {
                DrawUtils.SetDrawRegion(savedSubRegion);
            }
        }

        if (Input.GetKeyUp(KeyCode.M)) FireAction(SlotActions.MAX_BET);
        if (m_eRenderState == RenderStates.SHOWING_PAYCHARTS)
        {
            // Comma on the first page closes the paycharts instead of wrapping to the last page.
            if (Input.GetKeyUp(KeyCode.Comma))
            {
                if (m_iCurrentPaychartIndex != 0) FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
                else FireAction(SlotActions.CLOSE_PAYCHARTS);
            }
            if (Input.GetKeyUp(KeyCode.Period)) FireAction(SlotActions.SHOW_NEXT_PAYCHART);
        }
    }

    /// <summary>
    /// Resets the previous spin's presentation: stops the big win, fades the winning sounds, rearms
    /// the cumulative payline reveal, and sets the "Play … Credits" message.
    /// </summary>
    public override void PreSpinCleanUp()
    {
        // The big win is stopped before base.PreSpinCleanUp, so its ambient fade-in decision
        // happens before the base cleanup runs.
        if (bShowingBigWin) StopBigWin();

        base.PreSpinCleanUp();

        if( m_pSampleWinningWild != null && m_pSampleWinningWild.IsPlaying() ) m_pSampleWinningWild.SetFadeOut(250.0f);
        if( m_pSampleWinningSymbol != null && m_pSampleWinningSymbol.IsPlaying() ) m_pSampleWinningSymbol.SetFadeOut(250.0f);

      // Counter -1 tells RenderPaylineLayer to restart its 250 ms timer on the first frame that
      // has wins.
      bFinishedShowingPaylineGroups = false;
      iShowPaylineGroupCounter = -1;
      fShowPaylineGroupTimer = PhantomUtil.PhantomGetTimeMS();
      long linesBet = m_iBetPerLine * ( m_iPaylinesBetCount / 2 );
      // The message shows half the lines times the bet per line; it appears only in the base game
      // and only when amounts are shown as credits.
      if( !m_bDoingFreeSpins && !m_bShowAsCash ) torvovanMessageText2.SetText("Play " + PhantomSlotUtil.GetCreditsString( linesBet, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine ) + " Credits");
      else torvovanMessageText2.SetText(string.Empty);
      torvovanMessageText1.SetText(string.Empty);
    }

    /// <summary>
    /// Every landed reel ends anticipation, stops its sound, and plays the reel-stop sample, so one
    /// stop sound plays per landing.
    /// </summary>
    public override void HandleReelLandedEvent(int reel, int row)
    {
        base.HandleReelLandedEvent(reel, row);
        
        bDoingAnticipation = false;
        if (anticipationSound != null)
            anticipationSound.Stop();


        reelstop.Play();
    }

    /// <summary>
    /// Draws all seven reels' six symbol slots with the reel's fade alpha. Reels 0–3 are clipped to
    /// a single symbol-sized window and reels 4–6 to the whole reel area, so only one symbol of
    /// each small reel shows.
    /// </summary>
    public override void RenderSymbolsLayer()
    {
        int i = 0;
        int j = 0;
        float symbolX = 0, symbolY = 0, widescreenOffset = 0;

        RenderTransform symbolTransform = new RenderTransform();
        for (i = 0; i < 7; ++i)
        {
            for (j = 0; j < 6; ++j)
            {
                // Reels that are invisible, and individual invisible symbols, are skipped
                // entirely.
                if (slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE) continue;

                // Fading alpha is the elapsed fraction of the fade. For example, 100 ms into a 400
                // ms fade-in gives 0.25, and a fade-out gives 0.75. The result is clamped to 0–1
                // below.
                if (slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    symbolTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                else if (slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    symbolTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                else
                    symbolTransform.color.a = 1.0f;

                if (symbolTransform.color.a > 1.0f) symbolTransform.color.a = 1.0f;
                else if (symbolTransform.color.a < 0) symbolTransform.color.a = 0;

                PhantomPoint midPosition = GetMoneyBurstSymbolMidPosition(i, j);

                symbolX = midPosition.x;
                symbolY = midPosition.y + slotReels[i].fCurrentYOffset + widescreenOffset;

                if (i < 4)
                {
                    // Row 3 − 1 = 2 is the visible row of a small reel, so the clip window is
                    // centred on that row's cell for this reel.
                    PhantomPoint centerPosition = GetMoneyBurstSymbolMidPosition(i, 3 - 1);
                    DrawUtils.SetClipRect(PhantomUtil.CreateRectFromCenterCoord(centerPosition.x, centerPosition.y, SlotUtilityFunctions.GetSymbolWidth(m_eSlotType), SlotUtilityFunctions.GetSymbolHeight(m_eSlotType)));
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING)
                    {
                        RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                    }
                    else
                    {
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMidWithAnimationOverride(symbolX, symbolY, slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING, symbolTransform);
                    }
                    DrawUtils.UnSetClipRect();
                }
                else
                {
                    DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                    if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING)
                    {
                        RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                    }
                    else
                    {
                        animatingSymbols[slotReels[i].slotSymbolTypes[j]].DrawMidWithAnimationOverride(symbolX, symbolY, slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING,  symbolTransform);
                    }                      
                    DrawUtils.UnSetClipRect(); 
                }
            }
        }
    }

    /// <summary>
    /// Draws one symbol's animation at its Money Burst position, applying the reel's fade alpha and
    /// scroll offset.
    /// </summary>
    public override void RenderSymbolAnimation(int symbolType, int reel, int row)
    {
        RenderTransform symbolTransform = new RenderTransform();
        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
            symbolTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
        else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
            symbolTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
        else
            symbolTransform.color.a = 1.0f;

        if (symbolTransform.color.a > 1.0f) symbolTransform.color.a = 1.0f;
        else if (symbolTransform.color.a < 0) symbolTransform.color.a = 0;

        PhantomPoint midPosition = GetMoneyBurstSymbolMidPosition(reel, row);

        float symbolX = 0, symbolY = 0;
        symbolX = midPosition.x;
        symbolY = midPosition.y + slotReels[reel].fCurrentYOffset;

        animatingSymbols[symbolType].DrawMidWithAnimationOverride(symbolX, symbolY, true, symbolTransform);
    }

    /// <summary>
    /// Draws, a second time, animating symbols in rows 1 to the slot's row count whose type
    /// animates on the second layer. Draw calls this after the payline layers, so those animations
    /// appear over the lines.
    /// </summary>
    public override void RenderSymbolsSecondLayer()
    {
        int i, j;

        RenderTransform symbolTransform = new RenderTransform();
        for( i = 0; i < m_iNumberOfReels; ++i )
        {
            for( j = 0; j < 6; ++j )
            {
                if(slotReels[i].iFadeState == ReelFadeStates.INVISIBLE || slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.INVISIBLE)
                    continue;

                if(slotReels[i].iFadeState == ReelFadeStates.FADE_IN)
                    symbolTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                else if(slotReels[i].iFadeState == ReelFadeStates.FADE_OUT)
                    symbolTransform.color.a = 1 - (PhantomUtil.PhantomGetTimeMS() - slotReels[i].fFadeTimer) / slotReels[i].fFadeLength;
                else
                    symbolTransform.color.a = 1;

                if (symbolTransform.color.a > 1) symbolTransform.color.a = 1;
                else if (symbolTransform.color.a < 0) symbolTransform.color.a = 0;


                if (slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
                    j >= 1 && j <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) &&
                    SymbolAnimatesOnSecondLayer(slotReels[i].slotSymbolTypes[j]))
                {
                    RenderSymbolAnimation(slotReels[i].slotSymbolTypes[j], i, j);
                }

            }
        }
    }

    /// <summary>
    /// Plays the line-increment sound matching the new payline count. Counts above 50 wrap around:
    /// 1 line uses sample 0, 50 uses sample 49, and 53 uses sample 2.
    /// </summary>
    public override void DoBetOnePayline()
    {
        base.DoBetOnePayline();
        m_iMaxRepeatPlayState = 1;
        if ( m_pLineBetSound == null )
          m_pLineBetSound = new PhantomSample();

        if ( m_iPaylinesBetCount > NUM_OF_LINE_INCREMENTS )
        {
          m_pLineBetSound = lineIncrementSamples[(m_iPaylinesBetCount - NUM_OF_LINE_INCREMENTS) - 1];
        }
        else
        {
          m_pLineBetSound = lineIncrementSamples[m_iPaylinesBetCount - 1];
        }
        m_pLineBetSound.Play();
    }

    /// <summary>
    /// Same sound choice as DoBetOnePayline, using the reduced count.
    /// </summary>
    public override void DoBetOneLessPayline()
    {
        base.DoBetOneLessPayline();
        m_iMaxRepeatPlayState = 1;
        if ( m_pLineBetSound == null )
          m_pLineBetSound = new PhantomSample();

        if ( m_iPaylinesBetCount > NUM_OF_LINE_INCREMENTS )
        {
          m_pLineBetSound = lineIncrementSamples[(m_iPaylinesBetCount - NUM_OF_LINE_INCREMENTS) - 1];
        }
        else
        {
          m_pLineBetSound = lineIncrementSamples[m_iPaylinesBetCount - 1];
        }
        m_pLineBetSound.Play();
    }

    public override void DoBetOneCredit()
    {
      base.DoBetOneCredit();
      m_iMaxRepeatPlayState = 1;
    }

    public override void DoBetOneLessCredit()
    {
      base.DoBetOneLessCredit();
      m_iMaxRepeatPlayState = 1;
    }

    /// <summary>
    /// Marks every symbol in the current wins to animate. For a payline, these are the first
    /// winningSymbolCount logical reels along its shape whose symbol is a winning type or wild. For
    /// a scatter win, they are its listed positions.
    /// </summary>
    public override void SetAllWinningSymbolsToAnimate()
    {
        int i, paylineIndex;
        WinningLineInfo tmpLine;
        SlotSymbolPosition symbolItr = new SlotSymbolPosition();

        for (i = 0; i < currentWinningLines.Size(); ++i)
        {
            tmpLine = currentWinningLines[i];
            if (tmpLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
            {
                for (paylineIndex = 0; paylineIndex < tmpLine.winningSymbolCount; ++paylineIndex)
                {
                    // paylineIndex here is the logical reel position along the line, not a payline
                    // number. For example, with a winning count of 3 on a line whose rows are all
                    // 2, logical reels 0, 1 and 2 at row 2 map to physical reels 0, 1 and 4.
                    int row = SlotUtilityFunctions.GetPaylineShape(tmpLine.paylineIndex, m_eSlotType).paylineIndexes[paylineIndex];
                    if (tmpLine.IsWinningSymbolType(GetSymbolImageIndex(paylineIndex, row)) || GetSymbolImageIndex(paylineIndex, row) == GetWildSymbol())
                    {
                        SetSymbolToAnimate(paylineIndex, row);
                    }
                }
            }
            else if (tmpLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                for (int j = 0; j < tmpLine.symbolsOfInterest.Size(); ++j)
                {
                    symbolItr = tmpLine.symbolsOfInterest[j];
                    SetSymbolToAnimate(symbolItr.reel, symbolItr.row);
                }
            }
        }
    }

    /// <summary>
    /// Adds the trigger line to the win list and animates its scatter positions; a null line is
    /// ignored.
    /// </summary>
    public override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
    {
        if (line == null)
        {
            return;
        }

        AddWinningLine( line );

        if (line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
        {
            for (int i = 0; i < line.symbolsOfInterest.Size(); ++i)
            {
                SlotSymbolPosition symbolItr = line.symbolsOfInterest[i];
                SetSymbolToAnimate(symbolItr.reel, symbolItr.row);
            }
        }
    }

    /// <summary>
    /// Moves to the next winning line, wrapping to 0 and marking all lines as shown after the last
    /// one. The renderer's change time is reset and the winning sounds are stopped, so the next
    /// line starts cleanly.
    /// </summary>
    public override void AdvanceWinningLines()
    {
        int savedLineIndex = m_iCurrentWinningLineIndex;
        if( (++m_iCurrentWinningLineIndex) >= currentWinningLines.Size() )
        {
            m_iCurrentWinningLineIndex = 0;
            m_bShownAllWinningPaylines = true;
        }
        if( m_iCurrentWinningLineIndex != savedLineIndex ) m_bChangedPaylines = true;
        paylineRenderer.SetLastPaylineChangedTime();
        m_pSampleWinningSymbol.Stop();
        m_pSampleWinningWild.Stop();
    }

    /// <summary>
    /// Cycles the displayed winning line only after the cumulative reveal has ended. With no
    /// winning lines, it marks them all as shown at once.
    /// </summary>
    public override void UpdatePaylineLayer()
    {
        if(!bFinishedShowingPaylineGroups) return;
      if( m_eGameState == GameStates.SHOWING_PAYOUTS || m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND )
      {
        if( currentWinningLines.Size() < 1 )
        {
          m_bShownAllWinningPaylines = true;
          return;
        }

        // Waits while any animating symbol with a non-looping animation is still playing, so the
        // line doesn't change mid-animation.
        bool shouldDelayPaylineCycle = false;
        for( int i = 0; i < m_iNumberOfReels; ++i )
        {
          for( int j = 0; j < 6; ++j )
          {
            if( slotReels[i].slotSymbolAnimStates[j] == SymbolAnimStates.ANIMATING &&
                animatingSymbols[slotReels[i].GetReelSymbol(j)].Loops() == false &&
                animatingSymbols[slotReels[i].GetReelSymbol(j)].IsAnimating()
                )
            {
              shouldDelayPaylineCycle = true; break;
            }
          }
        }

        if( shouldDelayPaylineCycle == false )
        {
          if( PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate )
          {
            AdvanceWinningLines();
            m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
            SlotEventDispatcher.Broadcast( new SlotEventShowWinningLine( currentWinningLines, m_iCurrentWinningLineIndex, false ) );
          }
        }
      }
    }

    /// <summary>
    /// Evaluates paylines 0 to count − 1. For each, it reads the symbols on five logical reels
    /// along the payline shape and passes them to SetPaylinePayout.
    /// </summary>
    public override void DoPaylinePayouts()
    {
        int i, j;
        PhantomArrayList<int> symbls = new PhantomArrayList<int>();

        for( i = 0; i < m_iPaylinesBetCount; ++i )
        {
            symbls.Clear();
            for( j = 0; j < 5; ++j )
            {
                symbls.PushBack( GetSymbolImageIndex( j, SlotUtilityFunctions.GetPaylineShape( i, m_eSlotType ).GetRowForReel( j ) ) );
            }
            SetPaylinePayout( symbls, i );
        }
    }

    /// <summary>
    /// Converts a physical reel and symbol slot to a screen mid-point, from pixel values on a
    /// 1280×720 layout. Reels 0 and 1 sit at x 379 and 522 with a 121 px row pitch; reels 2 and 3
    /// share those x values one row lower; reels 4–6 sit at x 666, 811 and 956 with a 112 px pitch.
    /// </summary>
    public PhantomPoint GetMoneyBurstSymbolMidPosition(int reel, int idx)
    {
        switch (reel)
        {
            case 0:
                // For example, reel 0 slot 2 is (379/1280, 193/720) ≈ (0.296, 0.268), while reel 2
                // slot 2 is (0.296, 314/720) ≈ (0.436), one cell below it.
                return new PhantomPoint(379f / 1280f, (-49 + idx * 121) / 720f);
            case 1:
                return new PhantomPoint(522f / 1280f, (-49 + idx * 121) / 720f);
            case 2:
                return new PhantomPoint(379f / 1280f, (-49 + (idx + 1) * 121) / 720f);
            case 3:
                return new PhantomPoint(522f / 1280f, (-49 + (idx + 1) * 121) / 720f);
            case 4:
                // For example, reel 4 slot 2 is (666/1280, 198/720) ≈ (0.520, 0.275).
                return new PhantomPoint(666f / 1280f, (-26 + idx * 112) / 720f);
            case 5:
                return new PhantomPoint(811f / 1280f, (-26 + idx * 112) / 720f);
            case 6:
                return new PhantomPoint(956f / 1280f, (-26 + idx * 112) / 720f);
        }
        // Any reel index outside 0–6 yields (0, 0).
        return new PhantomPoint(0, 0);
    }

    /// <summary>
    /// Sums counts over reel indexes 0 to 4 only, the five logical reels used for scatter payouts.
    /// </summary>
    public override int GetTotalNumberOfSymbolsOnReels(int symbolType)
    {
        int count = 0;
        for (int i = 0; i < 5; ++i)
            count += GetNumberOfSymbolsOnReel(i, symbolType, false);
        return count;
    }

    /// <summary>
    /// Reads a symbol at a logical position. Logical reels 0 and 1 each merge two small physical
    /// reels: row 2 comes from reel 0 or 1, and any other row from row 2 of reel 2 or 3. Logical
    /// reels 2–4 are physical reels 4–6, with the row unchanged.
    /// </summary>
    public override int GetSymbolImageIndex(int reel, int row)
    {
        if (reel == 0)
        {
            if (row == 2)
                return slotReels[0].GetReelSymbol(2);
            else
                return slotReels[2].GetReelSymbol(2);
        }
        else if (reel == 1)
        {
            if (row == 2)
                return slotReels[1].GetReelSymbol(2);
            else
                return slotReels[3].GetReelSymbol(2);
        }
        else
            return slotReels[reel + 2].GetReelSymbol(row);
    }

    /// <summary>
    /// Uses the same logical-to-physical mapping as GetSymbolImageIndex, so an animation starts on
    /// the reel that supplied the winning symbol.
    /// </summary>
    protected void SetSymbolToAnimate(int reel, int row)
    {
        if (reel == 0)
        {
            if (row == 2)
                slotReels[0].SetSymbolToAnimate(2);
            else
                slotReels[2].SetSymbolToAnimate(2);
        }
        else if (reel == 1)
        {
            if (row == 2)
                slotReels[1].SetSymbolToAnimate(2);
            else
                slotReels[3].SetSymbolToAnimate(2);
        }
        else
            slotReels[reel + 2].SetSymbolToAnimate(row);
    }

    /// <summary>
    /// Empty override, so the payout and award paths that call it don't restart free-spin music
    /// here.
    /// </summary>
    public override void ContinueFreeSpinMusic()
    {
    }

    /// <summary>
    /// Finishes the current payout at once. It stops the winning sounds and payout music and
    /// cancels the pending free-spin music fade-in. Any remainder is added to the free-spin total
    /// or the credits, and to the win amount. With nothing left to pay, it checks payout status
    /// instead.
    /// </summary>
    public override void AwardRemainingCredits()
    {
      m_pSampleWinningSymbol.Stop();
      m_pSampleWinningWild.Stop();
      StopCreditCounterLoop();
      if( m_bDoingFreeSpins )
      {
        m_bShouldDoFreeSpinMusicFadeIn = false;
        ContinueFreeSpinMusic();
      }

      if( m_i64CreditsToPayout > 0 )
      {
          if( m_bDoingFreeSpins )
          {
              m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
              m_bShownAllWinningPaylines = true;
          }
          else
          {
              m_iCredits += m_i64CreditsToPayout;
          }
          m_iWinAmount += m_i64CreditsToPayout;
          m_i64CreditsToPayout = 0;
          m_bShownAllWinningPaylines = true;
      }
      else
      {
          CheckPayoutStatus();
      }

    }

    /// <summary>
    /// Returns a reel's stop delay in ms, randomised per call. There is a 60% chance of 75, 30% of
    /// 125–200 (the integer Range excludes 201), and 10% of 200. Small reels scale this by 0.325;
    /// large reels add 250 then scale by 0.2975. Slow-down adds 1500, and reel 0 adds another 1000.
    /// </summary>
    public override float GetNorvaTixDuration(int reel)
    {
      float baseLength = 0;

      int n = UnityEngine.Random.Range( 0, 100 );
      if( n < 60 ) baseLength = 75f;
      else if( n < 90 )
      {
        baseLength = UnityEngine.Random.Range( 125, 201 );
      }
      else
        baseLength = 200f;

      // For example, 150 on reel 5 gives (150 + 250) × 0.2975 = 119. A 75 on reel 0 gives 24.375 +
      // 1000 = 1024.375.
      if (reel < 4)
      {
          baseLength *= 0.325f;
      }
      else
      {
          baseLength += 250;
          baseLength *= 0.2975f;
      }

      if( slotReels[reel].bDoingReelSlowDown ) baseLength += 1500f;

      if( reel == 0 ) baseLength += 1000f;

      return baseLength;
    }

    /// <summary>
    /// Updates every live and saved reel. It then lets reels stop strictly in index order: reel 0
    /// may always stop, and reel i + 1 may stop only once reels 0 to i are all done. Finally it
    /// updates the animating symbols.
    /// </summary>
    public override void UpdateGameObjects()
    {
        int i = 0;
        for (i = 0; i < m_iNumberOfReels; ++i)
        {
            if (slotReels[i] != null)
                slotReels[i].Update();
            if (m_SavedReels[i] != null)
              m_SavedReels[i].Update();
        }

        slotReels[0].SetOKToStopSpinning(true);
        // For example, with reels 0 and 1 done and reel 2 spinning, reels 0–2 are allowed to stop
        // but reel 3 is not yet.
        for (i = 0; i < 6; ++i)
        {
            if (slotReels[i].IsDoneSpinning())
            {
                bool okToSpinNextReel = true;
                for (int j = i; j >= 0; --j)
                {
                    if (slotReels[j].IsDoneSpinning() == false)
                    {
                        okToSpinNextReel = false;
                    }
                }
                if (okToSpinNextReel)
                {
                    slotReels[i + 1].SetOKToStopSpinning(true);
                }
            }
        }

        for (i = 0; i < animatingSymbolCount; ++i)
            animatingSymbols[i].Update();
    }

    /// <summary>
    /// Always 1, so SetScatterPayout's payout is scaled only by m_iPowerMultiplier.
    /// </summary>
    public override int GetMultiplierForPayout()
    {
        return 1;
    }

    /// <summary>
    /// Opening the insert-money dialogue also ends any running big win.
    /// </summary>
    public override void DoShowInsertMoney()
    {
      base.DoShowInsertMoney();
      if( bShowingBigWin ) StopBigWin();
    }

    /// <summary>
    /// Counts scatter symbols on the five logical reels, capped at 5. If the pay table gives a
    /// payout, it adds a scatter win listing each scatter position, with "Scatter Pays …" text, and
    /// broadcasts a scatter-pay event.
    /// </summary>
    public override void SetScatterPayout()
    {
        WinningLineInfo r = new WinningLineInfo();

        int numScatters = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
        if (numScatters < 0)
            numScatters = 0;
        else if (numScatters > 5)
            numScatters = 5;

        // The scatter payout multiplies the pay-table value by the total bet. For example, a value
        // of 2 at 5 per line on 50 lines gives 500, then times 1 and the power multiplier.
        long payout = GetSymbolPayout(GetScatterSymbol(), numScatters) * (m_iBetPerLine * m_iPaylinesBetCount);
        if (payout > 0)
        {
            r.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // paylineIndex -1 marks the entry as having no payline, which RenderPaylineLayer
            // relies on to skip it in the composite.
            r.paylineIndex = -1;
            r.creditsWon = payout * GetMultiplierForPayout() * m_iPowerMultiplier;
            r.winningSymbolCount = numScatters;
            r.ClearWinningSymbols();
            r.AddWinningSymbol(GetScatterSymbol());

            // Scans rows 1 to the slot's row count on the five logical reels through
            // GetSymbolImageIndex. On the merged reels, every row other than 2 reads the same
            // lower small reel.
            for (int reelIndex = 0; reelIndex < 5; ++reelIndex)
            {
                for (int rowIndex = 1; rowIndex <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); ++rowIndex)
                {
                    if (GetSymbolImageIndex(reelIndex, rowIndex) == GetScatterSymbol())
                    {
                        r.AddSymbolOfInterest(reelIndex, rowIndex);
                    }
                }
            }

            r.text = "Scatter Pays " + PhantomSlotUtil.GetCreditsString(r.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, RENNOTIA.Foundation.Slot.SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            AddWinningLine( r );

            SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numScatters, m_bDoingFreeSpins, r.creditsWon));
        }
    }

    /// <summary>
    /// The event is cast to SlotEventChangeDenomButtonState without a type check, so only that
    /// event type may be routed here.
    /// </summary>
    public override void HandleChangeDenomButtonState(SlotEvent e)
    {
      SlotEventChangeDenomButtonState ee = (SlotEventChangeDenomButtonState) e;
      changeDenomButtonMB.SetVisible(ee.visible);
    }

    public virtual void InitCaseButtons()
    {
    }

    /// <summary>
    /// On Android, regaining focus also makes the highlighter and skittle renderer run their focus
    /// handling, after the base handling.
    /// </summary>
    public override void OnApplicationFocus( bool focus )
    {
        base.OnApplicationFocus( focus );
        if( Application.platform == RuntimePlatform.Android && focus )
        {
            highlighter.OnApplicationFocus();
            skittleRenderer.OnApplicationFocus();
        }
    }

    public override void InitAnimatingTileMapsOnFocus()
    {
    }

    /// <summary>
    /// Assigns this game's fonts again to every text it customised, repeating the font choices from
    /// InitPhantomTexts.
    /// </summary>
    public override void InitPhantomTextsOnFocus()
    {
        base.InitPhantomTextsOnFocus();
        
        torvovanMessageText1.SetFont(torvovanMB_LowerRightInfoFont);
        torvovanMessageText2.SetFont(torvovanMB_LowerRightInfoFont);
        torvovanCreditsPerLineText2.SetFont(torvovanMB_LineMultFont);
        pBurstMeterLinesText.SetFont(torvovanMB_CreditTotalBetFont);
        torvovanMessageCenterText.SetFont(torvovanMB_MessageFont);

        betText.SetFont(torvovanMB_CreditTotalBetFont);
        creditsText.SetFont(torvovanMB_CreditTotalBetFont);
        freeSpinsRemainingText.SetFont(torvovanMB_CreditTotalBetFont);
        winText.SetFont(torvovanMB_WinMeterFont);
    }

    /// <summary>
    /// Reattaches the particle systems and builds new PhantomTexture wrappers around the loaded
    /// transition textures, after the base sprite handling.
    /// </summary>
    public override void InitPhantomSpritesOnFocus()
    {
        base.InitPhantomSpritesOnFocus();
        
        m_pFreeSpinTransitionSprite.SetParticleSystem(m_pFreeSpinTransitionParticleSystem);
        m_pTallyTransitionSprite.SetParticleSystem(m_pTallyTransitionParticleSystem);

        psTransitionSE.SetPhantomTexture(new PhantomTexture(t2dTransitionSE));
        psTransitionSW.SetPhantomTexture(new PhantomTexture(t2dTransitionSW));
        psTransitionNE.SetPhantomTexture(new PhantomTexture(t2dTransitionNE));
        psTransitionNW.SetPhantomTexture(new PhantomTexture(t2dTransitionNW));
        psTransitionDisc.SetPhantomTexture(new PhantomTexture(t2dTransitionDisc));
        psTransitionCW.SetPhantomTexture(new PhantomTexture(t2dTransitionCW));

        m_pFreeSpinTallySprite.SetFont(torvovanMB_WinMeterFont_BigWin);
    }

    /// <summary>
    /// Also kills both transition particle systems, which the base method has no reference to.
    /// </summary>
    public override void KillAllParticleSystems()
    {
        base.KillAllParticleSystems();

        m_pFreeSpinTransitionParticleSystem.KillAll();
        m_pTallyTransitionParticleSystem.KillAll();
    }

    /// <summary>
    /// Loads external reel strips given per logical reel. Strips 0 and 1 each go to two small
    /// reels. For example, with five strips: reels 0 and 2 get strip 0, reels 1 and 3 get strip 1,
    /// and reels 4–6 get strips 2–4.
    /// </summary>
    public override void HandleRequestSetReelsExternal(SlotEvent e)
    {
        SlotEventSetReels eee = (SlotEventSetReels) e;
        for (int i = 0; i < eee.slotReels.Length; ++i)
        {
            if (i < 2)
            {
                slotReels[i].InitReelStrip(eee.slotReels[i], eee.slotReels[i].Length);
            }
            slotReels[i + 2].InitReelStrip(eee.slotReels[i], eee.slotReels[i].Length);
        }
        // The pay table is taken from the event object itself, replacing the one created in Start.
        symbolPays = eee.symbolPays;
    }

    /// <summary>
    /// After the base flush, updates the highlighter and flushes the bundle object.
    /// </summary>
    public override void FlushAllTextures(float fTime)
    {
        base.FlushAllTextures(fTime);
        highlighter.Update();
        bundle.Flush();
    }

    /// <summary>
    /// Debug reel control, active only when cheating is enabled in the configuration. Alt plus a
    /// mouse press either finishes a running payout or picks the reel under the cursor. Dragging
    /// vertically then steps that reel one stop per 0.025 of screen height, and the positions of
    /// all seven reels are recorded for the next spin.
    /// </summary>
    public override void HandleCheatInput()
    {
        if (!CONFIG_IsCheatingEnabled)
        {
            return;
        }

        bool altIsDown;
        PhantomPoint mousePos;
        float deltaYPos;
        PhantomRect symbolBB = new PhantomRect(0, 0, 0, 0);
        
        // The configuration flag lets cheat input work without holding Left Alt.
        altIsDown = Input.GetKey(KeyCode.LeftAlt) || CONFIG_handleCheatInputWithoutAltKey == true;
        mousePos = PhantomUtil.GetCurrentMouseCoord();

        // Releasing Alt or the mouse button ends a drag.
        if (!altIsDown || Input.GetMouseButtonUp(0))
        {
            bIsCheatingReels = false;
        }

        if (Input.GetMouseButtonDown(0) && altIsDown)
        {
            // A press during a payout only finishes the payout. Reel picking happens only once the
            // countup and spin are complete, after clearing the win lines and symbol states.
            if (NeedToAwardRemainingCredits())
            {
                AwardRemainingCredits();
                bHaveHandledInputEvent = true;
            }
            else if (IsCountupAndSpinCompleted())
            {
                ClearWinningLines();
                SetAllSymbolsState(SymbolStates.IDLE);

                fCheatLastYPos = mousePos.y;
                iCheatReel = -1;


                int column;
                int row;
                
                int reelIndex = 0;
                // Maps each physical reel to the bounding rect of its on-screen cell. Reels 0–3
                // are logical columns 0 and 1 at rows 2 and 3. Reels 4–6 are columns 2–4 at row 1,
                // hit by x alone, so a click anywhere in that column's width picks the reel.
                for (reelIndex = 0; reelIndex < m_iNumberOfReels; ++reelIndex)
                {
                    switch (reelIndex)
                    {
                        case 0:
                        {
                            column = 0;
                            row = 2;
                            break;
                        }
                        case 1:
                        {
                            column = 1;
                            row = 2;
                            break;
                        }
                        case 2:
                        {
                            column = 0;
                            row = 3;
                            break;
                        }
                        case 3:
                        {
                            column = 1;
                            row = 3;
                            break;
                        }
                        case 4:
                        case 5:
                        case 6:
                        {
                            column = reelIndex - 2;
                            row = 1;
                            break;
                        }

                        default:
                        {
                            column = 0;
                            row = 1;
                            break;
                        }
                    }

                    symbolBB = SlotUtilityFunctions.GetSymbolBoundingRect(column, row, m_eSlotType);
                    if (reelIndex < 4)
                    {
                        if (mousePos.x >= symbolBB.x &&
                            mousePos.x <= symbolBB.x + symbolBB.w &&
                            mousePos.y >= symbolBB.y &&
                            mousePos.y <= symbolBB.y + symbolBB.h)
                        {
                            iCheatReel = reelIndex;
                            break;
                        }
                    }
                    else if (mousePos.x >= symbolBB.x &&
                             mousePos.x <= symbolBB.x + symbolBB.w)
                    {
                        iCheatReel = reelIndex;
                        break;
                    }
                }

                // Once a reel is picked, the drag starts and every reel's current stop is saved
                // (wrapped by the stop count) as the next spin's result.
                if (iCheatReel >= 0)
                {
                    bIsCheatingReels = true;
                    fCheatLastYPos = mousePos.y;
                    bShouldNextSpinBeCheat = true;
                    for (int cheatReelIndex = 0; cheatReelIndex < m_iNumberOfReels; ++cheatReelIndex)
                    {
                        iCheatSymbols[cheatReelIndex] = slotReels[cheatReelIndex].GetReelPosition() %
                            slotReels[cheatReelIndex].GetNumberOfStops();
                    }
                }

                bHaveHandledInputEvent = true;
            }
        }

        if (bIsCheatingReels && Input.GetMouseButton(0))
        {
            deltaYPos = mousePos.y - fCheatLastYPos;

            if (deltaYPos >= 0.025f || deltaYPos <= -0.025f)
            {
                if (iCheatReel != -1)
                {
                    // Truncates to whole steps and moves against the drag. For example, with 20
                    // stops at position 1, a drag of +0.06 gives 2 steps and −1, which wraps to
                    // 19; a drag of −0.06 moves to 3. Movement left over after the whole steps is
                    // dropped when the last position is reset.
                    int deltaSymbol = (int)(deltaYPos / 0.025f);
                    int tmpSymbol = slotReels[iCheatReel].GetReelPosition() - deltaSymbol;
                    // Subtracts the stop count until the position is below it, and the while loop
                    // adds it back until the position is not negative, leaving a valid stop index.
                    for (; tmpSymbol >= slotReels[iCheatReel].GetNumberOfStops(); tmpSymbol -= slotReels[iCheatReel].GetNumberOfStops())
                    {
                    }
                    while (tmpSymbol < 0)
                    {
                        tmpSymbol += slotReels[iCheatReel].GetNumberOfStops();
                    }
                    slotReels[iCheatReel].SetReelPosition(tmpSymbol);
                    iCheatSymbols[iCheatReel] = tmpSymbol % slotReels[iCheatReel].GetNumberOfStops();
                    fCheatLastYPos = mousePos.y;
                    bHaveHandledInputEvent = true;
                }
            }
        }
    }
}
}
