/*
 * Runs a slot game's win celebration. It queues the big-win banner animation: the banner scales
 * up, then moves and shrinks toward a second point while the tally fades in. It also drives the
 * base-game payout loop sound through a sprite that serves as a volume controller. Update must run
 * every frame, because the controller's fade level becomes the sample's volume. PlayPayingOutSound
 * and StopCreditCounterLoop are paired through bPlayingPayoutSound, so each acts only once per
 * payout, and free spins go to the inherited free-spin music methods instead. EndCreditCounterLoop
 * and ResumeCreditCounterLoop zero the controller fade and then stop or restart the loop sample.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// Dean Martins pool party celebration.
	/// </summary>
	public class DeanMartinsPoolPartyCelebrations : HydraDoubleMoneyBurstSlotCelebrations
	{
		/// <summary>
		/// Acts as a timeline for the loop volume: Update turns its fade level into the payout loop
		/// sample's volume.
		/// </summary>
		protected PhantomSprite pSprite_BaseSpinCounterController;
		/// <summary>
		/// Timeline for the base-game stinger sound, which StopCreditCounterLoop queues on it.
		/// </summary>
		protected PhantomSprite pSprite_BaseSpinStingerController;

		public DeanMartinsPoolPartyCelebrations(bool showingCash) : base(showingCash)
		{
			pSprite_BaseSpinCounterController = new PhantomSprite();
			pSprite_BaseSpinStingerController = new PhantomSprite();			
		}

		/// <summary>
		/// Returns the time at which the countup fade begins. A repeat call while bDisplayingBigWin
		/// is set queues nothing and returns the current time. Trace from a start time t: the
		/// banner scales from 0 to 1 over 1000 ms and holds until t+2000. It then moves and shrinks
		/// to 0.252 over 450 ms and fades out at t+2450. The tally font and win amount swap at
		/// t+2500, and the countup fades in at t+3000, which is the value returned.
		/// </summary>
		public override float StartBigWinAnimation()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (bDisplayingBigWin)
				return fCurrTimeMS;
			
			PhantomPoint pPoint_BigWinStart = pList_DoubleMoneyBurstCelebrationCoords[4].Center();
			PhantomPoint pPoint_BigWinEnd = pList_DoubleMoneyBurstCelebrationCoords[5].Center();
			pPoint_BigWinEnd.x += 0.00234375f;

			pSample_BigWin.Play();				
			pSprite_BigWin.SetScale(0);
			pSprite_BigWin.SetFadeLevel(1);
			pSprite_BigWin.SetMidPosition(pPoint_BigWinStart);

			pSprite_BigWin.QueueScale(fCurrTimeMS, 0, 1, 1000f);
			fCurrTimeMS += 2000f;
			
			pSprite_BigWinTally.QueueFade(fCurrTimeMS, 0, 1, 1);
			pSprite_BigWin.QueueMove(fCurrTimeMS, pPoint_BigWinStart, pPoint_BigWinEnd, 450f);
			pSprite_BigWin.QueueScale(fCurrTimeMS, 1, 0.252f, 450f);
			pSprite_BigWin.QueueFade(fCurrTimeMS + 450f, 1, 0, 1);
			pSprite_BigWinTally.QueueStartAnimation(fCurrTimeMS);
			pSprite_BigWinTallyFont.QueueFade(fCurrTimeMS + 500f, 0, 1, 1);
			pSprite_WinAmount.QueueFade(fCurrTimeMS + 500f, 1, 0, 1);

			fCurrTimeMS += 1000;

			if (pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				// iCurrentCelebrationLevel indexes pRects_CelebrationCountupRects, so it must be a
				// valid index into that array.
				pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
				pSprite_CelebrationCountup.QueueFade(fCurrTimeMS, 0, 1, 250);
			}

			bDisplayingBigWin = true;

			return fCurrTimeMS;
		}

		public override void Update()
		{
			base.Update();

			float fVolume = 0.0f;

			pSprite_BaseSpinCounterController.Update();

			pSprite_BaseSpinStingerController.Update();
			
			if(pSprite_BaseSpinCounterController!=null)
			{
				// A fade level of 0 to 1 maps to a volume of 0 to 100; for example, a fade of 0.5
				// gives 50. Negative values are clamped to 0.
				fVolume = pSprite_BaseSpinCounterController.GetFadeLevel() * 100;
				
				if (fVolume <= 0.0f)
					fVolume = 0.0f;
				
				if (pSample_Bangup != null)
					pSample_Bangup.SetVolume(fVolume);
			}
		}

		/// <summary>
		/// Entrypoint to start sound playing.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (!bPlayingPayoutSound)
			{
				if (m_bDoingFreeSpins)
				{
					// The free-spin path leaves the base controller alone and works through the
					// inherited free-spin music counter and music fades.
					FadeInFreeSpinMusicCounter(50);
					FadeOutFreeSpinMusic(500, (int) GetFreeSpinMusicVolumeDuringCountup());
				}
				else
				{					
					// Fading the controller from 0 to 1 over 250 ms lets Update ramp the loop
					// volume from 0 to 100.
					pSprite_BaseSpinCounterController.QueueFade(fCurrTimeMS, 0, 1, 250f);	
				}

				bPlayingPayoutSound = true;
			}
		}

		/// <summary>
		/// The branch is chosen by the m_bDoingFreeSpins member rather than by a parameter.
		/// </summary>
		public override void StopCreditCounterLoop()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (bPlayingPayoutSound)
			{
				if(m_bDoingFreeSpins)
				{
					if (pSprite_FreeSpinMusicController != null && pSprite_FreeSpinCounterController != null)
					{
						FadeOutFreeSpinMusicCounter(500);

						if(pSample_FreeSpinsStinger != null && pSprite_FreeSpinStingerController != null && pSprite_FreeSpinStingerController.ActionsComplete())
							pSprite_FreeSpinStingerController.QueuePlaySound(fCurrTimeMS + 250f, pSample_FreeSpinsStinger, false);
					}
				}
				else
				{
					if (pSprite_BaseSpinCounterController != null)
					{						
						// Clearing the queue first stops a pending fade-in from overriding the 250
						// ms fade-out, which Update turns into a falling volume.
						pSprite_BaseSpinCounterController.ClearActionsQueue();
						pSprite_BaseSpinCounterController.QueueFade(fCurrTimeMS, 1, 0, 250f);

						// The stinger is queued only when its controller has no pending actions,
						// so repeated stops cannot stack stingers.
						if (pSample_Stinger != null && pSprite_BaseSpinStingerController != null && pSprite_BaseSpinStingerController.ActionsComplete())
							pSprite_BaseSpinStingerController.QueuePlaySound(fCurrTimeMS, pSample_Stinger, false);
					}
				}
				
				bPlayingPayoutSound = false;
			}
		}

		/// <summary>
		/// Zeroing the fade level keeps Update from raising the volume again; bPlayingPayoutSound
		/// is left unchanged.
		/// </summary>
		public void EndCreditCounterLoop()
		{
			if (pSample_Bangup != null)
			{
				pSprite_BaseSpinCounterController.SetFadeLevel(0);
				pSample_Bangup.Stop();
			}
		}

		public void ResumeCreditCounterLoop()
		{
			float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

			if (pSample_Bangup != null)
			{
				pSprite_BaseSpinCounterController.SetFadeLevel(0);
				
				// A paused sample resumes through a fade queued on the controller, while a stopped
				// one is restarted as a loop directly.
				if (pSample_Bangup.IsPaused())
					pSprite_BaseSpinCounterController.QueueFadeInSound(fCurrTimeMS, 1, pSample_Bangup, true, 0);
				else if (!pSample_Bangup.IsPlaying())
					pSample_Bangup.Loop(0);	
			}
		}
	}
}
