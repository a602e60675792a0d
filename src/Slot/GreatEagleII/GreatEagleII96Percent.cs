namespace RENNOTIA.Foundation.Slot.GreatEagleII
{
	/// <summary>
	/// Reel strips, pay table and revealed symbol for the Great Eagle II math model. The values are
	/// made for this build. The symbols are math ids as GreatEagleIISlotGame.InitMathModel maps
	/// them: 0 the wild, 8 to 17 the line symbols, 42 the bonus.
	/// </summary>
	public class GreatEagleII96Percent : GreatEagleIISlotGame.GreatEagleIIMathClass
	{
		private static readonly int[][] reels = new int[][] {
			new int[] { 8, 12, 15, 9, 42, 13, 17, 10, 16, 11, 14, 12, 15, 9, 17, 13, 16, 10 },
			new int[] { 13, 9, 0, 16, 11, 17, 42, 14, 8, 12, 15, 10, 0, 13, 16, 11, 14, 9 },
			new int[] { 10, 16, 12, 0, 8, 17, 14, 42, 9, 11, 15, 13, 0, 16, 12, 17, 14, 8 },
			new int[] { 15, 11, 17, 13, 0, 9, 12, 42, 16, 8, 14, 10, 0, 11, 17, 15, 9, 13 },
			new int[] { 14, 9, 17, 12, 16, 8, 42, 15, 13, 10, 11, 16, 14, 12, 9, 17, 15, 10 } };

		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		public override void SetReelProbs(SlotReel[] slotReels)
		{
			for (int i = 0; i < slotReels.Length; i++)
			{
				int[] strip = new int[reels[i].Length];
				for (int j = 0; j < strip.Length; j++)
				{
					strip[j] = symbolImageIndices[reels[i][j]];
				}
				slotReels[i].InitReelStrip(strip, strip.Length);
			}
		}

		/// <summary>
		/// Each row gives the pays for 1 to 5 of a kind.
		/// </summary>
		public override void InitSymbolPays(int[,] symbolPays)
		{
			int[][] pays = new int[][] {
				new int[] { 0, 0, 0, 100, 500, 1000 }, new int[] { 8, 0, 0, 50, 200, 800 },
				new int[] { 9, 0, 0, 40, 150, 600 }, new int[] { 10, 0, 0, 30, 100, 400 },
				new int[] { 11, 0, 0, 25, 75, 250 }, new int[] { 12, 0, 0, 20, 50, 200 },
				new int[] { 13, 0, 0, 15, 40, 150 }, new int[] { 14, 0, 0, 10, 30, 125 },
				new int[] { 15, 0, 0, 10, 25, 100 }, new int[] { 16, 0, 0, 5, 20, 100 },
				new int[] { 17, 0, 0, 5, 15, 75 }, new int[] { 42, 0, 0, 2, 10, 50 } };
			foreach (int[] pay in pays)
			{
				for (int nColumn = 0; nColumn < 5; nColumn++)
				{
					symbolPays[symbolImageIndices[pay[0]], nColumn] = pay[nColumn + 1];
				}
			}
		}

		/// <summary>
		/// One of the line symbols, each as likely.
		/// </summary>
		protected override int GetSymbolToReveal()
		{
			return symbolImageIndices[UnityEngine.Random.Range(8, 18)];
		}
	}
}
