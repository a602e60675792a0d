/*
 * Runs a five-reel, three-row, fifty-line slot game with a main reel set and a free-spin reel set,
 * plus a feature in which a symbol copies itself onto other reel positions. After each spin,
 * AddPrePayBonusRoundsToQueue calls SetupWinningSymbols, which picks a trigger payline from the
 * set's dummy paylines and queues bonus 91 when reel 2 holds symbol 0. InitBonus then starts
 * InitReplicatingBonus, and each UpdateBonus steps UpdateReplicatingBonus through
 * PAYLINE_SEQUENCE, REPLICATE and MATCH. Each step waits until pSprite_BonusTimer has no queued
 * actions left. The methods share dummyLines, iSymbolToReplicate, the shuffled candidate list and
 * the remaining count, and m_bDoingFreeSpins chooses between the base and free-spin trigger
 * fields. Scatter landings play per-cell hit sprites, and GetMultiplierForPayout returns 2 while
 * free spins run.
 */
using UnityEngine;

namespace RENNOTIA
{
    namespace Foundation.Slot
    {
        namespace Hydra
        {
            namespace GPlus.Deluxe.DragonsFire
            {
                /// <summary>
                /// Keeps one trigger line and trigger pay for the base game and another pair for
                /// free spins. Every reader and writer below uses m_bDoingFreeSpins to pick the
                /// pair, so a replicating round inside free spins never overwrites the base-game
                /// values.
                /// </summary>
                public class DragonsFireSlotGame : HydraGPlusDeluxeSlotGame
                {
                    // Asset Maps
                    protected DragonsFireAssetMap pAssetMap_DF;

                    // Symbols
                    protected HydraSymbol[] pSymbols_Main;
                    /// <summary>
                    /// Built from the free-spin animations with the same pays, ranks and wild or
                    /// scatter flags as pSymbols_Main, and used only by reel set 1.
                    /// </summary>
                    protected HydraSymbol[] pSymbols_Free;
                    /// <summary>
                    /// Indexed [reel][row], and each reel holds visible rows plus one entry so rows
                    /// 0 through the visible count can be addressed. The array stays null until
                    /// InitBonusHitSprites runs from InitPostAssetVariables, and
                    /// StopBonusLandingAnimations dereferences it.
                    /// </summary>
                    protected PhantomSprite[][] pSprites_BonusHit;

                    // Animations
                    protected PhantomSprite pSprite_BonusTimer = new PhantomSprite();

                    // Feature Vars
                    protected int m_eSubGameState;
                    /// <summary>
                    /// Set from the math model and decremented once per MATCH step. Each MATCH
                    /// converts a cell before testing the count, so a value of 3 runs MATCH three
                    /// times: 3 becomes 2, 2 becomes 1, and then 1 ends the feature.
                    /// </summary>
                    protected int iReplicatingWildsLeft;
                    /// <summary>
                    /// Sum of creditsWon over every dummy payline from the last base-game
                    /// SetupWinningSymbols. It is shown as the "Trigger Pays" line and seeds the
                    /// countup.
                    /// </summary>
                    protected long i64ReplicatingWildTriggerPay;
                    /// <summary>
                    /// Free-spin counterpart of i64ReplicatingWildTriggerPay, reset only by spins
                    /// that run while free spins are active.
                    /// </summary>
                    protected long i64FSReplicatingWildTriggerPay;
                    protected PhantomSprite pSprite_ReplicatingWildFeature = new PhantomSprite();
                    protected PhantomSprite pSprite_FireBall = new PhantomSprite();
                    protected PhantomSprite pSprite_Explosion = new PhantomSprite();
                    /// <summary>
                    /// Row on reel 2 that holds symbol 0, found through GetSymbolRowOnReel(2, 0).
                    /// Every fireball starts from this cell, and QueueFireballAndExplosion picks
                    /// its arc direction from whether it is row 1, row 3 or a row in between.
                    /// </summary>
                    protected int iRelicatingSymbolRow;
                    /// <summary>
                    /// Written only by SpoofAcumulator, as the total of the dummy lines still in
                    /// dummyLines when it runs.
                    /// </summary>
                    protected long i64TriggeredPay;
                    /// <summary>
                    /// Cell popped from the candidate list in REPLICATE. MATCH converts it, and
                    /// QueueFireballAndExplosion reads its reel and row to shape the fireball path.
                    /// </summary>
                    protected SlotSymbolPosition iCurrentReplicatingDestination;
                    /// <summary>
                    /// Replaced on every call to SetupWinningSymbols. The PAYLINE_SEQUENCE state
                    /// empties it with PopFront, one line per step.
                    /// </summary>
                    protected PhantomArrayList<WinningLineInfo> dummyLines;
                    /// <summary>
                    /// -1 means no symbol was chosen. ResetSpinBasedVariables restores -1 each
                    /// spin, and AddReplicatingBonusRoundToQueue queues the feature only when the
                    /// value differs from -1.
                    /// </summary>
                    protected int iSymbolToReplicate = -1;
                    /// <summary>
                    /// Fresh object each base-game spin. SetupWinningSymbols replaces it with the
                    /// chosen dummy line when one qualifies.
                    /// </summary>
                    protected WinningLineInfo pWinningLine_ReplicatingTrigger;
                    protected WinningLineInfo pWinningLine_FSReplicatingTrigger;
                    /// <summary>
                    /// Cells eligible for conversion. The list is cleared every spin, filled and
                    /// shuffled in InitReplicatingBonus, and consumed from the front, one cell per
                    /// REPLICATE step.
                    /// </summary>
                    protected PhantomArrayList<SlotSymbolPosition> pList_ReplicatingSymbolLocations = new PhantomArrayList<SlotSymbolPosition>();

                    ///////////////////////////////////////
                    // Brand Functions
                    ///////////////////////////////////////
                    public DragonsFireSlotGame() : base()
                    {

                    }

                    public override string GetSlotName() { return "Dragon's Fire"; }

                    /// <summary>
                    /// Static, so stats screens can name a bonus without a game instance. ID 0 maps
                    /// to "Free Spins", and every other ID yields an empty string.
                    /// </summary>
                    public static string GetBonusStatsName(int iUniqueID)
                    {
                        if (iUniqueID == 0)
                        {
                            return "Free Spins";
                        }

                        return string.Empty;
                    }

                    /// <summary>
                    /// The base maps load first, then the game-specific map is created from the
                    /// shared atlas and registered. The Init methods below that read pAssetMap_DF
                    /// depend on this having run.
                    /// </summary>
                    protected override void InitializeAssetMaps()
                    {
                        base.InitializeAssetMaps();

                        pAssetMap_DF = new DragonsFireAssetMap(atlas);
                        assetMapManager.Add(pAssetMap_DF);
                    }

                    ///////////////////////////////////////
                    // Init functions (Called Automatically)
                    ///////////////////////////////////////
                    public override void InitPreAssetVariables()
                    {
                        // Base defaults are applied first so these values override them. The 15
                        // animating symbols sets the length of both symbol arrays in
                        // InitSymbolLists, and the 5 paycharts sets how many help pages
                        // InitPaycharts adds.
                        base.InitPreAssetVariables();
                        iNumberOfRows = 3;
                        animatingSymbolCount = 15;

                        SetBasePaylineCycleRate(125.0f);

                        m_iNumberOfPaylines = 50;
                        m_iNumberOfPaycharts = 5;
                        fBaseReelStopTime = 0.0f;

                        // All fifty lines are bet, so the payline bet count always equals the
                        // payline count.
                        m_iPaylinesBetCount = m_iNumberOfPaylines;
                        m_iBetPerLine = CONFIG_defaultBetPerLine;
                    }

