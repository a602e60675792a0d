using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JadeMonkey
{
    /// <summary>
    /// Base for JadeMonkey payout models. It holds the pick-a-prize pool as PICKEM_PRIZES values
    /// stored as ints.
    /// </summary>
    public abstract class JadeMonkeyMathClass : PhantomMathModel
    {
        public enum PICKEM_PRIZES
        {
            WILD_KITTY = 0,
            WILD_SKYLINE = 1,
            WILD_DIAMOND = 2,
            EXTRA_PICK = 3,
            SPINS_3 = 4,
            SPINS_5 = 5,
            SPINS_10 = 6,
            MULT_2 = 7,
            MULT_1 = 8,
            CONSOLATION = 9,
            /// <summary>
            /// COUNT is not a prize. It equals the number of prize kinds, 10.
            /// </summary>
            COUNT = 10
        };
        /// <summary>
        /// The math symbols the strips and pays are written in, as BaseMathSymbols ids: the ones
        /// JadeMonkeySlotGame.InitMathModel maps to its images (wild 0 to the wild image, SYMBOL_A
        /// to SYMBOL_G to the seven line symbols from kitty to lantern, SYMBOL_BONUS to the bonus
        /// image that is also the game's scatter). The line symbols follow the images in pay order.
        /// </summary>
        public enum SYMBOLS
        {
            WILD = BaseMathSymbols.SYMBOL_WILD,
            PICKEMBONUS = BaseMathSymbols.SYMBOL_A,
            J = BaseMathSymbols.SYMBOL_B,
            NINE = BaseMathSymbols.SYMBOL_C,
            TEN = BaseMathSymbols.SYMBOL_D,
            Q = BaseMathSymbols.SYMBOL_E,
            K = BaseMathSymbols.SYMBOL_F,
            A = BaseMathSymbols.SYMBOL_G,
            SCATTER = BaseMathSymbols.SYMBOL_BONUS
        };
        protected PhantomArrayList<int> pListSpinPrizeValues = new PhantomArrayList<int>();

        protected JadeMonkeyMathClass()
        {
        }

        /// <summary>
        /// Returns the internal list itself. The next call refills and reshuffles that same list,
        /// which changes any reference a caller kept.
        /// </summary>
        public PhantomArrayList<int> GetShuffledSpinPrizes()
        {
            SetNewPrizeDistribution();

            // The int overload of Random.Range excludes the maximum, so this runs 40 to 124
            // shuffles.
            int SHUFFLE_COUNT = Random.Range(40, 125);
            for (int cnt = 0; cnt < SHUFFLE_COUNT; cnt++)
            {
                pListSpinPrizeValues.Shuffle();
            }

            return pListSpinPrizeValues;
        }
        abstract protected void SetNewPrizeDistribution();
        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
        public abstract void InitSymbolPays(int[,] symbolPays);
    }
}
