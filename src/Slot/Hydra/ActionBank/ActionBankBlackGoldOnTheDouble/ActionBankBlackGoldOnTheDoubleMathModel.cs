/*
 * Supplies random outcomes for this game's features on top of the inherited math model: action
 * bank and jackpot match prize lists, credit awards, ladder and jackpot values, mixed bar pays and
 * hot zone wild positions. The constructor adds the reel, weight, value and free spin keys to
 * inherited lists, and each getter reads a table by one of those constants. Two cheat properties
 * can force the action bank's first prize or the jackpot match winner; their default of -1 leaves
 * the draws random.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble
{
    public class ActionBankBlackGoldOnTheDoubleMathModel : HydraPhantomMathModel
    {
        const string ACTION_BANK_SCENARIO_WEIGHTS = "ActionBank_ScenarioWeights";
        const string ACTION_BANK_CREDITS_WEIGHTS = "ActionBank_CreditPrize";
        const string JACKPOT_SELECT_WEIGHTS = "JackpotMatch_WinSelect";
        const string HOT_ZONE_PATTERN_WEIGHTS = "HotZone_PatternSelect";
        const string JACKPOT_VALUES = "JackpotValues";
        const string LADDER_PRIZE_VALUES = "LadderPrizes";
        const string MIXED_BAR_VALUES = "MixedBarPays";
        //================================================ MEMBERS ================================================
        int _iCheatActionBankFeature = -1;
        int _iCheatJackpotMatchWinningType = -1;

        //=============================================== PROPERTIES ==============================================
        public int CheatActionBankFeature
        {
            set { _iCheatActionBankFeature = value; }
            get { return _iCheatActionBankFeature; }
        }
        public int CheatJackpotMatchWinningType
        {
            set { _iCheatJackpotMatchWinningType = value; }
            get { return _iCheatJackpotMatchWinningType; }
        }

        //============================================ PUBLIC FUNCTIONS ============================================
        public ActionBankBlackGoldOnTheDoubleMathModel()
            : base()
        {
            sReelProbKeys.Add("Main");
            sReelProbKeys.Add("Free");
            sReelProbKeys.Add("ActionBank");

            sWeightKeys.Add(ACTION_BANK_SCENARIO_WEIGHTS);
            sWeightKeys.Add(ACTION_BANK_CREDITS_WEIGHTS);
            sWeightKeys.Add(JACKPOT_SELECT_WEIGHTS);
            sWeightKeys.Add(HOT_ZONE_PATTERN_WEIGHTS);

            sValueKeys.Add(JACKPOT_VALUES);
            sValueKeys.Add(LADDER_PRIZE_VALUES);
            sValueKeys.Add(MIXED_BAR_VALUES);

            sFSKeys.Add("FSCount");
            sFSKeys.Add("FSCount");
        }

        public PhantomPickemPrizeList GetActionBankSelectionPrizeList()
        {
            PhantomPickemPrizeList ret_Val;
            int iCheckWin = -1;
            do
            {
                // Decodes the scenario ID as three base-4 digits, lowest digit first. For example,
                // ID 27 gives prize types 3, 2 and 1.
                int iRandomWords = GetWeightTable(ACTION_BANK_SCENARIO_WEIGHTS).GetRandomID();
                ret_Val = new PhantomPickemPrizeList();
                for (int i = 0; i < 3; i++)
                {
                    ret_Val.AddPrize(0, iRandomWords % 4);
                    iRandomWords /= 4;
                }
                ret_Val.Shuffle();
                // The cheat is compared with the first prize after the shuffle, and the whole draw
                // repeats until they match.
                iCheckWin = ret_Val.CheckNext().iPrizeType;

            } while (_iCheatActionBankFeature > -1 && iCheckWin != _iCheatActionBankFeature);

            return ret_Val;
        }

        public PhantomPickemPrizeList GetJackpotMatchPrizeList()
        {
            int iWinningType = _iCheatJackpotMatchWinningType > -1 ? _iCheatJackpotMatchWinningType : GetWeightTable(JACKPOT_SELECT_WEIGHTS).GetRandomID();
            PhantomPickemPrizeList ret_Val = new PhantomPickemPrizeList();

            //construct the list of prizes
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Fifteen tokens in all, three of each type from 0 to 4.
                    ret_Val.AddPrize(0, i);
                }
            }
            ret_Val.Shuffle();

            //determine the winner
            int[] iTokenCounts = new int[]{ 0, 0, 0, 0, 0 };
            int iWinningTokenCount = 0;
            int iWinningTokenColor = 0;
            // Replays draws until some type has been seen three times. With five types this takes
            // at most 11 draws, because ten draws can hold only two of each.
            while (iWinningTokenCount < 3)
            {
                int iColor = ret_Val.GetNext().iPrizeType;
                iTokenCounts[iColor]++;
                if (iTokenCounts[iColor] > iWinningTokenCount)
                {
                    iWinningTokenCount = iTokenCounts[iColor];
                    iWinningTokenColor = iColor;
                }
            }

            //swap the winner into the chosen spot
            for (int i = 0; i < ret_Val.prizes.Count; i++)
            {
                // Swaps the labels of the first type to reach three and iWinningType, so the
                // chosen type is the one completed first. If 2 completes first and iWinningType is
                // 4, all 2s become 4 and all 4s become 2; the else-if stops a relabelled token
                // from being swapped again.
                if (ret_Val.prizes[i].iPrizeType == iWinningTokenColor)
                {
                    ret_Val.prizes[i] = new PhantomPickemPrize(0, iWinningType);
                }
                else if (ret_Val.prizes[i].iPrizeType == iWinningType)
                {
                    ret_Val.prizes[i] = new PhantomPickemPrize(0, iWinningTokenColor);
                }
            }

            // Rewinds the list, which GetNext advanced during the replay.
            ret_Val.Reset();
            return ret_Val;
        }

        public int GetActionBankCreditAward()
        {
            // The drawn table ID itself is returned as the award.
            return GetWeightTable(ACTION_BANK_CREDITS_WEIGHTS).GetRandomID();
        }

        public int GetActionBankFreeGamesLadderPrize(int iLadderLevel)
        {
            return GetArrayListValueAt(LADDER_PRIZE_VALUES, iLadderLevel);
        }

        public List<SlotSymbolPosition> GetHotZoneWildLocations()
        {
            List<SlotSymbolPosition> ret = new List<SlotSymbolPosition>();

            int iPattern = GetWeightTable(HOT_ZONE_PATTERN_WEIGHTS).GetRandomID();
            // Each true entry of the 15-entry pattern becomes position (iPos % 5, iPos / 5 + 1).
            // For example, iPos 7 gives (2, 2), so the first coordinate runs 0 to 4 and the second
            // runs 1 to 3.
            List<bool> bPattern = IntToBoolVector(iPattern, 15);
            for (int iPos = 0; iPos < bPattern.Count; iPos++)
            {
                if (bPattern[iPos])
                {
                    ret.Add(new SlotSymbolPosition(iPos % 5, (iPos / 5) + 1));
                }
            }

            return ret;
        }

        public int[] GetMixedBarPayArray()
        {
            return GetArrayList(MIXED_BAR_VALUES).ToArray();
        }

        public int GetJackpotValue(int iJackpotLevel)
        {
            return GetArrayListValueAt(JACKPOT_VALUES, iJackpotLevel);
        }
    }
}
