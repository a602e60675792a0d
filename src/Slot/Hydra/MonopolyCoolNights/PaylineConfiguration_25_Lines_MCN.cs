/*
 * Supplies 25 payline shapes over five reels and one color per line to the PaylineConfiguration
 * base, by overriding two hooks that fill its inherited paylines and paylineColors arrays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights {
public class PaylineConfiguration_25_Lines_MCN : PaylineConfiguration
{
	public PaylineConfiguration_25_Lines_MCN()
	{
	}
	
	/// <summary>
	/// Each inner array holds one row value per reel, left to right, and every value here lies
	/// between 1 and 3. For example, paylines[3] {1, 2, 3, 2, 1} steps through rows 1, 2 and 3 and
	/// back again, while paylines[0] stays on row 2 across all five reels.
	/// </summary>
	protected override void SetPaylineShapes()
	{
		// The outer length of 25 sets the number of lines, and line i is paylines[i].
		this.paylines = new int[25][];
		this.paylines[0]  = new int[]{2, 2, 2, 2, 2};
		this.paylines[1]  = new int[]{1, 1, 1, 1, 1};
		this.paylines[2]  = new int[]{3, 3, 3, 3, 3};
		this.paylines[3]  = new int[]{1, 2, 3, 2, 1};
		this.paylines[4]  = new int[]{3, 2, 1, 2, 3};
		this.paylines[5]  = new int[]{2, 1, 2, 3, 2};
		this.paylines[6]  = new int[]{2, 3, 2, 1, 2};
		this.paylines[7]  = new int[]{1, 1, 2, 3, 3};
		this.paylines[8]  = new int[]{3, 3, 2, 1, 1};
		this.paylines[9]  = new int[]{1, 2, 1, 2, 1};
		this.paylines[10] = new int[]{3, 2, 3, 2, 3};
		this.paylines[11] = new int[]{2, 1, 1, 1, 2};
		this.paylines[12] = new int[]{2, 3, 3, 3, 2};
		this.paylines[13] = new int[]{1, 2, 2, 2, 1};
		this.paylines[14] = new int[]{3, 2, 2, 2, 3};
		this.paylines[15] = new int[]{2, 2, 1, 2, 2};
		this.paylines[16] = new int[]{2, 2, 3, 2, 2};
		this.paylines[17] = new int[]{1, 3, 1, 3, 1};
		this.paylines[18] = new int[]{3, 1, 3, 1, 3};
		this.paylines[19] = new int[]{3, 1, 2, 1, 3};
		this.paylines[20] = new int[]{1, 3, 2, 3, 1};
		this.paylines[21] = new int[]{1, 3, 3, 3, 1};
		this.paylines[22] = new int[]{3, 1, 1, 1, 3};
		this.paylines[23] = new int[]{2, 1, 3, 1, 2};
		this.paylines[24] = new int[]{2, 3, 1, 3, 2};
	}
	
	/// <summary>
	/// The list holds exactly 25 colors, so color i goes with payline i. Blank lines between
	/// entries only group them visually and do not change the order.
	/// </summary>
	protected override void SetPaylineColors()
	{
		//Set the default colors
	 	this.paylineColors = new PhantomColor[]{
 			new PhantomColor(0f, 150f/255f, 255f/255f, 255f/255f),
 			new PhantomColor(0f, 255f/255f, 117f/255f, 255f/255f),

 			new PhantomColor(169f/255f, 0f, 156f/255f, 255f/255f),
 			new PhantomColor(17f/255f, 246f/255f, 41f/255f, 255f/255f),

			new PhantomColor(0f, 112f/255f, 255f/255f, 255f/255f),
			new PhantomColor(20f/255f, 251f/255f, 59f/255f, 255f/255f),

			new PhantomColor(147f/255f, 251f/255f, 62f/255f, 255f/255f),
			new PhantomColor(255f/255f, 4f/255f, 62f/255f, 255f/255f),
			new PhantomColor(255f/255f, 83f/255f, 2f/255f, 255f/255f),
			new PhantomColor(234f/255f, 238f/255f, 25f/255f, 255f/255f),

			new PhantomColor(148f/255f, 11f/255f, 211f/255f, 255f/255f),
 			new PhantomColor(0f, 228f/255f, 255f/255f, 255f/255f),
 			new PhantomColor(168f/255f, 235f/255f, 13f/255f, 255f/255f),
 			new PhantomColor(102f/255f, 0f, 238f/255f, 255f/255f),
 			
 			new PhantomColor(1f/255f, 69f/255f, 253f/255f, 255f/255f),
			new PhantomColor(0f, 183f/255f, 255f/255f, 255f/255f),
 			
 			new PhantomColor(255f/255f, 204f/255f, 0f, 255f/255f),
			new PhantomColor(255f/255f, 176f/255f, 2f/255f, 255f/255f),
			new PhantomColor(255f/255f, 0f, 127f/255f, 255f/255f),
			new PhantomColor(255f/255f, 65f/255f, 18f/255f, 255f/255f),
			
			new PhantomColor(0f, 7f/255f, 255f/255f, 255f/255f),
			new PhantomColor(225f/255f, 44f/255f, 65f/255f, 255f/255f),
			new PhantomColor(255f/255f, 144f/255f, 0f, 255f/255f),
 			new PhantomColor(0f, 235f/255f, 189f/255f, 255f/255f),
			new PhantomColor(0f, 240f/255f, 153f/255f, 255f/255f)
			};
	}
}
}
