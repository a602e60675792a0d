/*
 * Unity controller for BlazingSevensSlotGame; after the base Awake it sets the shared flags so the
 * dashboard controls paycharts and the game renders behind them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
    [RequireComponent(typeof(BlazingSevensSlotGame))]
    internal class BlazingSevensGameController : SGSlotGameController<BlazingSevensSlotGame>
	{
		protected override void Awake()
		{
            base.Awake ();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}
}
