using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD
{
	//<summary>
	//File contains a class that handles the reelset for the Big Red Lantern HD (Luckiest Dragon)
	//Needs to change for custom Scatter payouts. Please see method handling scatter payouts.
	//</summary>
	public class BigRedLanternHDReelSet : HydraAnywayPayReelSet
	{
    	public BigRedLanternHDReelSet() : base() {}

		/// <summary>
		/// Overridden the 'SetScatterPayout'. Counts the scatter symbols on the visible rows of the reels
		/// and pays the scatter symbol's pay for that count, times the bet per line and the multiplier.
		/// 
		/// After calculating payout, set the winningline.
		/// <seealso cref="WinningLineInfo"/>
		/// </summary>
		public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			int i = 0;
			
			//some info required
			HydraSymbol [] symbols = pListReels[0].pListSymbols;
			HydraSymbol scatterSymbol = null;
			for(i = 0; i < symbols.Length; ++i) 
			{
				if(symbols[i] != null && symbols[i].IsScatterSymbol()) 
				{
					scatterSymbol = symbols[i];
					break;
				}
			}
			
			if(scatterSymbol == null) 
			{
				// If there is no scatter symbol, no scatter line is added and no event is sent.
				return;
			} 
			
			bool mustBeAdjacent = scatterSymbol.ScatterPayMustBeAdjacent();
			
			int reelIndex = 0;
			int currentRowIndex = 0;

			//little algorithm to find the scatters
			//we need the set of actual reelpositions to determine payboxes
			PhantomArrayList<HydraSymbol> scatterReelPosition = new PhantomArrayList<HydraSymbol>();
			HydraSymbol currentSymbol;
			int scatterHitCount = 0;
			
			for(reelIndex = 0; reelIndex < GetNumberOfReels(); ++reelIndex) 
			{
				bool isThisReelAWinner = false;
				// Visible rows are counted from 1, so rows 1 to iVisibleRowCount are checked.
				for(currentRowIndex = 1; currentRowIndex < pListReels[reelIndex].iVisibleRowCount + 1; ++currentRowIndex) 
				{
					currentSymbol = GetHydraSymbolImage(reelIndex, currentRowIndex);
					
					if(currentSymbol.IsScatterSymbol()) 
					{
						isThisReelAWinner = true;
						scatterReelPosition.Add(currentSymbol);

						++scatterHitCount;

						//we must have at least one per reel, don't need unnecessary checks
						if(currentSymbol.CountOneScatterPerReel()) 
						{
							break;
						}
					}
				}
				
				//if we need adjacency and this reel is bad, stop
				if(mustBeAdjacent && !isThisReelAWinner) 
					break;
			}
			
			WinningLineInfo winInfo = new WinningLineInfo();

			int multiplier = 1;
			if(PaylineUsesMultiplierForPayout(scatterReelPosition, -1)) 
			{
				multiplier = GetMultiplierForPayout();
			}
			
			// Hidden scatters are added only to the pay lookup, not to winningSymbolCount. For
			// example, a pay of 5 for 3 scatters, with a bet per line of 2 and a multiplier of 1,
			// pays 10.
			long scatterPayout = scatterSymbol.GetSymbolPay(scatterHitCount + nHiddenScatterSymbols) * betPerLine * multiplier;
			
			if(scatterPayout > 0) 
			{
				winInfo.SetWinningHydraSymbol(scatterSymbol);
				winInfo.SetSymbolsInPayline(scatterReelPosition);
				
				winInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				winInfo.paylineIndex = -1;
				winInfo.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f); //the pink
				winInfo.creditsWon = scatterPayout;
				winInfo.winningSymbolCount = scatterHitCount;
				winInfo.ClearWinningSymbols();
				winInfo.AddWinningSymbol(scatterSymbol.GetIndex());
				winInfo.iPaylineMultiplier = multiplier;
				
				for(int j = 0; j < pListReels.Size(); ++j) 
				{
					for(int k = 1; k <= pListReels[j].iVisibleRowCount; ++k) 
					{
						// This marks every visible scatter cell, including cells past an adjacency
						// break, so highlighted cells can outnumber the counted hits.
						if(GetSymbolImageIndex(j,k) == scatterSymbol.GetIndex()) 
						{
							winInfo.AddSymbolOfInterest(j,k);
						}
					}
				}
				
				winInfo.text = GetLinePayTextForPayline(-1, scatterPayout, GetMultiplierForPayout());
				AddWinningLine(winInfo);
				
				// No event is sent while free spin win offsets are being worked out, so listeners
				// only hear about real scatter pays.
				if(!bCalculatingFreeSpinWinOffset)
				{
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterHitCount, doingFreeSpins, winInfo.creditsWon));
				}
			}
		}
	}
}
