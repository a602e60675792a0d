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

		/// <summary>
		/// Rules are tried in order: any index-5 symbol wins first, then lines filled entirely by
		/// indices 0 and 1, then mixed bars with fewer than two of those, and otherwise the base
		/// rules.
		/// </summary>
		public override void SetPaylinePayout(PhantomArrayList<HydraSymbol> paylineSymbols, int payline)
		{
			int numSymbolsOnPayline = this.GetNumSymbolsOnPayline(5, paylineSymbols);
			int numSymbolsOnPayline2 = this.GetNumSymbolsOnPayline(1, paylineSymbols);
			int numSymbolsOnPayline3 = this.GetNumSymbolsOnPayline(0, paylineSymbols);
			if (numSymbolsOnPayline > 0)
			{
				int num = 1;
				HydraSymbol hydraSymbol = this.GetFirstSymbolOnPayline(5, paylineSymbols);
				int mixedWildPay = this.luxDiamondsMathModel.GetCherryLineScatter(numSymbolsOnPayline, numSymbolsOnPayline2, numSymbolsOnPayline3);
				// Walks backwards so RemoveAt never shifts an entry not yet visited. Only indices
				// 5, 1 and 0 stay. Multipliers fold in visit order, so mixing kinds matters: 1,
				// then +2, then x3 gives 9; the reverse order gives 5.
				for (int j = paylineSymbols.Size() - 1; j > -1; j--)
				{
					if (paylineSymbols.At(j).GetIndex() != 5 && paylineSymbols.At(j).GetIndex() != 1 && paylineSymbols.At(j).GetIndex() != 0)
					{
						paylineSymbols.RemoveAt(j);
					}
					else
					{
						HydraSymbol hydraSymbol2 = paylineSymbols.At(j);
						if (hydraSymbol2.MultiplierIsMultiplicative())
						{
							num *= hydraSymbol2.GetPaylineMultiplier();
						}
						else
						{
							num += hydraSymbol2.GetPaylineMultiplier();
						}
					}
				}
				this.CreateNewPayline(hydraSymbol, numSymbolsOnPayline + numSymbolsOnPayline2 + numSymbolsOnPayline3, num, mixedWildPay, paylineSymbols, payline);
			}
			else if (numSymbolsOnPayline3 + numSymbolsOnPayline2 == this.GetNumberOfReels())
			{
				int num = 1;
				// Ties go to index 0.
				int index = (numSymbolsOnPayline3 >= numSymbolsOnPayline2) ? 0 : 1;
				HydraSymbol hydraSymbol = this.GetFirstSymbolOnPayline(index, paylineSymbols);
				// Collapses the counts to fixed table keys. Some but not all index 0 becomes
				// (2,1), all index 1 becomes (1,2), and all index 0 stays as counted. With 5
				// reels, 3 and 2 become (2,1), so 3 is the count passed on.
				if (numSymbolsOnPayline3 > 0 && numSymbolsOnPayline3 < this.GetNumberOfReels())
				{
					numSymbolsOnPayline3 = 2;
					numSymbolsOnPayline2 = 1;
				}
				else if (numSymbolsOnPayline2 == this.GetNumberOfReels())
				{
					numSymbolsOnPayline3 = 1;
					numSymbolsOnPayline2 = 2;
				}
				int mixedWildPay = this.luxDiamondsMathModel.GetMixedWildPay(numSymbolsOnPayline3, numSymbolsOnPayline2);
				this.CreateNewPayline(hydraSymbol, numSymbolsOnPayline3 + numSymbolsOnPayline2, num, mixedWildPay, paylineSymbols, payline);
			}
			else
			{
				int mixedBarPay;
				// The multiplier is 1, plus 2 per index 0, plus 1 per index 1. One index 0 gives
				// x3, and the pay is scaled by the same factor.
				if (numSymbolsOnPayline3 + numSymbolsOnPayline2 < 2 && (mixedBarPay = this.GetMixedBarPay(paylineSymbols, numSymbolsOnPayline3 + numSymbolsOnPayline2)) != 0)
				{
					HydraSymbol hydraSymbol = paylineSymbols.At(0);
					int numSymbolsOnPayline4 = this.GetNumSymbolsOnPayline(6, paylineSymbols);
					int numSymbolsOnPayline5 = this.GetNumSymbolsOnPayline(4, paylineSymbols);
					int numSymbolsOnPayline6 = this.GetNumSymbolsOnPayline(3, paylineSymbols);
					int numSymbolsOnPayline7 = this.GetNumSymbolsOnPayline(10, paylineSymbols);
					int numSymbolsOnPayline8 = this.GetNumSymbolsOnPayline(9, paylineSymbols);
					int numSymbolsOnPayline9 = this.GetNumSymbolsOnPayline(8, paylineSymbols);
					int num2 = numSymbolsOnPayline4 + numSymbolsOnPayline5 + numSymbolsOnPayline6 + numSymbolsOnPayline7 + numSymbolsOnPayline8 + numSymbolsOnPayline9;
					this.CreateNewPayline(hydraSymbol, num2 + numSymbolsOnPayline2 + numSymbolsOnPayline3, 1 + 2 * numSymbolsOnPayline3 + numSymbolsOnPayline2, mixedBarPay * (1 + 2 * numSymbolsOnPayline3 + numSymbolsOnPayline2), paylineSymbols, payline);
				}
				else
				{
					base.SetPaylinePayout(paylineSymbols, payline);
				}
			}
		}

		/// <summary>
		/// Sums BARS[i][j] counts column by column across the two rows. The pay is keyed on all
		/// counted bar symbols plus wilds.
		/// </summary>
		private int GetMixedBarPay(PhantomArrayList<HydraSymbol> paylineSymbols, int iWildCount)
		{
			int num = 2;
			int[] array = new int[3];
			int num2 = 0;
			for (int i = 0; i < num; i++)
			{
				for (int j = 0; j < array.Length; j++)
				{
					int numSymbolsOnPayline = this.GetNumSymbolsOnPayline(MonopolyLuxuryDiamondsSlotEnums.BARS[i][j], paylineSymbols);
					array[j] += numSymbolsOnPayline;
					num2 += numSymbolsOnPayline;
					// If one column alone fills every non-wild position, this returns 0 and the
					// line falls back to the base rules.
					if (array[j] == this.GetNumberOfReels() - iWildCount)
					{
						return 0;
					}
				}
			}
			return this.luxDiamondsMathModel.GetMixedBarPay(num2 + iWildCount);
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
			int numSymbolsOnPayline = this.GetNumSymbolsOnPayline(1, pList_PaylineSymbols);
			int numSymbolsOnPayline2 = this.GetNumSymbolsOnPayline(0, pList_PaylineSymbols);
			return numSymbolsOnPayline + numSymbolsOnPayline2 == nCount;
		}

		private int GetNumSymbolsOnPayline(int nSymbolIndex, PhantomArrayList<HydraSymbol> paylineSymbols)
		{
			int num = 0;
			for (int i = 0; i < paylineSymbols.Size(); i++)
			{
				if (paylineSymbols.At(i).GetIndex() == nSymbolIndex)
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Returns null when the index is absent. Callers here only ask for an index they have
		/// already counted.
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
