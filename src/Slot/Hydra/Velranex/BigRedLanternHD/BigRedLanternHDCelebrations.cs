/*
 * Chooses a count-up tier from how many times the total bet a win is, and uses that tier for both
 * the count-up length and the sound played while credits count up. GetCountupDuration stores the
 * tier in iBangupIndex, which GetCelebrationSample, PlayPayingOutSound and StopCreditCounterLoop
 * read, so the duration must be computed first. Samples come in through SetBangups and
 * SetBigWinSample; tier 16 uses the big win sample.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD
{
	public class BigRedLanternHDCelebrations:HydraSlotCelebrations
	{
		/// <summary>
		/// Tier from 1 to 16 set by GetCountupDuration; it stays 0 until then.
		/// </summary>
		protected int iBangupIndex;
		protected PhantomSample pSample_BigWin = new PhantomSample();
		/// <summary>
		/// Slots for tiers 1 to 15, read at iBangupIndex - 1; SetBangups replaces the whole array.
		/// </summary>
		protected PhantomSample []	pSample_Bangups			= new PhantomSample[15];
		
		public BigRedLanternHDCelebrations(bool showingCash) : base(showingCash) 
		{
		}

		protected override bool IsCounterLoop(int celebrationLevel)
		{
			return false;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
		}		
		
		protected override void InitThresholdLevels()
		{
			fThresholds[1]=20.0f;
			fThresholds[2]=30000000000000000000000.0f;

		}

		public virtual int GetPayoutLevel(long betAmount, long winAmount)
		{
			return base.GetPayoutThreshold(betAmount,winAmount);
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float countingtime = 0.0f;
			// Integer division truncates: a win of 150 on a total bet of 10 gives 15, which falls
			// to the >= 14 branch, tier 11, and a count-up of 13036. Ratios below 1 land on tier
			// 1.
			long temp = totalWinAmount/GetTotalBetAmount();
			iBangupIndex = 0;
			if( temp >= 20 )
			{
				iBangupIndex = 16;
			}
			else if( temp >= 19 )
			{
				iBangupIndex = 15;
			}
			else if( temp >= 18 )
			{
				iBangupIndex = 14;
			}
			else if( temp >= 17 )
			{
				iBangupIndex = 13;
			}
			else if( temp >= 16 )
			{
				iBangupIndex = 12;
			}
			else if( temp >= 14 )
			{
				iBangupIndex = 11;
			}
			else if( temp >= 12 )
			{
				iBangupIndex = 10;
			}
			else if( temp >= 10 )
			{
				iBangupIndex = 9;
			}
			else if( temp >= 9 )
			{
				iBangupIndex = 8;
			}
			else if( temp >= 7 )
			{
				iBangupIndex = 7;
			}
			else if( temp >= 5 )
			{
				iBangupIndex = 6;
			}
			else if( temp >= 4 )
			{
				iBangupIndex = 5;
			}
			else if( temp >= 3 )
			{
				iBangupIndex = 4;
			}
			else if( temp >= 2 )
			{
				iBangupIndex = 3;
			}
			else if( temp >= 1 )
			{
				iBangupIndex = 2;
			}
			else
			{
				iBangupIndex = 1;
			}

			switch( iBangupIndex)
			{
			case 1:
			default:
				countingtime = 1066.0f;
				break;
			case 2:
				countingtime = 1885.0f;
				break;
			case 3:
				countingtime = 2343.0f;
				break;
			case 4:
				countingtime = 3359.0f;
				break;
			case 5:
				countingtime = 4504.0f;
				break;
			case 6:
				countingtime = 6290.0f;
				break;
			case 7:
				countingtime = 6800.0f;
				break;
			case 8:
				countingtime = 7115.0f;
				break;
			case 9:
				countingtime = 8351.0f;
				break;
			case 10:
				countingtime = 9804.0f;
				break;
			case 11:
				countingtime = 13036.0f;
				break;
			case 12:
				countingtime = 14775.0f;
				break;
			case 13:
				countingtime = 18258.0f;
				break;
			case 14:
				countingtime = 19779.0f;
				break;
			case 15:
				countingtime = 29800.0f;
				break;
			case 16:
				countingtime = 45343.0f;
				break;
			}


			return countingtime;
		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// The level argument is not used; the choice goes by the stored tier.
			if( iBangupIndex == 16 )
			{
				return pSample_BigWin;
			}
			else if( pSample_Bangups[iBangupIndex-1] != null )
			{
				return pSample_Bangups[iBangupIndex-1];
			}
			
			return null;
		}

		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}

		public void SetBigWinSample( PhantomSample pBigWinSample )
		{
			pSample_BigWin = pBigWinSample;
		}
		
		public override float GetFreeSpinMusicVolumeDuringCountup()
		{
			return 0;
		}
		
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			PhantomSample currentSample = GetCelebrationSample(iCurrentCelebrationLevel);
			
			if( m_bDoingFreeSpins )
			{
				// In free spins the counter music fades in and the free-spin music fades to the
				// volume from GetFreeSpinMusicVolumeDuringCountup, which here is 0.
				this.FadeInFreeSpinMusicCounter( 50.0f );
				this.FadeOutFreeSpinMusic( 250.0f, (int)GetFreeSpinMusicVolumeDuringCountup() );
			}
				


			// Below celebration level 1 the tier sample plays, except at tier 16 where nothing
			// plays here; from level 1 up the big win sample plays.
			if( iCurrentCelebrationLevel < 1 )
			{
				if( iBangupIndex != 16 )
				{
					currentSample.Play();
				}
			}
			else
			{
				pSample_BigWin.Play();
			}
		}
		
		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			// Tier 0 means no count-up duration has been computed yet, so there is no tier sample
			// to fade.
			if( iBangupIndex > 0 )
			{
				PhantomSample temp = GetCelebrationSample( iBangupIndex );

				if( temp.IsPlaying() )
				{
					temp.SetFadeOut( 250.0f );
				}
			}
			
			// fade in the Free Spins music sample if we're currently in Free Spins Mode
			if (m_bDoingFreeSpins)
			{
				// Brings back the free-spin music that PlayPayingOutSound faded out.
				this.FadeInFreeSpinMusic( 250.0f );
			}			
		}
	}
}
