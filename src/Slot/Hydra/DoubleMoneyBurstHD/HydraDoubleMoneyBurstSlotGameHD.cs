using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD
{
	/// <summary>
	/// The HD double money burst games: the double money burst family, where a winning spin also
	/// sets up the game's win display (SetupHeatMeter) as its paylines start to cycle.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstSlotGameHD : HydraDoubleMoneyBurstSlotGame
	{
		/// <summary>
		/// Called once a winning spin's lines are known and start to cycle; the game starts its
		/// effects on the positions the winning lines cross.
		/// </summary>
		protected virtual void SetupHeatMeter()
		{
		}

		protected override void HandleWinningSpin(long lWinAmount)
		{
			base.HandleWinningSpin(lWinAmount);
			if (lWinAmount > 0)
			{
				SetupHeatMeter();
			}
		}
	}
}
