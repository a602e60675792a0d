using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD {
    /**
     * Most of the game implementation (aside from game designer scripting) happens inside the GameController.
     * 
     * This is where to override base class methods, or implement methods that are specific to this game.
     */
    [RequireComponent (typeof (FrozenInfernoHDSlotGame))]
    public class FrozenInfernoHDGameController : SGSlotGameController<FrozenInfernoHDSlotGame> {
        protected override void Awake () {
            // The base Awake runs first so the CONFIG values set below are the last ones written.
            base.Awake ();

			// make sure the controls float on top of the paytables
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            
			// make sure the game will work with paytables open - it looks weird as heck, but this game model will break terribly without
			// it when it has to create the 8 normal celebrations.
			HydraReelSlotGame.CONFIG_GraphicsMode = 2;
            // This goes with graphics mode 2 so the reels still draw while paytables are open.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }
    }
}
