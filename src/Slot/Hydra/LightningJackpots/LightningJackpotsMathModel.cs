/*
 * Generates spins for a game with one main reel set and fifteen feature reel sets. The constructor
 * registers reel-probability keys for every set and one weight-table key per plasma origin.
 * SpinGenerator evaluates the main set first, adds frames for feature sets once at least three
 * distinct trigger symbols appear, then spreads symbol 0 across the main window using random bit
 * patterns. The reel-stop, pay-window and cheat overrides keep the main set on a layout of one
 * sub-reel per window cell, while feature sets use the base pay window and plain random stops.
 */
using Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.LightningJackpots
{
    public class LightningJackpotsMathModel : GigMathModel
    {
        private PayWindow curWindow;
        private const int WINDOW_POS_COUNT = 15;
        /// <summary>
        /// These names are registered in this order as reel probability keys. SpinGenerator maps
        /// trigger symbol k to reel set ID k - 9, so after Main there is one entry for each of
        /// symbols 10 to 24.
        /// </summary>
        private string[] reelSetNames = new string[]{
            "Main",
            "LightningJackpots",
            "LightningLine",
            "LightningDoubleJackpot",
            "LightningTripleJackpot",
            "MaximumLightning",
            "LightningSevens",
            "LightningReels",
            "LightningSpins",
            "LightningWins",
            "WhiteLightning",
            "ThunderBolt",
            "SilverLining",
            "DoubleThunderBolt",
            "TripleThunderBolt",
            "MaxThunder"
        };

        /// <summary>
        /// Holds one position list per origin that fired on the current spin and is rebuilt by
        /// every SpinGenerator call.
        /// </summary>
        private List<List<TypedSymbolPosition>> _plasmaGenerated = new List<List<TypedSymbolPosition>>();
        public List<List<TypedSymbolPosition>> plasmaGenerated {
            get { return _plasmaGenerated; }
        }

        private const string PATTERN_PREFIX = "Pattern_";
        /// <summary>
        /// These are flattened window indices, with reel = id % 5 and row = id / 5: 0 and 4 are the
        /// top corners, 7 is the centre, and 10 and 14 are the bottom corners.
        /// </summary>
        private int[] plasmaPosIds = new int[] { 0, 4, 7, 10, 14 };

        public LightningJackpotsMathModel() {
            for (int i = 0; i < reelSetNames.Length; i++) {
                sReelProbKeys.Add(reelSetNames[i]);
            }

            foreach (int plasmaPosId in plasmaPosIds) {
                sWeightKeys.Add(PATTERN_PREFIX + plasmaPosId);
            }

            bEvaluatePayoutsInMathModel = true;
        }

        public override void InitMathVars()
        {
            base.InitMathVars();
            // mathLoader must be a MultiPayoutMathLoader; otherwise the as-cast yields null and
            // this call throws.
            multiData = (mathLoader as MultiPayoutMathLoader).GetMultiPayoutData();
        }

        protected override void SetSymbolsInPayWindow(PayWindow pPayWindow, int iReelSetID, int[] iReelStops)
        { // this is code from foundation, however, additional check has been added to use the normal method for MAIN reel
            if (iReelSetID > 0)
            {
                base.SetSymbolsInPayWindow(pPayWindow, iReelSetID, iReelStops);
            }
            else
            {
                // The main set has 15 sub-reels, one per cell, indexed reel + 5 * row. Adding len
                // before the modulo wraps negative offsets: with len 20, stop 0 and offset -1 the
                // index is 19.
                for (int i = 0; i < pPayWindow.iWindow.Length; i++)
                {
                    int offset = _pcd[iReelSetID].GetPayWindowOffset()[i];
                    for (int j = 0; j < pPayWindow.iWindow[i].Length; j++)
                    {
                        // calculate the index within the subreel
                        int len = iReelProbs[iReelSetID][i + 5 * j].Length;
                        int subReelIndex = (iReelStops[i + 5 * j] + offset + len) % len;

                        pPayWindow.iWindow[i][j] = iReelProbs[iReelSetID][i + 5 * j][subReelIndex];
                    }
                }
            }
        }

        public override Frame SpinGenerator(Frame lFrameIn)
        {
            Frame frame = new Frame();

            // determine which reelsets should be displayed:
            List<int> reelSets = new List<int>();
            int triggerScatterCount = 0;

            _plasmaGenerated.Clear();
            iActiveSets.Clear();

            // mandatory: first evaluate the main reel
            iActiveSets.Add(0);
            frame.Add(SetupNorvaTixFrame(iActiveSets[0]));

            curWindow = (frame.fFrame[0] as SpinResult).pwPayWindow;

            // This counts distinct trigger symbol types, not instances; for example, symbol 12
            // selects reel set 3.
            for (int k = 10; k <= 24; k++)
            {
                if (0 < curWindow.GetSymbolCount(k))
                {
                    int reelSetID = (k - 10) + 1;
                    reelSets.Add(reelSetID);
                    triggerScatterCount++;
                }
            }

            // we don't evaluate the extra reels until we know we have at least 3
            if (2 < triggerScatterCount)
            {
                // Frames and iActiveSets are filled in the same ascending symbol order, so they
                // stay index-aligned after the main set.
                foreach (int i in reelSets)
                {
                    frame.Add(SetupNorvaTixFrame(i));
                    iActiveSets.Add(i);
                }
            }
            
            if (0 < curWindow.GetSymbolCount(0))
            {
                int[][] window = curWindow.iWindow;

                foreach (int i in plasmaPosIds) {
                    // An origin only spawns a pattern when its own cell already holds symbol 0.
                    if (window[i % 5][i / 5] == 0) {
                        _plasmaGenerated.Add(GetPosListFromBinRep(GetWeightTable(PATTERN_PREFIX + i).GetRandomID(), i));
                    }
                }

                // Cells are overwritten only after every origin has been checked, so later origins
                // test the original window, not cells filled by earlier patterns.
                foreach (List<TypedSymbolPosition> positions in _plasmaGenerated) {
                    foreach (TypedSymbolPosition pos in positions) {
                        window[(int)pos.reel][(int)pos.row] = 0;
                    }
                }
            }
            
            return frame;
        }

        private List<TypedSymbolPosition> GetPosListFromBinRep(int bin, int origin) {
            List<TypedSymbolPosition> positions = new List<TypedSymbolPosition>();
            for (int i = 0; i < WINDOW_POS_COUNT; i++) {
                // Bit i marks window position i; for example, bin 35 (bits 0, 1 and 5) gives
                // (0,0), (1,0) and (0,1).
                if (((bin >> i) & 1) == 1) {
                    positions.Add(new TypedSymbolPosition(origin, i % 5, i / 5));
                }
            }
            return positions;
        }

        protected override int[] SetReelStops(int iReelSet)
        {
            // in this game, the MAIN reel has cheating by Edge/weights
            // all the other reelsets cheating by stops
            if (iReelSet > 0)
            {
                int reelCount = iReelProbs[iReelSet].Length;
                int[] reelStops = new int[reelCount];

                // A cheated feature spin skips random stop generation entirely.
                if (gigSpinCheated)
                {
                    return GetCheatedReelStops(iReelSet);
                }

                // just compute random position for the entire reelset
                for (int i = 0; i < reelCount; i++)
                {
                    reelStops[i] = GetRandomStopForReel(iReelSet, i);
                }

                return reelStops;
            }
            else
            {
                return base.SetReelStops(iReelSet);
            }
        }

        public override void SetCheatedReels(int iReelSetID, int[][] iCheatStops)
        {
            bSpinIsCheated = true;
            if (iReelSetID == 0)
            {
                // The 15 main sub-reels take stops from iCheatStops[reel][row]; for example, i = 7
                // reads iCheatStops[2][1].
                for (int i = 0; i < 15; i++)
                {
                    iCheatedReels[iReelSetID][i][0] = iCheatStops[i % 5][i / 5];
                }
            }
            else
            {
                // Feature sets take only the first three reels, each from row 0 of the cheat
                // stops.
                for (int i = 0; i < 3; i++)
                {
                    iCheatedReels[iReelSetID][i][0] = iCheatStops[i][0];
                }
            }
        }
    }
}
