/*
 * Index constants for the bet-change warning: button slots 0 and 1, plus three coordinate slots.
 */
using RENNOTIA.Foundation.Slot;
namespace RENNOTIA.Foundation.Slot
{
	public class HydraChangeBetWarningInterfaceEnums
	{
		public const int BUTTON_Change = 0;
		public const int BUTTON_DoNotChange = 1;
		public const int BUTTON_COUNT = 2;
		public const int COORD_Popup = 0;
		public const int COORD_Button_Change = 1;
		public const int COORD_Button_DoNotChange = 2;
		public const int COORD_COUNT = 3;
	}
}
