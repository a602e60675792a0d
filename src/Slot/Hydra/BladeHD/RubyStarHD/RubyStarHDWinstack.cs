/*
 * Treats bonus-type winning lines as free-spins payouts and skips displaying any payline whose
 * index is -2.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.RubyStarHD
{
	public class RubyStarHDWinstack : HydraWinstack
	{
		public RubyStarHDWinstack (PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base (backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}

		protected override bool IsPaylineFreeSpinsPayout (PhantomArrayList<int> symbolIndicesInPayline)
		{
			// The result depends only on the type of currentPayline.
			if (currentPayline.winningLineType == WinningLineTypes.BONUS) {
				return true;
			}
			return false;
		}

		public override void SetPaylineToDisplay (WinningLineInfo payline)
		{
			// For index -2 this returns without calling the base, so nothing new is set for
			// display.
			if (payline.paylineIndex != -2) {
				base.SetPaylineToDisplay (payline);
			}
		}
	}
}
