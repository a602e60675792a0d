using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
    public class VKWiReelSet
    {
        protected PhantomArrayList<VKWiSlotReel> pListReels;		//List of reels in side the reel set
        int iReelSetID = -1;										//What ID number is this reel set, given by it's parent
        bool bIsActive = true;										//Is the reel set in the correct state to react to generic logic
        bool bIsVisible = true;                                     //Is the reelset visible

        PhantomArrayList<WinningLineInfo> pCurrentWinningLines = new PhantomArrayList<WinningLineInfo>(); //The set of winning lines on the reels

        //Delegates
        public DelegateHandleReelLandedEvent handleReelLandedEvent;

        public DelegateGetLineText getLineText;
        public delegate string DelegateGetLineText(int paylineIndex, long creditsWon, int paylineMultiplier);

        public DelegateGetMultiplierForPayout getMultiplierForPayout;
        public delegate int DelegateGetMultiplierForPayout();

        private int[][] pActivePaylinesShapes;                      //The actual data for the winning payline shapes
        private PhantomColor[] pActivePaylineColors;                //The actual data for the winning payline colors
        private VKHydraPaylineRenderer paylineRenderer;             //Our payline effect renderer (for our big payline effects)

        int iCurrentWinningLineIndex = -1;                          //The index of the currently displayed win
        float fPaylineCycleDelay = 1000;                            //How long to pause on each winning payline

        PhantomSprite pSprite_PaylineCycleTimer;                    //A helper sprite to time the payline cycle
        bool bCyclePaylines = false;                                //Indicates if we are in the middle of a payline cycle
        protected bool bShownAllWinningPaylines = true;             //Indicates we finished cycling the initial batch of wins
        bool bCalculatingFreeSpinWinOffset = false;                 //Do we want to check for a different payline pay to compare
        PhantomArrayList<WinningLineInfo> pListDummyPaylines = new PhantomArrayList<WinningLineInfo>(); //Fake list of paylines (not shown, but used for calculations)

        public bool m_bInstaSpinsEnabled = false;                     //Insta spins means no spin animation is done and stops happen as soon as the server response arrives. 
        public bool bBroadcastToSlotBar = false;                      //Whether winning line info is sent to the slot bar

        /////////////////
        // New Reel Set
        public VKWiReelSet()
        {
            pListReels = new PhantomArrayList<VKWiSlotReel>();
            pSprite_PaylineCycleTimer = new PhantomSprite();
        }

        ////////////////
        // Add a Reel to this Reelset
        public void Add(VKWiSlotReel slotReel)
        {
            slotReel.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            pListReels.Add(slotReel);
        }

        ////////////////
        // Update the state of the Reel Set - Updating happens at the time
        // of the state's update, not at the platform's.
        public void Update()
        {
            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                pListReels[iReel].Update();
            }
            pSprite_PaylineCycleTimer.Update();
            if (bCyclePaylines)
            {
                UpdatePaylineCycle();
            }
        }

        ////////////////
        // Render everything in the Reelset
        // Called by the state's onRender method
        public void Render()
        {
            if (bIsVisible)
            {
                for (int iReel = 0; iReel < pListReels.Size(); iReel++)
                {
                    pListReels[iReel].Render();
                }

                //Payline Renderer is different, and is called from the states render method, 
                //just after the reelset render call
            }
        }

        /////////////////
        // Spin all reels in this reel set
        public void SpinAllReels(float firstNorvaTixDuration = 0.0f)
        {
            if (bIsActive)
            {
                for (int iReel = 0; iReel < pListReels.Size(); iReel++)
                {
                    if (m_bInstaSpinsEnabled == false)
                    {
                        // Each reel gets a random visual stop, which keeps the spin moving until a
                        // real result is applied.
                        pListReels[iReel].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(iReel), UnityEngine.Random.Range(0, pListReels[iReel].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
                    }
                    else
                    {
                        pListReels[iReel].SetReelPosition(UnityEngine.Random.Range(0, pListReels[iReel].GetNumberOfStops()));
                    }
                }

                // A positive duration schedules only the first reel's stop; the other reels keep
                // spinning until told to stop.
                if (firstNorvaTixDuration > 0.0f)
                {
                    pListReels[0].Stop(firstNorvaTixDuration);
                }
            }
        }

        /// <summary>
        /// The base class returns zero; subclasses override it to stagger the reels.
        /// </summary>
        public virtual float GetNorvaTixDuration(int reel)
        {
            return 0.0f;
        }

        ////////////////
        // Check if any of the reels in this reel set are spinning
        public bool AnyReelIsSpinning()
        {
            bool bIsSpinning = false;
            // An inactive set reports no spinning reels, and AllReelsAreDoneSpinning reports done,
            // whatever state its reels are in.
            if (bIsActive)
            {
                for (int iReel = 0; iReel < pListReels.Size(); iReel++)
                {
                    if (pListReels[iReel].IsSpinning())
                    {
                        bIsSpinning = true;
                    }
                }
            }

            return bIsSpinning;
        }

        ///////////////
        // Check if all the reels in this reel set are done spinning
        public bool AllReelsAreDoneSpinning()
        {
            bool bAllDone = true;
            if (bIsActive)
            {
                for (int iReel = 0; iReel < pListReels.Size(); iReel++)
                {
                    if (pListReels[iReel].IsDoneSpinning() == false)
                    {
                        bAllDone = false;
                    }
                }
            }

            return bAllDone;
        }

        public bool IsNorvaTixning(int iReelID)
        {
            return pListReels[iReelID].IsSpinning();
        }


        ////////////////
        // Stop all reels in this reel set
        public void DoSkillStop()
        {
            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                pListReels[iReel].DoSkillStop();
            }
        }

        /////////////
        // Return the number of reels in this reel set
        public int GetNumberOfReels()
        {
            return pListReels.Size();
        }

        /////////////
        // Get the clip rectangle for a specific reel
        public PhantomRect GetClipRectForReel(int reel)
        {
            return pListReels[reel].GetClipRect();
        }

        /////////////
        // Get the clip rectangle for the entire reel set
        public PhantomRect GetClipRect()
        {
            float iOriginX = 0.0f;
            float iOriginY = 0.0f;
            float iTotalWidth = 0.0f;
            float iTotalHeight = 0.0f;

            // The set's rectangle takes its origin and height from the first reel and sums every
            // reel's width, so reels are assumed to sit side by side with equal height; an empty
            // set throws.
            iOriginX = pListReels[0].GetClipRect().x;
            iOriginY = pListReels[0].GetClipRect().y;
            iTotalHeight = pListReels[0].GetClipRect().h;

            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                iTotalWidth += pListReels[iReel].GetClipRect().w;
            }

            return new PhantomRect(iOriginX, iOriginY, iTotalWidth, iTotalHeight);
        }

        //////////////
        // Set whether this reel set is active
        public void SetIsActive(bool active)
        {
            bIsActive = active;
        }

        /////////////////
        // Find out whether this reel set is active
        public bool GetIsActive()
        {
            return bIsActive;
        }

        //////////////////
        // Set whether this reel set is visible
        public void SetIsVisible(bool visible)
        {
            bIsVisible = visible;
        }


        public bool GetIsVisible()
        {
            return bIsVisible;
        }

        /////////////////
        // The method that is added to the reel set's reel delegate.
        public void HandleReelLandedEvent(int reelId)
        {
            // The reel's event is sent on with this set's id added, so a handler must be attached
            // before any reel lands.
            handleReelLandedEvent(iReelSetID, reelId);
        }

        /////////////////
        // Give the reelset an id number
        public void SetReelSetID(int id)
        {
            iReelSetID = id;
        }

        public void AttachHandleReelLandedEventDelegate(DelegateHandleReelLandedEvent delegateMethod)
        {
            handleReelLandedEvent = delegateMethod;
        }

        public delegate void DelegateHandleReelLandedEvent(int reelSetID, int reelID);

        /////////////////
        // Command this reel to stop spinning
        public void StopReel(int iReelID, float delay)
        {
            pListReels[iReelID].Stop(delay);
        }

        ////////////////
        // Get the X,Y position of a symbol
        public PhantomPoint GetSymbolMidPosition(int reel, int row)
        {
            return pListReels[reel].GetSymbolMidPosition(row);
        }

        ///////////////
        // Get the image index of a symbol
        public int GetSymbolImageIndex(int reel, int row)
        {
            // While a reel is still moving, the row is read from its target stop on the strip, so
            // a result is known before the reel lands. The modulo wraps past the strip's end, for
            // example stop 18 plus row 3 on a 20-stop strip gives index 1.
            if (!pListReels[reel].IsDoneSpinning())
            {
                int imageIndex = pListReels[reel].iReelStrip[(pListReels[reel].iFinalReelStop + row) % pListReels[reel].GetNumberOfStops()];
                return imageIndex;
            }
            return pListReels[reel].GetReelSymbol(row);
        }

        /////////////////
        // Pass winning paylines (symbol positions by z) to a reelset
        public void AttachPaylineShapes(int[][] paylines)
        {
            pActivePaylinesShapes = paylines;
        }

        /////////////////
        // Pass winning payline colors to a reelset
        public void AttachPaylineColors(PhantomColor[] colors)
        {
            pActivePaylineColors = colors;
        }

        ////////////
        // Check for Scatter symbol payouts
        public void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            int j = 0;
            // The scatter is looked up in the first reel's symbol list only, so this assumes every
            // reel shares that list; with no scatter symbol the method does nothing.
            PhantomArrayList<VKWiSymbol> symbols = pListReels[0].pListSymbols;
            VKWiSymbol scatter = null;
            for (j = 0; j < symbols.Size(); j++)
            {
                if (symbols[j].IsScatterSymbol())
                {
                    scatter = symbols[j];
                    break;
                }
            }

            if (scatter == null)
            {
                return;
            }
            // Scatters are counted at most once per reel, so two scatters on one reel still count
            // as one.
            int scatterCount = GetTotalNumberOfSymbolsOnReels(scatter.GetIndex(), true);

			WinningLineInfo info = new WinningLineInfo();
			// Scatter pay scales with the total bet, not the line bet. Example: a pay of 5 on a
			// total bet of 100 gives 500; dividing by a line bet of 10 stores 50 credits.
			long payout = scatter.GetSymbolPay(scatterCount) * totalBet;
			if (payout > 0)
			{
				info.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				info.paylineIndex = -1;
				info.payboxColor = new PhantomColor(0.98f, 0.0f, 0.482f, 1.0f);
				// Credits are kept in line-bet units so they match the payline entries, and
				// integer division drops any remainder.
				info.creditsWon = payout / betPerLine;

				info.winningSymbolCount = scatterCount;
				info.ClearWinningSymbols();
				info.AddWinningSymbol(scatter.GetIndex());

				for (int i = 0; i < pListReels.Size(); i++)
				{
					// Rows are one-based here, starting at 1 and ending at the visible row count.
					for (int j2 = 1; j2 <= pListReels[i].iVisibleRowCount; j2++)
					{
						if (GetSymbolImageIndex(i, j2) == scatter.GetIndex())
						{
							info.AddSymbolOfInterest(i, j2);
						}
					}
				}

				info.text = GetLinePayTextForPayline(-1, payout, 0);

				AddWinningLine(info);
				if (!bCalculatingFreeSpinWinOffset)
				{
					SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterCount, doingFreeSpins, info.creditsWon));
				}
			}
        }

        /////////////////
        // Go through the available paylines, and record what symbols are on which payline
        // After the winning symbols on each payline are found, pass both the winning symbols
        // and the current payline to SetPaylinePayout
        public void DoPaylinePayouts()
        {
            PhantomArrayList<int> paylineSymbols = new PhantomArrayList<int>();

            for (int thisPayline = 0; thisPayline < pActivePaylinesShapes.Length; thisPayline++)
            {
                //Get the symbol on each reel
                paylineSymbols.Clear();
                for (int thisReel = 0; thisReel < pActivePaylinesShapes[thisPayline].Length; thisReel++)
                {
                    paylineSymbols.Add(GetSymbolImageIndex(thisReel, pActivePaylinesShapes[thisPayline][thisReel]));
                }

                SetPaylinePayout(paylineSymbols, thisPayline);
            }
        }

        ////////////////
        // Check the pay table to see if the provided combination of
        // symbols (paylineSymbols) is a winner, if so take note of the winner
        // and build a WinningLineInfo object
        public void SetPaylinePayout(PhantomArrayList<int> paylineSymbols, int payline)
        {
            //Payout Multipliers
            int totalPaylineMultiplier = 1;

            //Payouts
            WinningLineInfo paylineWinData = new WinningLineInfo();
            long totalPayoutForPayline = 0;
            long noAnyPayoutForPayline = 0;
            long noWildPayoutForPayline = 0;
            long anyPayoutForPayline = 0;

            //Counters
            int noWildSymbolCountInARow = 1;
            int noAnySymbolCountInARow = 0;
            int anySymbolCountInARow = 1;
            bool anyEqualsWin = false;

            //Check which combination of symbols gives you the best payout
            //With a lead in wild
            int reel;
            // Symbol ids from the payline are resolved through each reel's own symbol list, so the
            // reels must share one symbol table order for the comparisons below to hold.
            VKWiSymbol[] paylineVKWiSymbols = new VKWiSymbol[paylineSymbols.Size()];
            for (reel = 0; reel < paylineSymbols.Size(); reel++)
            {
                paylineVKWiSymbols[reel] = pListReels[reel].pListSymbols[paylineSymbols[reel]];
            }

            VKWiSymbol noWildSymbol = paylineVKWiSymbols[0];
            VKWiSymbol withWildSymbol = paylineVKWiSymbols[0];
            VKWiSymbol winningSymbol = paylineVKWiSymbols[0];

            // A lead wild starts the wild-only run at one; a non-wild lead leaves it at zero,
            // which later skips the wild-only payout entirely.
            if (noWildSymbol.SymbolIsWild())
            {
                noAnySymbolCountInARow = 1;
            }

            //Left to Right
            for (reel = 1; reel < paylineSymbols.Size(); reel++)
            {
                //Same symbol as the lead symbol
                if (paylineVKWiSymbols[reel] == noWildSymbol)
                {
                    noWildSymbolCountInARow++;
                    if (noWildSymbol.SymbolIsWild())
                    {
                        noAnySymbolCountInARow++;
                    }
                }
                //This is a Wild Symbol, and the lead symbol wins with Wilds
                else if (paylineVKWiSymbols[reel].SymbolIsWild() && noWildSymbol.WildsCountAsThis())
                {
                    noWildSymbolCountInARow++;
                    if (noWildSymbol.SymbolIsWild())
                    {
                        noAnySymbolCountInARow++;
                    }
                }
                //Not a Wild, but we have a wild first symbol, so connect to this symbol
                else if (noWildSymbol.SymbolIsWild() && paylineVKWiSymbols[reel].WildsCountAsThis())
                {
                    noWildSymbol = paylineVKWiSymbols[reel];
                    noWildSymbolCountInARow++;
                }
                else
                {
                    break;
                }
            }

            //With Any-Symbols
            for (reel = 1; reel < paylineSymbols.Size(); reel++)
            {
                if (withWildSymbol.SymbolCountsAsSymbol(paylineSymbols[reel]) || paylineVKWiSymbols[reel].SymbolIsWild())
                {
                    anySymbolCountInARow++;
                }
                else if (withWildSymbol.SymbolIsWild() && paylineVKWiSymbols[reel].WildsCountAsThis())
                {
                    anySymbolCountInARow++;
                    withWildSymbol = paylineVKWiSymbols[reel];
                }
                else
                {
                    break;
                }
            }

            //Pick the best Payout
            if (noWildSymbol.IsScatterSymbol() == false)
            {
                // GetAnySymbolPay always returns 0 in this class, so this candidate only matters
                // if the pay comes from elsewhere.
                anyPayoutForPayline = GetAnySymbolPay(withWildSymbol.GetIndex(), anySymbolCountInARow) * GetMultiplierForPayline(paylineVKWiSymbols, anySymbolCountInARow);
                if (noWildSymbol.SymbolIsWild() == false)
                {
                    noWildPayoutForPayline = noWildSymbol.GetSymbolPay(noWildSymbolCountInARow) * GetMultiplierForPayline(paylineVKWiSymbols, noWildSymbolCountInARow);
                }

                // The wild-only pay uses the lead symbol's own pay table with the wild-only
                // multiplier, since every counted symbol is wild.
                if (noAnySymbolCountInARow > 0)
                {
                    noAnyPayoutForPayline = paylineVKWiSymbols[0].GetSymbolPay(noAnySymbolCountInARow) * GetWildOnlyMultiplier(paylineVKWiSymbols, noAnySymbolCountInARow);
                }

                // Strict comparisons decide ties: the wild-only pay must beat both others, and on
                // a tie with the plain pay the plain pay is used.
                if (noAnyPayoutForPayline > noWildPayoutForPayline && noAnyPayoutForPayline > anyPayoutForPayline)
                {
                    totalPaylineMultiplier = GetWildOnlyMultiplier(paylineVKWiSymbols, noAnySymbolCountInARow);
                    totalPayoutForPayline = noAnyPayoutForPayline;
                    paylineWinData.AddWinningSymbol(0);
                    paylineWinData.winningSymbolCount = noAnySymbolCountInARow;
                    winningSymbol = paylineVKWiSymbols[0];
                }
                else if (noWildPayoutForPayline > 0 && noWildPayoutForPayline > anyPayoutForPayline)
                {
                    totalPaylineMultiplier = GetMultiplierForPayline(paylineVKWiSymbols, noWildSymbolCountInARow);
                    totalPayoutForPayline = noWildPayoutForPayline;
                    paylineWinData.AddWinningSymbol(noWildSymbol.GetIndex());
                    paylineWinData.winningSymbolCount = noWildSymbolCountInARow;
                    winningSymbol = noWildSymbol;
                }
                else if (anyPayoutForPayline > 0)
                {
                    totalPaylineMultiplier = GetMultiplierForPayline(paylineVKWiSymbols, anySymbolCountInARow);
                    totalPayoutForPayline = anyPayoutForPayline;
                    paylineWinData.AddWinningSymbol(withWildSymbol.GetIndex());
                    paylineWinData.winningSymbolCount = anySymbolCountInARow;
                    winningSymbol = withWildSymbol;
                    anyEqualsWin = true;
                }

            }
            
            //Prepare WinningLineInfo object
            if (totalPayoutForPayline > 0)
            {
                paylineWinData.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
                paylineWinData.paylineIndex = payline;
                // The global multiplier is applied after the best pay is picked, so it scales the
                // winner but never changes which candidate wins.
                paylineWinData.creditsWon = totalPayoutForPayline * GetMultiplierForPayout();
                // The payline index shown in the text is one-based; scatter text uses -1 instead.
                paylineWinData.text = GetLinePayTextForPayline(payline + 1, paylineWinData.creditsWon, totalPaylineMultiplier);
                paylineWinData.payboxColor = GetPaylineColor(payline);
                // During a dummy calculation no line-pay events are sent, so simulated wins never
                // reach listeners.
                if (!bCalculatingFreeSpinWinOffset)
				{
					// When the wild-only pay equals the plain pay, an extra event is sent for the
					// wild run so both the wild win and the symbol win are announced.
					if (!anyEqualsWin && noAnyPayoutForPayline == noWildPayoutForPayline && noAnySymbolCountInARow > 0)
					{
						SlotEventDispatcher.Broadcast(new SlotEventLinePay(paylineVKWiSymbols[0].GetSymbolRank(), noAnySymbolCountInARow, true));
					}
                    SlotEventDispatcher.Broadcast (new SlotEventLinePay (winningSymbol.GetSymbolRank(), paylineWinData.winningSymbolCount, true));
                }
                AddWinningLine(paylineWinData);
            }
        }

        ////////////////
        // Taking a detailed win info object and...
        // If we are not in a win offset calculation, add the winning line to the list of lines to cycle
        // If we are in a win offset calculation, add the payline to the list of dummy paylines
        // used to calculate all the possible different payline pays that exist. 
        public void AddWinningLine(WinningLineInfo winningLine)
        {
            if (!bCalculatingFreeSpinWinOffset)
            {
                pCurrentWinningLines.Add(winningLine);
            }
            else
            {
                pListDummyPaylines.Add(winningLine);
            }
        }

        ///////////////
        // Get the current list of winning lines
        public PhantomArrayList<WinningLineInfo> GetCurrentWinningLines()
        {
            return pCurrentWinningLines;
        }

        ////////////
        // Get a simulated list of winning paylines, used to calculate 
        // alternate paytable pays & free spin win diffs
        public PhantomArrayList<WinningLineInfo> GetDummyPaylines(long totalBet, long betPerLine, bool doingFreeSpins)
        {
            //Clear the fake winning paylines list
            pListDummyPaylines.Clear();

            //Simulate paylines
            bCalculatingFreeSpinWinOffset = true;
            DoPaylinePayouts();
            SetScatterPayout(totalBet, betPerLine, doingFreeSpins);
            bCalculatingFreeSpinWinOffset = false;

            return pListDummyPaylines;
        }

        ///////////////
        // Get the points of the desired payline shape
        public int[] GetPaylineShape(int paylineIdx)
        {
            return pActivePaylinesShapes[paylineIdx];
        }

        ///////////////
        // Get the desired payline color
        public PhantomColor GetPaylineColor(int payline)
        {
            return pActivePaylineColors[payline];
        }

        ///////////////
        // Each game is expected to have a function to send in for a delgate. 
        // This function will return how much any given payline produced as a 
        // string.
        public string GetLinePayTextForPayline(int paylineIndex, long creditsWon, int paylineMultiplier)
        {
            return getLineText(paylineIndex, creditsWon, paylineMultiplier);
        }

        public void AttachGetLinePayTextForPaylineDelegate(DelegateGetLineText delegateMethod)
        {
            getLineText = delegateMethod;
        }

        ///////////////
        // Check if any of the game has Any-symbols that create payouts on a payline independent 
        // of position (a generic start position and run length). 
        public int GetAnySymbolPay(int firstAnySymbol, int anySymbolCount)
        {
            return 0;
        }


        //////////////
        // Get the global payline multiplier
        public int GetMultiplierForPayout()
        {
            return getMultiplierForPayout();
        }

        public void AttachGetMultiplierForPayoutDelegate(DelegateGetMultiplierForPayout delegateMethod)
        {
            getMultiplierForPayout = delegateMethod;
        }

        //////////////
        // Check for multipliers created by a payline that contains the Wild symbol.
        public int GetWildOnlyMultiplier(VKWiSymbol[] paylineSymbols, int winningSymbolCount)
        {
            int resultingMultiplier = 1;
            bool countMultiplier = false;

            // Cumulative multipliers apply for every occurrence; other multipliers apply once per
            // distinct symbol, for example two x2 symbols that are not cumulative give x2, not x4.
            for (int i = 0; i < winningSymbolCount; i++)
            {
                if (paylineSymbols[i].WildMultiplierIsCumulative())
                {
                    resultingMultiplier *= paylineSymbols[i].GetWildOnlyMultiplier();
                }
                else
                {
                    countMultiplier = true;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (paylineSymbols[j] == paylineSymbols[i])
                        {
                            countMultiplier = false;
                        }
                    }
                    if (countMultiplier)
                    {
                        resultingMultiplier *= paylineSymbols[i].GetWildOnlyMultiplier();
                    }

                }

            }
            return resultingMultiplier;
        }

        //////////////
        // Check for multipliers created by the position of a symbol on a 
        // given payline. 
        public int GetMultiplierForPayline(VKWiSymbol[] paylineSymbols, int winningSymbolCount)
        {
            int resultingMultiplier = 1;
            bool countMultiplier = false;

            // This works the same way as the wild-only version but uses the payline multiplier,
            // and only over the first winningSymbolCount symbols.
            for (int i = 0; i < winningSymbolCount; i++)
            {
                if (paylineSymbols[i].PaylineMultiplierIsCumulative())
                {
                    resultingMultiplier *= paylineSymbols[i].GetPaylineMultiplier();
                }
                else
                {
                    countMultiplier = true;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (paylineSymbols[j] == paylineSymbols[i])
                        {
                            countMultiplier = false;
                        }
                    }
                    if (countMultiplier)
                    {
                        resultingMultiplier *= paylineSymbols[i].GetPaylineMultiplier();
                    }
                }
            }
            return resultingMultiplier;
        }

        ////////////////
        // Initialize the payline renderer - Gets all the references to 
        // the payline setup done.
        public void AttachPaylineRenderer(VKHydraPaylineRenderer renderer)
        {
            paylineRenderer = renderer;
            paylineRenderer.AttachGetSymbolMidPositionDelegate(GetSymbolMidPosition);
            paylineRenderer.AttachGetPaylineShapesDelegate(GetPaylineShape);
            paylineRenderer.AttachGetPaylineColorDelegate(GetPaylineColor);
            paylineRenderer.SetSymbolDimensions(pListReels[0].pListSymbols[0].GetSymbolWidth(), pListReels[0].pListSymbols[0].GetSymbolHeight());
        }

        ///////////////
        // Render any extra effects ON TOP of reel stuff
        public void RenderPaylineLayer()
        {
            if (paylineRenderer == null)
            {
                return;
            }

            if (iCurrentWinningLineIndex >= 0 && pCurrentWinningLines.Size() > 0 && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                WinningLineInfo winningLine = pCurrentWinningLines[iCurrentWinningLineIndex];
                if (winningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
                {
                    paylineRenderer.DrawPayline(winningLine.paylineIndex, winningLine.winningSymbolCount, winningLine.creditsWon, false, iReelSetID);
                }
                else if (winningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
                {
                    // The grid holds five reels by four rows, and a scatter row is shifted from
                    // one-based to zero-based; a reel or row outside that range throws.
                    int[,] scatterGlows = new int[5, 4] { { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 } };
                    for (int i = 0; i < winningLine.symbolsOfInterest.Size(); i++)
                    {
                        scatterGlows[winningLine.symbolsOfInterest[i].reel, winningLine.symbolsOfInterest[i].row - 1] = 0;
                    }

                    paylineRenderer.DrawScatterHighlight(scatterGlows);

                    for (int i = 0; i < winningLine.symbolsOfInterest.Size(); i++)
                    {
                        SlotSymbolPosition thisPosition = winningLine.symbolsOfInterest[i];
                        paylineRenderer.DrawPaybox(thisPosition.reel, thisPosition.row, winningLine.creditsWon, winningLine.payboxColor);
                    }
                }
            }
        }

        ////////////
        // Set the system up to cycle winning paylines
        public void SetPaylinesToCycle(float delay)
        {
            float curTime = PhantomUtil.PhantomGetTimeMS();
            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            // Showing starts at the first winning line right away, and each line stays up for the
            // given delay in milliseconds.
            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;

            //Setup a dummy spite to track cycling the paylines
            pSprite_PaylineCycleTimer.ClearActionsQueue();
            pSprite_PaylineCycleTimer.QueueDummyAction(curTime, fPaylineCycleDelay);

            //Tell the slotbar about the winning payline
            if (bBroadcastToSlotBar && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
            }
        }

        //////////////////////////////
        // Keep cycling winning paylines if in the middle of a cycle
        public void UpdatePaylineCycle()
        {
            float curTime = PhantomUtil.PhantomGetTimeMS();

            //If we are cycling winning lines & the padding time for the last line has expired, move to the next winning line.
            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
            {
                iCurrentWinningLineIndex++;

                //Tell the slotbar about the winning payline
                if (bBroadcastToSlotBar && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                }
                if (paylineRenderer != null)
                {
                    paylineRenderer.UpdateHighlighter();
                }

                //If we are running out of winning lines, quit
                if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
                {
                    bShownAllWinningPaylines = true;
                }
                    //Otherwise, cycle to the next payline
                else
                {
                    pSprite_PaylineCycleTimer.QueueDummyAction(curTime, fPaylineCycleDelay);
                }
            }
        }

        ////////////
        // Whether we want this reel set to send data to the slot bar about what paylines are 
        // active on this reel set
        public void SetBroadcastLineInfoToSlotBar(bool bBroadcast)
        {
            bBroadcastToSlotBar = bBroadcast;
        }

        ////////////////
        // Whether we have seen all the initial wins go by
        // This will be true before any wins are displayed.
        public bool HasShownAllWinningPaylines()
        {
            return bShownAllWinningPaylines;
        }

        ////////////
        // Stop the system for cycling winning lines
        public void EndPaylineCycle()
        {
            bCyclePaylines = false;
            pSprite_PaylineCycleTimer.ClearActionsQueue();
            iCurrentWinningLineIndex = -1;
            bShownAllWinningPaylines = true;

            //Clean up the payline renderer
            paylineRenderer.Reset();
            ClearWinningLines();
        }

        //////////////
        // Clear the winning lines list
        public void ClearWinningLines()
        {
            pCurrentWinningLines.Clear();
        }

        //////////////
        // Get whether we are currently displaying a winning payline
        public int GetCurrentWinningLineIndex()
        {
            return iCurrentWinningLineIndex;
        }

        ////////////////
        // Stop any animations (generally used to stop win blips)
        public void StopAllSymbolAnimations()
        {
            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                pListReels[iReel].StopAllSymbolAnimations();
            }
        }

        ///////////////
        // Prepare this reelset to cheat
        public void SetReelsToCheat()
        {
            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                pListReels[iReel].SetReelToCheat();
            }
        }

        //////////////
        // CHEAT - Shift a reel silently to a certain symbol count
        public void CheatShiftReel(int reel, int symbolsToShift)
        {
            // The reel gives back the stop that is symbolsToShift away, and setting it moves the
            // reel without any spin animation.
            int newPosition = pListReels[reel].GetReelPosition(symbolsToShift);
            pListReels[reel].SetReelPosition(newPosition);
        }

        public bool IsSymbolWild(int reel, int row)
        {
            return pListReels[reel].GetWiSymbolOnRow(row).SymbolIsWild();
        }

        public bool IsSymbolBonus(int reel, int row)
        {
            return pListReels[reel].GetWiSymbolOnRow(row).IsBonusSymbol();
        }

        public bool IsSymbolScatter(int reel, int row)
        {
            return pListReels[reel].GetWiSymbolOnRow(row).IsScatterSymbol();
        }

        public int GetSymbolRowOnReel(int iReelID, int symbolType)
        {
            bool bFoundSymbol = false;
            int symbol_row = -1;

            // The search stops at the first match, going from the top row down, and returns -1
            // when the symbol is not visible.
            for (int j = 1; bFoundSymbol == false && j <= pListReels[iReelID].iVisibleRowCount; j++)
            {
                if (symbolType == GetSymbolImageIndex(iReelID, j))
                {
                    bFoundSymbol = true;
                    symbol_row = j;
                }
            }

            return symbol_row;
        }

        public int GetNumberOfSymbolsOnReel(int reel, int symbolType)
        {
            return pListReels[reel].GetSymbolCountOnReel(symbolType, false);
        }

        public int GetTotalNumberOfSymbolsOnReels(int symbolType, bool onePerReel)
        {
            int symbolCount = 0;
            for (int iReelIndex = 0; iReelIndex < pListReels.Size(); iReelIndex++)
            {
                symbolCount += pListReels[iReelIndex].GetSymbolCountOnReel(symbolType, onePerReel);
            }
            return symbolCount;
        }

        /////////
        // Change a symbol state (for cheating)
        public void SetSymbolType(int reelID, int row, int symbolType)
        {
            pListReels[reelID].SetSymbolType(row, symbolType);
        }

        ////////
        // Randomize reel positions
        public void RandomizeReels()
        {
            for (int iReel = 0; iReel < pListReels.Size(); iReel++)
            {
                pListReels[iReel].RandomizePosition();
            }
        }
    }
}
