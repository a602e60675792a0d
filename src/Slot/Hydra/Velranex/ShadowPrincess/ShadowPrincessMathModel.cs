namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    /// <summary>
    /// The reels of the base game ("Main", set 0) and the free spins ("Free", set 1), and the
    /// mystery wilds: each spin the "MysteryTrigger" table draws whether they come (1) or not
    /// (0), "MysteryDuringSpin" whether they are revealed while the reels spin (1) or once they
    /// have landed (0), and "MysteryRevealCount" how many positions of the 5 x 4 window they
    /// take, each position at most once.
    /// </summary>
    public class ShadowPrincessMathModel : HydraPhantomMathModel
    {
        private const string MYSTERY_TRIGGER = "MysteryTrigger";
        private const string MYSTERY_DURING_SPIN = "MysteryDuringSpin";
        private const string MYSTERY_REVEAL_COUNT = "MysteryRevealCount";
        private const int REEL_COUNT = 5;
        private const int VISIBLE_ROW_COUNT = 4;

        private bool bMysteryTriggered;
        private bool bMysteryDuringSpin;
        private SlotSymbolPosition[] pMysteryLocations;

        public ShadowPrincessMathModel() : base()
        {
            sReelProbKeys.Add("Main");
            sReelProbKeys.Add("Free");
            sWeightKeys.Add(MYSTERY_TRIGGER);
            sWeightKeys.Add(MYSTERY_DURING_SPIN);
            sWeightKeys.Add(MYSTERY_REVEAL_COUNT);
        }

        /// <summary>
        /// Runs as each spin sets its reels: the mystery wilds are drawn for the spin.
        /// </summary>
        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
            RollMysteryFeature();
            return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

        public void RollMysteryFeature()
        {
            bMysteryTriggered = GetWeightTable(MYSTERY_TRIGGER).GetRandomID() == 1;
            bMysteryDuringSpin = bMysteryTriggered && GetWeightTable(MYSTERY_DURING_SPIN).GetRandomID() == 1;
            pMysteryLocations = null;
            if (!bMysteryTriggered)
            {
                return;
            }
            int iCount = System.Math.Min(GetWeightTable(MYSTERY_REVEAL_COUNT).GetRandomID(), REEL_COUNT * VISIBLE_ROW_COUNT);
            PhantomArrayList<int> palCells = new PhantomArrayList<int>();
            for (int i = 0; i < REEL_COUNT * VISIBLE_ROW_COUNT; i++)
            {
                palCells.Add(i);
            }
            palCells.Shuffle();
            pMysteryLocations = new SlotSymbolPosition[iCount];
            for (int i = 0; i < iCount; i++)
            {
                // Rows count from 1, the first visible row of a reel.
                pMysteryLocations[i] = new SlotSymbolPosition(palCells.At(i) / VISIBLE_ROW_COUNT, palCells.At(i) % VISIBLE_ROW_COUNT + 1);
            }
        }

        public bool GetMysteryFeature_TriggeredThisSpin()
        {
            return bMysteryTriggered;
        }

        public bool GetMysteryFeature_HappensDuringSpin()
        {
            return bMysteryDuringSpin;
        }

        /// <summary>
        /// The positions (reel, row from 1) the mystery wilds take this spin, or null.
        /// </summary>
        public SlotSymbolPosition[] GetMysteryFeature_RevealLocations()
        {
            return pMysteryLocations;
        }
    }
}
