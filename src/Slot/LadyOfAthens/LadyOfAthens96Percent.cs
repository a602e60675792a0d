namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
    /// <summary>
    /// Reel strips, awesome multiplier and burst picks and pay table for one LadyOfAthens math model
    /// (six reels). The symbols are math ids as LadyOfAthensSlotGame.InitMathModel maps them: 0
    /// the wild, 8 to 18 the line symbols from the lady down to the jack, 42 the bonus, 48 the
    /// awesome respin, 49 the awesome burst, and 53, 54 and 57 the 2x, 3x and 10x multipliers.
    /// </summary>
    public class LadyOfAthens96Percent : LadyOfAthensMathClass
    {
        /// <summary>A stop of a strip template that takes a multiplier drawn for each spin.</summary>
        protected const int MULTIPLIER_STOP = -1;

        /// <summary>
        /// Strip templates, one per reel, in math ids. The wild stands on reels 2 to 5 only; every
        /// reel has one bonus, one awesome respin, one awesome burst and one multiplier stop, and
        /// the free-spin strips a second burst and multiplier.
        /// </summary>
        protected static readonly int[][] BaseStripTemplates =
        {
            new int[] { 17, 15, 17, 16, 48, 10, 18, 10, 12, 16, 15, 18, MULTIPLIER_STOP, 11, 18, 17, 17, 18, 12, 42, 14, 13, 15, 13, 13, 49, 17, 9, 9, 16, 16, 18, 11, 8, 13, 14, 12, 11, 15, 17, 15, 16, 14, 18, 8, 10, 14 },
            new int[] { 14, 18, 10, 16, 48, 14, 8, 13, 15, 18, 0, 10, MULTIPLIER_STOP, 17, 15, 11, 17, 13, 13, 42, 11, 17, 16, 17, 15, 49, 15, 15, 11, 18, 8, 13, 16, 9, 0, 9, 14, 12, 14, 17, 18, 12, 16, 18, 18, 12, 16, 10, 17 },
            new int[] { 14, 18, 14, 17, 48, 10, 11, 14, 13, 16, 0, 17, MULTIPLIER_STOP, 13, 17, 11, 18, 10, 15, 42, 16, 18, 13, 12, 16, 49, 12, 18, 17, 14, 17, 15, 17, 11, 0, 8, 15, 13, 18, 8, 15, 16, 9, 9, 16, 12, 15, 10, 18 },
            new int[] { 14, 18, 17, 12, 48, 13, 15, 11, 12, 14, 0, 11, MULTIPLIER_STOP, 10, 17, 18, 9, 15, 16, 42, 17, 17, 18, 9, 17, 49, 8, 15, 14, 16, 15, 16, 18, 13, 0, 11, 14, 13, 10, 17, 18, 18, 15, 16, 8, 12, 16, 10, 13 },
            new int[] { 12, 14, 17, 16, 48, 9, 14, 18, 10, 17, 0, 12, MULTIPLIER_STOP, 16, 10, 17, 18, 13, 11, 42, 9, 17, 18, 18, 13, 49, 17, 18, 15, 14, 16, 14, 13, 11, 0, 15, 17, 10, 16, 16, 12, 18, 13, 15, 11, 8, 15, 15, 8 },
            new int[] { 17, 17, 17, 13, 48, 18, 15, 18, 18, 15, 11, 11, MULTIPLIER_STOP, 14, 13, 12, 18, 8, 8, 42, 18, 14, 16, 15, 13, 49, 14, 9, 12, 17, 10, 16, 11, 16, 10, 18, 10, 14, 17, 13, 17, 16, 16, 9, 15, 12, 15 },
        };

        protected static readonly int[][] FreeSpinStripTemplates =
        {
            new int[] { 18, 18, 17, 16, 48, 12, 16, 11, 13, 10, 13, 14, MULTIPLIER_STOP, 13, 14, 17, 17, 16, 17, 42, 9, 16, 8, 17, 15, 49, 15, 13, 11, 18, 16, 15, 14, 10, 8, 18, MULTIPLIER_STOP, 11, 9, 12, 49, 18, 14, 15, 15, 17, 12, 10, 18 },
            new int[] { 10, 16, 13, 17, 48, 16, 18, 8, 18, 9, 0, 16, MULTIPLIER_STOP, 18, 11, 17, 13, 11, 17, 42, 15, 14, 8, 15, 13, 49, 12, 16, 10, 14, 14, 18, 10, 15, 0, 12, MULTIPLIER_STOP, 12, 17, 9, 49, 18, 15, 15, 11, 16, 14, 17, 13, 18, 17 },
            new int[] { 13, 14, 18, 13, 48, 12, 10, 9, 15, 15, 0, 14, MULTIPLIER_STOP, 11, 14, 13, 11, 17, 9, 42, 17, 10, 15, 18, 16, 49, 13, 15, 18, 18, 11, 17, 14, 18, 0, 8, MULTIPLIER_STOP, 16, 16, 10, 49, 18, 12, 16, 12, 16, 17, 8, 17, 17, 15 },
            new int[] { 13, 15, 10, 13, 48, 10, 16, 13, 14, 16, 0, 12, MULTIPLIER_STOP, 18, 16, 18, 8, 18, 16, 42, 17, 11, 11, 9, 18, 49, 9, 10, 17, 17, 15, 15, 11, 8, 0, 15, MULTIPLIER_STOP, 12, 18, 17, 49, 16, 14, 14, 14, 15, 12, 17, 13, 18, 17 },
            new int[] { 17, 12, 17, 10, 48, 18, 14, 18, 18, 13, 0, 15, MULTIPLIER_STOP, 10, 13, 16, 11, 14, 16, 42, 16, 17, 16, 18, 15, 49, 15, 18, 17, 14, 8, 15, 18, 16, 0, 17, MULTIPLIER_STOP, 14, 9, 15, 49, 8, 13, 11, 9, 17, 13, 12, 11, 10, 12 },
            new int[] { 11, 8, 18, 15, 48, 11, 16, 17, 17, 13, 18, 15, MULTIPLIER_STOP, 8, 14, 13, 10, 18, 16, 42, 10, 9, 12, 17, 13, 49, 16, 18, 15, 15, 14, 16, 9, 14, 15, 14, MULTIPLIER_STOP, 10, 13, 17, 49, 17, 12, 12, 17, 16, 18, 11, 18 },
        };

        /// <summary>
        /// InitMathVars builds the weight tables; this model keeps its multiplier and burst tables
        /// there.
        /// </summary>
        public override void InitWeightTables()
        {
            base.InitWeightTables();
            InitMultiplierWeightTables();
            InitAwesomeBurstWeightTables();
        }

        /// <summary>
        /// The multiplier a multiplier stop shows: 2x most often, 10x rarely; free spins give the
        /// larger ones more often.
        /// </summary>
        protected override void InitMultiplierWeightTables()
        {
            pwtRegularMultiplierValues = new PhantomWeightTable();
            pwtRegularMultiplierValues.Add(symbolImageIndices[53], 70);
            pwtRegularMultiplierValues.Add(symbolImageIndices[54], 25);
            pwtRegularMultiplierValues.Add(symbolImageIndices[57], 5);

            pwtFreeSpinMultiplierValues = new PhantomWeightTable();
            pwtFreeSpinMultiplierValues.Add(symbolImageIndices[53], 55);
            pwtFreeSpinMultiplierValues.Add(symbolImageIndices[54], 35);
            pwtFreeSpinMultiplierValues.Add(symbolImageIndices[57], 10);
        }

        /// <summary>
        /// For each count of eligible spots, how many symbols an awesome burst copies: never more
        /// than the spots there are, and at most four; none when there is no spot.
        /// </summary>
        protected override void InitAwesomeBurstWeightTables()
        {
            int[] baseWeights = { 50, 30, 15, 5 };
            int[] freeSpinWeights = { 35, 35, 20, 10 };

            for (int nSpots = 0; nSpots <= LOA_MAX_Possible_N_Of_Eligible_Spots; nSpots++)
            {
                pwtBurstSymbolsToAdd[nSpots] = new PhantomWeightTable();
                pwtFSBurstSymbolsToAdd[nSpots] = new PhantomWeightTable();

                if (nSpots == 0)
                {
                    pwtBurstSymbolsToAdd[nSpots].Add(0, 1);
                    pwtFSBurstSymbolsToAdd[nSpots].Add(0, 1);
                    continue;
                }

                for (int nCopies = 1; nCopies <= baseWeights.Length && nCopies <= nSpots; nCopies++)
                {
                    pwtBurstSymbolsToAdd[nSpots].Add(nCopies, baseWeights[nCopies - 1]);
                    pwtFSBurstSymbolsToAdd[nSpots].Add(nCopies, freeSpinWeights[nCopies - 1]);
                }
            }
        }

        /// <summary>
        /// Builds a reel strip from its template: each math id through symbolImageIndices, each
        /// multiplier stop with a multiplier drawn now.
        /// </summary>
        protected int[] BuildReelStrip(int[] template, bool bFreeSpins)
        {
            int[] strip = new int[template.Length];

            for (int stop = 0; stop < template.Length; stop++)
            {
                strip[stop] = (template[stop] == MULTIPLIER_STOP) ? GetRandomMultiplierSymbol(bFreeSpins) : symbolImageIndices[template[stop]];
            }

            return strip;
        }

        protected void InstallReelStrips(SlotReel[] slotReels, int[][] templates, bool bFreeSpins)
        {
            for (int reel = 0; reel < templates.Length && reel < slotReels.Length; reel++)
            {
                int[] strip = BuildReelStrip(templates[reel], bFreeSpins);
                slotReels[reel].InitReelStrip(strip, strip.Length);
            }
        }

        public override void InitReelProbs(SlotReel[] slotReels)
        {
            InstallReelStrips(slotReels, BaseStripTemplates, false);
            RandomizeAllReelPositions(slotReels);
        }

        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            InstallReelStrips(slotReels, FreeSpinStripTemplates, true);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Before each spin the strips are built again, so every multiplier stop shows a new draw.
        /// The symbols on view stay until the reels spin.
        /// </summary>
        public override void SetReelProbs(SlotReel[] slotReels)
        {
            InstallReelStrips(slotReels, BaseStripTemplates, false);
        }

        public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
        {
            InstallReelStrips(slotReels, FreeSpinStripTemplates, true);
        }

        /// <summary>
        /// Each row gives the pays for 1 to 6 of a kind.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            AddSymbolPay(symbolImageIndices[8], new int[] { 0, 0, 50, 150, 500, 1000 });
            AddSymbolPay(symbolImageIndices[9], new int[] { 0, 0, 40, 125, 400, 800 });
            AddSymbolPay(symbolImageIndices[10], new int[] { 0, 0, 30, 100, 300, 600 });
            AddSymbolPay(symbolImageIndices[11], new int[] { 0, 0, 25, 75, 250, 500 });
            AddSymbolPay(symbolImageIndices[12], new int[] { 0, 0, 20, 60, 200, 400 });
            AddSymbolPay(symbolImageIndices[13], new int[] { 0, 0, 15, 50, 150, 300 });
            AddSymbolPay(symbolImageIndices[14], new int[] { 0, 0, 15, 40, 125, 250 });
            AddSymbolPay(symbolImageIndices[15], new int[] { 0, 0, 10, 25, 100, 200 });
            AddSymbolPay(symbolImageIndices[16], new int[] { 0, 0, 10, 25, 100, 200 });
            AddSymbolPay(symbolImageIndices[17], new int[] { 0, 0, 5, 20, 75, 150 });
            AddSymbolPay(symbolImageIndices[18], new int[] { 0, 0, 5, 20, 75, 150 });

            // Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by six reels).
            for (int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++)
            {
                for (int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++)
                {
                    slotGameSymbolPays[nRow, nColumn] = GetSymbolPay(nRow, nColumn);
                }
            }
        }
    }
}
