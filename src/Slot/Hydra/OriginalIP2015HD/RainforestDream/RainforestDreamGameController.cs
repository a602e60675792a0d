/*
 * After base setup, turns on two static HydraReelSlotGame paychart flags, which are shared by
 * every game that reads them.
 */
using RENNOTIA;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.RainforestDream
{
[RequireComponent(typeof(RainforestDreamSlotGame))]
public class RainforestDreamGameController : SGSlotGameController<RainforestDreamSlotGame>
{
	protected override void Awake()
	{
		base.Awake();
		
		HydraReelSlotGame.CONFIG_DashboardControlsPaycharts = true;
		HydraReelSlotGame.CONFIG_ShouldRenderGameBehindPaycharts = true;
	}

}

}
