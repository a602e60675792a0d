namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Settings the classic line's games share whatever their grid: the most reels a game of the
    /// line has and the scale of art drawn for the HD stage (1 on the stage the art is made for).
    /// </summary>
    public static class TORVOVANSlotGame
    {
        public const int MAX_REEL_COUNT = 5;

        public static float CONFIG_hdScaleX = 1f;
        public static float CONFIG_hdScaleY = 1f;
    }
}
