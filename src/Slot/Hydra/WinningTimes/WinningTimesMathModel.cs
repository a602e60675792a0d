/*
 * Extends the Hydra math model by registering one reel-probability key, Main, and two value keys,
 * and returns the sevens and bars mixed-pay tables as a new int array on every call.
 */
using RENNOTIA;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.WinningTimes
{
    public class WinningTimesMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";

        private const string STR_CONST_SEVENS_MIXED_PAY = "SevensMixedPay";
        private const string STR_CONST_BARS_MIXED_PAY = "BarsMixedPay";
		
        public WinningTimesMathModel() : base()
		{
	        sReelProbKeys.Add(STR_CONST_MAIN);

            sValueKeys.Add(STR_CONST_SEVENS_MIXED_PAY);
            sValueKeys.Add(STR_CONST_BARS_MIXED_PAY);
		}
		
        public int[] GetSevensMixedPay()
        {
            return GetArrayList(STR_CONST_SEVENS_MIXED_PAY).ToArray();
        }

        public int[] GetBarsMixedPay()
        {
            return GetArrayList(STR_CONST_BARS_MIXED_PAY).ToArray();
        }
    }     
}
