/*
 * Supplies the math model for a ten-reel slot game: the weighted draws that decide what mystery
 * blocks turn into, the base-game and free-spin reel strips, the pay table and the free-spin
 * counts. Reels 0 to 4 form the main set of ordinary symbols with four-piece blocks, and reels 5
 * to 9 form the colossal set with eight-piece blocks. InitMathVars builds the weight tables, and
 * InitReelProbs or InitFreeSpinReelProbs load the strips and then randomise reel positions.
 * SetRevealSymbol stores the symbols drawn for a spin in fields that GetSymbolToRevealOnReel
 * reads, so it has to run before GetSymbolImageIndex converts landed mystery pieces through
 * GetClumpSymbolOffset. Every symbol value passed around is an entry of the inherited
 * symbolImageIndices table, never one of the named constants directly.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kiss
{
    /// <summary>
    /// Overrides the hooks of the shared math class for one game variant. The named constants are
    /// positions in symbolImageIndices. The strips, reveal tables, comparisons and returned symbols
    /// all use the image index stored at that position, so a constant is never itself a symbol
    /// value.
    /// </summary>
    public class ColossalKissTORVOVAN96Percent : ColossalKissSlotGame.ColossalKissMathClass
    {
        /// <summary>
        /// WILD is the only ordinary symbol below 8. The paying symbols occupy 8 to 17, grouped as
        /// four HIGH, two MID and four LOW symbols.
        /// </summary>
        private const int WILD = 0;
        private const int HIGH_1 = 8;
        private const int HIGH_2 = 9;
        /// <summary>
        /// HIGH_3 is the anchor for the offset arithmetic in the reveal methods. Its image index is
        /// subtracted from a drawn symbol and the distance is re-applied to a colossal or free-spin
        /// anchor, so HIGH_3 through LOW_4 must stay in one ordered run.
        /// </summary>
        private const int HIGH_3 = 10;
        private const int HIGH_4 = 11;
        private const int MID_1 = 12;
        private const int MID_2 = 13;
        private const int LOW_1 = 14;
        private const int LOW_2 = 15;
        private const int LOW_3 = 16;
        private const int LOW_4 = 17;
        /// <summary>
        /// The bonus symbol spans two stacked cells. The strips always list BONUS_TOP immediately
        /// followed by BONUS_BOTTOM, and only BONUS_TOP gets a row in InitSymbolPays.
        /// </summary>
        private const int BONUS_TOP = 44;
        private const int BONUS_BOTTOM = 45;
        /// <summary>
        /// HIGH_1 exists on the main strips only as a four-piece block, 60 to 63. The strips list
        /// the pieces as one full run in this order, and GetSymbolToRevealOnReel rebuilds a piece
        /// as the image of HIGH_1_BLOCK_1 plus an offset of 0 to 3.
        /// </summary>
        private const int HIGH_1_BLOCK_1 = 60;
        private const int HIGH_1_BLOCK_2 = 61;
        private const int HIGH_1_BLOCK_3 = 62;
        private const int HIGH_1_BLOCK_4 = 63;
        /// <summary>
        /// HIGH_2 is the second four-piece block, 64 to 67. It follows the same run-in-order rule
        /// as HIGH_1 so that the offset arithmetic lands on matching pieces.
        /// </summary>
        private const int HIGH_2_BLOCK_1 = 64;
        private const int HIGH_2_BLOCK_2 = 65;
        private const int HIGH_2_BLOCK_3 = 66;
        private const int HIGH_2_BLOCK_4 = 67;
        /// <summary>
        /// These are the four-piece mystery blocks, 68 to 71. GetClumpSymbolOffset turns piece k
        /// into offset k minus 1, and that offset later selects the same piece position of whatever
        /// block the reveal resolves to.
        /// </summary>
        private const int MYSTERY_BLOCK_1 = 68;
        private const int MYSTERY_BLOCK_2 = 69;
        private const int MYSTERY_BLOCK_3 = 70;
        private const int MYSTERY_BLOCK_4 = 71;
        /// <summary>
        /// Single colossal symbols mirror the main set. COLOSSAL_HIGH_3 minus HIGH_3 and
        /// COLOSSAL_LOW_4 minus LOW_4 are both 67, so the shift from HIGH_3 used in the reveal code
        /// lands on the same kind of symbol in the colossal run.
        /// </summary>
        private const int COLOSSAL_WILD = 72;
        private const int COLOSSAL_HIGH_3 = 77;
        private const int COLOSSAL_HIGH_4 = 78;
        private const int COLOSSAL_MID_1 = 79;
        private const int COLOSSAL_MID_2 = 80;
        private const int COLOSSAL_LOW_1 = 81;
        private const int COLOSSAL_LOW_2 = 82;
        private const int COLOSSAL_LOW_3 = 83;
        private const int COLOSSAL_LOW_4 = 84;
        /// <summary>
        /// The colossal bonus symbol is also a stacked pair, 88 and 89. It appears on reels 5, 7
        /// and 9, in line with IsBonusOnReel.
        /// </summary>
        private const int COLOSSAL_BONUS_TOP = 88;
        private const int COLOSSAL_BONUS_BOTTOM = 89;
        /// <summary>
        /// Colossal HIGH_1 is an eight-piece block, 90 to 97. Its offsets run 0 to 7, twice the
        /// range of the main-set block.
        /// </summary>
        private const int COLOSSAL_HIGH_1_BLOCK_1 = 90;
        private const int COLOSSAL_HIGH_1_BLOCK_2 = 91;
        private const int COLOSSAL_HIGH_1_BLOCK_3 = 92;
        private const int COLOSSAL_HIGH_1_BLOCK_4 = 93;
        private const int COLOSSAL_HIGH_1_BLOCK_5 = 94;
        private const int COLOSSAL_HIGH_1_BLOCK_6 = 95;
        private const int COLOSSAL_HIGH_1_BLOCK_7 = 96;
        private const int COLOSSAL_HIGH_1_BLOCK_8 = 97;
        /// <summary>
        /// Colossal HIGH_2 is an eight-piece block, 102 to 109. It is rebuilt the same way, from
        /// COLOSSAL_HIGH_2_BLOCK_1 plus an offset.
        /// </summary>
        private const int COLOSSAL_HIGH_2_BLOCK_1 = 102;
        private const int COLOSSAL_HIGH_2_BLOCK_2 = 103;
        private const int COLOSSAL_HIGH_2_BLOCK_3 = 104;
        private const int COLOSSAL_HIGH_2_BLOCK_4 = 105;
        private const int COLOSSAL_HIGH_2_BLOCK_5 = 106;
        private const int COLOSSAL_HIGH_2_BLOCK_6 = 107;
        private const int COLOSSAL_HIGH_2_BLOCK_7 = 108;
        private const int COLOSSAL_HIGH_2_BLOCK_8 = 109;
        /// <summary>
        /// Colossal mystery pieces are 114 to 121. GetClumpSymbolOffset maps
        /// COLOSSAL_MYSTERY_BLOCK_1 to 0 and COLOSSAL_MYSTERY_BLOCK_8 to 7.
        /// </summary>
        private const int COLOSSAL_MYSTERY_BLOCK_1 = 114;
        private const int COLOSSAL_MYSTERY_BLOCK_2 = 115;
        private const int COLOSSAL_MYSTERY_BLOCK_3 = 116;
        private const int COLOSSAL_MYSTERY_BLOCK_4 = 117;
        private const int COLOSSAL_MYSTERY_BLOCK_5 = 118;
        private const int COLOSSAL_MYSTERY_BLOCK_6 = 119;
        private const int COLOSSAL_MYSTERY_BLOCK_7 = 120;
        private const int COLOSSAL_MYSTERY_BLOCK_8 = 121;
        /// <summary>
        /// Free-spin variants are named only by the entry the arithmetic starts from. Other pieces
        /// are reached by adding an offset to that entry's image index, for example
        /// FREE_SPIN_HIGH_1_BLOCK_1 plus 2 for the third piece.
        /// </summary>
        private const int FREE_SPIN_WILD = 135;
        private const int FREE_SPIN_HIGH_3 = 145;
        private const int FREE_SPIN_HIGH_1_BLOCK_1 = 182;
        private const int FREE_SPIN_HIGH_2_BLOCK_1 = 186;
        /// <summary>
        /// Only the first and last free-spin mystery pieces are named. GetClumpSymbolOffset walks
        /// every position from 190 to 193, so the unnamed 191 and 192 are matched as well.
        /// </summary>
        private const int FREE_SPIN_MYSTERY_BLOCK_1 = 190;
        private const int FREE_SPIN_MYSTERY_BLOCK_4 = 193;
        /// <summary>
        /// This is the colossal free-spin counterpart of FREE_SPIN_HIGH_3, the anchor to which a
        /// symbol's distance from HIGH_3 is added.
        /// </summary>
        private const int FREE_SPIN_COLOSSAL_HIGH_3 = 199;
        private const int FREE_SPIN_COLOSSAL_HIGH_1_BLOCK_1 = 212;
        private const int FREE_SPIN_COLOSSAL_HIGH_2_BLOCK_1 = 224;
        /// <summary>
        /// These bound the colossal free-spin mystery range, 236 to 243, which is eight positions
        /// walked by the last loop in GetClumpSymbolOffset.
        /// </summary>
        private const int FREE_SPIN_COLOSSAL_MYSTERY_BLOCK_1 = 236;
        private const int FREE_SPIN_COLOSSAL_MYSTERY_BLOCK_8 = 243;

        /// <summary>
        /// Reel indexes below 5 belong to the main set and 5 and above to the colossal set.
        /// GetSymbolImageIndex and IsBonusOnReel both split reels with this value.
        /// </summary>
        private const int MAIN_REEL_COUNT = 5;
        /// <summary>
        /// The free-spin count starts at BASE_FREE_SPINS for MIN_BONUS_SYMBOLS bonus symbols and
        /// rises by one per extra symbol. For example, 3 symbols give 5 spins and 5 symbols give 7.
        /// </summary>
        private const int BASE_FREE_SPINS = 5;
        private const int MIN_BONUS_SYMBOLS = 3;

        /// <summary>
        /// Each of these three arrays has index 0 for the base game and index 1 for free spins. The
        /// elements stay null until InitWeightTables fills them, so any draw made before that
        /// throws a NullReferenceException.
        /// </summary>
        private PhantomWeightTable[] isBonusClump = new PhantomWeightTable[2];
        /// <summary>
        /// Holds the weighted tables for the main reveal symbol: WILD plus the ten paying symbols,
        /// stored as image indices.
        /// </summary>
        private PhantomWeightTable[] symbolList = new PhantomWeightTable[2];
        /// <summary>
        /// Holds the tables for the substitute symbol. It is read only when a colossal reel needs
        /// something other than a wild after a WILD reveal.
        /// </summary>
        private PhantomWeightTable[] secondarySymbolList = new PhantomWeightTable[2];
        
        /// <summary>
        /// Holds the result of the latest isBonusClump draw. When it is true, mystery pieces on
        /// reels that carry bonus symbols return the raw revealSymbol without block or colossal
        /// mapping.
        /// </summary>
        private bool bIsBonusMysterySymbol = false;
        /// <summary>
        /// This flag is cleared by InitMathVars. The FREE_SPIN_ image variants are chosen only when
        /// it and the bDoingFreeSpins argument are both true; otherwise free spins reuse the
        /// base-game images.
        /// </summary>
        private bool bUsesFreeSpinSymbols = false;

        /// <summary>
        /// Holds the image index drawn by SetRevealSymbol. Every mystery piece converted before the
        /// next SetRevealSymbol call reads this one value, so all mystery blocks in a spin resolve
        /// to the same symbol.
        /// </summary>
        private int revealSymbol = 0;
        /// <summary>
        /// Holds the image index drawn from secondarySymbolList in the same SetRevealSymbol call.
        /// It is consulted only when revealSymbol is WILD and the reel is colossal.
        /// </summary>
        private int secondaryRevealSymbol = 0;

        /// <summary>
        /// Creates fresh tables on every call, so a second call replaces the old entries instead of
        /// adding duplicates to them. It reads symbolImageIndices, so that table must already be
        /// filled when this runs.
        /// </summary>
        public override void InitWeightTables()
        {
            for (int i = 0; i < 2; i++)
            {
                isBonusClump[i] = new PhantomWeightTable();
                symbolList[i] = new PhantomWeightTable();
                secondarySymbolList[i] = new PhantomWeightTable();
            }

            // In the base-game table, ID 0 has weight 128 and ID 1 has weight 0.
            // GetIsBonusMysterySymbol treats a draw of ID 1 as the bonus case.
            isBonusClump[0].Add(0, 128);
            isBonusClump[0].Add(1, 0);
            // In the free-spin table, ID 0 has weight 50 and ID 1 has weight 0. It is read through
            // index 1 when bDoingFreeSpins is true.
            isBonusClump[1].Add(0, 50);
            isBonusClump[1].Add(1, 0);

            // The base-game reveal weights sum to 144: WILD 10, six HIGH and MID symbols at 13
            // each (78), and four LOW symbols at 14 each (56). WILD therefore holds 10 of 144 and
            // each LOW symbol 14 of 144.
            symbolList[0].Add(symbolImageIndices[WILD], 10);
            symbolList[0].Add(symbolImageIndices[HIGH_1], 13);
            symbolList[0].Add(symbolImageIndices[HIGH_2], 13);
            symbolList[0].Add(symbolImageIndices[HIGH_3], 13);
            symbolList[0].Add(symbolImageIndices[HIGH_4], 13);
            symbolList[0].Add(symbolImageIndices[MID_1], 13);
            symbolList[0].Add(symbolImageIndices[MID_2], 13);
            symbolList[0].Add(symbolImageIndices[LOW_1], 14);
            symbolList[0].Add(symbolImageIndices[LOW_2], 14);
            symbolList[0].Add(symbolImageIndices[LOW_3], 14);
            symbolList[0].Add(symbolImageIndices[LOW_4], 14);

            // The free-spin reveal weights sum to 100: WILD keeps 10 and each of the ten paying
            // symbols gets 9. This raises WILD's share from 10 of 144 in the base game to 10 of
            // 100.
            symbolList[1].Add(symbolImageIndices[WILD], 10);
            symbolList[1].Add(symbolImageIndices[HIGH_1], 9);
            symbolList[1].Add(symbolImageIndices[HIGH_2], 9);
            symbolList[1].Add(symbolImageIndices[HIGH_3], 9);
            symbolList[1].Add(symbolImageIndices[HIGH_4], 9);
            symbolList[1].Add(symbolImageIndices[MID_1], 9);
            symbolList[1].Add(symbolImageIndices[MID_2], 9);
            symbolList[1].Add(symbolImageIndices[LOW_1], 9);
            symbolList[1].Add(symbolImageIndices[LOW_2], 9);
            symbolList[1].Add(symbolImageIndices[LOW_3], 9);
            symbolList[1].Add(symbolImageIndices[LOW_4], 9);

            // The substitute table has ten equal weights and no WILD entry, so
            // secondaryRevealSymbol can never be a wild. The helper for colossal wild reveals
            // relies on this and has no wild branch.
            secondarySymbolList[0].Add(symbolImageIndices[HIGH_1], 1);
            secondarySymbolList[0].Add(symbolImageIndices[HIGH_2], 1);
            secondarySymbolList[0].Add(symbolImageIndices[HIGH_3], 1);
            secondarySymbolList[0].Add(symbolImageIndices[HIGH_4], 1);
            secondarySymbolList[0].Add(symbolImageIndices[MID_1], 1);
            secondarySymbolList[0].Add(symbolImageIndices[MID_2], 1);
            secondarySymbolList[0].Add(symbolImageIndices[LOW_1], 1);
            secondarySymbolList[0].Add(symbolImageIndices[LOW_2], 1);
            secondarySymbolList[0].Add(symbolImageIndices[LOW_3], 1);
            secondarySymbolList[0].Add(symbolImageIndices[LOW_4], 1);

            // The free-spin substitute table is identical to the base one, so entering free spins
            // does not change the substitute odds.
            secondarySymbolList[1].Add(symbolImageIndices[HIGH_1], 1);
            secondarySymbolList[1].Add(symbolImageIndices[HIGH_2], 1);
            secondarySymbolList[1].Add(symbolImageIndices[HIGH_3], 1);
            secondarySymbolList[1].Add(symbolImageIndices[HIGH_4], 1);
            secondarySymbolList[1].Add(symbolImageIndices[MID_1], 1);
            secondarySymbolList[1].Add(symbolImageIndices[MID_2], 1);
            secondarySymbolList[1].Add(symbolImageIndices[LOW_1], 1);
            secondarySymbolList[1].Add(symbolImageIndices[LOW_2], 1);
            secondarySymbolList[1].Add(symbolImageIndices[LOW_3], 1);
            secondarySymbolList[1].Add(symbolImageIndices[LOW_4], 1);
        }
        
        /// <summary>
        /// Draws the reveal symbol, then the substitute, then the bonus flag, each from the base or
        /// free-spin table chosen by bDoingFreeSpins. The results stay in fields until the next
        /// call. GetSymbolToRevealOnReel reads these fields, so they must be drawn before mystery
        /// pieces are converted for a spin.
        /// </summary>
        public override void SetRevealSymbol(bool bDoingFreeSpins)
        {
            if (bDoingFreeSpins)
            {
                revealSymbol = symbolList[1].GetRandomID();
                secondaryRevealSymbol = secondarySymbolList[1].GetRandomID();
            }
            else
            {
                revealSymbol = symbolList[0].GetRandomID();
                secondaryRevealSymbol = secondarySymbolList[0].GetRandomID();
            }

            // GetIsBonusMysterySymbol already writes the field. This assignment stores the same
            // returned value again.
            bIsBonusMysterySymbol = GetIsBonusMysterySymbol(bDoingFreeSpins);
        }

        /// <summary>
        /// Makes one draw from the isBonusClump table for the current mode and reports whether it
        /// returned ID 1, storing that answer in bIsBonusMysterySymbol as well.
        /// </summary>
        private bool GetIsBonusMysterySymbol(bool bDoingFreeSpins)
        {
            // The field is reset first so that any draw other than 1 leaves false rather than the
            // previous spin's value.
            bIsBonusMysterySymbol = false;

            // Maps the mode to a table index: 0 for the base game and 1 for free spins, the same
            // split used by the other weight tables.
            int which = 0;

            if (bDoingFreeSpins)
            {
                which = 1;
            }

            // ID 1 is the only result that marks the spin as a bonus-mystery spin. Every other ID
            // leaves the flag false.
            if (isBonusClump[which].GetRandomID() == 1)
            {
                bIsBonusMysterySymbol = true;
            }

            return bIsBonusMysterySymbol;
        }

        /// <summary>
        /// Returns the position of a mystery piece within its block, or -1 for any other image
        /// index. Four ranges are scanned: main, colossal, free-spin main and free-spin colossal.
        /// For example, the image index at MYSTERY_BLOCK_3 (70) gives 70 - 68 = 2, and the one at
        /// COLOSSAL_MYSTERY_BLOCK_8 gives 7.
        /// </summary>
        public override int GetClumpSymbolOffset(int symbol)
        {
            // -1 is the "not a mystery piece" result. GetSymbolImageIndex tests for it before
            // converting, and the HIGH_1 and HIGH_2 reveal branches skip the piece arithmetic on
            // it.
            int offset = -1;

            // Once set, the !foundType test in each loop condition stops every remaining loop. The
            // first matching range wins, even if a later range holds the same image index.
            bool foundType = false;
           
            // The main-set mystery range is checked first. The loop walks table positions 68 to 71
            // and compares their image indices, not the positions, with the symbol.
            for (int i = MYSTERY_BLOCK_1; !foundType && i <= MYSTERY_BLOCK_4; i++)
            {
                if (symbol == symbolImageIndices[i])
                {
                    // The offset is measured from the range start. Piece 1 becomes 0 and piece 4
                    // becomes 3, which lines up with the first-piece anchors used when revealing.
                    offset = i - MYSTERY_BLOCK_1;
                    foundType = true;
                }
            }
            
            // The colossal range yields offsets 0 to 7. It is only reached if the main-set loop
            // found nothing.
            for (int i = COLOSSAL_MYSTERY_BLOCK_1; !foundType && i <= COLOSSAL_MYSTERY_BLOCK_8; i++)
            {
                if (symbol == symbolImageIndices[i])
                {
                    offset = i - COLOSSAL_MYSTERY_BLOCK_1;
                    foundType = true;
                }
            }
           
            // The free-spin main range walks 190 to 193 numerically, covering two positions that
            // have no named constant.
            for (int i = FREE_SPIN_MYSTERY_BLOCK_1; !foundType && i <= FREE_SPIN_MYSTERY_BLOCK_4; i++)
            {
                if (symbol == symbolImageIndices[i])
                {
                    offset = i - FREE_SPIN_MYSTERY_BLOCK_1;
                    foundType = true;
                }
            }

            // The free-spin colossal range walks 236 to 243. It is the last range checked, so a
            // symbol matching none of the four ranges leaves offset at -1.
            for (int i = FREE_SPIN_COLOSSAL_MYSTERY_BLOCK_1; !foundType && i <= FREE_SPIN_COLOSSAL_MYSTERY_BLOCK_8; i++)
            {
                if (symbol == symbolImageIndices[i])
                {
                    offset = i - FREE_SPIN_COLOSSAL_MYSTERY_BLOCK_1;
                    foundType = true;
                }
            }

            return offset;
        }

        /// <summary>
        /// Converts a landed image index into the one to display. Mystery pieces are replaced by
        /// the matching piece of the revealed symbol, and every other symbol is returned as given.
        /// The reveal fields set by SetRevealSymbol must be current before this is called.
        /// </summary>
        public override int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins)
        {           
            // The offset doubles as the mystery test: any value other than -1 means the symbol is
            // a mystery piece and gives its position in the block.
            int offset = GetClumpSymbolOffset(symbol);

            if (offset != -1)
            {
                // The reel index decides the set. For example, reel 3 passes true and maps to
                // main-set images, while reel 7 passes false and maps to colossal ones.
                return GetSymbolToRevealOnReel(offset, bDoingFreeSpins, reel < MAIN_REEL_COUNT, reel);
            }

            // Non-mystery symbols pass through unchanged, including block pieces, wilds and bonus
            // halves.
            return symbol;
        }

        /// <summary>
        /// Resets the free-spin image flag before building the weight tables. Running it again
        /// rebuilds all six tables from scratch.
        /// </summary>
        public override void InitMathVars()
        {
            bUsesFreeSpinSymbols = false;
            InitWeightTables();
        }

        /// <summary>
        /// Turns a list of table positions into their image indices, keeping the order and length.
        /// An empty list yields an empty array, and a position outside symbolImageIndices throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int[] ToImageIndices(params int[] symbols)
        {
            // A new array is filled, so the caller's argument array is left unchanged.
            int[] imageIndices = new int[symbols.Length];

            for (int i = 0; i < symbols.Length; i++)
            {
                imageIndices[i] = symbolImageIndices[symbols[i]];
            }

            return imageIndices;
        }

        /// <summary>
        /// Builds the base-game strips for all ten reels and hands each one to its SlotReel.
        /// slotReels needs at least ten entries. The main strips keep every block as a full run in
        /// piece order, because the reveal offset depends on where a piece sits inside its run.
        /// </summary>
        public override void SetReelProbs(SlotReel[] slotReels)
        {
            // Main reel 0 carries two runs of five WILDs, four-piece runs of HIGH_1, HIGH_2 and
            // MYSTERY, and three bonus pairs. This is the first of the even main reels that
            // IsBonusOnReel treats as bonus reels.
            int[] iMainReel1 = ToImageIndices(
                LOW_2, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, MID_1, MID_1,
                WILD, WILD, WILD, WILD, WILD,
                LOW_4, LOW_4, MID_1, LOW_3, LOW_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, MID_1, BONUS_TOP, BONUS_BOTTOM, LOW_4, LOW_1,
                WILD, WILD, WILD, WILD, WILD,
                LOW_1, LOW_2, LOW_2, LOW_1, LOW_1, HIGH_3, LOW_3, LOW_3, HIGH_3, LOW_3, HIGH_3, LOW_3,
                LOW_2, LOW_2, LOW_4, LOW_4, LOW_2, LOW_2, HIGH_3, HIGH_3, HIGH_3, HIGH_3,
                LOW_3, HIGH_4, HIGH_4, MID_1, LOW_1, LOW_1, HIGH_4, MID_1,
                LOW_4, LOW_4, LOW_2, LOW_2, LOW_3, HIGH_3, LOW_1, HIGH_3, LOW_1, LOW_3, LOW_3, HIGH_4, MID_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_2, LOW_2, MID_2, MID_2, LOW_2, LOW_3, LOW_3, LOW_1, BONUS_TOP, BONUS_BOTTOM,
                LOW_2, MID_1, LOW_4, LOW_4, LOW_4, LOW_3, MID_2, LOW_2, LOW_2, MID_1, LOW_4, LOW_3, LOW_1, LOW_3,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_3, LOW_3, MID_2, MID_2, MID_2, MID_2, BONUS_TOP, BONUS_BOTTOM,
                LOW_4, LOW_4, LOW_2, LOW_2, HIGH_4, LOW_2, LOW_2, LOW_4, LOW_4, MID_2, HIGH_4,
                LOW_3, LOW_3, LOW_3, LOW_3,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_2, HIGH_4, LOW_4, LOW_4, LOW_4, LOW_4, LOW_4, HIGH_4, HIGH_4, HIGH_4, HIGH_4,
                MID_2, MID_1, MID_1, MID_1, MID_1, MID_2, MID_2, LOW_1, LOW_1, MID_2, LOW_1, LOW_1, LOW_1,
                MID_1, MID_1, MID_1, MID_1, MID_1, LOW_4, MID_2, MID_2, LOW_1, LOW_1, MID_2, LOW_4,
                MID_2, MID_2, HIGH_4, MID_2, MID_2);

            // Main reel 1 has no bonus pair, consistent with IsBonusOnReel returning false for odd
            // main reels. Its WILDs come in runs of five and six.
            int[] iMainReel2 = ToImageIndices(
                MID_1, MID_1,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, LOW_3, LOW_3, LOW_1, LOW_1, LOW_1,
                WILD, WILD, WILD, WILD, WILD,
                LOW_3, LOW_3, LOW_3, LOW_4, LOW_2, LOW_2, LOW_2, LOW_1, LOW_1,
                WILD, WILD, WILD, WILD, WILD, WILD,
                LOW_3, LOW_3, LOW_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3,
                LOW_2, LOW_2, LOW_3, LOW_3, LOW_3, HIGH_4, HIGH_4, MID_2, MID_2, LOW_2, LOW_2,
                LOW_4, MID_1, MID_1, LOW_1, MID_2, LOW_4, LOW_4, LOW_3, LOW_4, LOW_3,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_2, LOW_2, LOW_1, LOW_1, LOW_1, LOW_3, LOW_3, LOW_3, HIGH_4,
                LOW_3, LOW_3, MID_1, MID_1, HIGH_4, HIGH_4, LOW_2, LOW_2, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                HIGH_4, HIGH_4, HIGH_4, LOW_3, HIGH_4, LOW_2, MID_2, LOW_2, MID_2, MID_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_3, MID_2, LOW_3, MID_2, HIGH_4, LOW_1, HIGH_4, LOW_1, MID_2, MID_2,
                LOW_2, LOW_2, LOW_2, LOW_4, LOW_4, LOW_4, LOW_4, LOW_4, LOW_1, LOW_1,
                LOW_3, LOW_3, LOW_3, LOW_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_2, MID_2, LOW_2, LOW_2, LOW_4, LOW_4, MID_2, MID_2,
                LOW_1, MID_2, MID_2, LOW_4, LOW_4, LOW_4, LOW_4,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, MID_2, MID_2, MID_2, LOW_1, LOW_1, LOW_4, LOW_4, LOW_4, LOW_4,
                MID_2, HIGH_4, HIGH_4, MID_1, MID_1, MID_2, MID_2, HIGH_3, HIGH_3,
                MID_1, MID_1, LOW_4, LOW_4, HIGH_4, HIGH_4, HIGH_4);

            // Main reel 2 again carries three bonus pairs, along with two runs of five WILDs and
            // several mystery runs.
            int[] iMainReel3 = ToImageIndices(
                LOW_3, HIGH_4, LOW_3, LOW_4, LOW_2,
                WILD, WILD, WILD, WILD, WILD,
                LOW_3, LOW_3, LOW_4, MID_1, MID_1, MID_1, LOW_3, HIGH_4, LOW_1, LOW_1, HIGH_4,
                LOW_2, LOW_2, LOW_3, LOW_3, LOW_2, MID_1, MID_1, LOW_3, LOW_3, LOW_3, LOW_3,
                LOW_4, MID_1, HIGH_4, HIGH_4, HIGH_4, HIGH_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_2, MID_2, LOW_2, HIGH_3, HIGH_3, LOW_1, LOW_4, LOW_4, LOW_3, LOW_3,
                LOW_2, LOW_2, LOW_4, LOW_4, LOW_4,
                WILD, WILD, WILD, WILD, WILD,
                LOW_3, HIGH_4, LOW_3, LOW_4, LOW_4, LOW_2, LOW_2, LOW_3, LOW_3, HIGH_4,
                LOW_2, MID_2, MID_2, HIGH_4, LOW_2, MID_1, LOW_2,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                MID_1, LOW_1, LOW_1, LOW_1, BONUS_TOP, BONUS_BOTTOM,
                LOW_1, LOW_1, HIGH_4, LOW_4, HIGH_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_1, LOW_1, HIGH_4, BONUS_TOP, BONUS_BOTTOM, MID_2, HIGH_3, HIGH_3, HIGH_4, HIGH_4,
                LOW_1, LOW_1, MID_2, MID_2, MID_2, MID_2, LOW_1, LOW_1, LOW_4, LOW_4, MID_2,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_2, LOW_2, LOW_2, LOW_2, LOW_4, MID_1, MID_1, HIGH_3, HIGH_3, HIGH_4, HIGH_4,
                LOW_4, MID_1, MID_1, BONUS_TOP, BONUS_BOTTOM,
                LOW_1, LOW_4, LOW_4, LOW_3, LOW_3, HIGH_4, LOW_4, LOW_1, HIGH_3, LOW_1, LOW_1,
                HIGH_4, HIGH_4, HIGH_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_4, LOW_4, LOW_4, LOW_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                HIGH_3, HIGH_4, HIGH_4, LOW_2, MID_1, LOW_2, LOW_2, LOW_2, MID_1, MID_1, MID_1,
                HIGH_3, HIGH_3);

            // Main reel 3 has no bonus pair. Its WILD runs are five and four long, and it mixes
            // HIGH_1, HIGH_2 and MYSTERY four-piece runs.
            int[] iMainReel4 = ToImageIndices(
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, LOW_3, LOW_1, LOW_1,
                WILD, WILD, WILD, WILD, WILD,
                LOW_4, LOW_4, LOW_4, LOW_2, LOW_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                MID_2, MID_2, LOW_4, LOW_4, LOW_4, MID_1, HIGH_4, HIGH_4, LOW_4, LOW_4, HIGH_4, LOW_4,
                MID_1, MID_1, LOW_3, LOW_2,
                WILD, WILD, WILD, WILD,
                LOW_3, MID_1, MID_1, MID_1, MID_1, LOW_2, MID_2, MID_2, LOW_3, LOW_3, LOW_4, LOW_4,
                HIGH_4, LOW_3, LOW_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3, MID_1, MID_1,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_4, HIGH_3, HIGH_4, HIGH_4, HIGH_4, LOW_3, LOW_3, LOW_4, LOW_4,
                MID_2, LOW_3, MID_2, LOW_3, LOW_3, LOW_4, LOW_4, MID_2, LOW_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_1, LOW_2, LOW_3, LOW_4, LOW_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                HIGH_4, LOW_2, LOW_2, LOW_2, LOW_2, LOW_2, LOW_4, LOW_3, LOW_3,
                HIGH_3, HIGH_3, HIGH_3, LOW_2, LOW_2, LOW_2, MID_2, LOW_1, LOW_1, LOW_1,
                LOW_2, LOW_1, LOW_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_1, MID_1, LOW_1, MID_2, MID_2, LOW_2, HIGH_4, HIGH_4, HIGH_4, HIGH_4,
                LOW_3, LOW_3, LOW_4, LOW_4, LOW_3, HIGH_4, LOW_1, HIGH_4, HIGH_4, HIGH_4,
                MID_1, MID_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_2, LOW_2, LOW_2, LOW_2, LOW_2, MID_2, LOW_1, LOW_1,
                LOW_3, LOW_3, HIGH_3, HIGH_3, HIGH_3, MID_1, MID_1,
                MID_2, MID_2, MID_2, MID_2, MID_1, MID_2, MID_2);

            // Main reel 4 is the last main reel and carries two bonus pairs. Its WILDs come in two
            // runs of four.
            int[] iMainReel5 = ToImageIndices(
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_1, LOW_1, LOW_1, HIGH_4, HIGH_4, LOW_3,
                WILD, WILD, WILD, WILD,
                LOW_2, LOW_2, LOW_2, MID_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                MID_2, MID_2, LOW_4, LOW_4, MID_1, MID_1, LOW_3, LOW_3, BONUS_TOP, BONUS_BOTTOM,
                HIGH_3, HIGH_3, HIGH_3, MID_2, LOW_2, LOW_2, MID_2, MID_2, MID_2, MID_1, MID_1,
                WILD, WILD, WILD, WILD,
                LOW_2, LOW_2, LOW_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_1, LOW_1, LOW_1, HIGH_4, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_1, MID_1, LOW_2, LOW_2, MID_2, MID_2,
                LOW_3, LOW_3, LOW_3, LOW_3, HIGH_4, LOW_4, LOW_4, LOW_3, LOW_3, LOW_1, LOW_1,
                HIGH_4, MID_1, HIGH_4, HIGH_4, HIGH_4, HIGH_4, HIGH_3, HIGH_3, HIGH_3,
                LOW_2, LOW_2, LOW_3, MID_1, MID_1, MID_1, LOW_4, LOW_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_4, LOW_4, LOW_4, LOW_3, LOW_3, LOW_1, HIGH_3, HIGH_3, HIGH_3, LOW_1,
                LOW_2, LOW_2, MID_1, HIGH_3, MID_1, MID_1, LOW_4, LOW_1, LOW_1, LOW_1,
                HIGH_3, HIGH_3, LOW_4, HIGH_3, HIGH_3, MID_2, HIGH_3, LOW_4, LOW_4, LOW_4,
                LOW_3, MID_2, LOW_2, LOW_2, MID_1, LOW_3, HIGH_4, HIGH_4, MID_1, HIGH_4,
                LOW_4, LOW_4, MID_2, MID_2, HIGH_4, MID_2, MID_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_2, HIGH_4, LOW_2, LOW_2, LOW_4, LOW_4, LOW_3, HIGH_4,
                BONUS_TOP, BONUS_BOTTOM, LOW_3, LOW_3, MID_1, LOW_3, LOW_3, LOW_3, LOW_4);

            // Colossal reel 5 starts the colossal set. Symbols are grouped in runs of two to seven
            // identical colossal images, and HIGH_1, HIGH_2 and MYSTERY appear only as full
            // eight-piece runs. Reel 5 has one bonus pair, as the odd-reel rule for colossal reels
            // expects.
            int[] iMainReel6 = ToImageIndices(
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4);

            // Colossal reel 6 has no bonus pair. Its WILDs come in runs of three, and its blocks
            // are eight pieces long.
            int[] iMainReel7 = ToImageIndices(
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2);

            // Colossal reel 7 carries one bonus pair. Its COLOSSAL_WILD runs are two and three
            // long.
            int[] iMainReel8 = ToImageIndices(
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4);

            // Colossal reel 8 has no bonus pair. Its mystery runs and block runs follow the same
            // eight-piece order as the other colossal reels.
            int[] iMainReel9 = ToImageIndices(
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4);

            // Colossal reel 9 carries one bonus pair and opens with a run of two COLOSSAL_WILDs.
            int[] iMainReel10 = ToImageIndices(
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2);

            // Each strip is passed together with its own length, so a strip's length can change
            // without touching this call.
            slotReels[0].InitReelStrip(iMainReel1, iMainReel1.Length);
            slotReels[1].InitReelStrip(iMainReel2, iMainReel2.Length);
            slotReels[2].InitReelStrip(iMainReel3, iMainReel3.Length);
            slotReels[3].InitReelStrip(iMainReel4, iMainReel4.Length);
            slotReels[4].InitReelStrip(iMainReel5, iMainReel5.Length);

            // Reels 5 to 9 receive the colossal strips. These indexes are the ones
            // GetSymbolImageIndex treats as not belonging to the main set.
            slotReels[5].InitReelStrip(iMainReel6, iMainReel6.Length);
            slotReels[6].InitReelStrip(iMainReel7, iMainReel7.Length);
            slotReels[7].InitReelStrip(iMainReel8, iMainReel8.Length);
            slotReels[8].InitReelStrip(iMainReel9, iMainReel9.Length);
            slotReels[9].InitReelStrip(iMainReel10, iMainReel10.Length);
        }

        /// <summary>
        /// Chooses the image index for one mystery piece from revealSymbol, the piece offset, the
        /// reel set and the mode. HIGH_1 and HIGH_2 map to block pieces, WILD maps to a wild image
        /// or a colossal substitute, and the other eight symbols shift by their distance from
        /// HIGH_3. The early bonus check can bypass all of this mapping.
        /// </summary>
        public override int GetSymbolToRevealOnReel(int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel)
        {
            // The raw reveal is the fallback. It is returned unchanged when a HIGH_1 or HIGH_2
            // branch receives -1 as the offset.
            int symbolToReveal = revealSymbol;

            // On a bonus-mystery spin, reels that carry bonus symbols (0, 2, 4, 5, 7 and 9) get
            // the raw revealSymbol with no block, colossal or free-spin mapping. The other reels
            // continue to the mapping below.
            if (bIsBonusMysterySymbol && IsBonusOnReel(reel))
            {
                return symbolToReveal;
            }

            // HIGH_1 exists only as a block, so the reveal is rebuilt from the first block piece
            // plus the piece offset.
            if (revealSymbol == symbolImageIndices[HIGH_1])
            {
                // The offset is -1 only for a non-mystery symbol. GetSymbolImageIndex never passes
                // -1, but a direct caller that does gets the raw revealSymbol back.
                if (clusterOffset > -1)
                {
                    // Base-game images are used unless both the free-spin mode and
                    // bUsesFreeSpinSymbols are true. The free-spin variants need both.
                    if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                    {
                        if (bMainReelSet)
                        {
                            // For example, mystery piece 3 on a main reel has offset 2, which
                            // gives the image of HIGH_1_BLOCK_1 plus 2, the third HIGH_1 piece.
                            symbolToReveal = symbolImageIndices[HIGH_1_BLOCK_1] + clusterOffset;
                        }
                        else
                        {
                            // On colossal reels the offset ranges over 0 to 7, selecting one of
                            // the eight COLOSSAL_HIGH_1 pieces.
                            symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_1] + clusterOffset;
                        }
                    }
                    else
                    {
                        if (bMainReelSet)
                        {
                            // The free-spin block anchors are offset the same way, so free-spin
                            // block images must also be consecutive in symbolImageIndices.
                            symbolToReveal = symbolImageIndices[FREE_SPIN_HIGH_1_BLOCK_1] + clusterOffset;
                        }
                        else
                        {
                            symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_1_BLOCK_1] + clusterOffset;
                        }
                    }
                }
            }
            else if (revealSymbol == symbolImageIndices[HIGH_2])
            {
                // HIGH_2 follows exactly the HIGH_1 pattern, with the same offset test and the
                // same four anchors.
                if (clusterOffset > -1)
                {
                    if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                    {
                        if (bMainReelSet)
                        {
                            symbolToReveal = symbolImageIndices[HIGH_2_BLOCK_1] + clusterOffset;
                        }
                        else
                        {
                            symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_1] + clusterOffset;
                        }
                    }
                    else
                    {
                        if (bMainReelSet)
                        {
                            symbolToReveal = symbolImageIndices[FREE_SPIN_HIGH_2_BLOCK_1] + clusterOffset;
                        }
                        else
                        {
                            symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_2_BLOCK_1] + clusterOffset;
                        }
                    }
                }
            }
            else if (revealSymbol == symbolImageIndices[WILD])
            {
                // WILD has no block form. On main reels every piece shows the plain wild image, so
                // the offset is not used there.
                if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                {
                    if (bMainReelSet)
                    {
                        // A wild reveal on a main reel shows the single wild image on every piece
                        // of the mystery run.
                        symbolToReveal = symbolImageIndices[WILD];
                    }
                    else
                    {
                        // On colossal reels a wild reveal is replaced by the substitute drawn from
                        // secondarySymbolList, mapped to its colossal image. COLOSSAL_WILD is
                        // never the result here.
                        symbolToReveal = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
                    }
                }
                else
                {
                    if (bMainReelSet)
                    {
                        // FREE_SPIN_WILD is the main-set wild used when the free-spin images are
                        // active.
                        symbolToReveal = symbolImageIndices[FREE_SPIN_WILD];
                    }
                    else
                    {
                        // In free-spin mode, colossal reels also take the substitute path. The
                        // helper then chooses between base and free-spin colossal anchors.
                        symbolToReveal = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
                    }
                }
            }
            else
            {
                // The remaining reveal values are HIGH_3 through LOW_4, and diff is their distance
                // from HIGH_3. For example, a reveal of MID_1 gives diff 2 if image indices follow
                // the constants' spacing, and COLOSSAL_HIGH_3 plus 2 is then COLOSSAL_MID_1.
                int diff = revealSymbol - symbolImageIndices[HIGH_3];

                if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                {
                    if (bMainReelSet)
                    {
                        // On main reels in base images, HIGH_3 plus diff is revealSymbol itself,
                        // so this branch leaves the symbol as drawn.
                        symbolToReveal = symbolImageIndices[HIGH_3] + diff;
                    }
                    else
                    {
                        // The drawn symbol moves to its colossal counterpart by keeping the same
                        // distance from the colossal anchor.
                        symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_3] + diff;
                    }
                }
                else
                {
                    if (bMainReelSet)
                    {
                        // In free-spin images on main reels, the same distance is applied from
                        // FREE_SPIN_HIGH_3.
                        symbolToReveal = symbolImageIndices[FREE_SPIN_HIGH_3] + diff;
                    }
                    else
                    {
                        // In free-spin images on colossal reels, the distance is applied from
                        // FREE_SPIN_COLOSSAL_HIGH_3.
                        symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_3] + diff;
                    }
                }
            }

            // A value reaches this point from the HIGH_1, HIGH_2, WILD or shifted branch.
            return symbolToReveal;
        }

        /// <summary>
        /// Maps the substitute symbol to a colossal image, choosing between the base and free-spin
        /// anchors with the same flag test as GetSymbolToRevealOnReel. secondarySymbolList holds no
        /// WILD, so three branches cover all ten possible substitutes.
        /// </summary>
        private int GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(int clusterOffset, bool bDoingFreeSpins)
        {
            // The substitute is the starting value. It is returned as drawn only for HIGH_1 or
            // HIGH_2 with an offset of -1.
            int symbolToReveal = secondaryRevealSymbol;

            // A HIGH_1 substitute becomes the matching piece of the eight-piece colossal HIGH_1
            // block.
            if (symbolToReveal == symbolImageIndices[HIGH_1])
            {
                // The same -1 guard as in the caller. A non-mystery offset leaves the main-set
                // HIGH_1 image in place.
                if (clusterOffset > -1)
                {
                    if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                    {
                        symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_1] + clusterOffset;
                    }
                    else
                    {
                        symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_1_BLOCK_1] + clusterOffset;
                    }
                }
            }
            else if (symbolToReveal == symbolImageIndices[HIGH_2])
            {
                // A HIGH_2 substitute is guarded the same way and then offset from one of the
                // colossal HIGH_2 anchors.
                if (clusterOffset > -1)
                {
                    if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                    {
                        symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_1] + clusterOffset;
                    }
                    else
                    {
                        symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_2_BLOCK_1] + clusterOffset;
                    }
                }
            }
            else
            {
                // The other eight substitutes are HIGH_3 through LOW_4. They shift by their
                // distance from HIGH_3, just as in the shifted branch of GetSymbolToRevealOnReel.
                int diff = symbolToReveal - symbolImageIndices[HIGH_3];

                if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
                {
                    // Base colossal images are used unless free spins and bUsesFreeSpinSymbols are
                    // both active.
                    symbolToReveal = symbolImageIndices[COLOSSAL_HIGH_3] + diff;
                }
                else
                {
                    // The free-spin colossal anchor takes the same distance.
                    symbolToReveal = symbolImageIndices[FREE_SPIN_COLOSSAL_HIGH_3] + diff;
                }
            }

            return symbolToReveal;
        }

        /// <summary>
        /// Reports whether a reel is one of those whose strips carry bonus pairs. On main reels
        /// these are the even indexes, and on colossal reels the odd ones, which matches where the
        /// strips place BONUS_TOP and COLOSSAL_BONUS_TOP.
        /// </summary>
        private bool IsBonusOnReel(int reel)
        {
            if (reel < MAIN_REEL_COUNT)
            {
                // Reels 0, 2 and 4 qualify on the main set, and reels 1 and 3 do not.
                return reel % 2 == 0;
            }
            else
            {
                // Reels 5, 7 and 9 qualify on the colossal set. The parity flips because the
                // colossal set starts at an odd index.
                return reel % 2 == 1;
            }
        }

        /// <summary>
        /// Shifts a main-set image index by the distance from HIGH_1 to COLOSSAL_HIGH_1_BLOCK_1.
        /// For example, a symbol three image slots past HIGH_1 maps to three slots past
        /// COLOSSAL_HIGH_1_BLOCK_1.
        /// </summary>
        private int GetCorrespondingColossalSymbols(int mainReelSymbol)
        {
            int offset = symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_1] - symbolImageIndices[HIGH_1];

            return mainReelSymbol + offset;
        }

        /// <summary>
        /// The strips must be loaded before positions are randomised. Swapping the two calls would
        /// randomise the previous strips, or strips not yet set.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            SetReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Free-spin entry follows the same order, loading the free-spin strips and then
        /// randomising positions.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            SetFreeSpinReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Builds the free-spin strips for all ten reels. The main strips change their layout:
        /// every WILD run is four long, and bonus pairs stay on reels 0, 2 and 4. The colossal
        /// strips keep the eight-piece block rule and put bonus pairs on reels 5, 7 and 9.
        /// </summary>
        public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Free-spin main reel 0 has two WILD runs of four, three mystery runs and three bonus
            // pairs.
            int[] iMainReel1 = ToImageIndices(
                LOW_2, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, MID_1, MID_1,
                WILD, WILD, WILD, WILD,
                LOW_3, MID_1, MID_1, MID_1, LOW_3, LOW_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, MID_1, LOW_1, HIGH_4, LOW_4, LOW_2, LOW_1, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_1, LOW_4, LOW_1, HIGH_3, LOW_3, LOW_3, HIGH_3, LOW_3, HIGH_3,
                BONUS_TOP, BONUS_BOTTOM,
                LOW_2, HIGH_4, LOW_4, LOW_2, LOW_2, HIGH_3, HIGH_3, HIGH_3, HIGH_3,
                LOW_3, HIGH_4, HIGH_4, MID_1, LOW_1, LOW_1, HIGH_4, LOW_2, LOW_4, HIGH_3,
                LOW_2, LOW_2, LOW_3, HIGH_3, HIGH_3, LOW_2, LOW_2, LOW_3, LOW_3, HIGH_4, MID_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_3, HIGH_4, MID_1, LOW_4, MID_2, LOW_2,
                WILD, WILD, WILD, WILD,
                LOW_4, MID_2, LOW_2, LOW_4, LOW_4, LOW_4, LOW_3, MID_2, LOW_2, LOW_2, MID_1, LOW_1,
                LOW_3, LOW_3, LOW_3, LOW_2, LOW_2, LOW_4, LOW_4, LOW_3, LOW_3,
                MID_2, MID_2, MID_2, LOW_1, LOW_1, LOW_4, LOW_4, LOW_4,
                LOW_2, LOW_2, HIGH_4, LOW_2, LOW_2, BONUS_TOP, BONUS_BOTTOM,
                HIGH_4, HIGH_4, LOW_3, MID_2, HIGH_4, LOW_3,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_2, HIGH_4, LOW_3, LOW_4, LOW_4, LOW_4, LOW_4, MID_1, HIGH_4, HIGH_4, HIGH_4,
                MID_2, MID_1, MID_1, MID_1, MID_1, MID_2, MID_2, LOW_1, LOW_1, MID_2, LOW_1, LOW_1, LOW_1,
                BONUS_TOP, BONUS_BOTTOM,
                MID_1, MID_1, MID_1, LOW_4, MID_2, MID_2, LOW_1, LOW_1, MID_2, LOW_4,
                MID_2, MID_2, HIGH_4, MID_2, MID_2);

            // Free-spin main reel 1 has no bonus pair, matching the odd-main-reel rule. It has two
            // runs of four WILDs.
            int[] iMainReel2 = ToImageIndices(
                MID_1, MID_1,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, LOW_3, LOW_3, LOW_1, LOW_1, LOW_1,
                WILD, WILD, WILD, WILD,
                LOW_1, LOW_1, LOW_1, LOW_4, LOW_2, LOW_2, LOW_3, LOW_3, LOW_3, LOW_3,
                MID_1, MID_1, MID_1, MID_1, LOW_3, LOW_3, LOW_3,
                HIGH_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3,
                LOW_2, LOW_2, LOW_3, LOW_3, LOW_3, HIGH_4, HIGH_4, MID_2, MID_2, LOW_3, LOW_3,
                LOW_4, MID_1, MID_1, LOW_1, LOW_1, MID_2, LOW_4, LOW_4, LOW_2, LOW_2, LOW_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_2, LOW_2, LOW_4, LOW_4, LOW_4, LOW_3, LOW_3, LOW_3, HIGH_4,
                LOW_3, LOW_3, MID_1, MID_1, HIGH_4, HIGH_4, LOW_2, LOW_2, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                HIGH_4, HIGH_4, HIGH_4, LOW_3, HIGH_4, LOW_2, MID_2, LOW_2, MID_2, MID_2,
                MID_1, MID_1, MID_1, MID_1, LOW_3,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_1, MID_1, LOW_3, MID_2, MID_2, LOW_2, LOW_2, LOW_2,
                LOW_4, LOW_4, LOW_4, LOW_4, LOW_4, LOW_1, LOW_1, LOW_3, LOW_3, LOW_1, LOW_1, LOW_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_2, MID_2, LOW_2, LOW_2, LOW_4, LOW_4, LOW_4,
                WILD, WILD, WILD, WILD,
                LOW_4, LOW_4, LOW_4, LOW_4,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, MID_2, MID_2, MID_2, LOW_1, LOW_1, LOW_4, LOW_4, LOW_4, LOW_4,
                MID_2, HIGH_4, HIGH_4, MID_1, MID_1, MID_2, MID_2, HIGH_3, HIGH_3,
                MID_1, MID_1, LOW_4, LOW_4, HIGH_4, HIGH_4, HIGH_4);

            // Free-spin main reel 2 carries three bonus pairs and two mystery runs.
            int[] iMainReel3 = ToImageIndices(
                LOW_3, HIGH_4, LOW_3, LOW_4, LOW_2,
                WILD, WILD, WILD, WILD,
                LOW_3, LOW_4, LOW_2, MID_1, MID_1, MID_1, LOW_3, HIGH_4, LOW_1, LOW_1, HIGH_4,
                LOW_2, LOW_2, LOW_3, LOW_3, LOW_3, MID_1, MID_1, LOW_3, LOW_3, LOW_3, LOW_3,
                LOW_4, MID_1, HIGH_4, MID_2, MID_2, MID_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_2, MID_2, MID_2, HIGH_3, HIGH_3, LOW_1, BONUS_TOP, BONUS_BOTTOM,
                LOW_3, LOW_3, LOW_2, LOW_2, LOW_4, LOW_3, LOW_3, LOW_3, LOW_3, MID_2, MID_2,
                LOW_3, LOW_3, HIGH_4, HIGH_4, HIGH_4,
                WILD, WILD, WILD, WILD,
                HIGH_4, HIGH_4, HIGH_4, MID_2, LOW_2, LOW_2, MID_1, LOW_2,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                MID_1, LOW_1, LOW_1, LOW_1, LOW_2, LOW_2, LOW_1, LOW_1, HIGH_4, BONUS_TOP, BONUS_BOTTOM,
                LOW_4, LOW_4, MID_2, MID_2, LOW_4, LOW_1, LOW_1, HIGH_4, LOW_4, LOW_4, MID_2,
                HIGH_3, HIGH_3, HIGH_4, HIGH_4, LOW_1, LOW_1, MID_2, MID_2, MID_2, MID_2,
                LOW_1, LOW_1, LOW_4, LOW_4, MID_2,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_2, LOW_2, LOW_2, LOW_2, LOW_4, MID_1, MID_1, HIGH_3, HIGH_3, BONUS_TOP, BONUS_BOTTOM,
                LOW_4, MID_1, MID_1, LOW_1, LOW_1, LOW_1, LOW_4, LOW_4, LOW_3, LOW_3, HIGH_4, LOW_4,
                LOW_1, HIGH_3, MID_2, HIGH_3, LOW_1, LOW_1, HIGH_4, HIGH_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                HIGH_4, HIGH_4, LOW_4, LOW_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                HIGH_3, LOW_4, HIGH_4, LOW_2, MID_1, LOW_2, LOW_2, LOW_2, MID_1, MID_1, MID_1,
                HIGH_3, HIGH_3);

            // Free-spin main reel 3 has no bonus pair. It has two WILD runs of four and two
            // mystery runs.
            int[] iMainReel4 = ToImageIndices(
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_3, LOW_3, LOW_3, LOW_1, LOW_1, LOW_1,
                WILD, WILD, WILD, WILD,
                LOW_1, LOW_1, LOW_1, LOW_2, LOW_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                MID_2, MID_2, LOW_4, LOW_4, LOW_4, MID_1, HIGH_4, HIGH_4, LOW_4, LOW_4, LOW_4, LOW_4,
                MID_1, MID_1, LOW_3, LOW_3, LOW_2, LOW_2, HIGH_4, HIGH_3, LOW_3,
                MID_1, MID_1, MID_1, MID_1, LOW_2, HIGH_4, HIGH_4, HIGH_4, LOW_3, LOW_4, LOW_4,
                HIGH_4, LOW_3, LOW_3, HIGH_3, HIGH_3, HIGH_3, HIGH_3, MID_1, MID_1,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_4, HIGH_3, MID_2, LOW_3, MID_2,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                MID_2, LOW_3, MID_2, LOW_3, LOW_3, LOW_3, LOW_3, MID_2,
                LOW_4, LOW_4, LOW_4, LOW_4, LOW_2, LOW_2, LOW_2, LOW_2,
                LOW_4, LOW_4, LOW_4, LOW_4, LOW_4, LOW_1, HIGH_4, MID_1, MID_1, LOW_2,
                HIGH_3, HIGH_3, HIGH_3,
                WILD, WILD, WILD, WILD,
                HIGH_3, HIGH_3, HIGH_3, LOW_2, LOW_2, LOW_2, MID_2, LOW_1, LOW_1, LOW_1,
                LOW_2, LOW_1, LOW_1,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_2, LOW_1, LOW_1, MID_2, MID_2, LOW_2, HIGH_4, HIGH_4, HIGH_4, HIGH_4,
                LOW_3, LOW_3, LOW_4, LOW_4, LOW_3, HIGH_4, LOW_1, HIGH_4, HIGH_4, HIGH_4,
                MID_1, MID_1, LOW_1,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_2, LOW_2, LOW_2, LOW_2, LOW_2, MID_2, LOW_1, LOW_1,
                LOW_3, LOW_3, HIGH_3, HIGH_3, HIGH_3, MID_1, MID_1,
                MID_2, MID_2, MID_2, MID_2, MID_1, MID_2, MID_2);

            // Free-spin main reel 4 carries two bonus pairs and two runs of four WILDs.
            int[] iMainReel5 = ToImageIndices(
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_1, LOW_1, HIGH_4, HIGH_4, LOW_3,
                WILD, WILD, WILD, WILD,
                HIGH_4, HIGH_4, LOW_3, MID_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                MID_2, MID_2, LOW_4, LOW_4, MID_1, MID_1, LOW_3, LOW_3, MID_2, MID_2,
                HIGH_3, HIGH_3, HIGH_3, HIGH_3, MID_2, LOW_2, LOW_2, LOW_3, LOW_3, MID_1, MID_1,
                LOW_2, LOW_2, MID_2, MID_2, LOW_2, LOW_2, LOW_2, LOW_2,
                HIGH_2_BLOCK_1, HIGH_2_BLOCK_2, HIGH_2_BLOCK_3, HIGH_2_BLOCK_4,
                LOW_2, LOW_2, LOW_2, MID_2, MID_2, LOW_1, LOW_1, LOW_1, HIGH_4, HIGH_4,
                HIGH_1_BLOCK_1, HIGH_1_BLOCK_2, HIGH_1_BLOCK_3, HIGH_1_BLOCK_4,
                LOW_1, LOW_1, LOW_1, MID_1, MID_1, LOW_2, LOW_2, BONUS_TOP, BONUS_BOTTOM,
                LOW_3, LOW_3, LOW_4, LOW_3, HIGH_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_4, LOW_3, HIGH_4, MID_2, MID_2, MID_1, HIGH_4, HIGH_4, HIGH_3, HIGH_3, HIGH_3,
                LOW_2, LOW_2, LOW_2, MID_1, MID_1, MID_1, LOW_4, LOW_4, LOW_4,
                MYSTERY_BLOCK_1, MYSTERY_BLOCK_2, MYSTERY_BLOCK_3, MYSTERY_BLOCK_4,
                LOW_4, LOW_4, LOW_4, LOW_3, LOW_3, LOW_1, HIGH_3, HIGH_3, HIGH_3, LOW_1, LOW_1, LOW_1,
                MID_1, HIGH_3, MID_1, MID_1, LOW_4, LOW_1, LOW_1, LOW_1, HIGH_3, HIGH_3, LOW_4,
                WILD, WILD, WILD, WILD,
                HIGH_3, HIGH_3, LOW_4, LOW_3, MID_2, LOW_2, LOW_2, MID_1, LOW_1, LOW_1,
                HIGH_4, HIGH_4, MID_1, HIGH_4, MID_2, MID_2, HIGH_4, MID_2, MID_2, BONUS_TOP, BONUS_BOTTOM,
                LOW_4, LOW_4, LOW_4, LOW_2, LOW_2, HIGH_4, LOW_2, LOW_2, LOW_4, LOW_4, LOW_4,
                HIGH_4, LOW_3, LOW_3, LOW_3, LOW_3, MID_1, LOW_3, LOW_3, LOW_3, LOW_4);

            // Free-spin colossal reel 5 keeps one bonus pair and full eight-piece runs for every
            // block, as GetClumpSymbolOffset requires.
            int[] iMainReel6 = ToImageIndices(
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4);

            // Free-spin colossal reel 6 has no bonus pair, in line with IsBonusOnReel.
            int[] iMainReel7 = ToImageIndices(
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2);

            // Free-spin colossal reel 7 carries one bonus pair.
            int[] iMainReel8 = ToImageIndices(
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4);

            // Free-spin colossal reel 8 has no bonus pair.
            int[] iMainReel9 = ToImageIndices(
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4);

            // Free-spin colossal reel 9 carries one bonus pair.
            int[] iMainReel10 = ToImageIndices(
                COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2,
                COLOSSAL_HIGH_2_BLOCK_1, COLOSSAL_HIGH_2_BLOCK_2, COLOSSAL_HIGH_2_BLOCK_3, COLOSSAL_HIGH_2_BLOCK_4,
                COLOSSAL_HIGH_2_BLOCK_5, COLOSSAL_HIGH_2_BLOCK_6, COLOSSAL_HIGH_2_BLOCK_7, COLOSSAL_HIGH_2_BLOCK_8,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_WILD, COLOSSAL_WILD, COLOSSAL_WILD,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_MYSTERY_BLOCK_1, COLOSSAL_MYSTERY_BLOCK_2, COLOSSAL_MYSTERY_BLOCK_3, COLOSSAL_MYSTERY_BLOCK_4,
                COLOSSAL_MYSTERY_BLOCK_5, COLOSSAL_MYSTERY_BLOCK_6, COLOSSAL_MYSTERY_BLOCK_7, COLOSSAL_MYSTERY_BLOCK_8,
                COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4, COLOSSAL_HIGH_4,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2, COLOSSAL_LOW_2,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_BONUS_TOP, COLOSSAL_BONUS_BOTTOM,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_HIGH_1_BLOCK_1, COLOSSAL_HIGH_1_BLOCK_2, COLOSSAL_HIGH_1_BLOCK_3, COLOSSAL_HIGH_1_BLOCK_4,
                COLOSSAL_HIGH_1_BLOCK_5, COLOSSAL_HIGH_1_BLOCK_6, COLOSSAL_HIGH_1_BLOCK_7, COLOSSAL_HIGH_1_BLOCK_8,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3, COLOSSAL_LOW_3,
                COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3, COLOSSAL_HIGH_3,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4, COLOSSAL_LOW_4,
                COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1, COLOSSAL_MID_1,
                COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1, COLOSSAL_LOW_1,
                COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2, COLOSSAL_MID_2);

            // Every reel gets a new strip, so none of the base-game strips remain loaded during
            // free spins.
            slotReels[0].InitReelStrip(iMainReel1, iMainReel1.Length);
            slotReels[1].InitReelStrip(iMainReel2, iMainReel2.Length);
            slotReels[2].InitReelStrip(iMainReel3, iMainReel3.Length);
            slotReels[3].InitReelStrip(iMainReel4, iMainReel4.Length);
            slotReels[4].InitReelStrip(iMainReel5, iMainReel5.Length);

            slotReels[5].InitReelStrip(iMainReel6, iMainReel6.Length);
            slotReels[6].InitReelStrip(iMainReel7, iMainReel7.Length);
            slotReels[7].InitReelStrip(iMainReel8, iMainReel8.Length);
            slotReels[8].InitReelStrip(iMainReel9, iMainReel9.Length);
            slotReels[9].InitReelStrip(iMainReel10, iMainReel10.Length);
        }

        /// <summary>
        /// Registers pay rows for the main and colossal symbols, then copies the pay for every
        /// symbol and reel pair into the caller's table. That table needs at least MAX_SYMBOL_COUNT
        /// rows and m_iNumberOfReels columns, or the copy throws IndexOutOfRangeException.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // Each row passes five values, and the first two are zero on every row. WILD shares
            // HIGH_1's values of 25, 50 and 250.
            AddSymbolPay(symbolImageIndices[WILD],           0, 0, 25, 50, 250);
            // Every block piece gets its own row with identical values, so a line that mixes
            // pieces from the same block is paid on equal terms, whichever piece landed.
            AddSymbolPay(symbolImageIndices[HIGH_1_BLOCK_1], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[HIGH_1_BLOCK_2], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[HIGH_1_BLOCK_3], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[HIGH_1_BLOCK_4], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[HIGH_2_BLOCK_1], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[HIGH_2_BLOCK_2], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[HIGH_2_BLOCK_3], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[HIGH_2_BLOCK_4], 0, 0, 20, 40, 200);
            // HIGH_3 and HIGH_4 share 10, 20 and 100. MID symbols pay 5, 15 and 75, and LOW
            // symbols pay 5, 10 and 50.
            AddSymbolPay(symbolImageIndices[HIGH_3],         0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[HIGH_4],         0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[MID_1],          0, 0,  5, 15,  75);
            AddSymbolPay(symbolImageIndices[MID_2],          0, 0,  5, 15,  75);
            AddSymbolPay(symbolImageIndices[LOW_1],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[LOW_2],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[LOW_3],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[LOW_4],          0, 0,  5, 10,  50);
            // Only BONUS_TOP has a row, so the stacked pair is represented by its top half.
            // BONUS_BOTTOM adds nothing of its own.
            AddSymbolPay(symbolImageIndices[BONUS_TOP],      0, 0,  2,  5,  20);

            // Colossal rows repeat the main values exactly, all eight pieces included, so colossal
            // images pay the same as their main counterparts. The colossal bonus halves get no
            // row.
            AddSymbolPay(symbolImageIndices[COLOSSAL_WILD],           0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_1], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_2], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_3], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_4], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_5], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_6], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_7], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_1_BLOCK_8], 0, 0, 25, 50, 250);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_1], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_2], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_3], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_4], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_5], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_6], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_7], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_2_BLOCK_8], 0, 0, 20, 40, 200);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_3],         0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[COLOSSAL_HIGH_4],         0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[COLOSSAL_MID_1],          0, 0,  5, 15,  75);
            AddSymbolPay(symbolImageIndices[COLOSSAL_MID_2],          0, 0,  5, 15,  75);
            AddSymbolPay(symbolImageIndices[COLOSSAL_LOW_1],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[COLOSSAL_LOW_2],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[COLOSSAL_LOW_3],          0, 0,  5, 10,  50);
            AddSymbolPay(symbolImageIndices[COLOSSAL_LOW_4],          0, 0,  5, 10,  50);

            // The copy runs after every AddSymbolPay call, so the table reflects all the rows
            // above. Symbols with no row are copied too, with whatever GetSymbolPay reports for
            // them.
            for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for (int j = 0; j < m_iNumberOfReels; j++)
                {
                    slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
                }
            }
        }

        /// <summary>
        /// The initial award and a retrigger both use GetFreeSpinsWon, so the same bonus count
        /// always yields the same number of spins.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            return GetFreeSpinsWon(nBonusSymbols);
        }

        /// <summary>
        /// Free-spin wins use a fixed multiplier of 2, whatever the bonus count or retriggers.
        /// </summary>
        public override int GetFreeSpinMultiplier()
        {
            return 2;
        }

        /// <summary>
        /// Computes the spin count from the bonus symbol count with no lower or upper bound.
        /// </summary>
        private int GetFreeSpinsWon(int numberOfBonusSymbols)
        {
            // 5 + (n - 3): 3 symbols give 5 spins and 5 symbols give 7, while 2 symbols would give
            // 4.
            return BASE_FREE_SPINS + (numberOfBonusSymbols - MIN_BONUS_SYMBOLS);
        }

        /// <summary>
        /// A retrigger uses the same formula as the initial award, so 4 bonus symbols add 6 spins
        /// either way.
        /// </summary>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return GetFreeSpinsWon(nBonusSymbols);
        }
    }
}
