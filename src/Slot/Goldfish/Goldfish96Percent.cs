/*
 * Builds the five reel strips and the pay table for one Goldfish configuration on top of
 * GoldfishMathClass. InitReelProbs loads a fixed symbol sequence into each reel and then
 * randomizes where each reel sits. A symbol's share of a strip is simply how often it repeats
 * there, since InitReelStrip receives only the symbols and a count and no separate weights.
 * InitSymbolPays registers one row of pays per symbol through AddSymbolPay, then copies the
 * inherited table, read back through GetSymbolPay, into the caller's array. Both methods draw
 * their entries from the inherited symbolImageIndices table.
 */
using UnityEngine;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
	/// <summary>
	/// Holds no state of its own; the strips and pays it supplies go into storage inherited from
	/// GoldfishMathClass.
	/// </summary>
	public class Goldfish96Percent : GoldfishMathClass
	{
		public Goldfish96Percent()
		{
		}

		/// <summary>
		/// Each array lists one reel's stops in order as entries from symbolImageIndices, using
		/// slots 0, 8 to 16 and 42, the same slots that get pays in InitSymbolPays. Strip lengths
		/// differ: reel 1 has 60 stops, reel 2 has 62, reel 3 has 64, reel 4 has 62 and reel 5 has
		/// 60. That is why each length is passed explicitly. A symbol's share of a strip is its
		/// count; for example, slot 0 appears 3 times among reel 1's 60 stops.
		/// </summary>
		void SetReelProbs(SlotReel[] slotReels)
			{
				int[] reel1Symbols = { symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16],
				                       symbolImageIndices[15], symbolImageIndices[0] , symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[0] , symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[0],
				                       symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8] , symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[11],
				                       symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[16],
				                       symbolImageIndices[9] , symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[9] , symbolImageIndices[15], symbolImageIndices[12],
				                       symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[9] , symbolImageIndices[13],
				                       symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[42], symbolImageIndices[13], symbolImageIndices[8] , symbolImageIndices[15]
				                     };
				int[] reel2Symbols = { symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[0] , symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[8] , symbolImageIndices[13],
				                       symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[9] , symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[9],
				                       symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[8] , symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[14],
				                       symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[9] , symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[16],
				                       symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[8] , symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[9] , symbolImageIndices[14],
				                       symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[14],
				                       symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[0] , symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[10]
				                     };
				int[] reel3Symbols = { symbolImageIndices[0] , symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8] , symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[8] , symbolImageIndices[42],
				                       symbolImageIndices[12], symbolImageIndices[9] , symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10],
				                       symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16],
				                       symbolImageIndices[15], symbolImageIndices[9] , symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[0] , symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[14],
				                       symbolImageIndices[12], symbolImageIndices[8] , symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[9],
				                       symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[0],
				                       symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14],
				                       symbolImageIndices[13]
				                     };
				int[] reel4Symbols = { symbolImageIndices[42], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8] , symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[8],
				                       symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[0] , symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16],
				                       symbolImageIndices[14], symbolImageIndices[8] , symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[8] , symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[9],
				                       symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[9] , symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[13],
				                       symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[9] , symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10],
				                       symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[9] , symbolImageIndices[15], symbolImageIndices[13],
				                       symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[0] , symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10]
				                     };
				int[] reel5Symbols = { symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[9] , symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11],
				                       symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[9] , symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[13],
				                       symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[9] , symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[10],
				                       symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[0] , symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[13],
				                       symbolImageIndices[8] , symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[8] , symbolImageIndices[14],
				                       symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[8] , symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[9] , symbolImageIndices[12],
				                       symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[0] , symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[0]
				                     };
				
				// Reels are addressed by fixed index 0 to 4, so slotReels needs at least five
				// elements or this throws IndexOutOfRangeException; any reels past the fifth are
				// left untouched.
				slotReels[0].InitReelStrip(reel1Symbols, reel1Symbols.Length);
				slotReels[1].InitReelStrip(reel2Symbols, reel2Symbols.Length);
				slotReels[2].InitReelStrip(reel3Symbols, reel3Symbols.Length);
				slotReels[3].InitReelStrip(reel4Symbols, reel4Symbols.Length);
				slotReels[4].InitReelStrip(reel5Symbols, reel5Symbols.Length);
			}
	

		/// <summary>
		/// The strips are loaded first so that RandomizeAllReelPositions picks starting positions
		/// on the new strips rather than on whatever the reels held before.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
			{
				SetReelProbs(slotReels);
				RandomizeAllReelPositions(slotReels);
			}
	

		/// <summary>
		/// Fills slotGameSymbolPays, which must be at least MAX_SYMBOL_COUNT rows by
		/// m_iNumberOfReels columns. A zero in any pay column means that count pays nothing, and
		/// every row here pays 0 for a single symbol.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
			{
				//             Symbol        1-Kind 2-Kind 3-Kind    4-Kind    5-Kind
				AddSymbolPay(symbolImageIndices[8], 0, 0, 75, 300, 1000); // Wild
				AddSymbolPay(symbolImageIndices[9], 0, 0, 50, 200, 1000); // Extra Q
				AddSymbolPay(symbolImageIndices[10], 0, 0, 40, 100, 500); // 10
				AddSymbolPay(symbolImageIndices[11], 0, 0, 30, 60, 200);  // 9
				AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 40, 150);  // K
				AddSymbolPay(symbolImageIndices[13], 0, 0, 15, 30, 125);  // J
				AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 25, 100);  // A
				AddSymbolPay(symbolImageIndices[15], 0, 0, 10, 25, 100);  // Blue Fish
				AddSymbolPay(symbolImageIndices[16], 0, 0, 10, 25, 100); // Azure
				// Slot 0 is the only entry with a nonzero 2-of-a-kind pay, so two matches already
				// pay 10, rising to 10000 for five.
				AddSymbolPay(symbolImageIndices[0], 0, 10, 100, 1000, 10000); // Azure Point Symbol
				// Slot 42 pays only for 4 or 5 of a kind (10 and 100); three or fewer pay 0.
				AddSymbolPay(symbolImageIndices[42], 0, 0, 0, 10, 100); // J Point Symbol
			

				// Rows are copied by raw index i, not through symbolImageIndices, so row i holds
				// whatever GetSymbolPay reports for index i. Every row below MAX_SYMBOL_COUNT is
				// written, including rows that no AddSymbolPay call touched.
				for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
				{
					for (int j = 0; j < m_iNumberOfReels; j++)
					{
						slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
					}
				}      
			}
	}
}
