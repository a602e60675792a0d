/*
 * A reel that reports one more adjust count than the base SlotReel for every slot type and
 * otherwise behaves like its base.
 */
namespace RENNOTIA.Foundation.Slot.Kronos
{
    public class KronosSlotReel : SlotReel
    {
        public KronosSlotReel( int reelIdx, int reelStopCount, FiveReelSlotGame parentGame ) : base ( reelIdx, reelStopCount, parentGame )
        {
        }

        public override int GetSlotAdjustCount(SlotTypes slotType)
        {
            return ( base.GetSlotAdjustCount(slotType) + 1 );
        }
    }
}
