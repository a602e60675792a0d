using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	// Data structure representing the symbols on the screen when evaluating paylines
	public class PayWindow
	{
		// 2-dimensional jagged array of symbols
		public int[][] iWindow;
		private int iReelSetID;
		
		/// <summary>
		/// Each entry of iRowCount is the row count of one reel, so reels may differ in height,
		/// e.g. {3,4,3} gives reels of 3, 4 and 3 symbols.
		/// </summary>
		public PayWindow(int[] iRowCount, int iReelSetId)
		{
			int iReel, iNumReels = iRowCount.Length;
			
			iWindow = new int[iNumReels][];
			iReelSetID = iReelSetId;
			
			for(iReel = 0; iReel < iNumReels; iReel++)
			{
				// Initialize each inner array with the correct number of rows
				iWindow[iReel] = new int[iRowCount[iReel]];				
			}
		}
		
		// Reel Set ID
		public int ReelSetID
		{
			get
			{
				return iReelSetID;
			}
		}
		
		// Returns count of Symbol
		public int GetSymbolCount(int iSymbol)
		{
			// Counts every visible position on every reel; a symbol absent from the window gives
			// zero.
			int iReel, iRow;
			int iSymbolCount = 0;
			
			// iWindow represents the 2-dimensional array of symbols visible on the screen
			for(iReel=0; iReel < iWindow.Length; iReel++)
			{
				for(iRow=0; iRow < iWindow[iReel].Length; iRow++)
				{
					if(iWindow[iReel][iRow] == iSymbol)
						iSymbolCount++;
				}
			}
			
			return iSymbolCount;
		}
		
		// Clone the screen.
		public PayWindow Clone()
		{
			// Row counts come from the first reel's contents, but every inner array is rebuilt
			// below to each source reel's own length, so only the reel count matters here.
			PayWindow pClone = new PayWindow(this.iWindow[0], this.ReelSetID);
			
			// Now, copy the window for the clone
			pClone.iWindow = new int[iWindow.Length][];
			for (int iReel = 0; iReel < iWindow.Length; iReel++)
            {
				pClone.iWindow[iReel] = new int[iWindow[iReel].Length];
				for (int iRow = 0; iRow < iWindow[iReel].Length; iRow++)
				{
					pClone.iWindow[iReel][iRow] = iWindow[iReel][iRow];
				}
			}
			
			return pClone;
		}
	}
}
