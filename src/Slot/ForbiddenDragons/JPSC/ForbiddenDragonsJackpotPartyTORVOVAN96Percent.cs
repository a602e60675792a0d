/*
 * Supplies the math for a ten-reel slot variant: the base-game and free-spin reel strips, the
 * weighted draws that decide what the clump stops on the reels turn into, the symbol pay table and
 * the free-spin counts. Reels 0 to 4 form the main set and reels 5 to 9 the second set, and every
 * symbol is given as an entry of the inherited symbolImageIndices array. InitMathVars must build
 * the weight tables before SetRevealSymbol draws a reveal symbol, a secondary symbol and a bonus
 * flag into shared fields. GetSymbolImageIndex then resolves each clump stop from that stored
 * draw, so one draw applies to every reel until SetRevealSymbol runs again. InitReelProbs and
 * InitFreeSpinReelProbs load a full set of strips and only then randomize the reel positions.
 */
namespace RENNOTIA.Foundation.Slot.ForbiddenDragons.JPSC
{
	/// <summary>
	/// Each pair of weight tables below is indexed 0 for the base game and 1 for free spins. Every
	/// method here picks between the two the same way, from its bDoingFreeSpins argument. Apart
	/// from those tables, the only state the class keeps is the three results of the last
	/// SetRevealSymbol call, which GetSymbolToRevealOnReel and its helpers read without changing.
	/// </summary>
	public class ForbiddenDragonsJackpotPartyTORVOVAN96Percent : ForbiddenDragonsJackpotPartySlotGame.ForbiddenDragonsMathClass
	{
		/// <summary>
		/// Rewritten on every SetRevealSymbol call. When it is true, GetSymbolToRevealOnReel
		/// returns a bonus entry for clump stops on the reels IsBonusOnReel accepts, and that check
		/// comes before every other branch. On the other reels the flag has no effect.
		/// </summary>
		private bool bIsBonusMysterySymbol;

		/// <summary>
		/// Holds the ID drawn from symbolList, which is one of the values at entries 0 and 8 to 17
		/// added in InitWeightTables. GetSymbolToRevealOnReel branches on it. It is only replaced
		/// by the next SetRevealSymbol call, so every clump stop on every reel resolves from the
		/// same value until then.
		/// </summary>
		private int revealSymbol;

		/// <summary>
		/// Drawn together with revealSymbol but read only by
		/// GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild. That happens only when
		/// revealSymbol equals entry 0 and the stop is on reels 5 to 9. Its tables hold only
		/// entries 8 to 17, so this value never takes the entry-0 path.
		/// </summary>
		private int secondaryRevealSymbol;

		/// <summary>
		/// Each table holds the IDs 0 and 1, and GetIsBonusMysterySymbol reads ID 1 as a yes. The
		/// array and the two sibling arrays start with two null slots each. InitWeightTables has to
		/// fill them before SetRevealSymbol or GetIsBonusMysterySymbol is called.
		/// </summary>
		private PhantomWeightTable[] isBonusClump = new PhantomWeightTable[2];

		/// <summary>
		/// Slot 0 feeds the base-game draw of revealSymbol and slot 1 the free-spin draw. The IDs
		/// stored are symbol values, not table positions, and GetSymbolToRevealOnReel compares them
		/// directly against symbolImageIndices entries.
		/// </summary>
		private PhantomWeightTable[] symbolList = new PhantomWeightTable[2];

		/// <summary>
		/// Slot 0 feeds secondaryRevealSymbol in the base game and slot 1 in free spins. The layout
		/// matches symbolList, but the weights and the set of entries differ.
		/// </summary>
		private PhantomWeightTable[] secondarySymbolList = new PhantomWeightTable[2];

		/// <summary>
		/// Builds all six tables from scratch. Each call assigns new PhantomWeightTable objects, so
		/// calling it twice replaces the old tables instead of adding a second set of weights on
		/// top of them. It reads symbolImageIndices, which therefore has to be filled before this
		/// runs.
		/// </summary>
		public override void InitWeightTables()
		{
			// The loop has to allocate all three tables in both slots first, because every Add
			// call below writes into a slot that holds null until this point.
			for (int i = 0; i < 2; i++)
			{
				isBonusClump[i] = new PhantomWeightTable();
				symbolList[i] = new PhantomWeightTable();
				secondarySymbolList[i] = new PhantomWeightTable();
			}

			// In both isBonusClump tables, ID 0 carries weight 1 and ID 1 carries weight 0. The
			// weight on ID 1 is the only value that controls how often GetIsBonusMysterySymbol
			// reports a bonus. What a zero weight means for GetRandomID is up to
			// PhantomWeightTable.
			isBonusClump[0].Add(0, 1);
			isBonusClump[0].Add(1, 0);
			// The free-spin table repeats the base-game weights. It is still a separate object, so
			// a change to one mode's bonus chance has to be made in that mode's own slot.
			isBonusClump[1].Add(0, 1);
			isBonusClump[1].Add(1, 0);

			// Base-game reveal weights: entry 0 gets 10, entries 8 to 15 get 8 each and entries 16
			// and 17 get 7 each. That is 10 + 64 + 14 = 88, so entry 0 holds 10 of the 88 units.
			// Entries 8 and 9 lead to the block branches of GetSymbolToRevealOnReel, entry 0 to
			// its own branch, and 10 to 17 to the offset branch.
			symbolList[0].Add(symbolImageIndices[0], 10);
			symbolList[0].Add(symbolImageIndices[8], 8);
			symbolList[0].Add(symbolImageIndices[9], 8);
			symbolList[0].Add(symbolImageIndices[10], 8);
			symbolList[0].Add(symbolImageIndices[11], 8);
			symbolList[0].Add(symbolImageIndices[12], 8);
			symbolList[0].Add(symbolImageIndices[13], 8);
			symbolList[0].Add(symbolImageIndices[14], 8);
			symbolList[0].Add(symbolImageIndices[15], 8);
			// Entries 16 and 17 are weighted one below entries 8 to 15 in the base game only. The
			// free-spin table further down gives all ten of entries 8 to 17 the same weight.
			symbolList[0].Add(symbolImageIndices[16], 7);
			symbolList[0].Add(symbolImageIndices[17], 7);

			// Free-spin reveal weights: entry 0 gets 10 and entries 8 to 17 get 9 each, so the
			// total is 10 + 90 = 100. Entry 0 holds 10 of the 100 units and each other entry 9 of
			// them.
			symbolList[1].Add(symbolImageIndices[0], 10);
			symbolList[1].Add(symbolImageIndices[8], 9);
			symbolList[1].Add(symbolImageIndices[9], 9);
			symbolList[1].Add(symbolImageIndices[10], 9);
			symbolList[1].Add(symbolImageIndices[11], 9);
			symbolList[1].Add(symbolImageIndices[12], 9);
			symbolList[1].Add(symbolImageIndices[13], 9);
			symbolList[1].Add(symbolImageIndices[14], 9);
			symbolList[1].Add(symbolImageIndices[15], 9);
			symbolList[1].Add(symbolImageIndices[16], 9);
			symbolList[1].Add(symbolImageIndices[17], 9);

			// The secondary tables give entries 8 to 17 one unit each, so each holds 1 of 10.
			// Entry 0 is left out, which means
			// GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild only ever sees values that
			// its block branches or its offset branch can map.
			secondarySymbolList[0].Add(symbolImageIndices[8], 1);
			secondarySymbolList[0].Add(symbolImageIndices[9], 1);
			secondarySymbolList[0].Add(symbolImageIndices[10], 1);
			secondarySymbolList[0].Add(symbolImageIndices[11], 1);
			secondarySymbolList[0].Add(symbolImageIndices[12], 1);
			secondarySymbolList[0].Add(symbolImageIndices[13], 1);
			secondarySymbolList[0].Add(symbolImageIndices[14], 1);
			secondarySymbolList[0].Add(symbolImageIndices[15], 1);
			secondarySymbolList[0].Add(symbolImageIndices[16], 1);
			secondarySymbolList[0].Add(symbolImageIndices[17], 1);

			// The free-spin secondary table has the same ten entries and weights as the base one.
			// Because the two are separate objects, a change to either mode has to be made in that
			// mode's own table.
			secondarySymbolList[1].Add(symbolImageIndices[8], 1);
			secondarySymbolList[1].Add(symbolImageIndices[9], 1);
			secondarySymbolList[1].Add(symbolImageIndices[10], 1);
			secondarySymbolList[1].Add(symbolImageIndices[11], 1);
			secondarySymbolList[1].Add(symbolImageIndices[12], 1);
			secondarySymbolList[1].Add(symbolImageIndices[13], 1);
			secondarySymbolList[1].Add(symbolImageIndices[14], 1);
			secondarySymbolList[1].Add(symbolImageIndices[15], 1);
			secondarySymbolList[1].Add(symbolImageIndices[16], 1);
			secondarySymbolList[1].Add(symbolImageIndices[17], 1);
		}

