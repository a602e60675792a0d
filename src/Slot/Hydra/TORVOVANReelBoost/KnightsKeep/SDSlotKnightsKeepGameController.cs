/*
 * Knights Keep controller: after the base Awake setup, it puts a KnightsKeep96Percent math model
 * on the slot.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep
{
    [UnityEngine.RequireComponent(typeof(KnightsKeepSlotGame))]
    public class SDSlotKnightsKeepGameController : SGSlotGameController<KnightsKeepSlotGame>
    {
        #region Public Methods

        protected override void Awake()
        {
            base.Awake();
            // Assigned after base.Awake, so it replaces any model the base setup set.
            this.Slot.mathModel = new KnightsKeep96Percent();
        }

        #endregion
    }
}
