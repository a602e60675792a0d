/*
 * Cursor over an array of SymbolInfo that is handed to filter handlers, letting them walk the
 * symbols and despawn chosen ones through the collectables manager. Setup stores the array and
 * resets the cursor. Each GetNext makes the next entry current until the array is exhausted. The
 * filter methods pass either the current symbol or an indexed one to OnSymbolDeSpawn.
 */
namespace RENNOTIA.Foundation.Slot
{
	public class CollectableFilterIterator : ICollectableFilterIterator
	{
		private ISGSlotCollectablesManager m_collectableManager;

		private SymbolInfo[] m_pSymbolInfos;
		private SymbolInfo m_targetInfo;

		private int m_infoLength;
		private int m_iSetID;
		private int m_iReelID;
		private int m_iRowID;
		private int m_iSymbolID;

		public CollectableFilterIterator(ISGSlotCollectablesManager m_collectableManager)
		{
			this.m_collectableManager = m_collectableManager;

			m_iSetID = -1;
			m_iReelID = -1;
			m_iRowID = -1;
			m_iSymbolID = -1;
		}

		public int iSetID
		{
			get { return m_iSetID; }
		}

		public int iReelID
		{
			get { return m_iReelID; }
		}

		public int iRowID
		{
			get { return m_iRowID; }
		}

		public int iSymbolID
		{
			get { return m_iSymbolID; }
		}

		public void Setup( SymbolInfo[] symbolInfos)
		{
			m_pSymbolInfos = symbolInfos;

			this.Reset();
		}

		public bool GetNext()
		{
			if( m_iRowID == m_infoLength)
				return false;

			m_targetInfo = m_pSymbolInfos[m_iRowID];
			++m_iRowID;

			return true;
		}


		public void FilterCurrentSymbol()
		{
			if( m_targetInfo != null)
				m_collectableManager.OnSymbolDeSpawn( m_targetInfo);
		}

		public void FilterTargetSymbol(int iRowID)
		{
			// Takes a one-based position: after GetNext returns the first entry, iRowID is 1, and
			// passing 1 here despawns element 0; out-of-range positions are ignored.
			iRowID--;

			if( iRowID >= 0 && iRowID < m_infoLength)
			{
				m_collectableManager.OnSymbolDeSpawn( m_pSymbolInfos[iRowID]);
			}
		}

		private void Reset()
		{
			// Reads element 0 for the set and reel IDs, so Setup needs a non-empty array; the
			// target is then cleared, so FilterCurrentSymbol does nothing before the first
			// GetNext.
			m_targetInfo = m_pSymbolInfos[0];
			m_iSetID = m_targetInfo.iSetID;
			m_iReelID = m_targetInfo.iReelID;

			m_iRowID = 0;
			m_iSymbolID = -1;

			m_infoLength = m_pSymbolInfos.Length;
			m_targetInfo = null;
		}
	}
}
