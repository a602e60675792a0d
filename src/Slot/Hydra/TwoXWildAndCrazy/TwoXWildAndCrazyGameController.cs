/*
 * A Unity component that requires a TwoXWildAndCrazySlotGame on the same object and, after the
 * base Awake, turns on two static HydraReelSlotGame paychart settings.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwoXWildAndCrazy
{
    [RequireComponent(typeof(TwoXWildAndCrazySlotGame))]
    public class TwoXWildAndCrazyGameController : SGSlotGameController<TwoXWildAndCrazySlotGame>
    {

        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
