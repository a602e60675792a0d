namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.NapoleonJosephineHydraHD
{
	/// <summary>
	/// The reel set of Napoleon and Josephine (Hydra HD): a Hydra reel set that keeps which coord
	/// index each of its reels is drawn from.
	/// </summary>
	public class NapoleonJosephineReelSet : HydraReelSet
	{
		protected int[] iReelIDToCoordIndexMap;

		public NapoleonJosephineReelSet(int[] reelIDToCoordIndexMap) : base()
		{
			iReelIDToCoordIndexMap = reelIDToCoordIndexMap;
		}
	}
}
