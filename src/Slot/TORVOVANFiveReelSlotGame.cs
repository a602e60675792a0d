using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Shared base for the five-reel, three-row games of the classic line (and the families built
    /// on them: awesome reels, money burst, win it again, hot hot penny, the plus deluxe games).
    /// It holds the per-game configuration statics that the controllers set before a game starts
    /// and the hooks the games override on top of FiveReelSlotGame.
    /// </summary>
    public abstract class TORVOVANFiveReelSlotGame : FiveReelSlotGame
    {
        /// <summary>
        /// Retail cabinets show information text and option buttons on the dashboard; a client that
        /// is not a retail build turns both off before the game starts.
        /// </summary>
        public static bool CONFIG_ShowRetailDashboardText = true;
        public static bool CONFIG_ShowRetailDashboardButtons = true;

        /// <summary>
        /// These statics act as per-game configuration. OnDestroy puts them back to their defaults,
        /// so the next game does not inherit them.
        /// </summary>
        public static bool drawSlotInPaycharts = true;
        public static bool useHelpScreenSubRegion = false;
        public static PhantomRect helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
        public static bool drawDenom = true;
        public static bool denomFixedAtOneCent = false;

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Resets the static configuration so that a later game starts from the defaults.
            drawSlotInPaycharts = true;
            useHelpScreenSubRegion = false;
            helpScreenSubRegion = new PhantomRect(0f, 0f, 1f, 1f);
            drawDenom = true;
            denomFixedAtOneCent = false;
        }
    }
}
