/*
 * Controller that, after the base Awake, sets two static HydraReelSlotGame flags enabling game
 * rendering behind paycharts and dashboard control of paycharts.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
    using UnityEngine;

    [RequireComponent(typeof(WickedDragonHDSlotGame))]
    public class WickedDragonHDGameController : SGSlotGameController<WickedDragonHDSlotGame>
    {

        protected override void Awake()
        {
            base.Awake();

            RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            RENNOTIA.Foundation.Slot.Hydra.HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;

        }

    }
}
