/*
 * Configures the attached slot game when its component wakes, setting display and input flags and
 * installing its math model.
 */
#region

using UnityEngine;
using RENNOTIA.Foundation.Slot.ExoticTreasures;

#endregion

namespace RENNOTIA.Foundation.Slot.ExoticTreasures {
    [RequireComponent(typeof(ExoticTreasuresSlotGame))]
    public class SDSlotExoticTreasuresGameController : SGSlotGameController<ExoticTreasuresSlotGame> {
        #region Unity Events

        protected override void Awake() {
            base.Awake();
            SlotGame.CONFIG_enableSkillStops      = true;
            // These flags are set through type names, so they are shared across all games of those
            // types, not just this one.
            TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
            TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;
            TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
            TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseNonBaseUI = true;
            // Each Awake assigns a fresh math model instance to the slot.
            Slot.mathModel = new ExoticTreasuresMathTORVOVAN96Percent();
        }
        #endregion
    }
}
