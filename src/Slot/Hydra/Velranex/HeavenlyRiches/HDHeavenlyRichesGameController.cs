using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches
{
	/// <summary>
	/// RequireComponent keeps a HeavenlyRichesSlotGame on the same object; the settings set in
	/// Awake are static, so they apply to every HydraReelSlotGame, not only this one.
	/// </summary>
	[RequireComponent(typeof(HeavenlyRichesSlotGame))]
	public class HDHeavenlyRichesGameController : SGSlotGameController<HeavenlyRichesSlotGame>
	{
		/// <summary>
		/// This method overrides the base Awake.
		/// </summary>
		protected override void Awake() 
		{
			// Calling of base Awake
			base.Awake (); 

			// DashboardControlsPaycharts will determine whether the paytable pages will appear on the paytable on the game UI.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;

			// ShouldRenderGameBehindPaycharts determines whether the game needs to stop rendering when a paytable or UI menu is active.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true; 
		}
	}
}
