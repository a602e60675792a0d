/*
 * Turns on two shared reel-game flags, for dashboard-controlled paycharts and for drawing the game
 * behind them, once the base controller has awoken.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy
{
[RequireComponent(typeof(MysticalFairySlotGame))]
public class MysticalFairyGameController : SGSlotGameController<MysticalFairySlotGame>

{
    protected override void Awake()
    {
      base.Awake();
      HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
      HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
    }
}

}
