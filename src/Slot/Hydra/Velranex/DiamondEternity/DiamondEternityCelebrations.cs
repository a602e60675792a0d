/*
 * Sets the win celebration rules for this game. The ratio of win to total bet picks one of
 * eighteen bangup steps, each with a fixed countup duration and its own sound. GetCountupDuration
 * stores the chosen step in iBangupIndex, which GetCelebrationSample, PlayPayingOutSound and
 * StopCreditCounterLoop read later, so it has to run before those. Level 0 celebrations play the
 * step's bangup sample, and higher levels play the big-win sample.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	public class DiamondEternityCelebrations : HydraSlotCelebrations
	{
		public DiamondEternityCelebrations(Boolean showingCash) : base(showingCash)
		{
			// With trailing audio on, StopCreditCounterLoop leaves the bangup sound playing unless
			// the win meter is still adjusting.
			SetPlayTrailingAudioForBangups(true);
		}

		protected override Boolean IsCounterLoop(Int32 celebrationLevel)
		{
			// No celebration level uses a looping counter.
			return false;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
		}

		protected override void InitThresholdLevels()
		{
			fThresholds[1] = 20f;
			fThresholds[2] = 30000000000000000000000.0f;
		}

		public virtual Int32 GetPayoutLevel(Int64 betAmount, Int64 winAmount)
		{
			return GetPayoutThreshold(betAmount, winAmount);
		}

		protected override Single GetCountupDuration(Int64 betAmount, Int64 totalWinAmount)
		{
			Single result = 0f;
			// Integer division floors the ratio: a win of 750 on a total bet of 100 gives 7, so
			// iBangupIndex becomes 7 and the duration 4290. Ratios of 18 and 19 both give step 17,
			// ratios of 16 and 17 give step 16, and anything below 2, including a zero win, gives
			// step 1.
			Int64 num = totalWinAmount / this.GetTotalBetAmount();
			this.iBangupIndex = 0;
			if (num >= 20L)
			{
				this.iBangupIndex = 18;
			}
			else if (num >= 18L)
			{
				this.iBangupIndex = 17;
			}
			else if (num >= 16L)
			{
				this.iBangupIndex = 16;
			}
			else if (num >= 15L)
			{
				this.iBangupIndex = 15;
			}
			else if (num >= 14L)
			{
				this.iBangupIndex = 14;
			}
			else if (num >= 13L)
			{
				this.iBangupIndex = 13;
			}
			else if (num >= 12L)
			{
				this.iBangupIndex = 12;
			}
			else if (num >= 11L)
			{
				this.iBangupIndex = 11;
			}
			else if (num >= 10L)
			{
				this.iBangupIndex = 10;
			}
			else if (num >= 9L)
			{
				this.iBangupIndex = 9;
			}
			else if (num >= 8L)
			{
				this.iBangupIndex = 8;
			}
			else if (num >= 7L)
			{
				this.iBangupIndex = 7;
			}
			else if (num >= 6L)
			{
				this.iBangupIndex = 6;
			}
			else if (num >= 5L)
			{
				this.iBangupIndex = 5;
			}
			else if (num >= 4L)
			{
				this.iBangupIndex = 4;
			}
			else if (num >= 3L)
			{
				this.iBangupIndex = 3;
			}
			else if (num >= 2L)
			{
				this.iBangupIndex = 2;
			}
			else
			{
				this.iBangupIndex = 1;
			}
			switch (this.iBangupIndex)
			{
			case 1:
				result = 310f;
				break;

			case 2:
				result = 770f;
				break;

			case 3:
				result = 1030f;
				break;

			case 4:
				result = 1880f;
				break;

			case 5:
				result = 2300f;
				break;

			case 6:
				result = 3340f;
				break;

			case 7:
				result = 4290f;
				break;

			case 8:
				result = 6280f;
				break;

			case 9:
				result = 6625f;
				break;

			case 10:
				result = 7130f;
				break;

			case 11:
				result = 8350f;
				break;

			case 12:
				result = 9730f;
				break;

			case 13:
				result = 12920f;
				break;

			case 14:
				result = 14800f;
				break;

			case 15:
				result = 18248f;
				break;

			case 16:
				result = 19800f;
				break;

			case 17:
				result = 29800f;
				break;

			case 18:
				result = 44800f;
				break;
			}
			return result;
		}

		protected override PhantomSample GetCelebrationSample(Int32 iCelebrationLevel)
		{
			// The level argument is ignored. The sample comes from iBangupIndex, shifted to the
			// zero-based slot of the 18-entry array.
			if (this.pSample_Bangups[this.iBangupIndex - 1] != null)
			{
				return this.pSample_Bangups[this.iBangupIndex - 1];
			}
			return null;
		}

		public void SetBangups(PhantomSample[] pBangUps)
		{
			this.pSample_Bangups = pBangUps;
		}

		public void SetBigWinSample(PhantomSample pBigWinSample)
		{
			this.pSample_BigWin = pBigWinSample;
		}

		protected override void PlayPayingOutSound(Boolean m_bDoingFreeSpins)
		{
			if (this.iCurrentCelebrationLevel < 1)
			{
				PhantomSample celebrationSample = this.GetCelebrationSample(this.iCurrentCelebrationLevel);
				celebrationSample.Play();
			}
			else
			{
				this.pSample_BigWin.Play();
			}
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			// Only applies to free spins after a bangup step has been chosen.
			if (this.m_bDoingFreeSpins && this.iBangupIndex > 0)
			{
				PhantomSample celebrationSample = this.GetCelebrationSample(this.iCurrentCelebrationLevel);
				if (!playTrailingAudioForBangups || this.m_Accumulator_winAmount.IsAdjusting())
				{
					this.qc.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), this.fBangupFadeOutDuration, celebrationSample, false);
				}
			}
		}

		protected override void StopWinMeterCelebrations()
		{
			base.StopWinMeterCelebrations();
			// The loop sound for the current level is faded out over 250 only when that level has
			// both a particle controller and a loop sample.
			if ((this.pSprite_ParticleLoopController[this.iCurrentCelebrationLevel] != null) && (this.pSample_ParticleLoopSamples[this.iCurrentCelebrationLevel] != null))
			{
				this.pSample_ParticleLoopSamples[this.iCurrentCelebrationLevel].SetFadeOut(250f);
			}
		}

		private Int32 iBangupIndex;
		private PhantomSample pSample_BigWin = new PhantomSample();
		private PhantomSample[] pSample_Bangups = new PhantomSample[18];
	}
}
