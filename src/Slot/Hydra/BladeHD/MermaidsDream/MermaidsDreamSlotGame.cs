/*
 * Turns cent amounts into the pay text of the win stack and the free spin total, defines the two
 * payline layouts (40 lines on four rows, 80 on eight) with a colour per line, and builds the game
 * on the Hydra BladeHD free spin base. The game keeps a main and a free reel set: the set id picks
 * the row count, first reel coordinate, payline configuration and win stack, and
 * CalibrateFreeSpins and CalibrateNormalSpins swap the visible background, logo and win stack.
 * Wild and bonus pieces that land play pooled particle effects, and a two-row bonus symbol counts
 * once per reel. Each win stack formats pays through MermaidsDreamUtil with the bet per line
 * pushed to it at every spin reset.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public static class MermaidsDreamUtil
	{
		/// <summary>
		/// Reads number as cents. With bAbbreviate, amounts whose rounded whole-dollar text has
		/// seven or more digits end in M, and five or six digits end in k. Shorter amounts, and
		/// every amount when bAbbreviate is false, go through HydraUtil.GetFormattedFromCents
		/// unabbreviated. significantDigitsAfterDecimal caps the digits kept after the point.
		/// Without showDecimal, zeros at the end of that window are dropped. m_iBetPerLine only
		/// matters in the unabbreviated branch.
		/// </summary>
		public static string GetMoneyStringFromPennies (long number, bool bAbbreviate, bool showDecimal, int significantDigitsAfterDecimal, long m_iBetPerLine)
		{
			float _centsPerDollar = 100.0f;
			float _number = (float)number;
			string moneyString = string.Empty;
			// The "#" format rounds to whole dollars and gives no digits for zero, so 0 cents
			// yields an empty string and falls to the last branch; only this text's length picks
			// the branch. Example: 1234560 cents becomes 12345.6 and then "12346", five digits.
			moneyString = ((float)_number / _centsPerDollar).ToString ("#");
			int index;
			int decimalSignificantIndex;
			// Seven digits means the rounded dollar amount is a million or more.
			if (moneyString.Length >= 7 && bAbbreviate) // M for Millions
			{
				// Dividing cents by a million gives the amount in hundredths of a million dollars,
				// which, passed on as cents, reads as millions: 123456789 cents gives 123, that is
				// 1.23 million.
				long millions = number / (1000L * 1000L);
				moneyString = HydraUtil.GetFormattedFromCents (millions, true, false, true);
				decimalSignificantIndex = moneyString.IndexOf (".");
				index = moneyString.IndexOf (".") + 1;
				// Scans at most significantDigitsAfterDecimal digits after the point. Each
				// non-zero digit (or every digit, with showDecimal) moves the cut to just past it,
				// so the kept text ends at the last significant digit in the window. With one
				// digit, "1.23" keeps "1.2" and "1.05" keeps "1".
				for (; index < moneyString.IndexOf (".") + (significantDigitsAfterDecimal + 1); index++) {
					if (moneyString [index] != '0' || showDecimal) {
						decimalSignificantIndex = index + 1;
					}
				}
				// The cut text is wrapped in the dollar sign and the M suffix: "1.2" becomes
				// "$1.2M".
				moneyString = "$" + moneyString.Substring (0, decimalSignificantIndex) + "M";
			} else if (moneyString.Length >= 5 && bAbbreviate) //k for Thousands
			{
				// The dollar text is split three digits from its end to express thousands: "12346"
				// becomes "12.346".
				moneyString = moneyString.Substring (0, moneyString.Length - 3) + "." + moneyString.Substring (moneyString.Length - 3);
				decimalSignificantIndex = moneyString.IndexOf (".");
				index = moneyString.IndexOf (".") + 1;
				// The same digit window as in the millions branch: with one digit, "12.346" gives
				// "$12.3k" and "12.046" gives "$12k".
				for (; index < moneyString.IndexOf (".") + (significantDigitsAfterDecimal + 1); index++) {
					if (moneyString [index] != '0' || showDecimal) {
						decimalSignificantIndex = index + 1;
					}
				}
				moneyString = "$" + moneyString.Substring (0, decimalSignificantIndex) + "k";
			} else {
				// Unabbreviated amounts are formatted from the full cent value. The final argument
				// is true only when the bet per line is below 100 cents.
				if (m_iBetPerLine < 100)
				{
					moneyString = HydraUtil.GetFormattedFromCents (((long)_number), true, true, true);
				}
				else
				{
					moneyString = HydraUtil.GetFormattedFromCents (((long)_number), true, true, false);
				}
			}
			return moneyString;
		}
	}
	/// <summary>
	/// The base game's 40 lines. Each shape lists one row number from 1 to 4 per reel across five
	/// reels. Each even-indexed line is mirrored by the next one, with row r becoming 5 − r. The
	/// colour at the same index draws the line.
	/// </summary>
	public class PaylineConfiguration_40_Lines_MermaidsDream : PaylineConfiguration
	{
		public PaylineConfiguration_40_Lines_MermaidsDream () : base ()
		{
		}
		
		protected override void SetPaylineShapes()
		{
			// The array index is the payline index that the colours share, and its 40 entries
			// agree with GetPaylineCount.
			paylines = new int[40][];
			
			paylines[0] = new int[] {1, 1, 1, 1, 1};
			paylines[1] = new int[] {4, 4, 4, 4, 4};
			paylines[2] = new int[] {2, 2, 2, 2, 2};
			paylines[3] = new int[] {3, 3, 3, 3, 3};
			paylines[4] = new int[] {1, 2, 3, 2, 1};
			paylines[5] = new int[] {4, 3, 2, 3, 4};
			paylines[6] = new int[] {3, 2, 1, 2, 3};
			paylines[7] = new int[] {2, 3, 4, 3, 2};
			paylines[8] = new int[] {1, 2, 1, 2, 1};
			paylines[9] = new int[] {4, 3, 4, 3, 4};
			paylines[10] = new int[] {2, 1, 2, 1, 2};
			paylines[11] = new int[] {3, 4, 3, 4, 3};
			paylines[12] = new int[] {2, 3, 2, 3, 2};
			paylines[13] = new int[] {3, 2, 3, 2, 3};
			paylines[14] = new int[] {1, 2, 2, 2, 1};
			paylines[15] = new int[] {4, 3, 3, 3, 4};
			paylines[16] = new int[] {2, 1, 1, 1, 2};
			paylines[17] = new int[] {3, 4, 4, 4, 3};
			paylines[18] = new int[] {2, 3, 3, 3, 2};
			paylines[19] = new int[] {3, 2, 2, 2, 3};
			paylines[20] = new int[] {1, 1, 2, 1, 1};
			paylines[21] = new int[] {4, 4, 3, 4, 4};
			paylines[22] = new int[] {2, 2, 1, 2, 2};
			paylines[23] = new int[] {3, 3, 4, 3, 3};
			paylines[24] = new int[] {2, 2, 3, 2, 2};
			paylines[25] = new int[] {3, 3, 2, 3, 3};
			paylines[26] = new int[] {1, 1, 1, 2, 3};
			paylines[27] = new int[] {4, 4, 4, 3, 2};
			paylines[28] = new int[] {1, 2, 3, 3, 3};
			paylines[29] = new int[] {4, 3, 2, 2, 2};
			paylines[30] = new int[] {1, 1, 2, 3, 3};
			paylines[31] = new int[] {4, 4, 3, 2, 2};
			paylines[32] = new int[] {2, 2, 3, 4, 4};
			paylines[33] = new int[] {3, 3, 2, 1, 1};
			paylines[34] = new int[] {1, 2, 2, 2, 3};
			paylines[35] = new int[] {4, 3, 3, 3, 2};
			paylines[36] = new int[] {2, 1, 2, 3, 2};
			paylines[37] = new int[] {3, 4, 3, 2, 3};
			paylines[38] = new int[] {1, 2, 1, 1, 1};
			paylines[39] = new int[] {4, 3, 4, 4, 4};
		}
		
		protected override void SetPaylineColors()
		{
			// One colour per line index, forty in all, sweeping from blue through green, yellow
			// and orange to red and purple.
			paylineColors = new PhantomColor[40] {
				new PhantomColor(new Color(0.0f, 0.18039215f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.41960785f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.50980395f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.56078434f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.7921569f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.84313726f, 1.0f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.91764706f, 0.77254903f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.93333334f, 0.69803923f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.95686275f, 0.53333336f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.99607843f, 0.3137255f, 1.0f)),
				new PhantomColor(new Color(0.0f, 1.0f, 0.2509804f, 1.0f)),
				new PhantomColor(new Color(0.03137255f, 0.99607843f, 0.2784314f, 1.0f)),
				new PhantomColor(new Color(0.07450981f, 0.99215686f, 0.26666668f, 1.0f)),
				new PhantomColor(new Color(0.30980393f, 0.96862745f, 0.2f, 1.0f)),
				new PhantomColor(new Color(0.36078432f, 0.9647059f, 0.18431373f, 1.0f)),
				new PhantomColor(new Color(0.42352942f, 0.95686275f, 0.16862746f, 1.0f)),
				new PhantomColor(new Color(0.7058824f, 0.9529412f, 0.15686275f, 1.0f)),
				new PhantomColor(new Color(0.7607843f, 0.9254902f, 0.078431375f, 1.0f)),
				new PhantomColor(new Color(0.85490197f, 0.9254902f, 0.011764706f, 1.0f)),
				new PhantomColor(new Color(0.9372549f, 0.90588236f, 0.03529412f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.8509804f, 0.015686275f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.73333335f, 0.011764706f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.68235296f, 0.0f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.654902f, 0.007843138f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.5921569f, 0.003921569f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.5137255f, 0.003921569f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.3882353f, 0.019607844f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.3647059f, 0.03529412f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.34117648f, 0.047058824f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.23921569f, 0.12156863f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.11764706f, 0.16078432f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.019607844f, 0.25882354f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.0f, 0.26666668f, 1.0f)),
				new PhantomColor(new Color(0.96862745f, 0.0f, 0.30980393f, 1.0f)),
				new PhantomColor(new Color(0.83137256f, 0.0f, 0.47058824f, 1.0f)),
				new PhantomColor(new Color(0.79607844f, 0.003921569f, 0.5137255f, 1.0f)),
				new PhantomColor(new Color(0.75686276f, 0.0f, 0.5529412f, 1.0f)),
				new PhantomColor(new Color(0.5882353f, 0.0f, 0.75686276f, 1.0f)),
				new PhantomColor(new Color(0.5529412f, 0.0f, 0.79607844f, 1.0f)),
				new PhantomColor(new Color(0.45490196f, 0.0f, 0.9137255f, 1.0f))
			};
		}
	}
	/// <summary>
	/// The free spins' 80 lines, built on the same rule with row numbers from 1 to 8. Each
	/// even-indexed line is mirrored by the next one, with row r becoming 9 − r.
	/// </summary>
	public class PaylineConfiguration_80_Lines_MermaidsDream : PaylineConfiguration
	{
		public PaylineConfiguration_80_Lines_MermaidsDream () : base ()
		{
		}
		protected override void SetPaylineShapes()
		{
			paylines = new int[80][];
			
			paylines[0] = new int[] {1, 1, 1, 1, 1};
			paylines[1] = new int[] {8, 8, 8, 8, 8};
			paylines[2] = new int[] {2, 2, 2, 2, 2};
			paylines[3] = new int[] {7, 7, 7, 7, 7};
			paylines[4] = new int[] {3, 3, 3, 3, 3};
			paylines[5] = new int[] {6, 6, 6, 6, 6};
			paylines[6] = new int[] {4, 4, 4, 4, 4};
			paylines[7] = new int[] {5, 5, 5, 5, 5};
			paylines[8] = new int[] {1, 2, 1, 2, 1};
			paylines[9] = new int[] {8, 7, 8, 7, 8};
			paylines[10] = new int[] {2, 3, 2, 3, 2};
			paylines[11] = new int[] {7, 6, 7, 6, 7};
			paylines[12] = new int[] {3, 4, 3, 4, 3};
			paylines[13] = new int[] {6, 5, 6, 5, 6};
			paylines[14] = new int[] {4, 5, 4, 5, 4};
			paylines[15] = new int[] {5, 4, 5, 4, 5};
			paylines[16] = new int[] {5, 6, 5, 6, 5};
			paylines[17] = new int[] {4, 3, 4, 3, 4};
			paylines[18] = new int[] {6, 7, 6, 7, 6};
			paylines[19] = new int[] {3, 2, 3, 2, 3};
			paylines[20] = new int[] {7, 8, 7, 8, 7};
			paylines[21] = new int[] {2, 1, 2, 1, 2};
			paylines[22] = new int[] {2, 1, 1, 1, 2};
			paylines[23] = new int[] {7, 8, 8, 8, 7};
			paylines[24] = new int[] {3, 2, 2, 2, 3};
			paylines[25] = new int[] {6, 7, 7, 7, 6};
			paylines[26] = new int[] {4, 3, 3, 3, 4};
			paylines[27] = new int[] {5, 6, 6, 6, 5};
			paylines[28] = new int[] {5, 4, 4, 4, 5};
			paylines[29] = new int[] {4, 5, 5, 5, 4};
			paylines[30] = new int[] {6, 5, 5, 5, 6};
			paylines[31] = new int[] {3, 4, 4, 4, 3};
			paylines[32] = new int[] {7, 6, 6, 6, 7};
			paylines[33] = new int[] {2, 3, 3, 3, 2};
			paylines[34] = new int[] {8, 7, 7, 7, 8};
			paylines[35] = new int[] {1, 2, 2, 2, 1};
			paylines[36] = new int[] {1, 2, 3, 2, 1};
			paylines[37] = new int[] {8, 7, 6, 7, 8};
			paylines[38] = new int[] {2, 3, 4, 3, 2};
			paylines[39] = new int[] {7, 6, 5, 6, 7};
			paylines[40] = new int[] {3, 4, 5, 4, 3};
			paylines[41] = new int[] {6, 5, 4, 5, 6};
			paylines[42] = new int[] {4, 5, 6, 5, 4};
			paylines[43] = new int[] {5, 4, 3, 4, 5};
			paylines[44] = new int[] {5, 6, 7, 6, 5};
			paylines[45] = new int[] {4, 3, 2, 3, 4};
			paylines[46] = new int[] {6, 7, 8, 7, 6};
			paylines[47] = new int[] {3, 2, 1, 2, 3};
			paylines[48] = new int[] {2, 2, 3, 2, 2};
			paylines[49] = new int[] {7, 7, 6, 7, 7};
			paylines[50] = new int[] {3, 3, 4, 3, 3};
			paylines[51] = new int[] {6, 6, 5, 6, 6};
			paylines[52] = new int[] {4, 4, 5, 4, 4};
			paylines[53] = new int[] {5, 5, 4, 5, 5};
			paylines[54] = new int[] {5, 5, 6, 5, 5};
			paylines[55] = new int[] {4, 4, 3, 4, 4};
			paylines[56] = new int[] {6, 6, 7, 6, 6};
			paylines[57] = new int[] {3, 3, 2, 3, 3};
			paylines[58] = new int[] {7, 7, 8, 7, 7};
			paylines[59] = new int[] {2, 2, 1, 2, 2};
			paylines[60] = new int[] {1, 1, 2, 1, 1};
			paylines[61] = new int[] {8, 8, 7, 8, 8};
			paylines[62] = new int[] {1, 1, 1, 2, 3};
			paylines[63] = new int[] {8, 8, 8, 7, 6};
			paylines[64] = new int[] {2, 2, 2, 3, 4};
			paylines[65] = new int[] {7, 7, 7, 6, 5};
			paylines[66] = new int[] {3, 3, 3, 4, 5};
			paylines[67] = new int[] {6, 6, 6, 5, 4};
			paylines[68] = new int[] {4, 4, 4, 5, 6};
			paylines[69] = new int[] {5, 5, 5, 4, 3};
			paylines[70] = new int[] {5, 5, 5, 6, 7};
			paylines[71] = new int[] {4, 4, 4, 3, 2};
			paylines[72] = new int[] {6, 6, 6, 7, 8};
			paylines[73] = new int[] {3, 3, 3, 2, 1};
			paylines[74] = new int[] {1, 2, 3, 3, 3};
			paylines[75] = new int[] {8, 7, 6, 6, 6};
			paylines[76] = new int[] {2, 3, 4, 4, 4};
			paylines[77] = new int[] {7, 6, 5, 5, 5};
			paylines[78] = new int[] {3, 4, 5, 5, 5};
			paylines[79] = new int[] {6, 5, 4, 4, 4};
		}
		
		protected override void SetPaylineColors()
		{
			// The same forty colours are listed twice, so line i and line i + 40 share a colour.
			// The array's 80 entries match the 80 shapes.
			paylineColors = new PhantomColor[]{
				new PhantomColor(1f, 0f, 0f, 1f), //RED 
				new PhantomColor(1f, 1f, 0f, 1f), //YELLOW
				new PhantomColor(1f, 0.173f, 1f, 1f), //PINK
				new PhantomColor(0.149f, 0.518f, 0.102f, 1f), //BROWN
				new PhantomColor(0.196f, 0.071f, 0.996f, 1f), //BLUE
				new PhantomColor(0.588f, 0f, 0.698f, 1f), //PURPLE
				new PhantomColor(0f, 1f, 1f, 1f), //AQUA
				new PhantomColor(1f, 0.682f, 0f, 1f), //ORANGE
				new PhantomColor(0f, 1f, 0f, 1f), //GREEN
				new PhantomColor(0.831f, 0.62f, 0.094f, 1f), 	//GOLD
				new PhantomColor(0.467f, 0.718f, 1f, 1f), 	//SKY BLUE
				new PhantomColor(0.40625f, 0.0703f, 0f, 1f), 	//Wolf's Brown 
				new PhantomColor(0.788f, 0.788f, 0.788f, 1f), //SILVER 
				new PhantomColor(0.91f, 0.604f, 1f, 1f), //BABY PINK 
				new PhantomColor(0.749f, 0.686f, 0f, 1f), //MELLOW 
				new PhantomColor(0.576f, 0f, 0f, 1f), //ORIENTAL RED 
				new PhantomColor(0f, 0.043f, 0.871f, 1f), //BLUE GEM
				new PhantomColor(0.631f, 0.651f, 0.976f, 1f), //PERIWINKLE 
				new PhantomColor(0f, 0.996f, 0.957f, 1f), //BABY BLUE
				new PhantomColor(0.886f, 0.757f, 0.49f, 1f), //TAN
				new PhantomColor(0.9609f, 0.9609f, 0.6602f, 1f), //TEXT CREAM
				new PhantomColor(0f, 0.98f, 0.498f, 1f), //MINT
				new PhantomColor(0.898f, 0.875f, 0.529f, 1f), //MUSTARD
				new PhantomColor(0.91f, 0.502f, 0.294f, 1f), //RUST
				new PhantomColor(0.996f, 0.208f, 0.988f, 1f), // MAGENTA
				new PhantomColor(new Color(1.0f, 0.78039217f, 0.5647059f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.7921569f, 0.007843138f, 1.0f)),
				new PhantomColor(new Color(0.023529412f, 0.4117647f, 1.0f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.54901963f, 0.54901963f, 1.0f)),
				new PhantomColor(new Color(0.7254902f, 0.78039217f, 0.9411765f, 1.0f)),
				new PhantomColor(new Color(0.5686275f, 0.34117648f, 0.05490196f, 1.0f)),
				new PhantomColor(new Color(0.8666667f, 0.54901963f, 0.87058824f, 1.0f)),
				new PhantomColor(new Color(0.4117647f, 0.67058825f, 0.41960785f, 1.0f)),
				new PhantomColor(new Color(0.6156863f, 0.7647059f, 0.57254905f, 1.0f)),
				new PhantomColor(new Color(0.8235294f, 1.0f, 0.0f, 1.0f)),
				new PhantomColor(new Color(0.34509805f, 0.36078432f, 0.99215686f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.98039216f, 0.47058824f, 1.0f)),
				new PhantomColor(new Color(0.57254905f, 0.5647059f, 0.34117648f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.34509805f, 0.37254903f, 1.0f)),
				new PhantomColor(new Color(0.6666667f, 0.67058825f, 0.49803922f, 1.0f)),
				//Duplicated for 80
				new PhantomColor(1f, 0f, 0f, 1f), //RED 
				new PhantomColor(1f, 1f, 0f, 1f), //YELLOW
				new PhantomColor(1f, 0.173f, 1f, 1f), //PINK
				new PhantomColor(0.149f, 0.518f, 0.102f, 1f), //BROWN
				new PhantomColor(0.196f, 0.071f, 0.996f, 1f), //BLUE
				new PhantomColor(0.588f, 0f, 0.698f, 1f), //PURPLE
				new PhantomColor(0f, 1f, 1f, 1f), //AQUA
				new PhantomColor(1f, 0.682f, 0f, 1f), //ORANGE
				new PhantomColor(0f, 1f, 0f, 1f), //GREEN
				new PhantomColor(0.831f, 0.62f, 0.094f, 1f), 	//GOLD
				new PhantomColor(0.467f, 0.718f, 1f, 1f), 	//SKY BLUE
				new PhantomColor(0.40625f, 0.0703f, 0f, 1f), 	//Wolf's Brown 
				new PhantomColor(0.788f, 0.788f, 0.788f, 1f), //SILVER 
				new PhantomColor(0.91f, 0.604f, 1f, 1f), //BABY PINK 
				new PhantomColor(0.749f, 0.686f, 0f, 1f), //MELLOW 
				new PhantomColor(0.576f, 0f, 0f, 1f), //ORIENTAL RED 
				new PhantomColor(0f, 0.043f, 0.871f, 1f), //BLUE GEM
				new PhantomColor(0.631f, 0.651f, 0.976f, 1f), //PERIWINKLE 
				new PhantomColor(0f, 0.996f, 0.957f, 1f), //BABY BLUE
				new PhantomColor(0.886f, 0.757f, 0.49f, 1f), //TAN
				new PhantomColor(0.9609f, 0.9609f, 0.6602f, 1f), //TEXT CREAM
				new PhantomColor(0f, 0.98f, 0.498f, 1f), //MINT
				new PhantomColor(0.898f, 0.875f, 0.529f, 1f), //MUSTARD
				new PhantomColor(0.91f, 0.502f, 0.294f, 1f), //RUST
				new PhantomColor(0.996f, 0.208f, 0.988f, 1f), // MAGENTA
				new PhantomColor(new Color(1.0f, 0.78039217f, 0.5647059f, 1.0f)),
				new PhantomColor(new Color(0.0f, 0.7921569f, 0.007843138f, 1.0f)),
				new PhantomColor(new Color(0.023529412f, 0.4117647f, 1.0f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.54901963f, 0.54901963f, 1.0f)),
				new PhantomColor(new Color(0.7254902f, 0.78039217f, 0.9411765f, 1.0f)),
				new PhantomColor(new Color(0.5686275f, 0.34117648f, 0.05490196f, 1.0f)),
				new PhantomColor(new Color(0.8666667f, 0.54901963f, 0.87058824f, 1.0f)),
				new PhantomColor(new Color(0.4117647f, 0.67058825f, 0.41960785f, 1.0f)),
				new PhantomColor(new Color(0.6156863f, 0.7647059f, 0.57254905f, 1.0f)),
				new PhantomColor(new Color(0.8235294f, 1.0f, 0.0f, 1.0f)),
				new PhantomColor(new Color(0.34509805f, 0.36078432f, 0.99215686f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.98039216f, 0.47058824f, 1.0f)),
				new PhantomColor(new Color(0.57254905f, 0.5647059f, 0.34117648f, 1.0f)),
				new PhantomColor(new Color(1.0f, 0.34509805f, 0.37254903f, 1.0f)),
				new PhantomColor(new Color(0.6666667f, 0.67058825f, 0.49803922f, 1.0f)),
			};
		}
	}
	/// <summary>
	/// A win stack panel showing one winning line at a time: its mini reel grid, the winning
	/// symbols as sprites, and pay text formatted with the bet per line given to SetBetPerLine.
	/// </summary>
	public class MermaidsDreamWinstack : HydraWinstack
	{
		protected PhantomSprite[] pSprite_Jackpots;
		
		public MermaidsDreamWinstack (PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base (backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}
		
		/// <summary>
		/// Returns the indices of the first winningSymbolCount symbols on the line, in order. A
		/// line whose symbol list is null gives an empty list.
		/// </summary>
		protected override PhantomArrayList<int> GetSymbolIndicesFromPayline (WinningLineInfo payline)
		{
			PhantomArrayList<int> symbolIndices = new PhantomArrayList<int> ();
			PhantomArrayList<HydraSymbol> winningSymbols = payline.GetSymbolsInPayline ();
			
			if(winningSymbols != null) {
				for (int x = 0; x < payline.winningSymbolCount; x++) {
					symbolIndices.Add (winningSymbols[x].GetIndex());
				}
			}
			return symbolIndices;
		}

		/// <summary>
		/// Clears every part of the panel, then rebuilds it by line kind. A valid non-negative
		/// index uses the grid positions, symbol indices and line type stored for that index. A
		/// negative index marks a feature win, whose cells come from symbolsOfInterest. Pays are
		/// set last in every case, even for an index that fits neither branch.
		/// </summary>
		public override void SetPaylineToDisplay (WinningLineInfo payline)
		{
			currentPayline = payline;
			
			int paylineIndex = currentPayline.paylineIndex;
			PhantomColor hitColor = currentPayline.payboxColor;
			
			ResetGridGraphics ();
			ResetWinningLineGraphics ();
			ResetLineTypeComponents ();
			ResetPaysArea ();
			
			if (IsPaylineIndexValidPayline(paylineIndex)&& paylineIndex >= 0) {
				SetupGridForPayline (hitColor, pDict_PaylineSymbolPositions [paylineIndex],iLineMiniTextFrame);
				CreateSymbolSpritesForPayline (pDict_PaylineSymbolIndices [paylineIndex]);
				SetupLineTypeComponents (pDict_PaylineTypes [paylineIndex],paylineIndex);
			} else if (paylineIndex < 0) {
				if(currentPayline.winningLineType == WinningLineTypes.BONUS)
				{
					SetupGridForPayline(hitColor, currentPayline.symbolsOfInterest,iBonusMiniTextFrame);
				}
				else if(currentPayline.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					SetupGridForPayline(hitColor, currentPayline.symbolsOfInterest,iScatterPayMiniReelTextFrame);
				}
				// This overload builds the sprites from the line itself, one per reel, not from
				// the stored index list.
				CreateSymbolSpritesForPayline (payline);
			}

			SetupPaysArea(GetStringForPay(currentPayline.creditsWon));
		}
		/// <summary>
		/// Adds one sprite per reel of symbolsOfInterest, in order, then sets the feature pays text
		/// and the bonus guarantee sprite for the line. Consecutive entries on the same reel, such
		/// as a tall symbol's two pieces, make one sprite. Example: entries on reels 0, 0, 1 and 3,
		/// with three symbol indices and five rectangles, give sprites for reels 0, 1 and 3 at
		/// rectangles 0 to 2.
		/// </summary>
		protected virtual void CreateSymbolSpritesForPayline (WinningLineInfo payline)
		{
			int i;
			PhantomArrayList<int> symbolIndices = GetSymbolIndicesFromPayline (payline);
			int payboxCount = Mathf.Min (symbolIndices.Size (), pRects_WinningSymbolCoords.Size ());
			int previousReel = -1;
			int payIndex = 0;
			for (i = 0; i < payline.symbolsOfInterest.Size (); i++)
			{
				if(previousReel!=payline.symbolsOfInterest.At(i).reel && payIndex < payboxCount)
				{
					previousReel = payline.symbolsOfInterest.At(i).reel;
					// payIndex walks the symbol indices and the winning-symbol rectangles in step.
					// Reels beyond the shorter of the two get no sprite.
					int index = symbolIndices[payIndex];
					PhantomSprite phSprite = CreateSymbolSprite (index);
					phSprite.SetMidPosition (pRects_WinningSymbolCoords[payIndex].Center ());
					phSprite.SetScale (fWinningSymbolScale);
					
					pList_WinningSymbolSprites.Add (phSprite);
					payIndex++;
				}
			}
			// A line that produced no paybox shows the feature pays text instead.
			if (payboxCount == 0 && pSprite_FeaturePaysText != null)
			{
				pSprite_FeaturePaysText.SetFadeLevel (1.0f);
			}
			// The guarantee sprite is only touched when the game has the asset and it should
			// appear. In that case it is visible for bonus lines only.
			if (bDoesGameHaveBonusGuaranteeAsset && bShouldBonusGuaranteeAppear) {
				if(payline.winningLineType == WinningLineTypes.BONUS){
					pSprite_BonusGuarantee.SetFadeLevel(1.0f);
				}else{
					pSprite_BonusGuarantee.SetFadeLevel(0.0f);
				}
			}
		}

		/// <summary>
		/// Abbreviated, zeros dropped, one digit after the point: 1234560 cents reads "$12.3k".
		/// Small amounts take the unabbreviated branch, which uses the bet stored by SetBetPerLine.
		/// </summary>
		public override string GetStringForPay(long creditsWon)
		{
			return MermaidsDreamUtil.GetMoneyStringFromPennies (creditsWon, true, false, 1, i64BetPerLine);
		}

		/// <summary>
		/// MermaidsDreamSlotGame calls this on both stacks from ResetSpinBasedVariables.
		/// </summary>
		public virtual void SetBetPerLine(long betPerLine){
			i64BetPerLine = betPerLine;
		}
	}
	/// <summary>
	/// The game: five reels of four rows on the 40 lines, the wild and the bonus two rows tall,
	/// their pieces playing a landing effect as they land.
	/// Three or more bonus symbols start the free spins the math awards, shown on the awarded
	/// tally until a touch; they play on five reels of eight half-height rows on the 80 lines,
	/// where the bird and the fish are two rows tall too, and three bonus symbols more add the
	/// math's retrigger spins. A free spin round that wins less than the math's bonus guarantee
	/// (times the total bet) is topped up to it.
	/// </summary>
	public class MermaidsDreamSlotGame : HydraBladeHDFreeSpinSlotGame
	{
		/// <summary>
		/// Both reel sets have five reels, and the free set has twice the main set's rows.
		/// CreateWinstack scales the mini cell height by MAIN_ROW_COUNT over the row count.
		/// </summary>
		private const int REEL_COUNT = 5;
		private const int MAIN_ROW_COUNT = 4;
		private const int FREE_ROW_COUNT = 8;

		/// <summary>
		/// Set by CreateGameAssetMap. Every member below that reads it needs that factory to have
		/// run first.
		/// </summary>
		protected MermaidsDreamAssetMap assetMap_MD;

		/// <summary>
		/// The free field holds the 80-line layout, while the main set uses the inherited
		/// pPaylineConfiguration. Both win stacks are kept, and the inherited pWinstack points at
		/// whichever one is in use.
		/// </summary>
		private PaylineConfiguration pPaylineConfiguration_Free;
		private MermaidsDreamWinstack pWinstack_Main;
		private MermaidsDreamWinstack pWinstack_Free;

		/// <summary>
		/// The base and free spin backgrounds and logos are all drawn on every render. The fade
		/// levels set in ShowFreeSpinsScreen decide which ones show.
		/// </summary>
		private PhantomSprite pSprite_Background;
		private PhantomSprite pSprite_BackgroundFS;
		private PhantomSprite pSprite_WinstackPanel;
		private PhantomSprite pSprite_WinstackReelFrame;
		private PhantomSprite pSprite_Logo;
		private PhantomSprite pSprite_FSLogo;
		private PhantomSprite pSprite_FreeSpinsCount;
		private PhantomSprite pSprite_FreeSpinsText;
		private PhantomSprite pSprite_Retrigger;
		private PhantomSprite pSprite_RetriggerCount;
		private PhantomSprite pSprite_FreeSpinsTotal;

		// The landing effects of the wild's and the bonus' top and bottom pieces, base and free,
		// ten of each kind, by symbol index; and the next of each kind to use.
		private System.Collections.Generic.Dictionary<int, PhantomSprite[]> pDict_LandingEffects = new System.Collections.Generic.Dictionary<int, PhantomSprite[]>();
		/// <summary>
		/// Each symbol's cursor wraps modulo its sprite count. When more pieces land than sprites
		/// exist, the oldest effect is restarted.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, int> pDict_NextLandingEffect = new System.Collections.Generic.Dictionary<int, int>();

		public MermaidsDreamSlotGame() : base()
		{
		}

		public override string GetSlotName()
		{
			return "Mermaids Dream";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_MD.pSample_Intro;
		}

		/// <summary>
		/// This is the base game's line count. The free set's 80 lines come from its own
		/// configuration through GetPaylineConfiguration.
		/// </summary>
		protected override int GetPaylineCount()
		{
			return 40;
		}

		protected override AssetMap CreateGameAssetMap()
		{
			// Assigns the field as well as returning the map, which is what makes assetMap_MD
			// usable by the other overrides.
			return assetMap_MD = new MermaidsDreamAssetMap(atlas);
		}

		protected override HydraPhantomMathModel CreateMathModel()
		{
			return new MermaidsDreamMathClass();
		}

		protected override MathLoader GetMathLoader()
		{
			return assetMap_MD.pMaths;
		}

		protected override CoordLoader GetCoordLoader()
		{
			return assetMap_MD.pCoords;
		}

		protected override int GetBackgroundCoord()
		{
			return MermaidsDreamSlotGameEnums.COORDS_Background;
		}

		protected override int GetReelFrameCoord()
		{
			return MermaidsDreamSlotGameEnums.COORDS_ReelFrame;
		}

		protected override int GetFirstReelCoord(int iSetID)
		{
			// Any set id other than REELSET_FREE is treated as the main set, here and in
			// GetRowCount and GetPaylineConfiguration.
			return iSetID == MermaidsDreamSlotGameEnums.REELSET_FREE ? MermaidsDreamSlotGameEnums.COORDS_FSReel1 : MermaidsDreamSlotGameEnums.COORDS_Reel1;
		}

		protected override int GetRowCount(int iSetID)
		{
			return iSetID == MermaidsDreamSlotGameEnums.REELSET_FREE ? FREE_ROW_COUNT : MAIN_ROW_COUNT;
		}

		protected override PhantomTexture GetSymbolShadowTexture()
		{
			// Chosen by the free spin flag rather than by a set id, so it follows the current
			// mode.
			return m_bDoingFreeSpins ? assetMap_MD.pTexture_FreeSymbolShadow : assetMap_MD.pTexture_BaseSymbolShadow;
		}

		protected override PaylineConfiguration GetPaylineConfiguration(int iSetID)
		{
			return iSetID == MermaidsDreamSlotGameEnums.REELSET_FREE ? pPaylineConfiguration_Free : pPaylineConfiguration;
		}

		protected override HydraReelSet CreateReelSet()
		{
			return new MermaidsDreamReelSet();
		}

		protected override HydraSlotReel CreateReel(int iSetID, int iReel, HydraSymbol[] symbols, int[] reelProbs, PhantomRect clipRect)
		{
			// Each reel gets its set's row count, 4 or 8.
			return new MermaidsDreamReel(iReel, symbols, reelProbs, GetRowCount(iSetID), clipRect);
		}

		public override void InitPhantomSprites()
		{
			// The base sprites are created first. The sprites built here with a final 0f start
			// faded out, and the screen switch, award, retrigger and ending code fade them in.
			base.InitPhantomSprites();
			CoordLoader c = assetMap_MD.pCoords;

			pSprite_Background = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_Backgound, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_Background));
			pSprite_BackgroundFS = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_BackgoundFS, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_FSBackground), 0f);
			pSprite_ReelPlate = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_BaseReelFrame, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_ReelFrame));
			pSprite_WinstackPanel = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_FrameTop, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_WinstackPanel));
			pSprite_WinstackReelFrame = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_WinStackReelFrame, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_WinstackReelFrame));
			pSprite_Logo = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_Logo, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_MermaidsDreamlogo));
			pSprite_FSLogo = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_FSLogo, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_FSMermaidsDreamlogo), 0f);

			pSprite_BonusTriggered = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_WinStackBonusAwarded, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_BonusAwardedText), 0f);
			pSprite_FreeSpins = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_Transition, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_FSAwardedTally_TransCorners), 0f);
			pSprite_FreeSpinsCount = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_FSAwarded, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_FSAwardedFont_), 0f, "0", c.GetRect(MermaidsDreamSlotGameEnums.COORDS_FSAwardedFont_).w);
			pSprite_FreeSpinsText = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_FSAwarded, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_FSAwardedText), 0f);
			pSprite_TouchToStart = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_TouchAnyButtonToStart, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_TouchAnyButtonToStart), 0f);
			pSprite_Retrigger = PhantomSpriteFactory.CreateTextureSprite(assetMap_MD.pTexture_AdditionalFSAwarded, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_RetriggerAwarded), 0f);
			pSprite_RetriggerCount = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_AdditionalFS, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_AdditionalFS_FontRect), 0f, "0", c.GetRect(MermaidsDreamSlotGameEnums.COORDS_AdditionalFS_FontRect).w);
			pSprite_FreeSpinsTotal = PhantomSpriteFactory.CreateFontSprite(assetMap_MD.pFont_WSFS, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_WSFSTotal_FontRect), 0f, "0", c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WSFSTotal_FontRect).w);
			// The guarantee texture comes from the shared Blade asset map, and the win stacks get
			// the same texture in CreateWinstack.
			pSprite_BonusGuarantee = PhantomSpriteFactory.CreateTextureSprite(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetMidPoint(MermaidsDreamSlotGameEnums.COORDS_WinstackCenterText_), 0f);
			pSample_BonusGuarantee = assetMap_MD.pSample_BonusGuarantee;
			// An empty sprite fills the celebration slot.
			pSprite_Celebration = new PhantomSprite();

			// HandleReelLandedEvent only plays effects for the symbol indices registered here, so
			// every other symbol lands without one.
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPA, assetMap_MD.pPart_WildTop);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPB, assetMap_MD.pPart_WildBottom);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLA, assetMap_MD.pPart_BonusTop);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLB, assetMap_MD.pPart_BonusBottom);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_FREE_SHIPA, assetMap_MD.pPart_FSWildTop);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_FREE_SHIPB, assetMap_MD.pPart_FSWildBottom);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLA, assetMap_MD.pPart_FSBonusTop);
			AddLandingEffects(MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLB, assetMap_MD.pPart_FSBonusBottom);
		}

		private void AddLandingEffects(int iSymbol, NewPhantomParticleSystem[] systems)
		{
			// One sprite per particle system, hidden until played. Registering a symbol again
			// replaces its sprites and resets its cursor to 0.
			PhantomSprite[] sprites = new PhantomSprite[systems.Length];
			for (int i = 0; i < systems.Length; i++)
			{
				sprites[i] = new PhantomSprite();
				sprites[i].CreateFromParticleSystem(systems[i]);
				sprites[i].SetFadeLevel(0f);
			}
			pDict_LandingEffects[iSymbol] = sprites;
			pDict_NextLandingEffect[iSymbol] = 0;
		}

		/// <summary>A wild or bonus piece that lands plays its kind's next landing effect on it.</summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			// Insta spins land without effects, though the base handling above still runs.
			if (bInstaSpinsEnabled)
			{
				return;
			}
			// All effects started for this reel share one start time, so pieces on the same reel
			// flash together.
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			HydraReelSet pReelSet = GetReelSet(iSetID);
			// Rows are numbered from 1 up to the visible count, inclusive.
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
				// Empty cells and symbols with no registered effects are skipped.
				if (pSymbol == null || !pDict_LandingEffects.ContainsKey(pSymbol.GetIndex()))
				{
					continue;
				}
				PhantomSprite[] sprites = pDict_LandingEffects[pSymbol.GetIndex()];
				int iNext = pDict_NextLandingEffect[pSymbol.GetIndex()];
				// The cursor advances before the sprite is used: with 10 sprites, a cursor of 9
				// plays sprite 9 and wraps to 0.
				pDict_NextLandingEffect[pSymbol.GetIndex()] = (iNext + 1) % sprites.Length;
				// Clearing the queue lets a sprite that is still fading from an earlier landing
				// restart at its new position.
				sprites[iNext].ClearActionsQueue();
				sprites[iNext].SetMidPosition(pSymbol.GetMidPosition());
				// Shows the effect at once and starts its animation. After 800 ms it fades out
				// over 250 ms, so each effect lasts about 1050 ms.
				sprites[iNext].QueueFade(fStartTime, 0f, 1f, 0f);
				sprites[iNext].QueueStartAnimation(fStartTime);
				sprites[iNext].QueueFade(fStartTime + 800f, 1f, 0f, 250f);
			}
		}

		/// <summary>
		/// The base symbols (the wild and the bonus two rows tall) and the free ones, numbered on
		/// from them; the free list's first places hold the base symbols at the free rows' height,
		/// so that every place of it is a symbol.
		/// </summary>
		protected override void InitSymbolLists()
		{
			// Main symbols take their size from one cell rectangle. Every free-list symbol,
			// including the base copies, takes its size from the other.
			PhantomRect mainRect = assetMap_MD.pCoords.GetRect(MermaidsDreamSlotGameEnums.COORDS_Symbol_272x180);
			PhantomRect freeRect = assetMap_MD.pCoords.GetRect(MermaidsDreamSlotGameEnums.COORDS_Symbol_272x90);
			pSymbols_Main = new HydraSymbol[MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT];
			pSymbols_Free = new HydraSymbol[MermaidsDreamSlotGameEnums.SYMBOL_FREE_COUNT];
			for (int i = 0; i < MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT; i++)
			{
				// Base symbols are built twice: with pays in the main list, and without pays at
				// the free size in the free list's first SYMBOL_BASE_COUNT places.
				pSymbols_Main[i] = new HydraSymbol(i, assetMap_MD.pAnims_BaseSymbols[i], mainRect.w, mainRect.h);
				pSymbols_Main[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_MD.pAnims_BaseSymbols[i], freeRect.w, freeRect.h);
			}
			for (int i = MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT; i < MermaidsDreamSlotGameEnums.SYMBOL_FREE_COUNT; i++)
			{
				// Free symbols index pAnims_FreeSymbols by their full number, 21 to 43, so that
				// array must reach index 43.
				pSymbols_Free[i] = new HydraSymbol(i, assetMap_MD.pAnims_FreeSymbols[i], freeRect.w, freeRect.h);
				pSymbols_Free[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
			}

			// Each pair is linked both ways. The main list has two tall pairs, and the free list
			// has four, adding the parrot and clownfish.
			SetTallPair(pSymbols_Main, MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPA, MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPB);
			SetTallPair(pSymbols_Main, MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLA, MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLB);
			SetTallPair(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_SHIPA, MermaidsDreamSlotGameEnums.SYMBOL_FREE_SHIPB);
			SetTallPair(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_PARROTA, MermaidsDreamSlotGameEnums.SYMBOL_FREE_PARROTB);
			SetTallPair(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_CLOWNFISHA, MermaidsDreamSlotGameEnums.SYMBOL_FREE_CLOWNFISHB);
			SetTallPair(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLA, MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLB);

			// The wild pieces are made wild in the main list and, shifted by SYMBOL_BASE_COUNT, in
			// the free list, where 0 and 1 become 21 and 22. The base copies in the free list get
			// no wild, tall or bonus behaviour.
			int[] wilds = new int[] { MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPA, MermaidsDreamSlotGameEnums.SYMBOL_BASE_SHIPB };
			foreach (int iWild in wilds)
			{
				pSymbols_Main[iWild].SetWildBehavior(true, false);
				pSymbols_Free[iWild + MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT].SetWildBehavior(true, false);
			}
			// Both waterfall pieces are scatter bonus symbols, which is why
			// GetNumberOfBonusSymbolsOnReel must avoid counting a standing pair twice.
			SetScatterBonus(pSymbols_Main, MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLA);
			SetScatterBonus(pSymbols_Main, MermaidsDreamSlotGameEnums.SYMBOL_BASE_WATERFALLB);
			SetScatterBonus(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLA);
			SetScatterBonus(pSymbols_Free, MermaidsDreamSlotGameEnums.SYMBOL_FREE_WATERFALLB);
		}

		/// <summary>
		/// Each piece records the other as its tall partner. GetNumberOfBonusSymbolsOnReel tests
		/// this link with SymbolIsTallSymbol.
		/// </summary>
		private void SetTallPair(HydraSymbol[] symbols, int iTop, int iBottom)
		{
			symbols[iTop].AddTallSymbolPiece(iBottom);
			symbols[iBottom].AddTallSymbolPiece(iTop);
		}

		public override void InitPaylineRenderer()
		{
			base.InitPaylineRenderer();
			// The main set reads the inherited field and the free set reads its own, both through
			// GetPaylineConfiguration.
			pPaylineConfiguration = new PaylineConfiguration_40_Lines_MermaidsDream();
			pPaylineConfiguration_Free = new PaylineConfiguration_80_Lines_MermaidsDream();
		}

		/// <summary>
		/// A win stack for each set (the free one's mini reels have the free rows): the mini
		/// reels, their label, line number, pays and guarantee.
		/// </summary>
		protected override void InitWinstack()
		{
			// The free stack covers symbols 21 to 43 and starts at the first mini, so free symbol
			// 21 shows mini 0.
			pWinstack_Main = CreateWinstack(MAIN_ROW_COUNT, MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT, assetMap_MD.pAnims_MiniSymbols, 0);
			pWinstack_Free = CreateWinstack(FREE_ROW_COUNT, MermaidsDreamSlotGameEnums.SYMBOL_FREE_COUNT, assetMap_MD.pAnims_MiniSymbols, MermaidsDreamSlotGameEnums.SYMBOL_BASE_COUNT);
			// The main stack stays current until ShowFreeSpinsScreen or InitReelSet switches it.
			pWinstack = pWinstack_Main;
		}

		/// <summary>A win stack whose mini symbols are the base ones, free symbol i showing base symbol i - iFirstMini.</summary>
		private MermaidsDreamWinstack CreateWinstack(int iRows, int iSymbolCount, AnimatingTileMap[] minis, int iFirstMini)
		{
			CoordLoader c = assetMap_MD.pCoords;
			PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
			PhantomArrayList<PhantomRect> pBonusRects = new PhantomArrayList<PhantomRect>();
			// Reel and bonus rectangles are read as offsets from the first coordinate, so each run
			// of five coordinates must stay consecutive.
			for (int i = 0; i < REEL_COUNT; i++)
			{
				pRects.Add(c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinStackReel1 + i));
				pBonusRects.Add(c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinStackBonus1 + i));
			}
			PhantomRect cell = c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinstackMiniSymbol_00);
			// The mini cell keeps its main-game height at four rows and shrinks for more rows: at
			// eight rows, a 40-unit cell becomes 20.
			cell.h = cell.h * MAIN_ROW_COUNT / iRows;
			// Each call builds a new stack on the same frame texture and rectangle.
			MermaidsDreamWinstack stack = new MermaidsDreamWinstack(assetMap_MD.pTexture_WinStackReelFrame, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinstackReelFrame), 1f);
			stack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, cell, pRects, iRows, assetMap_MD.pTilemap_MiniReelText, 1f, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_MinireelText_), 0, 1, 2);
			stack.InitLineText(assetMap_MD.pFont_Lines, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_LinesFont_FontRect), 1f);
			stack.InitWinningSymbolArea(pBonusRects, 0.3f, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_LinesFont_FiftyPercent_FontRect), c.GetRect(MermaidsDreamSlotGameEnums.COORDS_LinesFont_FontRect));
			stack.InitPaysArea(assetMap_MD.pFont_Lines, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_LinesFont_FontRect), 1f, assetMap_MD.pTexture_WinStackPays, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinstackPays));
			stack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee, c.GetRect(MermaidsDreamSlotGameEnums.COORDS_WinstackCenterText_), 1f);
			for (int i = iFirstMini; i < iSymbolCount; i++)
			{
				// Symbol i gets a clone of mini i − iFirstMini, clamped to the last mini. Free
				// symbol 43 asks for mini 22 and gets the last one when the array is shorter.
				// Cloning gives every symbol its own tile map.
				stack.SetWinstackAnimatingTilemapForSymbol(i, minis[System.Math.Min(i - iFirstMini, minis.Length - 1)].Clone(), 0);
			}
			return stack;
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			// pWinstack points at the set's own stack only while the base initialises this set,
			// then goes back to the main stack. Whatever that initialisation reaches through
			// pWinstack is therefore the matching stack.
			pWinstack = iSetID == MermaidsDreamSlotGameEnums.REELSET_FREE ? pWinstack_Free : pWinstack_Main;
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
			pWinstack = pWinstack_Main;
		}

		/// <summary>The help pages the asset map lists, each on the help background.</summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			// Each page gets the help background first, then its textures at the same page's
			// rectangles by index. The rectangle array must be at least as long as the texture
			// array.
			for (int iPage = 0; iPage < assetMap_MD.pList_PayChartTextures.Size(); iPage++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_MD.pTexture_HelpBGCenter);
				PhantomTexture[] textures = assetMap_MD.pList_PayChartTextures[iPage];
				PhantomRect[] rects = assetMap_MD.pList_PayChart_Rects[iPage];
				for (int i = 0; i < textures.Length; i++)
				{
					m_pPaychartObject.AddElementTexture(textures[i], rects[i], iPage, false, 2);
				}
			}
		}

		public override void InitCelebrations()
		{
			// The manager is created, set up by the Blade helper, given the free spin loop, and
			// only then stored.
			MermaidsDreamCelebrations cels = new MermaidsDreamCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
			InitBladeCelebrationsHD(cels);
			cels.SetFreeSpinsMusic(assetMap_MD.pSample_FSLoop);
			pSlotCelebrationManager = cels;
		}

		public override void RenderReelPlateLayer()
		{
			// Drawn in this order: both backgrounds, the reel plate, the win stack panel and
			// frame, then the current win stack, and then whatever the base layer draws.
			UpdateAndDraw(pSprite_Background, pSprite_BackgroundFS, pSprite_ReelPlate, pSprite_WinstackPanel, pSprite_WinstackReelFrame);
			if (pWinstack != null)
			{
				pWinstack.Draw();
			}
			base.RenderReelPlateLayer();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			// Drawn after the base banners, so the logos, bonus text, free spin total and
			// guarantee sit over them.
			UpdateAndDraw(pSprite_Logo, pSprite_FSLogo, pSprite_BonusTriggered, pSprite_FreeSpinsTotal, pSprite_BonusGuarantee);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			UpdateAndDraw(pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_FreeSpinsText, pSprite_TouchToStart, pSprite_Retrigger, pSprite_RetriggerCount);
			// Landing effects are drawn last, over the award and retrigger sprites.
			foreach (PhantomSprite[] sprites in pDict_LandingEffects.Values)
			{
				UpdateAndDraw(sprites);
			}
		}

		/// <summary>The win stack shows the pays for the spin's bet per line.</summary>
		protected override void ResetSpinBasedVariables()
		{
			// Both stacks get the current bet per line, so whichever set is active formats its
			// pays with it.
			base.ResetSpinBasedVariables();
			pWinstack_Main.SetBetPerLine(m_iBetPerLine);
			pWinstack_Free.SetBetPerLine(m_iBetPerLine);
		}

		/// <summary>A bonus symbol two rows tall counts once on its reel.</summary>
		protected override int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = GetReelSet(iSetID);
			// Example: a reel whose rows 2 and 3 hold the two waterfall pieces counts 1, because
			// row 3's symbol has row 2's as its tall partner. A bonus piece in row 1, or below an
			// empty cell, always counts.
			int iCount = 0;
			HydraSymbol pPrevious = null;
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol != null && pSymbol.IsBonusSymbol() && (pPrevious == null || !pSymbol.SymbolIsTallSymbol(pPrevious.GetIndex())))
				{
					iCount++;
				}
				// The previous symbol is updated even for empty cells, so an empty cell breaks a
				// pair.
				pPrevious = pSymbol;
			}
			return iCount;
		}

		/// <summary>The free set, its logo, background and win stack in; the base ones out.</summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// The base switch runs before the screen swap.
			ShowFreeSpinsScreen(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			ShowFreeSpinsScreen(false);
		}

		private void ShowFreeSpinsScreen(bool bFree)
		{
			// The fade levels change at once, with no transition.
			pWinstack = bFree ? pWinstack_Free : pWinstack_Main;
			pSprite_Background.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_Logo.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_BackgroundFS.SetFadeLevel(bFree ? 1f : 0f);
			pSprite_FSLogo.SetFadeLevel(bFree ? 1f : 0f);
		}

		/// <summary>The trigger: the bonus awarded text and the intro, the free reels holding their edges still.</summary>
		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();
			// The intro wait below is queued from the start time that ShowBonusTriggered returns.
			float fStartTime = ShowBonusTriggered();
			(GetReelSet(MermaidsDreamSlotGameEnums.REELSET_FREE) as MermaidsDreamReelSet).SetIsDoingTransinAnimation(true);
			// With insta spins, the intro sound and the 1500 ms wait on the timer sprite are
			// skipped, but the free reel set's transition flag is still set.
			if (!bInstaSpinsEnabled)
			{
				assetMap_MD.pSample_FSIntro.Play();
				pSprite_Timer.QueueDummyAction(fStartTime, 1500f);
			}
		}

		protected override PhantomSprite[] GetAwardSprites()
		{
			// The awarded tally's sprites in this order: frame, count, text, touch prompt.
			return new PhantomSprite[] { pSprite_FreeSpins, pSprite_FreeSpinsCount, pSprite_FreeSpinsText, pSprite_TouchToStart };
		}

		/// <summary>The awarded tally with the number of spins.</summary>
		protected override void ShowFreeSpinsAward(float fStartTime)
		{
			// The count is set before the base shows the award, so the tally shows the spins
			// awarded this time.
			pSprite_FreeSpinsCount.SetText(GetNumberOfFreeSpinsAwarded().ToString());
			base.ShowFreeSpinsAward(fStartTime);
		}

		protected override void UpdateFSTransIn()
		{
			base.UpdateFSTransIn();
			// The free reel set's transition flag is cleared only while the award is showing, once
			// the touch prompt has finished its queued actions and is fully faded out.
			if (bTransInShowingAward && pSprite_TouchToStart.ActionsComplete() && pSprite_TouchToStart.GetFadeLevel() == 0f)
			{
				(GetReelSet(MermaidsDreamSlotGameEnums.REELSET_FREE) as MermaidsDreamReelSet).SetIsDoingTransinAnimation(false);
			}
		}

		/// <summary>The retrigger: the additional free spins awarded, with their number.</summary>
		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			// Both sprites fade in over 250 ms, hold, and begin fading out 1500 ms after the
			// start.
			float fStartTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_RetriggerCount.SetText(GetNumberOfRetriggerSpinsAwarded().ToString());
			PhantomSprite[] retrigger = new PhantomSprite[] { pSprite_Retrigger, pSprite_RetriggerCount };
			foreach (PhantomSprite sprite in retrigger)
			{
				sprite.QueueFade(fStartTime, 0f, 1f, 250f);
				sprite.QueueFade(fStartTime + 1500f, 1f, 0f, 250f);
			}
		}

		/// <summary>
		/// The end of the free spins: the guarantee is checked, their total shown in the win stack
		/// with the end sound, and the base reels come back.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			// PlayFreeSpinsEnding returns the start time for the total. The total fades in then,
			// holds, and begins fading out 2000 ms later.
			float fStartTime = PlayFreeSpinsEnding(assetMap_MD.pSample_FSEnd, 2250f);
			// Formatted the same way as the win stack pays: 1234560 cents shows "$12.3k".
			pSprite_FreeSpinsTotal.SetText(MermaidsDreamUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, true, false, 1, m_iBetPerLine));
			pSprite_FreeSpinsTotal.QueueFade(fStartTime, 0f, 1f, 250f);
			pSprite_FreeSpinsTotal.QueueFade(fStartTime + 2000f, 1f, 0f, 250f);
		}

		/// <summary>The guaranteed free spin win: the math's bonus guarantee times the total bet.</summary>
		protected override long GetBonusGuarantee()
		{
			// The first value of the BonusGuarantee table times the total bet: a table value of 20
			// with a total bet of 400 gives 8000.
			return assetMap_MD.pMaths.GetValueTable("BonusGuarantee").At(0) * GetTotalBetAmount(false);
		}
	}
	/// <summary>
	/// RequireComponent makes Unity add a MermaidsDreamSlotGame to the same object as this
	/// controller.
	/// </summary>
	[RequireComponent(typeof(MermaidsDreamSlotGame))]
	public class SlotMermaidsDreamGameController : SGSlotGameController<MermaidsDreamSlotGame>
	{
		protected override void Awake ()
		{
			base.Awake ();
			
			// The flag is static, so once this controller has woken it applies to every
			// HydraReelSlotGame.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			
		}
	}
}
