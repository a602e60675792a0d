/*
 * Integer ids shared by the paychart: layer numbers for AddElementToLayer, button slots for the
 * four-entry navigation array, and paychart states, which cycle INITIAL, OPENING, OPENED, CLOSING,
 * CLOSED and back to INITIAL.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraPaychartEnums
    {
		public const int LAYER_BACKGROUND = 0;
		public const int LAYER_PRE_BUTTON = 1;
		public const int LAYER_TOP = 2;

		public const int BUTTON_NAVIGATION_PREVIOUS = 0;
		public const int BUTTON_NAVIGATION_RETURN_TO_GAME = 1;
		public const int BUTTON_NAVIGATION_NEXT = 2;
		public const int BUTTON_NAVIGATION_DASH = 3;
		public const int BUTTON_NAVIGATION_COUNT = 4;

		public const int STATE_PAY_CHARTS_INITIAL = 0;
		public const int STATE_PAY_CHARTS_OPENING = 1;
		public const int STATE_PAY_CHARTS_OPENED = 2;
		public const int STATE_PAY_CHARTS_CLOSING = 3;
		public const int STATE_PAY_CHARTS_CLOSED = 4;

		public HydraPaychartEnums() { }
    }
}
