/*
 * Drives the ShojiSlotGame component that Unity requires on the same object: after the base Awake,
 * it turns on two static HydraReelSlotGame flags, so the game draws behind paycharts and the
 * dashboard controls them.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    [RequireComponent( typeof( ShojiSlotGame ) )]
    public class HDSlotShojiGameController : SGSlotGameController<ShojiSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
