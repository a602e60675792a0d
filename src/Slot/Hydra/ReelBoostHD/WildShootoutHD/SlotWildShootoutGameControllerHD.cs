/*
 * Controller for the WildShootoutHD game; Unity requires the game component on the same object,
 * and Awake runs base setup before setting a static HydraReelSlotGame flag.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	[RequireComponent(typeof(WildShootoutSlotGameHD))]
	public class SlotWildShootoutGameControllerHD : SGSlotGameController<WildShootoutSlotGameHD>
	{
		public SlotWildShootoutGameControllerHD() : base()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
	}
}
