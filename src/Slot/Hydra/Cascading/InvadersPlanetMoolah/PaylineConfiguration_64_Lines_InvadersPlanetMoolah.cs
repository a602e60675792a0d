namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	// The 64 line shapes of the 5x4 grid (visible rows 1 to 4) are made for this build: every line
	// mirrors about the middle reel (rows a, b, c, b, a), each of the 64 such shapes once, the
	// straight lines among them.
	public class PaylineConfiguration_64_Lines_InvadersPlanetMoolah : PaylineConfiguration
	{
		public PaylineConfiguration_64_Lines_InvadersPlanetMoolah()
		{
		}

		protected override void SetPaylineShapes()
		{
			paylines = new int[64][];

			for (int i = 0; i < paylines.Length; i++)
			{
				int a = 1 + i / 16;
				int b = 1 + (i / 4) % 4;
				int c = 1 + i % 4;
				paylines[i] = new int[5] {a, b, c, b, a};
			}
		}

		protected override void SetPaylineColors()
		{
			paylineColors = new PhantomColor[64];
			for (int i = 0; i < paylineColors.Length; i++)
			{
				paylineColors[i] = new PhantomColor();
			}
		}
	}
}
