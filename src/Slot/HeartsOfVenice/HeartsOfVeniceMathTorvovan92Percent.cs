/*
 * Defines one HeartsOfVenice math model: it fills two weight tables that choose what the hearts
 * become, loads five base and five free-spin reel strips into the reels and registers the pays for
 * three, four and five of a kind of each line symbol. Every symbol is named through
 * symbolImageIndices, so the game's mapping has to be in place before any of these methods runs.
 * InitWeightTables must run before GetReplacementSymbol, whose draw reads the tables it builds.
 * Both strip methods end by randomising the reel positions, so a newly loaded strip set always
 * starts from a random stop.
 */
namespace RENNOTIA.Foundation.Slot.HeartsOfVenice
{
    /// <summary>
    /// Reel strips, pay table and mystery heart replacement for one HeartsOfVenice math model.
    /// Base-game symbols come from indices 0 (wild), 8 to 17 (the ten line symbols), 47 (the heart
    /// clump) and 42 (the lovers); free-spin symbols from 135, 143 to 152, 169 and 165, as
    /// HeartsOfVeniceSlotGame.InitMathModel maps them.
    /// </summary>
    public class HeartsOfVeniceMathTorvovan92Percent : HeartsOfVeniceSlotGame.HeartsOfVeniceMathClass
    {
        /// <summary>Weighted picks of the symbol every heart turns into, one per symbol set.</summary>
        protected PhantomWeightTable pwtReplacementSymbols;
        /// <summary>
        /// Filled only by InitWeightTables; until that runs both fields are null and
        /// GetReplacementSymbol would throw a NullReferenceException.
        /// </summary>
        protected PhantomWeightTable pwtFreeSpinReplacementSymbols;

