using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
/// <summary>
/// Hydra double money burst mathmodel.
/// </summary>
public abstract class HydraDoubleMoneyBurstMathClass : PhantomMathModel
{
    public HydraDoubleMoneyBurstMathClass()
    {
        // There are two reel sets, main and free, indexed by REEL_SET_MAIN and REEL_SET_FREE. The
        // inner arrays are left null here.
        iReelProbs        = new int[2][][];
        iReelProbsCopy    = new int[2][][];
    }
    /// <summary>
    /// Gets ReelProbabilities for a given reel set
    /// </summary> 
    public int[][] GetReelProbsForSet(int iReelSetID)
    {
        // Expects 0 or 1; any other value throws IndexOutOfRangeException. The array returned is
        // the stored table itself, so a change made through it changes the model.
        return iReelProbs[iReelSetID];
    }
}
}
