/*
 * Supplies the slot's spin outcomes: a base spin on the main or free reel set, plus GIG spins on
 * extra reel sets when three or more kinds of trigger symbol land. It also registers and reads the
 * free-spin, credit and multiplier wheel tables, whose keys are built by joining name parts. The
 * free-spin wheel must be set up before the multiplier wheel is read, because the free-spin value
 * picks the multiplier table.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland
{
    /// <summary>
    /// Math model that defines the reel sets and the prize wheel weight and value tables.
    /// </summary>
    public class HotShotProgressiveWinterWonderlandMathModel : GigMathModel
    {
        /// <summary>
        /// The order gives the reel-set numbers used by SpinGenerator: 0 and 1 for base spins, and
        /// 2 to 6 for the GIGs.
        /// </summary>
        private string[] sReelSets = {"Main", "Free", "TB7", "DL", "DJTB7", "TJDB7", "7XB7"};

        private const string FS_WHEEL = "FreeSpinsWheel_";
        private const string CRED_WHEEL = "CreditWheel_";
        private const string MULT_WHEEL = "MultWheel_";
        private const string WEIGHTS = "Weights";
        private const string VALUES = "Values";

        /// <summary>
        /// One multiplier table is registered per free-spin count, for example
        /// "MultWheel_10_Weights". A free-spin wheel value outside this list names a table that
        /// this constructor does not register.
        /// </summary>
        private string[] possibleFSValues = { "5_", "7_", "10_", "12_", "15_", "20_", "25_", "50_" };

        private int creditWedge;
        private int fsWedge;
        private int multWedge;

        /// <summary>
        /// Wedge indexes used in place of random draws while cheatingWheel is set.
        /// </summary>
        public int cheatCredWedge = -1;
        public int cheatFSWedge = -1;
        public int cheatMultWedge = -1;

        public bool cheatingWheel = false;
        protected bool doingFreeSpins = false;

        public HotShotProgressiveWinterWonderlandMathModel()
        {
            bEvaluatePayoutsInMathModel = true;
            foreach (string sReelSet in sReelSets)
            {
                sReelProbKeys.Add(sReelSet);
            }

            sWeightKeys.Add(FS_WHEEL + WEIGHTS);
            sValueKeys.Add(FS_WHEEL + VALUES);

            sWeightKeys.Add(CRED_WHEEL + WEIGHTS);
            sValueKeys.Add(CRED_WHEEL + VALUES);

            for (int i = 0; i < possibleFSValues.Length; i++ )
            {
                sWeightKeys.Add(MULT_WHEEL + possibleFSValues[i] + WEIGHTS);
                sValueKeys.Add(MULT_WHEEL + possibleFSValues[i] + VALUES);
            }
        }

        public override Frame SpinGenerator(Frame lFrameIn)
        {
            Frame resultFrame = new Frame();
            System.Collections.Generic.List<int> giAwards = new System.Collections.Generic.List<int>();
            int iNumGIAwards = 0;

            iActiveSets.Clear();
            // Uses the free set when doingFreeSpins is set, otherwise the main set.
            iActiveSets.Add((doingFreeSpins)? 1 : 0);
            resultFrame.Add(SetupNorvaTixFrame(iActiveSets[0]));

            // Symbol IDs 8 to 12 map to GIG reel sets 2 to 6, and each ID counts once however many
            // copies land. Worked example: IDs 8, 10 and 12 present give sets 2, 4 and 6.
            for (int i = 8; i < 13; i++)
            {
                if (0 < (resultFrame.fFrame[0] as SpinResult).pwPayWindow.GetSymbolCount(i))
                {
                    int joker = i - 8 + 2;
                    giAwards.Add(joker);
                    iNumGIAwards++;
                }
            }

            // Three or more distinct trigger symbols are needed; with fewer, only the base frame
            // is returned.
            if (2 < iNumGIAwards) 
            {
                foreach (int iGIAward in giAwards)
                {
                    resultFrame.Add(SetupNorvaTixFrame(iGIAward));
                    iActiveSets.Add(iGIAward);
                }
            }
            return resultFrame;
        }

        protected override int[] SetReelStops(int iReelSet)
        {
            if (iReelSet == 0 || iReelSet == 1)
            {
                return base.SetReelStops(iReelSet);
            }

            int i;
            int iNumReels = base.iReelProbs[iReelSet].Length;
            int[] iReturnStops = new int[iNumReels];

            // Cheated stops take priority only for the GIG sets, since sets 0 and 1 returned
            // above.
            if (gigSpinCheated)
            {
                return GetCheatedReelStops(iReelSet);
            }

            for (i = 0; i < iNumReels; i++)
            {
                iReturnStops[i] = GetRandomStopForReel(iReelSet, i);
            }
            return iReturnStops;
        }

        protected override void SetUpFrameSequenceForSpin(bool bDoingFreeSpins)
        {
            // The assignment stores the flag before the base call, so the free-spin choices in
            // this class see the current spin type.
            base.SetUpFrameSequenceForSpin(doingFreeSpins = bDoingFreeSpins);
        }

        public void SetupFreeSpinsWheelSpin()
        {
            fsWedge = (cheatingWheel) ? cheatFSWedge : GetWeightTable(FS_WHEEL + WEIGHTS).GetRandomID();
            // Uses the multiplier table named after the free-spin wheel's drawn value; for
            // example, a value of 12 selects "MultWheel_12_Weights".
            multWedge = (cheatingWheel) ? cheatMultWedge : GetWeightTable(MULT_WHEEL + GetArrayListValueAt(FS_WHEEL + VALUES, fsWedge) + "_" + WEIGHTS).GetRandomID();
       }

        public void SetupCreditWheelSpin()
        {
            creditWedge = (cheatingWheel) ? cheatCredWedge : GetWeightTable(CRED_WHEEL + WEIGHTS).GetRandomID();
        }

        public int[] GetCreditWheelLayout()
        {
            return GetArrayList(CRED_WHEEL + VALUES).ToArray();
        }

        public int[] GetFreeSpinWheelLayout()
        {
            return GetArrayList(FS_WHEEL + VALUES).ToArray();
        }

        public int[] GetMultWheelLayout()
        {
            // Depends on fsWedge, so SetupFreeSpinsWheelSpin must run first.
            return GetArrayList(MULT_WHEEL + GetArrayListValueAt(FS_WHEEL + VALUES, fsWedge) + "_" + VALUES).ToArray();
        }

        public PhantomWheelPrize GetWedgeForCreditWheel()
        {
            return new PhantomWheelPrize(GetArrayListValueAt(CRED_WHEEL + VALUES, creditWedge), creditWedge);
        }

        public PhantomWheelPrize GetWedgeForFSWheel()
        {
            return new PhantomWheelPrize(GetArrayListValueAt(FS_WHEEL + VALUES, fsWedge), fsWedge);
        }

        public PhantomWheelPrize GetWedgeForMultWheel()
        {
            return new PhantomWheelPrize(GetArrayListValueAt(MULT_WHEEL + GetArrayListValueAt(FS_WHEEL + VALUES, fsWedge) + "_" + VALUES, multWedge), multWedge);
        }

        /// <summary>
        /// The free spins pay their lines times the multiplier wheel's wedge that came with them.
        /// </summary>
        protected override int GetMultiplierForPaylinePayout(int iPaylineIndex, System.Collections.Generic.List<int> lSymbolsIn)
        {
            // Reads the wedges from the latest SetupFreeSpinsWheelSpin, so that call must run
            // before free spins pay.
            return doingFreeSpins ? (int)GetWedgeForMultWheel().iPrizeValue : 1;
        }

    }
}
