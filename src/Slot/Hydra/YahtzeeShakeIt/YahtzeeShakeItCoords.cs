namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    /// <summary>
    /// Rects of the game's coordinate file. The index is made for this build.
    /// </summary>
    public static class YahtzeeShakeItCoords
    {
        public enum ID
        {
            // one symbol cell of a base game reel
            BG_REEL_SYMBOL = 0,
        }
    }
}
