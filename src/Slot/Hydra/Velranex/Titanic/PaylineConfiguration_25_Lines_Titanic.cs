namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Twenty-five line patterns for the five reels of three rows. The shapes are made for this
	/// build: the three straight lines, the V shapes, then lines that step or zigzag between the
	/// rows, each once.
	/// </summary>
	public class PaylineConfiguration_25_Lines_Titanic : PaylineConfiguration
	{
		public PaylineConfiguration_25_Lines_Titanic()
		{
		}

		/// <summary>
		/// Each row is one payline; its five values give the row (1 to 3) on reels one to five.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			this.paylines = new int[25][];
			this.paylines[0] = new int[] { 2, 2, 2, 2, 2 };
			this.paylines[1] = new int[] { 1, 1, 1, 1, 1 };
			this.paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			this.paylines[3] = new int[] { 1, 2, 3, 2, 1 };
			this.paylines[4] = new int[] { 3, 2, 1, 2, 3 };
			this.paylines[5] = new int[] { 2, 1, 1, 1, 2 };
			this.paylines[6] = new int[] { 2, 3, 3, 3, 2 };
			this.paylines[7] = new int[] { 1, 1, 2, 3, 3 };
			this.paylines[8] = new int[] { 3, 3, 2, 1, 1 };
			this.paylines[9] = new int[] { 2, 3, 2, 1, 2 };
			this.paylines[10] = new int[] { 2, 1, 2, 3, 2 };
			this.paylines[11] = new int[] { 1, 2, 2, 2, 1 };
			this.paylines[12] = new int[] { 3, 2, 2, 2, 3 };
			this.paylines[13] = new int[] { 1, 2, 1, 2, 1 };
			this.paylines[14] = new int[] { 3, 2, 3, 2, 3 };
			this.paylines[15] = new int[] { 2, 2, 1, 2, 2 };
			this.paylines[16] = new int[] { 2, 2, 3, 2, 2 };
			this.paylines[17] = new int[] { 1, 1, 2, 1, 1 };
			this.paylines[18] = new int[] { 3, 3, 2, 3, 3 };
			this.paylines[19] = new int[] { 1, 3, 1, 3, 1 };
			this.paylines[20] = new int[] { 3, 1, 3, 1, 3 };
			this.paylines[21] = new int[] { 2, 1, 3, 1, 2 };
			this.paylines[22] = new int[] { 2, 3, 1, 3, 2 };
			this.paylines[23] = new int[] { 1, 3, 3, 3, 1 };
			this.paylines[24] = new int[] { 3, 1, 1, 1, 3 };
		}

		/// <summary>
		/// One colour for every line.
		/// </summary>
		protected override void SetPaylineColors()
		{
			this.paylineColors = new PhantomColor[25];
			for (int i = 0; i < this.paylineColors.Length; i++) this.paylineColors[i] = new PhantomColor(1f, 1f, 1f, 1f);
		}
	}
}
