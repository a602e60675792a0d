/*
 * Runs the card-pick presentation for a five-card pick whose outcome is already decided. The
 * constructor builds one set of card, icon and prize-text sprites per slot, and
 * InitializePrizeList takes the shared prize list and reads the picked prize from it.
 * PerformIntroAnimation fades in the face-down cards, and PerformClick reveals the clicked card in
 * colour and the others in grey, with their prizes drawn from the same list. Each Perform method
 * returns its animation length in milliseconds, and PerformClick also records the absolute end
 * time for GetBonusEndTime. In insta-spin mode nothing is animated and short fixed durations are
 * returned.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	/// <summary>
	/// MonopolyPickUntilBonus drives this contract in order: InitializePrizeList,
	/// PerformIntroAnimation, then IsClickInsideButton and PerformClick per pick, then
	/// GetBonusEndTime and EndBonus.
	/// </summary>
	public class MonopolyPartyTrainFreeSpinsChanceCommChest : IMonopolyPickemMediaController 
	{
        /// <summary>
        /// Sizes every per-card array; card i is also placed into layer i of the master
        /// composition.
        /// </summary>
        private const int _BUTTON_COUNT = 5;
        /// <summary>
        /// Milliseconds, since it is added straight to times taken from PhantomGetTimeMS.
        /// </summary>
        private const float _PICK_INFO_FADE_DURATION = 250;

        private MonopolyPartyTrainAssetMap _pAssetMap;
        private MonopolyButton [] _pButtonArray;
        
        private float _fBonusEndTime;
        private PhantomPickemPrizeList _pPickemPrizeList;
        /// <summary>
        /// Read once in InitializePrizeList and shown on whichever card is clicked.
        /// </summary>
        private PhantomPickemPrize _pPrize_Picked;

        private int _iBonusID;

        private bool _bInstaSpinsEnabled;

        // Phantom Sprites
        private PhantomSprite _pSprite_Timer;
        private PhantomSprite _pSprite_AECompMaster;
        private PhantomSprite _pSprite_PickTitle;
        private PhantomSprite [] _pSprite_CardGlowBackground;
        private PhantomSprite [] _pSprite_PickIcon;
        private PhantomSprite [] _pSprite_CardFlipColored;
        private PhantomSprite [] _pSprite_CardFlipGrey;
        private PhantomSprite [] _pSprite_PrizeText_Colored;
        private PhantomSprite [] _pSprite_PrizeText_Grey;
        private PhantomSprite [] _pSprite_PickCard;

        // Phantom Samples
        private PhantomSample _pSample_Reveal;

        public MonopolyPartyTrainFreeSpinsChanceCommChest( MonopolyPartyTrainAssetMap pAssetMap, MonopolyPartyTrainMathModel pMathModel, int iBonusID, bool bInstaSpinning )
        {
            _pAssetMap = pAssetMap;
            _iBonusID = iBonusID;
            _bInstaSpinsEnabled = bInstaSpinning;

            CreateBonus();
        }

        public void InitializePrizeList( PhantomPickemPrizeList pickPrizeList, long iBetPerLine )
        {
            _pPickemPrizeList = pickPrizeList;
            // The list cursor is shared with the caller, which reads the total-winnings entry
            // first, so this is the second entry.
            _pPrize_Picked = _pPickemPrizeList.GetNext();
        }

        public float PerformIntroAnimation( float fTime )
        {
            float fBeginTime = fTime;

            AnimatingAEComposition pAE = ( AnimatingAEComposition )_pSprite_AECompMaster.GetAnimatingTileMap();
            
            if ( !_bInstaSpinsEnabled )
            {
                // Each card is built bottom-up: the question-mark icon is shown with a zero-length
                // fade, put into layer 2 of a glow card, and the glow card into layer i of the
                // master composition.
                for ( int i = 0; i < _BUTTON_COUNT; i++ )
                {
                    _pSprite_PickIcon[i].QueueFade( fTime,  0.0f, 1.0f, 0 );
                    ( ( AnimatingAEComposition )_pSprite_CardGlowBackground[i].GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( 2, _pSprite_PickIcon[i], false );
                    _pSprite_CardGlowBackground[i].QueueStartAnimation( fTime );
                    pAE.ReplaceLayerWithPhantomSprite( i, _pSprite_CardGlowBackground[i], false );
                }

                // The title and the card grid fade in together, so the returned length is just
                // this fade: 250.
                _pSprite_PickTitle.QueueFade( fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION );
                _pSprite_AECompMaster.QueueFade( fTime, 0.0f, 1.0f, _PICK_INFO_FADE_DURATION );
                fTime += _PICK_INFO_FADE_DURATION;
            }

            return ( _bInstaSpinsEnabled ) ? ( float )2 : ( float )( fTime - fBeginTime );
        }

        public bool IsClickInsideButton( PhantomPoint pPoint )
        {
            return WasClickInsideButton( pPoint );
        }

        public float PerformClick( PhantomPoint pPoint_ClickPoint, float fTime )
        {
            float fBeginTime = fTime;
            int iPickedButton = GetWhichButtonWasClicked( pPoint_ClickPoint );

            _pSample_Reveal.Play();
            // The flip length is added to fTime so the title fade is scheduled after the flip
            // ends.
            fTime += SetPrizeForPickedButton( iPickedButton, fTime );

            if ( !_bInstaSpinsEnabled )
            {
                // The cards are held for one second, the title fades, and 500 ms more pass. For
                // example, a 2000 ms flip clicked at 10000 fades the title at 13000, ends at 13500
                // and returns 3500.
                fTime += 1000.0f;

                _pSprite_PickTitle.QueueFade( fTime, 1.0f, 0.0f, _PICK_INFO_FADE_DURATION );
                fTime += 500.0f;

                _pSprite_Timer.QueueDummyAction( fTime, 0.0f ); // Dummy Action
            }

            // In insta mode the end time is the click time itself.
            _fBonusEndTime = ( _bInstaSpinsEnabled ) ? fBeginTime : fTime;

            return ( _bInstaSpinsEnabled ) ? ( float )2 : ( float )( fTime - fBeginTime );
        }

        /// <summary>
        /// No per-pick state is kept here, so both hooks have nothing to do.
        /// </summary>
        public void ResetForNewPick()
        {
        }

        public void EnteringWaitForPick()
        {
        }

        public void Update()
        {
            // Only the master composition and the title are updated and drawn; the card, icon and
            // text sprites are reached through the layers they were placed into.
            _pSprite_AECompMaster.Update();
            _pSprite_PickTitle.Update();
        }

        public void Draw()
        {
            _pSprite_AECompMaster.Draw();
            _pSprite_PickTitle.Draw();
        }

        public void EndBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Fades from the current fade level rather than from 1, so ending mid-fade does not
            // jump.
            _pSprite_AECompMaster.QueueFade( fTime, _pSprite_AECompMaster.GetFadeLevel(), 0.0f, ( _bInstaSpinsEnabled ) ? 2.0f : _PICK_INFO_FADE_DURATION );
        }

        public float SkipPayout()
        {
            // Returning zero means the caller's payout skip shortens the wait only in insta mode.
            return 0.0f;
        }

        public float GetBonusEndTime()
        {
            return _fBonusEndTime;
        }

        private void CreateBonus()
        {
            _pSprite_Timer = new PhantomSprite();

            // Sprites Creation
            _pSprite_AECompMaster = _pAssetMap.GetFivePickemAEComp();
            _pSprite_PickTitle = _pAssetMap.GetChanceCommChestPickTitle( _iBonusID );

            _pButtonArray                 = new MonopolyButton[ _BUTTON_COUNT ];
            _pSprite_CardGlowBackground   = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_PickIcon             = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_CardFlipColored      = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_CardFlipGrey         = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_PrizeText_Colored    = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_PrizeText_Grey       = new PhantomSprite[ _BUTTON_COUNT ];
            _pSprite_PickCard             = new PhantomSprite[ _BUTTON_COUNT ];
            _pSample_Reveal               = _pAssetMap.GetMoveFeaturePickemMusics( 0 );

            for ( int i = 0; i < _BUTTON_COUNT; i++ )
            {
                // Button i's rectangle matches index i, the same index as the master-composition
                // layer that shows card i.
                _pButtonArray[ i ] = new MonopolyButton( _pAssetMap.GetFourCornersButtonRect( i ) );
                _pSprite_CardGlowBackground[i]   = _pAssetMap.GetCardPickGlowSprite();
                _pSprite_PickIcon[i]             = _pAssetMap.GetQuestionMarkPickIcon( _iBonusID );
                _pSprite_CardFlipColored[ i ]    = _pAssetMap.GetCardPickColored();
                _pSprite_CardFlipGrey[ i ]       = _pAssetMap.GetCardPickGrey();
                _pSprite_PrizeText_Colored[ i ]  = _pAssetMap.GetMultiFontColored( true );
                _pSprite_PrizeText_Grey[ i ]     = _pAssetMap.GetMultiFontGrey( true );
                _pSprite_PickCard[ i ]           = _pAssetMap.GetPickCard();
            }
        }

        private bool WasClickInsideButton( PhantomPoint pPoint )
        {
            int i = 0;
            bool bWasInsideButton = false;

            // Stops at the first button that contains the point; an empty array gives false.
            while ( bWasInsideButton == false && i < _pButtonArray.Length )
            {
                if ( _pButtonArray[i].ClickIsInsideButton( pPoint ) )
                {
                    bWasInsideButton = true;
                }

                i++;
            }

            return bWasInsideButton;
        }

        private int GetWhichButtonWasClicked( PhantomPoint pPoint )
        {
            int iButtonClicked = -1;

            if ( _bInstaSpinsEnabled )
            {
                return 0;
            }

            for ( int i = 0; i < _pButtonArray.Length; i++ )
            {
                if ( _pButtonArray[i].ClickIsInsideButton( pPoint ) )
                {
                    iButtonClicked = i;
                    break;
                }
            }

            return iButtonClicked;
        }

        private float SetPrizeForPickedButton( int iPickedButton, float fTime )
        {
            if ( _bInstaSpinsEnabled )
            {
                return 1.0f;
            }

            float fDuration = 0.0f;
            int iFrames = 0;

            // All five cards start their flip at the same fTime. The picked slot gets the coloured
            // card, with its prize text in layer 3 and the icon in layer 2. Every other slot gets
            // a grey card with its text in layer 2.
            for ( int i = 0; i < _BUTTON_COUNT; i++ )
            {
                if ( i == iPickedButton )
                { 
                    // SetFontSprite replaces the array entry with a newly fetched sprite, so it
                    // must run before that entry is put into a layer, or the old sprite would be
                    // shown.
                    SetFontSprite( i, _pPrize_Picked, true );

                    ( ( AnimatingAEComposition )_pSprite_CardFlipColored[ i ].GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( 3, _pSprite_PrizeText_Colored[ i ], false );
                    ( ( AnimatingAEComposition )_pSprite_CardFlipColored[ i ].GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( 2, _pSprite_PickIcon[i], false );
                    ( ( AnimatingAEComposition )_pSprite_AECompMaster.GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( i, _pSprite_CardFlipColored[ i ], false );

                    _pSprite_CardFlipColored[ i ].QueueStartAnimation( fTime );             
                }
                else
                {
                    // Each non-picked card takes the next prize from the shared list.
                    SetFontSprite( i, GetNextUnpickedPrize(), false );

                    ( ( AnimatingAEComposition )_pSprite_CardFlipGrey[ i ].GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( 2, _pSprite_PrizeText_Grey[ i ], false );
                    ( ( AnimatingAEComposition )_pSprite_AECompMaster.GetAnimatingTileMap() ).ReplaceLayerWithPhantomSprite( i, _pSprite_CardFlipGrey[ i ], false );

                    _pSprite_CardFlipGrey[ i ].QueueStartAnimation( fTime );
                }
            }

            // Uses the picked card's animation: 1000 * end frame / frame rate. For example, 48
            // frames at 24 fps gives 2000 ms; the int frame count is divided by a float, so
            // nothing is truncated.
            fDuration = ( float )_pSprite_CardFlipColored[ iPickedButton ].GetAnimatingTileMap().GetFrameRate();
            iFrames = _pSprite_CardFlipColored[ iPickedButton ].GetAnimatingTileMap().GetEndFrame();

            return ( float )( 1000.0f * ( iFrames / fDuration ) );
        }

        private void SetFontSprite( int iSide, PhantomPickemPrize pPrize, bool bWinningPick )
        {
            if ( bWinningPick )
            {
               _pSprite_PrizeText_Colored[ iSide ] = _pAssetMap.GetCommChanceFSPickPrize( pPrize.iPrizeType, pPrize.iPrizeValue, true );
            }
            else
            {
               _pSprite_PrizeText_Grey[ iSide ] = _pAssetMap.GetCommChanceFSPickPrize( pPrize.iPrizeType, pPrize.iPrizeValue, false );
            }
        }

        private PhantomPickemPrize GetNextUnpickedPrize()
        {
            // Compares references, so only the picked prize object itself is skipped, and only
            // once.
            PhantomPickemPrize pPrize = _pPickemPrizeList.GetNext();

            if ( pPrize == _pPrize_Picked )
            {
                pPrize = _pPickemPrizeList.GetNext();
            }

            return pPrize;
        }

        private string GetPrizeTextForPrize( PhantomPickemPrize pPrize )
        {
            string sFloatingText = string.Empty;

            sFloatingText = pPrize.iPrizeValue.ToString() + " Free Spins";

            return sFloatingText;
        }

	}
}
