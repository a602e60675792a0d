/*
 * Plays a room bonus that turns chosen reels fully wild. A book sprite fades in and slides across
 * each reel midpoint, revealing wild overlays and playing a sparkle sound where a reel is flagged;
 * it then slides off, the flagged reels' visible symbols become wild with replacement pays, and
 * the book fades out. A bare timer sprite carries queued dummy actions, and their completion
 * drives a four-state machine in UpdateBonus. Callers use InitBonus, then UpdateBonus each frame
 * until BonusIsFinished, then EndBonus. UpdateGraphics and DrawGraphics run the sprites, and Reset
 * clears the overlays and any cheat override. With insta-spins on, the timed animation is skipped
 * and only the wild change runs.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Clue2;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class LibraryRoomEffect : IRoomEffect
	{
		// states
		private int _iState;
		/// <summary>
		/// States advance in order from 0 to 3. Each step waits for the timer sprite's queued
		/// actions to finish, except SET_WILD, which runs at once on the next update.
		/// </summary>
		private const int _STATE_INITIAL = 0;
		private const int _STATE_PLAY_ANIMATION = 1;
		private const int _STATE_SET_WILD = 2;
		private const int _STATE_END = 3;
		
		// book position constants
		private const int _BOOK_START = 0;
		/// <summary>
		/// These index _pPointArray_BookBeginEndPositions, and the two fade flags pick FadeBook's
		/// direction.
		/// </summary>
		private const int _BOOK_END = 1;
		private const bool _BOOK_FADE_IN = true;
		private const bool _BOOK_FADE_OUT = false;
		
		private HydraReelSet		_pSet;
		private Clue2MathModel		_pMathModel;
		/// <summary>
		/// Holds one flag per reel, refilled by InitBonus from the math model or the cheat
		/// override. A true flag makes ChangeReelToWild run for that reel.
		/// </summary>
		private bool[] _bArray_TurnReelWild;
			
		//phantom sprite
		private PhantomSprite			_pSprite_Timer;
		
		private PhantomSprite			_pSprite_Book;
		
		/// <summary>
		/// Holds one overlay per reel, created hidden at fade 0 over that reel's midpoint. The
		/// winning-line responder is handed this same array as the sprites to fade.
		/// </summary>
		private PhantomSprite[]			_pSprite_FullReelWildSymbolOverlay;
			
		private PhantomPoint[]			_pPointArray_ReelMidPositions;
		private PhantomPoint[]			_pPointArray_BookBeginEndPositions;
		
		//sound
		private PhantomSample			_pSample_BookSliding;
		private PhantomSample[]			_pSamples_WildChange;
		
		//constants
		private const float _BOOK_MOVE_DURATION = 250.0f;
		private const float _BOOK_PAUSE_DURATION = 300.0f;
		/// <summary>
		/// Durations are in milliseconds, matching PhantomGetTimeMS. Besides timing the book fades,
		/// 0.6 of this value (150 ms) is the length of each overlay reveal and of the gap after it.
		/// </summary>
		private const float _BOOK_FADE_DURATION = 250.0f;
		
		HydraRandomWithoutRepeat pRWR_WildChanges;
		private bool bInstaSpinsEnabled;
		
		/// <summary>
		/// This pay table is given to every visible symbol on a reel that is turned wild.
		/// </summary>
		private int[] replacementSymbolPays;
	
		/// <summary>
		/// When set, this replaces the math model's wild grid in the next InitBonus, and Reset
		/// clears it. It is indexed per reel, and only entry 1 of each reel is read.
		/// </summary>
		private bool[][] cheatedLocations;
		
		public bool[][] CheatedLocations
		{
			set 
			{
				this.cheatedLocations = value;
			}
		}
	
		/// <summary>
		/// The wild flags stay all false until InitBonus. CreateAssets must run before the overlay
		/// array is handed to _effectRenderer, or the responder would receive null.
		/// </summary>
		public LibraryRoomEffect( Clue2AssetMap assetMap, HydraReelSet pSet, Clue2MathModel mathModel, 
			LibraryEffectWinningLineInfoResponder _effectRenderer, int[] replacementPays, bool bInstaSpinsEnabled )
		{
			_pSet = pSet;
			_pMathModel = mathModel;
			replacementSymbolPays = replacementPays;
			this.bInstaSpinsEnabled = bInstaSpinsEnabled;
			
			
			_bArray_TurnReelWild = new bool[pSet.GetNumberOfReels( )];
			for( int i = 0; i < _bArray_TurnReelWild.Length; i++ )
			{
				_bArray_TurnReelWild[i] = false;
			}
			
			
			CreateAssets( assetMap );
			_effectRenderer.SpritesToFade = _pSprite_FullReelWildSymbolOverlay;
		}
		

		public bool BonusIsFinished
		{
			get
			{
				// Both conditions are needed because the END state queues a final 500 ms delay on
				// the timer. The bonus only counts as finished once that delay has passed.
				return _iState == _STATE_END && _pSprite_Timer.ActionsComplete( );
			}
		}
		
		/// <summary>
		/// The wild array is read here, so cheatedLocations must be set before this call to take
		/// effect. The 250 ms dummy action keeps UpdateBonus in the initial state until the book
		/// has faded in.
		/// </summary>
		public void InitBonus( )
		{
			float fTime = PhantomUtil.PhantomGetTimeMS( );
			
			_iState = _STATE_INITIAL;
			
			if (!this.bInstaSpinsEnabled)
			{
				FadeBook( fTime, _BOOK_FADE_IN );
				_pSprite_Timer.QueueDummyAction( fTime, _BOOK_FADE_DURATION );
			}
			
			// get wild array from math model
			_bArray_TurnReelWild = GetWildArrayFromMath( );
		}
		
		public void UpdateBonus( )
		{
			float fTime = PhantomUtil.PhantomGetTimeMS( );
			_pSprite_Timer.Update( );
			
			// With insta-spins on, nothing is queued here, so the next update moves on to SET_WILD
			// as soon as the timer reports its actions complete.
			if( _iState == _STATE_INITIAL && _pSprite_Timer.ActionsComplete( ) )
			{
				_iState = _STATE_PLAY_ANIMATION;
				
				if (!this.bInstaSpinsEnabled)
				{
					// PerformFeatureAnimation queues the whole book pass and returns its length,
					// so this dummy action ends when the book's last move does.
					_pSprite_Timer.QueueDummyAction( fTime, PerformFeatureAnimation( fTime ) );
				}
			}
			else if( _iState == _STATE_PLAY_ANIMATION && _pSprite_Timer.ActionsComplete( ) )
			{
				_iState = _STATE_SET_WILD;
			}
			else if( _iState == _STATE_SET_WILD )
			{
				// After the wilds are set, the timer waits 500 ms plus a 1 ms action before
				// BonusIsFinished can report true. Meanwhile the book fades out over 250 ms
				// starting now.
				float fEndDelay = 500.0f;
				
				// change reels to full wild
				for( int i = 0; i < _bArray_TurnReelWild.Length; i++ )
				{
					if( _bArray_TurnReelWild[i] )
					{
						ChangeReelToWild( i );
					}
				}
				
				_iState = _STATE_END;
				
				
				if (!this.bInstaSpinsEnabled)
				{
					_pSprite_Timer.QueueDummyAction( fTime+fEndDelay, 1.0f );
					FadeBook( fTime, _BOOK_FADE_OUT );
				}
			}
		}
		
		public void EndBonus( )
		{
			if (!this.bInstaSpinsEnabled)
			{
				// A zero-length move to the start point, timed after the fade-out length, puts the
				// hidden book back in place for the next bonus.
				_pSprite_Book.QueueMove( PhantomUtil.PhantomGetTimeMS( ) + _BOOK_FADE_DURATION, _pPointArray_BookBeginEndPositions[_BOOK_START], _pPointArray_BookBeginEndPositions[_BOOK_START], 0 );
			}
		}
		
		public void Reset( )
		{
			// Hides every overlay so the next bonus starts with none shown. Reels already changed
			// to wild are left as they are.
			for( int i = 0; i < _pSprite_FullReelWildSymbolOverlay.Length; i++ )
			{
				_pSprite_FullReelWildSymbolOverlay[i].SetFadeLevel( 0.0f );
			}
			this.cheatedLocations = null;
		}
		
		public void UpdateGraphics( )
		{
			_pSprite_Book.Update( );
			
			for( int i = 0; i < _pSprite_FullReelWildSymbolOverlay.Length; i++ )
			{
				_pSprite_FullReelWildSymbolOverlay[i].Update( );
			}
		}
		
		public void DrawGraphics( )
		{
			for( int i = 0; i < _pSprite_FullReelWildSymbolOverlay.Length; i++ )
			{
				_pSprite_FullReelWildSymbolOverlay[i].Draw( );
			}
			
			// The book is drawn after the overlays so that it shows on top of them.
			_pSprite_Book.Draw( );
		}
	
		private void CreateAssets( Clue2AssetMap assetMap )
		{
			_pSprite_Timer = new PhantomSprite( );
			
			_pPointArray_ReelMidPositions = new PhantomPoint[_pSet.GetNumberOfReels( )];
			for( int i = 0; i < _pPointArray_ReelMidPositions.Length; i++ )
			{
				// Reel midpoints come from coordinate entries 50 upward, one entry per reel.
				_pPointArray_ReelMidPositions[i] = assetMap.pCoords.GetMidPoint( 50 + i );
			}
			
			_pPointArray_BookBeginEndPositions = new PhantomPoint[2];
			// The book starts one rect-50 width to the right of reel 0's midpoint and ends one
			// width to the left of reel 4's midpoint, so at least five reels are needed.
			_pPointArray_BookBeginEndPositions[_BOOK_START] = new PhantomPoint( _pPointArray_ReelMidPositions[0].x + assetMap.pCoords.GetRect( 50 ).w, _pPointArray_ReelMidPositions[0].y );
			_pPointArray_BookBeginEndPositions[_BOOK_END] = new PhantomPoint( _pPointArray_ReelMidPositions[4].x - assetMap.pCoords.GetRect( 50 ).w, _pPointArray_ReelMidPositions[4].y );
			
			
			_pSprite_Book = new PhantomSprite( );
			_pSprite_Book.CreateFromPhantomTexture( assetMap.pTexture_LibraryBookWipe );
			_pSprite_Book.SetMidPosition( _pPointArray_BookBeginEndPositions[_BOOK_START] );
			_pSprite_Book.SetFadeLevel( 0.0f );
			
			_pSprite_FullReelWildSymbolOverlay = new PhantomSprite[_pSet.GetNumberOfReels( )];
			for( int i = 0; i < _pPointArray_ReelMidPositions.Length; i++ )
			{
				_pSprite_FullReelWildSymbolOverlay[i] = new PhantomSprite( );
				_pSprite_FullReelWildSymbolOverlay[i].CreateFromPhantomTexture( assetMap.pTexture_LibraryFullWildSymbol );
				_pSprite_FullReelWildSymbolOverlay[i].SetMidPosition( _pPointArray_ReelMidPositions[i] );
				_pSprite_FullReelWildSymbolOverlay[i].SetFadeLevel( 0.0f );
			}
			
			_pSample_BookSliding = assetMap.pSample_LIBRARY_wild;
			
			_pSamples_WildChange = assetMap.pSamples_LibrarySparkles;
			// Sound picks draw indices from 0 up to the number of sparkle samples.
			pRWR_WildChanges = new HydraRandomWithoutRepeat(0, _pSamples_WildChange.Length);
			
		}
	
		private void ChangeReelToWild( int iReelID )
		{
			HydraSlotReel pReel = _pSet.GetReel( iReelID );
			
			// Rows 1 through the visible row count are changed, so slotSymbols must hold at least
			// that count plus one entries.
			for( int i = 1; i <= pReel.GetNumberOfVisibleRows( ); i++ )
			{
				pReel.slotSymbols[i].SetWildBehavior( true, true );
				pReel.slotSymbols[i].SetSymbolPay( replacementSymbolPays );
			}
		}
		
		private float FadeBook( float fTime, bool bFadeIn)
		{
			// A fade in runs from 0 to 1 and a fade out from 1 to 0; both last
			// _BOOK_FADE_DURATION.
			float fStartFade = bFadeIn ? 0.0f : 1.0f;
			float fEndFade = bFadeIn ? 1.0f : 0.0f;
			
			DoFadeBook( fTime, fStartFade, fEndFade );
			
			return _BOOK_FADE_DURATION;
		}
		
		private float DoFadeBook( float fTime, float fStartFade, float fEndFade )
		{
			_pSprite_Book.QueueFade( fTime, fStartFade, fEndFade, _BOOK_FADE_DURATION );
			return _BOOK_FADE_DURATION;
		}
		
		private float PerformFeatureAnimation( float fTime )
		{
			float fStartTime = fTime;
			
			// The counter runs down from the last reel, so reel i's overlay is revealed by the
			// flag of reel (count - 1 - i). On five reels, the first stop checks flag 4.
			int iReelCounter = _pSet.GetNumberOfReels( ) - 1;
			
			float fEndDelay = 0.0f;
			
			int i;
			
			// Each move starts where the previous one ended, beginning from wherever the book
			// currently is.
			PhantomPoint pPointStart = _pSprite_Book.GetMidPosition( );
			
			//play whoosh right at the start
			_pSprite_Book.QueuePlaySound( fStartTime, _pSample_BookSliding );
			
			for( i = 0; i < _pPointArray_ReelMidPositions.Length; i++ )
			{				
				//write move
				_pSprite_Book.QueueMove( fTime, pPointStart, _pPointArray_ReelMidPositions[i], _BOOK_MOVE_DURATION );
				
				// Per reel, the move starts at fTime, the overlay fade starts 400 ms later and
				// lasts 150 ms, and the next move starts 550 ms after this one. On five reels the
				// loop spans 2750 ms, and the final move plus 400 ms bring the return value to
				// 3150 ms.
				fTime += 400.0f;
				if( _bArray_TurnReelWild[(iReelCounter - i)] )
				{
					_pSprite_FullReelWildSymbolOverlay[i].QueueFade( fTime, 0.0f, 1.0f, (_BOOK_FADE_DURATION *0.6f));
					PlayRandomRevealSound(fTime);
				}
				
				fTime += (_BOOK_FADE_DURATION *0.6f);
				pPointStart = _pPointArray_ReelMidPositions[i];
			}
			
			
			// The last leg slides the book from the final reel's midpoint to the end point.
			_pSprite_Book.QueueMove( fTime, _pPointArray_ReelMidPositions[_pPointArray_ReelMidPositions.Length -1], _pPointArray_BookBeginEndPositions[_BOOK_END], _BOOK_MOVE_DURATION );
			
			fTime += 400.0f + fEndDelay;
			
			return fTime - fStartTime;
		}
		
		
		private void PlayRandomRevealSound(float fTime)
		{
			int iSND = pRWR_WildChanges.GetNextIndex();
			_pSprite_Book.QueuePlaySound( fTime, _pSamples_WildChange[iSND] );
		}
		
		
		private bool[] GetWildArrayFromMath( )
		{
			// The math model supplies room 3's wild grid, and a non-null cheat override replaces
			// it entirely.
			bool[][] bArray = _pMathModel.GetWildArrayForRoom( 3 );
			
			if (this.cheatedLocations != null)
			{
				bArray = this.cheatedLocations;
			}
	
			bool[] bWildArray = new bool[_pSet.GetNumberOfReels( )];
			
			for( int i = 0; i < bWildArray.Length; i++ )
			{
				// Only entry 1 of each reel is read, so the grid needs at least one row per reel,
				// each with at least two entries.
				bWildArray[i] = bArray[i][1] ;
			}
			
			return bWildArray;
		}
	}
}
