/*
 * Unity controller that requires an OMGKittensHydraSlotGame component on the same object and,
 * after the base Awake, turns on two HydraReelSlotGame flags for rendering behind paycharts and
 * dashboard paychart control.
 */
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra
{
    [RequireComponent(typeof(OMGKittensHydraSlotGame))]
    public class HDSlotOMGKittensGameController : SGSlotGameController<OMGKittensHydraSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();     
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;        
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
