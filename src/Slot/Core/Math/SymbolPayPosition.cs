namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One symbol that takes part in a pay: its reel, its row in the pay window and its symbol id.
	/// </summary>
	public class SymbolPayPosition
	{
		public int iReel;
		public int iRow;
		public int iSymbol;

		public SymbolPayPosition( int iReelIn, int iRowIn, int iSymbolIn )
		{
			iReel = iReelIn;
			iRow = iRowIn;
			iSymbol = iSymbolIn;
		}

		public SymbolPayPosition Clone()
		{
			return new SymbolPayPosition( iReel, iRow, iSymbol );
		}
	}
}
