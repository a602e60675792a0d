/*
 * Controls the MysticalFortunesHD game, requires a MysticalFortunesHDSlotGame component on the
 * same object, and turns on two shared paychart settings on wake.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD
{
	[RequireComponent(typeof(MysticalFortunesHDSlotGame))]
	public class MysticalFortunesHDGameController : SGSlotGameController<MysticalFortunesHDSlotGame>
	{
        protected override void Awake()
        {
            base.Awake();

            // These are members of the HydraReelSlotGame type rather than of this instance, and
            // they are set only after base.Awake has run.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts         = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts	= true;
        }
	}
}
