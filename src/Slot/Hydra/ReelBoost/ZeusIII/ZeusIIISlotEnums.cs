/*
 * Integer ids for the 17 ZeusIII symbols and two bonus kinds. ZeusIIIAssetMap uses the symbol ids
 * as animator-array indexes and frame-name positions.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII {
    public class ZeusIIISlotEnums {
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_ZEUS = 1;
        public const int SYMBOL_PEGASUS = 2;
        public const int SYMBOL_SHIP = 3;
        public const int SYMBOL_HELMET = 4;
        public const int SYMBOL_VASE = 5;
        public const int SYMBOL_COIN = 6;
        public const int SYMBOL_SPADE = 7;
        public const int SYMBOL_DIAMOND = 8;
        public const int SYMBOL_CLUB = 9;
        public const int SYMBOL_HEART = 10;
        public const int SYMBOL_BONUS = 11;
        public const int SYMBOL_ZEUS_TOP = 12;
        public const int SYMBOL_ZEUS_BOT = 13;
        public const int SYMBOL_ZEUS_WILD = 14;
        public const int SYMBOL_ZEUS_TOP_WILD = 15;
        public const int SYMBOL_ZEUS_BOT_WILD = 16;
        /// <summary>
        /// Equals the literal 17 sizes in ZeusIIIAssetMap and the 17-row pay loop in
        /// ZeusIIIMathClass. None of those read this constant.
        /// </summary>
        public const int SYMBOL_COUNT = 17;

        public const int BONUS_NUDGE = 0;
        public const int BONUS_FULL_REEL_WILDS = 1;
    }
}
