/*
 * Supplies this game's slot math from the math loader. It loads the "Main" and "Free"
 * reel-probability tables into live slots 0 to 2 and keeps an element-by-element copy of each, so
 * that SetReelProbs can write the copied values back over the live tables. It also maps a count of
 * bonus symbols to a number of free spins, and draws random IDs from the "Wild_Reel" weight table.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
	public class BruceLeeHydraMathClass : HydraMoneyBurstMathClass
	{
		protected PhantomWeightTable pwtRandomFullReelWild;
		
		protected const int FS_TRIGGER_CASE_COUNT = 4;
		
		protected int[] iNumberOfFreespins = new int[ FS_TRIGGER_CASE_COUNT ];
		
		public BruceLeeHydraMathClass() : base() {}
		
		protected override void CreateReelProbs()
		{
			base.CreateReelProbs();
			
			iReelProbs[ 0 ] = mathLoader.GetReelProbs( "Main" );
			
			// Copies each row one element at a time, so later writes to iReelProbs never reach
			// iReelProbsCopy.
			iReelProbsCopy[ 0 ] = new int[ iReelProbs[ 0 ].Length ][];
			
			for( int i=0; i < iReelProbs[ 0 ].Length; i++ )
			{
				iReelProbsCopy[ 0 ][ i ] = new int[ iReelProbs[ 0 ][ i ].Length ];
				
				for( int j=0; j < iReelProbs[ 0 ][ i ].Length; j++ )
				{
					iReelProbsCopy[ 0 ][ i ][ j ] = iReelProbs[ 0 ][ i ][ j ];
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			base.CreateFreeSpinReelProbs();
			
			iReelProbs[ 1 ] = mathLoader.GetReelProbs( "Free" );
			// Slot 2 gets its own "Main" table, separate from slot 0.
			iReelProbs[ 2 ] = mathLoader.GetReelProbs( "Main" );
			
			iReelProbsCopy[ 1 ] = new int[ iReelProbs[ 1 ].Length ][];
			iReelProbsCopy[ 2 ] = new int[ iReelProbs[ 2 ].Length ][];
			
			for( int i=0; i < iReelProbs[ 1 ].Length; i++ )
			{
				iReelProbsCopy[ 1 ][ i ] = new int[ iReelProbs[ 1 ][ i ].Length ];
				
				for( int j=0; j < iReelProbs[ 1 ][ i ].Length; j++ )
				{
					iReelProbsCopy[ 1 ][ i ][ j ] = iReelProbs[ 1 ][ i ][ j ];
				}
			}
			
			for( int i=0; i < iReelProbs[ 2 ].Length; i++ )
			{
				iReelProbsCopy[ 2 ][ i ] = new int[ iReelProbs[ 2 ][ i ].Length ];
				
				for( int j=0; j < iReelProbs[ 2 ][ i ].Length; j++ )
				{
					iReelProbsCopy[ 2 ][ i ][ j ] = iReelProbs[ 2 ][ i ][ j ];
				}
			}
		}
		
		protected override void SetReelProbs( bool bDoingFreeSpins )
		{
			if( bDoingFreeSpins == true )
			{
				// In the free-spin branch, the loop covers only slot 1.
				for( int i=1; i < 2; i++ )
				{
					for( int j=0; j < iReelProbsCopy[ i ].Length; j++ )
					{
						for( int k=0; k < iReelProbsCopy[ i ][ j ].Length; k++ )
						{
							iReelProbs[ i ][ j ][ k ] = iReelProbsCopy[ i ][ j ][ k ];
						}
					}
				}
			}
			
			else
			{
				int iMainID = 0;
				
				for( int j=0; j < iReelProbsCopy[ iMainID ].Length; j++ )
				{
					for( int k=0; k < iReelProbsCopy[ iMainID ][ j ].Length; k++ )
					{
						iReelProbs[ iMainID ][ j ][ k ] = iReelProbsCopy[ iMainID ][ j ][ k ];
					}
				}	
			}
		}
		
		public override void InitMathVars()
		{
			base.InitMathVars();
			
			iNumberOfFreespins[ 0 ] = 0;
			// Index is the bonus-symbol count: 0 gives 0 spins, 1 or 2 give the first "Free_Spins"
			// entry, and 3 gives the second; any count above 3 throws IndexOutOfRangeException in
			// GetNumberOfInitialFreeSpins.
			iNumberOfFreespins[ 1 ] = iNumberOfFreespins[ 2 ] = mathLoader.GetValueTable( "Free_Spins" ).At( 0 );
			iNumberOfFreespins[ 3 ] = mathLoader.GetValueTable( "Free_Spins" ).At( 1 );
		}
		
		public override int GetNumberOfInitialFreeSpins( int nBonusSymbols )
		{
			return iNumberOfFreespins[ nBonusSymbols ];
		}
		
		public override int GetNumberOfRetriggerFreeSpins( int nBonusSymbols )
		{
			// Ignores nBonusSymbols and always returns the value used for 1 or 2 bonus symbols.
			return iNumberOfFreespins[ 1 ];
		}
		
		public override void InitWeightTables()
		{
			pwtRandomFullReelWild = new PhantomWeightTable();
			pwtRandomFullReelWild = mathLoader.GetWeightTable( "Wild_Reel" );
		}
		
		public int GetFullReelWild()
		{
			// Draws a random ID from the "Wild_Reel" table; InitWeightTables must run first.
			return pwtRandomFullReelWild.GetRandomID();
		}
	}
}