		/// <summary>
		/// Draws the state for one spin in a fixed order: revealSymbol, then secondaryRevealSymbol,
		/// then the bonus flag. Each is an independent draw from the table slot for the current
		/// mode. It must run before the spin's GetSymbolImageIndex calls. Otherwise those calls
		/// resolve clump stops from whatever the previous call stored.
		/// </summary>
		public override void SetRevealSymbol(bool bDoingFreeSpins)
		{
			// Slot 1 of each array is used in free spins and slot 0 in the base game. The same
			// selector appears in GetIsBonusMysterySymbol, so all three draws always come from the
			// same mode.
			if (bDoingFreeSpins)
			{
				revealSymbol = symbolList[1].GetRandomID();
				// The secondary symbol is drawn on every call, even though it is only read when
				// revealSymbol turns out to be entry 0 and the stop is on reels 5 to 9.
				secondaryRevealSymbol = secondarySymbolList[1].GetRandomID();
			}
			else
			{
				revealSymbol = symbolList[0].GetRandomID();
				secondaryRevealSymbol = secondarySymbolList[0].GetRandomID();
			}

			// GetIsBonusMysterySymbol writes the field itself and also returns the same value.
			// Assigning that value here leaves the field holding the fresh draw in either case.
			bIsBonusMysterySymbol = GetIsBonusMysterySymbol(bDoingFreeSpins);
		}

		/// <summary>
		/// Resets the flag, draws from the isBonusClump table for the current mode and sets the
		/// flag only when the draw yields ID 1. It writes bIsBonusMysterySymbol as a side effect
		/// and then returns it, so a caller that ignores the return value still sees the new result
		/// in the field.
		/// </summary>
		private bool GetIsBonusMysterySymbol(bool bDoingFreeSpins)
		{
			// Clearing the flag first means a true left over from an earlier spin cannot survive a
			// draw that returns ID 0.
			bIsBonusMysterySymbol = false;
			// The index starts at 0, the base-game slot, and becomes 1 only in free spins,
			// matching the slot choice in SetRevealSymbol.
			int tableIndex = 0;
			if (bDoingFreeSpins)
			{
				tableIndex = 1;
			}

			// Only ID 1 sets the flag. ID 0, or any other value the table could return, leaves it
			// false.
			if (isBonusClump[tableIndex].GetRandomID() == 1)
			{
				bIsBonusMysterySymbol = true;
			}

			return bIsBonusMysterySymbol;
		}

		/// <summary>
		/// Returns the position of a symbol inside one of four clump blocks, or -1 when the symbol
		/// is in none of them. The blocks are searched in order: entries 68 to 71, 114 to 121, 190
		/// to 193 and 236 to 243. A match is by value against symbolImageIndices. For example, a
		/// symbol equal to the value at entry 116 gives 116 - 114 = 2. The strips place these
		/// blocks on base reels 0 to 4, base reels 5 to 9, free reels 0 to 4 and free reels 5 to 9
		/// respectively.
		/// </summary>
		public override int GetClumpSymbolOffset(int symbol)
		{
			// -1 is the not-found result, and GetSymbolImageIndex tests for exactly that value.
			// found stops the search at the first match.
			int result = -1;
			bool found = false;
			// Each loop also tests !found in its condition. Once a match is made, the current loop
			// ends and every later loop is skipped at its first test. If two blocks held the same
			// value, the earlier block would decide the offset.
			for (int i = 68; !found && i <= 71; i++)
			{
				if (symbol == symbolImageIndices[i])
				{
					// Entries 68 to 71 give offsets 0 to 3. These four-long blocks line up with
					// the four-long 60 to 63 and 64 to 67 blocks that GetSymbolToRevealOnReel maps
					// into.
					result = i - 68;
					found = true;
				}
			}

			for (int j = 114; !found && j <= 121; j++)
			{
				if (symbol == symbolImageIndices[j])
				{
					// Entries 114 to 121 give offsets 0 to 7. For example, a value equal to the
					// one at entry 121 returns 7, which later selects the last of the eight
					// entries in the 90 to 97 or 102 to 109 range.
					result = j - 114;
					found = true;
				}
			}

			for (int k = 190; !found && k <= 193; k++)
			{
				if (symbol == symbolImageIndices[k])
				{
					// The free-spin main-set block 190 to 193 maps to 0 to 3, the same range as
					// the base-game 68 to 71 block.
					result = k - 190;
					found = true;
				}
			}

			for (int l = 236; !found && l <= 243; l++)
			{
				if (symbol == symbolImageIndices[l])
				{
					// The free-spin second-set block 236 to 243 maps to 0 to 7, in step with the
					// eight-long 212 to 219 and 224 to 231 blocks.
					result = l - 236;
					found = true;
				}
			}

			// Any symbol outside the four blocks returns -1. That includes the fixed blocks such
			// as 60 to 63 or 90 to 97, so those stops never change from spin to spin.
			return result;
		}

