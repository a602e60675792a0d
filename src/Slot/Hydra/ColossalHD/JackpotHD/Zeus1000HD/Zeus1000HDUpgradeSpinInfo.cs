/*
 * Holds one upgraded spin's data: a jagged reel set, one stop per reel, and a count. The
 * constructor stores the given arrays by reference.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
    public class Zeus1000HDUpgradeSpinInfo
    {
        public int[][] iUpgradedReelSet;
        public int[] iUpgradedReelStops;
        public int iZeusAddedCount;

        public Zeus1000HDUpgradeSpinInfo( int [][] iReelSet, int [] iStops, int iZeusAdded )
        {
            this.iUpgradedReelSet = iReelSet;
            this.iUpgradedReelStops = iStops;
            this.iZeusAddedCount = iZeusAdded;
        }
    }
}
