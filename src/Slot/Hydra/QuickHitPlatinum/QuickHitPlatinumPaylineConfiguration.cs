/*
 * Defines the game's 30 paylines and gives every one of them the same opaque red colour. Each
 * shape lists one row per reel for five reels, using rows 1 to 3. The first entry is the row on
 * the first reel, which QuickHitPlatinumPayDetailsRenderer uses to place the line's pay text.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
	public class QuickHitPlatinumPaylineConfiguration : PaylineConfiguration
	{
		protected override void SetPaylineShapes()
		{
			paylines = new int[30][];

			// Shapes 0 to 2 are the straight rows 2, 1 and 3. Shapes otherwise come in pairs with
			// rows 1 and 3 swapped (1 and 2, 3 and 4, and so on up to 27 and 28); shape 0 mirrors
			// onto itself and shape 29 has no partner.
			paylines[0] = new int[5]
			{
				2,
				2,
				2,
				2,
				2
			};

			paylines[1] = new int[5]
			{
				1,
				1,
				1,
				1,
				1
			};

			paylines[2] = new int[5]
			{
				3,
				3,
				3,
				3,
				3
			};

			// Shapes 3 and 4 form a V and its mirror, reaching row 3 or row 1 on the middle reel.
			paylines[3] = new int[5]
			{
				1,
				2,
				3,
				2,
				1
			};

			paylines[4] = new int[5]
			{
				3,
				2,
				1,
				2,
				3
			};

			// Shapes 5 and 6 hold row 1 or row 3 across the three middle reels and return to row 2
			// on both end reels.
			paylines[5] = new int[5]
			{
				2,
				1,
				1,
				1,
				2
			};

			paylines[6] = new int[5]
			{
				2,
				3,
				3,
				3,
				2
			};

			paylines[7] = new int[5]
			{
				1,
				1,
				2,
				3,
				3
			};

			paylines[8] = new int[5]
			{
				3,
				3,
				2,
				1,
				1
			};

			// Shapes 9 and 10 alternate between row 2 and an outer row on every reel.
			paylines[9] = new int[5]
			{
				2,
				1,
				2,
				1,
				2
			};

			paylines[10] = new int[5]
			{
				2,
				3,
				2,
				3,
				2
			};

			paylines[11] = new int[5]
			{
				1,
				2,
				2,
				2,
				3
			};

			paylines[12] = new int[5]
			{
				3,
				2,
				2,
				2,
				1
			};

			paylines[13] = new int[5]
			{
				2,
				2,
				1,
				2,
				3
			};

			paylines[14] = new int[5]
			{
				2,
				2,
				3,
				2,
				1
			};

			paylines[15] = new int[5]
			{
				1,
				2,
				1,
				2,
				1
			};

			paylines[16] = new int[5]
			{
				3,
				2,
				3,
				2,
				3
			};

			// Shapes 17 and 18 stay on an outer row except for a jump to the opposite outer row on
			// the middle reel.
			paylines[17] = new int[5]
			{
				1,
				1,
				3,
				1,
				1
			};

			paylines[18] = new int[5]
			{
				3,
				3,
				1,
				3,
				3
			};

			paylines[19] = new int[5]
			{
				2,
				1,
				3,
				1,
				2
			};

			paylines[20] = new int[5]
			{
				2,
				3,
				1,
				3,
				2
			};

			paylines[21] = new int[5]
			{
				1,
				3,
				1,
				3,
				1
			};

			paylines[22] = new int[5]
			{
				3,
				1,
				3,
				1,
				3
			};

			paylines[23] = new int[5]
			{
				1,
				3,
				3,
				3,
				1
			};

			paylines[24] = new int[5]
			{
				3,
				1,
				1,
				1,
				3
			};

			paylines[25] = new int[5]
			{
				1,
				3,
				2,
				3,
				1
			};

			paylines[26] = new int[5]
			{
				3,
				1,
				2,
				1,
				3
			};

			paylines[27] = new int[5]
			{
				2,
				2,
				3,
				2,
				2
			};

			paylines[28] = new int[5]
			{
				2,
				2,
				1,
				2,
				2
			};

			paylines[29] = new int[5]
			{
				1,
				3,
				1,
				2,
				2
			};
		}

		protected override void SetPaylineColors()
		{
			// One entry per shape; all 30 are opaque red (1, 0, 0, 1).
			paylineColors = new PhantomColor[30]
			{
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f),
				new PhantomColor(1f, 0f, 0f, 1f)
			};
		}
	}
}
