/*
 * A Unity controller that requires the slot game component. After the base Awake runs, it sets two
 * static HydraReelSlotGame paychart flags to true, which affects everything that reads them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
    [RequireComponent(typeof(BlazingSevensHotShotProgressiveSlotGame))]
    public class BlazingSevensHotShotProgressiveGameController : SGSlotGameController<BlazingSevensHotShotProgressiveSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true; 
        }
    }

}
