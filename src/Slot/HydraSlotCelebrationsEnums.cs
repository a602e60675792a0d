/*
 * Integer constants for slot celebrations. Ten levels run from NONE at 0 to NINE at 9. Six
 * position indices pair the win meter, count-up and main area rects, each with an FS variant.
 */
using RENNOTIA.Foundation.Slot;
namespace RENNOTIA.Foundation.Slot
{
	public class HydraSlotCelebrationsEnums
	{
		public const int SLOT_CELEBRATION_LEVEL_NONE = 0;
		public const int SLOT_CELEBRATION_LEVEL_ONE = 1;
		public const int SLOT_CELEBRATION_LEVEL_TWO = 2;
		public const int SLOT_CELEBRATION_LEVEL_THREE = 3;
		public const int SLOT_CELEBRATION_LEVEL_FOUR = 4;
		public const int SLOT_CELEBRATION_LEVEL_FIVE = 5;
		public const int SLOT_CELEBRATION_LEVEL_SIX = 6;
		public const int SLOT_CELEBRATION_LEVEL_SEVEN = 7;
		public const int SLOT_CELEBRATION_LEVEL_EIGHT = 8;
		public const int SLOT_CELEBRATION_LEVEL_NINE = 9;
		/// <summary>
		/// Each COUNT is one past the last index in its group, so it can size an array, for example
		/// 10 entries for levels 0 through 9.
		/// </summary>
		public const int SLOT_CELEBRATION_LEVEL_COUNT = 10;
		public const int POSITION_WIN_METER_RECT = 0;
		public const int POSITION_FS_WIN_METER_RECT = 1;
		public const int POSITION_CELEBRATION_COUNTUP_RECT = 2;
		public const int POSITION_CELEBRATION_COUNTUP_FS_RECT = 3;
		public const int POSITION_MAIN_AREA_TEXTURE_RECT = 4;
		public const int POSITION_MAIN_AREA_TEXTURE_FS_RECT = 5;
		public const int POSITION_COUNT = 6;
	}
}
