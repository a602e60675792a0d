/*
 * Supplies the reel strips, the pay table and a weighted wild-reel pick for a five-reel slot game
 * by overriding the base math class. Every method refers to symbols through the inherited
 * symbolImageIndices entries 0, 8 to 14 and 42, so strips and pays stay consistent. InitReelProbs
 * gives all five reels the same nine-symbol strip and then randomizes their positions.
 * InitSymbolPays registers pays, choosing one of two rows for entry 42 by mode, and copies them
 * into the caller's table. GetRandomWildReel draws a reel index from one of two weight tables.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class TorvovanHotHotPennyMathModel : TORVOVANHotHotPennySlotGame.TorvovanHotHotPennyMathAbstractClass
	{
		public TorvovanHotHotPennyMathModel()
		{
		}

		public override void InitReelProbs( SlotReel[] slotReels )
		{
			// Each strip holds one of each of the nine symbols. Every reel gets its own array, so
			// editing one strip leaves the others unchanged.
			int[] reel0_Strip = new int[]{
				symbolImageIndices[8],
				symbolImageIndices[9],
				symbolImageIndices[10],
				symbolImageIndices[11],
				symbolImageIndices[12],
				symbolImageIndices[13],
				symbolImageIndices[14],
				symbolImageIndices[0],
				symbolImageIndices[42]
			};
			
			int[] reel1_Strip = new int[]{
				symbolImageIndices[8],
				symbolImageIndices[9],
				symbolImageIndices[10],
				symbolImageIndices[11],
				symbolImageIndices[12],
				symbolImageIndices[13],
				symbolImageIndices[14],
				symbolImageIndices[0],
				symbolImageIndices[42]
			};
			
			int[] reel2_Strip = new int[]{
				symbolImageIndices[8],
				symbolImageIndices[9],
				symbolImageIndices[10],
				symbolImageIndices[11],
				symbolImageIndices[12],
				symbolImageIndices[13],
				symbolImageIndices[14],
				symbolImageIndices[0],
				symbolImageIndices[42]
			};
			
			int[] reel3_Strip = new int[]{
				symbolImageIndices[8],
				symbolImageIndices[9],
				symbolImageIndices[10],
				symbolImageIndices[11],
				symbolImageIndices[12],
				symbolImageIndices[13],
				symbolImageIndices[14],
				symbolImageIndices[0],
				symbolImageIndices[42]
			};
			
			int[] reel4_Strip = new int[]{
				symbolImageIndices[8],
				symbolImageIndices[9],
				symbolImageIndices[10],
				symbolImageIndices[11],
				symbolImageIndices[12],
				symbolImageIndices[13],
				symbolImageIndices[14],
				symbolImageIndices[0],
				symbolImageIndices[42]
			};

			// slotReels must hold at least five reels, because indices 0 to 4 are used directly.
			slotReels[0].InitReelStrip( reel0_Strip, reel0_Strip.Length );
			slotReels[1].InitReelStrip( reel1_Strip, reel1_Strip.Length );
			slotReels[2].InitReelStrip( reel2_Strip, reel2_Strip.Length );
			slotReels[3].InitReelStrip( reel3_Strip, reel3_Strip.Length );
			slotReels[4].InitReelStrip( reel4_Strip, reel4_Strip.Length );
			
			RandomizeAllReelPositions(slotReels);
		}

		public override void InitSymbolPays( int[,] slotGameSymbolPays, bool hotHotModeActive )
		{
			// The five values after the symbol are read back per reel index by the copy loop
			// below. The first value is 0 for every symbol, and entries 9 to 14 also have 0 as the
			// second, so they pay only from the third value on.
			AddSymbolPay(symbolImageIndices[0], 		0, 15,    100,   1000,   3000);
			AddSymbolPay(symbolImageIndices[8], 		0,  5,     50,    100,   1000);
			AddSymbolPay(symbolImageIndices[9], 		0,  0,     20,     50,    500);
			AddSymbolPay(symbolImageIndices[10], 		0,  0,     10,     30,    400);
			AddSymbolPay(symbolImageIndices[11], 		0,  0,     10,     30,    400);
			AddSymbolPay(symbolImageIndices[12], 		0,  0,      5,     25,    200);
			AddSymbolPay(symbolImageIndices[13], 		0,  0,      5,     20,    100);
			AddSymbolPay(symbolImageIndices[14], 		0,  0,      5,     20,    100);

			// The two rows for entry 42 differ only in the fourth value: 20 in hot-hot mode and
			// 105 otherwise.
			if ( hotHotModeActive == true )
			{
				AddSymbolPay(symbolImageIndices[42],   0,  2,      5,     20,   125);
				
				PhantomDebug.TestLog("HHP Scatter Pays Set");	
			}
			else
			{
				AddSymbolPay(symbolImageIndices[42],   0,  2,      5,    105,   125);
				
				PhantomDebug.TestLog("non-HHP Scatter Pays Set");	
			}

			// Copies every symbol index below MAX_SYMBOL_COUNT across m_iNumberOfReels columns.
			// The caller's array must be at least that large in both dimensions. Indices never
			// passed to AddSymbolPay receive whatever GetSymbolPay returns for them.
			for (var iSymbolCount = 0; iSymbolCount < MAX_SYMBOL_COUNT; iSymbolCount++)
			{
				for (var iReelPos = 0; iReelPos < m_iNumberOfReels; iReelPos++)
				{
					slotGameSymbolPays[iSymbolCount, iReelPos] = GetSymbolPay(iSymbolCount, iReelPos);
				}
			}
		}

		public override int GetRandomWildReel( bool hotHotModeActive )
		{
			// A new table is built on every call. The weights sum to 49 in hot-hot mode and 20
			// otherwise. Reels 1 and 3 carry the largest weight in both tables, 12 and 5
			// respectively.
			PhantomWeightTable winningWildReelTable = new PhantomWeightTable();
			if (hotHotModeActive)
			{
				winningWildReelTable.Add(0, 5);
				winningWildReelTable.Add(1, 12);
				winningWildReelTable.Add(2, 10);
				winningWildReelTable.Add(3, 12);
				winningWildReelTable.Add(4, 10);
			}
			else
			{
				winningWildReelTable.Add(0, 3);
				winningWildReelTable.Add(1, 5);
				winningWildReelTable.Add(2, 3);
				winningWildReelTable.Add(3, 5);
				winningWildReelTable.Add(4, 4);
			}

			int iWildReel = winningWildReelTable.GetRandomID();

			return iWildReel;
		}
	}
}
