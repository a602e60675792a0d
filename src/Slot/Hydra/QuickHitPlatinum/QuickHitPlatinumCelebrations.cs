/*
 * Drives the big-win celebration for this game. The constructor installs fixed win thresholds,
 * turns on the counter loop and sets a fixed final countup duration; callers then register a
 * message texture with start and end rectangles for each celebration level. When a celebration
 * starts, HandleMainAreaTextures queues a repeating pop-in and pop-out animation for the current
 * level's message that spans the last win adjustment's duration, and fades in the countup sprite.
 * StopMainAreaCelebrations collapses whatever is showing back to the start rectangle. One bangup
 * sample serves as both the celebration sound and the counter loop, with a separate stinger, and
 * StopCelebrations halts the bangup if it is still playing.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
	public class QuickHitPlatinumCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Returned for both the celebration sample and the counter loop, so one sound carries
		/// through the countup.
		/// </summary>
		private PhantomSample pSample_Bangup;

		private PhantomSample pSample_Stinger;

		/// <summary>
		/// Indexed by celebration level. The message animates between the centres of the start and
		/// end rectangles of the same level, and both arrays hold ten slots, so levels 0 to 9 fit.
		/// </summary>
		private PhantomRect[] pRects_CelebrationMsgStartRect;

		private PhantomRect[] pRects_CelebrationMsgEndRect;

		public QuickHitPlatinumCelebrations(bool bShowAsCash, PhantomSample bangupSample, PhantomSample stingerSample) : base(bShowAsCash)
		{
			pSample_Bangup = bangupSample;
			SetUsesCounterloop(true);
			SetThresholds();
			InitMessageRects();
			pSample_Stinger = stingerSample;
			// Only the last countup duration is overridden; the other entries keep whatever the
			// base constructor set.
			fCountupDurations[fCountupDurations.Length - 1] = 40057f;
		}

		public void AddCelebrationMessageTexture(PhantomTexture pTexture, int iCelebrationLvl, PhantomRect pRectStart, PhantomRect pRectEnd)
		{
			// Registers the texture with the base at its start rect and records both rects for the
			// animation; iCelebrationLvl must be below 10 to fit the rect arrays.
			AddMainTexture(pTexture, iCelebrationLvl, pRectStart);
			pRects_CelebrationMsgStartRect[iCelebrationLvl] = pRectStart;
			pRects_CelebrationMsgEndRect[iCelebrationLvl] = pRectEnd;
		}

		protected override void HandleMainAreaTextures()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bool bHasMessage = false;
			// When no message texture was added for the current level, nothing is animated and the
			// countup sprite is left as it was.
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
				// The sprite is parked at the end centre with scale 0, so it stays invisible until
				// the first queued pop-in moves it from start to end.
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetMidPosition(pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center());
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].SetScale(0f);
				float fQueueTime = fTime;
				// The animation spans the duration of the most recent adjustment on the win
				// accumulator.
				ValueAdjustment valueAdjustment = m_Accumulator_winAmount.adjustmentList.Last();
				// Each pass queues one 8250 ms cycle: pop-in at 0, pop-out at 1250, pop-in at
				// 2000, pop-out at 3250, then three quick pulses starting at 4500, 5000 and 5500,
				// and the loop step adds the final 1250. A cycle starts only while its start is
				// before fEndTime, so the last cycle may run past it. With fAddDuration 10000,
				// cycles start at 0 and 8250, and the queue ends 16500 ms after fTime.
				for (float fEndTime = fQueueTime + valueAdjustment.fAddDuration; fQueueTime < fEndTime; fQueueTime += 1250f)
				{
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 0f, 1f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 0f, 1f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), 250f);
					fQueueTime += 1250f;
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 1f, 0f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 1f, 0f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), 250f);
					fQueueTime += 750f;
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 0f, 1f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 0f, 1f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), 250f);
					fQueueTime += 1250f;
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 1f, 0f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 1f, 0f, 250f);
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), 250f);
					fQueueTime += 1250f;
					// Pulses 0 and 1 show for 250 ms each; pulse 2 stays up 1250 ms because of the
					// extra 1000.
					for (int i = 0; i < 3; i++)
					{
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 0f, 1f, 250f);
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 0f, 1f, 250f);
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), 250f);
						fQueueTime += 250f + ((i == 2) ? 1000f : 0f);
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fQueueTime, 1f, 0f, 250f);
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fQueueTime, 1f, 0f, 250f);
						pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fQueueTime, pRects_CelebrationMsgEndRect[iCurrentCelebrationLevel].Center(), pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), 250f);
						fQueueTime += 250f;
					}
				}
				bHasMessage = true;
			}
			// The countup is shown only together with a message, centred on the third celebration
			// rect and faded in over 250 ms.
			if (bHasMessage && pSprite_CelebrationCountup != null)
			{
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.SetMidPosition(pList_CelebrationRects[2].Center());
				pSprite_CelebrationCountup.QueueFade(fTime, 0f, 1f, 250f);
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			bool bHasMessage = false;
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				// The collapse time is proportional to how visible the message is: at fade 0.6 it
				// takes 150 ms, and at fade 0 it is instant.
				float fShrinkDuration = 250f * pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel();
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();
				// Fade, position and scale all start from their current values, so stopping
				// mid-animation shrinks the message smoothly back toward the start rect.
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0f, fShrinkDuration);
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueMove(fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetMidPosition(), pRects_CelebrationMsgStartRect[iCurrentCelebrationLevel].Center(), fShrinkDuration);
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueScale(fTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetScale(), 0f, fShrinkDuration);
				bHasMessage = true;
			}
			if (bHasMessage && pSprite_CelebrationCountup != null)
			{
				// The countup fade always starts from 1, whatever its current level.
				pSprite_CelebrationCountup.QueueFade(fTime, 1f, 0f, 250f);
			}
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			// Returns the base duration unchanged; the only addition is logging
			// iBangupSampleIndex.
			float countupDuration = base.GetCountupDuration(betAmount, totalWinAmount);
			UnityEngine.Debug.Log(iBangupSampleIndex);
			return countupDuration;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			return pSample_Bangup;
		}

		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			return pSample_Bangup;
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			return pSample_Stinger;
		}

		public override void StopCelebrations()
		{
			base.StopCelebrations();
			qc.ClearActionsQueue();
			// The bangup sample doubles as the counter loop, so it is stopped here after the base
			// stop if it is still playing.
			if (pSample_Bangup.IsPlaying())
			{
				pSample_Bangup.Stop();
			}
		}

		/// <summary>
		/// Only the first four thresholds can be reached; the rest get float.MaxValue.
		/// </summary>
		private void SetThresholds()
		{
			// Index 0 keeps the value set elsewhere; levels 1 to 3 are reached at 10, 100 and 150.
			fThresholds[1] = 10f;
			fThresholds[2] = 100f;
			fThresholds[3] = 150f;
			for (int i = 4; i < fThresholds.Length; i++)
			{
				fThresholds[i] = float.MaxValue;
			}
		}

		private void InitMessageRects()
		{
			// All slots end at default(PhantomRect) until AddCelebrationMessageTexture overwrites
			// a level.
			pRects_CelebrationMsgEndRect = new PhantomRect[10];
			pRects_CelebrationMsgStartRect = new PhantomRect[10];
			for (int i = 1; i < 10; i++)
			{
				pRects_CelebrationMsgEndRect[i] = default(PhantomRect);
				pRects_CelebrationMsgStartRect[i] = default(PhantomRect);
			}
		}
	}
}
