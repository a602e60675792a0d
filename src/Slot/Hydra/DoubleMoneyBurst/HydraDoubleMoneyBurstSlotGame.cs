using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
	/// <summary>
	/// Shared base for the double money burst games: five reels whose middle reels are stacked
	/// sub-reels (a top and a bottom set), where bonus symbols on the sub-reels and on the larger
	/// reels trigger the free spins.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstSlotGame : HydraCommonSlotGame
	{
		/// <summary>
		/// Retail cabinets draw a menu button on the dashboard; a client that is not a retail build
		/// turns it off before the game starts.
		/// </summary>
		public static bool CONFIG_bDisplayMenuButton = true;
	}
}
