namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
    /// <summary>
    /// Shared IDs for symbols, bonus outcomes, coordloader entries and layout sizes.
    /// </summary>
    public class DragonWheelSlotEnums
    {
        #region Constants

        // if there are more than one wheel feature in your game, put
        // the WheelBonus id here: 
        public const int WHEEL_BONUS_ID = 90;

        /// <summary>
        /// IDs are not in name order, so E is 10 while the bonus and wheel symbols fill 5 to 9.
        /// SYMBOL_COUNT must stay one past the highest ID.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_A = 1;
        public const int SYMBOL_B = 2;
        public const int SYMBOL_C = 3;
        public const int SYMBOL_D = 4;
        public const int SYMBOL_E = 10;
        public const int SYMBOLBONUS_A = 8;
        public const int SYMBOLBONUS_B = 6;
        public const int SYMBOLBONUS_C = 5;

        public const int SYMBOLWHEEL_A = 9;
        public const int SYMBOLWHEEL_B = 7;
        public const int SYMBOL_BLANK = 11;
        public const int SYMBOL_COUNT = 12;

        /// <summary>
        /// These bonus outcomes reuse the bonus and wheel symbol IDs; for example, BONUS_ONE_SPIN
        /// equals SYMBOLBONUS_A.
        /// </summary>
        public const int BONUS_ONE_SPIN = 8;
        public const int BONUS_TWO_SPINS = 6;
        public const int BONUS_THREE_SPINS = 5;
        public const int BONUS_DOUBLE_PAY = 7;

        // grab the coords from our coordloader like this
        public const int COORDS_Background = 0;
        /// <summary>
        /// Indices into the coordloader, in order; COORDS_COUNT must stay one past the last one.
        /// </summary>
        public const int COORDS_Reel1 = 1;
        public const int COORDS_Reel2 = 2;
        public const int COORDS_Reel3 = 3;
        public const int COORDS_SymbolSize = 4;
        public const int COORDS_ReelCurve1 = 5;
        public const int COORDS_ReelCurve2 = 6;
        public const int COORDS_ReelCover1 = 7;
        public const int COORDS_ReelCover2 = 8;
        public const int COORDS_ReelCover3 = 9;
        public const int COORDS_PayLines = 10;
        public const int COORDS_PressToSpinClickRect = 11;
        public const int COORDS_COUNT = 12;

        public const int NUM_REELS = 3;
        public const int NUM_ROWS = 5;

        // String hashes and reel hashes have to match index indices
        // if you just follow convention it will all work
        public const int REEL_SET_MAIN = 0;

        #endregion
    }

    /// <summary>
    /// The five symbols that count toward the wheel bonus: the three bonus symbols (one, two and
    /// three spins) and the two wheel symbols.
    /// </summary>
    public enum DragonWheelSymbols
    {
        BONUS_1 = DragonWheelSlotEnums.SYMBOLBONUS_A,
        BONUS_2 = DragonWheelSlotEnums.SYMBOLBONUS_B,
        BONUS_3 = DragonWheelSlotEnums.SYMBOLBONUS_C,
        JACKPOT_POS_3 = DragonWheelSlotEnums.SYMBOLWHEEL_A,
        JACKPOT_POS_4 = DragonWheelSlotEnums.SYMBOLWHEEL_B
    }

    /// <summary>
    /// The coordloader entries the game places its base sprites at; the values are the COORDS_
    /// indices above (the three reel covers follow one another).
    /// </summary>
    public enum DragonWheelHydraBase
    {
        Reel1 = DragonWheelSlotEnums.COORDS_Reel1,
        Reel2 = DragonWheelSlotEnums.COORDS_Reel2,
        Reel3 = DragonWheelSlotEnums.COORDS_Reel3,
        Symbol_Animated_1 = DragonWheelSlotEnums.COORDS_SymbolSize,
        Curve_left = DragonWheelSlotEnums.COORDS_ReelCurve1,
        Curve_right = DragonWheelSlotEnums.COORDS_ReelCurve2,
        Reel1_cover = DragonWheelSlotEnums.COORDS_ReelCover1,
        Paylines_Overlay_Mega = DragonWheelSlotEnums.COORDS_PayLines
    }

    /// <summary>
    /// The game's bonus rounds by unique ID.
    /// </summary>
    public enum BonusRoundType
    {
        DRAGON_WHEEL = DragonWheelSlotEnums.WHEEL_BONUS_ID
    }
}
