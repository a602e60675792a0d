/*
 * Holds the integer IDs shared by the Giants Gold code: two reel sets, the symbol IDs, and a
 * separate index range for screen coordinates. Symbol IDs split into a normal block from 0 to 21
 * and a colossal block from 22 to 67. The math model relies on fixed offsets inside each block, so
 * inserting or renumbering a constant changes which symbol a clump turns into.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold {
	public class GiantsGoldSlotEnums {
		/// <summary>
		/// Numbered in the same order, main then free, as the reel probability keys the math model
		/// adds in its constructor.
		/// </summary>
		public const int REEL_SET_MAIN	= 0;
		public const int REEL_SET_FREE	= 1;

		//this is a bit weird because there is no WLD symbol and we do it in special way
		public const int SYMBOL_WILD						= 0;
		/// <summary>
		/// A_1 to A_4 and B_1 to B_4 must stay consecutive, because the math model turns a small
		/// clump into one of them by adding the clump's offset from SYMBOL_CLUMP_A to 1 or 5; for
		/// example, clump 19 with chosen symbol 5 gives 5 + 2 = 7, which is SYMBOL_B_3.
		/// </summary>
		public const int SYMBOL_A_1							= 1;
		public const int SYMBOL_A_2							= 2;
		public const int SYMBOL_A_3							= 3;
		public const int SYMBOL_A_4							= 4;
		public const int SYMBOL_B_1							= 5;
		public const int SYMBOL_B_2							= 6;
		public const int SYMBOL_B_3							= 7;
		public const int SYMBOL_B_4							= 8;
		public const int SYMBOL_C							= 9;
		public const int SYMBOL_D							= 10;
		public const int SYMBOL_E							= 11;
		public const int SYMBOL_F							= 12;
		public const int SYMBOL_G							= 13;
		public const int SYMBOL_H							= 14;
		public const int SYMBOL_I							= 15;
		public const int SYMBOL_J							= 16;
		/// <summary>
		/// These four IDs, 17 through 20, are the ones the math model treats as small clump
		/// symbols, and any other ID below 22 is returned unchanged.
		/// </summary>
		public const int SYMBOL_CLUMP_A						= 17;
		public const int SYMBOL_CLUMP_B						= 18;
		public const int SYMBOL_CLUMP_C						= 19;
		public const int SYMBOL_CLUMP_D						= 20;
		/// <summary>
		/// Returned in place of a small clump on reels 0, 2 and 4 when the bonus clump weight table
		/// draws 1.
		/// </summary>
		public const int SYMBOL_BONUS						= 21;
		/// <summary>
		/// Shares its value with SYMBOL_COL_WILD because it is the count of IDs 0 to 21, and the
		/// colossal block starts right after them.
		/// </summary>
		public const int SYMBOL_NORMAL_COUNT				= 22;
		public const int SYMBOL_COL_WILD				    = 22;
		/// <summary>
		/// COL_A_1 to COL_A_12 and COL_B_1 to COL_B_12 must stay consecutive for the same reason as
		/// the small A and B runs, with SYMBOL_COL_CLUMP_A as the base; for example, colossal clump
		/// 60 with chosen symbol 23 gives 23 + 4 = 27, which is SYMBOL_COL_A_5.
		/// </summary>
		public const int SYMBOL_COL_A_1						= 23;
		public const int SYMBOL_COL_A_2						= 24;
		public const int SYMBOL_COL_A_3						= 25;
		public const int SYMBOL_COL_A_4						= 26;
		public const int SYMBOL_COL_A_5						= 27;
		public const int SYMBOL_COL_A_6						= 28;
		public const int SYMBOL_COL_A_7						= 29;
		public const int SYMBOL_COL_A_8						= 30;
		public const int SYMBOL_COL_A_9						= 31;
		public const int SYMBOL_COL_A_10					= 32;
		public const int SYMBOL_COL_A_11					= 33;
		public const int SYMBOL_COL_A_12					= 34;
		public const int SYMBOL_COL_B_1						= 35;
		public const int SYMBOL_COL_B_2						= 36;
		public const int SYMBOL_COL_B_3						= 37;
		public const int SYMBOL_COL_B_4						= 38;
		public const int SYMBOL_COL_B_5						= 39;
		public const int SYMBOL_COL_B_6						= 40;
		public const int SYMBOL_COL_B_7						= 41;
		public const int SYMBOL_COL_B_8						= 42;
		public const int SYMBOL_COL_B_9						= 43;
		public const int SYMBOL_COL_B_10					= 44;
		public const int SYMBOL_COL_B_11					= 45;
		public const int SYMBOL_COL_B_12					= 46;
		public const int SYMBOL_COL_C						= 47;
		public const int SYMBOL_COL_D						= 48;
		public const int SYMBOL_COL_E						= 49;
		public const int SYMBOL_COL_F						= 50;
		public const int SYMBOL_COL_G						= 51;
		public const int SYMBOL_COL_H						= 52;
		public const int SYMBOL_COL_I						= 53;
		public const int SYMBOL_COL_J						= 54;
		/// <summary>
		/// Returned in place of a colossal clump on reels 5, 7 and 9 when the bonus clump weight
		/// table draws 1.
		/// </summary>
		public const int SYMBOL_COL_BONUS					= 55;
		/// <summary>
		/// The twelve IDs 56 to 67 are the ones the math model checks as colossal clumps, and
		/// together with 17 to 20 they are the only IDs it replaces with a chosen symbol.
		/// </summary>
		public const int SYMBOL_COL_CLUMP_A					= 56;
		public const int SYMBOL_COL_CLUMP_B					= 57;
		public const int SYMBOL_COL_CLUMP_C					= 58;
		public const int SYMBOL_COL_CLUMP_D					= 59;
		public const int SYMBOL_COL_CLUMP_E					= 60;
		public const int SYMBOL_COL_CLUMP_F					= 61;
		public const int SYMBOL_COL_CLUMP_G					= 62;
		public const int SYMBOL_COL_CLUMP_H					= 63;
		public const int SYMBOL_COL_CLUMP_I					= 64;
		public const int SYMBOL_COL_CLUMP_J					= 65;
		public const int SYMBOL_COL_CLUMP_K					= 66;
		public const int SYMBOL_COL_CLUMP_L					= 67;
		/// <summary>
		/// One past the highest symbol ID, so it can size arrays indexed by symbol.
		/// </summary>
		public const int SYMBOL_COUNT						= 68;
		/// <summary>
		/// Coordinate indexes form their own range starting again at 0, so a COORDS value can equal
		/// a symbol ID without referring to the same thing.
		/// </summary>
		public const int COORDS_InfoText					= 0;
		public const int COORDS_TallyScreen					= 1;
		public const int COORDS_IntroTransFont_01			= 2;
		public const int COORDS_IntroTransFont_02			= 3;
		public const int COORDS_TallyFont					= 4;
		public const int COORDS_HelpScreenBG				= 5;
		public const int COORDS_TORVOVAN							= 6;
		public const int COORDS_PayTable					= 7;
		public const int COORDS_HelpText_01					= 8;
		public const int COORDS_HelpSymbol_01				= 9;
		public const int COORDS_HelpSymbol_02				= 10;
		public const int COORDS_HelpSymbol_03				= 11;
		public const int COORDS_HelpText_02					= 12;
		public const int COORDS_PayTabelContinued			= 13;
		public const int COORDS_HelpSymbol_04				= 14;
		public const int COORDS_HelpSymbol_05				= 15;
		public const int COORDS_HelpSymbol_06				= 16;
		public const int COORDS_HelpSumbol_07				= 17;
		public const int COORDS_HelpSymbol_08				= 18;
		public const int COORDS_HelpSymbol_09				= 19;
		public const int COORDS_HelpSymbol_10				= 20;
		public const int COORDS_HelpSymbol_11				= 21;
		public const int COORDS_BaseGamePlay				= 22;
		public const int COORDS_HelpReelSet					= 23;
		public const int COORDS_HelpText_03					= 24;
		public const int COORDS_HelpText_04					= 25;
		public const int COORDS_HelpText_06					= 26;
		public const int COORDS_FreeSpinsBonus				= 27;
		public const int COORDS_HelpText_07					= 28;
		public const int COORDS_HelpText_08					= 29;
		public const int COORDS_HelpText_09					= 30;
		public const int COORDS_HelpText_10					= 31;
		public const int COORDS_HelpText_11					= 32;
		public const int COORDS_HelpText_12					= 33;
		public const int COORDS_HelpText_13					= 34;
		public const int COORDS_HelpText_14					= 35;
		public const int COORDS_WinLines					= 36;
		public const int COORDS_HelpText_15					= 37;
		public const int COORDS_HelpPay_01					= 38;
		public const int COORDS_HelpPay_02					= 39;
		public const int COORDS_HelpPay_03					= 40;
		public const int COORDS_HelpPay_04					= 41;
		public const int COORDS_HelpPay_06					= 42;
		public const int COORDS_HelpPay_05					= 43;
		public const int COORDS_HelpPay_07					= 44;
		public const int COORDS_HelpPay_08					= 45;
		public const int COORDS_HelpText_16					= 46;
		public const int COORDS_HelpText_17					= 47;
		public const int COORDS_HelpPay_09					= 48;
		public const int COORDS_HelpPay_10					= 49;
		public const int COORDS_HelpPay_11					= 50;
		public const int COORDS_HelpPay_12					= 51;
		public const int COORDS_HelpPay_13					= 52;
		public const int COORDS_HelpPay_14					= 53;
		/// <summary>
		/// One past the last coordinate index, 53.
		/// </summary>
		public const int COORDS_COUNT						= 54;
	}
}
