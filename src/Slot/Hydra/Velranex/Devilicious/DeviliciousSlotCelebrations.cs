/*
 * Adjusts the base celebrations' win countup, counter sounds and big-win handling for this game.
 * Each win is ranked by its multiple of the bet against iWinAmounts. The resulting tier,
 * iBangupSampleIndex, picks both the countup duration and the counter sound, so a duration method
 * has to run before GetCelebrationSample. Big wins outside free spins run their own accumulator
 * and celebrations, and all other wins go to the base payout handling.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	public class DeviliciousSlotCelebrations : HydraSlotCelebrations
	{
		public DeviliciousSlotCelebrations( bool showingCash )
			: base( showingCash )
		{ }

		protected override float GetCountupDuration( long betAmount, long totalWinAmount )
		{
			// Integer division, so a win of 25 on a bet of 10 ranks as multiple 2.
			long multiple = ( totalWinAmount / betAmount );
			iBangupSampleIndex = 0;

			// Scans from the top tier down and keeps the first threshold met: with thresholds 1, 5
			// and 20, multiple 7 gives tier 1, and a multiple below every threshold stays at tier
			// 0.
			for( int i = ( iWinAmounts.Length - 1 ); i >= 0; --i )
			{
				if( multiple >= iWinAmounts[i] )
				{
					iBangupSampleIndex = i;
					break;
				}
			}

			fCurrentCountUpDuration = fCountupDurations[iBangupSampleIndex];

			return fCurrentCountUpDuration;
		}

		protected float GetBonusCountupDuration( long betAmount, long totalWinAmount, float fMiniumTime )
		{
			long multiple = ( totalWinAmount / betAmount );
			iBangupSampleIndex = 0;

			// Also scanning downward, this stops at the first tier whose duration is shorter than
			// fMiniumTime and takes the tier above it, unless that tier's win threshold is met
			// first, which pushes a bonus countup toward at least the minimum time.
			for( int i = ( iWinAmounts.Length - 1 ); i >= 0; --i )
			{
				if( fMiniumTime > fCountupDurations[i] )
				{
					iBangupSampleIndex = ( i + 1 );
					break;
				}
				if( multiple >= iWinAmounts[i] )
				{
					iBangupSampleIndex = i;
					break;
				}
			}

			fCurrentCountUpDuration = fCountupDurations[iBangupSampleIndex];

			return fCurrentCountUpDuration;
		}

		protected override PhantomSample GetCelebrationSample( int iCelebrationLevel )
		{
			// pSamples_BaseCounters dependency
			if( ( pSamples_BaseCounters != null ) && ( iBangupSampleIndex < pSamples_BaseCounters.Length ) )
			{
				return pSamples_BaseCounters[ iBangupSampleIndex ];
			}
			return null;
		}

		public string GetFormatedAccumulatorValue()
		{
			long lCurrentWinamount = m_Accumulator_winAmount.GetCurrentValue();
			// Amounts of 1,000,000 pennies or more count as large and show one decimal instead of
			// two.
			bool bIsLargeAmount = lCurrentWinamount >= 1000000;
			// Cents formatting applies to large amounts, or whenever the bet per line is under
			// 100.
			bool bFormatWithCents = bIsLargeAmount || GetBetPerLine() < 100;
			int iDecimalsToShow = bIsLargeAmount ? 1 : 2;

			string winAmountStr = HydraUtil.GetMoneyStringFromPennies( lCurrentWinamount, true, !bFormatWithCents, bFormatWithCents,
				iDecimalsToShow );

			return winAmountStr;
		}

		public bool IsBigWin( long betAmount, long credits )
		{
			// Ranks only the part of the win above lPrePayOffset, and also sets the tier and
			// duration that later sound calls read.
			GetCountupDuration( betAmount, credits - lPrePayOffset );
			return !m_bDoingFreeSpins && iBangupSampleIndex == iWinAmounts.Length - 1;
		}

		public void PlayBonusPayoutSound( long betAmount, long winnings, float fDefaultTime )
		{
			GetBonusCountupDuration( betAmount, winnings - lPrePayOffset, fDefaultTime );

			// Bonus payouts never use the top tier's counter sound; they step down one tier.
			if( iBangupSampleIndex == iWinAmounts.Length - 1 )
			{
				iBangupSampleIndex--;
			}

			PhantomSample sampleToPlay = GetCelebrationSample( iCurrentCelebrationLevel );
			// Clearing first drops any sound still queued on the counter controller.
			pSprite_BaseCountersController.ClearActionsQueue();
			pSprite_BaseCountersController.QueuePlaySound( HydraTime.Time, sampleToPlay );
		}

		public void StopBonusPayoutSound()
		{
			pSprite_BaseCountersController.ClearActionsQueue();
			PhantomSample counterStingerToPlay = GetCelebrationSample( iCurrentCelebrationLevel );
			PhantomSample bigWinStingerSound = GetCelebrationStinger( iCurrentCelebrationLevel );
			// Stops the counter sound for the current tier and at once plays the big-win stinger
			// for the current celebration level.
			pSprite_BaseCountersController.QueueStopSound( HydraTime.Time, counterStingerToPlay );
			pSprite_BaseCountersController.QueuePlaySound( HydraTime.Time, bigWinStingerSound );
		}

		public void StartFreeSpinMusicWithDelay( float fTime )
		{
			// The music starts only if it is not already playing, so repeated calls do not stack
			// it.
			if( ( pSample_FreeSpinsMusic != null ) && ( pSprite_FreeSpinMusicController != null ) && ( !pSample_FreeSpinsMusic.IsPlaying( 0 ) ) )
			{
				pSprite_FreeSpinMusicController.QueuePlaySound( fTime, pSample_FreeSpinsMusic, true );
			}
			if( pSample_FreeSpinsCounter != null )
			{
				// The counter sample is set looping but left silent.
				pSample_FreeSpinsCounter.Loop( 0 );
				pSample_FreeSpinsCounter.SetVolume( 0.0f );
			}
		}

		public override void StopFreeSpinMusic( float fDelay )
		{
			if( ( pSample_FreeSpinsMusic != null ) && ( pSprite_FreeSpinMusicController != null ) )
			{
				// Fades the music out over fDelay, starting now.
				pSprite_FreeSpinMusicController.QueueFadeOutSound( HydraTime.Time, fDelay, pSample_FreeSpinsMusic, false );
			}
			if( ( pSample_FreeSpinsCounter != null ) && ( pSample_FreeSpinsCounter.IsPlaying() ) )
			{
				pSample_FreeSpinsCounter.Stop();
			}
		}

		protected override void HandleSlotPaidOut( int gameType, long credits, long betAmount, SlotMachineDenominations denom,
			bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin )
		{
			// If winning was not 0, handle win celebrations.
			if( credits - lPrePayOffset != 0 )
			{
				if( IsBigWin( betAmount, credits ) )
				{
					iCurrentCelebrationLevel = GetPayoutThreshold( betAmount, credits );
					float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
					// Accumulates the net win over its tier's countup duration, starting from the
					// current time.
					AddToAccumulator( credits - lPrePayOffset, GetCountupDuration( betAmount, credits - lPrePayOffset ), fCurrentTime );
					// Cleared after accumulating so the next payout is not reduced by the same
					// offset again.
					lPrePayOffset = 0;
					if( GetShowCelebrations() )
					{
						HandleMainAreaCelebrations();
						HandleWinMeterCelebrations();
					}
				}
				else
				{
					base.HandleSlotPaidOut( gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins,
						bPaidForSpin );
				}
			}
		}
	}
}
