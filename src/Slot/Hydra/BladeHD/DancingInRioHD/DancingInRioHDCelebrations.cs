/*
 * Tunes the win count-up for this game. The win-to-bet multiple picks a bang-up level from 1 to
 * 20, and that level sets the count-up duration and the pause before elevating. At higher levels
 * it also picks which big-win sample plays. The paying-out override then uses the same level to
 * decide whether free-spin music goes to full volume.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD
{
	//////////////////////////////////////////////////////////////////
	//// Celebration Overrides                                          ////
	//////////////////////////////////////////////////////////////////
	public class DancingInRioHDCelebrations : HydraBladeSlotCelebrationsHD
	{
		//========================
		//
		public DancingInRioHDCelebrations(bool bShowingCash, bool countupFreeSpinsInstantly) : base(bShowingCash, countupFreeSpinsInstantly){}
	
		//============================
		// 
		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			// Integer division by GetTotalBetAmount, not by the betAmount argument, so a win of 49
			// on a total bet of 10 gives 4. A total bet of zero throws, and the division runs even
			// when the count-up is instant.
			long multi = totalWinAmount / GetTotalBetAmount();
			float countupDuration = 0f;

			// An instant count-up clears the one-shot flag and returns 0, without touching
			// iBangupIndex, the samples or the pause time.
			if (bShouldNextCountupBeInstant)
			{
				bShouldNextCountupBeInstant = false;
				return countupDuration;
			}
			
			// The thresholds are strict: a multiple of 250 gives level 19, exactly 300 also gives
			// 19, and anything up to 3 gives level 1.
			if (multi > 300L)
				iBangupIndex = 20;
			else if (multi > 200L)
				iBangupIndex = 19;
			else if (multi > 150L)
				iBangupIndex = 18;
			else if (multi > 100L)
				iBangupIndex = 17;
			else if (multi > 75L)
				iBangupIndex = 16;
			else if (multi > 50L)
				iBangupIndex = 15;
			else if (multi > 40L)
				iBangupIndex = 14;
			else if (multi > 30L)
				iBangupIndex = 13;
			else if (multi > 20L)
				iBangupIndex = 12;
			else if (multi > 15L)
				iBangupIndex = 11;
			else if (multi > 12L)
				iBangupIndex = 10;
			else if (multi > 10L)
				iBangupIndex = 9;
			else if (multi > 9L)
				iBangupIndex = 8;
			else if (multi > 8L)
				iBangupIndex = 7;
			else if (multi > 7L)
				iBangupIndex = 6;
			else if (multi > 6L)
				iBangupIndex = 5;
			else if (multi > 5L)
				iBangupIndex = 4;
			else if (multi > 4L)
				iBangupIndex = 3;
			else if (multi > 3L)
				iBangupIndex = 2;
			else
				iBangupIndex = 1;

			//Big win sound override...
			if (pSample_BigWin != null && iBangupIndex >= 12 && iBangupIndex < 15)
				pSample_BigWinCoins = pSample_BigWin;

			// Each band overrides the sample only when that sample exists. Levels 15 and 16 pick
			// the super sample and 17 and up the mega one; otherwise pSample_BigWinCoins keeps its
			// earlier value.
			if (pSample_SuperBigWin != null && iBangupIndex >= 15 && iBangupIndex < 17)
				pSample_BigWinCoins = pSample_SuperBigWin;
			
			if (pSample_MegaBigWin != null && iBangupIndex >= 17)
				pSample_BigWinCoins = pSample_MegaBigWin;
			//end of override...

			switch (iBangupIndex)
			{
			// Level 0 and any unlisted value get the same duration as level 1.
			case 0:
			default:
				countupDuration = 1327f;
				break;
			case 1:
				countupDuration = 1327f;
				break;
			case 2:
				countupDuration = 2255f;
				break;
			case 3:
				countupDuration = 3189f;
				break;
			case 4:
				countupDuration = 4400f;
				break;
			case 5:
				countupDuration = 4934f;
				break;
			case 6:
				countupDuration = 5603f;
				break;
			case 7:
				countupDuration = 6541f;
				break;
			case 8:
				countupDuration = 7612f;
				break;
			case 9:
				countupDuration = 8950f;
				break;
			case 10:
				countupDuration = 9755f;
				break;
			case 11:
				countupDuration = 11570f;
				break;
			case 12:
				countupDuration = 14409f;
				break;
			case 13:
				countupDuration = 16295f;
				break;
			case 14:
				countupDuration = 18680f;
				break;
			case 15:
				countupDuration = 28510f;
				break;
			case 16:
				countupDuration = 30710f;
				break;
			case 17:
				countupDuration = 39404f;
				break;
			case 18:
				countupDuration = 41170f;
				break;
			case 19:
				countupDuration = 46182f;
				break;
			case 20:
				countupDuration = 55730f;
				break;
			}
			
			// The pause before elevating is set equal to the count-up duration.
			fBigWinPauseBeforeElevatingTime = countupDuration;
			return countupDuration;
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			// Free-spin music goes to full volume only at levels above 3, which means multiples
			// above 5.
			if (m_bDoingFreeSpins && pSample_FreeSpinsMusic != null && iBangupIndex > 3)
				pSample_FreeSpinsMusic.SetVolume(1f);

			// Without a free-spins counter sample, the base call always gets false; otherwise
			// free-spin handling applies only at celebration level 0.
			if (pSample_FreeSpinsCounter == null)
				base.PlayPayingOutSound(false);
			else
				base.PlayPayingOutSound(m_bDoingFreeSpins && iCurrentCelebrationLevel == 0);
		}
	}
}
