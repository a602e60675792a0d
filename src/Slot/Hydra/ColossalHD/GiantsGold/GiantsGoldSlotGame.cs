/*
 * Sets up and runs a 100-line slot with five 4-row reels beside five 12-row colossal reels, built
 * as reel sets 0 and 1. The init overrides build the asset map, math model, symbol arrays, reel
 * sets, sprites and infotexts. InitSymbolLists reads mathModel and the asset map, and InitReelSets
 * reads the symbol arrays and the payline configuration, so those must exist first. After each
 * spin, ClearOverlaysAndSetSymbolTypes counts symbols 21 and 55 into iNumberOfBonusSymbolsTotal.
 * That count drives the free-spin awards and the transition screen. Each bonus stage is picked by
 * GetCurrentBonusID: an Init method queues timed sprite actions, and an Update method polls a
 * timer sprite before calling CheckPayoutStatus.
 */
#region

using RENNOTIA.Foundation.Slot.Hydra;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;

public class GiantsGoldSlotGame : HydraColossalSlotGameHD
{
  /// <summary>
  /// Never drawn, only updated each frame; it carries queued sounds and the dummy action that
  /// UpdateTransInBonus polls to know when the transition-in timeline has ended.
  /// </summary>
  protected PhantomSprite pSprite_BonusTimer;
  /// <summary>
  /// Flash overlay built from a white box scaled by 36; it also carries the intro-loop sound, which
  /// UpdateClickToContinueBonus stops through this same sprite.
  /// </summary>
  protected PhantomSprite pSprite_WhiteFlash;
  /// <summary>
  /// Tally box and its money text, hidden until InitTallyBonus fades them in.
  /// </summary>
  protected PhantomSprite pSprite_TallyBox;
  protected PhantomSprite pSprite_TallyText;
  /// <summary>
  /// Dimming overlay; InitTallyBonus fades it to 0.7, never fully opaque.
  /// </summary>
  protected PhantomSprite pSprite_BlackFader;
  /// <summary>
  /// Animated transition-in screen, with two text sprites that show the free spins awarded and the
  /// bonus symbol count on top of it.
  /// </summary>
  protected PhantomSprite pSprite_TransitionIn;
  protected PhantomSprite pSprite_TransitionIn_FSAwarded;
  protected PhantomSprite pSprite_TransitionIn_NumberOfBonusSymbols;
  /// <summary>
  /// Particle burst started by EndHeatMeter for qualifying free-spin lines and killed at the start
  /// of every spin.
  /// </summary>
  protected PhantomSprite pSprite_2xParticle;
  /// <summary>
  /// Animated 2x info, shown during free spins and replayed by ReplayInfotext2X.
  /// </summary>
  protected PhantomSprite pSprite_2xInfoText;

  /// <summary>
  /// One animated sprite per bonus symbol that landed this spin; filled by PlayBonusLanding, drawn
  /// each frame, emptied by ClearOverlaysAndSetSymbolTypes.
  /// </summary>
  protected PhantomArrayList<PhantomSprite> pList_BonusLandings;

  /// <summary>
  /// Base and free-spin infotexts; the code keeps at most one of them enabled, switching on
  /// m_bDoingFreeSpins and in the bonus transitions.
  /// </summary>
  protected HydraInfotext pInfoText_Base;
  protected HydraInfotext pInfoText_Free;

  /// <summary>
  /// Indexed by symbol ID, 0 to 67; main and free arrays hold separate symbol objects built from
  /// different static tile maps.
  /// </summary>
  public HydraSymbol[] pSymbols_Main = new HydraSymbol[68];
  public HydraSymbol[] pSymbols_Free = new HydraSymbol[68];

  protected GiantsGoldAssetMap pAssetMap_GiantsGold;

  /// <summary>
  /// Bonus symbols (IDs 21 and 55) on the active set, as counted in ClearOverlaysAndSetSymbolTypes;
  /// set to 0 when each spin resets, and fed to the math model for spin awards.
  /// </summary>
  private int iNumberOfBonusSymbolsTotal;

  public override string GetSlotName()
  {
    return "Giants Gold";
  }

  /// <summary>
  /// Reads the game's asset map, so it needs InitializeAssetMaps to have run first.
  /// </summary>
  public override PhantomSample GetIntroMusic()
  {
    return pAssetMap_GiantsGold.pSample_Giants_Gold_Base_Intro;
  }

  /// <summary>
  /// The base maps are built first; the game map is then registered with assetMapManager alongside
  /// them.
  /// </summary>
  protected override void InitializeAssetMaps()
  {
    base.InitializeAssetMaps();
    pAssetMap_GiantsGold = new GiantsGoldAssetMap(atlas);
    assetMapManager.Add(pAssetMap_GiantsGold);
  }

  /// <summary>
  /// Ten reels in total: indexes 0–4 are normal 4-row reels and 5–9 are 12-row colossal reels, the
  /// split InitColossalReelSet uses. All 100 lines are bet, and free spins use a multiplier of 2.
  /// </summary>
  public override void InitPreAssetVariables()
  {
    base.InitPreAssetVariables();
    m_iNumberOfPaylines = 100;
    m_iPaylinesBetCount = m_iNumberOfPaylines;
    m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
    iNumberOfBonusSymbolsTotal = 0;
    nNumberOfNormalReels = 5;
    nNumberOfColossalReels = 5;
    nNumberOfNormalRows = 4;
    nNumberOfColossalRows = 12;
    bUseFSMultiplier = true;
    iFSMultiplier = 2;
    nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;
    pList_BonusLandings = new PhantomArrayList<PhantomSprite>();
  }

