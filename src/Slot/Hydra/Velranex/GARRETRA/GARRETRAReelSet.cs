/*
 * Runs the win presentation and the pay calculation for the GARRETRA reels. SetPaylinesToCycle
 * resets the index and timer, shows the first winning line at once and starts a timer sprite. Each
 * later UpdatePaylineCycle call that finds the timer finished moves to the next line, resets the
 * GARRETRAPaylineRenderer and hands it the line. DoAnywayPayPayouts pays each symbol by the ways
 * it appears on adjacent reels from reel 0, and SetScatterPayout pays scatters by count against
 * the total bet. GetDummyPaylines runs both with bCalculatingFreeSpinWinOffset set, which stops
 * the scatter event from being broadcast.
 */
using System;
using System.Linq;


namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
    public class GARRETRAReelSet : HydraReelSet
    {
        /// <summary>
        /// Added to creditsWon of a clone of any line that has no symbol list, before that clone
        /// goes to the renderer; the stored line keeps its amount, and the default of 0 changes
        /// nothing.
        /// </summary>
        private long i64FSOffsetSpoof = 0;

        public GARRETRAReelSet() {
        }


        public void SetFSOffsetSpoof(long i64Spoof) {
            this.i64FSOffsetSpoof = i64Spoof;
        }

        /// <summary>
        /// The cast throws if the attached renderer is not a GARRETRAPaylineRenderer.
        /// </summary>
        public void SetAttachedPaylineRendererCycleRate(float fCycleRate) {

            ((GARRETRAPaylineRenderer)paylineRenderer).SetPaylineCycleRate ( fCycleRate );
        }

        public override void SetPaylinesToCycle(float delay)
        {
            float actionTime = PhantomUtil.PhantomGetTimeMS();

            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;

            // Clearing first drops any wait left from an earlier cycle, so the new delay alone
            // decides when UpdatePaylineCycle advances.
            pSprite_PaylineCycleTimer.ClearActionsQueue();
            pSprite_PaylineCycleTimer.QueueDummyAction(actionTime, fPaylineCycleDelay);
            if (this.pCurrentWinningLines.Size() > 0)
            {
                WinningLineInfo tempLine = this.pCurrentWinningLines[this.iCurrentWinningLineIndex];


                // Removes the previous line's overlays, because CreatePayline only appends.
                paylineRenderer.Reset();
                ((GARRETRAPaylineRenderer)paylineRenderer).SetPaylineCycleRate(fPaylineCycleDelay);

                // Symbol animation is started here for the first line only; UpdatePaylineCycle
                // does not call AnimateSymbolsInPayline for later lines.
                AnimateSymbolsInPayline(tempLine);
                if (tempLine.GetSymbolsInPayline() == null)
                {
                    // The offset goes into a copy, so the line held in pCurrentWinningLines is not
                    // changed.
                    WinningLineInfo tempLine2 = tempLine.Clone();
                    tempLine2.creditsWon += i64FSOffsetSpoof;
                    this.paylineRenderer.CreatePayline(tempLine2);
                }

                else
                    this.paylineRenderer.CreatePayline(tempLine);

                SetMessageText(tempLine.text, tempLine.payboxColor);//works for mathtype 1 games only
            }

            // The index is 0 here, so the event goes out only when broadcasting is on and there is
            // at least one winning line.
            if (this.bBroadcastLineInfo && this.iCurrentWinningLineIndex < this.pCurrentWinningLines.Size())
                Foundation.Slot.SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.pCurrentWinningLines, this.iCurrentWinningLineIndex, false));
        }

        /// <summary>
        /// Does nothing until the timer sprite has no actions left; it then moves one line on and,
        /// while lines remain, queues a new wait and shows that line.
        /// </summary>
        public override void UpdatePaylineCycle()
        {
            float actionTime = PhantomUtil.PhantomGetTimeMS();

            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
            {
                this.iCurrentWinningLineIndex++;
                if (this.bBroadcastLineInfo && this.iCurrentWinningLineIndex < this.pCurrentWinningLines.Size())
                    Foundation.Slot.SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(this.pCurrentWinningLines, this.iCurrentWinningLineIndex, false));

                // For example, with 3 lines the index steps to 1 and then 2, each followed by a
                // 2000 ms wait; at 3 it passes the last index 2, so no wait is queued and nothing
                // more is shown.
                if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
                {
                    bShownAllWinningPaylines = true;
                }
                else
                {
                    // Every wait after the first is 2000 ms, whatever delay SetPaylinesToCycle
                    // received, and this value is also what the renderer gets as its cycle rate.
                    fPaylineCycleDelay = 2000;
                    pSprite_PaylineCycleTimer.QueueDummyAction(actionTime, fPaylineCycleDelay);
                }

                if (!bShownAllWinningPaylines)
                {
                    WinningLineInfo tempLine = pCurrentWinningLines[iCurrentWinningLineIndex];

                    this.paylineRenderer.Reset();

                    ((GARRETRAPaylineRenderer)paylineRenderer).SetPaylineCycleRate(fPaylineCycleDelay);
                    if (tempLine.GetSymbolsInPayline() == null)
                    {
                        WinningLineInfo tempLine2 = tempLine.Clone();
                        tempLine2.creditsWon += i64FSOffsetSpoof;
                        this.paylineRenderer.CreatePayline(tempLine2);
                    }

                    else
                        this.paylineRenderer.CreatePayline(tempLine);

                    SetMessageText(tempLine.text, tempLine.payboxColor);//works for mathtype 1 games only
                }
                  
            }

        }

        public void AnimateSymbolsInPayline(WinningLineInfo tempLine)
        {
            // Lines without symbols of interest or without a symbol list are left unanimated.
            if(tempLine.symbolsOfInterest == null|| tempLine.GetSymbolsInPayline() == null)
                return;

            // A line whose positions span more than two distinct reels animates all its winning
            // symbols; for example, positions on reels 0, 0 and 1 span only 2 reels, so only the
            // wilds among the line's symbols animate.
            if (this.GetBasePaylineLength(tempLine.symbolsOfInterest) > 2)
                tempLine.SetAllWinningSymbolsToAnimate();
            else
            {
                for (int i = 0; i < tempLine.GetSymbolsInPayline().Size(); i++)
                {
                    if (tempLine.GetSymbolsInPayline()[i].SymbolIsWild())
                        tempLine.GetSymbolsInPayline()[i].StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                }
            }
        }


        /// <summary>
        /// Counts distinct reel numbers among the positions, so several rows on one reel count
        /// once.
        /// </summary>
        private int GetBasePaylineLength(PhantomArrayList<SlotSymbolPosition> symbolsOfInterest)
        {
            int i;
            PhantomArrayList<int> reelsCovered = new PhantomArrayList<int>();

            for (i = 0; i < symbolsOfInterest.Size(); i++)
            {
                if (!reelsCovered.Contains(symbolsOfInterest[i].reel))
                    reelsCovered.Add(symbolsOfInterest[i].reel);
            }

            return reelsCovered.Size();

        }

        /// <summary>
        /// Clears pListDummyPaylines, computes the ways and scatter pays with the flag set, clears
        /// the flag again, and returns pListDummyPaylines after ReSortWinningLines.
        /// </summary>
        public override PhantomArrayList<WinningLineInfo> GetDummyPaylines
        (
            long totalBet, 
            long betPerLine,
            bool doingFreeSpins
            ) 
        {
            this.pListDummyPaylines.Clear();

            // Set around both calls so that SetScatterPayout skips its SlotEventScatterPay
            // broadcast.
            bCalculatingFreeSpinWinOffset = true;
            this.DoAnywayPayPayouts(betPerLine);

            this.SetScatterPayout(totalBet, betPerLine, doingFreeSpins);
            bCalculatingFreeSpinWinOffset = false;

            this.pListDummyPaylines = this.ReSortWinningLines(this.pListDummyPaylines);
            return this.pListDummyPaylines;

            
        }

        /// <summary>
        /// For each paying symbol, finds how many reels in a row from reel 0 hold it or a
        /// contributing wild and looks up the pay for that length. That pay is multiplied by the
        /// number of ways, which is the product, over those reels, of matching symbols plus wilds
        /// plus extra wild multipliers.
        /// </summary>
        public void DoAnywayPayPayouts(long betPerLine) {

            for (int j = 0; j < this.pList_PayingHydraSymbols.Size(); j++) {
                int i;
                int nearMissingReels = 0;

                // Indexed by reel, not by row; holds the matching symbols plus the wilds for each
                // counted reel.
                int[] reelMultByRow = new int[this.GetNumberOfReels()];
                int[] wildMultByReel = new int[this.GetNumberOfReels()];

                for (int k = 0; k < wildMultByReel.Length; k++) {
                    wildMultByReel[k] = 0;
                }

                PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
                PhantomArrayList<SlotSymbolPosition> symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();

                int r;
                int w;

                HydraSymbol tempPayingSymbol = this.pList_PayingHydraSymbols[j];
                // Check for symbols on reels
                for (i = 0; i < this.GetNumberOfReels(); i++){
                    

                    // The count stops at the first reel that lacks both the symbol and a
                    // contributing wild; for example, hits on reels 0, 1 and 3 give 2, and reel 3
                    // is ignored.
                    if (this.GetNumberOfSymbolsOnReel(i, tempPayingSymbol.GetIndex()) > 0 
                        || this.AreTherePaylineContributingWildsOnReel(i))
                        nearMissingReels++;
                    else
                        break;
                }

                if (nearMissingReels > 0){

                    // A pay of zero for that reel count means no line is made for this symbol.
                    int payMultiplier = tempPayingSymbol.GetSymbolPay(nearMissingReels);


                    if (payMultiplier != 0) {
                         //Count identical symbols
                        for (i = 0; i < nearMissingReels; i++){
                            reelMultByRow[i] = this.GetNumberOfSymbolsOnReel(i, tempPayingSymbol.GetIndex());


                            //Accounts for identical SYMBOLS + wilds...but not sub wilds...hmm
                            reelMultByRow[i] += this.GetNumberOfWildsOnReel(i);

                            // Rows are numbered from 1 up to the visible row count.
                            for (r = 1; r <= this.GetNumberOfVisibleRowsForReel(i); r++)
                            {
                                HydraSymbol tempSymbolHere = this.GetHydraSymbolImage(i, r);

                                if (this.CanSymbolSubstituteForThisSymbol(tempPayingSymbol, tempSymbolHere))
                                {
                                    int nSharedMultiplier = tempSymbolHere.GetWildOnlyMultiplier();

                                    // For example, a reel with one matching symbol and a
                                    // substituting 3x wild counts 1 + 1 from the lines above, plus
                                    // 2 here, giving 4 ways on that reel.
                                    if (nSharedMultiplier >= 2)
                                        wildMultByReel[i] += nSharedMultiplier - 1;  //since the identical symbols is already calculated, where 2x Wild counts 2x times
                                    
                                    winningSymbols.Add(tempSymbolHere);
                                    symbolsOfInterest.Add(new SlotSymbolPosition(i, r));
                                }
                            }
                        }


                        //total up trips or whatever
                        int symbolsCount = reelMultByRow[0] + wildMultByReel[0];
                        // Ways equal the product of per-reel counts. For example, counts 2, 1 and
                        // 3 give 6 ways. The wild extra for reel 0 is added before the loop
                        // starts at 1.
                        for (i = 1; i < nearMissingReels; i++){
                            symbolsCount *= (reelMultByRow[i] + wildMultByReel[i]);
                        }

                        //calculate pay

                        long symbolPay = 0;

                        // Scatter symbols earn nothing here; SetScatterPayout pays them.
                        if (!tempPayingSymbol.IsScatterSymbol())
                        {
                            // Each factor is cast to long before multiplying, so the product is
                            // not computed in int; for example, a pay of 50, 6 ways and a line bet
                            // of 100 give 30000.
                            symbolPay = ((long)payMultiplier * (long)symbolsCount * (long)betPerLine);
                        }
                        
                        else
                            symbolPay = 0;

                        if (symbolPay > 0) 
                        {
                            // The payout multiplier is applied to the whole ways pay.
                            symbolPay *= this.GetMultiplierForPayout();

                            WinningLineInfo newLine = new WinningLineInfo();
                            newLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            // The payline index holds the symbol index, which keeps these lines
                            // apart from the scatter line's -1.
                            newLine.paylineIndex = tempPayingSymbol.GetIndex();
                            newLine.winningSymbolCount = winningSymbols.Size();
                            newLine.text = "derp!";
                            newLine.creditsWon = symbolPay;
                            newLine.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
                            newLine.SetSymbolsInPayline(winningSymbols);
                            newLine.SetWinningHydraSymbol(winningSymbols[0]);
                            newLine.AddWinningSymbol(tempPayingSymbol.GetIndex());

                            for (w = 0; w < symbolsOfInterest.Size(); w++)
                                newLine.AddSymbolOfInterest(symbolsOfInterest[w].reel, symbolsOfInterest[w].row);

                            this.AddWinningLine(newLine);


                        }
                    }
                }
            }
        }


        /// <summary>
        /// True for the same symbol index, or when the paying symbol accepts wilds and the
        /// candidate is a wild.
        /// </summary>
        protected bool CanSymbolSubstituteForThisSymbol(HydraSymbol thisSymbol, HydraSymbol possibleSubstituteSymbol)
        {
            return (thisSymbol.GetIndex() == possibleSubstituteSymbol.GetIndex() ||
                    thisSymbol.WildsCountAsThis() && possibleSubstituteSymbol.SymbolIsWild());
        }

        /// <summary>
        /// Finds the scatter in reel 0's symbol list and counts scatters on the visible rows; it
        /// adds one SPECIFIC_SYMBOLS line with payline index -1 when the pay is above zero.
        /// </summary>
        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins) {

            int c;


            // Only reel 0's symbols are searched, so a scatter missing from that list is never
            // paid here.
            HydraSymbol[] symbols = this.pListReels[0].pListSymbols;
            HydraSymbol scatter = null;
            HydraSymbol wild = null;
           
            

            for (c = 0; c < symbols.Length; c++) 
            {
                if (symbols[c] != null && symbols[c].IsScatterSymbol())
                {
                    scatter = symbols[c];
                    break;
                }
            }

            // Takes the first symbol that is a bonus but not a wild; when the scatter is itself
            // wild, its pays for counts 1 to 5 are replaced with this symbol's pays.
            for (c = 0; c < symbols.Length; c++)
            {
                if (symbols[c] != null && symbols[c].IsBonusSymbol() && !symbols[c].SymbolIsWild())
                {
                    wild = symbols[c];
                    break;
                }
            }
            
            //special case:  if scatter is wild, do no bonus pay for it (don't trigger bonus)
            if (scatter != null && scatter.SymbolIsWild())
            {
                int[] wildsPays = new int[5];
                for (c = 0; c < 5; c++)
                {
                             wildsPays[c] = wild.GetSymbolPay(c + 1);
                }

                scatter.SetSymbolPay(wildsPays);
            }




            // Returns before any counting when no scatter was found.
            if (scatter == null)
                return;

            bool scatterMustBeAdjacent = scatter.ScatterPayMustBeAdjacent();
            int i = 0;
            int j = 0;
            PhantomArrayList<HydraSymbol> winningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol scatterHere;

            int numberOfScatters = 0;
            
            //Find out how many scatters are in the combo
            for (i = 0; i < this.GetNumberOfReels(); i++) 
            {
                bool scatterFoundOnReel = false;
                
                // Rows run from 1 to the reel's visible row count.
                for (j = 1; j < pListReels[i].iVisibleRowCount + 1; j++) 
                {

                    scatterHere = GetHydraSymbolImage(i, j);

                    if (scatterHere.IsScatterSymbol()) 
                    {
                        scatterFoundOnReel = true;
                        winningSymbols.Add(scatterHere);
                        numberOfScatters++;

                        // When the scatter counts once per reel, the rest of that reel is not
                        // scanned.
                        if ((scatterHere.CountOneScatterPerReel()))
                            break;
                    }
                }

                // When adjacency is required, counting stops at the first reel without a scatter;
                // for example, scatters on reels 0, 1 and 3 count as 2, and as 3 otherwise.
                if (scatterMustBeAdjacent) {
                    if (!scatterFoundOnReel) {
                        break;
                    }
                }
            }

            WinningLineInfo scatterPay = new WinningLineInfo();

            int multiplier = 1;


            if(PaylineUsesMultiplierForPayout(winningSymbols, -1))
                multiplier = GetMultiplierForPayout();

            // Hidden scatters are added to the visible count before the pay lookup, and the pay
            // scales by the total bet, not the line bet; for example, a pay of 5, a total bet of
            // 100 and a multiplier of 2 give 1000.
            long scatterPaysOff = scatter.GetSymbolPay(numberOfScatters + this.nHiddenScatterSymbols) * totalBet * multiplier ;


            if (scatterPaysOff > 0) {
                scatterPay.SetWinningHydraSymbol(scatter);

                scatterPay.SetSymbolsInPayline(winningSymbols);

                scatterPay.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                // -1 marks the scatter line and keeps it apart from the ways lines, whose index is
                // a symbol index.
                scatterPay.paylineIndex = -1;
                scatterPay.payboxColor = new PhantomColor(0.98f, 0, 0.482f, 1);
                scatterPay.creditsWon = scatterPaysOff;
                scatterPay.winningSymbolCount = numberOfScatters;

                scatterPay.ClearWinningSymbols();
                scatterPay.AddWinningSymbol(scatter.GetIndex());

                scatterPay.iPaylineMultiplier = multiplier;
                // The positions of interest are every visible cell showing the scatter's index on
                // any reel, so they can include scatters that the count above skipped.
                for (int r = 0; r < pListReels.Size(); r++) {
                    for (int row = 1; row <= pListReels[r].iVisibleRowCount; row++) {
                        if (GetSymbolImageIndex(r, row) == scatter.GetIndex()) {
                            scatterPay.AddSymbolOfInterest(r, row);
                        }
                    }
                }

                scatterPay.text = GetLinePayTextForPayline(-1, scatterPaysOff, GetMultiplierForPayout());
                this.AddWinningLine(scatterPay);
                // Suppressed while GetDummyPaylines is running.
                if(!bCalculatingFreeSpinWinOffset)
                    Foundation.Slot.SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numberOfScatters, doingFreeSpins, scatterPay.creditsWon));
            }
        }
    }

}
