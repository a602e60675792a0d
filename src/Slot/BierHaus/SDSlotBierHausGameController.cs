/*
 * Sets up the BierHaus slot controller by running the base controller's Awake, then giving the
 * slot a BierHaus96Percent math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BierHaus
{
    [RequireComponent(typeof(BierHausSlotGame))]
    public class SDSlotBierHausGameController : SGSlotGameController<BierHausSlotGame>
    {
        #region Initialization
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new BierHaus96Percent();
        }
        #endregion
    }
}
