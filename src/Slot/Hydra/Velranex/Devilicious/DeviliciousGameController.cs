/*
 * Wires the controller to this game's slot game component and, after base setup, switches on two
 * static paychart flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	[RequireComponent( typeof( DeviliciousSlotGame ) )]
	public class DeviliciousGameController : SGSlotGameController<DeviliciousSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
