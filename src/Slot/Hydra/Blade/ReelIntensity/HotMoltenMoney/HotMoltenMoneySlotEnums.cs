/*
 * Defines integer constants that name indices and ids for one slot game: positions in a table of
 * screen coordinates, reel-set numbers, symbol ids, bonus kinds and bonus sub-states. Each group
 * is its own numbering starting at 0, so the same number means different things in different
 * groups, and values from two groups must not be mixed. Every member is a public const read
 * through the class name. C# copies const values into the code that uses them, so a changed value
 * only takes effect in assemblies rebuilt against it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
    /// <summary>
    /// Holds only constants and no instance state, so creating an instance gives nothing; the
    /// values belong to the type itself.
    /// </summary>
    public class HotMoltenMoneySlotEnums
    {
        /// <summary>
        /// COORDS_ values run without gaps from 0 to 181, one per coordinate entry, so each can
        /// index an array of length COORDS_COUNT. The first six pair a meter with its font
        /// rectangle for win, total bet and credits.
        /// </summary>
        public const int COORDS_WinMeter = 0;
        public const int COORDS_WinFontRect = 1;
        public const int COORDS_TotalBetMeter = 2;
        public const int COORDS_TotalBetFontRect = 3;
        public const int COORDS_CreditsMeter = 4;
        public const int COORDS_CreditsFontRect = 5;
        public const int COORDS_DenomButton = 6;
        public const int COORDS_PaysHelp01 = 7;
        /// <summary>
        /// The right main reel set takes 8 to 14. Its reels are listed from Reel5 down to Reel1, so
        /// Reel1 has the highest index (12), and its line-pay and game font rectangles follow.
        /// Unlike the free-spin blocks below, it has no ReelFrame entry.
        /// </summary>
        public const int COORDS_Reel_Set_Main_Right_Reel5 = 8;
        public const int COORDS_Reel_Set_Main_Right_Reel4 = 9;
        public const int COORDS_Reel_Set_Main_Right_Reel3 = 10;
        public const int COORDS_Reel_Set_Main_Right_Reel2 = 11;
        public const int COORDS_Reel_Set_Main_Right_Reel1 = 12;
        public const int COORDS_LinePayFontRect_Main_Right = 13;
        public const int COORDS_GameFontRect_Main_Right = 14;
        /// <summary>
        /// The left main reel set repeats the same seven-entry shape at 15 to 21. For either main
        /// set, a reel's index is the set's Reel5 value plus (5 minus the reel number); for
        /// example, left Reel2 is 15 + 3 = 18, which matches 0x12.
        /// </summary>
        public const int COORDS_Reel_Set_Main_Left_Reel5 = 15;
        /// <summary>
        /// Literals switch between hex and decimal here and below, but the values stay consecutive:
        /// 0x13 is 19, and the next value, 20, is written in decimal.
        /// </summary>
        public const int COORDS_Reel_Set_Main_Left_Reel4 = 0x10;
        public const int COORDS_Reel_Set_Main_Left_Reel3 = 0x11;
        public const int COORDS_Reel_Set_Main_Left_Reel2 = 0x12;
        public const int COORDS_Reel_Set_Main_Left_Reel1 = 0x13;
        public const int COORDS_LinePayFontRect_Main_Left = 20;
        public const int COORDS_GameFontRect_Main_Left = 0x15;
        /// <summary>
        /// Entries 22 to 28 hold the free-spin meters and font rectangles, each meter followed by
        /// its font rectangle for the played and remaining counts.
        /// </summary>
        public const int COORDS_FSPlayedMeter = 0x16;
        public const int COORDS_FSPlayedFontRect = 0x17;
        public const int COORDS_FSRemainingMeter = 0x18;
        public const int COORDS_FSRemainingFontRect = 0x19;
        public const int COORDS_FSCreditsFontRect = 0x1a;
        public const int COORDS_FSWinFontRect = 0x1b;
        public const int COORDS_FSTotalBetFontRect = 0x1c;
        /// <summary>
        /// From 29 to 172 come 18 free-spin blocks of eight entries each: frame, Reel5 to Reel1,
        /// game font rectangle, then line-pay font rectangle, which reverses the font rectangle
        /// order used by the main sets. The blocks run 6F to 6A, 5E to 5A, 4D to 4A, then 3C to 3A,
        /// so block k (counting from 0) begins at 29 + 8k; 6E is block 1 and starts at 37, which is
        /// 0x25.
        /// </summary>
        public const int COORDS_ReelFrame_Free_6F = 0x1d;
        public const int COORDS_Reel_Set_Free_6F_Reel5 = 30;
        public const int COORDS_Reel_Set_Free_6F_Reel4 = 0x1f;
        public const int COORDS_Reel_Set_Free_6F_Reel3 = 0x20;
        public const int COORDS_Reel_Set_Free_6F_Reel2 = 0x21;
        public const int COORDS_Reel_Set_Free_6F_Reel1 = 0x22;
        public const int COORDS_GameFontRect_Free_6F = 0x23;
        public const int COORDS_LinePayFontRect_Free_6F = 0x24;
        public const int COORDS_ReelFrame_Free_6E = 0x25;
        public const int COORDS_Reel_Set_Free_6E_Reel5 = 0x26;
        public const int COORDS_Reel_Set_Free_6E_Reel4 = 0x27;
        public const int COORDS_Reel_Set_Free_6E_Reel3 = 40;
        public const int COORDS_Reel_Set_Free_6E_Reel2 = 0x29;
        public const int COORDS_Reel_Set_Free_6E_Reel1 = 0x2a;
        public const int COORDS_GameFontRect_Free_6E = 0x2b;
        public const int COORDS_LinePayFontRect_Free_6E = 0x2c;
        public const int COORDS_ReelFrame_Free_6D = 0x2d;
        public const int COORDS_Reel_Set_Free_6D_Reel5 = 0x2e;
        public const int COORDS_Reel_Set_Free_6D_Reel4 = 0x2f;
        public const int COORDS_Reel_Set_Free_6D_Reel3 = 0x30;
        public const int COORDS_Reel_Set_Free_6D_Reel2 = 0x31;
        public const int COORDS_Reel_Set_Free_6D_Reel1 = 50;
        public const int COORDS_GameFontRect_Free_6D = 0x33;
        public const int COORDS_LinePayFontRect_Free_6D = 0x34;
        public const int COORDS_ReelFrame_Free_6C = 0x35;
        public const int COORDS_Reel_Set_Free_6C_Reel5 = 0x36;
        public const int COORDS_Reel_Set_Free_6C_Reel4 = 0x37;
        public const int COORDS_Reel_Set_Free_6C_Reel3 = 0x38;
        public const int COORDS_Reel_Set_Free_6C_Reel2 = 0x39;
        public const int COORDS_Reel_Set_Free_6C_Reel1 = 0x3a;
        public const int COORDS_GameFontRect_Free_6C = 0x3b;
        public const int COORDS_LinePayFontRect_Free_6C = 60;
        public const int COORDS_ReelFrame_Free_6B = 0x3d;
        public const int COORDS_Reel_Set_Free_6B_Reel5 = 0x3e;
        public const int COORDS_Reel_Set_Free_6B_Reel4 = 0x3f;
        public const int COORDS_Reel_Set_Free_6B_Reel3 = 0x40;
        public const int COORDS_Reel_Set_Free_6B_Reel2 = 0x41;
        public const int COORDS_Reel_Set_Free_6B_Reel1 = 0x42;
        public const int COORDS_GameFontRect_Free_6B = 0x43;
        public const int COORDS_LinePayFontRect_Free_6B = 0x44;
        public const int COORDS_ReelFrame_Free_6A = 0x45;
        public const int COORDS_Reel_Set_Free_6A_Reel5 = 70;
        public const int COORDS_Reel_Set_Free_6A_Reel4 = 0x47;
        public const int COORDS_Reel_Set_Free_6A_Reel3 = 0x48;
        public const int COORDS_Reel_Set_Free_6A_Reel2 = 0x49;
        public const int COORDS_Reel_Set_Free_6A_Reel1 = 0x4a;
        public const int COORDS_GameFontRect_Free_6A = 0x4b;
        public const int COORDS_LinePayFontRect_Free_6A = 0x4c;
        public const int COORDS_ReelFrame_Free_5E = 0x4d;
        public const int COORDS_Reel_Set_Free_5E_Reel5 = 0x4e;
        public const int COORDS_Reel_Set_Free_5E_Reel4 = 0x4f;
        public const int COORDS_Reel_Set_Free_5E_Reel3 = 80;
        public const int COORDS_Reel_Set_Free_5E_Reel2 = 0x51;
        public const int COORDS_Reel_Set_Free_5E_Reel1 = 0x52;
        public const int COORDS_GameFontRect_Free_5E = 0x53;
        public const int COORDS_LinePayFontRect_Free_5E = 0x54;
        public const int COORDS_ReelFrame_Free_5D = 0x55;
        public const int COORDS_Reel_Set_Free_5D_Reel5 = 0x56;
        public const int COORDS_Reel_Set_Free_5D_Reel4 = 0x57;
        public const int COORDS_Reel_Set_Free_5D_Reel3 = 0x58;
        public const int COORDS_Reel_Set_Free_5D_Reel2 = 0x59;
        public const int COORDS_Reel_Set_Free_5D_Reel1 = 90;
        public const int COORDS_GameFontRect_5D = 0x5b;
        public const int COORDS_LinePayFontRect_5D = 0x5c;
        public const int COORDS_ReelFrame_Free_5C = 0x5d;
        public const int COORDS_Reel_Set_Free_5C_Reel5 = 0x5e;
        public const int COORDS_Reel_Set_Free_5C_Reel4 = 0x5f;
        public const int COORDS_Reel_Set_Free_5C_Reel3 = 0x60;
        public const int COORDS_Reel_Set_Free_5C_Reel2 = 0x61;
        public const int COORDS_Reel_Set_Free_5C_Reel1 = 0x62;
        public const int COORDS_GameFontRect_Free_5C = 0x63;
        public const int COORDS_LinePayFontRect_Free_5C = 100;
        public const int COORDS_ReelFrame_Free_5B = 0x65;
        public const int COORDS_Reel_Set_Free_5B_Reel5 = 0x66;
        public const int COORDS_Reel_Set_Free_5B_Reel4 = 0x67;
        public const int COORDS_Reel_Set_Free_5B_Reel3 = 0x68;
        public const int COORDS_Reel_Set_Free_5B_Reel2 = 0x69;
        public const int COORDS_Reel_Set_Free_5B_Reel1 = 0x6a;
        public const int COORDS_GameFontRect_Free_5B = 0x6b;
        public const int COORDS_LinePayFontRect_Free_5B = 0x6c;
        public const int COORDS_ReelFrame_Free_5A = 0x6d;
        public const int COORDS_Reel_Set_Free_5A_Reel5 = 110;
        public const int COORDS_Reel_Set_Free_5A_Reel4 = 0x6f;
        public const int COORDS_Reel_Set_Free_5A_Reel3 = 0x70;
        public const int COORDS_Reel_Set_Free_5A_Reel2 = 0x71;
        public const int COORDS_Reel_Set_Free_5A_Reel1 = 0x72;
        public const int COORDS_GameFontRect_Free_5A = 0x73;
        public const int COORDS_LinePayFontRect_Free_5A = 0x74;
        public const int COORDS_ReelFrame_Free_4D = 0x75;
        public const int COORDS_Reel_Set_Free_4D_Reel5 = 0x76;
        public const int COORDS_Reel_Set_Free_4D_Reel4 = 0x77;
        public const int COORDS_Reel_Set_Free_4D_Reel3 = 120;
        public const int COORDS_Reel_Set_Free_4D_Reel2 = 0x79;
        public const int COORDS_Reel_Set_Free_4D_Reel1 = 0x7a;
        public const int COORDS_GameFontRect_Free_4D = 0x7b;
        public const int COORDS_LinePayFontRect_Free_4D = 0x7c;
        public const int COORDS_ReelFrame_Free_4C = 0x7d;
        public const int COORDS_Reel_Set_Free_4C_Reel5 = 0x7e;
        public const int COORDS_Reel_Set_Free_4C_Reel4 = 0x7f;
        public const int COORDS_Reel_Set_Free_4C_Reel3 = 0x80;
        public const int COORDS_Reel_Set_Free_4C_Reel2 = 0x81;
        public const int COORDS_Reel_Set_Free_4C_Reel1 = 130;
        public const int COORDS_GameFontRect_Free_4C = 0x83;
        public const int COORDS_LinePayFontRect_Free_4C = 0x84;
        public const int COORDS_ReelFrame_Free_4B = 0x85;
        public const int COORDS_Reel_Set_Free_4B_Reel5 = 0x86;
        public const int COORDS_Reel_Set_Free_4B_Reel4 = 0x87;
        public const int COORDS_Reel_Set_Free_4B_Reel3 = 0x88;
        public const int COORDS_Reel_Set_Free_4B_Reel2 = 0x89;
        public const int COORDS_Reel_Set_Free_4B_Reel1 = 0x8a;
        public const int COORDS_GameFontRect_Free_4B = 0x8b;
        public const int COORDS_LinePayFontRect_Free_4B = 140;
        public const int COORDS_ReelFrame_Free_4A = 0x8d;
        public const int COORDS_Reel_Set_Free_4A_Reel5 = 0x8e;
        public const int COORDS_Reel_Set_Free_4A_Reel4 = 0x8f;
        public const int COORDS_Reel_Set_Free_4A_Reel3 = 0x90;
        public const int COORDS_Reel_Set_Free_4A_Reel2 = 0x91;
        public const int COORDS_Reel_Set_Free_4A_Reel1 = 0x92;
        public const int COORDS_GameFontRect_Free_4A = 0x93;
        public const int COORDS_LinePayFontRect_Free_4A = 0x94;
        /// <summary>
        /// 3C, 3B and 3A are blocks 15 to 17. 3A starts at 29 + 8 × 17 = 165, which is 0xa5, and
        /// its line-pay rectangle at 172 closes the block range.
        /// </summary>
        public const int COORDS_ReelFrame_Free_3C = 0x95;
        public const int COORDS_Reel_Set_Free_3C_Reel5 = 150;
        public const int COORDS_Reel_Set_Free_3C_Reel4 = 0x97;
        public const int COORDS_Reel_Set_Free_3C_Reel3 = 0x98;
        public const int COORDS_Reel_Set_Free_3C_Reel2 = 0x99;
        public const int COORDS_Reel_Set_Free_3C_Reel1 = 0x9a;
        public const int COORDS_GameFontRect_Free_3C = 0x9b;
        public const int COORDS_LinePayFontRect_Free_3C = 0x9c;
        public const int COORDS_ReelFrame_Free_3B = 0x9d;
        public const int COORDS_Reel_Set_Free_3B_Reel5 = 0x9e;
        public const int COORDS_Reel_Set_Free_3B_Reel4 = 0x9f;
        public const int COORDS_Reel_Set_Free_3B_Reel3 = 160;
        public const int COORDS_Reel_Set_Free_3B_Reel2 = 0xa1;
        public const int COORDS_Reel_Set_Free_3B_Reel1 = 0xa2;
        public const int COORDS_GameFontRect_Free_3B = 0xa3;
        public const int COORDS_LinePayFontRect_Free_3B = 0xa4;
        public const int COORDS_ReelFrame_Free_3A = 0xa5;
        public const int COORDS_Reel_Set_Free_3A_Reel5 = 0xa6;
        public const int COORDS_Reel_Set_Free_3A_Reel4 = 0xa7;
        public const int COORDS_Reel_Set_Free_3A_Reel3 = 0xa8;
        public const int COORDS_Reel_Set_Free_3A_Reel2 = 0xa9;
        public const int COORDS_Reel_Set_Free_3A_Reel1 = 170;
        public const int COORDS_GameFontRect_Free_3A = 0xab;
        public const int COORDS_LinePayFontRect_Free_3A = 0xac;
        /// <summary>
        /// After the blocks, entries 173 to 181 hold free-spin info text, a help page, navigation
        /// buttons, info text and the retrigger display with its number rectangle.
        /// </summary>
        public const int COORDS_FSInfotext = 0xad;
        public const int COORDS_FSInfoTextNumber = 0xae;
        public const int COORDS_HelpPage04 = 0xaf;
    	public const int COORDS_NextButton = 0xb0;
        public const int COORDS_PreviousButton = 0xb1;
        public const int COORDS_ReturnButton = 0xb2;
    	public const int COORDS_Infotext = 0xb3;
        public const int COORDS_Retrigger = 0xb4;
        public const int COORDS_RetriggerNumberFontRect = 0xb5;
        /// <summary>
        /// One more than the last index (181), so it works as the length of a coordinate array. A
        /// new entry needs the next free value, and this count must be raised with it, or the new
        /// index falls outside arrays sized by it.
        /// </summary>
        public const int COORDS_COUNT = 0xb6;
    	/// <summary>
    	/// Reel-set ids put the left main set first, while the COORDS_ entries list the right main
    	/// set first. Nothing here maps one numbering onto the other, so a reel-set id cannot serve
    	/// as a coordinate offset.
    	/// </summary>
    	public const int REEL_SET_MAIN_LEFT = 0;
    	public const int REEL_SET_MAIN_RIGHT = 1;
    	public const int REEL_SET_FREE_A = 2;
    	public const int REEL_SET_FREE_B = 3;
    	public const int REEL_SET_FREE_C = 4;
    	public const int REEL_SET_FREE_D = 5;
    	public const int REEL_SET_FREE_E = 6;
    	public const int REEL_SET_FREE_F = 7;
    	/// <summary>
    	/// Number of reel-set ids (0 to 7): two main sets plus six free sets, A to F.
    	/// </summary>
    	public const int REEL_SET_COUNT = 8;
        /// <summary>
        /// Symbol ids 0 to 18 have no gaps, so SYMBOL_COUNT can size per-symbol tables.
        /// </summary>
        public const int SYMBOL_WILD = 0;
    	/// <summary>
    	/// The man and the woman each take three consecutive ids (top, middle, bottom), so either
    	/// middle part is its top id plus 1.
    	/// </summary>
    	public const int SYMBOL_MAN_TOP = 1;
    	public const int SYMBOL_MAN_MID = 2;
    	public const int SYMBOL_MAN_BOT = 3;
    	public const int SYMBOL_WOMAN_TOP = 4;
    	public const int SYMBOL_WOMAN_MID = 5;
    	public const int SYMBOL_WOMAN_BOT = 6;
    	public const int SYMBOL_GOLD = 7;
    	public const int SYMBOL_CART = 8;
    	public const int SYMBOL_GOGGLES = 9;
    	public const int SYMBOL_ACE = 10;
    	public const int SYMBOL_KING = 11;
    	public const int SYMBOL_QUEEN = 12;
    	public const int SYMBOL_JACK = 13;
    	public const int SYMBOL_TEN = 14;
    	public const int SYMBOL_NINE = 15;
        /// <summary>
        /// The multiplied wilds sit at 16 and 17, apart from SYMBOL_WILD at 0, so no single
        /// contiguous range covers only the wilds, and a check for any wild has to test all three
        /// ids.
        /// </summary>
        public const int SYMBOL_WILD_2X = 0x10;
    	public const int SYMBOL_WILD_5X = 17;
    	/// <summary>
    	/// The bonus symbol takes the last id, 18, and SYMBOL_COUNT is one past it.
    	/// </summary>
    	public const int SYMBOL_BONUS = 18;
    	public const int SYMBOL_COUNT = 19;
        /// <summary>
        /// Bonus kinds run from 0 to 8 with no count constant to size tables by; the highest id is
        /// BONUS_GUARANTEE at 8.
        /// </summary>
        public const int BONUS_FREE_SPINS = 0;
        public const int BONUS_WHEEL = 1;
        public const int BONUS_MYSTERY_PRIZE = 2;
        public const int BONUS_BAR = 3;
        /// <summary>
        /// The three transition bonuses use 4, 5 and 6, in the order A, B, C.
        /// </summary>
        public const int BONUS_TRANS_IN_A = 4;
        public const int BONUS_TRANS_IN_B = 5;
        public const int BONUS_TRANS_IN_C = 6;
    	public const int BONUS_RETRIGGER = 7;
    	public const int BONUS_GUARANTEE = 8;
    	/// <summary>
    	/// Sub-state ids form a single sequence rather than restarting for each group, so no two
    	/// sub-states share a value; SUB_NONE takes 0.
    	/// </summary>
    	public const int SUB_NONE = 0;
    	/// <summary>
    	/// The bar steps take 1 to 3.
    	/// </summary>
    	public const int SUB_BAR_0 = 1;
    	public const int SUB_BAR_1 = 2;
    	public const int SUB_BAR_2 = 3;
    	/// <summary>
    	/// The wheel steps take 4 to 11, and SUB_WHEEL_END at 11 is the highest of them.
    	/// </summary>
    	public const int SUB_WHEEL_MOVING_IN = 4;
    	public const int SUB_WHEEL_WAIT_FOR_CLICK = 5;
    	public const int SUB_WHEEL_SPINNING = 6;
    	public const int SUB_WHEEL_MOVING_OUT = 7;
    	public const int SUB_WHEEL_MYSTERY_READY = 8;
    	public const int SUB_WHEEL_MYSTERY_SPIN = 9;
    	public const int SUB_WHEEL_MYSTERY3 = 10;
    	public const int SUB_WHEEL_END = 11;
    	/// <summary>
    	/// The transition A steps close the sequence at 12 and 13. With no count constant, 13 is
    	/// the highest sub-state id.
    	/// </summary>
    	public const int SUB_TRANS_IN_A_COIN_FLASH = 12;
        public const int SUB_TRANS_IN_A_END = 13;
    }
}
