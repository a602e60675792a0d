namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// The bonus ids that games tie to a reel set's collectables (CollectablesSlotInfo.SetReelSetInfo).
    /// </summary>
    public static class CollectablesGameConstants
    {
        // The free spins reel set of the jaguar and leopard game is tied to the free spins bonus
        // (value made for this build).
        public const int SL_JAG_BONUS_REEL = Hydra.HydraCommonSlotEnums.BONUS_FREE_SPINS;
    }
}
