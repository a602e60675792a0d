// Commercial Games Libraries
using RENNOTIA.Foundation.Slot.Hydra;

// Foundation Libraries

// UnityEngine API
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.RobinHoodHD
{
    // This is the main RobinHood slot controller which is used to house all the gamespecific
    // initialization values
    // We need a controller object because we want all Unity objects to be visible from the interface
    [RequireComponent(typeof(RobinHoodHDSlotGame))]
    public class RobinHoodHDGameController : SGSlotGameController<RobinHoodHDSlotGame>
    {

        /// <summary>
        /// These static flags are set after base.Awake and apply to every Hydra reel game in the
        /// process.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;

        }

    }

}
