namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	/// <summary>
	/// The reel strips and pays of Fortunes of the Caribbean's payout variant. The values are made
	/// for this build. Reels 0 to 3 are the single windows of the first two columns (0 and 2 make
	/// column 0, 1 and 3 make column 1); reels 4 to 6 are the three full columns. The wild stands on
	/// every reel but the first; the scatter pays anywhere.
	/// </summary>
	public class FortunesOfTheCaribbeanMathTorvovan92Percent : FortunesOfTheCaribbeanMathClass
	{
		public FortunesOfTheCaribbeanMathTorvovan92Percent()
		{
		}

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			int W = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
			int A = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A];
			int B = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B];
			int C = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C];
			int D = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D];
			int E = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E];
			int F = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F];
			int G = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G];
			int H = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H];
			int S = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_SCATTER];

			int[] aiReel0 = { A, E, G, B, H, F, C, G, S, D, H, E, F, G, A, H, C, F, E, D, G, H, B, F };
			int[] aiReel1 = { B, F, W, H, C, G, E, D, H, S, G, A, F, E, H, C, G, D, W, F, H, B, E, G };
			int[] aiReel2 = { C, G, E, A, F, H, D, S, G, B, F, E, H, C, G, A, F, D, H, E, G, B, F, H };
			int[] aiReel3 = { D, H, F, W, G, B, E, C, F, H, S, G, D, A, E, F, H, G, C, W, E, B, H, F };
			int[] aiReel4 = { E, A, H, G, W, F, C, D, G, S, H, B, E, F, G, D, H, W, C, A, F, E, H, G };
			int[] aiReel5 = { F, B, G, H, D, W, E, A, H, G, C, S, F, E, D, H, G, B, W, F, C, E, G, H };
			int[] aiReel6 = { G, C, F, E, H, A, W, D, F, G, B, H, S, E, C, G, F, H, D, W, A, E, F, H };

			slotReels[0].InitReelStrip(aiReel0, aiReel0.Length);
			slotReels[1].InitReelStrip(aiReel1, aiReel1.Length);
			slotReels[2].InitReelStrip(aiReel2, aiReel2.Length);
			slotReels[3].InitReelStrip(aiReel3, aiReel3.Length);
			slotReels[4].InitReelStrip(aiReel4, aiReel4.Length);
			slotReels[5].InitReelStrip(aiReel5, aiReel5.Length);
			slotReels[6].InitReelStrip(aiReel6, aiReel6.Length);

			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Line pays for three, four and five of a kind, left to right; the wild substitutes and
		/// pays on its own. The scatter pays times the total bet for three to five anywhere.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD],    0, 0, 100, 500, 2000);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A],       0, 0, 50,  200, 1000);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B],       0, 0, 40,  150, 500);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C],       0, 0, 30,  100, 300);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D],       0, 0, 20,  75,  200);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E],       0, 0, 15,  50,  150);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F],       0, 0, 10,  40,  100);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G],       0, 0, 5,   25,  75);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H],       0, 0, 5,   20,  50);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_SCATTER], 0, 0, 2,   10,  50);

			for (int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++)
			{
				for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
				{
					slotGameSymbolPays[iSymbol, iReel] = GetSymbolPay(iSymbol, iReel);
				}
			}
		}
	}
}
