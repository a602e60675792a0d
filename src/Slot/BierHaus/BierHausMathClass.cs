namespace RENNOTIA.Foundation.Slot.BierHaus
{
	/// <summary>
	/// The math model Bier Haus's controller sets on its slot game: reel strips and symbol pays,
	/// written in BaseMathSymbols ids and read through the image-index table the game sets.
	/// </summary>
	public abstract class BierHausMathClass : PhantomMathModel
	{
		public abstract void InitReelProbs(SlotReel[] slotReels);

		public abstract void InitSymbolPays(int[,] symbolPays);
	}
}
