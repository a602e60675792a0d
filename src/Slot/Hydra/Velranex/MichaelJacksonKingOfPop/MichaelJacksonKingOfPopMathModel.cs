/*
 * Draws the random outcome of each spin for this game and exposes it through getters. The
 * constructor registers the table names that every later lookup reads by string. HandleSpinStarted
 * then empties the per-spin lists, picks the wheel stops and a base feature, and fills either the
 * two wild reel IDs or the list of moonwalk wild positions. Most getters only read that stored
 * state; GetWheelPrizes and GetSmoothCriminalWildReelIDsForSpin build their result when called. A
 * cheat property or argument replaces a random draw only when its value passes the range checks
 * made at each use.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
    public class MichaelJacksonKingOfPopMathModel : HydraPhantomMathModel
    {
        private const string _STR_MAIN = "Main";
        private const string _STR_SMOOTH_CRIMINAL = "SmoothCriminalFS";
        private const string _STR_BEAT_IT = "BeatItFS";
        
        private const string _STR_MOONWALK_WILD_WEIGHT = "MoonwalkWildsWeight";
        private const string _STR_MAIN_WHEEL_WEIGHT = "MainWheelWeights";
        private const string _STR_MULT_WHEEL_WEIGHT = "MultiplierWheelWeights";
        private const string _STR_MOONWALK_WILD_POSITION_WEIGHT = "MoonWalkWildPositionWeights";
        private const string _STR_BASE_FEATURE_WEIGHT = "BaseWildFeatureWeight";
        private const string _STR_STACKED_WILD_CONFIG_WEIGHT = "StackedWildConfig";

        private const string _STR_MAIN_WHEEL_VALUE = "MainWheelValues";
        private const string _STR_MULT_WHEEL_VALUE = "MultiplierWheelValues";
        private const string _STR_SMOOTH_CRIMINAL_WILD_CONFIG_SEQUENCE = "SCWildConfigSequence";
        private const string _STR_ONE_OR_MORE_MOONWALK_WILD_PAYLINE_MULT = "OneOrMoreMoonwalkWildMultipler";
        private const string _STR_SMOOTH_CRIMINAL_FS_AWARDED = "SmoothCriminalFSAwarded";
        private const string _STR_BEAT_IT_FS_AWARDED = "BeatItFSAwarded";
        private const string _STR_MAIN_WHEEL_PRIZE_TYPE = "MainWheelPrizeType";

        /// <summary>
        /// Cheat wild reel configs outside this list are ignored, and the stacked wild config is
        /// drawn at random instead.
        /// </summary>
        private List<int> _iAllowedCheatWildReelConfigs = new List<int>() { 20, 12, 10, 9, 6, 5 };
        /// <summary>
        /// A value of 0 or below, such as the initial -1, means no cheat; once set, a cheat value
        /// stays in force for every later spin until it is changed.
        /// </summary>
        private int _iCheatBaseWildReelConfig = -1;
        private int _iCheatBaseFeatureID = -1;

        /// <summary>
        /// Per-spin results, emptied at the start of each spin; the getters return these list
        /// objects themselves, not copies.
        /// </summary>
        private List<SlotSymbolPosition> _symbolPositionsForMoonwalkWilds;
        private List<int> _iReelIDsForBaseGameWildReels;
        private List<int> _iReelIDsForSmoothCriminalWildReels;

        private MichaelJacksonKingOfPopWheelPrize _wheelPrizeForSpin;
        private int _iBaseFeatureID;

        /// <summary>
        /// Wheel stops chosen at spin start; the multiplier stop is -1 when the main stop's prize
        /// type is not 1.
        /// </summary>
        private int _iNextMainWheelStop;
        private int _iNextMultiplierWheelStop;


        /// <summary>
        /// Registers every table name this model reads; lookups such as GetWeightTable and
        /// GetArrayListValueAt are made with these strings.
        /// </summary>
        public MichaelJacksonKingOfPopMathModel() : base()
        {
            sReelProbKeys.Add(_STR_MAIN);
            sReelProbKeys.Add(_STR_SMOOTH_CRIMINAL);
            sReelProbKeys.Add(_STR_BEAT_IT);
            
            sWeightKeys.Add(_STR_MOONWALK_WILD_WEIGHT);
            sWeightKeys.Add(_STR_MAIN_WHEEL_WEIGHT);
            sWeightKeys.Add(_STR_MULT_WHEEL_WEIGHT);
            sWeightKeys.Add(_STR_MOONWALK_WILD_POSITION_WEIGHT);
            sWeightKeys.Add(_STR_BASE_FEATURE_WEIGHT);
            sWeightKeys.Add(_STR_STACKED_WILD_CONFIG_WEIGHT);
            
            sValueKeys.Add(_STR_MAIN_WHEEL_VALUE);
            sValueKeys.Add(_STR_MULT_WHEEL_VALUE);
            sValueKeys.Add(_STR_SMOOTH_CRIMINAL_WILD_CONFIG_SEQUENCE);
            sValueKeys.Add(_STR_ONE_OR_MORE_MOONWALK_WILD_PAYLINE_MULT);
            sValueKeys.Add(_STR_SMOOTH_CRIMINAL_FS_AWARDED);
            sValueKeys.Add(_STR_BEAT_IT_FS_AWARDED);
            sValueKeys.Add(_STR_MAIN_WHEEL_PRIZE_TYPE);


            _symbolPositionsForMoonwalkWilds = new List<SlotSymbolPosition>();
            _iReelIDsForBaseGameWildReels = new List<int>();
            _iReelIDsForSmoothCriminalWildReels = new List<int>();


        }

        public int iCheatBaseWildReelConfig { get { return _iCheatBaseWildReelConfig; } set { _iCheatBaseWildReelConfig = value; } }
        public int iCheatBaseFeatureID { get { return _iCheatBaseFeatureID; } set { _iCheatBaseFeatureID = value; } }

        /// <summary>
        /// The lists are cleared before a feature refills them, and the wheel stops are drawn on
        /// every spin, whatever the feature.
        /// </summary>
        public override void HandleSpinStarted(SlotEvent e)
        {
            base.HandleSpinStarted(e);

            _symbolPositionsForMoonwalkWilds.Clear();
            _iReelIDsForBaseGameWildReels.Clear();
            _iReelIDsForSmoothCriminalWildReels.Clear();

            SetupWheelOutcomes();

            // Free spins get feature 0, so neither branch below runs; base spins draw an ID from
            // the base feature weight table. The event is expected to be a SlotEventSpinStarted.
            _iBaseFeatureID = (e as SlotEventSpinStarted).bFreeSpin ? 0 : GetWeightTable(_STR_BASE_FEATURE_WEIGHT).GetRandomID();

            // Only cheat IDs 1 and 2 are honoured, and they apply even on free spins, because this
            // check runs after the free-spin choice.
            if (_iCheatBaseFeatureID > 0 && _iCheatBaseFeatureID < 3)
                _iBaseFeatureID = iCheatBaseFeatureID;

            if (_iBaseFeatureID == 1)
            {
                // Example: a cheat config of 12 is in the allowed list and is used; 7 is not, so a
                // random stacked wild config is drawn.
                int iConfig = _iCheatBaseWildReelConfig > 0 && 
                    _iAllowedCheatWildReelConfigs.IndexOf(_iCheatBaseWildReelConfig) >= 0 ? 
                    _iCheatBaseWildReelConfig : 
                    GetWeightTable(_STR_STACKED_WILD_CONFIG_WEIGHT).GetRandomID();

                SetupBaseGameWildReels(iConfig);
            }
            else if (_iBaseFeatureID == 2)
            {
                CreateMoonwalkWildSymbolPositionList();
            }
        }

        /// <summary>
        /// Any count of one or more gives the same single table value, so 1 and 3 moonwalk wilds on
        /// a line get the same multiplier; 0 or less gives 1.
        /// </summary>
        public int GetPaylineMultiplierForMoonwalkWilds(int iNumberOfMoonwalkWildsInPayline)
        {
            return iNumberOfMoonwalkWildsInPayline < 1 ? 1 : GetArrayListValueAt(_STR_ONE_OR_MORE_MOONWALK_WILD_PAYLINE_MULT, 0);
        }

        public List<SlotSymbolPosition> GetMoonwalkWildSymbolPositions(List<SlotSymbolPosition> cheatSymbolPositions = null)
        {
            // A cheat list is taken only with 2 to 5 positions and none on reel 0; otherwise the
            // spin's drawn positions are returned. Once taken, the field and the caller share that
            // list, so the Clear at the next spin start also empties the caller's list.
            if (cheatSymbolPositions != null && cheatSymbolPositions.Count > 1 && cheatSymbolPositions.Count <= 5)
            {
                if (cheatSymbolPositions.FindAll(x => x.reel == 0).Count == 0)
                {
                    _symbolPositionsForMoonwalkWilds = cheatSymbolPositions;
                    
                }
            }

            return _symbolPositionsForMoonwalkWilds;
        }

        public List<int> GetBaseGameWildReelIDs()
        {
            return _iReelIDsForBaseGameWildReels;
        }

        /// <summary>
        /// A main stop cheat of 0 or more replaces the drawn stop, and if that stop has prize type
        /// 1 and no multiplier cheat is given, the multiplier stop is drawn again. A multiplier
        /// cheat is used only when the main stop in effect has prize type 1; otherwise the
        /// multiplier stop keeps its earlier value but is not read.
        /// </summary>
        public MichaelJacksonKingOfPopWheelPrize GetWheelPrizes(int iCheatMainWheelStop = -1, int iCheatMultiplierWheelStop = -1)
        {
            if (iCheatMainWheelStop >= 0)
            {
                _iNextMainWheelStop = iCheatMainWheelStop;
                if (iCheatMultiplierWheelStop == -1 && GetArrayListValueAt(_STR_MAIN_WHEEL_PRIZE_TYPE, _iNextMainWheelStop) == 1)
                {
                    _iNextMultiplierWheelStop = GetWeightTable(_STR_MULT_WHEEL_WEIGHT).GetRandomID();
                }
            }
            if (iCheatMultiplierWheelStop >= 0 && GetArrayListValueAt(_STR_MAIN_WHEEL_PRIZE_TYPE, _iNextMainWheelStop) == 1)
            {
                _iNextMultiplierWheelStop = iCheatMultiplierWheelStop;
            }

            int iPrize = GetArrayListValueAt(_STR_MAIN_WHEEL_VALUE, _iNextMainWheelStop);
            int iWin = GetArrayListValueAt(_STR_MAIN_WHEEL_PRIZE_TYPE, _iNextMainWheelStop);
            // Example: prize 200 with type 1 and multiplier value 3 gives 600; type 0 uses
            // multiplier 1 and gives 200; any negative type gives a total of -1.
            int iMult = iWin == 1 ? GetArrayListValueAt(_STR_MULT_WHEEL_VALUE, _iNextMultiplierWheelStop) : 1;
            // The product is taken in long, so a large prize times a multiplier cannot overflow
            // int.
            long lTotal = iWin < 0 ? -1L : (long)iPrize * (long)iMult;

            // Besides the chosen stops and values, the prize carries the full value and type
            // arrays of both wheels. It is also kept in _wheelPrizeForSpin.
            _wheelPrizeForSpin = new MichaelJacksonKingOfPopWheelPrize(lTotal, _iNextMainWheelStop, _iNextMultiplierWheelStop, iPrize, iWin, iMult, GetArrayList(_STR_MAIN_WHEEL_VALUE).ToArray(), GetArrayList(_STR_MAIN_WHEEL_PRIZE_TYPE).ToArray(), GetArrayList(_STR_MULT_WHEEL_VALUE).ToArray());

            return _wheelPrizeForSpin;
        }

        /// <summary>
        /// Reads the first entry of the chosen feature's awarded-spins table.
        /// </summary>
        public int GetNumberOfFreeSpins(bool bDoingSmoothCriminalFreeSpins)
        {
            return GetArrayListValueAt(bDoingSmoothCriminalFreeSpins ? _STR_SMOOTH_CRIMINAL_FS_AWARDED : _STR_BEAT_IT_FS_AWARDED, 0);
        }

        /// <summary>
        /// iSpinNumber counts from 1, so spin 1 reads sequence entry 0; the reel pair is taken the
        /// same way as in SetupBaseGameWildReels.
        /// </summary>
        public List<int> GetSmoothCriminalWildReelIDsForSpin(int iSpinNumber)
        {
            int iConfig = GetArrayListValueAt(_STR_SMOOTH_CRIMINAL_WILD_CONFIG_SEQUENCE, iSpinNumber - 1);
            List<bool> config = IntToBoolVector(iConfig, 5);
            _iReelIDsForSmoothCriminalWildReels = new List<int>() { config.IndexOf(true), config.LastIndexOf(true) };
            return _iReelIDsForSmoothCriminalWildReels;
        }

        public int GetFreeSpinMultiplier() { return 25; }

        private void SetupBaseGameWildReels(int iConfig)
        {
            List<bool> config = IntToBoolVector(iConfig, 5);
            // Keeps the first and last true entries of the five-entry vector as the two wild
            // reels. With only one true entry both IDs name the same reel, true entries between
            // them are dropped, and with none both IDs are -1.
            _iReelIDsForBaseGameWildReels = new List<int>() { config.IndexOf(true), config.LastIndexOf(true) };
        }

        /// <summary>
        /// Appends to the list HandleSpinStarted has just cleared. It draws how many moonwalk wilds
        /// to place, then that many position IDs; each drawn ID is removed from positionTable, so
        /// this loop never picks the same position twice.
        /// </summary>
        private void CreateMoonwalkWildSymbolPositionList()
        {
            int i = 0;
            int iPos = -1;
            int iWilds = GetWeightTable(_STR_MOONWALK_WILD_WEIGHT).GetRandomID();
            PhantomWeightTable positionTable = mathLoader.GetWeightTable(_STR_MOONWALK_WILD_POSITION_WEIGHT);
            for (i = 0; i < iWilds; i++)
            {
                iPos = positionTable.GetRandomID();
                _symbolPositionsForMoonwalkWilds.Add(new SlotSymbolPosition(GetReelFromPosID(iPos), GetRowFromPosID(iPos)));
                positionTable.Remove(iPos);
            }
        }

        /// <summary>
        /// Position IDs run across five reels, then down: ID 7 is reel 2, row 2, and ID 14 is reel
        /// 4, row 3. Rows come out as 1 to 3, and IDs of 15 and up wrap back to row 1.
        /// </summary>
        private int GetReelFromPosID(int iPos) { return iPos % 5; }
        private int GetRowFromPosID(int iPos) { return ((iPos / 5) % 3) + 1; }

        /// <summary>
        /// Runs at each spin start, so GetWheelPrizes without cheats reports these stops.
        /// </summary>
        private void SetupWheelOutcomes()
        {
            _iNextMainWheelStop = GetWeightTable(_STR_MAIN_WHEEL_WEIGHT).GetRandomID();

            // Only prize type 1 uses the multiplier wheel; -1 marks it as unused.
            if (GetArrayListValueAt(_STR_MAIN_WHEEL_PRIZE_TYPE, _iNextMainWheelStop) == 1)
            {
                _iNextMultiplierWheelStop = GetWeightTable(_STR_MULT_WHEEL_WEIGHT).GetRandomID();
            }
            else
            {
                _iNextMultiplierWheelStop = -1;
            }
        }
    }
}
