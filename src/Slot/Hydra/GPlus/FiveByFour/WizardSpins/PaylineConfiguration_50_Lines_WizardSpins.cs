/*
 * Describes the 50 paylines of a five-reel game and the color drawn for each. SetPaylineShapes
 * fills the inherited paylines array with one five-entry array per line, giving for each reel,
 * left to right, a row number from 1 to 4. SetPaylineColors fills paylineColors with exactly 50
 * colors, so each line index has its own entry. The two overrides share no state; they only agree
 * on the count of 50 and on index order.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour.WizardSpins
{
	public class PaylineConfiguration_50_Lines_WizardSpins : PaylineConfiguration
	{
		public PaylineConfiguration_50_Lines_WizardSpins()
		{
		}
				
		protected override void SetPaylineShapes()
        {
			paylines = new int[50][];
			
			//  Straight Lines
			paylines[0]    = new int[]	{ 1, 1, 1, 1, 1 };
			paylines[1]    = new int[]	{ 4, 4, 4, 4, 4 };
			paylines[2]    = new int[]	{ 2, 2, 2, 2, 2 };
			paylines[3]    = new int[]	{ 3, 3, 3, 3, 3 };
			//  V Shapes  
			paylines[4]    = new int[]	{ 1, 2, 3, 2, 1 };
			paylines[5]    = new int[]	{ 4, 3, 2, 3, 4 };
			paylines[6]    = new int[]	{ 3, 2, 1, 2, 3 };
			paylines[7]    = new int[]	{ 2, 3, 4, 3, 2 };
			//  Zigzags
			paylines[8]    = new int[]	{ 1, 2, 1, 2, 1 };
			paylines[9]    = new int[]	{ 4, 3, 4, 3, 4 };
			paylines[10]   = new int[]	{ 2, 1, 2, 1, 2 };
			paylines[11]   = new int[]	{ 3, 4, 3, 4, 3 };
			paylines[12]   = new int[]	{ 2, 3, 2, 3, 2 };
			paylines[13]   = new int[]	{ 3, 2, 3, 2, 3 };	
			//  Light Ups and Downs
			paylines[14]    = new int[]	{ 1, 2, 2, 2, 1 };
			paylines[15]    = new int[]	{ 4, 3, 3, 3, 4 };
			paylines[16]    = new int[]	{ 2, 1, 1, 1, 2 };
			paylines[17]    = new int[]	{ 3, 4, 4, 4, 3 };
			paylines[18]    = new int[]	{ 2, 3, 3, 3, 2 };
			paylines[19]    = new int[]	{ 3, 2, 2, 2, 3 };
			//  Gentle Valleys
			paylines[20]   = new int[]	{ 1, 1, 2, 1, 1 };
			paylines[21]   = new int[]	{ 4, 4, 3, 4, 4 };
			paylines[22]   = new int[]	{ 2, 2, 1, 2, 2 };
			paylines[23]   = new int[]	{ 3, 3, 4, 3, 3 };
			paylines[24]   = new int[]	{ 2, 2, 3, 2, 2 };
			paylines[25]   = new int[]	{ 3, 3, 2, 3, 3 };
			//	Steep Valleys
			paylines[26]   = new int[]	{ 1, 1, 1, 2, 3 };
			paylines[27]   = new int[]	{ 4, 4, 4, 3, 2 };
				
			paylines[28]   = new int[]	{ 1, 2, 3, 3, 3 };
			paylines[29]   = new int[]	{ 4, 3, 2, 2, 2 };
						
			paylines[30]   = new int[]	{ 1, 1, 2, 3, 3 };
			paylines[31]   = new int[]	{ 4, 4, 3, 2, 2 };
			
			paylines[32]   = new int[]	{ 2, 2, 3, 4, 4 };
			paylines[33]   = new int[]	{ 3, 3, 2, 1, 1 };
	
			paylines[34]   = new int[]	{ 1, 2, 2, 2, 3 };
			paylines[35]   = new int[]	{ 4, 3, 3, 3, 2 };
			//	Slight Diagonals
			paylines[36]   = new int[]	{ 2, 1, 2, 3, 2 };
			paylines[37]   = new int[]	{ 3, 4, 3, 2, 3 };
					
			paylines[38]   = new int[]	{ 1, 2, 1, 1, 1 };
			paylines[39]   = new int[]	{ 4, 3, 4, 4, 4 };
				
			paylines[40]   = new int[]	{ 1, 2, 3, 4, 3 };
			paylines[41]   = new int[]	{ 4, 3, 2, 1, 2 };
			
			paylines[42]   = new int[]	{ 2, 2, 2, 3, 4 };
			paylines[43]   = new int[]	{ 3, 3, 3, 2, 1 };
			// Up & Down Steep
			paylines[44]   = new int[]	{ 2, 3, 3, 3, 4 };
			paylines[45]   = new int[]	{ 3, 2, 2, 2, 1 };
	
			// Up & Down Zig Zag Medium
			paylines[46]   = new int[]	{ 1, 2, 1, 2, 3 };
			paylines[47]   = new int[]	{ 4, 3, 4, 3, 2 };
			
			paylines[48]   = new int[]	{ 2, 3, 2, 1, 2 };
			paylines[49]   = new int[]	{ 3, 2, 3, 4, 3 };
		}
		
	    /// <summary>
	    /// Turns 0 to 255 channel values into the 0 to 1 floats PhantomColor takes, with alpha
	    /// fixed at 1. The float casts matter, since integer division would turn every channel
	    /// below 255 into 0. For example, (0, 86, 255) gives roughly (0, 0.337, 1).
	    /// </summary>
	    PhantomColor NewPhantomColor(int r, int g, int b) { return new PhantomColor((float)r / 255, (float)g / 255, (float)b / 255, 1f); }
		
		protected override void SetPaylineColors()
		{
			paylineColors = new PhantomColor[]	{ 
				NewPhantomColor(0 , 86, 255 ),
NewPhantomColor(210 , 244 ,38 ),
NewPhantomColor(29 , 240, 246 ),
NewPhantomColor(0 , 253, 78 ),

NewPhantomColor(0, 57, 255  ),
NewPhantomColor(179, 248, 47   ),
NewPhantomColor(0, 252, 60 ),
NewPhantomColor(29 ,235 ,255 ),

NewPhantomColor(0 , 32, 255  ),
NewPhantomColor(151 ,253, 55 ),
NewPhantomColor(0, 188, 248   ),
NewPhantomColor(0, 252, 111  ),

NewPhantomColor(0, 167 ,254 ),
NewPhantomColor(0 ,249 ,129 ),
NewPhantomColor(0 , 13 ,255 ),
NewPhantomColor(100 ,249, 38  ),

NewPhantomColor(0 ,238 ,197  ),
NewPhantomColor(33 ,255, 56   ),
NewPhantomColor( 2, 148, 255 ),
NewPhantomColor(15, 252, 163  ),

NewPhantomColor(15, 130 ,255 ),
NewPhantomColor(229, 229, 0   ),
NewPhantomColor(0, 238, 169 ),
NewPhantomColor(75,255, 56   ),

NewPhantomColor(0 ,227, 209  ),
NewPhantomColor(255, 19, 62 ),
NewPhantomColor(255, 201, 30 ),
NewPhantomColor(170, 0, 179),

NewPhantomColor(238, 35, 34 ),
NewPhantomColor(255 ,106, 0 ),
NewPhantomColor(255, 198, 0  ),
NewPhantomColor(194, 0, 122  ),

NewPhantomColor(245, 47, 23 ),
NewPhantomColor(255, 118, 0  ),
NewPhantomColor(255, 132,0   ),
NewPhantomColor(255, 24, 45  ),

NewPhantomColor(251, 85, 0   ),
NewPhantomColor(250, 4, 65  ),
NewPhantomColor(255 ,211 ,0  ),
NewPhantomColor(205 ,0 ,96 ),

NewPhantomColor(255, 72, 27 ),
NewPhantomColor(242, 2, 84   ),
NewPhantomColor(255, 242, 41 ),
NewPhantomColor(195, 18, 164 ),

NewPhantomColor(255, 79, 9  ),
NewPhantomColor(255 ,142, 0  ),
NewPhantomColor(146 ,0 ,193  ),
NewPhantomColor(255, 169, 0  ),

NewPhantomColor(128 ,2, 218   ),
NewPhantomColor(255, 157 ,0 ),



			};
	
		}		
	}
}
