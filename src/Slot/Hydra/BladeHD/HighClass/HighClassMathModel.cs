/*
 * A slot math model that registers the reel, weight and value table names it needs in its
 * constructor, then loads the progressive wheel strips and wheel weights in InitMathVars. On each
 * spin, SetHydraClumpSymbols first sets per-spin state: the wild reel flags in free spins, or the
 * progressive clump symbols in the base game. It then calls the base class, and the overridden
 * GetHydraClumpSymbol reads that state by reel set. The remaining public methods look up wheel
 * stops, prizes, jackpots, free spin awards, multipliers and scatter pays in the loaded tables,
 * often through a weighted random pick. InitMathVars must run before any wheel method is used.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.HighClass
{
    using System;
    using System.Collections.Generic;

    public class HighClassMathModel : HydraPhantomMathModel
    {
        //I - Lookups
        const string STR_REELS_MAIN = "Main";
        /// <summary>
        /// The constructor appends 1 to 5 to this prefix to name the five free spin reel sets, for
        /// example "FS_Config3".
        /// </summary>
        const string STR_REELS_FS_PREFIX = "FS_Config";
        const string STR_REELS_PROGRESSIVE = "Progressive";

        /// <summary>
        /// The random ID from this table decides the progressive symbols on the base reels: 0
        /// leaves them off, and any other ID turns them on (see SetHydraClumpSymbols).
        /// </summary>
        const string STR_WEIGHTS_PROG_ON_REELS = "Base_ProgFeature_Index_Bet_1";
        /// <summary>
        /// The constructor registers this prefix with the suffixes 1 to 5.
        /// </summary>
        const string STR_WEIGHTS_PROG_MYSTERY_CREDITS_PREFIX = "ProgFeature_Reveal_Symbol_Table_MYST_CREDITS_1_";
        /// <summary>
        /// The constructor registers this prefix with the suffixes 1 to 5.
        /// </summary>
        const string STR_WEIGHTS_BASE_MYSTERY_SYMBOL_PREFIX = "Base_Reveal_Symbol_Table_MYST_";
        /// <summary>
        /// The constructor registers the suffixes 1 to 5, and "Random" is registered separately;
        /// GetFreeSpinsBonusAward spells these full names out literally.
        /// </summary>
        const string STR_WEIGHTS_FREE_BONUS_PREFIX = "FS_BONUS_1_5_Award_Selected_FSConfig";
        const string STR_WEIGHTS_FREE_RANDOM_INDEX = "FreeSpins_Random_Selection_Index";
        const string STR_WEIGHTS_FREE_3_MULTIPLIER = "FSConfig3_Multiplier";
        const string STR_WEIGHTS_FREE_4_WILD_INDEX = "FSConfig4_WildIndex";
        const string STR_WEIGHTS_FREE_5_WILD_INDEX = "FSConfig5_WildIndex";

        const string STR_VALUES_FREE_SPINS_NUMBER = "NumFreeSpins";
        /// <summary>
        /// Maps a random selection ID to an index into the NumFreeSpins values.
        /// </summary>
        const string STR_VALUES_FREE_SPINS_NUMBER_INDEX = "FreeSpins_Random_Selection_SpinsIndex";
        const string STR_VALUES_FREE_SPINS_RANDOM_SELECTION = "FreeSpins_Random_Selection_Configuration";
        const string STR_VALUES_PROG_VALUE_PREFIX = "BetValueProg";
        const string STR_VALUES_PROG_VALUES = "ProgValues";
        const string STR_VALUES_WHEEL_PRIZES = "WheelPrizeCredits";
        const string STR_VALUES_BONUS_WILD_SCATTER_PAY = "BonusWildScatterPay";
        //II - End Lookups

        //III - New Consts
        const int iNumberOfFreeSpinReels = 5;
        const int iNumberOfMysteryCredits = 5;
        const int iNumberOfMysterySymbols = 5;
        const int iNumberOfProgressiveValues = 5;
        //IV - End New Consts

        //V - Math Model variables initialized here
        int[] iProgTurnedOn = { 19, 20, 21, 22, 23 };
        //V - End Math Model variables initialized here

        //VI - New math Model variables initialized here
        int[] iClumpChoice = new int[5];

        /// <summary>
        /// Holds one strip per jackpot level, filled in InitMathVars; each strip entry is an index
        /// into the WheelPrizeCredits values.
        /// </summary>
        int[][] iWheelProbs;

        /// <summary>
        /// Holds one weight table per jackpot level, whose random ID is the spin offset added in
        /// GetNextWheelStop.
        /// </summary>
        WeightedReelInfo wriWheelWeights;

        /// <summary>
        /// Per-reel wild flags for reel set 4, rebuilt on every SetHydraClumpSymbols call.
        /// </summary>
        List<bool> bIsReelWildTwoWildReels = new List<bool>(5);
        List<bool> bIsReelWildThreeWildReels = new List<bool>(5);
        //VI - End New Math Model variables initialized here

#pragma warning disable CS0414
        private int _iCheatProgTrigger = -1;
#pragma warning restore CS0414
        /// <summary>
        /// Reads as -1 whenever cheating is disabled, so a stored value only takes effect with
        /// cheats on; SetHydraClumpSymbols uses it once and then resets it.
        /// </summary>
        public int iCheatProgTrigger
        {
            get
            {
                if (false == this.bIsCheatingEnabled)
                    return -1;
                return _iCheatProgTrigger;
            }

            set
            {
                _iCheatProgTrigger = value;
            }
        }

        /// <summary>
        /// Adds the main reel key and the fixed table names first, then builds the numbered names
        /// in the loops below.
        /// </summary>
        public HighClassMathModel() : base()
        {
            sReelProbKeys.Add(STR_REELS_MAIN);
            sWeightKeys.Add(STR_WEIGHTS_PROG_ON_REELS);
            sWeightKeys.Add("FS_BONUS_1_5_Award_Selected_FSConfigRandom");
            sWeightKeys.Add(STR_WEIGHTS_FREE_RANDOM_INDEX);
            sWeightKeys.Add(STR_WEIGHTS_FREE_3_MULTIPLIER);
            sWeightKeys.Add(STR_WEIGHTS_FREE_4_WILD_INDEX);
            sWeightKeys.Add(STR_WEIGHTS_FREE_5_WILD_INDEX);
            sValueKeys.Add(STR_VALUES_FREE_SPINS_NUMBER);
            sValueKeys.Add(STR_VALUES_FREE_SPINS_NUMBER_INDEX);
            sValueKeys.Add(STR_VALUES_FREE_SPINS_RANDOM_SELECTION);
            sValueKeys.Add(STR_VALUES_PROG_VALUES);
            sValueKeys.Add(STR_VALUES_WHEEL_PRIZES);
            sValueKeys.Add(STR_VALUES_BONUS_WILD_SCATTER_PAY);

            string sReelNumber, sReelProgCreditLvl, sWeightBaseCreditLvl, sValueBetProgCreditLvl;

            // Each pass adds one free spin reel set key and its matching bonus award weight key;
            // for example, i = 2 adds "FS_Config2".
            for (int i = 1; i <= 5; i++)
            {
                sReelNumber = i.ToString();
                sReelProbKeys.Add(STR_REELS_FS_PREFIX + sReelNumber);
                sWeightKeys.Add(STR_WEIGHTS_FREE_BONUS_PREFIX + sReelNumber);
            }

            for (int i = 1; i <= 5; i++)
            {
                sReelProgCreditLvl = i.ToString();
                sWeightKeys.Add(STR_WEIGHTS_PROG_MYSTERY_CREDITS_PREFIX + sReelProgCreditLvl);
            }

            for (int i = 1; i <= 5; i++)
            {
                sWeightBaseCreditLvl = i.ToString();
                sWeightKeys.Add(STR_WEIGHTS_BASE_MYSTERY_SYMBOL_PREFIX + sWeightBaseCreditLvl);
            }

            for (int i = 1; i <= 5; i++)
            {
                sValueBetProgCreditLvl = i.ToString();
                sValueKeys.Add(STR_VALUES_PROG_VALUE_PREFIX + sValueBetProgCreditLvl);
            }
        }

        /// <summary>
        /// Returns the smallest entry; for example, {3, 1, 2} gives 1. A null or empty list returns
        /// the negated cast of 2^32 rather than a list value.
        /// </summary>
        private int FindMinimumIntegerInList(List<int> iList)
        {
            if ((iList == null) || (iList.Count <= 0))
                return (-(int)UnityEngine.Mathf.Pow(2f, 32f));

            int iCurrentMin = iList[0];
            foreach (int i in iList)
            {
                if (i < iCurrentMin)
                    iCurrentMin = i;
            }
            return iCurrentMin;
        }

        public override void InitMathVars()
        {
            base.InitMathVars();
            // Both the strips and the weights are stored under "Progressive" and indexed by
            // jackpot level.
            iWheelProbs = mathLoader.GetReelProbs(STR_REELS_PROGRESSIVE);
            wriWheelWeights = mathLoader.GetWeightedReelInfo(STR_REELS_PROGRESSIVE);
        }

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            int iProgOnRow = 0;
            int iFreeSpinsReel2 = 0;
            int iFreeSpinsReel3 = 0;

            // clear the reel wild two wild / 3 vectors to ensure no funny business
            bIsReelWildTwoWildReels.Clear();
            bIsReelWildThreeWildReels.Clear();

            // default to not wildizing any reels
            bIsReelWildTwoWildReels = new List<bool>() { false, false, false, false, false };
            bIsReelWildThreeWildReels = new List<bool>() { false, false, false, false, false };

            if (bDoingFreeSpins)
            {
                // first choose the integer for FSConfig4_WildIndex
                iFreeSpinsReel2 = this.GetWeightTable(STR_WEIGHTS_FREE_4_WILD_INDEX).GetRandomID();
                bIsReelWildTwoWildReels = IntToBoolVector(iFreeSpinsReel2, 5);

                // next choose the integer for FSConfig5_WildIndex
                iFreeSpinsReel3 = this.GetWeightTable(STR_WEIGHTS_FREE_5_WILD_INDEX).GetRandomID();
                bIsReelWildThreeWildReels = IntToBoolVector(iFreeSpinsReel3, 5);
            }

            if (false == bDoingFreeSpins)
            {
                //Here is where the progressives are chosen for the base reels. So do not make random choices for base symbols in free spins!
                iProgOnRow = this.GetWeightTable(STR_WEIGHTS_PROG_ON_REELS).GetRandomID();

                // This only replaces the random pick when cheating is enabled, because the getter
                // returns -1 otherwise.
                if (iCheatProgTrigger != -1) // CHEATS!
                {
                    iProgOnRow = iCheatProgTrigger;
                }

                for (int i = 0; i < 5; i++)
                {
                    if (iProgOnRow == 0)
                    {
                        iClumpChoice[i] = 18;
                    }
                    else
                    {
                        iClumpChoice[i] = iProgTurnedOn[i];
                    }
                }
                // Reset cheat
                iCheatProgTrigger = -1;
            }

            // The base call comes after the state is set so that GetHydraClumpSymbol sees this
            // spin's choices.
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /// <summary>
        /// For reel set 0, a negative clump index becomes this reel's progressive choice. For reel
        /// sets 4 and 5, a flagged reel turns clump index 17 into 24 and any other index into 0,
        /// while unflagged reels use the base result. All other reel sets use the base result.
        /// </summary>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
            if (iReelSetId == 0) // Base game reels
            {
                return iClumpIndex < 0 ? iClumpChoice[iReel] : base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
            }
            else if (iReelSetId == 4) // FG 4 Reels
            {
                // The flag lists hold five entries, so iReel must be between 0 and 4.
                if (bIsReelWildTwoWildReels[iReel] && iClumpIndex == 17)
                {
                    return 24;
                }
                return bIsReelWildTwoWildReels[iReel] ? 0 : base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
            }
            else if (iReelSetId == 5) // FG 5 Reels
            {
                if (bIsReelWildThreeWildReels[iReel] && iClumpIndex == 17)
                {
                    return 24;
                }
                return bIsReelWildThreeWildReels[iReel] ? 0 : base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
            }

            return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
        }

        /// <summary>
        /// Returns the stop index on the strip for iJackpotLevel. A cheat stop of 0 or more, with
        /// cheating enabled, is returned as given.
        /// </summary>
        public int GetNextWheelStop(int iJackpotLevel, List<int> iRowsContainingTriggerSymbols, int iCheatStop = -1)
        {
            if (iCheatStop >= 0 && this.bIsCheatingEnabled)
            {
                // Cheat code
                return iCheatStop;
            }

            // The offset is the lowest trigger row minus one; for example, rows {2, 4} give an
            // offset of 1.
            var iPrizesInRows = FindMinimumIntegerInList(iRowsContainingTriggerSymbols) - 1;
            var iWheelSpinSum = wriWheelWeights.pwtWeights[iJackpotLevel].GetRandomID();
            var iWheelLength = iWheelProbs[iJackpotLevel].Length;

            // Sum is stops contributed by nth prize + random spin sum
            var iStop = (iWheelSpinSum + iPrizesInRows + iWheelLength) % iWheelLength;

            return iStop;
        }

        public int GetPrizeForWheelStop(int iJackpotLevel, int iStop)
        {
            // The strip entry at the stop is used as the index into the WheelPrizeCredits values.
            return GetArrayListValueAt(STR_VALUES_WHEEL_PRIZES, iWheelProbs[iJackpotLevel][iStop]);
        }

        public int[] GetWheelStripArray(int iJackpotLevel)
        {
            // Returns the stored array itself, so a caller that changes it also changes later
            // stops and prizes.
            return iWheelProbs[iJackpotLevel];
        }

        public int GetJackpotPrize(int iJackpotLevel)
        {
            // Accepts levels 0 through 5 and returns -1 for any other level.
            if (iJackpotLevel < 0 || iJackpotLevel > 5)
            {
                return -1;
            }
            else
            {
                return GetArrayListValueAt(STR_VALUES_PROG_VALUES, iJackpotLevel);
            }
        }

        /// <summary>
        /// -1 selects the Random table, and 1 to 5 select the per-config tables; any other value
        /// matches no case and returns 0.
        /// </summary>
        public int GetFreeSpinsBonusAward(int iChosenGameType)
        {
            int iRandomID = 0;

            if (iChosenGameType == -1)
            {
                //Set to 999 (or really any value that doesn't land in "switch case range") to select from the Random set
                iChosenGameType = 999;
            }

            switch (iChosenGameType)
            {
                case 1:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfig1").GetRandomID();
                    break;
                case 2:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfig2").GetRandomID();
                    break;
                case 3:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfig3").GetRandomID();
                    break;
                case 4:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfig4").GetRandomID();
                    break;
                case 5:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfig5").GetRandomID();
                    break;
                case 999:
                    iRandomID = this.GetWeightTable("FS_BONUS_1_5_Award_Selected_FSConfigRandom").GetRandomID();
                    break;
            }

            return iRandomID;
        }

        public int GetNumberOfFreeSpins(int iChosenGameType)
        {
            // The game type is used directly as the index into NumFreeSpins.
            return GetArrayListValueAt(STR_VALUES_FREE_SPINS_NUMBER, iChosenGameType);
        }

        public int[] GetFreeSpinsRandomGameType()
        {
            int iRandomID = GetWeightTable(STR_WEIGHTS_FREE_RANDOM_INDEX).GetRandomID();
            int iNumberOfFreeSpins;
            int iGameType;

            // The same random ID indexes both the spins-index table and the game type table, which
            // keeps the type and spin count paired. The spin count goes through one more lookup,
            // for example ID 2 → SpinsIndex[2] → NumFreeSpins at that index.
            int iNumberOfFreeGameIndex = GetArrayListValueAt(STR_VALUES_FREE_SPINS_NUMBER_INDEX, iRandomID);
            iNumberOfFreeSpins = GetArrayListValueAt(STR_VALUES_FREE_SPINS_NUMBER, iNumberOfFreeGameIndex);
            iGameType = GetArrayListValueAt(STR_VALUES_FREE_SPINS_RANDOM_SELECTION, iRandomID);

            // Returns the game type first and the spin count second.
            return new int[2] { iGameType, iNumberOfFreeSpins };
        }

        public int GetFreeSpinsMultiplier(int iGameType)
        {
            int iMultiplier = 1;
            if (iGameType == 3) // Game Type 3 has a multiplier
            {
                // The multiplier is the weighted random ID itself; every other game type keeps 1.
                iMultiplier = this.GetWeightTable(STR_WEIGHTS_FREE_3_MULTIPLIER).GetRandomID();
            }
            return iMultiplier;
        }

        public List<bool> GetFreeSpinsWildReels(int iGameType)
        {
            if (iGameType == 4) //Get Wild Index vector for Game Type 4
            {
                // Returns the flags chosen by the last free spin call to SetHydraClumpSymbols;
                // these are the same list objects, not copies.
                return bIsReelWildTwoWildReels;
            }
            else if (iGameType == 5) //Get Wild Index vector for Game Type 5
            {
                return bIsReelWildThreeWildReels;
            }
            else
            {
                return new List<bool>() { false, false, false, false, false };
            }
        }

        public int GetBonusWildScatterPay(int iNumberOfBonusSymbolsLanded)
        {
            // The number of bonus symbols landed is used directly as the index into the pay
            // values.
            return GetArrayListValueAt(STR_VALUES_BONUS_WILD_SCATTER_PAY, iNumberOfBonusSymbolsLanded);
        }
    }
}
