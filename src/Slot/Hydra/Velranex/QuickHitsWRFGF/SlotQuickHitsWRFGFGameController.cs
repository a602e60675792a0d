/*
 * After the base Awake, switches on two type-level HydraReelSlotGame paychart settings for the
 * QuickHitsWRFGF game controller.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsWRFGF
{
	[RequireComponent(typeof(QuickHitsWRFGFSlotGame))]
	public class SlotQuickHitsWRFGFGameController : SGSlotGameController<QuickHitsWRFGFSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();

			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
