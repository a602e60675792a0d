using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
    /// <summary>
    /// Lady Robin Hood.
    /// </summary>
    public class LadyRobinHoodSlotGame : HydraReelSlotGame
    {
        // Hydra Specific Variables
        #region Variables
        protected BullseyeBonusFeature pCustomBullseyeFeature;  // This Feature is specific to the Lady Robin Hood game

        private LadyRobinHoodAssetMap assetMap_LRH;
        protected HydraVelranexAssetMap assetMap_VelranexBase;

        public HydraSymbol[] pSymbols_Main = new HydraSymbol[13];
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[13];

        protected PhantomSprite[] pSprites_StackedWildIntros = new PhantomSprite[5];
        protected PhantomSprite pSprite_LRH_Dummy = new PhantomSprite();                // Used for dummy actions
        protected PhantomSprite pSprite_SFX_Dummy = new PhantomSprite();                // Used to queue in sound effects
        protected PhantomSprite pSprite_ReelFrame = new PhantomSprite();                // The wood border around the reels
        protected PhantomSprite pSprite_Logo = new PhantomSprite();                     // The game logo that appears when default in game
        protected PhantomSprite pSprite_BigWinAnticipationBG = new PhantomSprite();     // The persons face when a big win is gonna happen
        protected PhantomSprite pSprite_BigWinAnticipationArrows = new PhantomSprite(); // The targets with the arrows reeling in
        protected PhantomSprite pSprite_InfoText = new PhantomSprite();                 // The info text banner
        protected PhantomSprite pSprite_WhiteFlash = new PhantomSprite();               // Used to create a flash of white when symbols hit plateform in FS and during arrow dissolves
        protected PhantomSprite pSprite_FS_ReelFrame = new PhantomSprite();             // The wood border around the reels when in FS
        protected PhantomSprite pSprite_FS_InfoText = new PhantomSprite();              // The special header for the FS window
        protected PhantomSprite pSprite_FreeSpinsMeter = new PhantomSprite();           // The free spins counter thing
        protected PhantomSprite pSprite_FreeSpinsCounter = new PhantomSprite();         // Number of free spins number, scorebug
        protected PhantomSprite pSprite_TransitionIn = new PhantomSprite();             // The transition from normal to free spins
        protected PhantomSprite pSprite_TransitionOutA = new PhantomSprite();           // The first phase of transition from free spins to normal
        protected PhantomSprite pSprite_TransitionOutB = new PhantomSprite();           // The second phase of transition from free spins to normal
        protected PhantomSprite pSprite_TallyText = new PhantomSprite();                // The amount won for the free spins
        protected PhantomSprite pSprite_Bandaid = new PhantomSprite();                  // The credits warning window bandaid
        protected PhantomSprite pSprite_FSBandaid = new PhantomSprite();                // The free spins bandaid, the banner at the bottom in FS mode

        protected PhantomSprite pSprite_FOAK_BG = new PhantomSprite();                  // The background for the Five of a Kind feature
        protected PhantomSprite pSprite_FOAK_Anim = new PhantomSprite();                // The special animation for the Five of a Kind feature

        protected PhantomArrayList<PhantomSprite> pList_TargetLandingAnims; // Used for queueing up targets that land in FS mode
        protected PhantomArrayList<PhantomSprite> pList_BonusLandingAnims;  // Used for queueing up the bonus symbols landing 

        protected bool[] bHasPlayedGoldRingAnimAlready = new bool[5];       // Used in bonus mode to play the gold ring intro when needed    
        protected bool[] bHasPlayedStackedWildIntroAlready = new bool[5];   // Used in bonus mode to play the stacked wild intro when needed
        
        protected PhantomArrayList<int> pList_TargetEnums;                  // We need to remember what targets we hit in case we get 3 targets, we remember that way when shooting arrows that we don't do the same target twice. also used for dissolving of targets
        protected PhantomArrayList<int> pList_ArrowAnimEnums;               // What arrow animations go with what targets landed
        protected PhantomArrayList<int> pList_ArrowDissolveAnimEnums;       // FOR THE LOVE OF GOD MAKE SURE this is the same as the ArrowAnimEnums list because we need to dissolve for the danger of being shot
        
        protected int m_eSubgameState;              // State for the bullseye feature
        protected int iNumberOfReels;               // Lady Robin Hood has 5 reels
        protected int iNumberOfRows;                // Lady Robin Hood has 4 rows
        protected int iNumberOfTargetSymbolsThatLanded; // Number of target symbols that landed during bonus
        protected int iCurrentNumberOfArrowsShot;       // Number of arrows we have shot during bonus
        protected int iCurrentArrowToDissolve;          // What arrow has already dissolved during bonus
        protected bool bIsABigWinGonnaHappen;           // This variable is set in SetupPostSpin pretty darn early so we know what to do with the skill stop and reel anticipation
        protected bool bIsAFiveOfAKindGonnaHappen;      // We need to know if there is a five of a kind in normal mode to trigger that bonus
        protected bool bJustShot;   // use this for the bullseye feature to keep track of when an arrow dissolve needs to happen
        protected bool bWillWeTriggerFreespins;     // We don't check our free spin conditions, right away because we want to check when the reels land
        protected bool bWillTriggerFreeSpinsWtihAFiveOfAKind;   // This is used to set that free spins are gonna happen somehow

        #endregion

        #region Initialization
        // Constructor
        public LadyRobinHoodSlotGame()
        {
            
        }

        public override string GetSlotName()
        {
            return "Lady Robin Hood";
        }
        // Same as always, return the intro game sound
        public override PhantomSample GetIntroMusic()
        {
            return assetMap_LRH.pSample_LRH_SLOT_INTRO;
        }

        // All Initialization
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            iNumberOfRows = 4;                                          // Set our Number of Rows, Lady Robin Hood is 4 rows            
            iNumberOfReels = 5;                                         // Set our Number of Reels, Lady Robin Hood has 5 Reels            
            // All versions of this game use 50 paylines, so this is fixed rather than read from a
            // version tag.
            m_iNumberOfPaylines = 50;                                   // Lady Robin Hood has 50 paylines. GetGameVersionTag wont work because all versions of LRH have 50 paylines
            // Starts with every line bet.
            m_iPaylinesBetCount = m_iNumberOfPaylines;                  // our bet environment, we need to set this here so the bet cycling is proper, at any point during the game you can use GetNumberOfPaylines() to get the active number of paylines you should be returned if you have bet all the lines or not
            // The station's default bet per line.
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine; // THIS IS hardcoded for the station. this is how we enforce our default bet, its purely asthetics, when "default bet" is pressed it will bet to the max bet unless you dictate what it is using this variable
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_LRH = new LadyRobinHoodAssetMap(atlas);

            assetMapManager.Add(assetMap_LRH);

            assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);

            assetMapManager.Add(assetMap_VelranexBase);
        }
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();            
        }
        // Init all the paycharts Coords for all the game types. all games have 4 pay charts though, the bonus game may have some special variables
        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();

            pList_HydraPaychartCoords.ReplaceAt(3, assetMap_VelranexBase.coordLoader_DASH.GetRect(12)); // Experiment Background
            pList_HydraPaychartCoords.ReplaceAt(0, assetMap_VelranexBase.coordLoader_DASH.GetRect(13)); // Previous Button
            pList_HydraPaychartCoords.ReplaceAt(1, assetMap_VelranexBase.coordLoader_DASH.GetRect(14)); // Anytime Button
            pList_HydraPaychartCoords.ReplaceAt(2, assetMap_VelranexBase.coordLoader_DASH.GetRect(15)); // Next Button
        }
        // Init all the dashboard Coords for all the game types.
        protected override void InitDashboardCoords()
        {
            base.InitDashboardCoords();            
        }
        // Init the pay celebration coords for all the game types.
        protected override void InitCelebrationCoords()
        {
            base.InitCelebrationCoords();            
        }
        // Init the bonus coords for all the bonus types.
        protected override void InitBonusCoords()
        {
            base.InitBonusCoords();            
        }
        // Init the message box coords for the tease, hydra calls these only in game type when needed
        protected override void InitChangeBetWarningInterfaceCoords()
        {
            base.InitChangeBetWarningInterfaceCoords();            
        }
        // Init the celebrations this is virtual for any custom additions of celebs or tweaking needed
        // This is on a per station basis but should act similarly pay wise.
        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // The Regular Win Threshold
            float[] fBaseWinAmountArray = new float[] { 959f, 959f, 2165f, 2165f,
                                                        2600f, 2600f, 4381f, 4381f,
                                                        9686f, 9686f, 26107f, 26107f,
                                                        35000f, 35000f, 80172f, 80172f, 
                                                        160922f, 160922f };
             
            pSlotCelebrationManager = new LadyRobinHoodCelebrations(m_bShowAsCash);

            pSlotCelebrationManager.InitBaseSamples(assetMap_LRH.pSamples_BangUps, null);                           // No loop exists on this station so second param is null
            // The base game passes only win thresholds. The eighteen values come in equal pairs.
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, fBaseWinAmountArray);                    // For Base games, just set win threshold amounts
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_LRH.pSample_LRH_FG_Loop, assetMap_LRH.pSample_LRH_FG_Credit_Sync, assetMap_LRH.pSample_LRH_FG_Credit_Stop);

            // Celebration tiers begin at 0, 10, 25 and 75. Tiers 1 to 3 get particle systems
            // below.
            pSlotCelebrationManager.SetThreshold(0, 0.0f);
            pSlotCelebrationManager.SetThreshold(1, 10.0f);
            pSlotCelebrationManager.SetThreshold(2, 25.0f);
            pSlotCelebrationManager.SetThreshold(3, 75.0f);
            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoins, 1);
            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoins, 2);
            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).AddMainParticleSystem(assetMap_VelranexBase.pParticle_GlowCoinsAndGems, 3);
            
            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).AddBigWinAssetsForLadyRobinHood(
                                                        assetMap_LRH.pTexture_BigWinBG,
                                                        assetMap_LRH.pAEC_BigWin,
                                                        assetMap_LRH.pAEC_FiveOfAKind,
                                                        assetMap_LRH.coordLoader_LRH.GetRect(43),
                                                        assetMap_LRH.coordLoader_LRH.GetRect(43)                                                    
                );

            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).AddBigWinFOAKSamples(
                                                        assetMap_LRH.pSample_LRH_5oaK,
                                                        assetMap_LRH.pSample_LRH_BigWin,
                                                        assetMap_LRH.pSample_Set3_Coins,
                                                        assetMap_LRH.pSample_Set3_CoinsAndGems
                );
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            mathModel = new LadyRobinHoodMathModel();

            mathModel.SetMathLoader(assetMap_LRH.mathLoader_LRH);
            mathModel.InitMathVars();
        }
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();
            // Nothing needed.
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // Nothing needed.
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
                        
            PhantomSprite newOverlay;

            for (int i = 0; i < 13; ++i)
            {
                // Every symbol uses the size of rect 8, for both the main and the free spins sets.
                HydraSymbol newSymbol = new HydraSymbol(i, assetMap_LRH.pAnims_Main[i], assetMap_LRH.coordLoader_LRH.GetNewRect(8).w, assetMap_LRH.coordLoader_LRH.GetNewRect(8).h);
                newSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));                    // Set our symbol Pays from the math model
                newSymbol.SetSymbolRank(iSymbolRank[i]);                                    // Set that symbols rank, this is used for showing/hiding symbols on paylines, tease
                pSymbols_Main[i] = newSymbol;
            }

            for (int i = 0; i < 13; i++)
            {
                HydraSymbol newSymbol = new HydraSymbol(i, assetMap_LRH.pAnims_Free[i], assetMap_LRH.coordLoader_LRH.GetNewRect(8).w, assetMap_LRH.coordLoader_LRH.GetNewRect(8).h);
                newSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));                    // Set our symbol Pays from the math model
                newSymbol.SetSymbolRank(iSymbolRank[i]);                                    // Set that symbols rank, this is used for showing/hiding symbols on paylines, tease
                pSymbols_Free[i] = newSymbol;
            }

            newOverlay = new PhantomSprite();
            newOverlay.CreateFromAnimatingTileMap(assetMap_LRH.pAnims_BonusOverlay.Clone());
            // Only the main-set bonus symbol gets an overlay animation.
            pSymbols_Main[11].AddOverlayAnimationSprite(newOverlay);

            // Symbol 0 is wild, symbol 11 is the bonus scatter that triggers free spins, and
            // symbol 12 is the free spins target checked on landing.
            pSymbols_Main[0].SetWildBehavior(true, true);       // our wild multipliers just say WILD on them so no portrait overlay needed
            pSymbols_Main[11].SetIsBonusSymbol(true);           // Enable Animation on bonus symbols
            pSymbols_Main[11].SetIsScatterSymbol(true);         // Enable Scatter Triggers
            pSymbols_Main[11].SetRenderBehavior(true, true);    // Bonus symbol has special win box

            pSymbols_Free[0].SetWildBehavior(true, true);       // our wild multipliers just say WILD on them so no portrait overlay needed
            pSymbols_Free[11].SetIsBonusSymbol(true);           // We need to see animations when winning bonus symbol
            pSymbols_Free[11].SetIsScatterSymbol(true);         // Enable Scatter Triggers
            pSymbols_Free[11].SetRenderBehavior(true, true);    // Bonus symbol has special win box
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Create the PaylineConfiguration Object so we know what paylines this game has so we can pass into the reel sets
            PaylineConfiguration paylineConfig = new PaylineConfiguration_50_Lines_LadyRobinHood();

            InitReelSet(0,                                          // Normal -- Set ID
                        m_iBetPerLine,                              // Load 1 bet per line for standard reel set
                        pSymbols_Main,                              // The main symbol list array
                        paylineConfig.GetPaylineShapes(),           // Get the pay lines fromn the config file
                        null,                                       // Don't need payline colors since we're using special symbols
                        ((HydraPhantomMathModel)mathModel).GetReelProbsForSet(0));   // Get the reel probailites from the math model        

            InitReelSet(1,                                          // FreeSpins Set ID
                        m_iBetPerLine,                              // Load 1 bet per line for standard reel set
                        pSymbols_Free,                              // The free spins symbol list array
                        paylineConfig.GetPaylineShapes(),           // Get the pay lines fromn the config file
                        null,                                       // Don't need payline colors since we're using special symbols
                        ((HydraPhantomMathModel)mathModel).GetReelProbsForSet(1));   // Get the reel probailites from the math model 


        }
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet newReelSet;
            int mainIterator = 0;

            newReelSet = new HydraReelSet();

            // Each reel set can define specific handler ects for reel lands, payline cycbyles, and how to calculate the payout multiplier
            newReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
            newReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            // Specific reel sets can have different configurations and attributes
            newReelSet.AttachPaylineShapes(paylines);                   // Provide the reel set with the template of our paylines
            newReelSet.SetReelSetID(reelSetID);                         // Set our ReelSet ID, this is not critical but very beneficial
            newReelSet.SetBetPerLine(betPerLine);                       // The bet per line of the active bet is sent cascaded down to the reel sets
            newReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);        // The number of paylines that can be cycled through, this is typically 1 to NUMBER_OF_PAYLINES, but the user can set this down in game, in free spins it locks in
            // With a constant rate, the payline cycle takes 1500 ms no matter how many lines win.
            newReelSet.SetUseConstantPaylineCycleRate(true);            // If this is true, paylines cycle through at 1500ms despite how many there are, if false, it is 1500/number of paylines
            
            for (mainIterator = 0; mainIterator < 5; mainIterator++)
            {
                HydraSlotReel newReel = new HydraSlotReel(mainIterator,                                                 // Reel ID, use this to help identify the reel use this in your callback and if needed
                                                            symbols,                                                    // Pass in our Symbol List that EVERY reel uses
                                                            reelProbs[mainIterator],                                    // each reelprob is a list of the symbols where the symbol can be represented multiple times depending on its probability
                                                            4,                                                          // Number of visible rows, by default it is three, you can pass in more or less
                                                            GetRectForReel(reelSetID, mainIterator),                    // The reelRect, of the reel, this rect should be divided into rows and columns
                                                            true                                                        // If this is true, when the reel Lands it snaps the rect of each symbol to the rect spot it belongs in. false means it just uses the random vals
                                                          );
                newReelSet.Add(newReel);
            }

            // Reel Set 0 is Normal
            // Reel Set 1 is Free Spins
            if(reelSetID == 1)      // If this is Free Spins then we want to defualt turn off the reel so we don't see flashes of it spinning etc...
            {
                newReelSet.SetIsActive(false);
                newReelSet.SetIsVisible(false);
                newReelSet.SetDoBroadcastLineInfo(false);
            }
            else
            {
                newReelSet.SetIsActive(true);
                newReelSet.SetIsVisible(true);
                newReelSet.SetDoBroadcastLineInfo(true);
            }

            newReelSet.Init();              // Calls Init on the internals of the reel set

            pListReelSets.Add(newReelSet);  // Ad the reel set to our list of reel sets
        }

        // Used to provide the ReelRects to the game
        protected PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            switch (iReelID)
            {
                case 0:
                    return assetMap_LRH.coordLoader_LRH.GetNewRect(3);
                case 1:
                    return assetMap_LRH.coordLoader_LRH.GetNewRect(4);
                case 2:
                    return assetMap_LRH.coordLoader_LRH.GetNewRect(5);
                case 3:
                    return assetMap_LRH.coordLoader_LRH.GetNewRect(6);
                case 4:
                    return assetMap_LRH.coordLoader_LRH.GetNewRect(7);
                default:
                    // A reel index outside 0 to 4 gets a placeholder unit rect.
                    return new PhantomRect(0f, 0f, 1f, 1f);
            }
        }

        // Set up our Delegate and handle reel callbacks
        public HydraReelSet.DelegateHandleReelLandedEvent handler;
        public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
        {
            switch (reelSetID)
            {
                case 0:
                    handler = HandleReelLandedEventForMainSet;
                    break;
                case 1:
                    handler = HandleReelLandedEventForFreeSet;
                    break;
                // An unknown set ID returns whatever handler was last assigned to the field.
                default:
                    break;
            }

            return handler;
        }
        // These can be setup per reel set! Awesome! normal is 0 and freespins is 1
        protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
        {
            HandleReelLandedEvent(iSetID, iReelID);
        }
        protected virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
        {
            HandleReelLandedEvent(iSetID, iReelID);
        }
        
        // This is the main handle reel landed event
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            HydraReelSet reelSet = pListReelSets.At(iSetID);

            // Play reel stop sounds here

            if (!m_bDoingFreeSpins)
            {
                // The last reel, reel 4, has its own stop sound. No stop sounds play during free
                // spins.
                if (iReelID != 4)
                {
                    assetMap_LRH.pSample_GAME_ReelStop1.Play();
                }
                else
                {
                    assetMap_LRH.pSample_GAME_ReelStop5.Play();
                }
            }

            // Runs before the next reel is stopped, because it may turn on anticipation, which
            // changes how that reel is stopped.
            HandlePossibilityOfBonusSymbolLanding(iSetID, iReelID);                 // Set our bonus trigger sounds, this is its own function handling bonus symbol landing rules and whatnot
            HandlePossibilityOfTargetSymbolLanding(iSetID, iReelID);                // Set for our target landing

            // Handle next Reel
            if (iReelID < 4)
            {
                // If not doing anitcipation, like in a big win or whatnot allow normal reel behavior
                if (!m_bDoingAnticipation)
                {
                    // Each landed reel stops the next one 150 ms later. During anticipation
                    // DoReelAnticipation stops the next reel instead, so skipping this here avoids
                    // a second stop call.
                    reelSet.StopReel(iReelID + 1, 150f);
                }
            }
        }

        protected virtual void DoReelAnticipation(int iSetID, int iReelID)
        {
            // if you are speeding thru the game, or have any outside conditions, just don't allow the anticipation slowmo increase
            if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
            {
                return;
            }

            m_bDoingAnticipation = true;

            // Only the last reel gets the long 1500 ms slow stop.
            if (iReelID == 4)
            {
                pListReelSets[iSetID].StopReel(iReelID, 1500f);
            }
            else
            {
                pListReelSets[iSetID].StopReel(iReelID, 150f);
            }
        }

        // Bonus Trigger Sounds
        protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            // Bonus sounds step through reels 0, 2 and 4 in order. A bonus on reel 2 only counts
            // if reel 0 already had one, and so on, so the counter ranges from 0 to 3.
            bool bPlayOne = iReelID == 0 && m_nBonusTriggerSoundsPlayed == 0;
            bool bPlayTwo = iReelID == 2 && m_nBonusTriggerSoundsPlayed == 1;
            bool bPlayThree = iReelID == 4 && m_nBonusTriggerSoundsPlayed == 2;

            if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 11) > 0)
            {
                if (bPlayOne || bPlayTwo || bPlayThree)
                {
                    m_nBonusTriggerSoundsPlayed++;

                    PhantomSprite newSprite = new PhantomSprite();

                    newSprite.CreateFromTileMap(assetMap_LRH.pTileMap_Base_Bonus);
                    newSprite.SetFadeLevel(0.0f);
                    newSprite.SetCurrentTile(0);

                    // The sprites are added in the same order the counter rises, so the entry at
                    // counter minus one is the one just added.
                    pList_BonusLandingAnims.Add(newSprite);

                    PhantomPoint loc = pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, GetSymbolRowOnReel(iSetID, iReelID, 11));

                    // The landing animation and fade start 320 ms after the reel stops.
                    fQueueTime += 320f;

                    pList_BonusLandingAnims.At(m_nBonusTriggerSoundsPlayed - 1).SetMidPosition(loc);
                    pList_BonusLandingAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueFade(fQueueTime, pList_BonusLandingAnims.At(m_nBonusTriggerSoundsPlayed - 1).GetFadeLevel(), 1f, 10f);
                    pList_BonusLandingAnims.At(m_nBonusTriggerSoundsPlayed - 1).QueueTileMapAnimation(fQueueTime, 0, 30, 16f);

                    switch (m_nBonusTriggerSoundsPlayed)
                    {
                        case 1:                            
                            assetMap_LRH.pSample_LRH_Ant1.Play();                            
                            break;
                        case 2:
                            assetMap_LRH.pSample_LRH_Ant2.Play();                            
                            break;
                        case 3:
                            assetMap_LRH.pSample_LRH_FG_TransIn.Play();
                            break;
                    }
                }
            }

            // After two counted bonus symbols, from reel 2 on, the next reel is stopped through
            // the anticipation path.
            if (m_nBonusTriggerSoundsPlayed >= 2 && iReelID >= 2)
            {
                DoReelAnticipation(iSetID, iReelID + 1);
            }
        }

        protected virtual void HandlePossibilityOfTargetSymbolLanding(int iSetID, int iReelID)
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (GetNumberOfSymbolsOnReel(iSetID, iReelID, 12) > 0)
            {
                if (m_bDoingFreeSpins)                          // Only matters in FREE SPINS!
                {
                    // Once shields 1 to 4 are all complete, further targets are neither animated
                    // nor counted.
                    if (pCustomBullseyeFeature.bIsShieldCompleted[1] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[2] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[3] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[4] )
                    {
                        //Don't Get to needless new arrow creations, bullseye is achieved go bonus
                    }
                    else if (!pCustomBullseyeFeature.bIsShieldCompleted[iReelID])   // We don't count the symbol if bullseye shield is already completed.
                    {
                        PhantomSprite newSprite = new PhantomSprite();

                        newSprite.CreateFromTileMap(assetMap_LRH.pTileMap_FG_Target);
                        newSprite.SetFadeLevel(0.0f);
                        newSprite.SetCurrentTile(0);
                    
                        pList_TargetLandingAnims.Add(newSprite);

                        // Incremented right after the Add, so the entry at count minus one is the
                        // sprite just added.
                        iNumberOfTargetSymbolsThatLanded++;

                        PhantomPoint loc = pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, GetSymbolRowOnReel(iSetID, iReelID, 12));

                        // In insta spins the target still counts toward an arrow, but its sprite
                        // stays invisible at fade 0.
                        if (!bInstaSpinsEnabled)
                        {
                            fQueueTime += 320f;

                            pSprite_SFX_Dummy.QueuePlaySound(fQueueTime, assetMap_LRH.pSample_LRH_FG_ArrowSymbol);
                            pList_TargetLandingAnims.At(iNumberOfTargetSymbolsThatLanded - 1).SetMidPosition(loc);
                            pList_TargetLandingAnims.At(iNumberOfTargetSymbolsThatLanded - 1).QueueFade(fQueueTime, pList_TargetLandingAnims.At(iNumberOfTargetSymbolsThatLanded - 1).GetFadeLevel(), 1f, 10f);
                            pList_TargetLandingAnims.At(iNumberOfTargetSymbolsThatLanded - 1).QueueTileMapAnimation(fQueueTime, 0, 10, 16f);
                        }
                    }
                }
            }
        }
        #endregion

        // Do a skill stop similar to always
        public override void DoSkillStop()
        {
            base.DoSkillStop();

            // Cuts the big win tease short when the player skill stops.
            if (bIsABigWinGonnaHappen)
            {
                this.StopBigWinAnimationBecuaseSomeoneSkillStopped();
            }
        }

        // Init all the phantom textures, replace the reel plate textures because we have fancy ones            
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            this.reelPlateDrawable = assetMap_LRH.pTexture_ReelPlate;
            this.freeSpinReelPlateDrawable = assetMap_LRH.pTexture_FGReelPlate;
        }

        // We created some array lists for some special variables, virtual in case the children require special overrides
        public virtual void InitPhantomArrayLists()
        {
            pList_TargetLandingAnims = new PhantomArrayList<PhantomSprite>();
            pList_BonusLandingAnims = new PhantomArrayList<PhantomSprite>();
            pList_TargetEnums = new PhantomArrayList<int>();
            pList_ArrowAnimEnums = new PhantomArrayList<int>();
            pList_ArrowDissolveAnimEnums = new PhantomArrayList<int>();
        }

        // All Phantom Sprites are initialized here, including the pay meter items
        public override void InitPhantomSprites()
        {
            // This method adds all the button sprites and the black box at the bottom
            base.InitPhantomSprites();

            // Here we initialize the special array lists we made
            InitPhantomArrayLists();

            // All our special grams
            spriteReelPlate.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(0));         // Here we adjust the value coordinate of our reel plate because the reel plate bullseye texture is off-kilter
            spriteFreeSpinReelPlate.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(0)); // We have a special FreeSpin Reel Plate Too, so adjust that too
            pSprite_ReelFrame.CreateFromPhantomTexture(assetMap_LRH.pTexture_ReelFrame);          // The wood border around the reels
            pSprite_ReelFrame.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(1));
            InitBorderSprite(0, assetMap_LRH.pTexture_Border_Top,       assetMap_LRH.coordLoader_LRH.GetMidPoint(44));          // Init our Border Textures, this will go on their own layer
            InitBorderSprite(2, assetMap_LRH.pTexture_Border_Bottom,    assetMap_LRH.coordLoader_LRH.GetMidPoint(47));          // Init our Border Textures, this will go on their own layer
            InitBorderSprite(1, assetMap_LRH.pTexture_Border_Left,      assetMap_LRH.coordLoader_LRH.GetMidPoint(45));          // Init our Border Textures, this will go on their own layer
            InitBorderSprite(3, assetMap_LRH.pTexture_Border_Right,     assetMap_LRH.coordLoader_LRH.GetMidPoint(46));          // Init our Border Textures, this will go on their own layer
            pSprite_Logo.CreateFromPhantomTexture(assetMap_LRH.pTexture_Logo);                    // The game logo that appears when default in game
            pSprite_Logo.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(35));
            pSprite_BigWinAnticipationBG.CreateFromPhantomTexture(assetMap_LRH.pTexture_BigWinAnticipationBG);            // The persons face when big win gonna happen
            pSprite_BigWinAnticipationBG.SetFadeLevel(0.0f);
            // Drawn at twice the texture size.
            pSprite_BigWinAnticipationBG.SetScale(2f);                                                          // These are scaled 200%
            pSprite_BigWinAnticipationBG.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(43));
            pSprite_BigWinAnticipationArrows.CreateFromAnimatingTileMap(assetMap_LRH.pAEC_ArrowFeature);          // The targets with the arrows animation
            pSprite_BigWinAnticipationArrows.SetFadeLevel(0.0f);
            pSprite_BigWinAnticipationArrows.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(43));

            pSprite_FOAK_BG.CreateFromPhantomTexture(assetMap_LRH.pTexture_BigWinBG);                               // The Five of a Kind background
            pSprite_FOAK_BG.SetFadeLevel(0.0f);
            pSprite_FOAK_BG.SetScale(2f);                                                                           // These are scaled 200%
            pSprite_FOAK_BG.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(43));
            pSprite_FOAK_Anim.CreateFromAnimatingTileMap(assetMap_LRH.pAEC_FiveOfAKind);                            // The Five of a Kind animation
            pSprite_FOAK_Anim.SetFadeLevel(0.0f);
            pSprite_FOAK_Anim.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(43));

            
            pSprite_InfoText.CreateFromPhantomTexture(assetMap_LRH.pTexture_InfoText);            // The info text banner
            pSprite_InfoText.SetFadeLevel(1.0f);
            pSprite_InfoText.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(36));
            pSprite_WhiteFlash.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);     // Used to create a flash of white when symbols hit plateform in FS and during arrow dissolves
            // The white texture is scaled 20 times to cover the screen.
            pSprite_WhiteFlash.SetScale(20);
            pSprite_WhiteFlash.SetFadeLevel(0.0f);
            pSprite_WhiteFlash.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(43));
            pSprite_TallyText.CreateFromText("",assetMap_LRH.pFont_TallyFont);
            pSprite_TallyText.SetFadeLevel(0.0f);
            pSprite_TallyText.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(38));

            pSprite_FS_ReelFrame.CreateFromPhantomTexture(assetMap_LRH.pTexture_FGReelFrame);   // The wood border around the reels            
            pSprite_FS_ReelFrame.SetFadeLevel(1.0f);
            pSprite_FS_ReelFrame.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(1));
            pSprite_FS_InfoText.CreateFromPhantomTexture(assetMap_LRH.pTexture_FS_InfoText);    // The special header for the FS window            
            pSprite_FS_InfoText.SetFadeLevel(1.0f);
            pSprite_FS_InfoText.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(16));
            pSprite_FreeSpinsMeter.CreateFromPhantomTexture(assetMap_LRH.pTexture_FreeSpinsMeter); // The free spins counter thing            
            pSprite_FreeSpinsMeter.SetFadeLevel(1.0f);
            pSprite_FreeSpinsMeter.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(39));
            pSprite_FreeSpinsCounter.CreateFromText("",assetMap_LRH.pFont_FGFont);               // Number of free spins number, scorebug
            pSprite_FreeSpinsCounter.SetFadeLevel(1.0f);
            pSprite_FreeSpinsCounter.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(40));
            pSprite_TransitionIn.CreateFromAnimatingTileMap(assetMap_LRH.pAEC_TransitionIn);    // The transition from normal to free spins
            pSprite_TransitionIn.SetFadeLevel(0.0f);
            // Positioned at normalized mid-screen coordinates rather than a loaded coordinate.
            pSprite_TransitionIn.SetMidPositionXY(0.5f, 0.5f); // Middle of Reels
            pSprite_TransitionOutA.CreateFromAnimatingTileMap(assetMap_LRH.pAEC_TransitionOutA);    // The first phase of transition from free spins to normal
            pSprite_TransitionOutA.SetFadeLevel(0.0f);
            pSprite_TransitionOutA.SetMidPositionXY(0.5f, 0.5f); // Middle of Reels
            pSprite_TransitionOutB.CreateFromAnimatingTileMap(assetMap_LRH.pAEC_TransitionOutB);    // The second phase of transition from free spins to normal
            pSprite_TransitionOutB.SetFadeLevel(0.0f);
            pSprite_TransitionOutB.SetMidPositionXY(0.5f, 0.5f); // Middle of Reels

            
            pSprite_Bandaid.CreateFromPhantomTexture(assetMap_LRH.pTexture_Bandaid);             // The credits warning window bandaid
            pSprite_Bandaid.SetFadeLevel(1.0f);
            pSprite_Bandaid.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(34));
            pSprite_FSBandaid.CreateFromPhantomTexture(assetMap_LRH.pTexture_FSBandaid);             // The FG credits warning window bandaid
            pSprite_FSBandaid.SetFadeLevel(1.0f);
            pSprite_FSBandaid.SetMidPosition(assetMap_LRH.coordLoader_LRH.GetMidPoint(33));

            PhantomPoint[] arrowLocations = new PhantomPoint[5];
            arrowLocations[0] = assetMap_LRH.coordLoader_LRH.GetMidPoint(9);
            arrowLocations[1] = assetMap_LRH.coordLoader_LRH.GetMidPoint(10);
            arrowLocations[2] = assetMap_LRH.coordLoader_LRH.GetMidPoint(11);
            arrowLocations[3] = assetMap_LRH.coordLoader_LRH.GetMidPoint(12);
            arrowLocations[4] = assetMap_LRH.coordLoader_LRH.GetMidPoint(13);

            // Special wilds
            for (int i = 0; i < pSprites_StackedWildIntros.Length; i++)
            {
                pSprites_StackedWildIntros[i] = new PhantomSprite();
                pSprites_StackedWildIntros[i].CreateFromTileMap(assetMap_LRH.pTileMap_StackedWildIntro);
                pSprites_StackedWildIntros[i].SetFadeLevel(0.0f);
                // Each stacked wild intro sits on its reel's arrow location, indexed by reel 0 to
                // 4.
                pSprites_StackedWildIntros[i].SetMidPosition(arrowLocations[i]);
            }
        }
       
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // Cleared on every spin, so any anticipation from the last spin does not block the
            // reel stop chain.
            m_bDoingAnticipation = false; // This is set right away in ResetSpinBasedVariables

            // Set on spin
            this.bWillWeTriggerFreespins = false;                                                  // This means that freespins will happen if 3 bonus symbols land

            // Set that we are not starting or not doing a big win
            ((LadyRobinHoodCelebrations)pSlotCelebrationManager).SetBigWinBooleans(false, false);

            // The target sprites and count are cleared at the start of each free spin. Bonus
            // landing sprites are cleared at the start of each base spin.
            if (m_bDoingFreeSpins)
            {                
                pList_TargetLandingAnims.Clear();

                iNumberOfTargetSymbolsThatLanded = 0;

                // Now check our bullseye and only play the wild makings if it is completed!                
                for (int i = 0; i < 5; ++i)
                {
                    // Reel 0 has no shield, so it never gets a stacked wild intro.
                    if (i == 0)
                    {
                        continue;
                    }
                    else
                    {
                        // The intro animation plays once per shield per session. On later spins
                        // the sprite is held on its final tile, 9, at full fade.
                        if (pCustomBullseyeFeature.bIsShieldCompleted[i] && !bHasPlayedStackedWildIntroAlready[i])
                        {
                            bHasPlayedStackedWildIntroAlready[i] = true;

                            if (!bInstaSpinsEnabled)
                            {
                                pSprites_StackedWildIntros[i].QueueFade(fStartTime, pSprites_StackedWildIntros[i].GetFadeLevel(), 1.0f, 250.0f);
                                pSprites_StackedWildIntros[i].QueueTileMapAnimation(fStartTime, 0, 9, 14f);

                                pSprite_SFX_Dummy.QueuePlaySound(fStartTime, assetMap_LRH.pSample_LRH_SFX_Wild_StackIn);
                            }
                        }
                        else if (pCustomBullseyeFeature.bIsShieldCompleted[i] && bHasPlayedStackedWildIntroAlready[i])
                        {
                            pSprites_StackedWildIntros[i].SetCurrentTile(9);
                            pSprites_StackedWildIntros[i].SetFadeLevel(1.0f);
                        }
                    }
                }
            }
            else
            {
                pList_BonusLandingAnims.Clear();
            }
        }

        // Dashboards and paycharts are initiailzed here
        #region Dashboard And Paychart
        protected override void InitDashboard()
        {
            base.InitDashboard();
        }

        // This Method is Virtual because some games have special hotspots and paycharts
        // It is called in GameType when needed and that is th only time, or cheat mode
        public override void InitPaycharts()
        {
            int i = 0;                                                          // Loop iterator
            this.m_pPaychartObject = new HydraPaychart();                       // Init the paychart by pulling its object from the hydra globals state
            this.m_pPaychartObject.SetPayglassDrawRect(assetMap_LRH.coordLoader_LRH.GetRect(42));      // Set the draw rect for the paychart renderer

            // Add all the paychart interfaces here            
            for (i = 0; i < assetMap_LRH.pTextures_HelpPage.Length; i++)
            {
                this.m_pPaychartObject.AddPaychartPage(assetMap_LRH.pTextures_HelpPage[i]);         // Load all our paycharts with their backgrounds, go as many paytables as needed
            }
            this.m_pPaychartObject.AddElementTexture(assetMap_VelranexBase.pTexture_HelpInterface, this.pList_HydraPaychartCoords[3], 0, true, 1);

            // Active Navigation for all the paycharts, we could have other paycharts that don't show all the time, adjust as needed over the pay pages
            this.m_pPaychartObject.ActivateNavigationButton(0, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Previous, this.pList_HydraPaychartCoords[0], this.pList_HydraPaychartCoords[0].Center(), this.assetMap_LRH.pSample_PaychartNavigationSFX);
            this.m_pPaychartObject.ActivateNavigationButton(1, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_ReturnToGame, this.pList_HydraPaychartCoords[1], this.pList_HydraPaychartCoords[1].Center(), this.assetMap_LRH.pSample_PaychartNavigationSFX);
            this.m_pPaychartObject.ActivateNavigationButton(2, assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Next, this.pList_HydraPaychartCoords[2], this.pList_HydraPaychartCoords[2].Center(), this.assetMap_LRH.pSample_PaychartNavigationSFX);
            // Set the phantom audio sample to be played on paychart open
            this.m_pPaychartObject.SetPaychartOpenSound(assetMap_LRH.pSample_Button_Click);
        }

        // This Method is Virtual because some games have special interfaces
        // It is called in GameType when needed and that is th only time, or cheat mode
        public override void InitInfotexts()
        {
            base.InitInfotexts();            
        }
        #endregion

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            pCustomBullseyeFeature = new BullseyeBonusFeature(assetMap_LRH);

            for(int i = 0; i < 5; ++i)
            {
                bHasPlayedStackedWildIntroAlready[i] = false;
                bHasPlayedGoldRingAnimAlready[i] = false;
            }
        }
       
        #region Cheats
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            int i,j;

            int[][][] prog1 = new int[2][][];                                               // We need 2 reel sets, one for main, two for free spins            

            for (i = 0; i < 2; i++)
            {
                prog1[i] = new int[5][];                                                   // 5 reels for Lady Robin Hood
                for (j = 0; j < 5; j++)                                                     // Now iterate thru and make one initial value per reel
                {
                    prog1[i][j] = new int[1];
                }
            }
            
            prog1[0][0][0] = 1;                                                                 // [reels are base 0] [reel starts at 0] [z is symbol placement in that reel, only one symbol is shown in reel so 1 z value]
            prog1[0][1][0] = 51;
            prog1[0][2][0] = 4;
            prog1[0][3][0] = 8;
            prog1[0][4][0] = 9;
        

            this.pCheatWindow.ActivateFreeSpinCheat(prog1);
            pCheatWindow.AddCustomCheat("Big Win", this.DoBigWin, true);
            pCheatWindow.AddCustomCheat("FOAK ", this.DoFOAK, true);
        }

        private void DoBigWin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins)
            {
                HydraReelSet rs = pListReelSets.At(GetAppropriateReelSet());

                int i;
                int[][] prog1 = new int[5][];                                                   // One entry per reel

                i = 0;
                for (; i < rs.GetNumberOfReels(); i++)
                {
                    prog1[i] = new int[1];                                                   // 5 reels for Lady Robin Hood
                }

                prog1[0][0] = 21;                                                                 // [reels are base 0] [z is symbol placement in that reel, only one symbol is shown in reel so 1 z value]
                prog1[1][0] = 29;
                prog1[2][0] = 18;
                prog1[3][0] = 7;
                prog1[4][0] = 13;

                i = 0;
                for(; i < rs.GetNumberOfReels(); i++)
                {
                    rs.GetReel(i).SetReelPosition(prog1[i][0]);
                }

                this.pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(prog1);
                this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
            }
        }

        private void DoFOAK(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins)
            {
                HydraReelSet rs = pListReelSets.At(GetAppropriateReelSet());

                int i;
                int[][] prog1 = new int[5][];                                                   // One entry per reel

                i = 0;
                for (; i < rs.GetNumberOfReels(); i++)
                {
                    prog1[i] = new int[1];                                                   // 5 reels for Lady Robin Hood
                }

                prog1[0][0] = 24;                                                                 // [reels are base 0] [z is symbol placement in that reel, only one symbol is shown in reel so 1 z value]
                prog1[1][0] = 32;
                prog1[2][0] = 21;
                prog1[3][0] = 10;
                prog1[4][0] = 6;

                i = 0;
                for (; i < rs.GetNumberOfReels(); i++)
                {
                    rs.GetReel(i).SetReelPosition(prog1[i][0]);
                }

                this.pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(prog1);
                this.pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
            }
        }

        #endregion

        #region HydraRender Overrides
        // This is where we declare what to do per render frame
        public override void RenderBonusRound()
        {
            // Our normal slot stuffs, the base game rendering functions, border on top of reelplate still
            RenderReelStuff();
            RenderBorderLayer();
        }

        // Rendering Steps, minor overrides in RenderReelPlate and RenderSymbolOverlay to add the border layer
        protected virtual void RenderReelStuff()
        {
            // Same as base game, but we may have separate render functions for different border layers
            // This is the base

            // LAYER 0: REEL PLATE
            RenderReelPlateLayer();

            // LAYER 1: DASHBOARD
            RenderDashboard();

            // LAYER 2: ART AND BANNERS
            RenderGameLogoAndInfoBanners();
            // LAYER 3 && 4: FILMSTRIP BORDER && SYMBOL LAYER
            RenderPreSymbolLayer();
            RenderSymbolsLayer();

            // LAYER 5: SYMBOL OVERLAY LAYER
            RenderSymbolOverlayLayer();

            // LAYER 6: TRACE LINES PLUS SCALED WIN AMOEUNT FLASH
            RenderPaylineLayer();

            // LAYER 7: WIN BOX
            RenderPaylineOverlayLayer();

            // LAYER 8: ADD IN FONT LAYERS
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            
            // We have moved our reel skitlles here

            // LAYER 9: GRAPHICS PLATES
            RenderGameOverlay();

            // LAYER 10: Celebs
            RenderCelebrations();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // The free spins frame replaces the normal frame. The normal frame is also hidden
            // while paycharts are shown.
            if (m_bDoingFreeSpins)
            {
                pSprite_FS_ReelFrame.Update();
                pSprite_FS_ReelFrame.Draw();                
            }
            else if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                pSprite_ReelFrame.Update();
                pSprite_ReelFrame.Draw();                
            }           
        }

        public override void RenderDashboardInformationText()
        {
            base.RenderDashboardInformationText(); // For Shoot Message also
            
            // If Not Doing Free Spins, Or During Paychart Also (Hide only if not doing free spins)
            if (!m_bDoingFreeSpins)
            {
                if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
                {
                    pSprite_Logo.Update();
                    pSprite_Logo.Draw();

                    pSprite_InfoText.Update();
                    pSprite_InfoText.Draw();
                }
            }
            
            if(m_bDoingFreeSpins)
            {
                pSprite_FS_InfoText.Update();
                pSprite_FS_InfoText.Draw();

                pSprite_FreeSpinsMeter.Update();
                pSprite_FreeSpinsMeter.Draw();

                // Refreshed every frame from the remaining free spins count.
                this.pSprite_FreeSpinsCounter.SetText(String.Format("{0}", m_iNumberOfFreeSpins));
                this.pSprite_FreeSpinsCounter.Update();
                this.pSprite_FreeSpinsCounter.Draw();

                pCustomBullseyeFeature.Draw(m_bDoingFreeSpins);
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // Error Textures
            if (!m_bDoingFreeSpins)
            {
                pSprite_Bandaid.Update();
                pSprite_Bandaid.Draw();
            }
            else
            {
                pSprite_FSBandaid.Update();
                pSprite_FSBandaid.Draw();
            }

            // Targets for FG
            // Render our custom target animations
            if (pList_TargetLandingAnims != null)
            {
                for (int i = 0; i < pList_TargetLandingAnims.Size(); i++)
                {
                    pList_TargetLandingAnims.At(i).Update();
                    pList_TargetLandingAnims.At(i).Draw();
                }
            }

            // Bonus Symbols Landing Animations
            if (pList_BonusLandingAnims != null)
            {
                for (int i = 0; i < pList_BonusLandingAnims.Size(); i++)
                {
                    pList_BonusLandingAnims.At(i).Update();
                    pList_BonusLandingAnims.At(i).Draw();
                }
            }

            // Stacked Wild Intros
            for(int i = 0; i < pSprites_StackedWildIntros.Length; ++i)
            {
                pSprites_StackedWildIntros[i].Update();
                pSprites_StackedWildIntros[i].Draw();
            }
        }

        // This covers big win anticipation, FOAK sequence, transitions, etc....etc....
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // Sprites Used Only for dummy actions or queueing of certain collaborative animations or audio
            this.pSprite_LRH_Dummy.Update();
            // The dummy sprites are only updated, never drawn. Their queues carry the timing and
            // sounds for the bonus states.
            this.pSprite_SFX_Dummy.Update();

            #region Big Win Anticipation
            // Our Anticipation Overlays
            pSprite_BigWinAnticipationBG.Update();
            pSprite_BigWinAnticipationBG.Draw();
            pSprite_BigWinAnticipationArrows.Update();
            pSprite_BigWinAnticipationArrows.Draw();
            #endregion

            #region Five Of A Kind
            // 5 Of A Kind
            pSprite_FOAK_BG.Update();
            pSprite_FOAK_BG.Draw();
            pSprite_FOAK_Anim.Update();
            pSprite_FOAK_Anim.Draw();
            #endregion

            #region FreeSpins WhiteFlash and TransitionIn/Tally/TransitionOut
            // White Flash and Transition In to free spins
            pSprite_WhiteFlash.Update();
            pSprite_WhiteFlash.Draw();
            pSprite_TransitionIn.Update();
            pSprite_TransitionIn.Draw();            
            // Our Two Transition Out Phases and Tallys
            pSprite_TransitionOutA.Update();
            pSprite_TransitionOutA.Draw();            
            pSprite_TransitionOutB.Update();
            pSprite_TransitionOutB.Draw();
            pSprite_TallyText.Update();
            pSprite_TallyText.Draw();
            #endregion
        }        
        #endregion


        // Tease Stuff
        #region Spin Control Methods
        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();

            // Must run before the payline loop, because FreeSpinTriggerConditionsMet reads the
            // flag this sets.
            SetWillWeTriggerFreeSpins();                                // Determine if that is a thing

            int iSetIterator = 0;
            int iWinningLineIterator = 0;
            long lTotalWin = 0;                                         // our total win amount for this spin
            PhantomArrayList<WinningLineInfo> theList = new PhantomArrayList<WinningLineInfo>();
            // Cleared before the payline loop. The loop below only ever sets it to true, so a big
            // win from the last spin does not carry over.
            this.bIsABigWinGonnaHappen = false;                         // its a boolean we evaluate for celebrations further down the line. its only reset on PayResults being done tho so it stays true for the rederings but we need to do a full new loop to determine if it is set
            bIsAFiveOfAKindGonnaHappen = false;

            // Our reel stop and check call tee-ups
            for (; iSetIterator < pListReelSets.Size(); ++iSetIterator)
            {
                // Make sure the reel set is enabled
                if (pListReelSets.At(iSetIterator).GetIsActive())
                {                    
                    // We only need to worry about setting the big win according to dummy paylines, we only call the actual paylines later during `SetWinningLinesForBonus, GetAppropriateReelSet()` so during PayResults
                    theList = pListReelSets.At(iSetIterator).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
                    
                    // Use the list to determine what the win will be, don't call any prebonus rendering because we don't need to in this instance
                    // use this to determine Big Win
                    for (iWinningLineIterator = 0; iWinningLineIterator < theList.Size(); ++iWinningLineIterator)
                    {
                        lTotalWin += theList[iWinningLineIterator].creditsWon;

                        // Any line with five or more matching symbols counts as a five of a kind.
                        // When that same spin also triggers free spins, it is recorded as a
                        // free-spins-with-five-of-a-kind instead.
                        if(theList[iWinningLineIterator].winningSymbolCount >= 5)
                        {
                            bIsAFiveOfAKindGonnaHappen = true;

                            // This is not a FOAK if triggering Free Spins
                            if (FreeSpinTriggerConditionsMet())
                            {
                                bIsAFiveOfAKindGonnaHappen = false;
                                // This flag is only cleared in ResetFreeSpinSpecificVariables. It
                                // stays set through the free spins it triggered and is read again
                                // by the tally.
                                bWillTriggerFreeSpinsWtihAFiveOfAKind = true;
                            }
                        }
                    }
                }
            }

            // Set our bool if there is a Big Win and not doing free spins
            if (lTotalWin >= (GetTotalBetAmount(true) * 10) && !m_bDoingFreeSpins)
            {
                bIsABigWinGonnaHappen = true;
                this.assetMap_LRH.pSample_LRH_Precog.Play();
            }                       

            // IF BigWin the first reel spin takes longer
            if (bIsABigWinGonnaHappen && !m_bDoingFreeSpins)
            {
                // 3678 ms matches when PlayBigWinAnimationBeforeSpinFinishes starts fading out the
                // anticipation face, so the first reel lands as the tease ends.
                this.fFirstNorvaTixDuration = 3678f; // Slow down First Reel Spin to build the Tease
            }
            else if (!bIsABigWinGonnaHappen)
            {
                this.fFirstNorvaTixDuration = 500f;
            }

            // Stop the first reel of the first active reel set after the first reel spin duration
            bool bFirstActiveSet = true;

            // Only reel 0 of the first active set is stopped here. Every later reel is stopped by
            // the landing chain in HandleReelLandedEvent.
            for (iSetIterator = 0; iSetIterator < pListReelSets.Size(); ++iSetIterator)
            {
                // The insta-spin flag is copied to every set, including inactive ones, so
                // switching sets keeps the flag consistent.
                pListReelSets.At(iSetIterator).m_bInstaSpinsEnabled = bInstaSpinsEnabled;

                if (pListReelSets.At(iSetIterator).GetIsActive() && bFirstActiveSet)
                {
                    bFirstActiveSet = false;
                    pListReelSets.At(iSetIterator).StopReel(0, fFirstNorvaTixDuration);
                }
            }

            // Start the big win tease
            if (bIsABigWinGonnaHappen && !m_bDoingFreeSpins)
            {
                ((LadyRobinHoodCelebrations)pSlotCelebrationManager).SetBigWinBooleans(bIsABigWinGonnaHappen, bIsAFiveOfAKindGonnaHappen);
                PlayBigWinAnimationBeforeSpinFinishes();
            }
        }

        // Spin the Active reels, all sets use this default method
        // Standard here handles the insta spins or not for you
        public override void SpinActiveReels()
        {
            bool bFirstSpin = true;

            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pListReelSets.At(i).m_bInstaSpinsEnabled = bInstaSpinsEnabled;

                if (pListReelSets.At(i).GetIsActive())
                {
                    if (bFirstSpin)
                    {
                        bFirstSpin = false;
                        pListReelSets.At(i).SpinAllReels(-1.0f, mathModel);
                    }
                    else
                    {
                        pListReelSets.At(i).SpinAllReels(-1.0f, mathModel);
                    }
                }
            }

            RecordSlotAnalyticsThisSpin();
        }

        // Big Win Animation Control
        public void PlayBigWinAnimationBeforeSpinFinishes()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();
            
            if (!bInstaSpinsEnabled)
            {
                // Give 350 MS after first reel and stop for this stuff                
                pSprite_BigWinAnticipationBG.QueueFade(fQueueTime, 0.0f, 1.0f, 350f);
                pSprite_BigWinAnticipationArrows.QueueFade(fQueueTime + 350f, 0.0f, 1.0f, 10f);
                pSprite_BigWinAnticipationArrows.QueueStartAnimation(fQueueTime + 350f);

                // Should be 2878 in theory, but may be a couple MS over that
                pSprite_BigWinAnticipationArrows.QueueFade(fQueueTime + 2878f, 1.0f, 0.0f, 10f);
                pSprite_BigWinAnticipationBG.QueueFade(fQueueTime + 3678f, 1.0f, 0.0f, 250f);
            }
        }

        public void StopBigWinAnimationBecuaseSomeoneSkillStopped()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                assetMap_LRH.pSample_LRH_Precog.SetFadeOut(250f);

                // Clears the pending fades first, so a queued fade-in cannot bring the tease back
                // after this fade-out.
                pSprite_BigWinAnticipationBG.ClearActionsQueue();
                pSprite_BigWinAnticipationArrows.ClearActionsQueue();

                // Fades from the current level, not from full, so a tease stopped halfway does not
                // pop.
                pSprite_BigWinAnticipationBG.QueueFade(fQueueTime, pSprite_BigWinAnticipationBG.GetFadeLevel(), 0.0f, 250f);
                pSprite_BigWinAnticipationArrows.QueueFade(fQueueTime, pSprite_BigWinAnticipationArrows.GetFadeLevel(), 0.0f, 250f);
            }
        }

        // Reel Set 1 during free spins, Reel Set 0 otherwise
        protected virtual int GetAppropriateReelSet()
        {
            if (m_bDoingFreeSpins)
            {
                return 1;
            }

            return 0;
        }

        public override void CalibrateFreeSpins()
        {
            // The normal set is turned off before the free spins set is randomized and shown.
            this.pListReelSets.At(0).SetIsActive(false);// Deactivate NORMAL Reel Set
            this.pListReelSets.At(0).SetIsVisible(false);
            this.pListReelSets.At(0).SetDoBroadcastLineInfo(false);
            this.pListReelSets.At(1).RandomizeReels();  // Randomize FREE SPINS Reel Set
            this.pListReelSets.At(1).SetIsActive(true); // Reactivate FREE SPINS Reel Set
            this.pListReelSets.At(1).SetIsVisible(true);
            this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
        }

        public override void CalibrateNormalSpins()
        {
            // Payline cycling must end before the set swap, or the base game cycling runs on the
            // free spins paylines.
            EndPaylineCycling();                        // When switching between games we need to end payline cycling so it doesn't go into the free spins paylines

            this.pListReelSets.At(1).SetIsActive(false);// Deactivate FREE SPINS Reel Set
            this.pListReelSets.At(1).SetIsVisible(false);
            this.pListReelSets.At(1).SetDoBroadcastLineInfo(false);
            this.pListReelSets.At(0).SetIsActive(true); // Reactivate NORMAL Reel Set
            this.pListReelSets.At(0).SetIsVisible(true);
            this.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
        }
        #endregion

        #region Bonus Related
        // Bonus Helperds
        
        // This method is here to trigger the animations all at once if 3 has landed because sometimes the animation doesnt get 
        // flipped off on 3rd action. ditto on shooting ting
        protected virtual void TriggerBonusSymbolsToAnimateAllAtOnce()
        {            
            if (pList_BonusLandingAnims != null && !bInstaSpinsEnabled)
            {
                float fQueueTime = PhantomUtil.PhantomGetTimeMS();

                // Assumes at least three bonus landing sprites exist. The caller only runs this
                // when the bonus counter has reached 3.
                pList_BonusLandingAnims.At(0).ClearActionsQueue();
                pList_BonusLandingAnims.At(1).ClearActionsQueue();
                pList_BonusLandingAnims.At(2).ClearActionsQueue();

                pList_BonusLandingAnims.At(0).QueueTileMapAnimation(fQueueTime, 0, 30, 16f);
                pList_BonusLandingAnims.At(1).QueueTileMapAnimation(fQueueTime, 0, 30, 16f);
                pList_BonusLandingAnims.At(2).QueueTileMapAnimation(fQueueTime, 0, 30, 16f);
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            base.InitFreeSpinsTriggered();

            // Clears the base game bonus symbol sprites so they stop drawing over the free spins
            // reels.
            this.pList_BonusLandingAnims.Clear();

            pCustomBullseyeFeature.InitializeEverythingAgain();                                              // Reset all texture visibility on buttons
        }

        public override void ResetFreeSpinSpecificVariables()
        {
            base.ResetFreeSpinSpecificVariables();

            iNumberOfTargetSymbolsThatLanded = 0;
            iCurrentNumberOfArrowsShot = 0;
            iCurrentArrowToDissolve = 0;
            this.bJustShot = false;
            this.bWillTriggerFreeSpinsWtihAFiveOfAKind = false;

            for(int i = 0;i < 5; ++i)
            {
                this.bHasPlayedStackedWildIntroAlready[i] = false;
                this.bHasPlayedGoldRingAnimAlready[i] = false;
            }
           
            pCustomBullseyeFeature.ResetBullseyeBonusFeature();
        }

        // Override This
        protected virtual bool FreeSpinTriggerConditionsMet()
        {
            return bWillWeTriggerFreespins;
        }

        // Set Bonus Boolean
        protected void SetWillWeTriggerFreeSpins()
        {
            int iNumberOfBonusSymbolsFound = 0;
            HydraReelSet rs = pListReelSets.At(GetAppropriateReelSet());
                        
            for (int i = 0; i < rs.GetNumberOfReels(); i++)
            {
                // Rows are 1-based here. The break counts each reel at most once, so several bonus
                // symbols on one reel still add only one toward the three needed.
                for (int j = 1; j <= rs.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    if(rs.GetSymbolImageIndex(i,j) == 11)
                    {
                        iNumberOfBonusSymbolsFound++;
                        break; // Break out of the for-loop                        
                    }
                }
            }

            // Based on Bonus Trigger Logic
            if (iNumberOfBonusSymbolsFound >= 3)
            {
                bWillWeTriggerFreespins = true;
            }
            else
            {
                bWillWeTriggerFreespins = false;
            }
        }
        
        #region Custom Bonus Creators
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            
            // On every free spin, the wild conversion is queued first so completed shields turn
            // their reels wild before the pay.
            if(m_bDoingFreeSpins)
            {
                AddSetWildSymbolsBonusToQueue(theQueue);
            }

            // The trigger uses the count of sounded bonus landings on reels 0, 2 and 4, not the
            // SetWillWeTriggerFreeSpins result.
            if (m_nBonusTriggerSoundsPlayed >= 3 && !m_bDoingFreeSpins)
            {
                TriggerBonusSymbolsToAnimateAllAtOnce();
                AddTransInBonusToQueue(theQueue);
                AddFreeSpinsBonusToQueue(theQueue);
            } 

            // A five of a kind is shown on its own only when no big win is predicted. When the
            // same spin also triggered free spins, it is shown even with a big win.
            if(IsThereAtLeastOneFiveOfAKindPayline() && !this.bInstaSpinsEnabled && !m_bDoingFreeSpins)
            {
                if(!bIsABigWinGonnaHappen || bWillTriggerFreeSpinsWtihAFiveOfAKind)
                {
                    AddFiveOfAKindBonusToQueue(theQueue);
                }                
            }
        }

        protected bool IsThereAtLeastOneFiveOfAKindPayline()
        {
            return this.GetNumberOfFiveOfAKindPaylines() > 0;
        }

        protected int GetNumberOfFiveOfAKindPaylines()
        {
            int iReturnValue = 0;
            int iSetIDToQuery = 0;

            if (m_bDoingFreeSpins)   // Set is different depending on Free Spins or Normal
            {
                iSetIDToQuery = 1;
            }
            else
            {
                iSetIDToQuery = 0;
            }

            // Bet values of zero are passed because only symbol counts are read, not credits.
            PhantomArrayList<WinningLineInfo> list = pListReelSets.At(iSetIDToQuery).GetDummyPaylines(0,0, m_bDoingFreeSpins);

            for (int i = 0; i < list.Size(); i++)
            {
                // Counts only lines of exactly five. The setup check above uses five or more.
                if (list[i].winningSymbolCount == 5)
                {
                    iReturnValue += 1;
                }
            }


            return iReturnValue;
        }

        protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 0; 
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddSetWildSymbolsBonusToQueue(PhantomArrayList<BonusInformation> theQueue) // Turns the reels with completed shields into stacked wilds
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 7; 
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue) // The transition into free spins
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 2;
            bonusInfo.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1 : 350f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            this.SetWinningLinesForBonus(bonusInfo, this.GetAppropriateReelSet());

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddShootFirstThreeArrowsBonus(PhantomArrayList<BonusInformation> theQueue) // Shoots the first three arrows at the start of free spins
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 5;
            bonusInfo.fTimeToShowTriggered = this.bInstaSpinsEnabled ? 1 : 2000f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = true; // True or else its weird what sym we flash
            bonusInfo.bNeedToShowTriggeredText = true;
            bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            bonusInfo.iUniqueID = 1;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = true;
            // Each trigger awards 10 free spins.
            bonusInfo.iFreeSpinCount = 10; // Just show what we're awarding with free spins
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow
            
            // Start Free spins with our bullseye game

            this.SetWinningLinesForBonus(bonusInfo, this.GetAppropriateReelSet());

            // The opening three-arrow shot goes into this bonus's own payout task queue, so it
            // plays as part of entering free spins.
            this.AddShootFirstThreeArrowsBonus(bonusInfo.m_TaskQueue); // Add this to the payout queue, this first before free spins

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> symList = new PhantomArrayList<HydraSymbol>();
            HydraSymbol sym = null;
            WinningLineInfo line;                                                   // One Of These For Each Payline
            int setID = iSetIDToQuery;
            int i, j, lowestBonusReel;

            line = new WinningLineInfo();                                           // Init our win
            line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;               // Allow Funky Navigation shapes

            // Iterate through columns
            for (i = 0; i < pListReelSets.At(setID).GetNumberOfReels(); i++)
            {
                // Only bonus symbols on reels 0, 2 and 4, the reels that count toward the trigger,
                // are added to the highlight line.
                lowestBonusReel = (i % 2 == 0) ? i : -1;

                // Iterate through rows
                for (j = 1; j < (pListReelSets.At(setID).GetNumberOfVisibleRowsForReel(i) + 1); j++)
                {
                    sym = pListReelSets.At(setID).GetHydraSymbolImage(i, j);

                    if (sym.IsBonusSymbol() && lowestBonusReel == i)
                    {
                        line.AddSymbolOfInterest(i, j);
                        line.SetWinningHydraSymbol(sym);
                        symList.Add(sym);
                    }
                }
            }

            line.winningSymbolCount = symList.Size();                                   // Just For Clarity
            line.SetSymbolsInPayline(symList);                                          // Add To Line
            line.payboxColor = new PhantomColor(253f / 255f, 140f / 255f, 0f, 1f);      // I Provided The Color Here (not required)

            // The line is added to the reel set only when payline info is shown. pBonusInfo.line
            // is replaced either way.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets.At(setID).AddWinningLine(line);                                        // Add this payline to the reelset
            }

            // Set WinningLine Info Here.
            pBonusInfo.line = line;
        }

        // Ad this as a bonus at the end to reset the reels to their normal set, go straight from payout task to sets checking instead.
        protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 3; 
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 4; 
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }

        protected virtual void AddBullsEyeBonusFeatureToQueue(PhantomArrayList<BonusInformation> theQueue) // This will be in free spins after at least one spin, shoots arrows, manage that with our states
        {
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.bHideHUDItems = false;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.eTaskType = BonusRoundTasks.BONUS;
            bonusInfo.iUniqueID = 6;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.m_bUsePayoutTaskQueue = false;
            bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; // We want it to use the Specific symbols down below for special bonus win box glow

            AddBonusToQueue(bonusInfo, theQueue);
        }
        #endregion

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 10f;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 10f;
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue); // Handles HSTs

            // If Doing FG and last spin, stop
            if(m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
            {
                AddTallyBonusToQueue(theQueue);
                AddTransOutBonusToQueue(theQueue);
            }

            if(m_bDoingFreeSpins && m_iNumberOfFreeSpins > 0)
            {
                AddBullsEyeBonusFeatureToQueue(theQueue);
            }
        }
        #endregion

        #region Bonus StateMachine
        public override void InitBonus()
        {
            base.InitBonus();

            // Bonus IDs: 0 five of a kind, 2 transition in, 3 tally, 4 transition out, 5 first
            // three arrows, 6 bullseye, 7 set wilds. These must match the iUniqueID values set in
            // the Add methods. ID 1, free spins, is handled by the base class.
            if(this.GetCurrentBonusID() == 0)
            {
                InitFiveOfAKind();
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                InitTransInBonus();
            }            
            else if (this.GetCurrentBonusID() == 3)
            {
                InitTallyBonus();
            }
            else if (this.GetCurrentBonusID() == 4)
            {
                InitTransOutBonus();
            }
            else if (this.GetCurrentBonusID() == 5)
            {
                InitShootFirstThreeArrowsBonus();
            }
            else if (this.GetCurrentBonusID() == 6)
            {
                InitBullsEyeBonusFeature();
            }
            else if (this.GetCurrentBonusID() == 7)
            {
                InitSetWildsBonus();
            }
        }

        public override void UpdateBonus()  
        {
            base.UpdateBonus();
           
            if (this.GetCurrentBonusID() == 0)
            {
                UpdateFiveOfAKind();
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                UpdateTransInBonus();
            }
            else if (this.GetCurrentBonusID() == 3)
            {
                UpdateTallyBonus();
            }
            else if (this.GetCurrentBonusID() == 4)
            {
                UpdateTransOutBonus();
            }
            else if (this.GetCurrentBonusID() == 5)
            {
                UpdateShootFirstThreeArrowsBonus();
            }
            else if (this.GetCurrentBonusID() == 6)
            {
                UpdateBullsEyeBonusFeature();
            }
            else if (this.GetCurrentBonusID() == 7)
            {
                UpdateSetWildsBonus();
            }
        }

        protected virtual void InitSetWildsBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            // Iterate and Replace Symbols in Reel Set whose Bullseyes is completed          
            // First Step Replace the Symbols Based on Our List Of Bools
            for (int i = 0; i < 5; ++i)
            {
                // Only shields that are complete turn their reel wild. Rows 1 to 4 take the W, I,
                // L and D frames in order.
                if (pCustomBullseyeFeature.bIsShieldCompleted[i])
                {
                    for (int j = 1; j < 5; ++j)
                    {
                        // Reset symbol type just to make sure animations take priority
                        pListReelSets.At(1).SetSymbolType(i, j, 0);  // Type zero is required for animating reels!

                        switch (j)
                        {
                            case 1:
                                pListReelSets.At(1).GetHydraSymbolImage(i, j).SetAnimatingTileMap(assetMap_LRH.pAnims_WILD_W);
                                break;
                            case 2:
                                pListReelSets.At(1).GetHydraSymbolImage(i, j).SetAnimatingTileMap(assetMap_LRH.pAnims_WILD_I);
                                break;
                            case 3:
                                pListReelSets.At(1).GetHydraSymbolImage(i, j).SetAnimatingTileMap(assetMap_LRH.pAnims_WILD_L);
                                break;
                            case 4:
                                pListReelSets.At(1).GetHydraSymbolImage(i, j).SetAnimatingTileMap(assetMap_LRH.pAnims_WILD_D);
                                break;
                            default:
                                break;
                        }

                        // Runs once per row, so four near-instant fades hide the intro sprite
                        // before the wild symbols show.
                        pSprites_StackedWildIntros[i].QueueFade(fQueueTime, pSprites_StackedWildIntros[i].GetFadeLevel(), 0.0f, 1.0f);
                    }
                }
            }
          
            // Gives a 1 s hold before the pay continues.
            pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);
        }

        protected virtual void UpdateSetWildsBonus()
        {
            if (pSprite_LRH_Dummy.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected virtual void InitBullsEyeBonusFeature()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            // Resets the per-spin arrow bookkeeping. The count of landed targets is kept, because
            // it drives how many arrows are shot.
            pList_ArrowAnimEnums.Clear();
            pList_ArrowDissolveAnimEnums.Clear();
            pList_TargetEnums.Clear();
            
            m_eSubgameState = 1;
            iCurrentNumberOfArrowsShot = 0;
            iCurrentArrowToDissolve = 0;
                        
            // We want to dissolve targets we hit in FS, which will be saved at the beginning of this state, so clear the target animation list here            
            pList_TargetLandingAnims.Clear();
            
            // Gives a 1 s pause before state 1 first checks for targets.
            pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);
        }
        
        // If Three In A Row For FS, this needs to dissolve the arrows like 3 times....
        // When it completes a bullseye it needs to dissolve none
        protected virtual void UpdateBullsEyeBonusFeature()
        {
            // Subgame states: 0 idle, 1 decide whether to shoot, 2 shoot one arrow, 5 decide what
            // to dissolve, 3 or 4 dissolve a back or front arrow, 6 gold rings, 7 clear lists and
            // hand back to the payout. Each state waits for the dummy sprite's queue to finish
            // before acting, so each step's queued delay sets the pacing.
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if(m_eSubgameState == 1 && pSprite_LRH_Dummy.ActionsComplete()) // Determine If To Shoot An Arrow Or Not
            {
                // One arrow is shot per target symbol counted during this spin.
                // iNumberOfTargetSymbolsThatLanded only counts targets on reels whose shield was
                // not yet complete.
                if (iCurrentNumberOfArrowsShot < iNumberOfTargetSymbolsThatLanded) // if there are targets left to shoot
                {
                    if (pCustomBullseyeFeature.bIsShieldCompleted[1] &&                        // Don't play the target thing, just go to 5
                        pCustomBullseyeFeature.bIsShieldCompleted[2] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[3] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[4])
                    {
                        // When shields 1 to 4 are all complete, no more arrows are shot and the
                        // sequence goes straight to the dissolve check. Shield 0 is never tested
                        // here.
                        m_eSubgameState = 5;
                    }
                    else
                    {
                        m_eSubgameState = 2;     // Shoot Arrow
                    }
                }
                else if (iCurrentNumberOfArrowsShot == iNumberOfTargetSymbolsThatLanded && bJustShot)  // if all targets shot, and arrow has been shot
                {

                    if (!bInstaSpinsEnabled)
                    {
                        fQueueTime += 250f;
                    }

                    // A zero-length dummy action still sets the wait point. Outside insta spins
                    // this holds the dissolve phase for 250 ms after the last shot.
                    pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0.0f);
                    m_eSubgameState = 5;                                                    // Dissolve Animation
                }
                else if (iCurrentNumberOfArrowsShot == iNumberOfTargetSymbolsThatLanded && !bJustShot) // No targets shot
                {
                    // No targets landed this spin, so shooting and dissolving are skipped and only
                    // the lists are cleared.
                    m_eSubgameState = 7;
                }
            }
            else if(m_eSubgameState == 2 && pSprite_LRH_Dummy.ActionsComplete()) // Shoot An Arrow, Then Change State Back To 1, So Should ALWAYS start with shooting an arrow if we are there.
            {
                // bJustShot tells state 1 that arrows exist to dissolve once every target has been
                // shot. It is not cleared in this method; ResetFreeSpinSpecificVariables resets
                // it.
                bJustShot = true;

                // The target draw depends on which shields are already complete. The result is
                // stored in three parallel lists indexed by shot order, and the dissolve states
                // read them back by that same index.
                int targetValue = ((LadyRobinHoodMathModel)mathModel).GetTarget(pCustomBullseyeFeature.bIsShieldCompleted, false);     // This will return a value of 0 to 6 representign the 7 targets, need to map to animations AND items
                int arrowEnumFromTarget = pCustomBullseyeFeature.GetArrowAnimEnumFromTargetLocation(targetValue);           // this will return a value between 0 and 5 representing the arrow animation we want

                pList_TargetEnums.Add(targetValue);
                pList_ArrowAnimEnums.Add(arrowEnumFromTarget);
                // The dissolve list gets the same arrow enum as the anim list, so the dissolve at
                // index n removes the arrow shot at index n.
                pList_ArrowDissolveAnimEnums.Add(arrowEnumFromTarget);

                // Incremented after the lists are filled, so the count always equals the length of
                // the three lists.
                iCurrentNumberOfArrowsShot++;                                                                               // Increment the number of arrows shot

                if (!bInstaSpinsEnabled)
                {
                    pCustomBullseyeFeature.ShootArrowOnThisArrowEnum(arrowEnumFromTarget, fQueueTime);                      // Shoot that arrow animation based on this enum (we know the target value)
                    // The 370 ms wait after the shot animation applies only outside insta spins.
                    // The 1 s dummy action follows either way.
                    fQueueTime += 370f;
                }

                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);                                                       // Give a second then reset state back to 1

                m_eSubgameState = 1;                
            }
            else if (m_eSubgameState == 5 && pSprite_LRH_Dummy.ActionsComplete()) // Determine When arrows dissolve and arrows dissolve and things combine, if a bullseye is happening here, we need to despawn dissolves and change the states accordingly
            {
                // Dissolves run in shot order until iCurrentArrowToDissolve catches up with the
                // number of targets landed.
                if (iCurrentArrowToDissolve < iNumberOfTargetSymbolsThatLanded) // dissolve those arrows!
                {
                    if (pCustomBullseyeFeature.bIsShieldCompleted[1] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[2] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[3] &&
                        pCustomBullseyeFeature.bIsShieldCompleted[4] &&
                        pCustomBullseyeFeature.GetTotalNumberOfShieldPiecesLeftOver() == 0)
                    {
                        m_eSubgameState = 6;
                    }
                    else if (pList_TargetEnums.At(iCurrentArrowToDissolve) >= 0 && pList_TargetEnums.At(iCurrentArrowToDissolve) <= 3)
                    {
                        m_eSubgameState = 3;
                    }
                    else
                    {
                        m_eSubgameState = 4;
                    }
                }
                else if (iCurrentArrowToDissolve == iNumberOfTargetSymbolsThatLanded) // If they are all gone close the subgame
                {
                    fQueueTime += 10f;
                    pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);
                    m_eSubgameState = 6;
                }
            }
            else if (m_eSubgameState == 3 && pSprite_LRH_Dummy.ActionsComplete()) // Dissolve an arrow in the back and add a shield piece to back!
            {
                // The index is advanced first, so the current arrow is read at index minus one.
                iCurrentArrowToDissolve++;

                if (!bInstaSpinsEnabled)
                {
                    pCustomBullseyeFeature.QueueArrowToDissolve(pList_ArrowDissolveAnimEnums.At(iCurrentArrowToDissolve - 1), fQueueTime);
                    pCustomBullseyeFeature.QueueSparkAnimation(pList_TargetEnums.At(iCurrentArrowToDissolve - 1), fQueueTime + 750f);
                    // Spark at 750 ms, then the shield piece at 1200 ms after the dissolve starts.
                    // A further 150 ms passes before the next step.
                    fQueueTime += 1200f;
                }

                // Targets 0 to 3 are back pieces and map to shield pieces 1 to 4 by adding one.
                // For example, target 2 adds back piece 3.
                pCustomBullseyeFeature.AddAShieldPiece((pList_TargetEnums.At(iCurrentArrowToDissolve - 1) + 1), fQueueTime, false);

                if (!bInstaSpinsEnabled)
                {
                    fQueueTime += 150f;
                }

                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);

                m_eSubgameState = 5;
            }
            else if (m_eSubgameState == 4 && pSprite_LRH_Dummy.ActionsComplete())   // Dissolve an Arrow in the front
            {
                iCurrentArrowToDissolve++;

                if (!bInstaSpinsEnabled)
                {
                    pCustomBullseyeFeature.QueueArrowToDissolve(pList_ArrowDissolveAnimEnums.At(iCurrentArrowToDissolve - 1), fQueueTime);
                    pCustomBullseyeFeature.QueueSparkAnimation(pList_TargetEnums.At(iCurrentArrowToDissolve - 1), fQueueTime + 750f);
                    fQueueTime += 1200f;
                }

                // Targets 4 to 6 are front pieces and map to shield pieces 1 to 3 by subtracting
                // three. For example, target 5 adds front piece 2. State 5 sends only targets
                // above 3 here, so the result stays at 1 or more.
                pCustomBullseyeFeature.AddAShieldPiece((pList_TargetEnums.At(iCurrentArrowToDissolve - 1) - 3), fQueueTime, true);

                if (!bInstaSpinsEnabled)
                {
                    fQueueTime += 150f;
                }

                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 1.0f);

                m_eSubgameState = 5;
            }
            else if (m_eSubgameState == 6 && pSprite_LRH_Dummy.ActionsComplete()) // Gold Ring animation, only play one per index, only play if it is completed this spin, at end go to state 7
            {
                // Each shield's gold ring plays once per free spin session, guarded by
                // bHasPlayedGoldRingAnimAlready. Shield index 1 to 4 maps to ring animation 0 to
                // 3.
                if (pCustomBullseyeFeature.bIsShieldCompleted[1] && !bHasPlayedGoldRingAnimAlready[1])
                {
                    bHasPlayedGoldRingAnimAlready[1] = true;
                    pCustomBullseyeFeature.QueueGoldRingAnimation(0, fQueueTime);
                }

                if (pCustomBullseyeFeature.bIsShieldCompleted[2] && !bHasPlayedGoldRingAnimAlready[2])
                {
                    bHasPlayedGoldRingAnimAlready[2] = true;
                    pCustomBullseyeFeature.QueueGoldRingAnimation(1, fQueueTime);
                }

                if (pCustomBullseyeFeature.bIsShieldCompleted[3] && !bHasPlayedGoldRingAnimAlready[3])
                {
                    bHasPlayedGoldRingAnimAlready[3] = true;
                    pCustomBullseyeFeature.QueueGoldRingAnimation(2, fQueueTime);
                }

                if (pCustomBullseyeFeature.bIsShieldCompleted[4] && !bHasPlayedGoldRingAnimAlready[4])
                {
                    bHasPlayedGoldRingAnimAlready[4] = true;
                    pCustomBullseyeFeature.QueueGoldRingAnimation(3, fQueueTime);
                }

                fQueueTime += 10f;
                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0.0f);
                m_eSubgameState = 7;

            }
            else if (m_eSubgameState == 7 && pSprite_LRH_Dummy.ActionsComplete())       // Clear Only The Needed Lists
            {
                // These lists are cleared both here and at the start of the feature, so leftovers
                // from one spin cannot feed the next.
                pList_ArrowDissolveAnimEnums.Clear();
                pList_ArrowAnimEnums.Clear();
                pList_TargetEnums.Clear();

                m_eSubgameState = 0;

                // Hands control back to the bonus queue. Every Update branch must eventually reach
                // CheckPayoutStatus, or the bonus never ends.
                CheckPayoutStatus();            // Once all is done, complete the payout status
            }
        }
        
        // Header plus some gold flashes, FOR 5 OF A KIND
        protected virtual void InitFiveOfAKind()
        {
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_FOAK_BG.QueueFade(fStartTime, pSprite_FOAK_BG.GetFadeLevel(), 1f, 250f);
                pSprite_FOAK_Anim.QueueFade(fStartTime + 250f, pSprite_FOAK_Anim.GetFadeLevel(), 1f, 10f);
                pSprite_FOAK_Anim.QueueStartAnimation(fStartTime + 250f);
                
                assetMap_LRH.pSample_LRH_5oaK.Play();

                // The five of a kind show runs for 2300 ms before the 250 ms fade-out.
                fStartTime += 2300f;

                pSprite_FOAK_BG.QueueFade(fStartTime, pSprite_FOAK_BG.GetFadeLevel(), 0.0f, 250f);
                pSprite_FOAK_Anim.QueueFade(fStartTime, pSprite_FOAK_Anim.GetFadeLevel(), 0.0f, 250f);

                // The dummy action is queued only outside insta spins. In insta spins the Update
                // finishes on the first frame.
                pSprite_LRH_Dummy.QueueDummyAction(fStartTime, 10f);
            }
        }

        protected virtual void UpdateFiveOfAKind()
        {
            if (pSprite_LRH_Dummy.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        // Transition To Free Spins
        protected virtual void InitTransInBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_LRH_Dummy.QueuePlaySound(fQueueTime + 500f, assetMap_LRH.pSample_LRH_FG_Touch);

                fQueueTime += 250f;

                pSprite_TransitionIn.QueueFade(fQueueTime, pSprite_TransitionIn.GetFadeLevel(), 1.0f, 250f);
                pSprite_TransitionIn.QueueStartAnimation(fQueueTime);

                // Hard coded time for reel render prior to starting free spins
                fQueueTime += 7100f;           
                
                // Allow 7.1 seconds for everything on screen and then backend starts
                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0f);
            }
        }

        protected virtual void UpdateTransInBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_LRH_Dummy.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_LRH_Dummy.QueueFadeOutSound(fQueueTime, 250f, assetMap_LRH.pSample_LRH_FG_Touch, false);

                    fQueueTime += 400f;

                    pSprite_TransitionIn.QueueFade(fQueueTime, pSprite_TransitionIn.GetFadeLevel(), 0.0f, 500f);

                    // Free spin music fade in, this is a global so this immediately makes the game go to the loop sample without the delay...
                    pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(250f);
                    pSlotCelebrationManager.StartFreeSpinMusic();                
                }

                CheckPayoutStatus();
            }
        }

        // Transition out of Free Spins, show fat text of total amount.
        protected virtual void InitTallyBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            // Stop all game sounds if they are playing
            pSlotCelebrationManager.StopCelebrations();

            bool bBigWinGigabyteCase = false;

            // Only set a big win if the amount won in free spins exceeds the big win threshold
            if ((m_i64FreeSpinWinAmount + iFreeSpinWinOffset) >= (GetTotalBetAmount(true) * 10))
            {
                bBigWinGigabyteCase = true;
            }
            else
            {
                bBigWinGigabyteCase = false;
            }

            // If a Big win happened, we need to remove this particular bonus from stepping through
            if (bBigWinGigabyteCase)
            {
                ((LadyRobinHoodCelebrations)pSlotCelebrationManager).SetBigWinBooleans(true, bWillTriggerFreeSpinsWtihAFiveOfAKind);

                if (this.bWillTriggerFreeSpinsWtihAFiveOfAKind)
                {
                    // Removes the second-to-last entry of the bonus queue. This only runs when the
                    // free spins total is a big win and the free spins were triggered on a spin
                    // that also had a five of a kind. Changing what AddPostPayBonusRoundsToQueue
                    // appends, or its order, changes which bonus this drops.
                    m_BonusQueue.RemoveAt(m_BonusQueue.Size() - 2);
                }                
            }
            else
            {
                ((LadyRobinHoodCelebrations)pSlotCelebrationManager).SetBigWinBooleans(false, false);
            }

            // The target sprites are cleared so none stays drawn over the base game.
            pList_TargetLandingAnims.Clear(); // just for safety from the targets that dissolved before, clear the list,

            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StopFreeSpinMusic(500f);

                pSprite_LRH_Dummy.QueuePlaySound(fQueueTime + 250f, assetMap_LRH.pSample_LRH_FG_TransOut);
                pSprite_TransitionOutA.QueueFade(fQueueTime, pSprite_TransitionOutA.GetFadeLevel(), 1.0f, 250f);

                pSprite_TransitionOutA.QueueStartAnimation(fQueueTime);

                // The abbreviated money format is chosen by whether the bet per line is 100 or
                // more.
                pSprite_TallyText.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies((m_i64FreeSpinWinAmount + iFreeSpinWinOffset), (m_iBetPerLine >= 100), true, 1));
                pSprite_TallyText.QueueFade(fQueueTime + 1200f, pSprite_TallyText.GetFadeLevel(), 1.0f, 350f);

                // The tally is shown for 5 s. The text fades in at 1200 ms.
                fQueueTime += 5000f;
            }
            
            pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0f);
        }

        protected virtual void UpdateTallyBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_LRH_Dummy.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TallyText.QueueFade(fQueueTime, pSprite_TallyText.GetFadeLevel(), 0.0f, 250f);                    
                }
                
                CheckPayoutStatus();
            }
        }

        // Second phase of the transition out of free spins
        protected virtual void InitTransOutBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_TransitionOutA.QueueFade(fQueueTime + 500f, pSprite_TransitionOutA.GetFadeLevel(), 0.0f, 250f); // Hide the first phase

                // The tile must be reset to 0 before starting, or the second phase does not play
                // correctly.
                pSprite_TransitionOutB.SetCurrentTile(0);  // Set the tile to be the first tile, not sure why I need this, but it doesn't transition correctly without it
                pSprite_TransitionOutB.SetFadeLevel(1.0f); // Fade in the middle ones first frame

                pSprite_TransitionOutB.QueueStartAnimation(fQueueTime + 250f); // Queue the midlde transition out frame
                // 3500 ms is allowed for phase B before the game continues.
                fQueueTime += 3500f;    // How long before everything is off screen

                // Allow 3.5 Seconds for everything on screen and then backend starts
                pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0f);
            }
        }

        protected virtual void UpdateTransOutBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_LRH_Dummy.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_TransitionOutB.QueueFade(fQueueTime, pSprite_TransitionOutB.GetFadeLevel(), 0.0f, 250f);
                    pSprite_LRH_Dummy.QueueFadeOutSound(fQueueTime, 250f, assetMap_LRH.pSample_LRH_FG_TransOut, false);
                }
                
                CheckPayoutStatus();
            }
        }

        // Transition To Free Spins, Shoot 3 Crossbow Shot Anims
        protected virtual void InitShootFirstThreeArrowsBonus()
        {
            float fQueueTime = PhantomUtil.PhantomGetTimeMS();

            // The arrow enums are reshuffled at the start of each free spins session, before any
            // arrow is mapped from a target.
            pCustomBullseyeFeature.ShuffleAndCreateEnumsForArrowAnimations();

            // The three opening targets are drawn with the opening flag set to true. Later shots
            // in state 2 pass false.
            int target1 = ((LadyRobinHoodMathModel)mathModel).GetTarget(pCustomBullseyeFeature.bIsShieldCompleted, true);
            int target2 = ((LadyRobinHoodMathModel)mathModel).GetTarget(pCustomBullseyeFeature.bIsShieldCompleted, true);
            int target3 = ((LadyRobinHoodMathModel)mathModel).GetTarget(pCustomBullseyeFeature.bIsShieldCompleted, true);

            int arrow1 = pCustomBullseyeFeature.GetArrowAnimEnumFromTargetLocation(target1);
            int arrow2 = pCustomBullseyeFeature.GetArrowAnimEnumFromTargetLocation(target2);
            int arrow3 = pCustomBullseyeFeature.GetArrowAnimEnumFromTargetLocation(target3);
            
            // Always shoot
            pCustomBullseyeFeature.ShootArrowOnThisArrowEnum(arrow1, fQueueTime);

            if (!bInstaSpinsEnabled)
            {
                fQueueTime += 500f;

                pCustomBullseyeFeature.ShootArrowOnThisArrowEnum(arrow2, fQueueTime);

                fQueueTime += 500f;

                pCustomBullseyeFeature.ShootArrowOnThisArrowEnum(arrow3, fQueueTime);

                fQueueTime += 2000f;

                // The arrows are 500 ms apart. Each dissolve starts after a 2 s hold, with its
                // spark at 750 ms and its shield piece at 1200 ms, and 150 ms between dissolves.
                pCustomBullseyeFeature.QueueArrowToDissolve(arrow1, fQueueTime);
                pCustomBullseyeFeature.QueueSparkAnimation(target1, fQueueTime + 750f);

                fQueueTime += 1200f;
            }

            pCustomBullseyeFeature.AddAShieldPiece((target1 + 1), fQueueTime, false);

            if (!bInstaSpinsEnabled)
            {
                fQueueTime += 150f;

                pCustomBullseyeFeature.QueueArrowToDissolve(arrow2, fQueueTime);
                pCustomBullseyeFeature.QueueSparkAnimation(target2, fQueueTime + 750f);

                fQueueTime += 1200f;
            }
            
            pCustomBullseyeFeature.AddAShieldPiece((target2 + 1), fQueueTime, false);

            if (!bInstaSpinsEnabled)
            {
                fQueueTime += 150f;

                pCustomBullseyeFeature.QueueArrowToDissolve(arrow3, fQueueTime);
                pCustomBullseyeFeature.QueueSparkAnimation(target3, fQueueTime + 750f);

                fQueueTime += 1200f;
            }
            
            pCustomBullseyeFeature.AddAShieldPiece((target3 + 1), fQueueTime, false);

            if (!bInstaSpinsEnabled)
            {
                fQueueTime += 150f;
                // A final 2 s hold comes after the last shield piece.
                fQueueTime += 2000f;
            }
            pSprite_LRH_Dummy.QueueDummyAction(fQueueTime, 0f);
        }

        protected virtual void UpdateShootFirstThreeArrowsBonus()
        {
            if(pSprite_LRH_Dummy.ActionsComplete())
            {               
                CheckPayoutStatus();                // Gotta get to the next state
            }
        }
        
        // This is how we do the navigation interation for paycharts. Call the appropriate function to page the paychart or change back to game
        public override void HandleNextPaychart(SlotEvent e)
        {
            // Only plays the click. Page changes are handled by the paychart navigation buttons.
            this.assetMap_LRH.pSample_Button_Click.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            this.assetMap_LRH.pSample_Button_Click.Play();
        }
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            this.assetMap_LRH.pSample_Button_Click.Play();
        }
        #endregion
    }
}
