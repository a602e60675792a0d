/*
 * Abstract math model whose weight tables decide three outcomes: a mystery boost is awarded when
 * the decision table returns ID 1, its size is the award table's returned ID, and a cashout meter
 * pays when its table returns ID 1.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public abstract class WMSWIAMathClass : PhantomMathModel
    {
        protected PhantomWeightTable pwtBoostDecision;
        protected PhantomWeightTable pwtBoostAward;
        protected PhantomWeightTable[] pwtCashoutMeter = new PhantomWeightTable[5];

        protected WMSWIAMathClass()
        {
        }

        public override void InitWeightTables()
        {
            base.InitWeightTables();
        }

        public abstract void InitSymbolPays(int[,] symbolPays);

        public bool AwardMysteryBoost()
        {
            return pwtBoostDecision.GetRandomID() == 1;
        }

        public int GetMysteryBoostValue()
        {
            return pwtBoostAward.GetRandomID();
        }

        public bool AwardCashoutAmount(int iMeter)
        {
            return pwtCashoutMeter[iMeter].GetRandomID() == 1;
        }
    }
}
