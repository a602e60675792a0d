namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Shared values of the Hydra reel games: the base and free-spin reel set indices, the reel
	/// count, the play style of a storyboard loop, and the wild symbol IDs (the single wild and the
	/// four wilds that follow it).
	/// </summary>
	public static class HydraReelSlotConstants
	{
		public const int REEL_SET_INDEX_MAIN = 0;
		public const int REEL_SET_INDEX_FREE = 1;

		/// <summary>Storyboard loops fade in looping.</summary>
		public const int SOUND_HANDLE_STORYBOARD_LOOP = PhantomSample.PS_AUTO_LOOP;

		public enum ReelRowCount
		{
			REELS_COUNT = 5
		}

		public enum SymbolIndex
		{
			WILD = 0,
			WILD1 = 1,
			WILD2 = 2,
			WILD3 = 3,
			WILD4 = 4
		}
	}
}
