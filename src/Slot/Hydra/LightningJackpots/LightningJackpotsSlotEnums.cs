namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    public static class LightningJackpotsSlotEnums
    {
        /// <summary>
        /// The number of symbols of each of the fifteen gig sets (A to O), in the asset map's
        /// strings_GiGs order. The counts are made for this build: six symbols a set.
        /// </summary>
        public static readonly int[] INTS_GIG_SYMBOL_COUNTS = new int[] { 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6 };
    }
}
