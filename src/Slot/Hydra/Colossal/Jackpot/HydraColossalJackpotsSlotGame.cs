/*
 * Extends the colossal slot game with a mystery-symbol feature, a win stack of mini reels,
 * free-spin bonus screens and a minimum-win guarantee for free spins. The Init overrides build the
 * asset maps, sprites, heat meter, win stack and celebrations, and InitWinstack needs the graphics
 * asset map to exist already. During a spin, SetupPostSpinVariables scans the final reel stops for
 * mystery symbols, which blocks skill stop. UpdateSpinningReelsState counts mystery symbols as
 * each main reel lands and, once all main reels stop, picks colossal target cells and flies
 * transfer sprites to them. AddPrePayBonusRoundsToQueue then queues the reveal, free-spin and
 * payline bonuses, which InitBonus and UpdateBonus drive by bonus ID through queued sprite timers,
 * and ResetSpinBasedVariables clears the per-spin state before the next spin.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot
{
  /// <summary>
  /// Abstract class. IsThisSymbolAMysterySymbol, GetNumberOfMysterySymbolsToGenerateForSymbol, the
  /// animation getters and the reveal symbol getters return false, 0, null or -1 here, so the
  /// mystery feature does nothing until a subclass overrides them.
  /// </summary>
  public abstract class HydraColossalJackpotsSlotGame : HydraColossalSlotGame
  {
    #region Miscalleanous Instance Member Variables
    //This is sort of arbitrary. What we want are sprites with scales ranging from 1 to 1.5. No Harm in doubling those values however
    protected PhantomSprite pSprite_PaylineRendererScale;
    /// <summary>
    /// Built as HydraColossalJackpotsWinstack in InitWinstack. The many "as
    /// HydraColossalJackpotsWinstack" casts in this class rely on that concrete type, so an
    /// override of InitWinstack that builds another winstack type would make those casts yield
    /// null.
    /// </summary>
    protected HydraWinstack pWinstack;
    /// <summary>
    /// One flag per main reel. It is set once that reel has stopped and its rows have been scanned
    /// in UpdateSpinningReelsState, so each reel is counted only once per spin;
    /// ResetSpinBasedVariables clears it.
    /// </summary>
    protected bool[] bArray_ReelHasBeenCheckedForMysterySymbol;
    /// <summary>
    /// Indexed [colossal column][0-based row]; true marks a colossal cell that a mystery symbol
    /// lands on. It is replaced by the result of GetMysterySymbolPositions when the feature fires,
    /// and ConvertBoolArrayToPhantomList, CreateMysteryRevealSprites and
    /// SetSymbolTypesForMysteryReveal read it.
    /// </summary>
    protected bool[][] bArray_MysterySymbolPositions;
    /// <summary>
    /// Running total of mystery symbols for the spin, summed from the per-reel counts once all main
    /// reels stop. It goes back to 0 after the transfer starts and in ResetSpinBasedVariables.
    /// </summary>
    protected int nNumberOfMysterySymbolsToGenerate;

    /// <summary>
    /// One transfer sprite per generated mystery symbol, flown from its source cell to a colossal
    /// target. This list must stay the same length as pList_MysterySymbolIdleSprites, because
    /// several loops index both lists with one counter.
    /// </summary>
    protected PhantomArrayList<PhantomSprite> pList_MysterySymbolTransferSprites;
    /// <summary>
    /// Idle sprites, one per transfer sprite. They are placed on the colossal targets when the
    /// flight ends and hidden again when the reveal bonus starts.
    /// </summary>
    protected PhantomArrayList<PhantomSprite> pList_MysterySymbolIdleSprites;

    /// <summary>
    /// Set when mystery symbols were generated this spin. It makes AddPrePayBonusRoundsToQueue
    /// queue the reveal bonus and the payline countup, and it lets PerformInstantTransfer run.
    /// </summary>
    protected bool bNeedToDoMysterySymbolReveal;
    /// <summary>
    /// Symbol types that main-reel mystery cells and marked colossal cells turn into. Both are
    /// fetched at reveal start from the two Get...ForMysterySymbolReveal hooks and are -1 at other
    /// times.
    /// </summary>
    protected int iMainSymbolTypeToTurnInto;
    protected int iColossalSymbolTypeToTurnInto;

    /// <summary>
    /// Reveal animations, one per main-reel mystery cell and one per marked colossal cell.
    /// CreateMysteryRevealSprites builds them and RenderGameOverlay draws them.
    /// </summary>
    protected PhantomArrayList<PhantomSprite> pList_MysteryRevealSprites;

    /// <summary>
    /// Two-phase latch for reveal bonus 92 in UpdateBonus. It is false while the reveal timer runs
    /// and true after the symbol types have been swapped, so the swap happens once.
    /// </summary>
    protected bool bReadyToEndRevealBonus;

    // First two indices is reel and row positions. 3rd index, we keep a count of how many generation effects the symbol has. 
    // This needs to be an int array instead of simply an int cause we're passing it by reference.

    protected int[] iArray_NumberOfMysterySymbolsGeneratedOnReel;
    /// <summary>
    /// Sized [normal reel][normal row][1] in InitPostAssetVariables. Each cell holds the count
    /// produced by the mystery symbol at that cell, or 0, and is zeroed every spin.
    /// </summary>
    protected int[][][] iReelRowAndSymbolGenerationCount;

    /// <summary>
    /// Guards the end-of-spin mystery block in UpdateSpinningReelsState. Target positions and
    /// sprites are then created only once per spin, even though that method is called again and
    /// again while the reels spin.
    /// </summary>
    protected bool bHaveDoneMysterySymbolFeatureThisSpin;
    /// <summary>
    /// Set by SetupPostSpinVariables when any final reel stop shows a mystery symbol.
    /// OkayToDoSkillStop refuses skill stop while it is true.
    /// </summary>
    protected bool bFoundMysterySymbol;

    protected bool[] bReelWasCountedAsHiddenBonusSymbol;
    /// <summary>
    /// When true, every mystery cell generates 20 symbols instead of the hook's count.
    /// PostSpinCleanup clears it, so it lasts one spin.
    /// </summary>
    protected bool CHEAT_MaxButterflies;


    /// <summary>
    /// Banner sprites for the free-spin bonus screens. All are created at fade 0 in
    /// InitPhantomSprites and faded in and out by InitBonusTriggered, InitBonus and UpdateBonus.
    /// </summary>
    protected PhantomSprite pSprite_BonusTriggered;
    protected PhantomSprite pSprite_FreeSpinsAwarded;
    protected PhantomSprite pSprite_FreeSpinsAwardedText;
    protected PhantomSprite pSprite_TouchToStartBonus;

    protected int iNumberOfScattersBeforeFreeSpins;

    protected HydraColossalJackpotsGraphicsAssetMap pAssetMap_ColossalJackpots_Graphics;
    protected HydraColossalJackpotsSoundAssetMap pAssetMap_ColossalJackpots_Sounds;

    protected HydraBladeAssetMap pAssetMap_Blade;

    /// <summary>
    /// Vertical pixel offsets for win-stack rects. InitWinstack divides each by 720 before adding
    /// it to the rect's y, so -2 moves a rect by about -0.0028.
    /// </summary>
    private float fMiniReelFrameYAdjustment = -2;
    private float fMiniReelTextRectYAdjustment = -3;

    private float fColossalMiniReelFrameYAdjustment = -2;

    private float fLineTextPos = -10;
    private float fColossalLineTextPos = -13;

    /// <summary>
    /// Holds the "Pays On N Lines!" text set for bonus 93. RenderPreSymbolLayer draws it, and it is
    /// blanked each spin.
    /// </summary>
    protected PhantomSprite pSprite_PaysOnLinesText;

    private float fMiniReelTextColossalYAdjustment = -5;


    /// <summary>
    /// Free-spin win offset, captured in CalibrateNormalSpins before base runs. The bonus guarantee
    /// check adds it to the free-spin total and then zeroes it.
    /// </summary>
    protected long lScatterWinAmountForBonusGuaranteeCalculation;

    /// <summary>
    /// Payline cycle period, set to 750 in InitPreAssetVariables and returned by
    /// GetPaylineCycleInterval.
    /// </summary>
    protected float fBasePaylineCycleRate;

    /// <summary>
    /// Bonus guarantee badge, centred on the point (0.5, 0.5). It is shown for about 2.5 s when the
    /// guarantee tops up a free-spin win.
    /// </summary>
    protected PhantomSprite pSprite_BonusGuarantee;

    #endregion

    protected HydraColossalJackpotsSlotGame() : base()
    {
    }

    /// <summary>
    /// Runs base first, then overrides its feature switches and resets the mystery state. The three
    /// sprite lists are allocated here, so they exist before any render or reset call touches them.
    /// </summary>
    public override void InitPreAssetVariables()
    {
      base.InitPreAssetVariables();
      bCreateSymbolHighlighters = false;
      bReelsNudge = false;
      bTransfersWildSymbols = false;

      // The same 750 is stored locally and pushed to the base class, so GetPaylineCycleInterval
      // and the base cycle rate agree.
      fBasePaylineCycleRate = 750f;
      SetBasePaylineCycleRate(fBasePaylineCycleRate);

      bSortWinningLinesNumerically = false;

      nNumberOfMysterySymbolsToGenerate = 0;

      pList_MysterySymbolTransferSprites = new PhantomArrayList<PhantomSprite>();
      pList_MysterySymbolIdleSprites = new PhantomArrayList<PhantomSprite>();
      pList_MysteryRevealSprites = new PhantomArrayList<PhantomSprite>();

      bNeedToDoMysterySymbolReveal = false;
      iMainSymbolTypeToTurnInto = -1;
      iColossalSymbolTypeToTurnInto = -1;

      bDoTouchToStart = false;

      bReadyToEndRevealBonus = false;

      lScatterWinAmountForBonusGuaranteeCalculation = 0;

      bHaveDoneMysterySymbolFeatureThisSpin = false;
      bDrawWithinWidthOnMessageBarFont = true;

      bPlayCelebrationsDuringFreeSpins = true;

      iNumberOfScattersBeforeFreeSpins = 0;

      CHEAT_MaxButterflies = false;
    }



    //Override
    protected override void InitSymbolLists()
    {
      // Builds the win stack before the base symbol lists. InitWinstack reads
      // pAssetMap_ColossalJackpots_Graphics, so InitializeAssetMaps must have run by this point.
      InitWinstack();
      base.InitSymbolLists();
    }
    public override void InitPostAssetVariables()
    {
      // The array sizes below depend on reel and row counts that base sets up, so base runs first.
      base.InitPostAssetVariables();

      bArray_ReelHasBeenCheckedForMysterySymbol = new bool[nNumberOfNormalReels];

      bArray_MysterySymbolPositions = new bool[nNumberOfColossalReels][];

      iArray_NumberOfMysterySymbolsGeneratedOnReel = new int[nNumberOfNormalReels];
      // Jagged [reel][row][1], so each cell's count can be passed by reference, as the field note
      // explains.
      iReelRowAndSymbolGenerationCount = new int[nNumberOfNormalReels][][];

      bReelWasCountedAsHiddenBonusSymbol = new bool[nNumberOfTotalReels];

      for (int i = 0; i < nNumberOfColossalReels; ++i)
      {
        bArray_MysterySymbolPositions[i] = new bool[nNumberOfColossalRows];

        for (int j = 0; j < nNumberOfColossalRows; ++j)
        {
          bArray_MysterySymbolPositions[i][j] = false;
        }
      }
      for (int i = 0; i < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; ++i)
      {
        iArray_NumberOfMysterySymbolsGeneratedOnReel[i] = 0;
      }

      for (int i = 0; i < iReelRowAndSymbolGenerationCount.Length; ++i)
      {
        iReelRowAndSymbolGenerationCount[i] = new int[nNumberOfNormalRows][];
        for (int j = 0; j < nNumberOfNormalRows; ++j)
        {
          iReelRowAndSymbolGenerationCount[i][j] = new int[1];
          iReelRowAndSymbolGenerationCount[i][j][0] = 0;
        }
      }

      for (int i = 0; i < nNumberOfTotalReels; ++i)
      {
        bReelWasCountedAsHiddenBonusSymbol[i] = false;
      }

      // pWinstack is null until InitWinstack has run, so the reset is guarded.
      if (null != pWinstack)
      {
        pWinstack.ResetForNewSpin();
      }
    }

    protected override void InitializeAssetMaps()
    {
      base.InitializeAssetMaps();
      // All three maps are built from the same atlas and added to assetMapManager. Later init
      // steps read their textures, rects, fonts and samples.
      pAssetMap_ColossalJackpots_Graphics = new HydraColossalJackpotsGraphicsAssetMap(atlas);
      pAssetMap_Blade = new HydraBladeAssetMap(atlas);
      pAssetMap_ColossalJackpots_Sounds = new HydraColossalJackpotsSoundAssetMap(atlas);

      assetMapManager.Add(pAssetMap_ColossalJackpots_Graphics);
      assetMapManager.Add(pAssetMap_ColossalJackpots_Sounds);
      assetMapManager.Add(pAssetMap_Blade);
    }

    public override void InitPhantomSprites()
    {
      base.InitPhantomSprites();
      // Never drawn. Its scale is the value the payline renderer gets through
      // GetGlobalReelframeScale.
      pSprite_PaylineRendererScale = new PhantomSprite();
      pSprite_PaylineRendererScale.SetScale(1.0f);
      pSprite_BonusTriggered = new PhantomSprite();
      pSprite_BonusTriggered.CreateFromPhantomTexture(pAssetMap_ColossalJackpots_Graphics.pTexture_BonusTriggered);
      pSprite_BonusTriggered.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackCenterText").Center());
      pSprite_BonusTriggered.SetFadeLevel(0.0f);

      pSprite_FreeSpinsAwarded = new PhantomSprite();
      pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_ColossalJackpots_Graphics.pTexture_FreeSpinsAwarded);
      pSprite_FreeSpinsAwarded.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackCenterText").Center());
      pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);

      pSprite_FreeSpinsAwardedText = new PhantomSprite();
      // Created with empty text; CountupNumberOfFreeSpinsWon fills it from "0" upward.
      pSprite_FreeSpinsAwardedText.CreateFromText(string.Empty, pAssetMap_ColossalJackpots_Graphics.pFont_WinstackFont);
      pSprite_FreeSpinsAwardedText.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("FSAwardedFontRect").Center());
      pSprite_FreeSpinsAwardedText.SetFadeLevel(0.0f);

      pSprite_TouchToStartBonus = new PhantomSprite();
      pSprite_TouchToStartBonus.CreateFromPhantomTexture(pAssetMap_ColossalJackpots_Graphics.pTexture_TouchToStartBonus);
      pSprite_TouchToStartBonus.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("StartBonus").Center());
      // The colour comes from the GetTouchToStartColor hook, which returns white by default.
      pSprite_TouchToStartBonus.SetColor(GetTouchToStartColor());
      pSprite_TouchToStartBonus.SetFadeLevel(0.0f);



      PhantomRect pHeatMeterFrameRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HeatMeter");
      // Moves the heat meter rect's y by -10/1200 (about -0.0083). Its centre then places the
      // pays-on-lines text.
      pHeatMeterFrameRect.y -= (10.0f / 1200);

      pSprite_PaysOnLinesText = new PhantomSprite();
      pSprite_PaysOnLinesText.CreateFromText(string.Empty, pAssetMap_ColossalJackpots_Graphics.pFont_MessageBarFont);

      pSprite_PaysOnLinesText.SetMidPosition(pHeatMeterFrameRect.Center());



      pSprite_BonusGuarantee = new PhantomSprite();
      pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);

      pSprite_BonusGuarantee.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
      pSprite_BonusGuarantee.SetFadeLevel(0);
    }

    protected override void InitHeatMeter()
    {
      base.InitHeatMeter();
      // The fill sprite and clip rects share the "HeatMeter" rect with the frame. The clip rect
      // starts with width 0, and pRect_HeatMeterClipRect_Full keeps the full width w at the same
      // position and height.
      PhantomRect pHeatMeterPosition = GetHeatMeterDashLocation();
      pSprite_HeatMeter = new PhantomSprite();
      pSprite_HeatMeterTimer = new PhantomSprite();
      pSprite_HeatMeterFrame = new PhantomSprite();
      pSprite_HeatMeterFrame.CreateFromPhantomTexture(GetHeatMeterFrameTexture());
      pSprite_HeatMeterFrame.SetFadeLevel(1.0f);


      pSprite_HeatMeterFrame.SetMidPosition(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HeatMeter").Center());

      pSprite_HeatMeter.CreateFromPhantomTexture(GetHeatMeterTexture());
      pSprite_HeatMeter.SetMidPosition(pHeatMeterPosition.Center());
      pRect_HeatMeter_Position = pHeatMeterPosition;
      pRect_HeatMeterClipRect = new PhantomRect(pHeatMeterPosition.x, pHeatMeterPosition.y, 0, pHeatMeterPosition.h);
      pRect_HeatMeterClipRect_Full = new PhantomRect(pHeatMeterPosition.x, pHeatMeterPosition.y, pHeatMeterPosition.w, pHeatMeterPosition.h);
    }

    protected override PhantomTexture GetHeatMeterTexture()
    {
      return pAssetMap_ColossalJackpots_Graphics.pTexture_HeatMeter;
    }

    protected override PhantomRect GetHeatMeterDashLocation()
    {
      return pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("HeatMeter");
    }

    protected override PhantomRect GetHeatMeterSeperatedLocation()
    {
      return base.GetHeatMeterSeperatedLocation();
    }

    protected override PhantomRect GetHeatMeterFrameSeperatedLocation()
    {
      return base.GetHeatMeterFrameSeperatedLocation();
    }

    public virtual void InitWinstack()
    {
      //Init Line Text Rects
      //It's part of the texture, so we have to be careful of how many pixels we adjust it
      PhantomRect pMainMiniReelFontRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainMiniReelFontRect");
      // -10 / 720 is about -0.0139 added to y; the colossal rect below gets -13 / 720.
      pMainMiniReelFontRect.y += (fLineTextPos / 720.0f);

      PhantomRect pColossalMiniReelFontRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalMiniReelFontRect");
      pColossalMiniReelFontRect.y += (fColossalLineTextPos / 720.0f);

      PhantomRect pSymbolSampleRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainMiniSampleSymbol_12x8");
      PhantomRect pColossalSymbolSampleRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalMiniSampleSymbol_7x4");

      // Build PhantomArrayLists with the 5 normal mini-reels and the colossal mini-reel

      PhantomArrayList<PhantomRect> pReelRects = new PhantomArrayList<PhantomRect>();
      PhantomArrayList<PhantomRect> pColossalReelRects = new PhantomArrayList<PhantomRect>();
      PhantomArrayList<PhantomRect> pAdditionalSymbolRects = new PhantomArrayList<PhantomRect>();

      for (int i = 0; i < nNumberOfTotalReels; ++i)
      {
        if (i < nNumberOfNormalReels)
        {
          // For normal reels, N = i + 1 picks the "MainMiniReelN" and "WinningSymbolN" rects, so
          // reel 0 uses "MainMiniReel1".
          pReelRects.Add(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainMiniReel" + (i + 1).ToString()));
          PhantomRect pDestinationRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinningSymbol" + (i + 1).ToString());
          pAdditionalSymbolRects.Add(pDestinationRect);
        }
        else
        {
          // For colossal reels, N = i - (nNumberOfNormalReels - 1). With 5 normal reels, reel 5
          // maps to "ColossalMiniReel1" and reel 9 to "ColossalMiniReel5".
          pColossalReelRects.Add(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalMiniReel" + (i - (nNumberOfNormalReels - 1)).ToString()));
        }
      }

      PhantomRect pWinstackCenterTextSampleRect_Narrow = new PhantomRect(0, 0, 0.015234375f, 0.01875f);

      // Widens the centre-text rect by 36/1280, moves it left by 21/1280 and shifts its y by
      // -10/1200. Both text areas of the winning-symbol area are given clones of this one rect.
      pWinstackCenterTextSampleRect_Narrow = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackCenterText");
      pWinstackCenterTextSampleRect_Narrow.x -= (21f / 1280.0f);
      pWinstackCenterTextSampleRect_Narrow.y -= (10f / 1200f);
      pWinstackCenterTextSampleRect_Narrow.w += (36.0f / 1280.0f);

      PhantomRect pMainMiniReelFrameRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainMiniReelFrame");
      pMainMiniReelFrameRect.y += (fMiniReelFrameYAdjustment / 720.0f);

      PhantomRect pMiniReelTextRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MiniReelText_Main");
      pMiniReelTextRect.y += (fMiniReelTextRectYAdjustment / 720.0f);

      PhantomRect pColossalMiniReelFrameRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalMiniReelFrame");
      pColossalMiniReelFrameRect.y += (fColossalMiniReelFrameYAdjustment / 720.0f);

      PhantomRect pColossalMiniReelTextRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MiniReelText_Colossal");
      pColossalMiniReelTextRect.y += (fMiniReelTextColossalYAdjustment / 720.0f);

      // pWinstack is typed as HydraWinstack but built as HydraColossalJackpotsWinstack, which
      // every cast below needs.
      pWinstack = new HydraColossalJackpotsWinstack(pAssetMap_ColossalJackpots_Graphics.pTexture_MainMiniReelGrid, pMainMiniReelFrameRect, 0.85f, 0.7f);

      pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox,
                          pSymbolSampleRect.Clone(),
                          pReelRects,
                          4,
                          pAssetMap_ColossalJackpots_Graphics.pTileMap_MiniReelTexts,
                          1,
                          pMiniReelTextRect,
                          0,
                          1,
                          2);

      pWinstack.InitPaysArea(pAssetMap_ColossalJackpots_Graphics.pFont_WinstackFont,
                              pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("PaysWinStackFontRect"),
                              1.0f,
                              pAssetMap_ColossalJackpots_Graphics.pTexture_WinstackPaysTexture,
                              pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("PaysWinStack"));
      pWinstack.InitWinningSymbolArea(pAdditionalSymbolRects,
                                        0.4f,
                                        pWinstackCenterTextSampleRect_Narrow.Clone(),
                                        pWinstackCenterTextSampleRect_Narrow.Clone());
      pWinstack.InitLineText(pAssetMap_ColossalJackpots_Graphics.pFont_MiniReelFont, pMainMiniReelFontRect, 1.2f);

      ((pWinstack as HydraColossalJackpotsWinstack)).SetColossalBackground(pAssetMap_ColossalJackpots_Graphics.pTexture_ColossalMiniReelGrid, pColossalMiniReelFrameRect);

      ((pWinstack as HydraColossalJackpotsWinstack)).InitColossalGrid(assetMap_HydraBase.pTexture_whiteBox,
                                                                      pColossalSymbolSampleRect.Clone(),
                                                                      pColossalReelRects,
                                                                      12,
                                                                      pColossalMiniReelTextRect);
      ((pWinstack as HydraColossalJackpotsWinstack)).InitColossalLineTextLocation(pColossalMiniReelFontRect);
      
      pWinstack.SetVisibility(true);

      ((pWinstack as HydraColossalJackpotsWinstack)).SetGridOverlays(pAssetMap_ColossalJackpots_Graphics.pTexture_NormalGridOverlay,
                                                                      pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainGrid"),
                                                                      pAssetMap_ColossalJackpots_Graphics.pTexture_ColossalGridOverlay,
                                                                      pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalGrid"));

      ((pWinstack as HydraColossalJackpotsWinstack)).InitBonusPaysGraphic(pAssetMap_ColossalJackpots_Graphics.pTexture_BonusPays,
                                                                          pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackCenterText"));
      ((pWinstack as HydraColossalJackpotsWinstack)).InitScatterPaysGraphic(pAssetMap_ColossalJackpots_Graphics.pTexture_ScatterPays,
                                                                          pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinStackCenterText"));
      ((pWinstack as HydraColossalJackpotsWinstack)).SetColossalWinningSymbolScale(0.65f);

      pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainMiniReelFrame"), 0.1f);

      ((pWinstack as HydraColossalJackpotsWinstack)).SetBonusSymbolIndices(GetBonusSymbolIndices());
    }

    /// <summary>
    /// Returns an empty list by default; subclasses return the symbol indices the win stack should
    /// treat as bonus symbols.
    /// </summary>
    protected virtual PhantomArrayList<int> GetBonusSymbolIndices()
    {
      PhantomArrayList<int> returnedList = new PhantomArrayList<int>();
      return returnedList;
    }

    public override void InitCelebrations()
    {
      // Stored in the base manager field but built as HydraColossalJackpotsSlotCelebrations, which
      // every cast below depends on.
      pSlotCelebrationManager = new HydraColossalJackpotsSlotCelebrations(m_bShowAsCash, false);

      ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
      ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);

      pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_ColossalJackpots_Graphics.pParticle_CoinSpray, 3);
      pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_ColossalJackpots_Graphics.pParticle_Jewels, 4);
      ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetUsingWinMeter(CONFIG_UsingInGameDashboard);
      ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).InitBigWinBeams(pAssetMap_ColossalJackpots_Graphics.pTexture_LightBeams, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinBeams_Rotate44.2Degrees").Center());
      ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);
      // The win fonts, big-win meter, glow and flash are set up only when
      // CONFIG_UsingInGameDashboard is true. Otherwise the manager gets SetUsingWinMeter(false)
      // and none of these parts.
      if (CONFIG_UsingInGameDashboard)
      {
        pSlotCelebrationManager.InitWinFonts(pAssetMap_ColossalJackpots_Graphics.pFont_Meter,
                                              pAssetMap_ColossalJackpots_Graphics.pFont_Meter,
                                              pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinFontRect"),
                                              pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinFontRect"));
        PhantomRect pBigWinMeterFontRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinMeterFontRect");

        // Moves the big-win font rect's y by -0.008333334, the same amount as the 10/1200 shifts
        // used elsewhere. The unshifted rect is still what
        // AddBigWinMeterBackgroundTextureAndCountupRect receives below.
        pBigWinMeterFontRect = new PhantomRect(pBigWinMeterFontRect.x, pBigWinMeterFontRect.y - 0.008333334f, pBigWinMeterFontRect.w, pBigWinMeterFontRect.h);
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetBigWinFont(pAssetMap_ColossalJackpots_Graphics.pFont_BigWinFont, pBigWinMeterFontRect);
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetBigWinFontScale(0.6f);
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetWinMeterFlashPositions(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinMeterFlash_234x84"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("WinMeterFlash100%"));
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).SetWinMeterGlowPositions(pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinGlow50%"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinGlow100%"));
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).InitBigWinMeterGlowAndFlash(pAssetMap_ColossalJackpots_Graphics.pTexture_WinMeterGlow,
                                                                                      pAssetMap_ColossalJackpots_Graphics.pTexture_WinMeterFlash);
        ((HydraColossalJackpotsSlotCelebrations)pSlotCelebrationManager).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_ColossalJackpots_Graphics.pTexture_BigWinMeter, pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinMeter"), pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BigWinMeterFontRect"));
      }
    }

    protected virtual PhantomTexture GetMainReelSetWinstackTexture()
    {
      return (assetMap_HydraBase.pTexture_coloredBox);
    }

    protected override void InitBaseGameCoords()
    {
      base.InitBaseGameCoords();
      // Replaces slot 1 of the base coord list with this game's top message bar font rect.
      pList_HydraBaseCoords[1] = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("BaseTopMessageBarFontRect");
    }

    protected override void InitPaychartCoords()
    {
      base.InitPaychartCoords();
      // Slots 0 to 2 of the paychart coords get the previous, return-to-game and next button
      // rects.
      pList_HydraPaychartCoords[0] = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("PreviousButton");
      pList_HydraPaychartCoords[1] = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ReturnToGameButton");
      pList_HydraPaychartCoords[2] = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("NextButton");
    }

    public override void InitPaylineRenderer()
    {
      base.InitPaylineRenderer();
      // Set after base, so this configuration is the one in force;
      // GetSlotSymbolPositionsForPayline reads its payline shapes.
      pPaylineConfiguration = new PaylineConfiguration_100_ColossalJackpots();
    }

    protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
    {
      base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
      // Applies a white custom message colour to the current reel set; InitColossalReelSet does
      // the same for the set it builds.
      pListReelSets[GetAppropriateReelSet()].SetUseCustomMessageColor(true, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
    }

    /// <summary>
    /// Draws back to front. Reels and symbols come first, then paylines and the dashboard, then the
    /// overlay with mystery sprites and banners, then movies and celebrations. The touch-to-start
    /// and change-bet warning layers come last, on top.
    /// </summary>
    protected override void RenderGameLayers()
    {
      RenderReelPlateLayer();

      RenderGameLogoAndInfoBanners();

      RenderPreSymbolLayer();
      RenderSymbolsLayer();

      RenderSymbolOverlayLayer();

      RenderPaylineLayer();
      RenderPaylineOverlayLayer();

      RenderDashboard();
      RenderCreditAndBetInformation();
      RenderDashboardInformationText();


      RenderSkittles();

      RenderGameOverlay();

      RenderMovieLayer();
      RenderCelebrations();

      RenderTouchToStartLayer();
      RenderChangeBetWarningInterface();
    }

    public override void RenderGameLogoAndInfoBanners()
    {
      // The heat meter frame is drawn before the base logo and banners, so they sit over it.
      pSprite_HeatMeterFrame.Update();
      pSprite_HeatMeterFrame.Draw();
      base.RenderGameLogoAndInfoBanners();
    }



    public override void RenderPreSymbolLayer()
    {
      base.RenderPreSymbolLayer();
      // The pays-on-lines text is drawn after the base pre-symbol layer and before the symbols
      // layer.
      pSprite_PaysOnLinesText.Update();
      pSprite_PaysOnLinesText.Draw();
    }

    public override void RenderGameOverlay()
    {
      base.RenderGameOverlay();

      // Each sprite is updated every frame even while faded out, so its queued fades, flights and
      // animations keep advancing. The draw order puts reveal sprites over idle sprites over
      // transfer sprites, with the banners on top.
      if (pList_MysterySymbolTransferSprites.Size() > 0)
      {
        for (int i = 0; i < pList_MysterySymbolTransferSprites.Size(); ++i)
        {
          pList_MysterySymbolTransferSprites[i].Update();
          pList_MysterySymbolTransferSprites[i].Draw();
        }
      }

      if (pList_MysterySymbolIdleSprites.Size() > 0)
      {
        for (int i = 0; i < pList_MysterySymbolIdleSprites.Size(); ++i)
        {
          pList_MysterySymbolIdleSprites[i].Update();
          pList_MysterySymbolIdleSprites[i].Draw();
        }
      }

      if (pList_MysteryRevealSprites.Size() > 0)
      {
        for (int i = 0; i < pList_MysteryRevealSprites.Size(); ++i)
        {
          pList_MysteryRevealSprites[i].Update();
          pList_MysteryRevealSprites[i].Draw();
        }
      }
      pSprite_BonusTriggered.Update();
      pSprite_BonusTriggered.Draw();

      pSprite_FreeSpinsAwarded.Update();
      pSprite_FreeSpinsAwarded.Draw();

      pSprite_FreeSpinsAwardedText.Update();
      pSprite_FreeSpinsAwardedText.Draw();

      pSprite_TouchToStartBonus.Update();
      pSprite_TouchToStartBonus.Draw();

      pSprite_BonusGuarantee.Update();
      pSprite_BonusGuarantee.Draw();
    }

    /// <summary>
    /// Called repeatedly while the reels spin. The first part scans each main reel once, as soon as
    /// it stops. The second part fires once, when all main reels have stopped and at least one
    /// mystery symbol was generated. The base update runs last.
    /// </summary>
    public override void UpdateSpinningReelsState()
    {
      // This block makes it so as each main game reel is doneSpinning we check for mystery symbols: when we have one, we make the "hiding symbol" thing show
      for (int i = 0; i < bArray_ReelHasBeenCheckedForMysterySymbol.Length; ++i)
      {
        if (pListReelSets[GetAppropriateReelSet()].IsReelDoneSpinning(i))
        {
          if (!bArray_ReelHasBeenCheckedForMysterySymbol[i])
          {
            // One timestamp per reel, so the landing effects for several mystery cells on that
            // reel start together.
            float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
            bArray_ReelHasBeenCheckedForMysterySymbol[i] = true;
            for (int j = 0; j < nNumberOfNormalRows; j++)
            {
              // Reel-set calls use 1-based rows, hence j + 1, while the count array is 0-based.
              if (IsThereAMysterySymbolOnThisReelAndRow(i, j + 1))
              {
                // Cheat path: the cell's count is fixed at 20. For example, two mystery cells on
                // reel 1 add 20 + 20, so iArray_NumberOfMysterySymbolsGeneratedOnReel[1] becomes
                // 40.
                if (CHEAT_MaxButterflies)
                {
                  iReelRowAndSymbolGenerationCount[i][j][0] = 20;
                  iArray_NumberOfMysterySymbolsGeneratedOnReel[i] += iReelRowAndSymbolGenerationCount[i][j][0];

                  PlayMysterySymbolLanding(GetAppropriateReelSet(), i, j + 1, fTimeStamp);

                  Debug.Log("Generating " + iArray_NumberOfMysterySymbolsGeneratedOnReel[i].ToString() + " moths on reel: " + i.ToString());
                }
                else
                {
                  // The count comes from GetNumberOfMysterySymbolsToGenerateForSymbol for the
                  // symbol image at the cell, and the reel total adds it up. For example, cells
                  // yielding 2 and 3 give the reel a total of 5.
                  iReelRowAndSymbolGenerationCount[i][j][0] = GetNumberOfMysterySymbolsToGenerateForSymbol(GetSymbolImageIndex(GetAppropriateReelSet(), i, j + 1));
                  iArray_NumberOfMysterySymbolsGeneratedOnReel[i] += iReelRowAndSymbolGenerationCount[i][j][0];

                  PlayMysterySymbolLanding(GetAppropriateReelSet(), i, j + 1, fTimeStamp);

                  Debug.Log("Generating " + iArray_NumberOfMysterySymbolsGeneratedOnReel[i].ToString() + " moths on reel: " + i.ToString());
                }
              }
              else
              {
                // Non-mystery cells are zeroed, so CreateMysterySymbolTransferAndIdleSprites makes
                // no sprites for them.
                iReelRowAndSymbolGenerationCount[i][j][0] = 0;
              }
            }
          }
        }
      }

      // Both conditions are needed. The flag stops a second run this spin, and waiting for every
      // main reel makes each reel's count final.
      if ((!bHaveDoneMysterySymbolFeatureThisSpin) && MainReelSetIsDoneSpinning())
      {
        // For example, reel totals of 0, 5, 0, 2 and 0 give 7 symbols to generate.
        for (int i = 0; i < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; ++i)
        {
          // Adds each reel's generation count, which is the sum of all its mystery rows.
          nNumberOfMysterySymbolsToGenerate += iArray_NumberOfMysterySymbolsGeneratedOnReel[i];
        }

        // With bTestBaseGameOnly set, no feature runs even when symbols were generated.
        if ((nNumberOfMysterySymbolsToGenerate > 0) && (!bTestBaseGameOnly))
        {
          bHaveDoneMysterySymbolFeatureThisSpin = true;
          bNeedToDoMysterySymbolReveal = true;
          // Order matters: target positions are chosen before the sprites are built, and
          // TransferMysterySymbols reads both. The hook's result must mark at least as many cells
          // as there are symbols, because transfer sprite i flies to the i-th marked cell.
          bArray_MysterySymbolPositions = GetMysterySymbolPositions(nNumberOfMysterySymbolsToGenerate);

          DisplayNumberOfMysterySymbolsGenerated();

          CreateMysterySymbolTransferAndIdleSprites(iReelRowAndSymbolGenerationCount, nNumberOfMysterySymbolsToGenerate);

          TransferMysterySymbols();
          ((mathModel as HydraColossalJackpotsMathClass)).ChangeTallSymbolsToIndividual(m_bDoingFreeSpins);
          // Cleared after use, so later calls in this spin start from zero.
          nNumberOfMysterySymbolsToGenerate = 0;
        }
      }

      base.UpdateSpinningReelsState();
    }

    protected override void InitColossalReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, HydraSymbol[] colossalSymbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
    {
      base.InitColossalReelSet(iSetID, betPerLine, symbols, colossalSymbols, paylines, paylineColors, reelProbs);

      pListReelSets[iSetID].SetUseCustomMessageColor(true, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
    }

    // We only ever have one reel set in this slotgame, so putting it in here, we can quickly check it. PostSpin variables are cleared at the end of each spin.
    public override void SetupPostSpinVariables()
    {
      // Base runs first. Then each main reel's landing window on its strip is scanned for a
      // mystery symbol.
      base.SetupPostSpinVariables();

      int iStripPosition;
      int iNextMysterySymbolCheckPos;
      int iReelID;
      HydraReelSet pCurrentReelSet = pListReelSets[GetAppropriateReelSet()];
      HydraSlotReel pCurrentReel;
      //PAY ATTENTION TO THIS LOOP 
      for (iReelID = 0; iReelID < nNumberOfNormalReels; ++iReelID)
      {
        pCurrentReel = pCurrentReelSet.GetReel(iReelID);
        iStripPosition = pCurrentReel.iFinalReelStop;
        // Checks strip positions iFinalReelStop + 1 through iFinalReelStop + nNumberOfNormalRows,
        // matching the 1-based visible rows. Once one mystery symbol is found, scanning stops on
        // every remaining reel. bFoundMysterySymbol is set only here and cleared in
        // ResetSpinBasedVariables.
        for (int i = 1; ((false == bFoundMysterySymbol) && (i < (nNumberOfNormalRows + 1))); ++i)
        {
          iNextMysterySymbolCheckPos = iStripPosition + i;
          // Wraps past the end of the strip. For example, iFinalReelStop 48, iMaxReelStop 50 and i
          // = 3 give 51, which wraps to 1.
          if (iNextMysterySymbolCheckPos >= pCurrentReel.iMaxReelStop)
          {
            iNextMysterySymbolCheckPos -= pCurrentReel.iMaxReelStop;
          }

          if (IsThisSymbolAMysterySymbol(pCurrentReel.iReelStrip[iNextMysterySymbolCheckPos]))
          {
            bFoundMysterySymbol = true;
          }
        }
      }
    }

    public override bool OkayToDoSkillStop()
    {
      // Skill stop needs both base approval and no mystery symbol found this spin.
      bool bIsOkayToSkillStop = base.OkayToDoSkillStop();

      if (bIsOkayToSkillStop)
      {
        bIsOkayToSkillStop = !bFoundMysterySymbol;
      }

      return bIsOkayToSkillStop;
    }

    /// <summary>
    /// Adds a main-set reveal animation at every main-reel mystery cell and a colossal reveal
    /// animation at each marked colossal cell. Nothing is built while insta spins are on.
    /// </summary>
    protected virtual void CreateMysteryRevealSprites()
    {
      PhantomSprite pNewSprite;

      // This newPos List only will contain valid positions where Mystery Symbols need to be revealed
      int iNewPosCounter = 0;


      // Convert the X and Y bool arrays to a list of points

      PhantomArrayList<PhantomPoint> newPos = ConvertBoolArrayToPhantomList();

      for (int i = 0; i < nNumberOfNormalReels; ++i)
      {
        for (int j = 0; j < nNumberOfNormalRows; ++j)
        {
          if (IsThereAMysterySymbolOnThisReelAndRow(i, j + 1) && !bInstaSpinsEnabled)
          {
            pNewSprite = new PhantomSprite();
            pNewSprite.CreateFromAnimatingTileMap(GetMainSetMysteryRevealAnimation());
            pNewSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), i, j + 1));
            pNewSprite.SetFadeLevel(1.0f);
            pList_MysteryRevealSprites.Add(pNewSprite);
          }
        }
      }
      for (int i = 0; i < nNumberOfColossalReels; ++i)
      {
        for (int j = 0; j < nNumberOfColossalRows; ++j)
        {
          if (bArray_MysterySymbolPositions[i][j] && !bInstaSpinsEnabled)
          {
            pNewSprite = new PhantomSprite();
            pNewSprite.CreateFromAnimatingTileMap(GetColossalMysteryRevealAnimation());
            pNewSprite.SetMidPosition(newPos[iNewPosCounter]);
            pNewSprite.SetFadeLevel(1.0f);
            pList_MysteryRevealSprites.Add(pNewSprite);
            iNewPosCounter++;
          }
        }
      }
    }

    /// <summary>
    /// Returns null by default; subclasses supply the animation. The other AnimatingTileMap getters
    /// in this class behave the same way.
    /// </summary>
    protected virtual AnimatingTileMap GetMainSetMysteryRevealAnimation()
    {
      return (null);
    }

    /// <summary>
    /// Returns -1 by default; subclasses return the symbol type that main-reel mystery cells
    /// become. The colossal getter below works the same way.
    /// </summary>
    protected virtual int GetSymbolForMysterySymbolReveal()
    {
      return -1;
    }

    protected virtual int GetColossalSymbolForMysterySymbolReveal()
    {
      return -1;
    }

    /// <summary>
    /// Turns marked cells into symbol mid-positions on the colossal reels: column i maps to reel i
    /// + nNumberOfNormalReels, and row j maps to row j + 1. For example, with 5 normal reels a mark
    /// at [1][3] gives the centre of reel 6, row 4.
    /// </summary>
    protected virtual PhantomArrayList<PhantomPoint> ConvertBoolArrayToPhantomList()
    {
      PhantomArrayList<PhantomPoint> newPos = new PhantomArrayList<PhantomPoint>();

      for (int i = 0; i < bArray_MysterySymbolPositions.Length; ++i)
      {
        for (int j = 0; j < bArray_MysterySymbolPositions[i].Length; ++j)
        {
          if (bArray_MysterySymbolPositions[i][j])
          {
            newPos.Add(GetSymbolMidPosition(GetAppropriateReelSet(), i + nNumberOfNormalReels, j + 1));
          }
        }
      }

      return newPos;
    }

    /// <summary>
    /// Queues the flight starting at now + 375 ms. Transfer sprites fade in, animate and follow a
    /// skewed parabola to target i, and the flap sound starts. 1250 ms later the flap fades out
    /// over 250 ms, the land sound plays, transfer sprites fade out and idle sprites fade in at the
    /// targets. During skill stop only the idle sprites are placed, at now + 375; with insta spins
    /// nothing is queued.
    /// </summary>
    protected virtual void TransferMysterySymbols()
    {
      const int iNUMBER_OF_SHUFFLES = 20;

      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      PhantomArrayList<PhantomPoint> newPos = new PhantomArrayList<PhantomPoint>();

      fTimeStamp += 375.0f;

      for (int i = 0; i < iNUMBER_OF_SHUFFLES; ++i)
      {
        newPos.Shuffle();
      }

      // These are the target points; index i must exist for every transfer and idle sprite.
      newPos = ConvertBoolArrayToPhantomList();

      if (!m_bDoingSkillStop)
      {
        for (int i = 0; i < pList_MysterySymbolTransferSprites.Size(); ++i)
        {
          if (!bInstaSpinsEnabled)
          {
            pList_MysterySymbolTransferSprites[i].QueueFade(fTimeStamp, 0.0f, 1.0f, 0.0f);
            pList_MysterySymbolTransferSprites[i].QueueStartAnimation(fTimeStamp);
            pList_MysterySymbolTransferSprites[i].QueueSkewedParabola(fTimeStamp, newPos[i], 0.2f, 1000.0f);
          }
        }

        if (!bInstaSpinsEnabled)
        {
          pSprite_DummyTimer.QueuePlaySound(fTimeStamp, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap);
          fTimeStamp += 1250;
          pSprite_DummyTimer.QueueFadeOutSound(fTimeStamp, 250, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap, false);
          pSprite_DummyTimer.QueuePlaySound(fTimeStamp, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land);
        }
      }

      // Indexes both lists with i. This relies on CreateMysterySymbolTransferAndIdleSprites adding
      // one transfer sprite and one idle sprite per symbol.
      for (int i = 0; i < pList_MysterySymbolIdleSprites.Size(); ++i)
      {
        if (!m_bDoingSkillStop && !bInstaSpinsEnabled)
        {
          pList_MysterySymbolTransferSprites[i].QueueFade(fTimeStamp, 1.0f, 0.0f, 150);
        }
        if (!bInstaSpinsEnabled)
        {
          pList_MysterySymbolIdleSprites[i].SetMidPosition(newPos[i]);
          pList_MysterySymbolIdleSprites[i].QueueFade(fTimeStamp, 0.0f, 1.0f, 150);
          pList_MysterySymbolIdleSprites[i].QueueStartAnimation(fTimeStamp);
        }
      }
    }

    //Here's where we need to initialize all the sprites by combining stuff from both algorithms
    protected virtual void CreateMysterySymbolTransferAndIdleSprites(int[][][] iReelRowAndSymbolCount, int nNumberOfMysterySymbolsToGenerate)
    {
      // For every cell with count n > 0, adds n transfer sprites at that cell's mid-position and n
      // idle sprites with no position yet, all at fade 0. For example, counts of 2 at reel 0 row 0
      // and 1 at reel 3 row 2 give three of each, in reel-then-row order.
      int i, j;
      int iNumberGenerated = 0;



      for (i = 0; i < iReelRowAndSymbolCount.Length; ++i)
      {
        for (j = 0; j < iReelRowAndSymbolCount[i].Length; ++j)
        {
          // iNumberGenerated stays 0, so this reads the single count slot of each cell.
          if (iReelRowAndSymbolCount[i][j][iNumberGenerated] > 0)
          {
            for (int k = 0; k < iReelRowAndSymbolCount[i][j][iNumberGenerated]; ++k)
            {
              if (!bInstaSpinsEnabled)
              {
                PhantomSprite pNewSprite = new PhantomSprite();

                pNewSprite.CreateFromAnimatingTileMap(GetMysterySymbolTransferAnimation());
                pNewSprite.SetMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), i, j + 1));
                pNewSprite.SetFadeLevel(0.0f);

                pList_MysterySymbolTransferSprites.Add(pNewSprite);

                pNewSprite = new PhantomSprite();

                pNewSprite.CreateFromAnimatingTileMap(GetMysterySymbolIdleAnimation());
                pNewSprite.SetFadeLevel(0.0f);

                pList_MysterySymbolIdleSprites.Add(pNewSprite);
              }
            }
          }
        }
      }
    }

    protected virtual AnimatingTileMap GetMysterySymbolTransferAnimation()
    {
      return (null);
    }

    protected virtual AnimatingTileMap GetMysterySymbolIdleAnimation()
    {
      return (null);
    }

    /// <summary>
    /// Empty by default; it is called once per spin, right after the target positions are chosen.
    /// </summary>
    protected virtual void DisplayNumberOfMysterySymbolsGenerated()
    {

    }

    /// <summary>
    /// Returns 0 by default. A subclass that flags mystery symbols but keeps this default generates
    /// none, so the feature never fires.
    /// </summary>
    protected virtual int GetNumberOfMysterySymbolsToGenerateForSymbol(int iSymbolID)
    {
      return 0;
    }

    /// <summary>
    /// The default returns a 5 x 12 array with no cell marked. Overrides must mark at least the
    /// requested number of cells, because TransferMysterySymbols takes one target per symbol.
    /// </summary>
    protected virtual bool[][] GetMysterySymbolPositions(int nNumberOfSymbolsToGeneratePositionsFor)
    {
      int i, j;
      bool[][] bArray_MysteryPos = new bool[5][];

      for (i = 0; i < 5; ++i)
      {
        bArray_MysteryPos[i] = new bool[12];
        for (j = 0; j < 12; ++j)
        {
          bArray_MysteryPos[i][j] = false;
        }
      }
      return bArray_MysteryPos;
    }

    /// <summary>
    /// Stops at the first main reel that is still spinning. It returns true only when reels 0 to
    /// nNumberOfNormalReels - 1 have all stopped.
    /// </summary>
    protected virtual bool MainReelSetIsDoneSpinning()
    {
      int i;
      bool bReelsAreDone = true;
      for (i = 0; ((true == bReelsAreDone) && (i < nNumberOfNormalReels)); ++i)
      {
        if (false == pListReelSets[GetAppropriateReelSet()].IsReelDoneSpinning(i))
        {
          bReelsAreDone = false;
        }
      }


      return bReelsAreDone;
    }

    /// <summary>
    /// iRowID is 1-based, as the reel set expects.
    /// </summary>
    protected virtual bool IsThereAMysterySymbolOnThisReelAndRow(int iReelID, int iRowID)
    {
      bool bReturnValue = false;
      int iSymbolID = pListReelSets[GetAppropriateReelSet()].GetSymbolImageIndex(iReelID, iRowID);

      if (IsThisSymbolAMysterySymbol(iSymbolID))
      {
        bReturnValue = true;
      }

      return bReturnValue;
    }

    /// <summary>
    /// Returns false by default, which switches the whole mystery feature off until a subclass
    /// overrides it.
    /// </summary>
    protected virtual bool IsThisSymbolAMysterySymbol(int iSymbolID)
    {
      return (false);
    }

    /// <summary>
    /// Delay in ms from the start of the reveal animation to the end of the reveal bonus timer; the
    /// symbol swap in UpdateBonus waits for it.
    /// </summary>
    protected virtual float GetTimeBeforeSettingSymbolType()
    {
      return (500.0f);
    }

    /// <summary>
    /// Every main-reel mystery cell becomes iMainSymbolTypeToTurnInto. Every marked colossal cell
    /// becomes iColossalSymbolTypeToTurnInto unless the symbol already there is wild, in which case
    /// it is left alone. UpdateBonus calls this once for bonus 92.
    /// </summary>
    protected virtual void SetSymbolTypesForMysteryReveal()
    {

      int i, j;
      for (i = 0; i < nNumberOfNormalReels; ++i)
      {
        for (j = 0; j < nNumberOfNormalRows; ++j)
        {
          if (IsThereAMysterySymbolOnThisReelAndRow(i, j + 1))
          {
            SetSymbolType(GetAppropriateReelSet(), i, j + 1, iMainSymbolTypeToTurnInto);
          }
        }
      }

      for (i = 0; i < bArray_MysterySymbolPositions.Length; ++i)
      {
        for (j = 0; j < bArray_MysterySymbolPositions[i].Length; ++j)
        {
          {
            if (bArray_MysterySymbolPositions[i][j])
            {
              HydraSymbol wildTransferSymbol = pListReelSets[GetAppropriateReelSet()].GetHydraSymbolImage(i + nNumberOfNormalReels, j + 1);

              if (!wildTransferSymbol.SymbolIsWild())
              {
                SetSymbolType(GetAppropriateReelSet(), i + nNumberOfNormalReels, j + 1, iColossalSymbolTypeToTurnInto);
              }
            }
          }
        }
      }
    }

    protected virtual AnimatingTileMap GetColossalMysteryRevealAnimation()
    {
      return (null);
    }

    /// <summary>
    /// The default passes only the reel and time on to PlayMysterySymbolLandingSample.
    /// </summary>
    protected virtual void PlayMysterySymbolLanding(int iSetID, int iReelID, int iRowID, float fTime)
    {
      PlayMysterySymbolLandingSample(iReelID, fTime);
    }

    protected virtual void PlayMysterySymbolLandingSample(int iReelID, float fTime)
    {

    }

    /// <summary>
    /// Empty hook, called in bonus 92 with the reveal start time even when insta spins are on.
    /// </summary>
    protected virtual void RemoveAnyMysteryRelatedStuff(float fTime)
    {

    }

    //By default, we don't have an instant transfer version of the animation. The button minimalism code actually uses skip stop instead.
    protected virtual void PerformInstantTransfer()
    {
      //I.E. if we haven't gone through a normal spin that we haven't reached the stage where we need mystery symbol reveals yet. 
      if (bNeedToDoMysterySymbolReveal)
      {
        // Jumps straight to the end state. Each transfer sprite's queue is cleared and the sprite
        // hidden, idle sprites move to their targets and fade in over 50 ms, and the flap sound is
        // cut in favour of the land sound. DoSkillStop runs this after base.
        float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

        int i;
        PhantomArrayList<PhantomPoint> newPos = new PhantomArrayList<PhantomPoint>();

        //Convert the bool[][] to a bunch of PhantomPoints
        newPos = ConvertBoolArrayToPhantomList();

        pSprite_DummyTimer.QueueFadeOutSound(fTimeStamp, 0, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flap, false);
        pSprite_DummyTimer.QueuePlaySound(fTimeStamp, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land);

        for (i = 0; i < pList_MysterySymbolIdleSprites.Size(); ++i)
        {
          pList_MysterySymbolTransferSprites[i].ClearActionsQueue();
          pList_MysterySymbolTransferSprites[i].QueueFade(fTimeStamp, 1.0f, 0.0f, 0.0f);
          pList_MysterySymbolIdleSprites[i].SetMidPosition(newPos[i]);
          pList_MysterySymbolIdleSprites[i].QueueFade(fTimeStamp, 0.0f, 1.0f, 50);
          pList_MysterySymbolIdleSprites[i].QueueStartAnimation(fTimeStamp);
        }
      }
    }

    // We use this to make sure we can play mystery symbol landing animations on REEL LANDING
    public override void HandleReelLandedEvent(int iSetID, int iReelID)
    {
      base.HandleReelLandedEvent(iSetID, iReelID);
      if (false == m_bDoingSkillStop)
      {
        if (iReelID < nNumberOfNormalReels)
        {
          for (int i = 0; i < nNumberOfNormalRows; ++i)
          {
            if (IsThereAMysterySymbolOnThisReelAndRow(iReelID, i + 1))
            {

            }
          }
        }
      }
    }

    /// <summary>
    /// Returns true when any mystery symbol is visible on the main reels;
    /// GetDelayBeforeColossalReelsStop below gives the delay of 1250.
    /// </summary>
    protected override bool ShouldReelsDelayBeforeStoppingColossal()
    {
      int i, j;
      bool shouldIDelay = false;
      for (i = 0; i < nNumberOfNormalReels; ++i)
      {
        for (j = 1; j <= nNumberOfNormalRows; ++j)
        {
          if (IsThereAMysterySymbolOnThisReelAndRow(i, j))
          {
            shouldIDelay = true;
          }
        }
      }

      return shouldIDelay;
    }

    protected override float GetDelayBeforeColossalReelsStop()
    {
      return (1250f);
    }

    /// <summary>
    /// Delegates to the empty PlayBonusLandingSample hook, so no sound plays unless a subclass adds
    /// one.
    /// </summary>
    protected override void PlayBonusLanding(int iReelID, float fTime)
    {
      PlayBonusLandingSample(iReelID, fTime);
    }

    protected virtual void PlayBonusLandingSample(int iReelID, float fTime)
    {

    }

    /// <summary>
    /// Clears all per-spin mystery state: reel check flags, per-reel and per-cell counts, the three
    /// sprite lists, the totals and the flags. It also blanks the pays text, shows the logo again
    /// and hides the bonus guarantee. The next spin's UpdateSpinningReelsState assumes all of this
    /// starts empty.
    /// </summary>
    protected override void ResetSpinBasedVariables()
    {
      base.ResetSpinBasedVariables();

      if (null != pWinstack)
      {
        pWinstack.ResetForNewSpin();
      }


      //Use a parallel system for generating mystery symbols on each reel - this will be true when we've checked a reel for a mystery symbol. 
      for (int i = 0; i < bArray_ReelHasBeenCheckedForMysterySymbol.Length; ++i)
      {
        bArray_ReelHasBeenCheckedForMysterySymbol[i] = false;
      }

      for (int i = 0; i < iArray_NumberOfMysterySymbolsGeneratedOnReel.Length; ++i)
      {
        iArray_NumberOfMysterySymbolsGeneratedOnReel[i] = 0;
      }

      for (int i = 0; i < iReelRowAndSymbolGenerationCount.Length; ++i)
      {
        for (int j = 0; j < nNumberOfNormalRows; ++j)
        {
          iReelRowAndSymbolGenerationCount[i][j][0] = 0;
        }
      }

      // Dropping last spin's sprites keeps the list indices in line with the new spin's symbols.
      pList_MysterySymbolTransferSprites.Clear();
      pList_MysterySymbolIdleSprites.Clear();

      nNumberOfMysterySymbolsToGenerate = 0;

      bNeedToDoMysterySymbolReveal = false;

      pList_MysteryRevealSprites.Clear();

      FadeLogo(1.0f);

      bHaveDoneMysterySymbolFeatureThisSpin = false;

      pSprite_PaysOnLinesText.SetText(string.Empty);

      bFoundMysterySymbol = false;

      pWinstack.SetBonusGuaranteeShouldAppear(false);

      // Outside free spins, IgnoreScatterPayoutAfterFreeSpins is set to false on the colossal reel
      // set.
      if (false == m_bDoingFreeSpins)
      {
        (pListReelSets[GetAppropriateReelSet()] as HydraColossalReelSet).IgnoreScatterPayoutAfterFreeSpins(false);
      }
    }

    protected override void PostSpinCleanup()
    {
      base.PostSpinCleanup();
      CHEAT_MaxButterflies = false;
    }

    /// <summary>
    /// Queue order: the mystery reveal (ID 92) goes first, then any free-spin bonuses, then the
    /// payline countup.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      if (bNeedToDoMysterySymbolReveal)
      {
        AddMysterySymbolRevealBonusToQueue(theQueue);
      }
      // Counts reels, not cells, that hold a bonus symbol across all reels, plus
      // iNumberOfBonusSymbolsBeforeTransfer; 3 or more triggers. For example, bonus symbols on
      // reels 0, 2 and 7 give 3. During free spins this queues a retrigger and sets
      // bHasRetriggered; otherwise it queues the trans-in, touch-to-start (ID 91) and free-spin
      // bonuses, in that order.
      if (((GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer) >= 3) && (!bTestBaseGameOnly))
      {
        if (m_bDoingFreeSpins)
        {
          AddRetriggerBonusToQueue(theQueue);
          bHasRetriggered = true;
        }
        else
        {
          AddTransInBonusToQueue(theQueue);
          AddColossalJackpotTouchToStart(theQueue);
          AddFreeSpinsBonusToQueue(theQueue);
        }
      }
      // Dummy paylines for the current bet, or a pending reveal, queue the payline and heat meter
      // countup.
      if ((pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins).Size() > 0) || (bNeedToDoMysterySymbolReveal))
      {
        AddPaylineAndHeatMeterCountupBonusToQueue(theQueue);
      }
    }

    protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      base.AddPostPayBonusRoundsToQueue(theQueue);
    }

    /// <summary>
    /// Queues touch-to-start as bonus ID 91, which InitBonus and UpdateBonus handle. It shows no
    /// payline info or triggered text, and the HUD stays visible.
    /// </summary>
    protected virtual void AddColossalJackpotTouchToStart(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation pBonus = new BonusInformation();

      pBonus.bHideHUDItems = false;
      pBonus.bNeedsToShowPaylineInfo = false;
      pBonus.bNeedToShowTriggeredText = false;
      pBonus.eTaskType = BonusRoundTasks.BONUS;
      pBonus.iUniqueID = 91;
      pBonus.fTimeToShowTriggered = 5.0f;
      pBonus.fTimeToTransitionOutOf = 5.0f;
      pBonus.m_bUsePayoutTaskQueue = false;
      pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

      AddBonusToQueue(pBonus, theQueue);
    }

    /// <summary>
    /// Queues the mystery reveal as bonus ID 92, with the same flags as touch-to-start but 10 s
    /// show and transition times.
    /// </summary>
    protected virtual void AddMysterySymbolRevealBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      BonusInformation pBonus = new BonusInformation();

      pBonus.bHideHUDItems = false;
      pBonus.bNeedsToShowPaylineInfo = false;
      pBonus.bNeedToShowTriggeredText = false;
      pBonus.eTaskType = BonusRoundTasks.BONUS;
      pBonus.iUniqueID = 92;
      pBonus.fTimeToShowTriggered = 10.0f;
      pBonus.fTimeToTransitionOutOf = 10.0f;
      pBonus.m_bUsePayoutTaskQueue = false;
      pBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

      AddBonusToQueue(pBonus, theQueue);
    }

    /// <summary>
    /// For bonus ID 95 only: hides the logo, fades the bonus-triggered banner in over 250 ms and
    /// plays the bells sample.
    /// </summary>
    public override void InitBonusTriggered()
    {
      base.InitBonusTriggered();

      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      if (GetCurrentBonusID() == 95)
      {
        FadeLogo(0.0f);
        pSprite_BonusTriggered.QueueFade(fTimeStamp, 0, 1, 250);

        pAssetMap_Blade.pSample_Bells.Play();
      }
    }

    /// <summary>
    /// Sets up each bonus by ID when it begins. UpdateBonus then polls the queued actions and calls
    /// CheckPayoutStatus to finish it.
    /// </summary>
    public override void InitBonus()
    {
      base.InitBonus();
      int i;

      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      // ID 93: switches the renderer to sold paylines and, when there is at least one winning
      // line, sets text such as "Pays On 3 Lines!".
      if (GetCurrentBonusID() == 93)
      {
        if (!bInstaSpinsEnabled)
        {
          (pListReelSets[GetAppropriateReelSet()].GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(true);

          if (pList_CurrentWinningLines.Size() > 0)
          {
            pSprite_PaysOnLinesText.SetText("Pays On " + pList_CurrentWinningLines.Size().ToString() + " Lines!");
          }
        }
      }
      else if (GetCurrentBonusID() == 95)
      {
        // ID 95 timeline, counted from now: the triggered banner fades out at +250, and the
        // free-spins banner and count fade in at +500. The count then ticks up, and a dummy action
        // marks the end for UpdateBonus.
        if (!bInstaSpinsEnabled)
        {
          fTimeStamp += 250;
          pSprite_BonusTriggered.QueueFade(fTimeStamp, 1, 0, 250);

          fTimeStamp += 250;
          pSprite_FreeSpinsAwarded.QueueFade(fTimeStamp, 0, 1, 250);
          pSprite_FreeSpinsAwardedText.QueueFade(fTimeStamp, 0, 1, 250);

          fTimeStamp = CountupNumberOfFreeSpinsWon(fTimeStamp);

          pSprite_DummyTimer.QueueDummyAction(fTimeStamp, 1.0f);

        }
      }
      else if (GetCurrentBonusID() == 91)
      {
        // ID 91: the first pulse of the touch-to-start prompt, 500 ms in and 500 ms out.
        // UpdateBonus queues it again each time it finishes.
        if (!bInstaSpinsEnabled)
        {
          pSprite_TouchToStartBonus.QueueFade(fTimeStamp, 0.0f, 1.0f, 500.0f);
          fTimeStamp += 500.0f;
          pSprite_TouchToStartBonus.QueueFade(fTimeStamp, 1.0f, 0.0f, 500.0f);
        }
      }
      else if (GetCurrentBonusID() == 92)
      {
        // ID 92 reveal: resets the latch, fetches the target symbol types and builds the reveal
        // sprites. It then hides the idle sprites and starts the reveal animations at the same
        // moment.
        bReadyToEndRevealBonus = false;
        iMainSymbolTypeToTurnInto = GetSymbolForMysterySymbolReveal();
        iColossalSymbolTypeToTurnInto = GetColossalSymbolForMysterySymbolReveal();
        float fOverlapTime = 0.0f;

        CreateMysteryRevealSprites();

        if (!bInstaSpinsEnabled)
        {
          pSprite_DummyTimer.QueueFadeOutSound(fTimeStamp, 150, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Land, false);
          pSprite_DummyTimer.QueuePlaySound(fTimeStamp, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flight_Ambience_Sparkle);
          // The loop bound is the transfer list size, which equals the idle list size by
          // construction.
          for (i = 0; i < pList_MysterySymbolTransferSprites.Size(); ++i)
          {
            pList_MysterySymbolIdleSprites[i].ClearActionsQueue();
            pList_MysterySymbolIdleSprites[i].QueueStopAnimation(fTimeStamp);
            pList_MysterySymbolIdleSprites[i].QueueFade(fTimeStamp, 1.0f, 0.0f, 0.0f);
          }

          for (i = 0; i < pList_MysteryRevealSprites.Size(); ++i)
          {
            pList_MysteryRevealSprites[i].QueueStartAnimation(fTimeStamp + fOverlapTime);
          }
        }

        RemoveAnyMysteryRelatedStuff(fTimeStamp);

        if (!bInstaSpinsEnabled)
        {
          // UpdateBonus waits for the dummy action queued at now + GetTimeBeforeSettingSymbolType
          // (500 ms by default) before it swaps the symbols.
          fTimeStamp += GetTimeBeforeSettingSymbolType();
          pSprite_DummyTimer.QueueFadeOutSound(fTimeStamp, 1000, pAssetMap_ColossalJackpots_Sounds.pSample_Moth_Flight_Ambience_Sparkle, false);
          pSprite_DummyTimer.QueueDummyAction(fTimeStamp, 1.0f);
        }
      }
      else if (GetCurrentBonusID() == 96)
      {
        // ID 96: clears the main bonus highlighter sprites.
        pList_BonusHighlighterSprites_Main.Clear();
      }
    }

    public override void UpdateBonus()
    {
      // For ID 93, sold paylines turn off when a click is released or once the current winning
      // line is the last one. For example, 4 winning lines with iCurrentWinningLine 3 give 3 + 1
      // >= 4.
      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      if (GetCurrentBonusID() == 93)
      {
        if (PhantomUtil.IsMouseButtonUp())
        {
          (pListReelSets[GetAppropriateReelSet()].GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(false);
        }
        else if ((iCurrentWinningLine + 1) >= pList_CurrentWinningLines.Size())
        {
          (pListReelSets[GetAppropriateReelSet()].GetPaylineRenderer() as HydraColossalJackpotsPaylineRenderer).SetUsingSoldPaylines(false);
        }
      }

      // The base bonus update runs between the ID 93 check and the per-ID completion checks below.
      base.UpdateBonus();

      if (GetCurrentBonusID() == 95)
      {
        // ID 95 ends when the dummy timer finishes the countup timeline queued in InitBonus.
        if (pSprite_DummyTimer.ActionsComplete())
        {
          CheckPayoutStatus();
        }

      }
      else if (GetCurrentBonusID() == 91)
      {
        // Restarts the fade-in/fade-out pulse whenever the previous one finishes.
        if (pSprite_TouchToStartBonus.ActionsComplete() && !bInstaSpinsEnabled)
        {
          pSprite_TouchToStartBonus.QueueFade(fTimeStamp, 0.0f, 1.0f, 500.0f);
          fTimeStamp += 500.0f;
          pSprite_TouchToStartBonus.QueueFade(fTimeStamp, 1.0f, 0.0f, 500.0f);
        }

        // A mouse release, or insta spins, ends touch-to-start. The reel loop stops, the intro
        // sample plays, the free-spin banners and prompt vanish at once and free-spin music
        // starts. With insta spins, only CheckPayoutStatus runs.
        if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
        {
          if (!bInstaSpinsEnabled)
          {
            pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Stop();
            PlayFreeSpinsIntroSample();
            pSprite_FreeSpinsAwardedText.QueueFade(fTimeStamp, 1.0f, 0.0f, 0.0f);
            pSprite_FreeSpinsAwarded.QueueFade(fTimeStamp, 1.0f, 0.0f, 0.0f);
            pSprite_TouchToStartBonus.ClearActionsQueue();
            pSprite_TouchToStartBonus.QueueFade(fTimeStamp, pSprite_TouchToStartBonus.GetFadeLevel(), 0.0f, 0.0f);
            pSlotCelebrationManager.StartFreeSpinMusic();
          }
          CheckPayoutStatus();
        }
      }
      else if (GetCurrentBonusID() == 92)
      {
        // Phase one: when the reveal timer completes, swap the symbols once and queue 500 ms more.
        // Phase two: when that wait finishes, or input is disabled, the bonus ends. With insta
        // spins no wait is queued, so the bonus can end on the same call.
        if (pSprite_DummyTimer.ActionsComplete() && !bReadyToEndRevealBonus)
        {
          bReadyToEndRevealBonus = true;
          SetSymbolTypesForMysteryReveal();
          if (!bInstaSpinsEnabled)
          {
            pSprite_DummyTimer.QueueDummyAction(fTimeStamp + 500, 1.0f);
          }
        }
        if ((pSprite_DummyTimer.ActionsComplete() && bReadyToEndRevealBonus) || bInputDisabled)
        {
          CheckPayoutStatus();
        }
      }
    }

    // not used much so not application specific
    protected virtual void PlayFreeSpinsIntroSample()
    {

    }

    //NOTE: Observe these functions that do numbers consistent with what your free spins amounts will be - I've seen so many screwups with this I thought I'd highlight it
    public override void CalibrateFreeSpins()
    {
      // Clears the win stack when switching to free spins, as CalibrateNormalSpins does when
      // switching back.
      base.CalibrateFreeSpins();
      pWinstack.ResetForNewSpin();
    }

    public override void CalibrateNormalSpins()
    {
      // Captured before base runs; this offset joins the free-spin total in
      // AddFreeSpinWinInfoToRelevantPaylineList.
      lScatterWinAmountForBonusGuaranteeCalculation = iFreeSpinWinOffset;
      base.CalibrateNormalSpins();
      pWinstack.ResetForNewSpin();
    }

    protected override void PlayHeatMeterSample()
    {
      pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Play();
    }

    protected override void PlayHeatMeterEndSample()
    {
      // Stops the heat meter loop and plays the end bell in its place.
      pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter.Stop();
      pAssetMap_ColossalJackpots_Sounds.pSample_HeatMeter_bell_end.Play();
    }

    protected override AnimatingTileMap GetNormalReelAnticipationAnimation()
    {
      return (pAssetMap_ColossalJackpots_Graphics.pAnimTileMap_NormalAnticipation);
    }
    protected override AnimatingTileMap GetColossalReelAnticipationAnimation()
    {
      return (pAssetMap_ColossalJackpots_Graphics.pAnimTileMap_ColossalAnticipation);
    }

    protected virtual PhantomColor GetTouchToStartColor()
    {
      return new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// Sets the text to "0", then queues one text change and one menu sound per spin, 100 ms apart,
    /// and returns the time after the last step. For example, starting at T with 3 spins gives "1"
    /// at T+100, "2" at T+200 and "3" at T+300, and returns T+400. With 0 spins it returns T+100.
    /// </summary>
    protected virtual float CountupNumberOfFreeSpinsWon(float fTime)
    {
      int iFreeSpins = GetNumberOfFreeSpinsAwarded();
      float fTimeBetweenCountup = 100f;

      pSprite_FreeSpinsAwardedText.SetText("0");

      fTime += fTimeBetweenCountup;
      for (int i = 0; i < iFreeSpins; ++i)
      {

        pSprite_FreeSpinsAwardedText.QueueChangeText(fTime, (i + 1).ToString());
        pSprite_FreeSpinsAwardedText.QueuePlaySound(fTime, assetMap_HydraBase.pSample_menuup);
        fTime += fTimeBetweenCountup;
      }

      return fTime;
    }

    /// <summary>
    /// Gathers every visible bonus symbol on all reels of the queried set into one SPECIFIC_SYMBOLS
    /// line. The winning symbol is the last bonus symbol found, and the count is the number of
    /// bonus cells. The line is added to the reel set only when the bonus shows payline info, but
    /// it is always stored on the bonus.
    /// </summary>
    protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
    {
      PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();

      HydraSymbol pBonusSymbol = null;

      int iQueriedReelSet = iSetIDToQuery;
      int iReelID, iRowID;

      WinningLineInfo pLine = new WinningLineInfo();
      pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

      for (iReelID = 0; iReelID < pListReelSets[iQueriedReelSet].GetNumberOfReels(); ++iReelID)
      {
        for (iRowID = 1; iRowID < (pListReelSets[iQueriedReelSet].GetNumberOfVisibleRowsForReel(iReelID) + 1); ++iRowID)
        {
          pBonusSymbol = pListReelSets.At(iQueriedReelSet).GetHydraSymbolImage(iReelID, iRowID);

          if (pBonusSymbol.IsBonusSymbol())
          {
            pLine.AddSymbolOfInterest(iReelID, iRowID);
            pLine.SetWinningHydraSymbol(pBonusSymbol);

            pWinningSymbols.Add(pBonusSymbol);
          }
        }
      }

      pLine.winningSymbolCount = pWinningSymbols.Size();
      pLine.SetSymbolsInPayline(pWinningSymbols);

      if (pBonusInfo.bNeedsToShowPaylineInfo)
      {
        pListReelSets.At(iQueriedReelSet).AddWinningLine(pLine);
      }

      pBonusInfo.line = pLine;

    }
    /// <summary>
    /// Counts the reels from 0 to iReelID inclusive that hold any bonus symbol, so two bonus
    /// symbols on one reel count once.
    /// </summary>
    protected override int GetNumberOfBonusSymbolsSoFar(int iReelID)
    {
      int i;
      int iCounter = 0;

      for (i = 0; i <= iReelID; ++i)
      {
        if (ReelHasBonusSymbol(i))
        {
          iCounter++;
        }
      }

      return iCounter;
    }

    protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Sets the scatter payout on the current set before base queues the free-spin bonus.
      pListReelSets[GetAppropriateReelSet()].SetScatterPayout(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

      base.AddFreeSpinsBonusToQueue(theQueue);
    }

    /// <summary>
    /// Main reels 0 to 4 map to "MainReel1" to "MainReel5"; any other ID gets the full rect (0, 0,
    /// 1, 1).
    /// </summary>
    protected override PhantomRect GetReelRectForNormalSet(int iReelID)
    {
      PhantomRect pRect = new PhantomRect(0, 0, 1, 1);
      switch (iReelID)
      {
        case 0:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReel1");
            break;
          }
        case 1:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReel2");
            break;
          }
        case 2:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReel3");
            break;
          }
        case 3:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReel4");
            break;
          }
        case 4:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReel5");
            break;
          }
      }

      return pRect;
    }

    /// <summary>
    /// Colossal reels use IDs 5 to 9, mapped to "ColossalReel1" to "ColossalReel5"; any other ID
    /// gets (0, 0, 1, 1).
    /// </summary>
    protected override PhantomRect GetReelRectForColossalSet(int iReelID)
    {
      PhantomRect pRect = new PhantomRect(0, 0, 1, 1);
      switch (iReelID)
      {
        case 5:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel1");
            break;
          }
        case 6:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel2");
            break;
          }
        case 7:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel3");
            break;
          }
        case 8:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel4");
            break;
          }
        case 9:
          {
            pRect = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel5");
            break;
          }
      }

      return pRect;
    }

    protected override PhantomPoint GetNormalReelFrameMidPosition()
    {
      return (pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReelFrame").Center());
    }

    protected override PhantomPoint GetColossalReelFrameMidPosition()
    {
      return (pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReelFrame").Center());
    }

    /// <summary>
    /// Gives the win stack one entry per dummy payline, along with the cell positions of that
    /// payline's shape. It then calls base with scatter payouts set to false, whatever
    /// bDoScatterPayouts holds.
    /// </summary>
    public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
    {
      //Setting up the mini reels is actually pretty easy. 

      PhantomArrayList<WinningLineInfo> pDummyPaylines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
      if (null != pWinstack)
      {
        //For each dummy payline, 
        for (int i = 0; i < pDummyPaylines.Size(); ++i)
        {
          //We want to set up the mini reels - we get the symbol positions this way. 
          PhantomArrayList<SlotSymbolPosition> PaylineSymbolPosition = GetSlotSymbolPositionsForPayline(pDummyPaylines[i].paylineIndex);

          //We pass in the symbol positions we get from the list
          pWinstack.AddPaylineInformationForPaylineIndex(0, pDummyPaylines[i].paylineIndex, PaylineSymbolPosition, pDummyPaylines[i], pDummyPaylines[i].winningSymbolCount, m_iBetPerLine);
        }
      }
      base.SetSlotToPayout(bDoPaylinePayouts, false, bDoBonusOnlyPayout);
    }

    /// <summary>
    /// Starts the reel loop only outside free spins and only if it is not already playing.
    /// StopStoryboardMusic is empty, so in this class only the touch-to-start bonus and OnDestroy
    /// stop the loop.
    /// </summary>
    public override void StartStoryboardMusic(float fFadeInTime)
    {
      if (!m_bDoingFreeSpins)
      {
        if (!pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.IsPlaying())
        {
          pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Loop();
        }
      }
    }

    public override void StopStoryboardMusic(float fFadeOutTime)
    {
    }

    protected override void HandleWinningSpin(long lWinAmount)
    {
      base.HandleWinningSpin(lWinAmount);
      // Hides the logo on any winning spin; ResetSpinBasedVariables shows it again.
      FadeLogo(0.0f);
    }

    /// <summary>
    /// Empty by default; as called in this class, it receives 0 to hide the logo and 1 to show it.
    /// </summary>
    protected virtual void FadeLogo(float fFadeTarget)
    {

    }

    /// <summary>
    /// Bonus guarantee: free spins must pay at least the total bet times
    /// GetBonusGuaranteeThreshold. If the free-spin win plus the captured offset reaches that, base
    /// handles the line as usual. Otherwise the line's credits are raised, its text is rebuilt, and
    /// the guarantee badge shows in the win stack and on screen for 2.5 s. For example, bet 100,
    /// threshold 1, free-spin win 60 and offset 0 give a shortfall of 40 and creditsWon 100. The
    /// offset is zeroed on both paths.
    /// </summary>
    protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
    {
      long minAmountForBonusGuaranteeFreeSpins = (GetTotalBetAmount(true) * GetBonusGuaranteeThreshold());
      long totalAmountWonForBonusGuaranteeFreeSpins = m_i64FreeSpinWinAmount + lScatterWinAmountForBonusGuaranteeCalculation;
      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      lScatterWinAmountForBonusGuaranteeCalculation = 0;

      if (totalAmountWonForBonusGuaranteeFreeSpins >= minAmountForBonusGuaranteeFreeSpins)
      {
        base.AddFreeSpinWinInfoToRelevantPaylineList(line);
      }
      else
      {
        long amountToAddForBonusGuarantee = minAmountForBonusGuaranteeFreeSpins - totalAmountWonForBonusGuaranteeFreeSpins;
        lScatterWinAmountForBonusGuaranteeCalculation = 0;
        line.creditsWon = m_i64FreeSpinWinAmount + amountToAddForBonusGuarantee;
        line.text = GetFreeSpinsPaidText(line.creditsWon);
        pWinstack.SetBonusGuaranteeShouldAppear(true);
        pSprite_BonusGuarantee.QueueFade(fTimeStamp, 0.0f, 1.0f, 100);
        fTimeStamp += 2500;
        pSprite_BonusGuarantee.QueueFade(fTimeStamp, 1.0f, 0.0f, 100);
      }
    }

    /// <summary>
    /// The default multiple is 1, so free spins pay at least one total bet.
    /// </summary>
    protected virtual long GetBonusGuaranteeThreshold()
    {
      return 1L;
    }

    /// <summary>
    /// Places the anticipation frame over the colossal reel whose rect name uses the ID minus 4, so
    /// reel 5 uses "ColossalReel1". The frame fades in over 100 ms, and the reel is told to stop
    /// after GetAnticipationStopDelay.
    /// </summary>
    protected override void DoColossalReelAnticipationOnReel(int iReelIDToAnticipate)
    {
      float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
      int iReelSetToApply = GetAppropriateReelSet();
      PhantomPoint pPosition = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReel" + (iReelIDToAnticipate - 4).ToString()).Center();
      pSprite_ColossalReel_Anticipation.SetMidPosition(pPosition);
      pSprite_ColossalReel_Anticipation.QueueFade(fTimeStamp, 0.0f, 1.0f, 100.0f);
      pSprite_ColossalReel_Anticipation.QueueStartAnimation(fTimeStamp);

      pListReelSets[iReelSetToApply].StopReel(iReelIDToAnticipate, GetAnticipationStopDelay());
    }

    /// <summary>
    /// Builds one position per reel from the payline shape: reel i, row aPayline[i]. For example,
    /// the shape {1, 1, 2, 3, 3} gives (0,1), (1,1), (2,2), (3,3), (4,3).
    /// </summary>
    protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
    {
      PhantomArrayList<SlotSymbolPosition> slotPositions = new PhantomArrayList<SlotSymbolPosition>();

      //When it's an illegal payline index (i.e. bonus round wins) we return an empty list.

      if (iPaylineIndex > -1)
      {
        int[][] paylineArray = pPaylineConfiguration.GetPaylineShapes();

        int[] aPayline = paylineArray[iPaylineIndex];
        for (int i = 0; i < aPayline.Length; ++i)
        {
          slotPositions.Add(new SlotSymbolPosition(i, aPayline[i]));
        }
      }


      return slotPositions;
    }

    public override float GetPaylineCycleInterval()
    {
      return fBasePaylineCycleRate;
    }

    /// <summary>
    /// The renderer gets GetGlobalReelframeScale as a method rather than a value, so it can read
    /// pSprite_PaylineRendererScale's current scale. Its symbol-scaling time is 0.4 times
    /// m_fPaylineCycleRate, e.g. 300 when the rate is 750.
    /// </summary>
    protected override HydraPaylineRenderer GetPaylineRenderer()
    {
      HydraSymbolScalingPaylineRenderer pTempRenderer = new HydraColossalJackpotsPaylineRenderer(
                                                                                          GetGlobalReelframeScale,
                                                                                          (pWinstack as HydraColossalJackpotsWinstack),
                                                                                          GetWinningSymbolMaxScale(),
                                                                                          (m_fPaylineCycleRate * 0.4f),
                                                                                          GetNormalReelFrameMinPos(),
                                                                                          GetColossalReelFrameMinPos(),
                                                                                          null,
                                                                                          null,
                                                                                          null,
                                                                                          GetMaxShadowOffset());
      pTempRenderer.SetPaylineCycleRate(m_fPaylineCycleRate);
      pTempRenderer.SetPaylineTexture(assetMap_HydraBase.paylineDrawable);

      return pTempRenderer;
    }

    protected virtual PhantomPoint GetMaxShadowOffset()
    {
      PhantomPoint pMaxShadowOffset = new PhantomPoint(0f, 0f);

      return (pMaxShadowOffset);
    }

    /// <summary>
    /// Returns the point at the horizontal centre of "MainReelFrame" and at y + h. For example, x
    /// 0.1, w 0.6, y 0.2 and h 0.5 give (0.4, 0.7).
    /// </summary>
    protected virtual PhantomPoint GetNormalReelFrameMinPos()
    {
      PhantomRect r1 = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("MainReelFrame");
      float x = r1.x + (r1.w / 2.0f);
      float y = r1.y + r1.h;
      PhantomPoint minPos = new PhantomPoint(x, y);
      return minPos;
    }

    /// <summary>
    /// Builds the same point for "ColossalReelFrame".
    /// </summary>
    protected virtual PhantomPoint GetColossalReelFrameMinPos()
    {
      PhantomRect r1 = pAssetMap_ColossalJackpots_Graphics.coordLoader_HydraColossalJackpots.GetRect("ColossalReelFrame");
      float x = r1.x + (r1.w / 2.0f);
      float y = r1.y + r1.h;
      PhantomPoint minPos = new PhantomPoint(x, y);
      return minPos;
    }

    protected virtual float GetWinningSymbolMaxScale()
    {
      return 1.1f;
    }

    protected float GetGlobalReelframeScale()
    {
      return GetGlobalReelframeScalingSprite().GetScale();
    }

    protected virtual PhantomSprite GetGlobalReelframeScalingSprite()
    {
      return pSprite_PaylineRendererScale;
    }

    /// <summary>
    /// After the base skill stop, jumps the mystery transfer to its end state if a reveal is
    /// pending.
    /// </summary>
    public override void DoSkillStop()
    {
      base.DoSkillStop();

      PerformInstantTransfer();
    }

    /// <summary>
    /// Empty, and base is not called, so no control sprite update happens for this game.
    /// </summary>
    public override void UpdateControlSprite()
    {

    }

    /// <summary>
    /// Stops the reel loop sample before base teardown.
    /// </summary>
    public override void OnDestroy()
    {
      pAssetMap_ColossalJackpots_Sounds.pSample_colossal_reels_reel_loop.Stop();

      base.OnDestroy();
    }

    /// <summary>
    /// Reports whether the mystery feature fired this spin; ResetSpinBasedVariables resets it.
    /// </summary>
    public bool GetHaveDoneMysteryFeatureThisSpin()
    {
      return (bHaveDoneMysterySymbolFeatureThisSpin);
    }

  }
}
