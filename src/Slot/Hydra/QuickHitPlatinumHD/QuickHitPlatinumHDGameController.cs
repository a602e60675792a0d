/*
 * A Unity component that needs the slot game component; after the base Awake it sets three static
 * HydraReelSlotGame flags, which control the dashboard and paycharts for every game.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinumHD
{
    [RequireComponent(typeof(QuickHitPlatinumHDSlotGame))]
    public class QuickHitPlatinumHDGameController : SGSlotGameController<QuickHitPlatinumHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
