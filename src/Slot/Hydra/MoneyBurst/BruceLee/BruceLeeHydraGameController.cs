/*
 * After the base Awake, installs BruceLeeHydraMathClass as the slot's math model and turns off the
 * in-game dashboard and the button mouse-over flags.
 */
#region Using statements

using UnityEngine;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.BruceLee
{
	[RequireComponent(typeof(BruceLeeHydraSlotGame))]
	public class BruceLeeHydraGameController : SGSlotGameController<BruceLeeHydraSlotGame> 
	{
		protected override void Awake()
		{
			base.Awake();
			
			Slot.mathModel = new BruceLeeHydraMathClass();
			HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
			
			HydraMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
		}
	}
}
