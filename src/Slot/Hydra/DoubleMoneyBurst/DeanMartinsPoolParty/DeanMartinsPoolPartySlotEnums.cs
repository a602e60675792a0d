/*
 * Integer IDs shared by the game's code: reel symbol IDs, indices into the coordinate rectangle
 * list, and the help page count. Symbols come in three blocks of twelve that keep the same order.
 * The base symbols are 0 to 11, the _TOP variants 12 to 23 and the _BOT variants 24 to 35. A
 * symbol's top ID is therefore its base ID plus 12 and its bottom ID its base ID plus 24; for
 * example, the ace is 8, its top form 20 and its bottom form 32. The coordinate indices run
 * without gaps from 0 to 71. Each _COUNT constant is one past the last ID of its group.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// Dean Martins pool party slot enums.
	/// </summary>
	public class DeanMartinsPoolPartySlotEnums
	{
		/// <summary>
		/// Base symbol block: the wild is 0, the eight picture symbols are 1 to 7, and the card
		/// ranks are 8 to 11.
		/// </summary>
		public const int SYMBOL_WILD					= 0;
		public const int SYMBOL_DEAN					= 1;
		public const int SYMBOL_REDHEAD					= 2;
		public const int SYMBOL_BRUNETTE				= 3;
		public const int SYMBOL_BLONDE					= 4;
		public const int SYMBOL_CHAMPAGNE				= 5;
		public const int SYMBOL_SUNGLASSES				= 6;
		public const int SYMBOL_DUCK					= 7;
		public const int SYMBOL_ACE						= 8;
		public const int SYMBOL_KING					= 9;
		public const int SYMBOL_QUEEN					= 10;
		public const int SYMBOL_JACK					= 11;
		
		/// <summary>
		/// Top block: each ID equals its base symbol plus 12.
		/// </summary>
		public const int SYMBOL_WILD_TOP				= 12;
		public const int SYMBOL_DEAN_TOP				= 13;
		public const int SYMBOL_REDHEAD_TOP				= 14;
		public const int SYMBOL_BRUNETTE_TOP			= 15;
		public const int SYMBOL_BLONDE_TOP				= 16;
		public const int SYMBOL_CHAMPAGNE_TOP			= 17;
		public const int SYMBOL_SUNGLASSES_TOP			= 18;
		public const int SYMBOL_DUCK_TOP				= 19;
		public const int SYMBOL_ACE_TOP					= 20;
		public const int SYMBOL_KING_TOP				= 21;
		public const int SYMBOL_QUEEN_TOP				= 22;
		public const int SYMBOL_JACK_TOP				= 23;
		
		/// <summary>
		/// Bottom block: each ID equals its base symbol plus 24.
		/// </summary>
		public const int SYMBOL_WILD_BOT				= 24;
		public const int SYMBOL_DEAN_BOT				= 25;
		public const int SYMBOL_REDHEAD_BOT				= 26;
		public const int SYMBOL_BRUNETTE_BOT			= 27;
		public const int SYMBOL_BLONDE_BOT				= 28;
		public const int SYMBOL_CHAMPAGNE_BOT			= 29;
		public const int SYMBOL_SUNGLASSES_BOT			= 30;
		public const int SYMBOL_DUCK_BOT				= 31;
		public const int SYMBOL_ACE_BOT					= 32;
		public const int SYMBOL_KING_BOT				= 33;
		public const int SYMBOL_QUEEN_BOT				= 34;
		public const int SYMBOL_JACK_BOT				= 35;

		/// <summary>
		/// The free-spin award methods count this symbol.
		/// </summary>
		public const int SYMBOL_BONUS					= 36;
		/// <summary>
		/// Appears only on the loaded reel strips; the math class swaps it for the weighted
		/// replacement before each spin.
		/// </summary>
		public const int SYMBOL_MYSTERY					= 37;
		/// <summary>
		/// One past the highest symbol ID, so it fits as a size for per-symbol arrays.
		/// </summary>
		public const int SYMBOL_COUNT					= 38;

		/// <summary>
		/// Indices into the game's list of coordinate rectangles, in list order; an entry whose
		/// index does not match its rectangle would place artwork at the wrong spot.
		/// </summary>
		public const int COORDS_ReelPlate				= 0;
		public const int COORDS_BSReelFrame				= 1;
		public const int COORDS_FSReelFrame				= 2;
		public const int COORDS_FSBankrollMeter			= 3;
		public const int COORDS_FSTotalBetMeter			= 4;
		public const int COORDS_SpinsLeftFontRect		= 5;
		public const int COORDS_FSBankrollFontRect		= 6;
		public const int COORDS_FSTotalBetFontRect		= 7;
		public const int COORDS_FSTeethTop				= 8;
		public const int COORDS_TeethTop				= 9;
		public const int COORDS_FSTeethBottom			= 10;
		public const int COORDS_FSSpinsLeft				= 11;
		public const int COORDS_Foot					= 12;
		public const int COORDS_Snap					= 13;
		public const int COORDS_DeansHead				= 14;
		public const int COORDS_BankRollMeter			= 15;
		public const int COORDS_TotalBetMeter			= 16;
		public const int COORDS_HelpButton				= 17;
		public const int COORDS_BurstLinesTop			= 18;
		public const int COORDS_BurstLinesBottom		= 19;
		public const int COORDS_LinesBottom				= 20;
		public const int COORDS_LinesTop				= 21;
		public const int COORDS_DarkenedBurstLinesTop	= 22;
		public const int COORDS_DarkenedBurstLinesTopcopy= 23;
		public const int COORDS_MessageFontRectTop		= 24;
		public const int COORDS_BurstNumberBottom		= 25;
		public const int COORDS_BurstNumberTop			= 26;
		/// <summary>
		/// Four top-reel and four bottom-reel squares come in order, 27 to 30 and then 31 to 34.
		/// </summary>
		public const int COORDS_TopReel_Sqaure1			= 27;
		public const int COORDS_TopReel_Sqaure2			= 28;
		public const int COORDS_TopReel_Sqaure3			= 29;
		public const int COORDS_TopReel_Sqaure4			= 30;
		public const int COORDS_BottomReel_Sqaure1		= 31;
		public const int COORDS_BottomReel_Sqaure2		= 32;
		public const int COORDS_BottomReel_Sqaure3		= 33;
		public const int COORDS_BottomReel_Sqaure4		= 34;

		/// <summary>
		/// These run on from 34 with no gap.
		/// </summary>
		public const int COORDS_Reel1					= 35;
		public const int COORDS_Reel2					= 36;
		public const int COORDS_Reel3					= 37;
		public const int COORDS_Infotext				= 38;
		public const int COORDS_Win						= 39;
		public const int COORDS_BigWinTallyAnim			= 40;
		public const int COORDS_BigWinGraphic			= 41;
		public const int COORDS_BigWinFontRect			= 42;
		public const int COORDS_WinFontRect				= 43;
		public const int COORDS_MessageBarFontRect		= 44;
		public const int COORDS_BigWinEndingPosition	= 45;
		public const int COORDS_Help					= 46;
		public const int COORDS_ReturnToGameButton		= 47;
		public const int COORDS_NextButton				= 48;
		public const int COORDS_PreviousButton			= 49;
		public const int COORDS_Retrigger				= 50;
		public const int COORDS_Square1					= 51;
		public const int COORDS_Square2					= 52;
		public const int COORDS_Square3					= 53;
		public const int COORDS_Square4					= 54;
		public const int COORDS_MoreFreeSpinsFontRect	= 55;
		public const int COORDS_TransitionSEEndPosition	= 56;
		public const int COORDS_TransitionSEStartPosition = 57;
		public const int COORDS_TransitionSWStartPosition = 58;
		public const int COORDS_TransitionNWEndPosition	= 59;
		public const int COORDS_TransitionSWEndPosition	= 60;
		public const int COORDS_TransitionNWStartPosition = 61;
		public const int COORDS_TransitionNEEndPosition	= 62;
		public const int COORDS_TransitionNEStartPosition= 63;
		public const int COORDS_TransitionBackground	= 64;
		public const int COORDS_RedBallEndPosition		= 65;
		public const int COORDS_RedBallStartPosition	= 66;
		public const int COORDS_CreditsWonEndPosition	= 67;
		public const int COORDS_CreditsWonStartPosition = 68;
		
		/// <summary>
		/// Meter font rectangles at the end of the list, 69 to 71.
		/// </summary>
		public const int COORDS_TallyFontRect			= 69;
		public const int COORDS_TotalBetFontRect		= 70;
		public const int COORDS_BankrollFontRect		= 71;
		/// <summary>
		/// One past the last coordinate index; it matches the number of entries the list must
		/// contain.
		/// </summary>
		public const int COORDS_COUNT					= 72;

		/// <summary>
		/// Number of help pages.
		/// </summary>
		public const int HELPPAGE_COUNT					= 8;
	}
}
