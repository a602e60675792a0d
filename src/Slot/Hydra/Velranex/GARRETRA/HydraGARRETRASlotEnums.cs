namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
    /// <summary>
    /// Layout for this game. ROW_COUNT is 4 while only 3 rows are visible, so one row per reel is
    /// kept off-screen.
    /// </summary>
    public static class HydraGARRETRASlotEnums
    {
        public const int REEL_COUNT = 5;
        public const int ROW_COUNT = 4;
        public const int ROW_COUNT_VISIBLE = 3;

        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        /// <summary>
        /// Number of reel sets, main plus free; keep it one above the highest set index.
        /// </summary>
        public const int REEL_SET_COUNT = 2;

        public const int PAYLINE_TYPE_NORMAL = 0; //"true" paylines that look across reels, not all combinations
        /// <summary>
        /// Anyway-pay counts every reel-by-row combination from left to right. With 5 reels of 3
        /// visible rows that is 3^5 = 243 ways.
        /// </summary>
        public const int PAYLINE_TYPE_ANYWAYPAY = 1; //every combination of reel and row from left to right
    }
}
