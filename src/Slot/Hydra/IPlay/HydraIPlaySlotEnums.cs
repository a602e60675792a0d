/*
 * Index constants for the IPlay slot's three reel sets and two anticipation parts, with each COUNT
 * one past the last index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.IPlay
{
	public class HydraIPlaySlotEnums
	{
		public const int		REEL_SET_MAIN					= 0;
		public const int		REEL_SET_FREE					= 1;
		public const int		REEL_SET_H1WILD					= 2;
		public const int		REEL_SET_COUNT					= 3;

		public const int		ANTICIPATION_FRAME				= 0;
		public const int		ANTICIPATION_FLASH				= 1;
		public const int		ANTICIPATION_COUNT				= 2;
	}
}
