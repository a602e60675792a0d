/*
 * Computes ways pays for this game, where diamond symbols act as multiplying wilds. When no reel
 * shows a diamond, the base anyway-pays calculation runs unchanged. Otherwise each paying symbol
 * is scored twice and each non-zero result becomes its own winning line. The first pass lets reels
 * holding diamonds count only their diamonds with their wild multipliers; the second counts that
 * symbol without the diamonds. A final pass drops the first line for symbol type 13 that contains
 * a diamond. Scatter pays are also computed here, from the visible scatters.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity
{
	public class DiamondEternityHydraReelSet : HydraReelSet
	{
		public DiamondEternityHydraReelSet()
		{
		}

		public override void DoAnywayPayPayouts()
		{
			Int32 i = 0;
			Boolean hasDiamond = false;
			// Stops at the first reel holding a diamond; hasDiamond is true only if some reel has
			// one.
			for (i = 0; i < this.GetNumberOfReels(); i++)
			{
				hasDiamond = this.HasSymbolOfInterest(i, DiamondEternitySlotGame.SYMBOL_DIAMOND);
				if (hasDiamond)
				{
					break;
				}
			}
			if (!hasDiamond)
			{
				base.DoAnywayPayPayouts();
			}
			else
			{
				for (i = 0; i < this.pList_PayingHydraSymbols.Size(); i++)
				{
					HydraSymbol pPayingSymbol = this.pList_PayingHydraSymbols[i];
					// Paying symbols are walked in list order, so reaching a scatter that does not
					// also pay as a line ends the whole calculation, including the removal step at
					// the end.
					if (pPayingSymbol.IsScatterSymbol() && !this.bScattersAreLinesAlso)
					{
						return;
					}
					System.Int32 j = i - 1;
					Boolean isTallForm = false;
					// A symbol is skipped when it reports any earlier paying symbol's index as one
					// of its tall forms.
					if (i > 0)
					{
						for (j = i - 1; j >= 0; j--)
						{
							if (pPayingSymbol.SymbolIsTallSymbol(this.pList_PayingHydraSymbols.At(j).GetIndex()))
							{
								isTallForm = true;
							}
						}
					}
					if (!isTallForm)
					{
						this.CalculateWinningLineForPayingSymbol(pPayingSymbol, true);
						this.CalculateWinningLineForPayingSymbol(pPayingSymbol, false);
					}
				}
			}
			this.RemoveAlterWithDiamondPayline();
		}

		private Boolean HasSymbolOfInterest(System.Int32 iReelId, System.Int32 symbolIndex)
		{
			return this.GetNumberOfSymbolsOnReel(iReelId, symbolIndex) > 0;
		}

		private void CalculateWinningLineForPayingSymbol(HydraSymbol pPayingSymbol, Boolean wildPayline)
		{
			Int32 i = 0;
			Int32 numberOfReels = 0;
			System.Int32[] reelCounts = new System.Int32[this.GetNumberOfReels()];
			System.Int32[] wildExtraCounts = new System.Int32[this.GetNumberOfReels()];
			for (Int32 j = 0; j < wildExtraCounts.Length; j++)
			{
				wildExtraCounts[j] = 0;
			}
			PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
			List<SlotSymbolPosition> positions = new List<SlotSymbolPosition>();
			// Pay is looked up by the count of reels with the paying symbol, and only reels 0
			// through that count minus one are inspected. A pay of 0 produces no line.
			numberOfReels = this.GetNumberOfReelsWithPayingSymbols(pPayingSymbol);
			if (numberOfReels > 0)
			{
				System.Int32 symbolPay = pPayingSymbol.GetSymbolPay(numberOfReels);
				if (symbolPay != 0)
				{
					for (i = 0; i < numberOfReels; i++)
					{
						// In the wild pass, a reel with diamonds counts only its diamonds. In the
						// other pass, and on diamond-free reels, diamonds are subtracted from the
						// paying-symbol count, so a reel whose paying symbols are all diamonds
						// counts 0 and makes ways 0.
						if (wildPayline && this.HasSymbolOfInterest(i, DiamondEternitySlotGame.SYMBOL_DIAMOND))
						{
							reelCounts[i] = this.GetNumberOfSymbolsOnReel(i, DiamondEternitySlotGame.SYMBOL_DIAMOND);
						}
						else
						{
							reelCounts[i] = this.GetNumberOfPayingSymbolsOnReel(i, pPayingSymbol) - this.GetNumberOfSymbolsOnReel(i, DiamondEternitySlotGame.SYMBOL_DIAMOND);
						}
						for (Int32 k = 1; k <= this.GetNumberOfVisibleRowsForReel(i); k++)
						{
							HydraSymbol hydraSymbol = this.GetHydraSymbolImage(i, k);
							if (wildPayline && this.HasSymbolOfInterest(i, DiamondEternitySlotGame.SYMBOL_DIAMOND))
							{
								if (hydraSymbol.GetIndex() == DiamondEternitySlotGame.SYMBOL_DIAMOND)
								{
									System.Int32 wildOnlyMultiplier = hydraSymbol.GetWildOnlyMultiplier();
									// wildExtraCounts adds (multiplier - 1) to that reel's count: one 3x
									// wild gives 1 + 2 = 3 ways. Only the last such wild on a reel
									// is kept.
									if (wildOnlyMultiplier >= 2)
									{
										wildExtraCounts[i] = wildOnlyMultiplier - 1;
									}
									winningSymbols.Add(hydraSymbol);
									positions.Add(new SlotSymbolPosition(i, k));
								}
							}
							else if (pPayingSymbol.GetIndex() == hydraSymbol.GetIndex() || hydraSymbol.SymbolIsTallSymbol(pPayingSymbol.GetIndex()) || (hydraSymbol.GetIndex() != 12 && hydraSymbol.SymbolIsWild() && pPayingSymbol.WildsCountAsThis()))
							{
								winningSymbols.Add(hydraSymbol);
								positions.Add(new SlotSymbolPosition(i, k));
							}
						}
					}
					// Reel 0 takes its count without its multiplier bonus, while later reels add
					// wildExtraCounts.
					System.Int32 ways = reelCounts[0];
					for (i = 1; i < numberOfReels; i++)
					{
						ways *= reelCounts[i] + wildExtraCounts[i];
					}
					System.Int64 payout = (System.Int64)symbolPay * ((System.Int64)ways * this.m_iBetPerLine);
					if (payout > 0L)
					{
						payout *= (System.Int64)this.GetMultiplierForPayout();
						WinningLineInfo winningLineInfo = new WinningLineInfo();
						winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
						winningLineInfo.paylineIndex = pPayingSymbol.GetIndex();
						winningLineInfo.winningSymbolCount = winningSymbols.Size();
						winningLineInfo.iNumberOfUniquePaylines = ways;
						if (this.bUseCombinationPaysText)
						{
							winningLineInfo.text = this.GetCombinationPaysText(payout, winningLineInfo.iNumberOfUniquePaylines, symbolPay, this.GetMultiplierForPayout(), this.GetMultiplierForPayline(winningSymbols, winningSymbols.Size()));
						}
						else
						{
							// Without combination text, the line text shows the payout multiplier
							// times the number of ways.
							winningLineInfo.text = this.getLinePayForPayline(-1, payout, this.GetMultiplierForPayout() * ways);
						}
						winningLineInfo.creditsWon = payout;
						winningLineInfo.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);
						winningLineInfo.SetSymbolsInPayline(winningSymbols);
						winningLineInfo.SetSlotSymbolPositionsForWinningSymbols(positions);
						if (winningSymbols != null && winningSymbols.Size() > 0)
						{
							winningLineInfo.SetWinningHydraSymbol(winningSymbols[0]);
						}
						winningLineInfo.AddWinningSymbol(pPayingSymbol.GetIndex());
						for (Int32 l = 0; l < positions.Count; l++)
						{
							winningLineInfo.AddSymbolOfInterest(positions[l].reel, positions[l].row);
						}
						this.AddWinningLine(winningLineInfo);
					}
				}
			}
		}

		private void RemoveAlterWithDiamondPayline()
		{
			Int32 i = 0;
			Int32 j = 0;
			PhantomArrayList<WinningLineInfo> currentWinningLines = this.GetCurrentWinningLines();
			WinningLineInfo winningLineInfo;
			System.Int32 removeIndex = -1;
			// Only the first type-13 line holding a diamond is removed; later matches stay.
			if (currentWinningLines.Size() > 0)
			{
				for (i = 0; i < currentWinningLines.Count; i++)
				{
					winningLineInfo = currentWinningLines.At(i);
					if (winningLineInfo.IsWinningSymbolType(13))
					{
						for (j = 0; j < winningLineInfo.GetSymbolsInPayline().Count; j++)
						{
							if (winningLineInfo.GetSymbolsInPayline().At(j).GetIndex() == DiamondEternitySlotGame.SYMBOL_DIAMOND)
							{
								removeIndex = i;
								break;
							}
						}
						if (removeIndex != -1)
						{
							break;
						}
					}
				}
				if (removeIndex != -1)
				{
					currentWinningLines.RemoveAt(removeIndex);
				}
			}
		}

		public override void SetScatterPayout(System.Int64 totalBet, System.Int64 betPerLine, Boolean doingFreeSpins)
		{
			Int32 i = 0;
			Int32 j = 0;
			Int32 k = 0;
			List<SlotSymbolPosition> list = new List<SlotSymbolPosition>();
			// The scatter type is the first scatter found in reel 0's symbol list. If there is
			// none, no scatter pay is made.
			HydraSymbol[] pListSymbols = this.pListReels[0].pListSymbols;
			HydraSymbol hydraSymbol = null;
			for (i = 0; i < pListSymbols.Length; i++)
			{
				if (pListSymbols[i] != null && pListSymbols[i].IsScatterSymbol())
				{
					hydraSymbol = pListSymbols[i];
					break;
				}
			}
			if (hydraSymbol == null)
			{
				return;
			}
			Boolean mustBeAdjacent = hydraSymbol.ScatterPayMustBeAdjacent();
			PhantomArrayList<HydraSymbol> scatterSymbols = new PhantomArrayList<HydraSymbol>();
			HydraSymbol item;
			Int32 scatterCount = 0;
			for (j = 0; j < this.GetNumberOfReels(); j++)
			{
				Boolean foundOnReel = false;
				// Visible rows are 1-based, and symbols with index 0 are counted along with true
				// scatters. CountOneScatterPerReel stops at the first find on a reel, and the
				// adjacency rule ends the count at the first reel without one.
				for (k = 1; k < this.pListReels[j].iVisibleRowCount + 1; k++)
				{
					item = this.GetHydraSymbolImage(j, k);
					if (item.IsScatterSymbol() || item.GetIndex() == 0)
					{
						foundOnReel = true;
						scatterSymbols.Add(item);
						list.Add(new SlotSymbolPosition(j, k));
						scatterCount++;
						if (item.CountOneScatterPerReel())
						{
							break;
						}
					}
				}
				if (mustBeAdjacent && !foundOnReel)
				{
					break;
				}
			}
			WinningLineInfo winningLineInfo = new WinningLineInfo();
			System.Int32 multiplier = 1;
			if (this.PaylineUsesMultiplierForPayout(scatterSymbols, -1))
			{
				multiplier = this.GetMultiplierForPayout();
			}
			// Hidden scatters add to the visible count when looking up the pay, which scales with
			// the total bet rather than the bet per line.
			System.Int64 payout = (System.Int64)hydraSymbol.GetSymbolPay(scatterCount + this.nHiddenScatterSymbols) * totalBet * (System.Int64)multiplier;
			if (payout > 0L)
			{
				winningLineInfo.SetWinningHydraSymbol(hydraSymbol);
				winningLineInfo.SetSymbolsInPayline(scatterSymbols);
				winningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				winningLineInfo.paylineIndex = -1;
				winningLineInfo.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);
				winningLineInfo.creditsWon = payout;
				winningLineInfo.winningSymbolCount = scatterCount;
				winningLineInfo.ClearWinningSymbols();
				winningLineInfo.AddWinningSymbol(hydraSymbol.GetIndex());
				winningLineInfo.iPaylineMultiplier = multiplier;
				winningLineInfo.SetSlotSymbolPositionsForWinningSymbols(list);
				// Highlighted positions are every visible symbol whose index equals the scatter
				// type, which can differ from the counted positions in list.
				for (Int32 l = 0; l < this.pListReels.Size(); l++)
				{
					for (Int32 m = 1; m <= this.pListReels[l].iVisibleRowCount; m++)
					{
						if (this.GetSymbolImageIndex(l, m) == hydraSymbol.GetIndex())
						{
							winningLineInfo.AddSymbolOfInterest(l, m);
						}
					}
				}
				winningLineInfo.text = this.getLinePayForPayline(-1, payout, multiplier);
				this.AddWinningLine(winningLineInfo);
				// No scatter event is broadcast while a free-spin win offset is being calculated.
				if (!this.bCalculatingFreeSpinWinOffset)
				{
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterCount, doingFreeSpins, winningLineInfo.creditsWon));
				}
			}
		}
	}
}
