namespace RENNOTIA.Foundation.Slot{
public class GreatTutPaylineConfiguration: PaylineConfiguration_100_GPlus5x4
{
	public GreatTutPaylineConfiguration()
	{

	}
	

	/// <summary>
	/// Divides each integer channel by 255.0f and fixes alpha at 1, so every color is fully opaque.
	/// For example, (0, 109, 255) becomes about (0, 0.427, 1). Channels outside 0–255 are not
	/// clamped here and give values outside 0–1.
	/// </summary>
	PhantomColor newColor(int r, int g, int b)
	{
		return new PhantomColor(r/255.0f, g/255.0f, b/255.0f, 1);
	}
	
	/// <summary>
	/// Replaces the base class's color table by assigning a new array to the inherited
	/// paylineColors field.
	/// </summary>
	protected override void SetPaylineColors()
	{
		
		// The block after the Repeat marker is identical to the first 50 entries, so entry i and
		// entry i + 50 always share a color. Changing one color without changing its twin makes
		// the two halves differ.
		paylineColors = new PhantomColor[] 
		{		newColor(0, 109, 255),		newColor(0, 249, 113),		newColor(136, 0, 211),		newColor(66, 249, 57), 
				newColor(0, 60, 255),		newColor(39, 252, 65),		newColor(101, 246, 54),		newColor(217, 0, 116),
				newColor(255, 59, 32),		newColor(192, 236, 22),		newColor(117, 0, 234),    		newColor(0, 228, 237),
				newColor(164, 239, 29),     		newColor(99, 0, 254),      	newColor(0, 34, 255),      	newColor(0, 165, 255),
				newColor(255, 183, 5),      	newColor(255, 167, 6),      	newColor(176, 0, 163),      	newColor(255, 21, 57),
				newColor(0, 8, 255),        	newColor(230, 0, 100),      	newColor(255, 154, 4),     	newColor(0, 235, 198),
				newColor(5, 246, 133),      	newColor(0, 253, 88),      	newColor(195, 0, 141),      	newColor(255, 112, 0),
				newColor(0, 231, 219),      	newColor(255, 8, 65),     newColor(0, 242, 152),    	newColor(255, 74, 22),
				newColor(0, 191, 255),      	newColor(0, 139, 255),      newColor(255, 34, 48),      	newColor(255, 207, 3),
				newColor(157, 0, 186),      	newColor(255, 98, 5),      	newColor(0, 238, 177),      	newColor(255, 141, 1),
				newColor(1, 255, 73),       	newColor(255, 85, 14),     	newColor(0, 82, 255),       	newColor(255, 193, 3),
				newColor(252, 0, 74),       	newColor(129, 243, 41),     	newColor(0, 217, 255),      	newColor(255, 126, 2),
				newColor(255, 45, 40),      	newColor(219, 234, 15),
		
		///Repeat
				
		newColor(0, 109, 255),		newColor(0, 249, 113),		newColor(136, 0, 211),		newColor(66, 249, 57), 
				newColor(0, 60, 255),		newColor(39, 252, 65),		newColor(101, 246, 54),		newColor(217, 0, 116),
				newColor(255, 59, 32),		newColor(192, 236, 22),		newColor(117, 0, 234),    		newColor(0, 228, 237),
				newColor(164, 239, 29),     		newColor(99, 0, 254),      	newColor(0, 34, 255),      	newColor(0, 165, 255),
				newColor(255, 183, 5),      	newColor(255, 167, 6),      	newColor(176, 0, 163),      	newColor(255, 21, 57),
				newColor(0, 8, 255),        	newColor(230, 0, 100),      	newColor(255, 154, 4),     	newColor(0, 235, 198),
				newColor(5, 246, 133),      	newColor(0, 253, 88),      	newColor(195, 0, 141),      	newColor(255, 112, 0),
				newColor(0, 231, 219),      	newColor(255, 8, 65),     newColor(0, 242, 152),    	newColor(255, 74, 22),
				newColor(0, 191, 255),      	newColor(0, 139, 255),      newColor(255, 34, 48),      	newColor(255, 207, 3),
				newColor(157, 0, 186),      	newColor(255, 98, 5),      	newColor(0, 238, 177),      	newColor(255, 141, 1),
				newColor(1, 255, 73),       	newColor(255, 85, 14),     	newColor(0, 82, 255),       	newColor(255, 193, 3),
				newColor(252, 0, 74),       	newColor(129, 243, 41),     	newColor(0, 217, 255),      	newColor(255, 126, 2),
				newColor(255, 45, 40),      	newColor(219, 234, 15),
				
		};
	}
	
	
	
}

}
