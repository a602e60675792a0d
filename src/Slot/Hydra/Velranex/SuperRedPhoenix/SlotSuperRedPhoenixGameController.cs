/*
 * Game controller for the SuperRedPhoenixSlotGame component. After the base Awake runs, it sets
 * two static HydraReelSlotGame config flags, so the change applies beyond this instance.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRedPhoenix
{
	[RequireComponent(typeof(SuperRedPhoenixSlotGame))]
	public class SlotSuperRedPhoenixGameController : SGSlotGameController<SuperRedPhoenixSlotGame>
	{
		protected override void Awake()
		{
			base.Awake ();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
