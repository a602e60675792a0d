/*
 * Controls the required slot game component; after the base Awake it sets two static reel-game
 * flags, letting the dashboard control paycharts and keeping the game drawn behind them.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex;
using RENNOTIA.Foundation.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.EmeraldFallsHD {
    [RequireComponent(typeof(EmeraldFallsHDSlotGame))]
    public class HDSlotEmeraldFallsHDGameController : SGSlotGameController<EmeraldFallsHDSlotGame> {
        protected override void Awake() {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
