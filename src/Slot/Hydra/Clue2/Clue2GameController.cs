/*
 * Runs the base Awake, then sets two static Hydra flags: the dashboard controls paycharts, and the
 * game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    [RequireComponent(typeof(Clue2SlotGame))]
    public class Clue2GameController : SGSlotGameController<Clue2SlotGame>
    {
		#region methods
		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
        #endregion
	}
}
