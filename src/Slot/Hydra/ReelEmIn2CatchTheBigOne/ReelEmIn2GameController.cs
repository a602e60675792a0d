/*
 * Unity controller for this slot game; after the base setup it turns on dashboard-controlled
 * paycharts and drawing the game behind them.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
  [UnityEngine.RequireComponent(typeof(ReelEmIn2SlotGame))]
  public class ReelEmIn2GameController : SGSlotGameController<ReelEmIn2SlotGame>
  {
    protected override void Awake()
    {
      base.Awake();
      HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
      HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
    }
  }
}
