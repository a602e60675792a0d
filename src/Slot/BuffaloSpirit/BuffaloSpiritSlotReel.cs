/*
 * Builds a reel that keeps the base reel's behaviour but reports a slot adjust count one above the
 * base value.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.BuffaloSpirit
{
    public class BuffaloSpiritSlotReel : SlotReel
    {
        public BuffaloSpiritSlotReel(int reelIdx, int reelStopCount, FiveReelSlotGame parentGame)
            : base(reelIdx, reelStopCount, parentGame)
        {

        }

        public override int GetSlotAdjustCount(SlotTypes slotType)
        {
            // For every slot type the base result grows by one, so a base count of 2 yields 3.
            return base.GetSlotAdjustCount(slotType) + 1;
        }
    }
}
