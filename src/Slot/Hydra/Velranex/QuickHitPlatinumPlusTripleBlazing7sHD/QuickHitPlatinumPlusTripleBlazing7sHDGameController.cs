/*
 * Turns on two HydraReelSlotGame configuration flags after the base controller's Awake, and
 * requires the game's slot game component on the same object.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
[RequireComponent(typeof(QuickHitPlatinumPlusTripleBlazing7sHDSlotGame))]
public class QuickHitPlatinumPlusTripleBlazing7sHDGameController : SGSlotGameController<QuickHitPlatinumPlusTripleBlazing7sHDSlotGame> {
    protected override void Awake() {
        base.Awake();
        HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
    }
}

}
