/*
 * Integer constants for the non-HD Royal Series layout: reel set ids, bonus ids, progressive tier
 * indices and coordinate-entry indices. Each COUNT constant is one more than the highest index in
 * its group, so it can size an array covering that group. The progressive values 0 to 2 are the
 * same ones HydraRoyalSeriesAssetMapHD uses to fill its three-slot meter arrays.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// Holds only constants and no state.
	/// </summary>
	public class HydraRoyalSeriesSlotGameEnums 
	{
		//ReelsetIds
		public const int REELSET_MAIN	= 0;
		/// <summary>
		/// With one reel set, REELSET_MAIN (0) is the only valid id.
		/// </summary>
		public const int REELSET_COUNT	= 1;
		
		//Bonus Definitions
		public const int BONUS_FREE_SPINS					= 96;
		/// <summary>
		/// Bonus ids are not contiguous: 96 to 99, then 110 and 111.
		/// </summary>
		public const int BONUS_RETRIGGER					= 97;
		public const int BONUS_TALLY						= 98;
		public const int BONUS_CLICK_TO_CONTINUE			= 99;
		public const int BONUS_PROGRESSIVE_PAY				= 110;
		public const int BONUS_CLEAR_FS_WINNING_LINES		= 111;
	
		//Progress meters	
		public const int PROGRESSIVE_GRAND					= 0;
		public const int PROGRESSIVE_MAJOR					= 1;
		public const int PROGRESSIVE_MINOR					= 2;
		/// <summary>
		/// Equals the length of the progressive arrays in the asset map.
		/// </summary>
		public const int PROGRESSIVE_COUNT					= 3;
		
		//Game Coords
		public const int COORDS_ReelPlate					= 0;
		/// <summary>
		/// Coordinate indices run without gaps from 0 to 43.
		/// </summary>
		public const int COORDS_BigWinBox					= 1;
		public const int COORDS_Reel1						= 2;
		public const int COORDS_Reel2						= 3;
		public const int COORDS_Reel3						= 4;
		public const int COORDS_Reel4						= 5;
		public const int COORDS_Reel5						= 6;
		public const int COORDS_TotalBet					= 7;
		public const int COORDS_Cash						= 8;
		public const int COORDS_MinorProgressiveMeter		= 9;
		public const int COORDS_MajorProgressiveMeter		= 10;
		public const int COORDS_GrandProgressiveMeter		= 11;
		public const int COORDS_HelpButton					= 12;
		public const int COORDS_SpinsRemaining				= 13;
		public const int COORDS_Win							= 14;
		public const int COORDS_ReturnToGameButton			= 15;
		public const int COORDS_NextButton					= 16;
		public const int COORDS_PreviousButton				= 17;
		public const int COORDS_InfoBox						= 18;
		public const int COORDS_InfoboxColorRect			= 19;				
		public const int COORDS_ProgressiveAwardedText		= 20;
		public const int COORDS_Infotext					= 21;
		public const int COORDS_TouchToStart				= 22;					
		public const int COORDS_InitiatingSpinWin			= 23;
		public const int COORDS_TriggerPay					= 24;
		public const int COORDS_WinOnLine					= 25;
		public const int COORDS_FreeSpinsAwarded			= 26;
		public const int COORDS_AdditionalSpinsAwarded		= 27;
		public const int COORDS_FSAwardedText				= 28;
		public const int COORDS_FSAwardedText_Additional	= 29;
		public const int COORDS_PayFontSymbolCountRect		= 30;
		public const int COORDS_PayFontSymbolRect			= 31;
		public const int COORDS_PayFontRect					= 32;
		public const int COORDS_TallyFontRect				= 33;
		public const int COORDS_WinOnLineFontRect			= 34;				
		public const int COORDS_ProgressiveAwardedFontRect	= 35;
		public const int COORDS_GrandProgressiveFontRect	= 36;
		public const int COORDS_MajorProgressiveFontRect	= 37;
		public const int COORDS_MinorProgressiveFontRect	= 38;
		public const int COORDS_WinFontRect					= 39;
		public const int COORDS_SpinsRemainingFontRect		= 40;
		public const int COORDS_CashFontRect				= 41;
		public const int COORDS_TotalBetFontRect			= 42;
		public const int COORDS_CreditsAwarded				= 43;
		/// <summary>
		/// 44 entries, covering indices 0 to 43.
		/// </summary>
		public const int COORDS_COUNT						= 44;

	}	
}
