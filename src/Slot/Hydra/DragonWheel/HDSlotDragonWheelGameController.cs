/*
 * Unity component, needing a DragonWheelSlotGame on the same object, that sets two static
 * HydraReelSlotGame flags after base Awake.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.DragonWheel;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
	[RequireComponent(typeof(DragonWheelSlotGame))]
	public class HDSlotDragonWheelGameController : SGSlotGameController<DragonWheelSlotGame>
	{
		protected override void Awake()
		{
		    base.Awake();
		    HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		    HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = false;
		}
	}
}
