/*
 * Supplies the payline shapes and payline colours by overriding two PaylineConfiguration hooks,
 * which fill the inherited paylines and paylineColors fields. Each shape is six row values from 1
 * to 4. Both lists hold 80 entries in the same index order, so adding or removing a line means
 * editing both by hand. Neither method reads any other state, so the class holds only data.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
	{
		/// <summary>
		/// The line count comes from the array size and the 80 assignments below, not from the
		/// class name.
		/// </summary>
		public class BullElephantHDPaylineConfiguration_80_Lines : PaylineConfiguration
			{
				public BullElephantHDPaylineConfiguration_80_Lines() {}
				
				
				/// <summary>
				/// In every shape, neighbouring positions differ by at most one row, so a line only
				/// ever steps to an adjacent row. Shapes come in pairs: each odd index mirrors the
				/// even index before it by replacing every value r with 5 − r. For example,
				/// paylines[4] {2,3,4,4,3,2} becomes paylines[5] {3,2,1,1,2,3}.
				/// </summary>
				protected override void SetPaylineShapes()
				{
					// The size must be the highest assigned index plus one. Adding a shape without
					// growing the array throws IndexOutOfRangeException, and growing it without
					// adding shapes leaves null entries.
					paylines = new int[80][];
					// The first four shapes are straight lines along rows 2, 3, 1 and 4, in that
					// order.
					paylines[0] = new int[]{2,2,2,2,2,2};
					paylines[1] = new int[]{3,3,3,3,3,3};
					paylines[2] = new int[]{1,1,1,1,1,1};
					paylines[3] = new int[]{4,4,4,4,4,4};
					// Shapes 4 to 7 are symmetric V shapes that hold their extreme row on the
					// third and fourth positions.
					paylines[4] = new int[]{2,3,4,4,3,2};
					paylines[5] = new int[]{3,2,1,1,2,3};
					paylines[6] = new int[]{1,2,3,3,2,1};
					paylines[7] = new int[]{4,3,2,2,3,4};
					paylines[8] = new int[]{2,1,1,1,1,2};
					paylines[9] = new int[]{3,4,4,4,4,3};
					paylines[10] = new int[]{1,2,2,2,2,1};
					paylines[11] = new int[]{4,3,3,3,3,4};
					paylines[12] = new int[]{2,3,3,3,3,2};
					paylines[13] = new int[]{3,2,2,2,2,3};
					paylines[14] = new int[]{2,1,2,3,4,3};
					paylines[15] = new int[]{3,4,3,2,1,2};
					paylines[16] = new int[]{1,1,2,3,4,4};
					paylines[17] = new int[]{4,4,3,2,1,1};
					paylines[18] = new int[]{1,2,1,2,1,2};
					paylines[19] = new int[]{4,3,4,3,4,3};
					paylines[20] = new int[]{2,2,1,1,2,2};
					paylines[21] = new int[]{3,3,4,4,3,3};
					paylines[22] = new int[]{2,2,3,3,2,2};
					paylines[23] = new int[]{3,3,2,2,3,3};
					paylines[24] = new int[]{2,3,2,1,2,3};
					paylines[25] = new int[]{3,2,3,4,3,2};
					paylines[26] = new int[]{2,2,2,1,2,3};
					paylines[27] = new int[]{3,3,3,4,3,2};
					paylines[28] = new int[]{1,1,1,2,3,4};
					paylines[29] = new int[]{4,4,4,3,2,1};
					paylines[30] = new int[]{2,3,4,3,2,1};
					paylines[31] = new int[]{3,2,1,2,3,4};
					paylines[32] = new int[]{1,2,3,4,3,2};
					paylines[33] = new int[]{4,3,2,1,2,3};
					paylines[34] = new int[]{2,1,1,2,3,4};
					paylines[35] = new int[]{3,4,4,3,2,1};
					paylines[36] = new int[]{1,2,2,3,3,4};
					paylines[37] = new int[]{4,3,3,2,2,1};
					paylines[38] = new int[]{1,2,3,4,3,3};
					paylines[39] = new int[]{4,3,2,1,2,2};
					paylines[40] = new int[]{2,3,4,3,2,2};
					paylines[41] = new int[]{3,2,1,2,3,3};
					paylines[42] = new int[]{1,1,2,2,3,3};
					paylines[43] = new int[]{4,4,3,3,2,2};
					paylines[44] = new int[]{1,2,2,3,3,3};
					paylines[45] = new int[]{4,3,3,2,2,2};
					paylines[46] = new int[]{2,2,1,2,2,2};
					paylines[47] = new int[]{3,3,4,3,3,3};
					paylines[48] = new int[]{2,1,2,2,3,3};
					paylines[49] = new int[]{3,4,3,3,2,2};
					paylines[50] = new int[]{1,2,2,3,2,2};
					paylines[51] = new int[]{4,3,3,2,3,3};
					// Shapes 52 to 59 hold one row for a run, make a single one-row step, then
					// hold the neighbouring row to the end, e.g. {1,1,1,2,2,2}.
					paylines[52] = new int[]{1,1,1,2,2,2};
					paylines[53] = new int[]{4,4,4,3,3,3};
					paylines[54] = new int[]{2,2,2,1,1,1};
					paylines[55] = new int[]{3,3,3,4,4,4};
					paylines[56] = new int[]{1,1,2,2,2,2};
					paylines[57] = new int[]{4,4,3,3,3,3};
					paylines[58] = new int[]{2,2,1,1,1,1};
					paylines[59] = new int[]{3,3,4,4,4,4};
					// Shape 60 is shape 18 shifted by one position: both alternate rows 1 and 2,
					// in opposite phase.
					paylines[60] = new int[]{2,1,2,1,2,1};
					paylines[61] = new int[]{3,4,3,4,3,4};
					paylines[62] = new int[]{2,2,3,4,3,2};
					paylines[63] = new int[]{3,3,2,1,2,3};
					paylines[64] = new int[]{1,2,1,2,3,4};
					paylines[65] = new int[]{4,3,4,3,2,1};
					paylines[66] = new int[]{2,3,2,1,2,1};
					paylines[67] = new int[]{3,2,3,4,3,4};
					paylines[68] = new int[]{2,3,3,3,3,4};
					paylines[69] = new int[]{3,2,2,2,2,1};
					paylines[70] = new int[]{1,2,1,1,2,1};
					paylines[71] = new int[]{4,3,4,4,3,4};
					paylines[72] = new int[]{2,1,1,2,2,1};
					paylines[73] = new int[]{3,4,4,3,3,4};
					paylines[74] = new int[]{2,2,3,3,4,4};
					paylines[75] = new int[]{3,3,2,2,1,1};
					paylines[76] = new int[]{2,3,2,2,3,2};
					paylines[77] = new int[]{3,2,3,3,2,3};
					paylines[78] = new int[]{2,3,3,2,2,3};
					paylines[79] = new int[]{3,2,2,3,3,2};
				}

				/// <summary>
				/// Colours are RGBA floats from 0 to 1 with alpha fixed at 1, so every line is
				/// drawn fully opaque. The array length comes from the initializer rather than a
				/// declared size, so it stays at 80 only if entries are added or removed together
				/// with paylines.
				/// </summary>
				protected override void SetPaylineColors()
				{
					// Hues sweep broadly from blue through cyan, green, yellow, orange and red to
					// purple, so nearby indices get similar colours.
					paylineColors = new PhantomColor[]{
					new PhantomColor(0.043137256f,0.1764706f,0.9843137f,1), 
					new PhantomColor(0.047058824f,0.19607843f,0.9843137f,1), 
					new PhantomColor(0.050980393f,0.23921569f,0.9843137f,1), 
					new PhantomColor(0.05882353f,0.31764707f,0.9843137f,1), 
					new PhantomColor(0.0627451f,0.36078432f,0.9843137f,1), 
					new PhantomColor(0.06666667f,0.3882353f,0.9843137f,1), 
					new PhantomColor(0.07450981f,0.43137255f,0.9843137f,1), 
					new PhantomColor(0.09019608f,0.52156866f,0.9843137f,1), 
					new PhantomColor(0.09411765f,0.5686275f,0.9843137f,1), 
					new PhantomColor(0.105882354f,0.627451f,0.9882353f,1), 
					new PhantomColor(0.10980392f,0.65882355f,0.9882353f,1), 
					new PhantomColor(0.11764706f,0.7019608f,0.9882353f,1), 
					new PhantomColor(0.13333334f,0.78431374f,0.9882353f,1), 
					new PhantomColor(0.14509805f,0.84313726f,0.99215686f,1), 
					new PhantomColor(0.15294118f,0.8745098f,0.99215686f,1), 
					new PhantomColor(0.15686275f,0.90588236f,0.93333334f,1), 
					new PhantomColor(0.15686275f,0.9019608f,0.9019608f,1), 
					new PhantomColor(0.15294118f,0.91764706f,0.80784315f,1), 
					new PhantomColor(0.15294118f,0.91764706f,0.7764706f,1), 
					new PhantomColor(0.15294118f,0.91764706f,0.7137255f,1), 
					new PhantomColor(0.15686275f,0.91764706f,0.7137255f,1), 
					new PhantomColor(0.15686275f,0.93333334f,0.68235296f,1), 
					new PhantomColor(0.15686275f,0.94509804f,0.53333336f,1), 
					new PhantomColor(0.15686275f,0.9607843f,0.5019608f,1), 
					new PhantomColor(0.15686275f,0.9607843f,0.4745098f,1), 
					new PhantomColor(0.16078432f,0.9764706f,0.3882353f,1), 
					new PhantomColor(0.16470589f,0.99215686f,0.12941177f,1), 
					new PhantomColor(0.17254902f,0.99215686f,0.3137255f,1), 
					new PhantomColor(0.18039216f,0.9764706f,0.3137255f,1), 
					new PhantomColor(0.3019608f,0.9607843f,0.2627451f,1), 
					new PhantomColor(0.3529412f,0.9607843f,0.2627451f,1), 
					new PhantomColor(0.38039216f,0.9607843f,0.2627451f,1), 
					new PhantomColor(0.4392157f,0.94509804f,0.24313726f,1), 
					new PhantomColor(0.7137255f,0.94509804f,0.2509804f,1), 
					new PhantomColor(0.5921569f,0.92941177f,0.22745098f,1), 
					new PhantomColor(0.654902f,0.92941177f,0.21176471f,1), 
					new PhantomColor(0.7137255f,0.9137255f,0.21176471f,1), 
					new PhantomColor(0.74509805f,0.9137255f,0.20392157f,1), 
					new PhantomColor(0.8392157f,0.9137255f,0.20784314f,1), 
					new PhantomColor(0.93333334f,0.8980392f,0.21176471f,1), 
					new PhantomColor(0.99607843f,0.88235295f,0.2f,1), 
					new PhantomColor(0.99607843f,0.8666667f,0.20392157f,1), 
					new PhantomColor(0.99607843f,0.8352941f,0.1882353f,1), 
					new PhantomColor(0.99607843f,0.80784315f,0.19215687f,1), 
					new PhantomColor(0.99607843f,0.7764706f,0.1882353f,1), 
					new PhantomColor(0.99607843f,0.7607843f,0.18431373f,1), 
					new PhantomColor(0.99215686f,0.7254902f,0.17254902f,1), 
					new PhantomColor(0.99215686f,0.6784314f,0.16470589f,1), 
					new PhantomColor(0.99215686f,0.64705884f,0.16078432f,1), 
					new PhantomColor(0.99215686f,0.6313726f,0.15686275f,1), 
					new PhantomColor(0.99215686f,0.6f,0.15294118f,1), 
					new PhantomColor(0.99215686f,0.5411765f,0.14509805f,1), 
					new PhantomColor(0.99215686f,0.50980395f,0.14117648f,1), 
					new PhantomColor(0.99215686f,0.4745098f,0.13725491f,1), 
					new PhantomColor(0.99215686f,0.45882353f,0.13333334f,1), 
					new PhantomColor(0.99215686f,0.44313726f,0.13333334f,1), 
					new PhantomColor(0.9882353f,0.39607844f,0.1254902f,1), 
					new PhantomColor(0.9882353f,0.36862746f,0.13725491f,1), 
					new PhantomColor(0.9882353f,0.3529412f,0.14509805f,1), 
					new PhantomColor(0.9882353f,0.32156864f,0.14509805f,1), 
					new PhantomColor(0.9882353f,0.24313726f,0.18039216f,1), 
					new PhantomColor(0.9882353f,0.23137255f,0.2f,1), 
					new PhantomColor(0.9882353f,0.17254902f,0.2f,1), 
					new PhantomColor(0.9882353f,0.15686275f,0.2f,1), 
					new PhantomColor(0.9882353f,0.13333334f,0.2509804f,1), 
					new PhantomColor(0.9882353f,0.07058824f,0.2784314f,1), 
					new PhantomColor(0.9882353f,0.0627451f,0.30588236f,1), 
					new PhantomColor(0.95686275f,0.05882353f,0.30588236f,1), 
					new PhantomColor(0.9254902f,0.0627451f,0.36078432f,1), 
					new PhantomColor(0.8627451f,0.07058824f,0.4509804f,1), 
					new PhantomColor(0.83137256f,0.07058824f,0.48235294f,1), 
					new PhantomColor(0.8f,0.07450981f,0.5137255f,1), 
					new PhantomColor(0.76862746f,0.078431375f,0.54509807f,1), 
					new PhantomColor(0.7019608f,0.078431375f,0.57254905f,1), 
					new PhantomColor(0.6392157f,0.09019608f,0.67058825f,1), 
					new PhantomColor(0.6039216f,0.09411765f,0.69803923f,1), 
					new PhantomColor(0.5764706f,0.105882354f,0.7647059f,1), 
					new PhantomColor(0.54509807f,0.10980392f,0.79607844f,1), 
					new PhantomColor(0.5137255f,0.11764706f,0.827451f,1), 
					new PhantomColor(0.44705883f,0.13333334f,0.92156863f,1), 
					};
				}
			} //End of class BullElephantHDPaylineConfiguration_80_Lines
	} //end of RENNOTIA.Foundation.Slot
