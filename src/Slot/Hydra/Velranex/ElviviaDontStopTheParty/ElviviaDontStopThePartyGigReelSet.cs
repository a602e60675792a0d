using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty {
	/**
	 * <summary>A ElviviaDontStopThePartyGigReelSet encapsulates all of the reels, and some of the logic
	 * that controls them.</summary>
	 **/
	public class ElviviaDontStopThePartyGigReelSet: HydraReelSet {

        /** Default constructor **/
        public ElviviaDontStopThePartyGigReelSet() :
            base() { }

		/** Calculates the scatter payout for the visible symbols and adds it as a winning line. **/
		public override void SetScatterPayout( long totalBet, long betPerLine, bool doingFreeSpins ) {
		
			int iSymbolIndex = 0;
			// Only reel 0's symbol list is searched to find which symbol is the scatter; the count
			// below then covers every reel.
			HydraSymbol[] symbols = pListReels[0].pListSymbols; // scatter has to be the first paying symbol, no need to analyse whole array
			HydraSymbol pScatter = null;
			
			List<SlotSymbolPosition> slotSymbolsPositions = new List<SlotSymbolPosition>();

			for( iSymbolIndex = 0; iSymbolIndex < symbols.Length; ++iSymbolIndex ) {
				if( symbols[iSymbolIndex] != null && symbols[iSymbolIndex].IsScatterSymbol( ) ) {
					pScatter = symbols[iSymbolIndex];
					break;
				}
			}
			if( pScatter == null ) {
				return;
			}
				
			bool bScattersMustBeAdjacent = pScatter.ScatterPayMustBeAdjacent();

			// count the scatter symbols. at least one to actually trigger the pay.
			int reelID = 0;
			int rowID = 0;
			PhantomArrayList <HydraSymbol> winningSymbols = new PhantomArrayList <HydraSymbol>();
			//start at the first row and count up to the last visible one
			HydraSymbol pTestSymbol;
			int iScatterCount = 0;
			for (reelID = 0; reelID < GetNumberOfReels(); reelID++ )
			{
				bool bOneOrMoreScattersOnThisReel = false;
				// Visible rows are indexed from 1 to iVisibleRowCount inclusive.
				for ( rowID = 1; rowID < pListReels[reelID].iVisibleRowCount + 1; rowID++)
				{
					pTestSymbol = GetHydraSymbolImage(reelID,rowID);
					
					bool bTestSymbolIsScatterOrFreeSpin = pTestSymbol.IsScatterSymbol();
					
					if( bTestSymbolIsScatterOrFreeSpin)
					{
						bOneOrMoreScattersOnThisReel = true;
						winningSymbols.Add( pTestSymbol );
						
						slotSymbolsPositions.Add( new SlotSymbolPosition( reelID , rowID ));
						iScatterCount++;
						
						// For symbols that count once per reel, the first hit ends this reel's
						// scan; each counted symbol is still added to winningSymbols.
						if (pTestSymbol.CountOneScatterPerReel())//Only count the first bunny in a row, but we still need to add it to winning syms
						{
							break;
						}
					}
				}
				// Adjacent scatters stop counting at the first reel that has none, so later reels
				// add nothing.
				if ( bScattersMustBeAdjacent && !bOneOrMoreScattersOnThisReel ) {
					//The scatters need to be consecutive from the left, and this reel doesn't have one.
					break;
				}
			}
			
			WinningLineInfo pAwardedPayline = new WinningLineInfo();
			int iPaylineMultiplier = 1;

			if( PaylineUsesMultiplierForPayout( winningSymbols, -1 ) ) {
				iPaylineMultiplier = GetMultiplierForPayout();
			}

			// The pay is looked up by visible plus hidden scatters and multiplied by the total
			// bet, not the bet per line. Example: a pay of 5 with a bet of 50 and multiplier 2
			// gives 500.
			long lCreditsWon = pScatter.GetSymbolPay((iScatterCount + nHiddenScatterSymbols)) * (totalBet) * iPaylineMultiplier;
		
			if( lCreditsWon > 0 ) {
				pAwardedPayline.SetWinningHydraSymbol(pScatter);
				pAwardedPayline.SetSymbolsInPayline(winningSymbols);
		    	pAwardedPayline.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS; 
				pAwardedPayline.paylineIndex = -1; // META!	
				pAwardedPayline.payboxColor = new PhantomColor( 0.98f, 0, 0.482f , 1);
					
				//Sets value for popup
				pAwardedPayline.creditsWon = lCreditsWon; 
				pAwardedPayline.winningSymbolCount = iScatterCount;
				//Clear winning symbols is used to say we're creating a new list, therefore reset the bookkeeping
				pAwardedPayline.ClearWinningSymbols();
				pAwardedPayline.AddWinningSymbol(pScatter.GetIndex());
				pAwardedPayline.iPaylineMultiplier = iPaylineMultiplier;

				pAwardedPayline.SetSlotSymbolPositionsForWinningSymbols(slotSymbolsPositions);
				// Every visible cell that shows the scatter is highlighted, even cells beyond the
				// reel where adjacent counting stopped.
				for (int iSlotSymbolPosition = 0; iSlotSymbolPosition < pListReels.Size(); ++iSlotSymbolPosition ) {
					for( int visibleRow = 1; visibleRow <= pListReels[iSlotSymbolPosition].iVisibleRowCount; ++visibleRow ) {
						if( GetSymbolImageIndex( iSlotSymbolPosition, visibleRow ) == pScatter.GetIndex() ) {
							pAwardedPayline.AddSymbolOfInterest( iSlotSymbolPosition, visibleRow );
						}
					}
				}

				pAwardedPayline.text = GetLinePayTextForPayline(-1, lCreditsWon, iPaylineMultiplier);

				AddWinningLine( pAwardedPayline );
				// No event is broadcast while dummy paylines are computed, so an offset
				// calculation does not trigger game reactions.
				if (!bCalculatingFreeSpinWinOffset) {
					SlotEventDispatcher.Broadcast( new SlotEventScatterPay(iScatterCount, doingFreeSpins, pAwardedPayline.creditsWon) );
				}
			}
		}

        /**<summary>Handle payout calculations for any active paylines that are in the
        game.</summary> **/
        public override void DoPaylinePayouts()
        {

			if ( bIsAnyWayPay ) {
				DoAnywayPayPayouts();
			} else {
            //Pick-out the symbols on each reel that will run along the specific payout lines.
				int iPaylineID, iReelID;
				int visibleIndex = 0;
				int previousWinningLineCount = 0;
				
				PhantomArrayList<HydraSymbol> paylineWinningSymbols;
				List<SlotSymbolPosition> paylineWinningSymbolPositions = new List<SlotSymbolPosition>();

				for (iPaylineID=0; iPaylineID<pActivePaylinesShapes.Length; iPaylineID++)
				{ 
					// Only the first m_iPaylinesBetCount shapes are evaluated; lines beyond the
					// bet never pay.
					if(iPaylineID < m_iPaylinesBetCount)
					{
						paylineWinningSymbols = new PhantomArrayList<HydraSymbol>();//POTENTIAL HOTSPOT
						paylineWinningSymbolPositions = new List<SlotSymbolPosition>();
						for (iReelID=0; iReelID<pActivePaylinesShapes[iPaylineID].Length; iReelID++)
						{
							visibleIndex = pActivePaylinesShapes[iPaylineID][iReelID];
							paylineWinningSymbols.Add(GetHydraSymbolImage(iReelID, visibleIndex));
							paylineWinningSymbolPositions.Add(new SlotSymbolPosition(iReelID, visibleIndex));
						}

						SetPaylinePayout(paylineWinningSymbols, iPaylineID);
						// Positions are attached only when SetPaylinePayout added a new winning
						// line, and they go onto the most recently added line.
						if( pCurrentWinningLines.Size() > 0 && previousWinningLineCount < pCurrentWinningLines.Size() ) {
							previousWinningLineCount = pCurrentWinningLines.Size();
							pCurrentWinningLines.At( pCurrentWinningLines.Size() - 1 ).SetSlotSymbolPositionsForWinningSymbols( paylineWinningSymbolPositions );
						}
					}
				} 
 				pCurrentWinningLines = ReSortWinningLines(pCurrentWinningLines);
			}
        }

        /**<summary>Handle payout calculations for any active paylines that are in the
        game.</summary> **/
        public override void SetPaylinePayout(
			PhantomArrayList<HydraSymbol> paylineSymbols, //IF YOU CHANGE THIS, ADD IT TO THE CLONE
			int payline
        ) {
			if( bEvaluatePayoutsInMathModel ) {
				WinningLineInfo info = new WinningLineInfo();
				info.SetSymbolsInPayline(paylineSymbols);
                info.paylineIndex = payline;
				
				// Returns null when the line pays nothing, and in that case no payline is created.
				info = (pMathModel as ElviviaDontStopThePartyMathModel).EvaluateWinningLinePays( info );
				
				if( info == null ) return;

				CreateNewPayline( 
					info.GetWinningHydraSymbol(),
					info.winningSymbolCount, 
					info.iPaylineMultiplier, 
					info.creditsWon, 
					info.GetSymbolsInPayline(),
					info.paylineIndex);
			} else {
				base.SetPaylinePayout(paylineSymbols,payline);
			}
        }

		public override void SpinAllReels( float firstNorvaTixDuration, PhantomMathModel mathModel ) {
			if( !bIsActive ) return;
			bOKToStopSpinning = false;
			
			//Get the reel positions
			int i = 0;
			for(i = 0; i < pListReels.Size( ); i++) {
				int reelStop = ( mathModel as ElviviaDontStopThePartyMathModel ).GetNextReelStop(iReelSetID, i);
				if( bCheatNextSpin ) {
					// A cheat stop replaces the math-model stop for that reel, but the model is
					// still called, so its random draws happen in either case.
					reelStop = iCheatReelStops[i][0];
				}

				// For instant spinning we just move all of the reels at the same time.
				if( m_bInstaSpinsEnabled ) {
					pListReels[i].SetReelPosition( reelStop );
				}
				// Go through each reel.
				else {
					// Start the reel spinning.
					pListReels[i].SpinReel( PhantomUtil.PhantomGetTimeMS( ), GetNorvaTixDuration( i ), reelStop, iSpinDirection );
				}
			}

			ResetCheatVariables();

			// Only the first reel that is not locked gets the shortened stop.
			if( firstNorvaTixDuration > 0 ) {
				for( i = 0; i < pListReels.Size( ); ++i ) {
					if( !pListReels.At( i ).GetIsReelLocked( ) ) {
						pListReels.At( i ).Stop( firstNorvaTixDuration );
						break;
					}
				}
			}
		}

		/** Special case for Elvivia don't stop the party that determines the payouts
		 *  of each payline
		 */
		public override PhantomArrayList<WinningLineInfo> GetDummyPaylines( long totalBet, long betPerLine, bool doingFreeSpins ) { 
			pListDummyPaylines.Clear();
			pDummyPaylinesTracker.Reset();
			// The flag must wrap both payout passes; SetScatterPayout checks it to suppress the
			// scatter event.
			bCalculatingFreeSpinWinOffset = true;	//Game is not going to respond to slot events
			DoPaylinePayouts();

			//try scatters			
		    SetScatterPayout(totalBet, betPerLine, doingFreeSpins);
			bCalculatingFreeSpinWinOffset = false;	//NOW game start responding to slot events
			pListDummyPaylines = ReSortWinningLines(pListDummyPaylines);//Sort these into best to worst bets
			return pListDummyPaylines;
		}

		protected override int GetNumberOfPayingSymbolsOnReel( int iReelID, HydraSymbol pSymbol ) {
			int visibleIndex = 1;
			int count = 0;

			for( visibleIndex = 1; visibleIndex <= GetNumberOfVisibleRowsForReel( iReelID ); ++visibleIndex ) {
				HydraSymbol reelSymbol = GetHydraSymbolImage( iReelID, visibleIndex );
				// A cell counts if it matches the symbol, is a tall variant of it, or is a wild
				// and the symbol accepts wilds.
				if( pSymbol.GetIndex() == reelSymbol.GetIndex() ||
					reelSymbol.SymbolIsTallSymbol( pSymbol.GetIndex()) ||
					( reelSymbol.SymbolIsWild() && pSymbol.WildsCountAsThis() ) )//Wilds only count as the winning symbol on triggered pays
				{
					++count;
				}
			}

			return count;
		}
    }
}
