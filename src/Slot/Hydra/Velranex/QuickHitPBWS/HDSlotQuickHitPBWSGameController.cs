using UnityEngine;

/// <summary>
/// Controller to handle updating the HD Slot with the correct information.
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS
{
    [UnityEngine.RequireComponent(typeof(QuickHitPlantinumBlackWhiteSevensSlotGame))]
    public class HDSlotQuickHitPBWSGameController : SGSlotGameController<QuickHitPlantinumBlackWhiteSevensSlotGame>
    {
        /// <summary>
        /// These flags are set through the type name, so they are static and affect every
        /// HydraReelSlotGame, not only this game's instance.
        /// </summary>
        protected override void Awake()
        {
            // Base setup runs first, and the paychart flags are assigned after it.
            base.Awake();

            // Show paycharts on the dashboard
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;

            // Since paycharts are on the dashboard, we can render the game behind paycharts
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
