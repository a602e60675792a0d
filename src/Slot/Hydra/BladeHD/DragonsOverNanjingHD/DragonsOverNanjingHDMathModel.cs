/*
 * Plans the dragon feature when each spin starts: it decides whether a prize level is won, which
 * reels get dragons and how those dragons spread over a run of respins, then queues one array of
 * six stops per spin. GetNextReelStop hands these stops out for reel set 0, removing each entry
 * once reel 5 is read. InitMathVars must run before the first spin so that dragon positions are
 * loaded. The cheat members let callers force a prize level or a final dragon mask in place of the
 * random draw.
 */
using System.Collections.Generic;


using UnityEngine;
using RENNOTIA.Foundation.Slot;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DragonsOverNanjingHD
{
    public class DragonsOverNanjingHDMathModel : HydraPhantomMathModel
    {
        /// <summary>
        /// Key fragments that are joined into table names, e.g. FS + WIN_TABLE + HYPHEN + 2 gives
        /// "FS_WinTableIndex_2".
        /// </summary>
        protected const string WILD_REEL = "WildDragonReel";
        protected const string WIN_TABLE = "WinTableIndex";
        protected const string FS = "FS_";
        protected const string HYPHEN = "_";
        /// <summary>
        /// Indexed by JackpotLevel minus 3, so levels 3 to 6 pick Low_, Medium_, High_ and Top_.
        /// </summary>
        protected readonly string[] sProgLevel;
        protected const string TRIG = "Chance_BetMult_1";
        protected const string NO_AWARD = "NoAward_";
        protected const string ADDITIONAL = "AdditionalDragons";
        protected const string INITIAL = "InitialDragons";
        protected const string RESPINS = "Respins";
        protected const string WIN_SAP = "WinSAP_";
        protected const string HIGH = "High_";
        protected const string LOW = "Low_";
        protected const string MEDIUM = "Medium_";
        protected const string TOP = "Top_";
        protected const string DRAGON_POS = "DragonPos_R";
        protected const string LOSING_DRAGONS = "LosingDragons_";
        protected const string PRIZES = "Prizes";
        protected const string FS_COUNT = "FreeSpinsAwarded";
        protected const string FS_SCATTER = "FS_Scatter";
        protected const string JACKPOT_LEVEL = "JackpotLevel";

        protected const int REEL_COUNT = 6;

        /// <summary>
        /// Number of candidate masks in LosingDragons_n for each dragon count n from 0 to 4; a
        /// random index below this number picks one of them.
        /// </summary>
        protected readonly int[] iLosingBinCategoryCount = new int[] { 1, 6, 15, 16, 6 };
        protected readonly int[] iWildCountByProg;
        protected int[][] iDragonPositions;

        /// <summary>
        /// One row per prize level, 0 to 9. Each value is a six-bit reel mask in which bit i puts a
        /// dragon on reel i, and one value is picked at random from the row. For example, 63 sets
        /// all six bits and 15 sets reels 0 to 3.
        /// </summary>
        protected int[][] iWinningWildBins = new int[][] {  
                                                            new int[] {56, 57, 58, 59}, 
                                                            new int[] {28, 29},
                                                            new int[] {14, 46},
                                                            new int[] {7, 23, 39, 55},
                                                            new int[] {60},
                                                            new int[] {30},
                                                            new int[] {15},
                                                            new int[] {62},
                                                            new int[] {31},
                                                            new int[] {63} };

        /// <summary>
        /// Shuffled in place while reels are chosen, so it is reset each time a spin is planned.
        /// </summary>
        protected int[] iPowersOfTwo = { 1, 2, 4, 8, 16, 32 };

        protected const int MIN_WILD_TO_RESPIN = 2;

        /// <summary>
        /// Stored dragon positions are one above the reel stop they stand for; the dragon and
        /// non-dragon stop code both subtract one so they agree.
        /// </summary>
        protected const int RELEVANT_OFFSET = -1;

        private bool bIsCheating;
        private int iCheatLevel;
        private int _iCheatFinal;

        /// <summary>
        /// Queue of planned spins of six stops each, filled by OnSpinStarted and drained from the
        /// front by GetNextReelStop.
        /// </summary>
        private List<int[]> iSpinSequence;

        /// <summary>
        /// New dragons per spin in the run; index 0 is the first spin and later indices are
        /// respins.
        /// </summary>
        private int[] iWildReps;

        private long lProgAmountWon;

        protected readonly int[] iProgBoundaries;

        /// <summary>
        /// Reel that carries the free-spin wild dragon, or -1 outside free spins.
        /// </summary>
        protected int iFSWildReel;
        protected int iDragonReelsFinal;

        public DragonsOverNanjingHDMathModel()
        {
            sProgLevel = new string[] { LOW, MEDIUM, HIGH, TOP };

            iDragonPositions = new int[REEL_COUNT][];

            iSpinSequence = new List<int[]>();

            // Added in the same order as the REEL_SET_* ids: Dragon 0, Main 1, Free 2.
            sReelProbKeys.Add("Dragon");
            sReelProbKeys.Add("Main");
            sReelProbKeys.Add("Free");
            sWeightKeys.Add(WILD_REEL);
            sWeightKeys.Add(WIN_TABLE);
            iLosingBinCategoryCount = new int[] { 1, 6, 15, 16, 6 };

            // Per-reel keys are FS_WinTableIndex_i and DragonPos_Ri, plus LosingDragons_i for i
            // from 0 to 4 only, the same range that iLosingBinCategoryCount covers.
            for(int i = 0; i < REEL_COUNT; i++)
            {
                sWeightKeys.Add(FS + WIN_TABLE + HYPHEN + i);
                sValueKeys.Add(DRAGON_POS + i);

                if (i != REEL_COUNT - 1)
                    sValueKeys.Add(LOSING_DRAGONS + i);
            }

            sWeightKeys.Add(TRIG);
            sWeightKeys.Add(FS + TRIG);
            sWeightKeys.Add(NO_AWARD + ADDITIONAL);
            sWeightKeys.Add(NO_AWARD + INITIAL);
            sWeightKeys.Add(NO_AWARD + RESPINS);
            sWeightKeys.Add(WIN_SAP + HIGH + RESPINS);
            sWeightKeys.Add(WIN_SAP + LOW + RESPINS);
            sWeightKeys.Add(WIN_SAP + TOP + RESPINS);
            sWeightKeys.Add(WIN_SAP + MEDIUM + RESPINS);

            sFSKeys.Add(FS_COUNT);
            sFSKeys.Add(FS_COUNT);

            sValueKeys.Add(PRIZES);
            sValueKeys.Add(FS_SCATTER);
            sValueKeys.Add(JACKPOT_LEVEL);
        }

        public override void InitMathVars()
        {
            // The base call loads the tables; the DragonPos lists are then copied into arrays that
            // both stop pickers read on every spin.
            base.InitMathVars();

            for (int i = 0; i < REEL_COUNT; i++)
            {
                iDragonPositions[i] = GetArrayList(DRAGON_POS + i).ToArray();
            }
        }

        protected override void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
        }

        public long GetProgAmmountWon()
        {
            return lProgAmountWon;
        }

        private void OnSpinStarted(SlotEvent e)
        {
            string sProb = "None";

            int iWinWildBin = 0;
            int iWildCount = 0;
            int iWildBin;
            int iReps;
            int iDragonReel;
            int relevantReel = 0;

            var isFreeSets = (e as SlotEventSpinStarted).bFreeSpin;

            if(isFreeSets)
            {
                // Picks the wild reel; the win table is then keyed by the mirrored reel index,
                // e.g. wild reel 1 reads FS_WinTableIndex_4.
                iFSWildReel = GetWeightTable(WILD_REEL).GetRandomID();

                if (GetWeightTable(FS + TRIG).GetRandomID() == 1)
                    sProb = FS + WIN_TABLE + HYPHEN + (REEL_COUNT - 1 - iFSWildReel);
            }
            else
            {
                iFSWildReel = -1;

                if (GetWeightTable(TRIG).GetRandomID() == 1)
                    sProb = WIN_TABLE;
            }

            // Takes the no-prize path when there was no trigger and no level cheat, or when a
            // final-mask cheat is pending, which wins over a level cheat. While the level cheat is
            // on, all remaining spins take the prize path.
            if (((sProb == "None") && (!bIsCheating)) || (iCheatFinal > 0))
            {
                lProgAmountWon = 0;
                if (iCheatFinal > 0)
                {
                    iWildBin = _iCheatFinal;

                    // Redraws until there is at least one respin, so the forced mask spans at
                    // least two spins.
                    do
                    {
                        iReps = GetWeightTable(NO_AWARD + RESPINS).GetRandomID();
                    } while (iReps < 1);

                    // Counts the set bits in the low six, e.g. 0b000101 (5) gives 2. The cheat is
                    // cleared so it applies to one spin start only, and a single-bit mask yields
                    // no dragons.
                    iWildCount = ((_iCheatFinal >> 5) & 1) + ((_iCheatFinal >> 4) & 1) + ((_iCheatFinal >> 3) & 1) + ((_iCheatFinal >> 2) & 1) + ((_iCheatFinal >> 1) & 1) + ((_iCheatFinal >> 0) & 1);
                    _iCheatFinal = 0;
                    if (iWildCount == 1)
                    {
                        iWildBin = 0;
                        iWildCount = 0;
                        iReps = 0;
                    }
                }
                else if (GetWeightTable(NO_AWARD + INITIAL).GetRandomID() == 0)
                {
                    iWildBin = 0;
                    iWildCount = 0;
                    iReps = 0;
                }
                else
                {
                    iReps = GetWeightTable(NO_AWARD + RESPINS).GetRandomID();
                    int iAddReels;
                    // No respin means a single dragon; otherwise there are at least two, plus the
                    // extra count drawn from the table.
                    if (iReps == 0)
                    {
                        iWildCount = 1;
                        iAddReels = 0;
                    }
                    else
                    {
                        iAddReels = GetWeightTable(NO_AWARD + ADDITIONAL).GetRandomID();
                        iWildCount = 2 + iAddReels;
                    }

                    int iBinCatIndex;
                    int iBinCategoryCount;

                    // Random start index among the candidates for this count, e.g. one of 15 when
                    // two dragons fall.
                    iBinCatIndex = UnityEngine.Random.Range(0, iBinCategoryCount = iLosingBinCategoryCount[iWildCount]);
                    iWildBin = GetArrayListValueAt(LOSING_DRAGONS + iWildCount, iBinCatIndex);
                    // In free spins, steps through the candidates cyclically until one includes
                    // the wild reel's bit; if none does, the last one tried is kept.
                    for (int iStep = 1; iStep < iBinCategoryCount && isFreeSets; iStep++)
                    {
                        if ((iWildBin >> iFSWildReel & 1) == 0)
                        {
                            iWildBin = GetArrayListValueAt(LOSING_DRAGONS + iWildCount, (iBinCatIndex + iStep) % iBinCategoryCount);
                        }
                        else { break; }
                    }
                }
            }
            else
            {
                // Prize path: the level comes from the cheat or the table and selects the prize
                // amount, a mask and the respin table.
                iWinWildBin = bIsCheating ? iCheatLevel : GetWeightTable(sProb).GetRandomID();
                lProgAmountWon = GetArrayListValueAt(PRIZES, iWinWildBin);
                iWildBin = iWinningWildBins[iWinWildBin][UnityEngine.Random.Range(0, iWinningWildBins[iWinWildBin].Length)];

                int iProgressive = GetArrayListValueAt(JACKPOT_LEVEL, iWinWildBin);

                for (int i = 0; i < 6; i++)
                    iWildCount += (iWildBin >> i) & 1;

                // For example, JackpotLevel 5 reads WinSAP_High_Respins.
                iReps = GetWeightTable(WIN_SAP + sProgLevel[iProgressive - 3] + RESPINS).GetRandomID();
            }

            // Splits the dragons over 1 + iReps spins: the first spin gets up to two, each later
            // spin gets one while any remain, and the rest go to random spins. With 5 dragons and
            // 2 respins this gives [2,1,1] plus one extra at random, such as [2,2,1].
            iWildReps = new int[iReps + 1];
            iWildReps[0] = iWildCount < 2 ? iWildCount : MIN_WILD_TO_RESPIN;
            iWildCount -= iWildReps[0];

            for (int i = 1; i < iWildReps.Length && iWildCount > 0; iWildCount--, i++)
            {
                iWildReps[i] = 1;
            }

            for (; iWildCount > 0; iWildCount--)
            {
                iWildReps[UnityEngine.Random.Range(0, iWildReps.Length)]++;
            }

            int x;
            int[] reels;
            int iSpinBin;
            int swap;
            int j;
            bool freePlay = isFreeSets;
            iPowersOfTwo = new int[] { 1, 2, 4, 8, 16, 32 };


            // Plans one spin per entry and stops at the first zero, so a run with zero dragons
            // plans no spins here.
            for (j = 0; j < iWildReps.Length && iWildReps[j] > 0; j++)
            {
                reels = new int[6];
                iWildCount = iWildReps[j];
                iWildReps[j] = 0;
                iSpinBin = 0;

                // Walks the reel slots from 5 down, swapping a random earlier bit into the current
                // slot so each reel is examined once; in free spins the first pick is forced to
                // the wild reel. A reel whose bit is still in iWildBin joins this spin and leaves
                // iWildBin, so no reel gets a new dragon twice.
                for (relevantReel = REEL_COUNT - 1; relevantReel >= 0 && iWildCount > 0; relevantReel--)
                {
                    if (freePlay)
                    {
                        x = iFSWildReel;
                        freePlay = false;
                    }
                    else
                    {
                        // Unity's integer Range excludes the upper bound, so x is below
                        // relevantReel, or 0 when relevantReel is 0.
                        x = UnityEngine.Random.Range(0, relevantReel);
                    }

                    iDragonReel = iPowersOfTwo[x];
                    swap = iPowersOfTwo[relevantReel];
                    iPowersOfTwo[x] = swap;
                    iPowersOfTwo[relevantReel] = iDragonReel;

                    if (0 < (iWildBin & iDragonReel))
                    {
                        iWildCount--;
                        iSpinBin |= iDragonReel;
                        iWildBin -= iDragonReel;
                    }
                }

                // Dragon reels get a random dragon stop, and the other reels get a stop that is
                // not a dragon.
                for (int i = 0; i < REEL_COUNT; i++)
                {
                    if ((iSpinBin & (1 << i)) > 0)
                    {
                        reels[i] = iDragonPositions[i][UnityEngine.Random.Range(0, iDragonPositions[i].Length)] + RELEVANT_OFFSET;
                    }
                    else
                    {
                        reels[i] = GetNonDragonStop(i);
                    }
                }

                iSpinSequence.Add(reels);
            }

            // Ends with a dragon-free spin when respins were planned, except after prize level 10,
            // or when no dragon spin was queued, so each call queues at least one spin.
            if ((iReps > 0 && iWinWildBin != DragonsOverNanjingHDEnum.PROG_AWARD_LEVEL_10) || (j == 0))
            {
                reels = new int[6];
                for (relevantReel = 0; relevantReel < REEL_COUNT; relevantReel++)
                {
                    reels[relevantReel] = GetNonDragonStop(relevantReel);
                }
                iSpinSequence.Add(reels);
            }
        }

        /// <summary>
        /// Draws random stops on reel set 0's strip for this reel until one is not a dragon stop;
        /// the reel needs at least one such stop for the loop to end.
        /// </summary>
        protected int GetNonDragonStop(int iReel)
        {
            int pos;
            bool foundDragon;

            do
            {
                foundDragon = false;
                pos = UnityEngine.Random.Range(0, iReelProbs[0][iReel].Length);

                foreach (int k in iDragonPositions[iReel])
                {
                    if (pos == k + RELEVANT_OFFSET)
                    {
                        foundDragon = true;
                        break;
                    }
                }
            } while (foundDragon);

            return pos;
        }

        public override void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted);
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // Reel set 0 is read from the queue. Reels must be read in order ending with reel 5,
            // which removes the entry; other sets use the base model.
            if (iReelSetId == 0)
            {
                int iStop = iSpinSequence[0][iReel];

                if(iReel == REEL_COUNT - 1 && iSpinSequence.Count > 0)
                    iSpinSequence.RemoveAt(0);

                return iStop;
            }

            return base.GetNextReelStop(iReelSetId, iReel);
        }

        /// <summary>
        /// Uses the same Prizes list that sets lProgAmountWon, indexed by prize level.
        /// </summary>
        public long GetProgressivePayOut(int p)
        {
            return GetArrayListValueAt(PRIZES, p);
        }

        public int GetReelNumberWildDragonOn()
        {
            return iFSWildReel;
        }

        /// <summary>
        /// Stays on until DisableDragonCheating is called and replaces the table draw of the prize
        /// level.
        /// </summary>
        public void CheatProgLevel(int iLevel)
        {
            bIsCheating = true;
            iCheatLevel = iLevel;
        }

        public void DisableDragonCheating()
        {
            bIsCheating = false;
        }

        public int[] GetFreeSpinScatterPayArray()
        {
            return GetArrayList(FS_SCATTER).ToArray();
        }

        public int iCheatFinal
        {
            get
            {
                return _iCheatFinal;
            }
        }

        /// <summary>
        /// Flips one reel's bit, so two calls with the same reel cancel out; the mask is used and
        /// cleared at the next spin start.
        /// </summary>
        public void ToggleFinalDragonCheat(int iReel)
        {
            _iCheatFinal ^= 1 << iReel;
        }
    }
}
