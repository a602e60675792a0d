namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// A stack animation placed on a reel: a symbol (0 to 4) landed as a stack of two or three,
	/// drawn by one sprite over the reel's rect for that stack height.
	/// </summary>
	public class KoozaCyriMexSymbolAnimationStack
	{
		public int iReelID;
		public int iSymbolID;
		public int iStackAmount;
		public PhantomSprite pSprite;

		public KoozaCyriMexSymbolAnimationStack(int reelID, int symbolID, int stackAmount, PhantomSprite sprite)
		{
			iReelID = reelID;
			iSymbolID = symbolID;
			iStackAmount = stackAmount;
			pSprite = sprite;
		}
	}
}
