/*
 * Rock creature warp: it registers three sound samples and otherwise runs the base intro timeline.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpRock : HydraStarTrekWinWarp
    {
        /// <summary>
        /// The three sample ids map to the file names HortaStop, HortaUpDown and S_Horta.
        /// </summary>
        public WinWarpRock()
        {
            this.WinWarpName = "Rock Creature Multiplying Wild";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK_STOP, "HortaStop"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK_UPDOWN, "HortaUpDown"},
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_ROCK, "S_Horta"},
                });
        }

        /// <summary>
        /// Adds nothing to the base, which queues each of the three names as an audio file.
        /// </summary>
        public override void InitAssetConfigs(AssetConfig config)
        {
            base.InitAssetConfigs(config);
        }

        /// <summary>
        /// Logs the warp name, then the base stores each loaded sample under its id.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
