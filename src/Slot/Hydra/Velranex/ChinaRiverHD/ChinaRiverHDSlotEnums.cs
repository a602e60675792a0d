/*
 * Groups integer identifiers for a five-reel, three-row slot game: reel sets, bonus stages,
 * symbols, pay chart pages, atlas elements, sounds, layers and screen rectangles. Each group
 * numbers its entries from zero with no gaps, and four groups end with a count constant equal to
 * the number of entries before it, so the values can serve as array indexes and loop bounds. The
 * class holds only constants. It has no access modifier, so it is internal to its assembly, and
 * const values are copied into calling code at compile time.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	//Our Enums...
	class ChinaRiverHDSlotEnums
	{
		// Define Base Game Consts...
		public const int REEL_SET_MAIN      = 0;
		public const int REEL_SET_FREE      = 1;
		/// <summary>
		/// Equals the number of reel set ids above (main 0, free 1), so it can size an array with
		/// one entry per reel set.
		/// </summary>
		public const int REEL_SET_COUNT     = 2;
		/// <summary>
		/// Five reels, matched by the five reel rectangle ids COORDS_FRM_XX_ReelRect_00 through _04
		/// further down.
		/// </summary>
		public const int REEL_SET_NUMREELS  = 5;
		/// <summary>
		/// Rows shown per reel; with five reels the visible window is 5 × 3 = 15 symbol positions.
		/// </summary>
		public const int REEL_NUM_VISIBLE_ROWS = 3;

		// Define Bonus Consts...
		public const int BONUS_FIVE_OF_A_KIND           = 0;
		public const int BONUS_FREEGAMES_COUNTUP        = 1;
		public const int BONUS_FREEGAMES_TOTAL          = 2;
		public const int BONUS_FREEGAMES_TRANSIN        = 3;
		public const int BONUS_FREEGAMES_TOUCHTOSTART   = 4;
		public const int BONUS_FREEGAMES                = 5;
		public const int BONUS_FREEGAMES_RETRIGGER      = 6;
		public const int BONUS_FREEGAMES_TALLY          = 7;
		public const int BONUS_FREEGAMES_TRANSOUT       = 8;
		public const int BONUS_FREEGAMES_EXITDELAY      = 9;

		// Define Celebration Consts...
		public const int CELEBRATION_BANGUP_COUNT  = 9;

		// Define Symbols Consts...
		public const int SYMBOL_WILD      = 0;
		public const int SYMBOL_WEALTH    = 1;
		public const int SYMBOL_FLOWER    = 2;
		public const int SYMBOL_POT       = 3;
		public const int SYMBOL_FROG      = 4;
		public const int SYMBOL_ACE       = 5;
		public const int SYMBOL_KING      = 6;
		public const int SYMBOL_QUEEN     = 7;
		public const int SYMBOL_JACK      = 8;
		public const int SYMBOL_TEN       = 9;
		public const int SYMBOL_NINE      = 10;
		/// <summary>
		/// The bonus symbol takes the last id, 11, just before the count.
		/// </summary>
		public const int SYMBOL_BONUS     = 11;
		/// <summary>
		/// Twelve symbols, ids 0 through 11; an array indexed by symbol id needs this length.
		/// </summary>
		public const int SYMBOL_COUNT     = 12;

		// Define PayCharts Consts...
		public const int PAYCHARTS_PAGE1       = 0;
		public const int PAYCHARTS_PAGE2       = 1;
		public const int PAYCHARTS_PAGE3       = 2;
		public const int PAYCHARTS_PAGE4       = 3;
		/// <summary>
		/// A page count, not a page id: pages run from 0 to 3, so 4 is one past the last.
		/// </summary>
		public const int PAYCHARTS_PAGENUM     = 4;

		//Define AtlasElement Consts...
		public const int AE_BG_STAGEANDREELS                 = 0;
		public const int AE_FS_STAGEANDREELS                 = 1;
		public const int AE_PAY_00                           = 2;
		public const int AE_PAY_01                           = 3;
		public const int AE_PAY_02                           = 4;
		public const int AE_PAY_03                           = 5;
		public const int AE_FIVE_OF_A_KIND                   = 6;
		public const int AE_BIG_WIN                          = 7;
		public const int AE_TOUCH_TO_START                   = 8;
		public const int AE_TOTAL_FREE_GAMES                 = 9;
		public const int AE_FREE_GAMES_EIGHT_POPUP           = 10;
		public const int AE_FREE_GAMES_TEN_POPUP             = 11;
		public const int AE_FREE_GAMES_FIFTEEN_POPUP         = 12;
		public const int AE_SYM_BG_BONUS                     = 13;
		public const int AE_SYM_FS_BONUS                     = 14;
		public const int AE_SYM_WEALTH                       = 15;
		public const int AE_SYM_BG_WILD                      = 16;
		public const int AE_SYM_FS_WILD                      = 17;
		public const int AE_YOU_WON_TALLY                    = 18;
		/// <summary>
		/// Atlas element ids end at 19 with no count constant, so any table indexed by them needs
		/// 20 entries.
		/// </summary>
		public const int AE_BLOSSOM_BACKDROP                 = 19;

		//Define Snd Consts...
		//General Consts...
		public const int SND_INTROMUSIC                      = 0;
		public const int SND_SETBET                          = 1;
		public const int SND_NORVATIX                        = 2;
		public const int SND_REELSTOP_01_04                  = 3;
		public const int SND_REELSTOP_05                     = 4;
		public const int SND_ANTICIPATION_TRIGGERED          = 5;
		public const int SND_ANTICIPATION_BUILDING           = 6;
		public const int SND_CELEBRATION_COINS               = 7;
		public const int SND_CELEBRATION_BILLS               = 8;
		/// <summary>
		/// The nine bang-up sounds are consecutive, 9 through 17, so SND_CELEBRATION_BANGUP1 + 8
		/// gives BANGUP9; their number matches CELEBRATION_BANGUP_COUNT.
		/// </summary>
		public const int SND_CELEBRATION_BANGUP1             = 9;
		public const int SND_CELEBRATION_BANGUP2             = 10;
		public const int SND_CELEBRATION_BANGUP3             = 11;
		public const int SND_CELEBRATION_BANGUP4             = 12;
		public const int SND_CELEBRATION_BANGUP5             = 13;
		public const int SND_CELEBRATION_BANGUP6             = 14;
		public const int SND_CELEBRATION_BANGUP7             = 15;
		public const int SND_CELEBRATION_BANGUP8             = 16;
		public const int SND_CELEBRATION_BANGUP9             = 17;
		public const int SND_FIVEOFAKIND                     = 18;
		public const int SND_FREEGAMES_PAYLINE               = 19;
		public const int SND_FREEGAMES_COUNTUP               = 20;
		public const int SND_FREEGAMES_TOTAL                 = 21;
		public const int SND_FREEGAMES_RETRIGGER             = 22;
		public const int SND_TOUCHTOSTART                    = 23;
		public const int SND_CREDITSWON                      = 24;

		//Bonus Consts...
		public const int SND_BONUS_INTROMUSIC                = 25;
		/// <summary>
		/// Bonus sound ids continue the general numbering from 25 instead of restarting at 0, so
		/// all sound ids form one run from 0 to 29 (30 sounds).
		/// </summary>
		public const int SND_BONUS_LOOPMUSIC                 = 26;
		public const int SND_BONUS_BANGUP                    = 27;
		public const int SND_BONUS_STINGER                   = 28;
		public const int SND_BONUS_OUTROMUSIC                = 29;

		// Define Layer CONSTS...
		public const int LAYERS_BigWin_CEL_FS_BigWin_Back       = 0;
		public const int LAYERS_BigWin_SYM_FS_SymBack           = 1;
		public const int LAYERS_BigWin_SYM_BG_SymBack           = 2;
		public const int LAYERS_BigWin_SYM_SymBack              = 3;
		public const int LAYERS_BigWin_CEL_FS_BigWin_Door_01    = 4;
		public const int LAYERS_BigWin_CEL_FS_BigWin_Door_02    = 5;
		public const int LAYERS_BigWin_CEL_FS_BigWin_Frm_01     = 6;
		public const int LAYERS_BigWin_CEL_FS_BigWin_Frm_02     = 7;
		/// <summary>
		/// Layer ids run from 0 to 8 with no count constant, so nine layers in all.
		/// </summary>
		public const int LAYERS_BigWin_CEL_FS_BigWin            = 8;

		// Define the CONSTS for the various rectangles....
		public const int COORDS_GameWindow                   = 0;
		public const int COORDS_SYM_XX_SymRect               = 1;
		/// <summary>
		/// Reel rectangles take ids 2 through 6, so reel r (0 to 4) maps to
		/// COORDS_FRM_XX_ReelRect_00 + r; reel 4 gives 6.
		/// </summary>
		public const int COORDS_FRM_XX_ReelRect_00           = 2;
		public const int COORDS_FRM_XX_ReelRect_01           = 3;
		public const int COORDS_FRM_XX_ReelRect_02           = 4;
		public const int COORDS_FRM_XX_ReelRect_03           = 5;
		public const int COORDS_FRM_XX_ReelRect_04           = 6;
		public const int COORDS_TFG_TallyRect                = 7;
		public const int COORDS_YouWon_TallyRect             = 8;
		public const int COORDS_BigWin_SymRect               = 9;
		public const int COORDS_T2S_Rect                     = 10;
		public const int COORDS_INF_FS_TFG_Overlay           = 11;
		public const int COORDS_INF_BG_TFG_Overlay           = 12;
		public const int COORDS_INF_XX_TFG_Tally_Coord       = 13;
		public const int COORDS_INF_FS_AllPays2X             = 14;
		/// <summary>
		/// Fifteen rectangle ids, 0 through 14; an array holding one rectangle per id needs this
		/// length.
		/// </summary>
		public const int COORDS_COUNT                        = 15;
	}
}
