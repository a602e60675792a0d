/*
 * Controller for the slot game component it requires; after the base Awake it enables
 * dashboard-controlled paycharts and rendering the game behind them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
    [RequireComponent(typeof(DragonsOverNanjingHDSlotGame))]
    public class DragonsOverNanjingHDGameController : SGSlotGameController<DragonsOverNanjingHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }

    }
}
