/*
 * Two abstract math-model bases for this game: one allocates reel probability tables for two reel
 * sets and returns a single set's table by index, and the other registers the reel-probability
 * keys Main and Free, in that order.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public abstract class HydraHHSRMathClass : PhantomMathModel
	{
		public HydraHHSRMathClass()
		{
			iReelProbs = new int[ 2 ][][];
			iReelProbsCopy = new int[ 2 ][][];
		}
		
		public int[][] GetReelProbsForSet( int iReelSetID ) 
		{
			return( iReelProbs[ iReelSetID ] );
		}
	}

    public abstract class HydraHHSRMathClassHD : HydraPhantomMathModel
    {
		public HydraHHSRMathClassHD()
		{
			// Override these lists to add or re-order different objects again
			sReelProbKeys.Add( "Main" );
            sReelProbKeys.Add( "Free" );
		}
	}
}
