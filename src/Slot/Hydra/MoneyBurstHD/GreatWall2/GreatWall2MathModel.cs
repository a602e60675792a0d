/*
 * Math model for GreatWall2 that registers its reel, weight and value table keys and chooses the
 * clump symbol for each spin. SetHydraClumpSymbols sets iClumpChoice before the base builds the
 * clumps. During free spins with a lock set through SetLockedSymbol, it uses the locked symbol;
 * otherwise it uses a random ID from the BaseClumpChoice weight table. GetHydraClumpSymbol then
 * returns that choice for every clump index of -1 and passes other indexes through unchanged.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurstHD.GreatWall2
{
	public class GreatWall2MathModel : HydraPhantomMathModel
	{
        //=============Constants==============
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_BASE_CLUMP_CHOICE = "BaseClumpChoice";
        /// <summary>
        /// This key includes a trailing space, and lookups go through this constant.
        /// </summary>
        private const string STR_CONST_FREE_SPINS_AWARDED = "FreeSpinsAwarded ";

        //=============Constructor===============
        public GreatWall2MathModel()
		{
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			// Free is added twice, giving three reel probability keys in the order Main, Free,
			// Free.
			sReelProbKeys.Add(STR_CONST_FREE);
			
            sWeightKeys.Add(STR_CONST_BASE_CLUMP_CHOICE);
			sValueKeys.Add(STR_CONST_FREE_SPINS_AWARDED);
		}

        //=============Helper Functions===============
        private int GetLockedSymbol(bool IsSymbolLocked)
        {
            if (IsSymbolLocked)
            {
                return iLockedSymbol;
            }
            else
            {
                return -1;
            }
        }

        public void SetLockedSymbol(int iLockedSymbolToSet)
        {
            iLockedSymbol = iLockedSymbolToSet;

            // Any negative value, such as -1, clears the lock, while 0 and above lock that symbol.
            if (iLockedSymbol < 0)
            {
                bIsSymbolLocked = false;
            }
            else
            {
                bIsSymbolLocked = true;
            }
        }

        //=============General Functions===============
        public int GetNumberOfFreeSpinsAwarded(int iFreeSpinType)
        {
            switch (iFreeSpinType)
            {
                // Types 1, 2 and 3 read entries 0, 1 and 2 of the FreeSpinsAwarded list; any other
                // type awards 0.
                case 1:
                    return GetArrayListValueAt(STR_CONST_FREE_SPINS_AWARDED, 0);
                    
                case 2:
                    return GetArrayListValueAt(STR_CONST_FREE_SPINS_AWARDED, 1);
                    
                case 3:
                    return GetArrayListValueAt(STR_CONST_FREE_SPINS_AWARDED, 2);
                    
                default:
                    return 0;
            }
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            if (bDoingFreeSpins && bIsSymbolLocked)
            {
                // With bIsSymbolLocked true, this returns iLockedSymbol, which SetLockedSymbol
                // keeps at 0 or above whenever the lock is on.
                iClumpChoice = GetLockedSymbol(bIsSymbolLocked);
            }
            else
            {
                // The base game, or free spins with no lock, draws a fresh weighted choice on
                // every call.
                iClumpChoice = GetWeightTable(STR_CONST_BASE_CLUMP_CHOICE).GetRandomID();
            }

            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            int iClumpRetValue = -1;
            
            // An index of -1 marks a slot that takes this spin's choice. For example, with
            // iClumpChoice 4, index -1 gives 4 and index 2 gives 2.
            if (iClumpIndex == -1)
            {
                iClumpRetValue = iClumpChoice;
            }
            else
            {
                iClumpRetValue = iClumpIndex;
            }

            return iClumpRetValue;
        }

		//=============Variables===============
        int iClumpChoice = -1;
        int iLockedSymbol = -1;
        bool bIsSymbolLocked = false;
    }
}
