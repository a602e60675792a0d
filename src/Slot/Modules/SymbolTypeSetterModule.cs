#region File Description
//-----------------------------------------------------------------------------
// A module responsible for setting type ID for a symbol index
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Changes the symbol type at each marked reel position once, when Init runs. Every position
    /// other than the first and last entry of a reel's slotSymbols can be changed.
    /// </summary>
    public class SymbolTypeSetterModule : IModule
    {
        private HydraReelSet reelSet_ToModify;
        /// <summary>
        /// Indexed [reel][row], where row 0 stands for slotSymbols[1]; one inner array per reel is
        /// needed.
        /// </summary>
        private bool[][] bSymbolPositionsToSet;
        /// <summary>
        /// Has the same [reel][row] shape as the position flags, unless bUseUniformSymbolID is set.
        /// </summary>
        private int[][] iSymbolIndexToSet;
        private bool bEnabled;
        private bool bHasSetSymbolType;
        /// <summary>
        /// When true, every marked position takes the value at [0][0].
        /// </summary>
        private bool bUseUniformSymbolID;

        public SymbolTypeSetterModule(HydraReelSet reelSet, bool[][] symbolPositionsToModify,
                                      int[][] iSymbolIdToBecome, bool bUseUniformID = false)
        {
            reelSet_ToModify = reelSet;
            bSymbolPositionsToSet = symbolPositionsToModify;
            iSymbolIndexToSet = iSymbolIdToBecome;
            bUseUniformSymbolID = bUseUniformID;
        }

        public void Init()
        {
            IterateAndSetSymbolTypes();

            bHasSetSymbolType = true;
            bEnabled = true;
        }

        /// <summary>
        /// For example, a reel with 5 slotSymbols visits j = 1 to 3, which reads rows 0 to 2. The
        /// flag array for that reel therefore needs at least 3 entries, or IndexOutOfRangeException
        /// is thrown.
        /// </summary>
        private void IterateAndSetSymbolTypes()
        {
            HydraSlotReel currentReelObject;

            for (int i = 0; i < reelSet_ToModify.GetNumberOfReels(); i++)
            {
                currentReelObject = reelSet_ToModify.GetReel(i);

                for (int j = 1; j < currentReelObject.slotSymbols.Length - 1; j++)
                {
                    if (bSymbolPositionsToSet[i][j - 1])
                    {
                        currentReelObject.SetSymbolType(j, GetSymbolIndex(i, j - 1));
                    }
                }
            }
        }

        private int GetSymbolIndex(int iReel, int iRow)
        {
            if (!bUseUniformSymbolID)
            {
                return iSymbolIndexToSet[iReel][iRow];
            }
            else
            {
                return iSymbolIndexToSet[0][0];
            }
        }

        public void Update()
        {
            if (!bEnabled)
            {
                return;
            }
        }

        public bool IsFinished()
        {
            // True in every state: before Init bEnabled is false, and after Init both flags are
            // true, so a parent module moves on immediately.
            return (!bEnabled) || ((bEnabled) && (bHasSetSymbolType));
        }

        public void End()
        {

        }

        public void Reset()
        {

        }

        /// <summary>
        /// Symbols are written here only when Init has not run, so interrupting before the start
        /// still applies them. After Init, interrupting does nothing, since nothing ever clears
        /// bEnabled.
        /// </summary>
        public void Interrupt()
        {
            if (!bEnabled)
            {
                IterateAndSetSymbolTypes();
            }
        }
    }
}