                    /// <summary>
                    /// Sizes and positions every hit sprite from reel set 0's geometry, and both
                    /// reel sets use the same array. Each sprite starts fully faded, so it appears
                    /// only when PlayBonusLanding queues a fade-in.
                    /// </summary>
                    private void InitBonusHitSprites()
                    {
                        HydraReelSet pFirstSet = pListReelSets.At(0);
                        pSprites_BonusHit = new PhantomSprite[pFirstSet.GetNumberOfReels()][];

                        for (int iReelID = 0; iReelID < pFirstSet.GetNumberOfReels(); iReelID++)
                        {
                            // The +1 pairs with the inclusive <= bound below, so index
                            // GetNumberOfVisibleRowsForReel exists. With three visible rows each
                            // reel gets four sprites, rows 0 through 3.
                            pSprites_BonusHit[iReelID] = new PhantomSprite[pFirstSet.GetNumberOfVisibleRowsForReel(iReelID) + 1];

                            for (int iRowID = 0; iRowID <= pFirstSet.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
                            {
                                pSprites_BonusHit[iReelID][iRowID] = new PhantomSprite();
                                pSprites_BonusHit[iReelID][iRowID].CreateFromTileMap(pAssetMap_DF.pTileMap_BonusSymbol);
                                pSprites_BonusHit[iReelID][iRowID].SetMidPosition(pFirstSet.GetSymbolMidPosition(iReelID, iRowID));
                                pSprites_BonusHit[iReelID][iRowID].SetFadeLevel(0.0f);
                            }
                        }
                    }

                    protected override void InitCoords()
                    {
                        base.InitCoords();
                    }

                    /// <summary>
                    /// Builds a [2][reels][1] table of stop positions for the free-spin cheat, one
                    /// entry per reel set. Only set 0 is filled, and set 1 keeps the zeros from
                    /// array creation.
                    /// </summary>
                    protected override void InitCheatWindow()
                    {
                        base.InitCheatWindow();

                        // Setup cheat values
                        int[][][] iCheatVals = new int[2][][];

                        for (int iReplicatingWildSetCtr = 0; iReplicatingWildSetCtr < 2; iReplicatingWildSetCtr++)
                        {
                            iCheatVals[iReplicatingWildSetCtr] = new int[iNumberOfReels][];

                            for (int iReplicatingWildReelCtr = 0; iReplicatingWildReelCtr < iNumberOfReels; iReplicatingWildReelCtr++)
                            {
                                iCheatVals[iReplicatingWildSetCtr][iReplicatingWildReelCtr] = new int[1];
                            }
                        }

                        // Writes reels 0 through 4 directly, so iNumberOfReels must be at least
                        // five or these stores throw IndexOutOfRangeException.
                        iCheatVals[0][0][0] = 37;
                        iCheatVals[0][1][0] = 36;
                        iCheatVals[0][2][0] = 181;
                        iCheatVals[0][3][0] = 35;
                        iCheatVals[0][4][0] = 8;

                        pCheatWindow.ActivateFreeSpinCheat(iCheatVals);
                        // Adds a cheat button whose handler, TriggerReplicatingSymbols, forces
                        // reel stops on the current reel set.
                        pCheatWindow.AddCustomCheat("Trigger Replicating Symbols", new HydraPhantomButton.HandleButtonEvent(TriggerReplicatingSymbols), true);
                    }

                    public override void InitPhantomTextures()
                    {
                        base.InitPhantomTextures();
                        // Chained assignment gives the base game and free spins the same reel
                        // plate texture.
                        reelPlateDrawable = freeSpinReelPlateDrawable = pAssetMap_DF.pTexture_Reelplate;
                    }

                    public override void InitPhantomSprites()
                    {
                        base.InitPhantomSprites();

                        // The feature panel is centred on the first rect of the game's coordinate
                        // loader and hidden. InitReplicatingBonus fades it in, and
                        // UpdateReplicatingBonus fades it out.
                        pSprite_ReplicatingWildFeature.CreateFromTileMap(pAssetMap_DF.pTileMap_ReplicatingWilds);
                        pSprite_ReplicatingWildFeature.SetMidPosition(pAssetMap_DF.coordLoader_DragonsFire.GetRect(0).Center());
                        pSprite_ReplicatingWildFeature.SetFadeLevel(0.0f);

                        // Fireball and explosion start invisible. Their position is set each time
                        // QueueFireballAndExplosion runs, and they are updated and drawn every
                        // frame in RenderGameOverlay.
                        pSprite_FireBall.CreateFromTileMap(pAssetMap_DF.pTileMap_Fireball);
                        pSprite_FireBall.SetFadeLevel(0.0f);

                        pSprite_Explosion.CreateFromAnimatingTileMap(pAssetMap_DF.pAnim_Explosion);
                        pSprite_Explosion.SetFadeLevel(0.0f);
                    }

                    public override void InitMathModel()
                    {
                        base.InitMathModel();

                        // The loader must be attached before InitMathVars, which runs on the new
                        // model. Later code casts mathModel back to DragonsFireMathClass for reel
                        // probabilities, spin counts and replicate counts.
                        mathModel = new DragonsFireMathClass();
                        ((DragonsFireMathClass)mathModel).SetMathLoader(pAssetMap_DF.mathLoader_DragonsFire);
                        mathModel.InitMathVars();
                    }

                    public override void InitPaycharts()
                    {
                        // Replaces the base paychart with one whose three navigation buttons come
                        // from the shared coordinate set, each offset vertically by the converted
                        // height of 50 units on a 720 base.
                        m_pPaychartObject = new HydraPaychart();
                        m_pPaychartObject.SetPayglassDrawRect(assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.PAYGLASS));

                        PhantomRect pNewCoord = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.HELP_PREVIOUS);
                        pNewCoord.y += (utils.Base720ConvertHeight(50.0f));
                        m_pPaychartObject.ActivateNavigationButton((int)HELP_NAVIGATION_BUTTON_IDS.PREVIOUS, assetMap_GPlusDeluxeBrand.pTextures_PreviousButton, pNewCoord, pNewCoord.Center(), assetMap_HydraBase.pSample_helpPrevious);

                        pNewCoord = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.HELP_RETURN);
                        pNewCoord.y += (utils.Base720ConvertHeight(50.0f));
                        m_pPaychartObject.ActivateNavigationButton((int)HELP_NAVIGATION_BUTTON_IDS.RETURNTOGAME, assetMap_GPlusDeluxeBrand.pTextures_ReturnButton, pNewCoord, pNewCoord.Center(), assetMap_HydraBase.pSample_helpReturnToGame);

                        pNewCoord = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.HELP_NEXT);
                        pNewCoord.y += (utils.Base720ConvertHeight(50.0f));
                        m_pPaychartObject.ActivateNavigationButton((int)HELP_NAVIGATION_BUTTON_IDS.NEXT, assetMap_GPlusDeluxeBrand.pTextures_NextButton, pNewCoord, pNewCoord.Center(), assetMap_HydraBase.pSample_helpNext);

                        m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);

