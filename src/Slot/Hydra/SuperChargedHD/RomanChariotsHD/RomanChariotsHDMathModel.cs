/*
 * Supplies the random multipliers and the cashout values for Roman Chariots HD. The constructor
 * registers the reel probability, weight, free spin and value table names with the base model's
 * key lists. InitWeightTables and InitValueTables then fetch the two multiplier weight tables and
 * three cashout values from mathLoader. Both must run before GetSpinMultiplier or
 * GetCashoutMultiplier is used. SetSpinMultiplier can force the next spin's multiplier when
 * cheating is enabled.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD.RomanChariotsHD
{
    public class RomanChariotsHDMathModel : HydraPhantomMathModel
    {
        #region Properties and Variables

        //names for prob tables
        private string[] sProbNames = new[] {  "Main","ReelSetTopLeft", "ReelSetTopMid", "ReelSetTopRight",
        "Free","ReelSetTopLeft", "ReelSetTopMid", "ReelSetTopRight"};

        //WeightTable
        private PhantomWeightTable pwtSpinMultiplier;
        private PhantomWeightTable pwtFSSpinMultiplier;

        //ValueTable
        private int[] iCashoutValueMultiplier;
        /// <summary>
        /// Multiplier forced on the next spin; bNextSpinCheating keeps it pending until
        /// GetSpinMultiplier uses it.
        /// </summary>
        private int iCheatMultiplier;
        private bool bNextSpinCheating;

        //Value Table keys
        private const string STR_CONST_SPIN_MULTIPLIER = "SpinMultiplier";
        private const string STR_CONST_FS_SPIN_MULTIPLIER = "FS_SpinMultiplier";
        private const string STR_CONST_CASH_OUT1 = "Cashout_1";
        private const string STR_CONST_CASH_OUT2 = "Cashout_2";
        private const string STR_CONST_CASH_OUT3 = "Cashout_3";
        private const string STR_CONST_FS_AWARDED = "NumFreespins";
        private const string STR_CONST_RETRIGGER_AWARDED = "NumRetriggers";

        #endregion

        #region Methods

        public RomanChariotsHDMathModel()
        {
            //Prob name keys add for model
            foreach (string sKey in sProbNames)
            {
                // Names are added in array order, so Main and Free each get their own run of the
                // three ReelSetTop keys, giving eight entries with repeats.
                this.sReelProbKeys.Add(sKey);
            }

            //WeightTable Keys add for model
            sWeightKeys.Add(STR_CONST_SPIN_MULTIPLIER);
            sWeightKeys.Add(STR_CONST_FS_SPIN_MULTIPLIER);

            //ValueTable Keys add for model
            sFSKeys.Add(STR_CONST_FS_AWARDED);
            sFSKeys.Add(STR_CONST_RETRIGGER_AWARDED);

            sValueKeys.Add(STR_CONST_CASH_OUT1);
            sValueKeys.Add(STR_CONST_CASH_OUT2);
            sValueKeys.Add(STR_CONST_CASH_OUT3);

        }

        public override void InitWeightTables()
        {
            //Weight Table Init
            base.InitWeightTables();
            pwtSpinMultiplier = mathLoader.GetWeightTable(STR_CONST_SPIN_MULTIPLIER);
            pwtFSSpinMultiplier = mathLoader.GetWeightTable(STR_CONST_FS_SPIN_MULTIPLIER);
        }

        public override void InitValueTables()
        {
            //Value Table Init
            base.InitValueTables();
            // Only the first entry of each Cashout table is kept, one for each of reel sets 1 to
            // 3.
            iCashoutValueMultiplier = new int[3];
            iCashoutValueMultiplier[0] = mathLoader.GetValueTable(STR_CONST_CASH_OUT1).At(0);
            iCashoutValueMultiplier[1] = mathLoader.GetValueTable(STR_CONST_CASH_OUT2).At(0);
            iCashoutValueMultiplier[2] = mathLoader.GetValueTable(STR_CONST_CASH_OUT3).At(0);
        }

        /// <summary>
        /// Maps reel set 1, 2 or 3 to its cashout value, so 2 returns the first value of Cashout_2;
        /// any other number, including 0, returns 0.
        /// </summary>
        public int GetCashoutMultiplier(int iReelSet)
        {
            int iMultiplier = 0;
            switch (iReelSet)
            {
                case 1:
                    {
                        iMultiplier = iCashoutValueMultiplier[0];
                        break;
                    }
                case 2:
                    {
                        iMultiplier = iCashoutValueMultiplier[1];
                        break;
                    }
                case 3:
                    {
                        iMultiplier = iCashoutValueMultiplier[2];
                        break;
                    }
            }
            return iMultiplier;
        }

        public void SetSpinMultiplier(int iMult)
        {
            iCheatMultiplier = iMult;
            bNextSpinCheating = true;
        }

        /// <summary>
        /// A pending cheat is used only when _bIsCheatingEnabled is also true, and the flag is
        /// cleared once it is used; with cheating disabled the flag stays set. Otherwise the ID
        /// drawn from the free spin or base weight table is itself the multiplier, so the starting
        /// value of 1 is always replaced.
        /// </summary>
        public int GetSpinMultiplier(bool bDoingFreeSpins)
        {
            int iMultiplier = 1;

            //If player is cheating
            if (bNextSpinCheating && _bIsCheatingEnabled)
            {
                iMultiplier = iCheatMultiplier;
                bNextSpinCheating = false;
            }
            else
            {
                //If doing freespins
                if (bDoingFreeSpins)
                {
                    iMultiplier = pwtFSSpinMultiplier.GetRandomID();
                }
                else  //If normal spin
                {
                    iMultiplier = pwtSpinMultiplier.GetRandomID();
                }
            }
            return iMultiplier;
        }
        #endregion
    }
}
