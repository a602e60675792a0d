/*
 * Fallback slot info that returns zero for every reel, set and bonus query; SGCollectablesManager
 * hands it out when no info object was set.
 */
using System;
namespace RENNOTIA.Foundation.Slot
{
    public sealed class NullCollectablesSlotInfo : ICollectablesSlotInfo
    {
        public int GetPotentialCollectablesForReel(UInt32 RSUID)
        {
            return 0;
        }

        public int GetPotentialCollectablesForSet(int iSetID)
        {
            return 0;
        }

        public int GetAssociatedBonusIDForSet(int iSetID)
        {
            return 0;
        }
    }
}
