namespace RENNOTIA.Foundation.Slot.MadameX
{
	/// <summary>
	/// Reel strips and pay table for the Madame X math model. The values are made for this build.
	/// The symbols are math ids as MadameXSlotGame.InitMathModel maps them: 0 the wild, 8 to 18
	/// the line symbols, 42 the scatter; the free-spin strips are the game's own.
	/// </summary>
	public class MadameX96Percent : MadameXSlotGame.MadameXMathClass
	{
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			int[][] reels = new int[][] {
				new int[] { 8, 12, 15, 9, 42, 13, 17, 10, 16, 11, 18, 14, 12, 15, 9, 17, 13, 18 },
				new int[] { 13, 9, 0, 16, 11, 18, 42, 14, 8, 12, 17, 15, 10, 0, 13, 18, 16, 11 },
				new int[] { 10, 16, 12, 0, 8, 17, 14, 42, 9, 18, 11, 15, 13, 0, 16, 12, 17, 14 },
				new int[] { 15, 11, 17, 13, 0, 9, 18, 12, 42, 16, 8, 14, 10, 0, 11, 17, 15, 18 },
				new int[] { 18, 14, 9, 17, 12, 16, 8, 42, 15, 13, 10, 11, 16, 14, 18, 12, 9, 17 } };
			for (int i = 0; i < slotReels.Length; i++)
			{
				int[] strip = new int[reels[i].Length];
				for (int j = 0; j < strip.Length; j++)
				{
					strip[j] = symbolImageIndices[reels[i][j]];
				}
				slotReels[i].InitReelStrip(strip, strip.Length);
			}
			RandomizeAllReelPositions(slotReels);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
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
