/*
 * Builds one Laredo model from fixed data: award tables, ten reel strips in two sets, and a pay
 * table. Every strip entry and every pay row is looked up through symbolImageIndices, so the reels
 * and the pay table hold mapped image indices, not math ids. That array must be filled before any
 * method here runs, with room for index 42. The caller hands in slotReels, which needs at least
 * five reels, and the pay array. InitReelProbs or InitFreeSpinReelProbs swaps the whole strip set
 * for base or free play, then re-randomizes the stops. InitSymbolPays registers the pays and then
 * copies them into the caller's table.
 */
namespace RENNOTIA.Foundation.Slot.Laredo
{
	/// <summary>
	/// Reel strips, free spin awards and pay table for one Laredo math model. The symbols are math
	/// ids as LaredoSlotGame.InitMathModel maps them: 0 the wild, 1 the wild multiplier (on the
	/// free-spin strips only), 8 to 16 the line symbols A to I, 42 the bonus.
	/// </summary>
	public class Laredo96Percent : LaredoMathClass
	{
		/// <summary>
		/// Free spins by the number of bonus symbols landed (three or more start them), and the
		/// spins three or more add during free spins.
		/// </summary>
		public override void InitValueTables()
		{
			// The array is indexed by the bonus count. Three bonuses give nFreeSpins[3] = 8, four
			// give 12 and five give 20, while 0 to 2 give 0. Each strip holds a single bonus, so
			// five reels reach at most index 5, the last entry.
			nFreeSpins = new int[] { 0, 0, 0, 8, 12, 20 };
			// Same indexing for retriggers during free spins: three bonuses add 5 spins, four add
			// 8 and five add 12.
			nRetriggerFreeSpins = new int[] { 0, 0, 0, 5, 8, 12 };
		}

		/// <summary>
		/// Base-game entry point: installs the base strips and then picks fresh stops on them.
		/// </summary>
		public override void InitReelProbs(SlotReel[] slotReels)
		{
			SetReelProbs(slotReels);
			// Runs after the strips are installed, so the positions are chosen on the reels as
			// they now stand and not on the previous set.
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Free-spin counterpart of InitReelProbs, with the same install-then-randomize order on
		/// the free-spin strips.
		/// </summary>
		public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			SetFreeSpinReelProbs(slotReels);
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Installs the five base strips. Wilds stand on reels 2 to 4; every reel has one bonus.
		/// </summary>
		public override void SetReelProbs(SlotReel[] slotReels)
		{
			// Reel one has 39 stops, with no wild and its bonus at position 15.
			int[] arrReelOne = new int[] { symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[8] };
			// Reel two has 41 stops, with wilds at positions 8 and 28, so a wild fills 2 of 41
			// stops. Reels three and four follow the same layout.
			int[] arrReelTwo = new int[] { symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[12] };
			int[] arrReelThree = new int[] { symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[12] };
			int[] arrReelFour = new int[] { symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[11] };
			// Reel five has 39 stops and no wild, like reel one.
			int[] arrReelFive = new int[] { symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[12] };

			// Each reel gets its array and the array's length as its stop count, so every stop is
			// used. slotReels[4] must exist.
			slotReels[0].InitReelStrip(arrReelOne, arrReelOne.Length);
			slotReels[1].InitReelStrip(arrReelTwo, arrReelTwo.Length);
			slotReels[2].InitReelStrip(arrReelThree, arrReelThree.Length);
			slotReels[3].InitReelStrip(arrReelFour, arrReelFour.Length);
			slotReels[4].InitReelStrip(arrReelFive, arrReelFive.Length);
		}

		/// <summary>
		/// Installs the five free-spin strips: as the base ones, with a wild multiplier on reels 2
		/// to 4.
		/// </summary>
		public override void SetFreeSpinReelProbs(SlotReel[] slotReels)
		{
			// Free-spin reel one has 39 stops, with no wild or multiplier and its bonus again at
			// position 15.
			int[] arrReelOne = new int[] { symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[42], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15] };
			// Free-spin reels two to four have 42 stops each. They carry wilds at positions 8 and
			// 29 and the multiplier at 21, one stop more than the base reels.
			int[] arrReelTwo = new int[] { symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[8], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[1], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[13] };
			int[] arrReelThree = new int[] { symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[1], symbolImageIndices[11], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[16] };
			int[] arrReelFour = new int[] { symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[42], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[1], symbolImageIndices[10], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[15], symbolImageIndices[0], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[16] };
			// Free-spin reel five has 39 stops, with no wild or multiplier.
			int[] arrReelFive = new int[] { symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[8], symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[16], symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[15] };

			// Replaces whatever strips the reels held, so the base set must be installed again
			// through SetReelProbs when free play ends.
			slotReels[0].InitReelStrip(arrReelOne, arrReelOne.Length);
			slotReels[1].InitReelStrip(arrReelTwo, arrReelTwo.Length);
			slotReels[2].InitReelStrip(arrReelThree, arrReelThree.Length);
			slotReels[3].InitReelStrip(arrReelFour, arrReelFour.Length);
			slotReels[4].InitReelStrip(arrReelFive, arrReelFive.Length);
		}

		/// <summary>
		/// Each row gives the pays for 1 to 5 of a kind.
		/// </summary>
		public override void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			// The wild has the richest row. Three wilds pay 100, four pay 400 and five pay 2000,
			// while one or two pay 0.
			AddSymbolPay(symbolImageIndices[0], 0, 0, 100, 400, 2000);
			// The line symbols pay in falling order from A (id 8) down. For example, three of id
			// 10 pay 30 and five pay 400.
			AddSymbolPay(symbolImageIndices[8], 0, 0, 50, 200, 1000);
			AddSymbolPay(symbolImageIndices[9], 0, 0, 40, 150, 600);
			AddSymbolPay(symbolImageIndices[10], 0, 0, 30, 100, 400);
			AddSymbolPay(symbolImageIndices[11], 0, 0, 25, 75, 250);
			AddSymbolPay(symbolImageIndices[12], 0, 0, 20, 50, 200);
			AddSymbolPay(symbolImageIndices[13], 0, 0, 15, 40, 150);
			AddSymbolPay(symbolImageIndices[14], 0, 0, 10, 30, 125);
			AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 20, 100);
			// Ids 15 and 16 pay the same. Ids 1 and 42 get no pay row here.
			AddSymbolPay(symbolImageIndices[16], 0, 0, 5, 20, 100);

			// Copies every registered pay into the game's table (MAX_SYMBOL_COUNT by reels).
			for (int nRow = 0; nRow < MAX_SYMBOL_COUNT; nRow++)
			{
				// The columns stop at m_iNumberOfReels, so the table holds as many counts as the
				// game has reels, reading from one of a kind upward.
				for (int nColumn = 0; nColumn < m_iNumberOfReels; nColumn++)
				{
					// Every cell is written from GetSymbolPay, including rows of symbols that were
					// never registered, so the table is fully overwritten on each call.
					slotGameSymbolPays[nRow, nColumn] = GetSymbolPay(nRow, nColumn);
				}
			}
		}
	}
}
