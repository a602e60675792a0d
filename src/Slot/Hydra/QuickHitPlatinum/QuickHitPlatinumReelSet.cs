namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
	public class QuickHitPlatinumReelSet : HydraReelSet
	{
		protected bool bAllowMultipleScatterPays;

		public QuickHitPlatinumReelSet(bool _bAllowMultipleScatterPays)
		{
			bAllowMultipleScatterPays = _bAllowMultipleScatterPays;
		}

		/// <summary>
		/// Scatter types are taken from the symbols on reel 0. Each type is counted across all
		/// reels, and either every paying type is added or only the best one, depending on
		/// bAllowMultipleScatterPays.
		/// </summary>
		public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			int num = 0;
			HydraSymbol[] pListSymbols = pListReels[0].pListSymbols;
			PhantomArrayList<HydraSymbol> phantomArrayList = new PhantomArrayList<HydraSymbol>();
			for (num = 0; num < pListSymbols.Length; num++)
			{
				if (pListSymbols[num] != null && pListSymbols[num].IsScatterSymbol())
				{
					phantomArrayList.Add(pListSymbols[num]);
				}
			}
			if (phantomArrayList.Size() == 0)
			{
				return;
			}
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			for (num = 0; num < phantomArrayList.Size(); num++)
			{
				HydraSymbol hydraSymbol = phantomArrayList.At(num);
				bool flag = hydraSymbol.ScatterPayMustBeAdjacent();
				int num2 = 0;
				int num3 = 0;
				PhantomArrayList<HydraSymbol> phantomArrayList2 = new PhantomArrayList<HydraSymbol>();
				int num4 = 0;
				for (num2 = 0; num2 < GetNumberOfReels(); num2++)
				{
					bool flag2 = false;
					// Visible rows are numbered from 1 through iVisibleRowCount.
					for (num3 = 1; num3 < pListReels[num2].iVisibleRowCount + 1; num3++)
					{
						HydraSymbol hydraSymbolImage = GetHydraSymbolImage(num2, num3);
						if (hydraSymbolImage.IsScatterSymbol() && hydraSymbolImage.GetIndex() == hydraSymbol.GetIndex())
						{
							flag2 = true;
							phantomArrayList2.Add(hydraSymbolImage);
							num4++;
							if (hydraSymbolImage.CountOneScatterPerReel())
							{
								break;
							}
						}
					}
					// For scatters that must be adjacent, counting stops at the first reel without
					// one.
					if (flag && !flag2)
					{
						break;
					}
				}
				if (bAllowMultipleScatterPays)
				{
					// With multiple pays, each type gets its own line; otherwise one shared line
					// keeps only the highest pay.
					winningLineInfo = new WinningLineInfo();
				}
				int iPaylineMultiplier = 1;
				if (PaylineUsesMultiplierForPayout(phantomArrayList2, -1))
				{
					iPaylineMultiplier = GetMultiplierForPayout();
				}
				// Hidden scatters add to the visible count when looking up the pay, and the pay
				// scales with the total bet, not the per-line bet.
				long num5 = hydraSymbol.GetSymbolPay(num4 + nHiddenScatterSymbols) * totalBet * iPaylineMultiplier;
				if (num5 > 0 && num5 > winningLineInfo.creditsWon)
				{
					winningLineInfo.SetWinningHydraSymbol(hydraSymbol);
					winningLineInfo.SetSymbolsInPayline(phantomArrayList2);
					winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					winningLineInfo.paylineIndex = -1;
					winningLineInfo.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1f);
					winningLineInfo.creditsWon = num5;
					winningLineInfo.winningSymbolCount = num4;
					winningLineInfo.ClearWinningSymbols();
					winningLineInfo.AddWinningSymbol(hydraSymbol.GetIndex());
					winningLineInfo.iPaylineMultiplier = iPaylineMultiplier;
					for (int i = 0; i < pListReels.Size(); i++)
					{
						for (int j = 1; j <= pListReels[i].iVisibleRowCount; j++)
						{
							// Highlighting marks every matching visible symbol, even those beyond
							// an adjacency break.
							if (GetSymbolImageIndex(i, j) == hydraSymbol.GetIndex())
							{
								winningLineInfo.AddSymbolOfInterest(i, j);
							}
						}
					}
					winningLineInfo.text = GetLinePayTextForPayline(-1, num5, GetMultiplierForPayout());
					if (bAllowMultipleScatterPays)
					{
						AddWinningLine(winningLineInfo);
						if (!bCalculatingFreeSpinWinOffset)
						{
							SlotEventDispatcher.Broadcast(new SlotEventScatterPay(num4, doingFreeSpins, winningLineInfo.creditsWon));
						}
					}
				}
			}
			if (!bAllowMultipleScatterPays && winningLineInfo.creditsWon > 0)
			{
				AddWinningLine(winningLineInfo);
				if (!bCalculatingFreeSpinWinOffset)
				{
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(winningLineInfo.winningSymbolCount, doingFreeSpins, winningLineInfo.creditsWon));
				}
			}
		}
	}
}
