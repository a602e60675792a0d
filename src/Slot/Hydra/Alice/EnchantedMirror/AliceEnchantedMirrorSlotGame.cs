/*
 * Builds the two five-reel sets, the sprites for every bonus feature, the pick buttons and the
 * pre-pay bonus queue for this slot game. InitReelSets calls InitReelSet for MAIN and then for
 * BONUS, and each call appends one configured HydraReelSet to pListReelSets. InitPhantomSprites
 * creates and positions the sprites for the Cheshire Cat, Alice wilds, Caterpillar, Queen of
 * Hearts and Mad Hatter features from the asset maps and cl_AliceCommon screen coordinates.
 * InitButtons builds two palettes of pick buttons and leaves both inactive.
 * AddPrePayBonusRoundsToQueue turns iCurrentRandomBonusID into queued bonus rounds and then adds
 * the cascade bonuses.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Runs the base setup first, then builds one HydraReelSet for iSetID and appends it to
        /// pListReelSets. The list therefore holds sets in call order, which InitReelSets makes
        /// MAIN first and BONUS second. reelProbs needs at least five rows, because each reel takes
        /// the row at its own index.
        /// </summary>
        protected override void InitReelSet( int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs )
        {
            base.InitReelSet( iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs );

            // Initialize ReelSet
            HydraReelSet rs = new HydraReelSet();

            // Declared outside the loop and reused as the loop counter. It indexes reelProbs and
            // picks the screen rect for each reel.
            int iCurrentReelIdx = 0;

            // Only the MAIN set is made active, visible and line-broadcasting further down. Any
            // other set, BONUS included, starts inactive and hidden until something switches it
            // over.
            bool bIsDefaultReelSet = ( iSetID == (int)AliceCommon.ReelSets.MAIN );

            // Hydra renders reels in reverse order
            rs.SetNumberOfReels( 5 );

            // Register for reel events
            rs.AttachHandleReelLandedEventDelegate( new HydraReelSet.DelegateHandleReelLandedEvent( HandleReelLandedEvent ) );
            // Landed-reel events and payout multipliers for this set are routed back to handlers
            // on this game instance, so both reel sets share the same handlers.
            rs.AttachGetMultiplierForPayoutDelegate( new HydraReelSet.DelegateGetMultiplierForPayout( GetMultiplierForPayout ) );

            rs.SetReelSetID( iSetID );
            rs.AttachPaylineShapes( paylines );
            rs.AttachPaylineColors( paylineColors );
            rs.SetBetPerLine( betPerLine );
            // The set receives the payline bet count as it stands when this method runs.
            rs.SetPaylinesBetCount( m_iPaylinesBetCount );

            rs.SetShouldAnimateAllWinningSymbolsAtOnce( true );

            // Create all reels for the ReelSet
            for ( iCurrentReelIdx = 0; iCurrentReelIdx < 5; ++iCurrentReelIdx )
            {
                // Each reel gets its index, the shared symbol array, its own probability row, the
                // constant 3 and a rect. GetRectForReel ignores the set ID, so reel 2 of BONUS
                // gets the same rect as reel 2 of MAIN and the two sets share one screen layout.
                AliceEnchantedMirrorSlotReel reel = new AliceEnchantedMirrorSlotReel( iCurrentReelIdx, symbols, reelProbs[iCurrentReelIdx], 3, GetRectForReel( iSetID, iCurrentReelIdx ) );

                // The cascade symbol list is chosen by set: MAIN uses pSymbols_MainCascade, and
                // any other ID, including BONUS, uses pSymbols_FreeCascade.
                reel.SetMasterListOfCascadingSymbols( iSetID == (int)AliceCommon.ReelSets.MAIN ? pSymbols_MainCascade : pSymbols_FreeCascade );

                reel.SetReelSetID( iSetID );
                // The `as` cast gives null if mathModel is not an AliceEnchantedMirrorMathModel,
                // so every reel depends on the model already being that type.
                reel.SetMathModel( mathModel as AliceEnchantedMirrorMathModel );

                reel.SetEffects( assetMap_Mirror.pAnim_SymbolDissolve, assetMap_Mirror.pSample_ReelSymbolsPoof, assetMap_Mirror.pSample_EnchantedMirrorsAppear );

                // Each reel asks the mirror asset map for its drop sample through this delegate
                // rather than holding one fixed sample.
                reel.SetGetNextReelDropSampleDelegate( new AliceEnchantedMirrorSlotReel.GetNextReelDropSample( assetMap_Mirror.GetNextReelDropSound ) );
                reel.SetReelStopSound( assetMap_Common.pSample_REEL_STOP_01 );
                // The expression evaluates to 0.002 and is given to every reel of both sets.
                reel.SetStandardNorvaTixSpeed( 2000.0f / 1000.0f / 1000.0f );
                reel.SetSlowDownAmount( 0.0015599999f );
                // The volume is set on the shared spin-down sample object that every reel
                // receives. The loop sets it to the same 0.3 on each pass.
                assetMap_Common.pSample_SpinDownShort.SetVolume( 0.3f );
                reel.SetReelSlowDownSound( assetMap_Common.pSample_SpinDownShort );

                // Each reel copies the game's insta-spin flag as it is at init time.
                reel.bInstaSpinsEnabled = bInstaSpinsEnabled;

                rs.Add( reel );
            }

            // Each reel set gets its own renderer instance, because GetPaylineRenderer builds a
            // new one on every call.
            rs.AttachPaylineRenderer( GetPaylineRenderer() );

            // These three calls use the same flag, so activity, visibility and line broadcasting
            // all start on for MAIN and off for any other set.
            rs.SetIsActive( bIsDefaultReelSet );
            rs.SetIsVisible( bIsDefaultReelSet );
            rs.SetDoBroadcastLineInfo( bIsDefaultReelSet );

            // Init is called only after all five reels are added and every option is set, so it
            // sees the complete configuration.
            rs.Init();

            pListReelSets.Add( rs );
        }

        private HydraPaylineRenderer GetPaylineRenderer()
        {
            HydraPaylineRenderer paylineRenderer = new HydraPaylineRenderer( assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable );
            paylineRenderer.SetPaylineThickness( 8.0f );
            paylineRenderer.SetDisplayPayboxes( false );

            return paylineRenderer;
        }

        /// <summary>
        /// The order of these calls sets the order of pListReelSets: MAIN goes in first, BONUS
        /// second.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Both sets use pSymbols_Main and the same payline shapes and colours. They differ
            // only in set ID and in the reel probabilities the math model returns for each set.
            InitReelSet( (int)AliceCommon.ReelSets.MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ( mathModel as AliceEnchantedMirrorMathModel ).GetReelProbsForSet( (int)AliceCommon.ReelSets.MAIN ) );
            InitReelSet( (int)AliceCommon.ReelSets.BONUS, m_iBetPerLine, pSymbols_Main, pPaylineConfigData.GetPaylineShapes(), pPaylineConfigData.GetPaylineColors(), ( mathModel as AliceEnchantedMirrorMathModel ).GetReelProbsForSet( (int)AliceCommon.ReelSets.BONUS ) );
        }

        /// <summary>
        /// Maps a reel index to a layout rect from cl_AliceCommon and ignores iSetID. Indices 0 to
        /// 4 each have their own rect; for example, reel 3 gets REEL_THAT_REVEALS_WILDS5. The reel
        /// overlay sprites use this same mapping for their positions.
        /// </summary>
        protected PhantomRect GetRectForReel( int iSetID, int iReelID )
        {
            switch ( iReelID )
            {
                case 0:
                    return cl_AliceCommon.GetNewRect( (int)AliceCommon.Rects.REEL_THAT_CAUSES_DOOR );
                case 1:
                    return cl_AliceCommon.GetNewRect( (int)AliceCommon.Rects.REEL_THAT_REVEALS_WILDS1 );
                case 2:
                    return cl_AliceCommon.GetNewRect( (int)AliceCommon.Rects.REEL_THAT_REVEALS_WILDS3 );
                case 3:
                    return cl_AliceCommon.GetNewRect( (int)AliceCommon.Rects.REEL_THAT_REVEALS_WILDS5 );
                case 4:
                    return cl_AliceCommon.GetNewRect( (int)AliceCommon.Rects.REEL_THAT_PICKEMS_START );
            }

            // Any index outside 0 to 4 falls through to a 1 by 1 rect at the origin instead of
            // failing.
            return new PhantomRect( 0, 0, 1, 1 );
        }

        /// <summary>
        /// Creates every feature sprite after the base sprites. Nearly all of them start at fade
        /// level 0.0; the exceptions are the reel overlays at 1.0 and the CHEAT card sprites at
        /// 0.7. Arrays indexed here by Length must already be allocated. The loops with fixed
        /// bounds, 5, 10, 7 and 3, need arrays at least that long.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Extra inits
            pMirrorPickem = new AliceEnchantedMirrorPickem( assetMap_Mirror, assetMap_Common, mathModel as AliceEnchantedMirrorMathModel, bInstaSpinsEnabled );
            // Money strings for the pick-em are produced by this game through the delegate, so the
            // pick-em does not format amounts itself.
            pMirrorPickem.SetGetMoneyStringDelegate( new AliceEnchantedMirrorPickem.GetMoneyString( GetMoneyStringForMirrorPickem ) );

            pIdleAnims = new AliceCommonIdleAnim( assetMap_Common, bInstaSpinsEnabled );

            // Free-spin sprites are set up before the feature sprites below.
            InitFreeSpinSprites();

            // i, j and k are shared loop counters, reused across the many loops below.
            int i = 0;
            int j = 0;
            int k = 0;

            // Cheshire Cat sprites
            pSprite_CheshireCatBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_CheshireCatBackground );
            pSprite_CheshireCatBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_CheshireCatBackground.SetFadeLevel( 0.0f );

            pSprite_CheshireCatLickAndFly.CreateFromTileMap( assetMap_Common.pTileMap_CatLicking );
            pSprite_CheshireCatLickAndFly.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT ) );
            pSprite_CheshireCatLickAndFly.SetFadeLevel( 0.0f );

            pSprite_CheshireCatStanding.CreateFromTileMap( assetMap_Common.pTileMap_CatShrug );
            pSprite_CheshireCatStanding.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_TOP ) );
            pSprite_CheshireCatStanding.SetFadeLevel( 0.0f );

            // Builds 5 columns of jagged arrays, each with MAX_REEL_DISPLAY_COUNT rows, one
            // tail-whip sprite and one wild sprite per cell. The outer arrays must already hold at
            // least 5 slots.
            for ( i = 0; i < 5; ++i )
            {
                pSprites_CheshireCatTailWhip[i] = new PhantomSprite[(int)AliceCommon.Common.MAX_REEL_DISPLAY_COUNT];
                pSprites_CheshireCatWilds[i] = new PhantomSprite[(int)AliceCommon.Common.MAX_REEL_DISPLAY_COUNT];

                for ( j = 0; j < (int)AliceCommon.Common.MAX_REEL_DISPLAY_COUNT; ++j )
                {
                    pSprites_CheshireCatTailWhip[i][j] = new PhantomSprite();
                    pSprites_CheshireCatTailWhip[i][j].CreateFromTileMap( assetMap_Common.pTileMap_CatTail );
                    pSprites_CheshireCatTailWhip[i][j].SetFadeLevel( 0.0f );

                    // Only the tail sprites in column 0 are flipped horizontally; columns 1 to 4
                    // keep the tile map's own facing.
                    if ( i == 0 )
                    {
                        pSprites_CheshireCatTailWhip[i][j].SetHorizontalFlip( true );
                    }

                    pSprites_CheshireCatWilds[i][j] = new PhantomSprite();
                    pSprites_CheshireCatWilds[i][j].CreateFromTileMap( assetMap_Common.pTileMap_CheshireWild );
                    pSprites_CheshireCatWilds[i][j].SetFadeLevel( 0.0f );
                }
            }

            // Alice Wilds sprites
            pSprite_AliceBonus.CreateFromTileMap( assetMap_Common.pTileMap_AliceBonus );
            pSprite_AliceBonus.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.ALICE_BONUS ) );
            pSprite_AliceBonus.SetFadeLevel( 0.0f );

            pSprite_AliceWildsBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_AliceBonusBackground );
            // The Alice wilds background, the white flash and the Caterpillar, Queen and Mad
            // Hatter backgrounds all use the CHESHIRE_CAT_BACKGROUND point, so every feature
            // background is centred on the same spot.
            pSprite_AliceWildsBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_AliceWildsBackground.SetFadeLevel( 0.0f );

            pSprite_WhiteFlash.CreateFromPhantomTexture( assetMap_Mirror.pTexture_BonusBackgroundFade );
            pSprite_WhiteFlash.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_WhiteFlash.SetFadeLevel( 0.0f );

            pSprite_AliceExit.CreateFromTileMap( assetMap_Common.pTileMap_AliceExit );
            pSprite_AliceExit.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.ALICE_BONUS ) );
            pSprite_AliceExit.SetFadeLevel( 0.0f );

            // The full-reel wild sprites get no position here, so each one's mid position has to
            // be set before it is shown.
            for ( i = 0; i < pSprites_AliceFullReelWilds.Length; ++i )
            {
                pSprites_AliceFullReelWilds[i] = new PhantomSprite();
                pSprites_AliceFullReelWilds[i].CreateFromTileMap( assetMap_Common.pTileMap_AliceWildHit );
                pSprites_AliceFullReelWilds[i].SetFadeLevel( 0.0f );
            }

            for ( i = 0; i < pSprites_ReelOverlay.Length; ++i )
            {
                pSprites_ReelOverlay[i] = new PhantomSprite();
                pSprites_ReelOverlay[i].CreateFromPhantomTexture( assetMap_Common.pTexture_ReelOverlay );
                // Overlay i is centred on MAIN reel i's rect. An overlay at index 5 or above would
                // get the centre of the fallback 1 by 1 rect.
                pSprites_ReelOverlay[i].SetMidPosition( GetRectForReel( (int)AliceCommon.ReelSets.MAIN, i ).Center() );
                // Overlays start at fade level 1.0, unlike the other feature sprites here.
                pSprites_ReelOverlay[i].SetFadeLevel( 1.0f );
            }

            // These sprites are given only a fade level, with no texture, tile map or text.
            for ( i = 0; i < pSprites_AliceFeatureMusicController.Length; ++i )
            {
                pSprites_AliceFeatureMusicController[i] = new PhantomSprite();
                pSprites_AliceFeatureMusicController[i].SetFadeLevel( 0.0f );
            }

            // Caterpillar Bonus sprites
            pSprite_CaterpillarBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_CaterpillarBackground );
            pSprite_CaterpillarBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_CaterpillarBackground.SetFadeLevel( 0.0f );

            pSprite_CaterpillarWalk.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarIntro );
            pSprite_CaterpillarWalk.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CATERPILLAR_WALK ) );
            pSprite_CaterpillarWalk.SetFadeLevel( 0.0f );

            pSprite_CaterpillarSmoke.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarSmokes );
            pSprite_CaterpillarSmoke.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CATERPILLAR_SMOKE ) );
            pSprite_CaterpillarSmoke.SetFadeLevel( 0.0f );

            pSprite_CaterpillarMultiplier.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarMultiplier );
            pSprite_CaterpillarMultiplier.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CATERPILLAR_MULTIPLIER ) );
            pSprite_CaterpillarMultiplier.SetFadeLevel( 0.0f );

            pSprite_CaterpillarExit.CreateFromTileMap( assetMap_Common.pTileMap_CaterpillarExit );
            pSprite_CaterpillarExit.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CATERPILLAR_EXIT ) );
            pSprite_CaterpillarExit.SetFadeLevel( 0.0f );

            // Queen of Hearts sprites
            pSprite_QueenBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_QueenofHeartsBackground );
            pSprite_QueenBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_QueenBackground.SetFadeLevel( 0.0f );

            pSprite_QueenWalk.CreateFromTileMap( assetMap_Common.pTileMap_QueenEnters );
            pSprite_QueenWalk.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_HEARTS_WALK ) );
            pSprite_QueenWalk.SetFadeLevel( 0.0f );

            pSprite_QueenPickACard.CreateFromPhantomTexture( assetMap_Common.pTexture_PickACard );
            pSprite_QueenPickACard.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_HEARTS_TITLE ) );
            pSprite_QueenPickACard.SetFadeLevel( 0.0f );

            // Queen crown wilds form a jagged grid like the Cheshire arrays, but the outer loop
            // uses the array's Length rather than a fixed 5.
            for ( i = 0; i < pSprites_QueenWild.Length; ++i )
            {
                pSprites_QueenWild[i] = new PhantomSprite[(int)AliceCommon.Common.MAX_REEL_DISPLAY_COUNT];

                for ( j = 0; j < pSprites_QueenWild[i].Length; ++j )
                {
                    pSprites_QueenWild[i][j] = new PhantomSprite();
                    pSprites_QueenWild[i][j].CreateFromPhantomTexture( assetMap_Common.pTexture_CrownWild );
                    pSprites_QueenWild[i][j].SetFadeLevel( 0.0f );
                }
            }

            for ( k = 0; k < pSprites_QueenCardsHighlight.Length; ++k )
            {
                pSprites_QueenCardsHighlight[k] = new PhantomSprite();
                pSprites_QueenCardsHighlight[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CardHighlight );
                pSprites_QueenCardsHighlight[k].SetFadeLevel( 0.0f );
            }

            // The card highlights share the four QUEEN_CARD_WALK points with the walking card
            // sprites below, so each highlight sits over its card.
            pSprites_QueenCardsHighlight[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_01 ) );
            pSprites_QueenCardsHighlight[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_02 ) );
            pSprites_QueenCardsHighlight[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_03 ) );
            pSprites_QueenCardsHighlight[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_04 ) );

            for ( k = 0; k < pSprites_QueenCardsWalk.Length; ++k )
            {
                pSprites_QueenCardsWalk[k] = new PhantomSprite();
                pSprites_QueenCardsWalk[k].CreateFromTileMap( assetMap_Common.pTileMap_CardWalk );
                pSprites_QueenCardsWalk[k].SetFadeLevel( 0.0f );
            }

            // Only indices 0 to 3 are positioned, so these card arrays are expected to hold four
            // entries.
            pSprites_QueenCardsWalk[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_01 ) );
            pSprites_QueenCardsWalk[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_02 ) );
            pSprites_QueenCardsWalk[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_03 ) );
            pSprites_QueenCardsWalk[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_WALK_04 ) );

            for ( k = 0; k < pSprites_QueenCardsRevealStart.Length; ++k )
            {
                pSprites_QueenCardsRevealStart[k] = new PhantomSprite();
                pSprites_QueenCardsRevealStart[k].CreateFromTileMap( assetMap_Common.pTileMap_CardRevealStart );
                pSprites_QueenCardsRevealStart[k].SetFadeLevel( 0.0f );
            }

            pSprites_QueenCardsRevealStart[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_01 ) );
            pSprites_QueenCardsRevealStart[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_02 ) );
            pSprites_QueenCardsRevealStart[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_03 ) );
            pSprites_QueenCardsRevealStart[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_04 ) );

            for ( k = 0; k < pSprites_QueenCardsRevealFlag.Length; ++k )
            {
                pSprites_QueenCardsRevealFlag[k] = new PhantomSprite();
                // Each flag sprite takes the tile map at its own index, so pTileMaps_CardsFlag
                // needs at least as many entries as this sprite array.
                pSprites_QueenCardsRevealFlag[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsFlag[k] );
                pSprites_QueenCardsRevealFlag[k].SetFadeLevel( 0.0f );
            }

            pSprites_QueenCardsRevealFlag[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_01 ) );
            pSprites_QueenCardsRevealFlag[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_02 ) );
            pSprites_QueenCardsRevealFlag[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_03 ) );
            pSprites_QueenCardsRevealFlag[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_04 ) );

            // The CHEAT flags reuse the same tile maps and positions as the reveal flags but start
            // at fade level 0.7 rather than 0.0.
            for ( k = 0; k < pSprites_CHEATQueenCardsRevealFlag.Length; ++k )
            {
                pSprites_CHEATQueenCardsRevealFlag[k] = new PhantomSprite();
                pSprites_CHEATQueenCardsRevealFlag[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsFlag[k] );
                pSprites_CHEATQueenCardsRevealFlag[k].SetFadeLevel( 0.7f );
            }

            pSprites_CHEATQueenCardsRevealFlag[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_01 ) );
            pSprites_CHEATQueenCardsRevealFlag[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_02 ) );
            pSprites_CHEATQueenCardsRevealFlag[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_03 ) );
            pSprites_CHEATQueenCardsRevealFlag[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_04 ) );

            for ( k = 0; k < pSprites_QueenCardsRevealGrey.Length; ++k )
            {
                pSprites_QueenCardsRevealGrey[k] = new PhantomSprite();
                // Grey reveal sprites take their tile maps from pTileMaps_CardsTurn by index, one
                // per card.
                pSprites_QueenCardsRevealGrey[k].CreateFromTileMap( assetMap_Mirror.pTileMaps_CardsTurn[k] );
                pSprites_QueenCardsRevealGrey[k].SetFadeLevel( 0.0f );
            }

            pSprites_QueenCardsRevealGrey[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_01 ) );
            pSprites_QueenCardsRevealGrey[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_02 ) );
            pSprites_QueenCardsRevealGrey[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_03 ) );
            pSprites_QueenCardsRevealGrey[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_04 ) );

            for ( k = 0; k < pSprites_QueenCardsRevealFlagFont.Length; ++k )
            {
                pSprites_QueenCardsRevealFlagFont[k] = new PhantomSprite();
                // Text sprites start with an empty string, so their content must be set before
                // they are shown.
                pSprites_QueenCardsRevealFlagFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFont );
                pSprites_QueenCardsRevealFlagFont[k].SetFadeLevel( 0.0f );
            }

            pSprites_QueenCardsRevealFlagFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_01 ) );
            pSprites_QueenCardsRevealFlagFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_02 ) );
            pSprites_QueenCardsRevealFlagFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_03 ) );
            pSprites_QueenCardsRevealFlagFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_04 ) );

            // Each card's text is limited to the width of its own FLAG_FONT rect, matching the
            // point it is centred on.
            pSprites_QueenCardsRevealFlagFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_01 ).w );
            pSprites_QueenCardsRevealFlagFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_02 ).w );
            pSprites_QueenCardsRevealFlagFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_03 ).w );
            pSprites_QueenCardsRevealFlagFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_04 ).w );

            for ( k = 0; k < pSprites_CHEATQueenCardsRevealFlagFont.Length; ++k )
            {
                pSprites_CHEATQueenCardsRevealFlagFont[k] = new PhantomSprite();
                pSprites_CHEATQueenCardsRevealFlagFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFont );
                pSprites_CHEATQueenCardsRevealFlagFont[k].SetFadeLevel( 0.7f );
            }

            pSprites_CHEATQueenCardsRevealFlagFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_01 ) );
            pSprites_CHEATQueenCardsRevealFlagFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_02 ) );
            pSprites_CHEATQueenCardsRevealFlagFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_03 ) );
            pSprites_CHEATQueenCardsRevealFlagFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_04 ) );

            // The CHEAT text sprites use the same font, points and widths as the normal flag text,
            // but start at fade level 0.7.
            pSprites_CHEATQueenCardsRevealFlagFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_01 ).w );
            pSprites_CHEATQueenCardsRevealFlagFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_02 ).w );
            pSprites_CHEATQueenCardsRevealFlagFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_03 ).w );
            pSprites_CHEATQueenCardsRevealFlagFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_FLAG_FONT_04 ).w );

            for ( k = 0; k < pSprites_QueenCardsRevealGreyFont.Length; ++k )
            {
                pSprites_QueenCardsRevealGreyFont[k] = new PhantomSprite();
                // The grey text sprites use the grey card font and their own GREY_FONT rects for
                // position and width.
                pSprites_QueenCardsRevealGreyFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_CardFontGrey );
                pSprites_QueenCardsRevealGreyFont[k].SetFadeLevel( 0.0f );
            }

            pSprites_QueenCardsRevealGreyFont[0].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_01 ) );
            pSprites_QueenCardsRevealGreyFont[1].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_02 ) );
            pSprites_QueenCardsRevealGreyFont[2].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_03 ) );
            pSprites_QueenCardsRevealGreyFont[3].SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_04 ) );

            pSprites_QueenCardsRevealGreyFont[0].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_01 ).w );
            pSprites_QueenCardsRevealGreyFont[1].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_02 ).w );
            pSprites_QueenCardsRevealGreyFont[2].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_03 ).w );
            pSprites_QueenCardsRevealGreyFont[3].SetDrawWithinWidth( cl_AliceCommon.GetRect( (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_GREY_FONT_04 ).w );

            // Mad Hatter sprites
            PhantomArrayList<PhantomTileMap> teacups = new PhantomArrayList<PhantomTileMap>();
            teacups.Add( assetMap_Common.pTileMaps_Cup[0] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[1] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[2] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[3] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[0] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[1] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[2] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[3] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[0] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[1] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[2] );
            teacups.Add( assetMap_Common.pTileMaps_Cup[3] );

            // After Shuffle rearranges the list, only the first 10 entries are used below and the
            // last two are dropped. Each cup design therefore appears between one and three times.
            // For example, if two Cup[3] entries land at indices 10 and 11, only one Cup[3] cup is
            // shown.
            teacups.Shuffle();

            // Fixed at 10 teacups, so each Mad Hatter array filled here needs at least 10 slots.
            // Slot k of each array belongs to teacup k.
            for ( k = 0; k < 10; ++k )
            {
                pSprites_MadHatterCups[k] = new PhantomSprite();
                pSprites_MadHatterCups[k].CreateFromTileMap( teacups.At( k ) );
                // The cup and its disappear effect sit at the teacup coordinate for k. The
                // diamond, prize text, grey cake, CHEAT prize and keep-picking sprites use the
                // prize coordinate, and the rabbit uses its own coordinate.
                pSprites_MadHatterCups[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup( k ) ) );
                pSprites_MadHatterCups[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterCupDisappearFX[k] = new PhantomSprite();
                pSprites_MadHatterCupDisappearFX[k].CreateFromTileMap( assetMap_Common.pTileMap_CupDisappearFX );
                pSprites_MadHatterCupDisappearFX[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup( k ) ) );
                pSprites_MadHatterCupDisappearFX[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterDiamonds[k] = new PhantomSprite();
                pSprites_MadHatterDiamonds[k].CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusDiamond );
                pSprites_MadHatterDiamonds[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
                pSprites_MadHatterDiamonds[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterPrizeFont[k] = new PhantomSprite();
                pSprites_MadHatterPrizeFont[k].CreateFromText( string.Empty, assetMap_Common.pFont_HatterPickFont );
                pSprites_MadHatterPrizeFont[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
                pSprites_MadHatterPrizeFont[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterRabbits[k] = new PhantomSprite();
                pSprites_MadHatterRabbits[k].CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusRabbit );
                pSprites_MadHatterRabbits[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForRabbit( k ) ) );
                pSprites_MadHatterRabbits[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterPrizesGrey[k] = new PhantomSprite();
                pSprites_MadHatterPrizesGrey[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CakeGrey );
                pSprites_MadHatterPrizesGrey[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
                pSprites_MadHatterPrizesGrey[k].SetFadeLevel( 0.0f );

                // The CHEAT prize uses the same grey cake texture and point as the grey prize, and
                // unlike the CHEAT card sprites it starts at fade level 0.0.
                pSprites_CHEATMadHatterPrizes[k] = new PhantomSprite();
                pSprites_CHEATMadHatterPrizes[k].CreateFromPhantomTexture( assetMap_Common.pTexture_CakeGrey );
                pSprites_CHEATMadHatterPrizes[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
                pSprites_CHEATMadHatterPrizes[k].SetFadeLevel( 0.0f );

                pSprites_MadHatterKeepPicking[k] = new PhantomSprite();
                pSprites_MadHatterKeepPicking[k].CreateFromPhantomTexture( assetMap_Common.pTexture_KeepPicking );
                pSprites_MadHatterKeepPicking[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForPrize( k ) ) );
                pSprites_MadHatterKeepPicking[k].SetFadeLevel( 0.0f );
            }

            // Seven cake sprites, one per pTileMaps_Cake entry, are created without a position.
            for ( k = 0; k < 7; ++k )
            {
                pSprites_MadHatterCakes[k] = new PhantomSprite();
                pSprites_MadHatterCakes[k].CreateFromTileMap( assetMap_Common.pTileMaps_Cake[k] );
                pSprites_MadHatterCakes[k].SetFadeLevel( 0.0f );
            }

            // Three multiplier sprites take tile maps and positions by index from
            // pTileMaps_HatterMultiplier and the multiplier coordinate helper.
            for ( k = 0; k < 3; ++k )
            {
                pSprites_MadHatterMultipliers[k] = new PhantomSprite();
                pSprites_MadHatterMultipliers[k].CreateFromTileMap( assetMap_Common.pTileMaps_HatterMultiplier[k] );
                pSprites_MadHatterMultipliers[k].SetMidPosition( cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForMultiplier( k ) ) );
                pSprites_MadHatterMultipliers[k].SetFadeLevel( 0.0f );
            }

            pSprite_MadHatterBackground.CreateFromPhantomTexture( assetMap_Mirror.pTexture_MadHatterBackground );
            pSprite_MadHatterBackground.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.CHESHIRE_CAT_BACKGROUND ) );
            pSprite_MadHatterBackground.SetFadeLevel( 0.0f );

            pSprite_MadHatterTable.CreateFromPhantomTexture( assetMap_Common.pTexture_HatterBonusIntroTable );
            pSprite_MadHatterTable.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_TABLE ) );
            pSprite_MadHatterTable.SetFadeLevel( 0.0f );

            pSprite_MadHatterIntro.CreateFromTileMap( assetMap_Common.pTileMap_HatterBonusIntro );
            pSprite_MadHatterIntro.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_TABLE ) );
            pSprite_MadHatterIntro.SetFadeLevel( 0.0f );

            pSprite_MadHatterClapping.CreateFromTileMap( assetMap_Common.pTileMap_HatterClapping );
            pSprite_MadHatterClapping.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_SITTING ) );
            pSprite_MadHatterClapping.SetFadeLevel( 0.0f );

            pSprite_MadHatterCoversFace.CreateFromTileMap( assetMap_Common.pTileMap_HatterCoversFace );
            pSprite_MadHatterCoversFace.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_SITTING ) );
            pSprite_MadHatterCoversFace.SetFadeLevel( 0.0f );

            pSprite_MadHatterBlinks.CreateFromTileMap( assetMap_Common.pTileMap_HatterBlinks );
            pSprite_MadHatterBlinks.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_SITTING ) );
            pSprite_MadHatterBlinks.SetFadeLevel( 0.0f );

            pSprite_MadHatterArmOut.CreateFromPhantomTexture( assetMap_Common.pTexture_HatterArmOut );
            pSprite_MadHatterArmOut.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.MAD_HATTER_SITTING ) );
            pSprite_MadHatterArmOut.SetFadeLevel( 0.0f );

            // The teacup prompt is placed at QUEEN_HEARTS_TITLE, the same point as the Queen's
            // pick-a-card prompt.
            pSprite_MadHatterPickATeacup.CreateFromPhantomTexture( assetMap_Common.pTexture_PickATeacup );
            pSprite_MadHatterPickATeacup.SetMidPosition( cl_AliceCommon.GetMidPoint( (int)AliceCommon.ScreenCoords.QUEEN_HEARTS_TITLE ) );
            pSprite_MadHatterPickATeacup.SetFadeLevel( 0.0f );
        }

        /// <summary>
        /// Builds one palette of buttons over the Queen's cards and one over the Mad Hatter
        /// teacups, using the same coordinate helpers as the sprites so that hit areas line up with
        /// the art. Both palettes end up inactive.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            int i = 0;

            pButtonPalette_QueenSoldiers = new HydraPhantomButtonPalette();
            for ( i = 0; i < pButtons_QueenSoldiers.Length; ++i )
            {
                // Each button's rect and midpoint come from the card reveal-start coordinate for
                // its index; the four trailing arguments are passed as null.
                pButtons_QueenSoldiers[i] = new HydraPhantomButton( cl_AliceCommon.GetRect( GetQueenSoldiersRevealCoordIndex( i ) ), cl_AliceCommon.GetMidPoint( GetQueenSoldiersRevealCoordIndex( i ) ), null, null, null, null );
                pButtons_QueenSoldiers[i].SetEnabled( true );
                // The event ID is the button's index, so HandleQueenSoldierPicked can tell which
                // card was picked.
                pButtons_QueenSoldiers[i].SetEventID( i );
                pButtons_QueenSoldiers[i].buttonEventHandler = HandleQueenSoldierPicked;
                pButtonPalette_QueenSoldiers.AddButton( pButtons_QueenSoldiers[i], false );
                // Runs on each pass, so the palette is inactive once the loop ends and must be
                // activated elsewhere before picks are accepted.
                pButtonPalette_QueenSoldiers.SetActive( false );
            }

            pButtonPalette_MadHatterTeacups = new HydraPhantomButtonPalette();
            for ( i = 0; i < pButtons_MadHatterTeacups.Length; ++i )
            {
                // Teacup buttons use the same teacup coordinate as the cup sprites, and their
                // event ID is the teacup index passed to HandleMadHatterTeacupPicked.
                pButtons_MadHatterTeacups[i] = new HydraPhantomButton( cl_AliceCommon.GetRect( GetMadHatterCoordIndexForTeacup( i ) ), cl_AliceCommon.GetMidPoint( GetMadHatterCoordIndexForTeacup( i ) ), null, null, null, null );
                pButtons_MadHatterTeacups[i].SetEnabled( true );
                pButtons_MadHatterTeacups[i].SetEventID( i );
                pButtons_MadHatterTeacups[i].buttonEventHandler = HandleMadHatterTeacupPicked;
                pButtonPalette_MadHatterTeacups.AddButton( pButtons_MadHatterTeacups[i], false );
                pButtonPalette_MadHatterTeacups.SetActive( false );
            }
        }

        /// <summary>
        /// Maps soldier IDs 0 to 3 to the four QUEEN_CARD_REVEAL_START coordinates; for example,
        /// soldier 2 maps to QUEEN_CARD_REVEAL_START_03.
        /// </summary>
        private int GetQueenSoldiersRevealCoordIndex( int iSoldierID )
        {
            switch ( iSoldierID )
            {
                case 0:
                    return (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_01;
                case 1:
                    return (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_02;
                case 2:
                    return (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_03;
                case 3:
                    return (int)AliceCommon.ScreenCoords.QUEEN_CARD_REVEAL_START_04;
                default:
                    // Any other ID returns -1 instead of a coordinate index.
                    return -1;
            }
        }

        /// <summary>
        /// Add any pre-pay bonus rounds, other than the base game, to the queue.
        /// We should never enter this function with a BASE GAME in the queue.
        /// </summary>
        /// <param name="theQueue"></param>
        protected override void AddPrePayBonusRoundsToQueue( PhantomArrayList<BonusInformation> theQueue )
        {
            // The base class queues its rounds first, so the rounds added here come after them.
            base.AddPrePayBonusRoundsToQueue( theQueue );

            // At most one feature bonus is queued, chosen by iCurrentRandomBonusID:
            // CATERPILLAR_INTRO adds the Caterpillar end bonus, QUEEN_HEARTS_INTRO the Queen bonus
            // and MAD_HATTER_INTRO the Mad Hatter bonus. Any other value adds none. The cascade
            // bonuses are added after this chain whatever the ID.
            if ( iCurrentRandomBonusID == (int)AliceCommon.RandomBonus.CATERPILLAR_INTRO )
            {
                AddCaterpillarEndBonusToQueue( theQueue );
            }
            else if ( iCurrentRandomBonusID == (int)AliceCommon.RandomBonus.QUEEN_HEARTS_INTRO )
            {
                AddQueenBonusToQueue( theQueue );
            }
            else if ( iCurrentRandomBonusID == (int)AliceCommon.RandomBonus.MAD_HATTER_INTRO )
            {
                AddMadHatterBonusToQueue( theQueue );
            }

            // Can't have a prepay (random) bonus with cascades so we don't need to check if we got one
            AddCascadeBonusesToQueue( theQueue );
        }
    }
}
