/*
 * Sets up the Shadow Princess slot controller: after the base Awake, it sets two static
 * HydraReelSlotGame flags so the dashboard drives the paycharts and the game keeps rendering
 * behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    [RequireComponent(typeof(ShadowPrincessSlotGame))]
    public class ShadowPrincessGameController : SGSlotGameController<ShadowPrincessSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
