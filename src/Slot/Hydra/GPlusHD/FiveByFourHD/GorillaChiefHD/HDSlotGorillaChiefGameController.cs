/*
 * Controls the required game component and, on Awake, switches on two static Hydra reel settings
 * for how paycharts are shown.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
    [RequireComponent(typeof(GorillaChiefHDSlotGame))]
    public class HDSlotGorillaChiefGameController : SGSlotGameController<GorillaChiefHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            // These flags are static, so they apply to every Hydra reel game, not only this
            // instance.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
