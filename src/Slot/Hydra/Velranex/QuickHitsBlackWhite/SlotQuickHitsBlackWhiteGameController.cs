/*
 * Unity component that requires the game component on the same object. On Awake it sets two static
 * HydraReelSlotGame flags, so paycharts are dashboard-controlled and the game renders behind them
 * for every game that reads those flags.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
    [UnityEngine.RequireComponent(typeof(QuickHitsBlackWhiteSlotGame))]
    public class SlotQuickHitsBlackWhiteGameController : SGSlotGameController<QuickHitsBlackWhiteSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
