/*
 * Loads reel weights and value tables from the math loader and answers free-spin questions for
 * this game. CreateReelProbs keeps a separate copy of the Main reel weights. InitValueTables fills
 * the progressive reset values and the free-spin count that both free-spin methods return.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries.GameOfDragonsI
{
	public class GameOfDragonsIMathClass : HydraRoyalSeriesMathClass
	{
		public GameOfDragonsIMathClass()
			: base()
		{
			// Holds one reel set, which CreateReelProbs fills as slot 0.
			iReelProbsCopy = new int[1][][];
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs( "Main" );
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];

			// Copies value by value into new arrays, so changing iReelProbsCopy leaves iReelProbs
			// untouched, and the other way round.
			for( int i = 0;  i < iReelProbs[0].Length;  ++i )
			{
				iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];

				for( int j = 0;  j < iReelProbs[0][i].Length;  ++j )
				{
					iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
				}
			}
		}

		public override void InitValueTables()
		{
			PhantomArrayList<int> progressiveTable = mathLoader.GetValueTable( "Prog_Values" );
			int index;

			for( int i = 0;  i < progressiveTable.Size();  ++i )
			{
				// Table positions 0, 1 and 2 go to the same positions of iProgressiveResetValues.
				switch( i )
				{
					case 0:
					{
						index = 0;
						break;
					}
					case 1:
					{
						index = 1;
						break;
					}
					case 2:
					{
						index = 2;
						break;
					}
					default:
					{
						index = -1;
						break;
					}
				}

				iProgressiveResetValues[index] = progressiveTable.At( i );
			}

			PhantomArrayList<int> fsTable = mathLoader.GetValueTable( "Free_Spins_Awarded" );
			nFreeSpins = new int[fsTable.Size()];
			// Only the first entry is read; it is the award for exactly three bonus symbols.
			nFreeSpins[0] = fsTable.At( 0 );
		}

		public int GetProgressiveWinAmount( int index )
		{
			return mathLoader.GetValueTable( "Prog_Values" )[index];
		}

		override public int GetNumberOfInitialFreeSpins( int nBonusSymbols )
		{
			// Any other count, such as 4, falls through to the base class rule.
			if( nBonusSymbols == 3 )
			{
				return nFreeSpins[0];
			}
			else
			{
				return base.GetNumberOfInitialFreeSpins( nBonusSymbols );
			}
		}

		override public int GetNumberOfRetriggerFreeSpins( int nBonusSymbols )
		{
			return GetNumberOfInitialFreeSpins( nBonusSymbols );
		}
	}
}
