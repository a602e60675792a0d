/*
 * Sets up the math for one configuration of the GorillaChief slot: a weighted table for revealed
 * symbols, five fixed reel strips, and a pay row for each symbol. Every entry is an image index
 * looked up through the inherited symbolImageIndices map, so the reveal table, the strips and the
 * pay rows all use the same index space and never raw SYMBOL values. InitWeightTables fills
 * randRevealTable, and GetSymbolToReveal only draws from it, so the first must run before the
 * second or the draw comes from an empty table. InitReelProbs hands each strip to its SlotReel and
 * then randomizes positions. InitSymbolPays registers pays through AddSymbolPay and then copies
 * them into the caller's lookup grid.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GorillaChief
{
	/// <summary>
	/// Math model that the GorillaChief controller creates in Awake and assigns to Slot.mathModel.
	/// symbolImageIndices, AddSymbolPay, GetSymbolPay, RandomizeAllReelPositions, MAX_SYMBOL_COUNT
	/// and m_iNumberOfReels are used below without being declared here, so they come from the base
	/// class chain.
	/// </summary>
	public class GorillaChiefMathTorvovan96Percent : GorillaChief.GorillaChiefMathClass
	{
		/// <summary>
		/// The randomize table that is used for symbol to reveal and for the random symbols placed in the middle. This 
		/// probability table basically changes the percentage of certain symbols with non-weighted probability (i.e. if you 
		/// place ONE out of FIFTY symbols into the weight table 'randRevealTable' then the probability/chance of getting 
		/// that symbol will be 1/50), so this will affect the gameplay a lot, since this table is also used to place random
		/// symbols into the middle of the slot, so the probability for each slot SHOULD be EQUAL to that defined for the 
		/// reels. That's said, if you ADD a symbol to the reel roll table, you MUST also ADD that symbol to this table and 
		/// assign it the Same weight and then the probability for those two is Identical (which it should BE, else the game 
		/// would be screwed - check also: InitReelProbs())
		/// </summary>
		private PhantomWeightTable randRevealTable = new PhantomWeightTable();

		/// <summary>
		/// Appends twelve entries, one for each symbol other than EMPTY. The weights add up to 100:
		/// 1 for the jackpot, 7 each for WILD_2, WILD_1 and YEL_GOLDEN_GORILLA_5X, 9 for
		/// GOLD_GOLDEN_GORILLA, 10 each for ring, star, squiggle and the three green gorillas, and
		/// 9 for BONUS_COIN (1 + 21 + 9 + 60 + 9 = 100). EMPTY is never added here, unlike on the
		/// reel strips. Nothing clears the table first, so a second call appends every symbol again
		/// on top of the first set.
		/// </summary>
		public override void InitWeightTables()
		{
			/**
			 * When this symbol is revealed then the player wins the pot
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT], 1);

			/**
			 * If this symbol is revealed the player wins and all yellow symbols turn black
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.WILD_2], 7);

			/**
			 * When this symbol is revealed the player wins and all green symbols turn black 
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.WILD_1], 7);

			/**
			 * When this symbol is revealed the player wins (makes a noise) and there are a random number of blocks removed from yellow symbols
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X], 7);

			/**
			 * Wild symbol 3x. When this symbol is revealed the player wins and the symbol is turned into the highest paying symbol on the slot
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA], 9);

			/**
			 * Yellow gold circle
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.YEL_GOLD_RING], 10);
			
			/**
			 * Yellow gold star
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.YEL_GOLD_STAR], 10);
			
			/**
			 * Yellow gold squiggle
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE], 10);
						
			/**
			 * Green Gorilla head
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.GRN_GORILLA4X], 10);
			
			/**
			 * Green gorilla bust
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.GRN_GORILLA3X], 10);
			
			/**
			 * Green Gorilla fist
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.GRN_GORILLA2X], 10);
			
			/**
			 * When this symbol is revealed the player wins (random reward)
			 */
			randRevealTable.Add(symbolImageIndices[SYMBOL.BONUS_COIN], 9);

		}

		/// <summary>
		/// Returns an image index, not a SYMBOL value, because InitWeightTables keyed every entry
		/// through symbolImageIndices. Callers that compare the result with a symbol must map that
		/// symbol through the same symbolImageIndices first.
		/// </summary>
		public override int GetSymbolToReveal()
		{
			// The weights from InitWeightTables add up to 100. If the table draws in proportion to
			// weight, then out of 100 draws about 1 gives TOPGORILLAJACKPOT, about 10 give each
			// green gorilla, and about 7 give each wild.
			return randRevealTable.GetRandomID();
		}

		/// <summary>
		/// Builds one fixed strip per reel, loads the strips into slotReels[0] through
		/// slotReels[4], and then randomizes the reel positions. The array must hold at least five
		/// reels, or the indexing at the end throws IndexOutOfRangeException; any reel past the
		/// fifth gets no strip here. Each strip has 125 entries: 60 symbols, then a single run of
		/// 16 EMPTY entries at positions 61 to 76 (counting from 1), then 49 more symbols.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			// Strip for the first reel. The entries are evaluated when this method runs, so the
			// strip takes whatever indices symbolImageIndices holds at that moment. It has 9
			// TOPGORILLAJACKPOT entries, all within the first 60 positions as three runs of three,
			// which puts the jackpot on 9 of 125 positions (7.2%). BONUS_COIN appears mostly in
			// adjacent pairs.
			int[] reelIndexes1 = new int[]{
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_1],
			};

			// Strip for the second reel, with the same 60 / 16 EMPTY / 49 layout. Like reel 1 it
			// holds 9 jackpots in three runs of three, but here two runs come before the EMPTY
			// block and one comes after, at positions 94 to 96. The share is the same 9 of 125,
			// placed at different points around the strip.
			int[] reelIndexes2 = new int[]{
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
			};

			// Strip for the third reel, 125 entries with EMPTY at positions 61 to 76. It has 8
			// jackpots (8 of 125, or 6.4%), including single ones at positions 5 and 32.
			// GRN_GORILLA4X appears only three times, far less often than YEL_GOLD_STAR or
			// YEL_GOLD_SQUIGGLE, so this reel weighs toward the yellow symbols.
			int[] reelIndexes3 = new int[]{
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.WILD_1],
			};

			// Strip for the fourth reel, with the same EMPTY run at 61 to 76. It has 8 jackpots, 7
			// of them before the EMPTY block and one after it. WILD_1 is dense in the first 40
			// positions, at 2, 7, 13, 17, 23, 30, 34 and 39.
			int[] reelIndexes4 = new int[]{
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
			};

			// Strip for the fifth reel, with the same EMPTY run. All 8 of its jackpots sit in the
			// first 60 positions, at 5, 20, 21, 35, 36, 48, 54 and 55, and none follow the EMPTY
			// block.
			int[] reelIndexes5 = new int[]{
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.EMPTY],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.BONUS_COIN],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.WILD_1],
				symbolImageIndices[SYMBOL.WILD_2],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.GRN_GORILLA2X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_STAR],
				symbolImageIndices[SYMBOL.GRN_GORILLA3X],
				symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X],
				symbolImageIndices[SYMBOL.GRN_GORILLA4X],
				symbolImageIndices[SYMBOL.YEL_GOLD_RING],
			};
			// Each strip goes in with its own Length, so adding or removing entries in an array
			// needs no other change here. Strip n goes to slotReels[n-1], which decides the column
			// in which each layout appears.
			slotReels[0].InitReelStrip(reelIndexes1, reelIndexes1.Length);
			slotReels[1].InitReelStrip(reelIndexes2, reelIndexes2.Length);
			slotReels[2].InitReelStrip(reelIndexes3, reelIndexes3.Length);
			slotReels[3].InitReelStrip(reelIndexes4, reelIndexes4.Length);
			slotReels[4].InitReelStrip(reelIndexes5, reelIndexes5.Length);

			// Runs after all five InitReelStrip calls, so the randomization works on the strips
			// set above and not on whatever the reels held before.
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Registers a pay row for every symbol except EMPTY, then copies every symbol-by-reel pay
		/// into slotGameSymbolPays so that win checks can read pays by plain array index. The grid
		/// must have at least MAX_SYMBOL_COUNT rows and m_iNumberOfReels columns, or the copy
		/// throws IndexOutOfRangeException. Rows for indices never registered, such as EMPTY,
		/// receive whatever GetSymbolPay reports for them.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// Each call passes five values after the image index, one for each of the five reels
			// loaded in InitReelProbs. The first value is 0 in every row. The jackpot row is the
			// only one with a non-zero second value (5), and its last value of 500 is the largest
			// on the table.
			AddSymbolPay(symbolImageIndices[SYMBOL.TOPGORILLAJACKPOT], 0, 5, 20, 100, 500);

			// WILD_2 pays more than WILD_1 at every non-zero position: 20, 80 and 250 against 15,
			// 50 and 150.
			AddSymbolPay(symbolImageIndices[SYMBOL.WILD_2], 0, 0, 20, 80, 250);
			AddSymbolPay(symbolImageIndices[SYMBOL.WILD_1], 0, 0, 15, 50, 150);

			// YEL_GOLDEN_GORILLA_5X and GOLD_GOLDEN_GORILLA share 15 and 50 and differ only in the
			// last value, 125 against 100.
			AddSymbolPay(symbolImageIndices[SYMBOL.YEL_GOLDEN_GORILLA_5X], 0, 0, 15, 50, 125);
			AddSymbolPay(symbolImageIndices[SYMBOL.GOLD_GOLDEN_GORILLA], 0, 0, 15, 50, 100);


			// The ring and star rows are identical (10, 25, 100), so the two symbols differ only
			// in how often each appears on the strips.
			AddSymbolPay(symbolImageIndices[SYMBOL.YEL_GOLD_RING], 0, 0, 10, 25, 100);
			AddSymbolPay(symbolImageIndices[SYMBOL.YEL_GOLD_STAR], 0, 0, 10, 25, 100);

			// Squiggle drops to 5 and 15 but keeps 100 in the last position, which matches the
			// three green rows below.
			AddSymbolPay(symbolImageIndices[SYMBOL.YEL_GOLD_SQUIGGLE], 0, 0, 5, 15, 100);

			// The three green gorilla rows are identical, and each green gorilla also has weight
			// 10 in randRevealTable, so on this table their difference lies only in how often each
			// appears on the reel strips.
			AddSymbolPay(symbolImageIndices[SYMBOL.GRN_GORILLA4X], 0, 0, 5, 15, 100);
			AddSymbolPay(symbolImageIndices[SYMBOL.GRN_GORILLA3X], 0, 0, 5, 15, 100);
			AddSymbolPay(symbolImageIndices[SYMBOL.GRN_GORILLA2X], 0, 0, 5, 15, 100);

			// BONUS_COIN pays in the last position only, and only 2; its other four values are 0.
			AddSymbolPay(symbolImageIndices[SYMBOL.BONUS_COIN], 0, 0, 0, 0, 2);

			/*
			 * Set up the array that is used for checking the winlines faster during the game (each game update)
			 */
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
			{
				// The copy covers every symbol index below MAX_SYMBOL_COUNT and every reel below
				// m_iNumberOfReels, not just the symbols registered above. It therefore has to
				// come after all the AddSymbolPay calls, or a pay registered later would be
				// missing from the grid.
				for (int i = 0; i < m_iNumberOfReels; i++)
				{
					// Overwrites every cell in the covered range, so values the caller left in the
					// grid beforehand are replaced.
					slotGameSymbolPays[j, i] = GetSymbolPay(j, i);
				}
			}
		}

	}
}
