/*
 * Holds constant ids for this game. The SYMBOL_ values index the symbol animation arrays and the
 * JSON symbol name list, and the COORDS_ values index rectangles in the coord loader.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD
{
	/// <summary>
	/// This class contains various enums that are local to the LancelotHD game.
	/// </summary>
	public class LancelotHDSlotEnums
	{
		// The symbol id which are specific to this game.
		public const int SYMBOL_WILD_MAN_TOP   = 0;
		/// <summary>
		/// Each wild spans three symbol ids, one for each of its top, middle and bottom parts.
		/// </summary>
		public const int SYMBOL_WILD_MAN_MID   = 1;
		public const int SYMBOL_WILD_MAN_BOT   = 2;
		public const int SYMBOL_WILD_WOMAN_TOP = 3;
		public const int SYMBOL_WILD_WOMAN_MID = 4;
		public const int SYMBOL_WILD_WOMAN_BOT = 5;
		public const int SYMBOL_WIZARD         = 6;
		public const int SYMBOL_KNIGHT         = 7;
		public const int SYMBOL_SWORD          = 8;
		public const int SYMBOL_CASTLE         = 9;
		public const int SYMBOL_CROWN          = 10;
		public const int SYMBOL_RINGS          = 11;
		public const int SYMBOL_HELMET         = 12;
		public const int SYMBOL_SHIELD         = 13;
		public const int SYMBOL_FLOWERS        = 14;
		public const int SYMBOL_ACORNS         = 15;
		/// <summary>
		/// Sets the loop bound in InitSymbols and must equal the length of the symbol arrays, 16.
		/// </summary>
		public const int SYMBOL_COUNT  = 16;

		/// <summary>
		/// These ids have the same values as the SYMBOL_ ids, one for one.
		/// </summary>
		public const int STATIC_SYMBOL_MAN_TOP   = 0;
		public const int STATIC_SYMBOL_MAN_MID   = 1;
		public const int STATIC_SYMBOL_MAN_BOT   = 2;
		public const int STATIC_SYMBOL_WOMAN_TOP = 3;
		public const int STATIC_SYMBOL_WOMAN_MID = 4;
		public const int STATIC_SYMBOL_WOMAN_BOT = 5;
		public const int STATIC_SYMBOL_WIZARD    = 6;
		public const int STATIC_SYMBOL_KNIGHT    = 7;
		public const int STATIC_SYMBOL_SWORD     = 8;
		public const int STATIC_SYMBOL_CASTLE    = 9;
		public const int STATIC_SYMBOL_CROWN     = 10;
		public const int STATIC_SYMBOL_RINGS     = 11;
		public const int STATIC_SYMBOL_HELMET    = 12;
		public const int STATIC_SYMBOL_SHIELD    = 13;
		public const int STATIC_SYMBOL_FLOWERS   = 14;
		public const int STATIC_SYMBOL_ACORNS    = 15;
		
		/// <summary>
		/// Ids for the bonus transitions into, out of and back into the bonus.
		/// </summary>
		public const int BONUS_TRANS_IN   = 0;
		public const int BONUS_TRANS_OUT  = 1;
		public const int BONUS_TRANS_RETRIGGER = 2;


		/// <summary>
		/// Numbering runs opposite to the name suffix. PLT_XX_00_Background, which is element 0 of
		/// pTextures_PLT_BG_Back, has coord index 3.
		/// </summary>
		public const int COORDS_PLT_XX_03_Background = 0;
		public const int COORDS_PLT_XX_02_Background = 1;
		public const int COORDS_PLT_XX_01_Background = 2;
		public const int COORDS_PLT_XX_00_Background = 3;
		public const int COORDS_PLT_FS_03_Background = 4;
		public const int COORDS_PLT_FS_02_Background = 5;
		public const int COORDS_PLT_FS_01_Background = 6;
		public const int COORDS_PLT_FS_00_Background = 7;
		/// <summary>
		/// Reels are also reversed: reel 04 is at 8 and reel 00 is at 12.
		/// </summary>
		public const int COORDS_FRM_XX_Reel_04 = 8;
		public const int COORDS_FRM_XX_Reel_03 = 9;
		public const int COORDS_FRM_XX_Reel_02 = 10;
		public const int COORDS_FRM_XX_Reel_01 = 11;
		public const int COORDS_FRM_XX_Reel_00 = 12;
		public const int COORDS_FRM_Reel_Divider_05 = 13;
		public const int COORDS_FRM_Reel_Divider_04 = 14;
		public const int COORDS_FRM_Reel_Divider_03 = 15;
		public const int COORDS_FRM_Reel_Divider_02 = 16;
		public const int COORDS_FRM_Reel_Divider_01 = 17;
		public const int COORDS_FRM_Reel_Divider_00 = 18;
		public const int COORDS_FRM_XX_Reel_Position = 19;
		/// <summary>
		/// The asset map reads this rectangle to clip both wild compositions.
		/// </summary>
		public const int COORDS_Symbol_Rect = 20;
		/// <summary>
		/// One past the last index, 20, so it equals the number of coord entries.
		/// </summary>
		public const int COORDS_COUNT = 21;		
	}
}
