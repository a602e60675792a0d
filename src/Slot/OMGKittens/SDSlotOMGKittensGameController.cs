/*
 * Unity controller that requires an OMGKittensSlotGame component and, after the base Awake,
 * assigns a new OMGKittensMath96Percent to Slot.mathModel.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.OMGKittens;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
    [RequireComponent(typeof (OMGKittensSlotGame))]
    public class SDSlotOMGKittensGameController : SGSlotGameController<OMGKittensSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new OMGKittensMath96Percent();
        }
    }
}