		/// <summary>
		/// Turns a reel stop into the symbol to show. Stops outside the clump blocks are returned
		/// unchanged. A clump stop is resolved by GetSymbolToRevealOnReel from the last
		/// SetRevealSymbol draw. For example, on reel 6 a stop equal to the value at entry 117
		/// gives offset 3 and is resolved with bMainReelSet false and reel 6.
		/// </summary>
		public override int GetSymbolImageIndex(int symbol, int reel, bool bDoingFreeSpins)
		{
			// The offset depends only on which block value matched, not on the reel or the mode.
			// The reel set is decided separately below, from the reel number.
			int clumpSymbolOffset = GetClumpSymbolOffset(symbol);
			if (clumpSymbolOffset != -1)
			{
				// reel < 5 marks reels 0 to 4 as the main set. The reel number is also passed
				// through so that IsBonusOnReel can decide whether the bonus flag applies to this
				// reel.
				return GetSymbolToRevealOnReel(clumpSymbolOffset, bDoingFreeSpins, reel < 5, reel);
			}

			// Non-clump stops, including the bonus entries and the fixed blocks, come back exactly
			// as given.
			return symbol;
		}

		/// <summary>
		/// Picks one of four bonus entries by mode and reel set: entry 44 for the base-game main
		/// set, 88 for the base-game second set, 167 for the free-spin main set and 210 for the
		/// free-spin second set. These are the same entries the strips carry as fixed bonus stops,
		/// so a bonus reveal matches the stops already on that strip.
		/// </summary>
		private int GetBonusSymbolImageIndex(bool bDoingFreeSpins, bool bIsMainReelSet)
		{
			// This starting value is overwritten on every path below. It only serves as a default.
			int result = symbolImageIndices[44];
			if (!bDoingFreeSpins)
			{
				if (bIsMainReelSet)
				{
					// This assignment repeats the default. The base-game main case still gets its
					// own branch so that the four cases read alike.
					result = symbolImageIndices[44];
				}
				else
				{
					// Entry 88 pairs with 89 on strips 5, 7 and 9, just as 44 pairs with 45 on
					// strips 0, 2 and 4.
					result = symbolImageIndices[88];
				}
			}
			else if (bIsMainReelSet)
			{
				// In free spins the main set uses entry 167. The free strips for reels 0, 2 and 4
				// carry the 167 and 168 pair.
				result = symbolImageIndices[167];
			}
			else
			{
				// The free-spin second set uses entry 210. The 210 and 211 pair sits only on free
				// strips 5, 7 and 9.
				result = symbolImageIndices[210];
			}

			return result;
		}

		/// <summary>
		/// Only builds the weight tables. Until this runs, every slot in the three table arrays is
		/// null, so SetRevealSymbol must not be called first.
		/// </summary>
		public override void InitMathVars()
		{
			InitWeightTables();
		}

