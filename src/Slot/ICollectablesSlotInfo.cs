/*
 * Declares per-reel and per-set counts of potential collectables, and each set's associated bonus
 * ID.
 */
namespace RENNOTIA.Foundation.Slot
{
public interface ICollectablesSlotInfo
{
	int GetPotentialCollectablesForReel(uint RSUID);
	int GetPotentialCollectablesForSet(int iSetID);
    int GetAssociatedBonusIDForSet(int iSetID);
};
}
