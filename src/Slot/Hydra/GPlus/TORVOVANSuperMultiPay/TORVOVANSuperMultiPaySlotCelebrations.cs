namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    /// <summary>
    /// The super multi pay games' celebrations: the G+ bangup levels, with the free spin music and
    /// the main area celebration's place set by the game (it moves between the base and free spin
    /// reels).
    /// </summary>
    public class TORVOVANSuperMultiPaySlotCelebrations : WMSGPlusSlotCelebrations
    {
        public TORVOVANSuperMultiPaySlotCelebrations(bool showingCash) : base(showingCash)
        {
        }

        public void InitFreeSpinMusic(PhantomSample pMusic)
        {
            SetFreeSpinsMusic(pMusic);
        }

        /// <summary>
        /// Centres the celebration level's main area particles on pMid.
        /// </summary>
        public void SetMainAreaCelebrationPosition(PhantomPoint pMid, int iCelebrationLevel)
        {
            SetMainAreaParticleSystemMidPosition(pMid, iCelebrationLevel);
        }
    }
}
