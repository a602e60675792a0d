/*
 * Defines the integer ids the Lunaris math uses for reel sets, symbols, mystery slots and atlas
 * entries. Symbol ids form one run from 0 to 54: regular symbols 0 to 20, colossal symbols 21 to
 * 49 and mystery symbols 50 to 54. LunarisMathClass depends on this order in three places. It
 * tests id ranges when merging colossal flower variants, it takes id % 50 to name mystery tables,
 * and it loops up to SYMBOL_COUNT_TOTAL for pays. Renumbering any block changes all three
 * behaviours.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot.Lunaris
{
	public class LunarisSlotEnums
	{
		// reel set
		public const int REEL_SET_MAIN = 0;
		/// <summary>
		/// This is the outer index LunarisMathClass uses for free-spin weights.
		/// </summary>
		public const int REEL_SET_FREE = 1;
		/// <summary>
		/// This matches the outer size of the reel weight arrays.
		/// </summary>
		public const int REEL_SET_COUNT = 2;
		
		// symbols
		public const int SYMBOL_WILD = 0;
		/// <summary>
		/// Each flower base id is followed by its variants: red uses 1 to 5 and blue uses 6 to 10.
		/// </summary>
		public const int SYMBOL_A_RED_FLOWER_SYMBOL = 1;
		public const int SYMBOL_A_RED_FLOWER_A = 2;
		public const int SYMBOL_A_RED_FLOWER_B = 3;
		public const int SYMBOL_A_RED_FLOWER_C = 4;
		public const int SYMBOL_A_RED_FLOWER_D = 5;
		public const int SYMBOL_B_BLUE_FLOWER_SYMBOL = 6;
		public const int SYMBOL_B_BLUE_FLOWER_A = 7;
		public const int SYMBOL_B_BLUE_FLOWER_B = 8;
		public const int SYMBOL_B_BLUE_FLOWER_C = 9;
		public const int SYMBOL_B_BLUE_FLOWER_D = 10;
		public const int SYMBOL_C_SPYGLASS = 11;
		public const int SYMBOL_D_SHIELD_GUY = 12;
		public const int SYMBOL_E_ELEPHANT_CONSTELLATION = 13;
		public const int SYMBOL_F_SCORPION_CONSTELLATION = 14;
		public const int SYMBOL_G_CLOVER = 15;
		public const int SYMBOL_H_DIAMOND = 16;
		public const int SYMBOL_I_CLUB = 17;
		public const int SYMBOL_J_HEART = 18;
		/// <summary>
		/// IsMainBonusSymbol tests for these two ids.
		/// </summary>
		public const int SYMBOL_BONUS_A = 19;
		public const int SYMBOL_BONUS_B = 20;
		public const int SYMBOL_COLOSSAL_WILD = 21;
		/// <summary>
		/// Red colossal variants A to H (23 to 30) collapse to this id in GetSymbolToChangeTo.
		/// </summary>
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_SYMBOL = 22;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_A = 23;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_B = 24;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_C = 25;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_D = 26;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_E = 27;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_F = 28;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_G = 29;
		public const int SYMBOL_A_COLOSSAL_RED_FLOWER_H = 30;
		/// <summary>
		/// Blue colossal variants A to H (32 to 39) collapse to this id. The id also marks the
		/// upper bound of the red range.
		/// </summary>
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_SYMBOL = 31;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_A = 32;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_B = 33;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_C = 34;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_D = 35;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_E = 36;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_F = 37;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_G = 38;
		public const int SYMBOL_B_COLOSSAL_BLUE_FLOWER_H = 39;
		public const int SYMBOL_C_COLOSSAL_SPYGLASS = 40;
		public const int SYMBOL_D_COLOSSAL_SHIELD_GUY = 41;
		public const int SYMBOL_E_COLOSSAL_ELEPHANT_CONSTELLATION = 42;
		public const int SYMBOL_F_COLOSSAL_SCORPION_CONSTELLATION = 43;
		public const int SYMBOL_G_COLOSSAL_CLOVER = 44;
		public const int SYMBOL_H_COLOSSAL_DIAMOND = 45;
		public const int SYMBOL_I_COLOSSAL_CLUB = 46;
		public const int SYMBOL_J_COLOSSAL_HEART = 47;
		/// <summary>
		/// IsColossalBonusSymbol tests for these two ids.
		/// </summary>
		public const int SYMBOL_COLOSSAL_BONUS_A = 48;
		public const int SYMBOL_COLOSSAL_BONUS_B = 49;
		/// <summary>
		/// id % 50 turns these ids into 0 to 4, which equal MYSTERY_SYMBOL_A to MYSTERY_SYMBOL_E.
		/// </summary>
		public const int SYMBOL_MYST_A = 50;
		public const int SYMBOL_MYST_B = 51;
		public const int SYMBOL_MYST_C = 52;
		public const int SYMBOL_MYST_D = 53;
		public const int SYMBOL_MYST_E = 54;

		/// <summary>
		/// The block sizes are 21 + 29 + 5 = 55, which equals SYMBOL_COUNT_TOTAL.
		/// </summary>
		public const int SYMBOL_MAIN_COUNT = 21;
		public const int SYMBOL_COLOSSAL_COUNT = 29;
		public const int SYMBOL_MYSTERY_COUNT = 5;
		public const int SYMBOL_COUNT_TOTAL = 55;

		public const int NUMBER_MYSTERY_SYMBOLS_TO_GENERATE = 0;

		public const int MYSTERY_SYMBOL_A = 0;
		public const int MYSTERY_SYMBOL_B = 1;
		public const int MYSTERY_SYMBOL_C = 2;
		public const int MYSTERY_SYMBOL_D = 3;
		public const int MYSTERY_SYMBOL_E = 4;

		/// <summary>
		/// Atlas Enums for regular symbols
		/// </summary>
		
		public const int ASSET_WILD_SYMBOL = 0;
		public const int ASSET_RED_FLOWER = 1;
		public const int ASSET_BLUE_FLOWER = 2;
		public const int ASSET_CLOVER = 0;
		public const int ASSET_DIAMOND = 1;
		public const int ASSET_SPADE = 2;
		public const int ASSET_HEART = 3;
		public const int ASSET_SPYGLASS = 0;
		public const int ASSET_SHIELD_GUY = 1;
		public const int ASSET_ELEPHANT_CONSTELLATION = 2;
		public const int ASSET_SCORPION_CONSTELLATION = 3;
		/// <summary>
		/// Red flower variants use 0 to 3, blue use 4 to 7 and bonus uses 8 to 9, forming one run
		/// of ten.
		/// </summary>
		public const int ASSET_RED_FLOWER_SYMBOL_A = 0;
		public const int ASSET_RED_FLOWER_SYMBOL_B = 1;
		public const int ASSET_RED_FLOWER_SYMBOL_C = 2;
		public const int ASSET_RED_FLOWER_SYMBOL_D = 3;
		public const int ASSET_BLUE_FLOWER_SYMBOL_A = 4;
		public const int ASSET_BLUE_FLOWER_SYMBOL_B = 5;
		public const int ASSET_BLUE_FLOWER_SYMBOL_C = 6;
		public const int ASSET_BLUE_FLOWER_SYMBOL_D = 7;
		public const int ASSET_BONUS_SYMBOL_A = 8;
		public const int ASSET_BONUS_SYMBOL_B = 9;

		/// <summary>
		/// Atlas Enums for colossal symbols
		/// </summary>

		public const int ASSET_COLOSSAL_WILD_SYMBOL = 0;
		public const int ASSET_COLOSSAL_RED_FLOWER = 1;
		public const int ASSET_COLOSSAL_BLUE_FLOWER = 2;
		public const int ASSET_COLOSSAL_CLOVER = 0;
		public const int ASSET_COLOSSAL_DIAMOND = 1;
		public const int ASSET_COLOSSAL_SPADE = 2;
		public const int ASSET_COLOSSAL_HEART = 3;
		public const int ASSET_COLOSSAL_SPYGLASS = 0;
		public const int ASSET_COLOSSAL_SHIELD_GUY = 1;
		public const int ASSET_COLOSSAL_ELEPHANT_CONSTELLATION = 2;
		public const int ASSET_COLOSSAL_SCORPION_CONSTELLATION = 3;
		/// <summary>
		/// The colossal run follows the same pattern with eight variants per flower: red 0 to 7,
		/// blue 8 to 15 and bonus 16 to 17.
		/// </summary>
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_A = 0;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_B = 1;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_C = 2;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_D = 3;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_E = 4;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_F = 5;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_G = 6;
		public const int ASSET_COLOSSAL_RED_FLOWER_SYMBOL_H = 7;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_A = 8;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_B = 9;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_C = 10;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_D = 11;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_E = 12;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_F = 13;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_G = 14;
		public const int ASSET_COLOSSAL_BLUE_FLOWER_SYMBOL_H = 15;
		public const int ASSET_COLOSSAL_BONUS_SYMBOL_A = 16;
		public const int ASSET_COLOSSAL_BONUS_SYMBOL_B = 17;

	}
}
