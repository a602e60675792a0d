namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    public static class YahtzeeShakeItSlotEnums
    {
        /// <summary>
        /// The reel symbols, in the order of the asset map's symbol tile maps.
        /// </summary>
        public enum SYMBOLS
        {
            SYM_WILD = 0,
            SYM_A,
            SYM_B,
            SYM_C,
            SYM_D,
            SYM_E,
            SYM_F,
            SYM_G,
            SYM_H,
            SYM_I,
            SYM_BONUS,
        }

        /// <summary>
        /// Layers of the big win composition that each take a light sprite. The values are made
        /// for this build.
        /// </summary>
        public static readonly int[] LAYERS_BigWin_Lights = new int[] { 1, 2, 3, 4 };
    }
}
