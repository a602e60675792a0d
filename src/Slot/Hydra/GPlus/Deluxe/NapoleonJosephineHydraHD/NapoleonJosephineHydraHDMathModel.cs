namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// Math of Napoleon and Josephine (Hydra HD): the main and free strips, the free spins the
	/// bonus symbols award, and the extra spins each Josephine bonus symbol (12 to 16) adds.
	/// The bonus spins cheat lands the chosen Josephine on a reel of the main strips.
	/// </summary>
	public class NapoleonJosephineHydraHDMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_NUM_FREE_SPINS = "FreeSpinsAwarded";
		private const string STR_CONST_ADDITIONAL_SPINS = "AdditionalSpins";

		// The Josephine bonus symbols carrying extra spins.
		private const int FIRST_SPINS_SYMBOL = 12;
		private const int LAST_SPINS_SYMBOL = 16;
		private const int REEL_COUNT = 5;

		private bool bIsCheating;
		// The Josephine the cheat lands on each reel, -1 for none.
		private int[] iCheatedSymbols = new int[] { -1, -1, -1, -1, -1 };

		public NapoleonJosephineHydraHDMathModel() : base()
		{
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			// One entry for each reel set.
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sValueKeys.Add(STR_CONST_ADDITIONAL_SPINS);
		}

		/// <summary>The extra spins of a Josephine bonus symbol; 0 for any other symbol.</summary>
		public int GetNumberOfAdditionalSpinsForSymbol(int iSymbol)
		{
			if (iSymbol < FIRST_SPINS_SYMBOL || iSymbol > LAST_SPINS_SYMBOL)
			{
				return 0;
			}
			return GetArrayListValueAt(STR_CONST_ADDITIONAL_SPINS, iSymbol - FIRST_SPINS_SYMBOL);
		}

		public void SetIsCheating(bool bCheating)
		{
			bIsCheating = bCheating;
		}

		/// <summary>The reel's cheat goes to the next Josephine, and after the last to none.</summary>
		public void Cheat_IncrementBonusSpins(int iReel)
		{
			int iNext = iCheatedSymbols[iReel] < 0 ? FIRST_SPINS_SYMBOL : iCheatedSymbols[iReel] + 1;
			iCheatedSymbols[iReel] = iNext > LAST_SPINS_SYMBOL ? -1 : iNext;
		}

		/// <summary>The extra spins the reel's cheat lands, as "+N", or empty for none.</summary>
		public string GetCheatedAdditionalSpins(int iReel)
		{
			return iCheatedSymbols[iReel] < 0 ? string.Empty : "+" + GetNumberOfAdditionalSpinsForSymbol(iCheatedSymbols[iReel]);
		}

		/// <summary>While cheating, a reel of the main strips with a chosen Josephine stops with it in its top row.</summary>
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			if (bIsCheating && iReelSetId == 0 && iReel < REEL_COUNT && iCheatedSymbols[iReel] >= 0)
			{
				int[] strip = iReelProbs[iReelSetId][iReel];
				for (int i = 0; i < strip.Length; i++)
				{
					if (strip[i] == iCheatedSymbols[iReel])
					{
						// The top visible row shows the strip one past the stop.
						return (i - 1 + strip.Length) % strip.Length;
					}
				}
			}
			return base.GetNextReelStop(iReelSetId, iReel);
		}
	}
}
