/*
 * Plays the cow animation that comes before a board move, then moves the board to a target spot.
 * InitBonus queues the composition, the cow sprite and the sound on one time line, times a
 * separate reel-hiding timer, and starts the board move after the animation. UpdateBonus must run
 * every frame to advance both timers, hide the reels once and mark the feature finished.
 * TargetSpot has to be set before InitBonus, which passes it to GoToSpot.
 */
using System.Collections.Generic;
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	public class MonopolyPartyTrainMoooveFeature 
    {
        /// <summary>
        /// The constructor sets INITIAL, InitBonus sets PERFORMING, and UpdateBonus moves to END
        /// when the main timer completes.
        /// </summary>
        private const int _STATE_INITIAL        = 0;
        private const int _STATE_PERFORMING     = 1;
        private const int _STATE_FADE_REEL_SET  = 2;
        private const int _STATE_END            = 3;
        /// <summary>
        /// Delay in ms from the composition start to the cow's fade-in.
        /// </summary>
        private const float _MAGIC_NUMBER_SPACER = 150.0f;

        private int _iState;
        private int _iTargetSpot;

        /// <summary>
        /// Carries one empty action timed to the end of the board move; IsFinished and UpdateBonus
        /// wait on it.
        /// </summary>
        private PhantomSprite _pSprite_Timer;
        /// <summary>
        /// Carries one empty action partway into the composition; UpdateBonus hides the reels when
        /// it completes.
        /// </summary>
        private PhantomSprite _pSprite_Timer_ReelFade;

        private HydraReelSet _pReelSet;
        private MonopolyPartyTrainBoard _pMonopolyBoard;
        private MonopolyPartyTrainAssetMap _pAssetMap;

        private PhantomSprite _pSprite_MoooveAEComp;
        private PhantomSprite[] _pSpriteArray_MoooveCows;
        private PhantomSprite[] _pSpriteArray_ReelFrames;

        private List< PhantomSprite > _pSpriteList_UpdateDrawList;

        private PhantomSample _pSample_Mooooooove;

        private bool _bHaveFadedReels;
        private bool _bInstaSpinsEnabled;

        public MonopolyPartyTrainMoooveFeature( MonopolyPartyTrainBoard pBoard
                                         , HydraReelSet pSet
                                         , PhantomSprite[] pSpriteArray_ReelFrames
                                         , MonopolyPartyTrainAssetMap pAssetMap
                                         , bool bInstaSpinning )
        {
            _pMonopolyBoard = pBoard;
            _pReelSet = pSet;
            _pAssetMap = pAssetMap;
            _pSpriteArray_ReelFrames = pSpriteArray_ReelFrames;

            _pSprite_Timer = new PhantomSprite();
            _pSprite_Timer_ReelFade = new PhantomSprite();
            _iState = _STATE_INITIAL;

            _bInstaSpinsEnabled = bInstaSpinning;

            CreateAssets();
        }

        public bool IsFinished
        {
            get { return ((_pSprite_Timer.ActionsComplete()) && (_iState == _STATE_END)); }
        }

        public int TargetSpot
        {
            set { _iTargetSpot = value; }
        }

        public void InitBonus( long betPerLine, float fTime )
        {
            _bHaveFadedReels = false;
            AnimatingTileMap MoooveAEComp = _pSprite_MoooveAEComp.GetAnimatingTileMap();
            ( ( AnimatingAEComposition )_pSprite_MoooveAEComp.GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( 1, _pSpriteArray_MoooveCows[ 0 ], false );

            if ( !_bInstaSpinsEnabled )
            { 
                _pSprite_MoooveAEComp.QueueStartAnimation( fTime );
                _pSprite_MoooveAEComp.QueueFade( fTime, 0.0f, 1.0f, 0.0f );            
                _pSpriteArray_MoooveCows[ 0 ].QueueFade( fTime + _MAGIC_NUMBER_SPACER, 0.0f, 1.0f, 250.0f );
                _pSprite_MoooveAEComp.QueuePlaySound( fTime, _pSample_Mooooooove );                    
         
                // Let D be the composition length in ms, end frame * 1000 / frame rate. The cow
                // starts at 0.25D, the reels hide at 0.55D, both sprites fade out at D, and the
                // board move starts at D + 250. For example, 60 frames at 30 fps gives 500, 1100,
                // 2000 and 2250 ms after fTime.
                fTime += ( ( ( MoooveAEComp.GetEndFrame() * 1000.0f ) / MoooveAEComp.GetFrameRate() ) * 0.25f );
                _pSpriteArray_MoooveCows[ 0 ].QueueStartAnimation( fTime );
                _pSprite_Timer_ReelFade.QueueDummyAction( fTime + ( ( ( MoooveAEComp.GetEndFrame() * 1000.0f ) / MoooveAEComp.GetFrameRate() ) * 0.30f ), 0.0f ); // Dummy Action

                fTime += ( ( ( MoooveAEComp.GetEndFrame() * 1000.0f ) / MoooveAEComp.GetFrameRate() ) * 0.75f );
                _pSpriteArray_MoooveCows[ 0 ].QueueFade( fTime, 1.0f, 0.0f, 250.0f );
                _pSprite_MoooveAEComp.QueueFade( fTime, 1.0f, 0.0f, 250.0f );

                fTime += 250.0f;
            }
 
            // GoToSpot returns the move length, which places the end action after the move; in
            // insta mode that action is queued at the fixed time 5.0 instead.
            float fDuration = _pMonopolyBoard.GoToSpot( _iTargetSpot, betPerLine, fTime );
            _pSprite_Timer.QueueDummyAction( ( _bInstaSpinsEnabled ) ? 5.0f : fTime + fDuration, 0.0f ); // Dummy Action

            _iState = _STATE_PERFORMING;
        }

        public void UpdateBonus()
        {
            _pSprite_Timer.Update();
            _pSprite_Timer_ReelFade.Update();

            // This is checked before the reel branch, so once the feature reaches END that
            // branch's state test fails.
            if ( ( _iState == _STATE_PERFORMING ) && ( _pSprite_Timer.ActionsComplete() ) )
            {
                _iState = _STATE_END;
            }
            else if ( ( _iState == _STATE_PERFORMING ) && ( _pSprite_Timer_ReelFade.ActionsComplete() ) && ( !_bHaveFadedReels ) )
            {
                // The flag limits reel hiding to once per InitBonus.
                _bHaveFadedReels = true;
                _pReelSet.SetIsVisible( false );

                if ( !_bInstaSpinsEnabled )
                {
                    foreach ( PhantomSprite pSprite in _pSpriteArray_ReelFrames )
                    {
                        pSprite.QueueFade( PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 0.0f );
                    }
                }
            }
        }

        /// <summary>
        /// Only the composition is updated and drawn; the cow sprite rides in its layer 1.
        /// </summary>
        public void UpdateGraphics()
        {
            _pSprite_MoooveAEComp.Update();
        }

        public void DrawGraphics()
        {
            _pSprite_MoooveAEComp.Draw();
        }

        private void CreateAssets()
        {
            _pSpriteList_UpdateDrawList = new List< PhantomSprite >();
            _pSpriteArray_MoooveCows = _pAssetMap.GetMooveCows();
            _pSprite_MoooveAEComp = _pAssetMap.GetMoooveAEComp();
            _pSample_Mooooooove = _pAssetMap.GetMoooo();
        }

        private void AddArrayToUpdateDrawList( PhantomSprite[] pSpriteArray )
        {
            foreach( PhantomSprite pSprite in pSpriteArray )
            {
                _pSpriteList_UpdateDrawList.Add( pSprite );
            }
        }
	}
}
