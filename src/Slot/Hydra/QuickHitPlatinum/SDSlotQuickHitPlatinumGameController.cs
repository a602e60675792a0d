/*
 * After the base Awake runs, gives the slot game a new QuickHitPlatinumMathClass as its math
 * model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    [RequireComponent(typeof(QuickHitPlatinumSlotGame))]
    public class SDSlotQuickHitPlatinumGameController : SGSlotGameController<QuickHitPlatinumSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new QuickHitPlatinumMathClass();
        }
    }
}
