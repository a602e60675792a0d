/*
 * Sets up and runs a 5-reel, 3-row, 50-payline slot game on the Hydra G+ Deluxe HD base. It builds
 * two reel sets, a base set at ID 0 and a free-spin set at ID 1, from its own symbol arrays, asset
 * map and math model. The Init overrides read assetMap_KIHD and mathModel, so InitializeAssetMaps
 * has to run before InitMathModel, and both before InitSymbolLists and InitReelSets. As each reel
 * lands, visible wilds are queued for particle overlays, and reels showing symbol 0 or 1 (or 2 in
 * free spins) are counted to drive anticipation on the next reel and a growl sound. After the spin
 * the queued overlays are attached to the wild symbols, and the next spin's reset kills them.
 * Bonus hit and trigger particle sprites are placed over bonus symbols and drawn clipped to the
 * reel window.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
	/// <summary>
	/// Game-specific subclass that overrides the base game's init, render, spin and free-spin
	/// hooks.
	/// </summary>
	public class KodiakIslandHDSlotGame : HydraGPlusDeluxeHDSlotGame
	{
        /// <summary>
        /// Game-specific asset map, created in InitializeAssetMaps and registered with
        /// assetMapManager; textures, samples, coordinate rects and particle systems used across
        /// the class all come from it, so it must exist before any of them is read.
        /// </summary>
        private KodiakIslandHDAssetMap assetMap_KIHD;

        /// <summary>
        /// Ten base-game symbols, one per symbol index, so the array position equals the symbol
        /// index; index 0 is set up as wild and index 9 as bonus and scatter in InitSymbolLists.
        /// </summary>
        private HydraSymbol[] pSymbols_Main;
        /// <summary>
        /// Separate instances for the free-spin reel set, so per-symbol settings such as the
        /// any-pay links added in InitSymbolLists apply only to free spins.
        /// </summary>
        private HydraSymbol[] pSymbols_Free;

        /// <summary>
        /// Only updated, in RenderGameOverlay, and never drawn here; it carries the free-spin
        /// intro, outro and tally sounds that are queued on it.
        /// </summary>
        private PhantomSprite pSprite_BonusTimer = new PhantomSprite();

        /// <summary>
        /// One bonus-hit sprite per reel, indexed by reel ID, so a reel can show only one hit
        /// effect at a time.
        /// </summary>
        private PhantomSprite[] pSprites_BonusHits;
        /// <summary>
        /// Five trigger sprites indexed by position in a winning line's symbolsOfInterest, not by
        /// reel; PlayTriggerAnimation fills one per point, so callers must pass at most five
        /// points.
        /// </summary>
        private PhantomSprite[] pSprites_BonusTriggers;

        //Wild Variables
        private PhantomArrayList<HydraSymbol> pList_WildsThatNeedOverlays;
        /// <summary>
        /// Parallel lists: entry i of the reel, row and wild lists describes the same landed wild;
        /// AddWildToAffixOverlayTo appends to all three and AffixWildOverlaysToWildSymbols reads
        /// them by the same index, so they must always be cleared and filled together.
        /// </summary>
        private PhantomArrayList<int> pList_ReelsThatNeedWildOverlays;
        private PhantomArrayList<int> pList_RowsThatNeedWildOverlays;
        /// <summary>
        /// Symbols that received overlay sprites at the end of the last spin; kept apart from the
        /// queue lists so ClearWildAnimsFromSymbols can still find and kill those overlays after
        /// the queues are cleared.
        /// </summary>
        private PhantomArrayList<HydraSymbol> pList_WildSymbolsWithOverlays;

        //Special Behaviors
        private int m_iNumberOfGrizBearsLanded_NONFS;


        public KodiakIslandHDSlotGame():base()
        {
        }

        public override string GetSlotName()
        {
            return "Kodiak Island";
        }

        /// <summary>
        /// Reads from assetMap_KIHD, so it is valid only after InitializeAssetMaps has run.
        /// </summary>
        public override PhantomSample GetIntroMusic()
        {
            return assetMap_KIHD.pSample_KODIAK_INTRO;
        }

        /// <summary>
        /// Sets board size, payline and bet defaults before assets load, and creates the wild queue
        /// lists here because ResetSpinBasedVariables and the reel-landed handlers use them.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Assigned through the class name, so this graphics mode applies to HydraReelSlotGame
            // as a whole, not only to this instance.
            HydraReelSlotGame.CONFIG_GraphicsMode = 2;

            SetTransitionMinScaleYPosition(618.56f, 1152f);
            SetTransitionTallyYOffset(56, 1152f);

            iNumberOfReels = 5;
            iNumberOfRows = 3;

            m_iNumberOfPaycharts = 3;
            m_iNumberOfPaylines = 50;
            // Bets on every payline, so the paylines bet count is 50.
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            // Only the three queue lists are created here; pList_WildSymbolsWithOverlays is
            // created in InitPhantomSprites.
            pList_WildsThatNeedOverlays = new PhantomArrayList<HydraSymbol>();
            pList_ReelsThatNeedWildOverlays = new PhantomArrayList<int>();
            pList_RowsThatNeedWildOverlays = new PhantomArrayList<int>();
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
        }

        /// <summary>
        /// Base asset maps are set up first, then the game map is built from atlas and added to the
        /// manager so it is handled with the others.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_KIHD = new KodiakIslandHDAssetMap(atlas);
            assetMapManager.Add(assetMap_KIHD);
        }

        /// <summary>
        /// Replaces the base math model with the game's own; later code casts mathModel to
        /// KodiakIslandHDMathModel, so this type must stay. The loader is attached before
        /// InitMathVars so the variables are read from assetMap_KIHD.pMaths.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            mathModel = new KodiakIslandHDMathModel();
            mathModel.SetMathLoader(assetMap_KIHD.pMaths);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Indexed here as [reel set][reel][0]: the first block gives one stop per reel for set 0,
        /// the second block one stop per reel for set 1, and both go to the free-spin cheat.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            int[][][] ActiveStopsArray = HydraUtil.CreateActiveReelStops(2, 5);

            ActiveStopsArray[0][0][0] = 19;
            ActiveStopsArray[0][1][0] = 18;
            ActiveStopsArray[0][2][0] = 24;
            ActiveStopsArray[0][3][0] = 33;
            ActiveStopsArray[0][4][0] = 4;

            ActiveStopsArray[1][0][0] = 4;
            ActiveStopsArray[1][1][0] = 4;
            ActiveStopsArray[1][2][0] = 4;
            ActiveStopsArray[1][3][0] = 4;
            ActiveStopsArray[1][4][0] = 4;

            pCheatWindow.ActivateFreeSpinCheat(ActiveStopsArray);

            // Adds a cheat-window button labelled Big Win that calls TriggerBigWin.
            pCheatWindow.AddCustomCheat("Big Win", TriggerBigWin, true);
        }

        /// <summary>
        /// Forces the active reel set onto fixed stops by setting each reel's position directly,
        /// then registering the same positions with CheatAllReels and only then switching the set
        /// into cheat mode with SetReelsToCheat.
        /// </summary>
        private void TriggerBigWin(ButtonEvent e)
        {
            //Reel 0: 36 
            //Reel 1: 7
            //Reel 2: 3
            //Reel 3: 6
            //Reel 4: 8
            HydraReelSet set = pListReelSets.At(GetAppropriateReelSet());
            int i;
            // The outer array is fixed at five while both loops run to GetNumberOfReels, so the
            // set must have exactly five reels, as set in InitPreAssetVariables.
            int[][] reelPosArray = new int[5][];
            for (i = 0; i < set.GetNumberOfReels(); i++)
                reelPosArray[i] = new int[1];
            reelPosArray[0][0] = 36;
            reelPosArray[1][0] = 7;
            reelPosArray[2][0] = 3;
            reelPosArray[3][0] = 6;
            reelPosArray[4][0] = 8;

            for (i = 0; i < set.GetNumberOfReels(); i++)
                set.GetReel(i).SetReelPosition(reelPosArray[i][0]);
            // GetAppropriateReelSet is called again here; it returns the same set as the one
            // fetched above, so the cheat goes to the set whose reels were just positioned.
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(reelPosArray);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Gives symbol indices 0 to 7 a rank equal to their index; indices 8 and 9 are not set
        /// here and keep whatever base.InitSymbolRanks gives them, and InitSymbolLists reads ranks
        /// for all ten main symbols.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            //Define Symbol Ranks per reel set.
            iSymbolRank[0] = 0;//Wild 0,0,0,0,0
            iSymbolRank[1] = 1;//Char1
            iSymbolRank[2] = 2;//Char2
            iSymbolRank[3] = 3;//Char3
            iSymbolRank[4] = 4;//Char4
            iSymbolRank[5] = 5;//Char4
            iSymbolRank[6] = 6;//Char5
            iSymbolRank[7] = 7;//Char5
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // The 50-line, 5x3 configuration agrees with the 50 paylines and 5 reels by 3 rows set
            // in InitPreAssetVariables.
            pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3();
        }

        /// <summary>
        /// Builds the ten main and ten free symbols with their animation tilemaps and per-index
        /// pays from the math model, then sets the special behaviours: index 0 as wild and index 9
        /// as bonus and scatter in both sets. Ranks are applied only to the main set.
        /// </summary>
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            int i = 0;

            // Rect 6 of the game's slot coords gives the symbol cell size; only its width and
            // height are used.
            PhantomRect symbolUnitSize = assetMap_KIHD.pSlotCoords.GetRect(6);
            pSymbols_Main = new HydraSymbol[10];
            pSymbols_Free = new HydraSymbol[10];

            for (i = 0; i < 10; i++)
            {
                HydraSymbol pSymbol = new HydraSymbol(i, assetMap_KIHD.pAnimTilemap_Main[i], symbolUnitSize.w, symbolUnitSize.h);
                pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbol.SetSymbolRank(iSymbolRank[i]);
                pSymbols_Main[i] = pSymbol;
            }

            for (i = 0; i < 10; i++)
            {
                HydraSymbol pSymbol = new HydraSymbol(i, assetMap_KIHD.pAnimTilemap_Free[i], symbolUnitSize.w, symbolUnitSize.h);
                // Free symbols get the same pays per index as the main symbols but no rank.
                pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pSymbols_Free[i] = pSymbol;
            }

            //Custom Wild Behaviors set by slotgame
            //BG
            pSymbols_Main[9].SetRenderBehavior(true, true);
            //FS
            pSymbols_Free[9].SetRenderBehavior(true, true);

            //BG
            pSymbols_Main[0].SetRenderBehavior(true, true);
            //FS
            pSymbols_Free[0].SetRenderBehavior(true, true);

            pSymbols_Main[0].SetWildBehavior(true, true);
            pSymbols_Free[0].SetWildBehavior(true, true);

            // PlayBonusLanding looks for symbols flagged here to place the bonus-hit sprites.
            pSymbols_Main[9].SetIsBonusSymbol(true);
            pSymbols_Free[9].SetIsBonusSymbol(true);

            pSymbols_Main[9].SetIsScatterSymbol(true);
            pSymbols_Free[9].SetIsScatterSymbol(true);

            pSymbols_Main[9].SetAnimationDuration(4000);
            pSymbols_Free[9].SetAnimationDuration(4000);

            // attach the any paysymbols
            pSymbols_Free[2].AddAnyPaySymbol(1);
            // Symbols 1 and 2 are linked to each other in both directions, only in the free-spin
            // set, each with the same five-entry any-pay table; this matches the free-spin
            // branches of the bear checks, which treat index 2 like index 1.
            pSymbols_Free[2].SetAnySymbolPay(new int[] { 0, 0, 50, 400, 2000 });
            pSymbols_Free[1].AddAnyPaySymbol(2);
            pSymbols_Free[1].SetAnySymbolPay(new int[] { 0, 0, 50, 400, 2000 }); 
        }


        /// <summary>
        /// Maps a reel ID to a rect index in the game's slot coords in a non-sequential order: for
        /// example reel 2 uses rect 1 and reel 4 uses rect 5. iSetID is not used, so both reel sets
        /// share the same positions, and any ID outside 0 to 4 falls back to rect 0.
        /// </summary>
        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            int rectIndex = 0;

            switch (iReelID)
            {
                case 0:
                    rectIndex = 3;
                    break;
                case 1:
                    rectIndex = 4;
                    break;
                case 2:
                    rectIndex = 1;
                    break;
                case 3:
                    rectIndex = 2;
                    break;
                case 4:
                    rectIndex = 5;
                    break; 
            }

            return assetMap_KIHD.pSlotCoords.GetRect(rectIndex);
        }

        /// <summary>
        /// Builds one reel set: wires the landed-event handler and multiplier delegate, paylines,
        /// colours and bet, then adds iNumberOfReels reels, each taking reelProbs[i], so reelProbs
        /// needs at least that many entries. Init is called last, after all reels and the payline
        /// renderer are attached.
        /// </summary>
        protected override void InitReelSet(int iSetID,
                                         long betPerLine,
                                         HydraSymbol[] symbols,
                                         int[][] paylines,
                                         PhantomColor[] paylineColors, int[][] reelProbs)
        {
            HydraReelSet reelSet;

            // Adjust highlighter with in relation to viewing angle (height) of reels
            float paylineThickness = 9;
            float highlighterThickness = 9;

            reelSet = new HydraReelSet();
            reelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
            reelSet.SetReelSetID(iSetID);

            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            // Add reels HERE
            for (int i = 0; i < iNumberOfReels; i++)
            {
                HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i), true);
                // Every reel scales toward the centre of the rect that covers all reels in this
                // set.
                reel.SetMinimumScalePosition(GetRectForAllReels(iSetID).Center());

                reelSet.Add(reel);
            }

            // Symbols render under rt_ControlSprite; UpdateWildSymbols copies that transform's
            // global scale onto the wild overlays so they stay matched to the symbols.
            reelSet.SetRenderTransformForSymbols(rt_ControlSprite);

            HydraPaylineRenderer payrend = GetPaylineRenderer();
            payrend.SetPaylineThickness(paylineThickness);
            payrend.SetHighlighterThickness(highlighterThickness);

            reelSet.AttachPaylineRenderer(payrend);
            reelSet.SetUseConstantPaylineCycleRate(false);

            // Initial state of BASE game
            if (iSetID == 1)
            {
                // Set 1, the free-spin set, starts inactive, hidden and not broadcasting line
                // info; any other ID starts active and visible.
                reelSet.SetIsActive(false);
                reelSet.SetIsVisible(false);
                reelSet.SetDoBroadcastLineInfo(false);
            }
            else
            {
                reelSet.SetIsActive(true);
                reelSet.SetIsVisible(true);
                reelSet.SetDoBroadcastLineInfo(true);
            }

            reelSet.Init();

            // Sets are stored in the order they are built; the class looks them up with
            // pListReelSets.At(setId), so the list index must equal the set ID.
            pListReelSets.Add(reelSet);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Set 0 is built before set 1 so each lands at the list index equal to its ID; both
            // sets use the same payline shapes, colours and bet per line.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((KodiakIslandHDMathModel)mathModel).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((KodiakIslandHDMathModel)mathModel).GetReelProbsForSet(0));
        }

        /// <summary>
        /// Replaces entry 0 of the base coordinates, the reels rect, with rect 0 of the shared G+
        /// Deluxe HD coords.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            int i = 0;
            //Bg
            pList_HydraBaseCoords.ReplaceAt(0, assetMap_GPlusDeluxeHD.pCoordsHD.GetRect(i)); // Reels
        }

        /// <summary>
        /// Builds the help screens from scratch without calling base: three pages with the same
        /// background, and each element is placed on page 0, 1 or 2 according to its third
        /// argument, at a rect taken from the game's slot coords.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(assetMap_KIHD.pSlotCoords.GetRect(7));

            // Add the Paychart Pages
            m_pPaychartObject.AddPaychartPage(assetMap_KIHD.pTexture_Help_Background);
            m_pPaychartObject.AddPaychartPage(assetMap_KIHD.pTexture_Help_Background);
            m_pPaychartObject.AddPaychartPage(assetMap_KIHD.pTexture_Help_Background);
                        
            // PAGE01
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_PayTable, assetMap_KIHD.pSlotCoords.GetRect(8), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Text01, assetMap_KIHD.pSlotCoords.GetRect(9), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Text02, assetMap_KIHD.pSlotCoords.GetRect(18), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_01, assetMap_KIHD.pSlotCoords.GetRect(10), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_02, assetMap_KIHD.pSlotCoords.GetRect(11), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_03, assetMap_KIHD.pSlotCoords.GetRect(12), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_04, assetMap_KIHD.pSlotCoords.GetRect(13), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_05, assetMap_KIHD.pSlotCoords.GetRect(14), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_06, assetMap_KIHD.pSlotCoords.GetRect(15), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_07, assetMap_KIHD.pSlotCoords.GetRect(16), 0, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help1_Symbol_08, assetMap_KIHD.pSlotCoords.GetRect(17), 0, false, 2);

            // PAGE02
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help2_FreeSpinBonus, assetMap_KIHD.pSlotCoords.GetRect(19), 1, false, 2);

            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help2_Text_03, assetMap_KIHD.pSlotCoords.GetRect(20), 1, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help2_Text_04, assetMap_KIHD.pSlotCoords.GetRect(21), 1, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help2_Text_05, assetMap_KIHD.pSlotCoords.GetRect(22), 1, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help2_Text_06, assetMap_KIHD.pSlotCoords.GetRect(23), 1, false, 2);
            
            // These three elements go on the third page, index 2.
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help3_HelpPay, assetMap_KIHD.pSlotCoords.GetRect(26), 2, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help3_Text_07, assetMap_KIHD.pSlotCoords.GetRect(25), 2, false, 2);
            m_pPaychartObject.AddElementTexture(assetMap_KIHD.pTexture_Help3_WineLine, assetMap_KIHD.pSlotCoords.GetRect(24), 2, false, 2);
        }

        protected override void CreateMediaControllers()
        {
            base.CreateMediaControllers();
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Only the first free-spin sample slot is filled; the other two are passed as null.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_KIHD.pSample_BONUS_MUSIC_COMBO, null, null);
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();
        }
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The base game and free spins use the same reel plate texture.
            reelPlateDrawable = assetMap_KIHD.pTexture_Reelplate;
            freeSpinReelPlateDrawable = assetMap_KIHD.pTexture_Reelplate;
        }
        /// <summary>
        /// Creates the overlay bookkeeping list and five hit and five trigger sprites, each built
        /// from the matching particle system in the asset map, so those arrays need at least five
        /// entries. All start at fade 0 and stay invisible until a fade is queued.
        /// </summary>
        public override void InitPhantomSprites()
        {           
            base.InitPhantomSprites();

            pList_WildSymbolsWithOverlays = new PhantomArrayList<HydraSymbol>();
            pSprites_BonusHits = new PhantomSprite[5];
            for (int i = 0; i < pSprites_BonusHits.Length; i++)
            {
                pSprites_BonusHits[i] = new PhantomSprite();
                pSprites_BonusHits[i].CreateFromParticleSystem(assetMap_KIHD.pParticleSystems_BonusHit[i]);
                pSprites_BonusHits[i].SetFadeLevel(0.0f);               
            }

            pSprites_BonusTriggers = new PhantomSprite[5];
            for (int i = 0; i < pSprites_BonusTriggers.Length; i++)
            {
                pSprites_BonusTriggers[i] = new PhantomSprite();
                pSprites_BonusTriggers[i].CreateFromParticleSystem(assetMap_KIHD.pParticleSystems_BonusTrigger[i]);
                pSprites_BonusTriggers[i].SetFadeLevel(0.0f);               
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // vvv Everything rendered below this line will be clipped to the reel window
            PhantomPoint reelWindowMin = new PhantomPoint(pGPDMediaController.GetCoordRect(7).x, pGPDMediaController.GetCoordRect(7).y);
            // The clip box runs from the top-left corner of media-controller rect 7 to the
            // bottom-right corner of rect 9; for example rect 7 at (100,50) and rect 9 at
            // (700,400) with size 200x300 gives a clip of (100,50,800,650).
            PhantomPoint reelWindowMax = new PhantomPoint(pGPDMediaController.GetCoordRect(9).x + pGPDMediaController.GetCoordRect(9).w, pGPDMediaController.GetCoordRect(9).y + pGPDMediaController.GetCoordRect(9).h);
            PhantomRect reelWindowClip = new PhantomRect(reelWindowMin.x, reelWindowMin.y, reelWindowMax.x - reelWindowMin.x, reelWindowMax.y - reelWindowMin.y);
            DrawUtils.SetClipRect(reelWindowClip);

            // All ten sprites are updated and drawn every frame, even at fade 0, so their queued
            // fades and animation starts play out on time.
            for (int i = 0; i < pSprites_BonusHits.Length; ++i)
            {
                pSprites_BonusHits[i].Update();
                pSprites_BonusHits[i].Draw();
            }

            for (int i = 0; i < pSprites_BonusTriggers.Length; ++i)
            {
                pSprites_BonusTriggers[i].Update();
                pSprites_BonusTriggers[i].Draw();
            }
            
            // Must follow the draws so layers rendered later are not clipped to the reel window.
            DrawUtils.UnSetClipRect();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // This is the only place the timer sprite is updated, so its queued sound actions
            // advance once per frame here.
            pSprite_BonusTimer.Update();         
        }

        public override void UpdateGame()
        {           
            base.UpdateGame();
            // Update the animations for the wild symbol overlays
            UpdateWildSymbols(pList_WildsThatNeedOverlays);
        }

        /// <summary>
        /// Reads the control sprite's scale once and applies it to every overlay sprite of each
        /// given symbol; symbols with no overlays attached yet contribute nothing. UpdateGame
        /// passes the current spin's queue, which still holds the wilds that got overlays in
        /// PostSpinCleanup until the next reset.
        /// </summary>
        public void UpdateWildSymbols(PhantomArrayList<HydraSymbol> wildSymbols)
        {
            float fScale = rt_ControlSprite.globalScale;

            for (int i = 0; i < wildSymbols.Size(); ++i)
            {
                // fetch the wild
                HydraSymbol symbol = wildSymbols.At(i);

                // got the wild overlay animation processes, update
                PhantomArrayList<PhantomSprite> wildAnimations = symbol.GetOverlayAnimationSprites();
                for (int j = 0; j < wildAnimations.Size(); j++)
                {
                    PhantomSprite animation = wildAnimations.At(j);
                    animation.SetScale(fScale);                  
                }
            }
        }

        /// <summary>
        /// Resets per-spin state: the bear counter, the three parallel queues cleared together, hit
        /// and trigger sprites hidden, and finally last spin's wild overlays killed through the
        /// separate pList_WildSymbolsWithOverlays list.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            m_iNumberOfGrizBearsLanded_NONFS = 0;

            pList_ReelsThatNeedWildOverlays.Clear();
            pList_RowsThatNeedWildOverlays.Clear();
            pList_WildsThatNeedOverlays.Clear();
          
            for (int i = 0; i < pSprites_BonusHits.Length; ++i)
            {               
                pSprites_BonusHits[i].SetFadeLevel(0.0f);
            }

            for (int i = 0; i < pSprites_BonusTriggers.Length; ++i)
            {               
                pSprites_BonusTriggers[i].SetFadeLevel(0.0f);
            }

            // clear wild animation off the symbols
            ClearWildAnimsFromSymbols();
        }

        /// <summary>
        /// Kills and detaches every overlay sprite on symbols recorded by
        /// AffixWildOverlaysToWildSymbols, then empties the record, so an overlay is never killed
        /// twice and each symbol starts the next spin with no overlays.
        /// </summary>
        public void ClearWildAnimsFromSymbols()
        {
            // iterate through each of the symbols with overlay attached
            for (int i = 0; i < pList_WildSymbolsWithOverlays.Size(); ++i)
            {
                // get the wild symbol
                HydraSymbol symbol = pList_WildSymbolsWithOverlays.At(i);

                // terminate the overlay animation sprite the wild is holding
                PhantomArrayList<PhantomSprite> wildSprites = symbol.GetOverlayAnimationSprites();
                for (int j = 0; j < wildSprites.Size(); ++j)
                {
                    PhantomSprite wildAnimation = wildSprites.At(j);
                    // The particle kill is queued for the current time, so it takes effect
                    // immediately.
                    wildAnimation.QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
                }

                // remove the sprite from the wild, so the next spin is okay
                symbol.ClearOverlayAnimationSprites();                
            }

            // clear the list, to keep track of inactive sprites
            pList_WildSymbolsWithOverlays.Clear();
        }

        /// <summary>
        /// Runs after the reels stop: ends anticipations, attaches overlays to the wilds queued
        /// while the reels landed, and clears the anticipation flag.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();

            StopAllAnticipations();
            AffixWildOverlaysToWildSymbols();

            m_bDoingAnticipation = false;
        }

        /// <summary>
        /// For each queued wild, takes the particle system stored for that exact reel and row,
        /// resets it with KillAll, wraps it in a new sprite and attaches that sprite to the symbol.
        /// Rows arrive 1-based from HandlePossibilityOfWildSymbolLanding, so a wild on reel 3, row
        /// 2 uses pParticleSystems_Wild[3][2].
        /// </summary>
        private void AffixWildOverlaysToWildSymbols()
        {
            // process wilds that need animations put down
            for (int i = 0; i < pList_WildsThatNeedOverlays.Size(); ++i)
            {
                // get all the wild information
                int iReelIndex = pList_ReelsThatNeedWildOverlays.At(i);
                int iReelRowIndex = pList_RowsThatNeedWildOverlays.At(i);
                HydraSymbol symbol = pList_WildsThatNeedOverlays.At(i);

                // fetch the particle system for this reel position
                NewPhantomParticleSystem psWildAnimation = assetMap_KIHD.pParticleSystems_Wild[iReelIndex][iReelRowIndex];
                // The particle systems are shared per reel position and reused every spin, so
                // leftover particles are cleared before the new sprite takes the system over.
                psWildAnimation.KillAll();

                // create a new sprite to attach to the wild
                PhantomSprite animationControl = new PhantomSprite();
                animationControl.CreateFromParticleSystem(psWildAnimation);

                // attach the wild animation to the specific wild
                symbol.AddOverlayAnimationSprite(animationControl);

                // keep track of the wild that was given an animation,
                // to wipe out all the previous spin wild animations
                pList_WildSymbolsWithOverlays.PushBack(symbol);                
            }
        }

        /// <summary>
        /// Checks each visible row of the landed reel, using rows 1 to N, and for every bonus
        /// symbol moves that reel's hit sprite to the symbol centre, scheduling the fade and
        /// animation to start 350 ms from now. A reel has one hit sprite, so with two bonus symbols
        /// on a reel the higher-numbered row's position is the one kept.
        /// </summary>
        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            base.PlayBonusLanding(iSetID, iReelID);

            // Low visible row to high visible row
            HydraReelSet hydraSet = pListReelSets.At(iSetID);
            float fTimeToFade = PhantomUtil.PhantomGetTimeMS() + 350;

            for (int i = 1; i <= hydraSet.GetNumberOfVisibleRowsForReel(iReelID); i++)
            {
                HydraSymbol symbol = hydraSet.GetHydraSymbolImage(iReelID, i);
                if (symbol.IsBonusSymbol())
                {
                    PhantomPoint symbolPosition = hydraSet.GetSymbolMidPosition(iReelID, i);
                    // A clone is passed so the sprite does not share the point object the reel set
                    // returned.
                    PhantomPoint tmpponts = symbolPosition.Clone();
                    pSprites_BonusHits[iReelID].SetMidPosition(tmpponts);
                    pSprites_BonusHits[iReelID].QueueFade(fTimeToFade, 0.0f, 0.5f, 0.0f);
                    pSprites_BonusHits[iReelID].QueueStartAnimation(fTimeToFade);
                }
            }
        }

       
        /// <summary>
        /// Only for bonus IDs 93 and 95: collects the centre of each symbol of interest on the
        /// active reel set and starts the trigger sprites at the current time.
        /// </summary>
        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            base.SetTriggeredBonusSymbolsToAnimate(line);

            if ((GetCurrentBonusID() == 93 || GetCurrentBonusID() == 95))
            {
                PhantomPoint[] points = new PhantomPoint[line.symbolsOfInterest.Size()];
                HydraReelSet ReellSetForSpin = pListReelSets.At(GetAppropriateReelSet());

                for (int i = 0; i < points.Length; ++i)
                {
                    SlotSymbolPosition _pos = line.symbolsOfInterest.At(i);
                    points[i] = ReellSetForSpin.GetSymbolMidPosition(_pos.reel, _pos.row);
                }

                PlayTriggerAnimation(PhantomUtil.PhantomGetTimeMS(), points);
            }
        }

        /// <summary>
        /// Point i goes to trigger sprite i, with the fade and animation start both scheduled at
        /// _fTime.
        /// </summary>
        public void PlayTriggerAnimation(float _fTime, PhantomPoint[] _symbolMidPositions)
        {
            for (int i = 0; i < _symbolMidPositions.Length; i++)
            {
                pSprites_BonusTriggers[i].QueueFade(_fTime, 0.0f, 1.0f, 0.0f);
                pSprites_BonusTriggers[i].SetMidPosition(_symbolMidPositions[i]);
                pSprites_BonusTriggers[i].QueueStartAnimation(_fTime);
            }
        }
       
        /// <summary>
        /// Counts bonus symbols on reel set 0, whatever iSetID is, and has the math model turn that
        /// count into the number of free spins.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
        {
            int _iTotalBonusSymbols = 0;

            _iTotalBonusSymbols = GetTotalNumberOfBonusSymbolsOnReels(0);
            return ((KodiakIslandHDMathModel)mathModel).GetNumberOfInitialFreeSpins(_iTotalBonusSymbols);
        }

        /// <summary>
        /// Counts bonus symbols on the free-spin set 1 but uses the same initial-spins lookup, so a
        /// retrigger with a given count awards the same as an initial trigger with that count.
        /// AnimateBonusSymbolsAfterTransition and UpdateFSRetrigger also call it to test for a
        /// 40-spin award.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            int _iTotalBonusSymbols = 0;

            _iTotalBonusSymbols = GetTotalNumberOfBonusSymbolsOnReels(1);
            return ((KodiakIslandHDMathModel)mathModel).GetNumberOfInitialFreeSpins(_iTotalBonusSymbols);
        }

        // Does the logic for anticipating symbol before they hit the target reel
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            //Make sure there is no anticipation running on reels that have already landed
            m_bDoingAnticipation = false;
            // Any anticipation still running is stopped before the base handler runs, so a landed
            // reel never keeps a leftover anticipation; the wild queue and then the bear checks
            // follow for the reel that just landed.
            pGPDMediaController.StopAllAnticipations();

            base.HandleReelLandedEvent(iSetID, iReelID: iReelID);

            HandlePossibilityOfWildSymbolLanding(iSetID, iReelID);
            HandlePossibilityOfBearSymbolsSymbolLanding(iSetID, iReelID);
        }

        /// <summary>
        /// Uses the dummy win lines the active reel set reports (set 1 in free spins, else set 0)
        /// and returns true when any line with at least three winning symbols has, among those
        /// symbols, a wild or index 1, or index 2 in free spins. For example, a base-game line
        /// whose three winning symbols include a wild returns true. The scan keeps going after a
        /// match, which does not change the result.
        /// </summary>
        protected bool ShouldAnticipateBearSymbols()
        {
            bool shouldAnticipate = false;

            // check to see if the anticipation of the bonus symbol will improve the
            // odds of getting at least a 3 of a kind or better winline
            // the payouts are different in FS than they are in BG             
            int setId = (m_bDoingFreeSpins) ? 1 : 0;

            // get the winlines on the current visible reels         
            PhantomArrayList<WinningLineInfo> winLines = pListReelSets.At(setId).GetDummyPaylines(0, 0, m_bDoingFreeSpins);

            for (int i = 0; i < winLines.Size(); ++i)
            {
                WinningLineInfo dummyLine = winLines.At(i);
                PhantomArrayList<HydraSymbol> dummyLineSymbols = dummyLine.GetSymbolsInPayline();

                // can we form at least a 3 of a cross over this line if the wild lands on the next reel?    
                if (dummyLine.winningSymbolCount >= 3)
                {
                    for (int j = 0; j < dummyLine.winningSymbolCount; ++j)
                    {
                        // check, to see if the winning line symbol is a wild keyword
                        HydraSymbol lineSymbol = dummyLineSymbols.At(j);

                        if (m_bDoingFreeSpins == false)
                        {
                            if (lineSymbol.SymbolIsWild() == true ||
                                lineSymbol.GetIndex() == 1)
                            {
                                shouldAnticipate = true;
                            }
                        }
                        else
                        {
                            if (lineSymbol.SymbolIsWild() == true ||
                                lineSymbol.GetIndex() == 1 ||
                                lineSymbol.GetIndex() == 2)
                            {
                                shouldAnticipate = true;
                            }
                        }
                    }
                }
            }

            return shouldAnticipate;
        }

        /// <summary>
        /// First counts dummy lines with exactly five winning symbols; if there is at least one, it
        /// returns true when any dummy line, not only the five-symbol ones, has a wild or index 1
        /// (or index 2 in free spins) among its winning symbols.
        /// </summary>
        protected bool ShouldPlayBearGrowlSound()
        {
            bool shouldPlayBearGrowlSound = false;
            int totalNumberOfFiveOfAKindLines = 0;

            // the payouts are different in FS than they are in BG   
            int setId = (m_bDoingFreeSpins) ? 1 : 0;

            // get the winlines on the current visible reels         
            PhantomArrayList<WinningLineInfo> winLines = pListReelSets.At(setId).GetDummyPaylines(0, 0, m_bDoingFreeSpins); 

            // count the number of five of a kind wins that are existing
            for (int j = 0; j < winLines.Size(); ++j)
            {
                if (winLines[j].winningSymbolCount == 5)
                {
                    totalNumberOfFiveOfAKindLines++;
                }
            }

            if (totalNumberOfFiveOfAKindLines > 0)
            {
                for (int i = 0; i < winLines.Size(); ++i)
                {
                    WinningLineInfo dummyLine = winLines.At(i);
                    PhantomArrayList<HydraSymbol> dummyLineSymbols = dummyLine.GetSymbolsInPayline();

                    for (int j = 0; j < dummyLine.winningSymbolCount; ++j)
                    {
                        // check, to see if the winning line symbol is a wild keyword
                        HydraSymbol lineSymbol = dummyLineSymbols.At(j);

                        if (m_bDoingFreeSpins == false)
                        {
                            if (lineSymbol.SymbolIsWild() == true ||
                                lineSymbol.GetIndex() == 1)
                            {
                                shouldPlayBearGrowlSound = true;
                            }
                        }
                        else
                        {
                            if (lineSymbol.SymbolIsWild() == true ||
                                lineSymbol.GetIndex() == 1 ||
                                lineSymbol.GetIndex() == 2)
                            {
                                shouldPlayBearGrowlSound = true;
                            }
                        }
                    }
                }
            }

            return shouldPlayBearGrowlSound;
        }

        /// <summary>
        /// Adds one to the counter per landed reel that shows symbol 0 or 1 (also 2 in free spins),
        /// however many such symbols the reel shows; the same counter is used in free spins. From
        /// reel 2 on, once three reels have counted and ShouldAnticipateBearSymbols agrees, the
        /// next reel anticipates: for example reels 0, 1 and 2 each show a bear, so reel 3
        /// anticipates after reel 2 lands. With one landed event per reel, a count of 5 means every
        /// reel showed one, which is when the growl can play.
        /// </summary>
        protected virtual void HandlePossibilityOfBearSymbolsSymbolLanding(int iSetID, int iReelID)
        {
            if (m_bDoingFreeSpins == false)
            {
                if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 1) > 0 ||
                    GetNumberOfSymbolsOnReel(iSetID, iReelID, 0) > 0)
                {
                    m_iNumberOfGrizBearsLanded_NONFS++;

                    if (m_iNumberOfGrizBearsLanded_NONFS >= 3 && 
                        ShouldAnticipateBearSymbols() == true &&
                        iReelID >= 2)
                    {
                        DoReelAnticipation(iSetID, iReelID + 1);
                    }

                    if (m_iNumberOfGrizBearsLanded_NONFS == 5 && ShouldPlayBearGrowlSound() == true)
                    {
                        assetMap_KIHD.pSample_BEAR_GROWL.Play();
                    }
                }
            }
            else
            {
                if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 1) > 0 ||
                   GetNumberOfSymbolsOnReel(iSetID, iReelID, 2) > 0 ||
                   GetNumberOfSymbolsOnReel(iSetID, iReelID, 0) > 0)
                {
                    m_iNumberOfGrizBearsLanded_NONFS++;

                    if (m_iNumberOfGrizBearsLanded_NONFS >= 3 && 
                        ShouldAnticipateBearSymbols()  == true &&
                        iReelID >= 2)
                    {
                        DoReelAnticipation(iSetID, iReelID + 1);
                    }

                    if (m_iNumberOfGrizBearsLanded_NONFS == 5 && ShouldPlayBearGrowlSound() == true)
                    {
                        assetMap_KIHD.pSample_BEAR_GROWL.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Checks every visible row of the landed reel, from 1 to N, and queues each wild together
        /// with its reel and 1-based row; overlays are attached only later, in PostSpinCleanup.
        /// </summary>
        protected virtual void HandlePossibilityOfWildSymbolLanding(int iSetID, int iReelID)
        {
            // process the wild symbols for overlays 
            HydraReelSet reelSet = pListReelSets.At(iSetID);
            for (int i = 1; i <= reelSet.GetNumberOfVisibleRowsForReel(iReelID); i++)
            {
                // fetch the symbol that landed
                HydraSymbol symbol = reelSet.GetHydraSymbolImage(iReelID, i);

                // is the symbol a wild?
                if (symbol.SymbolIsWild())
                {
                    // proceed to add the reel and reel row to an attachment queue 
                    AddWildToAffixOverlayTo(symbol, iReelID, i);
                }
            }
        }

        /// <summary>
        /// All three lists are appended in the same call so their indices stay aligned.
        /// </summary>
        private void AddWildToAffixOverlayTo(HydraSymbol _pSymbol, int _iReelId, int _iRow)
        {
            pList_ReelsThatNeedWildOverlays.Add(_iReelId);
            pList_RowsThatNeedWildOverlays.Add(_iRow);
            pList_WildsThatNeedOverlays.Add(_pSymbol);
        }
		
        /// <summary>
        /// On entering free spins, both the trigger and hit effects are cleared; on leaving, only
        /// the hit effects are.
        /// </summary>
        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();
            FadeTriggerAnimation();
            FadeOutBonusHitAnimations();
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();
            FadeOutBonusHitAnimations();
        }

        /// <summary>
        /// Hides the trigger sprites by setting fade to 0 without killing their particles, unlike
        /// FadeOutBonusHitAnimations.
        /// </summary>
        public void FadeTriggerAnimation()
        {
            for (int i = 0; i < pSprites_BonusTriggers.Length; ++i)
            {              
                pSprites_BonusTriggers[i].SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// Hides each hit sprite and also queues its particles to be killed now.
        /// </summary>
        public void FadeOutBonusHitAnimations()
        {
            for (int i = 0; i < pSprites_BonusHits.Length; ++i)
            {               
                pSprites_BonusHits[i].SetFadeLevel(0.0f);
                pSprites_BonusHits[i].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
            }
        }
        /// <summary>
        /// fTime is not used; the looping intro sample is queued on the timer sprite at the current
        /// time, and nothing is queued when insta spins are enabled.
        /// </summary>
        protected override void PlayFSIntroLoop(float fTime)
        {
            if(!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), assetMap_KIHD.pSample_BONUS_INTRO, true);
            }
        }

        protected override void StopFSIntroLoop(float fTime)
        {
            // Queues a fade-out of the intro sample over 150 starting now, whether or not insta
            // spins were enabled.
            pSprite_BonusTimer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 150.0f, assetMap_KIHD.pSample_BONUS_INTRO, false);            
        }

        protected override void PlayFSOutroLoop(float fTime)
        {
            if(!bInstaSpinsEnabled)
            { 
                // The end sample and the tally sound are queued for the same moment, neither
                // looping.
                pSprite_BonusTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), assetMap_KIHD.pSample_BONUS_END, false);
                pSprite_BonusTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), assetMap_KIHD.pSample_TallySound, false);
            }
        }
        protected override void DoClickToStartClicked()
        {
            base.DoClickToStartClicked();
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            // Hit sprites are hidden only when the triggered bonus is 93 or 95.
            if (GetCurrentBonusID() == 95 || GetCurrentBonusID() == 93)
            {
                for (int i = 0; i < pSprites_BonusHits.Length; ++i)
                {
                    pSprites_BonusHits[i].SetFadeLevel(0.0f);
                }
            }
        }

        protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // do nothing AKA disable the Five-of-a-kind Bonus
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            // RemoveSlotEventListeners removes the same handler, so the two calls must stay
            // paired.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.AnimateBonusSymbolsAfterTransition);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_WINNING_LINE, this.AnimateBonusSymbolsAfterTransition);
        }

        /// <summary>
        /// Ignores events that are not SlotEventShowWinningLine. For the line currently shown, a
        /// paylineIndex of -1 starts the trigger sprites on that line's symbols unless the
        /// retrigger award is 40; any other line hides all hit and trigger sprites.
        /// </summary>
        public virtual void AnimateBonusSymbolsAfterTransition(SlotEvent e)
        {
            SlotEventShowWinningLine showWinningLineEvent = e as SlotEventShowWinningLine;

            if (showWinningLineEvent != null)
            {
                WinningLineInfo info = showWinningLineEvent.winningLines.At(showWinningLineEvent.currentShowingIndex);

                if (info.paylineIndex == -1)
                {
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    PhantomPoint[] points = new PhantomPoint[info.symbolsOfInterest.Size()];
                    HydraReelSet ReellSetForSpin = pListReelSets.At(GetAppropriateReelSet());

                    for (int i = 0; i < info.symbolsOfInterest.Size(); ++i)
                    {
                        SlotSymbolPosition _pos = info.symbolsOfInterest.At(i);
                        points[i] = ReellSetForSpin.GetSymbolMidPosition(_pos.reel, _pos.row);
                    }

                    // Don't play the trigger animation if we are getting 40 FS
                    if (GetNumberOfRetriggerSpinsAwarded() != 40)
                        PlayTriggerAnimation(fTime, points);
                }
                else
                {
                    for (int i = 0; i < pSprites_BonusHits.Length; ++i)
                    {
                        pSprites_BonusHits[i].SetFadeLevel(0.0f);
                    }
                    for (int i = 0; i < pSprites_BonusTriggers.Length; ++i)
                    {
                        pSprites_BonusTriggers[i].SetFadeLevel(0.0f);
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs after the base retrigger update; with a 40-spin award, this hides the trigger
        /// sprites, the counterpart of the check in AnimateBonusSymbolsAfterTransition.
        /// </summary>
        protected override void UpdateFSRetrigger()
        {
            base.UpdateFSRetrigger();
            // Fade out Trigger if we are getting 40 FS
            if (GetNumberOfRetriggerSpinsAwarded() == 40)
                FadeTriggerAnimation();
        }
    }
}
