using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GameOfDragonsII
{
    /// <summary>
    /// The controller's generic slot type must be on the same GameObject. RequireComponent makes
    /// Unity add it when the controller is added.
    /// </summary>
    [RequireComponent(typeof(GameOfDragonsII))]
    public class SDSlotGameOfDragonsIIGameController : SGSlotGameController<GameOfDragonsII>
    {
        /// <summary>
        /// Configures the slot game and attaches the 96 percent math model when the object wakes.
        /// </summary>
        protected override void Awake()
        {
            // The base Awake runs first, so the setup below is not undone by it.
            base.Awake();

            // These are static flags, so they apply to every TORVOVANFiveReelSlotGame in the
            // process, not only this one.
            TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
            TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;

            // A new model instance is created on every Awake. Its strips and pays stay empty until
            // the slot calls the Init methods on it.
            Slot.mathModel = new GameOfDragonsIIMathTorvovan96Percent();
        }
    }
}
