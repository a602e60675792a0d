/*
 * Binds the controller to a LilRedSlotGame and assigns that slot a LilRed96Percent math model
 * during Awake.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.LilRed
{
    [RequireComponent(typeof(LilRedSlotGame))]
    public class SDSlotLilRedGameController : SGSlotGameController<LilRedSlotGame>
    {        
        protected override void Awake()
        {
            base.Awake();
            // Set after base.Awake, so this model overrides any set earlier.
            Slot.mathModel = new LilRed96Percent();
        }
    }
}
