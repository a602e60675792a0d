using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
	[RequireComponent(typeof(MonopolyPartyTrainSlotGame))]
	public class HDSlotMonopolyPartyTrainGameController : SGSlotGameController<MonopolyPartyTrainSlotGame>
	{
		protected override void Awake()
		{
			// have to call base awake before assigning values to config
			base.Awake();
			
			MonopolyPartyTrainSlotGame.CONFIG_UsingInGameDashboard = false;
			MonopolyPartyTrainSlotGame.CONFIG_DashboardControlsPaycharts = true;
		}
	}
}
