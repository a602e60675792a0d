/*
 * Produces the game's random outcomes: reel stops drawn from per-reel weight tables, and a
 * pick-and-wheel bonus built from a pool of pick prizes. The constructor only registers the names
 * of the reel, weight and value tables. InitMathVars runs the base initialisation and then
 * InitPrizeLists, which reads counts and multipliers through GetArrayListValueAt, so the prize
 * lists don't exist before that call. GetPrizeList shuffles the pool, draws picks until one type
 * turns up a third time, spins the wheel for that type and returns the picks followed by the
 * winning prize with its spin sequence.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWizard
{
    public class CashWizardMathModel : HydraPhantomMathModel
    {
        #region Reel Probability LookUp Tables
        public const string MAIN_REELS = "Main";
        public const string FREE_REELS = "Free";
        #endregion

        #region Weight String Constants
        public const string MAIN_REEL_WEIGHT_PREFIX = "Main_Reel_Weights_R_";
        public const string FREE_REEL_WEIGHT_PREFIX = "Free_Reel_Weights_R_";
        public const string WHEEL_WEIGHTS = "Wheel_Weights";
        #endregion

        #region Prize String Constants
        public const string MIXED_PAY_LEAF = "Mixed_Leaf";
        public const string MIXED_PAY_BAR = "Mixed_Bar";
        public const string SCATTER_PAY = "Scatter";
        public const string COUNT_BY_TYPE = "Pick_Prize_Count";
        public const string WHEEL_PRIZES = "Wheel_Values";
        public const string PICK_MULTIPLIERS = "Pick_Multipliers";
        public const string PICK_SPINS = "Pick_Spins";
        #endregion

        #region Symbol Information
        public const int REEL_COUNT = 5;

        #endregion

        #region Private Vars

        PhantomPrizeList<CashWizardWheelPrize> pplWheelPrizeList;
        /// <summary>
        /// Pool of every pick prize, COUNT_BY_TYPE[i] copies of type i, built once in
        /// InitPrizeLists and then only shuffled and rewound by GetPrizeList.
        /// </summary>
        PhantomPrizeList<CashWizardPickemPrize> pplMasterList;
        PhantomPrizeList<CashWizardPickemPrize> pplSlaveList;
        /// <summary>
        /// Draw count per pick type for the current bonus, indexed by prize value, so only values 0
        /// to REEL_COUNT-1 fit.
        /// </summary>
        int[] iPrizeCounter;
        /// <summary>
        /// With five types and at most two of each, ten picks are possible without a triple, so the
        /// eleventh draw always makes a third and ends the loop.
        /// </summary>
        const int MAX_PICKS = 11;
        int iWheelTotalPrize;
        int iMultiplierPrize;
        
        #endregion

        #region Public Methods
        public CashWizardMathModel()
        {
            sReelProbKeys.Add(MAIN_REELS);
            sReelProbKeys.Add(FREE_REELS);

            for (int i = 0; i < REEL_COUNT; i++)
            {
                // The weight table names are the prefix plus the reel index, Main_Reel_Weights_R_0
                // to Main_Reel_Weights_R_4 and likewise for Free, and GetNextReelStop rebuilds the
                // same names.
                sWeightKeys.Add(MAIN_REEL_WEIGHT_PREFIX + i);
                sWeightKeys.Add(FREE_REEL_WEIGHT_PREFIX + i);
            }

            sWeightKeys.Add(WHEEL_WEIGHTS);

            sValueKeys.Add(MIXED_PAY_LEAF);
            sValueKeys.Add(MIXED_PAY_BAR);
            sValueKeys.Add(SCATTER_PAY);
            sValueKeys.Add(COUNT_BY_TYPE);
            sValueKeys.Add(WHEEL_PRIZES);
            sValueKeys.Add(PICK_MULTIPLIERS);
            sValueKeys.Add(PICK_SPINS);

            iPrizeCounter = new int[REEL_COUNT];
        }

        //Cheating Functions
        public bool bIsCheating = false;
        /// <summary>
        /// Ordinary pick prizes all hold this one empty list as their spin sequence; only the
        /// winning prize gets real wheel results.
        /// </summary>
        PhantomPrizeList<CashWizardWheelPrize> EMPTY_LIST = new PhantomPrizeList<CashWizardWheelPrize>();
        PhantomPrizeList<CashWizardPickemPrize> pplCheatList = new PhantomPrizeList<CashWizardPickemPrize>();
        List<int> pplWheelCheatList = new List<int>();

        /// <summary>
        /// Appends rather than replaces, and each pick value i gets multiplier PICK_MULTIPLIERS[i];
        /// the values are used only when bIsCheating is also set.
        /// </summary>
        public void SetCheatVars(List<int> lPicks, List<int> lSpins)
        {
            foreach (int i in lSpins)
                pplWheelCheatList.Add(i);
            foreach (int i in lPicks)
            {
                pplCheatList.Add(new CashWizardPickemPrize(EMPTY_LIST, GetArrayListValueAt(PICK_MULTIPLIERS, i), i));
            }
        }

        public void ClearCheatVars()
        {
            pplCheatList.Clear();
            pplWheelCheatList.Clear();
        }

        public override void InitMathVars()
        {
            base.InitMathVars();
            InitPrizeLists();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// For each type i from 0 to 4, adds COUNT_BY_TYPE[i] prizes of value i; with counts
        /// 4,4,4,4,4 the pool holds 20 prizes.
        /// </summary>
        void InitPrizeLists()
        {
            pplWheelPrizeList = new PhantomPrizeList<CashWizardWheelPrize>();
            pplMasterList = new PhantomPrizeList<CashWizardPickemPrize>();
            pplSlaveList = new PhantomPrizeList<CashWizardPickemPrize>();
            
            for (int i = 0; i < REEL_COUNT; i++)
            {
                for (int j = 0; j < GetArrayListValueAt(COUNT_BY_TYPE, i); j++)
                {
                    pplMasterList.Add(new CashWizardPickemPrize(EMPTY_LIST,GetArrayListValueAt(PICK_MULTIPLIERS, i), i));
                }
            }

           
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // The stop lands two places before the weighted ID and wraps: with 40 positions, ID 5
            // gives 3 and ID 0 gives (0+40-2)%40 = 38. Adding the length first keeps the sum
            // non-negative before the modulo.
            int iOffset = -2;

            int iReelLength = iReelProbs[iReelSetId][iReel].Length;
            string sWeightPrefix = iReelSetId == (int)CashWizardSlotEnums.REELSET_Base ? MAIN_REEL_WEIGHT_PREFIX : FREE_REEL_WEIGHT_PREFIX;

            return (GetWeightTable(sWeightPrefix + iReel).GetRandomID() + iReelLength + iOffset) % iReelLength;
        }

        public PhantomPrizeList<CashWizardPickemPrize> GetPrizeList()
        {
            int iPrize = -1;

            pplMasterList.Shuffle();
            pplSlaveList.Clear();
            ResetPrizeCounters();

            // An empty cheat list turns the flag off here, so it stays off until set again.
            bIsCheating &= !pplCheatList.IsEmpty();

            for (int i = 0; i < MAX_PICKS; i++)
            {
                CashWizardPickemPrize cwpPrize = bIsCheating ? pplCheatList.GetNext() : pplMasterList.GetNext();
                iPrize = (int)cwpPrize.iPrizeValue;
                iPrizeCounter[iPrize]++;

                // The third pick of a type ends the draw and isn't shown as a pick; it returns as
                // the final entry with its wheel spins. For example, draws 1,3,1,0,1 show 1,3,1,0
                // and type 1 wins.
                if(iPrizeCounter[iPrize] < 3)
                {

                    pplSlaveList.Add(cwpPrize);
                }
                else
                {
                    break;
                }
            }
            

            // Must be set before SetWheelPrizeList, which multiplies every spin prize by it.
            iMultiplierPrize = GetArrayListValueAt(PICK_MULTIPLIERS, iPrize);

            SetWheelPrizeList(iPrize);
            pplSlaveList.Add(new CashWizardPickemPrize(pplWheelPrizeList.Clone(), iMultiplierPrize, iPrize));

            pplMasterList.Reset();
            // Cheat values therefore cover one bonus only.
            ClearCheatVars();

            return pplSlaveList.Clone();
        }

        void ResetPrizeCounters()
        {
            for(int i = 0; i < iPrizeCounter.Length; i++)
            {
                iPrizeCounter[i] = 0;
            }
        }

        void SetWheelPrizeList(int iType)
        {
            // With 2 spins landing 50 and 100 and a multiplier of 3, the total is 450, while each
            // stored wheel prize keeps its unmultiplied 50 or 100.
            int iSpinCount = GetArrayListValueAt(PICK_SPINS, iType);

            iWheelTotalPrize = 0;
            pplWheelPrizeList.Clear();

            int iSpinOutcome = -1;
            int iSpinPrize = 0;

            for (int j = 0; j < iSpinCount; j++)
            {
                // When cheating, spin j takes the j-th queued outcome, so the queue needs at least
                // iSpinCount entries.
                iSpinOutcome = bIsCheating ? pplWheelCheatList[j] : GetWeightTable(WHEEL_WEIGHTS).GetRandomID();
                iWheelTotalPrize += (iSpinPrize = GetArrayListValueAt(WHEEL_PRIZES, iSpinOutcome))*iMultiplierPrize;

                pplWheelPrizeList.Add(new CashWizardWheelPrize(iSpinOutcome, iSpinPrize));
            }
        }

        #endregion

        #region Public Accessor Methods

        public int GetWheelPrizeTotal()
        {
            return iWheelTotalPrize;
        }

        public int GetMixedLeafPay(int iCount)
        {
            return GetArrayListValueAt(MIXED_PAY_LEAF, iCount);
        }

        public int GetMixedBarPay(int iCount)
        {
            return GetArrayListValueAt(MIXED_PAY_BAR, iCount);
        }

        public int GetScatterPay(int iCount)
        {
            return GetArrayListValueAt(SCATTER_PAY, iCount);
        }

        /// <summary>
        /// Always 12, whatever the bonus symbol count, and retriggers award the same.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            return 12;
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return GetNumberOfInitialFreeSpins(nBonusSymbols);
        }

        #endregion
    }

    /// <summary>
    /// One pick: its type as the prize value, that type's multiplier, and its spin sequence.
    /// </summary>
    public class CashWizardPickemPrize : PhantomPrize, IPrize<CashWizardPickemPrize>
    {
        private PhantomPrizeList<CashWizardWheelPrize> _cwwpSpinSequence;
        private int _iSpinMultiplier;

        public CashWizardPickemPrize(PhantomPrizeList<CashWizardWheelPrize> cwwpSpinSequenceIn, int iMultiplierIn, long iPickemPrizeIn)
            :base(iPickemPrizeIn)
        {
            _cwwpSpinSequence = cwwpSpinSequenceIn;
            _iSpinMultiplier = iMultiplierIn;
        }

        public PhantomPrizeList<CashWizardWheelPrize> cwwpSpinSequence { get { return _cwwpSpinSequence; } }
        public int iSpinMultiplier { get { return _iSpinMultiplier; } }

        #region IPrizeMethods

        /// <summary>
        /// Builds a new prize from the spin sequence's own Clone, keeping the multiplier and prize
        /// value.
        /// </summary>
        public CashWizardPickemPrize Clone()
        {
            return new CashWizardPickemPrize(cwwpSpinSequence.Clone(), _iSpinMultiplier, iPrizeValue);
        }

        #endregion
    }

}
