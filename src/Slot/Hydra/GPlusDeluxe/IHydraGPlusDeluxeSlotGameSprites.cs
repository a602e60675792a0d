namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
    /// <summary>
    /// This PlayBonusHit differs from the uncommon one, which takes a landed-symbol count instead
    /// of a point.
    /// </summary>
    public interface IHydraGPlusDeluxeSlotGameSprites : IHydraGPlusDeluxeSprites
    {
        // Play the respective animation with the requested running time
        void PlayBonusHit( PhantomPoint pMidPoint, float fTime );
    }
}
