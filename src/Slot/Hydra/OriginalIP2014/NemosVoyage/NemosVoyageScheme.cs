namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    /// <summary>
    /// States of the depth pressure meter and the popups it turns on by index (the order of the
    /// asset map's pTexture_Popups: the resurface popup, shown for the normal spins while the
    /// meter ascends, comes first).
    /// </summary>
    public class NemosVoyageScheme
    {
        public const int DEPTH_STATE_DESCENSION = 0;
        public const int DEPTH_STATE_ASCENSION = 1;
        public const int DEPTH_STATE_PAUSED = 2;

        public const int POPUP_NORMALSPIN = 0;
    }
}
