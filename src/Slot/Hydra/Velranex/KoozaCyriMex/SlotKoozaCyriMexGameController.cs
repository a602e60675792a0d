/*
 * Unity controller for the KoozaCyriMex slot game that, after base setup in Awake, turns on two
 * static HydraReelSlotGame paychart flags.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
    [UnityEngine.RequireComponent( typeof( KoozaCyriMexSlotGame ) )]
    public class SlotKoozaCyriMexGameController : SGSlotGameController<KoozaCyriMexSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
