/*
 * Supplies the TropicalFish game's random outcomes on top of HydraPhantomMathModel, and registers
 * its reel, weight and value tables by key. For each spin passed through SetHydraClumpSymbols it
 * draws the two clump group symbols and the per-reel overlays, and decides whether a chest feature
 * starts. A chest feature is a script of stop rows fixed when it triggers: a prize count is drawn,
 * split into progressive and credit prizes, and spread over several spins. GetNextReelStop then
 * replays one row per spin until nChestSpins reaches the script length. The class also prices
 * chest and blackout symbols and builds the free-spin pick list, which is cut off once any prize
 * type has been drawn enough times.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    public class TropicalFishMathModel : HydraPhantomMathModel
    {

        #region Constants STR
        private const string STR_CONST_MAIN = "Main";
        private const string STR_CONST_FREE = "Free";
        private const string STR_CONST_OVERLAY = "Overlay";
        private const string STR_CONST_CHEST = "Chest";

        private const string STR_CONST_BASE_CLUMP_CHOICE_GROUP1 = "BaseClumpWeights_Group1";
        private const string STR_CONST_BASE_CLUMP_CHOICE_GROUP2 = "BaseClumpWeights_Group2";
        private const string STR_CONST_FS_CLUMP_CHOICE_GROUP1 = "FSClumpWeights_Group1";
        private const string STR_CONST_FS_CLUMP_CHOICE_GROUP2 = "FSClumpWeights_Group2";
        private const string STR_CONST_BASE_REEL_OVERLAY_CONFIG_WEIGHTS = "BaseReelOverlayConfigWeights";
        private const string STR_CONST_FS_REEL_OVERLAY_CONFIG_WEIGHTS = "FSReelOverlayConfigWeights";
        private const string STR_CONST_CHEST_GAME_PRIZE_NUMBER_WEIGHTS = "ChestGamePrizeNumberWeights";
        private const string STR_CONST_CHEST_GAME_CREDIT_PRIZE_WEIGHTS = "ChestGameCreditPrizeWeights";
        private const string STR_CONST_CHEST_GAME_PROG_PRIZE_WEIGHTS = "ChestGameProgPrizeWeights";
        private const string STR_CONST_BASE_CHEST_OPENS_WEIGHT = "BaseChestOpensWeight";
        private const string STR_CONST_FS_CHEST_OPENS_WEIGHT = "FSChestOpensWeight";
        private const string STR_CONST_FS_PICK_SCENARIO_WEIGHTS = "FSPickScenarioWeights";
        private const string STR_CONST_BLANK_REELSTOPS = "BlankReelstops";
        private const string STR_CONST_OVERLAY_WILL_STICK_WEIGHT = "OverLayWillStickWeight";

        private const string STR_CONST_BLACKOUT_PAY_VALUES = "BlackoutPay";
        private const string STR_CONST_FREE_SPINS_AWARDED = "FreeSpinsAwarded";
        private const string STR_CONST_FREE_SPIN_MODIFIERS = "FreeSpinModifiers";
        private const string STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES = "ChestGameCreditPrizeValues";
        private const string STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES = "ChestGameProgPrizeValues";
        private const string STR_CONST_CHEST_GAME_JACKPOT_VALUE = "ChestGameJackpotValue";
        private const string STR_CONST_OVERLAY_BLANK_REELSTOP = "OverlayBlankReelStop";
        private const string STR_CONST_OVERLAY_HIGHLIGHT_REELSTOP = "OverlayHighlightReelStop";

        #endregion

        #region Constructor
        /// <summary>
        /// Registers the table keys that the base class looks up by name. InitArrayKeys appends the
        /// per-level weight keys after the fixed weight keys and before any value key is added.
        /// </summary>
        public TropicalFishMathModel()
        {
            sReelProbKeys.Add(STR_CONST_OVERLAY);
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);
            sReelProbKeys.Add(STR_CONST_CHEST);


            sWeightKeys.Add(STR_CONST_BASE_CLUMP_CHOICE_GROUP1);
            sWeightKeys.Add(STR_CONST_BASE_CLUMP_CHOICE_GROUP2);
            sWeightKeys.Add(STR_CONST_FS_CLUMP_CHOICE_GROUP1);
            sWeightKeys.Add(STR_CONST_FS_CLUMP_CHOICE_GROUP2);
            sWeightKeys.Add(STR_CONST_BASE_REEL_OVERLAY_CONFIG_WEIGHTS);
            sWeightKeys.Add(STR_CONST_FS_REEL_OVERLAY_CONFIG_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHEST_GAME_PRIZE_NUMBER_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHEST_GAME_CREDIT_PRIZE_WEIGHTS);
            sWeightKeys.Add(STR_CONST_CHEST_GAME_PROG_PRIZE_WEIGHTS);
            sWeightKeys.Add(STR_CONST_BASE_CHEST_OPENS_WEIGHT);
            sWeightKeys.Add(STR_CONST_FS_CHEST_OPENS_WEIGHT);
            sWeightKeys.Add(STR_CONST_FS_PICK_SCENARIO_WEIGHTS);
            sWeightKeys.Add(STR_CONST_BLANK_REELSTOPS);
            sWeightKeys.Add(STR_CONST_OVERLAY_WILL_STICK_WEIGHT);

            InitArrayKeys();

            sValueKeys.Add(STR_CONST_BLACKOUT_PAY_VALUES);
            sValueKeys.Add(STR_CONST_FREE_SPINS_AWARDED);
            sValueKeys.Add(STR_CONST_FREE_SPIN_MODIFIERS);
            sValueKeys.Add(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES);
            sValueKeys.Add(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES);
            sValueKeys.Add(STR_CONST_CHEST_GAME_JACKPOT_VALUE);
            sValueKeys.Add(STR_CONST_OVERLAY_BLANK_REELSTOP);
            sValueKeys.Add(STR_CONST_OVERLAY_HIGHLIGHT_REELSTOP);

            // One cheat flag per reel must exist from the start, because SetCheatOverlayReel,
            // GetNextReelStop and bReelWillLandOverlay index bCheatOverlays by reel and never grow
            // it.
            for (int i = 0; i < NUM_REELS; i++)
            {
                bCheatOverlays.Add(false);
            }
        }
        #endregion Constructor

        

        #region Accessors
        public bool ChestGameTriggered { get { return bChestGameTriggered; } }
        public bool CheatOverlayReels { get { return bCheatOverlayReels; } set { bCheatOverlayReels = value; } }
        public bool CheatTriggerJackpot { get { return bCheatJackpot; } set { bCheatJackpot = value; } }
        /// <summary>
        /// A nonzero value forces the group-1 clump choice for the next SetHydraClumpSymbols call
        /// only; that call resets it to 0, so 0 means no cheat.
        /// </summary>
        public int BaseGameCheatedClump { get { return iCheat_BaseGameClump; } set { iCheat_BaseGameClump = value; } }

        #endregion Accessors

        #region Members

        /// <summary>
        /// Weight-table names for chest stop positions per prize level: a drawn progressive level
        /// (0 to 4) or credit level (0 to 5) indexes these arrays directly.
        /// </summary>
        private string[] strProgLevelReelStops = new string[] { "ProgLevel_0_ReelStops",
         "ProgLevel_1_ReelStops",
          "ProgLevel_2_ReelStops",
          "ProgLevel_3_ReelStops",
          "ProgLevel_4_ReelStops" };
        private string[] strCreditLevelReelStops = new string[] { "CreditLevel_0_ReelStops",
           "CreditLevel_1_ReelStops",
           "CreditLevel_2_ReelStops",
            "CreditLevel_3_ReelStops",
            "CreditLevel_4_ReelStops",
            "CreditLevel_5_ReelStops"  };
        /// <summary>
        /// Indexed by total chest prizes minus one, so a chest with 1 to 16 prizes uses one of
        /// these 16 tables to draw how many of its prizes are progressive.
        /// </summary>
        private string[] strChestGameProgsWonWeights = new string[] {"ChestFeature_ProgsWon_NonBlanks_1_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_2_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_3_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_4_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_5_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_6_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_7_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_8_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_9_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_10_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_11_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_12_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_13_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_14_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_15_BPL_8",
            "ChestFeature_ProgsWon_NonBlanks_16_BPL_8"};

        private const int NUM_REELS = 5;
        private int iGroup1ClumpChoice = -1;
        private int iGroup2ClumpChoice = -2;
        /// <summary>
        /// Per-reel overlay result of the current spin. It stays empty until SetHydraClumpSymbols
        /// first fills it, so the overlay reads in GetNextReelStop, bReelWillLandOverlay and
        /// ShouldTriggerChestGame depend on that call having happened.
        /// </summary>
        private List<bool> bOverlays = new List<bool>(NUM_REELS);
        /// <summary>
        /// The active chest script, one row of 16 stop positions per chest spin, which
        /// GetNextReelStop reads using nChestSpins as the row index.
        /// </summary>
        private List<List<int>> ChestReelstops = new List<List<int>>();
        private bool bChestFeatureActive = false;
        /// <summary>
        /// Stays false until InitMathVars has run, which keeps earlier SetHydraClumpSymbols calls
        /// from starting a chest feature unless it is forced.
        /// </summary>
        private bool bAfterInitialization = false;
        /// <summary>
        /// Index of the script row used on the current spin; it is not reset when a feature ends,
        /// only when a new one starts.
        /// </summary>
        private int nChestSpins = 0;
        /// <summary>
        /// Script length recorded when a feature starts, reported by GetNumberOfChestSpins and
        /// zeroed when the feature ends.
        /// </summary>
        private int nChestSpinStartCount = 0;
        private const int NUM_BLANK_SPINS_TO_END_CHEST_FEATURE = 3;
        private const int MAX_NUM_CHEST_PRIZES = 16;
        private const int NUM_FS_PICK_PRIZE_TYPES = 7;
        private const int NUM_FS_MODIFIER_PRIZES = 2;
        private const int MAX_BLACKOUT_PAY_SYMBOL = 8;

        private bool bChestGameTriggered = false;
        private List<bool> bCheatOverlays = new List<bool>();
        private bool bCheatingChestFeature = false;
        private bool bCheatJackpot = false;
        private bool bCheatOverlayReels = false;
        private int iCheat_BaseGameClump = 0;
       
        #endregion Members

        #region Clone Methods/ Gets/ Sets / Lookups / Mapper / GUI Text


        /// <summary>
        /// Draws this spin's state before handing off to the base class: the two clump group
        /// choices, the overlay reels and the chest-feature step. GetHydraClumpSymbol and
        /// GetNextReelStop then read these while the spin's stops are produced.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            string strClump1 = bDoingFreeSpins ? STR_CONST_FS_CLUMP_CHOICE_GROUP1 : STR_CONST_BASE_CLUMP_CHOICE_GROUP1;
            string strClump2 = bDoingFreeSpins ? STR_CONST_FS_CLUMP_CHOICE_GROUP2 : STR_CONST_BASE_CLUMP_CHOICE_GROUP2;
            string strReelOverlayWeights = bDoingFreeSpins ? STR_CONST_FS_REEL_OVERLAY_CONFIG_WEIGHTS : STR_CONST_BASE_REEL_OVERLAY_CONFIG_WEIGHTS;

            // Group 1 takes the cheated clump when one is set; group 2 is always drawn from its
            // table.
            iGroup1ClumpChoice = iCheat_BaseGameClump == 0 ? GetWeightTable(strClump1).GetRandomID() : iCheat_BaseGameClump;
            iGroup2ClumpChoice = GetWeightTable(strClump2).GetRandomID();
            // Clearing the cheat here limits it to a single spin.
            iCheat_BaseGameClump = 0;
          
          

            bOverlays = IntToBoolVector(GetWeightTable(strReelOverlayWeights).GetRandomID(), 5);

            //Randomize whether or not the overlays will stay and set the bools to false if they don't
            for (int i = 0; i < bOverlays.Count; i++)
            {
                // A separate stick draw is taken for each reel that has an overlay, so the number
                // of draws depends on the overlay configuration. Any result other than ID 1
                // removes the overlay.
                if (bOverlays[i] && GetWeightTable(STR_CONST_OVERLAY_WILL_STICK_WEIGHT).GetRandomID() != 1)
                {
                    bOverlays[i] = false;
                }
            }
            // A forced trigger skips both the weight draw and the initialization check. Otherwise
            // ShouldTriggerChestGame runs first, drawing its weight whenever overlays are present,
            // even before InitMathVars; bAfterInitialization is tested only afterwards.
            bool bShouldTriggerChest = bCheatingChestFeature == true ? true : ShouldTriggerChestGame(bDoingFreeSpins) && bAfterInitialization;

           

            // While a feature runs, no new one may start and each spin advances the row. With a
            // 4-row script, the trigger spin uses row 0 and the next three spins use rows 1 to 3;
            // on the fifth spin the count reaches 4 and the feature ends.
            if (bChestFeatureActive)
            {
                bShouldTriggerChest = false;
                nChestSpins++;
            }
            // After the suppression above, this is true only on the spin that starts a new
            // feature.
            bChestGameTriggered = bShouldTriggerChest;

            if (bShouldTriggerChest && !bChestFeatureActive)
            {
                // The whole chest outcome is fixed now. nChestSpins restarts at 0, so this same
                // spin already plays row 0.
                ChestReelstops = GetChestGameReelStopScript();
                bChestFeatureActive = true;
                bShouldTriggerChest = false;
                nChestSpinStartCount = ChestReelstops.Count;
                nChestSpins = 0;
            }

            // Ends the feature once every row has been used. On ordinary spins both values are
            // left over from the last feature, or are both 0, so the match only keeps the feature
            // off.
            if (nChestSpins == ChestReelstops.Count)
            {
                bChestFeatureActive = false;
                nChestSpinStartCount = 0;
            }

            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        /// <summary>
        /// Sets the flag only after the base initialization returns, so any SetHydraClumpSymbols
        /// call made during it still sees false.
        /// </summary>
        public override void InitMathVars()
        {
            base.InitMathVars();
            bAfterInitialization = true;
        }

        /// <summary>
        /// Clump indices -1 and -2 stand for the two groups drawn in SetHydraClumpSymbols; the base
        /// class resolves every other index.
        /// </summary>
        protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
        {
             if(iClumpIndex == -1)
            {
                return iGroup1ClumpChoice;
            }
             else if(iClumpIndex == -2)
            {
                return iGroup2ClumpChoice;

            }
            else{
                return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
            }
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            if (iReelSetId == (int)MathReelType.CHEST)
            {
                // The strip length is taken from the chest set's first reel and used for every
                // chest reel.
                int iNumReelStops = iReelProbs[iReelSetId][0].Length;
                int iReelstopShift = 1;//Spinning the chest reels 1 stop early

                if (nChestSpins < ChestReelstops.Count)
                {
                    // The subtraction wraps around through the modulo: on a 40-stop strip,
                    // scripted stop 0 becomes (0 - 1 + 40) % 40 = 39, and stop 10 becomes 9.
                    return (ChestReelstops[nChestSpins][iReel]-iReelstopShift + iNumReelStops) % iNumReelStops;
                }
                else
                {
                    // Once the script is used up, as on the spin that ends the feature, the base
                    // draw is used with reel 0's probabilities for every chest reel.
                    return base.GetNextReelStop(iReelSetId, 0);
                }
            }
            else if (iReelSetId == (int)MathReelType.OVERLAY)
            {
                // With the cheat on, only the cheat flags count; with it off, only the drawn
                // overlays count. Both outcomes are fixed stops read from entry 0 of their value
                // tables, so every overlay reel lands on the same highlight stop.
                if ((bOverlays[iReel] && !bCheatOverlayReels) || (bCheatOverlayReels && bCheatOverlays[iReel]))
                {
                    return GetArrayListValueAt(STR_CONST_OVERLAY_HIGHLIGHT_REELSTOP, 0);
                }
                else
                {
                    return GetArrayListValueAt(STR_CONST_OVERLAY_BLANK_REELSTOP, 0);
                }


            }
            else
            {
                return base.GetNextReelStop(iReelSetId, iReel);
            }
        }

        /// <summary>
        /// Symbol IDs up to MAX_BLACKOUT_PAY_SYMBOL index the BlackoutPay value table directly;
        /// symbol 3, for example, reads entry 3.
        /// </summary>
        public int GetBlackoutPay(int iSymbolID)
        {
            if (iSymbolID <= MAX_BLACKOUT_PAY_SYMBOL)
            {
                return GetArrayListValueAt(STR_CONST_BLACKOUT_PAY_VALUES, iSymbolID);
            }
            else
            {
                return 0;//No pay for any other symbol
            }
        }

        /// <summary>
        /// Applies the same rule GetNextReelStop uses for the overlay reel set, so callers see the
        /// stop that was actually chosen.
        /// </summary>
        public bool bReelWillLandOverlay(int iReel)
        {
            if (bCheatOverlayReels)
            {
                return bCheatOverlays[iReel];
            }
            return bOverlays[iReel];
        }

        public void SetCheatOverlayReel(int iReel, bool bCheat)
        {
            bCheatOverlays[iReel] = bCheat;
        }

        /// <summary>
        /// Needs at least one overlay reel this spin. The chest weight is drawn only when one
        /// exists, because &amp;&amp; short-circuits, and any ID other than 0 counts as a trigger.
        /// The method also writes bChestGameTriggered, which SetHydraClumpSymbols overwrites
        /// afterwards.
        /// </summary>
        public bool ShouldTriggerChestGame(bool bDoingFreeSpins)
        {
            int iOverlaysOnScreen = 0;
            for (int i = 0; i < NUM_REELS; i++)
            {
                iOverlaysOnScreen += bOverlays[i] ? 1 : 0;
            }
            string strWeightToUse = bDoingFreeSpins ? STR_CONST_FS_CHEST_OPENS_WEIGHT : STR_CONST_BASE_CHEST_OPENS_WEIGHT;
            bChestGameTriggered = iOverlaysOnScreen > 0 && GetWeightTable(strWeightToUse).GetRandomID() != 0;
            return bChestGameTriggered;
        }

        public int GetChestJackpotValue()
        {
            return GetArrayListValueAt(STR_CONST_CHEST_GAME_JACKPOT_VALUE, 0);
        }

        /// <summary>
        /// Forcing stays in effect until this is called with false, since SetHydraClumpSymbols
        /// never clears it.
        /// </summary>
        public void ForceChestTrigger(bool b)
        {
            bCheatingChestFeature = b;
        }

        /// <summary>
        /// Chest symbols 19 to 24 map to credit prize entries 0 to 5, and 14 to 18 map to
        /// progressive entries 0 to 4; symbol 22, for example, pays credit entry 3. Symbol 25 and
        /// every other ID pay 0.
        /// </summary>
        public long GetPayForChestSymbol(int symID)
        {
            long iValue = 0;

            switch (symID)
            {
                case 25:
                    iValue = 0;
                    break;
                case 24:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 5);
                    break;
                case 23:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 4);
                    break;
                case 22:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 3);
                    break;
                case 21:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 2);
                    break;
                case 20:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 1);
                    break;
                case 19:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_CREDIT_PRIZE_VALUES, 0);
                    break;
                case 18:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES, 4);
                    break;
                case 17:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES, 3);
                    break;
                case 16:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES, 2);
                    break;
                case 15:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES, 1);
                    break;
                case 14:
                    iValue = GetArrayListValueAt(STR_CONST_CHEST_GAME_PROG_PRIZE_VALUES, 0);
                    break;
                default:
                    iValue = 0;
                    break;
            }
            return iValue;
        }

        /// <summary>
        /// Reports the script length recorded when the running feature started, and 0 once the
        /// feature has ended.
        /// </summary>
        public int GetNumberOfChestSpins()
        {
            return nChestSpinStartCount;
        }

        /// <summary>
        /// Builds the free-spin pick pool and then trims it. The two modifier types are added once
        /// each; every other type is added as many times as its scenario weight, so the weight
        /// table serves as a count here. A weight of 3 for ID 4, for example, adds three prizes of
        /// type 2 worth FreeSpinsAwarded entry 2.
        /// </summary>
        public PhantomPickemPrizeList GenerateFreeSpinPickemScript()
        {
            int iIndex = 0;
            int iCount = 0;
            PhantomWeightTable pPickemScenarioWeights = GetWeightTable(STR_CONST_FS_PICK_SCENARIO_WEIGHTS);
            PhantomPickemPrizeList pOut = new PhantomPickemPrizeList();

            for (iIndex = 0; iIndex < NUM_FS_PICK_PRIZE_TYPES; iIndex++)
            {
                if (iIndex == (int)FREE_SPIN_MODIFIERS.DOUBLE)
                {
                    pOut.AddPrize(GetArrayListValueAt(STR_CONST_FREE_SPIN_MODIFIERS, MapFSModifierEnumsToValueTableIndices(iIndex)), (int)PICKEM_PRIZES.FS_MODIFIER_DOUBLE);
                }
                else if (iIndex == (int)FREE_SPIN_MODIFIERS.SUPER_SPINS)
                {
                    pOut.AddPrize(GetArrayListValueAt(STR_CONST_FREE_SPIN_MODIFIERS, MapFSModifierEnumsToValueTableIndices(iIndex)), (int)PICKEM_PRIZES.FS_MODIFIER_SUPER_SPINS);
                }
                else
                {
                    // A weight of 0 leaves that prize type out of the pool.
                    for (iCount = 0; iCount < pPickemScenarioWeights.GetWeightForUniqueID(iIndex); iCount++)
                    {
                        pOut.AddPrize(GetArrayListValueAt(STR_CONST_FREE_SPINS_AWARDED, iIndex - NUM_FS_MODIFIER_PRIZES), iIndex - NUM_FS_MODIFIER_PRIZES);
                    }
                }
            }
            // The pool is shuffled here and again inside PickUntilYouMatchN before drawing.
            pOut.Shuffle();
            return PickUntilYouMatchN(pOut, (int)PICKEM_CONSTANTS.DEFAULT_PICK_COUNT);
        }




        #endregion Clone Methods/ Gets/ Sets / Lookups / Mapper / GUI Text

        #region Utility Methods
        /// <summary>
        /// Registers three weight-key families in one pass bounded by the longest array, the 16
        /// progs-won tables. The 6 credit-level and 5 prog-level names are added only while i is
        /// within their lengths, so the keys go in interleaved order for each i.
        /// </summary>
        private void InitArrayKeys()
        {
            for (int i = 0; i < strChestGameProgsWonWeights.Length; i++)
            {
                if (i < strCreditLevelReelStops.Length)
                {
                    sWeightKeys.Add(strCreditLevelReelStops[i]);
                }
                if (i < strProgLevelReelStops.Length)
                {
                    sWeightKeys.Add(strProgLevelReelStops[i]);
                }

                sWeightKeys.Add(strChestGameProgsWonWeights[i]);
            }



           
        }

        /// <summary>
        /// Maps the two modifier prize values to entries 0 and 1 of the FreeSpinModifiers table;
        /// other values pass through unchanged.
        /// </summary>
        private int MapFSModifierEnumsToValueTableIndices(int i)
        {
            switch (i)
            {
                case (int)PICKEM_PRIZES.FS_MODIFIER_DOUBLE:
                    return 0;
                case (int)PICKEM_PRIZES.FS_MODIFIER_SUPER_SPINS:
                    return 1;
                default:
                    return i;
            }
        }

        /// <summary>
        /// Draws prizes in order until some prize type has been drawn N times, a draw returns null,
        /// or the pool runs out. The check comes before adding, so the Nth match is kept: with N =
        /// 3, the draws A, B, A, C, A give a five-prize list. Every iPrizeType must lie in 0 to
        /// NUM_FS_PICK_PRIZE_TYPES - 1, since it indexes iCounts.
        /// </summary>
        private PhantomPickemPrizeList PickUntilYouMatchN(PhantomPickemPrizeList pppList, int N)
        {
            int i = 0;
            List<int> iCounts = new List<int>();
            PhantomPickemPrizeList pPickemList = new PhantomPickemPrizeList();
            for (i = 0; i < NUM_FS_PICK_PRIZE_TYPES; i++)
            {
                iCounts.Add(0);
            }
            pppList.Shuffle();
            for (i = 0; i < pppList.prizes.Count; i++)
            {
                PhantomPickemPrize pPrize = pppList.GetNext();
                // The count check is made on the counts before this prize is added, so the loop
                // stops one draw after the limit is reached.
                if (IsAnyCountGreaterThanOrEqualToN(iCounts, N) || pPrize == null)
                {
                    break;
                }

                pPickemList.Add(pPrize);
                iCounts[pPrize.iPrizeType]++;
            }
            return pPickemList;
        }

        private bool IsAnyCountGreaterThanOrEqualToN(List<int> iCounts, int N)
        {
            int i = 0;
            for (i = 0; i < iCounts.Count; i++)
            {
                if (iCounts[i] >= N)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Fixes a whole chest outcome up front. It takes the total prize count (16 when the
        /// jackpot cheat is on), draws how many are progressive from the table for that total, and
        /// makes the rest credit prizes. The total must be 1 to 16, because it selects
        /// strChestGameProgsWonWeights[total - 1]. RandomizePrizesOverSpins then lays the prizes
        /// out as rows of 16 stops.
        /// </summary>
        public List<List<int>> GetChestGameReelStopScript()
        {
            List<List<int>> Reelstops = new List<List<int>>();
            int nTotalPrizes = bCheatJackpot == true ? MAX_NUM_CHEST_PRIZES : GetWeightTable(STR_CONST_CHEST_GAME_PRIZE_NUMBER_WEIGHTS).GetRandomID();
            int nProgPrizes = GetWeightTable(strChestGameProgsWonWeights[nTotalPrizes - 1]).GetRandomID();
            int nCreditPrizes = nTotalPrizes - nProgPrizes;

          

            

            List<int> ProgPrizes = new List<int>();
            List<int> CreditPrizes = new List<int>();


                    for (int i = 0; i < nProgPrizes; i++)
                    {
                        // Each prize's level is drawn on its own. The levels later index
                        // strProgLevelReelStops or strCreditLevelReelStops, so progressive IDs
                        // must be 0 to 4 and credit IDs 0 to 5.
                        ProgPrizes.Add(GetWeightTable(STR_CONST_CHEST_GAME_PROG_PRIZE_WEIGHTS).GetRandomID());
                    }
                    for (int i = 0; i < nCreditPrizes; i++)
                    {
                        CreditPrizes.Add(GetWeightTable(STR_CONST_CHEST_GAME_CREDIT_PRIZE_WEIGHTS).GetRandomID());
                    }



            RandomizePrizesOverSpins(Reelstops,ProgPrizes,CreditPrizes,nTotalPrizes);

            return Reelstops;
        }

        /// <summary>
        /// Splits the prizes over spins: each spin reveals from 1 up to about half of the prizes
        /// still left, because Random.Range excludes its upper bound. With 16 left, Range(1, 8)
        /// gives 1 to 7; with 3 left, Range(1, 2) gives exactly 1. Revealed positions carry over to
        /// later rows through the shared UsedReels list.
        /// </summary>
        private void RandomizePrizesOverSpins(List<List<int>> ChestSpinStops, List<int> ProgPrizes, List<int> CreditPrizes, int nTotalPrizes)
        {//Up to 16 spins
            int nSpinsLeft = nTotalPrizes;
            int nPrizesToDivideOver = nTotalPrizes;
            List<int> UsedReels = new List<int>();

            for (int i = 0; i < nSpinsLeft; i++)
            {
                int nRealPrizesThisSpin = UnityEngine.Random.Range(1, (nPrizesToDivideOver+1)/2);
                ChestSpinStops.Add(RandomizePrizesOverReels(ChestSpinStops, ProgPrizes, CreditPrizes, nRealPrizesThisSpin, UsedReels, i));

                nPrizesToDivideOver = nPrizesToDivideOver - nRealPrizesThisSpin;

                // When the last prize has been placed, three copies of the final row are appended,
                // so the feature ends with spins that show nothing new. A full 16-prize chest gets
                // no copies and ends on its last prize row.
                if (nPrizesToDivideOver <= 0)
                {
                    if (nTotalPrizes != MAX_NUM_CHEST_PRIZES)
                    {
                        for (int ExtraSpins = 0; ExtraSpins < NUM_BLANK_SPINS_TO_END_CHEST_FEATURE; ExtraSpins++)
                        {
                            ChestSpinStops.Add(RepeatLastSpin(ChestSpinStops, i));
                        }
                    }
                    break;
                }

                // From the second spin onward, 0 to 2 copies of the current row are inserted
                // between prize spins, since Random.Range(0, 3) excludes 3; nothing new appears on
                // those spins.
                if (i != 0)
                {
                    int nExtraSpins = UnityEngine.Random.Range(0, NUM_BLANK_SPINS_TO_END_CHEST_FEATURE);
                    for (int d = 0; d < nExtraSpins; d++)
                    {
                        ChestSpinStops.Add(RepeatLastSpin(ChestSpinStops, i));
                    }
                }
            }
        }

        /// <summary>
        /// Builds one 16-entry row. Positions already holding a prize copy their stop from the
        /// previous row. Positions chosen this spin take the next credit or progressive prize, from
        /// the front of its list, with a coin flip when both kinds remain, and are marked used. All
        /// other positions get a fresh stop from the blank-stop table.
        /// </summary>
        private List<int> RandomizePrizesOverReels(List<List<int>> ChestSpinStops, List<int> ProgPrizes, List<int> CreditPrizes, int nPrizes, List<int> UsedReels, int iSpin)
        {
            int i = 0;
            int nPrizesToDivideOver = nPrizes;

            List<int> iReelstops = new List<int>();
            List<int> ReelsToShowPrizesOn = GetReelsToShowPrizes(UsedReels, nPrizesToDivideOver);
            
            for (i = 0; i < MAX_NUM_CHEST_PRIZES; i++)
            {
                // On the first spin UsedReels is empty, so the previous-row lookup never reads the
                // still-empty script.
                if (UsedReels.Contains(i))
                {
                    iReelstops.Add(ChestSpinStops[ChestSpinStops.Count - 1][i]);
                }
                else
                {
                    if (nPrizesToDivideOver > 0 && ReelsToShowPrizesOn.Contains(i))
                    {
                        if (CreditPrizes.Count != 0)
                        {
                            if (UnityEngine.Random.Range(0, 2) == 0 || ProgPrizes.Count == 0)
                            {
                                iReelstops.Add(GetWeightTable(strCreditLevelReelStops[CreditPrizes[0]]).GetRandomID());
                                CreditPrizes.RemoveAt(0);
                                UsedReels.Add(i);
                                nPrizesToDivideOver--;
                            }
                            else if (ProgPrizes.Count != 0)
                            {
                                iReelstops.Add(GetWeightTable(strProgLevelReelStops[ProgPrizes[0]]).GetRandomID());
                                ProgPrizes.RemoveAt(0);
                                UsedReels.Add(i);
                                nPrizesToDivideOver--;

                            }
                            else
                            {
                                iReelstops.Add(GetWeightTable(STR_CONST_BLANK_REELSTOPS).GetRandomID());
                            }
                            
                        }
                        else if (ProgPrizes.Count != 0)
                        {
                            iReelstops.Add(GetWeightTable(strProgLevelReelStops[ProgPrizes[0]]).GetRandomID());
                            ProgPrizes.RemoveAt(0);
                            UsedReels.Add(i);
                            nPrizesToDivideOver--;
                            
                        }
                        else
                        {
                            iReelstops.Add(GetWeightTable(STR_CONST_BLANK_REELSTOPS).GetRandomID());
                        }
                    }
                    else
                    {
                        iReelstops.Add(GetWeightTable(STR_CONST_BLANK_REELSTOPS).GetRandomID());
                    }
                }
            }
            return iReelstops;
        }


        /// <summary>
        /// Copies the last row exactly, blank positions included, so the repeated spin shows the
        /// same screen; the script must already hold at least one row.
        /// </summary>
        private List<int> RepeatLastSpin(List<List<int>> ChestSpinStops, int iSpin)
        {
            int i = 0;
            List<int> iReelstops = new List<int>();
            for (i = 0; i < MAX_NUM_CHEST_PRIZES; i++)
            {
                iReelstops.Add(ChestSpinStops[ChestSpinStops.Count - 1][i]);
            }

            return iReelstops;
        }

        /// <summary>
        /// Chooses nPrizes distinct positions from 0 to 15 that hold no prize yet, redrawing on any
        /// clash. The retry loop ends because a chest has at most 16 prizes, so used plus requested
        /// positions never exceed the 16 available.
        /// </summary>
        private List<int> GetReelsToShowPrizes(List<int> bUsedReelsList, int nPrizes)
        {
            int i = 0;
            List<int> iReels = new List<int>();
            for (i = 0; i < nPrizes; i++)
            {
                int iReel = UnityEngine.Random.Range(0, MAX_NUM_CHEST_PRIZES);

                while (bUsedReelsList.Contains(iReel) || iReels.Contains(iReel))
                {
                    iReel = UnityEngine.Random.Range(0, MAX_NUM_CHEST_PRIZES);
                }

                iReels.Add(iReel);
                
            }
            return iReels;
        }
        #endregion Utility Methods
    }



}
