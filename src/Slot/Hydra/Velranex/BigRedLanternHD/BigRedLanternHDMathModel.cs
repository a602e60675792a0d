using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD
{
/**
 * Needed to redefine the GetNumberOfFreeSpins functions as they were 
 * basically the same only so that I could hook to a new Spreadsheet.
 */
	public class BigRedLanternHDMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN					= 	"Main";
		private const string STR_CONST_FREE					= 	"Free";
		private const string STR_CONST_FS_AWARDED			= 	"FreeSpinsAwarded";
		
		public BigRedLanternHDMathModel() : base()
		{
			// Reel probability keys are added in main, then free order.
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);

			sFSKeys.Add(STR_CONST_FS_AWARDED);
			sFSKeys.Add(STR_CONST_FS_AWARDED);
            sValueKeys.Add(STR_CONST_FS_AWARDED);
		}

		/// <summary>
		/// Gets the initial free spin count.
		/// </summary>
		/// <returns>The initial free spin count.</returns>
		/// <param name="nBonusSymbols">N bonus symbols.</param>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// The bonus symbol count is used directly as the index into the FreeSpinsAwarded list,
			// so the list must have an entry at every count that can occur.
			return GetArrayListValueAt(STR_CONST_FS_AWARDED, nBonusSymbols);
		}
		
		/// <summary>
		/// Gets the number of retrigger freespins
		/// </summary>
		/// <returns>The number of retrigger free spins.</returns>
		/// <param name="nBonusSymbols">Number of bonus symbols.</param>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// A retrigger awards the same number of spins as the first trigger for the same symbol
			// count.
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
	}
}
