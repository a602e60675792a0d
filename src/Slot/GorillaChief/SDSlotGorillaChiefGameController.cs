/*
 * Unity controller for the GorillaChief slot; once the base Awake runs, it installs
 * GorillaChiefMathTorvovan96Percent as the slot's math model.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.GorillaChief
{
    [RequireComponent(typeof(GorillaChief))]
    public class SDSlotGorillaChiefGameController : SGSlotGameController<GorillaChief>
    {
        protected override void Awake()
        {
            base.Awake();

            // instantiate the slot game supporting classes
            Slot.mathModel = new GorillaChiefMathTorvovan96Percent();
        }
    }
}
