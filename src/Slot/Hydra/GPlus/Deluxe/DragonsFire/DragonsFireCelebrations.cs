/*
 * Lets a win amount be shown early. DoSpoofOffsetCountup adds an offset to the win accumulator and
 * sets the celebration level from it, and the next AddToAccumulator subtracts that offset.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.DragonsFire
{
	public class DragonsFireCelebrations : HydraGPlusDeluxeSlotCelebrations
	{
		long lSpoofOffset;
		
		public DragonsFireCelebrations(bool showingCash) : base(showingCash)
		{
		}

		public void DoSpoofOffsetCountup(long i64Offset, long totalBet, float fWhen)
		{
			lSpoofOffset = i64Offset;
			m_Accumulator_winAmount.Add(i64Offset, 0, fWhen);
			iCurrentCelebrationLevel = GetPayoutThreshold(totalBet, i64Offset);
		}

		protected override void AddToAccumulator(long credits, float fDuration, float fTime)
		{
			long modifiedCredits = credits - lSpoofOffset;
			base.AddToAccumulator(modifiedCredits, fDuration, fTime);
			// The offset is cleared so only the first add after a spoof is reduced; e.g. an offset
			// of 500 followed by 2000 credits adds 1500.
			lSpoofOffset = 0;
		}
	}
}
