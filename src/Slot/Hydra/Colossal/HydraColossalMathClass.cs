namespace RENNOTIA.Foundation.Slot.Hydra.Colossal
{
	/// <summary>
	/// Math base of the colossal games: one reel strip set for the main game (0) and one for the
	/// free spins (1), each holding the normal reels and the colossal reels. A symbol is a bonus
	/// symbol when it is the main (normal reel) or the colossal bonus symbol of the game; the
	/// scatter payout gives what a bonus symbol pays by the number landed.
	/// </summary>
	public abstract class HydraColossalMathClass : PhantomMathModel
	{
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 2;

		protected HydraColossalMathClass()
		{
			iReelProbs = new int[REEL_SET_COUNT][][];
			iReelProbsCopy = new int[REEL_SET_COUNT][][];
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		/// <summary>The game's bonus symbol on the normal reels; none by default.</summary>
		protected virtual bool IsMainBonusSymbol(int iSymbolID)
		{
			return false;
		}

		/// <summary>The game's bonus symbol on the colossal reels; none by default.</summary>
		protected virtual bool IsColossalBonusSymbol(int iSymbolID)
		{
			return false;
		}

		public virtual bool IsBonusSymbol(int iSymbolID)
		{
			return IsMainBonusSymbol(iSymbolID) || IsColossalBonusSymbol(iSymbolID);
		}

		/// <summary>
		/// Pays of the symbol as a scatter, indexed by how many landed (0 to the reel count); a
		/// game without scatter pays pays nothing.
		/// </summary>
		public virtual int[] GetScatterPayout(int iSymbolID)
		{
			return new int[m_iNumberOfReels + 1];
		}
	}
}
