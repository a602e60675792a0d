/*
 * Unity controller for a HotMoltenMoneySlotGame; the attribute makes Unity add that component to
 * the same object whenever this one is added.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
    [UnityEngine.RequireComponent(typeof(HotMoltenMoneySlotGame))]
    public class SDSlotHotMoltenMoneyGameController : SGSlotGameController<HotMoltenMoneySlotGame>
    {
        public SDSlotHotMoltenMoneyGameController()
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Set after base.Awake returns, so any math model assigned during base setup is
            // replaced by this one.
            this.Slot.mathModel = new HotMoltenMoneyMathClass();
        }
    }
}
