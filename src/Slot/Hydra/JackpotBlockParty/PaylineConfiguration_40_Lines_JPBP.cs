/*
 * Builds the 40 payline shapes and their colors for a five-column board by overriding the two
 * setup hooks of PaylineConfiguration. Each shape lists one row value per column, and every value
 * in the table is 1, 2 or 3. Both arrays hold 40 entries, so index i in paylines lines up with
 * index i in paylineColors.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/// <summary>
	/// Contains information for a paylines configuration for Jackpot Block Party
	/// </summary>
	public class PaylineConfiguration_40_Lines_JPBP : PaylineConfiguration
	{
		/// <summary>
		/// Does no work of its own; the base constructor still runs before this body.
		/// </summary>
		public PaylineConfiguration_40_Lines_JPBP()
		{

		}

		/// <summary>
		/// Fills paylines with fixed shapes, where the outer index is the payline number from 0 to
		/// 39 and each inner array holds one row value per column.
		/// </summary>
		protected override void SetPaylineShapes()
		{
			// The outer size of 40 must match the assignments below, because any index left
			// unassigned would stay null.
			paylines = new int[40][];
			// Indexes 0 to 2 are the straight lines on rows 2, 1 and 3. Most later lines come in
			// pairs that swap 1 and 3, for example index 3 (1,2,3,2,1) and index 4 (3,2,1,2,3).
			paylines[0]  = new int[] { 2, 2, 2, 2, 2 };
			paylines[1]  = new int[] { 1, 1, 1, 1, 1 };
			paylines[2]  = new int[] { 3, 3, 3, 3, 3 };
			paylines[3]  = new int[] { 1, 2, 3, 2, 1 };
			paylines[4]  = new int[] { 3, 2, 1, 2, 3 };
			paylines[5]  = new int[] { 2, 1, 2, 3, 2 };
			paylines[6]  = new int[] { 2, 3, 2, 1, 2 };
			paylines[7]  = new int[] { 1, 1, 2, 3, 3 };
			paylines[8]  = new int[] { 3, 3, 2, 1, 1 };
			paylines[9]  = new int[] { 1, 2, 1, 2, 1 };
			paylines[10] = new int[] { 3, 2, 3, 2, 3 };
			paylines[11] = new int[] { 2, 1, 1, 1, 2 };
			paylines[12] = new int[] { 2, 3, 3, 3, 2 };
			paylines[13] = new int[] { 1, 2, 2, 2, 1 };
			paylines[14] = new int[] { 3, 2, 2, 2, 3 };
			paylines[15] = new int[] { 2, 2, 1, 2, 2 };
			paylines[16] = new int[] { 2, 2, 3, 2, 2 };
			paylines[17] = new int[] { 1, 3, 1, 3, 1 };
			paylines[18] = new int[] { 3, 1, 3, 1, 3 };
			paylines[19] = new int[] { 3, 1, 2, 1, 3 };
			paylines[20] = new int[] { 1, 3, 2, 3, 1 };
			paylines[21] = new int[] { 1, 3, 3, 3, 1 };
			paylines[22] = new int[] { 3, 1, 1, 1, 3 };
			paylines[23] = new int[] { 2, 1, 3, 1, 2 };
			paylines[24] = new int[] { 2, 3, 1, 3, 2 };
			paylines[25] = new int[] { 1, 1, 3, 1, 1 };
			paylines[26] = new int[] { 3, 3, 1, 3, 3 };
			paylines[27] = new int[] { 2, 1, 2, 1, 2 };
			paylines[28] = new int[] { 2, 3, 2, 3, 2 };
			paylines[29] = new int[] { 3, 3, 3, 2, 1 };
			paylines[30] = new int[] { 1, 1, 1, 2, 3 };
			paylines[31] = new int[] { 3, 2, 1, 1, 1 };
			paylines[32] = new int[] { 1, 2, 3, 3, 3 };
			paylines[33] = new int[] { 2, 2, 2, 1, 2 };
			paylines[34] = new int[] { 2, 2, 2, 3, 2 };
			paylines[35] = new int[] { 2, 1, 2, 2, 2 };
			paylines[36] = new int[] { 2, 3, 2, 2, 2 };
			paylines[37] = new int[] { 3, 2, 2, 2, 1 };
			paylines[38] = new int[] { 1, 2, 2, 2, 3 };
			// Index 39 has no mirrored partner: swapping 1 and 3 would give 2,1,1,2,3, which is
			// not in the table.
			paylines[39] = new int[] { 2, 3, 3, 2, 1 };
		}

		/// <summary>
		/// Builds one RGBA color per payline, in the same order as the shapes.
		/// </summary>
		protected override void SetPaylineColors()
		{
			// Each channel is written as a 0–255 value cast to float before dividing, so the
			// result is a fraction between 0 and 1; without the cast, 30 / 255 would be integer
			// division and give 0. For example, the first entry works out to about (0.118, 1.0,
			// 0.784), and every alpha is 1.
			paylineColors = new PhantomColor[] { 
				new PhantomColor( (float)( 30 ) / 255, (float)( 255 ) / 255, (float)( 200 ) / 255, 1.0f ),
				new PhantomColor( (float)( 255 ) / 255, (float)( 255 ) / 255, (float)( 82 ) / 255, 1.0f),
				new PhantomColor( (float)( 210 ) / 255, (float)( 142 ) / 255, (float)( 255 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 195 ) / 255, (float)( 39 ) / 255, 1.0f),
				new PhantomColor( (float)( 0 ) / 255, (float)( 250 ) / 255, (float)( 234 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 210 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 157 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 244 ) / 255, (float)( 71 ) / 255, (float)( 250 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 81 ) / 255, (float)( 166 ) / 255, 1.0f),
				new PhantomColor( (float)( 233 ) / 255, (float)( 118 ) / 255, (float)( 3 ) / 255, 1.0f),
				new PhantomColor( (float)( 150 ) / 255, (float)( 20 ) / 255, (float)( 229 ) / 255, 1.0f),
				new PhantomColor( (float)( 114 ) / 255, (float)( 246 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 237 ) / 255, (float)( 158 ) / 255, (float)( 38 ) / 255, 1.0f),
				new PhantomColor( (float)( 111 ) / 255, (float)( 0 ) / 255, (float)( 236 ) / 255, 1.0f),
				new PhantomColor( (float)( 0 ) / 255, (float)( 192 ) / 255, (float)( 255 ) / 255, 1.0f),
				new PhantomColor( (float)( 72 ) / 255, (float)( 255 ) / 255, (float)( 154 ) / 255, 1.0f),
				new PhantomColor( (float)( 253 ) / 255, (float)( 91 ) / 255, (float)( 72 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 82 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 194 ) / 255, (float)( 10 ) / 255, (float)( 232 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 2 ) / 255, (float)( 255 ) / 255, 1.0f),
				new PhantomColor( (float)( 9 ) / 255, (float)( 147 ) / 255, (float)( 255 ) / 255, 1.0f),
				new PhantomColor( (float)( 222 ) / 255, (float)( 1 ) / 255, (float)( 242 ) / 255, 1.0f),
				new PhantomColor( (float)( 245 ) / 255, (float)( 49 ) / 255, (float)( 38 ) / 255, 1.0f),
				new PhantomColor( (float)( 85 ) / 255, (float)( 227 ) / 255, (float)( 43 ) / 255, 1.0f),
				new PhantomColor( (float)( 169 ) / 255, (float)( 196 ) / 255, (float)( 61 ) / 255, 1.0f),
				new PhantomColor( (float)( 246 ) / 255, (float)( 230 ) / 255, (float)( 3 ) / 255, 1.0f),
				new PhantomColor( (float)( 184 ) / 255, (float)( 0 ) / 255, (float)( 207 ) / 255, 1.0f),
				new PhantomColor( (float)( 240 ) / 255, (float)( 7 ) / 255, (float)( 13 ) / 255, 1.0f),
				new PhantomColor( (float)( 39 ) / 255, (float)( 209 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 234 ) / 255, (float)( 0 ) / 255, (float)( 255 ) / 255, 1.0f),
				new PhantomColor( (float)( 163 ) / 255, (float)( 255 ) / 255, (float)( 0 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 31 ) / 255, (float)( 125 ) / 255, 1.0f),
				new PhantomColor( (float)( 0 ) / 255, (float)( 255 ) / 255, (float)( 98 ) / 255, 1.0f),
				new PhantomColor( (float)( 142 ) / 255, (float)( 205 ) / 255, (float)( 118 ) / 255, 1.0f),
				new PhantomColor( (float)( 245 ) / 255, (float)( 76 ) / 255, (float)( 141 ) / 255, 1.0f),
				new PhantomColor( (float)( 255 ) / 255, (float)( 109 ) / 255, (float)( 58 ) / 255, 1.0f),
				new PhantomColor( (float)( 6 ) / 255, (float)( 222 ) / 255, (float)( 20 ) / 255, 1.0f),
				new PhantomColor( (float)( 235 ) / 255, (float)( 0 ) / 255, (float)( 39 ) / 255, 1.0f),
				new PhantomColor( (float)( 128 ) / 255, (float)( 239 ) / 255, (float)( 13 ) / 255, 1.0f),
				new PhantomColor( (float)( 233 ) / 255, (float)( 51 ) / 255, (float)( 37 ) / 255, 1.0f),
			};
		}
	}
}
