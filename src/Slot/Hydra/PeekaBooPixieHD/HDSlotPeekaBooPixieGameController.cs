using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
    /// <summary>
    /// Define the Controller type for this game as a SlotGameController specific to its SlotGame class PeekaBooPixieHDSlotGame
    /// </summary>
    [RequireComponent(typeof(PeekaBooPixieHDSlotGame))]
    public class HDSlotPeekaBooPixieGameController : SGSlotGameController<PeekaBooPixieHDSlotGame>
    {
        #region MONO

        protected override void Awake()
        {
            // Base setup runs first, so these flags are set after it and the base Awake does not
            // see them.
            base.Awake();

            //Tell the HydraSlotGame to leave that Paycharts up
            HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
            // Keeps the game drawing while the dashboard paytable screens are open.
            HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
        }

        #endregion
    }
}
