/*
 * Sets two static Hydra reel flags on Awake, after base startup, for the required TwinFire HD game
 * component.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
    [RequireComponent(typeof(TwinFireHDSlotGame))]
    public class TwinFireGameController : SGSlotGameController<TwinFireHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // Both flags are static, so every instance shares these values.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
