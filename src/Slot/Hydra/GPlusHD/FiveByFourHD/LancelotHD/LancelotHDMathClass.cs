/*
 * Math model for the game. It registers the Main and Free reel probability keys, builds the symbol
 * pay table from the math loader, and maps the number of bonus symbols to a free spin award.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation;


namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.LancelotHD
{
	/// <summary>
	/// This is the class that handles the logic related to slot_mathematics.
	/// </summary>
	public class LancelotHDMathClass : HydraPhantomMathModel 
	{ 			
		protected const int NUM_REELS = 5;
        
        public LancelotHDMathClass( ) : base ( )
        {
            sReelProbKeys.Add ( "Main" );
            sReelProbKeys.Add ( "Free" );
            // Two outer slots, one for each key added above.
            iReelProbsCopy = new int[2][][];
        }

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			var temp = mathLoader.GetSymbolPayArray(0);

			// Copies 16 symbol pays from array 0 of the loader, one per symbol id.
			for (var i = 0; i < 16; i++)
			{
				AddSymbolPay(i,temp[i]);				
			}

			//create symbol pay array used in game
			for ( int j = 0; j < MAX_SYMBOL_COUNT; ++j )
			{
				// Fills one pay value for each symbol and reel from the pays added above.
				for ( int r = 0; r < m_iNumberOfReels; ++r )
				{
					slotGameSymbolPays[ j ][ r ] =  GetSymbolPay( j, r );
				}
			}
		}
		
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// For example, 3 bonus symbols award 10 spins, while 0, 1 or 6 or more award none.
			switch ( nBonusSymbols)
			{
				case 2:	return 5;
				case 3: return 10;
				case 4: return 20;
				case 5: return 50;
				default: return 0;
			}
		}
		
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			// A retrigger uses the same table as the first award.
			return this.GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
	}
}
