/**
 * LanternFestivalReelSet Class for Lantern Festival
 * This file contains special reel Set functionality.  Namely scatter pay and calculations.  
 */
#region USINGS USINGS
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;



#endregion
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    /// <summary>
    /// This reel set pays scatters according to how many appear on the reels. It can also switch
    /// the transition flag on all of its reels.
    /// </summary>
    public class LanternFestivalReelSet : HydraReelSet
    {
        public LanternFestivalReelSet()
            : base()
        {

        }

        //This script is for scatters that pay for the number of times they occur on the reels

        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            int i = 0;
            //First detect scatters
            HydraSymbol[] pScatterReel = pListReels[0].pListSymbols;
            // The paying scatter is the first entry in reel 0's symbol list that reports
            // IsScatterSymbol. Its pay table and index are used for the whole win.
            HydraSymbol pScatterSymbol = null;

            for (i = 0; i < pScatterReel.Length; i++)
            {
                if (pScatterReel[i] != null && pScatterReel[i].IsScatterSymbol())
                {
                    pScatterSymbol = pScatterReel[i];
                    break;
                }
            }
            // If reel 0's symbol list has no scatter, there is no scatter pay at all.
            if (pScatterSymbol == null)
            {
                return;
            }

            // When this is set, counting stops at the first reel with no scatter. Scatters on
            // reels 0, 1 and 3 give a count of 2, because reel 2 ends the scan.
            bool mustBeAdjacent = pScatterSymbol.ScatterPayMustBeAdjacent();
            int iReelPosition = 0;
            int iReelRow = 0;
            PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pSymbol = null;
            int
                iCountNum = 0;

            //Count the visible scatters reel by reel; a tall symbol is counted once
            for (iReelPosition = 0; iReelPosition < GetNumberOfReels(); iReelPosition++)
            {
                bool symbolFoundOnReel = false;
                HydraSymbol previousSymbol = null;
                // Rows run from 1 to iVisibleRowCount inclusive, so with 4 visible rows, rows 1 to
                // 4 are read and row 0 is not.
                for (iReelRow = 1; iReelRow < pListReels[iReelPosition].iVisibleRowCount + 1; iReelRow++)
                {
                    pSymbol = GetHydraSymbolImage(iReelPosition, iReelRow);
                    if (pSymbol.IsScatterSymbol())
                    {
                        // A scatter that directly follows a symbol it treats as part of the same
                        // tall symbol adds nothing to the count. It is still collected and still
                        // marks the reel as found.
                        if (previousSymbol == null || !pSymbol.SymbolIsTallSymbol(previousSymbol.GetIndex()))
                        {
                            iCountNum++;
                        }
                        symbolFoundOnReel = true;


                        symbols.Add(pSymbol);
                        // When this flag is set, only the first scatter found on a reel is counted
                        // and collected.
                        if (pSymbol.CountOneScatterPerReel())
                        {
                            break;
                        }
                    }
                    // previousSymbol advances on every row, whether or not that row holds a
                    // scatter.
                    previousSymbol = pSymbol;
                }
                if (mustBeAdjacent && !symbolFoundOnReel)
                {
                    break;
                }
            }



            WinningLineInfo pWinningLineInfo = new WinningLineInfo();



            // The multiplier stays 1 unless the collected scatters call for one. The value -1 is
            // the payline index used for scatters throughout this method.
            int multiplier = 1;

            if (PaylineUsesMultiplierForPayout(symbols, -1))
            {
                multiplier = GetMultiplierForPayout();
            }

            // The pay is looked up for the visible count plus nHiddenScatterSymbols and scaled by
            // the total bet. For example, 3 scatters, none hidden, a pay of 2, a total bet of 50
            // and a multiplier of 1 give 100.
            long wager = pScatterSymbol.GetSymbolPay(iCountNum + nHiddenScatterSymbols) * totalBet * multiplier;


            // A zero pay records no winning line and broadcasts no event.
            if (wager > 0)
            {

                pWinningLineInfo.SetWinningHydraSymbol(pScatterSymbol);
                pWinningLineInfo.SetSymbolsInPayline(symbols);
                pWinningLineInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                pWinningLineInfo.paylineIndex = -1;
                pWinningLineInfo.payboxColor = new PhantomColor(0.98f, 0f, 0.482f, 1f);
                pWinningLineInfo.creditsWon = wager;
                // This count holds the visible scatters only, without nHiddenScatterSymbols.
                pWinningLineInfo.winningSymbolCount = iCountNum;
                //
                // Same thing with the winning symbols. All the scatter symbols are winning symbols.
                //
                pWinningLineInfo.ClearWinningSymbols();
                //
                // We set the index of the scatter which is the same for all
                //
                pWinningLineInfo.AddWinningSymbol(pScatterSymbol.GetIndex());


                // Records the same multiplier that was used to compute the wager.
                pWinningLineInfo.iPaylineMultiplier = multiplier;

                // Also set the symbols of interest so they are tallied
                for (int iIndex = 0; iIndex < pListReels.Size(); iIndex++)
                {
                    // Marks every visible cell on every reel that shows the scatter or a tall part
                    // of it. This ignores the adjacency and one-per-reel limits that applied while
                    // counting.
                    for (int iVisRowIndex = 1; iVisRowIndex <= pListReels[iIndex].iVisibleRowCount; iVisRowIndex++)
                    {
                        if (this.GetSymbolImageIndex(iIndex, iVisRowIndex) == pScatterSymbol.GetIndex() || pScatterSymbol.SymbolIsTallSymbol(this.GetSymbolImageIndex(iIndex, iVisRowIndex)))
                        {
                            pWinningLineInfo.AddSymbolOfInterest(iIndex, iVisRowIndex);
                        }
                    }
                }
                //for the LinePay Numbers in the lower left corner of the game
                pWinningLineInfo.text = this.GetLinePayTextForPayline(-1, wager, GetMultiplierForPayout());


                // The line is added before the event check, so the win is recorded either way.
                this.AddWinningLine(pWinningLineInfo);

				// While bCalculatingFreeSpinWinOffset is set, the win is still added but the
				// scatter pay event is not broadcast.
				if( !bCalculatingFreeSpinWinOffset ) 
				{
                	SlotEventDispatcher.Broadcast( new SlotEventScatterPay( iCountNum , doingFreeSpins , pWinningLineInfo.creditsWon ) );
                }
				
            }

        }



        /// <summary>
        /// Every reel in pListReels must be a LanternFestivalReel. For any other type the as-cast
        /// yields null and the call throws.
        /// </summary>
        public virtual void SetIsDoingTransinAnimation(bool isDoingTransinAnimation)
        {
            for (int i = 0; i < pListReels.Size(); i++)
            {
                (pListReels[i] as LanternFestivalReel).SetIsDoingTransinAnimation(isDoingTransinAnimation);
            }
        }

    }
}
