/*
 * Reel set whose scatter payout counts a scatter spanning adjacent rows only once, and which
 * relays the transition flag to its reels. SetScatterPayout scans the visible rows and prices the
 * count from the scatter symbol's pay table. It then records a winning line and broadcasts a
 * scatter event. SetIsDoingTransinAnimation forwards a single flag to each reel.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public class MermaidsDreamReelSet : HydraReelSet
	{


		public MermaidsDreamReelSet() : base()
		{
		} //end of Constructor

#region Methods
		/// <summary>
		/// Adds at most one winning line, for the first scatter found in reel 0's symbol list.
		/// Returns early when that list holds no scatter.
		/// </summary>
		public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
		{
			
			int 					i 								= 0;
			HydraSymbol[] symbolList = pListReels[0].pListSymbols;
			HydraSymbol  scatterSymbol				= null;
			
			
			//Figure out which of the symbols is the scatter
			for (i=0; i<symbolList.Length; i++)
			{
				if ((symbolList[i] != null) && symbolList[i].IsScatterSymbol())
				{
					scatterSymbol = symbolList[i];
					break;
				}
			}
			
			if (scatterSymbol == null)
			{
				return;
			}
			
			
			
			// When true, scanning stops at the first reel with no scatter, so only scatters on
			// consecutive reels starting from reel 0 are counted.
			bool 					scatterMustBeContinuous = scatterSymbol.ScatterPayMustBeAdjacent();
			int 					reel 							= 0;
			int 					row 							= 0;
			
			PhantomArrayList <HydraSymbol> scatterSymbolsInPayline = new PhantomArrayList<HydraSymbol>();
			
			HydraSymbol hydraSymbol;
			
			
			int count = 0;
			
			
			for (reel = 0; reel < GetNumberOfReels(); reel++)
			{
				bool containsScatter = false;
				HydraSymbol previousSymbol = null;
				for (row = 1; row < (pListReels[reel].iVisibleRowCount + 1); row++)
				{
					hydraSymbol = GetHydraSymbolImage(reel, row);
					
					if (hydraSymbol.IsScatterSymbol())
					{
						
						// A scatter is counted only when its SymbolIsTallSymbol does not accept
						// the previous row's index. A two-row scatter in rows 1 and 2 that passes
						// this test therefore adds 1 to count, though both halves go into
						// scatterSymbolsInPayline.
						if ((previousSymbol == null) || !hydraSymbol.SymbolIsTallSymbol(previousSymbol.GetIndex()))
							count++;
						
						
						containsScatter = true;
						
						scatterSymbolsInPayline.Add(hydraSymbol);
						
						// With CountOneScatterPerReel, the rest of the reel is skipped after its
						// first scatter.
						if (hydraSymbol.CountOneScatterPerReel())
						{
							break;
						}
						
						
					}
					
					previousSymbol = hydraSymbol;
				}
				
				if (scatterMustBeContinuous && !containsScatter)
				{
					break;
				}
			}
			
			WinningLineInfo scatterLineWin = new WinningLineInfo();
			int pMultiplierForScatterPayout = 1;
			if (PaylineUsesMultiplierForPayout(scatterSymbolsInPayline, -1))
			{
				pMultiplierForScatterPayout = GetMultiplierForPayout();
			}
			
			//Added nHiddenScatterSymbols extra scatter symbols, since they are hidden.
			long thisScatterPay = scatterSymbol.GetSymbolPay(count+nHiddenScatterSymbols) * totalBet * pMultiplierForScatterPayout;

			// The pay is GetSymbolPay(count + nHiddenScatterSymbols) times totalBet times the
			// multiplier. For example, count 3, no hidden scatters, a pay of 5, a bet of 100 and
			// multiplier 1 give 500. A zero pay records nothing.
			if (thisScatterPay > 0)
			{
				scatterLineWin.SetWinningHydraSymbol(scatterSymbol); 
				scatterLineWin.SetSymbolsInPayline(scatterSymbolsInPayline);
				scatterLineWin.winningLineType      = WinningLineTypes.SPECIFIC_SYMBOLS;
				// -1 is used for this win here and in the multiplier and text helper calls.
				scatterLineWin.paylineIndex         = -1; 
				scatterLineWin.payboxColor          = new PhantomColor(0.98f, 0f, 0.482f, 1f);
				scatterLineWin.creditsWon           = thisScatterPay;
				scatterLineWin.winningSymbolCount  	= count;
				scatterLineWin.ClearWinningSymbols();
				scatterLineWin.AddWinningSymbol(scatterSymbol.GetIndex());
				scatterLineWin.iPaylineMultiplier	= pMultiplierForScatterPayout;
				
				// Symbols of interest are gathered from all reels regardless of the adjacency
				// cut-off, including any cell the scatter's tall-symbol test accepts.
				for (int j = 0; j < pListReels.Size(); j++)
				{
					for (int k = 1; k <= pListReels[j].iVisibleRowCount; k++)
					{
						if ((GetSymbolImageIndex(j, k) == scatterSymbol.GetIndex()) || scatterSymbol.SymbolIsTallSymbol(GetSymbolImageIndex(j, k)))
						{
							scatterLineWin.AddSymbolOfInterest(j, k);
						}
					}
				}
				
				scatterLineWin.text = GetLinePayTextForPayline(-1, thisScatterPay, GetMultiplierForPayout());
				AddWinningLine(scatterLineWin);
				
				if (!bCalculatingFreeSpinWinOffset)
				{
					
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(count, doingFreeSpins, scatterLineWin.creditsWon));
				}
			}
		} //end of SetScatterPayout
		      

      /// <summary>
      /// Every reel must be a MermaidsDreamReel: the as-cast gives null for any other type, and the
      /// call then throws NullReferenceException.
      /// </summary>
      public virtual void SetIsDoingTransinAnimation(bool isDoingTransinAnimation)
      {
	      for (int i = 0; i < pListReels.Size(); i++)
	      {
		      (pListReels[i] as MermaidsDreamReel).SetIsDoingTransinAnimation(isDoingTransinAnimation);
	      }
      }
		#endregion



	} //end of MermaidsDreamReelSet
}//namespace
