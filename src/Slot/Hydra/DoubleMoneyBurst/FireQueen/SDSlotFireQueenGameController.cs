/*
 * Unity component that needs a FireQueenSlotGame on its object and, on Awake, sets that slot's
 * math model to FireQueen96Percent.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.FireQueen
{
	[RequireComponent(typeof(FireQueenSlotGame))]
	public class SDSlotFireQueenGameController: SGSlotGameController<FireQueenSlotGame>
	{
		public SDSlotFireQueenGameController()
		{

		}

        protected override void Awake()
		{
			base.Awake();
            // Assigned after base Awake, so this model replaces any the base setup left.
            Slot.mathModel = new FireQueen96Percent();
		}
	}
}
