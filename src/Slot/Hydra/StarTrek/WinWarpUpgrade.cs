/*
 * Symbol upgrade warp: it registers four door and upgrade sound samples and otherwise runs the
 * base intro timeline.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpUpgrade : HydraStarTrekWinWarp
    {
        /// <summary>
        /// The four ids are 13 to 16, and each must stay unique across all warps' sample maps.
        /// </summary>
        public WinWarpUpgrade()
        {
            this.WinWarpName = "Symbol Upgrade";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_SYMBOL,   "SYMBOL_UPGRADE"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOORS,    "UPGRADE_DOORS"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOORS_CLOSE,   "UPGRADE_DOORS_CLOSE"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_UPGRADE_DOOORS_OPEN,    "UPGRADE_DOORS_OPEN"},
                });
        }

        /// <summary>
        /// Logs the warp name, then the base stores the four loaded samples by id.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
