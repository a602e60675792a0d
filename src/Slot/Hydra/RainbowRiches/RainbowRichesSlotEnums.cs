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
