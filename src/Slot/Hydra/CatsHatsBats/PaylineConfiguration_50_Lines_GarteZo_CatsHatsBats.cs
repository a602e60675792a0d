/*
 * Defines the fixed line shapes and line colors for the 50-line Cats Hats Bats game.
 * SetPaylineShapes fills the inherited paylines field with 50 arrays of five entries each, one
 * entry per reel, and every entry is a row number from 1 to 3. SetPaylineColors fills
 * paylineColors with 50 RGBA colors whose components lie between 0 and 1. Both methods only
 * overwrite these two inherited fields.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
	/// <summary>
	/// Payline configuration for the 50 line cats hats bats game.
	/// </summary>
	public class PaylineConfiguration_50_Lines_GarteZo_CatsHatsBats : PaylineConfiguration
	{
		/// <summary>
		/// Sets the payline shapes.
		/// </summary>
		protected override void SetPaylineShapes()
		{	
			// The outer index is the payline number. The 50 here matches the 50 colors in
			// SetPaylineColors, so adding a line means adding a color as well.
			paylines = new int[50][];

			paylines[0] = new int[5]{2,2,2,2,2};
			paylines[1] = new int[5]{1,1,1,1,1};
			paylines[2] = new int[5]{3,3,3,3,3};
			paylines[3] = new int[5]{1,2,3,2,1};
			paylines[4] = new int[5]{3,2,1,2,3};
			// These differ from a straight row on one reel only: here reel 3 moves from row 1 to
			// row 2.
			paylines[5] = new int[5]{1,1,2,1,1};
			paylines[6] = new int[5]{3,3,2,3,3};
			paylines[7] = new int[5]{2,3,3,3,2};
			paylines[8] = new int[5]{2,1,1,1,2};
			paylines[9] = new int[5]{1,3,3,3,1};
			paylines[10] = new int[5]{3,1,1,1,3};
			paylines[11] = new int[5]{1,2,1,2,1};
			paylines[12] = new int[5]{3,2,3,2,3};
			paylines[13] = new int[5]{2,2,1,2,2};
			paylines[14] = new int[5]{2,2,3,2,2};
			paylines[15] = new int[5]{2,1,2,1,2};
			paylines[16] = new int[5]{2,3,2,3,2};
			paylines[17] = new int[5]{1,2,2,2,1};
			paylines[18] = new int[5]{3,2,2,2,3};
			// Zig-zag shape: the line goes from row 2 to 1, jumps two rows to 3, and returns
			// through 1 to 2.
			paylines[19] = new int[5]{2,1,3,1,2};
			paylines[20] = new int[5]{1,1,1,2,3};
			paylines[21] = new int[5]{3,3,3,2,1};
			paylines[22] = new int[5]{1,2,3,3,3};
			paylines[23] = new int[5]{3,2,1,1,1};
			paylines[24] = new int[5]{1,1,2,3,3};
			paylines[25] = new int[5]{3,3,2,1,1};
			paylines[26] = new int[5]{2,1,2,3,2};
			paylines[27] = new int[5]{2,3,2,1,2};
			paylines[28] = new int[5]{3,3,2,1,2};
			paylines[29] = new int[5]{1,1,2,3,2};
			paylines[30] = new int[5]{2,3,1,3,2};
			paylines[31] = new int[5]{3,1,2,1,3};
			paylines[32] = new int[5]{1,3,2,3,1};
			paylines[33] = new int[5]{1,3,1,3,1};
			paylines[34] = new int[5]{3,1,3,1,3};
			paylines[35] = new int[5]{2,2,2,2,3};
			paylines[36] = new int[5]{2,2,2,2,1};
			paylines[37] = new int[5]{1,2,2,2,3};
			paylines[38] = new int[5]{3,2,2,2,1};
			paylines[39] = new int[5]{2,2,2,3,3};
			paylines[40] = new int[5]{2,3,3,3,3};
			paylines[41] = new int[5]{2,1,1,1,1};
			paylines[42] = new int[5]{1,1,1,1,2};
			paylines[43] = new int[5]{3,3,3,3,2};
			paylines[44] = new int[5]{1,2,1,2,3};
			paylines[45] = new int[5]{3,2,3,2,1};
			paylines[46] = new int[5]{1,2,3,2,3};
			paylines[47] = new int[5]{3,2,1,2,1};
			paylines[48] = new int[5]{1,1,3,1,1};
			paylines[49] = new int[5]{3,3,1,3,3};
		}
		
		/// <summary>
		/// Sets the payline colors.
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Every alpha is 1. The first 30 entries sweep from orange through red, magenta, blue
			// and cyan to green. Entries 30–49 repeat entries 10–29 exactly, so positions 10 and
			// 30 both hold (0.8, 0, 1).
			paylineColors = new PhantomColor[]{
				new PhantomColor(1f, 0.62352943f, 0f, 1f),
				new PhantomColor(1f, 0.41568628f, 0f, 1f),
				new PhantomColor(1f, 0.23529412f, 0f, 1f),
				new PhantomColor(1f, 0.09019608f, 0f, 1f),
				new PhantomColor(0.99215686f, 0.12156863f, 0.12156863f, 1f),
				new PhantomColor(1f, 0.050980393f, 0.1882353f, 1f),
				new PhantomColor(1f, 0f, 0.2901961f, 1f),
				new PhantomColor(1f, 0f, 0.4627451f, 1f),
				new PhantomColor(1f, 0f, 0.68235296f, 1f),
				new PhantomColor(1f, 0f, 1f, 1f),
				new PhantomColor(0.8f, 0f, 1f, 1f),
				new PhantomColor(0.5647059f, 0f, 1f, 1f),
				new PhantomColor(0.32941177f, 0f, 1f, 1f),
				new PhantomColor(0.23529412f, 0f, 1f, 1f),
				new PhantomColor(0.12941177f, 0f, 1f, 1f),
				new PhantomColor(0f, 0.17254902f, 1f, 1f),
				new PhantomColor(0f, 0.42352942f, 1f, 1f),
				new PhantomColor(0f, 0.6117647f, 1f, 1f),
				new PhantomColor(0f, 0.81960785f, 1f, 1f),
				new PhantomColor(0f, 0.99215686f, 1f, 1f),
				new PhantomColor(0f, 1f, 0.48235294f, 1f),
				new PhantomColor(0.12156863f, 1f, 0.011764706f, 1f),
				new PhantomColor(0.003921569f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.29411766f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.39215687f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.46666667f, 1f, 0f, 1f),
				new PhantomColor(0.56078434f, 1f, 0f, 1f),
				new PhantomColor(0.67058825f, 1f, 0f, 1f),
				new PhantomColor(0.7647059f, 1f, 0f, 1f),
				new PhantomColor(0.827451f, 1f, 0.1764706f, 1f),
				new PhantomColor(0.8f, 0f, 1f, 1f),
				new PhantomColor(0.5647059f, 0f, 1f, 1f),
				new PhantomColor(0.32941177f, 0f, 1f, 1f),
				new PhantomColor(0.23529412f, 0f, 1f, 1f),
				new PhantomColor(0.12941177f, 0f, 1f, 1f),
				new PhantomColor(0f, 0.17254902f, 1f, 1f),
				new PhantomColor(0f, 0.42352942f, 1f, 1f),
				new PhantomColor(0f, 0.6117647f, 1f, 1f),
				new PhantomColor(0f, 0.81960785f, 1f, 1f),
				new PhantomColor(0f, 0.99215686f, 1f, 1f),
				new PhantomColor(0f, 1f, 0.48235294f, 1f),
				new PhantomColor(0.12156863f, 1f, 0.011764706f, 1f),
				new PhantomColor(0.003921569f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.29411766f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.39215687f, 1f, 0.003921569f, 1f),
				new PhantomColor(0.46666667f, 1f, 0f, 1f),
				new PhantomColor(0.56078434f, 1f, 0f, 1f),
				new PhantomColor(0.67058825f, 1f, 0f, 1f),
				new PhantomColor(0.7647059f, 1f, 0f, 1f),
				new PhantomColor(0.827451f, 1f, 0.1764706f, 1f)
			};
		}
	}
}
