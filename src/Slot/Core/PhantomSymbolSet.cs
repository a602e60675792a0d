namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// All the symbols of a math configuration, in the order of their ids.
	/// </summary>
	public class PhantomSymbolSet
	{
		private PhantomArrayList<PhantomMathSymbol> pListSymbols = new PhantomArrayList<PhantomMathSymbol>();

		public PhantomSymbolSet()
		{
		}

		public void AddSymbol( PhantomMathSymbol pSymbol )
		{
			pListSymbols.Add( pSymbol );
		}

		/// <summary>
		/// The live list, not a copy.
		/// </summary>
		public PhantomArrayList<PhantomMathSymbol> GetListSymbols()
		{
			return pListSymbols;
		}
	}

	/// <summary>
	/// The reel strips of a math configuration, one per reel, spun together.
	/// </summary>
	public class PhantomReelStripSet
	{
		private PhantomArrayList<PhantomReelStrip> pListReelStrips = new PhantomArrayList<PhantomReelStrip>();

		public PhantomReelStripSet()
		{
		}

		public void AddReelStrip( PhantomReelStrip pReelStrip )
		{
			pListReelStrips.Add( pReelStrip );
		}

		public PhantomReelStrip GetReelStrip( int reel )
		{
			return pListReelStrips[reel];
		}

		public int Size()
		{
			return pListReelStrips.Size();
		}

		/// <summary>
		/// Spins every strip by its weights; gives the stops in reel order.
		/// </summary>
		public int[] SpinReels()
		{
			return SpinReels( false, null );
		}

		/// <summary>
		/// A cheat spin puts each strip at the stop given for its reel.
		/// </summary>
		public int[] SpinReels( bool bIsCheatSpin, int[] iCheatStops )
		{
			int[] windowStops = new int[pListReelStrips.Size()];
			for( int reel = 0; reel < windowStops.Length; reel++ )
			{
				windowStops[reel] = bIsCheatSpin ? pListReelStrips[reel].Spin( true, iCheatStops[reel] ) : pListReelStrips[reel].Spin();
			}
			return windowStops;
		}
	}

	/// <summary>
	/// A scatter combo: its symbols and what it pays.
	/// </summary>
	public class PhantomScatterCombo : PhantomCombo
	{
		public PhantomScatterCombo( int comboId, int groupID, long payoutValue ) : base( comboId, groupID, payoutValue )
		{
		}

		/// <summary>
		/// The scatter symbol the combo is made of.
		/// </summary>
		public PhantomMathSymbol GetSymbolForScatterCombo()
		{
			return GetSymbol( 0 );
		}
	}
}
