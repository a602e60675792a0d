using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
		//
		// PhantomMathConfiguration.cs
		//
		// This class ties together the parts of the Phantom payout evaluation engine (PEE): symbols, reels,
		// payline and scatter combos, and the screen, and enables users to spin and evaluate slot results.
		
		public class PhantomMathConfiguration
		{
			// Symbol set that represents all the symbols in this configuration
			PhantomSymbolSet pSymbolSet;
		
			// Reels that represent all the environments of stops for the symbols
			PhantomReelStripSet pReelStripSet;
			
			// List of groups of combos we will evaluate/match against with given combination
			PhantomArrayList<PhantomPayoutEvaluatorStateMachine> pListLineGroups = new PhantomArrayList<PhantomPayoutEvaluatorStateMachine>();
			PhantomArrayList<PhantomPaylineComboSet> pListPayGroups = new PhantomArrayList<PhantomPaylineComboSet>();
			
			// List of groups of combos we will evaluate/match against with given combination
			PhantomArrayList<PhantomScatterComboSet> pListScatterSets = new PhantomArrayList<PhantomScatterComboSet>();
			
			// Index in lines of the info entry for each combo kept by the last scatter evaluation
			PhantomArrayList<int> pScatterLineIndices = new PhantomArrayList<int>();
			
			// Screen of symbols to be evaluated
			public PhantomScreen pScreen = new PhantomScreen();
			
			public PhantomMathConfiguration() 
			{
			}

			/// <summary>
			/// Order matters: the symbol set goes first because pay groups build their state
			/// machines from it, and the screen is set up last from the stored reels.
			/// newCountScatGroups and gameDir are taken but not stored here.
			/// </summary>
			public void Initialize( string gameDir, PhantomSymbolSet newSymSet, PhantomReelStripSet newReels, PhantomArrayList<PhantomPaylineComboSet> newPayGroups,
									PhantomArrayList<PhantomScatterComboSet> newScatGroups, PhantomArrayList<PhantomCountScatterComboSet> newCountScatGroups, PhantomArrayList<PhantomArrayList<int>> screenOffsets, SlotPaylineConfiguration paylineConfig )
			{
				//Set the symbol set, we need this for other parts of the evaluator . .
				this.SetSymSet( newSymSet );
	
				//Set the reels . .
				this.SetReels( newReels, this.pSymbolSet );
				
				//Set the pay groups . . 
				this.SetPayGroups( newPayGroups, newSymSet );
				
				//Set the scatter groups . .
				this.SetScatGroups( newScatGroups );
				
				//Initialize the screen with the reelstrip set and the offsets we were passed . .
				this.pScreen.Initialize( this.pReelStripSet,  screenOffsets, paylineConfig );	
			}
			
			public void SetSymSet( PhantomSymbolSet symSet )
			{
				this.pSymbolSet = symSet;	
			}
			
			public void SetPayGroups( PhantomArrayList<PhantomPaylineComboSet> pListPaylineComboSet, PhantomSymbolSet symSet )
			{
				// The given list replaces the old one, but each call appends new state machines to
				// pListLineGroups, so calling this twice keeps the older machines too.
				this.pListPayGroups = pListPaylineComboSet;	
				
				//Build our pay groups from our paylines
				for( int i = 0; i < this.pListPayGroups.Size(); i++ )
				{
					PhantomPayoutEvaluatorStateMachine pLineMachine = new PhantomPayoutEvaluatorStateMachine( pListPayGroups[i], symSet );
					
					Debug.Log( "Let's see the state machine: " + pLineMachine.ToString() );
					
					this.pListLineGroups.Add( pLineMachine );
				}
			}
			
			public void SetScatGroups( PhantomArrayList<PhantomScatterComboSet> pListScatterComboSet )
			{
				// Holds the caller's list, so later changes to it show up in evaluation.
				this.pListScatterSets = pListScatterComboSet;	
			}
			
			private void SetReels( PhantomReelStripSet reelStripSet, PhantomSymbolSet symbolSet )
			{
				this.pReelStripSet = reelStripSet;	
			}
			
			public int[] SpinReels()
			{
				//We need to spin the reels
				int[] windowStops = this.pReelStripSet.SpinReels();
				
				//We need to reset the overridden symbols
				this.pScreen.ResetOverriddenSymbols();
				
				// Now, reset the screen
				this.RefreshScreen();
				
				//Return our window stops . .
				return windowStops;
			}
			
			/// <summary>
			/// When bIsCheatSpin is set the reel strip set is handed iCheatStops, letting callers
			/// choose the stops instead of drawing them.
			/// </summary>
			public int[] SpinReels( bool bIsCheatSpin, int[] iCheatStops )
			{
				//We need to spin the reels
				int[] windowStops = this.pReelStripSet.SpinReels( bIsCheatSpin, iCheatStops );
				
				//We need to reset the overridden symbols
				this.pScreen.ResetOverriddenSymbols();
				
				// Now, reset the screen
				this.RefreshScreen();
				
				//Return our window stops . .
				return windowStops;
			}
			
			// Evaluates the pay lines
			public PhantomArrayList<PhantomPaylineCombo> GetLineResult( int payline )
			{
				//The return object . . 
				PhantomArrayList<PhantomPaylineCombo> retList = new PhantomArrayList<PhantomPaylineCombo>();
				
				for( int i = 0; i < this.pListLineGroups.Size(); ++i )
				{				
					// Each line group gives back a combo for this payline; only non-null ones are
					// kept, so an empty list means no line win.
					PhantomPaylineCombo pCombo = this.pListLineGroups[i].PerformLookup( this.pScreen, payline );
				
					//Null checking
					if( !pCombo.IsNull() )
					{
						//if combo is not null, add it to our set . .
						retList.Add( pCombo );
					}
				}
				
				//This will return all combos for a single evaluation across different paylines and sets
				return retList;	
			}
			
			public PhantomArrayList<PhantomScatterCombo> GetScatterResult( ref PhantomArrayList<WinningLineInfo> lines )
			{
				//Build our return information . . 
				PhantomArrayList<PhantomScatterCombo> retList = new PhantomArrayList<PhantomScatterCombo>();
				retList.Clear();
				this.pScatterLineIndices.Clear();
				
				// run through all my scatter group sets and find the scatter combo for each set . .
				for( int i = 0; i < this.pListScatterSets.Size(); ++i )
				{
					// An info entry is added for every scatter set, even when its combo is null,
					// so lines grows by the number of sets.
					WinningLineInfo info = new WinningLineInfo();
					PhantomScatterCombo pCombo = this.pListScatterSets[i].FindScatterCombo( this.pScreen, ref info );
					lines.Add( info );
					
					//perform null checking on my combo and then add it. if it is not null . .
					if( !pCombo.IsNull() )
					{
						retList.Add( pCombo );	
						this.pScatterLineIndices.Add( lines.Size() - 1 );
					}
				}
				
				return retList;
			}
			
			public PhantomArrayList<WinningLineInfo> GetScatterResults()
			{
				PhantomArrayList<WinningLineInfo> inLines = new PhantomArrayList<WinningLineInfo>();
				PhantomArrayList<PhantomScatterCombo> combos = GetScatterResult( ref inLines );
				for( int iCnt = 0; iCnt < combos.Size(); ++iCnt )
				{
					PhantomScatterCombo combo = combos[iCnt];
					// Pairs each kept combo with the info entry of the scatter set that produced it,
					// since nulls are dropped from combos but not from lines.
					int iLine = this.pScatterLineIndices[iCnt];
					inLines[iLine].AddWinningSymbol( combo.GetSymbolForScatterCombo().GetSymbolImageIndex() );
					inLines[iLine].creditsWon = combo.GetPayoutValue();
				}
				return inLines;
			}
			
			//This needs to go down into the screen and reset the symbol for us . .
			public void SetOverriddenSymbol( PhantomMathSymbol symbol, int reel, int offset )
			{
				this.pScreen.SetOverriddenSymbol( symbol, reel, offset );	
			}
			
	        /// <summary>
	        /// Refresh the screen from the current reel strip set
	        /// </summary>
	        public void RefreshScreen()
	        {                
				// Redraws the screen from the reels' current stops, so overrides set after this
				// are not applied until the next refresh.
				this.pScreen.RefreshScreen( this.pReelStripSet );
				Debug.Log( "This is what the screen now looks like: " + this.pScreen.ToString() );
	        }
		}
}
