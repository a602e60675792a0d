/*
 * Defines the 40 paylines for the five-reel layout, each an array of five row numbers from 1 to 3,
 * one per reel. Every payline gets the same colour, with all four components set to zero.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HotShotProgressive
{
	public class HotShotProgressivePaylineConfig : PaylineConfiguration
	{
		public HotShotProgressivePaylineConfig()
		{
		}
		
		protected override void SetPaylineShapes()
		{
			// Exactly 40 shapes fill this array, and the colour array below has the same length,
			// so adding a line means growing both arrays together.
			paylines = new int[ 40 ][];
		    // The first three lines are straight rows 2, 1 and 3. Every later line mixes rows,
		    // e.g. index 3 runs 1, 2, 3, 2, 1 across the reels.
		    paylines[ 0 ] = new int[] { 2, 2, 2, 2, 2 };
    		paylines[ 1 ] = new int[] { 1, 1, 1, 1, 1 };
    		paylines[ 2 ] = new int[] { 3, 3, 3, 3, 3 };
    		paylines[ 3 ] = new int[] { 1, 2, 3, 2, 1 };
    		paylines[ 4 ] = new int[] { 3, 2, 1, 2, 3 };
    		paylines[ 5 ] = new int[] { 2, 1, 1, 1, 2 };
    		paylines[ 6 ] = new int[] { 2, 3, 3, 3, 2 };
    		paylines[ 7 ] = new int[] { 1, 1, 2, 3, 3 };
    		paylines[ 8 ] = new int[] { 3, 3, 2, 1, 1 };
    		paylines[ 9 ] = new int[] { 2, 1, 2, 1, 2 };
    		paylines[ 10 ] = new int[] { 2, 3, 2, 3, 2 };
    		paylines[ 11 ] = new int[] { 1, 2, 2, 2, 3 };
    		paylines[ 12 ] = new int[] { 3, 2, 2, 2, 1 };
    		paylines[ 13 ] = new int[] { 2, 2, 1, 2, 3 };
    		paylines[ 14 ] = new int[] { 2, 2, 3, 2, 1 };
    		paylines[ 15 ] = new int[] { 1, 2, 1, 2, 1 };
    		paylines[ 16 ] = new int[] { 3, 2, 3, 2, 3 };
    		paylines[ 17 ] = new int[] { 1, 1, 3, 1, 1 };
    		paylines[ 18 ] = new int[] { 3, 3, 1, 3, 3 };
    		paylines[ 19 ] = new int[] { 2, 1, 3, 1, 2 };
    		paylines[ 20 ] = new int[] { 2, 3, 1, 3, 2 };
    		paylines[ 21 ] = new int[] { 1, 3, 1, 3, 1 };
    		paylines[ 22 ] = new int[] { 3, 1, 3, 1, 3 };
    		paylines[ 23 ] = new int[] { 1, 3, 3, 3, 1 };
    		paylines[ 24 ] = new int[] { 3, 1, 1, 1, 3 };
    		paylines[ 25 ] = new int[] { 1, 3, 2, 3, 1 };
    		paylines[ 26 ] = new int[] { 3, 1, 2, 1, 3 };
    		paylines[ 27 ] = new int[] { 2, 2, 3, 2, 2 };
    		paylines[ 28 ] = new int[] { 2, 2, 1, 2, 2 };
    		paylines[ 29 ] = new int[] { 1, 3, 1, 2, 2 };
    		paylines[ 30 ] = new int[] { 3, 1, 3, 2, 2 };
    		paylines[ 31 ] = new int[] { 1, 1, 1, 2, 3 };
    		paylines[ 32 ] = new int[] { 3, 3, 3, 2, 1 };
    		paylines[ 33 ] = new int[] { 1, 2, 3, 3, 3 };
    		paylines[ 34 ] = new int[] { 3, 2, 1, 1, 1 };
    		paylines[ 35 ] = new int[] { 2, 1, 1, 2, 3 };
    		paylines[ 36 ] = new int[] { 2, 3, 3, 2, 1 };
    		paylines[ 37 ] = new int[] { 1, 1, 2, 1, 1 };
    		paylines[ 38 ] = new int[] { 3, 3, 2, 3, 3 };
    		paylines[ 39 ] = new int[] { 2, 1, 2, 3, 2 };
		}
		
		protected override void SetPaylineColors()
		{
			paylineColors = new PhantomColor[ 40 ];
			for( int i = 0; i < paylineColors.Length ; i++ )
			{
				// A new colour object is made for each line, every one holding 0 in all four
				// components.
				paylineColors[ i ] = new PhantomColor( 0.0f, 0.0f, 0.0f, 0.0f );
			}
		}
	}
}