        /// <summary>
        /// A revealed heart turns into a line symbol or the wild; the low symbols come most often.
        /// The free-spin table holds the free-spin counterparts with the same weights.
        /// </summary>
        public override void InitWeightTables()
        {
            // Both tables are built from new, so calling this again drops the earlier entries
            // instead of adding a second copy of each weight.
            pwtReplacementSymbols = new PhantomWeightTable();
            pwtFreeSpinReplacementSymbols = new PhantomWeightTable();

            // The eleven base weights add up to 100 (3+4+5+6+8+9+10+12+13+15+15), so if picks
            // follow weight each reads as a share in a hundred: the wild comes about 3 times in
            // 100 draws, index 16 or 17 about 15 times each. No heart or lovers is listed, so a
            // heart never turns into another heart or into the lovers.
            pwtReplacementSymbols.Add(symbolImageIndices[0], 3);
            // Weight climbs as the pay falls: index 8, paying 1000 for five, weighs 4, while index
            // 17, paying 100 for five, weighs 15.
            pwtReplacementSymbols.Add(symbolImageIndices[8], 4);
            pwtReplacementSymbols.Add(symbolImageIndices[9], 5);
            pwtReplacementSymbols.Add(symbolImageIndices[10], 6);
            pwtReplacementSymbols.Add(symbolImageIndices[11], 8);
            pwtReplacementSymbols.Add(symbolImageIndices[12], 9);
            pwtReplacementSymbols.Add(symbolImageIndices[13], 10);
            pwtReplacementSymbols.Add(symbolImageIndices[14], 12);
            pwtReplacementSymbols.Add(symbolImageIndices[15], 13);
            pwtReplacementSymbols.Add(symbolImageIndices[16], 15);
            pwtReplacementSymbols.Add(symbolImageIndices[17], 15);
            // The free-spin entries repeat the base weights in the same order, 135 standing beside
            // 0 and 143 to 152 beside 8 to 17, so each replacement has the same odds in both
            // modes.
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[135], 3);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[143], 4);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[144], 5);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[145], 6);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[146], 8);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[147], 9);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[148], 10);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[149], 12);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[150], 13);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[151], 15);
            pwtFreeSpinReplacementSymbols.Add(symbolImageIndices[152], 15);
        }

        /// <summary>
        /// Returns the game symbol every heart on the grid becomes, from the set in play.
        /// </summary>
        public override int GetReplacementSymbol(bool bDoingFreeSpins)
        {
            // The table is chosen by the flag alone; passing false during free spins would return
            // a base-set symbol, which the free-spin strips never carry.
            return bDoingFreeSpins ? pwtFreeSpinReplacementSymbols.GetRandomID() : pwtReplacementSymbols.GetRandomID();
        }

        /// <summary>
        /// Each strip lists its stops in order. Every reel carries one clump of three hearts and one
        /// lovers; only reels 2 to 4 carry the wild.
        /// </summary>
        public override void InitReelProbs( SlotReel[] slotReels )
        {
            // Every strip keeps its three hearts on stops 5 to 7 and the lovers on stop 14,
            // counting from 0; on reels 2 to 4 the wild sits on stops 21 and 32.
            int[] reelOneReelStrip = {symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[17],symbolImageIndices[42],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[9],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[10],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[14]};
            // Reel 2 has the wild on 2 of its 46 stops, so a given stop shows it about 4.3 percent
            // of the time.
            int[] reelTwoReelStrip = {symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[11],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[10],symbolImageIndices[0],symbolImageIndices[11],symbolImageIndices[11],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[0],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[17],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[17]};
            int[] reelThreeReelStrip = {symbolImageIndices[17],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[12],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[42],symbolImageIndices[8],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[13],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[0],symbolImageIndices[17],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[11]};
            int[] reelFourReelStrip = {symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[42],symbolImageIndices[13],symbolImageIndices[8],symbolImageIndices[9],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[17],symbolImageIndices[9],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[15]};
            // Reel 5, like reel 1, has no wild and 44 stops.
            int[] reelFiveReelStrip = {symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[47],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[42],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[10],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[9],symbolImageIndices[10],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[11]};

            // Each strip's own Length is passed, so strips may differ in length: here 44, 46, 46,
            // 46 and 44 stops. slotReels needs at least five entries, and entry i gets strip i+1.
            slotReels[0].InitReelStrip( reelOneReelStrip, reelOneReelStrip.Length );
            slotReels[1].InitReelStrip( reelTwoReelStrip, reelTwoReelStrip.Length );
            slotReels[2].InitReelStrip( reelThreeReelStrip, reelThreeReelStrip.Length );
            slotReels[3].InitReelStrip( reelFourReelStrip, reelFourReelStrip.Length );
            slotReels[4].InitReelStrip( reelFiveReelStrip, reelFiveReelStrip.Length );

            // Runs only after all five strips are loaded, so each reel's start stop is drawn from
            // its new strip.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// The free-spin strips use the free-spin set, one for one with the base strips, and carry a
        /// second clump of hearts.
        /// </summary>
        public override void InitFreeSpinReelProbs( SlotReel[] slotReels )
        {
            // Same layout as the base strips plus a second clump of hearts on stops 26 to 28, and
            // the free wild 135 on stops 21 and 35 of reels 2 to 4 only.
            int[] reelOneReelStrip = {symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[152],symbolImageIndices[152],symbolImageIndices[151],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[144],symbolImageIndices[148],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[148],symbolImageIndices[143],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[149],symbolImageIndices[145],symbolImageIndices[143],symbolImageIndices[148],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[152],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[146],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[144],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[152],symbolImageIndices[152],symbolImageIndices[151],symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[146],symbolImageIndices[151]};
            int[] reelTwoReelStrip = {symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[147],symbolImageIndices[146],symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[148],symbolImageIndices[145],symbolImageIndices[165],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[144],symbolImageIndices[143],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[135],symbolImageIndices[149],symbolImageIndices[149],symbolImageIndices[152],symbolImageIndices[147],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[152],symbolImageIndices[146],symbolImageIndices[135],symbolImageIndices[152],symbolImageIndices[151],symbolImageIndices[143],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[148],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[147],symbolImageIndices[152]};
            int[] reelThreeReelStrip = {symbolImageIndices[146],symbolImageIndices[145],symbolImageIndices[152],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[151],symbolImageIndices[146],symbolImageIndices[143],symbolImageIndices[147],symbolImageIndices[165],symbolImageIndices[148],symbolImageIndices[152],symbolImageIndices[149],symbolImageIndices[152],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[135],symbolImageIndices[152],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[149],symbolImageIndices[152],symbolImageIndices[143],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[135],symbolImageIndices[151],symbolImageIndices[144],symbolImageIndices[150],symbolImageIndices[152],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[150]};
            int[] reelFourReelStrip = {symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[143],symbolImageIndices[145],symbolImageIndices[151],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[146],symbolImageIndices[152],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[152],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[143],symbolImageIndices[135],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[148],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[152],symbolImageIndices[152],symbolImageIndices[149],symbolImageIndices[135],symbolImageIndices[148],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[144],symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[152],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[149]};
            int[] reelFiveReelStrip = {symbolImageIndices[143],symbolImageIndices[152],symbolImageIndices[146],symbolImageIndices[149],symbolImageIndices[145],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[149],symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[165],symbolImageIndices[147],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[146],symbolImageIndices[152],symbolImageIndices[149],symbolImageIndices[150],symbolImageIndices[146],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[169],symbolImageIndices[151],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[143],symbolImageIndices[152],symbolImageIndices[151],symbolImageIndices[152],symbolImageIndices[144],symbolImageIndices[148],symbolImageIndices[147],symbolImageIndices[148],symbolImageIndices[144],symbolImageIndices[152],symbolImageIndices[145]};

            // These strips have 47, 49, 49, 49 and 47 stops; a heart stop on reel 1 is 6 in 47
            // here against 3 in 44 in the base game.
            slotReels[0].InitReelStrip( reelOneReelStrip, reelOneReelStrip.Length );
            slotReels[1].InitReelStrip( reelTwoReelStrip, reelTwoReelStrip.Length );
            slotReels[2].InitReelStrip( reelThreeReelStrip, reelThreeReelStrip.Length );
            slotReels[3].InitReelStrip( reelFourReelStrip, reelFourReelStrip.Length );
            slotReels[4].InitReelStrip( reelFiveReelStrip, reelFiveReelStrip.Length );

            // As in the base game, positions are randomised only after every strip is in place.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Each row gives the pays for 1 to 5 of a kind; the free-spin symbols pay as their base
        /// counterparts.
        /// </summary>
        public override void InitSymbolPays( int[,] slotGameSymbolPays )
        {
            // The first two pay columns are 0, so one or two of a kind never pays; three of index
            // 8 pay 50, five pay 1000. The wild, hearts and lovers get no entry here.
            AddSymbolPay(symbolImageIndices[8], 0, 0, 50, 200, 1000);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 40, 150, 750);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 30, 100, 500);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 25, 75, 300);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 60, 250);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 15, 50, 200);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 40, 150);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 10, 30, 125);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 25, 100);
            AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 20, 100);

            // These rows have to stay in step with the base rows above; changing one block without
            // the other makes a free-spin line pay differently from its base twin.
            AddSymbolPay(symbolImageIndices[143], 0, 0, 50, 200, 1000);
            AddSymbolPay(symbolImageIndices[144], 0, 0, 40, 150, 750);
            AddSymbolPay(symbolImageIndices[145], 0, 0, 30, 100, 500);
            AddSymbolPay(symbolImageIndices[146], 0, 0, 25, 75, 300);
            AddSymbolPay(symbolImageIndices[147], 0, 0, 20, 60, 250);
            AddSymbolPay(symbolImageIndices[148], 0, 0, 15, 50, 200);
            AddSymbolPay(symbolImageIndices[149], 0, 0, 10, 40, 150);
            AddSymbolPay(symbolImageIndices[150], 0, 0, 10, 30, 125);
            AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 25, 100);
            AddSymbolPay(symbolImageIndices[152], 0, 0, 5, 20, 100);

            // Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by reels).
            for ( int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++ )
            {
                // Rows run by symbol image index up to MAX_SYMBOL_COUNT, not just the twenty
                // registered symbols, and only the first m_iNumberOfReels columns are copied, so
                // with five reels the five counts land in columns 0 to 4. slotGameSymbolPays must
                // be at least that size or the copy throws IndexOutOfRangeException.
                for ( int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++ )
                {
                    // GetSymbolPay is read only after all twenty AddSymbolPay calls, so every
                    // registration has to come before this loop.
                    slotGameSymbolPays[nRow,nColumn] = GetSymbolPay(nRow,nColumn);
                }
            }
        }
    }
}
