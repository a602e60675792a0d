/*
 * Celebration rules for GPlus, adding a check that reports whether a win reaches any payout
 * threshold.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
    using UnityEngine;

	public class HydraGPlusSlotCelebrations : HydraSlotCelebrations 
	{
		public HydraGPlusSlotCelebrations(bool showingCash) : base(showingCash){}
		
		public virtual bool IsCelebrationPossible(long betAmount, long winAmount){
			// Returns true for any nonzero threshold, including a negative one.
			return (GetPayoutThreshold(betAmount, winAmount) != 0);
		}
	}
}
