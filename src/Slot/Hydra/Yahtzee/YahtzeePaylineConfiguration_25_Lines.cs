/*
 * Sets up 25 paylines across five reels and gives each one a colour, by filling the paylines and
 * paylineColors fields of PaylineConfiguration. Each payline array holds one row number, from 1 to
 * 3, for each of the five reels, giving the row the line crosses on that reel. Colours pair with
 * paylines by index, so paylineColors[i] is the colour of paylines[i]. Each colour channel is
 * written as a 0 to 255 value divided by 255 to give a float between 0 and 1, and alpha is always
 * 1.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
	public class YahtzeePaylineConfiguration_25_Lines : PaylineConfiguration
	{
		public
		YahtzeePaylineConfiguration_25_Lines()
		:
			base()
		{
		}
		
		protected override void
		SetPaylineShapes()
		{
			paylines = new int[25][];
			
			paylines[ 0] = new int[]{ 2, 2, 2, 2, 2 };
			paylines[ 1] = new int[]{ 1, 1, 1, 1, 1 };
			paylines[ 2] = new int[]{ 3, 3, 3, 3, 3 };
			paylines[ 3] = new int[]{ 1, 2, 3, 2, 1 };
			paylines[ 4] = new int[]{ 3, 2, 1, 2, 3 };
			paylines[ 5] = new int[]{ 2, 1, 2, 3, 2 };
			paylines[ 6] = new int[]{ 2, 3, 2, 1, 2 };
			paylines[ 7] = new int[]{ 1, 1, 2, 3, 3 };
			paylines[ 8] = new int[]{ 3, 3, 2, 1, 1 };
			paylines[ 9] = new int[]{ 1, 2, 1, 2, 1 };
			paylines[10] = new int[]{ 3, 2, 3, 2, 3 };
			paylines[11] = new int[]{ 2, 1, 1, 1, 2 };
			paylines[12] = new int[]{ 2, 3, 3, 3, 2 };
			paylines[13] = new int[]{ 1, 2, 2, 2, 1 };
			paylines[14] = new int[]{ 3, 2, 2, 2, 3 };
			paylines[15] = new int[]{ 2, 2, 1, 2, 2 };
			paylines[16] = new int[]{ 2, 2, 3, 2, 2 };
			paylines[17] = new int[]{ 1, 3, 1, 3, 1 };
			paylines[18] = new int[]{ 3, 1, 3, 1, 3 };
			paylines[19] = new int[]{ 3, 1, 2, 1, 3 };
			paylines[20] = new int[]{ 1, 3, 2, 3, 1 };
			paylines[21] = new int[]{ 1, 3, 3, 3, 1 };
			paylines[22] = new int[]{ 3, 1, 1, 1, 3 };
			paylines[23] = new int[]{ 2, 1, 3, 1, 2 };
			paylines[24] = new int[]{ 2, 3, 1, 3, 2 };
		}

		protected override void
		SetPaylineColors()
		{
			// There are 25 entries, one per payline. For example, entry 0 works out to about
			// (0.937, 0.580, 0.004, 1.0).
			paylineColors = new PhantomColor[]
			{
				new PhantomColor( 239.0f / 255.0f, 148.0f / 255.0f,   1.0f / 255.0f, 1.0f ),
				new PhantomColor( 255.0f / 255.0f, 101.0f / 255.0f,  37.0f / 255.0f, 1.0f ),
				new PhantomColor( 255.0f / 255.0f, 244.0f / 255.0f,  30.0f / 255.0f, 1.0f ),
				new PhantomColor( 255.0f / 255.0f,   0.0f / 255.0f,   0.0f / 255.0f, 1.0f ),
				new PhantomColor( 252.0f / 255.0f, 249.0f / 255.0f,  11.0f / 255.0f, 1.0f ),
				new PhantomColor( 242.0f / 255.0f, 113.0f / 255.0f,   2.0f / 255.0f, 1.0f ),
				new PhantomColor( 254.0f / 255.0f, 203.0f / 255.0f,   9.0f / 255.0f, 1.0f ),
				new PhantomColor( 221.0f / 255.0f,  23.0f / 255.0f,   8.0f / 255.0f, 1.0f ),
				new PhantomColor( 217.0f / 255.0f, 226.0f / 255.0f,  24.0f / 255.0f, 1.0f ),
				new PhantomColor( 164.0f / 255.0f,   0.0f / 255.0f,   0.0f / 255.0f, 1.0f ),
				new PhantomColor( 211.0f / 255.0f, 228.0f / 255.0f,  24.0f / 255.0f, 1.0f ),
				new PhantomColor( 210.0f / 255.0f,  99.0f / 255.0f,   3.0f / 255.0f, 1.0f ),
				new PhantomColor( 232.0f / 255.0f, 186.0f / 255.0f,  39.0f / 255.0f, 1.0f ),
				new PhantomColor( 232.0f / 255.0f, 100.0f / 255.0f,   1.0f / 255.0f, 1.0f ),
				new PhantomColor( 252.0f / 255.0f, 200.0f / 255.0f,   0.0f / 255.0f, 1.0f ),
				new PhantomColor(  74.0f / 255.0f, 245.0f / 255.0f, 249.0f / 255.0f, 1.0f ),
				new PhantomColor( 169.0f / 255.0f,  23.0f / 255.0f, 238.0f / 255.0f, 1.0f ),
				new PhantomColor( 175.0f / 255.0f, 255.0f / 255.0f,   1.0f / 255.0f, 1.0f ),
				new PhantomColor( 225.0f / 255.0f,   9.0f / 255.0f, 173.0f / 255.0f, 1.0f ),
				new PhantomColor( 234.0f / 255.0f,   0.0f / 255.0f, 158.0f / 255.0f, 1.0f ),
				new PhantomColor( 126.0f / 255.0f, 255.0f / 255.0f,   4.0f / 255.0f, 1.0f ),
				new PhantomColor(  89.0f / 255.0f, 244.0f / 255.0f,   8.0f / 255.0f, 1.0f ),
				new PhantomColor( 241.0f / 255.0f,  36.0f / 255.0f, 236.0f / 255.0f, 1.0f ),
				new PhantomColor(  38.0f / 255.0f, 212.0f / 255.0f, 222.0f / 255.0f, 1.0f ),
				new PhantomColor(  32.0f / 255.0f, 103.0f / 255.0f, 225.0f / 255.0f, 1.0f )
			};
		}
	}
}
