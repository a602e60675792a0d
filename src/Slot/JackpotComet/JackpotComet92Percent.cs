/*
 * Builds one fixed math model for the JackpotComet game. It holds five reel strips of symbol
 * values taken through symbolImageIndices, a stop picker that gives every stop the same chance,
 * and a pay table. InitReelProbs loads the strips into the SlotReel objects and records each
 * strip's length in m_iReelStripLengths, which GetRandomReelStop then reads, so InitReelProbs has
 * to run before any stop is picked. InitSymbolPays registers every pay with AddSymbolPay and then
 * copies the whole registered table into the array it is given.
 */
namespace RENNOTIA.Foundation.Slot.JackpotComet
{
    /// <summary>
    /// Reel strips, stop picks and pay table for one JackpotComet math model. The symbols come from
    /// indices 0 (wild), 8 to 17 (the line symbols, from the jackpot down to the plum) and 42 (the
    /// bonus, which pays as a scatter), as JackpotCometSlotGame.InitMathModel maps them.
    /// </summary>
    public class JackpotComet92Percent : JackpotCometSlotGame.JackpotCometMathClass
    {
        /// <summary>Number of stops of each reel's strip, kept for GetRandomReelStop.</summary>
        protected int[] m_iReelStripLengths = new int[5];

        /// <summary>
        /// Each strip lists its stops in order. Every reel carries two wilds and one bonus; reels
        /// 1, 3 and 5 carry a second bonus.
        /// </summary>
        public override void InitReelProbs( SlotReel[] slotReels )
        {
            // Strip one has 43 stops: the wild sits at stops 7 and 26, the bonus at 16 and 33, and
            // index 8 appears only once, at stop 17. With every stop equally likely, any one stop
            // comes up one time in 43.
            int[] reelOneReelStrip = {symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[0],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[11],symbolImageIndices[13],symbolImageIndices[42],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[10],symbolImageIndices[0],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[42],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[16]};
            // Strip two has 42 stops, with the wild at 7 and 26 and its single bonus at 16. Strips
            // with two bonuses alternate with strips that have one, which gives lengths of 43, 42,
            // 43, 42 and 43.
            int[] reelTwoReelStrip = {symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[11],symbolImageIndices[0],symbolImageIndices[12],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[8],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[17]};
            // Strip three keeps strip one's layout of wilds at 7 and 26 and bonuses at 16 and 33;
            // its one index 8 is at stop 35.
            int[] reelThreeReelStrip = {symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[0],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[42],symbolImageIndices[14],symbolImageIndices[11],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[13],symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[0],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[8],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[17]};
            int[] reelFourReelStrip = {symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[17],symbolImageIndices[0],symbolImageIndices[15],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[42],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[8],symbolImageIndices[11],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[9]};
            // Strip five puts its one index 8 near the head of the strip, at stop 3, while the
            // wild and bonus keep the same stops as on strips one and three.
            int[] reelFiveReelStrip = {symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[17],symbolImageIndices[8],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[0],symbolImageIndices[14],symbolImageIndices[14],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[9],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[15],symbolImageIndices[15],symbolImageIndices[0],symbolImageIndices[11],symbolImageIndices[11],symbolImageIndices[13],symbolImageIndices[17],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[42],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[10],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[17],symbolImageIndices[17],symbolImageIndices[12],symbolImageIndices[12]};

            // The order of this array decides which reel gets which strip: element 0 goes to
            // slotReels[0], and so on.
            int[][] strips = { reelOneReelStrip, reelTwoReelStrip, reelThreeReelStrip, reelFourReelStrip, reelFiveReelStrip };
            // The loop covers all five strips, so slotReels must hold at least five reels, and
            // m_iReelStripLengths is sized for five.
            for (int reel = 0; reel < strips.Length; reel++)
            {
                slotReels[reel].InitReelStrip( strips[reel], strips[reel].Length );
                // GetRandomReelStop draws from this length, so if a strip is edited, its stop
                // count and its recorded length stay in step.
                m_iReelStripLengths[reel] = strips[reel].Length;
            }

            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// A mechanical reel stops on any of its strip's stops with the same chance.
        /// </summary>
        public override int GetRandomReelStop(int reel)
        {
            // Unity's integer Random.Range excludes its upper bound, so for a 43-stop strip this
            // returns 0 to 42, each with chance 1/43. Until InitReelProbs runs, every stored
            // length is 0.
            return UnityEngine.Random.Range(0, m_iReelStripLengths[reel]);
        }

        /// <summary>
        /// Each row gives the pays for 1 to 5 of a kind; the bonus row is its scatter pay.
        /// </summary>
        public override void InitSymbolPays( int[,] slotGameSymbolPays )
        {
            // Five wilds pay 2500, the top of the table, and three wilds pay 100.
            AddSymbolPay(symbolImageIndices[0], 0, 0, 100, 500, 2500);
            AddSymbolPay(symbolImageIndices[8], 0, 0, 75, 300, 1500);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 50, 200, 1000);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 40, 150, 500);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 30, 100, 400);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 25, 75, 300);
            // Index 13 is the only symbol with a pay for two of a kind (2). It pays 10 for three,
            // below index 14's 15, yet more than index 14 for four (50 against 40) and for five
            // (200 against 150).
            AddSymbolPay(symbolImageIndices[13], 0, 2, 10, 50, 200);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 15, 40, 150);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 10, 30, 100);
            // Indices 16 and 17 share the lowest pays in the table: 5, 20 and 100.
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 20, 100);
            // The scatter pays 2 for three bonuses, 10 for four and 50 for five.
            AddSymbolPay(symbolImageIndices[42], 0, 0, 2, 10, 50);

            // Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by reels).
            for ( int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++ )
            {
                // slotGameSymbolPays must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels, or
                // this write throws.
                for ( int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++ )
                {
                    // Every row up to MAX_SYMBOL_COUNT is copied, not only the twelve registered
                    // above, so whatever GetSymbolPay returns for an unregistered row lands in the
                    // table as well.
                    slotGameSymbolPays[nRow,nColumn] = GetSymbolPay(nRow,nColumn);
                }
            }
        }
    }
}
