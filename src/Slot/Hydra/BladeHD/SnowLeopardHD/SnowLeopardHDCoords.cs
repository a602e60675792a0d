/*
 * Gives each named rect a string constant whose value is the constant's own name without the
 * leading underscore, so code that looks a rect up by name passes one of these rather than a
 * literal, and a typo becomes a compile error.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
	/// <summary>
	/// Names of the rects in the game's coordinate file (SnowLeopard_Coord) that the game reads by
	/// name; the other rects it reads by index (SnowLeopardHDSlotEnums.COORDS_*).
	/// </summary>
	public static class SnowLeopardHDCoords
	{
		/// <summary>
		/// Being const, each value is copied into the code that uses it at compile time, so a
		/// changed string reaches its users only when they are rebuilt.
		/// </summary>
		public const string _RECT_BGT_GUARANTEE = "RECT_BGT_GUARANTEE";
		public const string _RECT_BONUS_TRIGGERED_TEXT = "RECT_BONUS_TRIGGERED_TEXT";
		public const string _RECT_FREE_GAMES_AWARDED = "RECT_FREE_GAMES_AWARDED";
		public const string _RECT_FS_COUNTER = "RECT_FS_COUNTER";
		public const string _RECT_FS_RETRIGGER_CEL = "RECT_FS_RETRIGGER_CEL";
		public const string _RECT_FS_RETRIGGER_FONT_HUD = "RECT_FS_RETRIGGER_FONT_HUD";
		public const string _RECT_INFOTEXT_HELP_BASE = "RECT_INFOTEXT_HELP_BASE";
		public const string _RECT_INFOTEXT_POST_FS = "RECT_INFOTEXT_POST_FS";
		/// <summary>
		/// These four keys differ only in their digit suffix, and each names its own rect, so the
		/// suffix must match the coordinate file exactly.
		/// </summary>
		public const string _RECT_PADDED_BASE_REEL_AREA_1234 = "RECT_PADDED_BASE_REEL_AREA_1234";
		public const string _RECT_PADDED_BASE_REEL_AREA_12345 = "RECT_PADDED_BASE_REEL_AREA_12345";
		public const string _RECT_PADDED_BASE_REEL_AREA_2345 = "RECT_PADDED_BASE_REEL_AREA_2345";
		public const string _RECT_PADDED_BASE_REEL_AREA_345 = "RECT_PADDED_BASE_REEL_AREA_345";
		public const string _RECT_PAYGLASS = "RECT_PAYGLASS";
		public const string _RECT_REEL_FAR_RIGHT = "RECT_REEL_FAR_RIGHT";
		public const string _RECT_REEL_LEFT = "RECT_REEL_LEFT";
		public const string _RECT_REEL_LEFT_MIDDLE = "RECT_REEL_LEFT_MIDDLE";
		public const string _RECT_REEL_MIDDLE = "RECT_REEL_MIDDLE";
		public const string _RECT_REEL_RIGHT = "RECT_REEL_RIGHT";
		public const string _RECT_REEL_RIGHT_MIDDLE = "RECT_REEL_RIGHT_MIDDLE";
		public const string _RECT_SYMBLOGRID_1X1 = "RECT_SYMBLOGRID_1X1";
		public const string _RECT_TICKET_VALUE = "RECT_TICKET_VALUE";
		public const string _RECT_TICKET_VALUE_GRAPH = "RECT_TICKET_VALUE_GRAPH";
		public const string _RECT_TOUCH_TO_START = "RECT_TOUCH_TO_START";
	}
}
