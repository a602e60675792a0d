/*
 * Defines thirty paylines over five reels and thirty colours for the base PaylineConfiguration to
 * use. Each line gives one row value, from 1 to 3, per reel from left to right.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	public class PaylineConfiguration_30_Lines_GarteZo_EurekaGoldmine : PaylineConfiguration
	{
		public PaylineConfiguration_30_Lines_GarteZo_EurekaGoldmine()
		{
		}
		/// <summary>
		/// Every shape has five entries, one per reel. No two shapes are identical. Most
		/// neighbouring pairs mirror each other by swapping rows 1 and 3: for example, {1,2,3,2,1}
		/// at index 3 pairs with {3,2,1,2,3} at index 4. The exceptions are index 0, the all-2
		/// line, and index 19.
		/// </summary>
		protected override void SetPaylineShapes ()
		{
			// The array size of 30 must match the highest index assigned, 29. The numbered
			// comments count from 1, so comment "//4" labels index 3.
			paylines = new int[30][];
			//1
			paylines[0] = new int[] { 2, 2, 2, 2, 2 };
			//2
			paylines[1] = new int[] { 1, 1, 1, 1, 1 };
			//3
			paylines[2] = new int[] { 3, 3, 3, 3, 3 };
			//4
			paylines[3] = new int[] { 1, 2, 3, 2, 1 };
			//5
			paylines[4] = new int[] { 3, 2, 1, 2, 3 };
			//6
			paylines[5] = new int[] { 1, 1, 2, 1, 1 };
			//7
			paylines[6] = new int[] { 3, 3, 2, 3, 3 };
			//8
			paylines[7] = new int[] { 2, 3, 3, 3, 2 };
			//9
			paylines[8] = new int[] { 2, 1, 1, 1, 2 };
			//10
			paylines[9] = new int[] { 1, 3, 3, 3, 1 };
			//11
			paylines[10] = new int[] { 3, 1, 1, 1, 3 };
			//12
			paylines[11] = new int[] { 1, 2, 1, 2, 1 };
			//13
			paylines[12] = new int[] { 3, 2, 3, 2, 3 };
			//14
			paylines[13] = new int[] { 2, 2, 1, 2, 2 };
			//15
			paylines[14] = new int[] { 2, 2, 3, 2, 2 };
			//16
			paylines[15] = new int[] { 2, 1, 2, 1, 2 };
			//17
			paylines[16] = new int[] { 2, 3, 2, 3, 2 };
			//18
			paylines[17] = new int[] { 1, 2, 2, 2, 1 };
			//19
			paylines[18] = new int[] { 3, 2, 2, 2, 3 };
			//20
			paylines[19] = new int[] { 2, 1, 3, 1, 2 };
			//21
			paylines[20] = new int[] { 1, 1, 1, 2, 3 };
			//22
			paylines[21] = new int[] { 3, 3, 3, 2, 1 };
			//23
			paylines[22] = new int[] { 1, 2, 3, 3, 3 };
			//24
			paylines[23] = new int[] { 3, 2, 1, 1, 1 };
			//25
			paylines[24] = new int[] { 1, 1, 2, 3, 3 };
			//26
			paylines[25] = new int[] { 3, 3, 2, 1, 1 };
			//27
			paylines[26] = new int[] { 2, 1, 2, 3, 2 };
			//28
			paylines[27] = new int[] { 2, 3, 2, 1, 2 };
			//29
			paylines[28] = new int[] { 3, 3, 2, 1, 2 };
			//30
			paylines[29] = new int[] { 1, 1, 2, 3, 2 };
		}
		/// <summary>
		/// Thirty RGBA colours, the same count as paylines. Every alpha is 1.0, and each channel
		/// lies in the 0 to 1 range.
		/// </summary>
		protected override void SetPaylineColors ()
		{
			paylineColors = new PhantomColor[]{
			new PhantomColor(1.0f, 0.62352943f, 0.0f, 1.0f),
			new PhantomColor(1.0f, 0.41568628f, 0.0f, 1.0f),
			new PhantomColor(1.0f, 0.23529412f, 0.0f, 1.0f),
			new PhantomColor(1.0f, 0.09019608f, 0.0f, 1.0f),
			new PhantomColor(0.99215686f, 0.12156863f, 0.12156863f, 1.0f),
			new PhantomColor(1.0f, 0.050980393f, 0.1882353f, 1.0f),
			new PhantomColor(1.0f, 0.0f, 0.2901961f, 1.0f),
			new PhantomColor(1.0f, 0.0f, 0.4627451f, 1.0f),
			new PhantomColor(1.0f, 0.0f, 0.68235296f, 1.0f),
			new PhantomColor(0.9882353f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.8f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.5647059f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.32941177f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.23529412f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.12941177f, 0.0f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 0.17254902f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 0.42352942f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 0.6117647f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 0.81960785f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 0.99215686f, 1.0f, 1.0f),
			new PhantomColor(0.0f, 1.0f, 0.48235294f, 1.0f),
			new PhantomColor(0.12156863f, 0.95686275f, 0.011764706f, 1.0f),
			new PhantomColor(0.003921569f, 0.6862745f, 0.003921569f, 1.0f),
			new PhantomColor(0.29411766f, 0.6862745f, 0.003921569f, 1.0f),
			new PhantomColor(0.39215687f, 0.6862745f, 0.003921569f, 1.0f),
			new PhantomColor(0.46666667f, 0.7921569f, 0.0f, 1.0f),
			new PhantomColor(0.56078434f, 0.7921569f, 0.0f, 1.0f),
			new PhantomColor(0.67058825f, 0.7921569f, 0.0f, 1.0f),
			new PhantomColor(0.7647059f, 0.7921569f, 0.0f, 1.0f),
			new PhantomColor(0.827451f, 0.78431374f, 0.1764706f, 1.0f),
			};
		}
	}
}
