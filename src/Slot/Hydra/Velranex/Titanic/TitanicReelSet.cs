using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Caps payline and wild-only multipliers at 2x; lower values pass through.
	/// </summary>
	public class TitanicReelSet : HydraReelSet
	{
		public TitanicReelSet()
			:base()
		{
		}

		// Change the values returned for multiplier to limit to 2 max for win multipliers 
		// and 2 max for wild multipliers

		// Multiplier wins should be limited to 2x
		public override int GetMultiplierForPayline (PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
		{
			// Get the multiplier
			int multiplier = base.GetMultiplierForPayline(paylineSymbols, winningSymbolCount);

			// Limit to 2x
			if (multiplier > 2)
				multiplier = 2;

			// Return the new multiplier
			return multiplier;
		}

		// Wild Bonus wins should be limited to 2x
		public override int GetWildOnlyMultiplier (PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
		{
			// Get the multiplier
			int multiplier = base.GetWildOnlyMultiplier(paylineSymbols, winningSymbolCount);

			// Limit to 2x
			if (multiplier > 2)
				multiplier = 2;

			// Return the new multiplier
			return multiplier;
		}
	}
}
