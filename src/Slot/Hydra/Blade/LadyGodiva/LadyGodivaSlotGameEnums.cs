/*
 * Integer constants for this game: reel set indices, symbol indices, slots in a table of layout
 * coordinates, and bonus state values. Within the reel set, symbol and coordinate groups the
 * values run on from zero with no gaps, and each group's count constant is one past its last
 * value. The renderer and winstack compare symbol indices against these values, and the winstack
 * also uses the literal values 21 to 23.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	public class LadyGodivaSlotGameEnums
	{
		/// <summary>
		/// Reel set indices. REELSET_COUNT equals the number of reel sets defined here, so it can
		/// size an array with one entry per reel set.
		/// </summary>
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;

		public const int REELSET_COUNT = 2;

		/// <summary>
		/// Symbol indices. The renderer treats SYMBOL_LADY_GODIVA3A, 3B and 3C (21 to 23) as the
		/// top, middle and bottom cells of one piece three cells tall. The winstack draws those
		/// three indices with the sprite for SYMBOL_LADY_GODIVA (1).
		/// </summary>
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_LADY_GODIVA = 1;
		public const int SYMBOL_MAN = 2;
		public const int SYMBOL_KITTY = 3;
		public const int SYMBOL_TIARA = 4;
		public const int SYMBOL_LETTER = 5;
		public const int SYMBOL_MANDOLIN = 6;
		public const int SYMBOL_ROSE = 7;
		public const int SYMBOL_ACE = 8;
		public const int SYMBOL_KING = 9;
		public const int SYMBOL_QUEEN = 10;
		public const int SYMBOL_QUEEN_A = 11;
		public const int SYMBOL_QUEEN_B = 12;
		public const int SYMBOL_QUEEN_C = 13;
		public const int SYMBOL_JACK = 14;
		public const int SYMBOL_JACK_A = 15;
		public const int SYMBOL_JACK_B = 16;
		public const int SYMBOL_JACK_C = 17;
		public const int SYMBOL_TEN = 18;
		public const int SYMBOL_NINE = 19;
		public const int SYMBOL_EIGHT = 20;
		public const int SYMBOL_LADY_GODIVA3A = 21;
		public const int SYMBOL_LADY_GODIVA3B = 22;
		public const int SYMBOL_LADY_GODIVA3C = 23;
		public const int SYMBOL_BONUS = 24;
		public const int SYMBOL_WILD_QUEEN_A = 25;
		public const int SYMBOL_WILD_QUEEN_B = 26;
		public const int SYMBOL_WILD_QUEEN_C = 27;
		public const int SYMBOL_WILD_JACK_A = 28;
		public const int SYMBOL_WILD_JACK_B = 29;
		public const int SYMBOL_WILD_JACK_C = 30;

		/// <summary>
		/// SYMBOL_BASE_COUNT (25) covers indices 0 through 24, ending at SYMBOL_BONUS.
		/// SYMBOL_FREE_COUNT (31) also covers the six wild queen and wild jack variants, 25 through
		/// 30.
		/// </summary>
		public const int SYMBOL_BASE_COUNT = 25;
		public const int SYMBOL_FREE_COUNT = 31;
	
		/// <summary>
		/// Coordinate slot indices run from 0 to 63. COORDS_COUNT (64) is one past the last index,
		/// so it can size the coordinate table.
		/// </summary>
		public const int COORDS_ReelPlate = 0;
		public const int COORDS_ReelFrame = 1;
		public const int COORDS_SymbolSize = 2;

		public const int COORDS_Reel1 = 3;
		public const int COORDS_Reel2 = 4;
		public const int COORDS_Reel3 = 5;
		public const int COORDS_Reel4 = 6;
		public const int COORDS_Reel5 = 7;
		public const int COORDS_Reel6 = 8;
		public const int COORDS_SidePanelLeft = 9;
		public const int COORDS_SidePanelRight = 10;

		public const int COORDS_ReelFrame80Percent = 11;
		public const int COORDS_Reel180Percent = 12;
		public const int COORDS_Reel280Percent = 13;
		public const int COORDS_Reel380Percent = 14;
		public const int COORDS_Reel480Percent = 15;
		public const int COORDS_Reel580Percent = 16;
		public const int COORDS_Reel680Percent = 17;

		public const int COORDS_WinMeter = 18;
		public const int COORDS_BankrollMeter = 19;
		public const int COORDS_TotalBetMeter = 20;
		public const int COORDS_TotalBetFontRect = 21;
		public const int COORDS_WinFontRect = 22;
		public const int COORDS_BankrollFontRect = 23;
		public const int COORDS_FreeSpinsRemaining = 24;
		public const int COORDS_FSRemainingFontRect = 25;

		public const int COORDS_HelpPage = 26;
		public const int COORDS_NextButton = 27;
		public const int COORDS_ReturnToGame = 28;
		public const int COORDS_Previous = 29;
		public const int COORDS_HelpButton = 30;

		public const int COORDS_WinStackFrame = 31;
		public const int COORDS_PaysText = 32;
		public const int COORDS_WinStackReelFrame = 33;
		public const int COORDS_WinStackReel1 = 34;
		public const int COORDS_WinStackReel2 = 35;
		public const int COORDS_WinStackReel3 = 36;
		public const int COORDS_WinStackReel4 = 37;
		public const int COORDS_WinStackReel5 = 38;
		public const int COORDS_WinStackReel6 = 39;
		public const int COORDS_MiniReelText = 40;
		public const int COORDS_MiniReelLineFontRect = 41;
		/// <summary>
		/// The way text slots are numbered in reverse: COORDS_WaysText_06 is 42 and
		/// COORDS_WaysText_01 is 47.
		/// </summary>
		public const int COORDS_WaysText_06 = 42;
		public const int COORDS_WaysText_05 = 43;
		public const int COORDS_WaysText_04 = 44;
		public const int COORDS_WaysText_03 = 45;
		public const int COORDS_WaysText_02 = 46;
		public const int COORDS_WaysText_01 = 47;
		public const int COORDS_PaysFontRect = 48;
		public const int COORDS_WinStackBonusSymbol_01 = 49;
		public const int COORDS_WinStackBonusSymbol_02 = 50;
		public const int COORDS_WinStackBonusSymbol_03 = 51;
		public const int COORDS_WinStackBonusSymbol_04 = 52;
		public const int COORDS_WinStackBonusSymbol_05 = 53;
		public const int COORDS_WinStackBonusSymbol_06 = 54;

		public const int COORDS_Logo = 55;
		public const int COORDS_BonusTriggerText = 56;
		public const int COORDS_TouchToStart = 57;
		public const int COORDS_FSAwardedText = 58;
		public const int COORDS_FSAwardedFontRect = 59;
		public const int COORDS_WaysToWinText_Right = 60;
		public const int COORDS_WaysToWinText_Left = 61;
		public const int COORDS_RetriggerFrame = 62;
		public const int COORDS_RetriggerFontRect = 63;
		public const int COORDS_COUNT = 64;

		/// <summary>
		/// The bonus state values are not consecutive: 98 to 101, then 200, 300 and 600. Unlike the
		/// other groups they have no count constant.
		/// </summary>
		public const int BONUS_SHOW_FS_TRIGGER = 98;
		public const int BONUS_SHOW_ALL_COMBINATIONS = 99;
		public const int BONUS_TRANS_IN = 100;
		public const int BONUS_CLEANUP_BONUS_HITS = 101;
		public const int BONUS_FREE_SPINS = 200;
		public const int BONUS_TRANS_OUT = 300;

		public const int BONUS_SHOW_BONUS_GUARANTEE = 600;
	}
}
