/*
 * Configures the LanternFestival controller on Awake: after the base setup runs, it installs the
 * LanternFestival math model on the slot and clears the static in-game dashboard flag.
 */
using RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
	//=============================================================================
	[RequireComponent(typeof(LanternFestivalSlotGame))]
	public class SDSlotLanternFestivalGameController : SGSlotGameController<LanternFestivalSlotGame>
	{
		//=============================================================================
		protected override void Awake()
		{
			base.Awake();
			Slot.mathModel = new LanternFestivalMathClass();

			HydraBladeSlotGame.CONFIG_UseInGameDashboard = false;
		}
	}
}
