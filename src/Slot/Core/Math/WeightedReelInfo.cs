namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Stop weights of a reel set, one weight table per reel (its ids are strip positions), and the
	/// offset added to each drawn position.
	/// </summary>
	public class WeightedReelInfo
	{
		public int iOffset;
		public PhantomWeightTable[] pwtWeights;

		public WeightedReelInfo( int iOffsetIn, PhantomWeightTable[] pwtWeightsIn )
		{
			iOffset = iOffsetIn;
			pwtWeights = pwtWeightsIn;
		}
	}
}
