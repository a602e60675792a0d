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
