/*
 * Supplies one math configuration for the Amazon Queen game by overriding three hooks of
 * AmazonQueenMathClass: the base-game reel strips, the free-spin reel strips and the pay table.
 * Each strip is built from entries of the inherited symbolImageIndices table and handed to one of
 * five reels by array position. The reel positions are then randomized through the inherited
 * RandomizeAllReelPositions helper. The pay method registers five values per symbol through
 * AddSymbolPay and then reads the accumulated table back through GetSymbolPay into the caller's
 * two-dimensional array. All three methods write into state owned by the caller or the base class
 * and return nothing.
 */
namespace RENNOTIA.Foundation.Slot.AmazonQueen
{
    /// <summary>
    /// Strip contents and pay values are the only tuning in this class; repeating an entry on a
    /// strip is how its share of stops rises, so editing any entry shifts hit frequencies.
    /// </summary>
    public class AmazonQueenMathTorvovan96Percent : AmazonQueenSlotGame.AmazonQueenMathClass
    {
        /// <summary>
        /// Adds no state of its own; strips and pays are loaded through the Init overrides below.
        /// </summary>
        public AmazonQueenMathTorvovan96Percent() : base()
        {
            return;
        } // end Constructor


        /// <summary>
        /// Installs the base-game strips, with lengths of 33, 66, 42, 34 and 77 stops. slotReels
        /// must have at least five elements, because indices 0 to 4 are written unconditionally. A
        /// shorter array throws IndexOutOfRangeException before any randomizing happens. For
        /// example, the four consecutive [8] entries at stops 3 to 6 of reel one cover 4 of its 33
        /// positions.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {

            // Reel one, 33 stops. The entries are values looked up in symbolImageIndices, so the
            // reel holds whatever those slots map to, not the bracketed numbers themselves. Index
            // [0] never occurs here or on reel five, only on reels two to four.
            int[] iReelStrip1 =
            {
                symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[8],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[12],
                symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[15],
                symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[14],
                symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],
                symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[16],
                symbolImageIndices[11],symbolImageIndices[14],symbolImageIndices[12]
            };


