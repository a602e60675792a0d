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

		/// <summary>
		/// Two positions are the same place when their reel and row are (a list of places finds a
		/// new position of a place it holds).
		/// </summary>
		public override bool Equals(object obj)
		{
			SlotSymbolPosition other = obj as SlotSymbolPosition;
			return other != null && other.reel == reel && other.row == row;
		}

		public override int GetHashCode()
		{
			return reel * 31 + row;
		}
	}
}
