namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
	/// <summary>
	/// Zeus i math model.
	/// </summary>
	public class ZeusIHDMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ZeusIHDMathModel"/> class.
		/// </summary>
		public ZeusIHDMathModel() 
		{ 
			// Added in reel-set order, so "Main" is REEL_SET_MAIN (0) and "Free" is REEL_SET_FREE
			// (1).
			sReelProbKeys.Add( "Main" );
			sReelProbKeys.Add( "Free" );
			
			// The same key is added once for each reel set, so both look up free-spin counts under
			// "FSCount".
			sFSKeys.Add( "FSCount" );
			sFSKeys.Add( "FSCount" );
		}

		/// <summary>
		/// Fixed in code rather than read from the math file; three bonus symbols trigger free
		/// spins.
		/// </summary>
		public int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return 3;
		}
	}
}
