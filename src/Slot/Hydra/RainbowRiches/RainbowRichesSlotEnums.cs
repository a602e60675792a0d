namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
	/// <summary>
	/// The game's pot styles: 0 bronze, 1 silver, 2 gold.
	/// </summary>
	public class RainbowRichesSlotEnums
	{
		// The mix of the twelve pots on the ring (made for this build): six bronze, four silver,
		// two gold.
		private static readonly int[] POG_STYLES = new int[] { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2 };

		// The multiple of the total bet that each of the twelve wheel stops pays (made for this
		// build); the math model's POG_Stops weights draw the stop.
		private static readonly int[] POG_WHEEL = new int[] { 5, 10, 15, 20, 5, 10, 25, 5, 10, 15, 50, 100 };

		/// <summary>
		/// The Pots of Gold wheel: the multiple of the total bet paid at each stop.
		/// </summary>
		public static int[] GetPOG_Wheel()
		{
			return POG_WHEEL;
		}

		/// <summary>
		/// The twelve pots' styles in a random order.
		/// </summary>
		public static int[] GetPOG_Styles()
		{
			int[] styles = (int[])POG_STYLES.Clone();
			for (int i = styles.Length - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				int swap = styles[i];
				styles[i] = styles[j];
				styles[j] = swap;
			}
			return styles;
		}
	}
}
