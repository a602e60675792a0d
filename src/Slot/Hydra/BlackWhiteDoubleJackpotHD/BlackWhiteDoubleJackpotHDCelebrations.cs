/*
 * Picks the count-up length and the bang-up sounds for a win from the ratio of the win to the
 * total bet. GetCountupDuration stores a level from 1 to 8 that the play and stop methods read
 * later: level 8 plays the alarm with the big-win bang-up, lower levels the normal one. The Set
 * methods inject the samples and fix their volumes.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD
{
	class BlackWhiteDoubleJackpotHDCelebrations : HydraSlotCelebrations
	{
		protected PhantomSample pSample_Bangup = new PhantomSample();
		protected PhantomSample pSample_StopSound = new PhantomSample();
		protected PhantomSample pSample_Alarm = new PhantomSample();
		protected PhantomSample pSample_BigWinBangup = new PhantomSample();
		private float _fCountUpDuration;

		public BlackWhiteDoubleJackpotHDCelebrations(bool bShowingCash) : base(bShowingCash)
		{
		}

		/// <summary>
		/// Maps the win-to-total-bet ratio to a level and a duration; a win of 50 on a total bet of
		/// 10 gives ratio 5, level 4 and 1000. The level stays in iBangupSampleIndex for the sound
		/// methods below, so this must run before them.
		/// </summary>
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float amount = totalWinAmount / GetTotalBetAmount();
			if (amount >= 2004.0f)
			{
				iBangupSampleIndex = 8;
			}
			else if (amount >= 40.0f)
			{
				iBangupSampleIndex = 7;
			}
			else if (amount >= 20.0f)
			{
				iBangupSampleIndex = 6;
			}
			else if (amount >= 8.0f)
			{
				iBangupSampleIndex = 5;
			}
			else if (amount >= 4.0f)
			{
				iBangupSampleIndex = 4;
			}
			else if (amount >= 2.0f)
			{
				iBangupSampleIndex = 3;
			}
			else if (amount >= 1.0f)
			{
				iBangupSampleIndex = 2;
			}
			else
			{
				iBangupSampleIndex = 1;
			}

			// Level 1, a win under the total bet, falls to the default and gets no count-up.
			switch (iBangupSampleIndex)
			{
				case 2: _fCountUpDuration = 250; break;
				case 3: _fCountUpDuration = 500; break;
				case 4: _fCountUpDuration = 1000; break;
				case 5: _fCountUpDuration = 1500; break;
				case 6: _fCountUpDuration = 2000; break;
				case 7: _fCountUpDuration = 2500; break;
				case 8: _fCountUpDuration = 39342; break;
				default: _fCountUpDuration = 0; break;
			}

			return _fCountUpDuration;
		}

		protected override bool IsCounterLoop(int celebrationLevel)
		{
			return false;
		}

		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 20.0f;
			fThresholds[2] = 3e+10f;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// Level 8 is the only big-win level, matching the checks in PlayPayingOutSound and
			// StopBigWinSample.
			if (iCelebrationLevel >= 8)
				return pSample_BigWinBangup;
			return pSample_Bangup;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			if (iBangupSampleIndex >= 8)
			{
				pSample_Alarm.Play();
				pSample_BigWinBangup.Play();
			}
			else
			{
				pSample_Bangup.Play();
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			// Skipped while the level is 0 or below; the stop sound plays only if the bang-up was
			// still sounding when the counter was cut.
			if (iBangupSampleIndex > 0)
			{
				PhantomSample pBangup = GetCelebrationSample(iBangupSampleIndex);

				if (pBangup.IsPlaying())
				{
					pBangup.Stop();

					if (pSample_Alarm.IsPlaying())
					{
						pSample_Alarm.Stop();
					}
					pSample_StopSound.Play();
				}
			}
		}

		public void SetStopBangup(PhantomSample pStopSound)
		{
			pSample_StopSound = pStopSound;
		}

		public void SetBangupSample(PhantomSample pSample)
		{
			pSample_Bangup = pSample;
			pSample_Bangup.SetVolume(100);
		}

		public void SetBigWinSample(PhantomSample pSample_BWBangup)
		{
			pSample_BigWinBangup = pSample_BWBangup;
			pSample_BigWinBangup.SetVolume(100);
		}

		public void SetAlarmSound(PhantomSample pAlarm)
		{
			pSample_Alarm = pAlarm;
			pSample_Alarm.SetVolume(15);
		}

		public void StopBigWinSample()
		{
			if (iBangupSampleIndex >= 8)
			{
				pSample_BigWinBangup.Stop();
			}
		}
	}
}