  /// <summary>
  /// Builds the help screen from six pages that share one background. Elements are placed by
  /// coordinate-loader rect index, and the trailing number picks the page; the first six calls give
  /// none, and their comments mark them page 0. Text[0] and Text[1] reappear on page 1, and
  /// WinLines, Text[14] and Text[15] on page 5, so paired pages share a header.
  /// </summary>
  public override void InitPaycharts()
  {
    CoordLoader pLoader_HelpCoords = pAssetMap_GiantsGold.pCoordLoader_GiantsGold;
    m_pPaychartObject = new HydraPaychart();
    // Rect 5 is the payglass area; element rects use indexes 7 to 53.
    m_pPaychartObject.SetPayglassDrawRect(pLoader_HelpCoords.GetRect(5));
    m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddPaychartPage(pAssetMap_GiantsGold.pTexture_HelpScreenBG);
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_PayTable,
                                        pLoader_HelpCoords.GetRect(7)); //pay table 1 title page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[0],
                                        pLoader_HelpCoords.GetRect(9)); //pay table 1 Symbols page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[1],
                                        pLoader_HelpCoords.GetRect(10)); //pay table 1 Symbols page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[2],
                                        pLoader_HelpCoords.GetRect(11)); //pay table 1 Symbols page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[0],
                                        pLoader_HelpCoords.GetRect(8)); //pay table 1  text page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[1],
                                        pLoader_HelpCoords.GetRect(12)); //pay table 1  text page 0
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_PayTableContinued,
                                        pLoader_HelpCoords.GetRect(13),
                                        1); //pay table 1 title page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[3],
                                        pLoader_HelpCoords.GetRect(14),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[4],
                                        pLoader_HelpCoords.GetRect(15),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[5],
                                        pLoader_HelpCoords.GetRect(16),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[6],
                                        pLoader_HelpCoords.GetRect(17),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[7],
                                        pLoader_HelpCoords.GetRect(18),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[8],
                                        pLoader_HelpCoords.GetRect(19),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[9],
                                        pLoader_HelpCoords.GetRect(20),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Symbols[10],
                                        pLoader_HelpCoords.GetRect(21),
                                        1); //pay table 1 Symbols page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[0],
                                        pLoader_HelpCoords.GetRect(8),
                                        1); //pay table 1 text page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[1],
                                        pLoader_HelpCoords.GetRect(12),
                                        1); //pay table 1 text page 1
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_BaseGamePlay,
                                        pLoader_HelpCoords.GetRect(22),
                                        2); //general game information graphic page 2
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[2],
                                        pLoader_HelpCoords.GetRect(24),
                                        2); //general game information text page 2
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[3],
                                        pLoader_HelpCoords.GetRect(25),
                                        2); // general game information text page 2
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[5],
                                        pLoader_HelpCoords.GetRect(26),
                                        2); // general game information text page 2
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpReelSet,
                                        pLoader_HelpCoords.GetRect(23),
                                        2);
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_FreeSpinsBonus,
                                        pLoader_HelpCoords.GetRect(27),
                                        3); // free games Info graphic page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[6],
                                        pLoader_HelpCoords.GetRect(28),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[7],
                                        pLoader_HelpCoords.GetRect(29),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[8],
                                        pLoader_HelpCoords.GetRect(30),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[9],
                                        pLoader_HelpCoords.GetRect(31),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[10],
                                        pLoader_HelpCoords.GetRect(32),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[11],
                                        pLoader_HelpCoords.GetRect(33),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[12],
                                        pLoader_HelpCoords.GetRect(34),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[13],
                                        pLoader_HelpCoords.GetRect(35),
                                        3); // free games Info text page 3
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_WinLines,
                                        pLoader_HelpCoords.GetRect(36),
                                        4); // winnning lines and symbol Pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[14],
                                        pLoader_HelpCoords.GetRect(37),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[15],
                                        pLoader_HelpCoords.GetRect(46),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[16],
                                        pLoader_HelpCoords.GetRect(47),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[0],
                                        pLoader_HelpCoords.GetRect(38),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[1],
                                        pLoader_HelpCoords.GetRect(39),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[2],
                                        pLoader_HelpCoords.GetRect(40),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[3],
                                        pLoader_HelpCoords.GetRect(41),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[4],
                                        pLoader_HelpCoords.GetRect(43),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[5],
                                        pLoader_HelpCoords.GetRect(42),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[6],
                                        pLoader_HelpCoords.GetRect(44),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[7],
                                        pLoader_HelpCoords.GetRect(45),
                                        4); // winning lines and symbol pays page 4
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_WinLines,
                                        pLoader_HelpCoords.GetRect(36),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[14],
                                        pLoader_HelpCoords.GetRect(37),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Text[15],
                                        pLoader_HelpCoords.GetRect(46),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[8],
                                        pLoader_HelpCoords.GetRect(48),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[9],
                                        pLoader_HelpCoords.GetRect(49),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[10],
                                        pLoader_HelpCoords.GetRect(50),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[11],
                                        pLoader_HelpCoords.GetRect(51),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[12],
                                        pLoader_HelpCoords.GetRect(52),
                                        5); // winning lines and symbol pays page 5
    m_pPaychartObject.AddElementTexture(pAssetMap_GiantsGold.pTexture_HelpPage_Pays[13],
                                        pLoader_HelpCoords.GetRect(53),
                                        5); // winning lines and symbol pays page 5
  }

  public override void InitCelebrations()
  {
    base.InitCelebrations();
    // Gives the celebration manager the game's full track plus its bang-up loop and ending, used
    // for free-spin music and tallies.
    pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_GiantsGold.pSample_Giants_Gold_Full,
                                                pAssetMap_GiantsGold.pSample_Giants_Gold_Bangups_Full,
                                                pAssetMap_GiantsGold.pSample_Giants_Gold_Bangups_End);
  }

  /// <summary>
  /// Creates the game's own math model. InitSymbolLists, InitReelSets and the spin-award methods
  /// cast mathModel to GiantsGoldMathModel with the null-forgiving operator, so another type here
  /// would leave those calls working on null. The loader is attached before the two init calls.
  /// </summary>
  public override void InitMathModel()
  {
    base.InitMathModel();
    mathModel = new GiantsGoldMathModel();
    mathModel.SetMathLoader(pAssetMap_GiantsGold.pMathLoader_GiantsGold);
    mathModel.InitMathVars();
    mathModel.InitWeightTables();
  }

  public override void InitPhantomTextures()
  {
    base.InitPhantomTextures();
    // Separate plates for the base game and free spins.
    reelPlateDrawable = pAssetMap_GiantsGold.pTexture_ReelPlate;
    freeSpinReelPlateDrawable = pAssetMap_GiantsGold.pTexture_FSReelPlate;
  }

  /// <summary>
  /// Every overlay sprite except the particle starts at fade 0 and is shown only by queued fades.
  /// Most are placed at point (0.5, 0.5) or at the centre of a rect from the game's coordinate
  /// loader.
  /// </summary>
  public override void InitPhantomSprites()
  {
    base.InitPhantomSprites();

    // Created with no texture; it is used only as a timer and sound carrier.
    pSprite_BonusTimer = new PhantomSprite();

    pSprite_WhiteFlash = new PhantomSprite();
    pSprite_WhiteFlash.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
    pSprite_WhiteFlash.SetMidPosition(
      new PhantomPoint(0.5f, 0.5f));
    pSprite_WhiteFlash.SetScale(36);
    pSprite_WhiteFlash.SetFadeLevel(0);

    pSprite_TallyBox = new PhantomSprite();
    pSprite_TallyBox.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_TallyScreen);
    pSprite_TallyBox.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
    pSprite_TallyBox.SetFadeLevel(0);

    pSprite_TallyText = new PhantomSprite();
    // Starts with empty text, which InitTallyBonus replaces with the win amount. The text is
    // centred on rect 4 and kept within that rect's width.
    pSprite_TallyText.CreateFromText(string.Empty, pAssetMap_GiantsGold.pFont_TallyFont);
    pSprite_TallyText.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold.GetRect(4)
                          .Center());
    pSprite_TallyText.SetDrawWithinWidth(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(
                            4).w);
    pSprite_TallyText.SetFadeLevel(0);

    pSprite_BlackFader = new PhantomSprite();
    pSprite_BlackFader.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
    pSprite_BlackFader.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
    pSprite_BlackFader.SetScale(36);
    pSprite_BlackFader.SetFadeLevel(0);

    pSprite_TransitionIn = new PhantomSprite();
    // Centred on rect 1; the two text sprites below use rects 2 and 3.
    pSprite_TransitionIn.CreateFromAnimatingTileMap(pAssetMap_GiantsGold.pAEComp_IntroTallyScreenAECompData);
    pSprite_TransitionIn.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(1)
                          .Center());
    pSprite_TransitionIn.SetFadeLevel(0);

    pSprite_TransitionIn_FSAwarded = new PhantomSprite();
    pSprite_TransitionIn_FSAwarded.CreateFromText(string.Empty, pAssetMap_GiantsGold.pFont_IntroTransFont);
    pSprite_TransitionIn_FSAwarded.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(2)
                          .Center());
    pSprite_TransitionIn_FSAwarded.SetFadeLevel(0);

    pSprite_TransitionIn_NumberOfBonusSymbols = new PhantomSprite();
    pSprite_TransitionIn_NumberOfBonusSymbols.CreateFromText(string.Empty, pAssetMap_GiantsGold.pFont_IntroTransFont);
    pSprite_TransitionIn_NumberOfBonusSymbols.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold.GetRect(3).Center());
    pSprite_TransitionIn_NumberOfBonusSymbols.SetFadeLevel(0);

    pSprite_2xParticle = new PhantomSprite();
    // No fade is set here; visibility comes from QueueStartAnimation and QueueKillParticles.
    pSprite_2xParticle.CreateFromParticleSystem(pAssetMap_GiantsGold.pParticleSystem_InfoTwoX);
    pSprite_2xParticle.SetMidPosition(new PhantomPoint(0.5f, 0.5f));

    pSprite_2xInfoText = new PhantomSprite();
    pSprite_2xInfoText.CreateFromAnimatingTileMap(pAssetMap_GiantsGold.pAEComp_FSTwoXAECompData);
    pSprite_2xInfoText.SetMidPosition(new PhantomPoint(0.5f,
                                                       0.5f));
    pSprite_2xInfoText.SetFadeLevel(0);
  }

  /// <summary>
  /// The base infotext cycles six sprites in this order: logo, scatter, logo, wild, logo, awarded.
  /// The free infotext holds one sprite. Both check for updates on SPIN_STARTED and use the same
  /// fade-in and fade-out delegates. All sprites sit at the centre of rect 0.
  /// </summary>
  public override void InitInfotexts()
  {
    base.InitInfotexts();
    pInfoText_Base = new HydraInfotext(1, 3);
    pInfoText_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
    pInfoText_Free = new HydraInfotext(0, 0);
    pInfoText_Free.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);

    // The variable is reassigned before each Add call, so every entry gets its own sprite
    // instance.
    var pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextLogo);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextScatter);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextLogo);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextWild);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextLogo);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InforTextAwarded);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Base.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    pSprite = new PhantomSprite();
    pSprite.CreateFromPhantomTexture(pAssetMap_GiantsGold.pTexture_InfoTextFS);
    pSprite.SetMidPosition(
      pAssetMap_GiantsGold.pCoordLoader_GiantsGold
                          .GetRect(0)
                          .Center());
    pSprite.SetFadeLevel(0);

    pInfoText_Free.AddInfotextSpriteAndTransitionDelegates(pSprite,
                                                           TransInInfotext,
                                                           TransOutInfotext);

    // The game starts in the base game; ResetSpinBasedVariables and the bonus transitions switch
    // this later.
    pInfoText_Free.SetEnabled(false);
  }

  public override void InitPaylineRenderer()
  {
    // InitReelSets reads line shapes and colours from this configuration, so it must be set before
    // the reel sets are built.
    pPaylineConfiguration = new PaylineConfiguration_100_Colossal();
  }

  /// <summary>
  /// Each inner array holds one reel stop for one reel, indexes 0–9 covering all ten reels. Rows 0
  /// and 1 are handed to the free-spin cheat. A custom button is also added that runs
  /// TriggerWildTransfer.
  /// </summary>
  protected override void InitCheatWindow()
  {
    base.InitCheatWindow();

    var cheats = new int[3][][];

    cheats[0] = new int[10][];
    cheats[1] = new int[10][];

    cheats[0][0] = new[] { 93 };
    cheats[0][1] = new[] { 15 };
    cheats[0][2] = new[] { 27 };
    cheats[0][3] = new[] { 17 };
    cheats[0][4] = new[] { 93 };

    cheats[0][5] = new[] { 19 };
    cheats[0][6] = new[] { 15 };
    cheats[0][7] = new[] { 10 };
    cheats[0][8] = new[] { 17 };
    cheats[0][9] = new[] { 34 };

    cheats[1][0] = new[] { 19 };
    cheats[1][1] = new[] { 15 };
    cheats[1][2] = new[] { 10 };
    cheats[1][3] = new[] { 17 };
    cheats[1][4] = new[] { 34 };

    cheats[1][5] = new[] { 19 };
    cheats[1][6] = new[] { 15 };
    cheats[1][7] = new[] { 10 };
    cheats[1][8] = new[] { 17 };
    cheats[1][9] = new[] { 34 };

    pCheatWindow.ActivateFreeSpinCheat(cheats);
    pCheatWindow.AddCustomCheat("Trigger Wild Transfer", TriggerWildTransfer);
  }

  /// <summary>
  /// Builds 68 symbols for each array, sized from the colossal coordinate loader. IDs 0–21 take
  /// rect 156's size. From ID 22 on, rect 157 is used, because symRect is replaced at i == 22 and
  /// kept for the rest of the loop. This matches GetNumberOfNormalSymbols and
  /// GetColossalSymbolHeightIndex, which both return 22. Each symbol's pay comes from the math
  /// model by ID.
  /// </summary>
  protected override void InitSymbolLists()
  {
    HydraSymbol pSymbol;
    int i;
    var symRect = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(156);

    for (i = 0; i < 68; i++)
    {
      if (i is 22)
      {
        symRect = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(157);
      }

      pSymbol = new HydraSymbol(i, pAssetMap_GiantsGold.pAnimTileMap_MainStaticSymbols[i], symRect.w, symRect.h);
      pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
      // Main symbols default to no special render behaviour; only IDs 1, 4, 21, 23, 34 and 55
      // switch it on below.
      pSymbol.SetRenderBehavior(false);
      pSymbols_Main[i] = pSymbol;
    }

    // IDs 0 and 22 are wild, and IDs 21 and 55 are bonus scatters. GetHowManyBonusSymbolsAreOnSet
    // counts that same pair.
    pSymbols_Main[0].SetWildBehavior(true);
    pSymbols_Main[21].SetIsBonusSymbol(true);
    pSymbols_Main[21].SetIsScatterSymbol(true);
    pSymbols_Main[21].SetRenderBehavior(true);

    pSymbols_Main[22].SetWildBehavior(true);
    pSymbols_Main[55].SetIsBonusSymbol(true);
    pSymbols_Main[55].SetIsScatterSymbol(true);
    pSymbols_Main[55].SetRenderBehavior(true);
    pSymbols_Main[1].SetRenderBehavior(true);
    pSymbols_Main[4].SetRenderBehavior(true);
    pSymbols_Main[23].SetRenderBehavior(true);
    pSymbols_Main[34].SetRenderBehavior(true);

    // Arguments are the symbol, its ID, and the first and last IDs of its group. The groups are
    // 1–4 and 5–8 (four IDs, as many as nNumberOfNormalRows), plus 23–34 and 35–46 (twelve IDs, as
    // many as nNumberOfColossalRows).
    SetupTallSymbol(pSymbols_Main[1], 1, 1, 4);
    SetupTallSymbol(pSymbols_Main[2], 2, 1, 4);
    SetupTallSymbol(pSymbols_Main[3], 3, 1, 4);
    SetupTallSymbol(pSymbols_Main[4], 4, 1, 4);

    SetupTallSymbol(pSymbols_Main[5], 5, 5, 8);
    SetupTallSymbol(pSymbols_Main[6], 6, 5, 8);
    SetupTallSymbol(pSymbols_Main[7], 7, 5, 8);
    SetupTallSymbol(pSymbols_Main[8], 8, 5, 8);

    SetupTallSymbol(pSymbols_Main[23], 23, 23, 34);
    SetupTallSymbol(pSymbols_Main[24], 24, 23, 34);
    SetupTallSymbol(pSymbols_Main[25], 25, 23, 34);
    SetupTallSymbol(pSymbols_Main[26], 26, 23, 34);
    SetupTallSymbol(pSymbols_Main[27], 27, 23, 34);
    SetupTallSymbol(pSymbols_Main[28], 28, 23, 34);
    SetupTallSymbol(pSymbols_Main[29], 29, 23, 34);
    SetupTallSymbol(pSymbols_Main[30], 30, 23, 34);
    SetupTallSymbol(pSymbols_Main[31], 31, 23, 34);
    SetupTallSymbol(pSymbols_Main[32], 32, 23, 34);
    SetupTallSymbol(pSymbols_Main[33], 33, 23, 34);
    SetupTallSymbol(pSymbols_Main[34], 34, 23, 34);

    SetupTallSymbol(pSymbols_Main[35], 35, 35, 46);
    SetupTallSymbol(pSymbols_Main[36], 36, 35, 46);
    SetupTallSymbol(pSymbols_Main[37], 37, 35, 46);
    SetupTallSymbol(pSymbols_Main[38], 38, 35, 46);
    SetupTallSymbol(pSymbols_Main[39], 39, 35, 46);
    SetupTallSymbol(pSymbols_Main[40], 40, 35, 46);
    SetupTallSymbol(pSymbols_Main[41], 41, 35, 46);
    SetupTallSymbol(pSymbols_Main[42], 42, 35, 46);
    SetupTallSymbol(pSymbols_Main[43], 43, 35, 46);
    SetupTallSymbol(pSymbols_Main[44], 44, 35, 46);
    SetupTallSymbol(pSymbols_Main[45], 45, 35, 46);
    SetupTallSymbol(pSymbols_Main[46], 46, 35, 46);

    // Resets the size to rect 156. Without this, the second loop would start with rect 157 left
    // over from the first, and free IDs 0–21 would get the colossal size.
    symRect = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(156);

    for (i = 0; i < 68; i++)
    {
      if (i is 22)
      {
        symRect = assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetRect(157);
      }

      // Free symbols take their images from the free-spin tile map but the same pays by ID.
      pSymbol = new HydraSymbol(i, pAssetMap_GiantsGold.pAnimTileMap_FreeStaticSymbols[i], symRect.w, symRect.h);
      pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
      pSymbols_Free[i] = pSymbol;
    }

    pSymbols_Free[0].SetWildBehavior(true);
    pSymbols_Free[21].SetIsBonusSymbol(true);
    pSymbols_Free[21].SetIsScatterSymbol(true);
    pSymbols_Free[21].SetRenderBehavior(true);

    pSymbols_Free[22].SetWildBehavior(true);
    pSymbols_Free[55].SetIsBonusSymbol(true);
    pSymbols_Free[55].SetIsScatterSymbol(true);
    pSymbols_Free[55].SetRenderBehavior(true);
    pSymbols_Free[1].SetRenderBehavior(true);
    pSymbols_Free[4].SetRenderBehavior(true);
    pSymbols_Free[23].SetRenderBehavior(true);
    pSymbols_Free[34].SetRenderBehavior(true);

    SetupTallSymbol(pSymbols_Free[1], 1, 1, 4);
    SetupTallSymbol(pSymbols_Free[2], 2, 1, 4);
    SetupTallSymbol(pSymbols_Free[3], 3, 1, 4);
    SetupTallSymbol(pSymbols_Free[4], 4, 1, 4);

    SetupTallSymbol(pSymbols_Free[5], 5, 5, 8);
    SetupTallSymbol(pSymbols_Free[6], 6, 5, 8);
    SetupTallSymbol(pSymbols_Free[7], 7, 5, 8);
    SetupTallSymbol(pSymbols_Free[8], 8, 5, 8);

    SetupTallSymbol(pSymbols_Free[23], 23, 23, 34);
    SetupTallSymbol(pSymbols_Free[24], 24, 23, 34);
    SetupTallSymbol(pSymbols_Free[25], 25, 23, 34);
    SetupTallSymbol(pSymbols_Free[26], 26, 23, 34);
    SetupTallSymbol(pSymbols_Free[27], 27, 23, 34);
    SetupTallSymbol(pSymbols_Free[28], 28, 23, 34);
    SetupTallSymbol(pSymbols_Free[29], 29, 23, 34);
    SetupTallSymbol(pSymbols_Free[30], 30, 23, 34);
    SetupTallSymbol(pSymbols_Free[31], 31, 23, 34);
    SetupTallSymbol(pSymbols_Free[32], 32, 23, 34);
    SetupTallSymbol(pSymbols_Free[33], 33, 23, 34);
    SetupTallSymbol(pSymbols_Free[34], 34, 23, 34);

    SetupTallSymbol(pSymbols_Free[35], 35, 35, 46);
    SetupTallSymbol(pSymbols_Free[36], 36, 35, 46);
    SetupTallSymbol(pSymbols_Free[37], 37, 35, 46);
    SetupTallSymbol(pSymbols_Free[38], 38, 35, 46);
    SetupTallSymbol(pSymbols_Free[39], 39, 35, 46);
    SetupTallSymbol(pSymbols_Free[40], 40, 35, 46);
    SetupTallSymbol(pSymbols_Free[41], 41, 35, 46);
    SetupTallSymbol(pSymbols_Free[42], 42, 35, 46);
    SetupTallSymbol(pSymbols_Free[43], 43, 35, 46);
    SetupTallSymbol(pSymbols_Free[44], 44, 35, 46);
    SetupTallSymbol(pSymbols_Free[45], 45, 35, 46);
    SetupTallSymbol(pSymbols_Free[46], 46, 35, 46);
  }

  /// <summary>
  /// Set 0 and set 1 are built in that order and are appended to pListReelSets in that order. Each
  /// takes its reel strips from the math model's table for its own ID.
  /// </summary>
  protected override void InitReelSets()
  {
    base.InitReelSets();

    InitColossalReelSet(0,
                        m_iBetPerLine,
                        pSymbols_Main,
                        pSymbols_Main,
                        pPaylineConfiguration.GetPaylineShapes(),
                        pPaylineConfiguration.GetPaylineColors(),
                        (mathModel as GiantsGoldMathModel)!.GetReelProbsForSet(0));

    InitColossalReelSet(1,
                        m_iBetPerLine,
                        pSymbols_Main,
                        pSymbols_Main,
                        pPaylineConfiguration.GetPaylineShapes(),
                        pPaylineConfiguration.GetPaylineColors(),
                        (mathModel as GiantsGoldMathModel)!.GetReelProbsForSet(1));
  }

  /// <summary>
  /// Builds one reel set with colossal payout delegates. Reels below nNumberOfNormalReels get 4
  /// rows; the rest get 12 rows, and their symbol height and bounce come from symbol 22. For
  /// example, a height of 0.1 gives bounce values 0.092, 0.038 and 0.015. Set 1 starts inactive,
  /// hidden and silent about lines; any other ID starts active. Init runs before the set is added
  /// to pListReelSets.
  /// </summary>
  protected override void InitColossalReelSet(int iSetID,
                                              long betPerLine,
                                              HydraSymbol[] symbols,
                                              HydraSymbol[] colossalSymbols,
                                              int[][] paylines,
                                              PhantomColor[] paylineColors,
                                              int[][] reelProbs)
  {
    HydraColossalReelSet set;

    var paylineThickness = 9.0f;

    set = new HydraColossalReelSet();
    // Landed events for this set go to the handler chosen for its ID.
    set.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));

    // colossal style
    set.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
    set.AttachGetColossalReelMultiplierForPayoutDelegate(GetColossalReelMultiplier);

    set.SetReelSetID(iSetID);
    set.AttachPaylineShapes(paylines);
    set.AttachPaylineColors(paylineColors);
    set.SetBetPerLine(betPerLine);
    set.SetPaylinesBetCount(m_iPaylinesBetCount);

    // r runs 0 to 9. reelProbs must therefore have at least nNumberOfTotalReels entries, or
    // reelProbs[r] throws.
    for (var r = 0; r < nNumberOfTotalReels; r++)
    {
      HydraSlotReel reel;
      if (r < nNumberOfNormalReels)
      {
        reel = new HydraSlotReel(r,
                                 symbols,
                                 reelProbs[r],
                                 nNumberOfNormalRows,
                                 GetRectForReel(iSetID, r),
                                 true);
        reel.SetMinimumScalePosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint(171));
      }
      else
      {
        reel = new HydraSlotReel(r,
                                 symbols,
                                 reelProbs[r],
                                 nNumberOfColossalRows,
                                 GetRectForReel(iSetID, r),
                                 true);
        reel.SetMinimumScalePosition(assetMap_Colossal_Graphics.coordLoader_HydraColossal.GetMidPoint(171));
        //colossail reels decide how long they stay spinning base on first symbol
        var symbolHeight = colossalSymbols[GetColossalSymbolHeightIndex()].GetSymbolHeight();
        reel.fSlotSymbolHeight = symbolHeight;
        reel.SetBounceHeight(0.92f * symbolHeight, 0.38f * symbolHeight, 0.15f * symbolHeight);
      }

      set.Add(reel);
    }

    set.SetRenderTransformForSymbols(rt_ControlSprite);

    var pPaylineRenderer = GetPaylineRenderer();
    // The same 9.0 thickness is used for lines and highlights, and pay boxes are turned off.
    pPaylineRenderer.SetPaylineThickness(paylineThickness);
    pPaylineRenderer.SetDisplayPayboxes(false);
    pPaylineRenderer.SetHighlighterThickness(paylineThickness);
    //use the payline thickness for this if we want it non-zero
    set.AttachPaylineRenderer(pPaylineRenderer);

    if (iSetID is 1) //if this is our freeSpin Set, init it to be inactive and invisible. will be changed to true later
    {
      set.SetIsActive(false);
      set.SetIsVisible(false);
      set.SetDoBroadcastLineInfo(false);
    }
    else
    {
      set.SetIsActive(true);
      set.SetIsVisible(true);
      set.SetDoBroadcastLineInfo(true);
    }

    // Init runs after all reels, the renderer and the activity flags are attached.
    set.Init();
    pListReelSets.Add(set);
  }

  /// <summary>
  /// Trims the base reel rect: width by about 0.00097 and height by about 0.00694, with y raised by
  /// about 0.00434. The y + h edge therefore moves by about −0.0026, while y itself moves by
  /// +0.0043.
  /// </summary>
  protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
  {
    var resultRect = base.GetRectForReel(iSetID, iReelID);
    resultRect.w -= 0.0009718173f;
    resultRect.h -= 0.0069444445f;
    resultRect.y += 0.0043402777777777777777777777777778f;
    return resultRect;
  }

  protected override NewPhantomParticleSystem GetTransferBorderParticles(int row, int reel)
  {
    // The particle table is indexed by reel first, then row.
    return pAssetMap_GiantsGold.pParticleSystem_Transfers[reel][row];
  }

  protected override int GetColossalSymbolHeightIndex() //this is the base symbol for the colossal
  {
    return 22;
  }

  protected override int GetNumberOfNormalSymbols()
  {
    return 22;
  }

  protected override void ResetSpinBasedVariables()
  {
    base.ResetSpinBasedVariables();

    var fTime = PhantomUtil.PhantomGetTimeMS();

    pInfoText_Free.SetEnabled(m_bDoingFreeSpins);
    pInfoText_Base.SetEnabled(!m_bDoingFreeSpins);

    iNumberOfBonusSymbolsTotal = 0;
    // Particles from the previous spin's 2x burst are removed at the time of the reset.
    pSprite_2xParticle.QueueKillParticles(fTime);
  }

  /// <summary>
  /// Called every frame from RenderGameOverlay. It restarts the 2x animation only when the sprite's
  /// queue is empty, during free spins, with insta-spins off. The 10 ms dummy action queued 2000 ms
  /// after the start keeps the queue busy. Restarts therefore happen about every 2010 ms, not every
  /// frame.
  /// </summary>
  private void ReplayInfotext2X(float fTime)
  {
    if (pSprite_2xInfoText.ActionsComplete() && m_bDoingFreeSpins && !bInstaSpinsEnabled)
    {
      pSprite_2xInfoText.QueueStartAnimation(fTime);
      fTime += 2000.0f;
      pSprite_2xInfoText.QueueDummyAction(fTime, 10.0f);
    }
  }

  public override void RenderReelPlateLayer()
  {
    // Infotexts are updated and drawn after the base plate, so they appear over it.
    base.RenderReelPlateLayer();

    pInfoText_Base.Update();
    pInfoText_Base.Draw();

    pInfoText_Free.Update();
    pInfoText_Free.Draw();
  }

  /// <summary>
  /// Draws back to front, each sprite updated just before it is drawn. Bonus landings come first,
  /// then the transition screen and its texts, the 2x effects, the black fader, the tally box and
  /// text, and the white flash last. The flash therefore covers everything when it fades in.
  /// </summary>
  public override void RenderGameOverlay()
  {
    var currentTime = PhantomUtil.PhantomGetTimeMS();
    pSprite_BonusTimer.Update();
    // Runs before the base overlay so a replay queued this frame is in place when the 2x sprite is
    // drawn below.
    ReplayInfotext2X(currentTime);

    base.RenderGameOverlay();

    for (var i = 0; i < pList_BonusLandings.Size(); i++)
    {
      pList_BonusLandings.At(i).Update();
      pList_BonusLandings.At(i).Draw();
    }

    pSprite_TransitionIn.Update();
    pSprite_TransitionIn.Draw();
    pSprite_TransitionIn_FSAwarded.Update();
    pSprite_TransitionIn_FSAwarded.Draw();
    pSprite_TransitionIn_NumberOfBonusSymbols.Update();
    pSprite_TransitionIn_NumberOfBonusSymbols.Draw();

    pSprite_2xParticle.Update();
    pSprite_2xParticle.Draw();
    pSprite_2xInfoText.Update();
    pSprite_2xInfoText.Draw();

    pSprite_BlackFader.Update();
    pSprite_BlackFader.Draw();
    pSprite_TallyBox.Update();
    pSprite_TallyBox.Draw();
    pSprite_TallyText.Update();
    pSprite_TallyText.Draw();

    pSprite_WhiteFlash.Update();
    pSprite_WhiteFlash.Draw();
  }

  /// <summary>
  /// Cheat for the base game only; it does nothing during free spins or test free spins. It fixes
  /// one stop position per reel on the active set. The array has ten entries, one for each of
  /// nNumberOfTotalReels, so a set with more reels would index past it.
  /// </summary>
  private void TriggerWildTransfer(ButtonEvent e)
  {
    if (m_bDoingFreeSpins || bTestFreeSpins)
    {
      return;
    }

    int wReel;

    var cheats = new int[10][];

    var pSet = pListReelSets.At(GetAppropriateReelSet());

    cheats[0] = new[] { 26 };
    cheats[1] = new[] { 87 };
    cheats[2] = new[] { 27 };
    cheats[3] = new[] { 17 };
    cheats[4] = new[] { 157 };
    cheats[5] = new[] { 50 };

    cheats[6] = new[] { 1 };
    cheats[7] = new[] { 23 };
    cheats[8] = new[] { 45 };
    cheats[9] = new[] { 50 };

    for (wReel = 0; wReel < pSet.GetNumberOfReels(); wReel++)
    {
      // set the stopping reel
      pSet.GetReel(wReel).SetReelPosition(cheats[wReel][0]);
    }

    // Positions are set on each reel first; the whole set is then put into cheat mode with the
    // same stops.
    pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(cheats);
    pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
  }

  /// <summary>
  /// Sends the transfer sprites of colossal reel iReelID to their places on that colossal reel,
  /// whose set-wide index is iReelID + nNumberOfNormalReels. Sprite i goes to row i + 1, since rows
  /// are 1-based; for example, iReelID 2 and i 0 go to reel 7, row 1. Nothing is queued under
  /// insta-spins. The time is returned unchanged, so the caller's timeline gains no delay from this
  /// step.
  /// </summary>
  protected override float PerformTransferOnSprites(float fTime, int iReelID)
  {
    if (!bInstaSpinsEnabled)
    {
      pSprite_DummyTimer.QueuePlaySound(fTime, assetMap_Colossal_Sounds.pSample_BonusTransfer);
    }

    for (var i = 0; i < pList_TransferSprites[iReelID].Size(); i++)
    {
      var destination =
        GetSymbolMidPosition(GetAppropriateReelSet(),
                             iReelID + nNumberOfNormalReels,
                             i
                             + 1);
      if (!bInstaSpinsEnabled)
      {
        // Each sprite appears at once, then moves and shrinks to scale 0.68 over 375 ms.
        pList_TransferSprites[iReelID]!.At(i).QueueFade(fTime, 0.0f, 1.0f, 0);
        pList_TransferSprites[iReelID]!.At(i).QueueMove(fTime,
                                                        pList_TransferSprites[iReelID]!.At(i).GetMidPosition(),
                                                        destination,
                                                        375);
        pList_TransferSprites[iReelID]!.At(i).QueueScale(fTime,
                                                         pList_TransferSprites[iReelID]!.At(i).GetScale(),
                                                         0.68f,
                                                         375);
      }
    }

    // Borders follow the same paths as their sprites but keep their scale and start their own
    // animation.
    if (pList_TransferSpritesBorders[iReelID].Size() > 0)
    {
      for (var i = 0; i < pList_TransferSpritesBorders[iReelID].Size(); i++)
      {
        var destination =
          GetSymbolMidPosition(GetAppropriateReelSet(),
                               iReelID + nNumberOfNormalReels,
                               i
                               + 1);
        if (!bInstaSpinsEnabled)
        {
          pList_TransferSpritesBorders[iReelID].At(i).QueueFade(fTime, 0.0f, 1.0f, 0);
          pList_TransferSpritesBorders[iReelID].At(i).QueueMove(fTime,
                                                                pList_TransferSpritesBorders[iReelID].At(i)
                                                                  .GetMidPosition(),
                                                                destination,
                                                                375);
          pList_TransferSpritesBorders[iReelID].At(i).QueueStartAnimation(fTime);
        }
      }
    }

    return fTime;
  }

  protected override bool ShouldGameAnticipateFullReelWilds()
  {
    return true;
  }

  public override void HandleReelLandedEvent(int iSetID, int iReelID)
  {
    base.HandleReelLandedEvent(iSetID, iReelID);
  }

  protected override void EndHeatMeter()
  {
    var fTime = PhantomUtil.PhantomGetTimeMS();
    if (m_bDoingFreeSpins)
    {
      for (var i = 0; i < pList_CurrentWinningLines.Size(); i++)
      {
        if (pList_CurrentWinningLines.At(i).paylineIndex % 4 is not 0 && !bInstaSpinsEnabled)
        {
          pSprite_2xParticle.QueueStartAnimation(fTime);
        }
      }
    }

    base.EndHeatMeter();
  }

  /// <summary>
  /// After the base landing work, and unless a skill stop is in progress, this adds one landing
  /// sprite per bonus symbol on the landed reel. It scans visible rows 1 to N, which are 1-based.
  /// </summary>
  protected override void PlayBonusLanding(int iReelID, float fTime)
  {
    base.PlayBonusLanding(iReelID, fTime);

    if (m_bDoingSkillStop)
    {
      return;
    }

    var originalTime = fTime;

    if (!bInstaSpinsEnabled)
    {
      pSprite_BonusTimer.QueuePlaySound(fTime, pAssetMap_GiantsGold.pSample_BONUS_TRIG1);
    }

    //find the sybol under the reel
    var reelSet = pListReelSets.At(GetAppropriateReelSet());

    for (var row = 1; row < reelSet.GetReel(iReelID).GetNumberOfVisibleRows() + 1; row++)
    {
      var hsSym = reelSet.GetHydraSymbolImage(iReelID, row);

      if (hsSym.IsBonusSymbol())
      {
        // fTime is reset for each match, so every landing starts 375 ms after the reel lands
        // instead of stacking 375 ms per symbol.
        fTime = originalTime;
        fTime += 375.0f;

        var pSprite = new PhantomSprite();
        var loc = reelSet.GetSymbolMidPosition(iReelID, row);
        // Normal reels and colossal reels use different landing animations. Each is cloned so
        // every sprite has its own animation state.
        if (iReelID < nNumberOfNormalReels)
        {
          pSprite.CreateFromAnimatingTileMap(pAssetMap_GiantsGold.pAEComp_SymbolBonusAECompData.Clone());
        }
        else
        {
          pSprite.CreateFromAnimatingTileMap(pAssetMap_GiantsGold.pAEComp_SymbolColBonusAECompData.Clone());
        }

        pSprite.SetMidPosition(loc.Clone());
        pSprite.SetFadeLevel(0);

        if (!bInstaSpinsEnabled)
        {
          pSprite.QueueFade(fTime, 0.0f, 1.0f, 0);
          pSprite.QueueStartAnimation(fTime);
        }

        // Under insta-spins the sprite is still added but stays at fade 0.
        pList_BonusLandings.Add(pSprite);
      }
    }
  }

  public override void ClearOverlaysAndSetSymbolTypes()
  {
    // The count is taken before the base call, from the active set, and kept for the spin-award
    // methods and the transition screen.
    pList_BonusLandings.Clear();
    iNumberOfBonusSymbolsTotal = GetHowManyBonusSymbolsAreOnSet();
    base.ClearOverlaysAndSetSymbolTypes();
  }

  /// <summary>
  /// Adds up both bonus IDs on the active set. For example, three of symbol 21 and one of symbol 55
  /// give 4.
  /// </summary>
  private int GetHowManyBonusSymbolsAreOnSet()
  {
    var pSet = pListReelSets.At(GetAppropriateReelSet());
    var retVal = 0;

    foreach (var bonusID in new[] { 21, 55 })
    {
      retVal += pSet.GetTotalNumberOfSymbolsOnReels(bonusID);
    }

    return retVal;
  }

  /// <summary>
  /// Both award counts are looked up in the math model from the bonus symbol total of the last
  /// landed spin.
  /// </summary>
  protected override int GetNumberOfRetriggerSpinsAwarded()
  {
    return (mathModel as GiantsGoldMathModel)
       !.GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbolsTotal);
  }

  protected override int GetNumberOfFreeSpinsAwarded()
  {
    return (mathModel as GiantsGoldMathModel)!.GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsTotal);
  }

  /// <summary>
  /// 95 starts the transition in, 96 the transition out, and 98 the tally. Other IDs get only the
  /// base setup.
  /// </summary>
  public override void InitBonus()
  {
    base.InitBonus();

    var bonusID = GetCurrentBonusID();
    var fTime = PhantomUtil.PhantomGetTimeMS();

    switch (bonusID)
    {
      case 95:
        InitTransInBonus(fTime);
        break;

      case 96:
        InitTransOutBonus(fTime);
        break;

      case 98:
        InitTallyBonus(fTime);
        break;

      default:
        break;
    }
  }

  /// <summary>
  /// Polls each frame: 95 waits for the transition timer, 99 waits for a click, and 98 waits for
  /// the tally timer. Each calls CheckPayoutStatus once its condition holds.
  /// </summary>
  public override void UpdateBonus()
  {
    base.UpdateBonus();

    var bonusID = GetCurrentBonusID();
    var fTime = PhantomUtil.PhantomGetTimeMS();

    switch (bonusID)
    {
      case 95:
        UpdateTransInBonus(fTime);
        break;

      case 99:
        UpdateClickToContinueBonus(fTime);
        break;

      case 98:
        UpdateTallyBonus(fTime);
        break;

      default:
        break;
    }
  }

  /// <summary>
  /// Queues the intro timeline relative to fTime. At +0 the animation shows and the intro sound
  /// starts. At +250 the two numbers fade in. At +3200 they fade out. At +3400 the screen fades,
  /// the white flash rises, and the intro sound gives way to a loop. At +3600 the open sound plays.
  /// At +3850 the flash fades and a 10 ms dummy ends the timer. Under insta-spins nothing is
  /// queued.
  /// </summary>
  private void InitTransInBonus(float fTime)
  {
    if (!bInstaSpinsEnabled)
    {
      // pSprite_TransitionIn rects: 0 - mountaindances, 1 - transclip_info, 2 - free spins value, 3 - bonus symbol value
      pSprite_TransitionIn.QueueFade(fTime, 0.0f, 1.0f, 0);
      pSprite_TransitionIn.QueuePlaySound(fTime, pAssetMap_GiantsGold.pSample_Giants_Gold_Intro_3428ms);
      pSprite_TransitionIn.QueueStartAnimation(fTime);

      fTime += 250;

      // The number of spins shown is computed from the same count GetNumberOfFreeSpinsAwarded
      // uses.
      pSprite_TransitionIn_FSAwarded.QueueChangeText(fTime,
                                                     (mathModel as GiantsGoldMathModel)!
                                                    .GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsTotal)
                                                    .ToString());
      pSprite_TransitionIn_NumberOfBonusSymbols.QueueChangeText(fTime, iNumberOfBonusSymbolsTotal.ToString());
      pSprite_TransitionIn_FSAwarded.QueueFade(fTime, 0.0f, 1.0f, 250);
      pSprite_TransitionIn_NumberOfBonusSymbols.QueueFade(fTime, 0.0f, 1.0f, 250);

      fTime += 2950;

      pSprite_TransitionIn_FSAwarded.QueueFade(fTime, 1.0f, 0.0f, 250);
      pSprite_TransitionIn_NumberOfBonusSymbols.QueueFade(fTime, 1.0f, 0.0f, 250);

      fTime += 200;

      pSprite_TransitionIn.QueueFade(fTime, 1.0f, 0.0f, 250);
      pSprite_WhiteFlash.QueueFade(fTime, 0.0f, 1.0f, 500);

      pSprite_WhiteFlash.QueueStopSound(fTime, pAssetMap_GiantsGold.pSample_Giants_Gold_Intro_3428ms);
      pSprite_WhiteFlash.QueuePlaySound(fTime, pAssetMap_GiantsGold.pSample_Giants_Gold_Intro_Loop, true);

      fTime += 200;

      pSprite_WhiteFlash.QueuePlaySound(fTime, pAssetMap_GiantsGold.pSample_VanHelsing_BonusOpen);

      fTime += 250;

      pSprite_BonusTimer.QueueDummyAction(fTime, 10);
      pSprite_WhiteFlash.QueueFade(fTime, 1.0f, 0.0f, 500);
    }
  }

  /// <summary>
  /// Waits until the intro timeline on pSprite_BonusTimer has run out. It then shows the 2x info,
  /// hands the infotext over to free spins, and advances.
  /// </summary>
  private void UpdateTransInBonus(float fTime)
  {
    if (pSprite_BonusTimer.ActionsComplete())
    {
      //put up the 2xInfo
      if (!bInstaSpinsEnabled)
      {
        pSprite_2xInfoText.QueueFade(fTime, 0, 1, 0);
      }

      pInfoText_Base.SetEnabled(false);
      pInfoText_Free.SetEnabled(true);
      CheckPayoutStatus();
    }
  }

  /// <summary>
  /// Advances on mouse button release, or at once under insta-spins. It starts the 2x animation and
  /// stops the intro loop that InitTransInBonus started on the flash sprite. Free-spin music starts
  /// in both cases.
  /// </summary>
  private void UpdateClickToContinueBonus(float fTime)
  {
    if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
    {
      if (!bInstaSpinsEnabled)
      {
        pSprite_2xInfoText.QueueStartAnimation(fTime);

        pSprite_WhiteFlash.QueueStopSound(fTime, pAssetMap_GiantsGold.pSample_Giants_Gold_Intro_Loop);
      }

      pSlotCelebrationManager.StartFreeSpinMusic();
      CheckPayoutStatus();
    }
  }

  /// <summary>
  /// Queues a 10 ms dummy action 1000 ms ahead, so UpdateBonusTransOut waits about a second before
  /// leaving free spins.
  /// </summary>
  private void InitTransOutBonus(float fTime)
  {
    fTime += 1000; //pause

    if (!bInstaSpinsEnabled)
    {
      pSprite_DummyTimer.QueueDummyAction(fTime, 10);
    }
  }

  /// <summary>
  /// When the pause ends, this hides the 2x info, returns the infotexts to the base game, and fades
  /// out the free-spin music over 250 ms. The base transition-out update runs every frame either
  /// way.
  /// </summary>
  protected override void UpdateBonusTransOut()
  {
    var fTime = PhantomUtil.PhantomGetTimeMS();

    if (pSprite_DummyTimer.ActionsComplete())
    {
      if (!bInstaSpinsEnabled)
      {
        pSprite_2xInfoText.QueueFade(fTime, 1, 0, 0);
      }

      pInfoText_Base.SetEnabled(true);
      pInfoText_Free.SetEnabled(false);
      pSlotCelebrationManager.StopFreeSpinMusic(250f);
    }

    base.UpdateBonusTransOut();
  }

  /// <summary>
  /// Free-spin music stops at once and the outro sound plays. At +1500 the black fader rises to 0.7
  /// over 500 ms. At +2000 the tally box and win text appear. At +8000 they fade out and a 10 ms
  /// dummy is queued. At +8250 the fader drops. The dummy timer therefore completes about 8010 ms
  /// after the start, before the fader finishes.
  /// </summary>
  private void InitTallyBonus(float fTime)
  {
    if (!bInstaSpinsEnabled)
    {
      pSprite_BonusTimer.QueuePlaySound(fTime, pAssetMap_GiantsGold.pSample_Giants_Gold_Outro);
    }

    pSlotCelebrationManager.StopFreeSpinMusic(0f);

    fTime += 1500; //pause before dark overlay is brought up
    if (!bInstaSpinsEnabled)
    {
      pSprite_BlackFader.QueueFade(fTime, 0.0f, 0.7f, 500);

      fTime += 500;

      pSprite_TallyBox.QueueFade(fTime, 0.0f, 1.0f, 250);
      pSprite_TallyText.QueueFade(fTime, 0.0f, 1.0f, 250);
      // The total in pennies is the free-spin win plus iFreeSpinWinOffset. The third flag is set
      // when m_iBetPerLine is 100 or more.
      pSprite_TallyText.QueueChangeText(fTime,
                                        HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset,
                                                                            true,
                                                                            m_iBetPerLine >= 100,
                                                                            true));

      fTime += 6000;

      pSprite_TallyBox.QueueFade(fTime, 1.0f, 0.0f, 250);
      pSprite_TallyText.QueueFade(fTime, 1.0f, 0.0f, 250);
      pSprite_DummyTimer.QueueDummyAction(fTime, 10);
      fTime += 250;

      pSprite_BlackFader.QueueFade(fTime, 0.7f, 0.0f, 500);
    }
  }

  private void UpdateTallyBonus(float fTime)
  {
    // Only the dummy timer is polled; under insta-spins nothing is queued on it here.
    if (pSprite_DummyTimer.ActionsComplete())
    {
      CheckPayoutStatus();
    }
  }

  protected override void HandleWinningSpin(long lWinAmount)
  {
    base.HandleWinningSpin(lWinAmount);

    // Any celebration level above 0 hides the base infotext for the rest of that spin, until
    // ResetSpinBasedVariables enables it again.
    if (pSlotCelebrationManager.GetCurrentCelebrationLevel() > 0)
    {
      pInfoText_Base.SetEnabled(false);
    }
  }

  /// <summary>
  /// Returns the time this step takes: 200 ms when animating (a 150 ms fade plus a 50 ms gap) and 0
  /// under insta-spins.
  /// </summary>
  protected float TransInInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
  {
    var fTime = fStartTime;
    if (!bInstaSpinsEnabled)
    {
      pSprite.QueueFade(fTime, 0.0f, 1.0f, 150);
      fTime += 200;
    }

    return fTime - fStartTime;
  }

  /// <summary>
  /// Returns 400 ms, the length of the fade-out, or 0 under insta-spins.
  /// </summary>
  protected float TransOutInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
  {
    var fTime = fStartTime;
    if (!bInstaSpinsEnabled)
    {
      pSprite.QueueFade(fTime, 1.0f, 0.0f, 400);
      fTime += 400;
    }

    return fTime - fStartTime;
  }
}
