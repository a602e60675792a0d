/*
 * Adds "Main" and "Free" to the inherited reel probability keys and "FreeSpins" twice to the
 * free-spin keys; the jackpot and scatter pay lookups return 0 here.
 */
using UnityEngine;

using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;

public class HydraSpeedSpinsMathModel : HydraPhantomMathModel
{
    public HydraSpeedSpinsMathModel()
    {
        sReelProbKeys.AddRange(new string[] { "Main", "Free" });
        sFSKeys.AddRange(new string[] { "FreeSpins", "FreeSpins" });
    }

    public virtual int GetJackpotPrizeValue(int iJackpotPrizeType)
    {
        return 0;
    }

    public virtual int GetScatterPay(int iPayIndex)
    {
        return 0;
    }
}
