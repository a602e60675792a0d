namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat
{
	/// <summary>
	/// The shared math model with the base and free spin strips, the free spins of a trigger and
	/// of a retrigger, and the multiplier wild each radiated wild becomes.
	/// </summary>
	public class AlexanderTheGreatMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_NUM_FREE_SPINS = "NumFreeSpins";
		private const string STR_CONST_NUM_RETRIGGER_FREE_SPINS = "NumRetriggerFreeSpins";
		private const string STR_CONST_MULTIPLIER_SYMBOL = "MultiplierSymbol_";
		private const string STR_CONST_FS_MULTIPLIER_SYMBOL = "FSMultiplierSymbol_";

		/// <summary>
		/// The base game radiates two wilds and the free spins three; each has its own table.
		/// </summary>
		private const int MAX_RADIATED_WILDS = 3;

		public AlexanderTheGreatMathModel()
		{
			// Added in the order of PhantomMathReelSetIDs.
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sFSKeys.Add(STR_CONST_NUM_RETRIGGER_FREE_SPINS);

			for (int i = 1; i <= MAX_RADIATED_WILDS; i++)
			{
				sWeightKeys.Add(STR_CONST_MULTIPLIER_SYMBOL + i.ToString());
				sWeightKeys.Add(STR_CONST_FS_MULTIPLIER_SYMBOL + i.ToString());
			}
		}

		/// <summary>
		/// The symbol (a wild of E_SYMBOL) the iWildNumber-th radiated wild of the feature turns
		/// into, counted from 1.
		/// </summary>
		public int GetMultiplierSymbol(bool bDoingFreeSpins, int iWildNumber)
		{
			string sKey = bDoingFreeSpins ? STR_CONST_FS_MULTIPLIER_SYMBOL : STR_CONST_MULTIPLIER_SYMBOL;

			return GetWeightTable(sKey + iWildNumber.ToString()).GetRandomID();
		}
	}
}
