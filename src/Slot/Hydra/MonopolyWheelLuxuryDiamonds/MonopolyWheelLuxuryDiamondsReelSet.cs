/*
 * Works out the payout of one payline for this game before falling back to the general reel-set
 * rules. A line with any cherry pays from the math model's cherry scatter table, with the wild
 * multipliers combined. A line whose wild count equals the reel count pays from the model's
 * mixed-wild table. A line mixing bar kinds with at most one wild pays from the model's mixed-bar
 * table, and everything else goes to the base class. Private helpers count and find symbols by
 * scanning the payline list by symbol index.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
	public class MonopolyWheelLuxuryDiamondsReelSet : HydraReelSet
	{
		private MonopolyLuxuryDiamondsMathModel luxDiamondsMathModel;

		public MonopolyWheelLuxuryDiamondsReelSet(MonopolyLuxuryDiamondsMathModel _luxDiamondsMathModel)
		{
			this.luxDiamondsMathModel = _luxDiamondsMathModel;
		}

		public override void SetPaylinePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
			int cherryCount = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_CHERRYS, paylineSymbols);
			int wild2xCount = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_2X, paylineSymbols);
			int wild3xCount = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_3X, paylineSymbols);
			// Cherries are checked before every other rule, so even one cherry sends the line
			// through the cherry scatter table.
			if (cherryCount > 0)
			{
				int multiplier = 1;
				HydraSymbol hydraSymbol = this.GetFirstSymbolOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_CHERRYS, paylineSymbols);
				int mixedWildPay = this.luxDiamondsMathModel.GetCherryLineScatter(cherryCount, wild2xCount, wild3xCount);
				// The loop walks backward so that removing a symbol that is neither a cherry nor a
				// wild does not shift indices still to be visited. Each kept symbol's payline
				// multiplier is multiplied or added into the total, depending on that symbol's own
				// setting.
				for (int j = paylineSymbols.Size() - 1; j > -1; j--)
				{
					if (paylineSymbols.At(j).GetIndex() != MonopolyLuxuryDiamondsSlotEnums.SYMBOL_CHERRYS && paylineSymbols.At(j).GetIndex() != MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_2X && paylineSymbols.At(j).GetIndex() != MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_3X)
					{
						paylineSymbols.RemoveAt(j);
					}
					else
					{
						HydraSymbol symbol = paylineSymbols.At(j);
						if (symbol.MultiplierIsMultiplicative())
						{
							multiplier *= symbol.GetPaylineMultiplier();
						}
						else
						{
							multiplier += symbol.GetPaylineMultiplier();
						}
					}
				}
				this.CreateNewPayline(hydraSymbol, cherryCount + wild2xCount + wild3xCount, multiplier, mixedWildPay, paylineSymbols, payline);
			}
			else if (wild3xCount + wild2xCount == this.GetNumberOfReels())
			{
				// Reached when the combined 2x and 3x wild count equals the number of reels.
				int multiplier = 1;
				int index = (wild3xCount >= wild2xCount) ? 0 : 1;
				HydraSymbol hydraSymbol = this.GetFirstSymbolOnPayline(index, paylineSymbols);
				// The counts sent to the mixed-wild table are normalised. Any mix becomes 2 and 1,
				// all-2x becomes 1 and 2, and all-3x keeps its real counts. For example, with
				// three reels, one 3x wild and two 2x wilds are looked up as 2 and 1.
				if (wild3xCount > 0 && wild3xCount < this.GetNumberOfReels())
				{
					wild3xCount = 2;
					wild2xCount = 1;
				}
				else if (wild2xCount == this.GetNumberOfReels())
				{
					wild3xCount = 1;
					wild2xCount = 2;
				}
				int mixedWildPay = this.luxDiamondsMathModel.GetMixedWildPay(wild3xCount, wild2xCount);
				this.CreateNewPayline(hydraSymbol, wild3xCount + wild2xCount, multiplier, mixedWildPay, paylineSymbols, payline);
			}
			else
			{
				int mixedBarPay;
				// Only lines with fewer than two wilds qualify, and a mixed-bar pay of zero means
				// the line is not a mixed bar win.
				if (wild3xCount + wild2xCount < 2 && (mixedBarPay = this.GetMixedBarPay(paylineSymbols, wild3xCount + wild2xCount)) != 0)
				{
					HydraSymbol hydraSymbol = paylineSymbols.At(0);
					int bar1Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_BAR, paylineSymbols);
					int bar2Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_2BAR, paylineSymbols);
					int bar3Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_3BAR, paylineSymbols);
					int wheelBar1Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_BAR1_WHEEL, paylineSymbols);
					int wheelBar2Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_BAR2_WHEEL, paylineSymbols);
					int wheelBar3Count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_BAR3_WHEEL, paylineSymbols);
					int barTotal = bar1Count + bar2Count + bar3Count + wheelBar1Count + wheelBar2Count + wheelBar3Count;
					// Each 3x wild adds 2 and each 2x wild adds 1 to a base of 1, and the table
					// pay is scaled by the result. For example, one 3x wild gives a multiplier of
					// 3 and three times the mixed-bar pay.
					this.CreateNewPayline(hydraSymbol, barTotal + wild2xCount + wild3xCount, 1 + 2 * wild3xCount + wild2xCount, mixedBarPay * (1 + 2 * wild3xCount + wild2xCount), paylineSymbols, payline);
				}
				else
				{
					base.SetPaylinePayout(paylineSymbols, payline);
				}
			}
		}

		private int GetMixedBarPay(PhantomArrayList<HydraSymbol> paylineSymbols, int iWildCount)
		{
			// BARS is read as two rows of three symbol indices, and counts in the same column are
			// summed across both rows.
			int rowCount = 2;
			int[] columnCounts = new int[3];
			int barTotal = 0;
			for (int i = 0; i < rowCount; i++)
			{
				for (int j = 0; j < columnCounts.Length; j++)
				{
					int count = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.BARS[i][j], paylineSymbols);
					columnCounts[j] += count;
					barTotal += count;
					// A column that alone fills every non-wild position marks a single-kind line,
					// so 0 is returned to leave it to the other pay rules.
					if (columnCounts[j] == this.GetNumberOfReels() - iWildCount)
					{
						return 0;
					}
				}
			}
			// Otherwise the pay depends only on the total count of bars plus wilds.
			return this.luxDiamondsMathModel.GetMixedBarPay(barTotal + iWildCount);
		}

		public override int GetMultiplierForPayline(PhantomArrayList<HydraSymbol> paylineSymbols, int winningSymbolCount)
		{
			if (this.IsPaylineOnlyWilds(paylineSymbols) || this.IsPaylineNoWilds(paylineSymbols))
			{
				return base.GetMultiplierForPayline(paylineSymbols, winningSymbolCount);
			}
			return base.GetMultiplierForPayline(paylineSymbols, winningSymbolCount);
		}

		private bool IsPaylineOnlyWilds(PhantomArrayList<HydraSymbol> pList_PaylineSymbols)
		{
			return this.GetWildsTotalOnPayline(pList_PaylineSymbols, pList_PaylineSymbols.Size());
		}

		private bool IsPaylineNoWilds(PhantomArrayList<HydraSymbol> pList_PaylineSymbols)
		{
			return this.GetWildsTotalOnPayline(pList_PaylineSymbols, 0);
		}

		private bool GetWildsTotalOnPayline(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int nCount)
		{
			int wild2xCount = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_2X, pList_PaylineSymbols);
			int wild3xCount = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.SYMBOL_WILD_3X, pList_PaylineSymbols);
			return wild2xCount + wild3xCount == nCount;
		}

		private int GetNumSymbolsOnPayline(int nSymbolIndex, PhantomArrayList<HydraSymbol> paylineSymbols)
		{
			int count = 0;
			for (int i = 0; i < paylineSymbols.Size(); i++)
			{
				if (paylineSymbols.At(i).GetIndex() == nSymbolIndex)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Returns the first symbol with the given index, or null when none is on the line.
		/// </summary>
		private HydraSymbol GetFirstSymbolOnPayline(int nSymbolIndex, PhantomArrayList<HydraSymbol> paylineSymbols)
		{
			HydraSymbol result = null;
			for (int i = 0; i < paylineSymbols.Size(); i++)
			{
				result = paylineSymbols.At(i);
				if (result.GetIndex() == nSymbolIndex)
				{
					return result;
				}
			}
			return null;
		}
	}
}
