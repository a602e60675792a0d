/*
 * Sizes the base reel-probability tables, and their copies, for five reel sets; GetReelProbsForSet
 * returns one set's table and throws for indices outside 0–4.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPay
{
    public abstract class HydraSuperMultiPayMathModel : PhantomMathModel
    {
        public HydraSuperMultiPayMathModel()
        {
            // Override, 5 reelsets
            iReelProbs = new int[5][][];
            iReelProbsCopy = new int[5][][];
        }

        public int[][] GetReelProbsForSet( int iSetID )
        {
            return iReelProbs[ iSetID ];
        }
    }
}
