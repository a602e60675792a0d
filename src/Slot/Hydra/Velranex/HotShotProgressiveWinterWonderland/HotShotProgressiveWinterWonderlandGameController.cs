/*
 * Unity controller that, in Awake after the base setup, sets two static flags so the dashboard
 * controls paycharts and the game renders behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
    [RequireComponent(typeof(HotShotProgressiveWinterWonderlandSlotGame))]
    public class HotShotProgressiveWinterWonderlandGameController : SGSlotGameController<HotShotProgressiveWinterWonderlandSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

        }
    }
}
