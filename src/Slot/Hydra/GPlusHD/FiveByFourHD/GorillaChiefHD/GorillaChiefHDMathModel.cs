/*
 * Registers the Gorilla Chief math keys with the Hydra math model. Each time reel probabilities
 * are reset, it draws a reveal symbol from the RevealSymbol weight table, and GetRevealSymbol
 * returns that draw until the next reset.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	public class GorillaChiefHDMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_NUM_FREE_SPINS = "NumFreeSpins";
		private const string STR_CONST_FS_MULTIPLIER = "FSMultiplier";
		private const string STR_CONST_REVEAL_SYMBOL = "RevealSymbol";
		
		private int iRevealSymbol;
		
		public GorillaChiefHDMathModel()
		{
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_MAIN);
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
			sValueKeys.Add(STR_CONST_FS_MULTIPLIER);
			sWeightKeys.Add(STR_CONST_REVEAL_SYMBOL);
		}

		public override void ResetReelProbs(bool bDoingFreeSpins)
		{
			base.ResetReelProbs(bDoingFreeSpins);
			// Drawn after the base reset runs, so a new reveal symbol is picked on every reset,
			// whether bDoingFreeSpins is true or false.
			iRevealSymbol = GetWeightTable(STR_CONST_REVEAL_SYMBOL).GetRandomID();
		}

		public int GetRevealSymbol()
		{
			return iRevealSymbol;
		}
		
		public int GetFreeSpinMultiplier()
		{
			// Returns only element 0 of the FSMultiplier list value.
			return GetArrayListValueAt(STR_CONST_FS_MULTIPLIER, 0);
		}
	}
}
