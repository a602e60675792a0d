/*
 * A math model that evaluates payouts itself and registers a single reel probability key, "Main".
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TwoXWildAndCrazy
{
    public class TwoXWildAndCrazyMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";
        
        public TwoXWildAndCrazyMathModel() : base()
        {
            bEvaluatePayoutsInMathModel = true;
            
            sReelProbKeys.Add(STR_CONST_MAIN);
        }
    }
}
