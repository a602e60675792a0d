using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
    /// <summary>
    /// Controller For HotShotProgressive Slot Game
    /// </summary>
    [RequireComponent(typeof(HotShotProgressiveSlotGame))]
    public class SDSlotHotShotProgressiveGameController : SGSlotGameController<HotShotProgressiveSlotGame>
    {

        #region overridden function

        /// <summary>
        /// Unity Callback
        /// Unity function execute when script is loaded
        /// </summary>
        protected override void Awake()
        {
            // The base class's Awake setup runs unchanged; any game-specific setup added here
            // should come after this call so the base state already exists.
            base.Awake();
        }
        #endregion
    }
}
