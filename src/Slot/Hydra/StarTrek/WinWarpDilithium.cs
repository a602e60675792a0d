/*
 * Dilithium Crystal warp: it registers one sample and, beyond logging, uses the base intro
 * timeline unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class WinWarpDilithium : HydraStarTrekWinWarp
    {
        /// <summary>
        /// Sample id SAMPLE_WINWARP_DILITHIUM is loaded from the file named S_Dilithium.
        /// </summary>
        public WinWarpDilithium()
        {
            this.WinWarpName = "Dilithium Crystal Superscatter";
            // init the sample id dictionary
            this.sl_Samples = new SampleLoader(new Dictionary<int, string>()
                {
                    {HydraStarTrekWinWarpEnums.SAMPLE_WINWARP_DILITHIUM,   "S_Dilithium"},
                });
        }

        /// <summary>
        /// Logs the warp name, then the base stores the loaded sample under its id.
        /// </summary>
        public override void InitializeAssets()
        {
            Debug.Log("****************************************** WARP Initializing: " + this.WinWarpName);
            base.InitializeAssets();
        }
    }
}
