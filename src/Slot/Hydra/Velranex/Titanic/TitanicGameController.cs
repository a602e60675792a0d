/*
 * Runs the base Awake, then sets two static HydraReelSlotGame flags: the dashboard controls the
 * paycharts and the game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic {
	[RequireComponent(typeof(TitanicSlotGame))]
	public class TitanicGameController : SGSlotGameController<TitanicSlotGame> {
		protected override void Awake() {
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
