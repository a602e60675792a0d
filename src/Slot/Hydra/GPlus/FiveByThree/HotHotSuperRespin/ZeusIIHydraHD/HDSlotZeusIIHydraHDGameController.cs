/*
 * Game controller tied to a required ZeusIIHydraHDSlotGame component; its Awake runs the base
 * setup and then enables two static HydraReelSlotGame paychart flags.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD
{
    //
    // HDSlotZeusIIHydraHDGameController
    //
    // Subclasses our main game controller and sets initial preferences.
    //
    [UnityEngine.RequireComponent(typeof(ZeusIIHydraHDSlotGame))]
    internal class HDSlotZeusIIHydraHDGameController : SGSlotGameController<ZeusIIHydraHDSlotGame>
    {
        public HDSlotZeusIIHydraHDGameController() { }

        protected override void Awake()
        {
            // Base setup runs first, so any value it gives these static flags is overwritten by
            // the two assignments below.
            base.Awake();

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }

    }

}
