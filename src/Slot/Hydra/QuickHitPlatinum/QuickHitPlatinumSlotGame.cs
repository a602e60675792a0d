namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
    using RENNOTIA.Foundation.Slot.Hydra;
      
    /// <summary>
    /// Retrieval code of the game. Builds a Hydra game according to utilities provided by basewms.
    /// </summary>
    public class QuickHitPlatinumSlotGame : HydraReelSlotGame
    {        
        // symbol ids
        private const int c_iBonusID = 8;
        private const int c_iLogoID = 9;
        private const int c_iPlatinumID = 10;

        private const float c_fYTrailScale = 1.149f;

        // pickem substates
        private const int POINT_INITIAL = 0;
        private const int POINT_WAIT_FOR_PICK = 1;
        private const int POINT_REVEAL = 2;
        private const int POINT_EVALUATE = 3;
        private const int POINT_BONUS_END_SUBSTATE = 4;

        // bonus ids
        private const int bonusPickemTransIn = 0;
        private const int bonusPickem = 1;
        private const int bonusTransInB = 2;
        private const int bonusFreeSpins = 3;
        private const int bonusRetrigger = 4;
        private const int bonusTransOutA = 6;
        private const int bonusTransOutB = 7;

        //start HydraQhpGame
        private QuickHitPlatinumAssetMap pAssetMap_QHP;        
        private QuickHitPlatinumPayDetailsRenderer pPayDetailsRenderer;
        private HydraSymbol[][] pSymbols;

        private int nBonusHitsPlayed;
        private int nLogoSymbolsLanded;
        private int nPlatinumSymbolsLanded;

        private PhantomSprite pSprite_Reelframe;
        private PhantomSprite pSprite_Logo;
        private PhantomSprite pSprite_Transition;
        private PhantomSprite pSprite_PickemBackdrop;

        private PhantomSprite pSprite_LeftProgressiveText;
        private PhantomSprite pSprite_RightProgressiveText;
        private PhantomSprite pSprite_BonusTimer;

        // pickem important variables
        private PhantomArrayList<HydraPickemObject> pList_PickemObjs;

        private int iLastPrizeValue;

        private int[] iPrizePickedCounts;   // containers which shows count of picked symbols of 0-5 where 5 is empty
        private bool[] bIsPickemUnpicked;   // container which indicates if an object index via test has been picked yet

        private int iPickemSubstate;
        
        private PhantomSprite[][] pSprites_RedPickedIndicators;         // array of sprites which contains list of the numerous red indicators

        // pickem pick indicators
        private PhantomArrayList<int>[] pLists_PickedIds;               // 2d array of sprites which is used to indicate that a certain element has been selected. A picked control is permanently locked and cannot be changed until
                                                                // the bonus has been completed
        private PhantomArrayList<PhantomPoint>[] pLists_PickedCenterPoints;     // 2d center points related to button controls being picked
        private PhantomSprite[] pSprites_RedTrails;         // array of red trails which appears when three prizes have been accumulated
        private PhantomSprite[] pSprites_ButtonCovers;      // array of covers on selected buttons

        // progressive variables
        private long[] i64LeftProgressiveMultipliers;       // multiipler container for the left progressive symbols   SYMBOL 9 -4- 5  7   9
        private long[] i64RightProgressiveMultipliers;      // Multiplier container for the right progressive symbols  SYMBOL 9 -5- 6  8   5

        // symbol, free spin retrigger variables.
        private bool bIsWildPicked;
        private int nTotalFreeSpins;                        // keeps track of the count of overall free spins tally
        private int nMaxFreeSpins;                          // variable which defines the upper bound of free spins for platinum quickhits
        private bool bIsPossibleToRetrigger;                // Indicates if it is possible to retrigger. Its value should change when a user has hit the maximzum amount of free spins for the party

        private HydraInfotext pInfotext_LeftProgressive;    // infotext for the left progressive
        private HydraInfotext pInfotext_RightProgressive;   // infotext for the right progressive
        private int iShowPickCheatId;                       // container which holds the index of the show picks cheat button
        private bool bIsShowPickEnabled;                    // container which indicates if the prices are currently visible

        private PhantomPoint pPoint_RedTrailOffset;         // vector used to transform what the absolute padding should be when displaying red trail. The x property on this is an extension from the left and y vector is an extension from the bottom
        private RandomWithoutRepeat pRWR_Storyboard;        // refresher random without repeat which generates the indices for the tracks to play

        //end HydraQhpGame
        private PhantomSprite pSprite_SoundPlayer = new PhantomSprite();
       
        public QuickHitPlatinumSlotGame(): base()
        {
            
        }
        public override string GetSlotName()
        {
            return "Quick Hits Platinum";
        }
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // Instantiate and add the QHP asset map.            
            this.pAssetMap_QHP = new QuickHitPlatinumAssetMap(atlas);
            this.assetMapManager.Add(this.pAssetMap_QHP);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            //start HydraQhpGame.InitPreAssetVariables()
            this.m_iNumberOfPaylines = 30;
            this.m_iNumberOfPaycharts = 6;
            this.m_iPaylinesBetCount = 30L;
            this.nMaxFreeSpins = 50;
            // 5 lies outside POINT_INITIAL..POINT_BONUS_END_SUBSTATE, so the first
            // SwitchToSubstate has no exit handler to run.
            this.iPickemSubstate = 5;

            // ** Rect clip for items inside the bonus **
            this.pSprite_BonusTimer = new PhantomSprite();

            // create array with items
            this.pList_PickemObjs = new PhantomArrayList<HydraPickemObject>();

            // Initialize sniffer variables
            this.iPrizePickedCounts = new int[6];
            // The size sets the button count: EnterInitialSubstate creates one pickem object per
            // entry.
            this.bIsPickemUnpicked = new bool[20];        // has 20 buttons sincee its how many spots we have to pick from                        

            this.pLists_PickedCenterPoints = new PhantomArrayList<PhantomPoint>[6];
            // Only the first six lists are indexed by prize value; every list is cleared together
            // in ResetPickedIndicesArray.
            this.pLists_PickedIds = new PhantomArrayList<int>[6 + 13];
            
            // initialize arraylist of sprite
            this.pSprites_RedTrails = new PhantomSprite[3];

            this.bIsWildPicked = false;

            for (int iIndex = 0; iIndex < this.pLists_PickedCenterPoints.Length; ++iIndex)
            {
                this.pLists_PickedCenterPoints[iIndex] = new PhantomArrayList<PhantomPoint>();
            }

            for (int iIndex = 0; iIndex < this.pLists_PickedIds.Length; ++iIndex)
            {
                this.pLists_PickedIds[iIndex] = new PhantomArrayList<int>();
            }
            

            // set variable zero first for picked counter and elements
            this.ResetPickemPrizePickedCount();
            this.ResetPickemButtonPickedArray();
          
            // set clear via functions
            this.ResetPickedCenterPointsArray();
            this.ResetPickedIndicesArray();


            // show picks toggler
            this.bIsShowPickEnabled = false;

            // ** Static Red Trail Offset **
            this.pPoint_RedTrailOffset = new PhantomPoint(0.7f,-1.4f);
            //end HydraQhpGame.InitPreAssetVariables()
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();

            //start HydraQhpGame.InitInfotexts()
     #region Init Left Progressive
            this.pInfotext_LeftProgressive = new HydraInfotext(1, 3);
            this.pInfotext_LeftProgressive.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);

            // sprite for left progressive number
            PhantomSprite pSprite_LeftProg = new PhantomSprite();            
            pSprite_LeftProg.CreateFromTileMap(this.pAssetMap_QHP.pTileMap_LeftProgressive);
            pSprite_LeftProg.SetMidPosition(this.pAssetMap_QHP.pCoords.GetMidPoint(33));
            
            this.pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_LeftProg, ChangeTileLeft, DoNothing);
            this.pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_LeftProg, ChangeTileLeft, DoNothing);
            this.pInfotext_LeftProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_LeftProg, ChangeTileLeft, DoNothing);
    #endregion            

      #region Init Right Progressive
            this.pInfotext_RightProgressive = new HydraInfotext(1, 3);
            this.pInfotext_RightProgressive.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);

            // sprite for right progressive number
            PhantomSprite pSprite_RightProg = new PhantomSprite();            
            pSprite_RightProg.CreateFromTileMap(this.pAssetMap_QHP.pTileMap_RightProgressive);
            pSprite_RightProg.SetMidPosition(this.pAssetMap_QHP.pCoords.GetMidPoint(34));
            
            this.pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_RightProg, ChangeTileRight, DoNothing);
            this.pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_RightProg, ChangeTileRight, DoNothing);
            this.pInfotext_RightProgressive.AddInfotextSpriteAndTransitionDelegates(pSprite_RightProg, ChangeTileRight, DoNothing);
