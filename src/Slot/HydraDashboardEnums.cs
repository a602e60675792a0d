/*
 * Integer indices for dashboard modes, elements, buttons and text fields. Each group counts up
 * from 0 and ends with a COUNT equal to its number of entries: 4, 11, 16 and 9.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class HydraDashboardEnums
	{		
		/// <summary>
		/// A negative value, outside any real spin count, named for auto spins with no limit.
		/// </summary>
		public const int	CONST_INFINITE_AUTO_SPINS = -1;
		
		public const int	MODE_Normal		= 0;
		public const int	MODE_Free		= 1;
		public const int	MODE_Bonus		= 2;
		public const int	MODE_Paycharts	= 3;
		public const int	MODE_COUNT		= 4;
		
		public const int	DASH_Center					= 0;
		public const int	DASH_Left					= 1;
		public const int	DASH_Right					= 2;
		public const int	DASH_Credits_Tag			= 3;
		public const int	DASH_Cash_Tag				= 4;
		public const int	DASH_TotalBetMeter			= 5;
		public const int	DASH_SpinsLeftMeter			= 6;
		public const int	DASH_BankrollMeter			= 7;
		public const int	DASH_BetPerLineMeter		= 8;
		public const int	DASH_WinMeter				= 9;
		public const int	DASH_PaychartButtonFrame	= 10;
		public const int	DASH_COUNT					= 11;
		
		/// <summary>
		/// A new button needs the next free value, with BUTTON_COUNT raised to match. The other
		/// groups follow the same rule.
		/// </summary>
		public const int BUTTON_Spin					= 0;
		public const int BUTTON_Stop					= 1;
		public const int BUTTON_Paychart				= 2;
		public const int BUTTON_DenomChange				= 3;
		public const int BUTTON_CashOut					= 4;
		public const int BUTTON_ToggleCashCredits		= 5;
		public const int BUTTON_IncreaseBetPerLine		= 6;
		public const int BUTTON_DecreaseBetPerLine		= 7;
		public const int BUTTON_IncreaseLinesPlayed		= 8;
		public const int BUTTON_DecreaseLinesPlayed		= 9;
		public const int BUTTON_MaxBet					= 10;
		public const int BUTTON_AutoSpinStart			= 11;
		public const int BUTTON_AutoSpinStop			= 12;
		public const int BUTTON_PreviousPage			= 13;
		public const int BUTTON_ReturnToGame			= 14;
		public const int BUTTON_NextPage				= 15;
		public const int BUTTON_COUNT					= 16;

		/// <summary>
		/// Indices into the dashboard's text fields, running 0 to 8.
		/// </summary>
		public const int TEXT_BetPerLine	= 0;
		public const int TEXT_LinesPlayed	= 1;
		public const int TEXT_Credits		= 2;
		public const int TEXT_TotalBet		= 3;
		public const int TEXT_FreeSpinsRemaining = 4;
		public const int TEXT_MessageCenter = 5;
		public const int TEXT_MessageLeft	= 6;
        public const int TEXT_MessageRight  = 7;
		public const int TEXT_WinAmount		= 8;
		public const int TEXT_COUNT	 		= 9;
	}
}
