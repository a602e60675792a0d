/*
 * Integer constants for three reels and three rows: seven symbol indices with blank at 6, four
 * overlay sides and eight coordinate slots; the symbol and coordinate lists each end with a COUNT
 * equal to their size.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BlackWhiteDoubleJackpotHD
{
	public class BlackWhiteDoubleJackpotHDSlotEnums
	{
		public BlackWhiteDoubleJackpotHDSlotEnums()
		{
		}

		public const int REEL_SET_MAIN			= 0;

		public const int NUM_REELS				= 3;

		public const int NUM_ROWS				= 3;

		public const int SYMBOL_A				= 0;
		public const int SYMBOL_B				= 1;
		public const int SYMBOL_C				= 2;
		public const int SYMBOL_D				= 3;
		public const int SYMBOL_E				= 4;
		public const int SYMBOL_F				= 5;
		public const int SYMBOL_BLANK			= 6;
		public const int SYMBOL_COUNT			= 7;

		public const int BLACK_OVERLAY_LEFT		= 0;
		public const int BLACK_OVERLAY_RIGHT	= 1;
		public const int BLACK_OVERLAY_TOP		= 2;
		public const int BLACK_OVERLAY_BOT		= 3;

		/// <summary>
		/// Reel rectangles run in reverse: ReelRect03 is slot 1 and ReelRect01 is slot 3.
		/// </summary>
		public const int COORDS_ReelPlateBG		= 0;
		public const int COORDS_ReelRect03		= 1;
		public const int COORDS_ReelRect02		= 2;
		public const int COORDS_ReelRect01		= 3;
		public const int COORDS_ClipToReel		= 4;
		public const int COORDS_BlankSymbolRect	= 5;
		public const int COORDS_ReelCover		= 6;
		public const int COORDS_GameWindow		= 7;
		public const int COORDS_COUNT			= 8;
	}
}
