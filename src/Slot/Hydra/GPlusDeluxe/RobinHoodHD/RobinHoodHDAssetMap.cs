/*
 * Loads the Robin Hood slot's art, animation, audio and math-table assets, and runs the
 * bonus-symbol landing effects drawn over the reels. InitAssetConfigs registers every file under
 * one bundle config. InitializeAssets looks each one up again by the same key and builds
 * per-symbol tile maps for the base game and the free game. PlayBonusHit keeps a pool of at most
 * five particle sprites, reusing the oldest once the pool is full, and re-arms a separate timer
 * sprite. UpdateSymbolOverlayLayer and RenderSymbolOverlayLayer tick and draw that pool, and
 * AreBonusLandingSymbolsDoneAnimating reports when the timer and every pooled sprite have no
 * queued actions left.
 */
using System;
using System.Collections.Generic;

// Commercial Games Library Classes
using RENNOTIA.Foundation.Slot.Hydra;

// Foundation Classes

// Unity API
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
    /// <summary>
    /// The slot game assigns this map as its pGPlusDeluxeSlotGameSprites, so the overlay and
    /// bonus-hit members below are reached through that interface.
    /// </summary>
    public class RobinHoodHDAssetMap : AssetMap, IHydraGPlusDeluxeSlotGameSprites, IHydraGPlusDeluxeSprites
    {
        /// <summary>
        /// Caps the bonus-hit sprite pool: the first five PlayBonusHit calls allocate sprites, and
        /// every later call recycles an existing one.
        /// </summary>
        private const int CONST_MAX_BONUS_HIT_SPRITES = 5;
        /// <summary>
        /// Sizes aeComps_HelpPages and drives both help-page loops; the slot game turns each page
        /// into one paychart page.
        /// </summary>
        private const int CONST_NUM_HELP_PAGES = 5;
        /// <summary>
        /// The prefix and CONST_STR_AE_POST wrap a two-digit page number, so page index 0 yields
        /// the key "Help_Page01_AECompData".
        /// </summary>
        private const string CONST_STR_HELP_PAGE_PREFIX = "Help_Page";
        private const string CONST_STR_AE_POST = "_AECompData";

        /// <summary>
        /// Handed to the slot game's reelPlateDrawable in InitPhantomTextures.
        /// </summary>
        public PhantomTexture pTexture_Reelplate;

        /// <summary>
        /// Static symbol sheets; AnimatingTileMap entries pick a frame from these by index.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FSStaticSymbols;
        public PhantomTileMap pTileMap_5XWildMultSymbol;
        public PhantomTileMap pTileMap_10XWildMultSymbol;

        /// <summary>
        /// Template only; PlayBonusHit clones it for each pooled sprite rather than drawing it
        /// directly.
        /// </summary>
        public NewPhantomParticleSystem pParticle_BonusHit;
        /// <summary>
        /// Template cloned by the slot game once for each reel and row cell of its wild-trigger
        /// sprite grid.
        /// </summary>
        public NewPhantomParticleSystem pParticle_WildAnimation;

        /// <summary>
        /// Indexed by the RobinHoodHDSlotEnums symbol IDs and sized SYMBOL_COUNT; entries that are
        /// never assigned, such as SYMBOL_MYST, stay null.
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTilemap_Free;

        /// <summary>
        /// Filled in page order by InitializeAssets, so index 0 holds page 01.
        /// </summary>
        public AnimatingAEComposition[] aeComps_HelpPages   = new AnimatingAEComposition[CONST_NUM_HELP_PAGES];
        public AnimatingAEComposition   aeComp_BonusAnimation;
        public AnimatingAEComposition   aeComp_WildAnimation;
        public AnimatingAEComposition   aeComp_WildMult5XAnimation;

        /// <summary>
        /// These default instances are replaced by the loaded samples in InitializeAssets.
        /// </summary>
        public PhantomSample    pSample_robinhood_END   = new PhantomSample();
        public PhantomSample    pSample_robinhood_INTRO = new PhantomSample();
        public PhantomSample    pSample_robinhood_LOOP  = new PhantomSample();

        /// <summary>
        /// Built from the "RobinHood96" text asset; the slot game passes it to its math model in
        /// InitMathModel, so it must already be loaded by then.
        /// </summary>
        public MathLoader       pMaths;

        /// <summary>
        /// Normalised screen centre, used only as a starting position for newly created pool
        /// sprites before PlayBonusHit moves them to the hit point.
        /// </summary>
        private PhantomPoint                pPoint_CenterScreen = new PhantomPoint( 0.5f, 0.5f );
        /// <summary>
        /// Bonus-hit sprite pool, ordered least recently used first, because PlayBonusHit moves
        /// each recycled sprite to the end.
        /// </summary>
        private List<PhantomSprite>         pList_BonusHitSprites = new List<PhantomSprite>( );
        /// <summary>
        /// Carries only a dummy queued action, which keeps AreBonusLandingSymbolsDoneAnimating
        /// false until it completes.
        /// </summary>
        private PhantomSprite               pSprite_HackyTimerBadParticleSprites    = new PhantomSprite();
        

        /// <summary>
        /// The atlas is handed to the base map as its ILoader.
        /// </summary>
        public RobinHoodHDAssetMap(Atlas atlas)
            : base( atlas as ILoader )
        {

		}

        /// <summary>
        /// Every key added here must match a lookup in InitializeAssets, or that lookup has nothing
        /// to return.
        /// </summary>
        protected override void InitAssetConfigs( )
        {
            // The base configs are registered before this game's bundle config is appended below.
            base.InitAssetConfigs( );
            AssetConfig pConfig = new AssetConfig( "RobinHoodHD.unity3d" );
            pConfig.AddFileToLoad( new JsonAssetData( "Alpha1" ) 		    );
		    pConfig.AddFileToLoad( new JsonAssetData( "NonAlpha1" ) 		);		
			pConfig.AddFileToLoad( new JsonAssetData( "NonAlpha2" ) 		);	
			pConfig.AddFileToLoad( new JsonAssetData( "NonAlpha3" ) 		);	
			// The particle effects are wrapped as NewPhantomParticleSystem; their keys match the
			// GetNewParticleSystem calls.
			pConfig.AddFileToLoad( new WrappedAssetData( "BonusSymbolHitAnim",  typeof( NewPhantomParticleSystem ) ) );
            pConfig.AddFileToLoad( new WrappedAssetData( "WildTriggerAnim", typeof( NewPhantomParticleSystem ) ) );
            
            for ( int iHelpPage = 0; iHelpPage < CONST_NUM_HELP_PAGES; iHelpPage++ )
            {
                // The "0" pad is added only while iHelpPage < 9, so pages 1 to 9 get two digits;
                // the five pages become Help_Page01 to Help_Page05. Each composition is sized to
                // the view.
                pConfig.AddFileToLoad( new WrappedAssetData( CONST_STR_HELP_PAGE_PREFIX + ( iHelpPage < 9 ? "0" : string.Empty ) + ( iHelpPage + 1 ).ToString( ) + CONST_STR_AE_POST, typeof( AnimatingAEComposition ),
                    viewWidth, viewHeight ) );
            }
            
            // The bonus-trigger, wild and 5x multiplier compositions are all sized to the current
            // view, like the help pages.
            pConfig.AddFileToLoad( new WrappedAssetData( "RobinHoodTriggerAnim_AECompData",                  typeof( AnimatingAEComposition ),
                viewWidth, viewHeight ) );
            pConfig.AddFileToLoad( new WrappedAssetData( "WildAnim_AECompData",                              typeof( AnimatingAEComposition ),
                viewWidth, viewHeight ) );
            pConfig.AddFileToLoad( new WrappedAssetData( "MultiplierAnim_Multiplier5x_AECompData",           typeof( AnimatingAEComposition ),
                viewWidth, viewHeight ) );

            // The first argument is the lookup key used by GetPhantomSample, and the second is the
            // resource name.
            pConfig.AddFileToLoad( new AssetData( "SND_robinhood_END", "robinhood_END", AssetType.Audio ) );
            pConfig.AddFileToLoad( new AssetData( "SND_robinhood_INTRO", "robinhood_INTRO", AssetType.Audio ) );
            pConfig.AddFileToLoad( new AssetData( "SND_robinhood_LOOP", "robinhood_LOOP", AssetType.Audio ) );

            // Text asset that GetMathLoader reads as the math table.
            pConfig.AddFileToLoad( new AssetData( "RobinHood96",AssetType.Text ) );

	        // The config is appended only after every file has been added to it.
	        assetConfigs.Add( pConfig );

        }

		/// <summary>
		/// Retrieves each asset registered in InitAssetConfigs by the same key and builds the
		/// derived tile maps and sprite settings.
		/// </summary>
		protected override void InitializeAssets( )
		{
			base.InitializeAssets( );
            
            // ------------ Texture Setup -----------------------------------------------------

            pTexture_Reelplate      = GetPhantomTextureFromJSON( "ReelPlate"     );
             
            // Tile Map Setup.
            string[] sTileMapNames  = new string[]{ 
                                                    "WildSymbol",  
                                                    "SymbolA",  
                                                    "SymbolB",  
                                                    "SymbolC", 
                                                    "SymbolD",  
                                                    "SymbolE",  
                                                    "SymbolF",  
                                                    "SymbolG", 
                                                    "SymbolH",  
                                                    "SymbolI"};

            // Free-game names differ from the base list only by the "FG" prefix; position 0 is the
            // same "WildSymbol".
            string[] sTileMapNamesFS= new string[]{ 
                                                    "WildSymbol",  
                                                    "FGSymbolA",  
                                                    "FGSymbolB",  
                                                    "FGSymbolC", 
                                                    "FGSymbolD",  
                                                    "FGSymbolE",  
                                                    "FGSymbolF",  
                                                    "FGSymbolG", 
                                                    "FGSymbolH",  
                                                    "FGSymbolI"};

            // Single-frame sheets, so their AnimatingTileMaps use frame 0.
            string[] sTileMapNames5X= new string[]{ 
                                                    "Multiplier5xSymbol"};

            string[] sTileMapNames10X= new string[]{ 
                                                    "Multiplier10xSymbol"};

            // A name's position in its array matches the frame index that is passed as the third
            // AnimatingTileMap argument below, e.g. "SymbolC" at position 3 for SYMBOL_C.
            pTileMap_MainStaticSymbols   = GetPhantomTileMap( sTileMapNames );
            pTileMap_FSStaticSymbols     = GetPhantomTileMap( sTileMapNamesFS );
            pTileMap_5XWildMultSymbol    = GetPhantomTileMap( sTileMapNames5X );
            pTileMap_10XWildMultSymbol   = GetPhantomTileMap( sTileMapNames10X );
                        
            // Animating Tilemap Setup.

            // Base Game
            pAnimTilemap_Main             = new AnimatingTileMap[RobinHoodHDSlotEnums.SYMBOL_COUNT];
            // The base-game wild and bonus get no tile map. The slot game still builds symbols for
            // them, with these null maps.
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_WILD]         = null;
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_A]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 1, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_B]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 2, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_C]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 3, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_D]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 4, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_E]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 5, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_F]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 6, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_G]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 7, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_H]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 8, 0, 0 );
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_I]            = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 9, 0, 0 );
            // The base game uses the 5x sheet and the free game the 10x sheet, matching the
            // multipliers 5 and 10 the slot game assigns to SYMBOL_WILD_MULT.
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_WILD_MULT]    = new AnimatingTileMap( pTileMap_5XWildMultSymbol, null, 0, 0, 0);
            pAnimTilemap_Main[RobinHoodHDSlotEnums.SYMBOL_BONUS]        = null;

            // FreeSpins
            pAnimTilemap_Free             = new AnimatingTileMap[RobinHoodHDSlotEnums.SYMBOL_COUNT];
            // The free-game wild reuses frame 0 of the main sheet, which is the same "WildSymbol"
            // art.
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_WILD]         = new AnimatingTileMap( pTileMap_MainStaticSymbols, null, 0, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_A]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 1, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_B]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 2, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_C]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 3, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_D]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 4, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_E]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 5, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_F]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 6, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_G]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 7, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_H]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 8, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_I]            = new AnimatingTileMap( pTileMap_FSStaticSymbols,   null, 9, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_WILD_MULT]    = new AnimatingTileMap( pTileMap_10XWildMultSymbol, null, 0, 0, 0);
            pAnimTilemap_Free[RobinHoodHDSlotEnums.SYMBOL_BONUS]        = null;


            // ------------------------------------------------------------------------------------

            // ------------ AECompositions Setup -----------------------------------------------------

            for ( int iHelpPage = 0; iHelpPage < CONST_NUM_HELP_PAGES; iHelpPage++ )
            {
                // Must build the same key as the loop in InitAssetConfigs; changing one without
                // the other breaks the lookup.
                aeComps_HelpPages[ iHelpPage ] = GetAeComposition( CONST_STR_HELP_PAGE_PREFIX + ( iHelpPage < 9 ? "0" : string.Empty ) + ( iHelpPage + 1 ).ToString( ) + CONST_STR_AE_POST );
            }
            
            aeComp_BonusAnimation = GetAeComposition( "RobinHoodTriggerAnim_AECompData" );
            // The bonus and wild compositions animate their attached layers together; the 5x
            // multiplier composition is left at its default.
            aeComp_BonusAnimation.SetAttachedLayersToAnimateSimultaneously( true );

            aeComp_WildAnimation    = GetAeComposition( "WildAnim_AECompData" );
            aeComp_WildAnimation.SetAttachedLayersToAnimateSimultaneously( true );

            aeComp_WildMult5XAnimation = GetAeComposition( "MultiplierAnim_Multiplier5x_AECompData" );
                        
            // Particle systems // hit type animations
            pParticle_BonusHit          = GetNewParticleSystem( "BonusSymbolHitAnim" );
            pParticle_WildAnimation     = GetNewParticleSystem( "WildTriggerAnim" );
            // Both particle templates get the same offset and clipping setup, which their clones
            // are made from.
            pParticle_BonusHit.ActivateFullOffset( true );
            pParticle_BonusHit.ActivateNewStyleClipping( );
            pParticle_WildAnimation.ActivateFullOffset( true );
            pParticle_WildAnimation.ActivateNewStyleClipping( );

            // Load sounds (Music at the moment)
            pSample_robinhood_END    = GetPhantomSample("SND_robinhood_END",true);
            // All three music samples are fetched with the same true flag.
            pSample_robinhood_INTRO  = GetPhantomSample("SND_robinhood_INTRO",true);
            pSample_robinhood_LOOP   = GetPhantomSample("SND_robinhood_LOOP",true);

            pMaths = GetMathLoader( "RobinHood96" );
        }

        /// <summary>
        /// Positions a pooled particle sprite at pPoint and schedules it to start 50 after fTime.
        /// For example, the sixth call takes list[0], moves it to the end and replays it at the new
        /// point.
        /// </summary>
        public void PlayBonusHit( PhantomPoint pPoint, float fTime )
        {
            PhantomSprite pSprite;
        
            // Create the sprites if they dont exist
            if( pList_BonusHitSprites.Count < CONST_MAX_BONUS_HIT_SPRITES )
            {
                pSprite = new PhantomSprite( );

                // Each pooled sprite gets its own clone, so several hits can emit particles at
                // once.
                NewPhantomParticleSystem thisParticle = pParticle_BonusHit.Clone( ) as NewPhantomParticleSystem;
                     
                pSprite.CreateFromParticleSystem( thisParticle );
                // Overwritten at once by the SetMidPosition after the if/else; it only gives new
                // sprites a defined position.
                pSprite.SetMidPosition( pPoint_CenterScreen );
                    
                pList_BonusHitSprites.Add( pSprite );
            }
            else // recycle the tail sprite
            {

                // Recycles the least recently used sprite and moves it to the end, keeping the
                // list ordered by last use.
                pSprite = pList_BonusHitSprites[ 0 ];
                pList_BonusHitSprites.RemoveAt( 0 );
                pList_BonusHitSprites.Add( pSprite );

            }

            pSprite.SetMidPosition( pPoint );
        
            // quick hack hack, releases emitted particles, but doesnt create new ones on old paths
            pSprite.QueueStartAnimation( fTime + 50 );
            // Clearing first restarts the timer instead of stacking: after each hit, completion
            // waits for the dummy action queued at fTime + 1000.
            pSprite_HackyTimerBadParticleSprites.ClearActionsQueue( );
            pSprite_HackyTimerBadParticleSprites.QueueDummyAction( fTime + 1000f, 1f );
        }

        /// <summary>
        /// Stops and kills the particles of every pooled sprite at the current time, but keeps them
        /// in the pool for reuse and leaves the timer sprite alone.
        /// </summary>
        public void ResetSpinBasedVariables()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS( );
            for ( int iIndex = 0; iIndex < pList_BonusHitSprites.Count; iIndex++ )
            {
                pList_BonusHitSprites[iIndex].QueueKillParticles( fTime );
                pList_BonusHitSprites[iIndex].QueueStopAnimation(fTime);
            }
        }

        /// <summary>
        /// Returns true when neither the timer sprite nor any bonus-hit sprite has queued actions left,
        /// and also when the list is empty. The game holds back payout until this returns true.
        /// </summary>
        public bool AreBonusLandingSymbolsDoneAnimating( )
        {
            // The timer sprite is checked first. An empty pool then leaves the result to the timer
            // alone.
            if ( pSprite_HackyTimerBadParticleSprites.ActionsComplete( ) == false )
            {
                return false;
            }

            for ( int iIndex = 0; iIndex < pList_BonusHitSprites.Count; iIndex++ )
            {
                // If the action queue is not complete then early out
                if ( pList_BonusHitSprites[ iIndex ].ActionsComplete( ) == false )
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Advances every pooled sprite and then the timer sprite; only the pool is drawn in
        /// RenderSymbolOverlayLayer, so the timer has no visible output.
        /// </summary>
        public void UpdateSymbolOverlayLayer()
        {
            for (int i = 0; i < pList_BonusHitSprites.Count; i++)
            {
                pList_BonusHitSprites[i].Update( );
            }
            pSprite_HackyTimerBadParticleSprites.Update( );
        }

        public void RenderSymbolOverlayLayer(PhantomRect pReelsClipRect)
        {
            // Clips the bonus-hit particles to the reel area and resets the clip afterwards, so
            // later drawing is not cut off.
            DrawUtils.SetClipRect(pReelsClipRect);
            for ( int i = 0; i < pList_BonusHitSprites.Count; i++ )
            {
                pList_BonusHitSprites[ i ].Draw( );
            }
            DrawUtils.UnSetClipRect( );
        }

        /// <summary>
        /// Left empty; this game adds nothing to the game overlay layer.
        /// </summary>
        public void UpdateGameOverlayLayer( )
        {
        }

        public void RenderGameOverlay( )
        {
        }

        /// <summary>
        /// Left empty; this game has no control-sprite scaling to apply.
        /// </summary>
        public void DoControlSpriteDependentUpdates( float xScale, float yScale, float globalScale, PhantomPoint pPoint_RelativeMid )
        {

        }
    }
}
