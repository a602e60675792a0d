using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
    [RequireComponent(typeof(HighSpeedTurboSlotGame))]
    public class HighSpeedTurboGameController : SGSlotGameController<HighSpeedTurboSlotGame> 
    {


        /// <summary>
        /// Subclass Awake.
        /// Called on the frame when a script is enabled just before any of the Update methods is called the first time. 
        /// </summary>
        protected override void Awake()
        {
            // The base Awake runs first, then these flags are set.
            base.Awake();	
            
            // These are static fields, so they apply to every HydraReelSlotGame, not just this
            // one.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }

    }
}
