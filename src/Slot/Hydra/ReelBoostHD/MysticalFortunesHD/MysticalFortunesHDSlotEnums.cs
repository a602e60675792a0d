/*
 * Integer ids shared across the game: symbols, reel sets, bonus kinds, coordinate slots and
 * animation layer indices.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD
{
	public class MysticalFortunesHDSlotEnums
	{
		// Symbols
		public const int SYMBOL_WILD			= 0;
		
		public const int SYMBOL_CARAVAN			= 1;
		public const int SYMBOL_RING			= 2;
		public const int SYMBOL_CARDS			= 3;
		public const int SYMBOL_PALM			= 4;
		public const int SYMBOL_CRYSTAL			= 5;
		
		public const int SYMBOL_SPADE			= 6;
		public const int SYMBOL_DIAMOND			= 7;
		public const int SYMBOL_CLUB			= 8;
		public const int SYMBOL_HEART			= 9;
		
		/// <summary>
		/// Ids 10 to 12 are the pieces of the mystery stack. The asset map draws 10 with the top
		/// crystal ball art and both 11 and 12 with the bottom art.
		/// </summary>
		public const int SYMBOL_MYSTERY_TOP		= 10;
		public const int SYMBOL_MYSTERY_MID		= 11;
		public const int SYMBOL_MYSTERY_BOT		= 12;
		
		public const int SYMBOL_BONUS  			= 13;
		/// <summary>
		/// Length of the symbol tables. The asset map loops up to this value but sizes its two
		/// symbol arrays with a literal 14, which must match.
		/// </summary>
		public const int SYMBOL_COUNT			= 14;
	
		// Reel Sets
		public const int	REEL_SET_MAIN			= 0;
		public const int	REEL_SET_FREE			= 1;
		public const int	REEL_SET_COUNT			= 2;
		
		// Bonus
		public const int	BONUS_REVEAL                        = 0;
        public const int	BONUS_FREESPIN_HEATMETER            = 1;

        // Coords
        public const int    COORDS_PayLineBGRect                = 0;
        public const int    COORDS_CounterBGRect                = 1;
        public const int    COORDS_PayLineFSRect                = 2;
        public const int    COORDS_CounterFSRect                = 3;
        public const int    COORDS_COUNT                        = 4;

		// Layers for animation
		public const int LAYERS_PLT_BG_INF_GoodLuck				= 2;
		public const int LAYERS_PLT_BG_PLT_XX_MYSFORT_Logo		= 3;
		/// <summary>
		/// These equal the literal layer indices 0 and 1 that the asset map replaces with sparkle
		/// sprites in the full-reel sparkle composition.
		/// </summary>
		public const int LAYERS_Reel1__FullReelSparkle_ATTACH_Reel1Sparkle2 = 0;
		public const int LAYERS_Reel1__FullReelSparkle_ATTACH_Reel1Sparkle1 = 1;
	}
}
