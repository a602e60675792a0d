using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Shared base for the colossal reel games: a main five by three reel set beside a colossal
    /// five by twelve set that spin together, with colossal wilds and the top and bottom bonus
    /// symbols that trigger the free spins.
    /// </summary>
    public abstract class TORVOVANColossalReelsSlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Shows the denomination buttons (minus 10, plus 10, max denom level and denom).
        /// </summary>
        public static bool CONFIG_bUseChangeDenomButton = true;

        /// <summary>
        /// Draws this family's own colossal dashboard (meters and buttons) over the game.
        /// </summary>
        public static bool CONFIG_bDisplayColossalUI = true;

        /// <summary>
        /// The heat meter starts full (250 credits) unless this is set; then it starts empty and
        /// fills up.
        /// </summary>
        public static bool CONFIG_bDisplayInvertedHeatMeter = false;

        /// <summary>
        /// Math model of a colossal game: the games' own math classes derive from it.
        /// </summary>
        public abstract class ColossalMathClass : PhantomMathModel
        {
        }
    }
}
