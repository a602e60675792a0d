namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math of the Wi slot games: draws the stops of the active reel set and evaluates the
	/// lines of the game's payline configuration and the scatters on the shown window, from the
	/// pay table (AddSymbolPay) and the game's symbol images (SetSymbolImageIndices). Pays are per
	/// credit; the game scales them by its bet.
	/// </summary>
	public class WiMathModel : PhantomMathModel
	{
		// The lines evaluated (their zero based rows), handed on by the game.
		public SlotPaylineConfiguration paylineConfiguration;

		protected int iActiveReelSet = 0;
		protected int[] iLastReelStops;

		public WiMathModel()
		{
		}

		/// <summary>
		/// Draws a stop for each reel of the active set; a cheat spin takes the stops given.
		/// </summary>
		public virtual int[] SpinReels( bool bIsCheatSpin, int[] iCheatStops )
		{
			int nReels = iReelProbs[iActiveReelSet].Length;
			iLastReelStops = new int[nReels];
			for( int reel = 0; reel < nReels; reel++ )
			{
				iLastReelStops[reel] = ( bIsCheatSpin && iCheatStops != null && reel < iCheatStops.Length ) ? iCheatStops[reel] : GetNextReelStop( iActiveReelSet, reel );
			}
			return iLastReelStops;
		}

		/// <summary>
		/// The symbol shown at row (0 is the top row of the window) of reel after the last spin.
		/// </summary>
		public int GetWindowSymbol( int reel, int row )
		{
			int[] strip = iReelProbs[iActiveReelSet][reel];
			return strip[( iLastReelStops[reel] + row ) % strip.Length];
		}

		/// <summary>
		/// Reads the line from the first reel on: leading wilds count for the first other symbol and
		/// the run ends at the first symbol that is neither it nor wild; wilds alone pay as wilds
		/// when that pays more.
		/// </summary>
		public virtual WinningLineInfo GetWinningPayline( int payline )
		{
			int[] rows = paylineConfiguration.GetPaylineShapeForMathModel( payline );
			int wild = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
			int nReels = rows.Length;

			int wildCount = 0;
			while( wildCount < nReels && GetWindowSymbol( wildCount, rows[wildCount] ) == wild )
			{
				wildCount++;
			}
			int paying = ( wildCount < nReels ) ? GetWindowSymbol( wildCount, rows[wildCount] ) : wild;
			int count = wildCount;
			while( count < nReels && ( GetWindowSymbol( count, rows[count] ) == paying || GetWindowSymbol( count, rows[count] ) == wild ) )
			{
				count++;
			}
			int pay = ( count > 0 ) ? GetSymbolPay( paying, count - 1 ) : 0;
			int wildPay = ( wildCount > 0 ) ? GetSymbolPay( wild, wildCount - 1 ) : 0;
			if( wildPay > pay )
			{
				paying = wild;
				count = wildCount;
				pay = wildPay;
			}

			WinningLineInfo line = new WinningLineInfo();
			if( pay > 0 )
			{
				line = new WinningLineInfo( WinningLineTypes.NORMAL_PAYLINE, payline, count, pay, paying, string.Empty );
				for( int reel = 0; reel < count; reel++ )
				{
					line.AddSymbolOfInterest( reel, rows[reel] );
				}
			}
			return line;
		}

		/// <summary>
		/// The scatters anywhere on the window, as one line (its pay is per credit of the total bet).
		/// </summary>
		public virtual PhantomArrayList<WinningLineInfo> GetWinningScatterLines()
		{
			int scatter = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_SCATTER];
			int nRows = 0;
			for( int payline = 0; payline < paylineConfiguration.GetNumberOfPaylines(); payline++ )
			{
				foreach( int row in paylineConfiguration.GetPaylineShapeForMathModel( payline ) )
				{
					nRows = System.Math.Max( nRows, row + 1 );
				}
			}

			WinningLineInfo line = new WinningLineInfo();
			int count = 0;
			for( int reel = 0; reel < iLastReelStops.Length; reel++ )
			{
				for( int row = 0; row < nRows; row++ )
				{
					if( GetWindowSymbol( reel, row ) == scatter )
					{
						count++;
						line.AddSymbolOfInterest( reel, row );
					}
				}
			}
			line.winningSymbolCount = count;
			line.AddWinningSymbol( scatter );
			line.creditsWon = ( count > 0 ) ? GetSymbolPay( scatter, count - 1 ) : 0;

			PhantomArrayList<WinningLineInfo> lines = new PhantomArrayList<WinningLineInfo>();
			lines.Add( line );
			return lines;
		}
	}
}
