/*
 * Integer constants shared across the game. They give the symbol ids that index pAnims_Symbols in
 * the asset map, and the reel-set ids GetNextReelStop switches on. They also give bonus state and
 * substate codes, layer indexes into the transition composition arrays, and indexes of rects in
 * the coordinate file.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	public class PharaohsDreamHDEnum
	{
		/// <summary>
		/// Ids 0 to 14 follow the order of the name list in InitSymbols; SYMBOL_COUNT equals that
		/// list's length.
		/// </summary>
		public const int SYMBOL_WILD = 0;

		public const int SYMBOL_EYE = 1;

		public const int SYMBOL_SCARAB = 2;

		public const int SYMBOL_ANKH = 3;

		public const int SYMBOL_ACE = 4;

		public const int SYMBOL_KING = 5;

		public const int SYMBOL_QUEEN = 6;

		public const int SYMBOL_JACK = 7;

		public const int SYMBOL_TEN = 8;

		public const int SYMBOL_NINE = 9;

		public const int SYMBOL_BONUS = 10;

		public const int SYMBOL_WILD_ONE = 11;

		public const int SYMBOL_WILD_TWO = 12;

		public const int SYMBOL_WILD_THREE = 13;

		public const int SYMBOL_WILD_FOUR = 14;

		public const int SYMBOL_COUNT = 15;

		/// <summary>
		/// These are the case values in GetNextReelStop and follow the "Main", "Free" order added
		/// to sReelProbKeys.
		/// </summary>
		public const int REEL_SET_MAIN = 0;

		public const int REEL_SET_FREE = 1;

		public const int REEL_SET_COUNT = 2;

		public const int BONUS_TALLY = 95;

		public const int BONUS_TRANS_IN = 96;

		public const int BONUS_TRANS_OUT = 97;

		public const int BONUS_FREE_SPINS = 98;

		public const int BONUS_FIVE_OF_A_KIND = 99;

		public const int BONUS_SUBSTATE_TALLY_WIPE = 994;

		public const int BONUS_SUBSTATE_TALLY_INITIAL = 995;

		public const int BONUS_SUBSTATE_CLICK_WIPE = 996;

		public const int BONUS_SUBSTATE_CLICK_WAIT = 997;

		public const int BONUS_SUBSTATE_CLICK_INITIAL = 998;

		public const int BONUS_SUBSTATE_NULL = 999;

		/// <summary>
		/// Indexes into pAEComps_TransitionIn; the count equals its length of 6.
		/// </summary>
		public const int LAYER_TRANS_GAMESWON_IN_L0 = 0;

		public const int LAYER_TRANS_GAMESWON_OUT_L0 = 1;

		public const int LAYER_TRANS_GAMESWON_IN_L1 = 2;

		public const int LAYER_TRANS_GAMESWON_OUT_L1 = 3;

		public const int LAYER_TRANS_GAMESWON_WAIT_IN = 4;

		public const int LAYER_TRANS_GAMESWON_WAIT = 5;

		public const int LAYER_TRANS_GAMESWON_COUNT = 6;

		/// <summary>
		/// Indexes into pAEComps_TransitionOut, length 5; the values overlap the GAMESWON group, so
		/// each group only makes sense with its own array.
		/// </summary>
		public const int LAYER_TRANS_TALLY_IN_L0 = 0;

		public const int LAYER_TRANS_TALLY_OUT_L0 = 1;

		public const int LAYER_TRANS_TALLY_IN_L1 = 2;

		public const int LAYER_TRANS_TALLY_OUT_L1 = 3;

		public const int LAYER_TRANS_TALLY_LOOP = 4;

		public const int LAYER_TRANS_TALLY_COUNT = 5;

		/// <summary>
		/// Rect indexes for CoordLoader.GetNewRect; InitAEComps passes 5 and 1 as literals.
		/// </summary>
		public const int COORDS_FRM_Reel_Left = 0;

		public const int COORDS_FRM_Reel_Centre = 1;

		public const int COORDS_FRM_Reel_MidLeft = 2;

		public const int COORDS_FRM_Reel_MidRight = 3;

		public const int COORDS_FRM_Reel_Right = 4;

		public const int COORDS_SYM_ClipRect = 5;

		public const int COORDS_CEL_FS_Tally_Coord_CreditsWon = 6;

		public const int COORDS_COUNT = 7;
	}
}