#endregion

            //end HydraQhpGame.InitInfotexts()
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            //start HydraQhpGame.InitBaseGameCoords()
            // Adjust the HYDRA reel plate rect.
            this.pList_HydraBaseCoords.ReplaceAt(0, this.pAssetMap_QHP.pCoords.GetRect(0));     // 0 is the index of the reel_apron in the CSV QHP_fullcoords. Its at the 2nd row
            //end HydraQhpGame.InitBaseGameCoords()
        }

        protected override void InitDashboard()
        {
            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
            {
                base.InitDashboard();

                //start HydraQhpGame.InitDashboard()
                CoordLoader coords = this.pAssetMap_QHP.pCoords;

                // text items for base game
                this.pDashboard.ActivateDashElement(0, 0, pAssetMap_QHP.pTexture_Meter, coords.GetMidPoint(12));
                this.pDashboard.ActivateDashElement(0, 5, pAssetMap_QHP.pTexture_Bet, coords.GetMidPoint(18));
                this.pDashboard.ActivateDashElement(0, 7, pAssetMap_QHP.pTexture_Cash, coords.GetMidPoint(15));

                // text items for freegame
                this.pDashboard.ActivateDashElement(1, 0, pAssetMap_QHP.pTexture_Meter, coords.GetMidPoint(12));
                this.pDashboard.ActivateDashElement(1, 5, pAssetMap_QHP.pTexture_Bet, coords.GetMidPoint(18));
                this.pDashboard.ActivateDashElement(1, 7, pAssetMap_QHP.pTexture_Cash, coords.GetMidPoint(15));

                // free spin text information
                this.pDashboard.ActivateDashElement(1, 6, pAssetMap_QHP.pTexture_FreeGameRemaining, coords.GetMidPoint(16));      // free games remaining                
            
                 // Meters
                this.pDashboard.ActivateMeter(0, 2, this.pAssetMap_QHP.pFont_MeterNumber, coords.GetRect(24));         // meter base
                this.pDashboard.ActivateMeter(0, 3, this.pAssetMap_QHP.pFont_MeterNumber, coords.GetRect(22));         // bet                
                this.pDashboard.ActivateMeter(0, 8, pAssetMap_QHP.pFont_WinNumber, coords.GetRect(20));                  // meter


                // Meters for free games
                this.pDashboard.ActivateMeter(1, 2, this.pAssetMap_QHP.pFont_MeterNumber, coords.GetRect(24));         // meter free
                this.pDashboard.ActivateMeter(1, 3, this.pAssetMap_QHP.pFont_MeterNumber, coords.GetRect(22));         // bet
                this.pDashboard.ActivateMeter(1, 8, pAssetMap_QHP.pFont_WinNumber, coords.GetRect(20));                  // meter
                this.pDashboard.ActivateMeter(1, 4, this.pAssetMap_QHP.pFont_MeterNumber, coords.GetRect(23));

                // paytable button button
                this.pDashboard.ActivateButton(0, 2, this.pAssetMap_QHP.pTextures_HelpButton, coords.GetRect(14), coords.GetMidPoint(14));
                //end HydraQhpGame.InitDashboard()
            }
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            //start HydraQhpGame.InitMathModel()
            this.mathModel = new QuickHitPlatinumMathClass();
            this.mathModel.SetMathLoader(this.pAssetMap_QHP.pMaths);
            this.mathModel.InitMathVars();
            //end HydraQhpGame.InitMathModel()
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            //start HydraQhpGame.InitSymbolRanks()
            for (int iIndex = 1; iIndex < 9; ++iIndex)
            {
                // Symbols 1..8 get ranks 0..-7. Symbols 0, 9 and 10 keep the ranks set by the base
                // class.
                this.iSymbolRank[iIndex] = 1 - iIndex;
            }
            //end HydraQhpGame.InitSymbolRanks()
        }

          
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            //start HydraQhpGame.InitSymbolLists()
            this.pSymbols = new HydraSymbol[2][];
            this.pSymbols[0] = new HydraSymbol[11];
            this.pSymbols[1] = new HydraSymbol[10];

            // symbol and set counters
            int iSymbolID;
            int iSetID;
            int iCurrentSymbolCount;
            HydraSymbol pCurrentInstance;

            PhantomRect defaultBaseSymbolRect = this.pAssetMap_QHP.pCoords.GetRect(11);

            // downcast the mathmodel pointer to a quick hit platinum conriscated math
            QuickHitPlatinumMathClass qhpMath = (QuickHitPlatinumMathClass)this.mathModel;

            // base game has two symbol sets
            for (iSetID = 0; iSetID < 2; ++iSetID)
            {
                // base symbol set have 11 elements while free games have 10 elements (pick'em is included in this map)
                iCurrentSymbolCount = iSetID == 0 ? 11 : 10;

                // check an array of anim symbols based on set id
                AnimatingTileMap[] pAnimSymbols = iSetID == 0 ? this.pAssetMap_QHP.pAnims_BaseSymbols : this.pAssetMap_QHP.pAnims_FreeGameSymbols;
                for (iSymbolID = 0; iSymbolID < iCurrentSymbolCount; ++iSymbolID)
                {
                    // create the symbol instance
                    pCurrentInstance = new HydraSymbol(iSymbolID, pAnimSymbols[iSymbolID], defaultBaseSymbolRect.w, defaultBaseSymbolRect.h);

                    // define the wild behavior of the symbol
                    // symbol zero is the wild symbol ( zero is substitutable with symbols 1 - 7 )
                    pCurrentInstance.SetWildBehavior(iSymbolID == 0, iSymbolID < 8);

                    // symbol 8 is the pick'em symbol while symbol 9 is the logo symbol ( they are both scatter symbols )
                    pCurrentInstance.SetIsBonusSymbol(iSymbolID == 8); // bonus symbol

                    // set whether the symbol is a scatter symbol
                    pCurrentInstance.SetIsScatterSymbol(iSymbolID >= 8); // scater symbols

                    pCurrentInstance.SetSymbolPay(qhpMath.GetHydraSymbolPays(iSymbolID));                   
                    
                    // set the rank of the current symbol
                    // the lower the rank, the higher the symbol is prioritize
                    pCurrentInstance.SetSymbolRank(this.iSymbolRank[iSymbolID]);

                    // add it into the array of hydra symbol map
                    this.pSymbols[iSetID][iSymbolID] = pCurrentInstance;
                }

                // wild is unique, it has the power to transform its other symbols.
                // so it must have a knowledge of the pay values of its matches.
                for (iSymbolID = 1; iSymbolID <= 3; ++iSymbolID) // symbol 1,2,3 have the same payback. They can be substituted by each other
                {
                    // nSymbol x 3 pay
                    this.pSymbols[iSetID][iSymbolID].SetAnySymbolPay(new int[5] { 0, 0, 10, 50, 100 }); // 10 x 3 = 30, 50x3 = 150, 100x3 = 300
                }

                this.pSymbols[iSetID][1].AddAnyPaySymbol(2);
                this.pSymbols[iSetID][1].AddAnyPaySymbol(3);

                this.pSymbols[iSetID][2].AddAnyPaySymbol(1);
                this.pSymbols[iSetID][2].AddAnyPaySymbol(3);

                this.pSymbols[iSetID][3].AddAnyPaySymbol(1);
                this.pSymbols[iSetID][3].AddAnyPaySymbol(2);

                for (iSymbolID = 4; iSymbolID <= 5; ++iSymbolID) // symbol 4,5 are of the same payback. They can be substituted by each other.
                {
                    // nSymbol x 3 pay
                    this.pSymbols[iSetID][iSymbolID].SetAnySymbolPay(new int[5] { 0, 0, 2, 5, 25 }); // 2 x 3 = 6, 5 x 3 = 15, 25 x 3 = 75
                }
                this.pSymbols[iSetID][4].AddAnyPaySymbol(5);
                this.pSymbols[iSetID][5].AddAnyPaySymbol(4);


                // initial scatter payout table
                this.pSymbols[iSetID][9].SetSymbolPay(new int[] { 0, 0, 1, 5, 10, 50, 100, 650, 2000 });          // pay bet is the same            
            }

            // construct the multiplers using the pay of the symbol which should contain it
            this.i64LeftProgressiveMultipliers = new long[3];
            // The left banner uses the logo pays for 5, 7 and 9 symbols. These indices follow the
            // count-indexed pay table set just above.
            this.i64LeftProgressiveMultipliers[0] = this.pSymbols[0][9].GetSymbolPay(5);
            this.i64LeftProgressiveMultipliers[1] = this.pSymbols[0][9].GetSymbolPay(7);
            this.i64LeftProgressiveMultipliers[2] = this.pSymbols[0][9].GetSymbolPay(9);

            this.i64RightProgressiveMultipliers = new long[3];
            this.i64RightProgressiveMultipliers[0] = this.pSymbols[0][9].GetSymbolPay(6);
            this.i64RightProgressiveMultipliers[1] = this.pSymbols[0][9].GetSymbolPay(8);
            // The third right entry comes from symbol 10's pay for five, which is taken from the
            // math model rather than the table above.
            this.i64RightProgressiveMultipliers[2] = this.pSymbols[0][10].GetSymbolPay(5);

            //end HydraQhpGame.InitSymbolLists()
        }
        
        protected override void InitReelSets()
        {
            base.InitReelSets();

            //start HydraQhpGame.InitReelSets()
            // adjust the number of reel sets. Quickhit have two sets of reel: base game and free spins
            // base game reels has 11 symbols while freegames have 10 symbols (pick'em is being treated as bonus symbol which means its included in the 10 items too

            // down cast the math model to a quick hit platinum math model, so it has public access to its internal reel probabilities
            QuickHitPlatinumMathClass qhpMath = (QuickHitPlatinumMathClass)this.mathModel;
            for (int iIndex = 0; iIndex < 2; ++iIndex)
            {
                this.InitReelSet(iIndex,
                            this.m_iBetPerLine,
                            this.pSymbols[iIndex],
                            this.pPaylineConfiguration.GetPaylineShapes(),
                            this.pPaylineConfiguration.GetPaylineColors(),
                            qhpMath.GetReelProbsForSet(iIndex));
            }

            for (int iIndex = 0; iIndex < 2; ++iIndex)
            {
                bool bStatusToSet = iIndex == 0;

                HydraReelSet pCurrentReelSet = this.pListReelSets.At(iIndex);
                pCurrentReelSet.SetIsActive(bStatusToSet);
                pCurrentReelSet.SetIsVisible(bStatusToSet);
                pCurrentReelSet.SetDoBroadcastLineInfo(bStatusToSet);
            }
            
            //end HydraQhpGame.InitReelSets()
        }

        protected override void InitReelSet(int reelSetID,
            long betPerLine,
            HydraSymbol[] symbols,
            int[][] paylines,
            PhantomColor[] paylineColors,
            int[][] reelProbs)
        {
            //start HydraQhpGame.InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
            int iIndex;
            float fWidthPayline = 4f;
            HydraReelSet pReelSet = new QuickHitPlatinumReelSet(true);          // create a quickhit platinum special unhydratable reel set
            
            pReelSet.SetNumberOfReels(reelProbs.Length);                        // 6 reels number
            pReelSet.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
            pReelSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
            pReelSet.SetReelSetID(reelSetID);
            pReelSet.AttachPaylineShapes(paylines);     // array of array of shaped paylines
            pReelSet.AttachPaylineColors(paylineColors);
            pReelSet.SetBetPerLine(betPerLine);
            pReelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);

            if (HydraReelSlotGame.CONFIG_UsingInGameDashboard)
            {
                // Set up our win message abilities.
                pReelSet.SetMessageFont(this.pAssetMap_QHP.pFont_Meter);
                pReelSet.SetDashboardMessageRect(this.pAssetMap_QHP.pCoords.GetRect(21));
                pReelSet.SetMessageDrawWithinWidth(this.pAssetMap_QHP.pCoords.GetRect(21).w);
                pReelSet.SetUsePaylineColorOnMessageText(false);
            }

            // Set up our paylines info.            
            PhantomTexture pHitBoxBorder = (reelSetID == 0) ? this.pAssetMap_QHP.pTexture_BasePayLineHit : this.pAssetMap_QHP.pTexture_FGPayLineHit;
            HydraPaylineRenderer pRenderer = new QuickHitPlatinumPaylineRenderer(this.assetMap_HydraBase.paylineDrawable,
                                                                                    assetMap_HydraBase.payboxDrawable,
                                                                                    pHitBoxBorder);
            // Set up the paylines.
            pRenderer.SetPaylineThickness(fWidthPayline);
            pRenderer.SetDisplayPayboxes(false);
            
            pReelSet.AttachPaylineRenderer(pRenderer);      // assign an instance of the payline renderer on the reel set


            for (iIndex = 0; iIndex < reelProbs.Length; ++iIndex)
            {
                // create a reel slot with:
                // iIndex - current index being iterated
                // symbols - array of symbols of the set
                // reelProbs[iIndex] - reel probabilities on specific point
                // 3 - number of visible rows
                // clipRect - Clip rect which contains the portion of the reel to draw
                HydraSlotReel pReel = new HydraSlotReel(iIndex, symbols, reelProbs[iIndex], 3, this.GetClipRectForReelOnSet(reelSetID, iIndex), true);

                pReel.SetStandardNorvaTixSpeed(0.0025f);
                pReel.SetWindupDurationDivisor(35f);
                pReel.SetWindupRiseDivisor(20f);
                pReel.SetBounceHeight(1f / 120f, 1f / 120f, 1f / 120f);

                pReel.SetReelStopSound(this.pAssetMap_QHP.pSample_reelstop);

                pReelSet.Add(pReel);                // add a reel on the set
            }
            pReelSet.Init();

            this.pListReelSets.Add(pReelSet);
            //end HydraQhpGame.InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            //start HydraQhpGame.InitPaylineRenderer()
            this.pPaylineConfiguration = new QuickHitPlatinumPaylineConfiguration();


            //end HydraQhpGame.InitPaylineRenderer()
        }


        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            //start HydraQhpGame.InitPostAssetVariables()
            // ** Randomizer **
            this.pRWR_Storyboard = new RandomWithoutRepeat(0, this.pAssetMap_QHP.pSamples_NorvaTix.Length);

            // crank sample
            this.m_pSampleLeverPull = this.pAssetMap_QHP.pSample_reelcrank;
            
            this.InitPayDetailsRenderer();
            this.fFirstNorvaTixDuration = 325f;
            //end HydraQhpGame.InitPostAssetVariables()
        }

        public override void InitPaycharts()
        {
            //start HydraQhpGame.InitPaycharts()
            this.m_pPaychartObject = new HydraPaychart();
            this.m_pPaychartObject.SetPayglassDrawRect(this.GetReelPlateDrawRect());
            this.m_pPaychartObject.ActivateNavigationButton(0, this.pAssetMap_QHP.pTextures_BackButton,
                    this.pAssetMap_QHP.pCoords.GetRect(118),
                    this.pAssetMap_QHP.pCoords.GetMidPoint(118),
                    null);
            this.m_pPaychartObject.ActivateNavigationButton(1, this.pAssetMap_QHP.pTextures_ExitButton,
                    this.pAssetMap_QHP.pCoords.GetRect(120),
                    this.pAssetMap_QHP.pCoords.GetMidPoint(120),
                    null);
            this.m_pPaychartObject.ActivateNavigationButton(2, this.pAssetMap_QHP.pTextures_NextButton,
                    this.pAssetMap_QHP.pCoords.GetRect(119),
                    this.pAssetMap_QHP.pCoords.GetMidPoint(119),
                    null);


            for (int iIndex = 0; iIndex < this.pAssetMap_QHP.pTextures_HelpScreen.Length; ++iIndex)
            {
                this.m_pPaychartObject.AddPaychartPage(this.pAssetMap_QHP.pTextures_HelpScreen[iIndex]);
            }

            this.m_pPaychartObject.SetOffScreenDrawRectAndMoveDuration(this.pAssetMap_QHP.pCoords.GetRect(117), 250f);
            //end HydraQhpGame.InitPaycharts()
        }

        public override void InitCelebrations()
        {
            //start HydraQhpGame.InitCelebrations()
            this.pSlotCelebrationManager = new QuickHitPlatinumCelebrations(m_bShowAsCash,
                this.pAssetMap_QHP.pSample_credit,
                this.pAssetMap_QHP.pSample_credit_end);

            // Cast so we don't have to re-cast everything to do free game stuff.
            QuickHitPlatinumCelebrations pCelebrationsAsQHP = (QuickHitPlatinumCelebrations)this.pSlotCelebrationManager;

            CoordLoader coords = this.pAssetMap_QHP.pCoords;
            pCelebrationsAsQHP.AddCelebrationMessageTexture(this.pAssetMap_QHP.pTexture_LuckyYou, 1, coords.GetRect(26), coords.GetRect(27));
            pCelebrationsAsQHP.AddCelebrationMessageTexture(this.pAssetMap_QHP.pTexture_YoureAChampion, 2, coords.GetRect(28), coords.GetRect(29));
            pCelebrationsAsQHP.AddCelebrationMessageTexture(this.pAssetMap_QHP.pTexture_HugeWin, 3, coords.GetRect(30), coords.GetRect(31));

            pCelebrationsAsQHP.InitFreeSpinSamples(pAssetMap_QHP.pSample_QH_FullGroove,
                this.pAssetMap_QHP.pSample_credit_short,
                this.pAssetMap_QHP.pSample_credit_end);
            //end HydraQhpGame.InitCelebrations()
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            
            // Setup reel plate.
            this.reelPlateDrawable = this.pAssetMap_QHP.pTexture_Reelplate;
            this.freeSpinReelPlateDrawable = this.reelPlateDrawable;        // apply same texture since freegame doesnt appears to have a texture change
        }
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            //start HydraQhpGame.InitPhantomSprites()
            CoordLoader coords = this.pAssetMap_QHP.pCoords;
            this.pSprite_Reelframe = new PhantomSprite();
            this.pSprite_Reelframe.CreateFromTileMap(this.pAssetMap_QHP.pTileMap_Reelframes);
            this.pSprite_Reelframe.SetMidPosition(coords.GetMidPoint(5));

            // Init and setup logo sprite stuff.
            this.pSprite_Logo = new PhantomSprite();
            this.pSprite_Logo.CreateFromTileMap(this.pAssetMap_QHP.pTileMap_Logos);
            this.pSprite_Logo.SetMidPosition(coords.GetMidPoint(32));

            // transition out for free game mode
            this.pSprite_Transition = new PhantomSprite();
            this.pSprite_Transition.CreateFromTileMap(this.pAssetMap_QHP.pTileMap_Transition);
            this.pSprite_Transition.SetMidPosition(this.pAssetMap_QHP.pCoords.GetMidPoint(5));
            this.pSprite_Transition.SetScale(1.5f);
            this.pSprite_Transition.SetFadeLevel(0f);
            
            // pick'em backdrop
            this.pSprite_PickemBackdrop = new PhantomSprite();
            this.pSprite_PickemBackdrop.CreateFromAnimatingTileMap(this.pAssetMap_QHP.pAnim_BonusTransition);
            this.pSprite_PickemBackdrop.SetXScale(1.4473828f);
            this.pSprite_PickemBackdrop.SetYScale(1.1069444f);
            this.pSprite_PickemBackdrop.SetMidPosition(coords.GetMidPoint(37));
            this.pSprite_PickemBackdrop.SetFadeLevel(0f);

            // ** Red circles Indicator Template phantom texture **
            this.pSprites_RedPickedIndicators = new PhantomSprite[6][];
            for (int iIndex = 0; iIndex < this.pSprites_RedPickedIndicators.Length; ++iIndex)
            {
                // create three indicators for the current point phase
                this.pSprites_RedPickedIndicators[iIndex] = new PhantomSprite[3];
                // This replaces the list created in InitPreAssetVariables for the first six prize
                // slots.
                this.pLists_PickedIds[iIndex] = new PhantomArrayList<int>();

                for (int jIndex = 0; jIndex < this.pSprites_RedPickedIndicators[iIndex].Length; ++jIndex)
                {
                    // Indicator coordinates are laid out as 38 + prize + 6 * row. For example,
                    // prize 2 in row 1 uses 46, and the whole grid covers 38..55.
                    int iCol = 38 + iIndex + (6 * jIndex);
                    this.pSprites_RedPickedIndicators[iIndex][jIndex] = new PhantomSprite();
                    this.pSprites_RedPickedIndicators[iIndex][jIndex].CreateFromPhantomTexture(this.pAssetMap_QHP.pTexture_RedCircle);
                    this.pSprites_RedPickedIndicators[iIndex][jIndex].SetMidPosition(coords.GetMidPoint(iCol));
                    this.pSprites_RedPickedIndicators[iIndex][jIndex].SetFadeLevel(0f);
                }
            }

            // ** Red anim ** 
            for (int iIndex = 0; iIndex < 3; iIndex++)
            {
                this.pSprites_RedTrails[iIndex] = new PhantomSprite();
                this.pSprites_RedTrails[iIndex].CreateFromAnimatingTileMap(this.pAssetMap_QHP.pAnim_RedTrail);
                this.pSprites_RedTrails[iIndex].SetFadeLevel(0f);
                this.pSprites_RedTrails[iIndex].SetYScale(QuickHitPlatinumSlotGame.c_fYTrailScale);       // we cant set both altogether, if necessary set the rect to something                
            }


            // ** Progressive texts **
            this.pSprite_LeftProgressiveText = new PhantomSprite();
            this.pSprite_LeftProgressiveText.CreateFromText(string.Empty, this.pAssetMap_QHP.pFont_Progressive);
            this.pSprite_LeftProgressiveText.SetMidPosition(coords.GetMidPoint(35));
            this.pSprite_LeftProgressiveText.SetDrawWithinWidth(coords.GetRect(35).w);
            
            this.pSprite_RightProgressiveText = new PhantomSprite();
            this.pSprite_RightProgressiveText.CreateFromText(string.Empty, this.pAssetMap_QHP.pFont_Progressive);
            this.pSprite_RightProgressiveText.SetMidPosition(coords.GetMidPoint(36));
            this.pSprite_RightProgressiveText.SetDrawWithinWidth(coords.GetRect(36).w);

            // ** Colored border **
            this.InitBorderSprite(0, pAssetMap_QHP.pTextures_ReelplateBorders[0], coords.GetMidPoint(4));
            this.InitBorderSprite(2, pAssetMap_QHP.pTextures_ReelplateBorders[2], coords.GetMidPoint(2));
            this.InitBorderSprite(1, pAssetMap_QHP.pTextures_ReelplateBorders[1], coords.GetMidPoint(1));
            this.InitBorderSprite(3, pAssetMap_QHP.pTextures_ReelplateBorders[3], coords.GetMidPoint(3));

            // ** covers for buttons **
            this.CreateButtonCoverSprites();
            //end HydraQhpGame.InitPhantomSprites()
        }

        private void CreateButtonCoverSprites()
        {
            CoordLoader coords = this.pAssetMap_QHP.pCoords;
            this.pSprites_ButtonCovers = new PhantomSprite[20];     // 20 buttons spot to pick from
            for (int iIndex = 0; iIndex < this.pSprites_ButtonCovers.Length; ++iIndex)
            {
                this.pSprites_ButtonCovers[iIndex] = new PhantomSprite();
                this.pSprites_ButtonCovers[iIndex].CreateFromPhantomTexture(this.assetMap_HydraBase.pTexture_coloredBox);
                this.pSprites_ButtonCovers[iIndex].SetScale(3f);
                this.pSprites_ButtonCovers[iIndex].SetFadeLevel(0f);
                // The cover coordinates 96..115 are the 20 button rects also used for pickem
                // objects and the per-cover clip in RenderGameOverlay.
                this.pSprites_ButtonCovers[iIndex].SetMidPosition(coords.GetMidPoint(96 + iIndex));
            }
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            //start HydraQhpGame.InitCheatWindow()
            this.pCheatWindow.AddCustomCheat("Show Prizes", this.HandleShowPrizes, true);
            this.iShowPickCheatId = this.pCheatWindow.GetLastCustomButtonIndex();
            this.pCheatWindow.SetCheatTextColor(iShowPickCheatId, bIsShowPickEnabled);

            int[][][] iCheatFreeSpinConfig = new int[1][][];
            iCheatFreeSpinConfig[0] = new int[5][];

            // FreeSpin count (1 spot), PickemPoints (1 para rows), RevealedPickObjectConfig(1 spot, array of elements), CollectedPickemPoints(1 para elems),  TotalPickemPoints(1 para elems)
            iCheatFreeSpinConfig[0][0] = new int[] { 0 };               // index 0            
            iCheatFreeSpinConfig[0][1] = new int[] { 6 };               // index 1: choosing the wild
            iCheatFreeSpinConfig[0][2] = new int[] { 25 };              // index 2: show prize and hide is required
            iCheatFreeSpinConfig[0][3] = new int[] { 23 };              // index 3: total picked elements must be 3 to activate the choose entire configuration
            iCheatFreeSpinConfig[0][4] = new int[] { 0 };               // index 4

            this.pCheatWindow.ActivateFreeSpinCheat(iCheatFreeSpinConfig);
            //end HydraQhpGame.InitCheatWindow()
        }

        private void HandleShowPrizes(ButtonEvent e)
        {
            this.bIsShowPickEnabled = !this.bIsShowPickEnabled;
            this.SetPrizeVisibility(this.bIsShowPickEnabled);
            this.pCheatWindow.SetCheatTextColor(iShowPickCheatId, bIsShowPickEnabled);
        }

        private void SetPrizeVisibility(bool bIsVisible)
        {
            // debug display to add 50% opacity on unpicked
            for (int iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                HydraPickemObject pCurrentPickemObject = this.pList_PickemObjs.At(iIndex);
                float fFadeLevel = bIsVisible ? 0.5f : 0f;
                // The debug fade is applied only to unpicked objects, so revealed prizes keep
                // their own state.
                if (this.bIsPickemUnpicked[iIndex])
                {
                    pCurrentPickemObject.SetPrizeVisibility(fFadeLevel, 1f);
                }
            }
        }
        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            PhantomRect pRectToCheck;

            // the free game reel set uses the same clip rects as the base game
            pRectToCheck = this.pAssetMap_QHP.pCoords.GetRect(6 + iReelID);
            return pRectToCheck;
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            //start HydraQhpGame.ResetSpinBasedVariables()
            this.nBonusHitsPlayed = 0;
            this.nLogoSymbolsLanded = 0;
            this.nPlatinumSymbolsLanded = 0;
            //end HydraQhpGame.ResetSpinBasedVariables()
        }

        public override int GetMultiplierForPayout()
        {
            //start HydraQhpGame.GetMultiplierForPayout()
            if (!this.m_bDoingFreeSpins) { return base.GetMultiplierForPayout(); }

            // free game multipliers
            int iMultiplierResult = 0;
            // Prize 0 gives a 3x multiplier and prizes 1..5 give 2x. The reset value -1 yields 0,
            // and so does 6, because a match always stores a prize index 0..5.
            switch (this.iLastPrizeValue)
            {
                case 2: iMultiplierResult = 2; break;
                case 1: iMultiplierResult = 2; break;
                case 5: iMultiplierResult = 2; break;
                case 4: iMultiplierResult = 2; break;
                case 3: iMultiplierResult = 2; break;
                case 0: iMultiplierResult = 3; break;
                default: break;
            }
            return iMultiplierResult;
            //end HydraQhpGame.GetMultiplierForPayout()
        }

        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);

            //start HydraQhpGame.SetBetPerLine(long lNewBetPerLineAmount)
            // inform pay renderer with new value
            if (this.pPayDetailsRenderer != null)
            {
                this.pPayDetailsRenderer.SetBetPerLine(lNewBetPerLineAmount);
            }

            // update progressives with new set amount
            if (this.pSprite_LeftProgressiveText != null
                && this.pSprite_RightProgressiveText != null
                && this.pInfotext_LeftProgressive != null
                && this.pInfotext_RightProgressive != null)
            {
                this.ChangeLeftProgressiveText(this.pInfotext_LeftProgressive.GetCurrentlyShownInfotextIndex());
                this.ChangeRightProgressiveText(this.pInfotext_RightProgressive.GetCurrentlyShownInfotextIndex());
            }
            //end HydraQhpGame.SetBetPerLine(long lNewBetPerLineAmount)
        }
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            //start HydraQhpGame.StartStoryboardMusic(float fFadeInTime)
            this.m_pSampleStoryBoardMusic = this.pAssetMap_QHP.pSamples_NorvaTix[this.pRWR_Storyboard.GetNextIndex()];
            base.StartStoryboardMusic(fFadeInTime);
            //end HydraQhpGame.StartStoryboardMusic(float fFadeInTime)
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {

            //start HydraQhpGame.StopStoryboardMusic(float fFadeOutTime)
            if ((this.m_pSampleStoryBoardMusic != null) && this.m_pSampleStoryBoardMusic.IsPlaying())
            {
                this.m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, 8);
            }
            //end HydraQhpGame.StopStoryboardMusic(float fFadeOutTime)
        }

        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            //start HydraQhpGame.HandleReelLandedEvent(int reelSetID, int reelID)
            HydraReelSet pReelSet = this.pListReelSets.At(reelSetID);
            // Each landed reel stops the next one, so reels stop in order and the last reel ends
            // the chain.
            bool bIsLandingLastReel = reelID == (pReelSet.GetNumberOfReels() - 1);        // and reel id which is one less than the total number of reels
            float fReelStopDelay = this.GetReelStopDelay();

            // ** bonus symbol check **
            if (pReelSet.GetSymbolRowOnReel(reelID, c_iBonusID) != -1)       // bonus since 8 is pickem
            {
                this.PlayBonusHitSound(reelID);
            }

            // ** Logo  symbol check **
            if (pReelSet.GetSymbolRowOnReel(reelID, c_iLogoID) != -1)       // logo
            {
                this.PlayLogoHitSound(reelID, pReelSet.GetNumberOfSymbolsOnReel(reelID, c_iLogoID));
                this.AccumulateLogoSymbols(reelID, pReelSet.GetNumberOfSymbolsOnReel(reelID, c_iLogoID));
            }

            // ** platinum symbol check **
            // * accumulate platinum symbols *
            if (pReelSet.GetSymbolRowOnReel(reelID, c_iPlatinumID) != -1)
            {
                this.AccumulatePlatinumSymbolLandings(pReelSet.GetNumberOfSymbolsOnReel(reelID, c_iPlatinumID));
            }

            // if enough platinum symbols have been accumulated already and there is still a chance for there to be five
            # region Logo Anticipation
            if (this.AreThereEnoughPlatinumSymbolsToAnticipate() && this.IsThereAChanceForFivePlatinumSymbols(reelID))
            {
                // Anticipation stretches the gap before the next reel stops from 100 ms to 1250
                // ms.
                fReelStopDelay = this.GetAnticipatingReelStopDelay();
                if (!bIsLandingLastReel)
                {
                    this.PlayPlatinumSymbolAnticipation();                          // there is a sample on input            
                }
                else
                {
                    this.pAssetMap_QHP.pSample_ProgressiveAlarm.Play();             // also plays jingle after all boxes are hit
                }
            }
            #endregion

            if (!bIsLandingLastReel)
            {
                pReelSet.StopReel(reelID + 1, fReelStopDelay);
            }
            //end HydraQhpGame.HandleReelLandedEvent(int reelSetID, int reelID)
        }
        protected override void PostSpinCleanup()
        {
            //start HydraQhpGame.PostSpinCleanup()
            if (m_bDoingSkillStop)
            {
                float fTime = PhantomUtil.PhantomGetTimeMS();
                // Under skill stop, any anticipation loop still queued is stopped when the spin
                // ends.
                this.pSprite_SoundPlayer.QueueStopSound(fTime, this.pAssetMap_QHP.pSample_AnticipationSpin);
            }
            //end HydraQhpGame.PostSpinCleanup()
        }

        public override void UpdateGame()
        {
            base.UpdateGame();
            //start HydraQhpGame.UpdateGame()

            this.pSprite_SoundPlayer.Update();
            this.pSprite_Reelframe.Update();
            this.pSprite_Logo.Update();

            this.pSprite_BonusTimer.Update();
            this.pSprite_Transition.Update();
            this.pSprite_LeftProgressiveText.Update();
            this.pSprite_RightProgressiveText.Update();

            this.pInfotext_LeftProgressive.Update();
            this.pInfotext_RightProgressive.Update();
            this.pSprite_PickemBackdrop.Update();

            //** update buttons if elements **
            for (int iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                HydraPickemObject pCurrentPickemObject = this.pList_PickemObjs.At(iIndex);
                pCurrentPickemObject.SetInstaSpinsEnabled(this.bInstaSpinsEnabled);
                pCurrentPickemObject.Update();
            }

            //** red picked indicators **
            for (int iIndex = 0; iIndex < pSprites_RedPickedIndicators.Length; ++iIndex)
            {
                for (int jIndex = 0; jIndex < pSprites_RedPickedIndicators[iIndex].Length; ++jIndex)
                {
                    pSprites_RedPickedIndicators[iIndex][jIndex].Update();
                }
            }

            // ** red trails **
            for (int iIndex = 0; iIndex < this.pSprites_RedTrails.Length; ++iIndex)
            {
                this.pSprites_RedTrails[iIndex].Update();
            }

            // ** button covers **
            for (int iIndex = 0; iIndex < this.pSprites_ButtonCovers.Length; ++iIndex)
            {
                this.pSprites_ButtonCovers[iIndex].Update();
            }
            //end HydraQhpGame.UpdateGame()
        }
        protected override void RenderGameLayers()
        {
            //start HydraQhpGame.RenderGameLayers()
            this.RenderReelPlateLayer();            
            this.RenderDashboard();
            this.RenderGameLogoAndInfoBanners();
            this.RenderPreSymbolLayer();
            this.RenderPaylineLayer();
            this.RenderSymbolsLayer();
            this.RenderSymbolOverlayLayer();
            this.RenderPaylineOverlayLayer();
            this.RenderCreditAndBetInformation();
            this.RenderDashboardInformationText();
            this.RenderSkittles();
            this.RenderGameOverlay();
            this.RenderCelebrations();
            this.RenderChangeBetWarningInterface();
            this.RenderBorderLayer();
            //end HydraQhpGame.RenderGameLayers()
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            //start HydraQhpGame.RenderReelPlateLayer()
            this.pSprite_Reelframe.Draw();
            //end HydraQhpGame.RenderReelPlateLayer()
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();

            //start HydraQhpGame.RenderGameLogoAndInfoBanners()
            this.pInfotext_LeftProgressive.Draw();
            this.pSprite_LeftProgressiveText.Draw();

            this.pInfotext_RightProgressive.Draw();
            this.pSprite_RightProgressiveText.Draw();
            //end HydraQhpGame.RenderGameLogoAndInfoBanners()
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            //start HydraQhpGame.RenderSymbolOverlayLayer()
            this.pSprite_Logo.Draw();
            //end HydraQhpGame.RenderSymbolOverlayLayer()
        }
        public override void RenderPaylineOverlayLayer()
        {
            base.RenderPaylineOverlayLayer();

            //start HydraQhpGame.RenderPaylineOverlayLayer()
            // The only thing we want to render on the paylines layer is the pay details.
            this.pPayDetailsRenderer.Draw();
            //end HydraQhpGame.RenderPaylineOverlayLayer()
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // base clip so pickem backdrop doesnt hijack the clip rect
            HydraReelSet pCurrentReelSet = this.pListReelSets.At(0);
            //start HydraQhpGame.RenderGameOverlay()
            // ** pick'em backdrop**
            this.pSprite_PickemBackdrop.Draw();

            // ** pick'em pick productions **
            // render buttons            
            for (int iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                this.pList_PickemObjs.At(iIndex).Draw();
            }

            // ** Draw red picked indicators **
            for (int iIndex = 0; iIndex < pSprites_RedPickedIndicators.Length; ++iIndex)
            {
                for (int jIndex = 0; jIndex < pSprites_RedPickedIndicators[iIndex].Length; ++jIndex)
                {
                    pSprites_RedPickedIndicators[iIndex][jIndex].Draw();
                }
            }

            // ** Draw red trails **
            for (int iIndex = 0; iIndex < this.pSprites_RedTrails.Length; ++iIndex)
            {
                this.pSprites_RedTrails[iIndex].Draw();
            }

            // cover for picked elements
            for (int iIndex = 0; iIndex < this.pSprites_ButtonCovers.Length; ++iIndex)
            {
                // Each cover is drawn at scale 3, so it is clipped to its own button rect to stay
                // within that button.
                PhantomRect pCoverRect = this.pAssetMap_QHP.pCoords.GetRect(96 + iIndex);
                DrawUtils.SetClipRect(pCoverRect);

                this.pSprites_ButtonCovers[iIndex].Draw();

                DrawUtils.UnSetClipRect();
            }

            
            // The transition sprite is clipped to the base reel set's clip rect and is drawn last,
            // over the pickem graphics.
            DrawUtils.SetClipRect(pCurrentReelSet.GetClipRect());
            this.pSprite_Transition.Draw();
            DrawUtils.UnSetClipRect();
            //end HydraQhpGame.RenderGameOverlay()
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            //start HydraQhpGame.RemoveSlotEventListeners()
            this.pPayDetailsRenderer.RemoveSlotEventListeners();
            this.pInfotext_LeftProgressive.RemoveSlotEventListeners();
            this.pInfotext_RightProgressive.RemoveSlotEventListeners();
            //end HydraQhpGame.RemoveSlotEventListeners()
        }



        // functions declared below should be marked as private or protected in line with their naming/Intendations:

        private float GetReelStopDelay()
        {
            //start HydraQhpGame.GetReelStopDelay()
            return 100f * 1f;
            //end HydraQhpGame.GetReelStopDelay()
        }

        /// <summary>
        /// Function which initializes the pay details renderer phantom class instance
        /// </summary>
        private void InitPayDetailsRenderer()
        {
            //start HydraQhpGame.InitPayDetailsRenderer()
            HydraReelSet pReelSet = this.pListReelSets.At(0);
            // The array holds visible rows + 1 entries: positions for rows 0..3 when a reel shows
            // 3 rows.
            PhantomPoint[] pSymbolPositions = new PhantomPoint[pReelSet.GetNumberOfVisibleRowsForReel(0) + 1];
            for (int iIndex = 0; iIndex <= pReelSet.GetNumberOfVisibleRowsForReel(0); iIndex++)
            {
                pSymbolPositions[iIndex] = pReelSet.GetSymbolMidPosition(0, iIndex);
            }
            this.pPayDetailsRenderer = new QuickHitPlatinumPayDetailsRenderer(this.pAssetMap_QHP.pFont_Pay,
                this.pAssetMap_QHP.pTexture_Scatter,
                this.pAssetMap_QHP.pTexture_Feature,
                pSymbolPositions,
                this.pPaylineConfiguration.GetPaylineShapes(),
                this.m_iBetPerLine,
                -0.017361112f);
            this.pPayDetailsRenderer.AddSlotEventListeners();
            //end HydraQhpGame.InitPayDetailsRenderer()
        }

        private void HandleObjectPicked(int iID, int iValue, float fRevealDuration)
        {
            //start HydraQhpGame.HandlerObjectPicked(WIP)
            // make sure wild symobl pictures reveals all other picks 

            // trap flag of previously given prize value from the last element
            this.iLastPrizeValue = iValue;
            this.bIsPickemUnpicked[iID] = false;

            // 6 is the wild value. A wild pick is pushed into all six prize lists, so whichever
            // prize completes, its trail and uncovered buttons include the wild button.
            if (iValue != 6)        // regular results
            {
                // Button i uses coordinate 96 + i, the same rect as its pickem object and cover.
                this.pLists_PickedCenterPoints[iValue].PushBack(this.pAssetMap_QHP.pCoords.GetMidPoint(96 + iID));
                this.pLists_PickedIds[iValue].PushBack(iID);
            }
            else // wild results
            {
                // The flag adds 5 free spins in GetNumberOfFreeSpinsFromPickem and is cleared only
                // in EnterInitialSubstate.
                bIsWildPicked = true;
                for (int iPickIndex = 0; iPickIndex < this.pLists_PickedCenterPoints.Length; ++iPickIndex)
                {
                    this.pLists_PickedCenterPoints[iPickIndex].PushBack(this.pAssetMap_QHP.pCoords.GetMidPoint(96 + iID));
                    this.pLists_PickedIds[iPickIndex].PushBack(iID);
                }
            }

            float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
            if (!this.bInstaSpinsEnabled)
            {
                this.pSprite_SoundPlayer.QueuePlaySound(fTimeStamp, this.pAssetMap_QHP.pSample_QHBW_Select);
            }


            // switch to pick evaluate
            SwitchToSubstate(POINT_REVEAL);
            //end HydraQhpGame.HandlerObjectPicked(WIP)
        }

        private void ResetPickemPrizePickedCount()
        {
            //start HydraQhpGame.ResetPickemPrizePickedCount()
            for (int iIndex = 0; iIndex < this.iPrizePickedCounts.Length; ++iIndex)
            {
                this.iPrizePickedCounts[iIndex] = 0;
            }
            //end HydraQhpGame.ResetPickemPrizePickedCount()
        }

        private void ResetPickemButtonPickedArray()
        {
            //start HydraQhpGame.ResetPickemButtonPickedArray()
            for (int iIndex = 0; iIndex < this.bIsPickemUnpicked.Length; ++iIndex)
            {
                this.bIsPickemUnpicked[iIndex] = true;
            }
            //end HydraQhpGame.ResetPickemButtonPickedArray()
        }

        private void ResetPickedCenterPointsArray()
        {
            //start HydraQhpGame.ResetPickedCenterPointsArray()
            for (int iIndex = 0; iIndex < this.pLists_PickedCenterPoints.Length; ++iIndex)
            {
                this.pLists_PickedCenterPoints[iIndex].Clear();
            }
            //end HydraQhpGame.ResetPickedCenterPointsArray()
        }

        private void ResetPickedIndicesArray()
        {
            //start HydraQhpGame.ResetPickedIndicesArray()
            for (int iIndex = 0; iIndex < this.pLists_PickedIds.Length; ++iIndex)
            {
                this.pLists_PickedIds[iIndex].Clear();
            }
            //end HydraQhpGame.ResetPickedIndicesArray()
        }

        private PhantomArrayList<int> CreatePickemPrizes()
        {
            //start HydraQhpGame.CreatePickemPrizes()
            PhantomArrayList<int> pPickemPrizeList = new PhantomArrayList<int>();
            // Three rounds of six prizes give 18 entries; the extra 4 and the wild below make 20,
            // one per button. EnterInitialSubstate reads indices 0..19.
            for (int iIndex = 0; iIndex < 3; ++iIndex)
            {
                pPickemPrizeList.Add(2);
                pPickemPrizeList.Add(5);
                pPickemPrizeList.Add(4);
                pPickemPrizeList.Add(0);
                pPickemPrizeList.Add(1);
                pPickemPrizeList.Add(3);
            }
            // Prize 4 therefore appears four times while every other regular prize appears three
            // times.
            pPickemPrizeList.Add(4);
            pPickemPrizeList.Add(6);                  // wild card

            // The int overload excludes the maximum, so the list is shuffled between 15 and 36
            // times.
            int iShuffleCount = UnityEngine.Random.Range(15, 37);

            // shuffle rtoughly n amount of times
            for (int iIndex = 0; iIndex < iShuffleCount; ++iIndex)
            {
                pPickemPrizeList.Shuffle();
            }
            return pPickemPrizeList;
            //end HydraQhpGame.CreatePickemPrizes()
        }

        private float GetAnticipatingReelStopDelay()
        {
            //start HydraQhpGame.GetAnticipatingReelStopDelay()
            return 1000.0f * 1.25f;
            //end HydraQhpGame.GetAnticipatingReelStopDelay()
        }

        private void PlayBonusHitSound(int iReelId)
        {
            // A hit sound plays only when bonus symbols land on consecutive reels starting at reel
            // 1. Reel n plays sample n-1, and reel 0 never plays one.
            if (((iReelId - 1) == this.nBonusHitsPlayed))
            {
                this.pAssetMap_QHP.pSamples_BonusHits[this.nBonusHitsPlayed].Play();
                ++this.nBonusHitsPlayed;
            }
        }

        private void AccumulateLogoSymbols(int iReelId, int nSymbolsOnReel)
        {
            //start HydraQhpGame.AccumulateLogoSymbols(int iReelId, int nSymbolsOnReel)
            if (IsLogoSymbolPayoutPossible(iReelId, nSymbolsOnReel + this.nLogoSymbolsLanded))
            {
                this.nLogoSymbolsLanded += nSymbolsOnReel;
            }
            //end HydraQhpGame.AccumulateLogoSymbols(int iReelId, int nSymbolsOnReel)
        }

        private void PlayLogoHitSound(int iReelId, int nSymbolsOnReel)
        {
            //start HydraQhpGame.PlayLogoHitSound(int iReelId, int nSymbolsOnReel)
            if (IsLogoSymbolPayoutPossible(iReelId, nSymbolsOnReel + this.nLogoSymbolsLanded))
            {
                // play regulrar logo symbol landing if it has been accumulated
                this.pAssetMap_QHP.pSample_hit8.Play();
            }
            //end HydraQhpGame.PlayLogoHitSound(int iReelId, int nSymbolsOnReel)
        }

        private void AccumulatePlatinumSymbolLandings(int nSymbolsOnReel)
        {
            //start HydraQhpGame.AccumulatePlatinumSymbolLandings(int nSymbolsOnReel)
            this.nPlatinumSymbolsLanded += nSymbolsOnReel;
            //end HydraQhpGame.AccumulatePlatinumSymbolLandings(int nSymbolsOnReel)
        }

        /// <summary>
        /// Returns true when the platinum count so far exceeds the reel index. For example, 4
        /// platinum symbols after reel 3 gives true.
        /// </summary>
        private bool IsThereAChanceForFivePlatinumSymbols(int reelID)
        {
            //start HydraQhpGame.IsThereAChanceForFivePlatinumSymbols(int reelID)
            return nPlatinumSymbolsLanded > reelID;
            //end HydraQhpGame.IsThereAChanceForFivePlatinumSymbols(int reelID)
        }

        /// <summary>
        /// sample played when there is a chance to hit the five platinum symbols
        /// </summary>
        private void PlayPlatinumSymbolAnticipation()
        {
            //start HydraQhpGame.PlayPlatinumSymbolAnticipation()
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // overlay
            this.pSprite_SoundPlayer.QueueStopSound(fTime, this.pAssetMap_QHP.pSample_AnticipationSpin);
            this.pSprite_SoundPlayer.QueuePlaySound(fTime, this.pAssetMap_QHP.pSample_AnticipationSpin);
            //end HydraQhpGame.PlayPlatinumSymbolAnticipation()
        }

        private bool AreThereEnoughPlatinumSymbolsToAnticipate()
        {
            //start HydraQhpGame.AreThereEnoughPlatinumSymbolsToAnticipate()
            return nPlatinumSymbolsLanded > 2;
            //end HydraQhpGame.AreThereEnoughPlatinumSymbolsToAnticipate()
        }

        /// <summary>
        /// function which evaluates the total symbols so far to determine if the current payout lands a logo symbol hit
        /// </summary>
        /// <returns>scatter symbol payout logo is possible</returns>
        private bool IsLogoSymbolPayoutPossible(int iReelId, int iTotalSymbolsSoFar)
        {
            //start HydraQhpGame.IsLogoSymbolPayoutPossible(int iReelId, int iTotalSymbolsSoFar)
            UnityEngine.Debug.Log(iTotalSymbolsSoFar);
            // Reels 0..2 always count. Reel 3 counts if at least one logo has landed so far
            // including this reel, and later reels need more than two.
            if (iReelId < 3)
            {
                return true;
            }
            if (iReelId == 3)
            {
                return iTotalSymbolsSoFar > 0;
            }
            return iTotalSymbolsSoFar > 2;
            //end HydraQhpGame.IsLogoSymbolPayoutPossible(int iReelId, int iTotalSymbolsSoFar)
        }

        //start HydraQhpGame.ChangeTileLeft()
        // ReSharper disable InconsistentNaming
        private float ChangeTileLeft(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            pSprite.SetCurrentTile(iIndex);                                 // change sprite
            this.ChangeLeftProgressiveText(iIndex);                         // change text

            return 0f;
        }
        // ReSharper restore InconsistentNaming

        private void ChangeLeftProgressiveText(int iIndex)
        {
            // The progressive value is the symbol pay multiplied by the total bet. For example, a
            // pay of 50 with a total bet of 30 gives 1500 pennies.
            long lMultiplier = i64LeftProgressiveMultipliers[iIndex] * this.GetTotalBetAmount(false);
            this.pSprite_LeftProgressiveText.SetText(HydraUtil.GetMoneyStringFromPennies(lMultiplier, true, this.m_iBetPerLine >= 100L, true, 1));
        }
        //end HydraQhpGame.ChangeTileLeft()

        //start HydraQhpGame.ChangeTileRight()
        // ReSharper disable InconsistentNaming
        private float ChangeTileRight(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            pSprite.SetCurrentTile(iIndex);                             // change sprite
            this.ChangeRightProgressiveText(iIndex);                    // change text

            return 0f;
        }
        // ReSharper restore InconsistentNaming

        private void ChangeRightProgressiveText(int iIndex)
        {
            long lMultiplier = i64RightProgressiveMultipliers[iIndex] * this.GetTotalBetAmount(false);
            this.pSprite_RightProgressiveText.SetText(HydraUtil.GetMoneyStringFromPennies(lMultiplier, true, this.m_iBetPerLine >= 100L, true, 1));
        }
        //end HydraQhpGame.ChangeTileRight()

        //start HydraQhpGame.DoNothing()
        private float DoNothing(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            return 0f;
        }
        //end HydraQhpGame.DoNothing()


        public override void TriggerFreeSpins()
        {
            //start HydraQhpGame.TriggerFreeSpins()
            base.TriggerFreeSpins();
            this.SetNumberOfFreeSpins(this.GetNumberOfFreeSpinsFromPickem());
            // Retriggering is re-enabled for each new free spin session until the cap is reached.
            this.bIsPossibleToRetrigger = true;
            //end HydraQhpGame.TriggerFreeSpins()
        }

        public override void CalibrateFreeSpins()
        {
            //start HydraQhpGame.CalibrateFreeSpins()
            base.CalibrateFreeSpins();
            // This seeds the running total that UpdateRetriggerBonus compares against
            // nMaxFreeSpins.
            this.nTotalFreeSpins = this.GetNumberOfFreeSpinsFromPickem();
            //end HydraQhpGame.CalibrateFreeSpins()
        }

        /// <summary>
        /// function which retrieves the number of free spins on the pickem page
        /// </summary>
        /// <returns></returns>
        private int GetNumberOfFreeSpinsFromPickem()
        {
            //start HydraQhpGame.GetNumberOfFreeSpinsFromPickem()
            int iNumberOfFreeSpins = 0;
            // Prizes map to spins as 0→20, 1→15, 3→10, 2→11, 4→7 and 5→5. Any other value gives 0
            // before the wild bonus is added.
            switch (this.iLastPrizeValue)
            {
                case 2: iNumberOfFreeSpins = 11; break;
                case 1: iNumberOfFreeSpins = 15; break;
                case 5: iNumberOfFreeSpins = 5; break;
                case 4: iNumberOfFreeSpins = 7; break;
                case 3: iNumberOfFreeSpins = 10; break;
                case 0: iNumberOfFreeSpins = 20; break;
                default: break;
            }

            // if wild has been selected boost the number of free spin by 5
            if (this.bIsWildPicked)
            {
                iNumberOfFreeSpins += 5;
            }
            return iNumberOfFreeSpins;
            //end HydraQhpGame.GetNumberOfFreeSpinsFromPickem()
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            //start HydraQhpGame.AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
            // See if we should trigger the pick'em bonus or a retrigger.
            HydraReelSet pReelSet;
            int iIndex = 0;
            for (iIndex = 0; iIndex < 2; ++iIndex)
            {
                pReelSet = this.pListReelSets.At(iIndex);

                // More than two bonus symbols (id 8) across the active reel set trigger the
                // feature. Only one set is active at a time, so at most one branch fires per spin.
                if ((pReelSet.GetIsActive()) && (pReelSet.GetTotalNumberOfSymbolsOnReels(8, true) > 2))
                {
                    if (m_bDoingFreeSpins)
                    {
                        if (this.bIsPossibleToRetrigger)
                        {
                            AddRetriggerBonusToQueue(theQueue);
                        }
                    }
                    else
                    {
                        // The queue order is trans-in, pick'em, free spins (whose own task queue
                        // holds trans-in B), then trans-out B.
                        this.AddPickemTransInBonusToQueue(theQueue);
                        this.AddPickemBonusToQueue(theQueue);

                        this.AddFreeSpinsBonusToQueue(theQueue);
                        this.AddTransOutBBonusToQueue(theQueue);
                    }
                }
            }
            //end HydraQhpGame.AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            //start HydraQhpGame.AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
            if (this.m_bDoingFreeSpins && (this.m_iNumberOfFreeSpins == 0))
            {
                HydraReelSet pReelSet = this.pListReelSets.At(1);

                // The exit transition is queued only when no retrigger will follow on this last
                // free spin.
                if (!this.bIsPossibleToRetrigger || pReelSet.GetTotalNumberOfSymbolsOnReels(8, true) <= 2)
                {
                    AddTransOutABonusToQueue(theQueue);
                }
            }
            //end HydraQhpGame.AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        }

        private void AddPickemTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddPickemTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pPickemTransInBonus = new BonusInformation();
            pPickemTransInBonus.bNeedsToShowPaylineInfo = true;
            pPickemTransInBonus.bNeedToShowTriggeredText = true;
            pPickemTransInBonus.eTaskType = BonusRoundTasks.BONUS;
            // With insta spins the triggered display lasts 5 ms instead of 1800 ms.
            pPickemTransInBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 1800f;
            pPickemTransInBonus.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pPickemTransInBonus.iUniqueID = bonusPickemTransIn;
            theQueue.Add(pPickemTransInBonus);
            //end HydraQhpGame.AddPickemTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pPickemBonus = new BonusInformation();
            pPickemBonus.bNeedsToShowPaylineInfo = true;
            pPickemBonus.bNeedToShowTriggeredText = true;
            pPickemBonus.eTaskType = BonusRoundTasks.BONUS;
            pPickemBonus.fTimeToShowTriggered = 0f;      // Expire automatically
            pPickemBonus.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pPickemBonus.iUniqueID = bonusPickem;
            theQueue.Add(pPickemBonus);
            //end HydraQhpGame.AddPickemBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pTransInB = new BonusInformation();
            pTransInB.bNeedsToShowPaylineInfo = false;
            pTransInB.bNeedToShowTriggeredText = true;
            pTransInB.eTaskType = BonusRoundTasks.BONUS;
            pTransInB.fTimeToShowTriggered = 0f;      // Expire automatically
            pTransInB.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pTransInB.iUniqueID = bonusTransInB;

            this.AddBonusToQueue(pTransInB, theQueue);
            //end HydraQhpGame.AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pFreeSpins = new BonusInformation();
            pFreeSpins.bNeedsToShowPaylineInfo = true;
            pFreeSpins.bNeedToShowTriggeredText = true;
            pFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            pFreeSpins.fTimeToShowTriggered = 0f;      // Expire automatically
            pFreeSpins.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pFreeSpins.iFreeSpinCount = 0;      // gets updated by math model
            pFreeSpins.iUniqueID = bonusFreeSpins;
            pFreeSpins.m_bUsePayoutTaskQueue = true;
            this.SetWinningLinesForBonus(pFreeSpins, 0);
            pFreeSpins.line.winningLineType = WinningLineTypes.BONUS;       // Just one big line
            // Trans-in B goes into the free spin bonus's task queue rather than the main queue, so
            // it runs as part of that bonus.
            this.AddTransInBBonusToQueue(pFreeSpins.m_TaskQueue);
            this.AddBonusToQueue(pFreeSpins, theQueue);
            //end HydraQhpGame.AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pRetriggerBonus = new BonusInformation();
            pRetriggerBonus.bNeedsToShowPaylineInfo = false;
            pRetriggerBonus.bNeedToShowTriggeredText = true;
            pRetriggerBonus.eTaskType = BonusRoundTasks.BONUS;
            pRetriggerBonus.fTimeToShowTriggered = 0f;      // Expire automatically
            pRetriggerBonus.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pRetriggerBonus.iUniqueID = bonusRetrigger;
            pRetriggerBonus.m_bUsePayoutTaskQueue = true;
            this.SetWinningLinesForBonus(pRetriggerBonus, 1);

            this.AddBonusToQueue(pRetriggerBonus, theQueue);
            //end HydraQhpGame.AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddTransOutABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddTransOutABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pTransOutA = new BonusInformation();
            pTransOutA.bNeedsToShowPaylineInfo = false;
            pTransOutA.bNeedToShowTriggeredText = true;
            pTransOutA.eTaskType = BonusRoundTasks.BONUS;
            pTransOutA.fTimeToShowTriggered = 0f;      // Expire automatically
            pTransOutA.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pTransOutA.iUniqueID = bonusTransOutA;
            this.AddBonusToQueue(pTransOutA, theQueue);
            //end HydraQhpGame.AddTransOutABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }
        private void AddTransOutBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            //start HydraQhpGame.AddTransOutBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
            BonusInformation pTransOutB = new BonusInformation();
            pTransOutB.bNeedsToShowPaylineInfo = false;
            pTransOutB.bNeedToShowTriggeredText = true;
            pTransOutB.eTaskType = BonusRoundTasks.BONUS;
            pTransOutB.fTimeToShowTriggered = 0f;      // Expire automatically
            pTransOutB.fTimeToTransitionOutOf = 0f;      // Expire automatically
            pTransOutB.iUniqueID = bonusTransOutB;
            this.AddBonusToQueue(pTransOutB, theQueue);
            //end HydraQhpGame.AddTransOutBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        }

        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetID)
        {
            //start HydraQhpGame.SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetID)
            PhantomArrayList<HydraSymbol> pSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pSymbolOfInterest = null;
            HydraReelSet pReelSet = this.pListReelSets.At(iSetID);
            int iReel;
            int iRow;
            WinningLineInfo winLine;

            winLine = new WinningLineInfo();
            winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            for (iReel = 0; iReel < pReelSet.GetNumberOfReels(); ++iReel)
            {
                // Rows 1..visible rows are checked. The break keeps at most one bonus symbol per
                // reel, so winningSymbolCount equals the number of reels holding one.
                for (iRow = 1; iRow < (pReelSet.GetNumberOfVisibleRowsForReel(iReel) + 1); ++iRow)
                {
                    pSymbolOfInterest = pReelSet.GetHydraSymbolImage(iReel, iRow);
                    if (pSymbolOfInterest.IsBonusSymbol())
                    {
                        winLine.AddSymbolOfInterest(iReel, iRow);
                        winLine.SetWinningHydraSymbol(pSymbolOfInterest);
                        pSymbolsInPayline.Add(pSymbolOfInterest);
                        break;
                    }
                }
            }
            winLine.winningSymbolCount = pSymbolsInPayline.Size();
            winLine.SetSymbolsInPayline(pSymbolsInPayline);
            winLine.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0f, 1f);

            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pReelSet.AddWinningLine(winLine);
            }
            pBonusInfo.line = winLine;
            //end HydraQhpGame.SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetID)
        }
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            //start HydraQhpGame.InitBonusTriggered()
            switch (GetCurrentBonusID())
            {
                case bonusPickemTransIn:
                    this.InitPickemTransInBonusTriggered();
                    break;
                case bonusTransInB:
                case bonusRetrigger:
                case bonusTransOutA:
                case bonusTransOutB:
                    break;
            }
            //end HydraQhpGame.InitBonusTriggered()
        }

        private void InitPickemTransInBonusTriggered()
        {
            //start HydraQhpGame.InitPickemTransInBonusTriggered()
            this.pAssetMap_QHP.pSample_DrumFill.Play();
            //end HydraQhpGame.InitPickemTransInBonusTriggered()
        }

        public override void InitBonus()
        {
            base.InitBonus();

            //start HydraQhpGame.InitBonus()
            switch (GetCurrentBonusID())
            {
                case bonusPickemTransIn:
                    this.InitPickemTransInBonus();
                    break;
                case bonusPickem:
                    this.InitPickemBonus();
                    break;
                case bonusTransInB:
                    this.InitTransInBBonus();
                    break;
                case bonusRetrigger:
                    this.InitRetriggerBonus();
                    break;
                case bonusTransOutA:
                    this.InitTransOutABonus();
                    break;
                case bonusTransOutB:
                    this.InitTransOutBBonus();
                    break;
            }
            //end HydraQhpGame.InitBonus()
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            //start HydraQhpGame.UpdateBonus()

            switch (GetCurrentBonusID())
            {
                case bonusPickemTransIn:
                    this.UpdatePickemTransInBonus();
                    break;
                case bonusPickem:
                    this.UpdatePickemBonus();
                    break;
                case bonusTransInB:
                    this.UpdateTransInBBonus();
                    break;
                case bonusRetrigger:
                    this.UpdateRetriggerBonus();
                    break;
                case bonusTransOutA:
                    this.UpdateTransOutABonus();
                    break;
                case bonusTransOutB:
                    this.UpdateTransOutBBonus();
                    break;
            }
            //end HydraQhpGame.UpdateBonus()
        }

        private void InitPickemTransInBonus()
        {
            //start HydraQhpGame.InitPickemTransInBonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!this.bInstaSpinsEnabled)
            {
                // ** Pick'em backdrop sprite **
                this.pSprite_PickemBackdrop.QueueFade(fTime, 0f, 1f, 0f);

                // ** animation **
                this.pSprite_PickemBackdrop.QueueStartAnimation(fTime);

                // ** sample **
                this.pSprite_SoundPlayer.QueuePlaySound(fTime, this.pAssetMap_QHP.pSample_PickIntro);    // intro play, 
                this.pSprite_SoundPlayer.QueuePlaySound(fTime, this.pAssetMap_QHP.pSample_QHBW_PickLoop, true); // looping track      
            }
            //end HydraQhpGame.InitPickemTransInBonus()
        }

        private void InitPickemBonus()
        {
            //start HydraQhpGame.InitPickemBonus()
            this.SwitchToSubstate(POINT_INITIAL);
            //end HydraQhpGame.InitPickemBonus()
        }

        private void InitTransInBBonus()
        {
            //start HydraQhpGame.InitTransInBBonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iIndex = 0;
            bool bIsBaseGameReelset = false;

            this.pSprite_Transition.ClearActionsQueue();

            if (!bInstaSpinsEnabled)
            {
                this.pSprite_Transition.QueueFade(fTime, 0f, 1f, 0f);
                this.pSprite_Transition.QueueTileMapAnimation(fTime, 0, this.pSprite_Transition.GetNumberOfTiles() - 1, 12f);


                // same sound is used for the entire period of the transition, make sure to fade it every certain sample                                
                // also synchronize fading out of that sample with when a new sample should pick up
                this.pSprite_SoundPlayer.QueueFadeOutSound(fTime,
                                                            1000f * this.pSprite_Transition.GetNumberOfTiles() / 16f, // last time stamp to stop
                                                            this.pAssetMap_QHP.pSample_QHBW_PickLoop,
                                                            false);


                // Add the wait time so the following actions occur after the transition
                fTime += 500f;

                this.pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }

            // ** handle transform of bonus grab**            
            for (iIndex = 0; iIndex < 2; ++iIndex)
            {
                HydraReelSet pReelSet = this.pListReelSets.At(iIndex);
                bIsBaseGameReelset = iIndex == 0;
                // This swaps reel sets so that only the free game set is active, visible and
                // broadcasting. UpdateTransOutABonus reverses it.
                pReelSet.SetIsActive(!bIsBaseGameReelset);
                pReelSet.SetIsVisible(!bIsBaseGameReelset);
                pReelSet.SetDoBroadcastLineInfo(!bIsBaseGameReelset);

                if (!bIsBaseGameReelset)
                {
                    pReelSet.RandomizeReels();
                }
            }

            // set default frame and reel frame to freegame variation
            this.pSprite_Reelframe.SetCurrentTile(1);
            this.pSprite_Logo.SetCurrentTile(1);
            //end HydraQhpGame.InitTransInBBonus()
        }

        private void InitRetriggerBonus()
        {
        }

        private void InitTransOutABonus()
        {
            //start HydraQhpGame.InitTransOutABonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();
            this.pSprite_Transition.ClearActionsQueue();

            if (!bInstaSpinsEnabled)
            {
                this.pSprite_Transition.QueueFade(fTime, 0f, 1f, 0f);
                // Trans-out A plays only the first half of the transition tiles, and trans-out B
                // plays from the middle tile to the last. With 24 tiles that is 0..11, then
                // 11..23.
                this.pSprite_Transition.QueueTileMapAnimation(fTime, 0, (this.pSprite_Transition.GetNumberOfTiles() - 1) / 2, 12f);
            }

            this.pSlotCelebrationManager.StopFreeSpinMusic(150f);


            if (!bInstaSpinsEnabled)
            {
                this.pSprite_SoundPlayer.QueuePlaySound(fTime, this.pAssetMap_QHP.pSample_QH_Tag);
            }
            //end HydraQhpGame.InitTransOutABonus()
        }

        private void InitTransOutBBonus()
        {
            //start HydraQhpGame.InitTransOutBBonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                this.pSprite_Transition.QueueTileMapAnimation(fTime, (this.pSprite_Transition.GetNumberOfTiles() - 1) / 2, this.pSprite_Transition.GetNumberOfTiles() - 1, 12f);
            }
            //end HydraQhpGame.InitTransOutBBonus()
        }
        private void UpdatePickemTransInBonus()
        {
            //start HydraQhpGame.UpdatePickemTransInBonus()
            if (this.pSprite_PickemBackdrop.ActionsComplete())
            {
                CheckPayoutStatus();
            }
            //end HydraQhpGame.UpdatePickemTransInBonus()
        }

        private void UpdatePickemBonus()
        {
            //start HydraQhpGame.UpdatePickemBonus()
            switch (this.iPickemSubstate)
            {
                case POINT_INITIAL:
                    this.UpdateInitialSubstate();
                    break;
                case POINT_WAIT_FOR_PICK:
                    this.UpdateWaitForPickSubstate();
                    break;
                case POINT_REVEAL:
                    this.UpdatePickRevealSubstate();
                    break;
                case POINT_EVALUATE:
                    this.UpdatePickEvaluateSubstate();
                    break;
                case POINT_BONUS_END_SUBSTATE:
                    this.UpdatePickemEndSubstate();
                    break;
            }
            //end HydraQhpGame.UpdatePickemBonus()
        }

        private void UpdateTransInBBonus()
        {
            
            //start HydraQhpGame.UpdateTransInBBonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // This runs on every update while the bonus timer is idle, so pickem objects and
            // picked state are cleared until the transition finishes.
            if (this.pSprite_BonusTimer.ActionsComplete())
            {
                // reset picker objects etc for gambling again
                this.ResetPickemElementsAndGraphics(fTime);
            }
            
            if (this.pSprite_Transition.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    this.pSprite_Transition.QueueFade(fTime, 1f, 0f, 0f);

                    // start freegamemusic as the background transitions in
                    this.pSlotCelebrationManager.StartFreeSpinMusic();
                }
                CheckPayoutStatus();
            }
            
            //end HydraQhpGame.UpdateTransInBBonus()
        }

        private void UpdateRetriggerBonus()
        {
            //start HydraQhpGame.UpdateRetriggerBonus()
            int iNumberOfFreeSpins = this.GetNumberOfFreeSpinsFromPickem();
            this.nTotalFreeSpins += iNumberOfFreeSpins;
            // This caps the running total at nMaxFreeSpins. For example, with 45 so far and 11
            // awarded the total becomes 56, so only 11 - 6 = 5 spins are added and retriggering
            // stops. nTotalFreeSpins keeps the uncapped 56.
            if (this.nTotalFreeSpins > this.nMaxFreeSpins)
            {
                iNumberOfFreeSpins -= (this.nTotalFreeSpins - this.nMaxFreeSpins);
                this.bIsPossibleToRetrigger = false;
            }
            this.AdjustNumberOfFreeSpins(iNumberOfFreeSpins, true);
            this.CheckPayoutStatus();
            //end HydraQhpGame.UpdateRetriggerBonus()
        }

        private void UpdateTransOutABonus()
        {
            //start HydraQhpGame.UpdateTransOutABonus()
            int iIndex = 0;
            bool bIsBaseGameReelset = false;

            if (this.pSprite_Transition.ActionsComplete())
            {
                this.pSprite_Reelframe.SetCurrentTile(0); // base
                this.pSprite_Logo.SetCurrentTile(0); // base


                // respect reel set changes
                for (iIndex = 0; iIndex < 2; ++iIndex)
                {
                    HydraReelSet pReelSet = this.pListReelSets.At(iIndex);
                    bIsBaseGameReelset = iIndex == 0;
                    pReelSet.SetIsActive(bIsBaseGameReelset);
                    pReelSet.SetIsVisible(bIsBaseGameReelset);
                    pReelSet.SetDoBroadcastLineInfo(bIsBaseGameReelset);
                }

                this.CheckPayoutStatus();
            }
            //end HydraQhpGame.UpdateTransOutABonus()
        }

        private void UpdateTransOutBBonus()
        {
            //start HydraQhpGame.UpdateTransOutBBonus()
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (this.pSprite_Transition.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    this.pSprite_Transition.QueueFade(fTime, 1f, 0f, 0f);
                }

                CheckPayoutStatus();
            }
            //end HydraQhpGame.UpdateTransOutBBonus()
        }

        public override void RenderBonusRound()
        {
            //start HydraQhpGame.RenderBonusRound()
            this.RenderGameLayers();
            base.RenderBonusRound();
            //end HydraQhpGame.RenderBonusRound()
        }

        /// <summary>
        /// function which gets the transition out of free spin mode only for this game
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            //start HydraQhpGame.GetTransitionOutOfFreeSpinModeDuration()
            return 10f;
            //end HydraQhpGame.GetTransitionOutOfFreeSpinModeDuration()
        }

        private void SwitchToSubstate(int iSubstateToBecome)
        {
            //start HydraQhpGame.SwitchToSubstate(int iSubstateToBecome)

            float fStartTimeMS = PhantomUtil.PhantomGetTimeMS();

            // Exit and enter both run while iPickemSubstate still holds the old value; it is only
            // assigned after both handlers return.
            this.ExitCurrentSubstate(this.iPickemSubstate, iSubstateToBecome, fStartTimeMS);
            this.EnterNewSubstate(this.iPickemSubstate, iSubstateToBecome, fStartTimeMS);

            this.iPickemSubstate = iSubstateToBecome;

            // Insta spins behavior: when switching to wait for pick with instaspins enabled, pick a random enabled object automatically
            if (this.bInstaSpinsEnabled && this.iPickemSubstate == POINT_WAIT_FOR_PICK)
            {
                HydraPickemObject pCurrentPickemObject;
                do
                {
                    // Random.Range with ints excludes the upper bound, so every list index can be
                    // drawn. The loop only ends if at least one button is enabled, which
                    // EnterWaitForPickSubstate ensures while any object is unpicked.
                    int iRandomIndex = UnityEngine.Random.Range(0, this.pList_PickemObjs.Size());
                    pCurrentPickemObject = this.pList_PickemObjs.At(iRandomIndex);
                } while (!pCurrentPickemObject.GetButtonEnabled());

                // With insta spins the pick happens inside the switch, so HandleObjectPicked can
                // move to POINT_REVEAL before this call returns.
                pCurrentPickemObject.Handle_AutomatedClick();
            }
            //end HydraQhpGame.SwitchToSubstate(int iSubstateToBecome)
        }

        private void ExitCurrentSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitCurrentSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
            switch (iExitingSubstate)
            {
                case POINT_INITIAL:
                    this.ExitInitialSubstate(iSubstateToBecome, fStartTime);
                    break;
                case POINT_WAIT_FOR_PICK:
                    this.ExitWaitForPickSubstate(iSubstateToBecome, fStartTime);
                    break;
                case POINT_REVEAL:
                    this.ExitPickRevealSubstate(iSubstateToBecome, fStartTime);
                    break;
                case POINT_EVALUATE:
                    this.ExitPickEvaluateSubstate(iSubstateToBecome, fStartTime);
                    break;
                case POINT_BONUS_END_SUBSTATE:
                    this.ExitPickemEndSubstate(iSubstateToBecome, fStartTime);
                    break;
            }
            //end HydraQhpGame.ExitCurrentSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
        }

        private void EnterNewSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.EnterNewSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
            switch (iSubstateToBecome)
            {
                case POINT_INITIAL:
                    this.EnterInitialSubstate(iExitingSubstate, fStartTime);
                    break;
                case POINT_WAIT_FOR_PICK:
                    this.EnterWaitForPickSubstate(iExitingSubstate, fStartTime);
                    break;
                case POINT_REVEAL:
                    this.EnterPickRevealSubstate(iExitingSubstate, fStartTime);
                    break;
                case POINT_EVALUATE:
                    this.EnterPickEvaluateSubstate(iExitingSubstate, fStartTime);
                    break;
                case POINT_BONUS_END_SUBSTATE:
                    this.EnterPickemEndSubstate(iExitingSubstate, fStartTime);
                    break;
            }
            //end HydraQhpGame.EnterNewSubstate(int iExitingSubstate, int iSubstateToBecome, float fStartTime)
        }

        private void EnterInitialSubstate(int iExitingSubstate, float fStartTime)
        {
            //start HydraQhpGame.EnterInitialSubstate(int iExitingSubstate, float fStartTime)            
            int iIndex, iPrize;

            // create the box
            PhantomArrayList<int> pPickemPrizeValuesList = this.CreatePickemPrizes();

            // RESET PREVIOUS VALUES FOR PICK EM
            this.iLastPrizeValue = -1;
            this.bIsWildPicked = false;

            // One object is created per button, taking its prize from the same index in the
            // shuffled list.
            for (iIndex = 0; iIndex < this.bIsPickemUnpicked.Length; ++iIndex)
            {
                iPrize = pPickemPrizeValuesList.At(iIndex);
                HydraPickemObject pObj;
                PhantomRect buttonRect = this.pAssetMap_QHP.pCoords.GetRect(96 + iIndex);
                
                pObj = new HydraPickemObject(buttonRect, this.HandleObjectPicked, iPrize, iIndex);                
                pObj.SetFadeInAndAnimatePrize(this.SpinAndScalePrizeGraphic);
                pObj.AddPrizeTexture(this.pAssetMap_QHP.pTextures_BonusPickemPrizes[iPrize]);
                pObj.AddUnpickedTexture(this.pAssetMap_QHP.pTextures_BonusPickemPrizes[iPrize]);

                this.pList_PickemObjs.Add(pObj);
            }

            // The reset is applied again after the objects are built, so it holds -1 until the
            // first pick.
            this.iLastPrizeValue = -1;

            // show picks
            this.SetPrizeVisibility(bIsShowPickEnabled);
            //end HydraQhpGame.EnterInitialSubstate(int iExitingSubstate, float fStartTime)
        }



        private float SpinAndScalePrizeGraphic(float fStartTime, PhantomSprite pSprite)
        {
            float fOneSecond = 1000.0f;         // second in ms

            if (!bInstaSpinsEnabled)
            {
                // ** from invisible to opaque **
                pSprite.QueueFade(fStartTime, 0f, 1f, 0f);

                // ** scale **
                pSprite.QueueScale(fStartTime, 0f, 1f, fOneSecond);


                // ** spin rotation **
                pSprite.QueueRotation(fStartTime, fOneSecond, 0f, 360f * 6f);
            }
            // The returned second is reported as the animation length even when insta spins skip
            // the animation.
            return fOneSecond;
        }

        private void UpdateInitialSubstate()
        {
            //start HydraQhpGame.UpdateInitialSubstate()
            // Just make sure any of the actions that were queued are done first, and then force the transition to wait for pick substate.
            if (this.pSprite_BonusTimer.ActionsComplete())
            {
                this.SwitchToSubstate(POINT_WAIT_FOR_PICK);
            }
            //end HydraQhpGame.UpdateInitialSubstate()
        }
        private void ExitInitialSubstate(int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitInitialSubstate(int iSubstateToBecome, float fStartTime)
            //end HydraQhpGame.ExitInitialSubstate(int iSubstateToBecome, float fStartTime)
        }
        private void EnterWaitForPickSubstate(int iExitingSubstate, float fStartTime)
        {
            //start HydraQhpGame.EnterWaitForPickSubstate(int iExitingSubstate, float fStartTime)
            // Enable the buttons.
            for (int iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                HydraPickemObject pPickemObject = this.pList_PickemObjs.At(iIndex);
                // Only unpicked buttons are re-enabled, so a picked button cannot be chosen again
                // in the same round.
                pPickemObject.SetButtonEnabled(this.bIsPickemUnpicked[iIndex]);
            }
            //end HydraQhpGame.EnterWaitForPickSubstate(int iExitingSubstate, float fStartTime)
        }

        private void UpdateWaitForPickSubstate()
        {
            //start HydraQhpGame.UpdateWaitForPickSubstate()
            //end HydraQhpGame.UpdateWaitForPickSubstate()
        }

        private void ExitWaitForPickSubstate(int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitWaitForPickSubstate(int iSubstateToBecome, float fStartTime)
            // Disable the buttons.
            for (int iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                HydraPickemObject pPickemObject = this.pList_PickemObjs.At(iIndex);
                pPickemObject.SetButtonEnabled(false);
            }
            //end HydraQhpGame.ExitWaitForPickSubstate(int iSubstateToBecome, float fStartTime)
        }

        private void EnterPickRevealSubstate(int iExitingSubstate, float fStartTime)
        {
            //start HydraQhpGame.EnterPickRevealSubstate(int iExitingSubstate, float fStartTime)
            // Give the player a chance to see it.
            // queue dummy action to wait before moving onto the next coded function          
            
            if (!bInstaSpinsEnabled)
            {
                // Without insta spins the reveal stays on screen for 1500 ms before evaluation.
                this.pSprite_BonusTimer.QueueDummyAction(fStartTime + 1500f, 1f);
            }
            //end HydraQhpGame.EnterPickRevealSubstate(int iExitingSubstate, float fStartTime)
        }

        private void UpdatePickRevealSubstate()
        {
            //start HydraQhpGame.UpdatePickRevealSubstate()
            if (this.pSprite_BonusTimer.ActionsComplete())
            {
                // Switch to evaluate substate
                this.SwitchToSubstate(POINT_EVALUATE);
            }
            //end HydraQhpGame.UpdatePickRevealSubstate()
        }

        private void ExitPickRevealSubstate(int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitPickRevealSubstate(int iSubstateToBecome, float fStartTime)
            //end HydraQhpGame.ExitPickRevealSubstate(int iSubstateToBecome, float fStartTime)
        }

        private void EnterPickEvaluateSubstate(int iExitingSubstate, float fStartTime)
        {
            //start HydraQhpGame.EnterPickEvaluateSubstate(int iExitingSubstate, float fStartTime)            
            if (this.iLastPrizeValue == 6)  // points to wild value
            {
                // for every prize type rows add a third visible indicator
                for (int iIndex = 0; iIndex < iPrizePickedCounts.Length; ++iIndex)
                {
                    // show red indicator 
                    if (this.iPrizePickedCounts[iIndex] < 3)
                    {
                        // The current count is used as the slot before it is incremented, so slots
                        // fill 0, 1, 2. The < 3 check keeps the index inside the three indicators
                        // per prize.
                        this.pSprites_RedPickedIndicators[iIndex][this.iPrizePickedCounts[iIndex]].SetFadeLevel(1f);
                        this.iPrizePickedCounts[iIndex]++;
                    }
                }
            }
            else
            {
                // iLastPrizeValue is 0..5 here, because 6 is handled above and a pick always
                // happens before evaluation.
                if (this.iPrizePickedCounts[this.iLastPrizeValue] < 3)
                {
                    this.pSprites_RedPickedIndicators[this.iLastPrizeValue][this.iPrizePickedCounts[this.iLastPrizeValue]].SetFadeLevel(1f);
                    ++this.iPrizePickedCounts[this.iLastPrizeValue];
                }
            }
            //end HydraQhpGame.EnterPickEvaluateSubstate(int iExitingSubstate, float fStartTime)
        }

        private void UpdatePickEvaluateSubstate()
        {
            //start HydraQhpGame.UpdatePickEvaluateSubstate()
            int iMachtThree = 1;
            if (this.pSprite_BonusTimer.ActionsComplete())
            {
                // Check for completion.
                for (int iIndex = this.iPrizePickedCounts.Length - 1; iIndex > -1; --iIndex)
                {
                    if (this.iPrizePickedCounts[iIndex] > 2)
                    {
                        this.iLastPrizeValue = iIndex;
                        iMachtThree = POINT_BONUS_END_SUBSTATE;
                    }
                }

                this.SwitchToSubstate(iMachtThree);
            }
            //end HydraQhpGame.UpdatePickEvaluateSubstate()
        }

        private void ExitPickEvaluateSubstate(int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitPickEvaluateSubstate(int iSubstateToBecome, float fStartTime)
            //end HydraQhpGame.ExitPickEvaluateSubstate(int iSubstateToBecome, float fStartTime)
        }

        private void EnterPickemEndSubstate(int iExitingSubstate, float fStartTime)
        {
            //start HydraQhpGame.EnterPickemEndSubstate(int iExitingSubstate, float fStartTime)
            
            int iIndex;
            HydraPickemObject pPickemObject;
            float fTime = fStartTime;

            // red trails trap logic
            // calculate the center points of the elements which have been picked by our iLastPrizeValue
            
            if (!bInstaSpinsEnabled)
            {
                this.pSprite_SoundPlayer.QueuePlaySound(fTime, this.pAssetMap_QHP.pSample_MatchThree);
            }

            // show all the unpicked prizes.
            for (iIndex = 0; iIndex < this.pList_PickemObjs.Size(); ++iIndex)
            {
                pPickemObject = this.pList_PickemObjs.At(iIndex);
                pPickemObject.ShowUnpicked(fTime);
            }

            // render transparent covers for all the buttons
            for (iIndex = 0; iIndex < this.pSprites_ButtonCovers.Length; ++iIndex)
            {
                this.pSprites_ButtonCovers[iIndex].SetFadeLevel(0.5f);
            }

            // remove cover from select buttons
            for (iIndex = 0; iIndex < this.pLists_PickedIds[iLastPrizeValue].Size(); ++iIndex)
            {
                int iSpriteCoverIndex = this.pLists_PickedIds[iLastPrizeValue].At(iIndex);
                this.pSprites_ButtonCovers[iSpriteCoverIndex].SetFadeLevel(0f);
            }

            // Evaluation runs after every pick, so a prize list holds at most three points when
            // this substate starts. This matches the three red trails indexed by iIndex.
            for (iIndex = 0; iIndex < this.pLists_PickedCenterPoints[iLastPrizeValue].Size(); ++iIndex)
            {
                PhantomPoint pPointToPick = this.pLists_PickedCenterPoints[iLastPrizeValue].At(iIndex);

                // red trail
                this.pSprites_RedTrails[iIndex].SetFadeLevel(1f);

                // offset positioning
                pPointToPick.x += (this.pPoint_RedTrailOffset.x / 1280.0f);
                pPointToPick.y += (this.pPoint_RedTrailOffset.y / 720.0f);

                this.pSprites_RedTrails[iIndex].SetMidPosition(pPointToPick);

                if (!bInstaSpinsEnabled)
                {
                    this.pSprites_RedTrails[iIndex].QueueStartAnimation(fTime);
                }
            }

            // Queue dummy action before moving to the next substate.
            fTime += 3000f; // normal desired result of 3 seconds
            if (!bInstaSpinsEnabled)
            {
                this.pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
            }
            //end HydraQhpGame.EnterPickemEndSubstate(int iExitingSubstate, float fStartTime)
        }

        private void UpdatePickemEndSubstate()
        {
            //start HydraQhpGame.UpdatePickemEndSubstate()
            if (this.pSprite_BonusTimer.ActionsComplete())
            {
                // Substate 5 matches none of the pickem cases. The switch therefore only runs the
                // exit of the end substate, which reports the payout, and afterwards
                // UpdatePickemBonus does nothing until POINT_INITIAL is entered again.
                this.SwitchToSubstate(5);
            }
               
            //end HydraQhpGame.UpdatePickemEndSubstate()
        }

        private void ExitPickemEndSubstate(int iSubstateToBecome, float fStartTime)
        {
            //start HydraQhpGame.ExitPickemEndSubstate(int iSubstateToBecome, float fStartTime)
            
            CheckPayoutStatus();
            //end HydraQhpGame.ExitPickemEndSubstate(int iSubstateToBecome, float fStartTime)
        }

        private void ResetPickemElementsAndGraphics(float fStartTime)
        {
            //start HydraQhpGame.ResetPickemElementsAndGraphics(float fStartTime)            
            // fade out backdrop as default for replaying pickem
            if (!bInstaSpinsEnabled)
            {
                this.pSprite_PickemBackdrop.QueueFade(fStartTime, 1f, 0f, 0f);
            }
            
            // clear picked buttons
            this.pList_PickemObjs.Clear();
            ResetPickemPrizePickedCount();
            ResetPickemButtonPickedArray();
            ResetPickedCenterPointsArray();
            ResetPickedIndicesArray();

            // request the creation of the covers
            this.CreateButtonCoverSprites();

            // Physically remove the red trails from the rendered scene.
            for (int iIndex = 0; iIndex < this.pSprites_RedTrails.Length; ++iIndex)
            {
                this.pSprites_RedTrails[iIndex].SetFadeLevel(0f);
            }

            // hide every red picked indicator (6 prizes x 3 rows)
            for (int iIndex = 0; iIndex < this.pSprites_RedPickedIndicators.Length; ++iIndex)
            {
                for (int jIndex = 0; jIndex < this.pSprites_RedPickedIndicators[iIndex].Length; ++jIndex)
                {
                    this.pSprites_RedPickedIndicators[iIndex][jIndex].SetFadeLevel(0f);
                }
            }
            //end HydraQhpGame.ResetPickemElementsAndGraphics(float fStartTime)
        }

        public override void HandleOpenPaycharts()
        {
            base.HandleOpenPaycharts();
            //start HydraQhpGame.HandleOpenPaycharts()
            this.pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(PhantomUtil.PhantomGetTimeMS(),
                250f,
                8));
            //end HydraQhpGame.HandleOpenPaycharts()
        }

        public override void HandleClosePaycharts(SlotEvent e)
        {
            base.HandleClosePaycharts(e);

            //start HydraQhpGame.HandleClosePaycharts(SlotEvent e)
            this.pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(PhantomUtil.PhantomGetTimeMS(),
                250f,
                124));
            //end HydraQhpGame.HandleClosePaycharts(SlotEvent e)
        }
        //end HydraQhpGame

    }
}
