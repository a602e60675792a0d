/*
 * Constants for the Gorilla Chief slot: reel-set indexes, grid size, symbol IDs, bonus-transition
 * and substate codes, and coordinate indexes. Symbol IDs 0 to 12 follow the order of the symbol
 * material lists in the asset map. The COORDS_ block repeats GorillaChiefHDHelpScreenEnums value
 * for value.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	public class GorillaChiefHDSlotEnums
	{
		// This is the enum for my reel set index
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		/// <summary>
		/// Two reel sets; the math model's constructor adds two reel-probability keys and two
		/// free-spin keys to match.
		/// </summary>
		public const int REEL_SET_COUNT = 2;

		// Symbols
		public const int NUM_OF_REELS = 5;
		public const int NUM_OF_VISIBLE_ROWS = 4;
		/// <summary>
		/// One more row than NUM_OF_VISIBLE_ROWS: 5 against 4.
		/// </summary>
		public const int NUM_OF_ROWS = 5;
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_GORILLA_A = 1;
		public const int SYMBOL_GORILLA_B =2;
		public const int SYMBOL_CHEETAH = 3;
		public const int SYMBOL_ZEBRA = 4;
		public const int SYMBOL_LIZARD = 5;
		public const int SYMBOL_TUCAN = 6;
		public const int SYMBOL_BUTTERFLY =7;
		public const int SYMBOL_BANANA = 8;
		public const int SYMBOL_FLOWER = 9;
		public const int SYMBOL_FRUIT = 10;
		public const int SYMBOL_REVEAL = 11;
		public const int SYMBOL_BONUS = 12;
		/// <summary>
		/// Thirteen IDs, equal to the length of each material list and of both animating tile map
		/// arrays in the asset map.
		/// </summary>
		public const int SYMBOL_COUNT = 13;
		
		/// <summary>
		/// BONUS_ codes run 0 to 3, and the SUBSTATE_ codes below are a separate 0 to 3 series, so
		/// values from the two sets overlap and cannot be told apart by number alone.
		/// </summary>
		public const int BONUS_TRANS_IN = 0;
		public const int BONUS_TRANS_OUT = 1;
		public const int BONUS_TRANS_RETRIGGER = 2;
		public const int BONUS_REVEAL = 3;

		public const int SUBSTATE_INITIAL = 0;
		public const int SUBSTATE_REVEAL_START = 1;
		public const int SUBSTATE_REVEAL_END = 2;
		public const int SUBSTATE_END = 3;
		
		// CoordIndexes
		public const int    COORDS_ReelPlate           = 0;         
		public const int    COORDS_HelpPage            = 1;         
		public const int    COORDS_Background          = 2;         
		public const int    COORDS_ContinuedOnNextPage             	= 3;         
		public const int    COORDS_HighestWinnerPaidText             = 4;         
		public const int    COORDS_LinePays             			= 5;         
		public const int    COORDS_WinLinesText             		= 6;         
		public const int    COORDS_WinLinesParagraph1             	= 7;         
		public const int    COORDS_WinLinesParagraph2             	= 8;         
		public const int    COORDS_WinLines             			= 9;         
		public const int    COORDS_PoweredBy             			= 10;         
		public const int    COORDS_GorillaChiefBonus               = 11;         	
		// Additional TextureNames
		public const int    COORDS_Pg4Line1                 		= 12;
		public const int    COORDS_Pg4Line2             			= 13;         
		public const int    COORDS_Pg4Line3            	 			= 14;        
		public const int    COORDS_Pg4Line4             			= 15;       
		public const int    COORDS_Pg4Line5             			= 16;      
		public const int    COORDS_Pg4Line6            	 			= 17;        
		public const int    COORDS_Pg4WinningCombText             	= 18;         
		public const int    COORDS_Pg3HighestWinnerPaidText			= 19;         
		public const int    COORDS_Continued             			= 20;         
		public const int    COORDS_Pg3WildText           			= 21;   
		public const int    COORDS_Pg3Zebra        	   				= 22;       
		public const int    COORDS_Pg3Iguana             			= 23;       
		public const int    COORDS_Pg3Butterfly            			= 24;        
		public const int    COORDS_Pg2WildText             			= 25;         
		public const int    COORDS_Pg2Wild             				= 26;         
		public const int    COORDS_Pg2Gorilla             			= 27;         
		public const int    COORDS_Pg2Chimp             			= 28;
		public const int    COORDS_Pg2Cheetah             			= 29;         			          
		public const int    COORDS_Pg1Wild                 		    = 30;
		public const int    COORDS_Pg1Reveal                 		= 31;
		/// <summary>
		/// Thirty-two coordinate indexes, 0 through 31, with no gaps.
		/// </summary>
		public const int    COORDS_COUNT             				= 32;         
	}
}
