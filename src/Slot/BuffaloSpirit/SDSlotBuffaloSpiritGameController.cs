/*
 * Unity controller for the Buffalo Spirit slot game: after the base Awake it turns off three
 * static retail dashboard options on WMSGPlusDeluxeSlotGame and assigns the game's math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BuffaloSpirit
{
	[RequireComponent(typeof(BuffaloSpiritSlotGame))]
	public class SDSlotBuffaloSpiritGameController : SGSlotGameController<BuffaloSpiritSlotGame>
	{
		public SDSlotBuffaloSpiritGameController() {}
			
		protected override void Awake()
		{
			base.Awake();
			
			WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText 	= false ;
			WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardButtons 			= false ;
			WMSGPlusDeluxeSlotGame.CONFIG_UseRetailSpinButtonParticle 			= false ;
				
			// Math Model:
			this.Slot.mathModel = new BuffaloSpiritMathTorvovan92Percent();
		}
	}
}
