/*
 * Scotty's wild reel warp: it registers one speech sample and otherwise runs the base intro
 * timeline.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpScotty : HydraStarTrekWinWarp
    {
        /// <summary>
        /// The only sample id, SAMPLE_WINWARP_SCOTTY_SPEECH, loads the file ScottyWildWSpeech.
        /// </summary>
        public WinWarpScotty()
        {
            this.WinWarpName = "Scotty's Wild Reel";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_SCOTTY_SPEECH, "ScottyWildWSpeech"},
                });
        }

        /// <summary>
        /// Logs, then the base looks up the loaded sample by name and stores it.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
