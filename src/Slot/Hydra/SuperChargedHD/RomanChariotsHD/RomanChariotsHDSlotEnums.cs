/*
 * Holds the integer constants shared by the Roman Chariots HD code: symbol indices, sub states,
 * animation layer numbers and coordinate slots.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
    public class RomanChariotsHDSlotEnums
    {
		//SYMBOL SENUMS.
        public const int SYMBOL_WILD = 0;
		/// <summary>
		/// Values follow the order of the main key list in RomanChariotsHDAssetMap.SetupSymbols,
		/// which uses them as array indices; CreatePayline compares against SYMBOL_WILD.
		/// </summary>
		public const int SYMBOL_WOMAN = 1;
		public const int SYMBOL_MAN = 2;
		public const int SYMBOL_HELMET = 3;
		public const int SYMBOL_URN = 4;
		public const int SYMBOL_WHEAT = 5;
		public const int SYMBOL_GRAPES = 6;
		public const int SYMBOL_ACE = 7;
		public const int SYMBOL_KING = 8;
		public const int SYMBOL_QUEEN = 9;
		public const int SYMBOL_JACK = 10;
		public const int SYMBOL_TEN = 11;
		public const int SYMBOL_GREEN_TRUMPET = 12;
		public const int SYMBOL_RED_TRUMPET = 13;
		public const int SYMBOL_BONUS = 14;
		/// <summary>
		/// SYMBOL_COUNT is one past the highest symbol value, while SYMBOL_MINI_COUNT covers only
		/// values 0 to 11, the wild through the ten.
		/// </summary>
		public const int SYMBOL_COUNT = 15;
        public const int SYMBOL_MINI_COUNT = 12;
		//Sub
		public const int SUB_INITIAL = 0;
		public const int SUB_TRANS_IN_WAIT = 1;
		public const int SUB_TRANS_IN_BLINK = 2;
		public const int SUB_TRANS_IN_END = 3;
		//Delay
		public const int BONUS_HIT_ANIMATION_DELAY = 0;

		//LAYERS OF ANIMATION
		public const int LAYERS_Sym_XX_Spin_Sym_XX_GreenTrumpet_Spin = 7;	    
        public const int LAYERS_Sym_XX_Spin_Sym_XX_GreenTrumpet_2x = 8;
        public const int LAYERS_Sym_XX_Spin_Sym_XX_GreenTrumpet_3x = 9;
		public const int LAYERS_Sym_XX_Spin_Sym_XX_GreenTrumpet_5x = 10;
        public const int LAYERS_Sym_XX_Spin_Sym_XX_GreenTrumpet_10x = 11;
        public const int LAYERS_Bkg_Bkg_Bkg_SideL = 0;
        public const int LAYERS_Bkg_Bkg_Bkg_SideR = 3;
        public const int LAYERS_Sym_BG_Kill_Sym_BG_KillHorn_Tally = 6; 
		
		//Coordinate enums
		public const int COORDS_gameWindow = 0;
		public const int COORDS_Helpscreen = 1;
		public const int COORDS_Coord_PressToStart = 2;
		public const int COORDS_Coord_CreditsWon = 3;
		public const int	COORDS_Coords_Retrigger = 4;
		/// <summary>
		/// One past the last coordinate index, which is 4.
		/// </summary>
		public const int COORDS_COUNT = 5;
    }
}
