/*
 * Supplies the Shoji reel and feature math on top of HydraPhantomMathModel. The constructor
 * registers the reel probability, weight table, free spin and value keys the base class reads.
 * GetNextReelStop ties every stop of reel sets above 1 to their first reel. GetShojiReels draws,
 * from a weight table, which of the five reels open. bOpenShojiReels is shared state:
 * GetShojiReels rewrites it and SetAllDoorsOpen sets every entry, while SetLockedShoji stores the
 * last draw so the next free spin draw reads the matching ExpandReels_ table.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    public class ShojiMathModel : HydraPhantomMathModel
    {
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_MAIN_SHOJI = "ShojiMain";
        private const string STR_CONST_FREE_SHOJI = "ShojiFree";
        private const string STR_CONST_FS_EXPAND = "ExpandReels_";
        private const string STR_CONST_EXPAND = "ShojiReveals_Base";
        private const int SCREEN_COMB_COUNT = 32;

        private const int SHOJI_REEL_OFFSET = 2;

        private int[] iCurrentStops;
        private int iShojiBinRep;
        private int iShojiBinRepFSExpanded;
        private bool[] bOpenShojiReels;
        
        public ShojiMathModel() : base()
        {
            iCurrentStops = new int[4];
            bOpenShojiReels = new bool[5];
            
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);
            sReelProbKeys.Add(STR_CONST_MAIN_SHOJI);
            sReelProbKeys.Add(STR_CONST_FREE_SHOJI);
            
            sWeightKeys.Add(STR_CONST_EXPAND);
            // Registers ExpandReels_1 to ExpandReels_31, one key for each nonzero five-bit door
            // pattern.
            for (int i = 1; i < SCREEN_COMB_COUNT; i++)
            {
                sWeightKeys.Add(STR_CONST_FS_EXPAND + i);    
            }
            
            
            sFSKeys.Add("FS Count");
            sFSKeys.Add("FS Count");

            sValueKeys.Add("FS Trigger Pay");
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int iStop = base.GetNextReelStop(iReelSetId, iReel);
            int iNumSymbols = iReelProbs[iReelSetId][iReel].Length;
            // Handle Rows
            if( iReelSetId > 1 )
            {
                // Reel 0 keeps its drawn stop and stores it; each later reel sits 2 positions per
                // reel index past that stop, wrapping at its probability array length. Reel 0 must
                // therefore be asked first in each spin. For example, stop 10 on a 30-entry reel
                // gives reel 3 (10 + 6) % 30 = 16.
                if (iReel == 0)
                {
                    iStop = iCurrentStops[iReelSetId] = iStop;
                }
                else
                {
                    iStop = (iCurrentStops[iReelSetId] + SHOJI_REEL_OFFSET * iReel) % iNumSymbols;
                }
            }
            else
            {
                return iStop;
            }
            
            return iStop;
        }

        public int[] GetBonusTriggerPay()
        {
            PhantomArrayList<int> pal = GetArrayList("FS Trigger Pay");

            int iCnt = pal.Size();
            int[] iRetVal = new int[iCnt];
            for (int i = 0; i < iCnt -1 ; i++)
            {
                iRetVal[i] = pal.At(i + 1);
            }

            return iRetVal;
        }

        #region Shoji

        public bool[] GetShojiReels(bool bDoingFreeSpins)
        {
            int bNumOfReels = 5;
            
            if(bDoingFreeSpins)
            {
                iShojiBinRep = (pwtWeightTables.Get(STR_CONST_FS_EXPAND + iShojiBinRepFSExpanded) as PhantomWeightTable).GetRandomID(); 
            }
            else
            {
                iShojiBinRep = (pwtWeightTables.Get(STR_CONST_EXPAND) as PhantomWeightTable).GetRandomID();    
            }

            // Bit i of the draw opens reel 4 - i, so the highest bit maps to reel 0. For example,
            // a draw of 5 (binary 00101) opens reels 4 and 2 and closes the rest.
            for( int i = 0; i < bNumOfReels; i++ )
            {
                bOpenShojiReels[bNumOfReels - 1 - i] = ((iShojiBinRep >> i) & 1) == 1;
            }

            // Returns the field itself, so later calls and SetAllDoorsOpen change the array a
            // caller already holds.
            return bOpenShojiReels;
        }

        public void SetLockedShoji()
        {
            iShojiBinRepFSExpanded = iShojiBinRep;
        }

        public void SetAllDoorsOpen()
        {
            for( int i = 0; i < 5; i++ )
            {
                bOpenShojiReels[i] = true;
            }
        }
        #endregion
    }
}
