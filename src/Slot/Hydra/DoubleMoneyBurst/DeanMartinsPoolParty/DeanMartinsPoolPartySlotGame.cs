/*
 * Configures and runs one reel slot game on top of the double money burst base class: it loads its
 * asset map, math model, symbols, two five-reel sets (base game and free spins), dashboard,
 * celebrations and cheats, then drives per-frame rendering and music. Setup is order-dependent:
 * the asset map must exist before the math model, symbols and reel sets, and the symbol arrays
 * must be filled before the reel sets are built from them. Reels 0 and 1 are stacked reels of two
 * sub-reels, and reels 2 to 4 are plain reels. In free spins, reel 0 is locked and copies reel 1's
 * symbols. Two timer sprites step through tables of stinger intervals, swapping the stinger sample
 * the celebration manager plays, while fade helpers start and stop the ambient loop around the
 * free-spin transitions.
 */
#define UNITY_Engine
#undef UNITY4

using System;

using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
  /**
   * Slot Game for DeanMartinsPoolParty.
   */
  
  public class DeanMartinsPoolPartySlotGame : HydraDoubleMoneyBurstSlotGame
  {
    /// <summary>
    /// Animated sprites for the free-spin reel plate; they stay faded out in the base game, and
    /// CalibrateFreeSpins shows them and starts their animations.
    /// </summary>
    protected PhantomSprite pSprite_DeanMartinHead;
    protected PhantomSprite pSprite_DeanMartinSnap;
    protected PhantomSprite pSprite_DeanMartinFoot;
    /// <summary>
    /// Timer sprite with no visible content; a dummy action queued for the current stinger interval
    /// marks when the base-game stinger index advances.
    /// </summary>
    private PhantomSprite pSprite_AmbientMusicTimer;
    /// <summary>
    /// Index into fStingerTimeInterval and pSample_BaseSpinStingers; wraps from 16 back to 0 so it
    /// stays inside the 17-entry table.
    /// </summary>
    private int iCurrentStingerCount;
    /// <summary>
    /// Timer sprite for free-spin stingers; it only gets an action once UpdateFSTRansInB sees the
    /// transition timer finish.
    /// </summary>
    private PhantomSprite pSprite_FreeSpinMusicTimer;
    /// <summary>
    /// Index into fFSStingerTimeInterval and pSample_FreeSpinStingers; wraps from 18 back to 0 to
    /// match the 19-entry table.
    /// </summary>
    private int iCurrentFSStingerCount;
    /// <summary>
    /// Gates both the Update of pSprite_FreeSpinMusicTimer and the stinger advance in
    /// RenderSymbolOverlayLayer; set in UpdateFSTRansInB and cleared when free spins end.
    /// </summary>
    private bool bIsFSMusicTimerActive;
    protected DeanMartinsPoolPartyAssetMap assetMap_DeanMartinsPoolParty;
    /// <summary>
    /// Anticipation sprite drawn over the large reels, centred on reel 4 of the base reel set.
    /// </summary>
    private PhantomSprite pSprite_LargeReelAnticipation;
    protected HydraInfotext pInfotext_Base;
    /// <summary>
    /// Symbol index that the "Top Four Locked" cheat lands next; cycles through 0 to 11 on each
    /// use.
    /// </summary>
    private int iTriggerCycleTop;
    /// <summary>
    /// Symbol index for the "Bot Four Locked" cheat, cycling 0 to 11 the same way.
    /// </summary>
    private int iTriggerCycleBot;
    /// <summary>
    /// Base-game symbols indexed by symbol ID; InitSymbolLists fills all 38 entries, and the size
    /// must match the loop bound there and pAnimTilemap_Main.
    /// </summary>
    public HydraSymbol[] pSymbols_Main = new HydraSymbol[38];
    /// <summary>
    /// Free-spin symbols with the same 38 IDs. Entries 0 to 35 are also linked into tall-symbol
    /// triples by SetupTallSymbols.
    /// </summary>
    public HydraSymbol[] pSymbols_Free = new HydraSymbol[38];
    /// <summary>
    /// Starts true so the base-game stinger timer runs from the first frame; AmbientMusicFadeOut
    /// clears it and AmbientMusicFadeIn sets it again.
    /// </summary>
    private bool bIsMusicTimerActive = true;
    /// <summary>
    /// Each entry is the length of the dummy action queued when the matching base stinger index
    /// becomes current; the table length must stay 17 to agree with the wrap check in
    /// RenderSymbolOverlayLayer.
    /// </summary>
    private float[] fStingerTimeInterval = new float[] { 5485f, 2743f, 2743f, 10971f, 2743f, 2743f, 10972f, 2742f, 2743f, 10972f, 2743f, 2742f, 5486f, 5486f, 5486f, 5485f, 16457f };
    /// <summary>
    /// Same role for free spins; 19 entries to agree with the wrap check at 18.
    /// </summary>
    private float[] fFSStingerTimeInterval = new float[] { 6360f, 1290f, 1238f, 7454f, 1298f, 1235f, 2508f, 2494f, 2636f, 2484f, 1300f, 2646f, 5074f, 1233f, 1295f, 7524f, 1261f, 1259f, 1241f };
    /// <summary>
    /// Indexed [reel set][reel]; each row is sized to that set's reel count in InitPhantomSprites,
    /// though only reels 2 and up are drawn or cleared.
    /// </summary>
    private PhantomSprite[][] pSprites_BonusHits = new PhantomSprite[2][];
    /// <summary>
    /// Indexed [reel 0 or 1][row]; each row has one more entry than the reel's visible rows because
    /// rows are addressed from 1.
    /// </summary>
    private PhantomSprite[][] pSprites_SubReelAnticipations = new PhantomSprite[2][];

		#region HydraReelSlotGame Implementation
		/// <summary>
		/// Display name returned to the shared reel-game code.
		/// </summary>
		public override string GetSlotName ()
		{
			return "Dean Martin's Pool Party";
		}
    #endregion

    #region HydraSlotGame Implementation
    /// <summary>
    /// Hides the base class's static lookup with new, so it is only reached when called through
    /// this type; unique ID 0 maps to "Free Spins" and any other ID to an empty string.
    /// </summary>
    public static new string GetBonusStatsName (int iUniqueID)
    {
      switch(iUniqueID)
      {
      case 0:
        return "Free Spins";
      }
      
      return string.Empty;
    }
    #endregion

    /// <summary>
    /// The base call must come first: it creates atlas and assetMapManager, and both are used on
    /// the next lines.
    /// </summary>
    protected override void InitializeAssetMaps()
    {
      // This will make atlas and assetMapManager objects
      base.InitializeAssetMaps();
      
      // Every later Init step reads textures, fonts, samples and coordinates from this map, so it
      // must be built before them.
      assetMap_DeanMartinsPoolParty = new DeanMartinsPoolPartyAssetMap(atlas);
      
      //add to the manager so we may unload at the right times
      assetMapManager.Add(assetMap_DeanMartinsPoolParty);
    }

    #region SlotGame Implementation
    /// <summary>
    /// After base setup, starts the ambient loop with a 100 fade duration, which also resets and
    /// starts the base stinger timer.
    /// </summary>
    public override void Init()
    {
      base.Init ();
      AmbientMusicFadeIn(100);
    }
    #endregion

		#region Initialization
		/// <summary>
		/// Sets bet-shape values before any assets exist: 100 paylines, 2 lines per bet, every line
		/// bet by default, and 8 paycharts.
		/// </summary>
		public override void InitPreAssetVariables()
    {
      base.InitPreAssetVariables();

      // Set number of paylines.
      m_iNumberOfPaylines = 100;

      // Set the lines per bet.
      m_iLinesPerBet = 2;
      // Bets all 100 lines by default; RenderReelPlateLayer splits this count between the top and
      // bottom line meters.
      m_iPaylinesBetCount = m_iNumberOfPaylines;
      
      // Set the line bet amount.
      m_iBetPerLine = CONFIG_defaultBetPerLine;

      // Initialize the amount of paycharts in this game.
      m_iNumberOfPaycharts = 8;
    }

    /// <summary>
    /// Appends this game's help pages after the generic pages the base adds, in the order they are
    /// stored in the asset map.
    /// </summary>
    public override void InitPaycharts()
    {
      // Let HydraSlotGame override this function to add generic paycharts.
      base.InitPaycharts();
      
      for (int i = 0; i < assetMap_DeanMartinsPoolParty.pTextures_HelpPages.Length; i++)
      {
        m_pPaychartObject.AddPaychartPage(assetMap_DeanMartinsPoolParty.pTextures_HelpPages[i]);
      }

      m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
    }

    /// <summary>
    /// The math loader must be attached before InitMathVars so the variables are read from this
    /// game's data; GetHydraSymbolPays and GetReelProbsForSet depend on this later.
    /// </summary>
    public override void InitMathModel()
    {
      // Initialize Math Model.
      mathModel = new DeanMartinsPoolPartyMathClass();

      // Set Math Loader.
      mathModel.SetMathLoader(assetMap_DeanMartinsPoolParty.ml_DeanMartinsPoolParty);
      
      // Initialize Math Model variables.
      mathModel.InitMathVars();
    }

    /// <summary>
    /// Overrides the rank of the Dean symbol and of IDs 1 to 7 after the base fills its generic
    /// ranks; entries set by the base for other IDs are left as they are.
    /// </summary>
    protected override void InitSymbolRanks()
    {
      // Let HydraSlotGame override this function to add generic symbol ranks.
      base.InitSymbolRanks();
      
      iSymbolRank[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean] = 0;
      
      iSymbolRank[1] = 1;
      iSymbolRank[2] = 2;
      iSymbolRank[3] = 3;
      
      iSymbolRank[4] = 4;
      iSymbolRank[5] = 5;
      iSymbolRank[6] = 6;
      iSymbolRank[7] = 7;          
    }
    
    /// <summary>
    /// Swaps in this game's base and free-spin reel plate textures after the base loads its
    /// defaults.
    /// </summary>
    public override void InitPhantomTextures()
    {
      base.InitPhantomTextures();

      reelPlateDrawable = assetMap_DeanMartinsPoolParty.pTexture_ReelPlateDrawable;

      freeSpinReelPlateDrawable = assetMap_DeanMartinsPoolParty.pTexture_FreeSpinReelPlateDrawable;
    }
    
    /// <summary>
    /// Uses the 100-line payline shapes and colours; InitReelSets reads both from this
    /// configuration, so it has to run before that.
    /// </summary>
    public override void InitPaylineRenderer()
    {
      pPaylineConfiguration = new PaylineConfiguration_100_LinesDoubleMoneyBurst();
    }
    
    /// <summary>
    /// Builds both 38-symbol arrays from the animation tilemaps and math pays, then sets wild,
    /// scatter, render and tall-piece behaviour. mathModel must already be initialised.
    /// </summary>
    protected override void InitSymbolLists()
    {
      // Initialize Game Symbols
      int iCounter = 0;
        
      // Init Main symbols.
      for(iCounter = 0; iCounter < 38; iCounter++)
      {
        // Both size arguments are fixed fractions, about 0.0977 (800/8192) and 0.1484 (760/5120),
        // shared by every symbol.
        HydraSymbol hydraSymbol = new HydraSymbol ((int) iCounter, 
                                                   assetMap_DeanMartinsPoolParty.pAnimTilemap_Main[iCounter], 
                                                   800.0f / 8192.0f, 
                                                   760.0f / 5120.0f);
        
        // Pays come from the math model by symbol ID, so the same ID in the main and free arrays
        // pays the same.
        hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays((int) iCounter));

        // Set rank on reel.
        hydraSymbol.SetSymbolRank (iSymbolRank[iCounter]);
        
        // Only main symbols are given ranks; free-spin symbols keep whatever rank HydraSymbol
        // starts with.
        pSymbols_Main[iCounter] = hydraSymbol;
      }
      
      // Init Free symbols.
      for(iCounter = 0; iCounter < 38; iCounter++)
      {
        // Free-spin symbols use their own tilemap, so the same IDs can look different on the
        // free-spin reels.
        HydraSymbol hydraSymbol = new HydraSymbol ((int) iCounter, 
                                                   assetMap_DeanMartinsPoolParty.pAnimTilemap_Free[iCounter], 
                                                   800.0f / 8192.0f, 
                                                   760.0f / 5120.0f);
        
        // Free symbols use the same pay source as the main symbols.
        hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays((int) iCounter));
        
        // Stored by ID so the tall-piece links below can address pieces by index.
        pSymbols_Free[iCounter] = hydraSymbol;
      }
        
      // Dean wild
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean].SetWildBehavior (true, true);
      // The Dean IDs offset by 12 and 24 are also made wild; these are the same offsets
      // SetupTallSymbols uses to group pieces into triples.
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean + 12].SetWildBehavior (true, true);
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean + 24].SetWildBehavior (true, true);
      // Only the base Dean symbol is set to animate once; the offset Dean pieces keep their
      // default animation mode.
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean].SetToAnimateOnce();
      
      // Scatter Bonus
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetIsScatterSymbol(true);
      // Tom is both scatter and bonus. GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus,
      // AddPrePayBonusRoundsToQueue, the cheats and FollowBonusSymbol all search for this ID.
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetIsBonusSymbol(true);
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetRenderBehavior(true, true);
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetWildBehavior(false, false);
      // Tom animates once; GetTimeToShowTriggeredForBonus uses this symbol's animation duration as
      // the trigger display time.
      pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetToAnimateOnce();
      
      // Cocktails
      pSymbols_Main[1].SetRenderBehavior (true, true);
        
      // Dean wild
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean].SetWildBehavior (true, true);
      // The free-spin array repeats the wild setup for the Dean ID and its +12 and +24 pieces.
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean + 12].SetWildBehavior (true, true);
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Dean + 24].SetWildBehavior (true, true);

      // Scatter Symbol
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetIsScatterSymbol(true);
      // Same scatter and bonus setup as the main array, so a retrigger during free spins counts
      // the same symbol ID.
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetIsBonusSymbol (true);
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetWildBehavior(false, false);
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetRenderBehavior(true, true);
      // Animating once here matches the main array, so the bonus hit sequence looks the same in
      // both reel sets.
      pSymbols_Free[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].SetToAnimateOnce();

      // Cocktails
      pSymbols_Free[1].SetRenderBehavior (true, true);
        
      // Mark Small Symbols As Not Adjustable
      pSymbols_Free[12].SetIsAdjustable(false);
      // IDs 12 to 23 are marked not adjustable; together with 0 to 11 and 24 to 35 they form the
      // tall-symbol pieces.
      pSymbols_Free[13].SetIsAdjustable(false);
      pSymbols_Free[14].SetIsAdjustable(false);
      pSymbols_Free[15].SetIsAdjustable(false);
      pSymbols_Free[16].SetIsAdjustable(false);
      pSymbols_Free[17].SetIsAdjustable(false);
      pSymbols_Free[18].SetIsAdjustable(false);
      pSymbols_Free[19].SetIsAdjustable(false);
      pSymbols_Free[20].SetIsAdjustable(false);
      pSymbols_Free[21].SetIsAdjustable(false);
      pSymbols_Free[22].SetIsAdjustable(false);
      pSymbols_Free[23].SetIsAdjustable(false);

      // Must run before SetupTallSymbols only for readability; the two steps touch different
      // settings on the same free-spin symbols.
      SetLargeSymbolsRenderOnSecondLayer();

      // Linking tall pieces happens last, once every free-spin symbol exists.
      SetupTallSymbols();
    }

    /// <summary>
    /// Links free-spin symbols c, c+12 and c+24 for c from 0 to 11, so each piece lists the other
    /// two; for example c = 3 gives 3 linked to 15 and 27, 15 linked to 3 and 27, and 27 linked to
    /// 15 and 3.
    /// </summary>
    private void SetupTallSymbols()
    {
      // iSecondEnd is 24, the start of the third group of pieces.
      int iCounter = 0;
      int iStart = 12;
      int iSecondEnd = iStart * 2;

      for (iCounter = 0; iCounter < 12; iCounter++)
      {
        // First column.
        pSymbols_Free[iCounter].AddTallSymbolPiece(iCounter + iStart);
        // Symbols 36 and 37 are outside the loop range and get no tall pieces.
        pSymbols_Free[iCounter].AddTallSymbolPiece(iCounter + iSecondEnd);

        // Second column.
        pSymbols_Free[iCounter + iStart].AddTallSymbolPiece(iCounter);
        pSymbols_Free[iCounter + iStart].AddTallSymbolPiece(iCounter + iSecondEnd);
        
        // Third column.
        pSymbols_Free[iCounter + iSecondEnd].AddTallSymbolPiece(iCounter + iStart);
        pSymbols_Free[iCounter + iSecondEnd].AddTallSymbolPiece(iCounter);
      }
    }

    /// <summary>
    /// Gives the 24 free-spin symbols with IDs 12 to 35 the same render behaviour that Tom and
    /// symbol 1 get, which the comment above the call ties to drawing on a second layer.
    /// </summary>
    private void SetLargeSymbolsRenderOnSecondLayer()
    {
      for (int i = 12; i < 24; i++)
      {
        pSymbols_Free[i].SetRenderBehavior(true, true);
      }

      for (int j = 24; j < 36; j++)
      {
        pSymbols_Free[j].SetRenderBehavior(true, true);
      }
    }
    
    /// <summary>
    /// After the base fills its celebration rects, replaces entries 2 to 5 with this game's
    /// coordinates; entries 2 and 3 share one rect.
    /// </summary>
    protected override void InitCelebrationCoords()
    {
      base.InitCelebrationCoords();
      
			// Entry 4 is also the rect passed to AddMainTexture in InitCelebrations, so this must
			// run before that.
			pList_HydraCelebrationCoords[4] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (41);
			pList_HydraCelebrationCoords[5] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (45);
			pList_HydraCelebrationCoords[2] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (40);
			pList_HydraCelebrationCoords[3] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (40);
    }
    
    /// <summary>
    /// Builds the base set and then the free-spin set through the override below, then fixes
    /// free-spin clip rects and locks reel 0.
    /// </summary>
    protected override void InitReelSets()
    {
      // Let HydraReelSlotGame Init normal behaviors for Reel Sets.
      base.InitReelSets();
      
      // Call the Base Game InitReelSet().
      InitReelSet(
        BASEGAME_REEL_SET, 
        m_iBetPerLine,
        pSymbols_Main,
        pPaylineConfiguration.GetPaylineShapes(),
        pPaylineConfiguration.GetPaylineColors(),
        (mathModel as DeanMartinsPoolPartyMathClass).GetReelProbsForSet(BASEGAME_REEL_SET)
        );
        
      // Call the Free Spins InitReelSet().
      InitReelSet(
        FREESPIN_REEL_SET, 
        m_iBetPerLine,
        pSymbols_Free,
        pPaylineConfiguration.GetPaylineShapes(),
        pPaylineConfiguration.GetPaylineColors(), 
        (mathModel as DeanMartinsPoolPartyMathClass).GetReelProbsForSet(FREESPIN_REEL_SET)
        );

      // This adjusts the clip rects for the large reels.
      (pListReelSets[FREESPIN_REEL_SET].GetReel(4) as HydraSlotReel).SetSecondaryClipRect(
        GetRectForLargeReels(FREESPIN_REEL_SET));

      // Adjust the clip rects for the top smaller reels.
      ((pListReelSets[FREESPIN_REEL_SET].GetReel(1) as HydraStackedSlotReel).GetSubReel(0) as HydraSlotReel).SetSecondaryClipRect(
        GetRectForTopSmallerReels(FREESPIN_REEL_SET));
      
      // Adjust the clip rects for the bot smaller reels.
      ((pListReelSets[FREESPIN_REEL_SET].GetReel(1) as HydraStackedSlotReel).GetSubReel(1) as HydraSlotReel).SetSecondaryClipRect(
        GetRectForBotSmallerReels(FREESPIN_REEL_SET));

      // Make it not spinnable.
      HydraSlotReel hs = pListReelSets[FREESPIN_REEL_SET].GetReel(0);
      // Reel 0 never spins in free spins; SetLargeSymbolTypes fills its symbols from reel 1
      // instead.
      hs.SetReelLocked(true);
      
      // Set the new reels per line count based on the init above.
      iNumberOfReels = pListReelSets[BASEGAME_REEL_SET].GetNumberOfReels();
    }
    
    /// <summary>
    /// Builds a five-reel stacked set: reels 0 and 1 come from GetStackedReel and are flagged as
    /// stacked, reels 2 to 4 are plain HydraSlotReels, then the payline renderer and message
    /// settings are attached and the set is appended to pListReelSets.
    /// </summary>
    protected override void InitReelSet (int iSetID,
                                         long betPerLine,
                                         HydraSymbol[] symbols, 
                                         int[][] paylines,
                                         PhantomColor[] paylineColors, 
                                         int[][] reelProbs)
    {
      HydraStackedReelsReelSet reelSet = new HydraStackedReelsReelSet();
      reelSet.SetNumberOfReels(5);
      // The landed-event handler is chosen per set ID, so each set reports reel stops to its own
      // handler.
      reelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet (iSetID));
      reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
      reelSet.SetReelSetID (iSetID);
      reelSet.AttachPaylineShapes(paylines);
      reelSet.AttachPaylineColors(paylineColors);
      reelSet.SetBetPerLine (betPerLine);
      reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
      
      // Make the reels and attach them to the reel set here...
      int iCounter;
      // Reel indices 0 and 1 are the stacked reels; PlayReelStop, the cheats and
      // RenderSymbolOverlayLayer also rely on that split at index 2.
      for (iCounter = 0; iCounter < 2; iCounter++)
      {
        HydraStackedSlotReel stackedReel = GetStackedReel(iSetID, iCounter, symbols, reelProbs);
        reelSet.Add(stackedReel);
        reelSet.SetReelIsStacked(iCounter);
      }
      
      for (iCounter = 2; iCounter < 5; iCounter++)
      {
        // Row argument 1 is passed, but for reels 2 to 4 GetClipRectForReelOnSet ignores the row
        // on the free-spin set.
        HydraSlotReel reel  = new HydraSlotReel(iCounter, symbols, reelProbs[iCounter], 6, GetClipRectForReelOnSet(iSetID, iCounter, 1), true);
        reelSet.Add(reel);
      }
      
      // Attach Payline Renderer
      HydraPaylineRenderer payLineRenderer = new HydraPaylineRenderer (assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
      payLineRenderer.SetPaylineThickness(9);
      payLineRenderer.SetHighlighterThickness(9);
      reelSet.AttachPaylineRenderer(payLineRenderer);

      // The free-spin set starts inactive, hidden and silent on line info, with its own
      // encouragement text; UpdateFSTallyBonus hides it again when returning to the base game.
      if (iSetID == FREESPIN_REEL_SET)
      {
        reelSet.SetIsActive(false);
        reelSet.SetIsVisible(false);
        reelSet.SetDoBroadcastLineInfo(false);
        reelSet.SetEncouragementMessage("Bonus Reels in Play!");
      }
      else
      {
        reelSet.SetIsActive (true);
        reelSet.SetIsVisible(true);
        reelSet.SetDoBroadcastLineInfo(true);
        reelSet.SetEncouragementMessage (string.Empty);
      }

      reelSet.SetMessageFont(assetMap_DeanMartinsPoolParty.pFont_MessageFont);
      reelSet.SetUsePaylineColorOnMessageText(false);
      // Init runs before the message width and dashboard rect are set from coordinate 34; message
      // text is turned off when meters are not displayed.
      reelSet.Init ();
      reelSet.SetMessageDrawWithinWidth(pRects_DoubleMoneyBurstCoords[34].w);
      reelSet.SetDashboardMessageRect(pRects_DoubleMoneyBurstCoords[34]);
      if(!CONFIG_bDisplayMeters)
      {
        reelSet.DisableMessageText ();
      }
      // Sets are appended in call order, so InitReelSets' base-then-free order decides their list
      // positions.
      pListReelSets.Add(reelSet);
    }

    /// <summary>
    /// Non-free-spin sets use the base implementation. For the free-spin set, builds two sub-reels
    /// of size 2 from the row 1 and row 2 clip rects and wraps them in a stacked reel of size 4
    /// whose rect covers both.
    /// </summary>
    protected override HydraStackedSlotReel GetStackedReel(int iSetID, 
                                                           int iReelID,
                                                           HydraSymbol[] symbols, 
                                                           int[][] reelProbs)
    {
      if (iSetID != FREESPIN_REEL_SET)
      {
        return base.GetStackedReel(iSetID, iReelID, symbols, reelProbs);
      }

      // Get the clip rects for for each of the substacks.
      PhantomRect clipRect1 = GetClipRectForReelOnSet(iSetID, iReelID, 1);
      // Row numbers 1 and 2 select the top and bottom sub-reel rects in GetClipRectForReelOnSet;
      // row 0 would give an empty rect there.
      PhantomRect clipRect2 = GetClipRectForReelOnSet(iSetID, iReelID, 2);

      // Make two Slot Reels.
      HydraSlotReel topSubReel = new HydraSlotReel(0, symbols, reelProbs[iReelID], 2, clipRect1, true);
      HydraSlotReel botSubReel = new HydraSlotReel(1, symbols, reelProbs[iReelID], 2, clipRect2, true);

      // Both sub-reels share one landed handler per stacked reel;
      // HandleReelLandedEventForSecondReel receives the sub-reel ID to tell them apart.
      topSubReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));
      botSubReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));
      
      // Make a Stacked Reel.
      float fLeft = clipRect1.x;
      float fTop = clipRect1.y;
      float fWidth = clipRect1.w;
      // The height runs from the top of row 1 to h1 below the top of row 2. For example, y1 =
      // 0.20, h1 = 0.15 and y2 = 0.36 give a height of 0.31, so the rect ends at 0.51.
      float fHeight = clipRect2.y - clipRect1.y + clipRect1.h;

      PhantomRect newClipRect = new PhantomRect(
        fLeft, 
        fTop, 
        fWidth, 
        fHeight);

      HydraStackedSlotReel hydraStackedReel = new HydraStackedSlotReel(
        iReelID, 
        symbols, 
        reelProbs[iReelID], 
        4,
        newClipRect);

      hydraStackedReel.SetNumberOfStackedReels(2);
      hydraStackedReel.AttachSlotReel(0, topSubReel);
      hydraStackedReel.AttachSlotReel(1, botSubReel);
      // Mapping is set only after both sub-reels are attached, since it relates the stacked reel
      // to its attached reels.
      hydraStackedReel.SetMappingForAttachedReels();

      // Return the freshly baked cookies.
      return hydraStackedReel;
    }
    
    /// <summary>
    /// For the free-spin set, reels 0 and 1 take rects from coordinate entries 51 to 54 by row (1
    /// or 2) with small edge trims, and reels 2 to 4 take DoubleMoneyBurst coordinates 8 to 10
    /// whatever the row. Any other reel or row gets a default PhantomRect.
    /// </summary>
    protected override PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
    {
      if (iSetID != FREESPIN_REEL_SET)
      {
        return base.GetClipRectForReelOnSet(iSetID, iReelID, iRowID);
      }

      PhantomRect returnRect = new PhantomRect();

      switch (iReelID)
      {
        case 0:
        {
          switch (iRowID)
          {
            case 1:
            {
              returnRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect(51);
              // Moving x and y in by the same amount that w and h shrink keeps the right and
              // bottom edges fixed while trimming the left and top.
              returnRect.x += 0.0015625f;
              returnRect.y += 0.0027777778f;
              returnRect.w -= 0.0015625f;
              returnRect.h -= 0.0027777778f;
              break;
            }
            case 2:
            {
              returnRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect(53);
              returnRect.x += 0.0015625f;
              // The bottom row moves down by half as much as its height shrinks, so its bottom
              // edge rises slightly.
              returnRect.y += 0.0013888889f;
              returnRect.w -= 0.0015625f;
              returnRect.h -= 0.0027777778f;
              break;
            }
          }

          break;
        }

        case 1:
        {
          switch (iRowID)
          {
            case 1:
            {
              returnRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect(52);
              // Reel 1 shifts left by 0.00078125 and loses twice that in width, so its right edge
              // moves left by three times that amount.
              returnRect.x -= 0.00078125f;
              returnRect.y += 0.0027777778f;
              returnRect.w -= 0.0015625f;
              returnRect.h -= 0.0027777778f;
              break;
            }
            case 2:
            {
              returnRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect(54);
              returnRect.x -= 0.00078125f;
              returnRect.y += 0.0013888889f;
              returnRect.w -= 0.0015625f;
              returnRect.h -= 0.0027777778f;
              break;
            }
          }

          break;
        }
        
        case 2:
        {
          // The large reels use the shared DoubleMoneyBurst rects, so rows do not affect them.
          returnRect = pRects_DoubleMoneyBurstCoords[8];
          break;
        }
        
        case 3:
        {
          returnRect = pRects_DoubleMoneyBurstCoords[9];
          break;
        }
        
        case 4:
        {
          returnRect = pRects_DoubleMoneyBurstCoords[10];
          break;
        }
      }

      // Row 0 on reels 0 and 1 falls through to the default rect; the span helpers below still
      // only read x, y, w and h from whatever is returned.
      return returnRect;
    }
    #endregion

    #region Phantom Loading
    /// <summary>
    /// Creates this game's frame, burst, teeth and win sprites, the anticipation and bonus-hit
    /// sprite arrays sized from the reel sets, the music timers and the free-spin character
    /// sprites. Reel sets must already exist, since sizes and positions come from them.
    /// </summary>
    public override void InitPhantomSprites()
    {
      base.InitPhantomSprites();

      // Initialize Reel frame sprite.
      pSprite_ReelFrame = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_BaseReelFrame);
      // Coordinate 1 also centres the free-spin frame in CalibrateFreeSpins and the restored frame
      // in UpdateFSTallyBonus, so the swap keeps the frame in place.
      pSprite_ReelFrame.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (1).Center());
      
      // Burst initialization.
      pSprite_BurstMeterTop.SetFadeLevel(0.0f);
      // Both burst meters start fully transparent.
      pSprite_BurstMeterBottom.SetFadeLevel(0.0f);
      pSprite_BurstLinesTop = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_BurstLinesTop);
      pSprite_BurstLinesTop.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (18).Center());
      pSprite_BurstLinesBottom = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_BurstLinesBottom);
      pSprite_BurstLinesBottom.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (19).Center());

      // Set positions for teeth.
      pSprite_TeethTop = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_TeethTop);
      pSprite_TeethTop.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (8).Center());
      
      pSprite_TeethBottom = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_TeethBottom);
      pSprite_TeethBottom.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (10).Center());

      // A universal win background graphic that also fades in on same logic as infotext 3.
      pSprite_Win = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_Win);
      // The win background is centred on DoubleMoneyBurst coordinate 26.
      pSprite_Win.SetMidPosition(pRects_DoubleMoneyBurstCoords[26].Center());
      
      // Anticipation with reel stop
      for (int i = 0; i < pSprites_SubReelAnticipations.Length; ++i)
      {
        // Sizes come from whichever reel set is current at load time; row index 0 is created but
        // RenderAnticipationLayer never draws it.
        pSprites_SubReelAnticipations[i] = new PhantomSprite[pListReelSets[GetAppropriateReelSet()].GetNumberOfVisibleRowsForReel(i) + 1];
        
        for (int k = 0; k < pSprites_SubReelAnticipations[i].Length; ++k)
        {
          pSprites_SubReelAnticipations[i][k] = new PhantomSprite();
          pSprites_SubReelAnticipations[i][k].CreateFromTileMap(assetMap_DeanMartinsPoolParty.pTileMap_SymbolAnticipation);
          // Each sprite sits on the symbol position of its reel and row, so
          // PlaySubreelAnticipationGraphics only has to fade and animate it.
          pSprites_SubReelAnticipations[i][k].SetMidPosition(pListReelSets[GetAppropriateReelSet()].GetSymbolMidPosition(i, k));
          pSprites_SubReelAnticipations[i][k].SetFadeLevel(0.0f);
        }
      }
      
      // Bonus hit sprite for blast into bonus
      int iReelSetID;
      for (iReelSetID = 0; iReelSetID < pSprites_BonusHits.Length; ++iReelSetID)
      {
        // One bonus-hit sprite per reel in each set, starting invisible; PlayBonusLanding
        // positions and animates them.
        pSprites_BonusHits[iReelSetID] = new PhantomSprite[pListReelSets[iReelSetID].GetNumberOfReels()];
        for (int k = 0; k < pSprites_BonusHits[iReelSetID].Length; ++k)
        {
          pSprites_BonusHits[iReelSetID][k] = new PhantomSprite();
          pSprites_BonusHits[iReelSetID][k].CreateFromTileMap(assetMap_DeanMartinsPoolParty.pTileMap_BonuHitAnim);
          pSprites_BonusHits[iReelSetID][k].SetFadeLevel(0.0f);
        }
      }
      
      // Large Reel Anticipation with reel stop
      pSprite_LargeReelAnticipation = new PhantomSprite();
      pSprite_LargeReelAnticipation.CreateFromTileMap(assetMap_DeanMartinsPoolParty.pTileMap_Anticipation);
			// Positioned from the base set's reel 4 clip rect even though it is also drawn during
			// free spins.
			pSprite_LargeReelAnticipation.SetMidPosition(pListReelSets[BASEGAME_REEL_SET].GetClipRectForReel(4).Center());
      pSprite_LargeReelAnticipation.SetFadeLevel(0.0f);

      // Ambient Music Timer.
      pSprite_AmbientMusicTimer = new PhantomSprite();
      // Starts the first base stinger interval at load so the timer is running before the first
      // spin.
      pSprite_AmbientMusicTimer.QueueDummyAction(
        PhantomUtil.PhantomGetTimeMS(),
        fStingerTimeInterval[0]);

      // Created empty; UpdateFSTRansInB queues its first interval once the free-spin transition
      // timer finishes.
      pSprite_FreeSpinMusicTimer = new PhantomSprite();
      
      // Dean Snap Sprites.
      pSprite_DeanMartinHead = new PhantomSprite();
      pSprite_DeanMartinHead.CreateFromAnimatingTileMap(assetMap_DeanMartinsPoolParty.pAnimTilemap_DeansHead);
      pSprite_DeanMartinHead.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (14).Center());
      // The three character sprites start invisible and are only shown and animated in
      // CalibrateFreeSpins.
      pSprite_DeanMartinHead.SetFadeLevel(0.0f);

      pSprite_DeanMartinSnap = new PhantomSprite();
      pSprite_DeanMartinSnap.CreateFromAnimatingTileMap(assetMap_DeanMartinsPoolParty.pAnimTilemap_Snap);
      pSprite_DeanMartinSnap.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (13).Center());
      pSprite_DeanMartinSnap.SetFadeLevel(0.0f);

      pSprite_DeanMartinFoot = new PhantomSprite();
      pSprite_DeanMartinFoot.CreateFromAnimatingTileMap(assetMap_DeanMartinsPoolParty.pAnimTilemap_Foot);
      pSprite_DeanMartinFoot.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (12).Center());
      pSprite_DeanMartinFoot.SetFadeLevel(0.0f);
    }
    #endregion

    #region Celebrations
    /// <summary>
    /// Creates this game's celebration manager and loads its fonts, tally meter, big-win texture
    /// and sound, free-spin samples, bangup and first stinger. The casts assume the manager derives
    /// from HydraDoubleMoneyBurstSlotCelebrations.
    /// </summary>
    public override void InitCelebrations()
    {
      // Instantiate a celebration object.
      pSlotCelebrationManager = new DeanMartinsPoolPartyCelebrations(m_bShowAsCash);

      // Add Win fonts for the ticker.
      pSlotCelebrationManager.InitWinFonts(
        assetMap_DeanMartinsPoolParty.pFont_WinFont,
        assetMap_DeanMartinsPoolParty.pFont_WinFont,
        pRects_DoubleMoneyBurstCoords[27],
        pRects_DoubleMoneyBurstCoords[27]);
        
      // Add the Double or Nothing Stuff.
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).InitDoubleMoneyBurstCelebrationCoords (pList_HydraCelebrationCoords);
        
      // Add the Tally Meter.
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).AddTallyMeter(
        assetMap_DeanMartinsPoolParty.pTexture_BigWinGraphic,
        assetMap_DeanMartinsPoolParty.pAnimTilemap_BigWinTally,
        assetMap_DeanMartinsPoolParty.pFont_WinFont);
        
      // Add the Big Win.
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).AddMainTexture(
        assetMap_DoubleMoneyBurst.GetPhantomTextureFromJSON("BigWin"),
        1,
        pList_HydraCelebrationCoords[4]);

      // Add the Big Win Sounds.
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetBigWinSounds(
        assetMap_DoubleMoneyBurst.pSample_ClassicBigWin);

      // Add sounds for free spins.
      pSlotCelebrationManager.InitFreeSpinSamples(
        assetMap_DeanMartinsPoolParty.pSample_BBDLoop,
        assetMap_DeanMartinsPoolParty.pSample_BBDBangupLoop,
        assetMap_DeanMartinsPoolParty.pSample_FreeSpinStingers[0]
        );

      // Add bangups.
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetBangup(
        assetMap_DeanMartinsPoolParty.pSample_Pool_Party1_Bangups);

      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(
        assetMap_DeanMartinsPoolParty.pSample_BaseSpinStingers[0]);
        
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetEncouragementText("Good Luck!");
    }
    #endregion

    /// <summary>
    /// After the base coordinates load, replaces burst and meter rects with this game's
    /// coordinates.
    /// </summary>
    protected override void InitBaseGameCoords()
    {
      base.InitBaseGameCoords();

			pRects_DoubleMoneyBurstCoords[14] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (18);
			pRects_DoubleMoneyBurstCoords[15] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (19);

			pRects_DoubleMoneyBurstCoords[58] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (11);
			pRects_DoubleMoneyBurstCoords[59] = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (5);
			
			PhantomRect meterRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (29);
			// The four meter rects (entries 2, 3, 6 and 7) are each nudged up by the same small
			// offset.
			meterRect.y -= 0.0013888889f;
			pRects_DoubleMoneyBurstCoords[2] = meterRect;
			meterRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (30);
			meterRect.y -= 0.0013888889f;
			pRects_DoubleMoneyBurstCoords[3] = meterRect;
			
			meterRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (33);
			meterRect.y -= 0.0013888889f;
			pRects_DoubleMoneyBurstCoords[6] = meterRect;
			meterRect = assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (34);
			meterRect.y -= 0.0013888889f;
			pRects_DoubleMoneyBurstCoords[7] = meterRect;
    }
    
    #region Dashboard
    /// <summary>
    /// Builds the dashboard. When meters are shown, each element is activated twice, once for the
    /// base set and once for the free-spin set, with free-spin textures and coordinates from 50
    /// upward. The total-bet layout depends on CONFIG_bUseWideTotalBetMeter, and the help button
    /// depends on CONFIG_bDisplayMenuButton.
    /// </summary>
    protected override void InitDashboard()
    {
      pDashboard = new HydraDashboard ();
      
      if(CONFIG_bDisplayMeters)
      {
        // Elements 3 and 4 share one base texture and position, while free spins use separate
        // credit and cash textures.
        pDashboard.ActivateDashElement (
          BASEGAME_REEL_SET, 
          3, 
          assetMap_DeanMartinsPoolParty.pTexture_BankRollMeter,
          pRects_DoubleMoneyBurstCoords[18].Center ());

        pDashboard.ActivateDashElement (
            FREESPIN_REEL_SET,   
            3, 
            assetMap_DeanMartinsPoolParty.pTexture_FSCreditsBankroll, 
            pRects_DoubleMoneyBurstCoords[50].Center ());
          
        pDashboard.ActivateDashElement (
          BASEGAME_REEL_SET, 
          4, 
          assetMap_DeanMartinsPoolParty.pTexture_BankRollMeter, 
          pRects_DoubleMoneyBurstCoords[18].Center ());
        
        pDashboard.ActivateDashElement (
            FREESPIN_REEL_SET,   
            4, 
            assetMap_DeanMartinsPoolParty.pTexture_FSCashBankroll, 
            pRects_DoubleMoneyBurstCoords[50].Center ());

        pDashboard.ActivateMeter (
          BASEGAME_REEL_SET, 
          2,
          assetMap_DeanMartinsPoolParty.pFont_MeterFont,
          pRects_DoubleMoneyBurstCoords[19]);

        pDashboard.ActivateMeter (
          FREESPIN_REEL_SET, 
          2,
          assetMap_DeanMartinsPoolParty.pFont_MeterFont,
          pRects_DoubleMoneyBurstCoords[51]);
        
        // The narrow layout adds a total-bet element, its meter and a line multiplier element at
        // index 5 for each set; the wide layout only moves the total-bet element and meter.
        if(!CONFIG_bUseWideTotalBetMeter)
        {
          pDashboard.ActivateDashElement(
            BASEGAME_REEL_SET,
            5, 
            assetMap_DeanMartinsPoolParty.pTexture_TotalBetMeter,
            pRects_DoubleMoneyBurstCoords[22].Center ());
          
          pDashboard.ActivateDashElement(
            FREESPIN_REEL_SET,
            5, 
            assetMap_DeanMartinsPoolParty.pTexture_FSTotalBet,
            pRects_DoubleMoneyBurstCoords[54].Center ());

          pDashboard.ActivateMeter (
            BASEGAME_REEL_SET, 
            3, 
            assetMap_DeanMartinsPoolParty.pFont_MeterFont, 
            pRects_DoubleMoneyBurstCoords[23]);

          pDashboard.ActivateMeter (
            FREESPIN_REEL_SET, 
            3, 
            assetMap_DeanMartinsPoolParty.pFont_MeterFont, 
            pRects_DoubleMoneyBurstCoords[55]);  

          pDashboard.ActivateDashElement(
            BASEGAME_REEL_SET, 
            5, 
            assetMap_DoubleMoneyBurst.pTexture_LineMultiplierMeter,
            pRects_DoubleMoneyBurstCoords[20].Center ());
            
          pDashboard.ActivateDashElement(
            FREESPIN_REEL_SET,
            5,
            assetMap_DoubleMoneyBurst.pTexture_LineMultiplierMeter,
            pRects_DoubleMoneyBurstCoords[52].Center ());
        }
        else
        {
          pDashboard.ActivateDashElement(
            BASEGAME_REEL_SET,
            5, 
            assetMap_DeanMartinsPoolParty.pTexture_TotalBetMeter,
            pRects_DoubleMoneyBurstCoords[24].Center ());

          pDashboard.ActivateDashElement(
            FREESPIN_REEL_SET,
            5, 
            assetMap_DeanMartinsPoolParty.pTexture_FSTotalBet,
            pRects_DoubleMoneyBurstCoords[57].Center ());

          pDashboard.ActivateMeter (
            BASEGAME_REEL_SET, 
            3, 
            assetMap_DeanMartinsPoolParty.pFont_MeterFont, 
            pRects_DoubleMoneyBurstCoords[25]);

          pDashboard.ActivateMeter (
            FREESPIN_REEL_SET, 
            3, 
            assetMap_DeanMartinsPoolParty.pFont_MeterFont, 
            pRects_DoubleMoneyBurstCoords[57]);
        }

        // Meter 4 and element 6 exist only in the free-spin set, at coordinates 59 and 58 set in
        // InitBaseGameCoords.
        pDashboard.ActivateMeter (
          FREESPIN_REEL_SET, 
          4,
          assetMap_DeanMartinsPoolParty.pFont_MeterFont,
          pRects_DoubleMoneyBurstCoords[59] );
          
          // Bonus Remaining
					pDashboard.ActivateDashElement(
            FREESPIN_REEL_SET, 
            6, 
            assetMap_DeanMartinsPoolParty.pTexture_FSSpinsLeft, 
            pRects_DoubleMoneyBurstCoords[58].Center ());

        // Make New Meters Abbreviate!
        pDashboard.SetMeterAbbreviates(BASEGAME_REEL_SET, 3, true);
        // Meter 3 (total bet) abbreviates in both sets.
        pDashboard.SetMeterAbbreviates(FREESPIN_REEL_SET, 3, true);
      }
      
      if(CONFIG_bDisplayMenuButton)
      {
        PhantomTexture[] buttonTextures = new PhantomTexture [4];
				// Four states are copied from the help button textures in order.
				buttonTextures[0] = assetMap_DeanMartinsPoolParty.pTextures_HelpButton[0];
				buttonTextures[1] = assetMap_DeanMartinsPoolParty.pTextures_HelpButton[1];
				buttonTextures[2] = assetMap_DeanMartinsPoolParty.pTextures_HelpButton[2];
				buttonTextures[3] = assetMap_DeanMartinsPoolParty.pTextures_HelpButton[3];
        
        if(!CONFIG_bDisplayButtonMouseOvers)
        {
					// With mouse-overs disabled, texture slot 1 is replaced by slot 0, so hovering
					// shows no change.
					buttonTextures[1] = assetMap_DeanMartinsPoolParty.pTextures_HelpButton[0];
        }
        
        PhantomRect helpCoordRect = pRects_DoubleMoneyBurstCoords[28];
        
        pDashboard.ActivateButton(
          BASEGAME_REEL_SET,
          2,
          buttonTextures,
          helpCoordRect,
          helpCoordRect.Center());
          
	      // Only the last sound slot is set, to the same help sample the paychart uses on open.
	      pDashboard.SetSpecificButtonSounds(
          BASEGAME_REEL_SET,
          2,
          null,
          null,
          assetMap_HydraBase.pSample_help);
      }
    }
    #endregion

    #region Infotext
    /// <summary>
    /// Builds a HydraInfotext with arguments 1 and 4, refreshed on SPIN_STARTED, and registers the
    /// same tilemap sprite five times with the same show and hide delegates.
    /// </summary>
    public override void InitInfotexts()
    {
      base.InitInfotexts();

      // Add tilemap
      PhantomSprite pInfotextTiles = new PhantomSprite();
      pInfotextTiles.CreateFromTileMap(assetMap_DeanMartinsPoolParty.pTileMap_Infotext);
      // Position comes from the midpoint of coordinate 38 in this game's list.
      pInfotextTiles.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetMidPoint(38));
      
      // Adjust info text coords.
      pInfotext_Base = new HydraInfotext(1, 4);
      pInfotext_Base.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
      pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(
        pInfotextTiles, 
        ShowInfoText, 
        HideInfoText);

      pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(
        pInfotextTiles, 
        ShowInfoText, 
        HideInfoText);

      pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(
        pInfotextTiles, 
        ShowInfoText, 
        HideInfoText);
        
      pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(
        pInfotextTiles, 
        ShowInfoText, 
        HideInfoText);

      pInfotext_Base.AddInfotextSpriteAndTransitionDelegates(
        pInfotextTiles, 
        ShowInfoText, 
        HideInfoText);
    }

    /// <summary>
    /// Shows an entry by switching the shared tilemap sprite to the tile whose index equals the
    /// infotext index, so entry n needs tile n in the tilemap. Returns 0.
    /// </summary>
    private float ShowInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
    {
      pSprite.SetCurrentTile(iInfotextIndex);
      return 0.0f;
    }
    
    /// <summary>
    /// Hiding changes nothing and returns 0; the next ShowInfoText call overwrites the tile.
    /// </summary>
    private float HideInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
    {
      return 0.0f;
    }
    #endregion

    #region Cheats
    /// <summary>
    /// Adds four cheats to the base cheat window; only "3 Bonus Symbols" passes true as the last
    /// argument.
    /// </summary>
    protected override void InitCheatWindow()
    {
      base.InitCheatWindow();
      
      pCheatWindow.AddCustomCheat(
        "Top Four Locked",
        TriggerTopFourLocked,
        false);
      
      pCheatWindow.AddCustomCheat(
        "Bot Four Locked",
        TriggerBotFourLocked,
        false);
      
      pCheatWindow.AddCustomCheat(
        "3 Bonus Symbols",
        TriggerThreeBonusSymbols,
        true);

      pCheatWindow.AddCustomCheat("Reset FS Trigs", TriggerResetFSTriggers, false);
    }
    
    /// <summary>
    /// Builds a stop for every reel of the current set, with one entry per sub-reel on stacked
    /// reels 0 and 1 and one entry on reels 2 to 4. Sub-reels selected by bIsTop get a random stop
    /// landing iSymbolType; everything else keeps its current position. The array is then handed to
    /// CheatAllReels.
    /// </summary>
    private void SetupTopAndBotCheatReels(int iSymbolType, bool bIsTop)
    {
      int iSetToCheat = GetAppropriateReelSet();

      int iCounter = 0;
      int iCounter2 = 0;

      HydraReelSet reelSet = pListReelSets[iSetToCheat];

      int[][] reelICheat = new int [reelSet.GetNumberOfReels()][];
      
      for (iCounter = 0; iCounter < reelSet.GetNumberOfReels(); ++iCounter)
      {
        if (iCounter < 2)
        {
          HydraStackedSlotReel stackReel = reelSet.GetReel(iCounter) as HydraStackedSlotReel;
          reelICheat[iCounter] = new int [stackReel.GetNumberOfStackedReels()];

          for (iCounter2 = 0; iCounter2 < stackReel.GetNumberOfStackedReels(); ++iCounter2)
          {
            // With bIsTop, sub-reel indices 0 and 1 are chosen; otherwise indices 2 and above are
            // chosen.
            if ((bIsTop && iCounter2 < 2) || 
                ((!bIsTop) && iCounter2 >= 2))
            {
              reelICheat[iCounter][iCounter2] = stackReel.GetSubReel(iCounter2).GetRandomReelStopForDesiredLandingSymbol(iSymbolType);
            }
            else
            {
              reelICheat[iCounter][iCounter2] = stackReel.GetSubReel(iCounter2).GetReelPosition();
            }

            // Each position is also written straight onto the reel, not only into the cheat array.
            stackReel.GetSubReel(iCounter2).SetReelPosition(reelICheat[iCounter][iCounter2]);
          }
        }
        else
        {
          reelICheat[iCounter] = new int [1];
          reelICheat [iCounter][0] = reelSet.GetReel(iCounter).GetReelPosition();
          reelSet.GetReel(iCounter).SetReelPosition(reelICheat[iCounter][0]);
        }
      }

      (reelSet as HydraStackedReelsReelSet).CheatAllReels(reelICheat);
      (reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
    }
    
    /// <summary>
    /// Ignored during free spins; otherwise cheats with the current top symbol and then advances
    /// it, so after 12 uses it returns to 0.
    /// </summary>
    private void TriggerTopFourLocked(ButtonEvent e)
    {
      if (m_bDoingFreeSpins)
      {
        return;
      }
      
      SetupTopAndBotCheatReels(iTriggerCycleTop, true);

      iTriggerCycleTop = (iTriggerCycleTop + 1) % 12;
    }
    
    /// <summary>
    /// Same as the top cheat but with bIsTop false and its own cycle counter.
    /// </summary>
    private void TriggerBotFourLocked(ButtonEvent e)
    {
      if (m_bDoingFreeSpins)
      {
        return;
      }
      
      SetupTopAndBotCheatReels(iTriggerCycleBot, false);

      iTriggerCycleBot = (iTriggerCycleBot + 1) % 12;
    }

    /// <summary>
    /// Keeps stacked reels 0 and 1 where they are and picks stops on reels 2 to 4 that land the Tom
    /// symbol, giving one Tom on each large reel;
    /// GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus would then count 3.
    /// </summary>
    private void TriggerThreeBonusSymbols(ButtonEvent e)
    {
      int iSetToCheat = GetAppropriateReelSet();
      
      int iCounter = 0;
      int iCounter2 = 0;
      int iFindSymbol = (int)DeanMartinsPoolPartySymbols.SymbolID_Tom;

      HydraReelSet reelSet = pListReelSets[iSetToCheat];
      
      int[][] reelCheat = new int [reelSet.GetNumberOfReels()][];
      
      for (iCounter = 0; iCounter < reelSet.GetNumberOfReels(); ++iCounter)
      {
        if (iCounter < 2)
        {
          HydraStackedSlotReel stackReel = reelSet.GetReel(iCounter) as HydraStackedSlotReel;
          reelCheat[iCounter] = new int [stackReel.GetNumberOfStackedReels()];

          for (iCounter2 = 0; iCounter2 < stackReel.GetNumberOfStackedReels(); ++iCounter2)
          {
            reelCheat[iCounter][iCounter2] = stackReel.GetSubReel(iCounter2).GetReelPosition();
            stackReel.GetSubReel(iCounter2).SetReelPosition(reelCheat[iCounter][iCounter2]);
          }
        }
        else
        {
          reelCheat[iCounter] = new int [1];
          reelCheat [iCounter][0] = reelSet.GetReel(iCounter).GetRandomReelStopForDesiredLandingSymbol(iFindSymbol);
          reelSet.GetReel(iCounter).SetReelPosition(reelCheat[iCounter][0]);
        }
      }
      (reelSet as HydraStackedReelsReelSet).CheatAllReels(reelCheat);
      (reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
    }
    
    /// <summary>
    /// Randomizes the current set, clears its cheat state and resets both cheat cycles to symbol 0.
    /// </summary>
    private void TriggerResetFSTriggers(ButtonEvent e)
    {
      HydraReelSet reelSet = pListReelSets[GetAppropriateReelSet()];
      reelSet.RandomizeReels();
      reelSet.ResetCheatVariables();
      
      iTriggerCycleBot = 0;
      iTriggerCycleTop = 0;
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Adds HandleFreeSpinsEnded after the base listeners; RemoveSlotEventListeners removes the
    /// same pair, so the two must stay matched.
    /// </summary>
    public override void AddSlotEventListeners()
    {
      base.AddSlotEventListeners();

      // Add events here.
      SlotEventDispatcher.AddSlotEventListener(
        SlotEventTypes.FREE_SPINS_ENDED,
        HandleFreeSpinsEnded);
    }

    public override void RemoveSlotEventListeners()
    {
      base.RemoveSlotEventListeners();

      // Remove events here.
      SlotEventDispatcher.RemoveSlotEventListener(
        SlotEventTypes.FREE_SPINS_ENDED,
        HandleFreeSpinsEnded);
    }

    /// <summary>
    /// Stops the free-spin stinger timer, rewinds its index and restores stinger 0 for the next
    /// free-spin round.
    /// </summary>
    private void HandleFreeSpinsEnded(SlotEvent e)
    {
      bIsFSMusicTimerActive = false;
      iCurrentFSStingerCount = 0;
      (pSlotCelebrationManager).SetFreeSpinStinger(
        assetMap_DeanMartinsPoolParty.pSample_FreeSpinStingers[0]);
    }
    #endregion

    /// <summary>
    /// During free spins, copies reel 1's symbol types onto locked reel 0 before clearing bonus-hit
    /// sprites.
    /// </summary>
    public override void ClearOverlaysAndSetSymbolTypes()
    {
      base.ClearOverlaysAndSetSymbolTypes();

      if (m_bDoingFreeSpins)
      {
        SetLargeSymbolTypes();
      }

      ClearBonusHitAnimations();
    }
    
    /// <summary>
    /// For rows 1 to the visible row count of free-spin reel 1, copies each row's symbol image
    /// index onto reel 0 (iReelID - 1) in the same row, skipping rows flagged in
    /// bIsLockedSubSymbol[1].
    /// </summary>
    private void SetLargeSymbolTypes()
    {
      int iReelSetID = FREESPIN_REEL_SET;
      int iReelID = 1;

      int j = 0;
      int symbolIndex = 0;

      HydraReelSet reelSet = pListReelSets[iReelSetID];
      
      for (j = 1; j < reelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; ++j)
      {
        symbolIndex = reelSet.GetSymbolImageIndex(iReelID, j);
        
        if (!bIsLockedSubSymbol[iReelID][j])
        {
          reelSet.SetSymbolType(iReelID - 1, j, symbolIndex);
        }
      }
    }

    /// <summary>
    /// After the base starts the reels, restarts ambient music for base-game spins only;
    /// AmbientMusicFadeIn does nothing if the loop is already playing and not fading.
    /// </summary>
    public override void SetAllReelsToSpin()
    {
      base.SetAllReelsToSpin();
      
      if (m_bDoingFreeSpins)
      {
        return;
      }

      AmbientMusicFadeIn(100.0f);
    }

    /// <summary>
    /// Runs only when the loop is stopped or fading. It fades the loop in, resumes the credit
    /// counter loop, and restarts the base stinger cycle at index 0 with a fresh timer action and
    /// stinger sample.
    /// </summary>
    private void AmbientMusicFadeIn(float fFadeDuration)
    {
      if (!assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.IsPlaying()
          || assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.IsFading())
      {
        // The two numeric arguments after the duration are the same on every call from this file;
        // only the duration varies (100 at start and on spins, 2000 after free spins).
        assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.SetFadeIn(fFadeDuration, 60, 2);
       
        (pSlotCelebrationManager as DeanMartinsPoolPartyCelebrations).ResumeCreditCounterLoop();
        
        bIsMusicTimerActive = true;
        iCurrentStingerCount = 0;
        // Clearing first keeps an older interval from completing and advancing the index right
        // after the reset.
        pSprite_AmbientMusicTimer.ClearActionsQueue();
        pSprite_AmbientMusicTimer.QueueDummyAction(
          PhantomUtil.PhantomGetTimeMS(),
          fStingerTimeInterval[iCurrentStingerCount]);
        (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(assetMap_DeanMartinsPoolParty.pSample_BaseSpinStingers[iCurrentStingerCount]);
      }
    }

    /// <summary>
    /// Fades the loop out only if it is playing, ends the credit counter loop and stops the base
    /// stinger timer. The index is left as is, because the next fade-in resets it.
    /// </summary>
    private void AmbientMusicFadeOut()
    {
      if (assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.IsPlaying ())
      {
        assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.SetFadeOut (1.0f, 100, 8);
        
        (pSlotCelebrationManager as DeanMartinsPoolPartyCelebrations).EndCreditCounterLoop();
        
        bIsMusicTimerActive = false;
      }
    }

    /// <summary>
    /// Returns the same trigger sample for every bonus index.
    /// </summary>
    protected override PhantomSample GetBonusTriggeredSample(int iBonusTriggered)
    {
      return assetMap_DeanMartinsPoolParty.pSample_Pool_Party_Bonus_Trigger3;
    }

    /// <summary>
    /// Stacked reels 0 and 1 play the chunk stop sound; reels 2 to 4 play the group reel stop
    /// sound.
    /// </summary>
    protected override void PlayReelStop(int iReelID)
    {
      if (iReelID < 2)
      {
        pSample_ChunkReelStop.Play(20);
      }
      else
      {
        pSample_ReelStopGrpReels.Play(20);
      }
    }
    
    /// <summary>
    /// Unless insta-spins are on, schedules the reel's bonus-hit sprite over the Tom symbol's row:
    /// a fade-in 350 ms from now, the full tile animation with its sound, and a fade-out after one
    /// 62.5 ms step per tile. For example, 12 tiles fade out 750 ms after the animation starts.
    /// </summary>
    protected override void PlayBonusLanding(int iSetID, int iReelID)
    {
      base.PlayBonusLanding(iSetID, iReelID);
      
      if (!bInstaSpinsEnabled)
      {
        float fNow = PhantomUtil.PhantomGetTimeMS();
        
        int iSymbolRow = pListReelSets[iSetID].GetSymbolRowOnReel(iReelID, (int)DeanMartinsPoolPartySymbols.SymbolID_Tom);
        fNow += 350f;
        pSprites_BonusHits[iSetID][iReelID].QueueFade(fNow, 0.0f, 1.0f, 0.0f);
        // The row found here sets the first position; FollowBonusSymbol later keeps it on the
        // bonus symbol while the sprite is drawn.
        pSprites_BonusHits[iSetID][iReelID].SetMidPosition(pListReelSets[iSetID].GetSymbolMidPosition(iReelID, iSymbolRow));
        pSprites_BonusHits[iSetID][iReelID].QueueTileMapAnimation(
          fNow,
          0,
          pSprites_BonusHits[iSetID][iReelID].GetNumberOfTiles () - 1,
          16);
        pSprites_BonusHits[iSetID][iReelID].QueuePlaySound(
          fNow,
          assetMap_DeanMartinsPoolParty.pSample_Pool_Party_Bonus_Trigger,
          false);
    
        // 62.5 is 1000 divided by the 16 passed to the animation above.
        fNow += 62.5f * pSprites_BonusHits[iSetID][iReelID].GetNumberOfTiles();
        pSprites_BonusHits[iSetID][iReelID].QueueFade(fNow, 1.0f, 0.0f, 0.0f);
      }
    }
    
    /// <summary>
    /// Draws sub-reel anticipation sprites from row index 1 up, because index 0 is never animated,
    /// then the large-reel anticipation sprite.
    /// </summary>
    protected override void RenderAnticipationLayer ()
    {
      // Call super class method to render existing functionality.
      base.RenderAnticipationLayer ();
      
      // Render sub-reel anticipation.
      for (int i = 0; i < pSprites_SubReelAnticipations.Length; ++i)
      {
        for (int k = 1; k < pSprites_SubReelAnticipations[i].Length; ++k)
        {
          pSprites_SubReelAnticipations[i][k].Update();
          pSprites_SubReelAnticipations[i][k].Draw();
        }
      }
      
      // Draw large reel anticipation.
      pSprite_LargeReelAnticipation.Update();
      pSprite_LargeReelAnticipation.Draw();
    }
    
    /// <summary>
    /// Draws locked free-spin symbols with clipping, then the anticipation layers and the bonus-hit
    /// sprites. It also advances both stinger timers, so stinger timing depends on this render call
    /// running each frame.
    /// </summary>
    public override void RenderSymbolOverlayLayer()
    {
      int i;
      
      for (i = 0; i < 2; ++i)
      {
        for (int k = 0; k < 5; ++k)
        {
          // Only non-null locked sprites are updated; they are drawn only in free spins when their
          // row is locked.
          if (pSprites_FSLockedSymbols[i][k] != null)
          {
            pSprites_FSLockedSymbols[i][k].Update();
            if(m_bDoingFreeSpins && bIsLockedSubSymbol[i][k])
            {
              DrawUtils.SetClipRect(GetClipRectForReelOnSet(0, i, k));
              pSprites_FSLockedSymbols[i][k].Draw();
              DrawUtils.UnSetClipRect();
            }
          }
        }
      }

      RenderPreAnticipationLayer();
      RenderAnticipationLayer();

      for (i = 0; i < pSprites_BonusHits.Length; ++i)
      {
        // Starts at reel 2, matching ClearBonusHitAnimations, so bonus-hit sprites on stacked
        // reels are never drawn.
        for (int k = 2; k < pSprites_BonusHits[i].Length; ++k)
        {
          FollowBonusSymbol(i, k);
          pSprites_BonusHits[i][k].Update();
          pSprites_BonusHits[i][k].Draw();
        }
      }

      // Music loop update
      if(bIsMusicTimerActive && pSprite_AmbientMusicTimer.ActionsComplete())
      {
        // When the current interval's dummy action completes, steps to the next stinger, wrapping
        // after 16, and queues that index's interval. For example, after index 16 finishes, index
        // 0 is queued with 5485.
        ++iCurrentStingerCount;
        if(iCurrentStingerCount > 16)
          iCurrentStingerCount = 0;
        pSprite_AmbientMusicTimer.QueueDummyAction(
          PhantomUtil.PhantomGetTimeMS(),
          fStingerTimeInterval[iCurrentStingerCount]);
        (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).SetStinger(assetMap_DeanMartinsPoolParty.pSample_BaseSpinStingers[iCurrentStingerCount]);
        // Logs every stinger change to the Unity console.
        Debug.Log("Current Stinger: " + iCurrentStingerCount);
      }
      
      if(bIsFSMusicTimerActive && pSprite_FreeSpinMusicTimer.ActionsComplete())
      {
        ++iCurrentFSStingerCount;
        // Free-spin stingers wrap after 18, the last index of the 19-entry tables.
        if(iCurrentFSStingerCount > 18)
          iCurrentFSStingerCount = 0;
        pSprite_FreeSpinMusicTimer.QueueDummyAction(
          PhantomUtil.PhantomGetTimeMS(),
          fFSStingerTimeInterval[iCurrentFSStingerCount]);
        (pSlotCelebrationManager).SetFreeSpinStinger(assetMap_DeanMartinsPoolParty.pSample_FreeSpinStingers[iCurrentFSStingerCount]);
      }
    }

    /// <summary>
    /// Timer sprites advance only while their flag is set, so an inactive timer does not run out
    /// between rounds.
    /// </summary>
    public override void UpdateGameObjects()
    {
      base.UpdateGameObjects ();

      if (bIsMusicTimerActive)
      {
        pSprite_AmbientMusicTimer.Update();
      }

      if (bIsFSMusicTimerActive)
      {
        pSprite_FreeSpinMusicTimer.Update();
      }
    }

    /// <summary>
    /// These flags tell the shared game flow which optional steps this game uses: no replicating
    /// wilds, but transitions in and out, a tally screen and free-spin retriggers.
    /// </summary>
    protected override bool DoesGameHaveReplicatingWilds()
    {
      return false;
    }

    protected override bool GameDoesDoTransIn()
    {
      return true;
    }
    
    protected override bool GameDoesDoTransOut()
    {
      return true;
    }
    
    protected override bool GameDoesTallyScreenBonus()
    {
      return true;
    }
    
    protected override bool GameDoesRetriggerFreeSpins()
    {
      return true;
    }
    
    /// <summary>
    /// Sub-reel n uses row index n + 1 of that reel's anticipation array. Normal play fades the
    /// sprite in and plays tiles 0 to 2 with timing arguments 10, 500 and 3, while insta-spins show
    /// tile 2 at full opacity at once.
    /// </summary>
    protected override void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)
    {
      base.PlaySubreelAnticipationGraphics(iReelID, iSubReelID);
      
      int iRowID = iSubReelID + 1;
      float fTime = PhantomUtil.PhantomGetTimeMS ();
      
      if (!bInstaSpinsEnabled)
      {
        
        pSprites_SubReelAnticipations[iReelID][iRowID].QueueFade (fTime, 0.0f, 1.0f, 0.0f);
        pSprites_SubReelAnticipations[iReelID][iRowID].QueueTileMapAnimation(
          fTime,
          0,
          2,
          10.0f,
          500,
          3);
      }
      else
      {
        pSprites_SubReelAnticipations[iReelID][iRowID].SetFadeLevel(1.0f);
        pSprites_SubReelAnticipations [iReelID] [iRowID].SetCurrentTile (2);
      }
    }

    /// <summary>
    /// One anticipation sample is used for every reel.
    /// </summary>
    protected override PhantomSample GetAnticipationSound()
    {
      return assetMap_DeanMartinsPoolParty.pSample_Pool_Party_Anticipation;
    }
    
    /// <summary>
    /// Clears every sub-reel anticipation sprite. Without insta-spins, each then plays tiles 0 to
    /// 11 and fades to 0 at 11 × 62.5 = 687.5 ms. With insta-spins the queue is only cleared, so
    /// the sprite keeps its current tile and fade.
    /// </summary>
    protected override void ResetSubreelAnticipationGraphics()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS ();
      // 11 × 62.5 places the fade after the 0 to 11 tile animation at the 16 passed to it.
      float fFadeOutTime = fTime + 11.0f * 62.5f;

      // Reset anticipation animation.
      for (int i = 0; i < pSprites_SubReelAnticipations.Length; ++i)
      {
        for (int k = 0; k < pSprites_SubReelAnticipations[i].Length; ++k)
        {
          pSprites_SubReelAnticipations[i][k].ClearActionsQueue();
          
          if (!bInstaSpinsEnabled)
          {
            pSprites_SubReelAnticipations[i][k].QueueTileMapAnimation(
              fTime,
              0,
              11,
              16);
            
            pSprites_SubReelAnticipations[i][k].QueueFade (fFadeOutTime, 0.0f, 0.0f, 0.0f);
          }
        }
      }
      
      // The anticipation sound stops even when insta-spins skip the animation.
      StopAnticipationSound();
    }

    /// <summary>
    /// Same pattern as the sub-reel version, applied to the single large-reel sprite.
    /// </summary>
    protected override void PlayLargeReelAnticipationGraphics()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();

      if (!bInstaSpinsEnabled)
      {
        pSprite_LargeReelAnticipation.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
        pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTime, 0, 2, 10.0f, 500, 3);
      }
      else
      {
        pSprite_LargeReelAnticipation.SetFadeLevel(1.0f);
        pSprite_LargeReelAnticipation.SetCurrentTile(2);
      }
    }
    
    /// <summary>
    /// Without insta-spins, plays tiles 0 to 8 and fades out at 8 × 62.5 = 500 ms. With insta-spins
    /// it jumps to tile 8 and hides the sprite at once.
    /// </summary>
    protected override void ResetLargeReelAnticipationGraphics()
    {
      float fTime = PhantomUtil.PhantomGetTimeMS();
      
      pSprite_LargeReelAnticipation.ClearActionsQueue();
      if (!bInstaSpinsEnabled)
      {
        pSprite_LargeReelAnticipation.QueueTileMapAnimation(fTime, 0, 8, 16.0f);
        
        fTime += 8 * 62.5f;
        pSprite_LargeReelAnticipation.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
      }
      else
      {
        pSprite_LargeReelAnticipation.SetCurrentTile(8);
        pSprite_LargeReelAnticipation.SetFadeLevel(0.0f);
      }
    }
    
    /// <summary>
    /// Clears and hides bonus-hit sprites for reels 2 to iNumberOfReels - 1 in both reel sets, the
    /// same reels RenderSymbolOverlayLayer draws.
    /// </summary>
    protected void ClearBonusHitAnimations()
    {
      int iCounter = 0;
      int iCounter2 = 0;
      
      for (iCounter = 0; iCounter < 2; ++iCounter)
      {
        for (iCounter2 = 2; iCounter2 < iNumberOfReels; ++iCounter2)
        {
          pSprites_BonusHits[iCounter][iCounter2].ClearActionsQueue();
          pSprites_BonusHits[iCounter][iCounter2].SetFadeLevel(0.0f);
        }
      }
    }
    
    /// <summary>
    /// Counts Tom symbols reel by reel from reel 2 and stops at the first large reel without one.
    /// For example, Tom on reels 2 and 4 but not 3 gives 1, and Tom on all three gives 3.
    /// </summary>
    protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
    {
      int iNumberOfBonusSymbols = 0;
      
      for(int i = 2; i < 5; ++i)
      {
        int iTotalBonusOnReel = pListReelSets[GetAppropriateReelSet()].GetNumberOfSymbolsOnReel(
          i,
          (int) DeanMartinsPoolPartySymbols.SymbolID_Tom);
        
        if (iTotalBonusOnReel > 0)
        {
          ++iNumberOfBonusSymbols;
        }
        else
        {
          break;
        }
      }
      
      return iNumberOfBonusSymbols;
    }
    
    /// <summary>
    /// During free spins, three or more Tom symbols in the current set queue a retrigger and
    /// broadcast special event 0 before the base queues its rounds. Afterwards, a base-game trigger
    /// awarding 20 free spins broadcasts special event 1.
    /// </summary>
    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
      // Check for Retrigger.
      if (m_bDoingFreeSpins)
      {
        // Check pre-payout bonus game actions.
        int totalBonusSymbols = pListReelSets [GetAppropriateReelSet()].GetTotalNumberOfSymbolsOnReels (
          (int)DeanMartinsPoolPartySymbols.SymbolID_Tom,
          true);
        
        // totalBonusSymbols > 2 means at least three bonus symbols; with two nothing is queued
        // here.
        if (totalBonusSymbols > 2)
        {
          bHasRetriggered = true;
          SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
          Debug.Log("Achievement Broadcast: #24 Retrigger Bonus 5 times.  Special Event, ID = 0, Incr. = 1");
          
          AddRetriggerBonusToQueue(theQueue);
        }
      }
      
      base.AddPrePayBonusRoundsToQueue(theQueue);
      
      if(!m_bDoingFreeSpins && DidTriggerFreeSpinBonus() && GetNumberOfFreeSpinsAwarded(0) == 20)
      {
        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(1, 1));
        Debug.Log ("Achievement Broadcast: #25 Hit the 20 Free Spins Bonus.  Special Event, ID = 1, Incr. = 1");
      } 
    }
    
    /// <summary>
    /// Adds the current bonus win to the free-spin win offset and fades out the ambient loop as
    /// free spins begin.
    /// </summary>
    protected override void InitFSTransIn()
    {
      base.InitFSTransIn();

      iFreeSpinWinOffset += m_i64BonusWinAmount;
      
      AmbientMusicFadeOut();
    }

    /// <summary>
    /// Maps rows 1 and 2 to sub-reel 0 and rows 3 and 4 to sub-reel 1 on free-spin reels 0 and 1.
    /// With true, every mapped sub-reel is made visible; with false, only sub-reels with a locked
    /// row are hidden. For example, bIsLockedSubSymbol[0][3] hides reel 0's sub-reel 1.
    /// </summary>
    private void SetLockedReelsVisibility(bool bVisible)
    {
      // Remove second symbols from bottom four reels.
      HydraReelSet reelSet = pListReelSets[FREESPIN_REEL_SET];

      for (int i = 0; i < 2; ++i)
      {
        for (int j = 1; j < 5; ++j)
        {
          if (bIsLockedSubSymbol[i][j] || bVisible)
          {
            int iRowToDisplay = 0;

            if (j < 3)
            {
              iRowToDisplay = 0;
            }
            else
            {
              iRowToDisplay = 1;
            }

            if (bVisible)
            {
              (reelSet.GetReel(i) as HydraStackedSlotReel).GetSubReel(iRowToDisplay).SetVisible();
            }
            else
            {
              (reelSet.GetReel(i) as HydraStackedSlotReel).GetSubReel(iRowToDisplay).SetInvisible();
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Once the transition dummy timer completes, enables the free-spin stinger timer and, unless
    /// insta-spins are on, queues its first interval before the base continues the transition.
    /// </summary>
    protected override void UpdateFSTRansInB()
    {
      if (pSprite_DummyTimer.ActionsComplete())
      {
        bIsFSMusicTimerActive = true;
        
        if (!bInstaSpinsEnabled)
        {
          pSprite_FreeSpinMusicTimer.QueueDummyAction(
            PhantomUtil.PhantomGetTimeMS(),
            fFSStingerTimeInterval[0]);
        }
      }
      
      base.UpdateFSTRansInB();
    }
    
    /// <summary>
    /// After the base clears locked-symbol state, shows all stacked sub-reels again, undoing the
    /// hiding done in CalibrateFreeSpins.
    /// </summary>
    protected override void ClearLockedSymbolsStuff()
    {
      base.ClearLockedSymbolsStuff();

      SetLockedReelsVisibility(true);
    }
    
    /// <summary>
    /// Once the transition-out timer completes, fades the ambient loop back in over 2000. Because
    /// AmbientMusicFadeIn checks the loop's state, repeat calls while it is playing do nothing.
    /// </summary>
    protected override void UpdateFSTransOut()
    {
      base.UpdateFSTransOut();
            
      if(pSprite_DummyTimer.ActionsComplete())
      {
        AmbientMusicFadeIn(2000.0f);
      }
    }
    
    /// <summary>
    /// Free-spin music stops with a 2000 fade as the tally starts.
    /// </summary>
    protected override void InitFSTallyBonus ()
    {
      base.InitFSTallyBonus();
      pSlotCelebrationManager.StopFreeSpinMusic(2000.0f);
    }
    
    /// <summary>
    /// Bonus 93 takes its win from GetTriggerAward and turns on payboxes for whichever set is
    /// active. Bonus 96 sets the win to the total bet and broadcasts special event 0.
    /// </summary>
    public override void InitBonusTriggered ()
    {
      base.InitBonusTriggered();
      
      if (GetCurrentBonusID() == 93)
      {
        // Set the amount based on what trigger happened.
        m_i64BonusWinAmount = GetTriggerAward();

        // Display payboxes when this is called.
        if (m_bDoingFreeSpins)
        {
          pListReelSets[FREESPIN_REEL_SET].SetDisplayPayboxes(true);
        }
        else
        {
          pListReelSets[BASEGAME_REEL_SET].SetDisplayPayboxes(true);
        }
      }
      if (GetCurrentBonusID() == 96)
      {
        m_i64BonusWinAmount = GetTotalBetAmount(false);
        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
        Debug.Log ("Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times. Special Event, ID = 0, Incr. = 1");
      }
    }

    /// <summary>
    /// Pays the total bet times 1 when exactly 5 free spins were awarded, and times 100 otherwise.
    /// For example, a total bet of 200 gives 200 for 5 spins and 20000 for any other count.
    /// </summary>
    protected override long GetTriggerAward()
    {
      long totalCost = 0;
      long lTriggerMultiplier = 1;

      // Set the multiplier based on how many free spins were awarded.  Pay the player more for
      // anything but the basic trigger.
      if (GetNumberOfFreeSpinsAwarded(0) != 5)
      {
        lTriggerMultiplier = 100;
      }

      totalCost = GetTotalBetAmount(false) * lTriggerMultiplier;
        
      return totalCost;
    }

    /// <summary>
    /// Amounts are abbreviated from pennies; the second flag is true when the bet per line is at
    /// least 100.
    /// </summary>
    public override string GetBonusPaidText(long credits)
    {
      return "Trigger Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(
        credits,
        m_iBetPerLine >= 100,
        true,
        1);
    }

    // This handles all the dynamic rendering on the reel plate.
    public override void RenderReelPlateLayer()
    {
      // Set the reel plate scale every time so other games will render correctly.
      spriteReelPlate.SetXScale(HydraReelSlotGame.reelPlateXScale);
      // Scale is reapplied on every render because the scale values are static on
      // HydraReelSlotGame and shared.
      spriteReelPlate.SetYScale(HydraReelSlotGame.reelPlateYScale);
      // Layers are drawn in call order, from the reel plates through the frame, win backing, burst
      // meters, line counters, teeth, message and infotext to the character sprites.
      spriteReelPlate.Draw();
      
      // The free-spin plate is checked for null before use, unlike the base plate.
      if (spriteFreeSpinReelPlate != null)
      {
        spriteFreeSpinReelPlate.SetXScale(HydraReelSlotGame.reelPlateXScale);
        spriteFreeSpinReelPlate.SetYScale(HydraReelSlotGame.reelPlateYScale);
        spriteFreeSpinReelPlate.Draw();
      }
      
      pSprite_ReelFrame.Update();
      pSprite_ReelFrame.Draw();
      
      pSprite_Win.Update();
      pSprite_Win.Draw();
      
      (pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrations).DrawBackGroundCelebrations();
      
      pSprite_BurstMeterTop.Update();
      pSprite_BurstMeterTop.Draw();
      
      pSprite_BurstMeterBottom.Update();
      pSprite_BurstMeterBottom.Draw();
      
      pSprite_LinesBottom.Update();
      pSprite_LinesBottom.Draw();
      
      pSprite_LinesTop.Update();
      pSprite_LinesTop.Draw();
      
      // Splits the bet line count across two meters with 50 lines each. For example, 30 lines show
      // 30 on top and 0 on the bottom, and 80 lines show 50 on top and 30 on the bottom.
      if(m_iPaylinesBetCount <= m_iNumberOfPaylines / 2)
      {
        pSprite_TopLinesCount.SetText(m_iPaylinesBetCount.ToString());
        pSprite_BottomLinesCount.SetText("0");
      }
      else
      {
        pSprite_TopLinesCount.SetText((50).ToString());
        pSprite_BottomLinesCount.SetText((m_iPaylinesBetCount - 50).ToString());
      }
      
      pSprite_BottomLinesCount.Update();
      pSprite_BottomLinesCount.Draw();
      
      pSprite_TopLinesCount.Update();
      pSprite_TopLinesCount.Draw();
      
      pSprite_BurstLinesBottom.Update();
      pSprite_BurstLinesBottom.Draw();
      
      pSprite_BurstLinesTop.Update();
      pSprite_BurstLinesTop.Draw();

      pSprite_WhiteRectangle.Update();
      pSprite_WhiteRectangle.Draw();
      
      pSprite_TeethTop.Update();
      pSprite_TeethTop.Draw();
      
      pSprite_TeethBottom.Update();
      pSprite_TeethBottom.Draw();
      
      pSprite_Message.Update();
      pSprite_Message.Draw();
      
      pInfotext_Base.Update();
      pInfotext_Base.Draw();
      
			pSprite_DeanMartinHead.Update();
			pSprite_DeanMartinHead.Draw();
			
			pSprite_DeanMartinSnap.Update();
			pSprite_DeanMartinSnap.Draw();
			
			pSprite_DeanMartinFoot.Update();
      pSprite_DeanMartinFoot.Draw();
    }

    #region Bonus Handling
    /// <summary>
    /// Bonus 94 hides the base infotext and bonus 95 shows it again; other bonus IDs leave it
    /// unchanged.
    /// </summary>
    public override void InitBonus()
    {
      base.InitBonus();

      if (GetCurrentBonusID() == 94)
      {
        pInfotext_Base.SetEnabled(false);
      }
      else if (GetCurrentBonusID() == 95)
      {
        pInfotext_Base.SetEnabled(true);
      }
    }

    #region DMPP Specific Clip Rect Setups
    /// <summary>
    /// Spans from the left edge of reel 2's rect to the right edge of reel 4's, using reel 2's top
    /// and height. For example, x = 0.4 on reel 2 and x = 0.7, w = 0.1 on reel 4 give width 0.4.
    /// </summary>
    private PhantomRect GetRectForLargeReels (int iSetID)
    {
      PhantomRect r1 = GetClipRectForReelOnSet(iSetID, 2, 0);
      PhantomRect r2 = GetClipRectForReelOnSet(iSetID, 4, 0);

      float left = r1.x;
      float top = r1.y;
      float height = r1.h;
      float right = r2.x + r2.w;
      float width = right - left;

      return new PhantomRect(left, top, width, height);
    }

    /// <summary>
    /// Same span over the row 1 rects of reels 0 and 1, so the top sub-reel clip covers both
    /// stacked columns.
    /// </summary>
    private PhantomRect GetRectForTopSmallerReels(int iSetID)
    {
      PhantomRect r1 = GetClipRectForReelOnSet(iSetID, 0, 1);
      PhantomRect r2 = GetClipRectForReelOnSet(iSetID, 1, 1);

      float left = r1.x;
      float top = r1.y;
      float height = r1.h;
      float right = r2.x + r2.w;
      float width = right - left;

      return new PhantomRect(left, top, width, height);
    }

    /// <summary>
    /// Same span over the row 2 rects of reels 0 and 1 for the bottom sub-reel clip.
    /// </summary>
    private PhantomRect GetRectForBotSmallerReels(int iSetID)
    {
      PhantomRect r1 = GetClipRectForReelOnSet(iSetID, 0, 2);
      PhantomRect r2 = GetClipRectForReelOnSet(iSetID, 1, 2);

      float left = r1.x;
      float top = r1.y;
      float height = r1.h;
      float right = r2.x + r2.w;
      float width = right - left;

      return new PhantomRect(left, top, width, height);
    }
    #endregion

    /// <summary>
    /// For bonus 93 with bit 4 set in iBonusTriggerStyle, the trigger shows for 5.0 under
    /// insta-spins, or otherwise for the Tom symbol's animation length. Other cases use the base
    /// timing.
    /// </summary>
    protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
    {
      if (iBonusID == 93 && (iBonusTriggerStyle & 4) == 4)
      {
        return bInstaSpinsEnabled ? 5.0f : pSymbols_Main[(int)DeanMartinsPoolPartySymbols.SymbolID_Tom].GetAnimationDuration();
      }
      else
      {
        return base.GetTimeToShowTriggeredForBonus(iBonusID);
      }
    }
    
    /// <summary>
    /// Base spins use the base handling. In free spins, only sub-reel 0 landing acts here, by
    /// calling StopReel(2, 0) on the current stacked set; sub-reel 1 landing does nothing in this
    /// override.
    /// </summary>
    public override void HandleReelLandedEventForSecondReel(int iSubReelId)
    {
      if (!m_bDoingFreeSpins)
      {
        base.HandleReelLandedEventForSecondReel(iSubReelId);
        return;
      }
      
      if (iSubReelId == 0)
      {
        (pListReelSets[GetAppropriateReelSet()] as HydraStackedReelsReelSet).StopReel(2, 0);
      }
    }

    /// <summary>
    /// Moves the reel's bonus-hit sprite onto any bonus symbol in visible rows 1 and up; if several
    /// are found, the last row wins, and with none the sprite keeps its old position.
    /// </summary>
    private void FollowBonusSymbol(int iSetID, int iReelID)
    {
      HydraReelSet reelSet = pListReelSets[iSetID];

      for (int i = 1; i < reelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; ++i)
      {
        // Get the HydraSymbol for the pSymbolControllingReels[iSetID, iReelID, i].
        HydraSymbol symbol = reelSet.GetHydraSymbolImage(iReelID, i);
        
        if (symbol.IsBonusSymbol ())
        {
          pSprites_BonusHits[iSetID][iReelID].SetMidPosition(symbol.GetMidPosition());
        }
      }
    }

    /// <summary>
    /// Paylines cycle every 500.
    /// </summary>
    public override Single GetPaylineCycleInterval()
    {
      return 500.0f;
    }
    #endregion
    
    #region Free Spins ReAttach Back
    /// <summary>
    /// Sets up the free-spin look: swaps the frame and teeth to free-spin textures at the same
    /// coordinates, hides the white rectangle, and shows the three character sprites. Their
    /// animations start only without insta-spins, and locked sub-reels are then hidden.
    /// </summary>
    public override void CalibrateFreeSpins()
    {
      base.CalibrateFreeSpins();
      // One timestamp is shared so the three character animations start together.
      float fTimeNow = PhantomUtil.PhantomGetTimeMS ();
      
      // Handle setup for reel frame.
      pSprite_ReelFrame = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_FSReelFrame);
      pSprite_ReelFrame.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (1).Center());

      // Set teeth of  reels.
      pSprite_TeethTop = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_FSTeethTop);
      pSprite_TeethTop.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (8).Center());

      pSprite_TeethBottom = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_FSTeethBottom);
      pSprite_TeethBottom.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (10).Center());
      
      pSprite_WhiteRectangle.SetFadeLevel(0);
      
      // Set dean heads.
      pSprite_DeanMartinHead.SetFadeLevel(1.0f);
      
      if (!bInstaSpinsEnabled)
      {
        pSprite_DeanMartinHead.QueueStartAnimation(fTimeNow);
      }
      
      pSprite_DeanMartinSnap.SetFadeLevel(1.0f);
      
      if (!bInstaSpinsEnabled)
      {
        pSprite_DeanMartinSnap.QueueStartAnimation(fTimeNow);
      }
      
      pSprite_DeanMartinFoot.SetFadeLevel(1.0f);
      
      if (!bInstaSpinsEnabled)
      {
        pSprite_DeanMartinFoot.QueueStartAnimation(fTimeNow);
      }
      
      // Update the locked reels.
      SetLockedReelsVisibility(false);
    }
    
    /// <summary>
    /// Once the tally timer completes, cross-fades the plates back (or sets them at once under
    /// insta-spins), makes list entries 0 and 1 visible and hidden, and ends their payline cycles.
    /// It then restores base frame and teeth sprites, hides the character sprites and checks payout
    /// status.
    /// </summary>
    protected override void UpdateFSTallyBonus()
    {
      float fTimeNow = PhantomUtil.PhantomGetTimeMS ();
      
      // Start the reel plate transition back over.
      if(pSprite_DummyTimer.ActionsComplete())
      {
        if (!bInstaSpinsEnabled)
        {
          spriteReelPlate.QueueFade(
            fTimeNow,
            0.0f,
            1.0f,
            1.0f);
          
          spriteFreeSpinReelPlate.QueueFade(
            fTimeNow,
            1.0f,
            0.0f,
            1.0f);

        }
        else
        {
          spriteReelPlate.SetFadeLevel(1.0f);
          spriteFreeSpinReelPlate.SetFadeLevel(0.0f);
        }
        
        pListReelSets[0].SetIsVisible(true);
        pListReelSets[0].SetDoBroadcastLineInfo(true);
        
        // Turn the free spins reel set off!
        pListReelSets[0].EndPaylineCycle(false);
        // Entry 1 passes true and entry 0 passes false to EndPaylineCycle.
        pListReelSets[1].EndPaylineCycle(true);
        
        pListReelSets[1].SetIsVisible(false);
        pListReelSets[1].SetDoBroadcastLineInfo(false);
        
        //////
        // Reverse a lot of the Animations....
        //////
        
        // Handle setup for reel frame, fades as well.
        pSprite_ReelFrame = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_BaseReelFrame);
        pSprite_ReelFrame.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (1).Center());
        
        // Set teeth of  reels.
        pSprite_TeethTop = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_TeethTop);
        pSprite_TeethTop.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (8).Center());
        
        pSprite_TeethBottom = new PhantomSprite(assetMap_DeanMartinsPoolParty.pTexture_TeethBottom);
        pSprite_TeethBottom.SetMidPosition(assetMap_DeanMartinsPoolParty.cl_DeanMartinsPoolParty.GetNewRect (10).Center());
        
        pSprite_WhiteRectangle.SetFadeLevel(0);
        
        // Set dean heads.
        if (!bInstaSpinsEnabled)
        {
          pSprite_DeanMartinHead.QueueStopAnimation(fTimeNow);
          pSprite_DeanMartinSnap.QueueStopAnimation(fTimeNow);
          pSprite_DeanMartinFoot.QueueStopAnimation(fTimeNow);
        }
        
        // Sprites are hidden at once even when stop animations are queued, so the stop is not
        // seen.
        pSprite_DeanMartinHead.SetFadeLevel(0.0f);
        pSprite_DeanMartinSnap.SetFadeLevel(0.0f);
        pSprite_DeanMartinFoot.SetFadeLevel(0.0f);

        // Check payout status
        CheckPayoutStatus();
      }
    }
    #endregion
    
    /// <summary>
    /// Stops the looping ambient sample before base teardown, since the sample lives on this game's
    /// asset map.
    /// </summary>
    public override void OnDestroy()
    {
      assetMap_DeanMartinsPoolParty.pSample_Pool_Party1.Stop();
      base.OnDestroy();
    }
  }
}
