/*
 * A game controller for Zeus1000HDSlotGame that runs the base Awake first and then sets two static
 * HydraReelSlotGame flags, one letting the dashboard control paycharts and one keeping the game
 * rendered behind them.
 */
#region Using

using UnityEngine;
using System;

using RENNOTIA.Foundation.Slot.Hydra;
using Object = UnityEngine.Object;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
	[RequireComponent(typeof(Zeus1000HDSlotGame))]
	public class Zeus1000HDGameController : SGSlotGameController<Zeus1000HDSlotGame>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Zeus1000HDGameController()
			: base()
		{ }

		protected override void Awake()
		{
			base.Awake();

			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
		}
	}//END CLASS
}
