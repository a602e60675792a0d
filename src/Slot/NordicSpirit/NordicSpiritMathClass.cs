using UnityEngine;
 
namespace RENNOTIA.Foundation.Slot.NordicSpirit {
    /// <summary>
    /// Declares the strip and pay setup each variant supplies. In NordicSpirit96Percent, each Init
    /// method calls its Set method, then randomizes reel positions.
    /// </summary>
    public abstract class NordicSpiritMathClass : PhantomMathModel {
        
        public abstract void InitReelProbs(SlotReel[] slotReels);
        public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);
        
        public abstract void SetReelProbs(SlotReel[] slotReels);
        public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);
        
        /// <summary>
        /// This initializes the pays for the symbols.
        /// Updates the given symbol pays array with the pays for this symbol combo
        /// </summary>
        /// <param name="symbolPays"> Should be an array of size [MAX_SYMBOL_COUNT, iNumberOfReels].  This will update the first row of the array. </param>
        public abstract void InitSymbolPays(int[,] symbolPays);
    }
}
