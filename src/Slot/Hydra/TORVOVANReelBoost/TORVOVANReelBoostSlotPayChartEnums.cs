/*
 * Named indices 0 to 6 for the pay chart's positions, with POSITION_COUNT equal to the number of
 * those indices.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	public class TORVOVANReelBoostSlotPayChartEnums
	{
		public const int POSITION_BACKGROUND = 0;
		public const int POSITION_PREV_BUTTON = 1;
		public const int POSITION_RETURN_BUTTON = 2;
		public const int POSITION_NEXT_BUTTON = 3;
		public const int POSITION_PREV_PAGE = 4;
		public const int POSITION_RETURN_TO_GAME = 5;
		public const int POSITION_NEXT_PAGE = 6;
		public const int POSITION_COUNT = 7;
	}
}
