/*
 * Runs the base controller's Awake, then sets two static HydraReelSlotGame paychart flags that
 * apply to the whole class, not one instance.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	[RequireComponent(typeof(NymphsGardenSlotGame))]
	public class HDSlotNymphsGardenHydraGameController : SGSlotGameController<NymphsGardenSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
