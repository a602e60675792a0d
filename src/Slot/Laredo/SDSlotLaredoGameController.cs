/*
 * Sets up the Laredo game on startup: the base setup runs first, then several static display and
 * touch-to-start switches are set, then the Laredo96Percent math model is installed.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Laredo
{
    [RequireComponent(typeof(LaredoSlotGame))]
    public class SDSlotLaredoGameController : SGSlotGameController<LaredoSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            // These are written through type names, so they change static settings shared by every
            // game that reads them, not just this one.
            TORVOVANFiveReelSlotGame.drawSlotInPaycharts          = false;
            TORVOVANFiveReelSlotGame.useHelpScreenSubRegion       = false;
            SlotGame.CONFIG_drawCaseTexture                  = false;
            WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart    = true;
            FiveReelSlotGame.reelPlateYScale = 1.1111112f;

            this.Slot.mathModel = new Laredo96Percent();
        }
    }
}
