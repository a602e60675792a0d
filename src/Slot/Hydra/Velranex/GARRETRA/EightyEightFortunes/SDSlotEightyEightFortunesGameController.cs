/*
 * Unity controller for the Eighty Eight Fortunes slot game. RequireComponent makes Unity add
 * EightyEightFortunesSlotGame to the same object, and Awake only runs the base setup.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes
{
    [RequireComponent(typeof(EightyEightFortunesSlotGame))]
    public class SDSlotEightyEightFortunesGameController : SGSlotGameController<EightyEightFortunesSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
        }
    }
}
