/*
 * Sets how long the win count-up runs, and which sound plays with it, from the win's multiple of
 * the total bet. GetCountupDuration turns total win / total bet into a bangup index from 1 to 16
 * and a duration, and stores the index in iBangupIndex. GetCelebrationSample, PlayPayingOutSound
 * and StopCreditCounterLoop read that field to choose one of the 15 bangup samples or the big-win
 * sample; those samples are supplied through SetBangups and SetBigWinSample. The sound methods
 * therefore reflect the current win only after GetCountupDuration has run for it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	internal class EurekaGoldmineCelebrations : HydraSlotCelebrations
	{
		/// <summary>
		/// Stays a bare PhantomSample until SetBigWinSample replaces it.
		/// </summary>
		protected PhantomSample pSample_BigWin = new PhantomSample();
		/// <summary>
		/// Fifteen null slots until SetBangups swaps in a whole new array; GetCelebrationSample
		/// returns null for an empty slot.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[15];

		//sequential bangups
		protected int iBangupIndex = 0;


		public EurekaGoldmineCelebrations(bool showingCash): base(showingCash){}

		protected override bool IsCounterLoop(int celebrationLevel) {
			return false;
		}

		protected override void InitVariables()
		{
			base.InitVariables();
		}
		//bangups currently use the Thresholds instead of have their own
		protected override void InitThresholdLevels()
		{
			// 20 is also the multiple at which GetCountupDuration picks index 16, the big-win
			// sample.
			fThresholds[1] = 20f;
			fThresholds[2] = 3e+22f; //this ensures no big win level is reached
		}


		//force all wins to show the bangup/bigwin sequence
		public virtual int GetPayoutLevel(long betAmount, long winAmount)
		{
			return GetPayoutThreshold(betAmount, winAmount);
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float counter = 0;
			
			//cumulative win of all currency
			long unscaledWinMultiplier = totalWinAmount/this.GetTotalBetAmount();
			
			iBangupIndex = 0;
			
			if(unscaledWinMultiplier >= 20){ iBangupIndex = 16; }
			else if(unscaledWinMultiplier >= 19){ iBangupIndex = 15; }
			else if(unscaledWinMultiplier >= 18){ iBangupIndex = 14; }
			else if(unscaledWinMultiplier >= 17){ iBangupIndex = 13; }
			else if(unscaledWinMultiplier >= 16){ iBangupIndex = 12; }
			else if(unscaledWinMultiplier >= 14){ iBangupIndex = 11; }
			else if(unscaledWinMultiplier >= 12){ iBangupIndex = 10; }
			else if(unscaledWinMultiplier >= 10){ iBangupIndex = 9; }
			else if(unscaledWinMultiplier >= 9 ){ iBangupIndex = 8; }
			else if(unscaledWinMultiplier >= 7 ){ iBangupIndex = 7; }
			else if(unscaledWinMultiplier >= 5 ){ iBangupIndex = 6; }
			else if(unscaledWinMultiplier >= 4 ){ iBangupIndex = 5; }
			else if(unscaledWinMultiplier >= 3 ){ iBangupIndex = 4; }
			else if(unscaledWinMultiplier >= 2 ){ iBangupIndex = 3; }
			else if(unscaledWinMultiplier >= 1 ){ iBangupIndex = 2; }
			else{ iBangupIndex = 1; }
			

			// The default case falls through to case 1, so any index outside 1 to 16 gets the
			// shortest duration.
			switch(iBangupIndex){
			default: 
			case 1: 
				counter = 1275f;
				break; 
			case 2: 
				counter = 2005f; break;
			case 3: 
				counter = 2495f; break;
			case 4: 
				counter = 3495f; break;
			case 5: 
				counter = 4504f; break;
			case 6: 
				counter = 6500f; break;
			case 7: 
				counter = 7114f; break;
			case 8: 
				counter = 7410f; break;
			case 9: 
				counter = 8501f; break;
			case 10: 
				counter = 10020f; break;
			case 11: 
				counter = 13036f; break;
			case 12: 
				counter = 15017f; break;
			case 13: 
				counter = 18733f; break;
			case 14: 
				counter = 20056f; break;
			case 15: 
				counter = 30007f; break;
			case 16: 
				counter = 45343f; break;
	
			}
							
			return counter;
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel) {
			// The argument is ignored and iBangupIndex decides. Index 16 returns the big-win
			// sample; indices 1 to 15 map to slots 0 to 14.
			if(iBangupIndex == 16) { return pSample_BigWin; }
			else if(pSample_Bangups[iBangupIndex-1] != null){ return pSample_Bangups[iBangupIndex-1]; } 
			else { return null; }
		}

		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}

		public void SetBigWinSample(PhantomSample pBigWinSample)
		{
			pSample_BigWin = pBigWinSample;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			PhantomSample pSample = GetCelebrationSample(iCurrentCelebrationLevel);
			
			// Below level 1, the bangup sample plays unless the index is 16, in which case nothing
			// plays on this branch. From level 1 up, the big-win sample plays.
			if(iCurrentCelebrationLevel < 1)
			{
				if(iBangupIndex != 16 && pSample != null)
					pSample.Play();
			}
			else
			{
				pSample_BigWin.Play();
			}			
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();

			// iBangupIndex is 0 until GetCountupDuration sets it, and the sample lookup subtracts
			// 1 from it, so the lookup is made only when the index is above 0.
			if(iBangupIndex > 0)
			{
				PhantomSample pBangupSound = GetCelebrationSample(iBangupIndex);
				
				if(pBangupSound != null && pBangupSound.IsPlaying())
				{
					pBangupSound.Stop();
				}
			}
		}

	}
}
