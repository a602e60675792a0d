/*
 * Defines this game's numeric ids and the math model that turns probability-table draws into reel
 * stops, wild multipliers and free-spin trigger multipliers. The constructor registers every table
 * key with lists held by HydraPhantomMathModel, so lookups by those keys in the other methods
 * depend on it having run first. GetNextReelStop picks the main or free weight keys by reel set
 * and shifts each random draw back by two positions with wraparound. GetWildMultiplier draws an
 * index from one weighted table and reads the value at that index from a separate value list.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD
{
    public class ThunderhornHDEnum
    {
        /// <summary>
        /// Symbol ids run from 0 to 12, and SYMBOL_COUNT is one past the last id, so it can size
        /// per-symbol arrays.
        /// </summary>
        public const int SYMBOL_WILD = 0;   // Wild
        public const int SYMBOL_RHINO = 1;   // Scatter
        public const int SYMBOL_MASK = 2;   // Mask
        public const int SYMBOL_CAT = 3;   // Cat
        public const int SYMBOL_DRUM = 4;   // Drum
        public const int SYMBOL_BOWL = 5;   // Bowl
        public const int SYMBOL_ACE = 6;   // A
        public const int SYMBOL_KING = 7;   // K
        public const int SYMBOL_QUEEN = 8;   // Q
        public const int SYMBOL_JACK = 9;   // J
        public const int SYMBOL_TEN = 10;  // T
        public const int SYMBOL_NINE = 11;  // 9
        public const int SYMBOL_BONUS = 12;  // Bonus
        public const int SYMBOL_COUNT = 13;  // Total Symbol Count

        /// <summary>
        /// GetNextReelStop compares only against REEL_SET_MAIN, so any other reel set id reads the
        /// free-spin weights.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_COUNT = 2;

        // bonus type
        public const int BONUS_FREE_SPINS = 92;
        public const int BONUS_TRANS_IN = 93;
        public const int BONUS_TRANS_OUT = 94;
        public const int BONUS_RETRIGGER = 95;
        public const int BONUS_TALLY = 96;
        public const int BONUS_CLICK_TO_CONTINUE = 97;
        public const int BONUS_FIVE_OF_A_KIND = 98;

        //CUSTOM FREE SPINS ID VALUES
        public const int EVENTID_FS_INFO_WILDS = -9999;
        public const int EVENTID_FS_INFO_SPINS = -9998;
        public const int EVENTID_FS_INFO_NONE = -9997;

        //COORD LOOKUP ENUMS
        public const int COORDS_PLT_FS_00_Back = 0;
        public const int COORDS_PLT_BG_00_Back = 1;
        public const int COORDS_PAY_XX_01_Tables = 2;
        public const int COORDS_FRM_XX_REEL_4 = 3;
        public const int COORDS_FRM_XX_REEL_3 = 4;
        public const int COORDS_FRM_XX_REEL_2 = 5;
        public const int COORDS_FRM_XX_REEL_1 = 6;
        public const int COORDS_FRM_XX_REEL_0 = 7;
        public const int COORDS_CEL_XX_Over_5ofaKind = 8;
        public const int COORDS_INF_FS_FREEGAMES_FontRect = 9;
        public const int COORDS_INF_FS_CongratsNum_FontRect = 10;
        public const int COORDS_INF_PLT_xOrMoreBonusAward = 11;
        public const int COORDS_INF_PLT_1024WaysToWin = 12;
        public const int COORDS_INF_PLT_FreeGamesRemaining = 13;
        public const int COORDS_INF_PLT_FreeGamesRemaining_FontRect = 14;
        public const int COORDS_INF_PLT_ALL_WINS = 15;
        public const int COORDS_INF_ALL_WINS_FontRect = 16;
        public const int COORDS_SymbolRect = 17;
        public const int COORDS_COUNT = 18;
    };

    public class ThunderhornHDMathModel : HydraPhantomMathModel
    {
        //BEGIN LOOKUP TABLE CONSTANTS
        private const int CONST_INT_NUM_REELS = 5;

        //PROBABILITY TABLE IDS
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";

        //MAIN PROBABILITY TABLE REEL WEIGHT KEYS
        private string[] STR_MAIN_REEL_WEIGHT_KEYS = new string[5] { "MainWeightedReel1", "MainWeightedReel2", "MainWeightedReel3", "MainWeightedReel4", "MainWeightedReel5" };
        //FREE PROBABILITY TABLE REEL WEIGHT KEYS
        private string[] STR_FREE_REEL_WEIGHT_KEYS = new string[5] { "FreeWeightedReel1", "FreeWeightedReel2", "FreeWeightedReel3", "FreeWeightedReel4", "FreeWeightedReel5" };

        //PROBABILITY TABLE WEIGHTED TABLE RESULTS
        private const string STR_CONST_WILD_MULTIPLIER_WEIGHTS = "WildMultiplierWeights";

        //PROBABILITY TABLE VALUES
        private const string STR_CONST_WILD_MULTIPLIERS = "WildMultipliers";
        private const string STR_CONST_FS_TRIGGER_MULTIPLIERS = "FSTriggerMultipliers";

        //FS VALUES
        private const string STR_CONST_INITIAL_FREE_SPINS = "InitialFreeSpinsAwarded";
        private const string STR_CONST_RETRIGGER_FREE_SPINS = "RetriggerFreeSpinsAwarded";
        //END LOOKUP TABLE CONSTANTS

        public ThunderhornHDMathModel()
        {
            int i = 0;

            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            // Main and free keys are added in alternating pairs per reel, and the wild multiplier
            // weights follow them.
            for (i = 0; i < CONST_INT_NUM_REELS; i++)
            {
                sWeightKeys.Add(STR_MAIN_REEL_WEIGHT_KEYS[i]);
                sWeightKeys.Add(STR_FREE_REEL_WEIGHT_KEYS[i]);
            }
            sWeightKeys.Add(STR_CONST_WILD_MULTIPLIER_WEIGHTS);

            sValueKeys.Add(STR_CONST_WILD_MULTIPLIERS);
            sValueKeys.Add(STR_CONST_FS_TRIGGER_MULTIPLIERS);

            sFSKeys.Add(STR_CONST_INITIAL_FREE_SPINS);
            sFSKeys.Add(STR_CONST_RETRIGGER_FREE_SPINS);
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // Selects the main reel weights only for REEL_SET_MAIN; every other id gets the free
            // weights.
            string[] weight_keys = (iReelSetId == ThunderhornHDEnum.REEL_SET_MAIN) ? STR_MAIN_REEL_WEIGHT_KEYS : STR_FREE_REEL_WEIGHT_KEYS;

            PhantomWeightTable weight_table = GetWeightTable(weight_keys[iReel]);

            int size = weight_table.GetNumberOfItems();
            // The drawn id is a position in the reel's weight table, and the table's item count is
            // the reel length used for wrapping.
            int seed = weight_table.GetRandomID();

            int assigned_seed = -2;

            // Adding size before the modulo keeps the result non-negative after the shift of -2,
            // provided size is at least 2. For example, with size 30, a draw of 0 gives (0 - 2 +
            // 30) % 30 = 28, a draw of 1 gives 29, and a draw of 5 gives 3.
            return (seed + assigned_seed + size) % size;
        }

        public int GetWildMultiplier()
        {
            // The weighted draw yields an index rather than a multiplier, and that index must be
            // in range for the WildMultipliers value list.
            int result = GetWeightTable(STR_CONST_WILD_MULTIPLIER_WEIGHTS).GetRandomID();
            return GetArrayListValueAt(STR_CONST_WILD_MULTIPLIERS, result);
        }

        public int GetFSTriggerMultiplier(int nTriggeringSymbols)
        {
            // The count of triggering symbols is used directly as the list index, so the list is
            // expected to hold an entry at every count that can occur.
            return GetArrayListValueAt(STR_CONST_FS_TRIGGER_MULTIPLIERS, nTriggeringSymbols);
        }
    }

}
