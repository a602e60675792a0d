using System;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot {
    /// <summary>
    /// Update made to support backwards compatibility to Hydra Colossal.
    /// There was a need to create another Math class in order to override methods.
    /// </summary>
    public abstract class HydraColossalJackpotsMathClass : HydraColossalMathClass {

        /// <summary>
        /// This class adds no state and only calls the base constructor.
        /// </summary>
        public HydraColossalJackpotsMathClass()

            : base() {
        }

        // We need to generate the number of mystery symbols that are being used for the award pick
        public virtual int GetNumberOfMysterySymbolsToCreate(int iSymbolID, bool bDoingFreeSpins) {
            // The default is 0, so a variant that does not override this generates no mystery
            // symbols.
            return 0;
        }

        // We need to generate the positions of the Mystery Symbols we are using
        public virtual bool[][] GetMysterySymbolPositions(int iNumberOfSymbolsToGenerate, bool bDoingFreeSpins) {
            // The grid is a fixed 5 reels by 12 positions, with every cell false. Callers indexing
            // beyond these sizes get an out-of-range exception.
            bool[][] bIs2D = new bool[5][];
            int iReelLoop;
            int iSymbolLoop;

            // The arguments are ignored here, so the base version always reports that no position
            // holds a mystery symbol.
            for (iReelLoop = 0; iReelLoop < 5; iReelLoop++) {
                bIs2D[iReelLoop] = new bool[12];

                for (iSymbolLoop = 0; iSymbolLoop < 12; iSymbolLoop++) {
                    bIs2D[iReelLoop][iSymbolLoop] = false;
                }
            }

            return bIs2D;
        }

        public virtual bool IsThisSymbolAMysterySymbol(int iSymbolID) {
            return false;
        }

        public virtual int GetSymbolForMysterySymbolReveal(bool bDoingFreeSpins) {
            // The value -1 means there is no reveal symbol. Callers must check for it before using
            // the result as a symbol index.
            return -1;
        }

        public virtual void ChangeTallSymbolsToIndividual(bool bDoingFreeSpins) {
        }
    }
}
