/*
 * Unity component that needs a GiantsGoldSlotGame on the same object. On Awake it runs the base
 * controller setup, then turns on two static HydraReelSlotGame paychart flags.
 */
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
    [RequireComponent(typeof(GiantsGoldSlotGame))]
    class HDSlotGiantsGoldGameController : SGSlotGameController<GiantsGoldSlotGame>
    {
        public HDSlotGiantsGoldGameController() : base()
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // These flags are set only after base.Awake returns, so anything base.Awake reads from
            // them sees their earlier values.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }     
    }
}
