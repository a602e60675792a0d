/*
 * Unity controller for Bull Elephant HD: it needs the slot game component on the same object and,
 * after the base Awake, sets two static HydraReelSlotGame paychart flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD
{
    [RequireComponent(typeof(BullElephantHDSlotGame))]
    public class BullElephantHDGameController : SGSlotGameController<BullElephantHDSlotGame>
        {
            public BullElephantHDGameController() {}
			
            protected override void Awake()
            {
                base.Awake();

                HydraReelSlotGame.CONFIG_DashboardControlsPaycharts 		= true ;
                HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts 	= true ;
            }
        }
}
