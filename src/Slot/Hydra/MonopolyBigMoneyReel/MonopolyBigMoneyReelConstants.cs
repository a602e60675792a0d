namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
    public static class MonopolyBigMoneyReelConstants
    {
        // the base game wheel's stops: five bill values, then the same five again
        public const int NUM_WHEEL_SYMBOLS = 10;
    }

    /// <summary>
    /// The cash reels' bill symbols, in the order of the CASH_SYMBOL_ IDs of
    /// MonopolyBigMoneyReelSlotEnums (the 30 and 1000 bills show as the spins multiplier and the
    /// 10k bill).
    /// </summary>
    public enum BillSymbolEnum
    {
        Bill20 = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_20,
        Bill50 = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_50,
        Bill100 = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_100,
        Bill200 = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_200,
        Bill500 = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_500,
        CountUp = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_BLANK,
        SpinsMultiplier = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_30,
        Bill10k = MonopolyBigMoneyReelSlotEnums.CASH_SYMBOL_1000,
    }

    /// <summary>
    /// Rects of the game's coordinate file that the utility wheel bonus reads.
    /// </summary>
    public enum MonopolyBigMoneyReelRectID
    {
        RECT_ID__UTILITY_WHEEL = MonopolyBigMoneyReelSlotEnums.COORDS_Bonus_Wheel_Reel,
        RECT_ID__UTILITY_WHEEL_SYMBOL = MonopolyBigMoneyReelSlotEnums.COORDS_Bonus_Wheel_SymSize,
        RECT_ID__BG_WHEEL_CURVE_LEFT = MonopolyBigMoneyReelSlotEnums.COORDS_Wheel_Curve1,
        RECT_ID__BG_WHEEL_CURVE_RIGHT = MonopolyBigMoneyReelSlotEnums.COORDS_Wheel_Curve2,
        RECT_ID__BONUS_METER = MonopolyBigMoneyReelSlotEnums.COORDS_BonusMeterFontRect,
    }

    /// <summary>
    /// The reel ID the utility wheel's single reel reports its landing under.
    /// </summary>
    public enum MonopolyBigMoneyReelReelID
    {
        SLOTS_REEL = 0,
    }

    /// <summary>
    /// Visible rows of a reel: the utility wheel shows three, as a reel of the 3x5 base game does.
    /// </summary>
    public enum MonopolyBigMoneyReelSlotHeightID
    {
        BASE_3x5 = 3,
    }
}
