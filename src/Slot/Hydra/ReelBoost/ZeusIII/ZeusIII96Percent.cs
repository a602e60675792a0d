/*
 * Free-spin award table for this math model, with retriggers paying the same as the initial award.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoost.ZeusIII
{
	public class ZeusIII96Percent : ZeusIIIMathClass
	{
		public override int GetNumberOfInitialFreeSpins (int nBonusSymbols)
		{
			// Maps bonus symbol counts to spins: 2→5, 3→10, 4→25, 5→50; any other count gives 0.
			switch (nBonusSymbols) {
			case 2:
				return 5;
			case 3:
				return 10;
			case 4:
				return 25;
			case 5:
				return 50;
			}

			return 0;
		}

		public override int GetNumberOfRetriggerFreeSpins (int nBonusSymbols)
		{
			return GetNumberOfInitialFreeSpins (nBonusSymbols);
		}
	}
}
