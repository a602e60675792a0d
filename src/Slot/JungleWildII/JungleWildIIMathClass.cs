using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JungleWildII {
    /// <summary>
    /// The math of Jungle Wild II, which each payout variant supplies: the base game strips, the
    /// strips of the free-spin methods that have their own (0 and 2; method 1 plays on the base
    /// strips) and the pays. Strip entries are image indices, read through symbolImageIndices,
    /// which the game sets before InitMathVars.
    /// </summary>
    public abstract class JungleWildIIMathClass : PhantomMathModel {

        /// <summary>
        /// Sets the base game strips, then puts each reel at a random stop.
        /// </summary>
        public abstract void InitReelProbs(SlotReel[] slotReels);

        /// <summary>
        /// Sets the strips of a free-spin method, then puts each reel at a random stop.
        /// </summary>
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethod);

        /// <summary>
        /// Sets the strips of a free-spin method again; the reels keep their stops unless
        /// bRandomizePositions is set.
        /// </summary>
        public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethod, bool bRandomizePositions);

        /// <summary>
        /// This initializes the pays for the symbols.
        /// Updates the given symbol pays array with the pays for this symbol combo
        /// </summary>
        /// <param name="symbolPays"> Should be an array of size [MAX_SYMBOL_COUNT, iNumberOfReels]. </param>
        public abstract void InitSymbolPays(int[,] symbolPays);
    }
}
