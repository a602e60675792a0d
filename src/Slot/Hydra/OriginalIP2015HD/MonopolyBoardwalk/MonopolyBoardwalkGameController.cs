/*
 * A Unity controller for this game's slot component that, on Awake, sets three static
 * HydraReelSlotGame options: paycharts controlled by the dashboard, the game rendered behind
 * paycharts, and PHANTOM graphics.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using Mathf=UnityEngine.Mathf;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
	/// <summary>
	/// When this component is added, Unity also adds a MonopolyBoardwalkSlotGame to the same
	/// GameObject.
	/// </summary>
	[RequireComponent(typeof(MonopolyBoardwalkSlotGame))]
	public class MonopolyBoardwalkGameController : SGSlotGameController<MonopolyBoardwalkSlotGame>
	{
		protected override void Awake()
		{
			// Base Awake runs before the flags are set; because the flags are static, they apply
			// to every HydraReelSlotGame.
			base.Awake();
			
			HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
			HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
			HydraReelSlotGame.CONFIG_GraphicsMode = HydraReelSlotGame.GraphicsMode.PHANTOM;
		}
	}
}
