/*
 * Configures the game's MonoBehaviour controller. Awake runs the base setup first and then sets
 * two HydraReelSlotGame paychart flags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    [RequireComponent(typeof(QuickHitWildRedSuperWheelSlotGame))]
    public class QuickHitWildRedSuperWheelGameController : SGSlotGameController<QuickHitWildRedSuperWheelSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // These flags are read through the type name, so they are static and apply to every
            // HydraReelSlotGame, not just this one.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
