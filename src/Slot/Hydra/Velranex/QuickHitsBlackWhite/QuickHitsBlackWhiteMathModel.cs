/*
 * Math model that evaluates line payouts itself. The constructor registers the reel-probability,
 * weight-table and value keys for the loader to read. GetRandomStopForReel draws each reel's stop
 * from that reel's own weight table. GetPayForPayline keeps the line's pay and records the paying
 * combination in iTrackedPayCombination. EvaluateScatterPays reads that field afterwards and skips
 * scatter evaluation after a top-pay hit, so it depends on line evaluation having run first.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
    /// <summary>
    ///  Math model for Quick Hits Black & White
    /// </summary>
    public class QuickHitsBlackWhiteMathModel : HydraPhantomMathModel
    {
        /// <summary>
        /// Payoff scheme pertaining to symbols
        /// </summary>
        private const string STR_CONST_LINE_PAY_VALUES = "LinePayValues";
        private const string STR_CONST_TOTAL_PAYLINE_MULTIPLIERS = "TotalPaylineMultiplier";

        private const string STR_CONST_EXCLUDED_SYMBOL_CATEGORIES = "ExcludedSymbolCategories";

        /// <summary>
        /// The payout for the top pay combination
        /// </summary>
        private const string STR_CONST_TOP_PAY = "Top_Pay_Line_One";

        /// <summary>
        /// Weight table keys for each reel
        /// </summary>
        private string[] strReelWeights = new string[]
        {
            "Reel_Weights_R0", "Reel_Weights_R1", "Reel_Weights_R2"
        };

        public QuickHitsBlackWhiteMathModel()
            :base()
        {
            bEvaluatePayoutsInMathModel = true;

                sReelProbKeys.Add("Main");

            // Add the weights and values as well
            foreach (string strReelWeight in strReelWeights)
            {
                sWeightKeys.Add(strReelWeight);
            }

            sValueKeys.Add(STR_CONST_LINE_PAY_VALUES);
            sValueKeys.Add(STR_CONST_TOTAL_PAYLINE_MULTIPLIERS);
            sValueKeys.Add(STR_CONST_EXCLUDED_SYMBOL_CATEGORIES);
            sValueKeys.Add(STR_CONST_TOP_PAY);

            // -1 means no combination is tracked and 0 marks the top pay. EvaluateScatterPays
            // checks for the 0.
            iTrackedPayCombination = -1;
        }

        /// <summary>
        /// Picks the stop for a reel from that reel's own weight table
        /// </summary>
        protected override int GetRandomStopForReel(int iReelSetId, int iReel)
        {
            int iReelStops = iReelProbs[iReelSetId][iReel].Length;
            int stopInexAdjuster = -3;
            // Shifts the weighted ID back three stops and adds the strip length before the modulo
            // so the result stays non-negative. On a 22-stop strip, an ID of 1 gives (1 - 3 + 22)
            // % 22 = 20.
            return (GetWeightTable(strReelWeights[iReel]).GetRandomID() + stopInexAdjuster + iReelStops) % iReelStops;
        }

        /// <summary>
        /// An empty candidate list resets the tracked combination to -1 and pays 0. Combo 0 takes
        /// the top-pay value whatever was found before it, and any other combo replaces the amount
        /// only when its palLinePayValues entry is larger. So [0, 5] pays combo 5 only if it beats
        /// the top pay.
        /// </summary>
        protected override long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
        {
            long lWinAmount = 0L;

            // Missing payline
            if (iPossiblePayCombos.Count == 0)
            {
                iTrackedPayCombination = -1;
                return lWinAmount;
            }

            foreach(int payCombo in iPossiblePayCombos)
            {
                // Top "Paytable"
                if (payCombo == 0)
                {
                    lWinAmount = GetArrayListValueAt(STR_CONST_TOP_PAY, 0);
                    iTrackedPayCombination = payCombo;
                }
                // Paytable
                else
                {
                    long lWinAmountTemp = palLinePayValues.At(payCombo);
                    if (lWinAmountTemp > lWinAmount)
                    {
                        lWinAmount = lWinAmountTemp;
                        iTrackedPayCombination = payCombo;
                    }
                }
            }

            return lWinAmount;
        }

        public override List<HydraPhantomPay> EvaluateScatterPays(PayWindow pPayWindow)
        {
            // Clear and re-start
            if (iTrackedPayCombination == 0)
            {
                return null;
            }

            return base.EvaluateScatterPays(pPayWindow); 
        }

    }
}
