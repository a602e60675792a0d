/*
 * Component that, when it wakes, turns on two static HydraReelSlotGame paychart settings; being
 * static, they hold for every game afterwards.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonGoddess
{
	[RequireComponent(typeof(MoonGoddessSlotGame))]
	public class MoonGoddessGameController : SGSlotGameController<MoonGoddessSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
