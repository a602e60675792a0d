/*
 * Requires NapoleonJosephineHydraHDSlotGame on the same GameObject and, after base.Awake, switches
 * on two static HydraReelSlotGame flags, which hold for every game sharing that class.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
    [UnityEngine.RequireComponent(typeof(NapoleonJosephineHydraHDSlotGame))]
    public class HDSlotNapoleonJosephineHydraHDGameController : SGSlotGameController<NapoleonJosephineHydraHDSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
