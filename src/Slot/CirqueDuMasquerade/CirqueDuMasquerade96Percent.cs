/*
 * Supplies the reel strips, weighted draws, pay values and free-spin counts for a five-reel slot
 * mode with a base game and a free game. InitWeightTables fills every weighted table and has to
 * run before SetReelProbs, SetFreeSpinReelProbs, InitReelProbs or InitFreeSpinReelProbs, because
 * those tables stay null until then. Each strip build first decides, per reel, whether a block of
 * that reel's positions becomes one shared replacement symbol or a run of independent per-position
 * draws from that reel's table, then hands the finished arrays to the SlotReel objects; the Init
 * variants then randomize reel positions. InitSymbolPays registers matching pay rows for base and
 * free symbols and copies them into a caller's grid, and the free-spin methods map a bonus-symbol
 * count to a number of spins.
 */
using RENNOTIA.Foundation.Slot;
namespace RENNOTIA.Foundation.Slot.CirqueDuMasquerade {
	/// <summary>
	/// Relies on base-class members it does not declare: symbolImageIndices, m_iNumberOfReels,
	/// MAX_SYMBOL_COUNT, AddSymbolPay, GetSymbolPay and RandomizeAllReelPositions. Every per-reel
	/// table here is sized 5 and later indexed with literal reels 0 to 4, so the code depends on
	/// m_iNumberOfReels being exactly 5: a smaller value leaves tables null that later Add calls
	/// reach, and a larger one indexes past the end of the size-5 arrays.
	/// </summary>
	public class CirqueDuMasquerade96Percent : CirqueDuMasqueradeMathClass {
		// base game
		private PhantomWeightTable pwtBaseMysterySymbolReplacement ;
		/// <summary>
		/// One table per reel; SetReelProbs draws from it once for every position of that reel's
		/// block that stays locked, so a locked block varies from position to position. Its IDs are
		/// the same ten symbolImageIndices values as the base mystery table.
		/// </summary>
		private	PhantomWeightTable []   pwtBaseRandomSymbolReplacement = new PhantomWeightTable[5] ;
		/// <summary>
		/// Per reel, with IDs 0 and 1 only; SetReelProbs treats a draw of exactly 1 as unlocking
		/// that reel's whole block for the shared mystery symbol, and any other result leaves it
		/// locked.
		/// </summary>
		private	PhantomWeightTable []   pwtBaseNumberMysterySymbolsToReplace = new PhantomWeightTable[5];

		// free game
		private PhantomWeightTable pwtFreeGameMysterySymbolReplacement ;
		/// <summary>
		/// Free-game counterpart of the per-reel random tables, chosen by GetRandomClusterSymbol
		/// when its flag is true; InitWeightTables gives all five reels identical weights, so today
		/// the reel argument makes no difference in free spins.
		/// </summary>
		private	PhantomWeightTable []   pwtFreeGameRandomSymbolReplacement = new PhantomWeightTable[5] ;
		/// <summary>
		/// Jagged 5 by 5: the first index is the ID drawn from pwtFreeGamePickWeightTable and the
		/// second is the reel. Each inner table yields an ID from 0 to 4, and SetFreeSpinReelProbs
		/// adds 1 to it to get how many leading groups of that reel's free strip become the mystery
		/// symbol.
		/// </summary>
		private	PhantomWeightTable [][] pwtFreeGameNumberMysterySymbolsToReplace = new PhantomWeightTable[5][];
		/// <summary>
		/// Drawn once per free strip build to pick the row of
		/// pwtFreeGameNumberMysterySymbolsToReplace, so one draw shapes the group counts of all
		/// five reels together rather than each reel choosing its own row.
		/// </summary>
		private	PhantomWeightTable pwtFreeGamePickWeightTable ;

		/// <summary>
		/// Leaves the single tables null and the three sized arrays full of null slots; nothing
		/// here is usable until InitWeightTables runs.
		/// </summary>
		public CirqueDuMasquerade96Percent() {
			//do nothing
		}

