/*
 * Runs this game's big-win presentation on top of HydraSlotCelebrations, using a big-win banner
 * sprite and a win-amount tally sprite from the asset map. A payout enters through
 * HandleSlotPaidOut. It sets the celebration level, queues the count-up in the accumulator and,
 * when celebrations are shown, starts the main-area effects. StopMainAreaCelebrations or
 * FadeOutMainAreaGraphics later clear the queued actions and fade both sprites out. Update and
 * DrawMainAreaCelebrations must run each frame so the queued fades, sounds and animations advance.
 * Counter and stinger samples are picked by how far the count-up has progressed.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SnowMaiden {
	public class SnowMaidenCelebrations: HydraSlotCelebrations {
		/// <summary>
		/// Supplies the sprites, sound samples and layout rects used throughout. It is read without
		/// null checks after construction.
		/// </summary>
		private SnowMaidenAssetMap _pAsset;

		private PhantomSprite pSprite_BigWin;
		
		/// <summary>
		/// Gates the paying-out sound and the snap sample. It is false until set through the
		/// write-only ShouldPlayBangups property.
		/// </summary>
		bool bShouldPlayBangups;
		
		/// <summary>
		/// Both sprites are fetched once here; every later method uses them directly, so the asset
		/// map must return real sprites.
		/// </summary>
		public SnowMaidenCelebrations( bool bShowCash, SnowMaidenAssetMap pAsset ) : base( bShowCash ) {
			_pAsset = pAsset;
			pSprite_BigWin = _pAsset.GetBigwinSprite();
			pSprite_WinAmount = _pAsset.GetBigTallySprite();
		}
		
		public bool ShouldPlayBangups { set { bShouldPlayBangups = value; } }

		protected override void HandleMainAreaCelebrations()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS ();

			// The banner must play forward when shown, so a flipped playback state is turned back
			// before anything is queued.
			if ( pSprite_BigWin.GetAEComp().IsFlippedPlayback() ) {
				pSprite_BigWin.GetAEComp().FlipPlayback();
			}

			// Only level 5 outside free spins gets the banner. Other levels add no main-area
			// effect here, and particles start only from this branch.
			if ( !m_bDoingFreeSpins && iCurrentCelebrationLevel == 5 ) {
				// Rect 13 centres the tally and limits its drawn width to that rect's width.
				pSprite_WinAmount.SetMidPosition( _pAsset.pCoordLoader_.GetRect( 13 ).Center() );
				pSprite_WinAmount.SetDrawWithinWidth( _pAsset.pCoordLoader_.GetRect( 13 ).w );
				// Fades run from the sprite's current level up to fully visible, starting now, so
				// a partly faded banner resumes rather than jumping.
				pSprite_BigWin.QueueFade( fNow, pSprite_BigWin.GetFadeLevel(), 1f, 0 );
				pSprite_BigWin.QueuePlaySound( fNow, _pAsset.pSample_Bonus_1, true );
				pSprite_BigWin.QueueStartAnimation( fNow );
				pSprite_WinAmount.QueueFade( fNow, pSprite_WinAmount.GetFadeLevel(), 1f, 0 );

				HandleMainAreaParticles();
			}
		}

		protected override void HandleMainAreaParticles()
		{
			float fNow = PhantomUtil.PhantomGetTimeMS ();

			// Slot 1 of the award sprites is used at every level. Its animating flag is stored
			// under the current level index.
			if (pMainAreaAward_Sprite [1] != null ) {
				pMainAreaAward_Sprite [1].QueueStartAnimation( fNow );
				bIsParticleSystemAnimating[iCurrentCelebrationLevel] = true;
			}

			if( pWinTypeExclamation_Sprite[ iCurrentCelebrationLevel ] != null ) {
				pWinTypeExclamation_Sprite[ iCurrentCelebrationLevel ].QueueStartAnimation( fNow );
			}
		}

		protected override void StopMainAreaCelebrations () {
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			// The base stop runs first. The base-game work after it clears this class's queues, so
			// a pending level-5 fade-in cannot follow the fade-out queued below.
			base.StopMainAreaCelebrations();

			if ( !m_bDoingFreeSpins ) {
				pSprite_BigWin.ClearActionsQueue();
				pSprite_WinAmount.ClearActionsQueue();
			
				if ( pSprite_BigWin.GetAEComp().IsFlippedPlayback() ) {
					pSprite_BigWin.GetAEComp().FlipPlayback();
					pSprite_BigWin.QueueStartAnimation( fNow );
				}
				
				pSprite_BigWin.QueueStopSound( fNow, _pAsset.pSample_Bonus_1 );
				// The snap plays only with bangups enabled and at level 5 or above.
				if( bShouldPlayBangups && !m_bDoingFreeSpins && iCurrentCelebrationLevel > 4)
				{
					pSprite_BigWin.QueuePlaySound( fNow, _pAsset.pSample_snap );	
				}
				// Both fades are delayed by one full run of the banner animation so they vanish
				// together once it ends. For example, fNow 10000 with a 1500 ms animation fades
				// both at 11500.
				pSprite_BigWin.QueueFade( fNow + pSprite_BigWin.GetAEComp().GetAnimationDuration(), pSprite_BigWin.GetFadeLevel(), 0f, 0f );
				pSprite_WinAmount.QueueFade( fNow + pSprite_BigWin.GetAEComp().GetAnimationDuration(), pSprite_WinAmount.GetFadeLevel(), 0f, 0f );
			}
		}
		
		/// <summary>
		/// Immediate form of the stop: it clears the queues, stops the sound and may play the snap.
		/// Unlike the stop, it also runs during free spins, fades at fNow rather than after the
		/// animation, and does not restart a flipped animation.
		/// </summary>
		public void FadeOutMainAreaGraphics() {
			float fNow = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_BigWin.ClearActionsQueue();
			pSprite_WinAmount.ClearActionsQueue();
			
			if ( pSprite_BigWin.GetAEComp().IsFlippedPlayback() ) {
				pSprite_BigWin.GetAEComp().FlipPlayback();
			}
			
			pSprite_BigWin.QueueStopSound( fNow, _pAsset.pSample_Bonus_1 );
			if( bShouldPlayBangups && !m_bDoingFreeSpins  && iCurrentCelebrationLevel > 4) {
				pSprite_BigWin.QueuePlaySound( fNow, _pAsset.pSample_snap );	
			}
			pSprite_BigWin.QueueFade( fNow, pSprite_BigWin.GetFadeLevel(), 0f, 0f );
			pSprite_WinAmount.QueueFade( fNow, pSprite_WinAmount.GetFadeLevel(), 0f, 0f );
		}
		
		public override void Update() {
			base.Update();
			
			pSprite_BigWin.Update();
			pSprite_WinAmount.Update();
		}
		
		public override void DrawMainAreaCelebrations() {
			base.DrawMainAreaCelebrations();
			
			pSprite_BigWin.Draw();
			pSprite_WinAmount.Draw();
		}
		
		/// <summary>
		/// Nothing is drawn in the win-meter area for this game.
		/// </summary>
		public override void DrawWinMeterCelebrations()	{ }
		
		public float GetCountUp( long betAmount, long credits ) { 
			//we want the count to go all the way up
			return GetCountupDuration( betAmount, credits );
		}
		
		/// <summary>
		/// Adds credits to the accumulator with a caller-chosen duration and start time, outside
		/// any payout event.
		/// </summary>
		public void SpoofCountUp( long credits, float fduration, float fStartTime ) {
			AddToAccumulator( credits, fduration, fStartTime );
		}
		
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin ) {
			// The level is set first because HandleMainAreaCelebrations and the particle code read
			// it.
			iCurrentCelebrationLevel = GetPayoutThreshold( betAmount, credits );
			
			float fNow = PhantomUtil.PhantomGetTimeMS();

			// Credits already counted before the payout (lPrePayOffset) are excluded. For example,
			// 500 credits with an offset of 200 accumulate 300, over the duration computed for
			// 300.
			if (  GetShowCelebrations() ) {
				//Record how much has to be paid out by the end of the celebration.
				AddToAccumulator( credits - lPrePayOffset, GetCountupDuration( betAmount, credits - lPrePayOffset ), fNow );
			}
			
			// The offset applies to one payout only and is cleared even when celebrations are
			// hidden.
			lPrePayOffset = 0;
			
			if (  GetShowCelebrations() ) {
				HandleMainAreaCelebrations();
				HandleWinMeterCelebrations();
			}
			// The paying-out sound depends only on the bangup flag, not on whether celebrations
			// are shown.
			if( bShouldPlayBangups ) {
				PlayPayingOutSound( bDoingFreeSpins );
			}
		}
		
		/// <summary>
		/// Evaluates dummy paylines for the reel set. At the first line with five or more winning
		/// symbols whose winning symbol is not a bonus, it returns true when any of that line's
		/// first five symbols shares the winning symbol's index. With no such line it returns
		/// false.
		/// </summary>
		public bool IsFiveOfAKind( HydraReelSet pSet, long TotalBetAmount ) {
			PhantomArrayList<WinningLineInfo> lines = pSet.GetDummyPaylines( TotalBetAmount, m_iBetPerLine, m_bDoingFreeSpins );
			int i;
			bool bFive = false;
			for( i = 0; i < lines.Size(); i++ ) {
				WinningLineInfo line = lines.At(i);

				if ( line.winningSymbolCount >= 5 && !line.GetWinningHydraSymbol().IsBonusSymbol()) {
					int j;
					int wisi = line.GetWinningHydraSymbol().GetIndex(); 
					for(j = 0; j < 5; j++) {
						if((wisi == line.GetSymbolsInPayline().At(j).GetIndex())) {
							if(!bFive)
								bFive = !bFive;
						}
					}
										return bFive;
				}
			}
			
								return bFive;
		}

		/// <summary>
		/// Sums creditsWon over all dummy paylines and maps the total through the payout threshold.
		/// The result is true only above threshold 5, so 6 gives true and 5 gives false.
		/// </summary>
		public bool GetPrePayoutCelebrationLevel( HydraReelSet pSet, long betAmount ) {
			PhantomArrayList<WinningLineInfo> lines = pSet.GetDummyPaylines( betAmount, m_iBetPerLine, m_bDoingFreeSpins );
			
			long totalWinnings = 0;
			
			for( int i = 0; i < lines.Size(); i++ ) {
				WinningLineInfo line = lines.At(i);
				totalWinnings += line.creditsWon;
			}
			
			int iSLight = GetPayoutThreshold( betAmount, totalWinnings );
			return (iSLight > 5) ? true : false;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel) {
			if( pSamples_BaseCounters != null) {
				// Maps count-up progress onto the counter samples and truncates. For example,
				// iBangupSampleIndex 3 with 8 win amounts and 4 counters gives 3/8*4 = 1.5, which
				// becomes index 1.
				int iSampleIndex = (int)(( iBangupSampleIndex / ( iWinAmounts.Length*1f ))*pSamples_BaseCounters.Length);
				
				// Level 5 gets no counter sample, and the method returns null.
				if( pSamples_BaseCounters[iSampleIndex] != null && iCurrentCelebrationLevel != 5) {
					// The last counter sample loops, and trailing audio is enabled only at index
					// 1.
					if(iSampleIndex == (pSamples_BaseCounters.Length-1))
					{
						bDoesBangupLoop = true;
					}
					else
					{
						bDoesBangupLoop = false;
					}
					if(iSampleIndex == 1)
					{
						playTrailingAudioForBangups = true;
					}
					else
					{
						playTrailingAudioForBangups = false;
					}
					return pSamples_BaseCounters[iSampleIndex];
				}
			}
			return null;
		}

		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel) {
			if( pSamples_BaseStingers != null && iCurrentCelebrationLevel != 5) {
				// Uses the same progress mapping as the counters. Index 0 never yields a stinger.
				int iSampleIndex = (int)(( iBangupSampleIndex / ( iWinAmounts.Length*1f ))*pSamples_BaseStingers.Length );
				if( pSamples_BaseStingers[iSampleIndex] != null && iSampleIndex != 0) {
					return pSamples_BaseStingers[iSampleIndex];
				}
			}
			// When no stinger applies, an empty PhantomSample is returned instead of null.
			return new PhantomSample();
		}
	}
}
