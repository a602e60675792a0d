/*
 * Enterprise fly-by warp: it registers three sound samples and, beyond logging, reuses the base
 * intro timeline and rendering.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpEnterprise : HydraStarTrekWinWarp
    {
        /// <summary>
        /// Three ids map to file names here. The base then queues each as an audio file and stores
        /// the loaded sample under the same id.
        /// </summary>
        public WinWarpEnterprise()
        {
            this.WinWarpName = "Enterprise Fly-By";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_RESPIN,    "EnterpriseRespin"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_FEATURE,  "S_EnterpriseFeature"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ENTERPRISE_REELSTOP, "S_ReelStop"},
                });
        }

        /// <summary>
        /// Logs the warp name before the base fills the SampleLoader from the asset map.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
