/*
 * Spock multiplier warp: it registers a single voice sample and otherwise uses the base intro and
 * rendering.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpSpock : HydraStarTrekWinWarp
    {
        /// <summary>
        /// The single sample id SAMPLE_WINWARP_SPOCK_LIVELONG maps to the file
        /// en_US_LiveLongAndProsper.
        /// </summary>
        public WinWarpSpock()
        {
            this.WinWarpName = "Spocks Multiplier";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_SPOCK_LIVELONG,   "en_US_LiveLongAndProsper"},
                });
        }

        /// <summary>
        /// Only defers to the base, which queues the one sample name as audio.
        /// </summary>
        public override void InitAssetConfigs(AssetConfig config)
        {
            base.InitAssetConfigs(config);
        }

        /// <summary>
        /// Logs the warp name before the base fills the SampleLoader.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
