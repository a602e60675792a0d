/*
 * Sets up the Roman Chariots HD controller; after the base Awake it turns on two static paychart
 * flags on HydraReelSlotGame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
    [RequireComponent(typeof(RomanChariotsHDSlotGame))]
    public class RomanChariotsHDGameController : SGSlotGameController<RomanChariotsHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
