namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    /// <summary>
    /// Reel symbol IDs, the same values as the SYMBOL_ constants of TigerTreasuresHDEnum. Each
    /// wild colour has its plain wild (X1), its second art (X1 + 1) and the x3 and x5 wilds. The
    /// mystery symbols follow the last wild, from ART_FG_OFFSET + 1 on: the number in each name
    /// is its ID less ART_FG_OFFSET.
    /// </summary>
    public enum TigerTreasuresHDSymbolID
    {
        WILD = TigerTreasuresHDEnum.SYMBOL_WILD,
        ELEPHANT = TigerTreasuresHDEnum.SYMBOL_ELEPHANT,
        CAMEL = TigerTreasuresHDEnum.SYMBOL_CAMEL,
        TREASURE = TigerTreasuresHDEnum.SYMBOL_TREASURE,
        LOTUS = TigerTreasuresHDEnum.SYMBOL_LOTUS,
        PEACOCK = TigerTreasuresHDEnum.SYMBOL_PEACOCK,
        ACE = TigerTreasuresHDEnum.SYMBOL_ACE,
        KING = TigerTreasuresHDEnum.SYMBOL_KING,
        QUEEN = TigerTreasuresHDEnum.SYMBOL_QUEEN,
        JACK = TigerTreasuresHDEnum.SYMBOL_JACK,
        TEN = TigerTreasuresHDEnum.SYMBOL_TEN,
        NINE = TigerTreasuresHDEnum.SYMBOL_NINE,
        BONUS_1 = TigerTreasuresHDEnum.SYMBOL_BONUS,

        WILD_GREEN_X1 = TigerTreasuresHDEnum.SYMBOL_WILD_GREEN,
        WILD_GREEN_X3 = TigerTreasuresHDEnum.SYMBOL_WILD_GREEN_B,
        WILD_GREEN_X5 = TigerTreasuresHDEnum.SYMBOL_WILD_GREEN_C,
        WILD_PURPLE_X1 = TigerTreasuresHDEnum.SYMBOL_WILD_PURPLE,
        WILD_PURPLE_X3 = TigerTreasuresHDEnum.SYMBOL_WILD_PURPLE_B,
        WILD_PURPLE_X5 = TigerTreasuresHDEnum.SYMBOL_WILD_PURPLE_C,
        WILD_BLUE_X1 = TigerTreasuresHDEnum.SYMBOL_WILD_BLUE,
        WILD_BLUE_X3 = TigerTreasuresHDEnum.SYMBOL_WILD_BLUE_B,
        WILD_BLUE_X5 = TigerTreasuresHDEnum.SYMBOL_WILD_BLUE_C,
        WILD_RED_X1 = TigerTreasuresHDEnum.SYMBOL_WILD_RED,
        WILD_RED_X3 = TigerTreasuresHDEnum.SYMBOL_WILD_RED_B,
        WILD_RED_X5 = TigerTreasuresHDEnum.SYMBOL_WILD_RED_C,
        WILD_YELLOW_X1 = TigerTreasuresHDEnum.SYMBOL_WILD_YELLOW,
        WILD_YELLOW_X3 = TigerTreasuresHDEnum.SYMBOL_WILD_YELLOW_B,
        WILD_YELLOW_X5 = TigerTreasuresHDEnum.SYMBOL_WILD_YELLOW_C,

        ELEPHANT_1_MYSTERY = TigerTreasuresHDEnum.ART_FG_OFFSET + 1,
        CAMEL_2_MYSTERY,
        TREASURE_3_MYSTERY,
        LOTUS_4_MYSTERY,
        PEACOCK_5_MYSTERY,
        ACE_6_MYSTERY,
        KING_7_MYSTERY,
        QUEEN_8_MYSTERY,
        JACK_9_MYSTERY,
        TEN_10_MYSTERY,
        NINE_11_MYSTERY,

        /// <summary>One past the last ID: the size of the symbol art arrays (ART_SYMBOL_COUNT).</summary>
        NUM_REEL_SYMBOLS
    }
}
