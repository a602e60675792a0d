using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.ExoticTreasures;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	/// <summary>
	/// An MB class that is intended to be dropped onto a Unity3D
	/// GameObject in order to properly play and render this slot.
	/// </summary>
	[RequireComponent(typeof(ExoticButterflySlotGame))]
	public class HDSlotExoticButterflyGameController
			: SGSlotGameController<ExoticButterflySlotGame>
	{
		#region Unity Lifecycle
		/// <summary>
		/// Both flags are static, so setting them here changes every HydraReelSlotGame in the
		/// process, not just this one.
		/// </summary>
		protected override void Awake()
		{
			// The base Awake runs first, so it sees the flags as they were before this game set
			// them.
			base.Awake();

			//Render the game behind the paycharts and let the dashboard control them.
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			// With this set, the dashboard and not the game opens and closes the paycharts.
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
		#endregion
	}
}