		/// <summary>
		/// Builds the ten base-game strips and hands each to its SlotReel. Reels 0 to 4 use entries
		/// 0, 10 to 17, the bonus pair 44 and 45, and four-long blocks 60 to 63, 64 to 67 and 68 to
		/// 71. Reels 5 to 9 use 72, 77 to 84, the pair 88 and 89, and eight-long blocks 90 to 97,
		/// 102 to 109 and 114 to 121. Only the 68 to 71 and 114 to 121 blocks are clump blocks.
		/// Each block is written in ascending order, so position k in a block is offset k.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels)
		{
			// reel0
			var symbolStops0 = new int[]
			{
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[60],
				symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66],
				symbolImageIndices[67], symbolImageIndices[14], symbolImageIndices[12],
				symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[16],
				symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[12],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[10],
				symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[14],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[12], symbolImageIndices[68], symbolImageIndices[69],
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[44],
				symbolImageIndices[45], symbolImageIndices[15], symbolImageIndices[12],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[16],
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70],
				symbolImageIndices[71], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[44], symbolImageIndices[45],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70],
				symbolImageIndices[71], symbolImageIndices[13], symbolImageIndices[11],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[13]
			};

			// reel1
			var symbolStops1 = new int[]
			{
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[60],
				symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[11], symbolImageIndices[60], symbolImageIndices[61],
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70],
				symbolImageIndices[71], symbolImageIndices[16], symbolImageIndices[13],
				symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66],
				symbolImageIndices[67], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[13],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11]
			};

			// reel2
			var symbolStops2 = new int[]
			{
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[68], symbolImageIndices[69],
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[11],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62],
				symbolImageIndices[63], symbolImageIndices[12], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[44],
				symbolImageIndices[45], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[11],
				symbolImageIndices[17], symbolImageIndices[68], symbolImageIndices[69],
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[44],
				symbolImageIndices[45], symbolImageIndices[13], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[60],
				symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[17], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[17],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[44],
				symbolImageIndices[45], symbolImageIndices[14], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[14],
				symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[68], symbolImageIndices[69],
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[64], symbolImageIndices[65],
				symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[10],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[15],
				symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[10]
			};

			// reel3
			var symbolStops3 = new int[]
			{
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62],
				symbolImageIndices[63], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[64], symbolImageIndices[65],
				symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[60], symbolImageIndices[61],
				symbolImageIndices[62], symbolImageIndices[63], symbolImageIndices[14],
				symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[13],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[68], symbolImageIndices[69], symbolImageIndices[70],
				symbolImageIndices[71], symbolImageIndices[15], symbolImageIndices[14],
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[68], symbolImageIndices[69],
				symbolImageIndices[70], symbolImageIndices[71], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[12],
				symbolImageIndices[14], symbolImageIndices[64], symbolImageIndices[65],
				symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13]
			};

			// reel4
			var symbolStops4 = new int[]
			{
				symbolImageIndices[60], symbolImageIndices[61], symbolImageIndices[62],
				symbolImageIndices[63], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[16], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[13], symbolImageIndices[64], symbolImageIndices[65],
				symbolImageIndices[66], symbolImageIndices[67], symbolImageIndices[13],
				symbolImageIndices[13], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[44], symbolImageIndices[45],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[0], symbolImageIndices[0],
				symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[64], symbolImageIndices[65], symbolImageIndices[66],
				symbolImageIndices[67], symbolImageIndices[15], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[60],
				symbolImageIndices[61], symbolImageIndices[62], symbolImageIndices[63],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[13],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[16],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[11],
				symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[11],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[14],
				symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[10],
				symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[15],
				symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[12],
				symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[14],
				symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[17], symbolImageIndices[10],
				symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[10],
				symbolImageIndices[17], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15],
				symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16],
				symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[12],
				symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[17],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[11],
				symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[68],
				symbolImageIndices[69], symbolImageIndices[70], symbolImageIndices[71],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[11],
				symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[17],
				symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[11],
				symbolImageIndices[44], symbolImageIndices[45], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[16],
				symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[17]
			};

			// reel5
			var symbolStops5 = new int[]
			{
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[90], symbolImageIndices[91],
				symbolImageIndices[92], symbolImageIndices[93], symbolImageIndices[94],
				symbolImageIndices[95], symbolImageIndices[96], symbolImageIndices[97],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[102],
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105],
				symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108],
				symbolImageIndices[109], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[114], symbolImageIndices[115],
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118],
				symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[88], symbolImageIndices[89],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117],
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120],
				symbolImageIndices[121], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78]
			};

			// reel6
			var symbolStops6 = new int[]
			{
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[102], symbolImageIndices[103],
				symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106],
				symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117],
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120],
				symbolImageIndices[121], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[102],
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105],
				symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108],
				symbolImageIndices[109], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[72],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117],
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120],
				symbolImageIndices[121], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[90],
				symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93],
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96],
				symbolImageIndices[97], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[90],
				symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93],
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96],
				symbolImageIndices[97], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80]
			};

			// reel7
			var symbolStops7 = new int[]
			{
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104],
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107],
				symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117],
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120],
				symbolImageIndices[121], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[90],
				symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93],
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96],
				symbolImageIndices[97], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[88],
				symbolImageIndices[89], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104],
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107],
				symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92],
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95],
				symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[114], symbolImageIndices[115],
				symbolImageIndices[116], symbolImageIndices[117], symbolImageIndices[118],
				symbolImageIndices[119], symbolImageIndices[120], symbolImageIndices[121],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84]
			};

			// reel8
			var symbolStops8 = new int[]
			{
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92],
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95],
				symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116],
				symbolImageIndices[117],   symbolImageIndices[118], symbolImageIndices[119],
				symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92],
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95],
				symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[72], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[102],
				symbolImageIndices[103], symbolImageIndices[104], symbolImageIndices[105],
				symbolImageIndices[106], symbolImageIndices[107], symbolImageIndices[108],
				symbolImageIndices[109], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116],
				symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119],
				symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[102], symbolImageIndices[103],
				symbolImageIndices[104], symbolImageIndices[105], symbolImageIndices[106],
				symbolImageIndices[107], symbolImageIndices[108], symbolImageIndices[109],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[72], symbolImageIndices[72],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78]
			};

			// reel9
			var symbolStops9 = new int[]
			{
				symbolImageIndices[72], symbolImageIndices[72], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[114],
				symbolImageIndices[115], symbolImageIndices[116], symbolImageIndices[117],
				symbolImageIndices[118], symbolImageIndices[119], symbolImageIndices[120],
				symbolImageIndices[121], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104],
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107],
				symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[90], symbolImageIndices[91], symbolImageIndices[92],
				symbolImageIndices[93], symbolImageIndices[94], symbolImageIndices[95],
				symbolImageIndices[96], symbolImageIndices[97], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80],
				symbolImageIndices[102], symbolImageIndices[103], symbolImageIndices[104],
				symbolImageIndices[105], symbolImageIndices[106], symbolImageIndices[107],
				symbolImageIndices[108], symbolImageIndices[109], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[72], symbolImageIndices[72],
				symbolImageIndices[72], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[114], symbolImageIndices[115], symbolImageIndices[116],
				symbolImageIndices[117], symbolImageIndices[118], symbolImageIndices[119],
				symbolImageIndices[120], symbolImageIndices[121], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[78], symbolImageIndices[78],
				symbolImageIndices[78], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[82],
				symbolImageIndices[82], symbolImageIndices[82], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[88], symbolImageIndices[89],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[90],
				symbolImageIndices[91], symbolImageIndices[92], symbolImageIndices[93],
				symbolImageIndices[94], symbolImageIndices[95], symbolImageIndices[96],
				symbolImageIndices[97], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[83], symbolImageIndices[83],
				symbolImageIndices[83], symbolImageIndices[77], symbolImageIndices[77],
				symbolImageIndices[77], symbolImageIndices[77], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[84],
				symbolImageIndices[84], symbolImageIndices[84], symbolImageIndices[79],
				symbolImageIndices[79], symbolImageIndices[79], symbolImageIndices[79],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[81],
				symbolImageIndices[81], symbolImageIndices[81], symbolImageIndices[80],
				symbolImageIndices[80], symbolImageIndices[80], symbolImageIndices[80]
			};

			// slotReels must hold at least ten reels, and strip i goes to reel i. Each length is
			// read from its own array, so adding or removing stops needs no count to be changed
			// anywhere else.
			slotReels[0].InitReelStrip(symbolStops0, symbolStops0.Length);
			slotReels[1].InitReelStrip(symbolStops1, symbolStops1.Length);
			slotReels[2].InitReelStrip(symbolStops2, symbolStops2.Length);
			slotReels[3].InitReelStrip(symbolStops3, symbolStops3.Length);
			// Strip 4 is the last one built from main-set entries. This boundary has to agree with
			// the reel < 5 test in GetSymbolImageIndex and with the split in IsBonusOnReel.
			slotReels[4].InitReelStrip(symbolStops4, symbolStops4.Length);
			// From reel 5 on, the strips carry second-set entries. GetSymbolToRevealOnReel
			// resolves clumps on these reels into the eight-long ranges, for example 90 to 97.
			slotReels[5].InitReelStrip(symbolStops5, symbolStops5.Length);
			slotReels[6].InitReelStrip(symbolStops6, symbolStops6.Length);
			slotReels[7].InitReelStrip(symbolStops7, symbolStops7.Length);
			slotReels[8].InitReelStrip(symbolStops8, symbolStops8.Length);
			slotReels[9].InitReelStrip(symbolStops9, symbolStops9.Length);
		}

		/// <summary>
		/// Resolves one clump stop. The bonus check runs first. Then revealSymbol selects a branch:
		/// entry 8, entry 9, entry 0, or anything else, which goes to the offset branch. Inside
		/// each branch, the mode and the reel set choose the base entry. For example, in the base
		/// game on the main set with revealSymbol at entry 9 and offset 1, the result is the value
		/// at entry 64 plus 1.
		/// </summary>
		public override int GetSymbolToRevealOnReel(int clusterOffset, bool bDoingFreeSpins, bool bMainReelSet, int reel)
		{
			// When revealSymbol is entry 8 or 9 and clusterOffset is negative, this default is
			// returned unchanged. GetSymbolImageIndex never passes -1, because it only calls this
			// method for matched clump stops.
			int revealed = revealSymbol;
			// Both conditions must hold. On reels 1, 3, 6 and 8 a set flag is ignored and the
			// normal reveal below applies. A bonus reveal returns before the offset is used at
			// all.
			if (bIsBonusMysterySymbol && IsBonusOnReel(reel))
			{
				revealed = GetBonusSymbolImageIndex(bDoingFreeSpins, bMainReelSet);
				return revealed;
			}

			// For entry 8, each block stop becomes one entry of a fixed block: 60 to 63 or 90 to
			// 97 in the base game, 182 to 185 or 212 to 219 in free spins. The offset is added to
			// the value, not to the index. The result equals, say, the value at entry 62 only when
			// entries 60 to 63 hold consecutive values.
			if (revealSymbol == symbolImageIndices[8])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins)
					{
						if (bMainReelSet)
						{
							// Offset 2 on a main reel gives the value at entry 60 plus 2. With
							// consecutive values that is the value at entry 62, the third entry of
							// the 60 to 63 block the strips already carry.
							revealed = symbolImageIndices[60] + clusterOffset;
						}
						else
						{
							// On the second set the offset runs from 0 to 7, so the eight stops of
							// a 114 to 121 block spread across the eight entries from 90 to 97.
							revealed = symbolImageIndices[90] + clusterOffset;
						}
					}
					else if (bMainReelSet)
					{
						// The free-spin main block starts at 182. The free strips for reels 0 to 4
						// carry 182 to 185 as a fixed block.
						revealed = symbolImageIndices[182] + clusterOffset;
					}
					else
					{
						// The free-spin second-set block starts at 212 and spans eight entries,
						// matching the 236 to 243 clump block.
						revealed = symbolImageIndices[212] + clusterOffset;
					}
				}
			}
			else if (revealSymbol == symbolImageIndices[9])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins)
					{
						if (bMainReelSet)
						{
							// For entry 9 the same four cases use the blocks starting at 64, 102,
							// 186 and 224. Those are the second fixed block of each strip family.
							revealed = symbolImageIndices[64] + clusterOffset;
						}
						else
						{
							// For example, offset 5 on a base second-set reel gives the value at
							// entry 102 plus 5, which lands inside the eight-long 102 to 109
							// range.
							revealed = symbolImageIndices[102] + clusterOffset;
						}
					}
					else if (bMainReelSet)
					{
						revealed = symbolImageIndices[186] + clusterOffset;
					}
					else
					{
						revealed = symbolImageIndices[224] + clusterOffset;
					}
				}
			}
			else if (revealSymbol == symbolImageIndices[0])
			{
				// For entry 0 the main set ignores the offset. Every stop of the clump becomes the
				// same single entry: entry 0 in the base game, 135 in free spins. On the second
				// set the choice moves to the secondary draw.
				if (!bDoingFreeSpins)
				{
					if (bMainReelSet)
					{
						revealed = symbolImageIndices[0];
					}
					else
					{
						// On reels 5 to 9 the helper resolves the clump from secondaryRevealSymbol
						// instead, so an entry-0 reveal can look different on the two reel sets in
						// the same spin.
						revealed = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
					}
				}
				else if (bMainReelSet)
				{
					// Entry 135 plays the part in free spins that entry 0 plays in the base game.
					// It carries the same pay values as entry 0 in InitSymbolPays.
					revealed = symbolImageIndices[135];
				}
				else
				{
					revealed = GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(clusterOffset, bDoingFreeSpins);
				}
			}
			else
			{
				// The offset branch measures revealSymbol from entry 10, so it covers entries 10
				// to 17. The clump offset is not used here, and every stop in the clump shows the
				// same entry. With consecutive values, entry 13 maps to entry 13, 80, 148 or 202
				// in the four cases below.
				int symbolOffset = revealSymbol - symbolImageIndices[10];
				if (!bDoingFreeSpins)
				{
					if (bMainReelSet)
					{
						// Adding back the value at entry 10 undoes the subtraction exactly, so the
						// base-game main set always shows revealSymbol itself, whatever the values
						// are.
						revealed = symbolImageIndices[10] + symbolOffset;
					}
					else
					{
						// The second set uses the eight entries from 77, which sit in the same
						// order as 10 to 17. Their pay values in InitSymbolPays match pair by
						// pair.
						revealed = symbolImageIndices[77] + symbolOffset;
					}
				}
				else if (bMainReelSet)
				{
					// Free-spin main reels use entries 145 to 152, matching 10 to 17 in order.
					revealed = symbolImageIndices[145] + symbolOffset;
				}
				else
				{
					// Free-spin second-set reels use entries 199 to 206, the last of the four
					// parallel eight-entry ranges.
					revealed = symbolImageIndices[199] + symbolOffset;
				}
			}

			return revealed;
		}

		/// <summary>
		/// Handles the second reel set when revealSymbol is entry 0, starting from
		/// secondaryRevealSymbol. It mirrors the second-set columns of GetSymbolToRevealOnReel,
		/// with no bonus check and no entry-0 branch. Entries 8 and 9 still use the clump offset,
		/// while 10 to 17 ignore it.
		/// </summary>
		private int GetSymbolForColossalSetWhenRevealSymbolSelectedWasWild(int clusterOffset, bool bDoingFreeSpins)
		{
			// When the secondary value is entry 8 or 9 and the offset is negative, this unmapped
			// value is what comes back.
			int revealed = secondaryRevealSymbol;
			if (revealed == symbolImageIndices[8])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins)
					{
						// For example, a secondary entry 8 with offset 4 in the base game gives
						// the value at entry 90 plus 4, the same result GetSymbolToRevealOnReel
						// gives for a direct entry-8 reveal on that reel.
						revealed = symbolImageIndices[90] + clusterOffset;
					}
					else
					{
						revealed = symbolImageIndices[212] + clusterOffset;
					}
				}
			}
			else if (revealed == symbolImageIndices[9])
			{
				if (clusterOffset > -1)
				{
					if (!bDoingFreeSpins)
					{
						// Entry 9 maps into the 102 block in the base game and the 224 block in
						// free spins, as in the main method.
						revealed = symbolImageIndices[102] + clusterOffset;
					}
					else
					{
						revealed = symbolImageIndices[224] + clusterOffset;
					}
				}
			}
			else
			{
				// The offset from entry 10 is added to the value at entry 77 or 199. With
				// consecutive values, a secondary entry 15 becomes entry 82 in the base game or
				// entry 204 in free spins.
				int symbolOffset = revealed - symbolImageIndices[10];
				if (!bDoingFreeSpins)
				{
					revealed = symbolImageIndices[77] + symbolOffset;
				}
				else
				{
					revealed = symbolImageIndices[199] + symbolOffset;
				}
			}

			return revealed;
		}

		/// <summary>
		/// Decides which reels a bonus reveal may appear on: even reels in 0 to 4, which are 0, 2
		/// and 4, and odd reels from 5 up, which are 5, 7 and 9. For example, reel 7 gives 7 % 2 =
		/// 1, so it is true. The strips place their fixed bonus pairs on exactly these six reels in
		/// both modes. A negative reel gives a nonzero C# remainder, so it returns false.
		/// </summary>
		private bool IsBonusOnReel(int reel)
		{
			if (reel < 5)
			{
				return reel % 2 == 0;
			}

			return reel % 2 == 1;
		}

		private int GetCorrespondingColossalSymbols(int mainReelSymbol)
		{
			int colossalOffset = symbolImageIndices[90] - symbolImageIndices[8];
			return mainReelSymbol + colossalOffset;
		}

		/// <summary>
		/// Loads the base-game strips first and randomizes positions second. The positions are
		/// picked only after the new strips are in place on every reel.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// The free-spin counterpart uses the same order: SetFreeSpinReelProbs loads the strips
		/// before RandomizeAllReelPositions runs.
		/// </summary>
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetFreeSpinReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Builds the ten free-spin strips. Reels 0 to 4 use 135, 145 to 152, the bonus pair 167
		/// and 168, and four-long blocks 182 to 185, 186 to 189 and 190 to 193. Reels 5 to 9 use
		/// 194, 199 to 206, the pair 210 and 211, and eight-long blocks 212 to 219, 224 to 231 and
		/// 236 to 243. Only 190 to 193 and 236 to 243 are clump blocks, and each is written in
		/// ascending order so position k is offset k.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
			// reel0
			var symbolStops0 = new int[]
			{
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[182],
				symbolImageIndices[183], symbolImageIndices[184], symbolImageIndices[185],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[151],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[186], symbolImageIndices[187], symbolImageIndices[188],
				symbolImageIndices[189], symbolImageIndices[149], symbolImageIndices[147],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[152],
				symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[152],
				symbolImageIndices[190], symbolImageIndices[191], symbolImageIndices[192],
				symbolImageIndices[193], symbolImageIndices[150], symbolImageIndices[149],
				symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[145],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[145],
				symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[167],
				symbolImageIndices[168], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[152], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[150],
				symbolImageIndices[152], symbolImageIndices[145], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[147], symbolImageIndices[190], symbolImageIndices[191],
				symbolImageIndices[192], symbolImageIndices[193], symbolImageIndices[151],
				symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[152],
				symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[149],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[167], symbolImageIndices[168],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[151],
				symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[151],
				symbolImageIndices[190], symbolImageIndices[191], symbolImageIndices[192],
				symbolImageIndices[193], symbolImageIndices[148], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[167], symbolImageIndices[168],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[148],
				symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[148]
			};

			// reel1
			var symbolStops1 = new int[]
			{
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[182],
				symbolImageIndices[183], symbolImageIndices[184], symbolImageIndices[185],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[152],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[148],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[146], symbolImageIndices[182], symbolImageIndices[183],
				symbolImageIndices[184], symbolImageIndices[185], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[151],
				symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[148],
				symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[151],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[186], symbolImageIndices[187], symbolImageIndices[188],
				symbolImageIndices[189], symbolImageIndices[149], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[148],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146]
			};

			// reel2
			var symbolStops2 = new int[]
			{
				symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[151],
				symbolImageIndices[152], symbolImageIndices[150], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[150],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[190], symbolImageIndices[191],
				symbolImageIndices[192], symbolImageIndices[193], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[167],
				symbolImageIndices[168], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[182],
				symbolImageIndices[183], symbolImageIndices[184], symbolImageIndices[185],
				symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[146],
				symbolImageIndices[167], symbolImageIndices[168], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[146], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[148], symbolImageIndices[182], symbolImageIndices[183],
				symbolImageIndices[184], symbolImageIndices[185], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[167],
				symbolImageIndices[168], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[152], symbolImageIndices[149], symbolImageIndices[145],
				symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[152], symbolImageIndices[190], symbolImageIndices[191],
				symbolImageIndices[192], symbolImageIndices[193], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[152], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[186], symbolImageIndices[187],
				symbolImageIndices[188], symbolImageIndices[189], symbolImageIndices[145],
				symbolImageIndices[152], symbolImageIndices[146], symbolImageIndices[150],
				symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[145]
			};

			// reel3
			var symbolStops3 = new int[]
			{
				symbolImageIndices[182], symbolImageIndices[183], symbolImageIndices[184],
				symbolImageIndices[185], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[186], symbolImageIndices[187],
				symbolImageIndices[188], symbolImageIndices[189], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[147], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[145], symbolImageIndices[151], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[146], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[182], symbolImageIndices[183],
				symbolImageIndices[184], symbolImageIndices[185], symbolImageIndices[149],
				symbolImageIndices[152], symbolImageIndices[145], symbolImageIndices[148],
				symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[148], symbolImageIndices[151], symbolImageIndices[148],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[190], symbolImageIndices[191],
				symbolImageIndices[192], symbolImageIndices[193], symbolImageIndices[150],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[147],
				symbolImageIndices[149], symbolImageIndices[186], symbolImageIndices[187],
				symbolImageIndices[188], symbolImageIndices[189], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[148],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[148]
			};

			// reel4
			var symbolStops4 = new int[]
			{
				symbolImageIndices[182], symbolImageIndices[183], symbolImageIndices[184],
				symbolImageIndices[185], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[146],
				symbolImageIndices[146], symbolImageIndices[151], symbolImageIndices[148],
				symbolImageIndices[186], symbolImageIndices[187], symbolImageIndices[188],
				symbolImageIndices[189], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[186], symbolImageIndices[187], symbolImageIndices[188],
				symbolImageIndices[189], symbolImageIndices[150], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[148],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[182],
				symbolImageIndices[183], symbolImageIndices[184], symbolImageIndices[185],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[167], symbolImageIndices[168],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[146], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[152], symbolImageIndices[151], symbolImageIndices[146],
				symbolImageIndices[148], symbolImageIndices[148], symbolImageIndices[147],
				symbolImageIndices[146], symbolImageIndices[146], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[147], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[190],
				symbolImageIndices[191], symbolImageIndices[192], symbolImageIndices[193],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[149],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[145],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[149],
				symbolImageIndices[147], symbolImageIndices[145], symbolImageIndices[147],
				symbolImageIndices[147], symbolImageIndices[152], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[149], symbolImageIndices[145],
				symbolImageIndices[145], symbolImageIndices[152], symbolImageIndices[135],
				symbolImageIndices[135], symbolImageIndices[135], symbolImageIndices[135],
				symbolImageIndices[145], symbolImageIndices[145], symbolImageIndices[152],
				symbolImageIndices[151], symbolImageIndices[148], symbolImageIndices[150],
				symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[149],
				symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[146],
				symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[148],
				symbolImageIndices[148], symbolImageIndices[167], symbolImageIndices[168],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[152],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[146],
				symbolImageIndices[150], symbolImageIndices[150], symbolImageIndices[152],
				symbolImageIndices[152], symbolImageIndices[152], symbolImageIndices[146],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[147], symbolImageIndices[151],
				symbolImageIndices[151], symbolImageIndices[151], symbolImageIndices[152]
			};

			// reel5
			var symbolStops5 = new int[]
			{
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[212], symbolImageIndices[213],
				symbolImageIndices[214], symbolImageIndices[215], symbolImageIndices[216],
				symbolImageIndices[217], symbolImageIndices[218], symbolImageIndices[219],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[224],
				symbolImageIndices[225], symbolImageIndices[226], symbolImageIndices[227],
				symbolImageIndices[228], symbolImageIndices[229], symbolImageIndices[230],
				symbolImageIndices[231], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[236], symbolImageIndices[237],
				symbolImageIndices[238], symbolImageIndices[239], symbolImageIndices[240],
				symbolImageIndices[241], symbolImageIndices[242], symbolImageIndices[243],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[210], symbolImageIndices[211],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[236],
				symbolImageIndices[237], symbolImageIndices[238], symbolImageIndices[239],
				symbolImageIndices[240], symbolImageIndices[241], symbolImageIndices[242],
				symbolImageIndices[243], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[194],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200]
			};

			// reel6
			var symbolStops6 = new int[]
			{
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[224], symbolImageIndices[225],
				symbolImageIndices[226], symbolImageIndices[227], symbolImageIndices[228],
				symbolImageIndices[229], symbolImageIndices[230], symbolImageIndices[231],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[236],
				symbolImageIndices[237], symbolImageIndices[238], symbolImageIndices[239],
				symbolImageIndices[240], symbolImageIndices[241], symbolImageIndices[242],
				symbolImageIndices[243], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[224],
				symbolImageIndices[225], symbolImageIndices[226], symbolImageIndices[227],
				symbolImageIndices[228], symbolImageIndices[229], symbolImageIndices[230],
				symbolImageIndices[231], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[194],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[236],
				symbolImageIndices[237], symbolImageIndices[238], symbolImageIndices[239],
				symbolImageIndices[240], symbolImageIndices[241], symbolImageIndices[242],
				symbolImageIndices[243], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[212],
				symbolImageIndices[213], symbolImageIndices[214], symbolImageIndices[215],
				symbolImageIndices[216], symbolImageIndices[217], symbolImageIndices[218],
				symbolImageIndices[219], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[212],
				symbolImageIndices[213], symbolImageIndices[214], symbolImageIndices[215],
				symbolImageIndices[216], symbolImageIndices[217], symbolImageIndices[218],
				symbolImageIndices[219], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202]
			};

			// reel7
			var symbolStops7 = new int[]
			{
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[224], symbolImageIndices[225], symbolImageIndices[226],
				symbolImageIndices[227], symbolImageIndices[228], symbolImageIndices[229],
				symbolImageIndices[230], symbolImageIndices[231], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[236],
				symbolImageIndices[237], symbolImageIndices[238], symbolImageIndices[239],
				symbolImageIndices[240], symbolImageIndices[241], symbolImageIndices[242],
				symbolImageIndices[243], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[212],
				symbolImageIndices[213], symbolImageIndices[214], symbolImageIndices[215],
				symbolImageIndices[216], symbolImageIndices[217], symbolImageIndices[218],
				symbolImageIndices[219], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[210],
				symbolImageIndices[211], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[224], symbolImageIndices[225], symbolImageIndices[226],
				symbolImageIndices[227], symbolImageIndices[228], symbolImageIndices[229],
				symbolImageIndices[230], symbolImageIndices[231], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[212], symbolImageIndices[213], symbolImageIndices[214],
				symbolImageIndices[215], symbolImageIndices[216], symbolImageIndices[217],
				symbolImageIndices[218], symbolImageIndices[219], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[236], symbolImageIndices[237],
				symbolImageIndices[238], symbolImageIndices[239], symbolImageIndices[240],
				symbolImageIndices[241], symbolImageIndices[242], symbolImageIndices[243],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206]
			};

			// reel8
			var symbolStops8 = new int[]
			{
				symbolImageIndices[212], symbolImageIndices[213], symbolImageIndices[214],
				symbolImageIndices[215], symbolImageIndices[216], symbolImageIndices[217],
				symbolImageIndices[218], symbolImageIndices[219], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[236], symbolImageIndices[237], symbolImageIndices[238],
				symbolImageIndices[239], symbolImageIndices[240], symbolImageIndices[241],
				symbolImageIndices[242], symbolImageIndices[243], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[212], symbolImageIndices[213], symbolImageIndices[214],
				symbolImageIndices[215], symbolImageIndices[216], symbolImageIndices[217],
				symbolImageIndices[218], symbolImageIndices[219], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[194], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[224],
				symbolImageIndices[225], symbolImageIndices[226], symbolImageIndices[227],
				symbolImageIndices[228], symbolImageIndices[229], symbolImageIndices[230],
				symbolImageIndices[231], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[236], symbolImageIndices[237], symbolImageIndices[238],
				symbolImageIndices[239], symbolImageIndices[240], symbolImageIndices[241],
				symbolImageIndices[242], symbolImageIndices[243], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[224], symbolImageIndices[225],
				symbolImageIndices[226], symbolImageIndices[227], symbolImageIndices[228],
				symbolImageIndices[229], symbolImageIndices[230], symbolImageIndices[231],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[194], symbolImageIndices[194],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200]
			};

			// reel9
			var symbolStops9 = new int[]
			{
				symbolImageIndices[194], symbolImageIndices[194], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[236],
				symbolImageIndices[237], symbolImageIndices[238], symbolImageIndices[239],
				symbolImageIndices[240], symbolImageIndices[241], symbolImageIndices[242],
				symbolImageIndices[243], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[224], symbolImageIndices[225], symbolImageIndices[226],
				symbolImageIndices[227], symbolImageIndices[228], symbolImageIndices[229],
				symbolImageIndices[230], symbolImageIndices[231], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[212], symbolImageIndices[213], symbolImageIndices[214],
				symbolImageIndices[215], symbolImageIndices[216], symbolImageIndices[217],
				symbolImageIndices[218], symbolImageIndices[219], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[224], symbolImageIndices[225], symbolImageIndices[226],
				symbolImageIndices[227], symbolImageIndices[228], symbolImageIndices[229],
				symbolImageIndices[230], symbolImageIndices[231], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[194], symbolImageIndices[194],
				symbolImageIndices[194], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[236], symbolImageIndices[237], symbolImageIndices[238],
				symbolImageIndices[239], symbolImageIndices[240], symbolImageIndices[241],
				symbolImageIndices[242], symbolImageIndices[243], symbolImageIndices[200],
				symbolImageIndices[200], symbolImageIndices[200], symbolImageIndices[200],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[204], symbolImageIndices[204],
				symbolImageIndices[204], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[210], symbolImageIndices[211], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[212], symbolImageIndices[213],
				symbolImageIndices[214], symbolImageIndices[215], symbolImageIndices[216],
				symbolImageIndices[217], symbolImageIndices[218], symbolImageIndices[219],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[205], symbolImageIndices[205], symbolImageIndices[205],
				symbolImageIndices[199], symbolImageIndices[199], symbolImageIndices[199],
				symbolImageIndices[199], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[206], symbolImageIndices[206],
				symbolImageIndices[206], symbolImageIndices[201], symbolImageIndices[201],
				symbolImageIndices[201], symbolImageIndices[201], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[203], symbolImageIndices[203],
				symbolImageIndices[203], symbolImageIndices[202], symbolImageIndices[202],
				symbolImageIndices[202], symbolImageIndices[202]
			};

			// The reels receive the free strips the same way as the base strips, one array per
			// reel. The lengths come from each array, and reel 9's strip ends on a shorter last
			// row than the others.
			slotReels[0].InitReelStrip(symbolStops0, symbolStops0.Length);
			slotReels[1].InitReelStrip(symbolStops1, symbolStops1.Length);
			slotReels[2].InitReelStrip(symbolStops2, symbolStops2.Length);
			slotReels[3].InitReelStrip(symbolStops3, symbolStops3.Length);
			slotReels[4].InitReelStrip(symbolStops4, symbolStops4.Length);
			slotReels[5].InitReelStrip(symbolStops5, symbolStops5.Length);
			slotReels[6].InitReelStrip(symbolStops6, symbolStops6.Length);
			slotReels[7].InitReelStrip(symbolStops7, symbolStops7.Length);
			slotReels[8].InitReelStrip(symbolStops8, symbolStops8.Length);
			slotReels[9].InitReelStrip(symbolStops9, symbolStops9.Length);
		}

		/// <summary>
		/// Registers the pays for each strip family through the inherited AddSymbolPay, then copies
		/// the table out. Every call passes the symbol and five values, and the first two are 0 for
		/// every symbol. The four groups, base main, base second, free main and free second, repeat
		/// the same values entry for entry. For example, entries 10, 77, 145 and 199 each get 10,
		/// 20 and 100.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// Base main group: entry 0 and the 60 to 63 block share the top values, 64 to 67 come
			// next, then 10 to 17 in pairs or fours.
			AddSymbolPay(symbolImageIndices[0], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[60], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[61], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[62], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[63], 0, 0, 25, 50, 250);
			// The 64 to 67 block gets 20, 40 and 200, one step below the 60 to 63 block. This same
			// step repeats in each of the other three families.
			AddSymbolPay(symbolImageIndices[64], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[65], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[66], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[67], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[11], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[12], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[13], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[14], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[17], 0, 0, 5, 10, 50);
			// The base bonus pairs 44 and 45, and 88 and 89 below, get 2, 5 and 20. The free-spin
			// bonus entries 167, 168, 210 and 211 get no AddSymbolPay call at all.
			AddSymbolPay(symbolImageIndices[44], 0, 0, 2, 5, 20);
			AddSymbolPay(symbolImageIndices[45], 0, 0, 2, 5, 20);
			// Base second-set group: 72 matches entry 0, 90 to 97 match 60 to 63, 102 to 109 match
			// 64 to 67, and 77 to 84 match 10 to 17. The blocks here are eight entries long
			// instead of four.
			AddSymbolPay(symbolImageIndices[72], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[90], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[91], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[92], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[93], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[94], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[95], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[96], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[97], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[102], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[103], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[104], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[105], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[106], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[107], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[108], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[109], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[77], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[78], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[79], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[80], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[81], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[82], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[83], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[84], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[88], 0, 0, 2, 5, 20);
			AddSymbolPay(symbolImageIndices[89], 0, 0, 2, 5, 20);
			// Free main group: 135 matches entry 0, 182 to 189 match the two main fixed blocks,
			// and 145 to 152 match 10 to 17. The clump entries 190 to 193 are not given a pay
			// here.
			AddSymbolPay(symbolImageIndices[135], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[182], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[183], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[184], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[185], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[186], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[187], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[188], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[189], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[145], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[146], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[147], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[148], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[149], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[151], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[152], 0, 0, 5, 10, 50);
			// Free second-set group: 194, 212 to 219, 224 to 231 and 199 to 206 follow the base
			// second-set values. The clump block 236 to 243 gets no entry, just like 68 to 71 and
			// 114 to 121.
			AddSymbolPay(symbolImageIndices[194], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[212], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[213], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[214], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[215], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[216], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[217], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[218], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[219], 0, 0, 25, 50, 250);
			AddSymbolPay(symbolImageIndices[224], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[225], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[226], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[227], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[228], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[229], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[230], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[231], 0, 0, 20, 40, 200);
			AddSymbolPay(symbolImageIndices[199], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[200], 0, 0, 10, 20, 100);
			AddSymbolPay(symbolImageIndices[201], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[202], 0, 0, 5, 15, 75);
			AddSymbolPay(symbolImageIndices[203], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[204], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[205], 0, 0, 5, 10, 50);
			AddSymbolPay(symbolImageIndices[206], 0, 0, 5, 10, 50);
			// Copies GetSymbolPay for every symbol below MAX_SYMBOL_COUNT and every reel below
			// m_iNumberOfReels. The caller's array must have at least those bounds, or C# throws
			// IndexOutOfRangeException. The copy must come after all the AddSymbolPay calls, or
			// the earlier entries would be copied without the later pays.
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
				}
			}
		}

		/// <summary>
		/// The initial award uses the same formula as a retrigger.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return GetFreeSpinsWon(nBonusSymbols);
		}

		/// <summary>
		/// A fixed 5, the same on every call and independent of any drawn state.
		/// </summary>
		public override int GetFreeSpinMultiplier()
		{
			return 5;
		}

		/// <summary>
		/// Five spins for up to five bonus symbols, then 6 more for the sixth, 7 for the seventh
		/// and so on. For example, 6 symbols give 11, 7 give 18, 8 give 26 and 10 give 45. In
		/// general, for n above 5 the result is 5 + n(n+1)/2 - 15. A count of zero or a negative
		/// count also gives 5.
		/// </summary>
		private int GetFreeSpinsWon(int numberOfBonusSymbols)
		{
			int freeSpins = 5;
			// The loop condition already stops for counts of 5 or fewer, so this test only makes
			// that case explicit.
			if (numberOfBonusSymbols > 5)
			{
				for (int i = 5; i < numberOfBonusSymbols; i++)
				{
					// i starts at 5, so the first pass adds 6. The nth symbol adds n spins.
					freeSpins += i + 1;
				}
			}

			return freeSpins;
		}

		/// <summary>
		/// A retrigger uses the same table as the first award, so landing 7 bonus symbols during
		/// free spins adds 18 spins.
		/// </summary>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return GetFreeSpinsWon(nBonusSymbols);
		}
	}
}