            // Reel two, 66 stops, the second-longest strip. It repeats the same run patterns in
            // two halves (a run of four [8], paired [10] and [9] entries). It carries [42] four
            // times and [0] twice.
            int[] iReelStrip2 =
            {
                symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[0],
                symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[8],
                symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[14],
                symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[42],symbolImageIndices[16],
                symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],
                symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],
                symbolImageIndices[15],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[12],symbolImageIndices[13],
                symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[0],symbolImageIndices[15],symbolImageIndices[11],
                symbolImageIndices[14],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[14],symbolImageIndices[15],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[13],
                symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[42],symbolImageIndices[16],symbolImageIndices[14],
                symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[9],
                symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[42],
                symbolImageIndices[16]
            };

            // Reel three, 42 stops, with only three [8] entries, all in one run, and two adjacent
            // [9] pairs; [0] and [42] occur once each.
            int[] iReelStrip3 =
            {
                symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[15],
                symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[15],symbolImageIndices[11],symbolImageIndices[9],
                symbolImageIndices[13],symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[16],
                symbolImageIndices[12],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[11],symbolImageIndices[14],
                symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[12],
                symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[15],
                symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[10],
                symbolImageIndices[14],symbolImageIndices[11]
            };


            // Reel four, 34 stops, holds [0] twice and [42] once.
            int[] iReelStrip4 =
            {
                symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[10],symbolImageIndices[10],
                symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[0],symbolImageIndices[16],symbolImageIndices[14],
                symbolImageIndices[0],symbolImageIndices[11],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[10],
                symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[12],symbolImageIndices[14],symbolImageIndices[9],
                symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[14],
                symbolImageIndices[13],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[15]
            };

            // Reel five, 77 stops, the longest strip, has two runs of five [8] entries, two [42]
            // entries and no [0].
            int[] iReelStrip5 =
            {
                symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[16],symbolImageIndices[11],
                symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[8],
                symbolImageIndices[8],symbolImageIndices[8],symbolImageIndices[12],symbolImageIndices[13],symbolImageIndices[14],
                symbolImageIndices[16],symbolImageIndices[42],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[14],
                symbolImageIndices[13],symbolImageIndices[12],symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[42],
                symbolImageIndices[15],symbolImageIndices[16],symbolImageIndices[11],symbolImageIndices[15],symbolImageIndices[16],
                symbolImageIndices[8],symbolImageIndices[15],symbolImageIndices[14],symbolImageIndices[8],symbolImageIndices[9],
                symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[10],symbolImageIndices[11],
                symbolImageIndices[10],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[9],symbolImageIndices[16],
                symbolImageIndices[14],symbolImageIndices[13],symbolImageIndices[16],symbolImageIndices[15],symbolImageIndices[9],
                symbolImageIndices[9],symbolImageIndices[13],symbolImageIndices[15],symbolImageIndices[9],symbolImageIndices[16],
                symbolImageIndices[14],symbolImageIndices[10],symbolImageIndices[11],symbolImageIndices[10],symbolImageIndices[10],
                symbolImageIndices[14],symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[15],
                symbolImageIndices[9],symbolImageIndices[9],symbolImageIndices[14],symbolImageIndices[12],symbolImageIndices[12],
                symbolImageIndices[15],symbolImageIndices[11]
            };

            // Strip n goes to slotReels[n-1]. Passing Length hands each reel the whole array, so
            // adding or removing an entry changes the count given to the reel with no other edit.
            slotReels[0].InitReelStrip(iReelStrip1, iReelStrip1.Length);
            slotReels[1].InitReelStrip(iReelStrip2, iReelStrip2.Length);
            slotReels[2].InitReelStrip(iReelStrip3, iReelStrip3.Length);
            slotReels[3].InitReelStrip(iReelStrip4, iReelStrip4.Length);
            slotReels[4].InitReelStrip(iReelStrip5, iReelStrip5.Length);

            // Runs only after all five strips are installed, so the starting positions are picked
            // for the strips just loaded.
            RandomizeAllReelPositions(slotReels);

            return;
        }

        /// <summary>
        /// Same sequence as InitReelProbs, but for free spins. It uses a separate set of entries:
        /// 143 to 151, plus 135 and 165. The strip lengths are 33, 42, 36, 43 and 35 stops.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {

            // Reel one has no [135] entries, like reel five. [165] appears once, and [143] forms a
            // run of four at stops 3 to 6.
            int[] iReelStrip1 =
            {
                symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],
                symbolImageIndices[143],symbolImageIndices[149],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[150],
                symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[149],symbolImageIndices[146],
                symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[165],
                symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[146],symbolImageIndices[148],
                symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[150],symbolImageIndices[146],symbolImageIndices[148],
                symbolImageIndices[151],symbolImageIndices[149],symbolImageIndices[147]
            };

            // The trailing numbers count entries so far, five per row. Reel two has a run of five
            // [135] at stops 7 to 11. It also has three [165] entries, more than any other
            // free-spin reel, which carry one each.
            int[] iReelStrip2 =
            {
                symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[151],   //5
                symbolImageIndices[148],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],   //10
                symbolImageIndices[135],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[144],symbolImageIndices[144],   //15
                symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[165],symbolImageIndices[149],symbolImageIndices[148],   //20
                symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[143],   //25
                symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[148],symbolImageIndices[149],   //30
                symbolImageIndices[146],symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[151],   //35
                symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[147],symbolImageIndices[151],symbolImageIndices[165],   //40
                symbolImageIndices[150],symbolImageIndices[146]
            };


            // Reel three has a run of four [135] at stops 9 to 12 and one more at stop 33.
            int[] iReelStrip3 =
            {
                symbolImageIndices[148],symbolImageIndices[151],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],    //5
                symbolImageIndices[143],symbolImageIndices[147],symbolImageIndices[149],symbolImageIndices[135],symbolImageIndices[135],    //10
                symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[151],    //15
                symbolImageIndices[146],symbolImageIndices[147],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],    //20
                symbolImageIndices[146],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[149],    //25
                symbolImageIndices[165],symbolImageIndices[151],symbolImageIndices[146],symbolImageIndices[144],symbolImageIndices[144],    //30
                symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[135],symbolImageIndices[151],symbolImageIndices[147],    //35
                symbolImageIndices[149]
            };

            // Reel four has a run of five [135] at stops 9 to 13 and one more at stop 33, in 43
            // stops.
            int[] iReelStrip4 =
            {
                symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],    //5
                symbolImageIndices[143],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[135],symbolImageIndices[135],    //10
                symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[135],symbolImageIndices[149],symbolImageIndices[151],    //15
                symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[149],symbolImageIndices[151],    //20
                symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[149],symbolImageIndices[151],symbolImageIndices[147],    //25
                symbolImageIndices[149],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],    //30
                symbolImageIndices[146],symbolImageIndices[147],symbolImageIndices[135],symbolImageIndices[146],symbolImageIndices[148],  //35
                symbolImageIndices[151],symbolImageIndices[165],symbolImageIndices[150],symbolImageIndices[147],symbolImageIndices[145],    //40
                symbolImageIndices[145],symbolImageIndices[146],symbolImageIndices[148]
            };

            // Reel five, 35 stops, has no [135] and one [165].
            int[] iReelStrip5 =
            {
                symbolImageIndices[150],symbolImageIndices[151],symbolImageIndices[143],symbolImageIndices[143],symbolImageIndices[143],    //5
                symbolImageIndices[143],symbolImageIndices[151],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[151],    //10
                symbolImageIndices[146],symbolImageIndices[149],symbolImageIndices[145],symbolImageIndices[145],symbolImageIndices[149],    //15
                symbolImageIndices[151],symbolImageIndices[147],symbolImageIndices[144],symbolImageIndices[144],symbolImageIndices[148],    //20
                symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[150],symbolImageIndices[148],symbolImageIndices[145],    //25
                symbolImageIndices[145],symbolImageIndices[148],symbolImageIndices[146],symbolImageIndices[150],symbolImageIndices[165],    //30
                symbolImageIndices[149],symbolImageIndices[147],symbolImageIndices[146],symbolImageIndices[149],symbolImageIndices[147]     //35
            };


            // Same one-to-one mapping of strip to reel index as the base game, and the same
            // five-element minimum on slotReels.
            slotReels[0].InitReelStrip(iReelStrip1, iReelStrip1.Length);
            slotReels[1].InitReelStrip(iReelStrip2, iReelStrip2.Length);
            slotReels[2].InitReelStrip(iReelStrip3, iReelStrip3.Length);
            slotReels[3].InitReelStrip(iReelStrip4, iReelStrip4.Length);
            slotReels[4].InitReelStrip(iReelStrip5, iReelStrip5.Length);

            // As in the base game, positions are randomized only once every free-spin strip is in
            // place.
            RandomizeAllReelPositions(slotReels);

            return;
        }

        /// <summary>
        /// Registers pay values per symbol through AddSymbolPay, then copies the table kept by the
        /// base class into slotGameSymbolPays. Each free-spin entry from 143 to 151 carries the
        /// same five values as base entry 8 to 16 in the same order. A change to one row therefore
        /// has to be repeated on its partner to keep the two sets equal. Entries [0], [42], [135]
        /// and [165] get zero in every position.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {

            AddSymbolPay(symbolImageIndices[0], 0, 0, 0, 0, 0);
            AddSymbolPay(symbolImageIndices[42], 0, 0, 0, 0, 0);
            // The first two of the five values are zero for every symbol registered here, so only
            // the last three positions carry a nonzero pay; for this entry they are 40, 200 and
            // 750.
            AddSymbolPay(symbolImageIndices[8], 0, 0, 40, 200, 750);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 30, 150, 600);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 30, 100, 600);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 20, 75, 400);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 50, 400);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 20, 40, 400);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 20, 200);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[135], 0, 0, 0, 0, 0);
            AddSymbolPay(symbolImageIndices[165], 0, 0, 0, 0, 0);
            AddSymbolPay(symbolImageIndices[143], 0, 0, 40, 200, 750);
            AddSymbolPay(symbolImageIndices[144], 0, 0, 30, 150, 600);
            AddSymbolPay(symbolImageIndices[145], 0, 0, 30, 100, 600);
            AddSymbolPay(symbolImageIndices[146], 0, 0, 20, 75, 400);
            AddSymbolPay(symbolImageIndices[147], 0, 0, 20, 50, 400);
            AddSymbolPay(symbolImageIndices[148], 0, 0, 20, 40, 400);
            AddSymbolPay(symbolImageIndices[149], 0, 0, 10, 20, 200);
            AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 20, 100);
            
            // Reads back every row from 0 to MAX_SYMBOL_COUNT minus 1 and every column below
            // m_iNumberOfReels. slotGameSymbolPays must be at least that large in both dimensions,
            // or the write throws. Rows never registered above are still copied, with whatever
            // GetSymbolPay returns for them.
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
                }
            }

            return;
        } // end InitSymbolPays
    }
}
