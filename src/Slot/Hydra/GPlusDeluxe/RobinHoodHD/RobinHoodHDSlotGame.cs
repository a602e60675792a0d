// Commercial Games Libraries
using RENNOTIA.Foundation.Slot.Hydra;

// Foundation Libraries
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
    /// <summary>
    /// Robin Hood game on 5 reels by 3 rows with 50 lines. It builds its asset maps, math model and
    /// symbol tables, adds a wild-trigger particle sprite per reel cell, and holds back payout with
    /// a wait step until the bonus landing effects finish.
    /// </summary>
    public class RobinHoodHDSlotGame : HydraGPlusDeluxeFinalSlotGame
    {
        // Asset map and sprite interface definitions.
        private RobinHoodHDAssetMap                assetMap_RobinHoodHD;
        /// <summary>
        /// Supplies the pGPlusDeluxeUncommonSprites interface, while the game-specific map supplies
        /// the slot-game sprites.
        /// </summary>
        private HydraGPlusDeluxeBrandedAssetMap    assetMap_BrandedAssetMap;

        // Bad Wild fill bug fix
        private PhantomSprite[][]               pSprites_WildSymbolAnim;

        public RobinHoodHDSlotGame()
        {
            
        }

        public override string GetSlotName()
        {
            return "Robin Hood and the Golden Arrow";
        }

        /// <summary>
        /// The later Init methods here all read assetMap_RobinHoodHD, so they depend on this having
        /// created it first.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_RobinHoodHD   = new RobinHoodHDAssetMap( atlas );
            assetMapManager.Add( assetMap_RobinHoodHD );

            assetMap_BrandedAssetMap = new HydraGPlusDeluxeBrandedAssetMap(atlas);
            assetMapManager.Add(assetMap_BrandedAssetMap);
            
            // Assign which asset maps implement specific sprite interfaces.
            pGPlusDeluxeSlotGameSprites = assetMap_RobinHoodHD;
            pGPlusDeluxeUncommonSprites = assetMap_BrandedAssetMap;
            
        }

        public override void InitPreAssetVariables( )
        {
            base.InitPreAssetVariables( );

            // iNumberOfRows also sizes the wild sprite grid in InitPhantomSprites, which uses one
            // more row than this.
            this.iNumberOfReels     = 5;
            this.iNumberOfRows      = 3;

            this.m_iBetPerLine      = CONFIG_defaultBetPerLine;
            // The bet count equals the line count; 50 matches the 50-line payline configuration
            // set in InitPaylineRenderer.
            this.m_iNumberOfPaylines= 50;
            this.m_iPaylinesBetCount= this.m_iNumberOfPaylines;
        }
        
        public override void InitMathModel( )
        {
            base.InitMathModel( );

            this.mathModel      = new RobinHoodHDMathModel( );
            // The math loader must be set before InitMathVars, which reads the math table from it.
            this.mathModel.SetMathLoader( this.assetMap_RobinHoodHD.pMaths );

            this.mathModel.InitMathVars( );
        }

        public override void InitPaycharts( )
        {
            base.InitPaycharts( );
            
            // Add each help page as a paychart page
            int iIndex = 0;
            
            // One paychart page per help-page composition, added in page order.
            for ( iIndex = 0; iIndex < this.assetMap_RobinHoodHD.aeComps_HelpPages.Length; iIndex++ )
            {

                PhantomSprite pSprite = new PhantomSprite( );
                pSprite.CreateFromAnimatingTileMap( this.assetMap_RobinHoodHD.aeComps_HelpPages[ iIndex ] );

                this.m_pPaychartObject.AddPaychartPageSprite( pSprite );

            }

        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // The loop sample is the first free-spin sample; the other two slots are left null.
            this.pSlotCelebrationManager.InitFreeSpinSamples(
                this.assetMap_RobinHoodHD.pSample_robinhood_LOOP, 
                null, 
                null );
        }

		public override void	InitPaylineRenderer( )
		{
			base.InitPaylineRenderer( );
			this.pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3( );
		}

        /// <summary>
        /// Builds the main and free symbol tables indexed by symbol ID: pass 0 fills pSymbols_Main
        /// and pass 1 fills pSymbols_Free. SYMBOL_MYST is skipped, so index 10 stays null in both
        /// tables.
        /// </summary>
        protected override void InitSymbolLists( )
        {
            AnimatingAEComposition pAnim        = null;
            AnimatingTileMap pMap               = null;
            HydraSymbol pSym                    = null;
            int iGameIdx                        = 0;
            int iWildidx                        = 0;
            // Only a starting value; it is set to 5 or 10 before each use below.
            int iWildMulting                    = 5;
            // Rect 15 gives the symbol width and height, and also the wild animation's clip rect
            // below.
            PhantomRect pSymbRect               = assetMap_GPlusDeluxeHD.pCoords.GetRect( 15 );
            bool bMainGame                      = false;
            bool bWildMulting                   = false;

            this.pSymbols_Main   = new HydraSymbol[ RobinHoodHDSlotEnums.SYMBOL_COUNT ];
            this.pSymbols_Free   = new HydraSymbol[ RobinHoodHDSlotEnums.SYMBOL_COUNT ];
            
            for ( iGameIdx = 0; iGameIdx < 2; iGameIdx++ )
            {
                bMainGame = ( iGameIdx == 0 );

                for ( iWildidx = 0; iWildidx < RobinHoodHDSlotEnums.SYMBOL_COUNT; iWildidx++ )
                {
                    bWildMulting = false;

                    // Skip the mystery symbol
                    if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_MYST )
                    {
                        continue;
                    }

                    if ( bMainGame == true )
                    {
                        pMap        = assetMap_RobinHoodHD.pAnimTilemap_Main[ iWildidx ];

                        // In the base game the wild multiplier and the bonus become unclipped
                        // symbols; in free games only the wild multiplier does.
                        if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_WILD_MULT || iWildidx == RobinHoodHDSlotEnums.SYMBOL_BONUS )
                        {
                            bWildMulting = true;
                        }
                    }

                    else
                    {
                        pMap        = assetMap_RobinHoodHD.pAnimTilemap_Free[ iWildidx ];

                        if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_WILD_MULT )
                        {
                            bWildMulting = true;
                        }
                    }

                    if ( bWildMulting == true )
                    {
                        pSym        = new HydraSymbolUnclipped( iWildidx, pMap, pSymbRect.w, pSymbRect.h, false, new PhantomRect( ) );
                    }
                    else
                    {
                        pSym        = new HydraSymbol( iWildidx, pMap, pSymbRect.w, pSymbRect.h );
                    }

                    // The bonus setup runs in both passes, so each table's bonus symbol gets its
                    // own clone of the trigger animation and a 3500 duration.
                    if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_BONUS )
                    {
                        pAnim       = assetMap_RobinHoodHD.aeComp_BonusAnimation.Clone( ) as AnimatingAEComposition;
                        pSym.SetIsBonusSymbol( true );
                        pSym.SetIsScatterSymbol( true );
                        pSym.SetRenderBehavior( true, true );
                        pSym.SetAnimationDuration( 3500f);

                        pSym.SetAECompAsSymbolAnimation( pAnim );
                    }

                    else if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_WILD || iWildidx == RobinHoodHDSlotEnums.SYMBOL_WILD_MULT )
                    {
                        // Wild animations are attached only in the base game; free-game wilds get
                        // wild behaviour but no composition here.
                        if ( bMainGame == true )
                        {
                            assetMap_RobinHoodHD.aeComp_WildAnimation.CreateRelativeClipRect( assetMap_GPlusDeluxeHD.pCoords.GetRect( 15 ) );
                            pSym.SetAnimationDuration( 3500f );
                            pSym.SetAECompAsSymbolAnimation( assetMap_RobinHoodHD.aeComp_WildAnimation.Clone( ) as AnimatingAEComposition );
                        }

                        pSym.SetWildBehavior( true, true );

                        if ( iWildidx == RobinHoodHDSlotEnums.SYMBOL_WILD_MULT )
                        {
                            pSym.SetRenderBehavior( true, true );

                            // Example: the wild multiplier gets 5 in pass 0 and 10 in pass 1. In
                            // pass 0 its duration is set again to 1500 and the 5x composition is
                            // attached.
                            if ( iGameIdx == 0 )
                            {
                                iWildMulting = 5;

                                pSym.SetAnimationDuration( 1500f );
                                pSym.SetAECompAsSymbolAnimation( assetMap_RobinHoodHD.aeComp_WildMult5XAnimation.Clone( ) as AnimatingAEComposition );
                            }
                            else if ( iGameIdx == 1 )
                            {
                                iWildMulting = 10;
                            }

                            pSym.SetPaylineMultiplierBehavior( iWildMulting, true );
                            pSym.SetWildOnlyMultiplierBehavior( iWildMulting, true );

                        }
                    }

                    // Pays come from mathModel, so InitMathModel must already have created it.
                    pSym.SetSymbolPay( this.mathModel.GetHydraSymbolPays( iWildidx ) );

                    if ( bMainGame == true )
                    {
                        this.pSymbols_Main[ iWildidx ]= pSym;
                    }
                    else
                    {
                        this.pSymbols_Free[ iWildidx ]= pSym;
                    }
                }
            }

        }

        public override void InitPhantomTextures( )
        {
            base.InitPhantomTextures( );
			this.reelPlateDrawable	= assetMap_RobinHoodHD.pTexture_Reelplate;
        }

        public override void InitPhantomSprites( )
        {
            base.InitPhantomSprites( );
            // Setup wild symbol sprite
            pSprites_WildSymbolAnim = new PhantomSprite[iNumberOfReels][];
            for ( int i = 0; i < pSprites_WildSymbolAnim.Length; i++ )
            {
                pSprites_WildSymbolAnim[ i ] = new PhantomSprite[ iNumberOfRows + 1 ];
                for ( int x = 0; x < pSprites_WildSymbolAnim[ i ].Length; x++ )
                {
                    pSprites_WildSymbolAnim[ i ][ x ] = new PhantomSprite( );
                    // Each cell gets its own particle clone, so wilds on different cells can play
                    // at the same time.
                    pSprites_WildSymbolAnim[ i ][ x ].CreateFromParticleSystem( assetMap_RobinHoodHD.pParticle_WildAnimation.Clone( ) );
                }
            }
        }

        public override PhantomSample GetIntroMusic()
        {
            // The intro music is the same END sample that GetFSOutroSample returns.
            return this.assetMap_RobinHoodHD.pSample_robinhood_END;
        }

        protected override void StopAllAmbientSounds( )
        {
            base.StopAllAmbientSounds( );
            // Of the game's own samples, only the END sample is stopped here.
            assetMap_RobinHoodHD.pSample_robinhood_END.Stop( );
        }

        protected override int[] GetBigWinReelStops()
        {
           // One fixed stop per reel. The super variant differs only in the fifth stop, and the
           // mega variant differs from super only in the third.
           return new int[] {  19, 1, 184, 29, 36 };
        }

        protected override int[] GetSuperBigWinReelStops()
        {
           return new int[] { 19, 1, 184, 29, 40 };
        }

        protected override int[] GetMegaBigWinReelStops()
        {
            return new int[] { 19, 1, 188, 29, 40 };
        }

        // ResetSpinBasedVariables is called before a new spin occurs.
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            
            int iReel, iRow;
            HydraReelSet    pReelSet;
            HydraSlotReel   pReel;
            
            // Uses the reel set for the current mode, so free spins clear that set's cells.
            pReelSet    = this.GetReelSet( this.GetAppropriateReelSet( ) );

            for (iReel = 0; iReel < this.iNumberOfReels; iReel ++)
            {
                pReel       = pReelSet.GetReel( iReel );
                
                for (iRow = 1; iRow <= pReel.iVisibleRowCount; iRow ++)
                {
                    // For each visible cell: stop the symbol's animation, drop the cell sprite's
                    // pending actions, then stop it and kill its particles at the current time.
                    pReel.GetReelSymbol( iRow ).StopAnimation( );
                    pSprites_WildSymbolAnim[ iReel ][ iRow ].ClearActionsQueue( );
                    pSprites_WildSymbolAnim[ iReel ][ iRow ].QueueStopAnimation( PhantomUtil.PhantomGetTimeMS()  );
                    pSprites_WildSymbolAnim[ iReel ][ iRow ].QueueKillParticles( PhantomUtil.PhantomGetTimeMS()  );
                }
            }
        }

        /// <summary>
        /// After a base-game spin, each visible wild gets a fresh clone of the wild composition.
        /// The wild-trigger layer is swapped for that cell's particle sprite, and the list is
        /// cleared first so only this composition stays attached. Free-spin wilds are left as they
        /// are.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup( );

            int iReel, iRow;
            HydraReelSet    pReelSet;
            HydraSlotReel   pReel;
            HydraSymbol     pSymbol;
            
            pReelSet    = this.GetReelSet( this.GetAppropriateReelSet( ) );

            for (iReel = 0; iReel < this.iNumberOfReels; iReel ++)
            {
                pReel       = pReelSet.GetReel( iReel );
                
                for (iRow = 1; iRow <= pReel.iVisibleRowCount; iRow ++)
                {
                    pSymbol = pReel.GetReelSymbol( iRow );

                    if ( m_bDoingFreeSpins == false && pSymbol.GetIndex( ) == RobinHoodHDSlotEnums.SYMBOL_WILD )
                    {
                        AnimatingAEComposition pAnim    = assetMap_RobinHoodHD.aeComp_WildAnimation.Clone( ) as AnimatingAEComposition;
                        pAnim.ReplaceLayerWithPhantomSprite( RobinHoodHDSlotEnums.LAYERS_WildAnim_WildBkg_Attach_WildTriggerAnimEFX, pSprites_WildSymbolAnim[ iReel ][ iRow ], false );
                        pSymbol.ClearListOfAECompsAsSymbolsAnimations( );
                        pSymbol.SetAECompAsSymbolAnimation( pAnim );
                    }
                }
            }
        }

        protected override int GetBonusSymbolIndex()
        {
            // Identifies SYMBOL_BONUS to the base game as the bonus symbol.
            return RobinHoodHDSlotEnums.SYMBOL_BONUS;
        }

        protected override PhantomSample GetFSIntroSample()
        {
            return this.assetMap_RobinHoodHD.pSample_robinhood_INTRO;
        }

        protected override PhantomSample GetFSOutroSample()
        {
            return this.assetMap_RobinHoodHD.pSample_robinhood_END;
        }

        public override void UpdateSymbolOverlayLayer()
        {
            base.UpdateSymbolOverlayLayer();

            for ( int reelIndex = 0; reelIndex < pSprites_WildSymbolAnim.Length; reelIndex++ )
            {
                for ( int rowIndex = 0; rowIndex < pSprites_WildSymbolAnim[ reelIndex ].Length; rowIndex++ )
                {
                    pSprites_WildSymbolAnim[ reelIndex ][ rowIndex ].Update( );
                }
            }
        }

        /// <summary>
        /// If landing effects are still running, a zero-duration wait round is queued ahead of the
        /// rounds the base method adds.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
        {
            // Rely on the backup flippy timer until animations are completed.
            if ( this.assetMap_RobinHoodHD.AreBonusLandingSymbolsDoneAnimating() == false )
            {
                BonusInformation    newPrizeRound;

                newPrizeRound   = new BonusInformation( );

                // UpdateBonus recognises the wait round by this ID.
                newPrizeRound.iUniqueID             = (int)RobinHoodHDSlotEnums.BONUS_WaitForAnimations;
                newPrizeRound.fTimeToTransitionOutOf= 0;
                newPrizeRound.fTimeToShowTriggered  = 0;
                
                AddBonusToQueue( newPrizeRound, theQueue );
            }

            // Then call the base function.
            base.AddPrePayBonusRoundsToQueue( theQueue );
        }

        /// <summary>
        /// Ticks the overlays on every call. During the wait round it calls CheckPayoutStatus once
        /// the landing effects are done; any other round goes to the base update.
        /// </summary>
        public override void UpdateBonus()
        {
            UpdateSymbolOverlayLayer( );
            int currentBonusID = this.GetCurrentBonusID( );

            if (currentBonusID == (int)RobinHoodHDSlotEnums.BONUS_WaitForAnimations)
            {
                if ( this.assetMap_RobinHoodHD.AreBonusLandingSymbolsDoneAnimating() == true )
                {
                    CheckPayoutStatus();
                }
            }
            else
            {
                base.UpdateBonus();
            }
        }
    }
}
