
/*
 * Abstract math model that gives reel probabilities room for two sets and returns one set's tables
 * by index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.HotHotPenny
{ 
	public abstract class HydraHotHotPennyMathClass : PhantomMathModel
	{
		public HydraHotHotPennyMathClass() : base()
		{
			iReelProbs = new int[2][][];
		}
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}
	}
	
}
