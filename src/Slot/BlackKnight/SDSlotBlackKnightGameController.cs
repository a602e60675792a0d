/*
 * Ties a BlackKnight component, which RequireComponent keeps on the same GameObject, to the base
 * slot controller, then after base Awake sets two static TORVOVANFiveReelSlotGame display flags.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.BlackKnight
{
	[UnityEngine.RequireComponent(typeof(RENNOTIA.Foundation.Slot.BlackKnight.BlackKnight))]
	public class SDSlotBlackKnightGameController : SGSlotGameController<RENNOTIA.Foundation.Slot.BlackKnight.BlackKnight>
	{
		public SDSlotBlackKnightGameController() : base()
		{
		}
		
		override protected void Awake()
		{
			base.Awake();
			TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
			TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;
		}
	}
}
