/*
 * A Unity controller that requires the slot game on the same object and, on Awake, turns on shared
 * static paychart dashboard and behind-paychart rendering flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD {
    [RequireComponent(typeof(BigRedLanternHDSlotGame))]
    public class HDSlotBigRedLanternHDGameController : SGSlotGameController<BigRedLanternHDSlotGame> {
        protected override void Awake() {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts     = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts    = true;
        }
    }
}
