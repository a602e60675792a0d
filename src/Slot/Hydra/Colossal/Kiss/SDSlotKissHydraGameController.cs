/*
 * Controller for the Kiss game's slot component: after the base Awake runs, it gives the slot a
 * KissHydraMathClass math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
    [RequireComponent(typeof(KissHydraSlotGame))]
    public class SDSlotKissHydraGameController : SGSlotGameController<KissHydraSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new KissHydraMathClass();
        }
    }
}
