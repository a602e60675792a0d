/*
 * Defines the 27 payline shapes and their colors for three reels. Each shape gives one position
 * per reel, taken from 2, 3 and 4, and the shapes cover each of the 3 × 3 × 3 combinations exactly
 * once.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune
{
	public class TreeOfEternalFortunePaylineConfig : PaylineConfiguration
	{
		
		public TreeOfEternalFortunePaylineConfig()
		{
		}
		
		/// <summary>
		/// The first reel varies fastest, so index = (p1 - 2) + 3 × (p2 - 2) + 9 × (p3 - 2). For
		/// example, {4, 3, 2} gives 2 + 3 + 0 = 5 and {3, 2, 4} gives 1 + 0 + 18 = 19. The array
		/// has exactly 27 slots, so another shape needs a larger array, and inserting one shifts
		/// the index of every later line.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			this.paylines = new int[27][];
			// Payline 0 holds position 2 on all three reels.
			this.paylines[0] = new int[]
			{
				2,
				2,
				2
			};
			this.paylines[1] = new int[]
			{
				3,
				2,
				2
			};
			this.paylines[2] = new int[]
			{
				4,
				2,
				2
			};
			this.paylines[3] = new int[]
			{
				2,
				3,
				2
			};
			this.paylines[4] = new int[]
			{
				3,
				3,
				2
			};
			this.paylines[5] = new int[]
			{
				4,
				3,
				2
			};
			this.paylines[6] = new int[]
			{
				2,
				4,
				2
			};
			this.paylines[7] = new int[]
			{
				3,
				4,
				2
			};
			this.paylines[8] = new int[]
			{
				4,
				4,
				2
			};
			this.paylines[9] = new int[]
			{
				2,
				2,
				3
			};
			this.paylines[10] = new int[]
			{
				3,
				2,
				3
			};
			this.paylines[11] = new int[]
			{
				4,
				2,
				3
			};
			this.paylines[12] = new int[]
			{
				2,
				3,
				3
			};
			this.paylines[13] = new int[]
			{
				3,
				3,
				3
			};
			this.paylines[14] = new int[]
			{
				4,
				3,
				3
			};
			this.paylines[15] = new int[]
			{
				2,
				4,
				3
			};
			this.paylines[16] = new int[]
			{
				3,
				4,
				3
			};
			this.paylines[17] = new int[]
			{
				4,
				4,
				3
			};
			this.paylines[18] = new int[]
			{
				2,
				2,
				4
			};
			this.paylines[19] = new int[]
			{
				3,
				2,
				4
			};
			this.paylines[20] = new int[]
			{
				4,
				2,
				4
			};
			this.paylines[21] = new int[]
			{
				2,
				3,
				4
			};
			this.paylines[22] = new int[]
			{
				3,
				3,
				4
			};
			this.paylines[23] = new int[]
			{
				4,
				3,
				4
			};
			this.paylines[24] = new int[]
			{
				2,
				4,
				4
			};
			this.paylines[25] = new int[]
			{
				3,
				4,
				4
			};
			// Payline 26, the last combination, holds position 4 on every reel.
			this.paylines[26] = new int[]
			{
				4,
				4,
				4
			};
		}
		
		/// <summary>
		/// One color per payline, in the same order and count as the shapes. All 27 entries are
		/// identical, so every payline gets the same color.
		/// </summary>
		protected override void SetPaylineColors()
		{
			this.paylineColors = new PhantomColor[]
			{
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f),
				new PhantomColor(255f, 255f, 255f, 1f)
			};
		}
	}
}
