namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LadyRobinHood
{
	/// <summary>
	/// Fifty line patterns for the five reels of four rows. The shapes are made for this build:
	/// every line that starts and ends on the same row and moves at most one row from reel to
	/// reel, the straight lines first, then those that turn twice, three and four times, each
	/// once.
	/// </summary>
	public class PaylineConfiguration_50_Lines_LadyRobinHood : PaylineConfiguration
	{
		public PaylineConfiguration_50_Lines_LadyRobinHood()
		{
		}

		/// <summary>
		/// Each row is one payline; its five values give the row (1 to 4) on reels one to five.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			this.paylines = new int[50][];
			this.paylines[0] = new int[] { 1, 1, 1, 1, 1 };
			this.paylines[1] = new int[] { 2, 2, 2, 2, 2 };
			this.paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			this.paylines[3] = new int[] { 4, 4, 4, 4, 4 };
			this.paylines[4] = new int[] { 1, 1, 1, 2, 1 };
			this.paylines[5] = new int[] { 1, 1, 2, 1, 1 };
			this.paylines[6] = new int[] { 1, 1, 2, 2, 1 };
			this.paylines[7] = new int[] { 1, 2, 1, 1, 1 };
			this.paylines[8] = new int[] { 1, 2, 2, 1, 1 };
			this.paylines[9] = new int[] { 1, 2, 2, 2, 1 };
			this.paylines[10] = new int[] { 2, 1, 1, 1, 2 };
			this.paylines[11] = new int[] { 2, 1, 1, 2, 2 };
			this.paylines[12] = new int[] { 2, 1, 2, 2, 2 };
			this.paylines[13] = new int[] { 2, 2, 1, 1, 2 };
			this.paylines[14] = new int[] { 2, 2, 1, 2, 2 };
			this.paylines[15] = new int[] { 2, 2, 2, 1, 2 };
			this.paylines[16] = new int[] { 2, 2, 2, 3, 2 };
			this.paylines[17] = new int[] { 2, 2, 3, 2, 2 };
			this.paylines[18] = new int[] { 2, 2, 3, 3, 2 };
			this.paylines[19] = new int[] { 2, 3, 2, 2, 2 };
			this.paylines[20] = new int[] { 2, 3, 3, 2, 2 };
			this.paylines[21] = new int[] { 2, 3, 3, 3, 2 };
			this.paylines[22] = new int[] { 3, 2, 2, 2, 3 };
			this.paylines[23] = new int[] { 3, 2, 2, 3, 3 };
			this.paylines[24] = new int[] { 3, 2, 3, 3, 3 };
			this.paylines[25] = new int[] { 3, 3, 2, 2, 3 };
			this.paylines[26] = new int[] { 3, 3, 2, 3, 3 };
			this.paylines[27] = new int[] { 3, 3, 3, 2, 3 };
			this.paylines[28] = new int[] { 3, 3, 3, 4, 3 };
			this.paylines[29] = new int[] { 3, 3, 4, 3, 3 };
			this.paylines[30] = new int[] { 3, 3, 4, 4, 3 };
			this.paylines[31] = new int[] { 3, 4, 3, 3, 3 };
			this.paylines[32] = new int[] { 3, 4, 4, 3, 3 };
			this.paylines[33] = new int[] { 3, 4, 4, 4, 3 };
			this.paylines[34] = new int[] { 4, 3, 3, 3, 4 };
			this.paylines[35] = new int[] { 4, 3, 3, 4, 4 };
			this.paylines[36] = new int[] { 4, 3, 4, 4, 4 };
			this.paylines[37] = new int[] { 4, 4, 3, 3, 4 };
			this.paylines[38] = new int[] { 4, 4, 3, 4, 4 };
			this.paylines[39] = new int[] { 4, 4, 4, 3, 4 };
			this.paylines[40] = new int[] { 1, 2, 1, 2, 1 };
			this.paylines[41] = new int[] { 1, 2, 3, 2, 1 };
			this.paylines[42] = new int[] { 2, 1, 2, 1, 2 };
			this.paylines[43] = new int[] { 2, 1, 2, 3, 2 };
			this.paylines[44] = new int[] { 2, 3, 2, 1, 2 };
			this.paylines[45] = new int[] { 2, 3, 2, 3, 2 };
			this.paylines[46] = new int[] { 2, 3, 4, 3, 2 };
			this.paylines[47] = new int[] { 3, 2, 1, 2, 3 };
			this.paylines[48] = new int[] { 3, 2, 3, 2, 3 };
			this.paylines[49] = new int[] { 3, 2, 3, 4, 3 };
		}

		/// <summary>
		/// One colour for every line (the game draws its lines without line colours).
		/// </summary>
		protected override void SetPaylineColors()
		{
			this.paylineColors = new PhantomColor[] { new PhantomColor(1f, 1f, 1f, 1f) };
		}
	}
}
