/*
 * Unity component that drives the LoneWolfSlotGame on the same object and, after base setup in
 * Awake, has paycharts drawn over the game and controlled by the dashboard.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
    [RequireComponent(typeof(LoneWolfSlotGame))]
    public class LoneWolfGameController : SGSlotGameController<LoneWolfSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
