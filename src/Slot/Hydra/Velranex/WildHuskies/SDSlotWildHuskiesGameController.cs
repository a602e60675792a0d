namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies
{
    [UnityEngine.RequireComponent(typeof(WildHuskiesSlotGame))]
    public class SDSlotWildHuskiesGameController : SGSlotGameController<WildHuskiesSlotGame>
    {
        protected override void Awake()
        {
            // The base Awake runs first, then the two flags are set before anything later in the
            // game reads them.
            base.Awake();
            
            // Instruct the game to use the background of the screen while in paycharts rather than masking off the screen.
            WildHuskiesSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
            // These are static settings, so they apply to every WildHuskiesSlotGame instance and
            // not just this one.
            WildHuskiesSlotGame.CONFIG_DashboardControlsPaycharts = true;
        }
    }
}
