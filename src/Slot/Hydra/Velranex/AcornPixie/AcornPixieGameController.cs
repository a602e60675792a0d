/*
 * Sets up the AcornPixie slot controller. After the base Awake, it turns on two static
 * HydraReelSlotGame paychart flags, and Unity requires an AcornPixieSlotGame component alongside
 * it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{

    using UnityEngine;

    [RequireComponent(typeof(AcornPixieSlotGame))]
    public class AcornPixieGameController : SGSlotGameController<AcornPixieSlotGame>
    {
        #region RENNOTIA GameController Setup

        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }

        #endregion RENNOTIA GameController Setup
    }
}
