/*
 * Decides whether a win can be celebrated: it can whenever the base payout threshold for the bet
 * and win is nonzero.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD
{
	public class HydraGPlusSlotCelebrationsHD : HydraSlotCelebrations
	{
		public HydraGPlusSlotCelebrationsHD(bool showingCash) : base(showingCash) {}

		public virtual bool IsCelebrationPossible(long betAmount, long winAmount)
		{
			return (GetPayoutThreshold(betAmount, winAmount) != 0);
		}
	}
}
