/*
 * Once the base controller has woken, switches on two static flags shared by every
 * HydraReelSlotGame: the dashboard drives the paycharts, and the game is drawn behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	[RequireComponent(typeof(ChinaRiverSlotGame))]
	public class ChinaRiverGameController : SGSlotGameController<ChinaRiverSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
