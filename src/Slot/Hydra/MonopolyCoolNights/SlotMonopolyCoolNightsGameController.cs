/*
 * Unity controller that, after base setup in Awake, turns off the in-game dashboard and renders
 * the game behind paycharts through static HydraReelSlotGame flags, and exposes a serialized wheel
 * subregion rect to subclasses.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights {
public class SlotMonopolyCoolNightsGameController : SGSlotGameController<MonopolyCoolNightsSlotGame>
{
	protected PhantomRect baseRect;
	
	protected PhantomRect WheelPickemBonusRect;

	[SerializeField]
	protected SGSlotGameSubregionRect m_wheelSubregionRect = null;
	protected SGSlotGameSubregionRect AspectWheelSubregionRect => m_wheelSubregionRect;

	protected override void Awake ()
	{
		base.Awake();	
		HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
		HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
	}
}
}
