/*
 * Unity component that needs LadyOfAthensSlotGame on the same object and, after base Awake setup,
 * assigns the 96 percent math model to the slot.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
    [RequireComponent(typeof(LadyOfAthensSlotGame))]
    public class SDSlotLadyOfAthensGameController : SGSlotGameController<LadyOfAthensSlotGame>
    {
        #region Methods: Unity

        protected override void Awake()
        {
            base.Awake();

            // Set the game math to the default value.
            Slot.mathModel = new LadyOfAthens96Percent();
        }

        #endregion
    }
}
