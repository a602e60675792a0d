/*
 * Works out scatter wins after a spin. For each scatter symbol type in reel 0's symbol list,
 * SetScatterPayout counts matching images in the visible rows of every reel and prices that count
 * against the total bet. It then records a winning line listing every visible position of that
 * symbol. The constructor flag chooses whether each scatter type pays on its own or only the
 * single highest pay is kept.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
	public class QuickHitPlatinumReelSet : HydraReelSet
	{
		protected bool bAllowMultipleScatterPays;

		public QuickHitPlatinumReelSet(bool _bAllowMultipleScatterPays)
		{
			bAllowMultipleScatterPays = _bAllowMultipleScatterPays;
		}

		public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			int iSymbol = 0;
			HydraSymbol[] pListSymbols = pListReels[0].pListSymbols;
			PhantomArrayList<HydraSymbol> pListScatterSymbols = new PhantomArrayList<HydraSymbol>();
			// Candidate scatter types come from reel 0's symbol list rather than from what landed;
			// if no scatter type is defined there, the method returns with no win.
			for (iSymbol = 0; iSymbol < pListSymbols.Length; iSymbol++)
			{
				if (pListSymbols[iSymbol] != null && pListSymbols[iSymbol].IsScatterSymbol())
				{
					pListScatterSymbols.Add(pListSymbols[iSymbol]);
				}
			}
			if (pListScatterSymbols.Size() == 0)
			{
				return;
			}
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			for (iSymbol = 0; iSymbol < pListScatterSymbols.Size(); iSymbol++)
			{
				HydraSymbol hydraSymbol = pListScatterSymbols.At(iSymbol);
				bool bMustBeAdjacent = hydraSymbol.ScatterPayMustBeAdjacent();
				int iReel = 0;
				int iRow = 0;
				PhantomArrayList<HydraSymbol> pListMatchingSymbols = new PhantomArrayList<HydraSymbol>();
				int iScatterCount = 0;
				for (iReel = 0; iReel < GetNumberOfReels(); iReel++)
				{
					bool bFoundOnReel = false;
					// Rows 1 to iVisibleRowCount are scanned, and row 0 is skipped.
					for (iRow = 1; iRow < pListReels[iReel].iVisibleRowCount + 1; iRow++)
					{
						HydraSymbol hydraSymbolImage = GetHydraSymbolImage(iReel, iRow);
						if (hydraSymbolImage.IsScatterSymbol() && hydraSymbolImage.GetIndex() == hydraSymbol.GetIndex())
						{
							bFoundOnReel = true;
							pListMatchingSymbols.Add(hydraSymbolImage);
							iScatterCount++;
							// A symbol that counts once per reel adds at most 1 per reel, however
							// many copies landed there.
							if (hydraSymbolImage.CountOneScatterPerReel())
							{
								break;
							}
						}
					}
					// With adjacency required, counting stops at the first reel without a match:
					// scatters on reels 0, 1 and 3 count as 2, or as 3 without adjacency.
					if (bMustBeAdjacent && !bFoundOnReel)
					{
						break;
					}
				}
				if (bAllowMultipleScatterPays)
				{
					// In multi-pay mode each type starts from an empty line. Otherwise one line is
					// shared, and only a larger pay replaces it.
					winningLineInfo = new WinningLineInfo();
				}
				int iPaylineMultiplier = 1;
				if (PaylineUsesMultiplierForPayout(pListMatchingSymbols, -1))
				{
					iPaylineMultiplier = GetMultiplierForPayout();
				}
				// Hidden scatters are added to the count before pricing: 3 seen plus 0 hidden,
				// with a symbol pay of 5, a total bet of 100 and a multiplier of 1, gives 500.
				long lPay = hydraSymbol.GetSymbolPay(iScatterCount + nHiddenScatterSymbols) * totalBet * iPaylineMultiplier;
				if (lPay > 0 && lPay > winningLineInfo.creditsWon)
				{
					winningLineInfo.SetWinningHydraSymbol(hydraSymbol);
					winningLineInfo.SetSymbolsInPayline(pListMatchingSymbols);
					winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
					winningLineInfo.paylineIndex = -1;
					winningLineInfo.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1f);
					winningLineInfo.creditsWon = lPay;
					winningLineInfo.winningSymbolCount = iScatterCount;
					winningLineInfo.ClearWinningSymbols();
					winningLineInfo.AddWinningSymbol(hydraSymbol.GetIndex());
					winningLineInfo.iPaylineMultiplier = iPaylineMultiplier;
					// Symbols of interest include every visible position showing this symbol index
					// on any reel, even past the reel where an adjacency rule stopped the count.
					for (int i = 0; i < pListReels.Size(); i++)
					{
						for (int j = 1; j <= pListReels[i].iVisibleRowCount; j++)
						{
							if (GetSymbolImageIndex(i, j) == hydraSymbol.GetIndex())
							{
								winningLineInfo.AddSymbolOfInterest(i, j);
							}
						}
					}
					winningLineInfo.text = GetLinePayTextForPayline(-1, lPay, GetMultiplierForPayout());
					if (bAllowMultipleScatterPays)
					{
						AddWinningLine(winningLineInfo);
						// During a free-spin win offset calculation, the line is still added but
						// no scatter-pay event is sent.
						if (!bCalculatingFreeSpinWinOffset)
						{
							SlotEventDispatcher.Broadcast(new SlotEventScatterPay(iScatterCount, doingFreeSpins, winningLineInfo.creditsWon));
						}
					}
				}
			}
			// Single-pay mode adds only the best line found, once, after all types are checked.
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
