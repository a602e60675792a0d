/*
 * Unity controller for Reels of Dublin: after the base Awake it sets static flags for the max-bet
 * feature, drawing of the slot and reels in paycharts, the help-screen subregion and the hot-hot
 * feature.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelsOfDublin
{
    [RequireComponent(typeof(ReelsOfDublinSlotGame))]
	public class SDSlotReelsOfDublinGameController : SGSlotGameController< ReelsOfDublinSlotGame >
    {
        protected override void Awake( )
        {
            base.Awake( );
            ReelsOfDublinSlotGame.ActivateHHSROnMaxBet = true;
            TORVOVANMechanicalFiveReelSlotGame.drawSlotInPaycharts = false;
            TORVOVANMechanicalFiveReelSlotGame.drawReelsInPaycharts = true;
            TORVOVANMechanicalFiveReelSlotGame.useHelpScreenSubRegion = true;
            TORVOVANMechanicalFiveReelSlotGame.bHotHotFeatureActive = true; 
        }
    }

}
