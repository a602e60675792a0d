/*
 * Configures the Pirate Ship slot, a five-reel, four-row, 100-line game built on the G+ Deluxe
 * slot base. Its overrides hook the base class's setup steps. InitializeAssetMaps registers
 * PirateShipAssetMap, and InitMathModel creates PirateShipMathModel from that map's math loader.
 * InitSymbolLists builds the 13 main and free-spin symbols from the map's animations and the
 * model's pays, and InitReelSets feeds those symbols and the model's reel strips into two reel
 * sets. At runtime the class swaps the base and free-spin reel frames on sub-game state changes,
 * plays the intro, cymbal and bonus sounds, sizes free-spin awards from the bonus symbol count,
 * and raises a stronger anticipation when skulls and wilds line up.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip {
/// <summary>
/// Use this class to create a new slot game.
/// This is the only class that needs to be pretty heavily modified.
/// Everything else is pretty much the same between games.
/// </summary> 
    public class PirateShipSlotGame : HydraGPlusDeluxeSlotGame 
    {
        //
        // Variables
        //
        protected PirateShipAssetMap assetMap_PirateShip;

        //
        // Reels
        //
        protected HydraSymbol[] pSymbols_Main = new HydraSymbol[ PirateShipSlotEnums.SYMBOL_COUNT ];
        /// <summary>
        /// Indexed by symbol id, 0 to 12, for the main and free-spin reel sets. InitSymbolLists
        /// fills them, and each array is passed whole to InitReelSet.
        /// </summary>
        protected HydraSymbol[] pSymbols_Free = new HydraSymbol[ PirateShipSlotEnums.SYMBOL_COUNT ];

        //
        // Background
        //
        public PhantomSprite pSprite_BaseReelFrame = new PhantomSprite();
        /// <summary>
        /// Placeholders that InitPhantomSprites replaces. pSprite_ReelFrame always points at
        /// whichever of the two is fully opaque.
        /// </summary>
        public PhantomSprite pSprite_FreeReelFrame = new PhantomSprite();

        //
        // Flow Control & Animation
        //
        private const float paylineCycleDuration = 700.0f;

        // For Anticipation
        private bool playSuperDuperAnticipationSample;

        //
        // Object Functions
        //
        public override string GetSlotName() 
        {
            return "Pirate Ship";
        }

        /// <summary>
        /// Generally pre-asset memory variables, like number of paylines, number of free games, etc.
        /// These can be overwritten later by math variables.
        /// </summary>  
        public override void InitPreAssetVariables() {
            base.InitPreAssetVariables();

            // Five reels by four rows, matching PaylineConfiguration_100_GPlus5x4. All 100 lines
            // are always bet.
            iNumberOfRows = 4;
            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
        }

        /// <summary>
        /// load font here
        /// create an asset manager of the slot game specific type
        /// </summary> 
        protected override void InitializeAssetMaps() 
        {
            base.InitializeAssetMaps();
            
            // InitMathModel and the later setup steps read fields of this map, so it must be
            // created and registered before them.
            assetMap_PirateShip = new PirateShipAssetMap( atlas );
            assetMapManager.Add( assetMap_PirateShip );
        }

        /// <summary>
        /// create a math model of the slot game specific type.
        /// </summary> 
        public override void InitMathModel() 
        {
            base.InitMathModel();

            // SetMathLoader must come before InitMathVars, because InitMathVars reads the
            // Free_Spins_Awarded table from that loader.
            mathModel = new PirateShipMathModel();
            mathModel.SetMathLoader( assetMap_PirateShip.ml_PirateShip );
            mathModel.InitMathVars();
        }

        protected override void InitSymbolRanks() 
        {
            base.InitSymbolRanks();

            // Only ids 0 to 7 are ranked here, in id order. Ids 8 to 12 keep whatever ranks
            // base.InitSymbolRanks set.
            iSymbolRank[0] = 0; // Wild
            iSymbolRank[1] = 1; // Skull
            iSymbolRank[2] = 2; // Pirate
            iSymbolRank[3] = 3; // Lady
            iSymbolRank[4] = 4; // Admiral
            iSymbolRank[5] = 5; // Parrot
            iSymbolRank[6] = 6; // Cannon
            iSymbolRank[7] = 7; // Spade
        }
        
        /// <summary>
        /// payline renderer is responsible for rendering payline and winning highlights on the screen.
        /// responsible for highlighting the symbols.
        /// </summary>
        public override void InitPaylineRenderer() 
        {
            base.InitPaylineRenderer();
            // Both reel sets receive this configuration's shapes and colors in InitReelSets, and
            // its shapes also drive IsFiveInARowPossible.
            pPaylineConfiguration = new PaylineConfiguration_100_GPlus5x4(); 
        }

        /// <summary>
        /// reel symbols can be created in this function.
        /// normal symbols are already ID-ed as defined in HydraSlotGame.SYMBOL_XXXXX.
        /// </summary>
        protected override void InitSymbolLists() 
        {
            base.InitSymbolLists();

            int j = 0;
            // A single rectangle, coordinate entry COORDS_Symbol, sizes every symbol in both sets.
            PhantomRect reelRect = assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Symbol );

            // Main Reel and Paylines + Symbols
            for ( j = 0 ; j < PirateShipSlotEnums.SYMBOL_COUNT ; j++ ) {
                HydraSymbol symbol = new HydraSymbol( j, 
                                                     assetMap_PirateShip.pAnims_Main[j], 
                                                     reelRect.w, reelRect.h);
                
                symbol.SetSymbolPay( mathModel.GetHydraSymbolPays( j ) );
                // Wild, bonus and skull keep their own animation length because they play the
                // 24-frame sequences from the asset map. All other symbols use
                // paylineCycleDuration (700).
                if ( j != PirateShipSlotEnums.SYMBOL_WILD 
                    && j != PirateShipSlotEnums.SYMBOL_BONUS 
                    && j != PirateShipSlotEnums.SYMBOL_SKULL ) {
                    symbol.SetAnimationDuration( paylineCycleDuration );
                }
                symbol.SetSymbolRank( iSymbolRank[j] );

                pSymbols_Main[j] = symbol;
            }

            // Bonus Reel and Paylines + Symbols
            for ( j = 0 ; j < PirateShipSlotEnums.SYMBOL_COUNT ; j++ ) {
                HydraSymbol symbol = new HydraSymbol( j, 
                                                     assetMap_PirateShip.pAnims_Free[j], 
                                                     reelRect.w, reelRect.h);
                
                symbol.SetSymbolPay( mathModel.GetHydraSymbolPays( j ) );
                // In free spins only the bonus keeps its own length, since it is the only
                // free-spin symbol with a frame sequence.
                if ( j != PirateShipSlotEnums.SYMBOL_BONUS ) {
                    symbol.SetAnimationDuration( paylineCycleDuration );
                }
                symbol.SetSymbolRank( iSymbolRank[j] );

                pSymbols_Free[j] = symbol;
            }

            // extra paytable work
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_WILD ].SetWildBehavior( true, true );
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_WILD ].SetRenderBehavior( true, true );

            // In both sets the bonus never substitutes and is flagged as both scatter and bonus,
            // while the wild above gets wild behavior with both flags true.
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_BONUS ].SetWildBehavior( false, false );
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_BONUS ].SetIsScatterSymbol( true );
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_BONUS ].SetIsBonusSymbol( true );
            pSymbols_Main[ PirateShipSlotEnums.SYMBOL_BONUS ].SetRenderBehavior( true, true );

            // Uses the same flags as the main set, so both sets treat the wild and the bonus
            // alike.
            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_WILD ].SetWildBehavior( true, true );
            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_WILD ].SetRenderBehavior( true, true );

            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_BONUS ].SetWildBehavior( false, false );
            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_BONUS ].SetIsScatterSymbol( true );
            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_BONUS ].SetIsBonusSymbol( true );
            pSymbols_Free[ PirateShipSlotEnums.SYMBOL_BONUS ].SetRenderBehavior( true, true );
        }

        /// <summary>
        /// reels and their payline configurations are instantiated here.
        /// </summary>
        protected override void InitReelSets() 
        {
            base.InitReelSets();

            // Each set's reel strips come from the math model by set id. The same id later indexes
            // pListReelSets.
            InitReelSet( (int)ReelSetID.MAIN, 
                         m_iBetPerLine, 
                         pSymbols_Main, 
                         pPaylineConfiguration.GetPaylineShapes(),
                         pPaylineConfiguration.GetPaylineColors(),
                         ((HydraGPlusMathClass)mathModel).GetReelProbsForSet( (int)ReelSetID.MAIN ) );

            InitReelSet( (int)ReelSetID.FREE, 
                         m_iBetPerLine, 
                         pSymbols_Free, 
                         pPaylineConfiguration.GetPaylineShapes(),
                         pPaylineConfiguration.GetPaylineColors(),
                         ((HydraGPlusMathClass)mathModel).GetReelProbsForSet( (int)ReelSetID.FREE ) );
			
			// Done after both InitReelSet calls, because it reads the pListReelSets entries for
			// both sets.
			pListReelSets[(int)ReelSetID.MAIN].SetUseConstantPaylineCycleRate( false );
			pListReelSets[(int)ReelSetID.FREE].SetUseConstantPaylineCycleRate( false );
        }

        /// <summary>
        /// Also stores 700 as the base payline cycle rate every time the interval is requested.
        /// </summary>
        public override float GetPaylineCycleInterval() {
            SetBasePaylineCycleRate( paylineCycleDuration );
            return paylineCycleDuration;
        }


        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs) 
        {
			base.InitReelSet( iSetID,
							  betPerLine,
							  symbols,
							  paylines,
							  paylineColors,
							  reelProbs );


            // Reads the set that base.InitReelSet has just set up, so this per-reel tuning must
            // follow that call.
            HydraReelSet reelSet = pListReelSets[ iSetID ];
			for ( int iIndex = 0 ; iIndex < reelSet.GetNumberOfReels() ; ++iIndex ) {
                HydraSlotReel tempReel = reelSet.GetReel( iIndex );
                // Every reel adjusts its position when stopping and starts spinning without a
                // wind-up.
                tempReel.SetAlwaysAdjustReelWhenStopping( true );
                tempReel.SetDoesReelWindUpBeforeSpinning( false );
				tempReel.SetStandardNorvaTixSpeed( 0.00257f ); // Configurable.
			}
            
            // Called once per set, so this runs twice with the same value of 400.
            SetFirstNorvaTixDuration( 400.0f );
        }

		public override void InitPhantomTextures() 
        {
            base.InitPhantomTextures();

            // Base and free spins share one reel plate texture; only the frames differ.
            reelPlateDrawable = assetMap_PirateShip.pTexture_Reelplate;
            freeSpinReelPlateDrawable = assetMap_PirateShip.pTexture_Reelplate;
		}

		public override void InitPhantomSprites() 
        {
			base.InitPhantomSprites();

            // Both frames are centered on the COORDS_Reelframe rectangle, so swapping them never
            // moves the frame. The base frame starts opaque, the free frame starts transparent,
            // and pSprite_ReelFrame starts at the base frame.
            pSprite_BaseReelFrame = new PhantomSprite ( assetMap_PirateShip.pTexture_BaseReelframe );
			pSprite_BaseReelFrame.SetMidPosition( assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reelframe ).Center() );
            pSprite_BaseReelFrame.SetFadeLevel(1.0f);

            pSprite_FreeReelFrame = new PhantomSprite( assetMap_PirateShip.pTexture_FSReelframe );
			pSprite_FreeReelFrame.SetMidPosition( assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reelframe ).Center() );
			pSprite_FreeReelFrame.SetFadeLevel(0.0f);

            pSprite_ReelFrame = pSprite_BaseReelFrame;
            
		}

        public override void InitPaycharts() 
        {
            base.InitPaycharts();
            // The paytable glass covers the reel plate area, and help pages are added in order
            // from HelpScreen_01 to HelpScreen_05.
            m_pPaychartObject.SetPayglassDrawRect( GetReelPlateDrawRect() );
            for( int j = 0 ; j < assetMap_PirateShip.pTextures_HelpScreen.Length ; j++ ) {
                m_pPaychartObject.AddPaychartPage( assetMap_PirateShip.pTextures_HelpScreen[j] );
            }
        }

        /// <summary>
        /// easily add in cheats for easier testing of certain things like free games, bonus games, etc.
        /// </summary> 
        protected override void InitCheatWindow() 
        {
            base.InitCheatWindow();

            // Init the cheat board in the cheat window.
            // Cheat Controls
            int i, j;
            // Builds two cheat boards with one stop per reel. Only board 0 receives values, one
            // per reel, and board 1 keeps the array default of zero. Literals such as 09 are plain
            // decimal in C#.
            int[][][] aaFreeGameBoard = new int[2][][];
            for ( i = 0 ; i < 2 ; ++i ) {
                aaFreeGameBoard[i] = new int[iNumberOfReels][];
                for ( j = 0 ; j < iNumberOfReels ; ++j ) {
                    aaFreeGameBoard[i][j] = new int[1];
                }
            }
            aaFreeGameBoard[0][0][0] = 31;
            aaFreeGameBoard[0][1][0] = 09;
            aaFreeGameBoard[0][2][0] = 65;
            aaFreeGameBoard[0][3][0] = 02;
            aaFreeGameBoard[0][4][0] = 29;


            pCheatWindow.ActivateFreeSpinCheat(aaFreeGameBoard);
        }

        public override void InitCelebrations() 
        {
            // The looping track is the free-spin music, with no follow-up music and no attract
            // loop.
            base.InitCelebrations();
            ((HydraGPlusDeluxeSlotCelebrations)pSlotCelebrationManager).InitFreeSpinSamples(      assetMap_PirateShip.pSample_PIRATESHIP_MUSIC_LOOP,
                                                                                                 null, // No Music comes after
                                                                                                 null // No attract loop
                                                                                            );
        }

        /// <summary>
        /// Queues the intro music on the dummy click-to-continue sprite to fade in from fTime over
        /// 150. StopFSIntroLoop fades the same sample out over the same 150.
        /// </summary>
        protected override void PlayFSIntroLoop( float fTime ) {
            pSprite_ClickToContinueDummy.QueueFadeInSound(	fTime, 
            											    150.0f, 
            											    assetMap_PirateShip.pSample_PIRATESHIP_MUSIC_INTRO,  
            											    true,
            											    100 );
        }

        protected override void StopFSIntroLoop( float fTime ) {
            pSprite_ClickToContinueDummy.QueueFadeOutSound( fTime,
            											    150.0f, 
            											    assetMap_PirateShip.pSample_PIRATESHIP_MUSIC_INTRO,
            											    false );
        }

        /// <summary>
        /// Only if there is a bonus game slot.
        /// </summary>
        public override void InitBonusTriggered() 
        {
            base.InitBonusTriggered();

            // Only the free-spins bonus applies the win offset and the achievement check. Five or
            // more triggering bonus symbols on the main reel set broadcast special event 0 with
            // increment 1.
            if( GetCurrentBonusID() == HydraGPlusSlotEnums.BONUS_FREE_SPINS ) {
                SetFreeSpinWinOffset();

                if ( GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus( (int)ReelSetID.MAIN ) >= 5 ) {
                    SlotEventDispatcher.Broadcast( new SlotEventSlotSpecialEvent( 0, 1 ) );
                    Debug.Log( "Achievement Broadcast: #25 Hit the 20 Free Spins Bonus Round, ID = 0, Incr. = 1" );
                }
            } // end if/then - current bonus id
        }

        // Music stops playing on spin, but nothing else should happen.
        protected override void DoClickToStartMouseButtonUp() 
        {
            base.DoClickToStartMouseButtonUp();
            // The cymbal accent plays after the base class has handled the button release.
            assetMap_PirateShip.pSample_PIRATESHIP_MUSIC_INTRO_CYMBAL.Play();
        }

        protected override void DoClickToStartClicked() 
        {
            base.DoClickToStartClicked();

            // Sub-game state 3 switches to the free-spin frame by swapping the fade levels and the
            // pSprite_ReelFrame reference. The reference check makes repeated clicks do nothing.
            if ( m_eHydraGPlusDeluxeSubGameState == 3 
            && pSprite_ReelFrame != pSprite_FreeReelFrame ) {
                pSprite_BaseReelFrame.SetFadeLevel(0.0f);
                pSprite_FreeReelFrame.SetFadeLevel(1.0f);
                pSprite_ReelFrame = pSprite_FreeReelFrame;
            }
        }

        protected override void InitFSTransOut() 
        {
            base.InitFSTransOut();
            
            // Queuing at the current time plays the bonus symbol sound as soon as the transition
            // out starts.
            float fTimeFromBeginning = PhantomUtil.PhantomGetTimeMS();
            pSprite_ClickToContinueDummy.QueuePlaySound( fTimeFromBeginning  , 
                                                         assetMap_PirateShip.pSample_FD_BONUS_SYMBOL_ANIMATION, false );
        }

        protected override void UpdateFSTransOut() 
        {
            base.UpdateFSTransOut();

            // This check runs on every update, but the reference test lets the swap back to the
            // base frame happen only once after the state returns to 0.
            if ( m_eHydraGPlusDeluxeSubGameState == 0
                && pSprite_ReelFrame != pSprite_BaseReelFrame ) {
                pSprite_BaseReelFrame.SetFadeLevel(1.0f);
                pSprite_FreeReelFrame.SetFadeLevel(0.0f);
                pSprite_ReelFrame = pSprite_BaseReelFrame;
            }
        }

        protected override float GetFreeSpinMusicFadeOutDuration() {
            return 6000.0f;
        }

        protected override int GetNumberOfFreeSpinsAwarded( int iSetID ) 
        {
            // Both first awards and retriggers call GetNumberOfInitialFreeSpins with the count of
            // triggering bonus symbols on the given set. A retrigger with the same count therefore
            // awards the same number of spins as the initial trigger.
            int decider = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
            if (!m_bDoingFreeSpins)
                return ((PirateShipMathModel)mathModel).GetNumberOfInitialFreeSpins(decider);

            // Retrigger feature
            return ((PirateShipMathModel)mathModel).GetNumberOfInitialFreeSpins(decider);
        }

        protected override int GetNumberOfRetriggerSpinsAwarded() 
        {
            // Retriggers count the bonus symbols on the reel set currently in play.
            return GetNumberOfFreeSpinsAwarded( GetAppropriateReelSet() );
        }

        protected override void AddFiveOfAKindBonusToQueue( PhantomArrayList<BonusInformation> theQueue ) 
        { // This game doesn't have a five of a kind feature
        }

        // Reel indexes 0 to 4 use coordinates 1 to 5
        protected override PhantomRect GetRectForReel( int iSetID, int iReelID ) 
        {
            // Reel indexes outside 0 to 4 fall back to the base class's rectangle.
            switch(iReelID) {
                case 0 :
                    return assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reel1 );
                case 1 :
                    return assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reel2 );
                case 2 :
                    return assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reel3 );
                case 3 :
                    return assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reel4 );
                case 4 :
                    return assetMap_PirateShip.cl_PirateShip.GetRect( (int)PirateShipSlotEnums.COORDS_Reel5 );
                default :
                    return base.GetRectForReel( iSetID, iReelID );
            }
        }

        //--------------------------
        // Anticipation Promotion
        //--------------------------
        private bool IsFiveInARowPossible(int iSetID, int iReelID) {
            // Walks each payline from reel 0 to iReelID, following the row that the line's shape
            // gives for each reel, and counts leading skulls or wilds until the first other
            // symbol. Returns true as soon as one line has all iReelID + 1 landed reels filled
            // that way. For iReelID 2, skull, wild, skull on a line counts 3 and returns true,
            // while skull, heart, skull stops at 1.
            HydraReelSet currReelSet = pListReelSets[iSetID];
            int numberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;

            for( int j = 0 ; j < numberOfPaylines ; j++ ) {
                int numStacked = 0;

                for (int i = 0; i <= iReelID; ++i) {
                    int iRow = pPaylineConfiguration.GetPaylineShapes()[j][i];
                    HydraSymbol symbolStop = currReelSet.GetHydraSymbolImage(i, iRow);
                    if (symbolStop.GetIndex() == PirateShipSlotEnums.SYMBOL_SKULL ||
                        symbolStop.GetIndex() == PirateShipSlotEnums.SYMBOL_WILD) {
                        ++numStacked;
                    }
                    else {
                        break;
                    }
                } // end for loop - i

                if( numStacked == (iReelID + 1) ) {
                    return true;
                }
            } // end for loop - j

            return false;
        }

        public override void HandleReelLandedEvent( int iSetID, int iReelID ) 
        {
            // Anticipation on the landed reel is stopped before the base handler runs. The
            // stronger-sound flag is cleared on every landing, so it holds only for an
            // anticipation started below.
            if( m_bDoingAnticipation ) { // Stop previous anticipation
                StopReelAnticipation(iSetID, iReelID);
                m_bDoingAnticipation = false;
            }
            playSuperDuperAnticipationSample = false;
            
            base.HandleReelLandedEvent( iSetID, iReelID );

            // With five reels only reels 2 and 3 qualify, so the stronger anticipation goes to
            // reel 3 or 4. It is skipped during insta spins or skill stops, or when the base
            // handler has already started an anticipation.
            if ( !bInstaSpinsEnabled && !m_bDoingSkillStop && !m_bDoingAnticipation && iReelID > 1 && iReelID < iNumberOfReels - 1  
                && IsFiveInARowPossible( iSetID, iReelID ) ) {
                    playSuperDuperAnticipationSample = true;
                    DoReelAnticipation(iSetID, iReelID + 1);
            }
        }
        protected override PhantomSample GetAnticipationSound() {
            // Uses the shared G+ Deluxe second anticipation sample while the skull-and-wild check
            // is active, and the base sound otherwise.
            if ( playSuperDuperAnticipationSample )
                return assetMap_GPlusDeluxe.pSample_AnticipationTwo;
            return base.GetAnticipationSound();
        }
    }
} // end namespace
