/*
 * On Awake, after base setup, sets two static HydraReelSlotGame flags so the dashboard controls
 * paycharts and the game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	[RequireComponent(typeof(PharaohsDreamHDSlotGame))]
	public class PharaohsDreamHDGameController : SGSlotGameController<PharaohsDreamHDSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