		/// <summary>
		/// Creates every table afresh with new PhantomWeightTable instances, so a second call
		/// replaces the earlier tables instead of piling more weight onto them. It reads
		/// symbolImageIndices up to index 151, so that base-class array must already be filled with
		/// at least 152 entries when this runs.
		/// </summary>
		public override void InitWeightTables() {
			// base game mystery replacement
			pwtBaseMysterySymbolReplacement = new PhantomWeightTable();
			// Weights total 100 (4 + 14 + 11 + 11 + six entries of 10), so each number reads as a
			// share out of 100; symbolImageIndices[8] holds the largest share at 14. SetReelProbs
			// draws this table once per build and the result fills every unlocked reel's block.
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[0], 	4) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[8], 	14) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[9], 	11) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[10], 11) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[11], 10) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[12], 10) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[13], 10) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[14], 10) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[15], 10) ;
			pwtBaseMysterySymbolReplacement.Add(symbolImageIndices[16], 10) ;

			// free game mystery replacement
			pwtFreeGameMysterySymbolReplacement = new PhantomWeightTable();
			// These weights total 130 rather than 100 (9 + 8 + 8 + seven entries of 15), so
			// symbolImageIndices[145] gets 15 of 130, about 11.5 percent. SetFreeSpinReelProbs
			// draws it once per build and reuses the result for every unlocked group on every
			// reel.
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[135], 9) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[143], 8) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[144], 8) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[145], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[146], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[147], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[148], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[149], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[150], 15) ;
			pwtFreeGameMysterySymbolReplacement.Add(symbolImageIndices[151], 15) ;

			// Creates both per-reel arrays' tables in one pass; the Add calls below address reels
			// 0 to 4 directly, so each of those five slots must have been created here first.
			for (int i = 0; i < m_iNumberOfReels; i++) {
				// Create new phantom weight tables for base game
				pwtBaseRandomSymbolReplacement[i] = new PhantomWeightTable ();
				// Create new phantom weight tables for free games
				pwtFreeGameRandomSymbolReplacement [i] = new PhantomWeightTable ();
			}
			
			// base game random replacement
			// Reel 1
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[0], 	1) ;
			// Reel 1 weights total 36; symbolImageIndices[13] and [14] hold 8 each, so each locked
			// position on reel 1 takes [13] with a share of 8 in 36, about 22 percent. Totals
			// differ per reel (36, 37, 24, 30 and 29 for reels 1 to 5), so a weight only compares
			// with others on the same reel.
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[8], 	2) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[9], 	2) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[10], 	1) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[11], 	1) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[12], 	6) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[13], 	8) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[14], 	8) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[15], 	1) ;
			pwtBaseRandomSymbolReplacement[0].Add(symbolImageIndices[16], 	6) ;

			// Reel 2
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[0], 	1) ;
			// Reel 2 totals 37; symbolImageIndices[15] leads at 8 of 37 and [11] follows at 7,
			// while [0] and [8] hold 1 each.
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[8], 	1) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[9], 	2) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[10], 	5) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[11], 	7) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[12], 	4) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[13], 	2) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[14], 	2) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[15], 	8) ;
			pwtBaseRandomSymbolReplacement[1].Add(symbolImageIndices[16], 	5) ;

			// Reel 3
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[0], 	1) ;
			// Reel 3 totals 24, the smallest, so each unit weighs more here:
			// symbolImageIndices[15] at 7 of 24 is about 29 percent, and [10] at 5 of 24 about 21
			// percent.
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[8], 	2) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[9], 	2) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[10], 	5) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[11], 	2) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[12], 	2) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[13], 	1) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[14], 	1) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[15], 	7) ;
			pwtBaseRandomSymbolReplacement[2].Add(symbolImageIndices[16], 	1) ;

			// Reel 4
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[0], 	2) ;
			// Reel 4 totals 30, with symbolImageIndices[13] and [15] at 5 each, one sixth apiece,
			// and every other entry between 2 and 4.
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[8], 	2) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[9], 	2) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[10], 	2) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[11], 	3) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[12], 	2) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[13], 	5) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[14], 	4) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[15], 	5) ;
			pwtBaseRandomSymbolReplacement[3].Add(symbolImageIndices[16], 	3) ;

			// Reel 5
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[0], 	2) ;
			// Reel 5 totals 29; symbolImageIndices[8], [10], [14] and [16] hold 4 each, and [9] is
			// the rarest at 1.
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[8], 	4) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[9], 	1) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[10], 	4) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[11], 	3) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[12], 	3) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[13], 	2) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[14], 	4) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[15], 	2) ;
			pwtBaseRandomSymbolReplacement[4].Add(symbolImageIndices[16], 	4) ;

			// free game random replacement
			// Reel 1
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[135], 	10) ;
			// Free reel 1 totals 220 (three 10s, two 15s, one 20 and four 35s), so
			// symbolImageIndices[148] to [151] together take 140 of 220, about 64 percent, of each
			// locked free position.
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[143], 	10) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[144], 	10) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[145], 	15) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[146], 	15) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[147], 	20) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[148], 	35) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[149], 	35) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[150], 	35) ;
			pwtFreeGameRandomSymbolReplacement[0].Add(symbolImageIndices[151], 	35) ;

			// Reel 2
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[135], 	10) ;
			// Identical to reel 1; because GetRandomClusterSymbol selects the table by reel index,
			// changing weights in this block alters only locked positions on reel 2.
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[143], 	10) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[144], 	10) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[145], 	15) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[146], 	15) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[147], 	20) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[148], 	35) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[149], 	35) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[150], 	35) ;
			pwtFreeGameRandomSymbolReplacement[1].Add(symbolImageIndices[151], 	35) ;

			// Reel 3
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[135], 	10) ;
			// Same weights again; reel 3's free strip also carries symbolImageIndices[148] to
			// [151] at fixed trailing positions, independent of what its locked groups draw from
			// this table.
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[143], 	10) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[144], 	10) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[145], 	15) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[146], 	15) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[147], 	20) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[148], 	35) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[149], 	35) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[150], 	35) ;
			pwtFreeGameRandomSymbolReplacement[2].Add(symbolImageIndices[151], 	35) ;

			// Reel 4
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[135], 	10) ;
			// Same weights; reel 4's fixed trailing entries add further copies of
			// symbolImageIndices[148] to [151] on top of these draws.
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[143], 	10) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[144], 	10) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[145], 	15) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[146], 	15) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[147], 	20) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[148], 	35) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[149], 	35) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[150], 	35) ;
			pwtFreeGameRandomSymbolReplacement[3].Add(symbolImageIndices[151], 	35) ;

			// Reel 5
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[135], 	10) ;
			// Same weights; reel 5 has the longest fixed tail of the free strips, so locked draws
			// from this table make up a smaller share of its strip than on reels 1 and 2.
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[143], 	10) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[144], 	10) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[145], 	15) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[146], 	15) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[147], 	20) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[148], 	35) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[149], 	35) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[150], 	35) ;
			pwtFreeGameRandomSymbolReplacement[4].Add(symbolImageIndices[151], 	35) ;


			// number of reveal symbols
			for (int i = 0; i < m_iNumberOfReels; i++) {
				// Create new phantom weight tables for base game
				pwtBaseNumberMysterySymbolsToReplace[i] = new PhantomWeightTable ();
			}
			
			// Reel 1
			pwtBaseNumberMysterySymbolsToReplace[0].Add(0, 3) ;
			// Reel 1 has ID 1 at weight 7 of 10, so its block turns wholly into the shared mystery
			// symbol with a 70 percent share and stays per-position random with 30.
			pwtBaseNumberMysterySymbolsToReplace[0].Add(1, 7) ;

			// Reel 2
			pwtBaseNumberMysterySymbolsToReplace[1].Add(0, 3) ;
			// Same 3 to 7 split as reel 1; reels 1, 2, 4 and 5 share it and only reel 3 differs.
			pwtBaseNumberMysterySymbolsToReplace[1].Add(1, 7) ;

			// Reel 3
			pwtBaseNumberMysterySymbolsToReplace[2].Add(0, 65) ;
			// Reel 3 uses a total of 100 instead of 10: ID 1 at 35 means its block unlocks with a
			// 35 percent share, half the rate of the other reels.
			pwtBaseNumberMysterySymbolsToReplace[2].Add(1, 35) ;

			// Reel 4
			pwtBaseNumberMysterySymbolsToReplace[3].Add(0, 3) ;
			// Reel 4 returns to the 3 to 7 split.
			pwtBaseNumberMysterySymbolsToReplace[3].Add(1, 7) ;

			// Reel 5
			pwtBaseNumberMysterySymbolsToReplace[4].Add(0, 3) ;
			// Reel 5 also uses the 3 to 7 split; with reels 1, 2, 4 and 5 each unlocking at 7 in
			// 10, all four unlock together with a share of 0.7 to the fourth power, about 24
			// percent.
			pwtBaseNumberMysterySymbolsToReplace[4].Add(1, 7) ;
			
			// number of replace symbols
			for (int i = 0; i < 5; i++) {
				// Create new phantom weight tables for free games
				pwtFreeGameNumberMysterySymbolsToReplace[i] = new PhantomWeightTable[5];
				// The outer loop counts to the literal 5 while this inner loop counts to
				// m_iNumberOfReels, so each row's inner array of five is fully created only when
				// m_iNumberOfReels is 5, which the Add calls below need.
				for (int j = 0; j < m_iNumberOfReels; j++) {
					pwtFreeGameNumberMysterySymbolsToReplace[i][j] = new PhantomWeightTable ();
				}
			}

			// Every one of the 25 tables that follow totals 100. Row 0, reel 1 gives ID 3 a weight
			// of 30, the largest here: in that case numClusterSymbols becomes 4 and groups 0 to 3
			// of reel 1 turn into the mystery symbol.
			pwtFreeGameNumberMysterySymbolsToReplace[0][0].Add(0, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][0].Add(1, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][0].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][0].Add(3, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][0].Add(4, 25) ;

			// IDs 3 and 4 have weight 0 here, so all 100 sit on IDs 0 to 2, with ID 0, meaning
			// only group 0 becomes the mystery symbol, at 60.
			pwtFreeGameNumberMysterySymbolsToReplace[0][1].Add(0, 60) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][1].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][1].Add(2, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][1].Add(3, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][1].Add(4, 0) ;

			// Row 0, reel 3 leans to ID 0 at 60 but keeps 10 on ID 4, the case where all five
			// groups become the mystery symbol.
			pwtFreeGameNumberMysterySymbolsToReplace[0][2].Add(0, 60) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][2].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][2].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][2].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][2].Add(4, 10) ;

			// Row 0, reel 4 puts 80 of 100 on IDs 2 and 3, so this reel usually gets three or four
			// mystery groups.
			pwtFreeGameNumberMysterySymbolsToReplace[0][3].Add(0, 6) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][3].Add(1, 4) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][3].Add(2, 45) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][3].Add(3, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][3].Add(4, 10) ;

			// Row 0, reel 5 gives ID 2 its 30 and ID 0 its 40, leaving only 10 for four or five
			// groups.
			pwtFreeGameNumberMysterySymbolsToReplace[0][4].Add(0, 40) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][4].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][4].Add(2, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][4].Add(3, 4) ;
			pwtFreeGameNumberMysterySymbolsToReplace[0][4].Add(4, 6) ;

			// Row 1 starts with reel 1 held small: 75 on ID 0 and weight 0 on IDs 3 and 4.
			pwtFreeGameNumberMysterySymbolsToReplace[1][0].Add(0, 75) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][0].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][0].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][0].Add(3, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][0].Add(4, 0) ;

			// ID 0 has weight 0, so on row 1 reel 2 never stays at a single mystery group while
			// that weight holds; ID 2, three groups, takes 50.
			pwtFreeGameNumberMysterySymbolsToReplace[1][1].Add(0, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][1].Add(1, 25) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][1].Add(2, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][1].Add(3, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][1].Add(4, 10) ;

			// Row 1, reel 3 gives 31 to ID 4, so nearly a third of its weight turns all five
			// groups into the mystery symbol.
			pwtFreeGameNumberMysterySymbolsToReplace[1][2].Add(0, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][2].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][2].Add(2, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][2].Add(3, 4) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][2].Add(4, 31) ;

			// Row 1, reel 4 splits 60 and 35 between one and two groups, with 5 on three and
			// nothing beyond.
			pwtFreeGameNumberMysterySymbolsToReplace[1][3].Add(0, 60) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][3].Add(1, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][3].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][3].Add(3, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][3].Add(4, 0) ;

			// Row 1, reel 5 spreads weight downward from 30 on ID 0 to 5 on ID 4.
			pwtFreeGameNumberMysterySymbolsToReplace[1][4].Add(0, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][4].Add(1, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][4].Add(2, 25) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][4].Add(3, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[1][4].Add(4, 5) ;

			// Row 2, reel 1 puts half its weight on ID 0 and spreads the rest over IDs 1 to 4.
			pwtFreeGameNumberMysterySymbolsToReplace[2][0].Add(0, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][0].Add(1, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][0].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][0].Add(3, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][0].Add(4, 10) ;

			// Row 2, reel 2 favours ID 0 at 60 but still gives 15 to ID 4, the all-groups case.
			pwtFreeGameNumberMysterySymbolsToReplace[2][1].Add(0, 60) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][1].Add(1, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][1].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][1].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][1].Add(4, 15) ;

			// Row 2, reel 3 caps at three groups: IDs 3 and 4 have weight 0.
			pwtFreeGameNumberMysterySymbolsToReplace[2][2].Add(0, 70) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][2].Add(1, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][2].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][2].Add(3, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][2].Add(4, 0) ;

			// Row 2, reel 4 caps at four groups: ID 4 has weight 0.
			pwtFreeGameNumberMysterySymbolsToReplace[2][3].Add(0, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][3].Add(1, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][3].Add(2, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][3].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][3].Add(4, 0) ;

			// Row 2, reel 5 gives weight 0 to both ID 0 and ID 4, so its weight lies wholly on two
			// to four groups, with 50 on two.
			pwtFreeGameNumberMysterySymbolsToReplace[2][4].Add(0, 0) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][4].Add(1, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][4].Add(2, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][4].Add(3, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[2][4].Add(4, 0) ;


			// Row 3 carries the largest pick weight, 30 of 100; its reel 1 favours ID 1, two
			// groups, at 40.
			pwtFreeGameNumberMysterySymbolsToReplace[3][0].Add(0, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][0].Add(1, 40) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][0].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][0].Add(3, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][0].Add(4, 5) ;

			// Row 3, reel 2 puts 70 on a single group and only 1 on all five.
			pwtFreeGameNumberMysterySymbolsToReplace[3][1].Add(0, 70) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][1].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][1].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][1].Add(3, 4) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][1].Add(4, 1) ;

			// Row 3, reel 3 puts 90 of 100 on one or two groups and weight 0 on ID 4.
			pwtFreeGameNumberMysterySymbolsToReplace[3][2].Add(0, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][2].Add(1, 40) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][2].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][2].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][2].Add(4, 0) ;

			// Row 3, reels 4 and 5 use identical weights, 50, 35, 10, 5 and 0.
			pwtFreeGameNumberMysterySymbolsToReplace[3][3].Add(0, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][3].Add(1, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][3].Add(2, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][3].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][3].Add(4, 0) ;

			// Same weights as reel 4 in this row.
			pwtFreeGameNumberMysterySymbolsToReplace[3][4].Add(0, 50) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][4].Add(1, 35) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][4].Add(2, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][4].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[3][4].Add(4, 0) ;

			// Row 4 has the smallest pick weight, 5 of 100, and gives larger weights to ID 4 than
			// other rows: reel 1 puts 20 on all five groups.
			pwtFreeGameNumberMysterySymbolsToReplace[4][0].Add(0, 25) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][0].Add(1, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][0].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][0].Add(3, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][0].Add(4, 20) ;

			// Row 4, reel 2 puts 30 on ID 4, its largest single weight.
			pwtFreeGameNumberMysterySymbolsToReplace[4][1].Add(0, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][1].Add(1, 25) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][1].Add(2, 15) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][1].Add(3, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][1].Add(4, 30) ;

			// Row 4, reel 3 is flat: each ID from 0 to 4 has 20, so one to five groups are equally
			// weighted.
			pwtFreeGameNumberMysterySymbolsToReplace[4][2].Add(0, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][2].Add(1, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][2].Add(2, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][2].Add(3, 20) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][2].Add(4, 20) ;

			// Row 4, reel 4 splits 30, 30 and 30 across one, two and five groups, with 5 each on
			// three and four.
			pwtFreeGameNumberMysterySymbolsToReplace[4][3].Add(0, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][3].Add(1, 30) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][3].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][3].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][3].Add(4, 30) ;

			// Row 4, reel 5 puts 45 on two groups and 35 on all five.
			pwtFreeGameNumberMysterySymbolsToReplace[4][4].Add(0, 10) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][4].Add(1, 45) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][4].Add(2, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][4].Add(3, 5) ;
			pwtFreeGameNumberMysterySymbolsToReplace[4][4].Add(4, 35) ;

			// Row weights total 100: rows 0 to 4 get 20, 20, 25, 30 and 5. For example, a draw of
			// row 3 means each reel's group count then comes from
			// pwtFreeGameNumberMysterySymbolsToReplace[3][reel].
			pwtFreeGamePickWeightTable = new PhantomWeightTable();
			pwtFreeGamePickWeightTable.Add(0, 20) ;
			pwtFreeGamePickWeightTable.Add(1, 20) ;
			pwtFreeGamePickWeightTable.Add(2, 25) ;
			pwtFreeGamePickWeightTable.Add(3, 30) ;
			pwtFreeGamePickWeightTable.Add(4, 5) ;
		}
		
		//Returns a random symbol to be placed on a reel
		int GetRandomClusterSymbol(int reel, bool bDoingFreeSpins) {
			// Does no range check, so reel must be 0 to 4. Each call is a separate draw; the
			// mystery paths that want one symbol repeated across many positions draw once and
			// reuse the value instead of calling this.
			int randID = 0;
			// The flag only selects between the base and free per-reel tables; the returned ID is
			// a symbolImageIndices value taken straight from the chosen table.
			if(bDoingFreeSpins == false) {
				randID = pwtBaseRandomSymbolReplacement[reel].GetRandomID ();
			} else {
				randID = pwtFreeGameRandomSymbolReplacement[reel].GetRandomID ();
			}
			return randID;
		}
		
		/// <summary>
		/// Rebuilds all five base strips on every call: one lock decision per reel, then one shared
		/// mystery draw, then each strip's array, then InitReelStrip on slotReels[0] to [4], so
		/// slotReels must hold at least five reels. It leaves reel positions alone; InitReelProbs
		/// adds the randomizing step.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels) {
			// The name reads inversely to the outcome: true leaves the reel's block to
			// per-position random draws, and false fills the whole block with
			// replacementWildSymbol.
			bool[] bIsSymbolLocked = new bool[5]; // Flag indicating which reel we are replacing for (true if we aren't replacing)
			for(int i = 0; i < m_iNumberOfReels; i++) { // For each reel
				bIsSymbolLocked[i] = true; // initialize true - most reels are fixed
				// Only an exact 1 unlocks. With weights 3 and 7 this unlocks reels 1, 2, 4 and 5
				// with a 70 percent share each and reel 3 with 35, so more often than not a reel
				// ends up unlocked, despite the comment above.
				if(pwtBaseNumberMysterySymbolsToReplace[i].GetRandomID() == 1) { // if this is a reveal symbol
					bIsSymbolLocked[i] = false;
				}
			}

			// Drawn even when no reel unlocks, and shared by every unlocked reel: if it yields
			// symbolImageIndices[8] and reels 1 and 4 unlock, both of their blocks become solid
			// [8].
			int replacementWildSymbol = pwtBaseMysterySymbolReplacement.GetRandomID ();

			// Fixed symbols surround a block of conditional entries. C# evaluates array
			// initializer elements left to right and only the taken branch of ?:, so a locked reel
			// makes one GetRandomClusterSymbol(0, false) call per block position, in order, while
			// an unlocked reel makes none and repeats the shared symbol. Adding or removing an
			// entry shifts every later position on the strip.
			int[] arrReelOneBase = new int[] { symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[13], bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, bIsSymbolLocked[0] ? GetRandomClusterSymbol(0, false) : replacementWildSymbol, symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[12] } ;
			// Reel 2 follows the same pattern; its block draws from table 1 and its fixed entries
			// include a single symbolImageIndices[42] near the start.
			int[] arrReelTwoBase = new int[] { symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[16], bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, bIsSymbolLocked[1] ? GetRandomClusterSymbol(1, false) : replacementWildSymbol, symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[16] } ;
			// Reel 3 has a shorter block than reels 1 and 2 and more fixed symbols before it, so
			// even when unlocked less of its strip turns into the mystery symbol.
			int[] arrReelThreeBase = new int[] { symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[13], bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, bIsSymbolLocked[2] ? GetRandomClusterSymbol(2, false) : replacementWildSymbol, symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[10] } ;
			// Reel 4's block sits after its fixed lead-in; symbolImageIndices[0] appears both
			// before and after it at fixed positions.
			int[] arrReelFourBase = new int[] { symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[13], bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, bIsSymbolLocked[3] ? GetRandomClusterSymbol(3, false) : replacementWildSymbol, symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[8] } ;
			// Reel 5's block runs nearly to the end, followed only by fixed symbolImageIndices[0],
			// [14] and [42]; [42] enters base strips only through fixed entries like these, never
			// from a replacement table.
			int[] arrReelFiveBase = new int[] { symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16], bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, bIsSymbolLocked[4] ? GetRandomClusterSymbol(4, false) : replacementWildSymbol, symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[42] } ;
			
			// Passes each array with its own Length, so a strip can change size freely as long as
			// array and length come from the same variable.
			slotReels[0].InitReelStrip(arrReelOneBase, arrReelOneBase.Length);
			slotReels[1].InitReelStrip(arrReelTwoBase, arrReelTwoBase.Length);
			slotReels[2].InitReelStrip(arrReelThreeBase, arrReelThreeBase.Length);
			slotReels[3].InitReelStrip(arrReelFourBase, arrReelFourBase.Length);
			slotReels[4].InitReelStrip(arrReelFiveBase, arrReelFiveBase.Length);
		}
		
		/// <summary>
		/// Builds the strips first and randomizes positions second, so the random stops are taken
		/// on the freshly built strips.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels) {
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Same order as InitReelProbs, using the free-game strip build.
		/// </summary>
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels) {
			SetFreeSpinReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Rebuilds all five free strips on each call: one row draw, a group count per reel from
		/// that row, one shared mystery draw, then the arrays and InitReelStrip calls. Like
		/// SetReelProbs, it leaves positions to the Init variant.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels) {
			
			int i, j; // loop counters
			// Five groups per reel, and also the length of the replacement-symbol array; the strip
			// arrays below reference group indices 0 to 4 directly.
			int numberOfSymbols = 5;

			// Despite the name, this holds the ID drawn from the pick table and serves only as a
			// row index; the row tables exist for 0 to 4 only.
			int numberOfClusters = pwtFreeGamePickWeightTable.GetRandomID();
			
			// Indexed [reel][group]; as in SetReelProbs, true leaves a group to per-position
			// random draws and false gives it the shared mystery symbol.
			bool[][] bIsSymbolLocked = new bool[5][]; // Flag indicating which reel we are replacing for (true if we aren't replacing)
			for(i = 0; i < m_iNumberOfReels; i++) { // For each reel
				bIsSymbolLocked[i] = new bool[5];
				// Replacement lookup table. 
				// The number returned is the number of symbols that will turn
				int numClusterSymbols = pwtFreeGameNumberMysterySymbolsToReplace[numberOfClusters][i].GetRandomID()+1; // this will give 1, 2, 3, 4 or 5
				for(j = 0; j < numberOfSymbols; j++) {
					bIsSymbolLocked[i][j] = true; // initialize true
					// Unlocks a leading prefix of groups: with numClusterSymbols 3, groups 0, 1
					// and 2 are false and groups 3 and 4 stay true, so mystery groups always sit
					// together at the start of the strip.
					if(j < numClusterSymbols) { // if this is a reveal symbol
						bIsSymbolLocked[i][j] = false;
					}
				}
			}

			int [] arrReplacementMysterySymbol = new int[numberOfSymbols];
			// One draw serves the whole build; every unlocked group on every reel receives this
			// same symbol.
			arrReplacementMysterySymbol[0] = pwtFreeGameMysterySymbolReplacement.GetRandomID ();
	
			for( i = 1; i < numberOfSymbols; i++) {
				// Copying index 0 keeps all groups identical; drawing each index separately would
				// let different groups on the same reel carry different mystery symbols.
				arrReplacementMysterySymbol[i] = arrReplacementMysterySymbol[0];
			}
			
			// Reel 1's free strip is a run for each group index 0 to 4, in that order, then fixed
			// symbolImageIndices[148], [165], [149]. Locked groups call GetRandomClusterSymbol(0,
			// true) once per position, left to right, and unlocked groups consume no draws.
			int [] arrReelOneFree = new int[] { bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][0] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][1] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][2] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][3] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[0][4] ? GetRandomClusterSymbol(0, true) : arrReplacementMysterySymbol[4], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[149] } ;
			// Reel 2 repeats the group layout with table 1 and ends with fixed [150], [165],
			// [151]; every fixed tail on these strips puts [165] in the middle of each triple.
			int [] arrReelTwoFree = new int[] { bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][0] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][1] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][2] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][3] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[1][4] ? GetRandomClusterSymbol(1, true) : arrReplacementMysterySymbol[4], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[151] } ;
			// Reel 3 ends with two fixed triples, six positions, instead of one.
			int [] arrReelThreeFree = new int[] { bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][0] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][1] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][2] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][3] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[2][4] ? GetRandomClusterSymbol(2, true) : arrReplacementMysterySymbol[4], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[151] } ;
			// Reel 4 ends with three fixed triples, nine positions.
			int [] arrReelFourFree = new int[] { bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][0] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][1] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][2] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][3] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[3][4] ? GetRandomClusterSymbol(3, true) : arrReplacementMysterySymbol[4], symbolImageIndices[151], symbolImageIndices[165], symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[151] } ;
			// Reel 5 has the longest fixed tail, five triples or 15 positions, so its mystery
			// groups make up the smallest share of its strip.
			int [] arrReelFiveFree = new int[] { bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][0] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[0], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][1] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[1], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][2] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[2], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][3] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[3], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], bIsSymbolLocked[4][4] ? GetRandomClusterSymbol(4, true) : arrReplacementMysterySymbol[4], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[165], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[165], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[165], symbolImageIndices[148] } ;
			
			// As in SetReelProbs, each strip is passed with its own Length.
			slotReels[0].InitReelStrip(arrReelOneFree, arrReelOneFree.Length);
			slotReels[1].InitReelStrip(arrReelTwoFree, arrReelTwoFree.Length);
			slotReels[2].InitReelStrip(arrReelThreeFree, arrReelThreeFree.Length);
			slotReels[3].InitReelStrip(arrReelFourFree, arrReelFourFree.Length);
			slotReels[4].InitReelStrip(arrReelFiveFree, arrReelFiveFree.Length);
		}

		/// <summary>
		/// Registers pay rows through AddSymbolPay, then copies GetSymbolPay for every symbol index
		/// below MAX_SYMBOL_COUNT and every column below m_iNumberOfReels into slotGameSymbolPays,
		/// which must be at least that large in both dimensions.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays) {
			// base game
			AddSymbolPay(symbolImageIndices[8], 	0, 0, 75, 125, 500) ;
			AddSymbolPay(symbolImageIndices[9], 	0, 0, 50, 100, 250);
			AddSymbolPay(symbolImageIndices[10], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[11], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[12], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[13], 	0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[14], 	0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[15], 	0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[16], 	0, 0, 5, 15, 50);
			// symbolImageIndices[0] carries the highest values, 100, 200 and 1000, and is also one
			// of the IDs in the base mystery and random tables.
			AddSymbolPay(symbolImageIndices[0], 	0, 0, 100, 200, 1000);
			// Registered with all five values 0, so it contributes nothing to slotGameSymbolPays
			// despite appearing at fixed base-strip positions.
			AddSymbolPay(symbolImageIndices[42], 	0, 0, 0, 0, 0);

			// free game
			AddSymbolPay(symbolImageIndices[143], 				0, 0, 75, 125, 500);
			AddSymbolPay(symbolImageIndices[144], 				0, 0, 50, 100, 250);
			AddSymbolPay(symbolImageIndices[145], 				0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[146], 				0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[147], 				0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[148], 				0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[149], 				0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[150], 				0, 0, 5, 15, 50);
			AddSymbolPay(symbolImageIndices[151], 				0, 0, 5, 15, 50);
			// Mirrors symbolImageIndices[0] with 100, 200 and 1000.
			AddSymbolPay(symbolImageIndices[135], 				0, 0, 100, 200, 1000);
			// Like [42] in the base rows, this symbol pays 0 in every column; it appears only in
			// the fixed tails of the free strips.
			AddSymbolPay(symbolImageIndices[165], 				0, 0, 0, 0, 0);


			// Any symbol index below MAX_SYMBOL_COUNT that was never registered still gets copied,
			// with whatever GetSymbolPay returns for it.
			for(int i = 0; i < MAX_SYMBOL_COUNT; i++) {
				for (int j = 0; j < m_iNumberOfReels; j++) {
					slotGameSymbolPays[i,j] = GetSymbolPay(i,j);
				}
			}
		}

		/// <summary>
		/// Maps 3, 4 and 5 bonus symbols to 8, 20 and 40 spins; for example, 4 gives 20.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols){
			switch (nBonusSymbols) {
				case 3:
					return 8;
				case 4:
					return 20;
				case 5:
					return 40;
			}			
			// Every other count, including 0 to 2, 6 and above, and negatives, falls through to 0
			// spins.
			return 0 ;
		}
		//Calculates free spins that will retrigger
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols) {
			// Retriggers use the same mapping as the initial award, so 4 bonus symbols during free
			// spins also give 20 and fewer than 3 give 0.
			return GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
		
	}
}
