using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.DoubleMoneyBurst.Margaritaville
{
    /// <summary>
    /// The game's math: the base-game and free-spin reel strips of its math data
    /// ("MargaritavilleMathData"), by name; the symbols' pays come from the same data's pay table.
    /// </summary>
    public class MargaritavilleMathModel : HydraDoubleMoneyBurstMathClass
    {
        public MargaritavilleMathModel()
        {
        }

        protected override void CreateReelProbs()
        {
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

        /// <summary>
        /// By trigger style, as the family's other games (the game has a 5 and a 20 free spin
        /// intro): one to four (a sub-reel window or the three bonus symbols) give 5 free spins,
        /// five to seven (a window and the bonus symbols) give 20.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            if (nBonusSymbols >= 1 && nBonusSymbols <= 4)
            {
                return 5;
            }
            return (nBonusSymbols >= 5 && nBonusSymbols <= 7) ? 20 : 0;
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return 5;
        }
    }
}
