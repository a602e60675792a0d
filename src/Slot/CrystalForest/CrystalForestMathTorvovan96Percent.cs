namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	/// <summary>
	/// Reel strips and pay table for the Crystal Forest math model. The values are made for this
	/// build. The symbols are math ids as CrystalForestSlotGame.InitMathModel maps them: 8 the
	/// jackpot, 36 to 40 the five characters, 10 to 16 the other line symbols, 0 the wild; the
	/// free-spin strips hold the same symbols' free-spin ids (143, 159 to 163, 145 to 151, 135).
	/// </summary>
	public class CrystalForestMathTorvovan96Percent : CrystalForestSlotGame.CrystalForestMathClass
	{
		private static readonly int[][] reelStrips = new int[][] {
			new int[] { 8, 12, 15, 36, 10, 13, 37, 16, 11, 14, 38, 12, 15, 39, 10, 16, 40, 13, 11, 14 },
			new int[] { 13, 36, 0, 16, 11, 37, 14, 8, 12, 38, 15, 10, 0, 13, 39, 16, 11, 40, 14, 12 },
			new int[] { 10, 16, 37, 0, 8, 12, 38, 14, 11, 39, 15, 13, 36, 0, 16, 12, 40, 14, 10, 15 },
			new int[] { 15, 11, 38, 13, 0, 36, 16, 12, 39, 8, 14, 10, 40, 0, 11, 37, 15, 16, 13, 12 },
			new int[] { 16, 14, 39, 12, 13, 36, 8, 15, 40, 10, 11, 37, 16, 14, 38, 12, 15, 13, 11, 10 } };

		/// <summary>
		/// The free-spin id of each base math id above.
		/// </summary>
		private static int FreeSpinId(int mathId)
		{
			switch (mathId)
			{
				case 0: return 135;
				case 8: return 143;
				default: return mathId >= 36 ? mathId + 123 : mathId + 135;
			}
		}

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelStrips(slotReels, false);
		}

		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetReelStrips(slotReels, true);
		}

		private void SetReelStrips(SlotReel[] slotReels, bool bFreeSpins)
		{
			for (int i = 0; i < slotReels.Length; i++)
			{
				int[] strip = new int[reelStrips[i].Length];
				for (int j = 0; j < strip.Length; j++)
				{
					strip[j] = symbolImageIndices[bFreeSpins ? FreeSpinId(reelStrips[i][j]) : reelStrips[i][j]];
				}
				slotReels[i].InitReelStrip(strip, strip.Length);
			}
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Each row gives the pays for 1 to 5 of a kind; a free-spin symbol pays as its base symbol.
		/// </summary>
		public override void InitSymbolPays(int[,] symbolPays)
		{
			int[][] pays = new int[][] {
				new int[] { 0, 0, 0, 100, 500, 2500 },
				new int[] { 8, 0, 0, 50, 250, 1000 },
				new int[] { 36, 0, 0, 25, 100, 500 },
				new int[] { 37, 0, 0, 25, 100, 500 },
				new int[] { 38, 0, 0, 25, 100, 500 },
				new int[] { 39, 0, 0, 25, 100, 500 },
				new int[] { 40, 0, 0, 25, 100, 500 },
				new int[] { 10, 0, 0, 15, 50, 200 },
				new int[] { 11, 0, 0, 15, 50, 200 },
				new int[] { 12, 0, 0, 10, 40, 150 },
				new int[] { 13, 0, 0, 10, 40, 150 },
				new int[] { 14, 0, 0, 5, 25, 100 },
				new int[] { 15, 0, 0, 5, 25, 100 },
				new int[] { 16, 0, 0, 5, 20, 75 } };
			foreach (int[] pay in pays)
			{
				AddSymbolPay(symbolImageIndices[pay[0]], pay[1], pay[2], pay[3], pay[4], pay[5]);
				AddSymbolPay(symbolImageIndices[FreeSpinId(pay[0])], pay[1], pay[2], pay[3], pay[4], pay[5]);
			}

			// Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by reels).
			for (int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++)
			{
				for (int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++)
				{
					symbolPays[nRow, nColumn] = GetSymbolPay(nRow, nColumn);
				}
			}
		}
	}
}
