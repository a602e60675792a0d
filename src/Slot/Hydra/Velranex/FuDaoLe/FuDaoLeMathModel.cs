/*
 * Supplies the random outcomes for this slot on top of HydraPhantomMathModel, reading named weight
 * tables and value lists registered in the constructor. Before clump symbols are placed,
 * SetHydraClumpSymbols rolls the progressive level, the envelope-feature flag and the clump
 * choice. GetHydraClumpSymbol then uses the flag to keep envelope symbols off the first reel when
 * the feature is not due. GetNextReelStop picks weighted stops for the main or free-spin reel set,
 * and GetJackpotMatchingPickScript builds a pick-em prize sequence ending on the rolled
 * progressive level.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe {
    public class FuDaoLeMathModel : HydraPhantomMathModel {
        private int iPickProgLevel;
        private bool bWillTriggerEnvelopeFeature;
        private int iClumpChoice = -1;
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_BASE_CLUMP_CHOICE = "BaseClumpChoice";
        private const string STR_CONST_FS_CLUMP_CHOICE = "FSClumpChoice";
        private const string STR_CONST_PROGRESSIVE_PICK_WEIGHTS = "ProgressivePickWeights";
        private const string STR_CONST_BANK_PROGRESSIVE_WEIGHTS = "BankProgressiveWeight";
        private const string STR_CONST_PROGRESSIVE_LEVEL_WEIGHT = "ProgressiveLevelWeight";
        private const string STR_CONST_BANKPROGRESSIVE_PRIZE_VALUES = "BankProgressivePrizeValues";
        private const string STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES = "ProgressivePickPrizeValues";
        private const string STR_CONST_BONUS_SYMBOL_PAY = "BonusSymbolPay";
        private string[] strMainWeightedReels = new string[] { "MainWeightedReel1", "MainWeightedReel2", "MainWeightedReel3", "MainWeightedReel4", "MainWeightedReel5" };
        private string[] strFSWeightedReels = new string[] { "FSWeightedReel1", "FSWeightedReel2", "FSWeightedReel3", "FSWeightedReel4", "FSWeightedReel5" };
        private const int NUM_REELS = 5;

        /// <summary>
        /// Adds every table name this model later looks up through GetWeightTable, GetArrayList and
        /// GetArrayListValueAt, including one main and one free-spin weight table per reel.
        /// </summary>
        public FuDaoLeMathModel(){
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);
            for (int i = 0; i < NUM_REELS; i++) {
                sWeightKeys.Add(strMainWeightedReels[i]);
                sWeightKeys.Add(strFSWeightedReels[i]);
            }
            sWeightKeys.Add(STR_CONST_BASE_CLUMP_CHOICE);
            sWeightKeys.Add(STR_CONST_FS_CLUMP_CHOICE);
            sWeightKeys.Add(STR_CONST_PROGRESSIVE_PICK_WEIGHTS);
            sWeightKeys.Add(STR_CONST_BANK_PROGRESSIVE_WEIGHTS);
            sWeightKeys.Add(STR_CONST_PROGRESSIVE_LEVEL_WEIGHT);
            sValueKeys.Add(STR_CONST_BANKPROGRESSIVE_PRIZE_VALUES);
            sValueKeys.Add(STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES);
            sValueKeys.Add(STR_CONST_BONUS_SYMBOL_PAY);
        }

        public bool WillTriggerEnvelopeFeature {
            get { return bWillTriggerEnvelopeFeature; }
            // The setter ignores the assigned value and stores a fresh roll from
            // ShouldWeTriggerEnvelopeFeature.
            set { bWillTriggerEnvelopeFeature = ShouldWeTriggerEnvelopeFeature(); }
        }

        public int ProgressiveLevel {
            get { return iPickProgLevel; }
            set { iPickProgLevel = value; }
        }

        /// <summary>
        /// Reel set 0 uses the main tables and any other id uses the free-spin ones. The weighted
        /// ID is shifted back two positions with wraparound: on a 40-position strip, ID 10 gives
        /// stop 8 and ID 0 gives stop 38.
        /// </summary>
        public override int GetNextReelStop(int iReelSetId, int iReel) {
            int numSymbolPositions = iReelProbs[iReelSetId][iReel].Length;
            string strReelWeights = iReelSetId == 0 ? strMainWeightedReels[iReel] : strFSWeightedReels[iReel];
            int randomID = GetWeightTable(strReelWeights).GetRandomID();
            int sixthReel = 2;
            return (randomID + numSymbolPositions - sixthReel) % numSymbolPositions;
        }

        /// <summary>
        /// Rolls the progressive level and envelope flag before the clump choice, so these values
        /// are in place before base.SetHydraClumpSymbols runs.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins) {
            SetProgLevel();
            WillTriggerEnvelopeFeature = ShouldWeTriggerEnvelopeFeature();
            string strClumpSymbol = bDoingFreeSpins ? STR_CONST_FS_CLUMP_CHOICE : STR_CONST_BASE_CLUMP_CHOICE;
            iClumpChoice = GetWeightTable(strClumpSymbol).GetRandomID();
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /// <summary>
        /// On reel 0 only, and only when the feature is not triggering, envelope symbols 16 to 19
        /// are swapped for their base symbols; the envelope bonus looks for 16 to 19 on reels 0 and
        /// 4.
        /// </summary>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel) {
            if (iReel == 0 && !bWillTriggerEnvelopeFeature && SymbolIsAnEnvelope(iClumpIndex))    {               
                return MapEnvelopeSymbolIDToBaseSymbolID(iClumpIndex);
            }
            return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
        }

        /// <summary>
        /// Returns -1 until the first SetHydraClumpSymbols call.
        /// </summary>
        public int GetSymbolToReveal() {
            return iClumpChoice;
        }

        public int[] GetBonusSymbolPay() {
            return GetArrayList(STR_CONST_BONUS_SYMBOL_PAY).ToArray();
        }

        /// <summary>
        /// For each prize ID from 1 upward, adds as many copies of its prize value as its pick
        /// weight; ID 0 is skipped. With weights 3 and 2 for IDs 1 and 2, the list holds three
        /// prize-1 and two prize-2 entries before shuffling.
        /// </summary>
        public PhantomPickemPrizeList GetJackpotMatchingPickScript() {
            int i = 0;
            int j = 0;
            PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
            for (i = 1; i < GetArrayList(STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES).Size(); i++) {
                int weightForUniqueID = GetWeightTable(STR_CONST_PROGRESSIVE_PICK_WEIGHTS).GetWeightForUniqueID(i);
                for (j = 0; j < weightForUniqueID; j++) {
                    phantomPickemPrizeList.AddPrize(GetArrayListValueAt(STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES, i), i);
                }
            }
            phantomPickemPrizeList.Shuffle();
            return GenerateResultScript(phantomPickemPrizeList);
        }

        public long GetProgressivePrizeValue(int iProgressiveLevel) {
            return GetArrayListValueAt(STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES, iProgressiveLevel);
        }

        public long GetBankProgressivePrize() {
            return GetArrayListValueAt(STR_CONST_BANKPROGRESSIVE_PRIZE_VALUES, 1);
        }

        /// <summary>
        /// True for any rolled ID other than 0.
        /// </summary>
        public bool ShouldWeTriggerEnvelopeFeature() {
            return !(GetWeightTable(STR_CONST_BANK_PROGRESSIVE_WEIGHTS).GetRandomID() == 0);
        }

        /// <summary>
        /// True whenever the level rolled in SetHydraClumpSymbols is non-zero.
        /// </summary>
        public bool ShouldWeTriggerProgressivePickem() {
            return !(iPickProgLevel == 0);
        }

        private void SetProgLevel()
        {
            iPickProgLevel = GetWeightTable(STR_CONST_PROGRESSIVE_LEVEL_WEIGHT).GetRandomID();
        }

        /// <summary>
        /// Draws prizes.Count items via GetNext, keeping each prize type up to twice. When a draw's
        /// type already has two and the rolled level also has two, a third prize of that level is
        /// appended and the script ends; an over-limit draw before that point is dropped. With
        /// level 2 and draws 1,2,1,2,3,1, the result is 1,2,1,2,3 followed by a level-2 prize.
        /// numPrizesAwarded has five slots, so prize types are expected to fall in 0 to 4.
        /// </summary>
        private PhantomPickemPrizeList GenerateResultScript(PhantomPickemPrizeList ppplGen)
        {
            int i = 0;
            int[] numPrizesAwarded = new int[5];
            PhantomPickemPrizeList phantomPickemPrizeList = new PhantomPickemPrizeList();
            for (i = 0; i < ppplGen.prizes.Count; i++)
            {
                PhantomPickemPrize next = ppplGen.GetNext();
                if (numPrizesAwarded[next.iPrizeType] < 2)
                {
                    phantomPickemPrizeList.Add(next);
                    numPrizesAwarded[next.iPrizeType]++;
                }
                else if (numPrizesAwarded[iPickProgLevel] == 2)
                {
                    phantomPickemPrizeList.AddPrize(GetArrayListValueAt(STR_CONST_PROGRESSIVE_PICK_PRIZE_VALUES, iPickProgLevel), iPickProgLevel);
                    break;
                }

            }
            return phantomPickemPrizeList;
        }

        private bool SymbolIsAnEnvelope(int iSymbolIndex)
        {
            if (iSymbolIndex == 16 || iSymbolIndex == 17 || iSymbolIndex == 18 || iSymbolIndex == 19)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 18 and 19 both map to 15, 17 maps to 14 and 16 maps to 13; any other ID comes back
        /// unchanged.
        /// </summary>
        private int MapEnvelopeSymbolIDToBaseSymbolID(int iEnvelopeSymbolID)
        {
            switch (iEnvelopeSymbolID)
            {
                case 18:
                case 19:
                    {
                        return 15;
                    }
                case 17:
                    {
                        return 14;
                    }
                case 16:
                    {
                        return 13;
                    }
                default:
                    {
                        return iEnvelopeSymbolID;
                    }
            }
        }
    }
}
