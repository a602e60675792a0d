/*
 * Sets two static HydraReelSlotGame configuration flags to true after the base Awake: one for
 * dashboard control of paycharts, one for rendering the game behind paycharts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    [RequireComponent(typeof(TropicalFishSlotGame))]
    public class TropicalFishGameController : SGSlotGameController<TropicalFishSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
