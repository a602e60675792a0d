/*
 * Supplies the payline colours for this game on top of the base 6x4 line configuration. The only
 * override replaces paylineColors with a fixed 80-entry table. All other payline behaviour comes
 * from the base class.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	/// <summary>
	/// Changes only the colour table; line shapes and counts are whatever the base configuration
	/// defines.
	/// </summary>
	public class WickedDragonHDPaylineConfiguration : PaylineConfiguration_80_Lines_Blade_6x4
	{
        /// <summary>
        /// Overrides the base colour setup. Whatever the base would put in paylineColors is
        /// replaced wholesale when this runs.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // Builds a new array of 80 PhantomColor values, where the entry at index n is the
            // colour at position n of the table. Every fourth argument is 255f / 255f, which is 1.
            // The first three arguments are fractions from 0 to 1, written either as decimals or
            // as n / 255f. Read as red, green and blue, the entries run from blue (0, 0.094, 1)
            // through green and yellow (1, 224/255, 4/255) to red and end at violet (116/255, 0,
            // 233/255).
            paylineColors = new PhantomColor[] {
			    new PhantomColor (0f, 0.09411765f, 1, 255f / 255f),
				new PhantomColor (0f, 0.13333334f, 1, 255f / 255f),
				new PhantomColor (0f, 0.18039216f, 1, 255f / 255f),
				new PhantomColor (0f, 0.28235295f, 1, 255f / 255f),
				new PhantomColor (0f, 0.32941177f, 1, 255f / 255f),
				new PhantomColor (0f, 0.36078432f, 1, 255f / 255f),
				new PhantomColor (0f, 0.41960785f, 1, 255f / 255f),
				new PhantomColor (0f, 0.50980395f, 1, 255f / 255f),
				new PhantomColor (0f, 0.56078434f, 1, 255f / 255f),
				new PhantomColor (0f, 0.6117647f, 1, 255f / 255f),
				new PhantomColor (0f, 0.654902f, 1, 255f / 255f),
				new PhantomColor (0f, 0.69803923f, 1, 255f / 255f),
				new PhantomColor (0f, 0.7921569f, 1, 255f / 255f),
				new PhantomColor (0f, 0.84313726f, 1, 255f / 255f),
				new PhantomColor (0f, 0.88235295f, 253f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.89411765f, 237f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9019608f, 227f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9137255f, 207f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.91764706f, 197f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9254902f, 187f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.93333334f, 178f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9372549f, 127f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.95686275f, 136f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9647059f, 125f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9764706f, 108f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.9882353f, 90f / 255f, 255f / 255f),
				new PhantomColor (0f, 0.99607843f, 80f / 255f, 255f / 255f),
				new PhantomColor (8f / 255f, 0.99607843f, 71f / 255f, 255f / 255f),
				new PhantomColor (19f / 255f, 0.99215686f, 68f / 255f, 255f / 255f),
				new PhantomColor (64f / 255f, 0.9764706f, 54f / 255f, 255f / 255f),
				new PhantomColor (79f / 255f, 0.96862745f, 51f / 255f, 255f / 255f),
				new PhantomColor (92f / 255f, 0.9647059f, 47f / 255f, 255f / 255f),
				new PhantomColor (108f / 255f, 0.95686275f, 43f / 255f, 255f / 255f),
				new PhantomColor (182f / 255f, 0.9607843f, 40f / 255f, 255f / 255f),
				new PhantomColor (150f / 255f, 0.9411765f, 32f / 255f, 255f / 255f),
				new PhantomColor (166f / 255f, 0.9372549f, 28f / 255f, 255f / 255f),
				new PhantomColor (181f / 255f, 0.92941177f, 24f / 255f, 255f / 255f),
				new PhantomColor (194f / 255f, 0.9254902f, 20f / 255f, 255f / 255f),
				new PhantomColor (210f / 255f, 0.91764706f, 16f / 255f, 255f / 255f),
				new PhantomColor (239f / 255f, 0.90588236f, 9f / 255f, 255f / 255f),
				new PhantomColor (253f / 255f, 0.9019608f, 5f / 255f, 255f / 255f),
				new PhantomColor (1, 224f / 255f, 4f / 255f, 255f / 255f),
				new PhantomColor (1, 217f / 255f, 4f / 255f, 255f / 255f),
				new PhantomColor (1, 205f / 255f, 3f / 255f, 255f / 255f),
				new PhantomColor (1, 198f / 255f, 3f / 255f, 255f / 255f),
				new PhantomColor (1, 193f / 255f, 3f / 255f, 255f / 255f),
				new PhantomColor (1, 187f / 255f, 3f / 255f, 255f / 255f),
				new PhantomColor (1, 174f / 255f, 2f / 255f, 255f / 255f),
				new PhantomColor (1, 167f / 255f, 2f / 255f, 255f / 255f),
				new PhantomColor (1, 161f / 255f, 2f / 255f, 255f / 255f),
				new PhantomColor (1, 151f / 255f, 1f / 255f, 255f / 255f),
				new PhantomColor (1, 138f / 255f, 1f / 255f, 255f / 255f),
				new PhantomColor (1, 131f / 255f, 1f / 255f, 255f / 255f),
				new PhantomColor (1, 123f / 255f, 1f / 255f, 255f / 255f),
				new PhantomColor (1, 117f / 255f, 0f, 255f / 255f),
				new PhantomColor (1, 111f / 255f, 0f, 255f / 255f),
				new PhantomColor (1, 99f / 255f, 5f / 255f, 255f / 255f),
				new PhantomColor (1, 93f / 255f, 9f / 255f, 255f / 255f),
				new PhantomColor (1, 87f / 255f, 12f / 255f, 255f / 255f),
				new PhantomColor (1, 80f / 255f, 17f / 255f, 255f / 255f),
				new PhantomColor (1, 60f / 255f, 30f / 255f, 255f / 255f),
				new PhantomColor (1, 54f / 255f, 34f / 255f, 255f / 255f),
				new PhantomColor (1, 43f / 255f, 42f / 255f, 255f / 255f),
				new PhantomColor (1, 34f / 255f, 47f / 255f, 255f / 255f),
				new PhantomColor (1, 29f / 255f, 51f / 255f, 255f / 255f),
				new PhantomColor (1, 5f / 255f, 66f / 255f, 255f / 255f),
				new PhantomColor (1, 1f / 255f, 69f / 255f, 255f / 255f),
				new PhantomColor (247f / 255f, 0f, 79f / 255f, 255f / 255f),
				new PhantomColor (238f / 255f, 0f, 90f / 255f, 255f / 255f),
				new PhantomColor (221f / 255f, 0f, 110f / 255f, 255f / 255f),
				new PhantomColor (212f / 255f, 0f, 121f / 255f, 255f / 255f),
				new PhantomColor (203f / 255f, 1f / 255f, 131f / 255f, 255f / 255f),
				new PhantomColor (194f / 255f, 0f, 141f / 255f, 255f / 255f),
				new PhantomColor (185f / 255f, 0f, 152f / 255f, 255f / 255f),
				new PhantomColor (167f / 255f, 0f, 173f / 255f, 255f / 255f),
				new PhantomColor (160f / 255f, 0f, 185f / 255f, 255f / 255f),
				new PhantomColor (150f / 255f, 0f, 193f / 255f, 255f / 255f),
				new PhantomColor (141f / 255f, 0f, 203f / 255f, 255f / 255f),
				new PhantomColor (133f / 255f, 0f, 213f / 255f, 255f / 255f),
				new PhantomColor (116f / 255f, 0f, 233f / 255f, 255f / 255f)};
        }
	}
}
