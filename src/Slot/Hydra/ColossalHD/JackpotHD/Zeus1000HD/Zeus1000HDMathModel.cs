using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
    // Token: 0x0200006C RID: 108
    public class Zeus1000HDMathModel : HydraPhantomMathModel
    {
        // Token: 0x040002A9 RID: 681
        private const string ZEUS_ADDED = "Zeus_Added";

        // Token: 0x040002AA RID: 682
        private const string FORCED_FEATURE_PREFIX = "FS_FeaturesToPlayForBonusCode_";

        // Token: 0x040002AB RID: 683
        private const string FS_COUNT = "FS_Count";

        // Token: 0x040002AC RID: 684
        private const string SCATTER_PAY = "Bonus_Pay";

        // Token: 0x040002AD RID: 685
        private const string ZEUS_IN_A_ROW_PREFIX = "freespin_ClumpLength_";

        // Token: 0x040002AE RID: 686
        private const string SYMBOLS_SKIPPED_PREFIX = "SkipLength_";

        // Token: 0x040002AF RID: 687
        private const string INSERT_AT_PREFIX = "InsertionPoints_";

        // Token: 0x040002B0 RID: 688
        private const int MAX_BONUS_LANDED = 6;

        // Token: 0x040002B3 RID: 691
        private const int REEL_COUNT = 10;

        // Token: 0x040002B5 RID: 693
        private const int REEL_SET_FREE = 1;

        // Token: 0x040002B6 RID: 694
        private const int REEL_SET_UPGRADE = 2;

        // Token: 0x040002B8 RID: 696
        private const int STATE_CALC_QUOTIENT = 100;

        // Token: 0x040002B9 RID: 697
        private const int FULL_REEL_ZEUS_COUNT = 4;

        // Token: 0x040002BA RID: 698
        private const int ROW_OFFSET = -1;

        // Token: 0x040002BC RID: 700
        private const int FIRST_REEL_ID = 0;

        // Token: 0x040002BE RID: 702
        private const int DO_IT = 1;

        // Token: 0x040002C3 RID: 707
        private int[] iForcedSpinsArray;

        // Token: 0x040002C4 RID: 708
        private int iSpin;

        // Token: 0x040002C5 RID: 709
        private string[] sReelSets = new string[3]
        {
            "Main",
            "Free",
            "Upgrade"
        };

        // Token: 0x0600039D RID: 925 RVA: 0x00007A30 File Offset: 0x00005C30
        public Zeus1000HDMathModel()
        {
            // Reel sets are registered in id order: Main is 0, Free is 1, Upgrade is 2.
            for (int i = 0; i < sReelSets.Length; i++)
            {
                sReelProbKeys.Add(sReelSets[i]);
            }

            sWeightKeys.Add(ZEUS_ADDED);
            // Forced-feature tables exist only for 3 to 6 bonus symbols landed.
            for (int j = 3; j <= 6; j++)
            {
                sWeightKeys.Add(FORCED_FEATURE_PREFIX + j);
            }

            sValueKeys.Add(FS_COUNT);
            sValueKeys.Add(SCATTER_PAY);
            // There are three per-reel values for each of the ten reels, giving the clump length,
            // the gap after it, and the first insertion point.
            for (int k = 0; k < 10; k++)
            {
                sValueKeys.Add(ZEUS_IN_A_ROW_PREFIX + k);
                sValueKeys.Add(SYMBOLS_SKIPPED_PREFIX + k);
                sValueKeys.Add(INSERT_AT_PREFIX + k);
            }

            sFSKeys.Add(FS_COUNT);
            sFSKeys.Add(FS_COUNT);
        }

        // Token: 0x0600039E RID: 926 RVA: 0x00007BA8 File Offset: 0x00005DA8
        public int SetupFreespinVariables(int iBonusCount)
        {
            // Picks how many spins of this bonus are forced, then scatters that many 1s across the
            // spin array. For example, 8 spins with 2 forced gives six 0s and two 1s in random
            // order.
            int freeSpinCount = nFreeSpins[iBonusCount];
            int forcedSpinCount = GetWeightTable(FORCED_FEATURE_PREFIX + iBonusCount).GetRandomID();
            iForcedSpinsArray = new int[freeSpinCount];
            iSpin = 0;
            for (int i = 0; i < forcedSpinCount; i++)
            {
                iForcedSpinsArray[i] = 1;
            }

            RandomizeArray(iForcedSpinsArray);
            return freeSpinCount;
        }

        // Token: 0x0600039F RID: 927 RVA: 0x00007C00 File Offset: 0x00005E00
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            int result = base.GetNextReelStop(iReelSetId, iReel);
            // Only reel 0 of the free set is forced, and each call consumes one array entry, so
            // the array must be set up before free spins start; a retrigger's spins past its end
            // are not forced.
            if (iReelSetId == 1 && iReel == 0 && iSpin < iForcedSpinsArray.Length && iForcedSpinsArray[iSpin++] == 1)
            {
                return FindStopWithFullReelZeus(iReelProbs[1]);
            }

            return result;
        }

        // Token: 0x060003A0 RID: 928 RVA: 0x00007C4C File Offset: 0x00005E4C
        private int FindStopWithFullReelZeus(int[][] iReelProbsIn)
        {
            int zeusInARow = 0;
            int reelLength = iReelProbsIn[0].Length;
            int position = UnityEngine.Random.Range(0, reelLength);
            // Scans forward cyclically for four consecutive Zeus symbols, plain or added. If no
            // such run exists, it never ends.
            while (zeusInARow != 4)
            {
                int symbol = iReelProbsIn[0][position++ % reelLength];
                if (symbol == 1 || symbol == 11)
                {
                    zeusInARow++;
                }
                else
                {
                    zeusInARow = 0;
                }
            }

            // Steps back to one before the run's start, so the four Zeus symbols fill the visible
            // rows. For example, with length 50, if position is 12 after the run 8-11, the result
            // is (12-4-1+50)%50 = 7.
            return (position - 4 + -1 + reelLength) % reelLength;
        }

        // Token: 0x060003A1 RID: 929 RVA: 0x00007CB3 File Offset: 0x00005EB3
        public int[][] GetFreeSpinReelProbs()
        {
            return iReelProbs[1];
        }

        // Token: 0x060003A2 RID: 930 RVA: 0x00007CC0 File Offset: 0x00005EC0
        public Zeus1000HDUpgradeSpinInfo GetUpgradedReelSetInfoForSpin()
        {
            int zeusAddedState = GetWeightTable(ZEUS_ADDED).GetRandomID();
            // The state's hundreds digit is the number of clumps to insert; for example, 300 gives
            // 3.
            int clumpCount = zeusAddedState / STATE_CALC_QUOTIENT;
            int[][] reels = new int[10][];
            for (int i = 0; i < 10; i++)
            {
                int sourceIndex;
                int originalLength = iReelProbs[2][i].Length;
                int insertAt = GetArrayListValueAt(INSERT_AT_PREFIX + i, 0);
                int zeusInARow = GetArrayListValueAt(ZEUS_IN_A_ROW_PREFIX + i, 0);
                int symbolsSkipped = GetArrayListValueAt(SYMBOLS_SKIPPED_PREFIX + i, 0);
                // The reel grows by one clump length for each inserted clump. For example, a
                // 40-symbol reel with a clump of 4 and 3 clumps becomes 52 long.
                reels[i] = new int[originalLength + zeusInARow * clumpCount];
                int clumpIndex = 0;
                for (int j = (sourceIndex = 0); j < reels[i].Length; j++)
                {
                    // A new clump starts at insertAt and then every clump-plus-skip positions
                    // after it.
                    clumpIndex += ((0 <= j - insertAt && (j - insertAt) % (zeusInARow + symbolsSkipped) == 0) ? 1 : 0);
                    if (j - (insertAt + (clumpIndex - 1) * (zeusInARow + symbolsSkipped)) - zeusInARow < 0 && 0 < clumpIndex && clumpIndex <= clumpCount)
                    {
                        // Reels 0-4 get the main added-Zeus id 11, and reels 5-9 get the colossal
                        // id 25.
                        reels[i][j % reels[i].Length] = ((i < 5) ? 11 : 25);
                    }
                    else
                    {
                        // The source copy is read in order, and only at positions that are not
                        // filled by a clump.
                        reels[i][j % reels[i].Length] = iReelProbsCopy[2][i][sourceIndex++];
                    }
                }
            }

            return new Zeus1000HDUpgradeSpinInfo(reels, GetReelStopsForReels(reels), clumpCount);
        }

        // Token: 0x060003A3 RID: 931 RVA: 0x00007DD0 File Offset: 0x00005FD0
        private int[] GetReelStopsForReels(int[][] iReelsIn)
        {
            int[] stops = new int[iReelsIn.Length];
            // Only the first reel is placed on a full run of Zeus symbols, and the rest stop at
            // random positions.
            stops[0] = FindStopWithFullReelZeus(iReelsIn);
            for (int i = 1; i < stops.Length; i++)
            {
                stops[i] = Random.Range(0, iReelsIn[i].Length);
            }

            return stops;
        }

        // Token: 0x060003A4 RID: 932 RVA: 0x00007E14 File Offset: 0x00006014
        public int[] GetScatterPayout(int iSymbolType)
        {
            return GetArrayList(SCATTER_PAY).ToArray();
        }
    }
}
