/*
 * Runs a five-reel, 40-line slot game with two features on top of the shared Hydra reel game. A
 * present pick starts when three or more of symbol 1 show in rows 1 to 3, and a Block Party bonus
 * starts when exactly three of symbols 9, 10 and 11 show there. The Init overrides pull textures,
 * coordinates and math from JackpotBlockPartyAssetMap and the math class, build twelve symbols and
 * one reel set, and give BlockParty its celebrations manager. After a spin,
 * AddPrePayBonusRoundsToQueue queues the features, InitBonus starts the current one by unique ID,
 * and UpdateBonus advances it each frame until CheckPayoutStatus. The present pick is a state
 * machine on iSubGameState that reveals a shuffled prize per present. A positive prize pays that
 * multiple of total bet, while zero or a negative prize pushes Block Party to the front and adds
 * the negative's magnitude, times total bet, to the Block Party win.
 */
using System;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
  public class JackpotBlockPartySlotGame : HydraReelSlotGame
  {
    /// <summary>
    /// When false, InitDashboard skips the base-game dash element, the menu button and the base
    /// credit and bet meters. The bonus meters and the bonus dash element are set up either way.
    /// </summary>
    public static bool CONFIG_UseInGameDashboard = false;

    // Reel Stuff

    public HydraSymbol[] pSymbols_Main = new HydraSymbol[12];

    protected PhantomSprite pSprite_ReelFrame;
    protected PhantomSprite pSprite_Transition;
    protected PhantomSprite pSprite_BigWinMeterFrame;
    protected PhantomSprite pSprite_AnticipationFrame;
    protected PhantomSprite pSprite_AnticipationFlash;
    protected PhantomSprite pSprite_BonusR1;
    protected PhantomSprite pSprite_BonusR3;
    protected PhantomSprite pSprite_BonusR5;
    protected PhantomSprite pSprite_BlackBox4Reels;
    protected PhantomSprite pSprite_ShadowDash;
    protected PhantomSprite pSprite_Logo;
    protected PhantomSprite pSprite_InstaSpin_Timer;
    // On Reel Pickem Stuff:
    protected PhantomSprite pSprite_Dummy_PrezPick = new PhantomSprite();
    protected PhantomSprite pSprite_DummyNudgingTimer = new PhantomSprite();
    /// <summary>
    /// One flag per reel. SetupPickemValues sets a flag when that reel holds symbol 1 in a row
    /// above 0. The ENDED state of the pick and ResetSpinBasedVariables clear all five.
    /// </summary>
    protected bool[] bReelHasSymbolPresent4OnReelPickem = new bool[5];
    /// <summary>
    /// Per-present sprite lists, built when a pick starts and emptied in the ENDED state.
    /// RenderGameOverlay updates and draws every list each frame, so an empty list draws nothing.
    /// </summary>
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_Appear = new PhantomArrayList<PhantomSprite>();
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_Text = new PhantomArrayList<PhantomSprite>();
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_Reveal = new PhantomArrayList<PhantomSprite>();
    /// <summary>
    /// Value sprites in colour are faded in for the chosen present; the grey ones are faded in for
    /// the presents that were not chosen.
    /// </summary>
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_Prize_ColoredNums = new PhantomArrayList<PhantomSprite>();
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_Prize_GreysNums = new PhantomArrayList<PhantomSprite>();
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_PrizeWords = new PhantomArrayList<PhantomSprite>();
    protected PhantomArrayList<PhantomSprite> pList_PickAPrez_PrizeGreyWords = new PhantomArrayList<PhantomSprite>();

    /// <summary>
    /// Midpoints of the presents in reel order. Index j in this list, in pRects_PickAPrezButtons,
    /// in pList_OnReelFeature_Prizes and in the button event IDs all refer to the same present.
    /// </summary>
    protected PhantomArrayList<PhantomPoint> pPoints_PickAPrezPositions = new PhantomArrayList<PhantomPoint>();
    protected PhantomArrayList<PhantomRect> pRects_PickAPrezButtons = new PhantomArrayList<PhantomRect>();
    public HydraPhantomButton[] pButton_PickemButtons;
    public HydraPhantomButtonPalette pPallete_PickemButtons;
    /// <summary>
    /// Stays -1 while no present has been picked. Handle_OnReelPickem stores the button's event ID
    /// here, and later states use it as an index into the prize and sprite lists.
    /// </summary>
    protected int iButtonClicked_4_OnReelFeature = -1;
    /// <summary>
    /// Number of presents offered, at most five because each reel adds at most one.
    /// SetupPickemValues adds to this count rather than setting it, so it must be 0 beforehand.
    /// ResetSpinBasedVariables and the ENDED state set it back to 0.
    /// </summary>
    protected int iPickAPrezSymbolCount = 0;
    /// <summary>
    /// Set in CLEANUP2 when the chosen prize is 0 or negative. UpdateBonus reads it when Block
    /// Party ends to add the offset to the win, then clears it.
    /// </summary>
    protected bool bWonBlockPartyOnReelPickem = false;
    /// <summary>
    /// One multiplier per present, from GetTriggerPays. A positive value pays that many times total
    /// bet. Zero leads to Block Party with no extra amount. A negative value leads to Block Party
    /// with its magnitude times total bet added to the Block Party win.
    /// </summary>
    protected PhantomArrayList<int> pList_OnReelFeature_Prizes;
    /// <summary>
    /// Example: a prize of -3 at a total bet of 40 stores 120 here, and UpdateBonus adds 120 to the
    /// Block Party winnings.
    /// </summary>
    public long i64_BlockPartyWinOffset_From_OnReelFeature = 0;

    protected PaylineConfiguration m_pPaylineConfiguration;

    protected JackpotBlockPartyAssetMap assetMap_JackpotBlockParty;
    public HydraReelSet.DelegateHandleReelLandedEvent handler = null;
    public BlockParty pBlockParty;

    // Module Stuff
    protected CoordLoader CoordsBank_JPBP;

    // Game Play Stuff
    public int iSubGameState = 0;
    /// <summary>
    /// Stays -1 until StartStoryboardMusic picks a track. StopStoryboardMusic checks the index
    /// range, so -1 stops nothing.
    /// </summary>
    protected int iCurrentNorvaTixTrack = -1;
    protected RandomWithoutRepeat RWOR_StoryboardRandomizer;

    /// <summary>
    /// Counts bonus symbols landed in order during one spin: 9 on reel 0, then 10 on reel 2, then
    /// 11 on reel 4. Each step needs the previous count, so this drives the landing animations and
    /// the anticipation, not the trigger itself.
    /// </summary>
    protected int iBlockPartyBonusSymbolCount = 0;

    protected float iSymbolWidth;
    protected float iSymbolHeight;

    /// <summary>
    /// When true, and insta-spins are off, the grey values of all presents fade in faintly once
    /// picking opens.
    /// </summary>
    public bool bCheatONREELPickemPrizes = false;
    /// <summary>
    /// Mirrors what Block Party was last told through ShowPrizes by the cheat toggle.
    /// </summary>
    public bool bDisplayBlockPartyPrizes = false;

    protected JackpotBlockPartyMathClass JPBP_MathClass;

    /// <summary>
    /// Reassigned with a new Random on each automated pick.
    /// </summary>
    private System.Random rand;

    public JackpotBlockPartySlotGame() {}

    public override string GetSlotName()
    {
      return "Jackpot Block Party";
    }

    /// <summary>
    /// Only ID 0 has a name; any other ID returns an empty string.
    /// </summary>
    public static string GetBonusStatsName(int iUniqueID)
    {
      switch (iUniqueID)
      {
      case 0: return "Free Spins";
      }

      return string.Empty;
    }
    
    //Overrides
    public override void Start()
    {
      base.Start();
    }

    private void TogglePresentPrizesVisible(ButtonEvent e)
    {
      // Flips the flag and recolours its cheat entry at the index captured in InitCheatWindow, so
      // the text colour shows the current state.
      bCheatONREELPickemPrizes = !bCheatONREELPickemPrizes;
      pCheatWindow.SetCheatTextColor(iPrizeVisibleIndex, bCheatONREELPickemPrizes);

      if (!bCheatONREELPickemPrizes)
      {
        Debug.Log("Cheat On Reel Pickem = FALSE");
      }
      else
      {
        Debug.Log("Cheat On Reel Pickem = TRUE ");
      }
    }

    private void ToggleBlockPartyPrizesVisible(ButtonEvent e)
    {
      // Block Party is told right away, so prizes already on screen show or hide without waiting
      // for the next bonus. pBlockParty is created in InitPostAssetVariables, which has to run
      // first.
      bDisplayBlockPartyPrizes = !bDisplayBlockPartyPrizes;
      pCheatWindow.SetCheatTextColor(iBlockPartyPrizeVisibleIndex, bDisplayBlockPartyPrizes);
      pBlockParty.ShowPrizes(bDisplayBlockPartyPrizes);

      if (!bDisplayBlockPartyPrizes)
      {
        Debug.Log("Cheat On Reel Pickem = FALSE");
      }
      else
      {
        Debug.Log("Cheat On Reel Pickem = TRUE ");
      }
    }

    protected override void InitializeAssetMaps() 
    {
      base.InitializeAssetMaps();

      // Built from the shared atlas and registered with the manager, so later Init methods can
      // read its textures, fonts, samples and coordinate loader.
      assetMap_JackpotBlockParty = new JackpotBlockPartyAssetMap(atlas);
      assetMapManager.Add(assetMap_JackpotBlockParty);
    }
    
    public override void InitPreAssetVariables()
    {
      base.InitPreAssetVariables();

      // Clears the per-reel pick flags before the first spin, the same way ResetSpinBasedVariables
      // does between spins.
      for (int i = 0; i < 5; i++)
      {
        bReelHasSymbolPresent4OnReelPickem[i] = false;
      }

      // Twelve matches the twelve symbols InitSymbolLists builds.
      animatingSymbolCount = 12;

      m_iNumberOfPaylines = 40;

      m_iNumberOfPaycharts = 5;

      iCurrentNorvaTixTrack = -1;
      // StartStoryboardMusic uses the index it gives to look up pSamples_StoryboardMusic directly,
      // so every index it returns must lie within that array.
      RWOR_StoryboardRandomizer = new RandomWithoutRepeat(0, 7);

      // All 40 lines are bet by default.
      m_iPaylinesBetCount = m_iNumberOfPaylines;

      m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
    }

    public override void InitPostAssetVariables()
    {
      base.InitPostAssetVariables();

      // The as-cast gives null if the celebrations manager is not a JackpotBlockPartyCelebrations.
      // InitCelebrations assigns that type, so it has to run before this method.
      pBlockParty = new BlockParty(assetMap_JackpotBlockParty, 
        pSlotCelebrationManager as JackpotBlockPartyCelebrations);

      // Enable Turbo If Needed
      if (bInstaSpinsEnabled)
      {
        pBlockParty.bInstaSpinsEnabled = true;
        pSlotCelebrationManager.SetShowCelebrations(false);
      }
    }

    private int iPrizeVisibleIndex;
    private int iBlockPartyPrizeVisibleIndex;
    private int iAllowIndex;

    protected override void InitCheatWindow() 
    {
      base.InitCheatWindow();

      // Each cheat is added and its index is read at once with GetLastCustomButtonIndex, so each
      // toggle can later recolour its own entry.
      pCheatWindow.AddCustomCheat("Trigger Present Pickem", TriggerPresentPickem, false);

      pCheatWindow.AddCustomCheat("TogglePrizesVisible", TogglePresentPrizesVisible, false);

      iPrizeVisibleIndex = pCheatWindow.GetLastCustomButtonIndex();

      pCheatWindow.AddCustomCheat("ToggleBlockPartyPrizesVisible", ToggleBlockPartyPrizesVisible, false);

      iBlockPartyPrizeVisibleIndex = pCheatWindow.GetLastCustomButtonIndex();

      pCheatWindow.AddCustomCheat("Allow Prize Changing", ToggleAllowPrizeChange, true);

      iAllowIndex = pCheatWindow.GetLastCustomButtonIndex();

      // Text colours start in step with the flags. bAllowingPrizeChange is static and may already
      // be true from an earlier game.
      pCheatWindow.SetCheatTextColor(iAllowIndex, bAllowingPrizeChange);
      pCheatWindow.SetCheatTextColor(iBlockPartyPrizeVisibleIndex, bDisplayBlockPartyPrizes);
      pCheatWindow.SetCheatTextColor(iPrizeVisibleIndex, bCheatONREELPickemPrizes);
    }

    /// <summary>
    /// Static, so one value is shared by every instance and outlasts this game object.
    /// </summary>
    public static bool bAllowingPrizeChange = false;

    private void ToggleAllowPrizeChange(ButtonEvent e)
    {
      bAllowingPrizeChange = !bAllowingPrizeChange;
      pCheatWindow.SetCheatTextColor(iAllowIndex, bAllowingPrizeChange);
    }

    private void TriggerPresentPickem(ButtonEvent e)
    {
      // The cheat does nothing during free spins or free-spin testing.
      if (m_bDoingFreeSpins || bTestFreeSpins) { return; }

      int iReel;

      // One stop per reel; the five entries match the five reels InitReelSet builds.
      int[][] arr4_CheatReelStopPositions = new int[][] 
      {
        new int[1] {0},
        new int[1] {0},
        new int[1] {0},
        new int[1] {0},
        new int[1] {0},
      };

      HydraReelSet set1 = pListReelSets.At(0);

      // Each reel is asked for a random stop that lands symbol 1, the symbol IsThisAPresentSymbol
      // counts, which aims to pass the threshold of three in AddPrePayBonusRoundsToQueue.
      arr4_CheatReelStopPositions[0][0] = set1.GetReel(0)
        .GetRandomReelStopForDesiredLandingSymbol(1);

      arr4_CheatReelStopPositions[1][0] = set1.GetReel(1)
        .GetRandomReelStopForDesiredLandingSymbol(1);

      arr4_CheatReelStopPositions[2][0] = set1.GetReel(2)
        .GetRandomReelStopForDesiredLandingSymbol(1);

      arr4_CheatReelStopPositions[3][0] = set1.GetReel(3)
        .GetRandomReelStopForDesiredLandingSymbol(1);

      arr4_CheatReelStopPositions[4][0] = set1.GetReel(4)
        .GetRandomReelStopForDesiredLandingSymbol(1);

      // The reels are moved to the chosen stops now, and the same stops are registered as cheat
      // stops for reel set 0.
      for(iReel = 0; iReel < set1.GetNumberOfReels(); iReel++)
      {
        set1.GetReel(iReel).SetReelPosition(arr4_CheatReelStopPositions[iReel][0]);
      }

      pListReelSets.At(0).CheatAllReels(arr4_CheatReelStopPositions);
      pListReelSets.At(0).SetReelsToCheat();
    }

    public override void InitPaycharts()
    {
      // Builds a fresh paychart with the five help pages in order, drawn inside the reel plate
      // rect.
      m_pPaychartObject = new HydraPaychart();

      m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());

      m_pPaychartObject.AddPaychartPage(assetMap_JackpotBlockParty.pTexture_HelpScreen_01);
      m_pPaychartObject.AddPaychartPage(assetMap_JackpotBlockParty.pTexture_HelpScreen_02);
      m_pPaychartObject.AddPaychartPage(assetMap_JackpotBlockParty.pTexture_HelpScreen_03);
      m_pPaychartObject.AddPaychartPage(assetMap_JackpotBlockParty.pTexture_HelpScreen_04);
      m_pPaychartObject.AddPaychartPage(assetMap_JackpotBlockParty.pTexture_HelpScreen_05);

      // Slots 0, 1 and 2 hold the rects for the previous, return and next buttons, and they feed
      // navigation buttons 0, 1 and 2 below. CoordsBank_JPBP is set in InitCoords, so that has to
      // run first; slot 0 reads the same loader through the asset map.
      pList_HydraPaychartCoords[0] = assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BackButton");
      pList_HydraPaychartCoords[1]= CoordsBank_JPBP.GetRect("ReturnButton");
      pList_HydraPaychartCoords[2] = CoordsBank_JPBP.GetRect("NextButton");

      PhantomTexture[] arr1_PreviousTextures  = assetMap_JackpotBlockParty.pTexture_PaychartNavigationButtons_Previous;
      PhantomTexture[] arr1_ReturnToGameTextures = assetMap_JackpotBlockParty.pTexture_PaychartNavigationButtons_ReturnToGame;
      PhantomTexture[] arr1_NextTextures = assetMap_JackpotBlockParty.pTexture_PaychartNavigationButtons_Next;

      m_pPaychartObject.ActivateNavigationButton(0, arr1_PreviousTextures, 
        pList_HydraPaychartCoords[0], pList_HydraPaychartCoords[0].Center(), 
        assetMap_HydraBase.pSample_helpPrevious);

      m_pPaychartObject.ActivateNavigationButton(1, arr1_ReturnToGameTextures, 
        pList_HydraPaychartCoords[1], pList_HydraPaychartCoords[1].Center(), 
        assetMap_HydraBase.pSample_helpReturnToGame);

      m_pPaychartObject.ActivateNavigationButton(2, arr1_NextTextures, 
        pList_HydraPaychartCoords[2], pList_HydraPaychartCoords[2].Center(), 
        assetMap_HydraBase.pSample_helpNext);

      m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
    }

    public override void Draw()
    {
      base.Draw();

      // Each state draws its own stack back to front, so later calls paint over earlier ones.
      switch (m_eRenderState)
      {
        case RenderStates.SHOWING_REELS:
          RenderReelPlateLayer();

          RenderDashboard();
          RenderGameLogoAndInfoBanners();
          RenderPreSymbolLayer();
          RenderSymbolsLayer();
          RenderSymbolOverlayLayer();
          RenderPaylineLayer();
          RenderPaylineOverlayLayer();
          RenderCreditAndBetInformation();
          RenderDashboardInformationText();


          RenderSkittles();
          RenderGameOverlay();
          RenderCelebrations();

          break;
        case RenderStates.SHOWING_PAYCHARTS:
          // Saved so the draw region can be restored after the paycharts draw inside the
          // help-screen subregion.
          PhantomRect rect_origin = DrawUtils.GetDrawRegionRect();

          if (HydraReelSlotGame.CONFIG_UseHelpScreenSubregion)
          {
            DrawUtils.SetDrawRegion(HydraReelSlotGame.CONFIG_HelpScreenSubregion);
          }

          RenderReelPlateLayer();
          RenderPreSymbolLayer();
          RenderSymbolsLayer();
          RenderSymbolOverlayLayer();
          RenderPaylineLayer();
          RenderPaylineOverlayLayer();
          RenderCreditAndBetInformation();
          RenderDashboardInformationText();

          RenderGameOverlay();
          RenderCelebrations();
          RenderPaycharts();

          if (HydraReelSlotGame.CONFIG_UseHelpScreenSubregion)
          {
            DrawUtils.SetDrawRegion(rect_origin);
          }

          break;
        case RenderStates.SHOWING_BONUS:
          RenderBonusRound();
          break;
      }

      // The cheat window draws in every render state inside its own subregion. The previous region
      // is then restored, so the next frame starts from the same region.
      PhantomRect rect_original = DrawUtils.GetDrawRegionRect();

      DrawUtils.SetDrawRegion(pRect_CheatSubregion);
      RenderCheatWindow();

      DrawUtils.SetDrawRegion(rect_original);
    }

    public override void RenderGameLogoAndInfoBanners()
    {
      base.RenderGameLogoAndInfoBanners();

      // The logo is updated and drawn after the base banners, so it sits on top of them.
      pSprite_Logo.Update();
      pSprite_Logo.Draw();
    }

    public override void RenderPaycharts()
    {
      // On help screens the shadow dash and logo draw first, and the base paychart pages draw over
      // them.
      pSprite_ShadowDash.Update();
      pSprite_ShadowDash.Draw();
      pSprite_Logo.Update();
      pSprite_Logo.Draw();

      base.RenderPaycharts();
    }
    // Inits

    public override void InitMathModel()
    {
      base.InitMathModel();
      // The loader has to be set before InitMathVars and InitWeightTables read from it.
      mathModel.SetMathLoader(assetMap_JackpotBlockParty.mathLoader_JPBP);
      mathModel.InitMathVars();
      mathModel.InitWeightTables();
    }

    protected override void InitSymbolPays()
    {
      base.InitSymbolPays();

      // A fresh MAX_SYMBOL_COUNT by 5 table replaces whatever the base built. InitSymbolLists
      // reads rows 0 to 11 of it.
      iSymbolPay = new int[MAX_SYMBOL_COUNT][];

      for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
      {
        iSymbolPay[i] = new int[5];
      }

      // JPBP_MathClass is also used by SetupPickemValues. If mathModel is some other type, the
      // as-cast leaves it null and the pays stay 0.
      JPBP_MathClass = mathModel as JackpotBlockPartyMathClass;

      if (JPBP_MathClass != null)
      {
        JPBP_MathClass.InitSymbolPays(iSymbolPay);
      }
    }

    protected override void InitCoords()
    {
      base.InitCoords();
      // Cached for later Init methods: InitPaycharts, InitPhantomSprites and InitCelebrations read
      // coordinates through it.
      CoordsBank_JPBP = assetMap_JackpotBlockParty.coordLoader_JPBP;
    }

    protected override void InitBaseGameCoords()
    {
      base.InitBaseGameCoords();
      // Overwrites slot 0 after the base fills it, so the reel plate uses this game's Reelplate
      // rect.
      pList_HydraBaseCoords[0] = assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reelplate");
    }

    protected override void InitDashboard()
    {
      base.InitDashboard();

      if (CONFIG_UseInGameDashboard)
      {
        // Entries whose first argument is 0 are added only while the in-game dashboard is on.
        // Those with 2 below are added every time, and InitBonus and UpdateBonus switch the bonus
        // dashboard on and off.
        pDashboard.ActivateDashElement(0, 0, assetMap_JackpotBlockParty.pTexture_BaseDash, 
          assetMap_JackpotBlockParty.coordLoader_JPBP.GetMidPoint("BaseDash"));
        
        pDashboard.ActivateButton(0, 2, assetMap_JackpotBlockParty.pTexture_HelpButtons, 
          assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("MenuButton"),
          assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("MenuButton").Center());
        
        pDashboard.ActivateMeter(0, 2, assetMap_JackpotBlockParty.pFont_CreditsBetFont, 
          assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BaseGame_Credits_FontRect"));
        
        pDashboard.ActivateMeter(0, 3, assetMap_JackpotBlockParty.pFont_CreditsBetFont, 
          assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BaseGame_TotalBet_FontRect"));
      }
      
      pDashboard.ActivateMeter(2, 2, assetMap_JackpotBlockParty.pFont_BonusMeterFont, 
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Bonus_Credits_FontRect"));
      
      pDashboard.ActivateMeter(2, 3, assetMap_JackpotBlockParty.pFont_BonusMeterFont, 
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Bonus_TotalBet_FontRect"));
      
      pDashboard.ActivateDashElement(2, 0, assetMap_JackpotBlockParty.pTexture_BonusDash, 
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BonusDash").Center());
    }

    public override void InitPhantomTextures()
    {
      base.InitPhantomTextures();

      reelPlateDrawable = assetMap_JackpotBlockParty.pTexture_ReelPlateDrawable;
    }

    public override void InitPaylineRenderer()
    {
      base.InitPaylineRenderer();
      // Provides the 40-line shapes and colours that InitReelSets reads, so it has to be set
      // before the reel set is built.
      m_pPaylineConfiguration = new PaylineConfiguration_40_Lines_JPBP();
    }

    protected override void InitSymbolLists()
    {
      // Init Symbols
      for (int i = 0; i < 12; i++)
      {
        // Symbol i takes tilemap i, and all twelve share the same width and height fractions.
        var symbol = new HydraSymbol(i, assetMap_JackpotBlockParty.pAnimTilemap_Main[i],
            0.1109375f,
            0.18055555f);

        symbol.SetSymbolPay(iSymbolPay[i]);

        // Only symbols 0 to 7 get a rank; 8 to 11 keep the default.
        if (i < 8)
        {
          symbol.SetSymbolRank(i);
        }

        pSymbols_Main[i] = symbol;
      }

      // Regular Wild Behavior
      pSymbols_Main[0].SetWildBehavior(true, true);

      // Symbols 9, 10 and 11 are non-wild bonus symbols. Each pays by any-pay and lists the other
      // two as partners, so any mix of the three counts together, as GetNumberOfBonusSymbols does.
      pSymbols_Main[9].SetWildBehavior(false, false);
      pSymbols_Main[9].SetRenderBehavior(true, true);
      pSymbols_Main[9].SetIsBonusSymbol(true);
      pSymbols_Main[9].SetAnySymbolPay(iSymbolPay[9]);
      pSymbols_Main[9].AddAnyPaySymbol(10);
      pSymbols_Main[9].AddAnyPaySymbol(11);

      pSymbols_Main[10].SetWildBehavior(false, false);
      pSymbols_Main[10].SetRenderBehavior(true, true);
      pSymbols_Main[10].SetIsBonusSymbol(true);
      pSymbols_Main[10].SetAnySymbolPay(iSymbolPay[10]);
      pSymbols_Main[10].AddAnyPaySymbol(9);
      pSymbols_Main[10].AddAnyPaySymbol(11);

      pSymbols_Main[11].SetWildBehavior(false, false);
      pSymbols_Main[11].SetRenderBehavior(true, true);
      pSymbols_Main[11].SetIsBonusSymbol(true);
      pSymbols_Main[11].SetAnySymbolPay(iSymbolPay[11]);
      pSymbols_Main[11].AddAnyPaySymbol(9);
      pSymbols_Main[11].AddAnyPaySymbol(10);
    }

    protected override void InitReelSets()
    {
      base.InitReelSets();
      // The direct cast throws InvalidCastException if mathModel is not a
      // JackpotBlockPartyMathClass. The reel probabilities come from set 0 of the math class.
      InitReelSet(0, m_iBetPerLine, pSymbols_Main,
        m_pPaylineConfiguration.GetPaylineShapes(), m_pPaylineConfiguration.GetPaylineColors(),
        ((JackpotBlockPartyMathClass) mathModel).GetReelProbsForSet(0));
    }

    protected override void InitReelSet(int reelSetID, long betPerLine, 
      HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, 
      int[][] reelProbs)
    {
      base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

      HydraReelSet reelSet;

      int i = 0;
      float lineThickness = 9;

      reelSet = new HydraReelSet();
      // Landing events come back to HandleReelLandedEvent, which starts each next reel's stop in
      // turn.
      reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
      reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
      reelSet.SetReelSetID(reelSetID);
      reelSet.AttachPaylineShapes(paylines);
      reelSet.AttachPaylineColors(paylineColors);
      reelSet.SetBetPerLine(betPerLine);
      reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
      reelSet.SetMessageFont(assetMap_JackpotBlockParty.pFont_MessageFont);
      reelSet.SetDashboardMessageRect(assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BaseGame_Message_FontRect"));

      for (i = 0; i < 5; i++)
      {
        // Reel i takes row i of reelProbs, so reelProbs needs at least five rows. The rect comes
        // from GetRectForReel.
        var reel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetRectForReel(reelSetID, i), true);
        reelSet.Add(reel);
      }
      
      // The renderer comes from a virtual factory, so a subclass can supply another renderer type;
      // line thickness is set here after it is created.
      HydraPaylineRenderer paylineRenderer = GetPaylineRenderer();
      paylineRenderer.SetPaylineThickness(lineThickness);
      paylineRenderer.SetHighlighterThickness(lineThickness);

      reelSet.AttachPaylineRenderer(paylineRenderer);
      reelSet.SetIsActive(true);
      reelSet.SetIsVisible(true);
      reelSet.SetDoBroadcastLineInfo(true);

      reelSet.Init();
      // Added at the end of pListReelSets. The rest of this class reads the reel set through At(0)
      // or by reelSetID.
      pListReelSets.Add(reelSet);
    }

    protected virtual HydraPaylineRenderer GetPaylineRenderer()
    {
      return new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable,
        assetMap_HydraBase.payboxDrawable);
    }

    /// <summary>
    /// Reel IDs 0 to 4 map to the Reel1 to Reel5 rects; any other ID gets a 1 by 1 rect at the
    /// origin.
    /// </summary>
    protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
    {
      switch (iReelID)
      {
      case 0: return assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reel1");
      case 1: return assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reel2");
      case 2: return assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reel3");
      case 3: return assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reel4");
      case 4: return assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reel5");
      default: return new PhantomRect(0, 0, 1, 1);
      }
    }

    public override void InitPhantomSprites()
    {
      base.InitPhantomSprites();

      // Empty text gives the dummy sprite a body that can hold queued actions without showing
      // anything.
      pSprite_Dummy_PrezPick.CreateFromText(String.Empty, assetMap_HydraBase.pFont_BaseText);

      pSprite_ReelFrame = new PhantomSprite();
      pSprite_ReelFrame.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_ReelFrame);
      pSprite_ReelFrame.SetMidPosition(
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reelframe").Center());

      pSprite_Transition = new PhantomSprite();
      pSprite_Transition.CreateFromAnimatingTileMap(assetMap_JackpotBlockParty.pAnimTileMap_TransIn);
      pSprite_Transition.SetMidPosition(CoordsBank_JPBP.GetRect(6).Center());
      pSprite_Transition.SetFadeLevel(0);
      pSprite_Transition.SetScale(2);

      pSprite_BigWinMeterFrame = new PhantomSprite();
      pSprite_BigWinMeterFrame.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_BigWinMeter);

      // The flash uses anticipation texture 1 and the frame uses texture 0. Both sit at the
      // Anticipation centre, at scale 2 and fade 0, until DoAnticipation queues their pulses.
      pSprite_AnticipationFlash = new PhantomSprite();
      pSprite_AnticipationFlash.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_Anticipation[1]);
      pSprite_AnticipationFlash.SetMidPosition(CoordsBank_JPBP.GetRect("Anticipation").Center());
      pSprite_AnticipationFlash.SetFadeLevel(0);
      pSprite_AnticipationFlash.SetScale(2);

      pSprite_AnticipationFrame = new PhantomSprite();
      pSprite_AnticipationFrame.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_Anticipation[0]);
      pSprite_AnticipationFrame.SetMidPosition(CoordsBank_JPBP.GetRect("Anticipation").Center());
      pSprite_AnticipationFrame.SetFadeLevel(0);
      pSprite_AnticipationFrame.SetScale(2);

      // The bonus-symbol overlays start hidden and unplaced; HandleReelLandedEvent moves each one
      // onto its landed symbol.
      pSprite_BonusR1 = new PhantomSprite();
      pSprite_BonusR1.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_BONUS_R1);
      pSprite_BonusR1.SetFadeLevel(0);

      pSprite_BonusR3 = new PhantomSprite();
      pSprite_BonusR3.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_BONUS_R3);
      pSprite_BonusR3.SetFadeLevel(0);

      pSprite_BonusR5 = new PhantomSprite();
      pSprite_BonusR5.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_BONUS_R5);
      pSprite_BonusR5.SetFadeLevel(0);

      // A coloured box scaled 11.4 by 6.3 over the reel frame, hidden at first. The present pick
      // fades it to 0.7 to dim the reels and back to 0 at the end.
      pSprite_BlackBox = new PhantomSprite();
      pSprite_BlackBox.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
      pSprite_BlackBox.SetMidPosition(assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Reelframe").Center());
      pSprite_BlackBox.SetFadeLevel(0);
      pSprite_BlackBox.SetXScale(11.4f);
      pSprite_BlackBox.SetYScale(6.3f);

      pSprite_ShadowDash = new PhantomSprite();
      pSprite_ShadowDash.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_ShadowDash);
      pSprite_ShadowDash.SetMidPosition(assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BaseDash").Center());
      pSprite_ShadowDash.SetFadeLevel(1);

      pSprite_Logo = new PhantomSprite();
      pSprite_Logo.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_Logo);
      pSprite_Logo.SetMidPosition(assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Logo").Center());
      pSprite_Logo.SetFadeLevel(1);

      // Blank sprite used only as a wait timer between automated picks in insta-spin mode.
      pSprite_InstaSpin_Timer = new PhantomSprite();
    }

    public override void InitCelebrations()
    {
      base.InitCelebrations();

      // Replaces the manager with a JackpotBlockPartyCelebrations. The casts below,
      // InitPostAssetVariables and the bonus code all rely on it being this type.
      pSlotCelebrationManager = new JackpotBlockPartyCelebrations(m_bShowAsCash);
      pSlotCelebrationManager.InitCelebrationCountupFont(assetMap_JackpotBlockParty.pFont_BigWinFont, CoordsBank_JPBP.GetRect("BigWin_FontRect"));
      pSlotCelebrationManager.InitWinFonts(assetMap_JackpotBlockParty.pFont_WinMeterFont,
        assetMap_JackpotBlockParty.pFont_BonusWinFont,
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("BaseGame_Win_FontRect"),
        assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect("Bonus_Win_FontRect"));

      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).AddMainTexture(assetMap_JackpotBlockParty.pTexture_BigWinText, (int) CelebrationTypes.BIG, CoordsBank_JPBP.GetRect("BigWinText"));
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).AddMainTexture(assetMap_JackpotBlockParty.pTexture_SuperBigWinText, (int) CelebrationTypes.SUPER_BIG, CoordsBank_JPBP.GetRect("SuperBigWinText"));
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).AddBigWinMeterSprite(pSprite_BigWinMeterFrame, CoordsBank_JPBP.GetRect("BigWinMeter"));
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).AddMainAreaCelebrationCountup((int) CelebrationTypes.BIG, CoordsBank_JPBP.GetRect("BigWin_FontRect")); 
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).AddMainAreaCelebrationCountup((int) CelebrationTypes.SUPER_BIG, CoordsBank_JPBP.GetRect("BigWin_FontRect")); 
      // BIG celebrations use the coin particles and SUPER_BIG ones use the diamond particles.
      pSlotCelebrationManager.AddMainParticleSystem(assetMap_JackpotBlockParty.pParticle_Coins, (int) CelebrationTypes.BIG);
      pSlotCelebrationManager.AddMainParticleSystem(assetMap_JackpotBlockParty.pParticle_Diamonds, (int) CelebrationTypes.SUPER_BIG);
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).SetBangups(assetMap_JackpotBlockParty.pSample_BangUps);
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).SetStingers(assetMap_JackpotBlockParty.pSample_Stingers);
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).SetBigWinSounds(assetMap_JackpotBlockParty.pSample_iplayBigWin, assetMap_JackpotBlockParty.pSample_iplayBiggestWin, assetMap_JackpotBlockParty.pSample_bigwin);
      ((JackpotBlockPartyCelebrations) pSlotCelebrationManager).InitBonusBangup(assetMap_JackpotBlockParty.pSample_BONUS_BANGUP);
    }

    /// <summary>
    /// Base-game music only. During free spins no track is chosen, and iCurrentNorvaTixTrack keeps
    /// its last value.
    /// </summary>
    public override void StartStoryboardMusic(float fFadeInTime)
    {
      if (!m_bDoingFreeSpins)
      {
        iCurrentNorvaTixTrack = RWOR_StoryboardRandomizer.GetNextIndex();
        assetMap_JackpotBlockParty.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].Play();
      }
    }

    public override void StopStoryboardMusic(float fFadeOutTime)
    {
      // Fades only when a track was chosen, its index is in range, its sample exists and it is
      // playing channel 0. The -1 start value fails the first test.
      if (iCurrentNorvaTixTrack >= 0
        && iCurrentNorvaTixTrack < assetMap_JackpotBlockParty.pSamples_StoryboardMusic.Length
        && assetMap_JackpotBlockParty.pSamples_StoryboardMusic[iCurrentNorvaTixTrack] != null
        && assetMap_JackpotBlockParty.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].IsPlaying(0))
      {
        assetMap_JackpotBlockParty.pSamples_StoryboardMusic[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, 8);
      }
    }

    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPrePayBonusRoundsToQueue(theQueue);

      // Present count covers all 15 cells, so two on one reel count twice. The pick is queued
      // before Block Party, and both can be queued from one spin. Example: presents on reels 0, 1
      // and 3 give 3, so the pick is queued.
      if (GetNumberOfPresentSymbolsOnReels() >= 3 && !bTestBaseGameOnly)
      {
        AddPickAPrezFeatureToQueue(theQueue);
      }

      // Needs exactly three; four or more bonus symbols in rows 1 to 3 do not queue Block Party.
      if (GetNumberOfBonusSymbols() == 3)
      {
        AddBlockPartyBonusToQueue(theQueue);
      }
    }

    /// <summary>
    /// Scans reel set 0 over reels 0 to 4 and rows 1 to 3, which is 15 cells; y is the reel and x
    /// is the row.
    /// </summary>
    protected int GetNumberOfPresentSymbolsOnReels()
    {
      int iTotalPaySymbols = 0;

      for (int y = 0; y < 5; y++)
      {
        for (int x = 1; x < 4; x++)
        {
          if (IsThisAPresentSymbol(y, x))
          {
            iTotalPaySymbols++;
          }
        }
      }

      return iTotalPaySymbols;
    }

    protected bool IsThisAPresentSymbol(int reel, int row)
    {
      // Reads the image index from reel set 0 only, whatever reel set is active.
      int imageID = GetSymbolImageIndex(0, reel, row);

      if (imageID == 1)
      {
        return true;
      }

      return false;
    }

    protected int GetNumberOfBonusSymbols()
    {
      int iTotalBonusSymbols = 0;

      for (int y = 0; y < 5; y++)
      {
        for (int x = 1; x < 4; x++)
        {
          if (IsThisABonusSymbol(y, x))
          {
            iTotalBonusSymbols++;
          }
        }
      }

      return iTotalBonusSymbols;
    }

    protected bool IsThisABonusSymbol(int reel, int row)
    {
      // Any of the three bonus symbols counts.
      int imageID = GetSymbolImageIndex(0, reel, row);

      switch (imageID)
      {
        case 9:
        case 10:
        case 11:
          return true;
        default:
          return false;
      }
    }

    protected void AddBlockPartyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Unique ID 0 sends InitBonus and UpdateBonus to the Block Party path. The triggered text
      // shows for 5 with insta-spins and for 1000 without.
      BonusInformation info = new BonusInformation();
      info.bHideHUDItems = false;
      info.bNeedsToShowPaylineInfo = true;
      info.bNeedToShowTriggeredText = true;
      info.m_bUsePayoutTaskQueue = false;
      info.eTaskType = BonusRoundTasks.BONUS;
      info.iUniqueID = 0;
      info.fTimeToShowTriggered = bInstaSpinsEnabled ? 5 : 1000;
      info.fTimeToTransitionOutOf = 0;

      // Set Winning Line Info
      info.line.AddWinningSymbol(9);
      info.line.AddWinningSymbol(10);
      info.line.AddWinningSymbol(11);
      info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      info.line.SetWinningHydraSymbol(pSymbols_Main[9]);
      info.line.SetWinningHydraSymbol(pSymbols_Main[10]);
      info.line.SetWinningHydraSymbol(pSymbols_Main[11]);
      
      info.line.payboxColor = GetBonusPayboxColor();

      int iReelSetID = 0;

      PhantomArrayList<HydraSymbol> temparr_WinningSymbols = new PhantomArrayList<HydraSymbol>();

      // Collects each bonus symbol in rows 1 to 3 in reel order. At most one of the three tests
      // can match a cell, so no symbol is added twice.
      for (var reelID = 0; reelID < 5; reelID++)
      {
        for (var row = 1; row < 4; row++)
        {
          if (GetSymbolImageIndex(iReelSetID, reelID, row) == 9)
          {
            temparr_WinningSymbols.Add(pListReelSets.At(iReelSetID).GetHydraSymbolImage(reelID, row));
          }

          if (GetSymbolImageIndex(iReelSetID, reelID, row) == 10)
          {
            temparr_WinningSymbols.Add(pListReelSets.At(iReelSetID).GetHydraSymbolImage(reelID, row));
          }

          if (GetSymbolImageIndex(iReelSetID, reelID, row) == 11)
          {
            temparr_WinningSymbols.Add(pListReelSets.At(iReelSetID).GetHydraSymbolImage(reelID, row));
          }
        }
      }

      info.line.SetSymbolsInPayline(temparr_WinningSymbols);
      info.line.winningSymbolCount = temparr_WinningSymbols.Size();

      // The line is added to reel set 0 before queuing, so it shows along with the triggered text.
      pListReelSets.At(0).AddWinningLine(info.line);
      AddBonusToQueue(info, theQueue);
    }

    /// <summary>
    /// Used after a pick leads to Block Party. It builds the same ID 0 bonus with no triggered time
    /// and a line made of the presents, then pushes it to the front of the relevant task queue
    /// instead of using AddBonusToQueue, so Block Party runs next.
    /// </summary>
    protected virtual void PushBlockPartyBonusToFrontOfQueue()
    {
      BonusInformation info = new BonusInformation();
      info.bHideHUDItems = false;
      info.bNeedsToShowPaylineInfo = true;
      info.bNeedToShowTriggeredText = true;
      info.m_bUsePayoutTaskQueue = false;
      info.eTaskType = BonusRoundTasks.BONUS;
      info.iUniqueID = 0;
      info.fTimeToShowTriggered = 0;
      info.fTimeToTransitionOutOf = 0;

      // Set Winning Line Info
      info.line.AddWinningSymbol(1);
      info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      info.line.SetWinningHydraSymbol(pSymbols_Main[1]);

      info.line.payboxColor = GetBonusPayboxColor();

      int iReelSetID = 0;

      PhantomArrayList<HydraSymbol> temparr_WinningSymbols = 
        new PhantomArrayList<HydraSymbol>();

      for (var reelID = 0; reelID < 5; reelID++)
      {
        for (var row = 1; row < 4; row++)
        {
          if (GetSymbolImageIndex(iReelSetID, reelID, row) == 1)
          {
            temparr_WinningSymbols.Add(pListReelSets.At(iReelSetID).GetHydraSymbolImage(reelID, row));
          }
        }
      }

      info.line.SetSymbolsInPayline(temparr_WinningSymbols);
      info.line.winningSymbolCount = temparr_WinningSymbols.Size();

      pListReelSets.At(0).AddWinningLine(info.line);
      GetRelevantTaskQueue().PushFront(info);
    }

    protected void AddPickAPrezFeatureToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation info = new BonusInformation();
      info.bHideHUDItems = false;
      info.bNeedsToShowPaylineInfo = true;
      info.bNeedToShowTriggeredText = true;
      info.m_bUsePayoutTaskQueue = false;
      info.eTaskType = BonusRoundTasks.BONUS;
      // Unique ID 1 sends InitBonus and UpdateBonus to the present pick. The triggered text shows
      // for 3 with insta-spins and for 100 without.
      info.iUniqueID = 1;
      info.fTimeToShowTriggered = bInstaSpinsEnabled ? 3 : 100;
      info.fTimeToTransitionOutOf = 0;

      // Set Winning Line Info
      info.line.AddWinningSymbol(1);
      info.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
      info.line.SetWinningHydraSymbol(pSymbols_Main[1]);

      info.line.payboxColor = GetBonusPayboxColor();

      int iReelSetID = 0;

      PhantomArrayList<HydraSymbol> temparr_WinningSymbols = 
        new PhantomArrayList<HydraSymbol>();

      for (var reelID = 0; reelID < 5; reelID++)
      {
        for (var row = 1; row < 4; row++)
        {
          if (GetSymbolImageIndex(iReelSetID, reelID, row) == 1)
          {
            temparr_WinningSymbols.Add(pListReelSets.At(iReelSetID)
              .GetHydraSymbolImage(reelID, row));
          }
        }
      }

      info.line.SetSymbolsInPayline(temparr_WinningSymbols);
      info.line.winningSymbolCount = temparr_WinningSymbols.Size();

      // This line is not added to the reel set here. CLEANUP2 adds it only when the pick pays a
      // cash prize.
      AddBonusToQueue(info, theQueue);
    }

    public override void InitBonusTriggered()
    {
      base.InitBonusTriggered();

      // Only Block Party sets the free-spin win offset when triggered.
      if (GetCurrentBonusID() == 0)
      {
        SetFreeSpinWinOffset();
      }
    }

    public override void InitBonus()
    {
      base.InitBonus();

      // Time base for the whole Block Party intro timeline below.
      float fEventStart = PhantomUtil.PhantomGetTimeMS();

      // Block Party Specific
      if (GetCurrentBonusID() == 0)
      {
        // Block Party gets the total bet, the math class and the start time before StartBlockParty
        // runs.
        pBlockParty.InitBlockParty(GetTotalBetAmount(false), 
          mathModel as JackpotBlockPartyMathClass, fEventStart);

        pDashboard.SetUseBonusDashboard(true);
        
        // Timeline from time t: the transition fades in and animates with a sound at t, and the
        // bonus overlays get fades queued at t+250. At t+500 the overlays fade from their current
        // level to 0, and at t+750 the transition fades out. Block Party starts at t+750, or at t
        // when insta-spins skip all of this.
        if (!bInstaSpinsEnabled)
        {
          pSprite_BonusR1.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 1, 0, 10);
          pSprite_BonusR3.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 1, 0, 10);
          pSprite_BonusR5.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 1, 0, 10);
          pSprite_Transition.QueueFade(fEventStart, 0.0f, 1.0f, 0);
          pSprite_Transition.QueueStartAnimation(fEventStart);
          pSprite_Transition.QueuePlaySound(fEventStart, 
            assetMap_JackpotBlockParty.pSample_SURPRISE_EXPLOSION);

          fEventStart += 500;
          pSprite_BonusR1.QueueFade(fEventStart, pSprite_BonusR1.GetFadeLevel(), 0, 0);
          pSprite_BonusR3.QueueFade(fEventStart, pSprite_BonusR3.GetFadeLevel(), 0, 0);
          pSprite_BonusR5.QueueFade(fEventStart, pSprite_BonusR5.GetFadeLevel(), 0, 0);
          fEventStart += 250;
          pSprite_Transition.QueueFade(fEventStart, 1.0f, 0.0f, 0);
        }

        pBlockParty.StartBlockParty(fEventStart);
        (pSlotCelebrationManager as JackpotBlockPartyCelebrations).SwitchToBonusGraphics();
      }
      else if (GetCurrentBonusID() == 1)
      {
        InitPickAPrezBonus();
        // Each pick start sends one special event with an increment of 1.
        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(
          (uint) PLAY_GENERAL_EVENTS.TRIGGERED_PRESENT_PICK_FEATURE, 1));
        Debug.Log("Achievement Broadcast: #21 Trigger The Present Pick Feature 25 Times."
          + "  Special Event, ID = 0, Incr. = 1");
      }
    }

    public virtual void SetupPickemValues()
    {
      // Both lists are cleared here, so positions from an earlier pick cannot leak in.
      pRects_PickAPrezButtons.Clear();
      pPoints_PickAPrezPositions.Clear();

      for (int i = 0; i < 5; i++)
      {
        // Row of symbol 1 on reel i of set 0. Only a row above 0 adds a present, so each reel
        // offers at most one even if it shows two.
        int row = GetSymbolRowOnReel(0, i, 1);

        if (row > 0)
        {
          bReelHasSymbolPresent4OnReelPickem[i] = true;
          iPickAPrezSymbolCount++;

          pPoints_PickAPrezPositions.Add(GetSymbolMidPosition(0, i, row));
          // Button size comes from coordinate rect 13, centred on the present just added.
          pRects_PickAPrezButtons.Add(
            PhantomUtil.CreateRectFromCenterCoord(pPoints_PickAPrezPositions.Last(),
              assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect(13).w,
              assetMap_JackpotBlockParty.coordLoader_JPBP.GetRect(13).h));
        }
      }

      // Buttons are built in the same order as the positions, so event ID i indexes the positions,
      // the rects and the prizes alike.
      pButton_PickemButtons = new HydraPhantomButton[iPickAPrezSymbolCount];
      pPallete_PickemButtons = new HydraPhantomButtonPalette();

      for (int i = 0; i < iPickAPrezSymbolCount; i++)
      {
        pButton_PickemButtons[i] = new HydraPhantomButton(pRects_PickAPrezButtons[i],
          pRects_PickAPrezButtons[i].Center(), null, null, null, null);
        pButton_PickemButtons[i].buttonEventHandler = Handle_OnReelPickem;
        pButton_PickemButtons[i].SetEventID(i);
        pButton_PickemButtons[i].SetEnabled(true);

        pPallete_PickemButtons.AddButton(pButton_PickemButtons[i], false);
      }

      // One prize per present from the math class. Shuffling it 20 times makes which present holds
      // which prize random.
      pList_OnReelFeature_Prizes = JPBP_MathClass.GetTriggerPays(iPickAPrezSymbolCount);

      for (int i = 0; i < 20; i++)
      {
        pList_OnReelFeature_Prizes.Shuffle();
      }

      // Kept hidden and inactive until UpdatePickAPrezBonus opens picking.
      pPallete_PickemButtons.SetActive(false);
      pPallete_PickemButtons.SetVisible(false);
    }

    public virtual void SetupOnReelFeatureTexts4Prizes()
    {
      for (int i = 0; i < 5; i++)
      {
        if (bReelHasSymbolPresent4OnReelPickem[i])
        {
          for (int j = 0; j < iPickAPrezSymbolCount; j++)
          {
            PhantomSprite temp = new PhantomSprite();
            temp.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_PickAPresentAwards);
            temp.SetMidPosition(pRects_PickAPrezButtons[j].Center());
            temp.SetFadeLevel(0);

            PhantomSprite temp1 = new PhantomSprite();
            temp1.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_PickAPresentAwards);
            temp1.SetMidPosition(pRects_PickAPrezButtons[j].Center());
            temp1.SetFadeLevel(0);

            // The word tile depends on the prize's sign: 0 uses tiles 2 and 5, negative uses 1 and
            // 4, and positive keeps the tile the sprite was created with.
            if (pList_OnReelFeature_Prizes.At(j) == 0)
            {
              temp.SetCurrentTile(2);
              temp1.SetCurrentTile(5);
            }
            else if (pList_OnReelFeature_Prizes.At(j) > 0)
            {
            }
            else if (pList_OnReelFeature_Prizes.At(j) < 0)
            {
              temp.SetCurrentTile(1);
              temp1.SetCurrentTile(4);
            }

            pList_PickAPrez_PrizeWords.Add(temp);
            pList_PickAPrez_PrizeGreyWords.Add(temp1);
          }

          for (int j = 0; j < iPickAPrezSymbolCount; j++)
          {
            PhantomSprite temp = new PhantomSprite();
            temp.CreateFromText(String.Empty, assetMap_JackpotBlockParty.pFont_FeatureFontColor);
            temp.SetMidPosition(pRects_PickAPrezButtons[j].Center().x,
              pRects_PickAPrezButtons[j].Center().y - 0.0069444445f);
            temp.SetFadeLevel(0);
            temp.SetDrawWithinWidth(0.09375f);

            PhantomSprite temp1 = new PhantomSprite();
            temp1.CreateFromText(String.Empty, assetMap_JackpotBlockParty.pFont_FeatureFontGrey);
            temp1.SetMidPosition(pRects_PickAPrezButtons[j].Center().x,
              pRects_PickAPrezButtons[j].Center().y - 0.0069444445f);
            temp1.SetFadeLevel(0);
            temp1.SetDrawWithinWidth(0.09375f);


            // A zero prize shows no number. A positive or negative prize shows total bet times its
            // magnitude, in both colour and grey.
            if (pList_OnReelFeature_Prizes.At(j) == 0)
            {
              temp.SetText(String.Empty);
              temp1.SetText(String.Empty);
            }
            else if (pList_OnReelFeature_Prizes.At(j) > 0)
            {
              // Example: a total bet of 40 and a prize of 5 pass 200 here, with the second
              // argument true when bet per line is 100 or more.
              temp.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(
                GetTotalBetAmount(false) * pList_OnReelFeature_Prizes.At(j), 
                m_iBetPerLine >= 100, true, 1));
              temp1.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(
                GetTotalBetAmount(false) * pList_OnReelFeature_Prizes.At(j), 
                m_iBetPerLine >= 100, true, 1));
            }
            else if (pList_OnReelFeature_Prizes.At(j) < 0)
            {
              int temp2 = pList_OnReelFeature_Prizes.At(j);
              temp2 *= -1;
              temp.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(
                GetTotalBetAmount(false) * temp2, m_iBetPerLine >= 100, true, 1));
              temp1.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(
                GetTotalBetAmount(false) * temp2, m_iBetPerLine >= 100, true, 1));
            }

            pList_PickAPrez_Prize_ColoredNums.Add(temp);
            pList_PickAPrez_Prize_GreysNums.Add(temp1);
          }
        }
      }
    }

    public virtual void InitPickAPrezBonus()
    {
      float fTimer = PhantomUtil.PhantomGetTimeMS();

      // SetupPickemValues must run first: it fills the positions, rects, prizes and count that the
      // text setup and the loops below read.
      SetupPickemValues();
      SetupOnReelFeatureTexts4Prizes();

      int i;

      // Range with ints leaves out its upper bound, so this gives 0 or 1, choosing one of two
      // voice lines queued 1200 after the start.
      int iPickAPrezMusic = UnityEngine.Random.Range(0, 2);

      if (iPickAPrezMusic == 0)
      {
        pSprite_Dummy_PrezPick.QueuePlaySound(fTimer + 1200, 
          assetMap_JackpotBlockParty.pSample_en_US_DJ_PRESENTPICK_01);
      }
      else
      {
        pSprite_Dummy_PrezPick.QueuePlaySound(fTimer + 1200,
          assetMap_JackpotBlockParty.pSample_en_US_DJ_PRESENTPICK_02);
      }

      for (i = 0; i < 5; i++)
      {
        if (bReelHasSymbolPresent4OnReelPickem[i])
        {
          for (int j = 0; j < iPickAPrezSymbolCount; j++)
          {
            PhantomSprite temp = new PhantomSprite();
            temp.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_PickAPresent_Anim);
            temp.SetFadeLevel(0);
            temp.SetMidPosition(pPoints_PickAPrezPositions.At(j));

            // Without insta-spins, each present fades in over 250 while playing tiles 0 to 6; with
            // insta-spins it is left at fade 0.
            if (!bInstaSpinsEnabled)
            {
              temp.QueueFade(fTimer, 0, 1, 250);
              temp.QueueTileMapAnimation(fTimer, 0, 6, 16);
            }

            pList_PickAPrez_Appear.Add(temp);
          }

          assetMap_JackpotBlockParty.pSample_PRESENTPICK_MUSIC.SetFadeIn(10);
          assetMap_JackpotBlockParty.pSample_WINDCHIME.Play();

          if (!bInstaSpinsEnabled)
          {
            // The reels are dimmed to 0.7 behind the presents, but only without insta-spins.
            pSprite_BlackBox.QueueFade(fTimer, 0, 0.7f, 250);
            fTimer += 0;
          }

          for (int j = 0; j < iPickAPrezSymbolCount; j++)
          {
            PhantomSprite temp = new PhantomSprite();
            temp.CreateFromPhantomTexture(assetMap_JackpotBlockParty.pTexture_PickAPresentText);
            temp.SetMidPosition(pPoints_PickAPrezPositions.At(j));
            temp.SetFadeLevel(0);

            pList_PickAPrez_Text.Add(temp);
          }

          if (!bInstaSpinsEnabled)
          {
            // Queues a wait of 100, and UpdatePickAPrezBonus waits for the dummy's actions to
            // finish before opening the buttons.
            pSprite_Dummy_PrezPick.QueueDummyAction(fTimer, 100);
          }

          iSubGameState = (int) BonusStates.PLAYING;
        }
      }
    }

    public override void UpdateBonus()
    {
      base.UpdateBonus();

      // Cheat input is read every frame while any bonus runs.
      HandleCheatInput();

      if (GetCurrentBonusID() == 0)
      {
        pSlotCelebrationManager.UpdateAccumulator();
        pBlockParty.Update();

        if (pBlockParty.ShouldWeEndBlockPartyBonus())
        {
          pDashboard.SetUseBonusDashboard(false);

          (pSlotCelebrationManager as JackpotBlockPartyCelebrations).SwitchToNormalGraphics();

          // Winnings are read once and used for both the achievement checks and the payout.
          long winnings = pBlockParty.GetBlockPartyWinnings();

          SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(
            (uint) PLAY_GENERAL_EVENTS.TRIGGERED_BLOCK_PARTY_DONE_A, 1));
          Debug.Log("Achievement Broadcast: #21 Complete 15 Block Party Bonus Rounds."
            + "  Special Event, ID = 1, Incr. = 1");

          SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(
            (uint) PLAY_GENERAL_EVENTS.TRIGGERED_BLOCK_PARTY_DONE_B, 1));
          Debug.Log("Achievement Broadcast: #22 Complete 30 Block Party Bonus Rounds."
            + "  Special Event, ID = 2, Incr. = 1");

          // Compared against the raw winnings value, 1000000 or more.
          if (winnings >= 1000000)
          {
            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(
              (uint) PLAY_GENERAL_EVENTS.TRIGGERED_BLOCK_PARTY_DONE_BIG, 1));
            Debug.Log("Achievement Broadcast: #24 Earn $10,000 in a single Bonus Round."
              + "  Special Event, ID = 3, Incr. = 1");
          }

          // Example: Block Party winnings of 500 plus an offset of 120 from the pick give 620. The
          // flag is cleared so a later Block Party from bonus symbols does not add an old offset.
          if (bWonBlockPartyOnReelPickem)
          {
            m_i64BonusWinAmount = winnings + i64_BlockPartyWinOffset_From_OnReelFeature;
            bWonBlockPartyOnReelPickem = false;
          }
          else
          {
            m_i64BonusWinAmount = winnings;
          }

          // Payout handling goes back to the base game once Block Party has ended.
          CheckPayoutStatus();
        }
      }
      else if (GetCurrentBonusID() == 1)
      {
        UpdatePickAPrezBonus();
      }
    }

    /// <summary>
    /// Each frame at most one branch runs, and only when its state matches and, for most, when the
    /// dummy sprite has finished its queued actions. With insta-spins no waits are queued, so the
    /// steps follow one another without the timed pauses.
    /// </summary>
    public virtual void UpdatePickAPrezBonus()
    {
      int i;
      float fTimer = PhantomUtil.PhantomGetTimeMS();

      // Opens picking: the flag is cleared, the presents' text pulses, the state becomes 2, and
      // the buttons become active and visible.
      if (iSubGameState == (int) BonusStates.PLAYING && pSprite_Dummy_PrezPick.ActionsComplete())
      {
        bWonBlockPartyOnReelPickem = false;

        for (i = 0; i < iPickAPrezSymbolCount; i++)
        {
          pList_PickAPrez_Text.At(i).SetPulseFade(fTimer, 1.0f, 0, 250, 1000);
        }

        if (!bInstaSpinsEnabled && bCheatONREELPickemPrizes)
        {
          for (i = 0; i < pList_PickAPrez_Prize_GreysNums.Size(); i++)
          {
            pList_PickAPrez_Prize_GreysNums.At(i).QueueFade(fTimer, 0, 0.2f, 250);
          }
        }

        iSubGameState = 2;
        pPallete_PickemButtons.SetActive(true);
        pPallete_PickemButtons.SetVisible(true);
      }
      else if (iSubGameState == 2 
        && pSprite_InstaSpin_Timer.ActionsComplete() && bInstaSpinsEnabled)
      {
        HandleAutomatedPickAPrez();
        pSprite_InstaSpin_Timer.QueueDummyAction(fTimer + 250, 0);
      }
      else if (iSubGameState == 3)
      {
        // Runs once after a click: the prompt text is removed, and the chosen present's word, if
        // its tile is not 0, and its coloured value fade in. A voice line is then queued 900 later
        // according to the prize's sign.
        pList_PickAPrez_Text.Clear();

        if (pList_PickAPrez_PrizeWords.At(iButtonClicked_4_OnReelFeature).GetCurrentTile() != 0)
        {
          pList_PickAPrez_PrizeWords.At(iButtonClicked_4_OnReelFeature)
            .QueueFade(fTimer, 0, 1.0f, 250);
        }

        pList_PickAPrez_Prize_ColoredNums.At(iButtonClicked_4_OnReelFeature)
          .QueueFade(fTimer, 0, 1.0f, 250);

        assetMap_JackpotBlockParty.pSample_PRESENT_CREDITS.Play();

        if (pList_OnReelFeature_Prizes.At(iButtonClicked_4_OnReelFeature) == 0)
        {
          if (!bInstaSpinsEnabled)
          {
            pSprite_Dummy_PrezPick.QueuePlaySound(fTimer + 900, 
              assetMap_JackpotBlockParty.pSample_SURPRISE);
          }
        }
        else if (pList_OnReelFeature_Prizes.At(iButtonClicked_4_OnReelFeature) > 0)
        {
          // Play Random DJ Credits
          int iPickAPrezCredits = UnityEngine.Random.Range(0, 5);

          switch (iPickAPrezCredits)
          {
            case 0:
              pSprite_Dummy_PrezPick.QueuePlaySound(
                fTimer + 900,
                  assetMap_JackpotBlockParty.pSample_en_US_DJCREDITS_01);
              break;
            case 1:
              pSprite_Dummy_PrezPick.QueuePlaySound(
                fTimer + 900, 
                  assetMap_JackpotBlockParty.pSample_en_US_DJCREDITS_02);
              break;
            case 2:
              pSprite_Dummy_PrezPick.QueuePlaySound(
                fTimer + 900, 
                  assetMap_JackpotBlockParty.pSample_en_US_DJCREDITS_03);
              break;
            case 3:
              pSprite_Dummy_PrezPick.QueuePlaySound(
                fTimer + 900, 
                  assetMap_JackpotBlockParty.pSample_en_US_DJCREDITS_04);
              break;
            case 4:
              pSprite_Dummy_PrezPick.QueuePlaySound(
                fTimer + 900, 
                  assetMap_JackpotBlockParty.pSample_en_US_DJCREDITS_05);
              break;
          }

          assetMap_JackpotBlockParty.pSample_AWW.Play();
        }
        else if (pList_OnReelFeature_Prizes.At(iButtonClicked_4_OnReelFeature) < 0)
        {
          pSprite_Dummy_PrezPick.QueuePlaySound(fTimer + 900,
              assetMap_JackpotBlockParty.pSample_en_US_DJ_BLOCKPARTYDELAY);
          assetMap_JackpotBlockParty.pSample_WOW.Play();
        }

        // A wait of 1000 before the other presents are revealed.
        if (!bInstaSpinsEnabled)
        {
          pSprite_Dummy_PrezPick.QueueDummyAction(fTimer, 1000);
        }

        iSubGameState = (int) BonusStates.CLEANUP;
      }
      else if (iSubGameState == (int) BonusStates.CLEANUP && pSprite_Dummy_PrezPick.ActionsComplete())
      {
        // Reveals the unpicked presents: their grey values fade in and their present sprites jump
        // to tile 23. Grey words fade in only where the tile is not 0.
        for (i = 0; i < pList_PickAPrez_Prize_GreysNums.Size(); i++)
        {
          if (i != iButtonClicked_4_OnReelFeature)
          {
            pList_PickAPrez_Prize_GreysNums.At(i).QueueFade(fTimer, 0, 1.0f, 250);
            pList_PickAPrez_Appear.At(i).SetCurrentTile(23);
          }
        }

        for (i = 0; i < pList_PickAPrez_PrizeGreyWords.Size(); i++)
        {
          if (i != iButtonClicked_4_OnReelFeature && pList_PickAPrez_PrizeGreyWords.At(i).GetCurrentTile() != 0)
          {
            pList_PickAPrez_PrizeGreyWords.At(i).QueueFade(fTimer, 0, 1.0f, 250);
          }
        }

        if (!bInstaSpinsEnabled)
        {
          pSprite_Dummy_PrezPick.QueueDummyAction(fTimer, 500);
        }

        iSubGameState = (int) BonusStates.CLEANUP2;
      }
      else if (iSubGameState == (int) BonusStates.CLEANUP2 && pSprite_Dummy_PrezPick.ActionsComplete())
      {
        // The prize's sign decides the result. Positive sets the bonus win to prize times total
        // bet, for example 5 times 40 gives 200, and adds this bonus's line to the reel set. Zero
        // or negative stores an offset and queues Block Party next.
        int temp2 = pList_OnReelFeature_Prizes.At(iButtonClicked_4_OnReelFeature);

        // Win Chance And Score Is Positive
        if (temp2 > 0)
        {

        }
        else if (temp2 == 0)
        {
          bWonBlockPartyOnReelPickem = true;
        }
        else if (temp2 < 0)
        {
          // Example: -3 becomes 3, and at a total bet of 40 the offset is 120; a zero prize gives
          // an offset of 0.
          temp2 *= -1;
          bWonBlockPartyOnReelPickem = true;
        }

        if (!bWonBlockPartyOnReelPickem)
        {
          m_i64BonusWinAmount = temp2 * GetTotalBetAmount(false);
          pListReelSets.At(0).AddWinningLine(m_CurrentBonusStack.Last().line);
        }
        else
        {
          i64_BlockPartyWinOffset_From_OnReelFeature = temp2 * GetTotalBetAmount(false);
          // Hides this bonus's payline info, since the win is paid through Block Party instead.
          m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo = false;

          PushBlockPartyBonusToFrontOfQueue();
        }

        if (!bInstaSpinsEnabled)
        {
          pSprite_Dummy_PrezPick.QueueDummyAction(fTimer, 2000);
        }

        iSubGameState = (int) BonusStates.ENDED;
      }
      else if (iSubGameState == (int) BonusStates.ENDED && pSprite_Dummy_PrezPick.ActionsComplete())
      {
        // Clears all per-pick state so the next pick starts empty. The count is set back to 0
        // because SetupPickemValues adds to it.
        pList_PickAPrez_Appear.Clear();
        pList_PickAPrez_Reveal.Clear();
        pList_PickAPrez_PrizeWords.Clear();
        pList_PickAPrez_PrizeGreyWords.Clear();
        pList_PickAPrez_Prize_ColoredNums.Clear();
        pList_PickAPrez_Prize_GreysNums.Clear();
        pList_PickAPrez_Text.Clear();
        pPallete_PickemButtons.SetVisible(false);
        pPallete_PickemButtons.SetActive(false);
        pPoints_PickAPrezPositions.Clear();
        pRects_PickAPrezButtons.Clear();
        iPickAPrezSymbolCount = 0;
        iButtonClicked_4_OnReelFeature = -1;

        if (!bInstaSpinsEnabled)
        {
          pSprite_BlackBox.QueueFade(fTimer, 1.0f, 0, 250);
        }

        assetMap_JackpotBlockParty.pSample_PRESENTPICK_MUSIC.Stop();

        for (i = 0; i < 5; i++)
        {
          bReelHasSymbolPresent4OnReelPickem[i] = false;
        }

        iSubGameState = (int) BonusStates.INACTIVE;

        // With Block Party pushed to the front, it runs after this point; otherwise the cash prize
        // is paid here.
        CheckPayoutStatus();
      }
    }

    /// <summary>
    /// A click is recorded, revealed and changes the state only while waiting for a pick. The
    /// event ID must be below the number of presents.
    /// </summary>
    protected void Handle_OnReelPickem(ButtonEvent be)
    {
      float fTimer = PhantomUtil.PhantomGetTimeMS();

      // This gate keeps a second click, or an automated pick, from overwriting a pick already
      // made.
      if (iSubGameState == (int) BonusStates.PLAYING + 1)
      {
        iButtonClicked_4_OnReelFeature = be.eventID;

        PhantomSprite temp = new PhantomSprite();
        temp.CreateFromTileMap(assetMap_JackpotBlockParty.pTileMap_PickAPresent_Anim);
        temp.SetMidPosition(pPoints_PickAPrezPositions.At(be.eventID));
        temp.SetFadeLevel(0);

        if (!bInstaSpinsEnabled)
        {
          temp.QueueFade(fTimer, 0, 1, 250);
          // The reveal plays tiles 7 to 22 on top of the present that was picked.
          temp.QueueTileMapAnimation(fTimer, 7, 22, 16);
        }

        pList_PickAPrez_Reveal.Add(temp);

        // State 3 blocks further clicks and lets UpdatePickAPrezBonus reveal the prize on its next
        // frame.
        iSubGameState = 3;
      }
    }

    public void HandleAutomatedPickAPrez()
    {
      ButtonEvent be = new ButtonEvent();
      // Picks a button ID from 0 to one less than the present count. Next leaves out its upper bound.
      rand = new System.Random();

      be.eventID = rand.Next(0, iPickAPrezSymbolCount);

      Handle_OnReelPickem(be);
    }

    public override void HandleReelLandedEvent(int reelSetID, int reelID)
    {
      base.HandleReelLandedEvent(reelSetID, reelID);

      // Default pause before the next reel stops; anticipation lengthens it to 1250 for reel 4.
      float fReelStopPauseDuration = 250;

      // Reel 0 counts if symbol 9 is anywhere on it. The overlay animates over that symbol's row
      // with a horn 250 later.
      if (reelID == 0 
        && GetNumberOfSymbolsOnReel(reelSetID, 0, 9) > 0)
      {
        iBlockPartyBonusSymbolCount++;

        if (!bInstaSpinsEnabled)
        {
          pSprite_BonusR1.SetMidPosition(GetSymbolMidPosition(
            reelSetID, reelID, GetSymbolRowOnReel(reelSetID, reelID, 9)));
          pSprite_BonusR1.QueueTileMapAnimation(
            PhantomUtil.PhantomGetTimeMS() + 250, 0, 16, 16);
          pSprite_BonusR1.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0, 1, 100);
          pSprite_BonusR1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250,
              assetMap_JackpotBlockParty.pSample_PARTY_HORN1);
        }
      }

      // Reel 2 counts symbol 10 only if reel 0 already counted, which keeps the sequence in order.
      if (reelID == 2 && 
        GetNumberOfSymbolsOnReel(reelSetID, 2, 10) > 0
        && iBlockPartyBonusSymbolCount == 1)
      {
        iBlockPartyBonusSymbolCount++;

        if (!bInstaSpinsEnabled)
        {
          pSprite_BonusR3.SetMidPosition(GetSymbolMidPosition(reelSetID, 
            reelID, GetSymbolRowOnReel(reelSetID, reelID, 10)));
          pSprite_BonusR3.QueueTileMapAnimation(
            PhantomUtil.PhantomGetTimeMS() + 250, 0, 16, 16);
          pSprite_BonusR3.QueueFade(
            PhantomUtil.PhantomGetTimeMS() + 250, 0, 1, 100);
          pSprite_BonusR3.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250,
              assetMap_JackpotBlockParty.pSample_PARTY_HORN2);
        }
      }

      // Reel 4 counts symbol 11 only after the first two steps. Its overlay plays tiles 0 to 19,
      // followed by a shout at 500.
      if (reelID == 4 && GetNumberOfSymbolsOnReel(reelSetID, 4, 11) > 0 && iBlockPartyBonusSymbolCount == 2)
      {
        iBlockPartyBonusSymbolCount++;

        if (!bInstaSpinsEnabled)
        {
          pSprite_BonusR5.SetMidPosition(GetSymbolMidPosition(reelSetID, reelID, 
            GetSymbolRowOnReel(reelSetID, reelID, 11)));
          pSprite_BonusR5.QueueTileMapAnimation(
            PhantomUtil.PhantomGetTimeMS() + 250, 0, 19, 19);
          pSprite_BonusR5.QueueFade(PhantomUtil.PhantomGetTimeMS() + 250, 0, 1, 100);
          pSprite_BonusR5.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 250,
              assetMap_JackpotBlockParty.pSample_PARTY_HORN3);
          pSprite_BonusR5.QueuePlaySound(PhantomUtil.PhantomGetTimeMS() + 500,
              assetMap_JackpotBlockParty.pSample_BLOCKPARTY_SHOUT);
        }
      }

      // Example: 9 on reel 0 and 10 on reel 2 give a count of 2. When reel 3 lands, anticipation
      // starts and reel 4 is stopped 1250 later instead of 250.
      if (iBlockPartyBonusSymbolCount == 2 && reelID == 3)
      {
        fReelStopPauseDuration = 1250;
        DoAnticipation();
      }

      // Anticipation ends when reel 4 lands, whatever that reel shows.
      if (reelID == 4)
      {
        StopAnticipation();
      }

      // Each landing starts the next reel's stop; reel 4 is last, so nothing follows it.
      if (reelID < 4)
      {
        pListReelSets[reelSetID].StopReel(reelID + 1, fReelStopPauseDuration);
      }

      // Every reel landing plays the stop sound, including in insta-spin mode.
      assetMap_JackpotBlockParty.pSample_ReelStop.Play();
    }

    public override void UpdatePreSymbolLayer()
    {
      base.UpdatePreSymbolLayer();
      pSprite_ReelFrame.Update();
    }

    public override void RenderPreSymbolLayer()
    {
      base.RenderPreSymbolLayer();
      pSprite_ReelFrame.Draw();
    }

    public override void RenderSymbolOverlayLayer()
    {
      base.RenderSymbolOverlayLayer();

      // The bonus-symbol overlays and the dimming box draw above the symbols, so they appear over
      // the reels.
      pSprite_BonusR1.Update();
      pSprite_BonusR1.Draw();
      pSprite_BonusR3.Update();
      pSprite_BonusR3.Draw();
      pSprite_BonusR5.Update();
      pSprite_BonusR5.Draw();

      pSprite_BlackBox.Update();
      pSprite_BlackBox.Draw();
    }

    public override void RenderBonusRound()
    {
      base.RenderBonusRound();

      RenderReelStuff();
    }

    /// <summary>
    /// Draws Block Party only while the current bonus is ID 0.
    /// </summary>
    protected void RenderBlockParty()
    {
      if (GetCurrentBonusID() == 0)
      {
        pBlockParty.Draw();
      }
    }

    protected void RenderBonusBackground()
    {
      if (GetCurrentBonusID() == 0)
      {
        pBlockParty.DrawBonusBackground();
      }
    }

    /// <summary>
    /// Draw order for bonus frames: reel layers first, then the Block Party background and
    /// dashboard, then Block Party itself, then overlays and celebrations on top.
    /// </summary>
    protected virtual void RenderReelStuff()
    {
      // Symblols and Paylines
      RenderReelPlateLayer();
      RenderGameLogoAndInfoBanners();
      RenderPreSymbolLayer();
      RenderSymbolsLayer();
      RenderSymbolOverlayLayer();
      RenderPaylineLayer();
      RenderPaylineOverlayLayer();
      RenderCreditAndBetInformation();

      RenderDashboardInformationText();
      RenderSkittles();

      // Background
      RenderBonusBackground();
      RenderDashboard();
      RenderBlockParty();

      // OverLay
      RenderGameOverlay();
      RenderCelebrations();
    }

    public override void RenderGameOverlay()
    {
      base.RenderGameOverlay();

      // The two timer sprites are updated here in the overlay pass, which also runs in the
      // base-game and paychart states.
      pSprite_Dummy_PrezPick.Update();
      pSprite_InstaSpin_Timer.Update();

      {
        // Lists draw in this order: presents, prompt text, reveal, grey words, words, grey values,
        // coloured values. So values sit on top of words, and words on top of presents.
        int i, end = pList_PickAPrez_Appear.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_Appear.At(i).Update();
          pList_PickAPrez_Appear.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_Text.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_Text.At(i).Update();
          pList_PickAPrez_Text.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_Reveal.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_Reveal.At(i).Update();
          pList_PickAPrez_Reveal.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_PrizeGreyWords.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_PrizeGreyWords.At(i).Update();
          pList_PickAPrez_PrizeGreyWords.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_PrizeWords.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_PrizeWords.At(i).Update();
          pList_PickAPrez_PrizeWords.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_Prize_GreysNums.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_Prize_GreysNums.At(i).Update();
          pList_PickAPrez_Prize_GreysNums.At(i).Draw();
        }
      }

      {
        int i, end = pList_PickAPrez_Prize_ColoredNums.Size();

        for (i = 0; i < end; i++)
        {
          pList_PickAPrez_Prize_ColoredNums.At(i).Update();
          pList_PickAPrez_Prize_ColoredNums.At(i).Draw();
        }
      }

      // The palette stays null until SetupPickemValues creates it for the first pick.
      if (pPallete_PickemButtons != null)
      {
        pPallete_PickemButtons.Update();
        pPallete_PickemButtons.Draw(null);
      }

      // The transition draws last in the overlay, so it covers the reels during the Block Party
      // intro.
      pSprite_Transition.Update();
      pSprite_Transition.Draw();
    }

    public override void RenderReelPlateLayer()
    {
      base.RenderReelPlateLayer();

      // The anticipation sprites are not drawn while a skill stop is in progress.
      if (!m_bDoingSkillStop)
      {
        pSprite_AnticipationFrame.Update();
        pSprite_AnticipationFrame.Draw();
        pSprite_AnticipationFlash.Update();
        pSprite_AnticipationFlash.Draw();
      }
    }

    public override void DoSkillStop()
    {
      base.DoSkillStop();
      // Clears queued anticipation pulses so they do not play after the reels are stopped early.
      pSprite_AnticipationFlash.ClearActionsQueue();
      pSprite_AnticipationFrame.ClearActionsQueue();
    }

    /// <summary>
    /// Timeline from start: the frame grows from 1.7 to 2 at 0, 500 and 1000, and pulses its fade
    /// every 250 until it fades to 0 at 1750. The flash scales and fades at 1500 and goes out by
    /// 2000. The sound plays even when the visuals are skipped for a skill stop or insta-spins.
    /// </summary>
    public virtual void DoAnticipation()
    {
      float start = PhantomUtil.PhantomGetTimeMS();

      if (!m_bDoingSkillStop && !bInstaSpinsEnabled)
      {
        pSprite_AnticipationFrame.QueueScale(start, 1.7f, 2, 500);
        pSprite_AnticipationFrame.QueueScale(start + 500, 1.7f, 2, 500);
        pSprite_AnticipationFrame.QueueScale(start + 1000, 1.7f, 2, 500);

        pSprite_AnticipationFlash.QueueScale(start + 1500, 1.3f, 4, 500);
        pSprite_AnticipationFlash.QueueFade(start + 1500, 1, 0.25f, 250);
        pSprite_AnticipationFlash.QueueFade(start + 1750, 1, 0, 250);

        pSprite_AnticipationFrame.QueueFade(start, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 250, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 500, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 750, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 1000, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 1250, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 1500, 1, 0.25f, 250);
        pSprite_AnticipationFrame.QueueFade(start + 1750, 1, 0, 250);
      }

      assetMap_JackpotBlockParty.pSample_Anticipation.Play();
    }

    public virtual void StopAnticipation()
    {
      // Hides both sprites at once. Their queued actions are not cleared here; DoSkillStop clears
      // them.
      pSprite_AnticipationFlash.SetFadeLevel(0);
      pSprite_AnticipationFrame.SetFadeLevel(0);
      assetMap_JackpotBlockParty.pSample_Anticipation.Stop();
    }
    
    /// <summary>
    /// Resets per-spin state before each spin: the pick flags, the bonus overlays, the sequence
    /// count, the present count and the button rects. The present positions are cleared later, by
    /// SetupPickemValues.
    /// </summary>
    protected override void ResetSpinBasedVariables()
    {
      base.ResetSpinBasedVariables();

      for (int i = 0; i < 5; i++)
      {
        bReelHasSymbolPresent4OnReelPickem[i] = false;
      }

      pSprite_BonusR1.SetFadeLevel(0);
      pSprite_BonusR3.SetFadeLevel(0);
      pSprite_BonusR5.SetFadeLevel(0);
      iBlockPartyBonusSymbolCount = 0;
      iPickAPrezSymbolCount = 0;
      pRects_PickAPrezButtons.Clear();
    }
  }
}
