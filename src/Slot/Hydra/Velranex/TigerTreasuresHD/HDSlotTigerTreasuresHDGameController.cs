/*
 * Drives the required slot game component; after the base Awake setup, it sets two static
 * HydraReelSlotGame paychart flags, which are shared by everything that reads them.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.TigerTreasuresHD
{
    [RequireComponent(typeof(TigerTreasuresHDSlotGame))]
    public class HDSlotTigerTreasuresHDGameController : SGSlotGameController<TigerTreasuresHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
