/*
 * Abstract game math model that names five reel sets and returns one set's reel probability table.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    public abstract class TORVOVANSuperMultiPayMathClass : PhantomMathModel
    {
        protected TORVOVANSuperMultiPayMathClass()
        { 
        }

        public enum ReelSetEnums
        {
            MAIN = 0,
            MINI_TOP = 1,
            MINI_MID = 2,
            MINI_BOT = 3,
            FREE = 4,
            COUNT = 5
        }

        /// <summary>
        /// Indexes iReelProbs directly, so iReelSetID should be a ReelSetEnums value below COUNT.
        /// </summary>
        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            return iReelProbs[iReelSetID];
        }
    }
}
