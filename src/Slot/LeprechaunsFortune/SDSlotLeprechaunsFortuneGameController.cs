/*
 * Binds a Unity controller to its required slot game component and gives that game a new fixed
 * math model on Awake.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.LeprechaunsFortune
{
    [RequireComponent(typeof(LeprechaunsFortuneSlotGame))]
    public class SDSlotLeprechaunsFortuneGameController : SGSlotGameController<LeprechaunsFortuneSlotGame>
    {
        public SDSlotLeprechaunsFortuneGameController() { }

        protected override void Awake()
        {
            base.Awake();
            // A new model object is created on each Awake call.
            Slot.mathModel = new LeprechaunsFortuneMath96Percent();
        }
    }
}
