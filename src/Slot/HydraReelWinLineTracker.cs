/*
 * Records which reel and row cells are covered by winning lines, so that callers can ask whether a
 * position is part of a win. The constructor sizes one boolean column per reel from the reel set.
 * AddWinningLine marks cells either from explicit symbol positions or by walking a payline shape.
 * Reset clears the marks between uses. A cell outside the grid is not marked: the first such cell
 * is recorded and a warning is logged then and on each later query. After OnDestroy the grid is
 * null, so Reset and DoesPaylineCrossPosition can no longer be called.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class HydraReelWinLineTracker{
		
		public string name = "WinLineTracker {Default Name}";
		protected int paylineCount = -1;
		
		protected bool[][] winningLineTracker;
		
		protected HydraReelSet pSet;
		
		protected bool failedToStoreWinline = false;
		protected int failedReelID = -1;
		protected int failedRowID = -1;
		
		protected WinningLineInfo failedLineInfo = null;
		
		protected bool useColossalPaylineLogic = false;
		
		public HydraReelWinLineTracker( HydraReelSet theHydraReelSet, int[][] payline ){
			pSet = theHydraReelSet;
			// A null payline array gives -1, so no payline index passes the range check in
			// AddWinningLine until AttachPaylines supplies paylines.
			paylineCount = (payline==null) ? -1 : payline.Length;
			
			int i,j,l,rows;
			
			l = pSet.GetNumberOfReels();
			winningLineTracker = new bool[l][];
			
			for( i = 0; i < l; i++ ){
				// Each reel gets two rows beyond its visible ones, so 3 visible rows give indices
				// 0 to 4.
				rows = pSet.GetReel( i ).GetNumberOfVisibleRows() + 2;
				winningLineTracker[i] = new bool[rows];
				for( j = 0; j < rows; j++ ){
					winningLineTracker[i][j] = false;	
				}
			}
		}
		
		public void SetUseColossalPaylineLogic( bool useColossalPaylineLogic ){
			this.useColossalPaylineLogic = useColossalPaylineLogic;
		}
		
		public void AttachPaylines( int[][] payline ){
			paylineCount = (payline==null) ? -1 : payline.Length;
		}
		
		//this interface will store where the winning symbols are
		public void AddWinningLine( WinningLineInfo winningLine ){
			if( winningLine == null )return;
			
			// Explicit positions take priority, and the payline shape is used only when there are
			// none.
			if( winningLine.symbolsOfInterest!=null && winningLine.symbolsOfInterest.Size() > 0){
				int i;
				
				PhantomArrayList<SlotSymbolPosition> arr = winningLine.symbolsOfInterest;
				for( i = 0; i < arr.Size(); i++ ){
					SlotSymbolPosition pos = arr.At( i );
					
					if(pos!=null){
						StoreWinningLocation( pos.reel, pos.row );
					}
				}
			} else if( winningLine.paylineIndex > -1 && winningLine.paylineIndex < paylineCount ){
				int[] wLine = pSet.GetPaylineShape( winningLine.paylineIndex );
				int i;

				// With colossal logic on, any payline index that is not a multiple of 4 shifts
				// reels by 5. For example, index 6 gives 6%4=2, so marking starts at reel 5, while
				// index 8 starts at reel 0.
				int offset = ( useColossalPaylineLogic && winningLine.paylineIndex%4 > 0 ) ? 5 : 0;
				
				// wLine[i] is the row on reel i. If the win count exceeds the shape length,
				// nothing is marked and no failure is recorded.
				if(wLine != null && winningLine.winningSymbolCount <= wLine.Length){
					for( i = 0; i < winningLine.winningSymbolCount; i++ ){
						StoreWinningLocation(i+offset, wLine[i]);
					}
				}
			}
			
			// The failure flag is set during the failing call, so this keeps the first line that
			// failed.
			if( failedToStoreWinline && failedLineInfo == null){
				failedLineInfo = winningLine;
			}
		}
		
		//this is the internal method that does the storing
		protected void StoreWinningLocation( int iReel, int iRow ){
			if(iReel > -1 && iReel < winningLineTracker.Length && iRow > -1 && iRow < winningLineTracker[iReel].Length){
				winningLineTracker[iReel][iRow] = true;	
			} else {
				StoreFailureToStoreWinLine( iReel, iRow );
			}
		}
		
		protected void StoreFailureToStoreWinLine( int iReel, int iRow ){
			// Only the first failure is kept, and Reset does not clear it.
			if( !failedToStoreWinline ){
				failedToStoreWinline = true;
				
				failedReelID = iReel;
				failedRowID = iRow;
	
				LogFailedToStoreWinLine();			
			}				
		}
		
		public void Reset(){
			for(int i = 0; i < winningLineTracker.Length; i++){
				for(int j = 0; j < winningLineTracker[i].Length; j++){
					winningLineTracker[i][j] = false;	
				}
			}
		}
		
		public bool DoesPaylineCrossPosition( int iReel, int iRow ){
			if( failedToStoreWinline ){
				LogFailedToStoreWinLine();
			}
			// Indices are not bounds-checked here, so callers must stay within the grid, including
			// its two extra rows.
			return winningLineTracker[iReel][iRow];
		}
		
		public void LogFailedToStoreWinLine(){
			UnityEngine.Debug.LogWarning("**** WARNING **** For Unknown reasons the " + name + " failed to add a Win Line.\n" +
			                             "It has saved the failedLineInfo, along with the failedReelID["+ failedReelID +"], and failedRowID["+ failedRowID +"].\n" +
			                             "Win line checking may not work as intended.\n" +
			                             "Additionaly you can put a break point here to look at the information more closely");
		}
		
		/**
		 * tear down the content of this object so that it can be GC faster
		 */
		public void OnDestroy(){
			pSet = null;
			
			winningLineTracker = null;
		}
	}
}
