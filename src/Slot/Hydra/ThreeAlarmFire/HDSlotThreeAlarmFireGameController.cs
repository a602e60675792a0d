/*
 * Controller bound to a required ThreeAlarmFireSlotGame component; its Awake runs base setup
 * first, then sets two static HydraReelSlotGame flags for dashboard paychart control and for
 * rendering the game behind paycharts.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    [UnityEngine.RequireComponent(typeof(ThreeAlarmFireSlotGame))]
    public class HDSlotThreeAlarmFireGameController : SGSlotGameController<ThreeAlarmFireSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