                        // Adds one page per paychart, five in this game, so pTextures_HelpPages
                        // needs at least m_iNumberOfPaycharts entries.
                        for (int iPaychartCtr = 0; iPaychartCtr < m_iNumberOfPaycharts; iPaychartCtr++)
                        {
                            m_pPaychartObject.AddPaychartPage(pAssetMap_DF.pTextures_HelpPages[iPaychartCtr]);
                        }
                    }

                    protected override void InitDashboard()
                    {
                        base.InitDashboard();
                    }

                    /// <summary>
                    /// Every "as HydraGPlusDeluxeSlotCelebrations" cast requires
                    /// DragonsFireCelebrations to derive from that class, otherwise the cast yields
                    /// null and the call throws. Win fonts are set only with the in-game dashboard,
                    /// and the same font and rect are passed for both slots.
                    /// </summary>
                    public override void InitCelebrations()
                    {
                        // Setup the slot celebration manager
                        pSlotCelebrationManager = new DragonsFireCelebrations(m_bShowAsCash);
                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).InitCelebrationCountupFont(assetMap_GPlusDeluxe.pFont_GPlusDeluxeTallyFont, assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.TALLY_TEXT));
                        if (CONFIG_UsingInGameDashboard)
                        {
                            (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).InitWinFonts(
                                assetMap_GPlusDeluxe.pFont_GPlusDeluxeWinMeterFont,
                                assetMap_GPlusDeluxe.pFont_GPlusDeluxeWinMeterFont,
                                assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.BIGWIN_TEXT_NUMBER),
                                assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.BIGWIN_TEXT_NUMBER));
                        }

                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetupAssets(assetMap_GPlusDeluxe, pControlSprite_ReelScaling);

                        pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_BigWin, (int)Celebrations.BIG_WIN);
                        pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_SuperBigWin, (int)Celebrations.SUPER_WIN);
                        pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_MegaBigWin, (int)Celebrations.MEGA_WIN);

                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetBigWinSounds(assetMap_GPlusDeluxe.pSample_BigWin, assetMap_GPlusDeluxe.pSample_SuperWin, assetMap_GPlusDeluxe.pSample_MegaWin);
                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetBigWinStingers(assetMap_GPlusDeluxe.pSample_BigWinStinger, assetMap_GPlusDeluxe.pSample_SuperWinStinger, assetMap_GPlusDeluxe.pSample_MegaWinStinger);
                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetBangups(assetMap_GPlusDeluxe.pSamples_Bangup);
                        (pSlotCelebrationManager as HydraGPlusDeluxeSlotCelebrations).SetStingers(assetMap_GPlusDeluxe.pSamples_Stinger);

                        // Only the free-spin loop sample is supplied, and the other two slots get
                        // null.
                        pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_DF.pSample_DragonsFire_FreeSpinsLoop, null, null);
                    }

                    public override void InitPaylineRenderer()
                    {
                        base.InitPaylineRenderer();
                        // Assigned after the base call so this 50-line, 5x3 layout is the one
                        // used. InitReelSets reads its shapes and colours for both reel sets.
                        pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3();
                    }

                    /// <summary>
                    /// Only ranks for symbol IDs 1 through 8 are overridden, and every other ID
                    /// keeps the rank base.InitSymbolRanks gave it.
                    /// </summary>
                    protected override void InitSymbolRanks()
                    {
                        base.InitSymbolRanks();

                        iSymbolRank[1] = 0;    //WILD
                        iSymbolRank[2] = 1;    //ACE
                        iSymbolRank[3] = 2;    //KING
                        iSymbolRank[4] = 3;    //QUEEN
                        iSymbolRank[5] = 4;    //JACK
                        iSymbolRank[6] = 5;    //GIRL
                        iSymbolRank[7] = 6;    //DRAGON
                        iSymbolRank[8] = 7;    //DOUBLE DRAGON
                    }

                    protected override void InitSymbolLists()
                    {
                        base.InitSymbolLists();

                        // Both arrays are indexed by symbol ID from 0 to animatingSymbolCount - 1,
                        // and the code below addresses ID 13, so the count must stay above 13.
                        pSymbols_Main = new HydraSymbol[animatingSymbolCount];
                        pSymbols_Free = new HydraSymbol[animatingSymbolCount];

                        for (int iSymbolCtr = 0; iSymbolCtr < animatingSymbolCount; iSymbolCtr++)
                        {
                            HydraSymbol pSymbol = new HydraSymbol(iSymbolCtr, pAssetMap_DF.pAnims_BaseSymbols[iSymbolCtr], 0.1359375f, 0.220833333f);
                            pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbolCtr));
                            pSymbol.SetSymbolRank(iSymbolRank[iSymbolCtr]);

                            // IDs 0, 1 and 13 keep their default animation duration, and every
                            // other symbol in both sets is set to 800.
                            if (iSymbolCtr != 0 && iSymbolCtr != 13 && iSymbolCtr != 1)
                            {
                                pSymbol.SetAnimationDuration(800.0f);
                            }

                            pSymbols_Main[iSymbolCtr] = pSymbol;

                            pSymbol = new HydraSymbol(iSymbolCtr, pAssetMap_DF.pAnims_FSSymbols[iSymbolCtr], 0.1359375f, 0.220833333f);
                            pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbolCtr));
                            pSymbol.SetSymbolRank(iSymbolRank[iSymbolCtr]);

                            if (iSymbolCtr != 0 && iSymbolCtr != 13 && iSymbolCtr != 1)
                            {
                                pSymbol.SetAnimationDuration(800.0f);
                            }

                            pSymbols_Free[iSymbolCtr] = pSymbol;
                        }

                        // Symbols 0 and 1 get wild behaviour in both sets. Symbol 13 is the bonus
                        // and scatter symbol: PlayBonusLanding looks it up by that ID, and it is
                        // explicitly made non-wild.
                        pSymbols_Main[1].SetWildBehavior(true, true);
                        pSymbols_Main[0].SetWildBehavior(true, true);
                        pSymbols_Main[0].SetRenderBehavior(true, true);
                        // Symbol 0's animation is switched off in the main set only.
                        // UpdateReplicatingBonus turns it on for the cell on reel 2 and, at
                        // cleanup, off again in both sets.
                        pSymbols_Main[0].SetAnimationEnabled(false);
                        pSymbols_Main[13].SetWildBehavior(false, false);
                        pSymbols_Main[13].SetIsBonusSymbol(true);
                        pSymbols_Main[13].SetIsScatterSymbol(true);
                        pSymbols_Main[13].SetRenderBehavior(true, true);

                        pSymbols_Free[1].SetWildBehavior(true, true);
                        pSymbols_Free[0].SetWildBehavior(true, true);
                        pSymbols_Free[0].SetRenderBehavior(true, true);
                        pSymbols_Free[13].SetWildBehavior(false, false);
                        pSymbols_Free[13].SetIsBonusSymbol(true);
                        pSymbols_Free[13].SetIsScatterSymbol(true);
                        pSymbols_Free[13].SetRenderBehavior(true, true);

                        // Symbol 1 gets tall-symbol piece 0 in both sets.
                        pSymbols_Main[1].AddTallSymbolPiece(0);
                        pSymbols_Free[1].AddTallSymbolPiece(0);
                    }

                    protected override void InitReelSets()
                    {
                        base.InitReelSets();

                        // Set 0 uses the main symbols and set 1 the free-spin symbols, each with
                        // the math model's reel probabilities for that index.
                        // GetAppropriateReelSet returns an index into this list.
                        InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((DragonsFireMathClass)(mathModel)).GetReelProbsForSet(0));
                        InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((DragonsFireMathClass)(mathModel)).GetReelProbsForSet(1));
                    }

                    /// <summary>
                    /// The per-reel settings apply to every reel of the given set.
                    /// SetFirstNorvaTixDuration is called once per set, so twice in total, with the
                    /// same 400 each time.
                    /// </summary>
                    protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
                    {
                        base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

                        HydraReelSet pSetToUse = pListReelSets.At(iSetID);

                        for (int iReelID = 0; iReelID < pSetToUse.GetNumberOfReels(); iReelID++)
                        {
                            HydraSlotReel tempReel = pSetToUse.GetReel(iReelID);
                            tempReel.SetAlwaysAdjustReelWhenStopping(true);
                            tempReel.SetDoesReelWindUpBeforeSpinning(false);
                            tempReel.SetStandardNorvaTixSpeed(0.00257f);
                        }

                        SetFirstNorvaTixDuration(400.0f);
                    }

                    public override void InitPostAssetVariables()
                    {
                        base.InitPostAssetVariables();

                        // Celebrations are disabled whenever insta spins are on. The hit sprites
                        // are built here because they need both the reel sets and the asset map.
                        pSlotCelebrationManager.SetShowCelebrations(!bInstaSpinsEnabled);

                        InitBonusHitSprites();
                    }

                    /// <summary>
                    /// Ignores iSetID, so both reel sets use the same five reel rects. Any reel ID
                    /// outside 0 to 4 gets a unit rect at the origin.
                    /// </summary>
                    protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
                    {
                        switch (iReelID)
                        {
                            case 0: return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.REEL_0);
                            case 1: return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.REEL_1);
                            case 2: return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.REEL_2);
                            case 3: return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.REEL_3);
                            case 4: return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect((int)GPlusDeluxeCoordinates.REEL_4);
                        }

                        return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
                    }

                    /// <summary>
                    /// Cheat handler that picks one stop position per reel, with a different pair
                    /// for free spins on two reels. It writes each position to the reel at once and
                    /// then arms the cheat on the current set. It indexes reels 0 to 4, so it
                    /// assumes five reels.
                    /// </summary>
                    private void TriggerReplicatingSymbols(ButtonEvent e)
                    {
                        // Setup cheat values
                        int[][] iCheatVals = new int[iNumberOfReels][];
                        iCheatVals[0] = new int[1];
                        iCheatVals[1] = new int[1];
                        iCheatVals[2] = new int[1];
                        iCheatVals[3] = new int[1];
                        iCheatVals[4] = new int[1];

                        HydraReelSet pSetToUse = pListReelSets.At(GetAppropriateReelSet());

                        // Set final reels
                        iCheatVals[0][0] = m_bDoingFreeSpins ? 12 : 12;
                        iCheatVals[1][0] = m_bDoingFreeSpins ? 12 : 1;
                        iCheatVals[2][0] = m_bDoingFreeSpins ? 0 : 0;
                        iCheatVals[3][0] = m_bDoingFreeSpins ? 9 : 1;
                        iCheatVals[4][0] = m_bDoingFreeSpins ? 32 : 32;

                        // Handle reel position
                        for (int iReelID = 0; iReelID < pSetToUse.GetNumberOfReels(); iReelID++)
                            pSetToUse.GetReel(iReelID).SetReelPosition(iCheatVals[iReelID][0]);

                        // Execute cheat
                        pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iCheatVals);
                        pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
                    }

                    ///////////////////////////////////////
                    // Bonus Functions (Called Automatically)
                    ///////////////////////////////////////
                    protected override void ResetSpinBasedVariables()
                    {
                        // Runs at the start of every spin. It hides hit sprites, empties the
                        // candidate list, clears the chosen symbol and resets only the current
                        // mode's trigger line and pay, so base-game trigger values stay untouched
                        // while free spins run.
                        base.ResetSpinBasedVariables();
                        StopBonusLandingAnimations();
                        pList_ReplicatingSymbolLocations.Clear();
                        iSymbolToReplicate = -1;

                        if (!m_bDoingFreeSpins)
                        {
                            pWinningLine_ReplicatingTrigger = new WinningLineInfo();
                            i64ReplicatingWildTriggerPay = 0;
                        }
                        else
                        {
                            pWinningLine_FSReplicatingTrigger = new WinningLineInfo();
                            i64FSReplicatingWildTriggerPay = 0;
                        }
                    }

                    /// <summary>
                    /// The replicating feature is added only when bTestBaseGameOnly is false, after
                    /// whatever the base class queues.
                    /// </summary>
                    protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
                    {
                        base.AddPrePayBonusRoundsToQueue(theQueue);
                        if (!bTestBaseGameOnly)
                            AddReplicatingBonusRoundToQueue(theQueue);
                    }

                    /// <summary>
                    /// SetupWinningSymbols runs on every call, even when nothing is queued, so
                    /// dummyLines and the trigger fields always match the latest spin. The feature
                    /// is queued when reel 2 shows symbol 0 at least once and a symbol was chosen.
                    /// ID 91 is the value InitBonus and UpdateBonus test for.
                    /// </summary>
                    private void AddReplicatingBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
                    {
                        SetupWinningSymbols();

                        if (pListReelSets.At(GetAppropriateReelSet()).GetNumberOfSymbolsOnReel(2, 0) > 0 && iSymbolToReplicate != -1)
                        {
                            BonusInformation pBonusInfo = new BonusInformation();
                            pBonusInfo.bHideHUDItems = false;
                            pBonusInfo.bNeedsToShowPaylineInfo = false;
                            pBonusInfo.bNeedToShowTriggeredText = false;
                            pBonusInfo.eTaskType = BonusRoundTasks.BONUS;
                            pBonusInfo.iUniqueID = 91;
                            // Zero show and transition times, with the payout task queue off, so
                            // the feature's own state machine controls all timing.
                            pBonusInfo.fTimeToShowTriggered = 0.0f;
                            pBonusInfo.fTimeToTransitionOutOf = 0.0f;
                            pBonusInfo.m_bUsePayoutTaskQueue = false;
                            AddBonusToQueue(pBonusInfo, theQueue);
                        }
                    }

                    /// <summary>
                    /// For free spins, sets the win offset and stops landing animations first. A
                    /// count of five or more trigger symbols on reel set 0 also broadcasts the
                    /// special event with an increment of 1.
                    /// </summary>
                    public override void InitBonusTriggered()
                    {
                        base.InitBonusTriggered();

                        int iBonusID = GetCurrentBonusID();

                        if (iBonusID == (int)GameBonusUniqueIDS.FREE_SPINS)
                        {
                            SetFreeSpinWinOffset();
                            StopBonusLandingAnimations();

                            if (GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(0) >= 5)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(AchievementIdentifier.FIFTEEN_OF_A_KIND, 1));
                                Debug.Log("Achievement Broadcast: #25 Hit the 40 Free Spins Bonus Round, ID = 1, Incr. = 1");
                            }
                        }
                    }

                    /// <summary>
                    /// Totals creditsWon over the dummy lines still in the list. Because
                    /// PAYLINE_SEQUENCE pops lines, the total depends on how far that state has got
                    /// when this is called.
                    /// </summary>
                    protected virtual void SpoofAcumulator()
                    {
                        long iTotalWin = 0;
                        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

                        for (int iLineCtr = 0; iLineCtr < dummyLines.Size(); iLineCtr++)
                        {
                            iTotalWin += dummyLines.At(iLineCtr).creditsWon;
                        }

                        i64TriggeredPay = iTotalWin;
                        (pSlotCelebrationManager as DragonsFireCelebrations).DoSpoofOffsetCountup(i64TriggeredPay, GetTotalBetAmount(false), fCurrentTime);
                    }

                    /// <summary>
                    /// Shrinks the reels from scale 1.0 to 0.8 while moving them to a fixed point
                    /// over fScaleDuration. With insta spins nothing is queued, including the
                    /// shrink sound.
                    /// </summary>
                    protected virtual void ScaleDownReelsForReplicatingWild(float fTime, float fScaleDuration)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pControlSprite_ReelScaling.QueueScale(fTime, 1.0f, 0.8f, fScaleDuration);
                            pControlSprite_ReelScaling.QueueMove(fTime, assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewMidPoint(1), new PhantomPoint(0.5f, 0.4171528f), fScaleDuration);

                            pAssetMap_DF.pSample_WILD_REELS_SHRINK.Play();
                        }
                    }

                    ////////////////////////////////////////////
                    // REPLICATING FREE SPINS
                    ////////////////////////////////////////////
                    private void InitReplicatingBonus()
                    {
                        // Every animation below is queued from this single timestamp, so the steps
                        // overlap instead of running one after another.
                        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

                        PhantomRect pEntireReelSetRect = GetRectForAllReels(GetAppropriateReelSet());

                        float fScalingDuration = 350;

                        // The countup starts from the current mode's trigger pay, which
                        // SetupWinningSymbols totalled from all dummy lines.
                        if (!m_bDoingFreeSpins)
                        {
                            (pSlotCelebrationManager as DragonsFireCelebrations).DoSpoofOffsetCountup(i64ReplicatingWildTriggerPay, GetTotalBetAmount(false), fCurrentTime);
                        }
                        else
                        {
                            (pSlotCelebrationManager as DragonsFireCelebrations).DoSpoofOffsetCountup(i64FSReplicatingWildTriggerPay, GetTotalBetAmount(false), fCurrentTime);
                        }

                        // Reads the chosen symbol back from the stored trigger line. This gives
                        // the value SetupWinningSymbols set, as long as no spin reset ran in
                        // between.
                        if (!m_bDoingFreeSpins)
                        {
                            iSymbolToReplicate = pWinningLine_ReplicatingTrigger.GetWinningSymbol();
                        }
                        else
                        {
                            iSymbolToReplicate = pWinningLine_FSReplicatingTrigger.GetWinningSymbol();
                        }

                        for (int iSetCtr = 0; iSetCtr < pListReelSets.Size(); iSetCtr++)
                        {
                            // The shrink pivot is the horizontal centre at three quarters of the
                            // all-reels height. For a rect x=100, w=600, y=50, h=400 the pivot is
                            // (400, 350). Every reel set gets it, not only the active one.
                            pListReelSets.At(iSetCtr).SetMinimumScalePositionForAllReels(new PhantomPoint(pEntireReelSetRect.x + pEntireReelSetRect.w / 2.0f, pEntireReelSetRect.y + pEntireReelSetRect.h * 0.75f));
                        }

                        StopBonusLandingAnimations();
                        ScaleDownReelsForReplicatingWild(fCurrentTime, fScalingDuration);

                        if (!bInstaSpinsEnabled)
                        {
                            // The panel fades in and plays tiles 0 to 7. UpdateReplicatingBonus
                            // later plays tiles 7 to 10 before fading it out.
                            pSprite_ReplicatingWildFeature.QueueFade(fCurrentTime, 0.0f, 1.0f, 1.0f);
                            pSprite_ReplicatingWildFeature.QueueTileMapAnimation(fCurrentTime, 0, 7, 16.0f);
                            // UpdateReplicatingBonus does nothing until this timer's queue is
                            // empty. Under insta spins nothing is queued, so the states advance on
                            // each update.
                            pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 1000.0f);
                        }

                        // Create win for triggering the replicating wilds
                        if (!m_bDoingFreeSpins)
                        {
                            // Shows the trigger payline right away, before the rest of the dummy
                            // lines cycle in PAYLINE_SEQUENCE.
                            pListReelSets.At(GetAppropriateReelSet()).CreatePayline(pWinningLine_ReplicatingTrigger);
                        }
                        else
                        {
                            pListReelSets.At(GetAppropriateReelSet()).CreatePayline(pWinningLine_FSReplicatingTrigger);
                        }

                        // Remembers which row of reel 2 holds symbol 0. Every fireball starts
                        // there, and REPLICATE animates that cell.
                        iRelicatingSymbolRow = pListReelSets.At(GetAppropriateReelSet()).GetSymbolRowOnReel(2, 0);

                        // Setup the replacing symbol locations
                        for (int iReelCtr = 0; iReelCtr < iNumberOfReels; iReelCtr++)
                        {
                            // Visible rows are addressed from 1 to iNumberOfRows, so row 0 is
                            // never a candidate. A cell qualifies when it is not wild and does not
                            // already show the chosen symbol, so a 5x3 grid gives at most 15
                            // cells.
                            for (int iRowCtr = 1; iRowCtr < iNumberOfRows + 1; iRowCtr++)
                            {
                                if (!pListReelSets.At(GetAppropriateReelSet()).GetReel(iReelCtr).GetHydraSymbolOnRow(iRowCtr).SymbolIsWild() && pListReelSets.At(GetAppropriateReelSet()).GetSymbolImageIndex(iReelCtr, iRowCtr) != iSymbolToReplicate)
                                {
                                    pList_ReplicatingSymbolLocations.Add(new SlotSymbolPosition(iReelCtr, iRowCtr));
                                }
                            }
                        }

                        // Twenty shuffles randomise the order in which REPLICATE takes cells from
                        // the front of the list.
                        for (int i = 0; i < 20; i++)
                        {
                            pList_ReplicatingSymbolLocations.Shuffle();
                        }

                        // Determine how many symbols to replace
                        iReplicatingWildsLeft = GetReplicatingWildsWon(pList_ReplicatingSymbolLocations.Size());

                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 2000.0f);
                        }

                        // The first UpdateReplicatingBonus step that finds the timer idle starts
                        // cycling the dummy paylines.
                        m_eSubGameState = (int)SubGameStates.PAYLINE_SEQUENCE;
                    }

                    /// <summary>
                    /// Only bonus 91 starts the replicating sequence. Other bonus IDs get only the
                    /// base handling.
                    /// </summary>
                    public override void InitBonus()
                    {
                        base.InitBonus();

                        if (GetCurrentBonusID() == 91)
                        {
                            InitReplicatingBonus();
                        }
                    }

                    public override void UpdateBonusTriggeredState()
                    {
                        base.UpdateBonusTriggeredState();
                        // The countup started in InitReplicatingBonus needs ticking here too,
                        // while the triggered state is shown.
                        pSlotCelebrationManager.UpdateAccumulator();
                    }

                    ////////////////////////////////////////////
                    // UPDATE REPLICATING BONUS
                    ////////////////////////////////////////////
                    private void UpdateReplicatingBonus()
                    {
                        PhantomRect pEntireReelSetRect = GetRectForAllReels(GetAppropriateReelSet());
                        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

                        if (pSprite_BonusTimer.ActionsComplete())
                        {
                            if (m_eSubGameState == (int)SubGameStates.PAYLINE_SEQUENCE)
                            {
                                // Win display sequence
                                if (dummyLines.Size() > 0)
                                {
                                    // One dummy line is shown per step, 150 apart. With four lines
                                    // that is four steps, and the fifth step ends the payline
                                    // cycle.
                                    pListReelSets.At(GetAppropriateReelSet()).CreatePayline(dummyLines.PopFront());

                                    if (!bInstaSpinsEnabled)
                                        pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 150.0f);
                                }
                                else
                                {
                                    pListReelSets.At(GetAppropriateReelSet()).EndPaylineCycle(true);

                                    if (!bInstaSpinsEnabled)
                                        pSprite_ReplicatingWildFeature.QueueTileMapAnimation(fCurrentTime, 7, 10, 16.0f);

                                    // The reels start scaling up over 500. The panel fade and the
                                    // final 250 wait both start 250 later, so REPLICATE begins
                                    // about 500 after this step.
                                    ScaleUpReels(fCurrentTime, 500.0f);
                                    fCurrentTime += 250.0f;

                                    if (!bInstaSpinsEnabled)
                                    {
                                        pSprite_ReplicatingWildFeature.QueueFade(fCurrentTime, 1.0f, 0.0f, 1.0f);
                                        pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 250.0f);
                                    }

                                    m_eSubGameState = (int)SubGameStates.REPLICATE;
                                }
                            }
                            else if (m_eSubGameState == (int)SubGameStates.REPLICATE)
                            {
                                // The source cell on reel 2 is animated again for each copy, so
                                // the flame sound plays once per converted cell.
                                pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRelicatingSymbolRow).SetAnimationEnabled(true);
                                pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRelicatingSymbolRow).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                                pAssetMap_DF.pSample_DragonFlame.Play();


                                // Transition to the next stage 
                                iCurrentReplicatingDestination = pList_ReplicatingSymbolLocations.PopFront();
                                // The fireball starts 500 after this step.
                                // QueueFireballAndExplosion returns the time its animation
                                // finishes, and the timer waits until then before MATCH runs.
                                fCurrentTime += 500.0f;
                                fCurrentTime = QueueFireballAndExplosion(fCurrentTime, pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(2, iRelicatingSymbolRow), pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iCurrentReplicatingDestination.reel, iCurrentReplicatingDestination.row));

                                if (!bInstaSpinsEnabled)
                                {
                                    pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 1.0f);
                                }

                                m_eSubGameState = (int)SubGameStates.MATCH;
                            }
                            else if (m_eSubGameState == (int)SubGameStates.MATCH)
                            {
                                // The cell changes symbol only in MATCH, after the fireball and
                                // explosion timing has played out.
                                pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(iCurrentReplicatingDestination.reel, iCurrentReplicatingDestination.row, iSymbolToReplicate);

                                if (iReplicatingWildsLeft > 1)
                                {
                                    // Transition to the next stage 
                                    if (!bInstaSpinsEnabled)
                                    {
                                        // Waits 600 before the next REPLICATE, so copies follow
                                        // each other at a steady pace.
                                        pSprite_BonusTimer.QueueDummyAction(fCurrentTime + 600, 1.0f);
                                    }

                                    iReplicatingWildsLeft--;

                                    m_eSubGameState = (int)SubGameStates.REPLICATE;
                                }
                                else
                                {
                                    // Cleanup sequence
                                    pEntireReelSetRect = GetRectForAllReels(GetAppropriateReelSet());
                                    // The pivot moves from three quarters of the height to the
                                    // bottom edge. With the earlier rect it goes from (400, 350)
                                    // to (400, 450).
                                    for (int iSetCtr = 0; iSetCtr < pListReelSets.Size(); iSetCtr++)
                                    {
                                        pListReelSets.At(iSetCtr).SetMinimumScalePositionForAllReels(new PhantomPoint(pEntireReelSetRect.x + pEntireReelSetRect.w / 2.0f, pEntireReelSetRect.y + pEntireReelSetRect.h * 1.0f));
                                    }

                                    pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRelicatingSymbolRow).SetAnimationEnabled(false);

                                    // Create a "line" for the awarded free spins
                                    if (m_i64FreeSpinWinAmount > 0 && !m_bDoingFreeSpins)
                                    {
                                        WinningLineInfo pLine = new WinningLineInfo();
                                        pLine.winningLineType = WinningLineTypes.BONUS;
                                        pLine.text = "Free Spins Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_i64FreeSpinWinAmount, m_iBetPerLine >= 100, true, 1);
                                        pLine.creditsWon = m_i64FreeSpinWinAmount;
                                        pLine.payboxColor = GetBonusPayboxColor();

                                        pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(pLine);
                                    }

                                    // Create a "line" for the trigger winning amount
                                    WinningLineInfo pLine2 = new WinningLineInfo();
                                    pLine2.winningLineType = WinningLineTypes.BONUS;

                                    if (!m_bDoingFreeSpins)
                                    {
                                        pLine2.text = "Trigger Pays " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64ReplicatingWildTriggerPay, m_iBetPerLine >= 100, true, 1);
                                        pLine2.creditsWon = i64ReplicatingWildTriggerPay;
                                    }
                                    else
                                    {
                                        pLine2.text = "Trigger Pays " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(i64FSReplicatingWildTriggerPay, m_iBetPerLine >= 100, true, 1);
                                        pLine2.creditsWon = i64FSReplicatingWildTriggerPay;
                                    }

                                    pLine2.payboxColor = GetBonusPayboxColor();

                                    pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(pLine2);

                                    // Symbol 0 animation is switched off in both symbol arrays
                                    // once the sequence ends.
                                    pSymbols_Main[0].SetAnimationEnabled(false);
                                    pSymbols_Free[0].SetAnimationEnabled(false);

                                    if (bInstaSpinsEnabled)
                                    {
                                        // Insta spins skip the countup, so the bonus win is taken
                                        // straight from the dummy win total.
                                        m_i64BonusWinAmount = GetDummyTotalWinAmount();
                                    }

                                    // Reached once per feature, at the end of the last MATCH step.
                                    CheckPayoutStatus();
                                }
                            }
                        }
                    }

                    /// <summary>
                    /// The timer is updated before the state machine so that ActionsComplete
                    /// reflects actions finished in this frame.
                    /// </summary>
                    public override void UpdateBonus()
                    {
                        base.UpdateBonus();

                        pSprite_BonusTimer.Update();
                        pSlotCelebrationManager.UpdateAccumulator();

                        if (GetCurrentBonusID() == 91)
                        {
                            UpdateReplicatingBonus();
                        }
                    }

                    /// <summary>
                    /// iMaximumPossible is the number of candidate cells. The count comes from the
                    /// math model for the current reel set.
                    /// </summary>
                    protected int GetReplicatingWildsWon(int iMaximumPossible)
                    {
                        return ((DragonsFireMathClass)mathModel).GetNumberOfSymbolsToAdd(GetAppropriateReelSet(), iMaximumPossible);
                    }

                    ////////////////////////////////////////////
                    // INITIALIZE REPLICATING BONUS
                    ////////////////////////////////////////////
                    protected void SetupWinningSymbols()
                    {
                        long iTotalWin = 0;
                        // Starting at 15 means a winning symbol must be below 15 to be chosen.
                        // With 15 symbols, IDs 0 to 14 all qualify.
                        int iSymbolRank = 15;
                        int iSymbolRankMoney = 0;
                        // Fetched from the current reel set with the total bet, the bet per line
                        // and the free-spin flag. The result replaces dummyLines, which
                        // UpdateReplicatingBonus later drains.
                        dummyLines = pListReelSets.At(GetAppropriateReelSet()).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);

                        for (int iLineCtr = 0; iLineCtr < dummyLines.Size(); iLineCtr++)
                        {
                            if (dummyLines.At(iLineCtr).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                            {
                                PhantomArrayList<HydraSymbol> pSymbols = dummyLines.At(iLineCtr).GetSymbolsInPayline();

                                if (pSymbols.At(2).GetIndex() == 0)
                                {
                                    if (dummyLines.At(iLineCtr).GetWinningSymbol() < iSymbolRank)
                                    {
                                        if (!m_bDoingFreeSpins)
                                            pWinningLine_ReplicatingTrigger = dummyLines.At(iLineCtr);
                                        else
                                            pWinningLine_FSReplicatingTrigger = dummyLines.At(iLineCtr);
                                        iSymbolRank = dummyLines.At(iLineCtr).GetWinningSymbol();
                                        iSymbolRankMoney = dummyLines.At(iLineCtr).GetSymbolsOfInterestCount();
                                    }
                                    else if (dummyLines.At(iLineCtr).GetWinningSymbol() == iSymbolRank && dummyLines.At(iLineCtr).GetSymbolsOfInterestCount() > iSymbolRankMoney)
                                    {
                                        if (!m_bDoingFreeSpins)
                                            pWinningLine_ReplicatingTrigger = dummyLines.At(iLineCtr);
                                        else
                                            pWinningLine_FSReplicatingTrigger = dummyLines.At(iLineCtr);
                                        iSymbolRank = dummyLines.At(iLineCtr).GetWinningSymbol();
                                        iSymbolRankMoney = dummyLines.At(iLineCtr).GetSymbolsOfInterestCount();
                                    }
                                }
                            }
                        }

                        // When no line qualifies, the chosen symbol comes from the trigger line
                        // left by ResetSpinBasedVariables.
                        if (!m_bDoingFreeSpins)
                        {
                            iSymbolToReplicate = pWinningLine_ReplicatingTrigger.GetWinningSymbol();
                        }
                        else
                        {
                            iSymbolToReplicate = pWinningLine_FSReplicatingTrigger.GetWinningSymbol();
                        }

                        // Determine the total win amount
                        for (int iWinCtr = 0; iWinCtr < dummyLines.Size(); iWinCtr++)
                        {
                            iTotalWin += dummyLines.At(iWinCtr).creditsWon;
                        }

                        if (!m_bDoingFreeSpins)
                        {
                            i64ReplicatingWildTriggerPay = iTotalWin;
                        }
                        else
                        {
                            i64FSReplicatingWildTriggerPay = iTotalWin;
                        }
                    }

                    /// <summary>
                    /// Queues the fireball's flight from start to end and then the explosion at the
                    /// end point. It returns the time the sequence is finished. The arc direction
                    /// is picked from the destination reel and the source row so the path curves
                    /// toward the open side of the grid.
                    /// </summary>
                    protected float QueueFireballAndExplosion(float fTime, PhantomPoint pPoint_Start, PhantomPoint pPoint_End)
                    {
                        float flightSpeed = 0.25f;
                        // Stays 0 under insta spins, because every parabola call is then skipped.
                        float fExtendedTime = 0;

                        ////////////////////////////////////
                        // Fireball
                        ////////////////////////////////////
                        pSprite_FireBall.SetMidPosition(pPoint_Start);

                        if (!bInstaSpinsEnabled)
                        {
                            // A straight 500 move is queued from the same time as the parabola
                            // call below.
                            pSprite_FireBall.QueueFade(fTime, 0.0f, 1.0f, 1.0f);
                            pSprite_FireBall.QueueStartAnimation(fTime);
                            pSprite_FireBall.QueueMove(fTime, pPoint_Start, pPoint_End, 500);
                        }

                        // Determine upward or downward travel
                        if (iCurrentReplicatingDestination.reel == 2)
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, 0.30f, flightSpeed);
                                }
                            }
                            else
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, -0.30f, flightSpeed);
                                }
                            }
                        }
                        else if (iRelicatingSymbolRow == iCurrentReplicatingDestination.row)
                        {
                            if (iRelicatingSymbolRow == 1)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, 0.40f, flightSpeed);
                                }
                            }
                            else if (iRelicatingSymbolRow == 3)
                            {
                                if (!bInstaSpinsEnabled)
                                {
                                    fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, -0.40f, flightSpeed);
                                }
                            }
                            else
                            {
                                if (Random.Range(0, 2) == 0)
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, 0.30f, flightSpeed);
                                    }
                                }
                                else
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, -0.30f, flightSpeed);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                if (iCurrentReplicatingDestination.reel == 0)
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, 0.40f, flightSpeed);
                                    }
                                }
                                else if (iCurrentReplicatingDestination.reel == 4)
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, -0.40f, flightSpeed);
                                    }
                                }
                                else
                                {
                                    if (Random.Range(0, 2) == 0)
                                    {
                                        if (!bInstaSpinsEnabled)
                                        {
                                            fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, 0.40f, flightSpeed);
                                        }
                                    }
                                    else
                                    {
                                        if (!bInstaSpinsEnabled)
                                        {
                                            fExtendedTime = pSprite_FireBall.QueueSkewedParabolaHorizontalAtSpeed(fTime, pPoint_Start, pPoint_End, -0.40f, flightSpeed);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (iRelicatingSymbolRow == 1)
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, 0.40f, flightSpeed);
                                    }
                                }
                                else if (iRelicatingSymbolRow == 3)
                                {
                                    if (!bInstaSpinsEnabled)
                                    {
                                        fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, -0.40f, flightSpeed);
                                    }
                                }
                                else
                                {
                                    if (Random.Range(0, 2) == 0)
                                    {
                                        if (!bInstaSpinsEnabled)
                                        {
                                            fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, 0.40f, flightSpeed);
                                        }
                                    }
                                    else
                                    {
                                        if (!bInstaSpinsEnabled)
                                        {
                                            fExtendedTime = pSprite_FireBall.QueueSkewedParabolaAtSpeed(fTime, pPoint_Start, pPoint_End, -0.40f, flightSpeed);
                                        }
                                    }
                                }
                            }
                        }

                        if (!bInstaSpinsEnabled)
                        {
                            // The fireball grows from 1x to 5x over the first half of the flight
                            // and shrinks back over the second. For an 800 flight it grows for
                            // 400, shrinks for 400 and starts fading at fTime + 800.
                            pSprite_FireBall.QueueScale(fTime, 1.0f, 5.0f, fExtendedTime / 2);
                            pSprite_FireBall.QueueScale(fTime + fExtendedTime / 2, 5.0f, 1.0f, fExtendedTime / 2);
                            fTime += fExtendedTime;
                            pSprite_FireBall.QueueFade(fTime, 1.0f, 0.0f, 1.0f);
                        }

                        ////////////////////////////////////
                        // Explosion
                        ////////////////////////////////////
                        pSprite_Explosion.SetMidPosition(pPoint_End);

                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_Explosion.QueueFade(fTime, 0.0f, 1.0f, 1.0f);
                            pSprite_Explosion.QueuePlaySound(fTime, pAssetMap_DF.pSample_SPHERE_LANDING);
                            pSprite_Explosion.QueueStartAnimation(fTime);
                            // The explosion fades out 1000 after it appears, but the caller's
                            // timeline moves on after only 400.
                            pSprite_Explosion.QueueFade(fTime + 1000, 1.0f, 0.0f, 1.0f);
                        }

                        // Under insta spins the input time comes back unchanged, so the REPLICATE
                        // to MATCH sequence adds only the 500 lead-in.
                        return bInstaSpinsEnabled ? fTime : fTime + 400.0f;
                    }

                    /// <summary>
                    /// Clips to the current reel set's rect so the hit sprites, including the extra
                    /// row entry, cannot draw outside the reel window. The clip is removed right
                    /// after.
                    /// </summary>
                    public override void RenderSymbolOverlayLayer()
                    {
                        base.RenderSymbolOverlayLayer();

                        HydraReelSet pSetToUse = pListReelSets.At(GetAppropriateReelSet());
                        DrawUtils.SetClipRect(pSetToUse.GetClipRect());

                        DrawBonusHitSprites();

                        DrawUtils.UnSetClipRect();
                    }

                    /// <summary>
                    /// The intro and outro sounds are all queued on the click-to-continue dummy
                    /// sprite, and each of these four hooks does nothing under insta spins.
                    /// </summary>
                    protected override void PlayFSIntroLoop(float fTime)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150.0f, pAssetMap_DF.pSample_DragonsFire_Intro, true, 100);
                        }
                    }

                    protected override void StopFSIntroLoop(float fTime)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 150.0f, pAssetMap_DF.pSample_DragonsFire_Intro, false);
                        }
                    }

                    protected override void PlayFSOutroLoop(float fTime)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_ClickToContinueDummy.QueuePlaySound(fTime, pAssetMap_DF.pSample_DragonsFire_Ending, false);
                        }
                    }

                    protected override void StopFSOutroLoop(float fTime)
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_ClickToContinueDummy.QueueStopSound(fTime, pAssetMap_DF.pSample_DragonsFire_Ending, false);
                        }
                    }

                    /// <summary>
                    /// The count of trigger symbols on the given set maps to an initial award in
                    /// the base game and to a retrigger award during free spins.
                    /// </summary>
                    protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
                    {
                        int iNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);

                        if (!m_bDoingFreeSpins)
                        {
                            return ((DragonsFireMathClass)mathModel).GetNumberOfInitialFreeSpins(iNumberOfBonusSymbols);
                        }

                        return ((DragonsFireMathClass)mathModel).GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbols);
                    }

                    protected override int GetNumberOfRetriggerSpinsAwarded()
                    {
                        // A retrigger uses the reel set that is currently active.
                        return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
                    }

                    /// <summary>
                    /// Finds the row of symbol 13 on the landed reel and plays that cell's hit
                    /// sprite from tile 24 to the last tile, starting 350 from now. At 16 frames
                    /// per second, 40 tiles give 15 frames and an end time 937.5 later, when the
                    /// sprite fades back out.
                    /// </summary>
                    protected override void PlayBonusLanding(int iSetID, int iReelID)
                    {
                        base.PlayBonusLanding(iSetID, iReelID);

                        if (!bInstaSpinsEnabled)
                        {
                            HydraReelSet pSetToUse = pListReelSets.At(iSetID);
                            float fCurrentTime = PhantomUtil.PhantomGetTimeMS() + 350.0f;
                            int iSymbolRow = pSetToUse.GetSymbolRowOnReel(iReelID, 13);

                            PhantomSprite pSpriteToUse = pSprites_BonusHit[iReelID][iSymbolRow];

                            int iStartIndex = 24;
                            int iEndIndex = pSpriteToUse.GetNumberOfTiles() - 1;
                            int iNumberOfFrames = iEndIndex - iStartIndex;

                            pSpriteToUse.QueueFade(fCurrentTime, 0.0f, 1.0f, 0.0f);
                            pSpriteToUse.QueueTileMapAnimation(fCurrentTime, iStartIndex, iEndIndex, 16.0f);
                            fCurrentTime += (1000.0f * iNumberOfFrames / 16.0f);
                            pSpriteToUse.QueueFade(fCurrentTime, 1.0f, 0.0f, 0.0f);
                        }
                    }

                    /// <summary>
                    /// Clears every queued action and hides each hit sprite of the current set's
                    /// shape, including the extra row entry. It is called at spin reset, on
                    /// free-spin trigger and when the replicating feature starts.
                    /// </summary>
                    private void StopBonusLandingAnimations()
                    {
                        HydraReelSet pSetToUse = pListReelSets.At(GetAppropriateReelSet());

                        for (int iReelID = 0; iReelID < pSetToUse.GetNumberOfReels(); iReelID++)
                        {
                            for (int iRowID = 0; iRowID <= pSetToUse.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
                            {
                                pSprites_BonusHit[iReelID][iRowID].ClearActionsQueue();
                                pSprites_BonusHit[iReelID][iRowID].SetFadeLevel(0.0f);
                            }
                        }
                    }

                    ///////////////////////////////////////
                    // Bonus Skips (Called Manually)
                    ///////////////////////////////////////
                    protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
                    {
                        //Do nothing
                    }

                    ///////////////////////////////////////
                    // Status Reports (Called Manually)
                    ///////////////////////////////////////
                    public override int GetMultiplierForPayout()
                    {
                        // Returns 2 while free spins run and 1 otherwise.
                        if (m_bDoingFreeSpins)
                        {
                            return 2;
                        }
                        else
                        {
                            return 1;
                        }
                    }

                    ///////////////////////////////////////
                    // Tick Functions (Called Every Frame)
                    ///////////////////////////////////////
                    public override void UpdateGameObjects()
                    {
                        base.UpdateGameObjects();

                        // Hit sprites are updated here once per frame and drawn separately in
                        // RenderSymbolOverlayLayer under the reel clip.
                        UpdateBonusHitSprites();
                    }

                    public override void RenderGameOverlay()
                    {
                        base.RenderGameOverlay();

                        // These overlay sprites are updated inside the render call, so their
                        // queued fades, moves and animations advance only while the overlay is
                        // rendered.
                        pSprite_ReplicatingWildFeature.Update();
                        pSprite_ReplicatingWildFeature.Draw();

                        pSprite_FireBall.Update();
                        pSprite_FireBall.Draw();

                        pSprite_Explosion.Update();
                        pSprite_Explosion.Draw();
                    }

                    private void UpdateBonusHitSprites()
                    {
                        // Loops over the array's real lengths, so every reel's extra row entry is
                        // updated as well.
                        for (int iReelID = 0; iReelID < pSprites_BonusHit.Length; iReelID++)
                        {
                            for (int iRowID = 0; iRowID < pSprites_BonusHit[iReelID].Length; iRowID++)
                            {
                                pSprites_BonusHit[iReelID][iRowID].Update();
                            }
                        }
                    }

                    private void DrawBonusHitSprites()
                    {
                        // Draws every hit sprite. Sprites with no queued fade stay at fade level 0
                        // from creation or StopBonusLandingAnimations.
                        for (int iReelID = 0; iReelID < pSprites_BonusHit.Length; iReelID++)
                        {
                            for (int iRowID = 0; iRowID < pSprites_BonusHit[iReelID].Length; iRowID++)
                            {
                                pSprites_BonusHit[iReelID][iRowID].Draw();
                            }
                        }
                    }
                }
            }
        }
    }
}
