/*
 * Integer constants that index the game's reel sets, symbols, bonus stages, pick'em phases and
 * screen coordinate slots. Each group is numbered from zero, and each COUNT value equals the
 * number of entries in its group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD
{
	public class EmeraldFallsHDSlotEnums
	{
		

		
		// Reels
		public const int REEL_SET_MAIN 				= 0;
		public const int REEL_SET_FREE 				= 1;
		public const int REEL_SET_COUNT 			= 2;
		
		public const int REELS_FREESPIN_SAMPLE_COUNT = 10;

		// Symbols
		public const int SYMBOL_XX_WILD 			= 0;
		public const int SYMBOL_XX_LOGO 			= 1;
		public const int SYMBOL_XX_GEM 				= 2;
		public const int SYMBOL_XX_FALLS 			= 3;
		public const int SYMBOL_XX_A 				= 4;
		public const int SYMBOL_XX_K 				= 5;
		public const int SYMBOL_XX_Q 				= 6;
		public const int SYMBOL_XX_J 				= 7;
		public const int SYMBOL_XX_10 			    = 8;
		public const int SYMBOL_XX_9 				= 9;
		public const int SYMBOL_XX_FREEGAMES 		= 10;
		public const int SYMBOL_XX_BONUS 			= 11;
		public const int SYMBOL_XX_COUNT 			= 12;
		
		/// <summary>
		/// With zero-based numbering, a count of 11 spans symbol indices 0 through 10, so
		/// SYMBOL_XX_BONUS at 11 falls outside it.
		/// </summary>
		public const int SYMBOL_FS_COUNT 			= 11;
		
		// Bonus
		public const int BONUS_FREE_SPINS 			= 0;
		public const int BONUS_TRANS_IN 			= 1;
		public const int BONUS_TRANS_OUT 			= 2;
		public const int BONUS_RETRIGGER 			= 3;
		public const int BONUS_TALLY 				= 4;
		public const int BONUS_FIVE_OF_A_KIND 		= 5;
		public const int BONUS_PICKEM 				= 6;
		
		public const int PICKEM_INTRO 				= 0;
		public const int PICKEM_WAIT 				= 1;
		public const int PICKEM_PICK 				= 2;
		public const int PICKEM_OUTRO 				= 3;
		/// <summary>
		/// This is a quantity rather than a phase index, even though it shares the value 3 with
		/// PICKEM_OUTRO.
		/// </summary>
		public const int PICKEM_NUMBER_PRIZES		= 3;
		
		// Coordinates
		public const int COORDS_PLT_Green 				= 0;
		/// <summary>
		/// Reel slots run in reverse within each block of five: reel 4 takes the lowest index and
		/// reel 0 the highest, so COORDS_REEL_0 is 5.
		/// </summary>
		public const int COORDS_REEL_4 					= 1;
		public const int COORDS_REEL_3 					= 2;
		public const int COORDS_REEL_2 					= 3;
		public const int COORDS_REEL_1 					= 4;
		public const int COORDS_REEL_0 					= 5;
		public const int COORDS_hackedReelRect_4 		= 6;
		public const int COORDS_hackedReelRect_3 		= 7;
		public const int COORDS_hackedReelRect_2 		= 8;
		public const int COORDS_hackedReelRect_1 		= 9;
		public const int COORDS_hackedReelRect_0 		= 10;
		public const int COORDS_HackedSpinRect_4 		= 11;
		public const int COORDS_HackedSpinRect_3 		= 12;
		public const int COORDS_HackedSpinRect_2 		= 13;
		public const int COORDS_HackedSpinRect_1 		= 14;
		public const int COORDS_HackedSpinRect_0 		= 15;
		public const int COORDS_CEL_Congrats_Clip_Rect  = 16;
		public const int COORDS_SYM_Rect 				= 17;
		/// <summary>
		/// 18 is one past the last slot, 17, so a new coordinate must raise this value.
		/// </summary>
		public const int COORDS_COUNT 					= 18;
	}
}
