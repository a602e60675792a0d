namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon
{
    /// <summary>
    /// The special event ids EyeOfTheDragonSlotGame puts in a SlotEventSlotSpecialEvent; listeners
    /// (the game controller's achievement tally, special-event infotexts) key on them. As in the
    /// other games, 0 is the free spins win and 1 the free-spin feature that follows.
    /// </summary>
    public enum SpecialSlotEventType : uint
    {
        TAS_FREE_SPINS_WON_COUNT = 0,   ///< five bonus symbols won the free spins; data is 5
        TAS_FS_RESPIN_COUNT = 1         ///< a free-spin respin locked more than one reel
    }
}
