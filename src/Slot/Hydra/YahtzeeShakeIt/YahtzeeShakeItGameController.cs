namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    using UnityEngine;

    [RequireComponent(typeof(YahtzeeShakeItSlotGame))] 
    public class YahtzeeShakeItGameController : SGSlotGameController<YahtzeeShakeItSlotGame>
    {
        /// <summary>
        /// Override the Awake() function to enable the dashboard paycharts.
        /// </summary>
        protected override void Awake()
        {
            // The base Awake runs first, so these two flags are set after whatever the base setup
            // does and are not overwritten by it.
            base.Awake();

            // Here we are adding in config code to enable payboards and gameplay view behind payboards.
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            // Drawing the game behind the paycharts only matters once the dashboard is the one
            // showing them.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
