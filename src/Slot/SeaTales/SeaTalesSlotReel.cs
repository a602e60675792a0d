namespace RENNOTIA.Foundation.Slot.SeaTales
{
    /// <summary>
    /// This class defines a single reel for this game.
    /// </summary>
    public class SeaTalesSlotReel : SlotReel
    {
        /// <summary>
        /// Initialization method.  It is called from the (parent) game's constructor for each
        /// instance of this reel object to be created.
        /// </summary>
        public SeaTalesSlotReel(int reelIdx, int reelStopCount, FiveReelSlotGame parentGame)
            : base(reelIdx, reelStopCount, parentGame)
        {
        }

        /// <summary>
        /// Returns the number of times to adjust the reel in the slot, depending on the symbol
        /// type being stopped on. This version adds one adjustment to the base-class count.
        /// </summary>
        public override int GetSlotAdjustCount(SlotTypes slotType)
        {
            // This reel always takes one more adjustment than the base class gives for the same
            // slot type.
            return base.GetSlotAdjustCount(slotType) + 1;
        }
    }
}
