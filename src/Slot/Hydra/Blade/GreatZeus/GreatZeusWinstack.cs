namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	/// <summary>
	/// The win stack of the game: the Hydra win stack whose pays follow the bet per line the game
	/// sets.
	/// </summary>
	public class GreatZeusWinstack : HydraWinstack
	{
		public GreatZeusWinstack(PhantomTexture backgroundTexture, PhantomRect backgroundCoord, float cellScaleFactor) : base(backgroundTexture, backgroundCoord, cellScaleFactor)
		{
		}

		public void HandleChangeBetPerLine(long betPerLine)
		{
			this.i64BetPerLine = betPerLine;
		}
	}
}
