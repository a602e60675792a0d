/*
 * Kodiak Island HD math model: it registers with the base model the reel probability keys for the
 * main and free sets and the free-spin award key.
 */
using System;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD
{
    public class KodiakIslandHDMathModel : HydraPhantomMathModel
    {
        #region Member Variables
        private const String STR_CONST_MAIN = "Main";
        private const String STR_CONST_FREE = "Free";
        private const String STR_CONST_NUM_FREE_SPINS = "FreeSpinsAwarded";
        #endregion

        #region Constructors
        public KodiakIslandHDMathModel() : base()
        {
            // Main is added before Free, so their positions 0 and 1 match REEL_SET_MAIN and
            // REEL_SET_FREE.
            sReelProbKeys.Add(STR_CONST_MAIN);
            sReelProbKeys.Add(STR_CONST_FREE);

            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);
            sFSKeys.Add(STR_CONST_NUM_FREE_SPINS);

        }//end constructor
        #endregion
    }
}
