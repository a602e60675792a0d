/*
 * Unity controller for the Thunderhorn HD game component; on Awake, after the base, it sets two
 * static HydraReelSlotGame flags so the dashboard controls paycharts and the game renders behind
 * them.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ThunderhornHD
{
	[RequireComponent(typeof(ThunderhornHDSlotGame))]
	public class HDSlotThunderhornHDGameController : SGSlotGameController<ThunderhornHDSlotGame>
	{
		#region Awake

		protected override void Awake()
		{
			base.Awake();
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}

		#endregion
	}
}
