/*
 * Unity controller that sets a SpartacusMathClass math model on its Spartacus slot game during
 * Awake.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Spartacus
{
    [RequireComponent(typeof(SpartacusSlotGame))]
    public class SDSlotSpartacusGameController : SGSlotGameController<SpartacusSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // Assigned after base.Awake, so this overrides any math model already set there.
            Slot.mathModel = new SpartacusMathClass();
        }
    }
}
