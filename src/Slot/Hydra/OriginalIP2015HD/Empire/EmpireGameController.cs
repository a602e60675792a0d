/*
 * After the base Awake runs, sets two static HydraReelSlotGame flags: the dashboard controls the
 * paycharts, and the game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	[RequireComponent(typeof(EmpireSlotGame))]
	public class EmpireGameController : SGSlotGameController<EmpireSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();

			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
