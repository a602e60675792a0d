namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A game's pay table and paylines as a verification file gives them, for QA to check the game
	/// against: its name, each symbol's name and pays (one to five of a kind) and the payline shapes.
	/// </summary>
	public class TestVerificationData
	{
		private string m_gameName;
		private int[,] m_symbolPays;
		private string[] m_symbolNames;
		private PaylineShape[] m_paylineShapes;

		public TestVerificationData( string gameName, int[,] symbolPays, string[] symbolNames, PaylineShape[] paylineShapes )
		{
			m_gameName = gameName;
			m_symbolPays = symbolPays;
			m_symbolNames = symbolNames;
			m_paylineShapes = paylineShapes;
		}

		public string GetGameName()
		{
			return m_gameName;
		}

		public int GetSymbolCount()
		{
			return m_symbolNames.Length;
		}

		public int GetPaylineCount()
		{
			return m_paylineShapes.Length;
		}

		public string GetSymbolName( int symbol )
		{
			return m_symbolNames[symbol];
		}

		/// <summary>
		/// The symbol's pays for one to five of a kind, as a new array.
		/// </summary>
		public int[] GetSymbolPays( int symbol )
		{
			int[] pays = new int[m_symbolPays.GetLength( 1 )];
			for( int count = 0; count < pays.Length; count++ )
			{
				pays[count] = m_symbolPays[symbol, count];
			}
			return pays;
		}

		public PaylineShape GetPaylineShape( int payline )
		{
			return m_paylineShapes[payline];
		}
	}
}
