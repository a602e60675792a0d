
/*
 * Fixed math for one ColossalTemplate variant. Reel probabilities come from the math loader's Main
 * and Free sections, every trigger or retrigger awards five free spins whatever the bonus count,
 * and only bonus symbols have a scatter payout.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.ColossalTemplate
{
    public class ColossalTemplate96Percent : ColossalTemplateMathClass
    {
        public ColossalTemplate96Percent()
        {
        }

        protected override void CreateReelProbs()
        {
            this.iReelProbs[0] = new int[10][];
            // Slots 0 and 1 line up with REEL_SET_MAIN and REEL_SET_FREE.
            this.iReelProbs[0] = this.mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            this.iReelProbs[1] = new int[5][];
            this.iReelProbs[1] = this.mathLoader.GetReelProbs("Free");
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            return 5;
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return this.GetNumberOfInitialFreeSpins(nBonusSymbols);
        }

        public override int[] GetScatterPayout(int iSymbolID)
        {
            int[] iRetArray = new int[6];

            if (IsBonusSymbol(iSymbolID))
            {
                // Any non-bonus symbol gets six zeros instead of this table.
                iRetArray = new int[6] { 0, 0, 2, 5, 20, 20 };
            }

            return iRetArray;
		}

    }
}
