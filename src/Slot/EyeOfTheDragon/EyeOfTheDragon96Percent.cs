namespace RENNOTIA.Foundation.Slot.EyeOfTheDragon
{
	/// <summary>
	/// Reel strips and pay table for the Eye of the Dragon math model. The values are made for this
	/// build. The symbols are math ids as EyeOfTheDragonSlotGame.InitMathModel maps them: 0 the wild,
	/// 8 to 18 the line symbols, 42 the bonus; the free-spin strips hold the same reels with the
	/// free-spin ids (135 the wild, 143 to 153 the line symbols).
	/// </summary>
	public class EyeOfTheDragon96Percent : EyeOfTheDragonSlotGame.EyeOfTheDragonMathClass
	{
		private static readonly int[][] reels = new int[][] {
			new int[] { 8, 12, 15, 9, 42, 13, 17, 10, 16, 11, 18, 14, 12, 15, 9, 17, 13, 18 },
			new int[] { 13, 9, 0, 16, 11, 18, 42, 14, 8, 12, 17, 15, 10, 0, 13, 18, 16, 11 },
			new int[] { 10, 16, 12, 0, 8, 17, 14, 42, 9, 18, 11, 15, 13, 0, 16, 12, 17, 14 },
			new int[] { 15, 11, 17, 13, 0, 9, 18, 12, 42, 16, 8, 14, 10, 0, 11, 17, 15, 18 },
			new int[] { 18, 14, 9, 17, 12, 16, 8, 42, 15, 13, 10, 11, 16, 14, 18, 12, 9, 17 } };

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetStrips(slotReels, 0);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetStrips(slotReels, 135);
		}

		/// <summary>
		/// Installs the strips, each id (but the bonus) moved by the offset of its set.
		/// </summary>
		private void SetStrips(SlotReel[] slotReels, int offset)
		{
			for (int i = 0; i < slotReels.Length; i++)
			{
				int[] strip = new int[reels[i].Length];
				for (int j = 0; j < strip.Length; j++)
				{
					strip[j] = symbolImageIndices[reels[i][j] == 42 ? 42 : reels[i][j] + offset];
				}
				slotReels[i].InitReelStrip(strip, strip.Length);
			}
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Each row gives the pays for 1 to 5 of a kind.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			AddSymbolPay(symbolImageIndices[0], 0, 0, 100, 500, 2000);
			AddSymbolPay(symbolImageIndices[8], 0, 0, 50, 200, 1000);
			AddSymbolPay(symbolImageIndices[9], 0, 0, 40, 150, 600);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 30, 100, 400);
			AddSymbolPay(symbolImageIndices[11], 0, 0, 25, 75, 250);
			AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 50, 200);
			AddSymbolPay(symbolImageIndices[13], 0, 0, 15, 40, 150);
			AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 30, 125);
			AddSymbolPay(symbolImageIndices[15], 0, 0, 10, 25, 100);
			AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 100);
			AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[18], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[42], 0, 0, 2, 10, 50);
			for (int nSymbol = 8; nSymbol <= 18; nSymbol++)
			{
				AddSymbolPay(symbolImageIndices[nSymbol + 135], GetSymbolPays(symbolImageIndices[nSymbol]));
			}
			AddSymbolPay(symbolImageIndices[135], GetSymbolPays(symbolImageIndices[0]));

			// Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by reels).
			for (int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++)
			{
				for (int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++)
				{
					slotGameSymbolPays[nRow, nColumn] = GetSymbolPay(nRow, nColumn);
				}
			}
		}
	}
}
