namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// The royal series' 30 lines on five reels of three rows. The shapes and colours are made for
	/// this build: the same lines as the other 30-line five by three games, each once, and a colour
	/// for each line.
	/// </summary>
	public class PaylineConfiguration_30_Lines_RoyalSeries : RENNOTIA.Foundation.Slot.Hydra.Velranex.LuckyTreeHD.PaylineConfiguration_30_Lines_LuckyTreeHD
	{
		/// <summary>
		/// Six hues in turn, one a line.
		/// </summary>
		protected override void SetPaylineColors()
		{
			PhantomColor[] pHues = { new PhantomColor(1f, 0.84f, 0f, 1f), new PhantomColor(1f, 0f, 0f, 1f), new PhantomColor(0f, 0.8f, 0f, 1f), new PhantomColor(0f, 0.5f, 1f, 1f), new PhantomColor(1f, 0f, 1f, 1f), new PhantomColor(0f, 1f, 1f, 1f) };
			this.paylineColors = new PhantomColor[30];
			for (int i = 0; i < this.paylineColors.Length; i++)
			{
				this.paylineColors[i] = pHues[i % pHues.Length];
			}
		}
	}
}
