using UnityEngine;

namespace RENNOTIA.Foundation.Slot.HeartsOfVenice
{
	/// <summary>
	/// RequireComponent makes Unity add a HeartsOfVeniceSlotGame when this controller is added, so
	/// the controller always has its game component on the same object.
	/// </summary>
	[RequireComponent(typeof(HeartsOfVeniceSlotGame))]
	public class SDSlotHeartsOfVeniceGameController : SGSlotGameController<HeartsOfVeniceSlotGame>
	{
		/// <summary>
		/// This method overrides the base Awake.
		/// </summary>
		protected override void Awake() 
		{
			// Calling of base Awake
			base.Awake (); 

			// ActivateHHSROnMaxBet will determine wether on max bet we will start the HHSR automatically on free game round end
			TORVOVANFiveByFourHhsrSlotGame.ActivateHHSROnMaxBet = true; 

			// Get reference to the slot game and set math model
			Slot.mathModel = new HeartsOfVeniceMathTorvovan92Percent(); 
		}
	}
}
