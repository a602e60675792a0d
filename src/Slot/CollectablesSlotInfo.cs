/*
 * Holds per-slot collectable data. For each reel set it keeps a potential collectable count and an
 * associated bonus ID, in arrays sized by the constructor. For individual reels it keeps a count
 * keyed by packed set and reel. The setters are called while configuring the slot. The three
 * getters are explicit ICollectablesSlotInfo members, so they can only be called through that
 * interface, and each returns 0 when nothing matches.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
    public class CollectablesSlotInfo : ICollectablesSlotInfo
    {
        private int     m_reelSetCount;

        private int[]   m_reelSetPotentialCollectableCount;
        private int[]   m_reelSetBonusID;

        /// <summary>
        /// Keyed by the set shifted left 8 plus the reel, the same value as SymbolInfo.RSUID when
        /// the sub-reel is 0; set 0, reel 4 gives key 4.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<UInt32, int> m_reelNumberOfAvailableSymbols = new System.Collections.Generic.SortedDictionary<UInt32, int>();

        public CollectablesSlotInfo( int reelSetCount)
        {
            // Fewer than one reel set throws, so both arrays always hold at least one entry.
            if( reelSetCount < 1)
                throw new System.Exception("Your Reel Set Count must be >= 1 [reelSetCount:" + reelSetCount + "]");

            m_reelSetCount = reelSetCount;
            m_reelSetPotentialCollectableCount = new int[reelSetCount];
            m_reelSetBonusID = new int[reelSetCount];

            for( int i = 0; i < reelSetCount; ++i)
            {
                m_reelSetPotentialCollectableCount[i] = 0;
                m_reelSetBonusID[i] = 0;
            }
        }

        public void SetReelSetInfo(int iSetID, int numberOfAvailableSymbols, int accociatedBonusID)
        {
            if( iSetID < 0 & iSetID >= m_reelSetCount)
                throw new System.Exception("Invalid iSetID:" + iSetID + "It should be between 0-" + m_reelSetCount);

            m_reelSetPotentialCollectableCount[iSetID] = numberOfAvailableSymbols;
            m_reelSetBonusID[iSetID] = accociatedBonusID;
        }

        public void SetReelInfo(int iSetID, int iReelID, int numberOfAvailableSymbols)
        {
            if( iSetID < 0 & iSetID >= m_reelSetCount)
                throw new System.Exception("Invalid iSetID:" + iSetID + "It should be between 0-" + m_reelSetCount);

            if( iReelID < 0)
                throw new System.Exception("Invalid iReelID:" + iReelID + "It should be between >0");

            UInt32 hashCode = (UInt32)((iSetID << 8) + iReelID);
            m_reelNumberOfAvailableSymbols[hashCode] = numberOfAvailableSymbols;
        }

        int ICollectablesSlotInfo.GetPotentialCollectablesForReel(UInt32 RSUID)
        {
            int numberOfAvailableSymbols = 0;

            // On a missing key, TryGetValue leaves the count at 0 and the key is then stored with
            // 0, so later lookups hit the entry; SetReelInfo still overwrites it.
            if (!m_reelNumberOfAvailableSymbols.TryGetValue(RSUID, out numberOfAvailableSymbols ))
                m_reelNumberOfAvailableSymbols[RSUID] = 0;
      
            return numberOfAvailableSymbols;
        }

        int ICollectablesSlotInfo.GetPotentialCollectablesForSet(int iSetID)
        {
            // Out-of-range set IDs return 0 instead of throwing.
            if( iSetID > -1 & iSetID < m_reelSetCount)
                return m_reelSetPotentialCollectableCount[iSetID];

            return 0;
        }

        int ICollectablesSlotInfo.GetAssociatedBonusIDForSet(int iSetID)
        {
            if( iSetID > -1 & iSetID < m_reelSetCount)
                return m_reelSetBonusID[iSetID];

            return 0;
        }
    }
}
