/*
 * Drives a six-reel, 80-line slot game on top of HydraBladeSlotGameHD by filling in the base
 * class's initialization hooks: coordinates, symbols, two reel sets, a winstack panel, sprites and
 * a paychart. It then overrides the spin, bonus and free-spin states. Reel set 0 is the base game
 * and reel set 1 the free-spin game; CalibrateFreeSpins and CalibrateNormalSpins swap which of
 * them is active, visible and broadcasting lines. After each spin a reveal bonus is queued if
 * symbol 18 or 21 shows, and a scatter bonus is queued always; the scatter bonus counts
 * consecutive bonus reels and, on two or more, pushes the intro, transition-in and free-spin
 * tasks. Several states use the queued actions of dummyFade_sprite and other sprites as timers,
 * and call CheckPayoutStatus once those actions complete.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
    public class WickedDragonHDSlotGame : HydraBladeSlotGameHD
    {
        private WickedDragonAssetMap assetMap_WickedDragon;

        #region Coord and Scale Management

        /// <summary>
        /// Taken from the game's asset map in InitCoords; every GetRect index in this class
        /// resolves through this loader.
        /// </summary>
        private CoordLoader pCoordLoader_WickedDragonHD;

        #endregion Coord and Scale Management

        #region Symbol Declarations

        private HydraSymbol[] pSymbols_Main;

        #endregion Symbol Declarations

        #region Sprite Declarations

        private PhantomSprite pSprite_WinstackPanel;
        private PhantomSprite pSprite_Logo;
        private PhantomSprite pSprite_Sounds = new PhantomSprite();
        private PhantomSprite pSprite_FSIntroSound = new PhantomSprite();
        private PhantomSprite pSprite_ReelFrame;

        /// <summary>
        /// Never drawn. Its queued fades and dummy actions act only as timers, which the intro,
        /// transition-in, click-to-continue and bonus-triggered states poll through
        /// ActionsComplete.
        /// </summary>
        private PhantomSprite dummyFade_sprite = new PhantomSprite();

        private PhantomSprite pSprite_MiniReelSymbol4x6;

        /// <summary>
        /// Counts the awarded free spins up on pSprite_WinstackFreeSpinsText during the free-spin
        /// click-to-continue state.
        /// </summary>
        private CreditAccumulator pAccum_FSAwarded;

        /// <summary>
        /// Compared with 4 in AddFreeSpinWinInfoToRelevantPaylineList to decide whether the minimum
        /// free-spin payout applies, and reset to 0 there after each use.
        /// </summary>
        private int iNumberOfBonusSymbolsTriggeredLastFreeSpinRound;

        private WickedDragonSpriteFactory SpriteFactory;

        private PhantomSprite pSprite_WinstackLogo;
        private PhantomSprite pSprite_WinstackLuck;

        private PhantomSprite pSprite_WinstackPays;
        private PhantomSprite pSprite_WinstackStart;

        private PhantomSprite pSprite_WinstackBonus;
        private PhantomSprite pSprite_WinstackCont;

        private PhantomSprite pSprite_WinstackFreeSpins;
        private PhantomSprite pSprite_BonusGuarantee;
        private PhantomSprite pSprite_FreeSpinsAwarded;
        private PhantomSprite pSprite_WinstackFreeSpinsText;
        private PhantomSprite[] pSprite_RevealSymPay;
        private PhantomRect[] RevealClipRect;

        private RevealBonusRound RevealBonusRound;
        private ScatterBonusRound ScatterBonusRound;

	    /// <summary>
	    /// Length of the left-to-right run of scatter symbols found by the scatter bonus. Together
	    /// with the scatter bonus's mixed flag, it picks the free-spin award from the math model.
	    /// </summary>
	    private int NumberOfConsecutiveBonusSymbols;

        private PhantomSprite pSprite_TransitionOut;

        /// <summary>
        /// Absolute time in milliseconds after which UpdateFSTransOut lets the transition out
        /// finish; InitFSTransOut sets it.
        /// </summary>
        private float timeToWait;

        private PhantomSprite pSprite_FreeSpinsText;

        /// <summary>
        /// Clip rects of the six reels, indexed by reel ID and filled from coordinates 51 down to
        /// 46 in InitCoords.
        /// </summary>
        private PhantomRect[] pRect_CoordsForReels = new PhantomRect[6];
        /// <summary>
        /// One landing particle sprite per reel, indexed by reel ID, for each of the two landing
        /// colours.
        /// </summary>
        private PhantomSprite[] pSprites_BonusLandedRed = new PhantomSprite[6];
        private PhantomSprite[] pSprites_BonusLandedGreen = new PhantomSprite[6];

        
        private BonusSymbolLandingAnimationInfo BonusLandingInfo;

        /// <summary>
        /// Set by the first click, or at once in insta mode, during the free-spin
        /// click-to-continue. Because of it, the remaining credits are awarded and the closing wait
        /// is queued only once.
        /// </summary>
        private bool clicked;

            

        #endregion Sprite Declarations

        #region Sample Declarations

        /// <summary>
        /// Number of bonus reels landed so far this spin, counted from reel 0 with no gaps; it also
        /// picks which of the six trigger sounds plays next.
        /// </summary>
        private int iNumberOfBonusSymbolsLanded;

        /// <summary>
        /// Six trigger sounds, played in order, one for each bonus reel in the run.
        /// </summary>
        private PhantomSample[] pSamples_BonusTrigs;

        #endregion Sample Declarations

        #region Initialization Functions

        protected override void InitializeAssetMaps()
        {
            // Builds the game's asset map from the shared atlas after the base maps exist, then
            // registers it. Later Init methods read its coordinates, math loader, textures and
            // samples.
            base.InitializeAssetMaps();

            assetMap_WickedDragon = new WickedDragonAssetMap(atlas);
            assetMapManager.Add(assetMap_WickedDragon);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // Sets line and bet defaults before assets load: 80 paylines, all of them bet, two
            // lines per bet, and free-spin counts shown instantly.
            fDashboardTextDefaultSize = .65f;
            bCountupFreeSpinsInstantly = true;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
            m_iNumberOfPaylines = 80;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iLinesPerBet = 2;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Reads pSprite_RevealSymPay and pSprite_WinstackFreeSpinsText, which
            // InitPhantomSprites creates. That method has to run before this one, or these objects
            // are given null sprites.
            RevealBonusRound = new RevealBonusRound(mathModel as WickedDragonMathModel, assetMap_WickedDragon, pSprite_RevealSymPay, bInstaSpinsEnabled);
            RevealClipRect = RevealBonusRound.GetClipRectForReveal();
            ScatterBonusRound = new ScatterBonusRound();

            pAccum_FSAwarded = new CreditAccumulator(pSprite_WinstackFreeSpinsText);

            pSprite_BlackBox.SetScale(1.0f);

            // Stretches the coloured box over reel set 0's clip rect. Each scale is the clip size
            // divided by the texture size, so a clip rect twice as wide as the texture gives an x
            // scale of 2.
            float incX = pListReelSets.At(0).GetClipRect().w / assetMap_HydraBase.pTexture_coloredBox.GetWidth();
            float incY = pListReelSets.At(0).GetClipRect().h / assetMap_HydraBase.pTexture_coloredBox.GetHeight();

            pSprite_BlackBox.SetXScale(incX);
            pSprite_BlackBox.SetYScale(incY);
            pSprite_BlackBox.SetMidPosition(0.5f, 0.505f);

            // Created once the asset map exists. PlayBonusLanding gives it a reel set and a reel
            // ID to locate each landed bonus symbol.
            BonusLandingInfo = new BonusSymbolLandingAnimationInfo(assetMap_WickedDragon);
        }

        protected override void InitCoords()
        {
            // Taken before base.InitCoords, so the loader field is already set for every later
            // step in this method.
            this.pCoordLoader_WickedDragonHD = assetMap_WickedDragon.pCoordLoader_WickedDragonHD;


            base.InitCoords();

            //WINMETER
            PhantomRect newRect = pCoordLoader_WickedDragonHD.GetRect(45);
            // Coordinate 45 becomes entry 0, the win meter rect. It is cloned because newRect is
            // changed again below for entry 1.
            this.pList_HydraBladeCoords.ReplaceAt(0, newRect.Clone());

            //WagerDash
            newRect.y = newRect.y + newRect.h;
            // Entry 1 is a zero-height rect on the win meter's bottom edge. For example, y 0.80
            // and h 0.10 give y 0.90 and h 0. CreateReels later uses its centre as the point reels
            // shrink toward.
            newRect.h = 0.0f;
            this.pList_HydraBladeCoords.ReplaceAt(1, newRect.Clone());

            // Fills pRect_CoordsForReels by counting down from index 51. GetClipRectForReelOnSet
            // reads this array, so this call must come before CreateReels.
            FillArraysWithAppropriateCoords(pRect_CoordsForReels, 51);

            this.InitScalingVariables();
            // Built here and not with the sprites, because InitPhantomSprites creates every sprite
            // through this factory.
            SpriteFactory = new WickedDragonSpriteFactory(pCoordLoader_WickedDragonHD);
        }

        /// <summary>
        /// Fills CoordsList from consecutive coordinate indices in descending order. With six slots
        /// and a start of 51, slot 0 gets rect 51 and slot 5 gets rect 46.
        /// </summary>
        private void FillArraysWithAppropriateCoords(PhantomRect[] CoordsList, int startingIndex)
        {
            for (int i = 0; i < CoordsList.Length; i++)
            {
                CoordsList[i] = assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(startingIndex);
                startingIndex--;
            }
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            //WINMETER
            PhantomRect newRect = pCoordLoader_WickedDragonHD.GetRect(45);
            // Uses the same win meter coordinate as InitCoords, moved a very small amount to the
            // left, as entry 0 of the base coordinate list.
            newRect.x -= 0.000000000048828126f;
            this.pList_HydraBaseCoords.ReplaceAt(0, newRect);
        }

        public override void InitPaycharts()
        {
            // Creates a plain paychart, and InitPaychartsMedia then fills its six pages.
            this.m_pPaychartObject = new HydraPaychart();
            this.InitPaychartsMedia(m_pPaychartObject);
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // Replaces the model that base.InitMathModel set with this game's own model, then
            // loads it from the asset map's math loader and initializes its variables.
            // SetupMainReel reads pays from it, and InitReelSets reads reel probabilities from it.
            mathModel = new WickedDragonMathModel();
            mathModel.SetMathLoader(assetMap_WickedDragon.pMathLoader_WickedDragonHD);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();
            // Symbols 0 to 17 get a rank equal to their index, index 22 gets rank 18, and indices
            // 18 to 21 keep whatever base.InitSymbolRanks left. SetupMainReel copies these ranks
            // into the symbols, so this method must run first.
            this.iSymbolRank[0] = 0;
            this.iSymbolRank[1] = 1;
            this.iSymbolRank[2] = 2;
            this.iSymbolRank[3] = 3;
            this.iSymbolRank[4] = 4;
            this.iSymbolRank[5] = 5;
            this.iSymbolRank[6] = 6;
            this.iSymbolRank[7] = 7;
            this.iSymbolRank[8] = 8;
            this.iSymbolRank[9] = 9;
            this.iSymbolRank[10] = 10;
            this.iSymbolRank[11] = 11;
            this.iSymbolRank[12] = 12;
            this.iSymbolRank[13] = 13;
            this.iSymbolRank[14] = 14;
            this.iSymbolRank[15] = 15;
            this.iSymbolRank[16] = 16;
            this.iSymbolRank[17] = 17;
            this.iSymbolRank[22] = 18;
        }

        public override void InitPhantomSamples()
        {
            base.InitPhantomSamples();

            // Indexed by how many bonus reels landed before the current one, so the first bonus
            // reel in the run plays entry 0 and the sixth plays entry 5.
            pSamples_BonusTrigs = new PhantomSample[6]{ pAssetMap_Blade.pSample_BTriggerNewBB3EQ1
                                                      , pAssetMap_Blade.pSample_BTriggerNewBB3EQ2
                                                      , pAssetMap_Blade.pSample_BTriggerNewBB3EQ3
                                                      , pAssetMap_Blade.pSample_BTriggerNewBB3EQ4
                                                      , pAssetMap_Blade.pSample_BTriggerNewBB3EQ5
                                                      , pAssetMap_Blade.pSample_BTriggerNewBB3EQ6  }; 
        }

        protected override void InitSymbolLists()
        {
            // Order matters here: the tall-piece, wild/bonus and any-pay setup all index
            // pSymbols_Main, which SetupMainReel creates.
            this.SetupMainReel();

            // Symbols 0 to 3 and symbols 4 to 7 form two groups, and each member of a group serves
            // as a tall piece of the others.
            this.CreateTallSymbolsForWilds(0, 3);
            this.CreateTallSymbolsForWilds(4, 7);

            this.SetBehaviorForWildsAndBonus();

            this.SetMixedPayBehavior();
        }

        private void SetBehaviorForWildsAndBonus()
        {
            // Marks symbols 0 to 7 as both wild and bonus symbols. Every one of them except 3 and
            // 7 also becomes adjustable.
            for (int i = 0; i < 8; i++)
            {
                this.pSymbols_Main[i].SetWildBehavior(true, false);
                this.pSymbols_Main[i].SetIsBonusSymbol(true);

                if (i != 3 && i != 7)
                {
                    this.pSymbols_Main[i].SetIsAdjustable(true);
                }
            }
        }

        private void SetupMainReel()
        {
            int i = 0;
    
            // Every symbol is given the width and height of coordinate 52.
            float width     = assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(52).w;
            float height    = assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(52).h;

            // Builds 22 symbols, indices 0 to 21. Each gets its static tile map, its pays from the
            // math model and its rank from iSymbolRank at the same index.
            this.pSymbols_Main = new HydraSymbol[22];

            HydraSymbol pTempSym = null;
            for (i = 0; i < 22; i++)
            {
                pTempSym = new HydraSymbol(i
                                           , assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[i]
                                           , width
                                           , height);
                pTempSym.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                pTempSym.SetSymbolRank(this.iSymbolRank[i]);

                this.pSymbols_Main[i] = pTempSym;
            }
        }

        /// <summary>
        /// For every symbol in the inclusive range, adds every other symbol of that range as a tall
        /// piece. With 0 and 3, symbol 0 gets 1, 2 and 3, symbol 1 gets 0, 2 and 3, and so on,
        /// which makes 12 links in all.
        /// </summary>
        private void CreateTallSymbolsForWilds(int SymbolNeedingTalls, int LastTallToAdd)
        {
            int i = 0;
            int i2 = 0;

            for (i = SymbolNeedingTalls; i <= LastTallToAdd; i++)
            {
                for (i2 = SymbolNeedingTalls; i2 <= LastTallToAdd; i2++)
                {
                    if (i != i2)
                    {
                        pSymbols_Main[i].AddTallSymbolPiece(i2);
                    }
                }
            }
        }

        private void SetMixedPayBehavior()
        {
            int i = 0;
            int i2 = 0;

            // Lets each of symbols 0 to 7 count as any of the other seven for pays. Each of them
            // then gets the same six-entry any-symbol pay table, whose first two entries are zero.
            for (i = 0; i <= 7; i++)
            {
                for (i2 = 0; i2 <= 7; i2++)
                {
                    if (i2 != i)
                    {
                        pSymbols_Main[i].AddAnyPaySymbol(i2);
                    }
                }

                pSymbols_Main[i].SetAnySymbolPay(new int[6] { 0, 0, 25, 50, 125, 250 });
            }
        }

        public override void InitPaylineRenderer()
        {
            pPaylineConfiguration = new WickedDragonHDPaylineConfiguration();
        }

        protected override void InitReelSets()
        {
            // Reel set 0 uses reel probability set 0 and reel set 1 uses set 1. Both share the
            // same symbols, payline shapes and payline colours.
            WickedDragonMathModel currentMathModel = mathModel as WickedDragonMathModel;
            int[][] reelProbs1 = currentMathModel.GetReelProbsForSet(0);
            int[][] reelProbs2 = currentMathModel.GetReelProbsForSet(1);

            InitReelSet(0, m_iBetPerLine, pSymbols_Main, 
                pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(),
                reelProbs1);

            InitReelSet(1, m_iBetPerLine, pSymbols_Main, 
                pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(),
                reelProbs2);

            // InitReelSet leaves every set inactive, hidden and not broadcasting, so the base set
            // is switched on here afterwards. Set 1 stays inactive and hidden until
            // CalibrateFreeSpins.
            pListReelSets[0].SetIsActive(true);
            pListReelSets[0].SetIsVisible(true);
            pListReelSets[0].SetDoBroadcastLineInfo(true);

            pListReelSets[1].SetIsActive(false);
            pListReelSets[1].SetIsVisible(false);
            pListReelSets[1].SetDoBroadcastLineInfo(true);
        }

        protected override float GetWinningSymbolMaxScale()
        {
            return 1.05f;
        }

        protected override void InitReelSet(int reelSetID, long betPerLine, 
                                            HydraSymbol[] symbols, int[][] paylines, 
                                            PhantomColor[] paylineColors, int[][] reelProbs)
        {
            // Builds one reel set in this order: delegates, paylines and bet; then six reels; then
            // the winstack for set 0 only; then the payline renderer that needs the winstack. The
            // set is left inactive and hidden and appended to pListReelSets, so sets must be built
            // in ID order for the list position to match the ID.
            HydraReelSet pSet = null;

            pSet = CreateReelSet(reelSetID, paylines, paylineColors);

            CreateReels(reelSetID, symbols, reelProbs, pSet);

            // Only set 0 builds the winstack. Set 1's renderer is given the same pWinstack, so set
            // 0 has to be initialized first.
            if (reelSetID == 0)
            {
                this.SetupWinStack();
            }

            HydraSymbolScalingPaylineRenderer pPaylineRenderer = SetupPaylineRenderer();

            pSet.AttachPaylineRenderer(pPaylineRenderer);
            pSet.SetIsActive(false);
            pSet.SetIsVisible(false);
            pSet.SetDoBroadcastLineInfo(false);
            pSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);

            this.SetFirstNorvaTixDuration(1200.0f);

            pSet.Init();
            pListReelSets.Add(pSet);
        }

        private HydraReelSet CreateReelSet(int reelSetID, int[][] paylines, PhantomColor[] paylineColors)
        {
            HydraReelSet pSet;

            pSet = new HydraReelSet();

            // Hooks the reel-landed and payout-multiplier delegates back into this game. Each
            // set's reel landings therefore call HandleReelLandedEvent, and its payouts use
            // GetMultiplierForPayout.
            pSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
            pSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));

            pSet.SetReelSetID(reelSetID);

            pSet.AttachPaylineShapes(paylines);
            pSet.AttachPaylineColors(paylineColors);

            pSet.SetBetPerLine(m_iBetPerLine);
            pSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            return pSet;
        }

        private HydraSymbolScalingPaylineRenderer SetupPaylineRenderer()
        {
            PhantomTexture pTexture_WinMeterFlash;
    
            pTexture_WinMeterFlash = pAssetMap_Blade.pTexture_WinMeterFlash;
    
            float fMultX = 0.0048828125f;
            float fMultY = 0.0086805555555555555555555555555556f;

            PhantomPoint pPoint = new PhantomPoint(fMultX, fMultY);

            // Passes 0.4 of the payline cycle interval as a timing value, which is 540 ms normally
            // and 2 ms in insta mode. The renderer also cycles lines at the full interval set just
            // below.
            HydraSymbolScalingPaylineRenderer pPaylineRenderer = new WickedDragonPaylineRenderer(GetGlobalReelframeScale, pWinstack, GetWinningSymbolMaxScale(),
                                                                                            GetPaylineCycleInterval() * 0.4f,
                                                                                            pPoint_ReelframeMinCenter, pTexture_WinMeterFlash, null,
                                                                                            null, pPoint, assetMap_WickedDragon);

            pPaylineRenderer.SetShouldAllClonedSymbolsAnimate(true);

            pPaylineRenderer.SetPaylineCycleRate(GetPaylineCycleInterval());
    
            return pPaylineRenderer;
        }

        private void SetupWinStack()
        {
            // Configures the winstack panel: per-reel mini-reel clip rects from coordinates 19,
            // 23, 27, 31, 35 and 39; per-reel index rects from coordinates 12 to 17; then its
            // grid, line text, winning-symbol area, symbol tile maps and pays area.
            int i = 0;

            PhantomArrayList<PhantomRect> pArrayList_MiniReelClipRects = new PhantomArrayList<PhantomRect>();
            PhantomArrayList<PhantomRect> pArrayList_ReelClipRectToIndex = new PhantomArrayList<PhantomRect>();

            for (i = 0; i < 6; i++)
            {
                PhantomRect pTempRect = assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(19 + (i * 4));
                // Makes the single-row rect five times taller before a clone of it goes into the
                // list.
                pTempRect.h = pTempRect.h * 5.0f;
                pArrayList_MiniReelClipRects.Add(pTempRect.Clone());

                pTempRect = pCoordLoader_WickedDragonHD.GetRect(12 + i);
                pArrayList_ReelClipRectToIndex.Add(pTempRect);
            }

            pWinstack = new HydraWinstack(assetMap_WickedDragon.pTexture_MiniReelBG
                                            , assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(18)
                                            , 0.9f);

            PhantomRect winstackRect = pCoordLoader_WickedDragonHD.GetRect(19);
            pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox
                                , winstackRect
                                , pArrayList_MiniReelClipRects
                                , 4
                                , assetMap_WickedDragon.pTileMap_MiniReelText
                                , 1.0f
                                , assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(43)
                                , 1
                                , 0
                                , 1);


            PhantomRect lineTextRect = new PhantomRect(0.31835938f, 0.0703125f, 0.026367188f, 0.026041666f);
            pWinstack.InitLineText(assetMap_WickedDragon.pFont_SmallWinstackFont, lineTextRect, 1.0f);

            pWinstack.InitWinningSymbolArea(pArrayList_ReelClipRectToIndex, //List
                0.3f, //Scale
                pCoordLoader_WickedDragonHD.GetRect(9), //winning symbol box rect
                pCoordLoader_WickedDragonHD.GetRect(7));//winning symbol anim rect

            SetupWinstackPaylineSymbols();

            pWinstack.InitPaysArea(assetMap_WickedDragon.pFont_LargeWinstackFont,
                                    assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(10), //Rectangle
                                    1.0f, //Scale
                                    assetMap_WickedDragon.pTexture_WinstackPays, //Pays Text
                                    assetMap_WickedDragon.pCoordLoader_WickedDragonHD.GetRect(9)); //line bet box rect
        }

        private void SetupWinstackPaylineSymbols()
        {
            // First maps each of the 22 symbols to its own tile map. The calls below then override
            // the mapping so that symbols 4 to 7 share tile map 4 and symbols 0 to 3 share tile
            // map 0, and each group of tall-piece wilds shows one picture in the winstack.
            for (int i = 0; i < 22; i++)
            {
                pWinstack.SetWinstackAnimatingTilemapForSymbol(i, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[i], i);
            }
            pWinstack.SetWinstackAnimatingTilemapForSymbol(4, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[4], 4);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(5, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[4], 5);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(6, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[4], 6);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(7, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[4], 7);

            pWinstack.SetWinstackAnimatingTilemapForSymbol(0, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[0], 0);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(1, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[0], 1);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(2, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[0], 2);
            pWinstack.SetWinstackAnimatingTilemapForSymbol(3, assetMap_WickedDragon.pAnimTileMap_MainStaticSymbols[0], 3);
        }

        private void CreateReels(int reelSetID, HydraSymbol[] symbols, int[][] reelProbs, HydraReelSet pSet)
        {
            HydraSlotReel pTempReel;

            PhantomRect clipRect;
            PhantomRect secondaryClipRect;

            int i = 0;

            // Creates six reels for a set from pRect_CoordsForReels. Each reel also gets a
            // secondary clip rect with its own y and height that spans from reel 0's left edge to
            // reel 4's right edge. For example, reel 0 at x 0.10 and reel 4 at x 0.50 with width
            // 0.10 give a width of 0.50.
            for (i = 0; i < 6; i++)
            {
                clipRect = GetClipRectForReelOnSet(i);
                secondaryClipRect = new PhantomRect(
                    GetClipRectForReelOnSet(0).x,
                    clipRect.y,
                    GetClipRectForReelOnSet(4).x + GetClipRectForReelOnSet(4).w - GetClipRectForReelOnSet(0).x,
                    clipRect.h);


                pTempReel = new HydraSlotReel(i, symbols, reelProbs[i], 4, clipRect, true);
                pTempReel.SetSecondaryClipRect(secondaryClipRect);
                pTempReel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
                // Reels shrink toward the centre of the zero-height wager-dash rect set in
                // InitCoords.
                pTempReel.SetMinimumScalePosition(pList_HydraBladeCoords[1].Center());
                pSet.Add(pTempReel);
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Uses the celebration manager as the blade HD type; if it is some other type, the
            // as-cast yields null.
            HydraBladeSlotCelebrationsHD pBladeCelebrations = pSlotCelebrationManager as HydraBladeSlotCelebrationsHD;
            pBladeCelebrations.SetFreeSpinMusicFadeInDuration(500.0f);
            pBladeCelebrations.SetUsingWinMeter(true);

        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Swaps in the game's own base and free-spin reel plates after the base textures load.
            reelPlateDrawable = assetMap_WickedDragon.pTexture_Reelplate;
            freeSpinReelPlateDrawable = assetMap_WickedDragon.pTexture_ReelplateFS;
        }

        #endregion Initialization Functions

        #region Spin Functions

        // Beginning of the game logic for the spin.
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Rebuilds the free-spin cheat at the start of every spin, so reels 0 and 1 get
            // freshly drawn random stops for symbol 0.
            this.GenerateFreeSpinsCheat();

            // The celebration win total is only cleared in the base game, so wins keep adding up
            // across free spins.
            if(!this.m_bDoingFreeSpins)
            {
                this.pSlotCelebrationManager.ResetWinAmount();
            }

			bHasRetriggered = false;

			// Restarts the left-to-right bonus landing count that HandleReelLandedEvent relies on.
			iNumberOfBonusSymbolsLanded = 0;
			pSprite_WinstackLogo.SetFadeLevel(1.0f);
        }

        /* 
         * This function is called every time a reel has stopped spinning. 
         * It's in this function that the Phantom game can check to see if a bonus symbol had just landed, 
         * if so it may play a special sprite landing animation or do something else. 
         * Another important task for the game is to ensure the next reel has been stopped.
         */
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            // Make sure next reel is stopped, if not stop it.
            HydraReelSet pSet = pListReelSets.At(reelSetID);
            bool bIsLastReel = reelID == (pSet.GetNumberOfReels() - 1);
            
            // Reels stop in a chain: each reel's landing stops the next reel after 200 ms, and the
            // last reel stops nothing.
            if (!bIsLastReel)
            {
                pSet.StopReel(reelID + 1, 200.0f);
            }

            // A landing plays only while every earlier reel also had a bonus, because the count
            // equals the reel ID only when all reels before it scored. With bonuses on reels 0, 1
            // and 3, reels 0 and 1 raise the count to 2 and reel 2 has none. At reel 3 the check 3
            // - 2 is not 0, so no landing plays.
            if ( (reelID - this.iNumberOfBonusSymbolsLanded == 0)
                && (this.GetNumberOfBonusSymbolsOnReel(reelSetID, reelID) > 0))
            {
                this.PlayBonusLanding(reelSetID, reelID);
                // Incremented after PlayBonusLanding, so the sound index used there is the count
                // before this reel.
                this.iNumberOfBonusSymbolsLanded++;

            }
        }
        #endregion Spin Functions

        #region Generic Game Functions

        public override void InitBonusTriggered()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            // For bonus 6, rings bells and redraws the last bonus line on reel set 0. Outside
            // insta mode, a 2000 ms fade on the timer sprite sets how often
            // UpdateBonusTriggeredState redraws that line.
            if (this.GetCurrentBonusID() == 6)
            {
                pAssetMap_Blade.pSample_Bells.Play();

                WinningLineInfo duplicateLine = m_CurrentBonusStack.Last().line;
                HydraReelSet pReelSet = this.pListReelSets[0];
                pReelSet.CreatePayline(duplicateLine);

                if (!bInstaSpinsEnabled)
                {
                    dummyFade_sprite.QueueFade(time, 0.0f, 2000.0f);
                }         
            }
        }

        public override float GetPaylineCycleInterval()
        {
            // Milliseconds between payline cycles, cut to 5 ms in insta mode.
            return bInstaSpinsEnabled ? 5.0f : 1350.0f; 
        }

        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);
            // The winstack logo is hidden on any win so the winstack can show the lines. During
            // free spins, or while bonus 97, 93 or 6 is current, the winstack is hidden instead
            // and the logo is restored.
            pSprite_WinstackLogo.SetFadeLevel(0.0f);

            if (m_bDoingFreeSpins || GetCurrentBonusID() == 97 || GetCurrentBonusID() == 93 || GetCurrentBonusID() == 6)
            {
                this.MakeWinstackInvisible();
                pSprite_WinstackLogo.SetFadeLevel(1.0f);
            }
        }
        #endregion Generic Game Functions

        #region Virtual Function Implementations

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Clears the retrigger flag, then queues the reveal bonus only if symbol 18 or 21 is
            // showing. The scatter bonus is queued on every spin and decides for itself whether
            // free spins follow.
            bHasRetriggered = false;

            if (this.RevealSymbolsArePresent())
            {
              AddRevealBonusToQueue(theQueue);
            }

            AddScatterBonusToQueue(theQueue);
        }

        private bool RevealSymbolsArePresent()
        {
            // Returns true as soon as the reel set chosen by GetAppropriateReelSet shows at least
            // one symbol 18 or 21 across its reels, and false otherwise.
            for (int ReelSet = 0; ReelSet < 2; ReelSet++)
            {
              if (pListReelSets.At(this.GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(18, false) 
                + pListReelSets.At(this.GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(21, false) > 0)
              {
                return true;
              }
            }

            return false;
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
        }

        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // A retrigger awards the same count as an initial trigger, taken from the math model
            // by run length and by whether the scatter bonus is mixed.
            WickedDragonMathModel wdMathModel = mathModel as WickedDragonMathModel;
            return wdMathModel.GetNumberOfFreeSpins(this.NumberOfConsecutiveBonusSymbols,
                this.ScatterBonusRound.IsBonusMixed());
        }

        protected override int GetTotalNumberOfBonusSymbolsOnReels(int iSetID)
        {
            int total = 0;

            // Sums GetNumberOfBonusSymbolsOnReel over every reel of every active reel set;
            // inactive sets add nothing to the total.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                HydraReelSet pReelSet = pListReelSets.At(i);
                if (pReelSet.GetIsActive() == true)
                {
                    int reels = pReelSet.GetNumberOfReels();
                    for (int j = 0; j < reels; j++)
                    {
                        total += GetNumberOfBonusSymbolsOnReel(i, j);
                    }
                }
            }

            return total;
        }

        #region Free Spins

        /// <summary>
        /// Free spins in this game use a transition in, a transition out and retriggers.
        /// </summary>
        protected override bool GameDoesDoTransOut()
        {
            return true;
        }

        protected override bool GameDoesRetriggerFreeSpins()
        {
            return true;
        }

        protected override bool GameDoesDoTransIn()
        {
            return true;
        }

        public override void CalibrateFreeSpins()
        {
            // Copies the base reels' state first, while set 0 is still active, then hands
            // activity, visibility and line broadcasting over to set 1.
            MakeFreeSpinReelMatchBaseReel();

            // Swap the base reel set for the free spins reel set
            pListReelSets.At(1).SetIsActive(true);
            pListReelSets.At(1).SetIsVisible(true);
            pListReelSets.At(1).SetDoBroadcastLineInfo(true);

            pListReelSets[0].SetIsActive(false);
            pListReelSets[0].SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);
        }

        private void MakeFreeSpinReelMatchBaseReel()
        {
            // Gives every free-spin reel the matching base reel's position. For reels 0 and 1 it
            // also copies each visible symbol, with rows numbered from 1, so those two reels show
            // the same symbols after the swap.
            for (int i = 0; i < pListReelSets.At(0).GetNumberOfReels(); i++)
            {
                pListReelSets.At(1).GetReel(i).SetReelPosition(pListReelSets.At(0).GetReel(i).GetReelPosition());

                if (i < 2)
                {
                    for (int j = 1; j <= pListReelSets.At(0).GetReel(i).GetNumberOfVisibleRows(); j++)
                    {
                        pListReelSets.At(1).GetReel(i).SetSymbolType(j, pListReelSets.At(0).GetReel(i).GetReelSymbol(j).GetIndex());
                    }
                }
            }
        }
        #endregion Free Spins

        #region Normal Spins
        public override void CalibrateNormalSpins()
        {
            // Reverses CalibrateFreeSpins and shows the winstack again. Set 1's payline cycle is
            // ended before that set is hidden.
            this.pWinstack.SetVisibility(true);
            // Swap the free spins reel set for the base reel set.
            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);

            pListReelSets[1].EndPaylineCycle();
            
            pListReelSets[1].SetIsActive(false);
            pListReelSets[1].SetIsVisible(false);

            pListReelSets.At(0).SetDoBroadcastLineInfo(true);
            pListReelSets.At(1).SetDoBroadcastLineInfo(false);
        }
        #endregion Normal Spins
        #endregion Specific Game Function Implementations

        #region Celebrations

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            // There is no fade when leaving free spins.
            return 0.0f;
        }

        #endregion Celebrations

        #region Reel Frame Scaling
        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
        {
            // The reel frame scales down when a spin ends and back up when a spin starts. The two
            // global scale handlers below are overridden to do nothing.
            return SlotEventTypes.SPIN_ENDED;
        }

        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
        {
            return SlotEventTypes.SPIN_STARTED;
        }

        protected override void HandleBeginGlobalScaledown(SlotEvent se)
        {
        }

        protected override void HandleBeginGlobalScaleup(SlotEvent se)
        {
        }
        #endregion Reel Frame Scaling

        #region Render Functions

        protected override void UpdateSprites()
        {
            // Advances every sprite's queued actions once per frame. This includes the timer
            // sprites dummyFade_sprite, pSprite_Sounds and pSprite_FSIntroSound, whose progress
            // several bonus states poll.
            pSprite_WinstackPanel.Update();

            base.UpdateSprites();

              dummyFade_sprite.Update();

            pSprite_Sounds.Update();
            pSprite_FSIntroSound.Update();

            pSprite_WinstackFreeSpinsText.Update();

            pSprite_WinstackFreeSpins.Update();

            pSprite_WinstackBonus.Update();
            pSprite_WinstackStart.Update();

            pSprite_TransitionOut.Update();
            pSprite_BonusGuarantee.Update();

            pSprite_FreeSpinsText.Update();
            pSprite_FreeSpinsAwarded.Update();

            pSprite_BlackBox.Update();

            for (int i = 0; i < 6; i++)
            {
                pSprites_BonusLandedGreen[i].Update();
                pSprites_BonusLandedRed[i].Update();
            }
        }
        #endregion Render Functions

        #region Cheat Stuff

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            GenerateFreeSpinsCheat();
            // Adds a cheat button that sets the remaining free-spin count to 1.
            pCheatWindow.AddCustomCheat("Reset FS", new HydraPhantomButton.HandleButtonEvent(GenerateResetNumberOfFSCheat), true);
        }

        private void GenerateResetNumberOfFSCheat(ButtonEvent e)
        {
            m_iNumberOfFreeSpins = 1;
        }

        private void GenerateFreeSpinsCheat()
        {
            // Builds a stop list for both reel sets. Reels 0 and 1 get a random stop that lands
            // symbol 0, and reels 2 to 5 keep the default stop of 0. It reads pListReelSets, so
            // the reel sets must exist before InitCheatWindow or a spin reset calls this method.
            int[][][] customCheats = new int[2][][];
            int set, j;
            HydraReelSet pSet;
            for (set = 0; set < 2; set++)
            {
                customCheats[set] = new int[6][];
                pSet = pListReelSets.At(set);
                for (j = 0; j < 6; j++)
                {
                    customCheats[set][j] = new int[1];
                    if (j < 2)
                    {
                        customCheats[set][j][0] = pSet.GetReel(j).GetRandomReelStopForDesiredLandingSymbol(0);
                    }
                }
            }
            pCheatWindow.ActivateFreeSpinCheat(customCheats);
        }

        #endregion Cheat Stuff

        #region Render Functions
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            // Creates every sprite through SpriteFactory, passing a number and a flag for each.
            // The two reveal sprites share one composition, and the six per-reel landing sprites
            // take the red and green particle systems by reel index.
            pSprite_ReelFrame = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_ReelFrame, 45, true);
            
              pSprite_WinstackPanel = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackPanel, 2, true);
            pSprite_WinstackLogo = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackLogo, 3, true);
            pSprite_WinstackLuck = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackLuck, 8, false);
            pSprite_WinstackPays = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackPays, 9, false);
            pSprite_WinstackStart = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackStart, 6, false);
            pSprite_WinstackBonus = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackBonus, 4, false);
            pSprite_WinstackCont = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackCont, 7, false);
            pSprite_WinstackFreeSpins = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_WinstackFreeSpins, 5, false);
            pSprite_RevealSymPay = new PhantomSprite[2];
            pSprite_RevealSymPay[0] = SpriteFactory.CreateSprite(assetMap_WickedDragon.pAEComp_RevealSymPay, 0, true);
            pSprite_RevealSymPay[1] = SpriteFactory.CreateSprite(assetMap_WickedDragon.pAEComp_RevealSymPay, 0, true);
            pSprite_FreeSpinsAwarded = SpriteFactory.CreateSprite(assetMap_WickedDragon.pTexture_FreeSpinsAwarded, 74, false);
            pSprite_FreeSpinsText = SpriteFactory.CreateSprite(assetMap_WickedDragon.pFont_FreeSpins, 75, false);
            pSprite_WinstackFreeSpinsText = SpriteFactory.CreateSprite(assetMap_WickedDragon.pFont_FreeSpins, 11, false);
            // Shrinks the winstack free-spin count to 0.3 scale and limits it to twice the width
            // of coordinate 11.
            pSprite_WinstackFreeSpinsText.SetScale(0.3f);
            pSprite_WinstackFreeSpinsText.SetDrawWithinWidth(pCoordLoader_WickedDragonHD.GetRect(11).w * 2.0f);

            pSprite_TransitionOut = SpriteFactory.CreateSprite(assetMap_WickedDragon.pParticleSystem_WickedDragonTransition, 0, true);
            pSprite_BonusGuarantee = SpriteFactory.CreateSprite(pAssetMap_Blade.pTexture_BonusGuarantee, 0, false);

            for (int i = 0; i < 6; i++)
            {
                pSprites_BonusLandedRed[i] = SpriteFactory.CreateSprite(assetMap_WickedDragon.pParticleSystem_EmperorHit[i], 0, true);
                pSprites_BonusLandedGreen[i] = SpriteFactory.CreateSprite(assetMap_WickedDragon.pParticleSystem_EmperessHit[i], 0, true);
            }
        }

        private void InitPaychartsMedia(HydraPaychart paychart)
        {

            // Adds six pages with the same background and sets the same payglass rect on each
            // pass. Elements are then attached by page index 0 to 5: pages 0 and 1 share the logo
            // and paytable, pages 2 and 3 share the free-spins bonus art, and pages 4 and 5 share
            // the free win lines art.
            for (int i = 0, pageCount = 6; i < pageCount; ++i)
            {
                paychart.AddPaychartPage(assetMap_WickedDragon.pTexture_HelpPageBackground);
                paychart.SetPayglassDrawRect(pCoordLoader_WickedDragonHD.GetRect(53));
            }

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpLogo, pCoordLoader_WickedDragonHD.GetRect(54), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPaytable, pCoordLoader_WickedDragonHD.GetRect(73), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1Box1, pCoordLoader_WickedDragonHD.GetRect(69), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1Box2, pCoordLoader_WickedDragonHD.GetRect(70), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1and2LineA, pCoordLoader_WickedDragonHD.GetRect(68), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1and2LineC, pCoordLoader_WickedDragonHD.GetRect(72), 0, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPageLineB, pCoordLoader_WickedDragonHD.GetRect(71), 0, false, 2);

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpLogo, pCoordLoader_WickedDragonHD.GetRect(54), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPaytable, pCoordLoader_WickedDragonHD.GetRect(73), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage2Box, pCoordLoader_WickedDragonHD.GetRect(67), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1and2LineA, pCoordLoader_WickedDragonHD.GetRect(68), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPageLineB, pCoordLoader_WickedDragonHD.GetRect(71), 1, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage1and2LineC, pCoordLoader_WickedDragonHD.GetRect(72), 1, false, 2);

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpLogo, pCoordLoader_WickedDragonHD.GetRect(54), 2, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 2, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpFreeSpinsBonus, pCoordLoader_WickedDragonHD.GetRect(66), 2, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage3LineA, pCoordLoader_WickedDragonHD.GetRect(64), 2, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPageLineB, pCoordLoader_WickedDragonHD.GetRect(63), 2, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage3LineC, pCoordLoader_WickedDragonHD.GetRect(62), 2, false, 2);

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpLogo, pCoordLoader_WickedDragonHD.GetRect(54), 3, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 3, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpFreeSpinsBonus, pCoordLoader_WickedDragonHD.GetRect(66), 3, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpFreeSpinsContd, pCoordLoader_WickedDragonHD.GetRect(65), 3, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage4LineA, pCoordLoader_WickedDragonHD.GetRect(61), 3, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage4LineB, pCoordLoader_WickedDragonHD.GetRect(60), 3, false, 2);

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpFreeWinLines, pCoordLoader_WickedDragonHD.GetRect(59), 4, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 4, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage5and6LineA, pCoordLoader_WickedDragonHD.GetRect(58), 4, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage5Box, pCoordLoader_WickedDragonHD.GetRect(57), 4, false, 2);

            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpFreeWinLines, pCoordLoader_WickedDragonHD.GetRect(59), 5, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpWMSlogo, pCoordLoader_WickedDragonHD.GetRect(55), 5, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage5and6LineA, pCoordLoader_WickedDragonHD.GetRect(58), 5, false, 2);
            paychart.AddElementTexture(assetMap_WickedDragon.pTexture_HelpPage6Box, pCoordLoader_WickedDragonHD.GetRect(56), 5, false, 2);
        }
        #endregion Render Functions

        #region Paychart Support
        public override void HandleNextPaychart(SlotEvent e)
        {
            // Only plays the click sound; the base handler is not called.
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
        #endregion Paychart Support

        #region Render Functions

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            // Draws the winstack panel and its labels under the symbols, then the winstack itself,
            // its logo and free-spin count, and the scaled reel frame last.
            pSprite_WinstackPanel.Draw();
            pSprite_WinstackLuck.Draw();
            pSprite_WinstackPays.Draw();
            pSprite_WinstackBonus.Draw();
            pSprite_WinstackCont.Draw();
            pSprite_WinstackFreeSpins.Draw();
            pWinstack.Draw();

            pSprite_WinstackLogo.Draw();
            pSprite_WinstackFreeSpinsText.Draw();

            DrawGlobalReelframeScalingSprite();
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // Landing particles are clipped to reel set 0's clip rect, and each reveal sprite is
            // clipped to its own rect from RevealBonusRound. Each clip is unset before the next
            // one is set.
            DrawUtils.SetClipRect(pListReelSets.At(0).GetClipRect());
            for (int i = 0; i < 6; i++) 
            {
                pSprites_BonusLandedGreen[i].Draw();
                pSprites_BonusLandedRed[i].Draw();
            }
            DrawUtils.UnSetClipRect();

            DrawUtils.SetClipRect(RevealClipRect[0]);
            pSprite_RevealSymPay[0].Draw();
            DrawUtils.UnSetClipRect();

            DrawUtils.SetClipRect(RevealClipRect[1]);
            pSprite_RevealSymPay[1].Draw();
            DrawUtils.UnSetClipRect();
        }

        public override void RenderPaylineLayer()
        {
            base.RenderPaylineLayer();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // The black box dims the game before the free-spin text, prompts, guarantee art and
            // transition are drawn over it.
            pSprite_BlackBox.Draw();
            pSprite_FreeSpinsText.Draw();
            pSprite_FreeSpinsAwarded.Draw();

            pSprite_WinstackStart.Draw();
            pSprite_BonusGuarantee.Draw();

            pSprite_TransitionOut.Draw();
        }
        #endregion Render functions

        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();
            // The reveal sprites are advanced here, not in UpdateSprites.
            pSprite_RevealSymPay[0].Update();
            pSprite_RevealSymPay[1].Update();

        }

        private PhantomRect GetClipRectForReelOnSet(int iReelID)
        {
            // Reel IDs 0 to 5 index pRect_CoordsForReels directly, and both reel sets use the same
            // rects.
            return pRect_CoordsForReels[iReelID];
        }

        public override String GetSlotName()
        {
            return "WickedDragon";
        }

        private float GetFreeSpinCountupDuration()
        {
            // Counts up at 150 ms per awarded spin, so 10 spins count up over 1500 ms.
            int freeSpins = (mathModel as WickedDragonMathModel).GetNumberOfFreeSpins(this.NumberOfConsecutiveBonusSymbols,
            this.ScatterBonusRound.IsBonusMixed());
            float duration = 150.0f;
            return freeSpins * duration;
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_WickedDragon.pSample_IntroMusic;
        }

        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            return this.pSprite_ReelFrame;
        }

        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            // Bonus 93 shows for 3000 ms and bonus 94 not at all; every other ID uses the base
            // timing.
            switch (iBonusID)
            {
                case 93: return 3000.0f;
                case 94: return 0.0f;
                default: return base.GetTimeToShowTriggeredForBonus(iBonusID);
            }
        }

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0.0f;
        }

        protected override int GetNumberOfFreeSpinsAwarded()
        {
            WickedDragonMathModel wdMathModel = mathModel as WickedDragonMathModel;
            return wdMathModel.GetNumberOfFreeSpins(this.NumberOfConsecutiveBonusSymbols,
                this.ScatterBonusRound.IsBonusMixed());
        }

        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> slotSymbolPositionsForPayline = new PhantomArrayList<SlotSymbolPosition>();

            // Turns a payline shape into one position per reel, pairing the reel index with the
            // row the shape gives for that reel. An index below 0 yields an empty list.
            if (iPaylineIndex > -1)
            {
                int[][] paylineShapes = pPaylineConfiguration.GetPaylineShapes();
                int[] paylineShape = paylineShapes[iPaylineIndex];
                for (int symbol = 0; symbol < paylineShape.Length; ++symbol)
                {
                    SlotSymbolPosition temp = new SlotSymbolPosition(symbol, paylineShape[symbol]);
                    slotSymbolPositionsForPayline.Add(temp);
                }
            }
            return slotSymbolPositionsForPayline;
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts,
                                                  bool bDoBonusOnlyPayout)
        {
            
            // Before paying, adds each dummy payline from the active set to the winstack, with its
            // positions and symbol count, all at index 0 and at the current bet per line. The base
            // then pays out.
            PhantomArrayList<WinningLineInfo> dummyPaylines = pListReelSets[GetAppropriateReelSet()]
                .GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);


            if (pWinstack != null)
            {
                pWinstack.SetBetPerLineForLines(m_iBetPerLine);


                for (int count = 0; count < dummyPaylines.Size(); ++count)
                {
                    PhantomArrayList<SlotSymbolPosition> positions = GetSlotSymbolPositionsForPayline(dummyPaylines[count].paylineIndex);
                    pWinstack.AddPaylineInformationForPaylineIndex(0, dummyPaylines[count].paylineIndex, positions, dummyPaylines[count],
                        dummyPaylines[count].winningSymbolCount, m_iBetPerLine);
                }
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        protected override bool GameDoesClickToContinue()
        {
            return true;
        }

        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            // Builds the bonus line from the bonus symbols on active sets, walking reels from the
            // left and stopping at the first reel without one: bonuses on reels 0, 1 and 3 collect
            // reels 0 and 1 only. A symbol counts only on the set GetAppropriateReelSet picks and
            // only while ShouldTriggerFSBonus holds; otherwise reel 0 finds none and the line
            // stays empty. The set loop starts at 0 whatever iSetIDToQuery is.
            PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol winningHydraSymbol = null;
            int set = iSetIDToQuery;
            int reel;
            int row;
            WinningLineInfo winningLine = new WinningLineInfo();
            winningLine.winningLineType = pBonusInfo.line.winningLineType;

            for (set = 0; set < pListReelSets.Size(); set++)
            {
                if (pListReelSets.At(set).GetIsActive() == true)
                {
                    for (reel = 0; reel < pListReelSets.At(set).GetNumberOfReels(); reel++)
                    {
                        bool bDidFindBonusSymbolOnReel = false;
                        for (row = 1; row < pListReelSets.At(set).GetNumberOfVisibleRowsForReel(reel) + 1;
                                row++)
                        {
                            winningHydraSymbol = pListReelSets.At(set).GetHydraSymbolImage(reel, row);
                            if (winningHydraSymbol.IsBonusSymbol() && set == this.GetAppropriateReelSet()
                                && this.ShouldTriggerFSBonus())
                            {
                                winningLine.AddSymbolOfInterest(reel, row);
                                winningLine.SetWinningHydraSymbol(winningHydraSymbol);
                                winningSymbols.Add(winningHydraSymbol);
                                bDidFindBonusSymbolOnReel = true;
                            }
                        }

                        if (!bDidFindBonusSymbolOnReel)
                        {
                            break;
                        }
                    }
                }
            }

            // Counts symbols, not reels, so two bonus symbols on one reel both count.
            winningLine.winningSymbolCount = winningSymbols.Size();
            winningLine.SetSymbolsInPayline(winningSymbols);
            winningLine.payboxColor = GetColorForBonusPaybox();
            // The reel set only shows the line when the bonus asks for payline info. The winstack
            // always gets the line, and the bonus keeps it as its own line.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets.At(this.GetAppropriateReelSet()).AddWinningLine(winningLine);
            }
            pWinstack.SetBonusToDisplay(winningLine);
            pBonusInfo.line = winningLine;
        }

        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            // Applies the minimum free-spin payout of five times the total bet unless the last
            // round had 4 or more triggering bonus symbols. For example, with a total bet of 80
            // and a win of 200, the win is raised to 400.
            if (this.m_i64FreeSpinWinAmount < 5L * this.GetTotalBetAmount(false) 
                && this.iNumberOfBonusSymbolsTriggeredLastFreeSpinRound < 4)
            {
                this.m_i64FreeSpinWinAmount = 5L * this.GetTotalBetAmount(false);
            }

            line.creditsWon = this.m_i64FreeSpinWinAmount;
            line.text = this.GetFreeSpinsPaidText(line.creditsWon);
            // Reset here so a count from one round is not carried into the next.
            this.iNumberOfBonusSymbolsTriggeredLastFreeSpinRound = 0;
        }

        protected override void InitFSClickToContinue()
        {
            int freeSpins = this.GetNumberOfFreeSpinsAwarded();
            float time = PhantomUtil.PhantomGetTimeMS();
            float countupDuration = GetFreeSpinCountupDuration();
            clicked = false;

            // Outside insta mode, schedules the award screen. It shows the winstack with a count
            // of 0, the free-spins label and the start prompt, and dims the game. After twice the
            // reel frame's scale-down time, it counts up the awarded spins with one tick sound per
            // spin.
            if (!bInstaSpinsEnabled) 
            {
                pWinstack.SetVisibility(true);
                pSprite_WinstackBonus.SetFadeLevel(0.0f);
                pSprite_WinstackFreeSpinsText.QueueChangeText(time, "0");
                pSprite_WinstackFreeSpinsText.QueueFade(time, 0.0f, 1.0f, 0.0f);

                pSprite_WinstackFreeSpins.QueueFade(time, 0.0f, 1.0f, 0.0f);
                pSprite_WinstackStart.QueueFade(time, 0.0f, 1.0f, 1.0f);

                pAccum_FSAwarded.Reset();

                // Wait for the reelframe to scale down before counting up the awarded free spins
                time += GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()) * 2.0f;

                pAccum_FSAwarded.Add(freeSpins, countupDuration, time);

                int tickDisplayCount;
                float FSTickTime = time;
                // Ticks are spaced evenly across the count-up. For example, 10 spins over 1500 ms
                // tick every 150 ms, with the first tick 150 ms after the start and the last at
                // the end.
                float singleTickToWait = countupDuration / freeSpins;
                for (tickDisplayCount = 0; tickDisplayCount < freeSpins; tickDisplayCount++)
                {
                    FSTickTime = FSTickTime + singleTickToWait;
                    pSprite_Sounds.QueuePlaySound(FSTickTime, this.assetMap_HydraBase.pSample_menuup);
                }
                pSprite_BlackBox.SetFadeLevel(0.7f);

                time = time + countupDuration;
            }
        }

        protected override void UpdateFSClickToContinue()
        {
            // Pulses the start prompt with 1000 ms fades while waiting. The first click, or any
            // frame in insta mode, queues a 300 ms wait, awards the whole count at once and drops
            // pending tick sounds. Once that wait ends, the award sprites are cleared, the logo
            // restored, the intro music played and the state advanced.
            float time = PhantomUtil.PhantomGetTimeMS();
            pAccum_FSAwarded.Update();
            
            if (!bInstaSpinsEnabled)
            {
                if (pSprite_WinstackStart.ActionsComplete())
                {
                    // Once a fade finishes, the next fade goes the other way: a sprite at full
                    // fades out, and anything lower fades back in.
                    if (pSprite_WinstackStart.GetFadeLevel() > 0.99f)
                        pSprite_WinstackStart.QueueFade(time, 1.0f, 0.0f, 1000.0f);
                    else
                        pSprite_WinstackStart.QueueFade(time, 0.0f, 1.0f, 1000.0f);
                }
            }

            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                if (!clicked)
                {
                    dummyFade_sprite.QueueFade(time, 0.0f, 300.0f);
                    pAccum_FSAwarded.AwardRemainingCredits();
                }
                pSprite_Sounds.ClearActionsQueue();
                clicked = true;
            }

            if (dummyFade_sprite.ActionsComplete() && clicked)
            {
                pSprite_WinstackFreeSpins.SetFadeLevel(0.0f);
                pSprite_WinstackFreeSpinsText.SetFadeLevel(0.0f);
                pSprite_WinstackStart.ClearActionsQueue();
                pSprite_WinstackStart.SetFadeLevel(0.0f);
                pSprite_WinstackLogo.SetFadeLevel(1.0f);
                pSprite_BlackBox.SetFadeLevel(0.0f);
                pSprite_FSIntroSound.QueuePlaySound(time, this.assetMap_WickedDragon.pSample_IntroMusic);
                this.CheckPayoutStatus();
            }
        }

        protected override void InitFSRetrigger()
        {
            // Shows the retrigger count and its label at full, then hides both instantly 3000 ms
            // later; UpdateFSRetrigger waits for that.
            float time = PhantomUtil.PhantomGetTimeMS();
            base.InitFSRetrigger();
            
            if (!bInstaSpinsEnabled) 
            {
                pSprite_FreeSpinsAwarded.SetFadeLevel(1.0f);

                pSprite_FreeSpinsText.SetText(this.GetNumberOfRetriggerSpinsAwarded().ToString());
                pSprite_FreeSpinsText.SetFadeLevel(1.0f);

                pSprite_FreeSpinsText.QueueFade(time + 3000, 1.0f, 0.0f, 0.0f);
                pSprite_FreeSpinsAwarded.QueueFade(time + 3000, 1.0f, 0.0f, 0.0f);
            }
        }

        protected override void UpdateFSRetrigger()
        {
            
            // Advances as soon as the text sprite has no pending actions; in insta mode nothing is
            // queued on it here.
            if (pSprite_FreeSpinsText.ActionsComplete()) 
            {
                this.CheckPayoutStatus();
            }
        }

        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            base.FadeToFreeSpinReelPlate(fDuration);
        }

        public override void TriggerFreeSpins()
        {
            base.TriggerFreeSpins();
            // The winstack shows the line of the last bonus on the current bonus stack.
            pWinstack.SetBonusToDisplay(m_CurrentBonusStack.Last().line);
        }

        public override int GetMultiplierForPayout()
        {
            // Free-spin payouts are doubled through the delegate that CreateReelSet attaches to
            // each reel set.
            if (this.m_bDoingFreeSpins) 
            {
                return 2;
            }
            return 1;
        }

        private void ShowBonusGuaranteeAsset(float fTimeToStartShowing, float fDurationToShow)
        {
            // Shows the guarantee art instantly with its sound at the start time, and hides it
            // instantly fDurationToShow later.
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 0.0f, 1.0f, 0.0f);
            pSprite_BonusGuarantee.QueuePlaySound(fTimeToStartShowing, this.assetMap_WickedDragon.pSample_BonusGuarantee);
            fTimeToStartShowing += fDurationToShow;
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 1.0f, 0.0f, 0.0f);
        }

        private void AddClickToContinueBonus(BonusInformation freeSpins)
        {
            // The click-to-continue runs as a task inside the free-spins bonus, through that
            // bonus's own task queue.
            BonusInformation doClickToContinue = new ClickToContinueBonusInformation();
        
            freeSpins.m_TaskQueue.Add(doClickToContinue);
        }

        protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Free-spin bonus 92 carries the awarded count, the bonus-symbol line and a
            // click-to-continue subtask, and goes to the front of the queue.
            BonusInformation freeSpins = new BonusInformation();
            freeSpins.bHideHUDItems = false;
            freeSpins.bNeedsToShowPaylineInfo = true;
            freeSpins.bNeedToShowTriggeredText = true;
            freeSpins.m_bUsePayoutTaskQueue = true;
            freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            freeSpins.iUniqueID = 92;
            freeSpins.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : 2000.0f;
            freeSpins.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1.0f : GetTimeToTransitionOutOfForBonus(freeSpins.iUniqueID);
            freeSpins.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            freeSpins.line.winningLineType = WinningLineTypes.BONUS;
            AddClickToContinueBonus(freeSpins);
            SetWinningLinesForBonus(freeSpins, 0);

            theQueue.PushFront(freeSpins);
        }

        private void AddFreeSpinsTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Transition-in bonus 93 shows no payline and has no payout task queue; outside insta
            // mode it shows for 2000 ms.
            BonusInformation dummyWinstack = new BonusInformation();
            dummyWinstack.eTaskType = BonusRoundTasks.BONUS;
            dummyWinstack.iUniqueID = 93;
            dummyWinstack.bHideHUDItems = false;
            dummyWinstack.bNeedsToShowPaylineInfo = false;
            dummyWinstack.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : 2000.0f;
            dummyWinstack.fTimeToTransitionOutOf = 0.0f;
            dummyWinstack.m_bUsePayoutTaskQueue = false;
            dummyWinstack.line.winningLineType = WinningLineTypes.BONUS;

            theQueue.PushFront(dummyWinstack);
        }

        private void AddClickToContinueBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Builds bonus 97 for the click-to-continue prompt, with a symbols-of-interest line
            // taken from the appropriate reel set.
            BonusInformation fsIntro = new BonusInformation();
            fsIntro.bHideHUDItems = false;
            fsIntro.bNeedsToShowPaylineInfo = false;
            fsIntro.bNeedToShowTriggeredText = false;
            fsIntro.eTaskType = BonusRoundTasks.BONUS;
            fsIntro.iUniqueID = 97;
            fsIntro.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : 2000.0f;
            fsIntro.fTimeToTransitionOutOf = 10.0f;
            fsIntro.m_bUsePayoutTaskQueue = false;
            fsIntro.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            this.SetWinningLinesForBonus(fsIntro, GetAppropriateReelSet());

            theQueue.PushFront(fsIntro);
        }

        private void AddFSIntroBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Intro bonus 6 shows for 1000 ms outside insta mode and takes the bonus-symbol line
            // that InitFSIntro puts on the winstack.
            BonusInformation fsIntro = new BonusInformation();
            fsIntro.eTaskType = BonusRoundTasks.BONUS;
            fsIntro.iUniqueID = 6;
            fsIntro.bHideHUDItems = false;
            fsIntro.bNeedsToShowPaylineInfo = false;
            fsIntro.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : 1000.0f;
            fsIntro.fTimeToTransitionOutOf = 0.0f;
            fsIntro.m_bUsePayoutTaskQueue = false;
            fsIntro.line.winningLineType = WinningLineTypes.BONUS;
            this.SetWinningLinesForBonus(fsIntro, GetAppropriateReelSet());

            theQueue.PushFront(fsIntro);
        }


        protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Retrigger bonus 95 shows triggered text and goes to the front of the queue.
            BonusInformation retrigger = new BonusInformation();
            retrigger.bHideHUDItems = false;
            retrigger.bNeedsToShowPaylineInfo = false;
            retrigger.bNeedToShowTriggeredText = true;
            retrigger.eTaskType = BonusRoundTasks.BONUS;
            retrigger.iUniqueID = 95;
            retrigger.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : GetTimeToShowTriggeredForBonus(retrigger.iUniqueID);
            retrigger.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1.0f : GetTimeToTransitionOutOfForBonus(retrigger.iUniqueID);
            retrigger.m_bUsePayoutTaskQueue = false;
            retrigger.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            theQueue.PushFront(retrigger);
        }

        private void AddRevealBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation revealBonus = new RevealBonusInformation();

            AddBonusToQueue(revealBonus, theQueue);
        }

        private void AddScatterBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation scatterBonus = new ScatterBonusInformation();

            AddBonusToQueue(scatterBonus, theQueue);
        }

        protected override void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Transition-out bonus 94 is added through AddBonusToQueue rather than pushed to the
            // front; outside insta mode its triggered time is 0 ms.
            BonusInformation revealBonus = new BonusInformation();
            revealBonus.bHideHUDItems = false;
            revealBonus.bNeedsToShowPaylineInfo = false;
            revealBonus.bNeedToShowTriggeredText = false;
            revealBonus.eTaskType = BonusRoundTasks.BONUS;
            revealBonus.iUniqueID = 94;
            revealBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : GetTimeToShowTriggeredForBonus(revealBonus.iUniqueID);
            revealBonus.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 1.0f : GetTimeToTransitionOutOfForBonus(revealBonus.iUniqueID);
            revealBonus.m_bUsePayoutTaskQueue = false;
            revealBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            this.AddBonusToQueue(revealBonus, theQueue);
        }

        public override void InitBonus()
        {
            // Routes bonus IDs 4 (reveal), 5 (scatter) and 6 (free-spin intro) to this game's
            // handlers and every other ID to the base; UpdateBonus uses the same mapping.
            switch (GetCurrentBonusID())
            {
                case 4: InitRevealBonus();
                    break;
                case 5: InitScatterBonus();
                    break;
                case 6: InitFSIntro();
                    break;
                default: base.InitBonus();
                    break;
            }
        }

        protected void InitFSIntro()
        {
            // Outside insta mode, swaps the logo for the winstack showing the current bonus line.
            // A short dummy action is always queued, and UpdateFSIntro and
            // UpdateBonusTriggeredState wait for it.
            float time = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_WinstackLogo.SetFadeLevel(0.0f);
                pWinstack.SetVisibility(true);
                pWinstack.SetBonusToDisplay(m_CurrentBonusStack.Last().line);
                pSprite_WinstackBonus.SetFadeLevel(1.0f);
                
            }
            dummyFade_sprite.QueueDummyAction(time, 1.0f);
        }

        protected override void InitFSTransIn()
        {
            // Only makes the winstack visible; UpdateFSTransIn then waits on dummyFade_sprite.
            pWinstack.SetVisibility(true);
        }

        protected override void InitFSTransOut()
        {
            // Starts the transition particles and outro music and sets the end time 1000 ms ahead.
            // If free-spin winnings plus the guarantee offset fall short of five times the total
            // bet, the guarantee art shows for 2000 ms from that end time. In insta mode,
            // timeToWait keeps its earlier value.
            float time = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled) 
            {
                pSprite_TransitionOut.QueueStartAnimation(time);
                this.assetMap_WickedDragon.pSample_OutroMusic.Play();
                timeToWait = time + 1000.0f;
                long theWinAmount = 5L * GetTotalBetAmount(false);
                if (m_i64FreeSpinWinAmount + this.i64BonusGuaranteeOffset < theWinAmount)
                {
                    ShowBonusGuaranteeAsset(timeToWait, 2000.0f);
                }
            }
        }

        private void InitScatterBonus()
        {
            // Counts the run of consecutive scatter symbols on the active set. In the base game a
            // run of 2 or more queues free spins; during free spins it queues a retrigger instead,
            // and when no spins remain and nothing retriggered, the transition out.
            ScatterBonusRound.SetReelSet(pListReelSets[GetAppropriateReelSet()]);
            NumberOfConsecutiveBonusSymbols = ScatterBonusRound.FindNumberOfConsecutiveScatterSymbols();
            
            if (!m_bDoingFreeSpins)
            {                    
                if (NumberOfConsecutiveBonusSymbols > 1)
                {
                    // Each call pushes to the front, so the queue runs in the reverse order of
                    // these calls: intro (6), then transition in (93), then free spins (92).
                    this.AddFreeSpinsBonusToQueue(GetRelevantTaskQueue());
                    this.AddFreeSpinsTransInBonusToQueue(GetRelevantTaskQueue());
                    this.AddFSIntroBonusToQueue(GetRelevantTaskQueue());
                }
            }
            else
            {
                if (NumberOfConsecutiveBonusSymbols > 1)
                {
                    this.AddRetriggerBonusToQueue(GetRelevantTaskQueue());
                    bHasRetriggered = true;
                }
            

                if ((m_iNumberOfFreeSpins == 0) && !bHasRetriggered && GameDoesDoTransOut())
                {
                    AddTransOutBonusToQueue(GetRelevantTaskQueue());
                }
            }
        }
        private void InitRevealBonus()
        {
            // Points the reveal at the active reel set, starts it, and refreshes the clip rects
            // that the overlay draws the reveal sprites in.
            RevealBonusRound.SetReelSet(pListReelSets[GetAppropriateReelSet()]);
            RevealBonusRound.InitReveal();
            RevealClipRect = RevealBonusRound.GetClipRectForReveal();
        }



        public override void UpdateBonusTriggeredState()
        {
            
            base.UpdateBonusTriggeredState();
            // While bonus 6 shows its trigger, the last bonus line is recreated on set 0 each time
            // the timer sprite goes idle. Outside insta mode, a new 2000 ms wait is then queued.
            if (GetCurrentBonusID() == 6)
            {
                if (dummyFade_sprite.ActionsComplete())
                {
                    WinningLineInfo duplicateLine = m_CurrentBonusStack.Last().line;
                    HydraReelSet pReelSet = this.pListReelSets[0];
                    pReelSet.CreatePayline(duplicateLine);

                    if (!bInstaSpinsEnabled)
                    {
                        dummyFade_sprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 2000.0f);
                    }
                }
            }
        }

        public override void UpdateBonus()
        {
        
            switch (GetCurrentBonusID())
            {
                case 4: UpdateRevealBonus();
                        break;
                case 5: UpdateScatterBonus();
                        break;
                case 6: UpdateFSIntro();
                        break;
                default: base.UpdateBonus();
                    break;
            }

            // The game overlay layer is updated after every bonus update, whichever bonus ran.
            UpdateGameOverlayLayer();
        }

        private void UpdateFSIntro()
        {
            // Advances once the short dummy action from InitFSIntro has completed.
            if (dummyFade_sprite.ActionsComplete())
            {
                this.CheckPayoutStatus();
            }
        }
        private void UpdateScatterBonus()
        {
            // Finishes in a single frame, because InitScatterBonus already queued all the
            // follow-up tasks.
            this.CheckPayoutStatus();
        }
        private void UpdateRevealBonus()
        {
            // Advances the reveal every frame and moves on once it reports completion.
            RevealBonusRound.Update();

            if (RevealBonusRound.IsUpdateComplete())
            {
                this.CheckPayoutStatus();
            }
        }

        protected override void UpdateFSTransIn()
        {
            // Advances once dummyFade_sprite has no pending actions.
            if (dummyFade_sprite.ActionsComplete()) 
            {
                this.CheckPayoutStatus();
            }
        }

        protected override void UpdateFSTransOut()
        {
            float time = PhantomUtil.PhantomGetTimeMS();
            // Advances once the time set in InitFSTransOut has passed.
            if (timeToWait < time)
            {
                this.CheckPayoutStatus();
            }
        }

        public override void UpdateFreeSpinsTriggeredState()
        {
            base.UpdateFreeSpinsTriggeredState();
            // After the base handles the trigger, the math model's reel probabilities are reset
            // with true.
            mathModel.ResetReelProbs(true);
        }
        
        protected override void FadeOutIntro(float fFadeTime)
        {
	        // The bSampleIntroPlaying flag makes the intro fade-out queue only once; the base
	        // method is not called.
	        if (bSampleIntroPlaying)
	        {
	            bSampleIntroPlaying = false;
		        pSprite_IntroMusicController.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeTime, m_pSampleIntro, false);
		    }
        }

        

        private void PlayBonusLanding(int iSetID, int iReelID)
        {
            // Outside insta mode, locates the landed bonus on this reel and plays the red or green
            // landing effect according to its colour. Insta mode skips the effect, but
            // HandleReelLandedEvent still raises the landing count.
            if (!bInstaSpinsEnabled) 
            {
                BonusLandingInfo.SetReelSet(pListReelSets.At(iSetID));
                BonusLandingInfo.FindBonusLandingInformation(iReelID);

                if (BonusLandingInfo.BonusIsRed())
                {
                    PlayAnimationAndSound(iSetID, iReelID, pSprites_BonusLandedRed);
                }
                else 
                {
                    PlayAnimationAndSound(iSetID, iReelID, pSprites_BonusLandedGreen);
                }
            }
        }

        private void PlayAnimationAndSound(int iSetID, int iReelID, PhantomSprite[] pSprites_BonusLanded)
        {
            // Schedules everything on the reel's own sprite. At 300 ms from now it appears at
            // full, starts its animation and plays the trigger sound for the current landing
            // count; at 800 ms a 250 ms fade-out begins. For example, the third bonus reel in the
            // run plays pSamples_BonusTrigs[2].
            float time = PhantomUtil.PhantomGetTimeMS();
            time += 300.0f;
            pSprites_BonusLanded[iReelID].SetMidPosition(BonusLandingInfo.GetMidPosition());
            pSprites_BonusLanded[iReelID].QueueFade(time, 0.0f, 1.0f, 0.0f);
            pSprites_BonusLanded[iReelID].QueueStartAnimation(time);
            pSprites_BonusLanded[iReelID].QueueFade(time + 500.0f, 1.0f, 0.0f, 250.0f);
            pSprites_BonusLanded[iReelID].QueuePlaySound(time, pSamples_BonusTrigs[iNumberOfBonusSymbolsLanded], false);
        }

    }//Closing for Class
} //Closing for the NameSpace
