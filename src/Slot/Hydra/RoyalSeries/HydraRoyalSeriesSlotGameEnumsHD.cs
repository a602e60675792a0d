/*
 * Holds the same constant groups as HydraRoyalSeriesSlotGameEnums, but for the HD layout. The reel
 * set, bonus and progressive values are identical, while the coordinate indices follow a different
 * sequence. The HD list adds entries such as Background, Symbol_255x216 and WhiteInfoBox, and has
 * no total bet, cash, help, spins remaining or navigation button entries. A coordinate index from
 * one class therefore does not fit the other's layout.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	public class HydraRoyalSeriesSlotGameEnumsHD
	{
		//ReelsetIds
		public const int REELSET_MAIN	= 0;
		public const int REELSET_COUNT	= 1;
		
		//Bonus Definitions
		public const int BONUS_FREE_SPINS			= 96;
		public const int BONUS_RETRIGGER			= 97;
		public const int BONUS_TALLY				= 98;
		public const int BONUS_CLICK_TO_CONTINUE	= 99;
		public const int BONUS_PROGRESSIVE_PAY		= 110;
		public const int BONUS_CLEAR_FS_WINNING_LINES		= 111;
	
		//Progress meters
		public const int PROGRESSIVE_GRAND	= 0;
		public const int PROGRESSIVE_MAJOR	= 1;
		public const int PROGRESSIVE_MINOR	= 2;
		/// <summary>
		/// Same values as the non-HD class, so either class can index the progressive arrays.
		/// </summary>
		public const int PROGRESSIVE_COUNT	= 3;
		
		//Game Coords
		public const int	COORDS_Background					= 0;
		/// <summary>
		/// Coordinate entries run without gaps from 0 to 36.
		/// </summary>
		public const int	COORDS_ReelPlate					= 1;
		public const int	COORDS_BigWinBox					= 2;
		public const int	COORDS_Symbol_255x216				= 3;
		public const int	COORDS_Reel1						= 4;
		public const int	COORDS_Reel2						= 5;
		public const int	COORDS_Reel3						= 6;
		public const int	COORDS_Reel4						= 7;
		public const int	COORDS_Reel5						= 8;
		public const int	COORDS_MinorProgressiveMeter		= 9;
		/// <summary>
		/// Grand is 10 and Major is 11 here, the reverse of the non-HD class, where Major is 10 and
		/// Grand is 11.
		/// </summary>
		public const int	COORDS_GrandProgressiveMeter		= 10;
		public const int	COORDS_MajorProgressiveMeter		= 11;
		public const int	COORDS_Win							= 12;
		public const int	COORDS_InfoBox						= 13;
		public const int 	COORDS_WhiteInfoBox					= 14;
		public const int	COORDS_InfoboxColorRect				= 15;				
		public const int	COORDS_ProgressiveAwardedText		= 16;
		public const int	COORDS_Infotext						= 17;
		public const int	COORDS_TouchToStart					= 18;						
		public const int	COORDS_InitiatingSpinWin			= 19;
		public const int	COORDS_TriggerPay					= 20;
		public const int	COORDS_WinOnLine					= 21;
		public const int	COORDS_FreeSpinsAwarded				= 22;
		public const int	COORDS_AdditionalSpinsAwarded		= 23;
		public const int	COORDS_FSAwardedText				= 24;		
		public const int	COORDS_FSAwardedText_Additional		= 25;		
		public const int	COORDS_PayFontSymbolCountRect		= 26;
		public const int	COORDS_PayFontSymbolRect			= 27;
		public const int	COORDS_PayFontRect					= 28;
		public const int	COORDS_TallyFontRect				= 29;
		public const int	COORDS_WinOnLineFontRect			= 30;				
		public const int	COORDS_ProgressiveAwardedFontRect	= 31;
		public const int	COORDS_GrandProgressiveFontRect		= 32;
		public const int	COORDS_MajorProgressiveFontRect		= 33;
		public const int	COORDS_MinorProgressiveFontRect		= 34;
		public const int	COORDS_WinFontRect					= 35;
		public const int 	COORDS_CreditsAwarded				= 36;
		/// <summary>
		/// 37 entries, covering indices 0 to 36.
		/// </summary>
		public const int 	COORDS_COUNT						= 37;
	}
}
