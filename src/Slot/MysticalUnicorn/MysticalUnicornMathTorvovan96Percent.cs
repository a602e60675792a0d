namespace RENNOTIA.Foundation.Slot.MysticalUnicorn
{
	/// <summary>
	/// Mystical Unicorn's payout variant: reel strips and symbol pays, written in BaseMathSymbols
	/// ids and read through the image-index table the game sets. The strips and pays are made for
	/// this build: five strips over the game's eight line symbols, the wild from the second reel
	/// on; pays for three to five of a kind, the wild highest.
	/// </summary>
	public class MysticalUnicornMathTorvovan96Percent : PhantomMathModel
	{
		public void InitReelProbs(SlotReel[] slotReels)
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

			int[] reel1 = {
				G, C, F, D, G, H, C, H, A, G,
				D, E, F, E, G, E, G, H, C, F,
				H, F, D, B, F, B, A, H, E, B,
				D
			};
			int[] reel2 = {
				E, G, A, E, F, H, B, E, G, F,
				A, D, C, W, H, D, B, G, D, C,
				F, G, E, H, C, G, H, W, F, B,
				F, D, H
			};
			int[] reel3 = {
				E, G, A, B, G, H, F, D, H, F,
				H, D, E, F, G, A, C, G, B, H,
				C, E, F, H, B, W, D, E, G, D,
				C, W, F
			};
			int[] reel4 = {
				G, H, G, F, D, H, E, D, B, F,
				C, W, D, F, G, B, H, C, A, E,
				B, W, C, H, E, A, F, G, E, G,
				D, H, F
			};
			int[] reel5 = {
				B, W, A, D, H, G, F, C, E, D,
				B, E, H, E, H, G, F, D, H, F,
				E, G, W, G, F, H, D, C, B, C,
				F, A, G
			};

			slotReels[0].InitReelStrip(reel1, reel1.Length);
			slotReels[1].InitReelStrip(reel2, reel2.Length);
			slotReels[2].InitReelStrip(reel3, reel3.Length);
			slotReels[3].InitReelStrip(reel4, reel4.Length);
			slotReels[4].InitReelStrip(reel5, reel5.Length);

			RandomizeAllReelPositions(slotReels);
		}

		public void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD], 0, 0, 100, 400, 2000);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A], 0, 0, 50, 200, 1000);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B], 0, 0, 40, 150, 500);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C], 0, 0, 30, 100, 400);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D], 0, 0, 20, 75, 250);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E], 0, 0, 15, 50, 150);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F], 0, 0, 10, 30, 100);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G], 0, 0, 5, 20, 75);
			AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H], 0, 0, 5, 20, 75);

			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
			{
				for (int i = 0; i < m_iNumberOfReels; i++)
				{
					slotGameSymbolPays[j, i] = GetSymbolPay(j, i);
				}
			}
		}
	}
}
