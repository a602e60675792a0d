namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A symbol's place on the reels: its reel and its row.
	/// </summary>
	public class SlotSymbolPosition
	{
		public int reel;
		public int row;

		public SlotSymbolPosition()
		{
		}

		public SlotSymbolPosition( int reelIn, int rowIn )
		{
			reel = reelIn;
			row = rowIn;
		}

		public SlotSymbolPosition Clone()
		{
			return new SlotSymbolPosition( reel, row );
		}
	}
}
