namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	/// <summary>
	/// The math of Fortunes of the Caribbean, which each payout variant supplies: the strips of
	/// the seven reels and the pays. Strip entries are image indices, read through
	/// symbolImageIndices, which the game sets before InitMathVars.
	/// </summary>
	public abstract class FortunesOfTheCaribbeanMathClass : PhantomMathModel
	{
		/// <summary>
		/// Sets the strips of the seven reels, then puts each reel at a random stop.
		/// </summary>
		public abstract void InitReelProbs(SlotReel[] slotReels);

		/// <summary>
		/// Fills the game's pay table, of size [MAX_SYMBOL_COUNT, number of reels].
		/// </summary>
		public abstract void InitSymbolPays(int[,] symbolPays);
	}
}
