using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
	// This class handles celebration audio and games 'push-out' sequence.
	// At the end of the Shine/WinTop Update call, the GameCore controler must call play, to assure that, the proper stinger data is known (which happens inside the Shines).
	class AcornPixieSlotCelebrations : HydraSlotCelebrations
	{
		private int[] _fCelebrationVolume;

		public AcornPixieSlotCelebrations(bool bShowingCash) : base(bShowingCash) { }

		override protected void HandleMainAreaCelebrations()
		{
			// Skips the main-area celebration when there is no count-up time.
			if(fCurrentCountUpDuration > 0.0f)
				base.HandleMainAreaCelebrations();
		}

		/* VOLUMES BY INDEX:  This is used for Acorn Pixie as the bang up sample depends on
		 * BGB state, but multiple state duplicates will be removed.  Therefore we need to
		 * specify precisely the bang up sample expected to meet spec. */
		public void SetCelebrationVolumes(int[] fVolumes)
		{
			_fCelebrationVolume = fVolumes;
		}

		/* ACORN PIXIE SPECIFIC VERSION OF THIS METHOD */
		public virtual int GetCurrentThreshold()
		{
			return GetPayoutThreshold(GetTotalBetAmount(), GetCurrentValue());
		}

		override protected void PlayCelebrationSample()
		{
			// When should we consider this celebration sequence started? Ticks multiplier starting.
			float fStartTime = PhantomUtil.PhantomGetTimeMS();

			// Pick the counter volume index from the bang up progress
			int iCounterIndex = (int)((iBangupSampleIndex / (iWinAmounts.Length * 1.0f)) * pSamples_BaseCounters.Length);

			PhantomSample selectedSample = GetCelebrationSample(iCurrentCelebrationLevel);
			
			// Reset stinger played flag.
			HasStingerPlayed = false;

			// Bangup Sample may loop or not depending on round state.
			SetDoesBangupLoop(m_bDoingFreeSpins);

			if(selectedSample != null)
			{
				// PHANTOM requires a stop of the bangup sample to be able to start a new one.
				if(ShouldPlayCelebrationSample(selectedSample))
				{
					// AUDIO_TRIG Counter bangup
					if(!bDoesBangupLoop)
					{
						// Volumes are only used for one-shot samples; looped samples play without
						// a volume.
						selectedSample.Play(_fCelebrationVolume[iCounterIndex]);
					}
					else
					{
						selectedSample.Loop();
					}
				}
				
				if(pSprite_BaseCountersController != null)
				{
					pSprite_BaseCountersController.ClearActionsQueue();
					
					if(pSprite_BaseStingersController != null)
						pSprite_BaseStingersController.ClearActionsQueue();
					
					// Start counting down right when the bang up starts.
					pSprite_BaseCountersController.QueueDummyAction(fStartTime, fCurrentCountUpDuration);
				}
			}
		}

	} // end of class AcornPixieSlotCelebrations
}
