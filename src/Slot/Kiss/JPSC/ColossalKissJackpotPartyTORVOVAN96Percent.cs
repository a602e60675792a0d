/*
 * Builds the reel strips, pay grid and weighted draws for a ten-reel slot, and turns placeholder
 * symbols into the symbol drawn for each spin. Reels 0 to 4 form a main set with runs of four;
 * reels 5 and up use runs of eight. InitMathVars builds the weight tables. SetReelProbs or
 * SetFreeSpinReelProbs loads the strips, and InitSymbolPays fills the caller's pay grid.
 * SetRevealSymbol draws a symbol, a backup symbol and a bonus flag into fields once per spin.
 * Every later GetSymbolImageIndex call in that spin resolves placeholders from those same fields,
 * so the draw must come first.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Kiss.JPSC
{
	/// <summary>
	/// Every symbol this class names is read from the inherited symbolImageIndices array by
	/// position, never written as a literal. The values produced therefore depend on that array
	/// being filled before any method here runs. The positions fall into fixed groups. Position 0
	/// and positions 8 to 17 are reveal candidates. Positions 10 to 17, 44/45 and 60 to 71 appear
	/// on the strips of reels 0 to 4. Positions 72, 77 to 84, 88/89 and 90 to 121 appear on the
	/// strips of the other reels.
	/// </summary>
	public class ColossalKissJackpotPartyTORVOVAN96Percent : ColossalKissJackpotPartySlotGame.ColossalKissMathClass
	{
		/// <summary>
		/// Holds two tables, picked by mode: element 0 for base spins and element 1 for free spins.
		/// Each holds IDs 0 and 1, and only a draw of ID 1 sets bIsBonusMysterySymbol. The field
		/// initializer creates the array with null elements. InitWeightTables must therefore run
		/// before GetIsBonusMysterySymbol, or the draw throws NullReferenceException.
		/// </summary>
		PhantomWeightTable[] 	isBonusClump 		= new PhantomWeightTable[2];
		/// <summary>
		/// Per-mode tables of reveal candidates: the value at position 0 and the values at
		/// positions 8 to 17. The value drawn becomes revealSymbol. It decides what every
		/// placeholder on every strip turns into until the next draw, so one pick colours the whole
		/// spin.
		/// </summary>
		PhantomWeightTable[] 	symbolList 			= new PhantomWeightTable[2];
		/// <summary>
		/// Per-mode backup tables that hold positions 8 to 17 but not position 0. The backup pick
		/// is what the reels outside the main set show when the main pick is position 0's value.
		/// Like the other two arrays, its elements are null until InitWeightTables runs.
		/// </summary>
		PhantomWeightTable[] 	secondarySymbolList = new PhantomWeightTable[2];

		/// <summary>
		/// Spin-wide flag, rewritten on every SetRevealSymbol call. When it is true,
		/// GetSymbolToRevealOnReel skips all mappings on the reels IsBonusOnReel accepts and hands
		/// back revealSymbol as drawn.
		/// </summary>
		bool				bIsBonusMysterySymbol 	= false;
		
		/// <summary>
		/// This field is private, and only its initializer and InitMathVars assign it, both to
		/// false. While it stays false, the test !bDoingFreeSpins || !bUsesFreeSpinSymbols below is
		/// true, even during free spins. The mappings then use bases 0, 10, 60, 64, 77, 90 and 102.
		/// Bases 135, 145, 182, 186, 199, 212 and 224 are read only when this field is true and a
		/// free spin is running.
		/// </summary>
		bool				bUsesFreeSpinSymbols 	= false;
		/// <summary>
		/// The symbol value drawn from symbolList for the current spin. GetSymbolToRevealOnReel
		/// compares it with the values at positions 8, 9 and 0. Any other value is treated as
		/// position 10's value plus a distance. It keeps its value until the next SetRevealSymbol
		/// call, so all reels resolved between two draws agree.
		/// </summary>
		int 				revealSymbol 			= 0;
		/// <summary>
		/// The backup draw from secondarySymbolList. It is refreshed alongside revealSymbol every
		/// spin, whether or not it will be needed. Only
		/// GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild reads it.
		/// </summary>
		int 				secondaryRevealSymbol 	= 0;

		/// <summary>
		/// Does no setup of its own, and the weight tables remain null after construction.
		/// SetRevealSymbol can only be called once InitMathVars or InitWeightTables has run.
		/// </summary>
		public ColossalKissJackpotPartyTORVOVAN96Percent():
		base()
		{
		}
		
		/// <summary>
		/// Builds all six tables from scratch. Fresh table objects are allocated first, so a second
		/// call replaces the earlier entries instead of adding to them. Each Add receives the int
		/// currently stored in symbolImageIndices, passed by value. The array must already hold its
		/// final values, and later changes to it do not reach these tables.
		/// </summary>
		public override void InitWeightTables()
		{
			// Runs two iterations, one per mode. Index 0 is used when bDoingFreeSpins is false and
			// index 1 when it is true, by SetRevealSymbol and GetIsBonusMysterySymbol alike.
			for (int i = 0; i < 2; i++)
			{
				isBonusClump[i] 			= new PhantomWeightTable();
				symbolList[i] 				= new PhantomWeightTable();
				secondarySymbolList[i] 		= new PhantomWeightTable();
			}
			
			// clusterWeight
			isBonusClump[0].Add(0, 128);
			// ID 1 is the only ID that GetIsBonusMysterySymbol reacts to. Both mode tables add it
			// with weight 0, against 128 for ID 0 in base play and 50 in free spins.
			isBonusClump[0].Add(1, 0);
			
			isBonusClump[1].Add(0, 50);
			isBonusClump[1].Add(1, 0);
			
			// The base-game reveal weights sum to 144: 10 for position 0, 13 each for positions 8
			// to 13 (78 in all) and 14 each for positions 14 to 17 (56 in all). As a share of the
			// total, position 0 holds 10 of 144, about 6.9 percent. Position 8 holds 13 of 144,
			// about 9.0 percent, and position 17 holds 14 of 144, about 9.7 percent.
			symbolList[0].Add(symbolImageIndices[0], 	10);
			symbolList[0].Add(symbolImageIndices[8],	13);
			symbolList[0].Add(symbolImageIndices[9],	13);
			symbolList[0].Add(symbolImageIndices[10],	13);
			symbolList[0].Add(symbolImageIndices[11],	13);
			symbolList[0].Add(symbolImageIndices[12],	13);
			symbolList[0].Add(symbolImageIndices[13],	13);
			symbolList[0].Add(symbolImageIndices[14],	14);
			symbolList[0].Add(symbolImageIndices[15],	14);
			symbolList[0].Add(symbolImageIndices[16],	14);
			symbolList[0].Add(symbolImageIndices[17],	14);
			
			// The free-spin weights sum to 100: 10 for position 0 and 9 for each of positions 8 to
			// 17. Position 0's share rises from 10 of 144 in base play to 10 of 100. Each other
			// candidate's share drops to exactly 9 of 100.
			symbolList[1].Add(symbolImageIndices[0], 	10);
			symbolList[1].Add(symbolImageIndices[8],	9);
			symbolList[1].Add(symbolImageIndices[9],	9);
			symbolList[1].Add(symbolImageIndices[10],	9);
			symbolList[1].Add(symbolImageIndices[11],	9);
			symbolList[1].Add(symbolImageIndices[12],	9);
			symbolList[1].Add(symbolImageIndices[13],	9);
			symbolList[1].Add(symbolImageIndices[14],	9);
			symbolList[1].Add(symbolImageIndices[15],	9);
			symbolList[1].Add(symbolImageIndices[16],	9);
			symbolList[1].Add(symbolImageIndices[17],	9);
			
			// Each of positions 8 to 17 gets weight 1, a total of 10, so each backup candidate
			// holds one tenth of the weight. Position 0 is left out, so the backup pick comes from
			// positions 8 to 17 only.
			secondarySymbolList[0].Add(symbolImageIndices[8],	1);
			secondarySymbolList[0].Add(symbolImageIndices[9],	1);
			secondarySymbolList[0].Add(symbolImageIndices[10],	1);
			secondarySymbolList[0].Add(symbolImageIndices[11],	1);
			secondarySymbolList[0].Add(symbolImageIndices[12],	1);
			secondarySymbolList[0].Add(symbolImageIndices[13],	1);
			secondarySymbolList[0].Add(symbolImageIndices[14],	1);
			secondarySymbolList[0].Add(symbolImageIndices[15],	1);
			secondarySymbolList[0].Add(symbolImageIndices[16],	1);
			secondarySymbolList[0].Add(symbolImageIndices[17],	1);
			
			// The free-spin backup table repeats the base one entry for entry. Switching mode
			// changes which object is read, not the shares.
			secondarySymbolList[1].Add(symbolImageIndices[8],	1);
			secondarySymbolList[1].Add(symbolImageIndices[9],	1);
			secondarySymbolList[1].Add(symbolImageIndices[10],	1);
			secondarySymbolList[1].Add(symbolImageIndices[11],	1);
			secondarySymbolList[1].Add(symbolImageIndices[12],	1);
			secondarySymbolList[1].Add(symbolImageIndices[13],	1);
			secondarySymbolList[1].Add(symbolImageIndices[14],	1);
			secondarySymbolList[1].Add(symbolImageIndices[15],	1);
			secondarySymbolList[1].Add(symbolImageIndices[16],	1);
			secondarySymbolList[1].Add(symbolImageIndices[17],	1);
		}
		
		/// <summary>
		/// The per-spin draw, which must come before any GetSymbolImageIndex call for that spin. It
		/// picks revealSymbol and secondaryRevealSymbol from the table pair for the mode, then sets
		/// the bonus flag. All three results go into fields that every later reel lookup shares.
		/// Both symbol draws happen every time, so the backup table is used even when revealSymbol
		/// is not position 0's value. Calling it before InitWeightTables reaches the null array
		/// elements.
		/// </summary>
		public override void SetRevealSymbol(bool bDoingFreeSpins)
		{
			// Free spins read index 1 of both lists and base play reads index 0. The same boolean
			// picks the isBonusClump table inside GetIsBonusMysterySymbol, so the three draws
			// always come from the same mode.
			if (bDoingFreeSpins)
			{
				// Free-spin case: the reveal comes from the table where position 0 has 10 of 100
				// and each other entry 9 of 100. The backup comes from the table with ten entries
				// of weight 1.
				revealSymbol 		= symbolList[1].GetRandomID();
				secondaryRevealSymbol = secondarySymbolList[1].GetRandomID();
			}
			else
			{
				// Base case: the reveal comes from the 144-weight table and the backup from the
				// base table of ten equal entries.
				revealSymbol 		= symbolList[0].GetRandomID();
				secondaryRevealSymbol = secondarySymbolList[0].GetRandomID();
			}
			
			// GetIsBonusMysterySymbol already writes the field itself. This assignment stores the
			// same value it returns, so the field ends up set either way.
			bIsBonusMysterySymbol = GetIsBonusMysterySymbol(bDoingFreeSpins);
		}
		
		/// <summary>
		/// Clears the flag, draws from the mode's isBonusClump table, and sets the flag only when
		/// the draw returns ID 1. Any other result leaves it false. The field is written as a side
		/// effect and the same value is also returned.
		/// </summary>
		private bool GetIsBonusMysterySymbol(bool bDoingFreeSpins)
		{
			bIsBonusMysterySymbol = false;
			
			// Worked case: with bDoingFreeSpins true, clumpTableNumber becomes 1, the table with
			// weight 50 on ID 0 and 0 on ID 1. With false it stays 0, the table with 128 and 0.
			int clumpTableNumber = 0;
			
			if (bDoingFreeSpins)
				clumpTableNumber = 1;
			
			if (isBonusClump[clumpTableNumber].GetRandomID() == 1)
			{	
				bIsBonusMysterySymbol = true;
			}
			
			return bIsBonusMysterySymbol;
		}
		
		/// <summary>
		/// Recognises placeholders by value and returns their place inside their run, or -1 for
		/// anything else. Four position ranges of symbolImageIndices are scanned in order: 68 to
		/// 71, 114 to 121, 190 to 193 and 236 to 243. The four-wide ranges yield offsets 0 to 3 and
		/// the eight-wide ones 0 to 7. The strips in this class list only positions up to 121, so
		/// on them only the first two ranges can match.
		/// </summary>
		public override int GetClumpSymbolOffset(int symbol)
		{
			// -1 is the "not a placeholder" result. GetSymbolImageIndex tests for it, and the
			// offset > -1 guards in the mapping methods compare against it.
			int offset 				= -1;
			// One stop flag shared by all four loops. Once a match is found, every later loop
			// condition fails at once. If the same value sat in two ranges, the earlier range
			// would win.
			bool bFoundSymbol 		= false;
			
			// Example: if symbol equals the value at position 70, the loop stops at i = 70 and the
			// offset is 70 - 68 = 2. The strips of reels 0 to 4 list positions 68, 69, 70 and 71
			// in that order, so the offset is the symbol's place inside its run of four.
			for (int i = 68 ; !bFoundSymbol && i <= 71; i++)
			{
				if (symbol == symbolImageIndices[i])
				{
					offset 			= i - 68;
					bFoundSymbol 	= true;
				}
			}
			
			// This range is used by the strips of reels 5 and up, which list positions 114 to 121
			// as runs of eight. A symbol equal to position 119's value gives 119 - 114 = 5, and
			// one equal to position 114's value gives 0.
			for (int i = 114 ; !bFoundSymbol && i <= 121; i++)
			{
				if (symbol == symbolImageIndices[i])
				{
					offset 			= i - 114;
					bFoundSymbol 	= true;
				}
			}
			
			// Four-wide range: a symbol equal to position 192's value gives 192 - 190 = 2. This
			// loop runs only if neither earlier range matched.
			for (int i = 190 ; !bFoundSymbol && i <= 193; i++)
			{
				if (symbol == symbolImageIndices[i])
				{
					offset 			= i - 190;
					bFoundSymbol 	= true;
				}
			}
			
			// Eight-wide range, mirroring the second loop: position 240's value gives 240 - 236 =
			// 4. If no loop matches, the -1 set at the start is returned.
			for (int i = 236 ; !bFoundSymbol && i <= 243; i++)
			{
				if (symbol == symbolImageIndices[i])
				{
					offset 			= i - 236;
					bFoundSymbol 	= true;
				}
			}
			
			return (offset);
		}
		
		/// <summary>
		/// Converts one symbol read from a reel strip. Placeholders are replaced using the spin's
		/// stored draw. Anything else passes through unchanged, including the fixed runs at 60 to
		/// 67 and 90 to 109, positions 44/45, 72 and 88/89. The main-set test is reel &lt; 5 on the
		/// reel index. It does not depend on which range the placeholder came from.
		/// </summary>
		public override int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins)
		{
			// A single lookup decides both whether the symbol is a placeholder and, if so, which
			// member of its run it stands for.
			int clusterOffset = GetClumpSymbolOffset(symbol);
			
			if(clusterOffset != -1)
			{
				// Example: on reel 2, a symbol equal to position 69's value gives offset 1 and
				// bMainReelSet true. With revealSymbol equal to position 9's value, the result is
				// position 64's value plus 1. On reel 7, position 117's value gives offset 3 and
				// bMainReelSet false, and the same reveal yields position 102's value plus 3.
				return (GetSymbolToRevealOnReel(clusterOffset, bDoingFreeSpins, reel < 5, reel));
			}

			// Non-placeholders ignore the spin's draw and the bonus flag entirely.
			return (symbol);
		}
		
		/// <summary>
		/// Setup hook that resets bUsesFreeSpinSymbols and then builds the weight tables.
		/// InitWeightTables copies values out of symbolImageIndices, so this must run after that
		/// array is filled. It must also run before the first SetRevealSymbol.
		/// </summary>
		public override void InitMathVars()
		{
			bUsesFreeSpinSymbols 	= false;
			InitWeightTables();
		}
		
		/// <summary>
		/// Loads the base-game strips for all ten reels. Each array holds symbol values copied out
		/// of symbolImageIndices when this runs. slotReels must hold at least ten elements, or
		/// indexing throws IndexOutOfRangeException. Strips 1 to 5 use positions 0, 10 to 17, 44/45
		/// and 60 to 71. Strips 6 to 10 use 72, 77 to 84, 88/89 and 90 to 121, so the two sets
		/// share no position.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels)
		{
			// Placeholders appear as complete runs of 68, 69, 70 and 71, three times here, so any
			// stop inside a run gets offset 0 to 3. Runs of 60 to 63 and 64 to 67 appear once each
			// and pass through GetSymbolImageIndex unchanged. Position 0 appears in two runs of
			// five, and the pair 44, 45 three times.
			int[] reel1Array = { 
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[60], symbolImageIndices[61], 
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66], 
				symbolImageIndices[67], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[44], 
				symbolImageIndices[45], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[16], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10], 
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], 
				symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[15], symbolImageIndices[12], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[12], 
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[16], 
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[44], symbolImageIndices[45], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[13], 
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[13] };
		
			// Same families as strip 1 in another order. Positions 60 to 63 appear twice and 64 to
			// 67 once, and placeholders 68 to 71 appear twice. Position 0 sits in runs of five and
			// six.
			int[] reel2Array = { 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[60], symbolImageIndices[61], 
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[14], 
				symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[11], symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], 
				symbolImageIndices[63], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13], 
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[16], 
				symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11], 
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15],symbolImageIndices[15], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[64], symbolImageIndices[65],
				symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11] };
				
			// Position 0 sits in two runs of five. The placeholder run 68 to 71 appears three
			// times, 60 to 63 twice, 64 to 67 once, and the 44, 45 pair three times.
			int[] reel3Array = { 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[17], 
				symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[14], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[11], 
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[60], 
				symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[12], 
				symbolImageIndices[14], symbolImageIndices[14],symbolImageIndices[14], symbolImageIndices[44], 
				symbolImageIndices[45], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[44], symbolImageIndices[45], 
				symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[13], 
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[17], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[44], symbolImageIndices[45], 
				symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[14], 
				symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[64], 
				symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[10], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[10] };
				
			// Opens with the run 60 to 63, which appears twice in all, as does 64 to 67. The
			// placeholder run 68 to 71 appears three times. Position 0 sits in runs of five and
			// four.
			int[] reel4Array = { 
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[64], 
				symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[11], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], 
				symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[16], 
				symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[15], 
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[11], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16],symbolImageIndices[11], 
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[64], 
				symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13] };
				
			// Rows here hold five entries instead of four; only the array contents matter, since
			// InitReelStrip receives Length. The runs 60 to 63 and 64 to 67 each appear twice, 68
			// to 71 three times, and 44, 45 twice. Position 0 sits in two runs of four.
			int[] reel5Array = { 
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[64], 
				symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], 
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], 
				symbolImageIndices[15], symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15], 
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], 
				symbolImageIndices[71], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[10], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[12], 
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[11], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[11], symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17] };
				
			// First strip of the other set, loaded into slotReels[5]. The placeholder run 114 to
			// 121 appears twice. Fixed eight-long runs 90 to 97 and 102 to 109 appear once each,
			// the pair 88, 89 once, and position 72 in two runs of three. Position 0 does not
			// appear on this set.
			int[] reel6Array = { symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], symbolImageIndices[94], 
				symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[102], symbolImageIndices[103], 
				symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], 
				symbolImageIndices[109], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[114], symbolImageIndices[115], 
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], 
				symbolImageIndices[121], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[88], symbolImageIndices[89], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[114], 
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], 
				symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[72], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78] };
				
			// The runs 90 to 97, 102 to 109 and 114 to 121 each appear twice. Position 72 sits in
			// two runs of three, and 88/89 are absent.
			int[] reel7Array = { 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[102], 
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], 
				symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], 
				symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[72], 
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104], 
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[114], symbolImageIndices[115], 
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], 
				symbolImageIndices[121], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], 
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[90], symbolImageIndices[91], 
				symbolImageIndices[92], symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], 
				symbolImageIndices[97], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80] };
				
			// The runs 90 to 97, 102 to 109 and 114 to 121 each appear twice. The pair 88, 89
			// appears once, and position 72 sits in runs of two and three.
			int[] reel8Array = { 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[102], symbolImageIndices[103], 
				symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], 
				symbolImageIndices[109], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[114], symbolImageIndices[115], 
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], 
				symbolImageIndices[121], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], 
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[88], symbolImageIndices[89], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[102], symbolImageIndices[103], 
				symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], 
				symbolImageIndices[109], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], symbolImageIndices[94], 
				symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[114], symbolImageIndices[115], 
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], 
				symbolImageIndices[121], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84] };
				
			// Opens with the run 90 to 97. That run, 102 to 109 and the placeholder run 114 to 121
			// each appear twice. Position 72 sits in runs of three and two.
			int[] reel9Array = { 
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], symbolImageIndices[94], 
				symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[114], 
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], 
				symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], 
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[72], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106], 
				symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], 
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104], 
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[72], symbolImageIndices[72], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78] };
				
			// Opens with two stops at position 72. The runs 90 to 97, 102 to 109 and 114 to 121
			// each appear twice, and the pair 88, 89 once.
			int[] reel10Array = { 
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], 
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104], 
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], 
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[80], symbolImageIndices[80], 
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104], 
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[114], symbolImageIndices[115], 
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120], 
				symbolImageIndices[121], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[88], symbolImageIndices[89], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], 
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77], 
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84], 
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], 
				symbolImageIndices[79], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80] };
			
			// Reel index i receives strip i + 1. Indices 0 to 4 are the ones GetSymbolImageIndex
			// treats as the main set. Each call passes the array's own Length, so strips can
			// differ in length without any other change.
			slotReels[0].InitReelStrip(reel1Array, reel1Array.Length);
			slotReels[1].InitReelStrip(reel2Array, reel2Array.Length);
			slotReels[2].InitReelStrip(reel3Array, reel3Array.Length);
			slotReels[3].InitReelStrip(reel4Array, reel4Array.Length);
			slotReels[4].InitReelStrip(reel5Array, reel5Array.Length);
			// From slotReels[5] on, the strips list only the other families. This matches the
			// bMainReelSet false path that GetSymbolImageIndex takes for reel 5 and up.
			slotReels[5].InitReelStrip(reel6Array, reel6Array.Length);
			slotReels[6].InitReelStrip(reel7Array, reel7Array.Length);
			slotReels[7].InitReelStrip(reel8Array, reel8Array.Length);
			slotReels[8].InitReelStrip(reel9Array, reel9Array.Length);
			slotReels[9].InitReelStrip(reel10Array, reel10Array.Length);
		}
		
		/// <summary>
		/// Resolves one placeholder from the spin's stored draw. It starts from revealSymbol and
		/// takes the first case that applies: the bonus flag on an accepted reel, then a reveal
		/// equal to position 8's value, 9's, 0's, and finally any other reveal. bMainReelSet picks
		/// the base position. For reveals of 8 and 9, clusterOffset moves into a run. Results are
		/// arithmetic on stored values: position 60's value plus 2 equals position 62's only if
		/// positions 60 to 62 hold consecutive values.
		/// </summary>
		public override int GetSymbolToRevealOnReel (int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel)
		{
			// Default result. When no branch assigns, as in the bonus case or a position 8 or 9
			// reveal with clusterOffset -1, the caller gets revealSymbol itself.
			int clusterSymbol = revealSymbol;
			
			// This branch is empty. When the flag is set and IsBonusOnReel(reel) is true, none of
			// the mappings run, and revealSymbol comes back raw on reels 0, 2, 4, 5, 7 and 9. The
			// other reels still go through the mappings below.
			if (bIsBonusMysterySymbol && IsBonusOnReel(reel))
			{
			}
			else if (revealSymbol == symbolImageIndices[8])
			{
				// Guards callers that pass -1 directly. GetSymbolImageIndex never does, because it
				// calls here only when the offset is not -1.
				if (clusterOffset > -1)
				{
					// True whenever bUsesFreeSpinSymbols is false, so free spins use the same base
					// positions as base play. The else side applies only when both a free spin is
					// running and that field is true.
					if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
					{
						if (bMainReelSet)
						{
							// Example: offset 3 on reel 1 gives position 60's value plus 3. The
							// main strips list positions 60 to 63 as a run of four, matching the
							// four offsets from range 68 to 71. InitSymbolPays gives 60 to 63 the
							// same row as position 0.
							clusterSymbol = symbolImageIndices[60] + clusterOffset;
						}
						else
						{
							// Reels 5 and up add the offset to position 90. Its run on the strips,
							// 90 to 97, is eight long like the placeholder run 114 to 121, so
							// offset 7, from position 121's value, lands on position 90's value
							// plus 7.
							clusterSymbol = symbolImageIndices[90] + clusterOffset;
						}
					}
					else
					{
						if (bMainReelSet)
						{
							// In this branch the offset is added to position 182 on reels 0 to 4,
							// or to position 212 on the rest. Neither position has a row in
							// InitSymbolPays, and no strip lists it.
							clusterSymbol = symbolImageIndices[182] + clusterOffset;
						}
						else
						{
							clusterSymbol = symbolImageIndices[212] + clusterOffset;
						}
					}
				}
			}
			else if (revealSymbol == symbolImageIndices[9])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
					{
						if (bMainReelSet)
						{
							// A position 9 reveal uses base 64 on the main reels. The strips list
							// 64 to 67 as a run of four, and InitSymbolPays pays it 20, 40 and
							// 200, one tier below the run at 60. Offset 0 yields position 64's
							// value itself.
							clusterSymbol = symbolImageIndices[64] + clusterOffset;
						}
						else
						{
							// On the other reels the base is 102, the eight-long run 102 to 109.
							// Offset 5, from a symbol equal to position 119's value, yields
							// position 102's value plus 5.
							clusterSymbol = symbolImageIndices[102] + clusterOffset;
						}
					}
					else
					{
						if (bMainReelSet)
						{
							// The position 9 counterparts of 182 and 212 are 186 on reels 0 to 4
							// and 224 on the rest, offset the same way.
							clusterSymbol = symbolImageIndices[186] + clusterOffset;
						}
						else
						{
							clusterSymbol = symbolImageIndices[224] + clusterOffset;
						}
					}
				}
			}
			else if (revealSymbol == symbolImageIndices[0]) //wild
			{
				// A position 0 reveal has no offset check. The main reels get one fixed value for
				// every placeholder stop. The other reels get a symbol derived from
				// secondaryRevealSymbol instead, so the two sets can show different symbols in the
				// same spin.
				if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
				{
					if (bMainReelSet)
					{
						// Every placeholder stop on reels 0 to 4 becomes position 0's value
						// whatever clusterOffset is, so a whole run of 68 to 71 shows it.
						clusterSymbol = symbolImageIndices[0];
					}
					else
					{
						// Example: reveal equal to position 0's value, backup equal to position
						// 8's, reel 6, offset 2. The helper returns position 90's value plus 2.
						clusterSymbol = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
					}
				}
				else
				{
					if (bMainReelSet)
					{
						// Free-spin-symbol variant: on the main reels, position 135's value takes
						// the place of position 0's. The other reels still use the backup path.
						clusterSymbol = symbolImageIndices[135];
					}
					else
					{
						clusterSymbol = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
					}
				}
			}
			else
			{
				// Reveals that reach here come from positions 10 to 17, since 0, 8 and 9 were
				// handled above. symbolType is the distance between the drawn value and position
				// 10's value. Example: if position 10 held 10 and the reveal were 13, symbolType
				// would be 3.
				int symbolType = revealSymbol - symbolImageIndices[10];
			
				if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
				{
					if (bMainReelSet)
					{
						// Adding symbolType back onto position 10's value gives revealSymbol
						// again. The main reels show the drawn symbol itself, with no run offset,
						// on every stop of the placeholder run.
						clusterSymbol = symbolImageIndices[10] + symbolType;
					}
					else
					{
						// Shifts to the matching member counted from position 77. InitSymbolPays
						// gives 77 and 78 the row of 10 and 11, 79 and 80 that of 12 and 13, and
						// 81 to 84 that of 14 to 17. The shift keeps the pay tier when the two
						// blocks are spaced alike. In the example above, the result is position
						// 77's value plus 3.
						clusterSymbol = symbolImageIndices[77] + symbolType;
					}
				}
				else
				{
					if (bMainReelSet)
					{
						// Free-spin-symbol bases: 145 on the main reels and 199, at 724, on the
						// rest. Both apply the same symbolType distance.
						clusterSymbol = symbolImageIndices[145] + symbolType;
					}
					else
					{
						clusterSymbol = symbolImageIndices[199] + symbolType;
					}
				}
			}
			
			return (clusterSymbol);
		}
		
		/// <summary>
		/// Maps secondaryRevealSymbol for reels 5 and up when the main reveal was position 0's
		/// value. It mirrors the non-main arms of GetSymbolToRevealOnReel. Position 8 goes to base
		/// 90 or 212 and position 9 to base 102 or 224, each plus clusterOffset. Anything else goes
		/// to base 77 or 199 plus its distance from position 10. No position 0 arm exists;
		/// secondarySymbolList holds only positions 8 to 17.
		/// </summary>
		private int GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(int clusterOffset, bool bDoingFreeSpins)
		{
			// Starts from the backup value. With a position 8 or 9 backup and clusterOffset -1,
			// the backup is returned unmapped.
			int clusterSymbol = secondaryRevealSymbol;

			if (clusterSymbol == symbolImageIndices[8])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
					{
						// Example: backup equal to position 8's value, offset 4 from a symbol at
						// position 118, gives position 90's value plus 4. This is the same value a
						// position 8 main reveal would give on this reel.
						clusterSymbol = symbolImageIndices[90] + clusterOffset;
					}
					else
					{
						clusterSymbol = symbolImageIndices[212] + clusterOffset;
					}
				}
			}
			else if (clusterSymbol == symbolImageIndices[9])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
					{
						// Example: backup equal to position 9's value, offset 0, gives position
						// 102's value, the head of the run 102 to 109.
						clusterSymbol = symbolImageIndices[102] + clusterOffset;
					}
					else
					{
						clusterSymbol = symbolImageIndices[224] + clusterOffset;
					}
				}
			}
			else
			{
				// Example: backup at position 15. If positions 15 and 10 held 15 and 10,
				// symbolType would be 5, and the result would be position 77's value plus 5. This
				// arm has no offset guard, since its result does not use clusterOffset.
				int symbolType = clusterSymbol - symbolImageIndices[10];
			
				if (!bDoingFreeSpins || !bUsesFreeSpinSymbols)
				{
					clusterSymbol = symbolImageIndices[77] + symbolType;
				}
				else
				{
					clusterSymbol = symbolImageIndices[199] + symbolType;
				}
			}
			
			return (clusterSymbol);
		}
		
		/// <summary>
		/// Picks alternate reels in each set: the even reels 0, 2 and 4 among reels 0 to 4, and the
		/// odd reels 5, 7 and 9 from reel 5 on. GetSymbolToRevealOnReel consults it only while
		/// bIsBonusMysterySymbol is true.
		/// </summary>
		private bool IsBonusOnReel(int reel)
		{
			if (reel < 5)
			{
				// Example: reel 3 gives 3 % 2 = 1, so false. Reel 4 gives 0, so true.
				return (reel%2 == 0);
			}
			else
			{
				// Example: reel 7 gives 1, so true. Reel 8 gives 0, so false.
				return (reel%2 == 1);
			}
		}
		
		/// <summary>
		/// Shifts a value by the gap between position 90's value and position 8's. Passing position
		/// 8's value returns position 90's, and any other input moves by the same gap.
		/// </summary>
		private int GetCorrespondingColossalSymbols(int mainReelSymbol)
		{
			// Example: if position 8 held 8 and position 90 held 90, diff would be 82, and an
			// input of 10 would return 92.
			int diff = symbolImageIndices[90] - symbolImageIndices[8];
			
			return mainReelSymbol + diff;
		}
		
		/// <summary>
		/// Installs the base strips first, then randomises positions. Randomising first would run
		/// before the new strips are in place.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			// Replaces every reel's strip with the base arrays, even when the reels held free-spin
			// strips before.
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}
		
		/// <summary>
		/// The same sequence for free spins: strips from SetFreeSpinReelProbs, then randomised
		/// positions. The weight tables are not touched here. Which table pair SetRevealSymbol uses
		/// depends only on the bDoingFreeSpins argument of each call.
		/// </summary>
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetFreeSpinReelProbs (slotReels);
			RandomizeAllReelPositions(slotReels);
		}
		
		/// <summary>
		/// Installs the free-spin strips. They use exactly the position families and the ten-reel
		/// layout of SetReelProbs, so GetClumpSymbolOffset, the pay grid and the mapping code apply
		/// unchanged. The main strips are arranged differently. For instance, strip 1 here holds
		/// position 0 in two runs of four, where base strip 1 has two runs of five.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
			// The placeholder run 68 to 71 appears three times, and the pair 44, 45 three times.
			// The runs 60 to 63 and 64 to 67 appear once each.
			int[] reel1Array = { 
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[60], symbolImageIndices[61], 
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[12], 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66], 
				symbolImageIndices[67], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[14], 
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[15] ,symbolImageIndices[14], 
				symbolImageIndices[17], symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70], 
				symbolImageIndices[71], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[17], 
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[44], 
				symbolImageIndices[45], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[17], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10] ,symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[10], 
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[68], 
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[16], 
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[13], 
				symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0], 
				symbolImageIndices[0] ,symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[15], 
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16], 
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[12], 
				symbolImageIndices[14],	symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[15], symbolImageIndices[15],	symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[15],	symbolImageIndices[15], 
				symbolImageIndices[11],	symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[44], 
				symbolImageIndices[45],	symbolImageIndices[11],	symbolImageIndices[11],	symbolImageIndices[16], 
				symbolImageIndices[13],	symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[68], 
				symbolImageIndices[69],	symbolImageIndices[70],	symbolImageIndices[71],	symbolImageIndices[13], 
				symbolImageIndices[11],	symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[12],	symbolImageIndices[11], 
				symbolImageIndices[11],	symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14],	symbolImageIndices[44], 
				symbolImageIndices[45],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[12], 
				symbolImageIndices[17],	symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[11],	symbolImageIndices[13],	symbolImageIndices[13] };
		
			// Position 0 sits in two runs of four. The placeholder run 68 to 71 appears three
			// times, 60 to 63 twice and 64 to 67 once.
			int[] reel2Array = { 
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[60], symbolImageIndices[61], 
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14], symbolImageIndices[0],	symbolImageIndices[0], 	symbolImageIndices[0], 
				symbolImageIndices[0],  symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[17],	symbolImageIndices[15],	symbolImageIndices[15],	symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[10],	symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[16], symbolImageIndices[16],	symbolImageIndices[17], 
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[14],	
				symbolImageIndices[13],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70],	symbolImageIndices[71], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[11],	symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], 
				symbolImageIndices[63],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[16],	symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13],	
				symbolImageIndices[15],	symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[16], 
				symbolImageIndices[68],	symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],	
				symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[16], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[68],	symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],	
				symbolImageIndices[13],	symbolImageIndices[15], symbolImageIndices[15],	symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[0], 	symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[0], 	symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[64], symbolImageIndices[65], 
				symbolImageIndices[66],	symbolImageIndices[67],	symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[13],	symbolImageIndices[13],	symbolImageIndices[14], symbolImageIndices[14],	
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[13],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[13],	symbolImageIndices[13],	symbolImageIndices[10], 
				symbolImageIndices[10],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[11],	symbolImageIndices[11],	symbolImageIndices[11] };
				
			// Two runs of four at position 0 and two placeholder runs of 68 to 71. There are two
			// runs of 60 to 63, one of 64 to 67 and three 44, 45 pairs.
			int[] reel3Array = { 
				symbolImageIndices[16],	symbolImageIndices[11], symbolImageIndices[16],	symbolImageIndices[17],	
				symbolImageIndices[15],	symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[16],	symbolImageIndices[17],	symbolImageIndices[15],	
				symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[16],	
				symbolImageIndices[11],	symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[11],	
				symbolImageIndices[15],	symbolImageIndices[15],	symbolImageIndices[16],	symbolImageIndices[16],	
				symbolImageIndices[16],	symbolImageIndices[12],	symbolImageIndices[12],	symbolImageIndices[16],	
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[17],	
				symbolImageIndices[12],	symbolImageIndices[11],	symbolImageIndices[13], symbolImageIndices[13],	
				symbolImageIndices[13],	symbolImageIndices[68],	symbolImageIndices[69], symbolImageIndices[70], 
				symbolImageIndices[71],	symbolImageIndices[13],	symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[10],	symbolImageIndices[10],	symbolImageIndices[14],	symbolImageIndices[44], 
				symbolImageIndices[45],	symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[15],	
				symbolImageIndices[15],	symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[13],	symbolImageIndices[13],	
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[11], symbolImageIndices[11],	
				symbolImageIndices[11],	symbolImageIndices[0],	symbolImageIndices[0], symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[11], symbolImageIndices[11],	symbolImageIndices[11],	
				symbolImageIndices[13],	symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[12],	
				symbolImageIndices[15],	symbolImageIndices[60],	symbolImageIndices[61],	symbolImageIndices[62], 
				symbolImageIndices[63],	symbolImageIndices[12],	symbolImageIndices[14], symbolImageIndices[14],	
				symbolImageIndices[14],	symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[14],	
				symbolImageIndices[14],	symbolImageIndices[11],	symbolImageIndices[44], symbolImageIndices[45],	
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[17],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[13], symbolImageIndices[10], 
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[11],	symbolImageIndices[14],	
				symbolImageIndices[14],	symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[13],	symbolImageIndices[60], symbolImageIndices[61], 
				symbolImageIndices[62],	symbolImageIndices[63], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[15],	symbolImageIndices[17],	symbolImageIndices[12],	
				symbolImageIndices[12],	symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[44],	
				symbolImageIndices[45],	symbolImageIndices[17],	symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[17],	symbolImageIndices[14], symbolImageIndices[10],	symbolImageIndices[13],	
				symbolImageIndices[10],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[11],	symbolImageIndices[17], symbolImageIndices[68],	symbolImageIndices[69], 
				symbolImageIndices[70],	symbolImageIndices[71], symbolImageIndices[11],	symbolImageIndices[11], 
				symbolImageIndices[17],	symbolImageIndices[14],	symbolImageIndices[14],	symbolImageIndices[64],	
				symbolImageIndices[65], symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[10], 
				symbolImageIndices[17],	symbolImageIndices[11],	symbolImageIndices[15],	symbolImageIndices[12],	
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[12],	
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[10] };
				
			// Two position 0 runs of four and two placeholder runs. Both 60 to 63 and 64 to 67
			// appear twice.
			int[] reel4Array = { 
				symbolImageIndices[60],	symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[0], 	symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14],	symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[64], 
				symbolImageIndices[65],	symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[12],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[17],	
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17],	symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[15],	
				symbolImageIndices[15],	symbolImageIndices[11],	symbolImageIndices[10],	symbolImageIndices[16], 
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],	
				symbolImageIndices[15],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],	
				symbolImageIndices[16],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[11],	
				symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10],	
				symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[12],	
				symbolImageIndices[60],	symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63], 
				symbolImageIndices[14],	symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[13],	
				symbolImageIndices[16],	symbolImageIndices[13], symbolImageIndices[68], symbolImageIndices[69], 
				symbolImageIndices[70],	symbolImageIndices[71], symbolImageIndices[13], symbolImageIndices[16], 
				symbolImageIndices[13],	symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[14], 
				symbolImageIndices[11],	symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15], 
				symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[10], 
				symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[14],	symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[68],	symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71], 
				symbolImageIndices[15],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],	
				symbolImageIndices[13],	symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[11],	symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[11], 
				symbolImageIndices[14],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[64], 
				symbolImageIndices[65],	symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[14], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15],	
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13],	
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12], 
				symbolImageIndices[12],	symbolImageIndices[13], symbolImageIndices[13],	symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[12], symbolImageIndices[13],	symbolImageIndices[13] };
				
			// Two position 0 runs of four. The runs 60 to 63, 64 to 67 and 68 to 71 and the pair
			// 44, 45 each appear twice.
			int[] reel5Array = { 
				symbolImageIndices[60],	symbolImageIndices[61], symbolImageIndices[62],	symbolImageIndices[63], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[11],	symbolImageIndices[16], symbolImageIndices[0], 	symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[11], symbolImageIndices[11], 
				symbolImageIndices[16],	symbolImageIndices[13],	symbolImageIndices[64], symbolImageIndices[65], 
				symbolImageIndices[66],	symbolImageIndices[67],	symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[17],	symbolImageIndices[17],	symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[16],	symbolImageIndices[16],	symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[10],	symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[13],	symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[15],	
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[64], 
				symbolImageIndices[65],	symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11], 
				symbolImageIndices[11],	symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62], 
				symbolImageIndices[63],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[12],	symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[44],	symbolImageIndices[45], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[17],	symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[68], 
				symbolImageIndices[69],	symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[17], 
				symbolImageIndices[16],	symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[13],	
				symbolImageIndices[12],	symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[10], 
				symbolImageIndices[10],	symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68], 
				symbolImageIndices[69],	symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16], 
				symbolImageIndices[14],	symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[12], 
				symbolImageIndices[10],	symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[17], 
				symbolImageIndices[14],	symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[10], 
				symbolImageIndices[10],	symbolImageIndices[17], symbolImageIndices[0], 	symbolImageIndices[0],	
				symbolImageIndices[0],	symbolImageIndices[0],	symbolImageIndices[10], symbolImageIndices[10], 
				symbolImageIndices[17],	symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15], 
				symbolImageIndices[15],	symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[14], 
				symbolImageIndices[11],	symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[11], 
				symbolImageIndices[13],	symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[13], 
				symbolImageIndices[13],	symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15], 
				symbolImageIndices[11],	symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17], 
				symbolImageIndices[17],	symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[16], 
				symbolImageIndices[16],	symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[12], 
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],	symbolImageIndices[17] };
				
			// The first free-spin strip of the other set, with no position 0. The placeholder run
			// 114 to 121 appears twice, beside single runs of 90 to 97 and 102 to 109. The pair
			// 88, 89 appears once and position 72 in two runs of three.
			int[] reel6Array = { 
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82], 
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93], 
				symbolImageIndices[94],	symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80], symbolImageIndices[102],symbolImageIndices[103],symbolImageIndices[104],
				symbolImageIndices[105],symbolImageIndices[106],symbolImageIndices[107],symbolImageIndices[108],
				symbolImageIndices[109],symbolImageIndices[84],	symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[114],symbolImageIndices[115],symbolImageIndices[116],
				symbolImageIndices[117],symbolImageIndices[118],symbolImageIndices[119],symbolImageIndices[120],
				symbolImageIndices[121],symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[88],	symbolImageIndices[89], symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[72],	
				symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[114],
				symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],
				symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[72],	
				symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78] };
				
			// The runs 90 to 97, 102 to 109 and 114 to 121 each appear twice. Position 72 sits in
			// two runs of three, with no 88, 89 pair.
			int[] reel7Array = { 
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84], 
				symbolImageIndices[102],symbolImageIndices[103],symbolImageIndices[104],symbolImageIndices[105],
				symbolImageIndices[106],symbolImageIndices[107],symbolImageIndices[108],symbolImageIndices[109],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[114],symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],
				symbolImageIndices[118],symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[72],	
				symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[102],
				symbolImageIndices[103],symbolImageIndices[104],symbolImageIndices[105],symbolImageIndices[106],
				symbolImageIndices[107],symbolImageIndices[108],symbolImageIndices[109],symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[114],
				symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],
				symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[90],	
				symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93],	symbolImageIndices[94],	
				symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[90],	symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93], 
				symbolImageIndices[94],	symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80], 
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78], 
				symbolImageIndices[78],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84], 
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84], 
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77], 
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82], 
				symbolImageIndices[82],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80], 
				symbolImageIndices[80] };
				
			// The eight-long runs each appear twice. The pair 88, 89 appears once, and position 72
			// sits in runs of two and three.
			int[] reel8Array = { 
				symbolImageIndices[81],	symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81],	symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], 
				symbolImageIndices[78],	symbolImageIndices[78], symbolImageIndices[83], symbolImageIndices[83], 
				symbolImageIndices[83],	symbolImageIndices[83], symbolImageIndices[82], symbolImageIndices[82], 
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[102],symbolImageIndices[103],
				symbolImageIndices[104],symbolImageIndices[105],symbolImageIndices[106],symbolImageIndices[107],
				symbolImageIndices[108],symbolImageIndices[109],symbolImageIndices[81],	symbolImageIndices[81], 
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[114],symbolImageIndices[115],
				symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],symbolImageIndices[119],
				symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[72],	symbolImageIndices[72],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[90],	symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93],	
				symbolImageIndices[94],	symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[88],	
				symbolImageIndices[89],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[102],
				symbolImageIndices[103],symbolImageIndices[104],symbolImageIndices[105],symbolImageIndices[106],
				symbolImageIndices[107],symbolImageIndices[108],symbolImageIndices[109],symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[90],	symbolImageIndices[91],	
				symbolImageIndices[92],	symbolImageIndices[93],	symbolImageIndices[94],	symbolImageIndices[95],	
				symbolImageIndices[96],	symbolImageIndices[97],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[114],
				symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],
				symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84] };
				
			// Opens with the run 90 to 97. That run, 102 to 109 and 114 to 121 each appear twice.
			int[] reel9Array = { 
				symbolImageIndices[90],	symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93],	
				symbolImageIndices[94],	symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[114],
				symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],
				symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[77],
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[83],
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93],
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[102],
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106],
				symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118],
				symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[102],
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106],
				symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78] };
				
			// Opens with two stops at position 72. The pair 88, 89 appears once, and the three
			// eight-long runs twice each.
			int[] reel10Array = { 
				symbolImageIndices[72],	symbolImageIndices[72], symbolImageIndices[81], symbolImageIndices[81], 
				symbolImageIndices[81],	symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[80], 
				symbolImageIndices[80],	symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[114],
				symbolImageIndices[115],symbolImageIndices[116],symbolImageIndices[117],symbolImageIndices[118],
				symbolImageIndices[119],symbolImageIndices[120],symbolImageIndices[121],symbolImageIndices[80], 
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[82], 
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[102],
				symbolImageIndices[103],symbolImageIndices[104],symbolImageIndices[105],symbolImageIndices[106],
				symbolImageIndices[107],symbolImageIndices[108],symbolImageIndices[109],symbolImageIndices[78],
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[79],	
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[90],	
				symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93],	symbolImageIndices[94],	
				symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	
				symbolImageIndices[102],symbolImageIndices[103],symbolImageIndices[104],symbolImageIndices[105],
				symbolImageIndices[106],symbolImageIndices[107],symbolImageIndices[108],symbolImageIndices[109],
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[72],	symbolImageIndices[72],	symbolImageIndices[72],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[114],symbolImageIndices[115],symbolImageIndices[116],
				symbolImageIndices[117],symbolImageIndices[118],symbolImageIndices[119],symbolImageIndices[120],
				symbolImageIndices[121],symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[78],	
				symbolImageIndices[78],	symbolImageIndices[78],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[82],	
				symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	symbolImageIndices[82],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[88],	symbolImageIndices[89],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[90], 
				symbolImageIndices[91],	symbolImageIndices[92],	symbolImageIndices[93],	symbolImageIndices[94],	
				symbolImageIndices[95],	symbolImageIndices[96],	symbolImageIndices[97],	symbolImageIndices[77],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[83],	
				symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	symbolImageIndices[83],	
				symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	symbolImageIndices[77],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	
				symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[84],	symbolImageIndices[79],	
				symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[79],	symbolImageIndices[81],	
				symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	symbolImageIndices[81],	
				symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80],	symbolImageIndices[80] };
			
			// The same reel-to-array assignment as the base loader. Reels 0 to 4 take the main-set
			// strips and the rest take the strips GetSymbolImageIndex maps with bMainReelSet
			// false.
			slotReels[0].InitReelStrip(reel1Array, reel1Array.Length);
			slotReels[1].InitReelStrip(reel2Array, reel2Array.Length);
			slotReels[2].InitReelStrip(reel3Array, reel3Array.Length);
			slotReels[3].InitReelStrip(reel4Array, reel4Array.Length);
			slotReels[4].InitReelStrip(reel5Array, reel5Array.Length);
			slotReels[5].InitReelStrip(reel6Array, reel6Array.Length);
			slotReels[6].InitReelStrip(reel7Array, reel7Array.Length);
			slotReels[7].InitReelStrip(reel8Array, reel8Array.Length);
			slotReels[8].InitReelStrip(reel9Array, reel9Array.Length);
			slotReels[9].InitReelStrip(reel10Array, reel10Array.Length);
		
		}
		
		/// <summary>
		/// Registers pay rows with AddSymbolPay, then copies GetSymbolPay into the caller's grid.
		/// The copy covers every symbol id below SlotGame.MAX_SYMBOL_COUNT and every reel below
		/// m_iNumberOfReels. The grid is indexed by raw symbol value, not by position in
		/// symbolImageIndices. It must be at least MAX_SYMBOL_COUNT by m_iNumberOfReels, or the
		/// copy throws IndexOutOfRangeException. The copy runs only after every registration.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// Each row gives five amounts, and the first two are 0 for every symbol registered
			// here. Position 0 and the four-long run 60 to 63 share this row, so a run member
			// reached through a position 8 reveal pays like position 0.
			AddSymbolPay(symbolImageIndices[0], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[60], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[61], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[62], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[63], 	0, 0, 25, 50, 250);
			// The run 64 to 67 pays one tier lower: 20, 40 and 200 in the last three amounts. This
			// is the row that a position 9 reveal reaches on reels 0 to 4.
			AddSymbolPay(symbolImageIndices[64], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[65], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[66], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[67], 	0, 0, 20, 40, 200);
			// The ordinary symbols 10 to 17 fall in three tiers: 10 and 11 highest, 12 and 13
			// middle, 14 to 17 lowest. Positions 8 and 9 get no row. A raw reveal of either, as
			// returned in the bonus case, pays whatever GetSymbolPay gives for a value with no
			// row.
			AddSymbolPay(symbolImageIndices[10], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[11], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[12], 	0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[13], 	0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[14], 	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[15], 	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[16],	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[17], 	0, 0, 5, 10, 50);
			// Position 44 takes the lowest row registered here: 2, 5 and 20 in the last three
			// amounts.
			AddSymbolPay(symbolImageIndices[44], 	0, 0, 2, 5, 20);
			// Position 72, which appears only on the strips of reels 5 and up, shares position 0's
			// row.
			AddSymbolPay(symbolImageIndices[72], 	0, 0, 25, 50, 250);
			// The eight-long run 90 to 97 takes the 25, 50, 250 row, like 60 to 63. The run 102 to
			// 109 below it takes 20, 40, 200, like 64 to 67. Each run on the other reels therefore
			// pays the same as its main-reel counterpart in GetSymbolToRevealOnReel.
			AddSymbolPay(symbolImageIndices[90], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[91], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[92], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[93], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[94], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[95], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[96], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[97], 	0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[102], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[103], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[104], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[105], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[106], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[107], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[108], 	0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[109], 	0, 0, 20, 40, 200);
			// Positions 77 to 84 repeat the three tiers of 10 to 17, member by member. The
			// symbolType shift from base 10 to base 77 therefore keeps the pay row when the two
			// blocks are spaced alike.
			AddSymbolPay(symbolImageIndices[77], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[78], 	0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[79], 	0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[80], 	0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[81], 	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[82], 	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[83], 	0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[84], 	0, 0, 5, 10, 50);
			
			// Every id from 0 to MAX_SYMBOL_COUNT - 1 is written, including values with no row.
			// For example, the placeholder values at 68 to 71 get whatever GetSymbolPay returns
			// for them.
			for (int symbol = 0; symbol < SlotGame.MAX_SYMBOL_COUNT; symbol++)
			{
				for (int reel = 0; reel < m_iNumberOfReels; reel++)
				{
					// Row index is the symbol value and column index the reel, so one symbol can
					// pay differently per reel if GetSymbolPay makes it so.
					slotGameSymbolPays[symbol, reel] = GetSymbolPay(symbol, reel);
				}
			}
		}
		
		/// <summary>
		/// The initial award comes from the bonus-symbol count via GetFreeSpinsWon: 3 gives 5
		/// spins, 4 gives 6 and 5 gives 7.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins (int nBonusSymbols)
		{
			return (GetFreeSpinsWon(nBonusSymbols));
		}
		
		public override int GetFreeSpinMultiplier()
		{
			// A constant 2 in both modes; no field or argument changes it.
			return 2;
		}
		
		/// <summary>
		/// Computes 5 + (n - 3), with no lower or upper bound. n = 3 gives 5, n = 2 gives 4, n = 1
		/// gives 3 and n = 0 gives 2. The formula itself does not check n.
		/// </summary>
		private int GetFreeSpinsWon(int numberOfBonusSymbols)
		{
			return (5 + (numberOfBonusSymbols - 3));
		}
		
		/// <summary>
		/// A retrigger awards the same number as an initial trigger with the same count. For
		/// example, 4 bonus symbols during free spins add 6 spins.
		/// </summary>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetFreeSpinsWon(nBonusSymbols);
		}
	}
}
