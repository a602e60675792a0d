/*
 * Sets the shape of each of thirty paylines across five reels and the colour used to draw them,
 * filling the paylines and paylineColors arrays that the PaylineConfiguration base declares.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD
{
	public class PaylineConfiguration_30_Lines_LuckyTreeHD : PaylineConfiguration
	{
		#region Constructors

		public PaylineConfiguration_30_Lines_LuckyTreeHD()
		{
		}

		#endregion


		#region Private Methods

		protected override void SetPaylineShapes()
		{
			this.paylines = new int[30][];
			this.paylines[0] = new int[] { 2, 2, 2, 2, 2 };
			this.paylines[1] = new int[] { 1, 1, 1, 1, 1 };
			this.paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			this.paylines[3] = new int[] { 1, 2, 3, 2, 1 };
			this.paylines[4] = new int[] { 3, 2, 1, 2, 3 };
			this.paylines[5] = new int[] { 2, 1, 1, 1, 2 };
			this.paylines[6] = new int[] { 2, 3, 3, 3, 2 };
			this.paylines[7] = new int[] { 1, 1, 2, 3, 3 };
			this.paylines[8] = new int[] { 3, 3, 2, 1, 1 };
			this.paylines[9] = new int[] { 2, 1, 2, 1, 2 };
			this.paylines[10] = new int[] { 2, 3, 2, 3, 2 };
			this.paylines[11] = new int[] { 1, 2, 2, 2, 3 };
			this.paylines[12] = new int[] { 3, 2, 2, 2, 1 };
			this.paylines[13] = new int[] { 2, 2, 1, 2, 3 };
			this.paylines[14] = new int[] { 2, 2, 3, 2, 1 };
			this.paylines[15] = new int[] { 1, 2, 1, 2, 1 };
			this.paylines[16] = new int[] { 3, 2, 3, 2, 3 };
			this.paylines[17] = new int[] { 1, 1, 3, 1, 1 };
			this.paylines[18] = new int[] { 3, 3, 1, 3, 3 };
			this.paylines[19] = new int[] { 2, 1, 3, 1, 2 };
			this.paylines[20] = new int[] { 2, 3, 1, 3, 2 };
			this.paylines[21] = new int[] { 1, 3, 1, 3, 1 };
			this.paylines[22] = new int[] { 3, 1, 3, 1, 3 };
			this.paylines[23] = new int[] { 1, 3, 3, 3, 1 };
			this.paylines[24] = new int[] { 3, 1, 1, 1, 3 };
			this.paylines[25] = new int[] { 1, 3, 2, 3, 1 };
			this.paylines[26] = new int[] { 3, 1, 2, 1, 3 };
			this.paylines[27] = new int[] { 2, 2, 3, 2, 2 };
			this.paylines[28] = new int[] { 2, 2, 1, 2, 2 };
			this.paylines[29] = new int[] { 1, 3, 1, 2, 2 };
		}

		protected override void SetPaylineColors()
		{
			// Only one colour is listed, although thirty lines are defined.
			this.paylineColors = new PhantomColor[] { new PhantomColor(1f, 0.62352943f, 0f, 1f) };
		}

		#endregion
	}
}
