using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
		// A set of scatter combos: each combo is its scatter symbol as many times as it must show
		// anywhere on the screen to pay.
		public class PhantomScatterComboSet : PhantomComboSet
		{
			//The list of scatter combos . .
			PhantomArrayList<PhantomScatterCombo> pListCombos = new PhantomArrayList<PhantomScatterCombo>();
			
			// Given back when no combo of the set is on the screen: IsNull is true for it.
			static PhantomScatterCombo NullPhantomScatterCombo = new PhantomScatterCombo( -1, -1, -1 );
			
			public PhantomScatterComboSet()
			{
			}
			
			/// <summary>
			/// Returns the live list, not a copy, so callers that change it change this set.
			/// </summary>
			public PhantomArrayList<PhantomScatterCombo> GetListCombos()
			{
				return pListCombos;	
			}
			
			public void AddCombo( PhantomScatterCombo pCombo )
			{
				pListCombos.Add( pCombo );	
			}
			
			/// <summary>
			/// Counts each combo's scatter symbol over every reel and row of the screen and gives back
			/// the combo of the most symbols that the count reaches (the first of equal ones), or the
			/// null combo. For a found combo, info becomes its scatter line: the number of scatter
			/// symbols on the screen and where each stands (reel, row of the window); the caller
			/// adds the symbol and the credits.
			/// </summary>
			public PhantomScatterCombo FindScatterCombo( PhantomScreen screen, ref WinningLineInfo info )
			{
				PhantomScatterCombo pBestCombo = NullPhantomScatterCombo;
				int nBestCount = 0;
				
				for( int i = 0; i < pListCombos.Size(); ++i )
				{
					int nNeeded = pListCombos[i].GetComboListSize();
					int nOnScreen = CountOnScreen( screen, pListCombos[i].GetSymbolForScatterCombo(), null );
					if( nOnScreen >= nNeeded && nNeeded > pBestCombo.GetComboListSize() )
					{
						pBestCombo = pListCombos[i];
						nBestCount = nOnScreen;
					}
				}
				
				if( !pBestCombo.IsNull() )
				{
					info.winningLineType = WinningLineTypes.SCATTER;
					info.winningSymbolCount = nBestCount;
					CountOnScreen( screen, pBestCombo.GetSymbolForScatterCombo(), info );
				}
				
				return pBestCombo;
			}
			
			// How many times the symbol stands on the screen; each place is added to info when one is given.
			static int CountOnScreen( PhantomScreen screen, PhantomMathSymbol scatterSymbol, WinningLineInfo info )
			{
				int nCount = 0;
				for( int reel = 0; reel < screen.GetNumberOfReels(); ++reel )
				{
					PhantomMathSymbol[] reelSymbols = screen.GetSymbolsOnReel( reel );
					for( int row = 0; row < reelSymbols.Length; ++row )
					{
						if( reelSymbols[row].Equals( scatterSymbol.GetIntValue() ) )
						{
							nCount++;
							if( info != null )
							{
								info.AddSymbolOfInterest( reel, row );
							}
						}
					}
				}
				return nCount;
			}
		}
}
