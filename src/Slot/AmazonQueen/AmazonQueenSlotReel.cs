/*
 * Reel type for Amazon Queen that passes its constructor arguments to SlotReel unchanged and
 * reports one more than the base GetSlotAdjustCount for every slot type.
 */
namespace RENNOTIA.Foundation.Slot.AmazonQueen
{
    public class AmazonQueenSlotReel : SlotReel
    {
        public AmazonQueenSlotReel(int reelIdx, int reelStopCount, FiveReelSlotGame parentGame) : base(reelIdx, reelStopCount, parentGame)
        {
            return;
        } // end Constructor

        public override int GetSlotAdjustCount(SlotTypes slotType)
        {
            return base.GetSlotAdjustCount(slotType) + 1;
        }
    } // end class AmazonQueenSlotReel
}
