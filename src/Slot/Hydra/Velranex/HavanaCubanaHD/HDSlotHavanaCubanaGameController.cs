/*
 * Turns on two static HydraReelSlotGame paychart flags when this controller wakes, after the base
 * controller's Awake has run.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD {
    /// <summary>
    ///     Class defining controller for Havana Cubana
    /// </summary>
    [UnityEngine.RequireComponent(typeof(HavanaCubanaHDSlotGame))]
    public class HDSlotHavanaCubanaGameController : SGSlotGameController<HavanaCubanaHDSlotGame> {
        /// <summary>
        ///     Awake
        /// </summary>
        protected override void Awake() {
            base.Awake();
            // These are set through the type, so the values are shared rather than held by this
            // controller.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
