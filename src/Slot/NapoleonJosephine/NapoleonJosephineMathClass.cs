using UnityEngine;
using RENNOTIA;


namespace RENNOTIA.Foundation.Slot.NapoleonJosephine {
    /// <summary>
    /// This is the base for the per-percentage math models of this game. A subclass supplies the
    /// reel strips, the free-spin strips and the pay table.
    /// </summary>
    public abstract class NapoleonJosephineMathClass : PhantomMathModel
    {
        /// <summary>
        /// Implementations are expected to set up the strips and also place the reels.
        /// </summary>
        public abstract void InitReelProbs(SlotReel[] slotReels);

        //Same as InitReelProbs, but for Free spins
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

        //Should Override these two methods to do custom reel strips 
        public abstract void SetReelProbs(SlotReel[] slotReels);
        /// <summary>
        /// Free-spin strips are set separately, so normal and free play can use different symbol
        /// sets.
        /// </summary>
        public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);

        /// <summary>
        /// The grid passed in receives the pay values, which are filled in place.
        /// </summary>
        public abstract void InitSymbolPays(int[,] symbolPays);
    }
}
