/*
 * Supplies forty fixed payline shapes of five entries each, and forty default colours, through the
 * two overrides of PaylineConfiguration, which store them in its paylines and paylineColors
 * fields; each shape gives, reel by reel, the row the line passes through.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex
{
	// The payline shapes of the Velranex 5x4 games with 40 lines. The values are made for this
	// build: the plainest shapes of a 5x4 grid (visible rows 1 to 4), each line once.
	public class PaylineConfiguration_40_Lines_5x4_Velranex : PaylineConfiguration
	{
		public PaylineConfiguration_40_Lines_5x4_Velranex()
		{
		}

		protected override void SetPaylineShapes()
		{
			// Each entry lists a row from 1 to 4 for reels 1 to 5, and no two of the forty shapes
			// are the same.
			paylines = new int[40][];

			// Most neighbouring pairs mirror each other top to bottom: row r becomes 5 - r.
			paylines[0] = new int[5] {1, 1, 1, 1, 1};
			paylines[1] = new int[5] {4, 4, 4, 4, 4};
			paylines[2] = new int[5] {2, 2, 2, 2, 2};
			paylines[3] = new int[5] {3, 3, 3, 3, 3};
			// For example, {1, 2, 3, 2, 1} at index 4 mirrors to {4, 3, 2, 3, 4} at index 5, and
			// {1, 2, 1, 1, 1} at index 38 mirrors to {4, 3, 4, 4, 4} at index 39.
			paylines[4] = new int[5] {1, 2, 3, 2, 1};
			paylines[5] = new int[5] {4, 3, 2, 3, 4};
			paylines[6] = new int[5] {3, 2, 1, 2, 3};
			paylines[7] = new int[5] {2, 3, 4, 3, 2};
			paylines[8] = new int[5] {1, 2, 1, 2, 1};
			paylines[9] = new int[5] {4, 3, 4, 3, 4};
			paylines[10] = new int[5] {2, 1, 2, 1, 2};
			paylines[11] = new int[5] {3, 4, 3, 4, 3};
			paylines[12] = new int[5] {2, 3, 2, 3, 2};
			paylines[13] = new int[5] {3, 2, 3, 2, 3};
			paylines[14] = new int[5] {1, 2, 2, 2, 1};
			paylines[15] = new int[5] {4, 3, 3, 3, 4};
			paylines[16] = new int[5] {2, 1, 1, 1, 2};
			paylines[17] = new int[5] {3, 4, 4, 4, 3};
			paylines[18] = new int[5] {2, 3, 3, 3, 2};
			paylines[19] = new int[5] {3, 2, 2, 2, 3};
			paylines[20] = new int[5] {1, 1, 2, 1, 1};
			paylines[21] = new int[5] {4, 4, 3, 4, 4};
			paylines[22] = new int[5] {2, 2, 1, 2, 2};
			paylines[23] = new int[5] {3, 3, 4, 3, 3};
			paylines[24] = new int[5] {2, 2, 3, 2, 2};
			paylines[25] = new int[5] {3, 3, 2, 3, 3};
			paylines[26] = new int[5] {1, 1, 1, 2, 3};
			paylines[27] = new int[5] {4, 4, 4, 3, 2};
			paylines[28] = new int[5] {1, 2, 3, 3, 3};
			paylines[29] = new int[5] {4, 3, 2, 2, 2};
			paylines[30] = new int[5] {1, 1, 2, 3, 3};
			paylines[31] = new int[5] {4, 4, 3, 2, 2};
			paylines[32] = new int[5] {2, 2, 3, 4, 4};
			paylines[33] = new int[5] {3, 3, 2, 1, 1};
			paylines[34] = new int[5] {1, 2, 2, 2, 3};
			paylines[35] = new int[5] {4, 3, 3, 3, 2};
			paylines[36] = new int[5] {2, 1, 2, 3, 2};
			paylines[37] = new int[5] {3, 4, 3, 2, 3};
			paylines[38] = new int[5] {1, 2, 1, 1, 1};
			paylines[39] = new int[5] {4, 3, 4, 4, 4};
		}

		protected override void SetPaylineColors()
		{
			// Each line gets one default-constructed colour, so the array's length has to match
			// the forty shapes.
			paylineColors = new PhantomColor[40];
			for (int i = 0; i < paylineColors.Length; i++)
			{
				paylineColors[i] = new PhantomColor();
			}
		}
	}
}
