/*
 * Integer codes shared by winstack code: payline types (normal, scatter, trigger, anyway) and
 * minireel text frame indices, with lines at frame 1 and scatter at 2.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
	public class HydraWinstackEnums
	{
		// Winstack betline types
		public const int WINSTACK_PAYLINE_TYPE_NORMAL = 0;
		public const int WINSTACK_PAYLINE_TYPE_SCATTER = 1;
		public const int WINSTACK_PAYLINE_TYPE_TRIGGER = 2;
		public const int WINSTACK_PAYLINE_TYPE_ANYWAY = 3;
		
		// Minireel text frames
		public const int WINSTACK_MINIREELTEXT_FRAME_BONUS = 0;
		public const int WINSTACK_MINIREELTEXT_FRAME_SCATTER = 2;
		public const int WINSTACK_MINIREELTEXT_FRAME_LINES = 1;
	}
}
