/*
 * Kodiak Island HD game controller: after the base Awake setup, it turns on two static
 * HydraReelSlotGame paychart flags.
 */
using RENNOTIA.Foundation.Slot.Hydra;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
    [UnityEngine.RequireComponent(typeof(KodiakIslandHDSlotGame))]
    public class HDSlotKodiakIslandGameController : SGSlotGameController<KodiakIslandHDSlotGame>
    {
        #region Public Methods

        protected override void Awake()
        {
            base.Awake();
            // These are set after base.Awake, so they override any value the base setup gave them,
            // and being static they apply to every HydraReelSlotGame.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }

        #endregion
    }
}
