/*
 * Supplies the 40-line payline layout for LanternFestival by filling the paylines and
 * paylineColors arrays that the base PaylineConfiguration declares. Each payline is five row
 * values between 1 and 4, and the 40 colors line up one per payline index. Lines are grouped by
 * shape and come in mirrored pairs.
 */
using UnityEngine;


using RENNOTIA.Foundation.Slot.Hydra.Blade;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{	
	/// <summary>
	/// Derived child class to provide payline configuration for LanternFestival (40-line version)
	/// </summary>
	public class PaylineConfiguration_40_Lines_LanternFestival : PaylineConfiguration
	{

		public PaylineConfiguration_40_Lines_LanternFestival()
		{
		}
		

		/// <summary>
		/// Overrided SetPaylineShapes() to provide payline shape data
		/// for LanternFestival (40-line version)
		/// </summary>
		protected override void SetPaylineShapes()
		{	
			// Sized to exactly 40 and filled at every index, so no entry stays null.
			paylines = new int[40][]; 

			// Each odd index mirrors the line before it with row r replaced by 5 - r, e.g. {1, 2,
			// 3, 2, 1} at 4 and {4, 3, 2, 3, 4} at 5. Indices 0 to 3 are the straight rows, outer
			// rows first.
			paylines[0] = new int[]{1, 1, 1, 1, 1}; 
			paylines[1] = new int[]{4, 4, 4, 4, 4}; 
			paylines[2] = new int[]{2, 2, 2, 2, 2}; 
			paylines[3] = new int[]{3, 3, 3, 3, 3}; 
			// Indices 4 to 7 are V shapes that move two rows by the middle position and come back.
			paylines[4] = new int[]{1, 2, 3, 2, 1}; 
			paylines[5] = new int[]{4, 3, 2, 3, 4}; 
			paylines[6] = new int[]{3, 2, 1, 2, 3}; 
			paylines[7] = new int[]{2, 3, 4, 3, 2}; 
			// Indices 8 to 13 alternate between two adjacent rows at every position.
			paylines[8] = new int[]{1, 2, 1, 2, 1}; 
			paylines[9] = new int[]{4, 3, 4, 3, 4}; 
			paylines[10] = new int[]{2, 1, 2, 1, 2}; 
			paylines[11] = new int[]{3, 4, 3, 4, 3}; 
			paylines[12] = new int[]{2, 3, 2, 3, 2}; 
			paylines[13] = new int[]{3, 2, 3, 2, 3}; 
			// Indices 14 to 19 hold one row at both ends and an adjacent row across the middle
			// three positions.
			paylines[14] = new int[]{1, 2, 2, 2, 1}; 
			paylines[15] = new int[]{4, 3, 3, 3, 4}; 
			paylines[16] = new int[]{2, 1, 1, 1, 2}; 
			paylines[17] = new int[]{3, 4, 4, 4, 3}; 
			paylines[18] = new int[]{2, 3, 3, 3, 2}; 
			paylines[19] = new int[]{3, 2, 2, 2, 3}; 
			// Indices 20 to 25 stay on one row except for a one-row step at the middle position.
			paylines[20] = new int[]{1, 1, 2, 1, 1}; 
			paylines[21] = new int[]{4, 4, 3, 4, 4}; 
			paylines[22] = new int[]{2, 2, 1, 2, 2}; 
			paylines[23] = new int[]{3, 3, 4, 3, 3}; 
			paylines[24] = new int[]{2, 2, 3, 2, 2}; 
			paylines[25] = new int[]{3, 3, 2, 3, 3}; 
			// Indices 26 to 39 are irregular; ten of them end on a different row than they start.
			paylines[26] = new int[]{1, 1, 1, 2, 3}; 
			paylines[27] = new int[]{4, 4, 4, 3, 2}; 
			paylines[28] = new int[]{1, 2, 3, 3, 3}; 
			paylines[29] = new int[]{4, 3, 2, 2, 2}; 
			paylines[30] = new int[]{1, 1, 2, 3, 3}; 
			paylines[31] = new int[]{4, 4, 3, 2, 2}; 
			paylines[32] = new int[]{2, 2, 3, 4, 4}; 
			paylines[33] = new int[]{3, 3, 2, 1, 1}; 
			paylines[34] = new int[]{1, 2, 2, 2, 3}; 
			paylines[35] = new int[]{4, 3, 3, 3, 2}; 
			paylines[36] = new int[]{2, 1, 2, 3, 2}; 
			paylines[37] = new int[]{3, 4, 3, 2, 3}; 
			paylines[38] = new int[]{1, 2, 1, 1, 1}; 
			paylines[39] = new int[]{4, 3, 4, 4, 4}; 

		}
		
		

		/// <summary>
		/// Function that sets up the paylineColors for LanternFestival (40-line version)
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Forty colors, one per payline index, whose hue sweeps from blue through green,
			// yellow and orange to red and violet, so neighbouring lines get close shades.
			paylineColors = new PhantomColor[] 
			{
				// payline colors
				new PhantomColor(0f, 0.18039216f, 1f, 1f),
				new PhantomColor(0f, 0.41960785f, 1f, 1f),
				new PhantomColor(0f, 0.50980395f, 1f, 1f),
				new PhantomColor(0f, 0.56078434f, 1f, 1f),
				new PhantomColor(0f, 0.7921569f, 1f, 1f),
				new PhantomColor(0f, 0.84313726f, 1f, 1f),
				new PhantomColor(0f, 0.91764706f, 0.77254903f, 1f),
				new PhantomColor(0f, 0.93333334f, 0.69803923f, 1f),
				new PhantomColor(0f, 0.95686275f, 0.53333336f, 1f),
				new PhantomColor(0f, 0.99607843f, 0.3137255f, 1f),
				new PhantomColor(0f, 1f, 0.2509804f, 1f),
				new PhantomColor(0.03137255f, 0.99607843f, 0.2784314f, 1f),
				new PhantomColor(0.07450981f, 0.99215686f, 0.26666668f, 1f),
				new PhantomColor(0.30980393f, 0.96862745f, 0.2f, 1f),
				new PhantomColor(0.36078432f, 0.9647059f, 0.18431373f, 1f),
				new PhantomColor(0.42352942f, 0.95686275f, 0.16862746f, 1f),
				new PhantomColor(0.7058824f, 0.9529412f, 0.15686275f, 1f),
				new PhantomColor(0.7607843f, 0.9254902f, 0.078431375f, 1f),
				new PhantomColor(0.85490197f, 0.9254902f, 0.011764706f, 1f),
				new PhantomColor(0.9372549f, 0.90588236f, 0.03529412f, 1f),
				new PhantomColor(1f, 0.8509804f, 0.015686275f, 1f),
				new PhantomColor(1f, 0.73333335f, 0.011764706f, 1f),
				new PhantomColor(1f, 0.68235296f, 0f, 1f),
				new PhantomColor(1f, 0.654902f, 0.007843138f, 1f),
				new PhantomColor(1f, 0.5921569f, 0.003921569f, 1f),
				new PhantomColor(1f, 0.5137255f, 0.003921569f, 1f),
				new PhantomColor(1f, 0.3882353f, 0.019607844f, 1f),
				new PhantomColor(1f, 0.3647059f, 0.03529412f, 1f),
				new PhantomColor(1f, 0.34117648f, 0.047058824f, 1f),
				new PhantomColor(1f, 0.23921569f, 0.12156863f, 1f),
				new PhantomColor(1f, 0.11764706f, 0.16078432f, 1f),
				new PhantomColor(1f, 0.019607844f, 0.25882354f, 1f),
				new PhantomColor(1f, 0f, 0.26666668f, 1f),
				new PhantomColor(0.96862745f, 0f, 0.30980393f, 1f),
				new PhantomColor(0.83137256f, 0f, 0.47058824f, 1f),
				new PhantomColor(0.79607844f, 0.003921569f, 0.5137255f, 1f),
				new PhantomColor(0.75686276f, 0f, 0.5529412f, 1f),
				new PhantomColor(0.5882353f, 0f, 0.75686276f, 1f),
				new PhantomColor(0.5529412f, 0f, 0.79607844f, 1f),
				new PhantomColor(0.45490196f, 0f, 0.9137255f, 1f),
				
			};
			
		}
		
		
		
	}
}
