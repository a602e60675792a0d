/*
 * Requires an AlexanderTheGreatSlotGame on the same object, and in Awake, after base setup, clears
 * two static HydraReelSlotGame paychart flags that every HydraReelSlotGame user shares.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat {

    [UnityEngine.RequireComponent(typeof(AlexanderTheGreatSlotGame))]
    public class SDSlotAlexanderTheGreatGameController : SGSlotGameController< AlexanderTheGreatSlotGame > {

        public SDSlotAlexanderTheGreatGameController() { }
        
        protected override void Awake() {
            base.Awake();

            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = false;
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = false;
        }
    }

}
