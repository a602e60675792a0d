
/*
 * Supplies the game's math. Reel stops come from per-reel weight tables and are shifted back by
 * two. One clump symbol is picked per spin from Stacked_Symbol_Choice unless the setters below
 * force or lock it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiver
{
	// ChinaRiverMathClass
	//   provides data for the active game
	public class ChinaRiverMathClass : HydraPhantomMathModel
	{
		protected bool bClumpSymbolLocked;
		protected int iClumpSymbolForcedIndex;
		
		public ChinaRiverMathClass() : base()
		{
			// A single clump symbol is kept at [0][0][0]; GetHydraClumpSymbol returns it for clump
			// index -1, the only entry in iHydraClumpIndices.
			iHydraClumpSymbol = new int[][][] {new int[][] {new int[] { -1 }}};
			iHydraClumpIndices = new int[] {-1};
			
			sReelProbKeys.Add( "Main" );
			sReelProbKeys.Add( "Free" );
			
			int i;
			string sWeightKeyBase = "Weighted_Reel_";
			
			sWeightKeys.Add( "Stacked_Symbol_Choice" );
			for( i = 0; i < 5; i++ )
				sWeightKeys.Add( sWeightKeyBase + i );
						
			sFSKeys.Add( "FreeGames" );
			sFSKeys.Add( "FreeGames" );
		}
		
		override public int GetNextReelStop( int iReelSetId, int iReel )
		{
			PhantomWeightTable pWeightTable = GetWeightTable( "Weighted_Reel_" + iReel );
			int iTableCount = pWeightTable.GetNumberOfItems();
			int iResult = pWeightTable.GetRandomID();

			//The help file for this game has the heights of the wheel pips off by 2.
			//Offset the result by two so that the art and the final outcome match.
			int iOffset= -2;
			// Adding iTableCount keeps the sum non-negative before the modulo: with 20 items, 0
			// maps to 18, 1 to 19 and 5 to 3.
			return (iResult + iOffset + iTableCount) % iTableCount;
		}
		
		override protected int[][][] SetHydraClumpSymbols( bool bDoingFreeSpins )
		{
			// A forced index above 0 wins; 0 or less falls through to the lock, and while the lock
			// is set the previous symbol is kept.
			if ( iClumpSymbolForcedIndex > 0 )
				iHydraClumpSymbol[0][0][0] = iClumpSymbolForcedIndex;
			else if ( !bClumpSymbolLocked )
				iHydraClumpSymbol[0][0][0] = GetWeightTable( "Stacked_Symbol_Choice" ).GetRandomID();

			return base.SetHydraClumpSymbols( bDoingFreeSpins );
		} 
		
		override protected int GetHydraClumpSymbol( int iClumpIndex, int iReelSetId, int iReel )
		{
			if ( iClumpIndex == iHydraClumpIndices[0] )
				return iHydraClumpSymbol[0][0][0];

			return base.GetHydraClumpSymbol( iClumpIndex, iReelSetId, iReel );
		}
		
		/// <summary>
		/// Returns the position of the first negative entry in the copied reel strip, or 0 when
		/// there is none.
		/// </summary>
		public int GetClumpReelStop( int iReelSetId, int iReel )
		{
			int i;
			int iStopPosition = 0;
			
			//Search for location of clump value.

			for ( i = 0; i < iReelProbsCopy[iReelSetId][iReel].Length; i++ )
			{
				if ( iReelProbsCopy[iReelSetId][iReel][i] < 0 )
				{
					iStopPosition = i;
					break;
				}
			}
			return iStopPosition;
		}	
		
		public void SetLockClumpSymbol ( bool bLocked )
		{
			bClumpSymbolLocked = bLocked;
		}
		
		public void SetForceClumpSymbol( int iForcedIndex )
		{
			iClumpSymbolForcedIndex = iForcedIndex;
		}
	}
}
