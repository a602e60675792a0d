/*
 * Runs a three-row, 50-line slot game with a radiating wild feature and a bonus-symbol free-spin
 * trigger. The initialization overrides build assets, symbol tables, reel sets, paycharts and
 * celebrations, mostly from the game asset map created first. At spin start,
 * SetupPostSpinVariables schedules the reel stops. HandleReelLandedEvent then reacts as each reel
 * lands, and both use WillWeAnticipateSpin and GetReelIDToStartAnticipation to hold back the last
 * reel when two bonus symbols are showing. When symbol 0 sits on reel 2, bonus 91 is queued, and
 * InitBonus and UpdateBonus then run a three-state machine clocked by pSprite_BonusTimer. In that
 * machine a light orb leaves the symbol 0 cell and converts shuffled non-wild cells into symbols
 * chosen by the math model. Bonus-symbol burst sprites, one per cell, are updated every frame and
 * drawn clipped to the reels.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat
{
    public class AlexanderTheGreatSlotGame : HydraGPlusDeluxeSlotGame
    {
        /// <summary>
        /// Game asset map created in InitializeAssetMaps; nearly every later initializer reads
        /// textures, tile maps, samples, coordinates or the math loader from it, so it has to exist
        /// before them.
        /// </summary>
        protected AlexanderTheGreatAssetMap pAssetMap_AG;

        /// <summary>
        /// Base-game symbol table with 16 entries indexed by symbol id; it shares pays and ranks
        /// with the free-spin table and differs in animation set and in the wild flags of symbol 0.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main;
        /// <summary>
        /// Free-spin counterpart of pSymbols_Main, used by the free-spin reel set.
        /// </summary>
        protected HydraSymbol[] pSymbols_Free;

        /// <summary>
        /// Bonus-symbol burst sprites indexed [reel][row]; row 0 is allocated as well, so a row
        /// returned by the reel set can index the array directly.
        /// </summary>
        protected PhantomSprite[][] pSprites_BonusHit;

        /// <summary>
        /// Step of the radiating bonus: 1 after InitRadiatingBonus, 2 while the next orb is
        /// launched, 3 while its destination cell is converted.
        /// </summary>
        protected int m_eSubGameState;

        /// <summary>
        /// Carries only dummy timed actions; UpdateRadiatingBonus moves to its next step only once
        /// this sprite's queued actions are complete, so it acts as the feature's clock.
        /// </summary>
        protected PhantomSprite pSprite_BonusTimer;
        /// <summary>
        /// Holds queued sphere-landing sounds so they start at their scheduled time; it is advanced
        /// in UpdateGameObjects.
        /// </summary>
        protected PhantomSprite pSprite_Sounds;
        /// <summary>
        /// Title sprite of the radiating feature, faded in at bonus start and out in state 1.
        /// </summary>
        protected PhantomSprite pSprite_RadiatingWildFeature;
        /// <summary>
        /// Orb that travels from the source cell to each destination; it is repositioned at every
        /// launch.
        /// </summary>
        protected PhantomSprite pSprite_RadiatingLightOrb;

        /// <summary>
        /// Counts down from iTotalWildsToRadiate; state 3 goes back to state 2 while more than one
        /// remains.
        /// </summary>
        protected int iRadiatingWildsLeft;
        protected long i64RadiatingWildTriggerPay;
        protected long i64FSRadiatingWildTriggerPay;
        protected int iRadiatingSymbolRow;
        protected long i64TriggeredPay;

        /// <summary>
        /// Two in the base game and three in free spins, set at the start of each radiating bonus;
        /// -1 until the first one.
        /// </summary>
        protected int iTotalWildsToRadiate = -1;

        /// <summary>
        /// Cell popped from the shuffled candidate list in state 2 and converted in state 3; the
        /// fake-out route never picks it as an intermediate cell.
        /// </summary>
        protected SlotSymbolPosition iCurrentRadiatingDestination;

        /// <summary>
        /// Symbol id the latest destination was turned into; reset to -1 before every spin.
        /// </summary>
        protected int iSymbolToRadiate = -1;
        protected WinningLineInfo pWinningLine_RadiatingTrigger;
        /// <summary>
        /// Its parity picks which elephant sample plays. It is seeded with 1 or 2 per bonus and
        /// incremented per orb, so the two samples alternate from a random start.
        /// </summary>
        protected int iElephantNoiseAlternator = -1;

        /// <summary>
        /// Candidate cells for conversion, filled with every visible non-wild cell at bonus start
        /// and then shuffled; cleared each spin because InitRadiatingBonus only appends.
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> pList_RadiatingSymbolLocations = new PhantomArrayList<SlotSymbolPosition>();

        public AlexanderTheGreatSlotGame()
        {
        }

        public override string GetSlotName()
        {
            return "Alexander The Great";
        }

        /// <summary>
        /// Base maps are built first, then the game map is registered with the manager next to
        /// them.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_AG = new AlexanderTheGreatAssetMap(atlas);
            assetMapManager.Add(pAssetMap_AG);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Visible rows are addressed as 1 to 3 throughout this class.
            iNumberOfRows = 3;
            // Matches the 16 symbol ids created in InitSymbolLists.
            animatingSymbolCount = 16;

            SetBasePaylineCycleRate(125);

            // All 50 lines are bet, and the paychart count set here drives the page loop in
            // InitPaycharts.
            m_iNumberOfPaylines = 50;
            m_iNumberOfPaycharts = 5;
            fBaseReelStopTime = 0f;
            
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Replaces the first base coordinate with the game's own rect, which InitPaycharts
            // also uses as the paychart draw area.
            pList_HydraBaseCoords.ReplaceAt(0, pAssetMap_AG.coordLoader_AlexanderTheGreat.GetNewRect(0));
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Base game and free spins draw the same reel plate.
            reelPlateDrawable = freeSpinReelPlateDrawable = pAssetMap_AG.pTexture_Reelplate;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Timer and sound sprites have no tile map; they only run queued actions.
            pSprite_BonusTimer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();
            pSprite_RadiatingWildFeature = new PhantomSprite();
            // Title centred on coordinate rect 1 and fully transparent until the radiating bonus
            // fades it in.
            pSprite_RadiatingWildFeature.CreateFromTileMap(pAssetMap_AG.pTileMap_RadiatingWildFeature);
            pSprite_RadiatingWildFeature.SetMidPosition(pAssetMap_AG.coordLoader_AlexanderTheGreat.GetRect(1).Center());
            pSprite_RadiatingWildFeature.SetFadeLevel(0f);

            pSprite_RadiatingLightOrb = new PhantomSprite();
            // Orb starts invisible; each launch sets its start point before queueing motion.
            pSprite_RadiatingLightOrb.CreateFromTileMap(pAssetMap_AG.pTileMap_TransferEffect);
            pSprite_RadiatingLightOrb.SetFadeLevel(0f);
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // Every later cast of mathModel to the game model in this class relies on this
            // assignment, including the InitMathVars call right below.
            mathModel = new AlexanderTheGreatMathModel();
            mathModel.SetMathLoader(pAssetMap_AG.mathLoader_AlexanderTheGreat);
            ((AlexanderTheGreatMathModel)mathModel).InitMathVars();
        }

        public override void InitPaycharts()
        {
            // Pages draw inside the same rect that InitBaseGameCoords placed first in the base
            // coordinate list.
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(pAssetMap_AG.coordLoader_AlexanderTheGreat.GetNewRect(0));
            
            // Each navigation button takes a rect from the shared coordinates and shifts it by the
            // same y offset before activation with its texture, centre and click sample; slots 0,
            // 1 and 2 hold previous, return and next.
            PhantomRect pPreviousRect = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(48);
            pPreviousRect.y += 0.06944445f;
            m_pPaychartObject.ActivateNavigationButton(0, assetMap_GPlusDeluxeBrand.pTextures_PreviousButton, pPreviousRect, pPreviousRect.Center(), assetMap_HydraBase.pSample_helpPrevious);
            
            PhantomRect pReturnRect = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(46);
            pReturnRect.y += 0.06944445f;
            m_pPaychartObject.ActivateNavigationButton(1, assetMap_GPlusDeluxeBrand.pTextures_ReturnButton, pReturnRect, pReturnRect.Center(), assetMap_HydraBase.pSample_helpReturnToGame);
            
            PhantomRect pNextRect = assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(47);
            pNextRect.y += 0.06944445f;
            m_pPaychartObject.ActivateNavigationButton(2, assetMap_GPlusDeluxeBrand.pTextures_NextButton, pNextRect, pNextRect.Center(), assetMap_HydraBase.pSample_helpNext);
            
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);

            // Needs pTextures_HelpPages to hold at least m_iNumberOfPaycharts textures, five as
            // set in InitPreAssetVariables.
            for(int iPageID = 0; iPageID < m_iNumberOfPaycharts; iPageID++)
            {
                m_pPaychartObject.AddPaychartPage(pAssetMap_AG.pTextures_HelpPages[iPageID]);
            }
        }

        public override void InitCelebrations()
        {
            // All later calls here cast to the deluxe celebrations type, so this construction has
            // to come first.
            pSlotCelebrationManager = new HydraGPlusDeluxeSlotCelebrations(m_bShowAsCash);

            //array for win count meter font
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).InitCelebrationCountupFont(assetMap_GPlusDeluxe.pFont_GPlusDeluxeTallyFont, assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(36));
            
            // Win meter fonts are set only with the in-game dashboard; both font arguments and
            // both rects are the same values.
            if(CONFIG_UsingInGameDashboard == true)
            {
                ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).InitWinFonts(assetMap_GPlusDeluxe.pFont_GPlusDeluxeWinMeterFont, assetMap_GPlusDeluxe.pFont_GPlusDeluxeWinMeterFont,assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(10),assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(10));

            }

            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetupAssets(assetMap_GPlusDeluxe, pControlSprite_ReelScaling);

            //attaching to main celeb manager
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_BigWin, 1);
            // Together with the big win system added just above at tier 1, the super and mega
            // systems take tiers 2 and 3.
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_SuperBigWin, 2);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_GPlusDeluxe.pParticle_MegaBigWin, 3);

            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetBigWinSounds(assetMap_GPlusDeluxe.pSample_BigWin, assetMap_GPlusDeluxe.pSample_SuperWin, assetMap_GPlusDeluxe.pSample_MegaWin);
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetBigWinStingers(assetMap_GPlusDeluxe.pSample_BigWinStinger, assetMap_GPlusDeluxe.pSample_SuperWinStinger, assetMap_GPlusDeluxe.pSample_MegaWinStinger);

            //link up bangup sound samples
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetBangups(assetMap_GPlusDeluxe.pSamples_Bangup);
            //link up stinger sound samples
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).SetStingers(assetMap_GPlusDeluxe.pSamples_Stinger);


            // Only the loop sample is supplied; the two other free-spin sample slots get null.
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_AG.pSample_BonusMusic_Loop, null, null);
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // InitReelSets reads payline shapes and colours from this configuration, so it must be
            // built before the reel sets.
            pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3();
        }

        //**************************************************************************************
        protected override void InitSymbolRanks()
        {
            // Symbols 5 to 12 get ranks 0 to 7 in id order; every other id keeps its base rank.
            // InitSymbolLists copies these ranks into both tables.
            base.InitSymbolRanks();

            iSymbolRank[5] = 0;
            iSymbolRank[6] = 1;
            iSymbolRank[7] = 2;
            iSymbolRank[8] = 3;
            iSymbolRank[9] = 4;
            iSymbolRank[10] = 5;
            iSymbolRank[11] = 6;
            iSymbolRank[12] = 7;
        }

        //**************************************************************************************
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            pSymbols_Main = new HydraSymbol[16];
            pSymbols_Free = new HydraSymbol[16];

            // Each id gets a base-game and a free-spin instance with the same pay row and rank but
            // separate animations, so a pay change in the math model reaches both tables.
            for (int a = 0; a < 16; a++)
            {
                HydraSymbol pTempHydraSymbol = new HydraSymbol(a, pAssetMap_AG.pAnims_BaseSymbols[a], 0.1359375f, 0.22083333f);
                pTempHydraSymbol.SetSymbolPay( mathModel.GetHydraSymbolPays(a) );
                pTempHydraSymbol.SetSymbolRank( iSymbolRank[a] );
                pSymbols_Main[a] = pTempHydraSymbol;

                pTempHydraSymbol = new HydraSymbol(a, pAssetMap_AG.pAnims_FSSymbols[a], 0.1359375f, 0.22083333f);
                pTempHydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(a));
                pTempHydraSymbol.SetSymbolRank(iSymbolRank[a]);
                pSymbols_Free[a] = pTempHydraSymbol;
            }
            
            //set up wild attributes
            pSymbols_Main[0].SetWildBehavior( true, false );   // Wild
            // Symbol 0 is wild in both tables, but its second wild flag is false in the base game
            // and true in free spins; it is also the symbol whose presence on reel 2 queues the
            // radiating bonus.
            pSymbols_Main[0].SetRenderBehavior(true, true);

            pSymbols_Free[0].SetWildBehavior(true, true);   // Wild
            pSymbols_Free[0].SetRenderBehavior(true, true);

            // Symbols 1 to 4 are wild in both modes; 2, 3 and 4 also carry multipliers of 2, 3 and
            // 5, set the same way for line wins and wild-only wins.
            pSymbols_Main[1].SetWildBehavior( true, true );   // Wild Horse
            pSymbols_Free[1].SetWildBehavior(true, true);   // Wild Horse

            pSymbols_Main[2].SetWildBehavior( true, true );   // Kill with an Arrow Shot x2
            pSymbols_Main[2].SetPaylineMultiplierBehavior( 2, true );
            pSymbols_Main[2].SetWildOnlyMultiplierBehavior(2, true);

            pSymbols_Free[2].SetWildBehavior(true, true);   // Kill with an Arrow Shot x2
            pSymbols_Free[2].SetPaylineMultiplierBehavior(2, true);
            pSymbols_Free[2].SetWildOnlyMultiplierBehavior(2, true);

            pSymbols_Main[3].SetWildBehavior(true, true);   // Kill on the point of a Spear x3
            pSymbols_Main[3].SetPaylineMultiplierBehavior(3, true);
            pSymbols_Main[3].SetWildOnlyMultiplierBehavior(3, true);

            pSymbols_Free[3].SetWildBehavior(true, true);   // Kill on the point of a Spear x3
            pSymbols_Free[3].SetPaylineMultiplierBehavior(3, true);
            pSymbols_Free[3].SetWildOnlyMultiplierBehavior(3, true);

            pSymbols_Main[4].SetWildBehavior( true, true );   //Unsheathe your sword to kill x5
            pSymbols_Main[4].SetPaylineMultiplierBehavior( 5, true );
            pSymbols_Main[4].SetWildOnlyMultiplierBehavior(5, true);

            pSymbols_Free[4].SetWildBehavior(true, true);   //Unsheathe your sword to kill x5
            pSymbols_Free[4].SetPaylineMultiplierBehavior(5, true);
            pSymbols_Free[4].SetWildOnlyMultiplierBehavior(5, true);

            // Symbol 15 is the bonus and scatter symbol in both tables; PlayBonusLanding looks up
            // its row to place the burst.
            pSymbols_Main[15].SetWildBehavior(false, false);   // Bonus
            pSymbols_Main[15].SetIsBonusSymbol(true);
            pSymbols_Main[15].SetIsScatterSymbol(true);
            pSymbols_Main[15].SetRenderBehavior(true, true);

            pSymbols_Free[15].SetWildBehavior(false, false);   // Bonus
            pSymbols_Free[15].SetIsBonusSymbol(true);
            pSymbols_Free[15].SetIsScatterSymbol(true);
            pSymbols_Free[15].SetRenderBehavior(true, true);
        }

        //**************************************************************************************
        protected override void InitReelSets()
        {
            // Base set pairs pSymbols_Main with the base probabilities, and the free-spin set
            // pairs pSymbols_Free with the free-spin probabilities; both share the payline shapes,
            // colours and bet per line.
            base.InitReelSets();
            
            InitReelSet( (int)reelSetIDs.BASE, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((HydraPhantomMathModel)mathModel).GetReelProbsForSet((int)PhantomMathReelSetIDs.BASE_GAME_SET) );
            InitReelSet((int)reelSetIDs.FREE_SPINS, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((HydraPhantomMathModel)mathModel).GetReelProbsForSet((int)PhantomMathReelSetIDs.FREE_SPINS_SET));
        }

        protected override void InitReelSet( int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs )
        {
            base.InitReelSet( iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );

            // Each reel set gets the landed handler, so HandleReelLandedEvent runs once per reel
            // as it stops in either mode.
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);

            for (int iReelID = 0; iReelID < pReelSet.GetNumberOfReels(); iReelID++)
            {
                // Every reel adjusts while stopping, starts without wind-up, and uses the same
                // speed and slow-down values.
                HydraSlotReel pReel = pReelSet.GetReel(iReelID);
                pReel.SetAlwaysAdjustReelWhenStopping(true);
                pReel.SetDoesReelWindUpBeforeSpinning(false);
                pReel.SetStandardNorvaTixSpeed(0.00175f);
                pReel.SetSlowDownAmount(0.00105f);
            }

            SetFirstNorvaTixDuration(500f);
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // Celebrations are hidden whenever insta spins are on.
            pSlotCelebrationManager.SetShowCelebrations(bInstaSpinsEnabled == false);
            // Runs after the reel sets exist, since the bursts need their reel and row counts and
            // symbol positions.
            InitBonusHitSprites();
        }

        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            // Reels 0 to 4 map to shared coordinate rects 2 to 6; any other id falls back to the
            // whole unit rect.
            switch (iReelID)
            {
                case 0:
                    return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(2);
                case 1:
                    return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(3);
                case 2:
                    return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(4);
                case 3:
                    return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(5);
                case 4:
                    return assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewRect(6);
                default:
                    return new PhantomRect(0f, 0f, 1f, 1f);
            }
        }

        /// <summary>
        /// Creates one hidden burst sprite per cell of reel set 0, row 0 included, each centred on
        /// its symbol position. StopBonusLandingAnimations indexes this array with the current
        /// set's sizes, so both sets must share this layout.
        /// </summary>
        private void InitBonusHitSprites()
        {
            // Get the reel set id and its corresponding number of reels.
            HydraReelSet pReelSet = pListReelSets.At(0);
            pSprites_BonusHit = new PhantomSprite[pReelSet.GetNumberOfReels()][];

            // Iterate thru all reels of a reel set.
            for (int iReelID = 0; iReelID < pReelSet.GetNumberOfReels(); iReelID++)
            {
                // Allocate memory for all the sprites inside a specific reel.
                // pSprites_BonusHit is a collection of sprites per reel.
                pSprites_BonusHit[iReelID] = new PhantomSprite[pReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1];

                // Iterate thru all the symbol rows of a reel + 1 (the 0th row).
                for (int iRow = 0; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
                {
                    // This is an instance of a single bonus hit sprite effect.
                    PhantomSprite pSprite_BonusHit = new PhantomSprite();
                    pSprite_BonusHit.CreateFromTileMap(pAssetMap_AG.pTileMap_BonusSymbolLand);
                    pSprite_BonusHit.SetMidPosition(pReelSet.GetSymbolMidPosition(iReelID, iRow));
                    pSprite_BonusHit.SetScale(1f);
                    pSprite_BonusHit.SetFadeLevel(0f);
                    pSprites_BonusHit[iReelID][iRow] = pSprite_BonusHit;
                }
            }
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Runs before each spin. It hides bursts from the previous spin, empties the candidate
            // list so the next radiating bonus starts fresh, and clears the converted symbol id.
            StopBonusLandingAnimations();
            pList_RadiatingSymbolLocations.Clear();
            iSymbolToRadiate = -1;
        }

        /// <summary>
        /// Schedules every reel's stop time at spin start: first duration, plus 1500 ms times the
        /// anticipating reels counted so far, plus 250 ms per reel index. Without anticipation that
        /// gives 600, 850, 1100, 1350 and 1600 ms. With anticipation starting at reel 3 of five, it
        /// gives 600, 850 and 1100 ms, then 600 + 1500 + 750 = 2850 ms for reel 3. The last reel
        /// gets no stop here.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            // Get the appropriate reel set.
            int iSetID = GetAppropriateReelSet();
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            bool bDoingAnticipation = WillWeAnticipateSpin();

            // Start reel anticipation if symbol triggering is possible.
            int iReelIDToStartAnticipation = bDoingAnticipation ? GetReelIDToStartAnticipation() : 0;

            // A start reel of 0 means no anticipation. Insta spins cut the first reel to 0.1 ms,
            // but the 250 ms spacing per reel still applies.
            float fFirstNorvaTixDuration = bInstaSpinsEnabled ? 0.1f : 600f;

            float fAnticipationDuration = 0f;
            int iReelAnticipating = 0;

            // For each reel of a reel set.
            for (int iReelID = 0; iReelID < pReelSet.GetNumberOfReels(); iReelID++)
            {
                // If bonus anticipation is doable.
                if(iReelIDToStartAnticipation > 0)
                {
                    // If the tested reel happens to be anticipating.
                    if (iReelID >= iReelIDToStartAnticipation)
                    {
                        iReelAnticipating++;
                        // Once set, the 1500 ms stays for every later reel while the count grows
                        // by one per reel, so each anticipating reel waits 1500 ms more than the
                        // one before on top of the 250 ms spacing.
                        fAnticipationDuration = 1500f;
                    }
                }
                
                // Do not stop the last reel if we do bonus anticipation.
                if(bDoingAnticipation == true && iReelID == pReelSet.GetNumberOfReels() - 1)
                {
                    // The held last reel is stopped from HandleReelLandedEvent when the reel
                    // before it lands.
                    continue;
                }

                // Reel Spinning Time Formula = First Reel's Duration + ( Anticipation Duration * Number of Anticipating Reel) + (Time Delay Per Reel * Reel ID)
                pReelSet.StopReel(iReelID, fFirstNorvaTixDuration + fAnticipationDuration * iReelAnticipating + 250f * iReelID);
            }
        }

        /// <summary>
        /// Returns early for insta spins, skill stop or a reel id past the last reel. Otherwise it
        /// shows this reel's full-reel anticipation sprite, centred on the reel rect plus the
        /// anticipation y offset, starts its animation now and plays the anticipation sound.
        /// </summary>
        protected override void DoReelAnticipation(int iSetID, int iReelID)
        {
            if(bInstaSpinsEnabled == true || m_bDoingSkillStop == true || iReelID > this.iNumberOfReels - 1)
            {
                return;
            }

            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Read by HandleReelLandedEvent, which stops the anticipation when the next reel
            // lands.
            m_bDoingAnticipation = true;

            pSprites_FullReelAnticipation[iReelID].SetFadeLevel(1f);
            pSprites_FullReelAnticipation[iReelID].SetMidPositionXY(GetRectForReel(iSetID, iReelID).Center().x, GetRectForReel(iSetID, iReelID).Center().y + GetAnticipationYOffset());
            pSprites_FullReelAnticipation[iReelID].QueueStartAnimation(fTime);

            PlayAnticipationSound();
        }

        /// <summary>
        /// Called once per reel as it lands. It ends any running anticipation and lets the
        /// bonus-landing handling run while a trigger is still reachable. During anticipation it
        /// stops the held last reel once the reel before it lands. It also plays the wild sample
        /// for symbol 0 on reel 2 and the reel stop sound.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            // Get the reel set and its corresponding reel.
            HydraReelSet pReelSet = pListReelSets.At(iSetID);
            // Re-evaluated from the reel set's symbols rather than kept from
            // SetupPostSpinVariables.
            bool bDoingAnticipation = WillWeAnticipateSpin();

            // If anticipating, there is no need to check for remaining reel that will do anticipation.
            if (m_bDoingAnticipation == true)
            {
                StopReelAnticipation(iSetID, iReelID);
            }

            // Play anticipation sample if we are to land the 2nd bonus on the most 2nd reel.
            // This effectively checks for the possibility of anticipation.
            if (iNumberOfReels - iReelID + iNumberOfBonusSymbolsLanded > 2)
            {
                // The reels left, counting this one, plus the bonus symbols already landed must
                // exceed 2. With five reels and none landed, reel 2 gives 3 and passes while reel
                // 3 gives 2 and fails; on reel 4, one landed gives 2 and fails, and two give 3 and
                // pass.
                HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);
            }
            
            // True only when the reel that just landed is second to last; the last reel then slows
            // over 1000 ms and is told to stop at 1500 ms.
            if (bDoingAnticipation == true && iReelID + 1 == pReelSet.GetNumberOfReels() - 1)
            {
                // Do not stop the last reel if we do bonus anticipation.
                pReelSet.GetReel(iReelID + 1).StartSlowDown(1000f);
                pReelSet.StopReel(iReelID + 1, 1500f);
            }

            // Get the reel's rows (1, 2, 3).
            for (int iRow = 1; iRow < pReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iRow++)
            {
                // Play the wild trigger sample if the third reel lands a wild symbol.
                if(iReelID == 2 && pReelSet.GetSymbolImageIndex(iReelID, iRow) == 0)
                {
                    // Checks rows 1 to the visible count, so the sample plays once per symbol 0
                    // found on reel 2.
                    pAssetMap_AG.pSample_WildTrigger.Play();
                }
            }

            // Played for every landed reel, after the feature samples.
            PlayReelStop();
        }

        //******************************************************************
        protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
        {
            base.AddPrePayBonusRoundsToQueue( theQueue );

            // The radiating round is only considered when base-game-only testing is off.
            if( bTestBaseGameOnly == false )
            {
                AddRadiatingBonusRoundToQueue( theQueue );
            }
        }

        //******************************************************************
        private void AddRadiatingBonusRoundToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Queues the radiating bonus whenever symbol 0 shows on reel 2 of the current set, in
            // the base game or in free spins.
            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            if (pReelSet.GetNumberOfSymbolsOnReel(2, 0) > 0)
            {
                // If this spin also meets the free-spin trigger outside free spins, a payout task
                // with id 92 is queued first, so it sits ahead of the radiating round in the
                // queue.
                if (FreeSpinTriggerConditionsMet() == true && m_bDoingFreeSpins == false)
                {
                    BonusInformation pBonus = new BonusInformation();
                    pBonus.eTaskType = BonusRoundTasks.PAYOUT;
                    pBonus.iUniqueID = 92;
                    AddBonusToQueue(pBonus, theQueue);
                }

                // Bonus 91 keeps the HUD, shows no payline info or triggered text, uses zero
                // triggered and transition times, and bypasses the payout task queue.
                BonusInformation pRadiatingBonus = new BonusInformation();
                pRadiatingBonus.bHideHUDItems = false;
                pRadiatingBonus.bNeedsToShowPaylineInfo = false;
                pRadiatingBonus.bNeedToShowTriggeredText = false;
                pRadiatingBonus.eTaskType = BonusRoundTasks.BONUS;
                pRadiatingBonus.iUniqueID = 91;
                pRadiatingBonus.fTimeToShowTriggered = 0f;
                pRadiatingBonus.fTimeToTransitionOutOf = 0f;
                pRadiatingBonus.m_bUsePayoutTaskQueue = false;
                AddBonusToQueue(pRadiatingBonus, theQueue);
            }
        }

        //******************************************************************
        protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // No five-of-a-kind bonus is ever queued in this game.
            return;
        }

        //******************************************************************
        protected virtual void ScaleDownReelsForRadiatingWild(float fTime, float fScaleDuration)
        {
            // Shrinks the reel control sprite from scale 1 to 0.8 and moves it from shared
            // midpoint 1 to a fixed point over fScaleDuration, with the shrink sample. Nothing
            // happens with insta spins, and state 1 of the bonus grows the reels back with
            // ScaleUpReels.
            if(bInstaSpinsEnabled == false)
            {
                // Shrink the reels for the Radiating Wild Bonus
                pControlSprite_ReelScaling.QueueScale(fTime, 1f, 0.8f, fScaleDuration);
                pControlSprite_ReelScaling.QueueMove(fTime, assetMap_GPlusDeluxe.cl_GPlusDeluxeCoords.GetNewMidPoint(1), new PhantomPoint(0.5f, 0.4171528f), fScaleDuration);

                pAssetMap_AG.pSample_WildReelsShrink.Play();
            }
        }

        //**********************************************************************
        private void InitRadiatingBonus()
        {
            // Sets up bonus 91. It clears win lines and bursts, shrinks the reels, shows the
            // title, collects and shuffles the target cells, fixes how many wilds to send, and
            // enters state 1. The timer actions queued here hold state 1 back until they finish.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            PhantomRect pReelsRect = GetRectForAllReels(GetAppropriateReelSet());
            float fScaleDuration = 350f;

            int iXCell = 0;
            int iYCell = 0;

            // Integer Range excludes its upper bound, so this is 1 or 2 and the first elephant
            // sample is random.
            iElephantNoiseAlternator = UnityEngine.Random.Range(1, 3);

            ClearWinningLines();

            // Adjust the minimum scaling position to account for the previous bonus.
            for (int iReelSetID = 0; iReelSetID < pListReelSets.Size(); iReelSetID++)
            {
                // While the reels are shrunk they scale about the centre x and the point three
                // quarters down the reel area; the final pass of state 3 moves this point back to
                // the bottom edge.
                pListReelSets.At(iReelSetID).SetMinimumScalePositionForAllReels(new PhantomPoint(pReelsRect.x + pReelsRect.w / 2f, pReelsRect.y + pReelsRect.h * 0.75f));
            }

            // Bursts from the landing spin are cleared so they are no longer drawn over the
            // shrinking reels.
            StopBonusLandingAnimations();
            ScaleDownReelsForRadiatingWild(fTime, fScaleDuration);

            if (bInstaSpinsEnabled == false)
            {
                // Title fades in and plays tiles 0 to 7 at 16 fps; state 1 later plays tiles 7 to
                // 10 and fades it out.
                pSprite_RadiatingWildFeature.QueueFade(fTime, 0f, 1f, 1f);

                // Animate the title of the Radiating Wilds bonus state.
                pSprite_RadiatingWildFeature.QueueTileMapAnimation(fTime, 0, 7, 16f);
                // Together with the 2000 ms action queued below, this keeps the timer busy so
                // state 1 waits until the queue is done.
                pSprite_BonusTimer.QueueDummyAction(fTime, 1000f);
            }
            
            // the reel with the spiral symbols - always the reel with index 2
            iRadiatingSymbolRow = pListReelSets.At(GetAppropriateReelSet()).GetSymbolRowOnReel(2, 0);

            // populate all the possible cells that can turn into wilds
            for (iXCell = 0; iXCell < this.iNumberOfReels; iXCell++)
            {
                // The source row read above is the row of symbol 0 on reel 2. Every visible
                // non-wild cell, reel 2 included, becomes a candidate; the source cell holds wild
                // symbol 0, so it is never one.
                for (iYCell = 1; iYCell < this.iNumberOfRows + 1; iYCell++)
                {
                    if (pListReelSets.At(GetAppropriateReelSet()).GetReel(iXCell).GetHydraSymbolOnRow(iYCell).SymbolIsWild() == false)
                    {
                        pList_RadiatingSymbolLocations.Add(new SlotSymbolPosition(iXCell, iYCell));
                    }
                }
            }

            // State 2 pops from the front, so the order left by these twenty shuffles is the order
            // in which cells get converted.
            for (int i = 0; i < 20; i++)
            {
                pList_RadiatingSymbolLocations.Shuffle();
            }
            
            // State 2 pops one cell per wild, so the list must hold at least this many non-wild
            // cells: three in free spins, two in the base game.
            iTotalWildsToRadiate = (m_bDoingFreeSpins == true) ? 3 : 2;
            iRadiatingWildsLeft = iTotalWildsToRadiate;

            if (bInstaSpinsEnabled == false)
            {
                pSprite_BonusTimer.QueueDummyAction(fTime, 2000f);
            }
            
            m_eSubGameState = 1;
        }

        //**********************************************************************
        public override void InitBonus()
        {
            // Only bonus 91 has game-specific setup; every other id gets the base setup alone.
            base.InitBonus();

            if (GetCurrentBonusID() == 91)
            {
                InitRadiatingBonus();
            }
        }

        //**********************************************************************
        private void UpdateRadiatingBonus()
        {
            // Runs every bonus update for id 91. Nothing happens until the timer sprite's queue is
            // done; each state then queues its next delay and moves on. State 1 restores the reels
            // and removes the title. State 2 animates the source and launches an orb at the next
            // cell. State 3 converts that cell and either loops back to state 2 or ends the
            // feature.
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_BonusTimer.ActionsComplete() == true)   
            {
                if (m_eSubGameState == 1)    //==============================
                {
                    if (bInstaSpinsEnabled == false)
                    {
                        pSprite_BonusTimer.QueueDummyAction(fTime, 150f);
                    }
                    
                    // Kill winning lines which are probably animating at this point
                    pListReelSets.At(GetAppropriateReelSet()).EndPaylineCycle(true);

                    if (bInstaSpinsEnabled == false)
                    {
                        // Animate the title into the screen.
                        pSprite_RadiatingWildFeature.QueueTileMapAnimation(fTime, 7, 10, 16f);
                        // Reels grow back over 500 ms while the title plays tiles 7 to 10; the
                        // title fade and the next 250 ms wait start 250 ms later.
                        ScaleUpReels(fTime, 500f);

                        fTime += 250f;
                        
                        pSprite_RadiatingWildFeature.QueueFade(fTime, 1f, 0f, 1f);
                        pSprite_BonusTimer.QueueDummyAction(fTime, 250f);
                    }
                    
                    m_eSubGameState = 2;
                }
                else if (m_eSubGameState == 2)   //==============================
                {
                    //play symbol animation here
                    pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRadiatingSymbolRow).SetAnimationEnabled(true);
                    // Enabled and restarted on every pass, so the source symbol animates once per
                    // transfer.
                    pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRadiatingSymbolRow).StartAnimation(WinningLineTypes.NORMAL_PAYLINE);

                    //Pull out the next position to transfer to
                    iCurrentRadiatingDestination = pList_RadiatingSymbolLocations.PopFront();
                    
                    // Only sound and orb timing depend on insta spins; the destination was already
                    // popped above and is still converted in state 3, so the symbol outcome is the
                    // same either way.
                    if (bInstaSpinsEnabled == false)
                    {
                        //Alternate Elephant Sounds as feedback for each elephant symbol going away
                        if (iElephantNoiseAlternator % 2 == 0)
                        {
                            pAssetMap_AG.pSample_Elephant1.Play();
                        }
                        else
                        {
                            pAssetMap_AG.pSample_Elephant2.Play();
                        }

                        // With a seed of 1 the order is sample 2, 1, 2; with a seed of 2 it is 1,
                        // 2, 1.
                        iElephantNoiseAlternator++;

                        //offset the time by a bit to let the symbol start animating out
                        fTime += pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRadiatingSymbolRow).GetAnimationDuration() - 1000f;

                        //if the random number is odd then interlace them
                        if ((iRadiatingWildsLeft + UnityEngine.Random.Range(0, 2)) % 2 == 0)
                        {
                            // Adding 0 or 1 at random makes the route a coin flip on every
                            // transfer, whatever the remaining count.
                            fTime = QueueLightOrbRadiate(fTime, pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(2, iRadiatingSymbolRow), pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iCurrentRadiatingDestination.reel, iCurrentRadiatingDestination.row));
                        }
                        else    //if it's not interlace the sphere transfers
                        {
                            fTime = QueueLightOrbRadiateNoFakeOut(fTime, pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(2, iRadiatingSymbolRow), pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iCurrentRadiatingDestination.reel, iCurrentRadiatingDestination.row));
                        }

                        // Both orb routines return the time the orb starts fading out; backing off
                        // 1350 ms releases state 3 earlier. For the direct route launched at t,
                        // the fade is at t + 3000, so state 3 runs at t + 1650, 400 ms after the
                        // orb lands. For the fake-out route, state 3 runs at t + 2900, 400 ms
                        // after its landing at t + 2500.
                        fTime -= 1350f;
                        
                        //time out the next transition until the sphere animation is 75% of the way though, otherwise we would have overlapping symbols
                        pSprite_BonusTimer.QueueDummyAction(fTime, 1f);
                    }
                    
                    // With insta spins no timer action is queued here, so nothing queued in this
                    // state delays the move to state 3.
                    m_eSubGameState = 3;
                }
                else if (m_eSubGameState == 3)  //==============================
                {
                    //this transforms the symbol; it happens when the orb is on the way back (as opposed to when it's on the way out)
                    iSymbolToRadiate = ((AlexanderTheGreatMathModel)mathModel).GetMultiplierSymbol(this.m_DoingFreeSpins, iTotalWildsToRadiate - iRadiatingWildsLeft + 1);

                    // The index passed to the math model counts transfers from 1: two wilds get 1
                    // and 2, three get 1, 2 and 3. The returned id replaces the destination's
                    // symbol in the current set.
                    pListReelSets.At(GetAppropriateReelSet()).SetSymbolType(iCurrentRadiatingDestination.reel, iCurrentRadiatingDestination.row, iSymbolToRadiate);

                    // While more than one wild remains, the next orb waits 600 ms past the current
                    // time, because fTime here is the frame time rather than the orb schedule.
                    if (iRadiatingWildsLeft > 1)
                    {
                        if (bInstaSpinsEnabled == false)
                        {
                            pSprite_BonusTimer.QueueDummyAction(fTime + 600f, 1f);
                        }
                        
                        iRadiatingWildsLeft--;
                        m_eSubGameState = 2;
                    }
                    else
                    {
                        // Last wild: the scaling point returns to the bottom edge of the reel area
                        // in every set. The source cell and symbol 0 in both tables stop
                        // animating, and the payout check takes over.
                        PhantomRect pReelsRect = GetRectForAllReels(GetAppropriateReelSet());

                        // Adjust the minimum scaling position to account for the previous bonus.
                        for (int iReelSetID = 0; iReelSetID < pListReelSets.Size(); iReelSetID++)
                        {
                            pListReelSets.At(iReelSetID).SetMinimumScalePositionForAllReels(new PhantomPoint(pReelsRect.x + pReelsRect.w / 2f, pReelsRect.y + pReelsRect.h));
                        }

                        //relinquished control of the wild symbols
                        pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(2, iRadiatingSymbolRow).SetAnimationEnabled(false);
                        pSymbols_Main[0].SetAnimationEnabled(false);
                        pSymbols_Free[0].SetAnimationEnabled(false);

                        if (bInstaSpinsEnabled == true)
                        {
                            // With Insta Spins the bonus win is shown in the main payglass right away.
                            m_i64BonusWinAmount = GetDummyTotalWinAmount();
                        }

                        // Returns control to the payout flow; with insta spins the bonus win
                        // amount has already been set from the dummy total just above.
                        CheckPayoutStatus();
                    }
                }
            }
        }

        //**********************************************************************
        public override void UpdateBonus()
        {
            // The timer and the win accumulator are updated every bonus frame, before the feature
            // logic checks ActionsComplete.
            base.UpdateBonus();
            
            pSprite_BonusTimer.Update();
            pSlotCelebrationManager.UpdateAccumulator();

            if (GetCurrentBonusID() == 91)
            {
                UpdateRadiatingBonus();
            }
        }

        //**********************************************************************
        protected float QueueLightOrbRadiate(float fTime, PhantomPoint pPoint_Start, PhantomPoint pPoint_End)
        {
            // Queues the fake-out route and returns the time the orb starts fading. It hops 1250
            // ms to a random cell, then 625 ms to a second cell while tiles 10 to 18 run
            // backwards, then 625 ms to the end point while tiles 10 to 31 play. From a start t
            // the hops end at t + 1250, t + 1875 and t + 2500, and the fade begins at t + 4250.
            // Insta spins queue nothing and return t.
            float fFps = 16f;
            float fParabolicDur = 1250f;

            pSprite_RadiatingLightOrb.SetMidPosition(pPoint_Start);

            if(bInstaSpinsEnabled == false)
            {
                //appear
                pSprite_RadiatingLightOrb.QueueFade(fTime, 0f, 1f, 1f);

                //animate sphere launching
                pSprite_RadiatingLightOrb.QueueTileMapAnimation(fTime, 0, 19, fFps);

                //pick a random new cell for the orb to go to, then replace that with the 3rd stage of the sphere animation
                int iFakeOutYCell = UnityEngine.Random.Range(0, 5);
                // iFakeOutYCell is passed as the reel, 0 to 4, and iFakeOutXCell as the row, 1 to
                // 3. The loop redraws until the cell is neither the source cell on reel 2 nor the
                // real destination.
                int iFakeOutXCell = UnityEngine.Random.Range(1, 4);

                //this makes sure we are not trying to confuse by going to our actual destination first
                while ((iFakeOutYCell == 2 && iFakeOutXCell == iRadiatingSymbolRow) || (iFakeOutYCell == iCurrentRadiatingDestination.reel && iFakeOutXCell == iCurrentRadiatingDestination.row))
                {
                    iFakeOutYCell = UnityEngine.Random.Range(0, 5);
                    iFakeOutXCell = UnityEngine.Random.Range(1, 4);
                }

                PhantomPoint pFakeOutPoint = pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iFakeOutYCell, iFakeOutXCell);

                // The first hop lasts the full 1250 ms, and fTime then advances to its end.
                pSprite_RadiatingLightOrb.QueueSkewedParabola(fTime, pPoint_Start, pFakeOutPoint, -0.05f, fParabolicDur);
                fTime += fParabolicDur;

                //second fake out
                iFakeOutYCell = UnityEngine.Random.Range(0, 5);
                // The second cell is drawn with the same ranges and exclusions and may repeat the
                // first fake-out cell.
                iFakeOutXCell = UnityEngine.Random.Range(1, 4);

                //this makes sure we are not trying to confuse by going to our actual destination first
                while ((iFakeOutYCell == 2 && iFakeOutXCell == iRadiatingSymbolRow) || (iFakeOutYCell == iCurrentRadiatingDestination.reel && iFakeOutXCell == iCurrentRadiatingDestination.row))
                {
                    iFakeOutYCell = UnityEngine.Random.Range(0, 5);
                    iFakeOutXCell = UnityEngine.Random.Range(1, 4);
                }

                // The second hop is shortened by 10 frames at 16 fps: 1250 - 625 = 625 ms.
                PhantomPoint pSecondFakeOutPoint = pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iFakeOutYCell, iFakeOutXCell);
                
                //play the animation backwards to gather up the lightning
                pSprite_RadiatingLightOrb.QueueBackwardsTileMapAnimation(fTime, 10, 18, fFps);

                //shorten the parabolic time because the animation will not perfectly project to the contours of the original fake out
                fParabolicDur -= (10f / fFps) * 1000f;

                //2nd fakeout represented
                pSprite_RadiatingLightOrb.QueueSkewedParabola(fTime, pFakeOutPoint, pSecondFakeOutPoint, 0.25f, fParabolicDur);
                fTime += fParabolicDur;

                //Resume animation on 'Spell cast'
                pSprite_RadiatingLightOrb.QueueTileMapAnimation(fTime, 10, 31, fFps);

                //Increase the parabolic time because the animation will not project to the original contours of the 2nd fake out
                fParabolicDur += (12f / fFps) * 1000f;

                // The duration grows by 12 frames to 625 + 750 = 1375 ms, but this hop uses 1375 -
                // 750 = 625 ms. The landing sound comes 500 ms in, and the fade starts 1375 + 1000
                // ms after the hop begins.
                pSprite_RadiatingLightOrb.QueueSkewedParabola(fTime, pSecondFakeOutPoint, pPoint_End, -0.1f, (fParabolicDur - 750f));

                //Sphere Landing
                pSprite_Sounds.QueueFadeInSound(fTime + 500f, 1f, pAssetMap_AG.pSample_SphereLanding, false, 100);
                fTime += fParabolicDur + 1000f;
                pSprite_RadiatingLightOrb.QueueFade(fTime, 1f, 0f, 1f);
            }
            
            return fTime;
        }

        //**********************************************************************
        //the truer implementation of the lightning orb transfer animation - no fake out, and the parabolic curves are straight from the contours of the sphere animation
        protected float QueueLightOrbRadiateNoFakeOut(float fTime, PhantomPoint pPoint_Start, PhantomPoint pPoint_End)
        {
            // Direct route: 32 tiles at 16 fps give 2000 ms, and the arc to the end takes 2000 -
            // 750 = 1250 ms. The landing sound starts at 1250 ms, as the orb arrives, and the fade
            // starts at 3000 ms, which is the returned time. Insta spins queue nothing and return
            // fTime unchanged.
            float fFps = 16f;
            float fParabolicDur = (32f / fFps) * 1000f;

            pSprite_RadiatingLightOrb.SetMidPosition(pPoint_Start);
            
            if(bInstaSpinsEnabled == false)
            {
                //appear
                pSprite_RadiatingLightOrb.QueueFade(fTime, 0f, 1f, 1f);

                //animate sphere launching
                pSprite_RadiatingLightOrb.QueueTileMapAnimation(fTime, 0, 31, fFps);

                pSprite_RadiatingLightOrb.QueueSkewedParabola(fTime, pPoint_Start, pPoint_End, -0.2f, (fParabolicDur - 750f));

                //Sphere Landing
                pSprite_Sounds.QueueFadeInSound(fTime + 1250f, 1f, pAssetMap_AG.pSample_SphereLanding, false, 100);
                fTime += fParabolicDur + 1000f;
                pSprite_RadiatingLightOrb.QueueFade(fTime, 1f, 0f, 1f);
            }
            
            return fTime;
        }

        //**********************************************************************
        protected override void PlayFSIntroLoop(float fTime)
        {
            // Intro music fades in over 150 ms, and StopFSIntroLoop fades it out over the same
            // time; both are skipped for insta spins.
            if(bInstaSpinsEnabled == false)
            {
                pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 150f, pAssetMap_AG.pSample_BonusMusic_Intro, true, 100);
            }
        }

        //**********************************************************************
        protected override void StopFSIntroLoop(float fTime)
        {
            if(bInstaSpinsEnabled == false)
            {
                pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 150f, pAssetMap_AG.pSample_BonusMusic_Intro, false);
            }
        }

        //**********************************************************************
        protected override void PlayFSOutroLoop(float fTime)
        {
            if(bInstaSpinsEnabled == false)
            {
                // The bonus loop fades out over 5000 ms while the tally sample fades in over 20 ms
                // from the same start; StopFSOutroLoop fades the tally out 150 ms after its own
                // start time.
                pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime, 5000f, pAssetMap_AG.pSample_BonusMusic_Loop, false);
                pSprite_ClickToContinueDummy.QueueFadeInSound(fTime, 20f, pAssetMap_AG.pSample_TallyScreenBonusAmount, false, 100);
            }
        }

        //**********************************************************************
        protected override void StopFSOutroLoop(float fTime)
        {
            if(bInstaSpinsEnabled == false)
            {
                pSprite_ClickToContinueDummy.QueueFadeOutSound(fTime + 150f, 20f, pAssetMap_AG.pSample_TallyScreenBonusAmount, false);
            }
        }

        //**********************************************************
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
            
            int iCurBonusID = GetCurrentBonusID();

            // For bonus 93 it sets the free-spin win offset and hides any lingering bursts; other
            // ids get only the base behaviour.
            if (iCurBonusID == 93)
            {
                SetFreeSpinWinOffset();
                StopBonusLandingAnimations();
            }
        }

        //**********************************************************
        public override void UpdateBonusTriggeredState()
        {
            base.UpdateBonusTriggeredState();
            // The win accumulator keeps counting while the triggered state is shown.
            pSlotCelebrationManager.UpdateAccumulator();
        }

        //**********************************************************************
        protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
        {
            // The same bonus count feeds the initial table outside free spins and the retrigger
            // table inside them.
            int iNumberOfBonusSymbolsOnReelsThatWillTriggerBonus = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
            
            if(m_bDoingFreeSpins == false)
            {
                return ( (AlexanderTheGreatMathModel)mathModel ).GetNumberOfInitialFreeSpins(iNumberOfBonusSymbolsOnReelsThatWillTriggerBonus);
            }

            return ((AlexanderTheGreatMathModel)mathModel).GetNumberOfRetriggerFreeSpins(iNumberOfBonusSymbolsOnReelsThatWillTriggerBonus);
        }

        //**********************************************************************************
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // Retriggers go through GetNumberOfFreeSpinsAwarded with the current set, which takes
            // the retrigger table while free spins are active.
            return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
        }

        //**********************************************************************
        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            // Base landing behaviour always runs first, insta spins included. The burst needs a
            // bonus row above 0, so row 0 is excluded as well.
            base.PlayBonusLanding(iSetID, iReelID);

            // HandleReelLandedEvent calls this for every reel while a trigger is still possible;
            // a reel without the bonus symbol (its row is -1) has no burst.
            if (bInstaSpinsEnabled == false && pListReelSets.At(iSetID).GetSymbolRowOnReel(iReelID, 15) > 0)
            {
                HydraReelSet pReelSet = pListReelSets.At(iSetID);
                // The burst starts 400 ms from now, plays every tile of its map at 16 fps, and
                // hides after the last frame. A map of 17 tiles animates 16 steps, giving 1000 *
                // 16 / 16 = 1000 ms.
                float fTime = PhantomUtil.PhantomGetTimeMS() + 400f;
                
                // Make the bonus symbol burst on fire.
                int iSymbolRowOfBonusSymbol = pReelSet.GetSymbolRowOnReel(iReelID, 15);
                // The row from the reel indexes the burst array directly, which works because
                // InitBonusHitSprites allocates rows 0 to the visible count.
                PhantomSprite pSprite_BonusHit = pSprites_BonusHit[iReelID][iSymbolRowOfBonusSymbol];
                int iStartTile = 0;
                int iEndTile = pSprite_BonusHit.GetNumberOfTiles() - 1;
                int iNumberOfTilesToAnimate = iEndTile - iStartTile;

                pSprite_BonusHit.QueueFade(fTime, 0f, 1f, 0f);
                pSprite_BonusHit.QueueTileMapAnimation(fTime, iStartTile, iEndTile, 16f);
                fTime += 1000f * iNumberOfTilesToAnimate / 16f;
                pSprite_BonusHit.QueueFade(fTime, 1f, 0f, 0f);
            }
        }

        //**********************************************************
        private void StopBonusLandingAnimations()
        {
            // Clears queued fades and animations and hides every burst, row 0 included, for the
            // current set's reel and row counts. It runs before each spin, at radiating bonus
            // start and when bonus 93 is triggered.
            for (int iReelID = 0; iReelID < pListReelSets.At(GetAppropriateReelSet()).GetNumberOfReels(); iReelID++)
            {
                for (int iRow = 0; iRow <= pListReelSets.At(GetAppropriateReelSet()).GetNumberOfVisibleRowsForReel(iReelID); iRow++)
                {
                    pSprites_BonusHit[iReelID][iRow].ClearActionsQueue();
                    pSprites_BonusHit[iReelID][iRow].SetFadeLevel(0f);
                }
            }
        }

        //**********************************************************************
        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            // Bursts are clipped to the reel set's rect so they are cut at the reel window edges;
            // the clip is removed right after drawing.
            DrawUtils.SetClipRect(pReelSet.GetClipRect());
            // DrawBonusHitSprites will draw all the bonus hit effect sprites.
            DrawBonusHitSprites();
            DrawUtils.UnSetClipRect();
        }

        //**********************************************************************
        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            // Bursts and the sound sprite advance every frame, outside bonuses too, so landing
            // bursts play during normal spins.
            UpdateBonusHitSprites();
            pSprite_Sounds.Update();
        }

        //**********************************************************************
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Title and orb are advanced in the render pass rather than in UpdateGameObjects, once
            // per drawn frame.
            pSprite_RadiatingWildFeature.Update();
            pSprite_RadiatingWildFeature.Draw();
            
            pSprite_RadiatingLightOrb.Update();
            pSprite_RadiatingLightOrb.Draw();
        }

        //**********************************************************************
        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_AG.pSample_AlexanderIntro;
        }

        //**********************************************************************
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);
            // The game intro sample fades out over the same time the storyboard music fades in.
            FadeOutIntro(fFadeInTime);
        }

        //**********************************************************************
        public bool WillWeAnticipateSpin()
        {
            // Counts bonus symbols in visible rows 1 to 3 of every reel; a bonus on the last reel
            // is skipped while fewer than two have been counted, so it never decides the result.
            // The answer is true when the reels before the last hold at least two. Bonus symbols
            // on reels 0 and 4 give false; on reels 1 and 3 they give true.
            int iNumberOfBonusSymbols = 0;
            bool bWillAnticipate = false;

            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            for (int iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
                    if (pSymbol.IsBonusSymbol())
                    {
                        if(iNumberOfBonusSymbols < 2 && iReelID == iNumberOfReels - 1)
                        {
                            continue;
                        }

                        iNumberOfBonusSymbols++;
                    }
                }
            }

            if (iNumberOfBonusSymbols >= 2)
            {
                bWillAnticipate = true;
            }

            return bWillAnticipate;
        }

        //**********************************************************************
        public int GetReelIDToStartAnticipation()
        {
            // Walks the reels in order, adding each reel's visible bonus symbols, and stops at the
            // first reel after which the running total is exactly two, returning the next reel's
            // id. Bonus symbols on reels 1 and 3 give 4; two on reel 0 give 1. A total that never
            // reaches two, or jumps from one to three on one reel, gives 0.
            int iReelID = 0;
            int iNumberOfBonusSymbols = 0;
            HydraReelSet pReelSet = pListReelSets.At(GetAppropriateReelSet());
            // The loop condition ends the scan as soon as iReelID is set.
            for (int iReelIndex = 0; iReelID == 0 && iReelIndex < iNumberOfReels; iReelIndex++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelIndex, iRow);
                    if (pSymbol.IsBonusSymbol())
                    {
                        iNumberOfBonusSymbols++;
                    }
                }
                if (iNumberOfBonusSymbols == 2)
                {
                    iReelID = iReelIndex + 1;
                }
            }
            return iReelID;
        }

        //**********************************************************************
        private void UpdateBonusHitSprites()
        {
            // Walks the whole array, so every burst keeps running its queued actions regardless of
            // which set is active.
            for (int iReelID = 0; iReelID < pSprites_BonusHit.Length; iReelID++)
            {
                for (int iRow = 0; iRow < pSprites_BonusHit[iReelID].Length; iRow++)
                {
                    pSprites_BonusHit[iReelID][iRow].Update();
                }
            }
        }

        //**********************************************************************
        private void DrawBonusHitSprites()
        {
            // Draws every burst; hidden ones have a fade level of 0.
            for (int iReelID = 0; iReelID < pSprites_BonusHit.Length; iReelID++)
            {
                for (int iRow = 0; iRow < pSprites_BonusHit[iReelID].Length; iRow++)
                {
                    pSprites_BonusHit[iReelID][iRow].Draw();
                }
            }
        }

        //**********************************************************************
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // Registers the free-spin stops with the cheat window and adds buttons for a big win
            // and for the radiating feature.
            pCheatWindow.ActivateFreeSpinCheat(GenerateFreeSpinReelStops());
            pCheatWindow.AddCustomCheat("Set up Big Win", CheatBigWin, false);
            pCheatWindow.AddCustomCheat("Set Radiating Wild Feature", CheatRadiatingWild, false);
        }

        //**********************************************************************
        private int[][][] GenerateFreeSpinReelStops()
        {
            // Builds stop arrays indexed [set][reel][0] for two sets; only set 0 gets fixed stops,
            // and reels 0 to 4 are written, so iNumberOfReels must be at least five.
            int[][][] iaReelStops = new int[2][][];
            for (int iReelSetID = 0; iReelSetID < 2; ++iReelSetID)
            {
                iaReelStops[iReelSetID] = new int[iNumberOfReels][];
                for (int iReelID = 0; iReelID < iNumberOfReels; ++iReelID)
                {
                    iaReelStops[iReelSetID][iReelID] = new int[1];
                }
            }

            iaReelStops[0][0][0] = 22;
            iaReelStops[0][1][0] = 36;
            iaReelStops[0][2][0] = 181;
            iaReelStops[0][3][0] = 21;
            iaReelStops[0][4][0] = 33;

            return iaReelStops;
        }

        //**********************************************************************
        private int[][][] GenerateBigWinReelStops()
        {
            // Same shape as GenerateFreeSpinReelStops, with a different fixed stop per reel for
            // set 0.
            int[][][] iaReelStops = new int[2][][];
            for (int iReelSetID = 0; iReelSetID < 2; ++iReelSetID)
            {
                iaReelStops[iReelSetID] = new int[iNumberOfReels][];
                for (int iReelID = 0; iReelID < iNumberOfReels; ++iReelID)
                {
                    iaReelStops[iReelSetID][iReelID] = new int[1];
                }
            }

            iaReelStops[0][0][0] = 130;
            iaReelStops[0][1][0] = 53;
            iaReelStops[0][2][0] = 119;
            iaReelStops[0][3][0] = 52;
            iaReelStops[0][4][0] = 7;

            return iaReelStops;
        }

        //**********************************************************************
        private int[][][] GenerateRadiatingWildReelStops()
        {
            // Same shape again; set 0 gets random stops here.
            int[][][] iaReelStops = new int[2][][];
            for (int iReelSetID = 0; iReelSetID < 2; ++iReelSetID)
            {
                iaReelStops[iReelSetID] = new int[iNumberOfReels][];
                for (int iReelID = 0; iReelID < iNumberOfReels; ++iReelID)
                {
                    iaReelStops[iReelSetID][iReelID] = new int[1];
                }
            }

            // Reel 2 takes one of these six positions, picked by an index from 0 to 5. The other
            // reels take any stop in [0, 160), [0, 160), [0, 150) and [0, 76), since integer Range
            // excludes its upper bound.
            int[] iaRandom = new int[] { 1, 2, 3, 85, 86, 87 };

            //Base
            iaReelStops[0][0][0] = UnityEngine.Random.Range(0, 160);
            iaReelStops[0][1][0] = UnityEngine.Random.Range(0, 160);
            iaReelStops[0][2][0] = iaRandom[UnityEngine.Random.Range(0, 6)];
            iaReelStops[0][3][0] = UnityEngine.Random.Range(0, 150);
            iaReelStops[0][4][0] = UnityEngine.Random.Range(0, 76);

            return iaReelStops;
        }

        //**********************************************************************
        private void CheatBigWin(ButtonEvent e)
        {
            HydraReelSet pReelSet = pListReelSets.At( GetAppropriateReelSet() );
            int iReelID;

            for (iReelID = 0; iReelID < iNumberOfReels; ++iReelID) {
                // Each reel is moved to the stop for the current set; the whole set then receives
                // the same stops as cheat values and is flagged with SetReelsToCheat.
                pReelSet.GetReel(iReelID).SetReelPosition(GenerateBigWinReelStops()[GetAppropriateReelSet()][iReelID][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(GenerateBigWinReelStops()[GetAppropriateReelSet()]);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        //**********************************************************************
        private void CheatRadiatingWild(ButtonEvent e)
        {
            HydraReelSet pReelSet = pListReelSets.At( GetAppropriateReelSet() );

            for (int iReelID = 0; iReelID < iNumberOfReels; ++iReelID)
            {
                // Same steps as CheatBigWin, with stops from GenerateRadiatingWildReelStops.
                pReelSet.GetReel(iReelID).SetReelPosition(GenerateRadiatingWildReelStops()[GetAppropriateReelSet()][iReelID][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(GenerateRadiatingWildReelStops()[GetAppropriateReelSet()]);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }
    }
}
