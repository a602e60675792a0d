/*
 * Defines this slot's math model: an abstract contract for reel, pay and free-spin setup, and one
 * concrete model that fills it from fixed tables. InitMathVars builds a weighted pool that
 * GetSymbolToReveal draws from. InitReelProbs loads five 125-stop strips and then randomizes reel
 * positions, while InitFreeSpinReelProbs only randomizes, so it depends on strips already being
 * loaded. InitSymbolPays registers a pay row per symbol, then copies every symbol-by-reel value
 * into the caller's array. Every symbol value is read through the inherited symbolImageIndices,
 * which must be filled before any of these run, and initial and retrigger free-spin awards share
 * one count formula.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.ExoticTreasures;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ExoticTreasures
{
	/// <summary>
	/// The sub-class that must be overriden by all slots; provides
	/// all public methods for manipulating the reel
	/// probabilities and various reel-related
	/// calculation.
	/// </summary>
	public abstract class ExoticTreasuresMathClass : PhantomMathModel
	{
		/// <summary>
		/// Implementations load each SlotReel's strip from the given array; the concrete class
		/// writes to slots 0 to 4, so the array needs at least five reels.
		/// </summary>
		public abstract void InitReelProbs(SlotReel [] slotReels);
		/// <summary>
		/// Implementations fill the caller's two-dimensional pay array, indexed [symbol, reel].
		/// </summary>
		public abstract void InitSymbolPays(int [,] symbolPays);
		public abstract int GetFreeSpinMultiplier();
		/// <summary>
		/// Returns an ID drawn from a weighted table, not a reel position.
		/// </summary>
		public abstract int GetSymbolToReveal();
		/// <summary>
		/// Prepares the reels for free spins; the concrete class loads no new strips here.
		/// </summary>
		public abstract void InitFreeSpinReelProbs(SlotReel [] slotReels);
	}

	/// <summary>
	/// Concrete model whose strips, pays and reveal weights are fixed tables in this class. Each
	/// entry is looked up through symbolImageIndices, so remapping an index changes the strips, the
	/// pays and the reveal pool together.
	/// </summary>
	public class ExoticTreasuresMathTORVOVAN96Percent : ExoticTreasuresMathClass
	{

	/// <summary>
	/// Weighted pool behind GetSymbolToReveal; created once per instance and filled only by
	/// InitWeightTables.
	/// </summary>
	private PhantomWeightTable symbolList = new PhantomWeightTable();
	
	/// <summary>
	/// Adds twelve symbols with weights 1, 7, 8, 8, 9, 8, 10, 10, 10, 10, 10 and 9, which sum to
	/// 100. Entries are appended, not replaced, so a second call adds all twelve again. Each ID is
	/// read from symbolImageIndices at call time, so that mapping must be set first.
	/// </summary>
	public override void InitWeightTables()
	{
		// Index 0 carries the smallest weight, 1 of the 100 total.
		symbolList.Add(symbolImageIndices[0], 1);
		symbolList.Add(symbolImageIndices[8], 7);
		symbolList.Add(symbolImageIndices[9], 8);
		symbolList.Add(symbolImageIndices[10], 8);
		symbolList.Add(symbolImageIndices[11], 9);
		symbolList.Add(symbolImageIndices[12], 8);
		symbolList.Add(symbolImageIndices[13], 10);
		symbolList.Add(symbolImageIndices[14], 10);
		symbolList.Add(symbolImageIndices[15], 10);
		symbolList.Add(symbolImageIndices[16], 10);
		symbolList.Add(symbolImageIndices[17], 10);
		// Index 42 is the only entry outside the 8 to 17 range; indices 1 to 7 and 47 are not
		// added to the pool.
		symbolList.Add(symbolImageIndices[42], 9);
	}
	
	public override int GetSymbolToReveal()
	{
		// Reads from symbolList, so a draw only reflects these weights after InitMathVars has
		// filled the table.
		return symbolList.GetRandomID();
	}
	
	public override void InitMathVars()
	{
		// The reveal pool is the only state this model sets up here; strips and pays come from
		// their own Init calls.
		InitWeightTables();
	}
	
	/// <summary>
	/// Builds five fixed strips of 125 stops each and hands each to its SlotReel. The arrays are
	/// rebuilt from symbolImageIndices on every call, so they follow the current mapping. slotReels
	/// needs at least five entries, or indexing reel 4 throws.
	/// </summary>
	private void SetReelProbs(SlotReel[] slotReels)
	{
		
		// Stops 60 to 75 of this strip, like the same stops on the other four strips, hold one
		// unbroken run of 16 copies of symbolImageIndices[47].
		int[] reel0Syms = new int[] {
			symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[17],
			symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[15],
			symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[12],
			symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[16],
			symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0],
			symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14],
			symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[15],
			symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[42], symbolImageIndices[42], symbolImageIndices[12],
			symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[9],
			symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[8],
			symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[13],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[8],
			symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[17],
			symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[16],
			symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[17], symbolImageIndices[15],
			symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[13],
			symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[12],
			symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15],
			symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[9]};
		
		// Same length as reel 0, 125 stops, but with a different order and mix; the length passed
		// on is read from the array, so adding or removing stops needs no other change.
		int[] reel1Syms =new int[] {
			symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[14],
			symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[15],
			symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[10],
			symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[8],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[10],
			symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[8],
			symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[13],
			symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[16],
			symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[15],
			symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[13],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[8],
			symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[15],
			symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[12],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[15],
			symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12],
			symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[13],
			symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12],
			symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[9],
			symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[15]};
		
		// Also 125 stops. Entries must stay as symbolImageIndices lookups rather than raw numbers
		// so that they stay consistent with the pay table.
		int[] reel2Syms = new int[] {
			symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[8],
			symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[8],
			symbolImageIndices[11], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[10], symbolImageIndices[14],
			symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[11],
			symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[10],
			symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[11],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[11],
			symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[8],
			symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16],
			symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[13],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[8],
			symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[14],
			symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[17],
			symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[8],
			symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15],
			symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[12],
			symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[9],
			symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[9]};
		
		// Also 125 stops, and the strip itself sets how often each symbol lands on this reel.
		int[] reel3Syms = new int[] {
			symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[0],
			symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[8],
			symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[15],
			symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[0],
			symbolImageIndices[0], symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[9],
			symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[0],
			symbolImageIndices[0], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[17],
			symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[13],
			symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15],
			symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0],
			symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[8],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[9], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[8],
			symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15],
			symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[11],
			symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[14],
			symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[10],
			symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[16],
			symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15],
			symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12]};
		
		// Also 125 stops; like reel 3 it has a single index 42 near the start and pairs of them
		// further on.
		int[] reel4Syms = new int[] {
			symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[0],
			symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[8],
			symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[17],
			symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[0],
			symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[42],
			symbolImageIndices[42], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[17],
			symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[0],
			symbolImageIndices[0], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[8],
			symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[13],
			symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[15],
			symbolImageIndices[17], symbolImageIndices[8], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[0],
			symbolImageIndices[8], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[9], symbolImageIndices[16],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47], symbolImageIndices[47],
			symbolImageIndices[47], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[8],
			symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[8],
			symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[42], symbolImageIndices[42],
			symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[10],
			symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[14],
			symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[13],
			symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[16],
			symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[11],
			symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15],
			symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12]};

		// this tells the SlotReel what reel Strip contains
		slotReels[0].InitReelStrip(reel0Syms, reel0Syms.Length);
		// Each array goes to the reel of the same index, so swapping two lines swaps which strip
		// that reel spins.
		slotReels[1].InitReelStrip(reel1Syms, reel1Syms.Length);
		slotReels[2].InitReelStrip(reel2Syms, reel2Syms.Length);
		slotReels[3].InitReelStrip(reel3Syms, reel3Syms.Length);
		slotReels[4].InitReelStrip(reel4Syms, reel4Syms.Length);
	}
	
	public override void InitReelProbs(SlotReel[] slotReels)
	{
		// Strips must be loaded before positions are randomized, because a position is only
		// meaningful within a loaded strip.
		SetReelProbs(slotReels);
		// Runs on every call, so re-initializing also moves every reel to a new random stop.
		RandomizeAllReelPositions(slotReels);
	}
	
	public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
	{
		// No strips are loaded here, so free spins run on whatever strips InitReelProbs last set;
		// calling this first leaves the reels without this model's strips.
		RandomizeAllReelPositions(slotReels);
	}
	
		// the slot has to override this in case some symbols
		// get special payouts.
	
	public override void InitSymbolPays(int [,] slotGameSymbolPays)
	{
		//********* Symbol ********* 5 reels		reel0	reel1	reel2	reel3	reel4
		AddSymbolPay(symbolImageIndices[0],	0,	5,		25,		100,	500);	// Golden Butterfly Wild
		// Each row registers five values for one symbol. Every row except index 0 has 0 in its
		// first two columns. All rows must be registered before the copy loop below reads them
		// back.
		AddSymbolPay(symbolImageIndices[8],	0,	0,		20,		80,		250);	// Roses
		AddSymbolPay(symbolImageIndices[9],	0,	0,		15,		60,		150);	// Bowl
		AddSymbolPay(symbolImageIndices[10],0,	0,		15,		60,		100);	// Sunset
		// This row pays like the other mid-value symbols; the free-spin award itself is counted
		// separately by GetFreeSpinsWon.
		AddSymbolPay(symbolImageIndices[11],0,	0,		10,		50,		100);	// Freespins   (Anywhere bonus) 
		AddSymbolPay(symbolImageIndices[12],0,	0,		10,		50,		100);	// 9
		AddSymbolPay(symbolImageIndices[13],0,	0,		5,		20,		75);	// A
		AddSymbolPay(symbolImageIndices[14],0,	0,		5,		20,		75);	// K
		AddSymbolPay(symbolImageIndices[15],0,	0,		5,		20,		75);	// Q
		AddSymbolPay(symbolImageIndices[16],0,	0,		5,		20,		75);	// J
		AddSymbolPay(symbolImageIndices[17],0,	0,		5,		20,		75);	// 10
		// The only nonzero value in this row is the last column, 2.
		AddSymbolPay(symbolImageIndices[42],0,	0,		0,		0,		2);		// Crystal Jewelery   (Scatter symbol)
		
		// Copies values for every symbol ID below MAX_SYMBOL_COUNT, not just the twelve registered
		// above. The caller's array must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels, or the
		// copy throws.
		for(int symbol = 0; symbol < MAX_SYMBOL_COUNT; symbol++)
		{
			// Bounded by m_iNumberOfReels rather than the five columns written above, so the copy
			// follows the base class's reel count.
			for(int reel = 0; reel < m_iNumberOfReels; reel++)
			{
				// Whatever GetSymbolPay returns for an ID with no row above is copied as it is.
				slotGameSymbolPays[symbol,reel] = GetSymbolPay(symbol, reel);
			}
		}
	}


	/// <summary>
	/// Takes the count of bonus symbols and hands it straight to the shared formula.
	/// </summary>
	public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
	{
		// Initial awards and retriggers share one formula, so changing GetFreeSpinsWon changes
		// both.
		return GetFreeSpinsWon (nBonusSymbols);
		
	}
		// very board-specific... the reason for getting the multplier out to a function is
		// allow us to randomize it (2,3, or 5) if required at a later stage.
	public override int GetFreeSpinMultiplier()
	{
		// Fixed value; every caller gets 2, whatever the spin or the number of bonus symbols.
		return 2;
	}
		
	/// <summary>
	/// Starts at 5 and adds 6, 7, 8 and so on for each bonus symbol past five. For example, 6
	/// symbols give 5 + 6 = 11, 7 give 5 + 6 + 7 = 18, and 8 give 26. Any count of five or fewer,
	/// including zero or a negative, returns 5.
	/// </summary>
	int GetFreeSpinsWon(int numberOfBonusSymbols)
	{
		// The base award, given in full even when the count is below five.
		int nNumFreeSpins = 5;
		// Counts at or below five keep the base award unchanged.
		if (numberOfBonusSymbols > 5)
		{
			// nNumLeft runs from 5 to numberOfBonusSymbols - 1, so the loop runs once per symbol
			// beyond the fifth.
			for (int nNumLeft = 5; nNumLeft < numberOfBonusSymbols; nNumLeft++)
			{
				// Adds nNumLeft + 1, so the amounts added run from 6 up to the symbol count
				// itself: 6 symbols add 6, and 7 add 6 and then 7.
				nNumFreeSpins += nNumLeft+1;
			}
		}
			
		// Always at least 5, and it grows faster with each extra symbol.
		return nNumFreeSpins;
	}
	
	// Retriggers award the same number of free spins as the initial trigger.
	public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
	{
		// Goes through the same helper as the initial award, so a retrigger with 6 bonus symbols
		// also yields 11.
		return GetFreeSpinsWon (nBonusSymbols);
	}
	} // end class

} // end namespace
