/*
 * Integer constants for a five-reel game with a main and a free-spin reel set: reel-set indices,
 * 30 layout coordinate slots, bonus step identifiers and feature kinds. The reel-set and
 * coordinate groups start at zero with no gaps and end in a COUNT one past their last index. The
 * bonus identifiers start at 194.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround
{
	// Wrap Around specific enums
	public static class HydraWrapAroundSlotEnums
	{
			/// <summary>
			/// There are two reel sets, main at 0 and free at 1, so REEL_SET_COUNT is 2.
			/// </summary>
			public const int					REEL_SET_MAIN                   = 0;
			public const int					REEL_SET_FREE                   = 1;
			public const int					REEL_SET_COUNT                  = 2;
			/// <summary>
			/// Coordinate indices run from 0 to 29. Reel1 to Reel5 are consecutive at 8 to 12, so
			/// COORDS_Reel1 plus a zero-based reel number gives that reel's slot.
			/// </summary>
			public const int COORDS_ReelPlate = 0;
            public const int COORDS_ReelFrame = 1;
            public const int COORDS_BaseDash = 2;
            public const int COORDS_HelpButton = 3;
            public const int COORDS_HelpPaysText = 4;
            public const int COORDS_MessageBarOverlay = 5;
            public const int COORDS_FSDash = 6;
            public const int COORDS_FSMessageBarOverlay = 7;
            public const int COORDS_Reel1 = 8;
            public const int COORDS_Reel2 = 9;
            public const int COORDS_Reel3 = 10;
            public const int COORDS_Reel4 = 11;
            public const int COORDS_Reel5 = 12;
            public const int COORDS_SymbolSize = 13;
            public const int COORDS_Infotext = 14;
            public const int COORDS_WrapAroundLogoAnim = 15;
            public const int COORDS_ReturnToGameButton = 16;
            public const int COORDS_NextButton = 17;
            public const int COORDS_PreviousButton = 18;
            public const int COORDS_FSWinFontRect = 19;
            public const int COORDS_FSSpinsRemainingFontRect = 20;
            public const int COORDS_FSBetFontRect = 21;
            public const int COORDS_FSBankrollFontRect = 22;
            public const int COORDS_FSMessageBarFontRect = 23;
            public const int COORDS_WinFontRect = 24;
            public const int COORDS_BankrollFontRect = 25;
            public const int COORDS_MessageBarFontRect = 26;
            public const int COORDS_TotalBetFontRect = 27;
            public const int COORDS_BigWinPanel = 28;
            public const int COORDS_BigWinFontRect = 29;
            public const int COORDS_COUNT = 30;
            /// <summary>
            /// Bonus step identifiers run consecutively from 194 to 201, outside the coordinate
            /// range of 0 to 29.
            /// </summary>
            public const int BONUS_TRANS_IN = 194;
            public const int BONUS_CLICK_TO_CONTINUE = 195;
            public const int BONUS_FREE_SPINS = 196;
            public const int BONUS_RETRIGGER = 197;
            public const int BONUS_TALLY_TRANS_OUT = 198;
            public const int BONUS_FIVE_OF_A_KIND = 199;
            public const int BONUS_EXPANDING_SYMBOL = 200;
            public const int BONUS_REVEAL = 201;
            /// <summary>
            /// Feature kinds run from 0 to 3, with FEATURE_NONE at zero, the default value of an
            /// int field.
            /// </summary>
            public const int FEATURE_NONE = 0;
            public const int FEATURE_EXPAND = 1;
            public const int FEATURE_REVEAL = 2;
            public const int FEATURE_RESPIN = 3;

	}
}
