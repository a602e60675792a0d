/*
 * Supplies the reel strips, symbol pays and weighted random draws for one math setup of a
 * five-reel slot game, by overriding the hooks of BuffaloSpiritMathClass. InitMathVars runs the
 * base setup and then fills the weight tables. Those tables must exist before any strip is built,
 * because both strip methods draw a mystery symbol from them. SetReelProbs and
 * SetFreeSpinReelProbs each build five fresh strips of symbolImageIndices values, place that one
 * drawn mystery symbol in runs on the first two reels, and hand the strips to the SlotReel
 * objects; the Init variants then randomize reel positions. GetNumberOfReplacementSymbols picks a
 * count from a table chosen by how many positions are eligible, and InitSymbolPays registers pays
 * and copies them into the game's pay table.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.BuffaloSpirit
{
    /// <summary>
    /// Every table and strip lives in this instance: the four fields below are filled by
    /// InitWeightTables, and the strips are rebuilt on every strip call.
    /// </summary>
    public class BuffaloSpiritMathTorvovan92Percent : BuffaloSpiritSlotGame.BuffaloSpiritMathClass
    {
        /// <summary>
        /// Candidates for the regular-spin mystery symbol: symbolImageIndices entries 0 and 8
        /// through 18, twelve in all, with weights that add up to 932.
        /// </summary>
        PhantomWeightTable pwtMysterySymbolsRegReels = new PhantomWeightTable();
        /// <summary>
        /// Free-spin counterpart: entries 135 and 143 through 153, with weights that add up to
        /// exactly 1000.
        /// </summary>
        PhantomWeightTable pwtMysterySymbolsFSReels = new PhantomWeightTable();
        /// <summary>
        /// One table for each eligible-position count from 1 to 15 during free spins, read at index
        /// count minus one; every slot stays null until InitWeightTables assigns it.
        /// </summary>
        PhantomWeightTable[] pwtFS = new PhantomWeightTable[15];
        /// <summary>
        /// Same layout for regular spins. Tables 0 to 4 and 12 to 14 hold the same entries as
        /// pwtFS, while tables 5 to 11 differ only in the weights for IDs 2, 3 and 6.
        /// </summary>
        PhantomWeightTable[] pwtRegReels = new PhantomWeightTable[15];

        /// <summary>
        /// Does no setup of its own. The tables are filled only when InitMathVars or
        /// InitWeightTables runs, so a count requested earlier meets a null array slot and throws
        /// NullReferenceException.
        /// </summary>
        public BuffaloSpiritMathTorvovan92Percent()
        {
        }

        public override void InitMathVars()
        {
            // The base setup goes first, so whatever it prepares is already in place when
            // InitWeightTables reads symbolImageIndices.
            base.InitMathVars();
            // This must finish before SetReelProbs or SetFreeSpinReelProbs runs, because both of
            // them call GetMysterySymbol on these tables.
            InitWeightTables();
        }

        /// <summary>
        /// Each Add pairs an ID with a weight. In the two mystery tables the ID is a
        /// symbolImageIndices value that ends up on a strip. In the count tables the ID is the
        /// number of replacement symbols, and GetNumberOfReplacementSymbols returns it unchanged.
        /// </summary>
        public override void InitWeightTables()
        {
            //mystery symbol weight table
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[0], 34);
            // Regular weights run from 29 for entry 12 up to 150 for entries 17 and 18. Out of the
            // 932 total, entry 18 holds 150 units, about 16 percent if GetRandomID picks in
            // proportion to weight.
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[8], 50);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[9], 55);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[10], 52);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[11], 65);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[12], 29);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[13], 41);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[14], 73);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[15], 108);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[16], 125);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[17], 150);
            pwtMysterySymbolsRegReels.Add(symbolImageIndices[18], 150);

            // The free-spin list starts at entry 135 rather than 0. The other entries are 8
            // through 18 shifted up by 135. Because the total is 1000, each weight reads as a
            // share per thousand under proportional draws; for example, entry 153 holds 176.
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[135], 25);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[143], 49);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[144], 54);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[145], 52);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[146], 65);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[147], 29);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[148], 41);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[149], 73);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[150], 108);
            // From entry 151 on, the free-spin weights are higher than their regular counterparts:
            // 156, 172 and 176 against 125, 150 and 150. Entries 143 and 144 sit one below their
            // regular counterparts, 145 through 150 are equal, and 135 has 25 against 34 for entry
            // 0.
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[151], 156);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[152], 172);
            pwtMysterySymbolsFSReels.Add(symbolImageIndices[153], 176);

            //free spin weight tables
            pwtFS[0] = new PhantomWeightTable();
            // Table 0 serves a single eligible position, and its only entry is ID 1.
            pwtFS[0].Add(1, 1);

            // In every count table at index k, the largest ID is k + 1, so no entry names more
            // positions than the nEligiblePositions that selected the table. With two positions,
            // this table offers ID 1 at weight 2 and ID 2 at weight 1, a total of 3.
            pwtFS[1] = new PhantomWeightTable();
            pwtFS[1].Add(1, 2);
            pwtFS[1].Add(2, 1);

            // Three positions: IDs 1 to 3 have weights 2, 2 and 1, a total of 5, so replacing all
            // three carries 1 of the 5 weight units.
            pwtFS[2] = new PhantomWeightTable();
            pwtFS[2].Add(1, 2);
            pwtFS[2].Add(2, 2);
            pwtFS[2].Add(3, 1);

            // Four positions: the total weight is 8, and ID 1 is the heaviest at 3 while ID 4 has
            // 1.
            pwtFS[3] = new PhantomWeightTable();
            pwtFS[3].Add(1, 3);
            pwtFS[3].Add(2, 2);
            pwtFS[3].Add(3, 2);
            pwtFS[3].Add(4, 1);

            pwtFS[4] = new PhantomWeightTable();
          	// From table 4 through table 11, ID 1 is added with weight 0, so it stays listed but
          	// carries none of the total. With five positions, IDs 2 to 5 share weights 3, 3, 2 and
          	// 1, a total of 9.
          	pwtFS[4].Add(1, 0);
			pwtFS[4].Add(2, 3);
			pwtFS[4].Add(3, 3);
			pwtFS[4].Add(4, 2);
			pwtFS[4].Add(5, 1);

            pwtFS[5] = new PhantomWeightTable();
			// Tables 5 to 11 share a common base for IDs 2 to 6: weights 70, 200, 230, 320 and
			// 120, which total 940. ID 5 is therefore the heaviest single choice, and each larger
			// table adds small weights for its higher IDs.
			pwtFS[5].Add (1, 0);
			pwtFS[5].Add (2, 70);
			pwtFS[5].Add (3, 200);
			pwtFS[5].Add (4, 230);
			pwtFS[5].Add (5, 320);
			pwtFS[5].Add (6, 120);

			pwtFS[6] = new PhantomWeightTable();
			pwtFS[6].Add (1, 0);
			pwtFS[6].Add (2, 70);
			pwtFS[6].Add (3, 200);
			pwtFS[6].Add (4, 230);
			pwtFS[6].Add (5, 320);
			pwtFS[6].Add (6, 120);
			// Seven positions: ID 7 adds weight 20, which brings the total to 960.
			pwtFS[6].Add (7, 20);

			pwtFS[7] = new PhantomWeightTable();
			pwtFS[7].Add (1, 0);
			pwtFS[7].Add (2, 70);
			pwtFS[7].Add (3, 200);
			pwtFS[7].Add (4, 230);
			pwtFS[7].Add (5, 320);
			pwtFS[7].Add (6, 120);
			// Eight positions: ID 7 drops to 19 and ID 8 gets 10, for a total of 969.
			pwtFS[7].Add (7, 19);
			pwtFS[7].Add (8, 10);
												 
			pwtFS[8] = new PhantomWeightTable();
			pwtFS[8].Add (1, 0);
			pwtFS[8].Add (2, 70);
			pwtFS[8].Add (3, 200);
			pwtFS[8].Add (4, 230);
			pwtFS[8].Add (5, 320);
			pwtFS[8].Add (6, 120);
			// Nine positions: the tail weights are 18, 10 and 5 for IDs 7 to 9, for a total of
			// 973.
			pwtFS[8].Add (7, 18);
			pwtFS[8].Add (8, 10);
			pwtFS[8].Add (9, 5);

			pwtFS[9] = new PhantomWeightTable();
			pwtFS[9].Add (1, 0);
			pwtFS[9].Add (2, 70);
			pwtFS[9].Add (3, 200);
			pwtFS[9].Add (4, 230);
			pwtFS[9].Add (5, 320);
			pwtFS[9].Add (6, 120);
			// Ten positions: ID 7 rises to 25, and IDs 8 to 10 add 10, 5 and 1, for a total of
			// 981.
			pwtFS[9].Add (7, 25);
			pwtFS[9].Add (8, 10);
			pwtFS[9].Add (9, 5);
			pwtFS[9].Add (10, 1);

			pwtFS[10] = new PhantomWeightTable();
			pwtFS[10].Add (1, 0);
			pwtFS[10].Add (2, 70);
			pwtFS[10].Add (3, 200);
			pwtFS[10].Add (4, 230);
			pwtFS[10].Add (5, 320);
			pwtFS[10].Add (6, 120);
			pwtFS[10].Add (7, 25);
			pwtFS[10].Add (8, 10);
			pwtFS[10].Add (9, 5);
			pwtFS[10].Add (10, 1);
			// Eleven positions add ID 11 at weight 1, for a total of 982; table 11 adds ID 12 the
			// same way, for 983.
			pwtFS[10].Add (11, 1);

			pwtFS[11] = new PhantomWeightTable();
			pwtFS[11].Add (1, 0);
			pwtFS[11].Add (2, 70);
			pwtFS[11].Add (3, 200);
			pwtFS[11].Add (4, 230);
			pwtFS[11].Add (5, 320);
			pwtFS[11].Add (6, 120);
			pwtFS[11].Add (7, 25);
			pwtFS[11].Add (8, 10);
			pwtFS[11].Add (9, 5);
			pwtFS[11].Add (10, 1);
			pwtFS[11].Add (11, 1);
			pwtFS[11].Add (12, 1);

			pwtFS[12] = new PhantomWeightTable();
			// Tables 12 to 14 change shape. Every ID from 0 up to the position count has weight 1,
			// so 0 becomes a possible result. For thirteen positions, each of the 14 IDs carries
			// 1/14 of the weight.
			pwtFS[12].Add (0, 1);
			pwtFS[12].Add (1, 1);
			pwtFS[12].Add (2, 1);
			pwtFS[12].Add (3, 1);
			pwtFS[12].Add (4, 1);
			pwtFS[12].Add (5, 1);
			pwtFS[12].Add (6, 1);
			pwtFS[12].Add (7, 1);
			pwtFS[12].Add (8, 1);
			pwtFS[12].Add (9, 1);
			pwtFS[12].Add (10, 1);
			pwtFS[12].Add (11, 1);
			pwtFS[12].Add (12, 1);
			pwtFS[12].Add (13, 1);

			pwtFS[13] = new PhantomWeightTable();
			pwtFS[13].Add (0, 1);
			pwtFS[13].Add (1, 1);
			pwtFS[13].Add (2, 1);
			pwtFS[13].Add (3, 1);
			pwtFS[13].Add (4, 1);
			pwtFS[13].Add (5, 1);
			pwtFS[13].Add (6, 1);
			pwtFS[13].Add (7, 1);
			pwtFS[13].Add (8, 1);
			pwtFS[13].Add (9, 1);
			pwtFS[13].Add (10, 1);
			pwtFS[13].Add (11, 1);
			pwtFS[13].Add (12, 1);
			pwtFS[13].Add (13, 1);
			pwtFS[13].Add (14, 1);

			pwtFS[14] = new PhantomWeightTable();
			// Fifteen positions is the largest count either array serves. IDs 0 to 15 give 16
			// equal entries, and a count above 15 has no table.
			pwtFS[14].Add (0, 1);
			pwtFS[14].Add (1, 1);
			pwtFS[14].Add (2, 1);
			pwtFS[14].Add (3, 1);
			pwtFS[14].Add (4, 1);
			pwtFS[14].Add (5, 1);
			pwtFS[14].Add (6, 1);
			pwtFS[14].Add (7, 1);
			pwtFS[14].Add (8, 1);
			pwtFS[14].Add (9, 1);
			pwtFS[14].Add (10, 1);
			pwtFS[14].Add (11, 1);
			pwtFS[14].Add (12, 1);
			pwtFS[14].Add (13, 1);
			pwtFS[14].Add (14, 1);
			pwtFS[14].Add (15, 1);

			//non free spin weight tables
			
			pwtRegReels[0] = new PhantomWeightTable();
			pwtRegReels[0].Add (1, 1);

			pwtRegReels[1] = new PhantomWeightTable();
			pwtRegReels[1].Add (1, 2);
			pwtRegReels[1].Add (2, 1);

			pwtRegReels[2] = new PhantomWeightTable();
			pwtRegReels[2].Add (1, 2);
			pwtRegReels[2].Add (2, 2);
			pwtRegReels[2].Add (3, 1);

			pwtRegReels[3] = new PhantomWeightTable();
			pwtRegReels[3].Add (1, 3);
			pwtRegReels[3].Add (2, 2);
			pwtRegReels[3].Add (3, 2);
			pwtRegReels[3].Add (4, 1);

			pwtRegReels[4] = new PhantomWeightTable();
			pwtRegReels[4].Add (1, 0);
			pwtRegReels[4].Add (2, 3);
			pwtRegReels[4].Add (3, 3);
			pwtRegReels[4].Add (4, 2);
			pwtRegReels[4].Add (5, 1);

			// From six positions on, the regular tables lower IDs 2 and 3 to 50 and 185 and raise
			// ID 6 to 150, for a base total of 935 against 940. With six positions, all six are
			// therefore drawn at 150/935 here against 120/940 in free spins.
			pwtRegReels[5] = new PhantomWeightTable();
			pwtRegReels[5].Add (1, 0);
			pwtRegReels[5].Add (2, 50);
			pwtRegReels[5].Add (3, 185);
			pwtRegReels[5].Add (4, 230);
			pwtRegReels[5].Add (5, 320);
			pwtRegReels[5].Add (6, 150);

			pwtRegReels[6] = new PhantomWeightTable();
			pwtRegReels[6].Add (1, 0);
			pwtRegReels[6].Add (2, 50);
			pwtRegReels[6].Add (3, 185);
			pwtRegReels[6].Add (4, 230);
			pwtRegReels[6].Add (5, 320);
			pwtRegReels[6].Add (6, 150);
			pwtRegReels[6].Add (7, 20);

			pwtRegReels[7] = new PhantomWeightTable();
			pwtRegReels[7].Add (1, 0);
			pwtRegReels[7].Add (2, 50);
			pwtRegReels[7].Add (3, 185);
			pwtRegReels[7].Add (4, 230);
			pwtRegReels[7].Add (5, 320);
			pwtRegReels[7].Add (6, 150);
			// Tables 7 to 11 keep the same high-ID tail weights as pwtFS, so each total is five
			// lower; for eight positions it is 964 here against 969.
			pwtRegReels[7].Add (7, 19);
			pwtRegReels[7].Add (8, 10);
												 
			pwtRegReels[8] = new PhantomWeightTable();
			pwtRegReels[8].Add (1, 0);
			pwtRegReels[8].Add (2, 50);
			pwtRegReels[8].Add (3, 185);
			pwtRegReels[8].Add (4, 230);
			pwtRegReels[8].Add (5, 320);
			pwtRegReels[8].Add (6, 150);
			pwtRegReels[8].Add (7, 18);
			pwtRegReels[8].Add (8, 10);
			pwtRegReels[8].Add (9, 5);

			pwtRegReels[9] = new PhantomWeightTable();
			pwtRegReels[9].Add (1, 0);
			pwtRegReels[9].Add (2, 50);
			pwtRegReels[9].Add (3, 185);
			pwtRegReels[9].Add (4, 230);
			pwtRegReels[9].Add (5, 320);
			pwtRegReels[9].Add (6, 150);
			pwtRegReels[9].Add (7, 25);
			pwtRegReels[9].Add (8, 10);
			pwtRegReels[9].Add (9, 5);
			pwtRegReels[9].Add (10, 1);

			pwtRegReels[10] = new PhantomWeightTable();
			pwtRegReels[10].Add (1, 0);
			pwtRegReels[10].Add (2, 50);
			pwtRegReels[10].Add (3, 185);
			pwtRegReels[10].Add (4, 230);
			pwtRegReels[10].Add (5, 320);
			pwtRegReels[10].Add (6, 150);
			pwtRegReels[10].Add (7, 25);
			pwtRegReels[10].Add (8, 10);
			pwtRegReels[10].Add (9, 5);
			pwtRegReels[10].Add (10, 1);
			pwtRegReels[10].Add (11, 1);

			pwtRegReels[11] = new PhantomWeightTable();
			pwtRegReels[11].Add (1, 0);
			pwtRegReels[11].Add (2, 50);
			pwtRegReels[11].Add (3, 185);
			pwtRegReels[11].Add (4, 230);
			pwtRegReels[11].Add (5, 320);
			pwtRegReels[11].Add (6, 150);
			pwtRegReels[11].Add (7, 25);
			pwtRegReels[11].Add (8, 10);
			pwtRegReels[11].Add (9, 5);
			pwtRegReels[11].Add (10, 1);
			pwtRegReels[11].Add (11, 1);
			pwtRegReels[11].Add (12, 1);

			pwtRegReels[12] = new PhantomWeightTable();
			// The uniform tables for 13 to 15 positions match pwtFS exactly, including the
			// possible result 0.
			pwtRegReels[12].Add (0, 1);
			pwtRegReels[12].Add (1, 1);
			pwtRegReels[12].Add (2, 1);
			pwtRegReels[12].Add (3, 1);
			pwtRegReels[12].Add (4, 1);
			pwtRegReels[12].Add (5, 1);
			pwtRegReels[12].Add (6, 1);
			pwtRegReels[12].Add (7, 1);
			pwtRegReels[12].Add (8, 1);
			pwtRegReels[12].Add (9, 1);
			pwtRegReels[12].Add (10, 1);
			pwtRegReels[12].Add (11, 1);
			pwtRegReels[12].Add (12, 1);
			pwtRegReels[12].Add (13, 1);

			pwtRegReels[13] = new PhantomWeightTable();
			pwtRegReels[13].Add (0, 1);
			pwtRegReels[13].Add (1, 1);
			pwtRegReels[13].Add (2, 1);
			pwtRegReels[13].Add (3, 1);
			pwtRegReels[13].Add (4, 1);
			pwtRegReels[13].Add (5, 1);
			pwtRegReels[13].Add (6, 1);
			pwtRegReels[13].Add (7, 1);
			pwtRegReels[13].Add (8, 1);
			pwtRegReels[13].Add (9, 1);
			pwtRegReels[13].Add (10, 1);
			pwtRegReels[13].Add (11, 1);
			pwtRegReels[13].Add (12, 1);
			pwtRegReels[13].Add (13, 1);
			pwtRegReels[13].Add (14, 1);

			pwtRegReels[14] = new PhantomWeightTable();
			pwtRegReels[14].Add (0, 1);
			pwtRegReels[14].Add (1, 1);
			pwtRegReels[14].Add (2, 1);
			pwtRegReels[14].Add (3, 1);
			pwtRegReels[14].Add (4, 1);
			pwtRegReels[14].Add (5, 1);
			pwtRegReels[14].Add (6, 1);
			pwtRegReels[14].Add (7, 1);
			pwtRegReels[14].Add (8, 1);
			pwtRegReels[14].Add (9, 1);
			pwtRegReels[14].Add (10, 1);
			pwtRegReels[14].Add (11, 1);
			pwtRegReels[14].Add (12, 1);
			pwtRegReels[14].Add (13, 1);
			pwtRegReels[14].Add (14, 1);
			pwtRegReels[14].Add (15, 1);
        }

        /// <summary>
        /// Builds the regular-spin strips from scratch on every call. The mystery symbol is drawn
        /// once at the start, so every mystery slot on reels 1 and 2 holds the same symbol until
        /// the next call rebuilds the strips.
        /// </summary>
        public override void SetReelProbs(SlotReel[] slotReels)
        {
            // Holds a symbolImageIndices value, not an index, drawn from
            // pwtMysterySymbolsRegReels; that table must already be filled.
            int nMysterySymbolReel = GetMysterySymbol(false);
            // Entries are listed in strip order. This strip has 45 entries, with one run of four
            // mystery slots and two entries each of 42 and 0.
            int[] Reel1 = new int[]{
                symbolImageIndices[9], symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[17], 
                symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[14], 
                symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[42], 
                symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[18], nMysterySymbolReel, nMysterySymbolReel, 
                nMysterySymbolReel, nMysterySymbolReel, symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[11], 
                symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[10], 
                symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[18], 
                symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[42], 
                symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[17] 
            };
            // The longest regular strip. Its base pattern repeats, giving three runs of four
            // mystery slots. How often a symbol appears on a strip sets its frequency on that
            // reel, so editing an entry changes that frequency directly.
            int[] Reel2 = new int[]{
                symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[8], 
                symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[17], 
                symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[9],
                symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16], 
                symbolImageIndices[18], nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, 
                symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[15], 
                symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[42], 
                symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[17], symbolImageIndices[10],
                symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[15], 
                symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[11], symbolImageIndices[16],
                symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[18], 
                symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], 
                symbolImageIndices[16], symbolImageIndices[18], nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, 
                nMysterySymbolReel, symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[17], 
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[15], 
                symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[17], 
                symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[0], 
                symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[11], 
                symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[10], 
                symbolImageIndices[18], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], 
                symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[18], nMysterySymbolReel, nMysterySymbolReel, 
                nMysterySymbolReel, nMysterySymbolReel, symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[10], 
                symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[14], 
                symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], 
                symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[17], 
                symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[14], 
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[18]
            };
            // The third strip has no mystery slots and is the only regular strip holding entry 47.
            // It also carries entry 42 but no entry 0.
            int[] Reel3 = new int[]{
                symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[47], symbolImageIndices[15], symbolImageIndices[12], 
                symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[47], symbolImageIndices[15], symbolImageIndices[12], 
                symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[10], 
                symbolImageIndices[18], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[10], 
                symbolImageIndices[16], symbolImageIndices[18], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[18], 
                symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[16],
                symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[15], 
                symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[8], symbolImageIndices[12], 
                symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[9], 
                symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[8], 
                symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], 
                symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[11], 
                symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[13],
                symbolImageIndices[17], symbolImageIndices[47], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8], 
                symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], 
                symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[18], 
                symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[16],
                symbolImageIndices[18], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[42], symbolImageIndices[16], 
                symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[9], 
                symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], 
                symbolImageIndices[18], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[12], 
                symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[9], 
                symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[9], 
                symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[13], 
                symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[12], 
                symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[14], 
                symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[47], 
                symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[13], 
                symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[17], 
                symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[11], symbolImageIndices[15], 
                symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[11], 
                symbolImageIndices[18], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[8], 
                symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[8], 
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[18], symbolImageIndices[9], 
                symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[17], 
                symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[12], 
                symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[8], 
                symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[18],
                symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[9], 
                symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[12],
                symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[11], 
                symbolImageIndices[12]
            };
            // Reels 4 and 5 have 40 entries each and no mystery slots. Symbols here sit mostly in
            // pairs, such as the two 16s at the start of this strip.
            int[] Reel4 = new int[]{
                symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[16], 
                symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[16], 
                symbolImageIndices[42], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17], 
                symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[17],
                symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[18], symbolImageIndices[18], 
                symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[12], symbolImageIndices[18],
                symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[10], 
                symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13] 
            };
            // This strip holds entry 0 four times, against once on reel 4.
            int[] Reel5 = new int[]{
                symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[15], 
                symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[15], 
                symbolImageIndices[42], symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[18], 
                symbolImageIndices[9], symbolImageIndices[18], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[18], 
                symbolImageIndices[18], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[17], 
                symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[17],
                symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], 
                symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10]
            };

            // Reel order is fixed, and slotReels must hold at least five reels at indices 0 to 4
            // or this throws IndexOutOfRangeException. Each strip is passed together with its own
            // length.
            slotReels[0].InitReelStrip(Reel1, Reel1.Length);
            slotReels[1].InitReelStrip(Reel2, Reel2.Length);
            slotReels[2].InitReelStrip(Reel3, Reel3.Length);
            slotReels[3].InitReelStrip(Reel4, Reel4.Length);
            slotReels[4].InitReelStrip(Reel5, Reel5.Length);
        }

        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // The strips are installed before positions are randomized, so the new positions are
            // picked on the strips just built.
            SetReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Builds the free-spin strips the same way. They use entries 143 to 153 plus 0, 42 and 47,
        /// and the mystery symbol comes from the free-spin table.
        /// </summary>
        public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Drawn once from pwtMysterySymbolsFSReels, so every mystery slot below shares this
            // value.
            int nMysterySymbolReel = GetMysterySymbol(true);
            // 45 entries, with one run of four mystery slots.
            int[] Reel1 = new int[]{
                symbolImageIndices[153], symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[152], 
                symbolImageIndices[0], symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[143], symbolImageIndices[149], 
                symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[152], symbolImageIndices[42], 
                symbolImageIndices[150], symbolImageIndices[153], nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, 
                nMysterySymbolReel, symbolImageIndices[153], symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[153], 
                symbolImageIndices[143], symbolImageIndices[152], symbolImageIndices[153], symbolImageIndices[145], symbolImageIndices[150], 
                symbolImageIndices[0], symbolImageIndices[152], symbolImageIndices[144], symbolImageIndices[153], symbolImageIndices[147], 
                symbolImageIndices[0], symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[153], symbolImageIndices[42], 
                symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[153], symbolImageIndices[149], symbolImageIndices[152]
            };
            // Unlike the regular second strip, this one has 45 entries and a single run of four
            // mystery slots.
            int[] Reel2 = new int[]{
                symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[153], symbolImageIndices[145], symbolImageIndices[152], 
                symbolImageIndices[0], symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[153], symbolImageIndices[150],
                symbolImageIndices[0], symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[42], 
                symbolImageIndices[151], symbolImageIndices[150], symbolImageIndices[153], symbolImageIndices[144], symbolImageIndices[152], 
                symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[0], symbolImageIndices[149], symbolImageIndices[150], 
                symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[148], 
                symbolImageIndices[153], nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, nMysterySymbolReel, 
                symbolImageIndices[153], symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[144], symbolImageIndices[152], 
                symbolImageIndices[150], symbolImageIndices[42], symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[147]
            };
            // 80 entries and no mystery slots; this is the only free-spin strip with entry 47.
            int[] Reel3 = new int[]{
                symbolImageIndices[148], symbolImageIndices[152], symbolImageIndices[47], symbolImageIndices[150], symbolImageIndices[147], 
                symbolImageIndices[143], symbolImageIndices[148], symbolImageIndices[152], symbolImageIndices[47], symbolImageIndices[150], 
                symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[145], 
                symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[151],
                symbolImageIndices[153], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[153], symbolImageIndices[42], 
                symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[143], symbolImageIndices[151], symbolImageIndices[152],
                symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[146], 
                symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[153], symbolImageIndices[144], symbolImageIndices[146],
                symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[152], 
                symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[144], symbolImageIndices[147],
                symbolImageIndices[153], symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[144], symbolImageIndices[151], 
                symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[153], symbolImageIndices[145], symbolImageIndices[150],
                symbolImageIndices[148], symbolImageIndices[144], symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[152], 
                symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[151],
                symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[147], 
                symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[153], symbolImageIndices[144], symbolImageIndices[150] 
            };
            // Reels 4 and 5 here have 40 entries each, and each holds entry 0 three times.
            int[] Reel4 = new int[]{
                symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[0], symbolImageIndices[151], 
                symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[144], symbolImageIndices[151], 
                symbolImageIndices[42], symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[152], symbolImageIndices[152],
                symbolImageIndices[145], symbolImageIndices[152], symbolImageIndices[0], symbolImageIndices[146], symbolImageIndices[152],
                symbolImageIndices[152], symbolImageIndices[143], symbolImageIndices[148], symbolImageIndices[153], symbolImageIndices[153], 
                symbolImageIndices[149], symbolImageIndices[0], symbolImageIndices[153], symbolImageIndices[147], symbolImageIndices[153], 
                symbolImageIndices[153], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[146], 
                symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[148] 
            };
            int[] Reel5 = new int[]{
                symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[0], symbolImageIndices[150], 
                symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[150], 
                symbolImageIndices[42], symbolImageIndices[153], symbolImageIndices[145], symbolImageIndices[153], symbolImageIndices[153], 
                symbolImageIndices[144], symbolImageIndices[153], symbolImageIndices[0], symbolImageIndices[149], symbolImageIndices[153],
                symbolImageIndices[153], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[152], symbolImageIndices[152], 
                symbolImageIndices[148], symbolImageIndices[0], symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[152],
                symbolImageIndices[152], symbolImageIndices[143], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[146], 
                symbolImageIndices[151], symbolImageIndices[144], symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[145]
            };

            // Installs the five strips in the same way as the regular path: indices 0 to 4, each
            // strip with its own length.
            slotReels[0].InitReelStrip(Reel1, Reel1.Length);
            slotReels[1].InitReelStrip(Reel2, Reel2.Length);
            slotReels[2].InitReelStrip(Reel3, Reel3.Length);
            slotReels[3].InitReelStrip(Reel4, Reel4.Length);
            slotReels[4].InitReelStrip(Reel5, Reel5.Length);
        }

        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // The same order holds as in InitReelProbs: build the strips first, then randomize
            // positions on them.
            SetFreeSpinReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Each AddSymbolPay call gives a symbol ID followed by five numbers, and the first two
        /// numbers are zero for every symbol listed. The free-spin entries 143 to 153 repeat the
        /// numbers of entries 8 to 18 one for one, so each free-spin symbol is registered exactly
        /// like its regular counterpart.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            AddSymbolPay(symbolImageIndices[8], 0, 0, 40, 125, 200);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 40, 100, 200);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 40, 100, 200);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 25, 50, 150);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 25, 50, 150);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 10, 30, 100);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 30, 100);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 20, 75);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 75);
            AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 15, 50);
            AddSymbolPay(symbolImageIndices[18], 0, 0, 5, 15, 50);
            // Entry 0 has the largest numbers of any symbol here: 50, 200 and 500.
            AddSymbolPay(symbolImageIndices[0], 0, 0, 50, 200, 500);
            // From here on, entry 143 matches entry 8, 144 matches 9, and so on up to 153 matching
            // 18.
            AddSymbolPay(symbolImageIndices[143], 0, 0, 40, 125, 200);
            AddSymbolPay(symbolImageIndices[144], 0, 0, 40, 100, 200);
            AddSymbolPay(symbolImageIndices[145], 0, 0, 40, 100, 200);
            AddSymbolPay(symbolImageIndices[146], 0, 0, 25, 50, 150);
            AddSymbolPay(symbolImageIndices[147], 0, 0, 25, 50, 150);
            AddSymbolPay(symbolImageIndices[148], 0, 0, 10, 30, 100);
            AddSymbolPay(symbolImageIndices[149], 0, 0, 10, 30, 100);
            AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 20, 75);
            AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 20, 75);
            AddSymbolPay(symbolImageIndices[152], 0, 0, 5, 15, 50);
            AddSymbolPay(symbolImageIndices[153], 0, 0, 5, 15, 50);
            int j;

            // Copies GetSymbolPay into the caller's array for every symbol ID below
            // MAX_SYMBOL_COUNT and every reel below m_iNumberOfReels. The array therefore needs at
            // least that many rows and columns. IDs never registered above are copied too, with
            // whatever GetSymbolPay returns for them.
            for(int i = 0; i < MAX_SYMBOL_COUNT; i++)
            {
                for(j = 0; j < m_iNumberOfReels; j++)
                {
                    // Row i is the symbol ID and column j is the reel index; for example, i = 8
                    // and j = 2 fills slotGameSymbolPays[8, 2] from GetSymbolPay(8, 2).
                    slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
                }
            }
        }

        /// <summary>
        /// The flag picks which mystery table to draw from. The result is one of the IDs added
        /// there, which is a symbolImageIndices value ready to place on a strip.
        /// </summary>
        int GetMysterySymbol(bool bFreeSpinProbs)
        {
            int nMysterySymbolReel = 0;
            if(bFreeSpinProbs)
            {
                nMysterySymbolReel = pwtMysterySymbolsFSReels.GetRandomID();
            }
            else
            {
                nMysterySymbolReel = pwtMysterySymbolsRegReels.GetRandomID();
            }
            return nMysterySymbolReel;
        }

        /// <summary>
        /// Indexes the table at nEligiblePositions minus one, so valid inputs are 1 to 15, and 0 or
        /// anything above 15 throws IndexOutOfRangeException. The flag only selects which array is
        /// read. Example: six eligible positions during free spins read pwtFS[5], which offers IDs
        /// 2 to 6 with weights 70, 200, 230, 320 and 120 out of 940, plus ID 1 at weight 0.
        /// </summary>
        public override int GetNumberOfReplacementSymbols(int nEligiblePositions, bool bDoingFreeSpins)
        {
            int nNumberOfReplacementSymbols = 0;

            if(bDoingFreeSpins)
            {
                // With 13 or more eligible positions, the table drawn from here includes 0, so the
                // result can be zero replacements.
                nNumberOfReplacementSymbols = pwtFS[nEligiblePositions - 1].GetRandomID();
            }
            else
            {
                // The regular tables mirror pwtFS in shape, so the same range of results applies.
                nNumberOfReplacementSymbols = pwtRegReels[nEligiblePositions - 1].GetRandomID();
            }

            return nNumberOfReplacementSymbols;
        }
    }
}
