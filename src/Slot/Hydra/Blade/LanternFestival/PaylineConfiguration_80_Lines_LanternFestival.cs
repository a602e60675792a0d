/*
 * Supplies the 80-line payline layout for LanternFestival by filling the paylines and
 * paylineColors arrays declared by the base PaylineConfiguration. Each payline is five row values
 * between 1 and 8, and the lines are grouped by shape, with each group holding every placement of
 * that shape that fits in the eight rows. The color table has 80 entries, the second 40 a copy of
 * the first 40, so lines i and i + 40 get the same color values.
 */
using UnityEngine;

/// <summary>
/// Hydra Core Source
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
	/// <summary>
	/// Derived child class to provide payline configuration for LanternFestival (80-line version)
	/// </summary>
	public class PaylineConfiguration_80_Lines_LanternFestival : PaylineConfiguration
	{
		
		public PaylineConfiguration_80_Lines_LanternFestival()
		{
		}
		
		
		/// <summary>
		/// Overrided SetPaylineShapes() to provide payline shape data
		/// for LanternFestival (80-line version)
		/// </summary>
		protected override void SetPaylineShapes()
		{	
			// Sized to exactly 80 and filled at every index, so no entry stays null.
			paylines = new int[80][]; 
			
			// Each odd index mirrors the line before it with row r replaced by 9 - r, e.g. {1, 2,
			// 1, 2, 1} at 8 and {8, 7, 8, 7, 8} at 9. Indices 0 to 7 are the eight straight rows,
			// taken from the outer rows inward.
			paylines[0] = new int[]{1, 1, 1, 1, 1};
			paylines[1] = new int[]{8, 8, 8, 8, 8};
			paylines[2] = new int[]{2, 2, 2, 2, 2};
			paylines[3] = new int[]{7, 7, 7, 7, 7};
			paylines[4] = new int[]{3, 3, 3, 3, 3};
			paylines[5] = new int[]{6, 6, 6, 6, 6};
			paylines[6] = new int[]{4, 4, 4, 4, 4};
			paylines[7] = new int[]{5, 5, 5, 5, 5};
			// Indices 8 to 21 zigzag between two adjacent rows; the 14 lines cover each of the
			// seven adjacent row pairs starting on either row.
			paylines[8] = new int[]{1, 2, 1, 2, 1};
			paylines[9] = new int[]{8, 7, 8, 7, 8};
			paylines[10] = new int[]{2, 3, 2, 3, 2};
			paylines[11] = new int[]{7, 6, 7, 6, 7};
			paylines[12] = new int[]{3, 4, 3, 4, 3};
			paylines[13] = new int[]{6, 5, 6, 5, 6};
			paylines[14] = new int[]{4, 5, 4, 5, 4};
			paylines[15] = new int[]{5, 4, 5, 4, 5};
			paylines[16] = new int[]{5, 6, 5, 6, 5};
			paylines[17] = new int[]{4, 3, 4, 3, 4};
			paylines[18] = new int[]{6, 7, 6, 7, 6};
			paylines[19] = new int[]{3, 2, 3, 2, 3};
			paylines[20] = new int[]{7, 8, 7, 8, 7};
			paylines[21] = new int[]{2, 1, 2, 1, 2};
			// Indices 22 to 35 hold one row at both ends and an adjacent row across the middle
			// three positions, again all 14 row and neighbour combinations.
			paylines[22] = new int[]{2, 1, 1, 1, 2};
			paylines[23] = new int[]{7, 8, 8, 8, 7};
			paylines[24] = new int[]{3, 2, 2, 2, 3};
			paylines[25] = new int[]{6, 7, 7, 7, 6};
			paylines[26] = new int[]{4, 3, 3, 3, 4};
			paylines[27] = new int[]{5, 6, 6, 6, 5};
			paylines[28] = new int[]{5, 4, 4, 4, 5};
			paylines[29] = new int[]{4, 5, 5, 5, 4};
			paylines[30] = new int[]{6, 5, 5, 5, 6};
			paylines[31] = new int[]{3, 4, 4, 4, 3};
			paylines[32] = new int[]{7, 6, 6, 6, 7};
			paylines[33] = new int[]{2, 3, 3, 3, 2};
			paylines[34] = new int[]{8, 7, 7, 7, 8};
			paylines[35] = new int[]{1, 2, 2, 2, 1};
			// Indices 36 to 47 are the twelve V shapes that move two rows by the middle position
			// and return, one for each start row and direction that stays within rows 1 to 8.
			paylines[36] = new int[]{1, 2, 3, 2, 1};
			paylines[37] = new int[]{8, 7, 6, 7, 8};
			paylines[38] = new int[]{2, 3, 4, 3, 2};
			paylines[39] = new int[]{7, 6, 5, 6, 7};
			paylines[40] = new int[]{3, 4, 5, 4, 3};
			paylines[41] = new int[]{6, 5, 4, 5, 6};
			paylines[42] = new int[]{4, 5, 6, 5, 4};
			paylines[43] = new int[]{5, 4, 3, 4, 5};
			paylines[44] = new int[]{5, 6, 7, 6, 5};
			paylines[45] = new int[]{4, 3, 2, 3, 4};
			paylines[46] = new int[]{6, 7, 8, 7, 6};
			paylines[47] = new int[]{3, 2, 1, 2, 3};
			// Indices 48 to 61 stay on one row except for a one-row step at the middle position,
			// covering all 14 row and neighbour combinations.
			paylines[48] = new int[]{2, 2, 3, 2, 2};
			paylines[49] = new int[]{7, 7, 6, 7, 7};
			paylines[50] = new int[]{3, 3, 4, 3, 3};
			paylines[51] = new int[]{6, 6, 5, 6, 6};
			paylines[52] = new int[]{4, 4, 5, 4, 4};
			paylines[53] = new int[]{5, 5, 4, 5, 5};
			paylines[54] = new int[]{5, 5, 6, 5, 5};
			paylines[55] = new int[]{4, 4, 3, 4, 4};
			paylines[56] = new int[]{6, 6, 7, 6, 6};
			paylines[57] = new int[]{3, 3, 2, 3, 3};
			paylines[58] = new int[]{7, 7, 8, 7, 7};
			paylines[59] = new int[]{2, 2, 1, 2, 2};
			paylines[60] = new int[]{1, 1, 2, 1, 1};
			paylines[61] = new int[]{8, 8, 7, 8, 8};
			// Indices 62 to 73 hold one row for three positions, then step one row per position
			// for the last two; start rows 1 to 6 step to higher rows and 3 to 8 to lower rows.
			paylines[62] = new int[]{1, 1, 1, 2, 3};
			paylines[63] = new int[]{8, 8, 8, 7, 6};
			paylines[64] = new int[]{2, 2, 2, 3, 4};
			paylines[65] = new int[]{7, 7, 7, 6, 5};
			paylines[66] = new int[]{3, 3, 3, 4, 5};
			paylines[67] = new int[]{6, 6, 6, 5, 4};
			paylines[68] = new int[]{4, 4, 4, 5, 6};
			paylines[69] = new int[]{5, 5, 5, 4, 3};
			paylines[70] = new int[]{5, 5, 5, 6, 7};
			paylines[71] = new int[]{4, 4, 4, 3, 2};
			paylines[72] = new int[]{6, 6, 6, 7, 8};
			paylines[73] = new int[]{3, 3, 3, 2, 1};
			// Indices 74 to 79 step one row per position for the first three positions, then hold;
			// only start rows 1 to 3 moving to higher rows and 6 to 8 moving to lower rows appear.
			paylines[74] = new int[]{1, 2, 3, 3, 3};
			paylines[75] = new int[]{8, 7, 6, 6, 6};
			paylines[76] = new int[]{2, 3, 4, 4, 4};
			paylines[77] = new int[]{7, 6, 5, 5, 5};
			paylines[78] = new int[]{3, 4, 5, 5, 5};
			paylines[79] = new int[]{6, 5, 4, 4, 4};
		}
		
				
		
		/// <summary>
		/// Keeps 80 entries, one per payline index.
		/// </summary>
		protected override void SetPaylineColors()
		{
			paylineColors = new PhantomColor[] 
			{
				// payline colors
				new PhantomColor(1f, 0.0f, 0.0f, 1f),
				new PhantomColor(1f, 1.0f, 0.0f, 1f),
				new PhantomColor(1f, 0.173f, 1f, 1f),
				new PhantomColor(0.149f, 0.518f, 0.102f, 1f),
				new PhantomColor(0.196f, 0.071f, 0.996f, 1f),
				new PhantomColor(0.588f, 0.0f, 0.698f, 1f),
				new PhantomColor(0f, 1.0f, 1.0f, 1f),
				new PhantomColor(1f, 0.682f, 0f, 1f),
				new PhantomColor(0.0f, 1f, 0.0f, 1f),
				new PhantomColor(0.831f, 0.62f, 0.094f, 1f),
				new PhantomColor(0.467f, 0.718f, 1f, 1f),
				new PhantomColor(0.40625f, 0.0703f, 0.0f, 1f),
				new PhantomColor(0.788f, 0.788f, 0.788f, 1f),
				new PhantomColor(0.91f, 0.604f, 1f, 1f),
				new PhantomColor(0.749f, 0.686f, 0f, 1f),
				new PhantomColor(0.576f, 0f, 0f, 1f),
				new PhantomColor(0f, 0.043f, 0.871f, 1f),
				new PhantomColor(0.631f, 0.651f, 0.976f, 1f),
				new PhantomColor(0f, 0.996f, 0.957f, 1f),
				new PhantomColor(0.886f, 0.757f, 0.49f, 1f),
				new PhantomColor(0.9609f, 0.9609f, 0.6602f, 1f),
				new PhantomColor(0f, 0.98f, 0.498f, 1f),
				new PhantomColor(0.898f, 0.875f, 0.529f, 1f),
				new PhantomColor(0.91f, 0.502f, 0.294f, 1f),
				new PhantomColor(0.996f, 0.208f, 0.988f, 1f),
				new PhantomColor(1f, 0.78039217f, 0.5647059f, 1f),
				new PhantomColor(0f, 0.7921569f, 0.007843138f, 1f),
				new PhantomColor(0.023529412f, 0.4117647f, 1f, 1f),
				new PhantomColor(1f, 0.54901963f, 0.54901963f, 1f),
				new PhantomColor(0.7254902f, 0.78039217f, 0.9411765f, 1f),
				new PhantomColor(0.5686275f, 0.34117648f, 0.05490196f, 1f),
				new PhantomColor(0.8666667f, 0.54901963f, 0.87058824f, 1f),
				new PhantomColor(0.4117647f, 0.67058825f, 0.41960785f, 1f),
				new PhantomColor(0.6156863f, 0.7647059f, 0.57254905f, 1f),
				new PhantomColor(0.8235294f, 1f, 0f, 1f),
				new PhantomColor(0.34509805f, 0.36078432f, 0.99215686f, 1f),
				new PhantomColor(1f, 0.98039216f, 0.47058824f, 1f),
				new PhantomColor(0.57254905f, 0.5647059f, 0.34117648f, 1f),
				new PhantomColor(1f, 0.34509805f, 0.37254903f, 1f),
				new PhantomColor(0.6666667f, 0.67058825f, 0.49803922f, 1f),

				// payline colors for 2nd screen
				new PhantomColor(1f, 0.0f, 0.0f, 1f),
				new PhantomColor(1f, 1.0f, 0.0f, 1f),
				new PhantomColor(1f, 0.173f, 1f, 1f),
				new PhantomColor(0.149f, 0.518f, 0.102f, 1f),
				new PhantomColor(0.196f, 0.071f, 0.996f, 1f),
				new PhantomColor(0.588f, 0.0f, 0.698f, 1f),
				new PhantomColor(0f, 1.0f, 1.0f, 1f),
				new PhantomColor(1f, 0.682f, 0f, 1f),
				new PhantomColor(0.0f, 1f, 0.0f, 1f),
				new PhantomColor(0.831f, 0.62f, 0.094f, 1f),
				new PhantomColor(0.467f, 0.718f, 1f, 1f),
				new PhantomColor(0.40625f, 0.0703f, 0.0f, 1f),
				new PhantomColor(0.788f, 0.788f, 0.788f, 1f),
				new PhantomColor(0.91f, 0.604f, 1f, 1f),
				new PhantomColor(0.749f, 0.686f, 0f, 1f),
				new PhantomColor(0.576f, 0f, 0f, 1f),
				new PhantomColor(0f, 0.043f, 0.871f, 1f),
				new PhantomColor(0.631f, 0.651f, 0.976f, 1f),
				new PhantomColor(0f, 0.996f, 0.957f, 1f),
				new PhantomColor(0.886f, 0.757f, 0.49f, 1f),
				new PhantomColor(0.9609f, 0.9609f, 0.6602f, 1f),
				new PhantomColor(0f, 0.98f, 0.498f, 1f),
				new PhantomColor(0.898f, 0.875f, 0.529f, 1f),
				new PhantomColor(0.91f, 0.502f, 0.294f, 1f),
				new PhantomColor(0.996f, 0.208f, 0.988f, 1f),
				new PhantomColor(1f, 0.78039217f, 0.5647059f, 1f),
				new PhantomColor(0f, 0.7921569f, 0.007843138f, 1f),
				new PhantomColor(0.023529412f, 0.4117647f, 1f, 1f),
				new PhantomColor(1f, 0.54901963f, 0.54901963f, 1f),
				new PhantomColor(0.7254902f, 0.78039217f, 0.9411765f, 1f),
				new PhantomColor(0.5686275f, 0.34117648f, 0.05490196f, 1f),
				new PhantomColor(0.8666667f, 0.54901963f, 0.87058824f, 1f),
				new PhantomColor(0.4117647f, 0.67058825f, 0.41960785f, 1f),
				new PhantomColor(0.6156863f, 0.7647059f, 0.57254905f, 1f),
				new PhantomColor(0.8235294f, 1f, 0f, 1f),
				new PhantomColor(0.34509805f, 0.36078432f, 0.99215686f, 1f),
				new PhantomColor(1f, 0.98039216f, 0.47058824f, 1f),
				new PhantomColor(0.57254905f, 0.5647059f, 0.34117648f, 1f),
				new PhantomColor(1f, 0.34509805f, 0.37254903f, 1f),
				new PhantomColor(0.6666667f, 0.67058825f, 0.49803922f, 1f),
				
			};
			
		}
		
		
		
	}
	
}
