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
		/// The family's layout list (the one the base reads line by line into its rects), for the
		/// HD games' sizes and points read by index.
		/// </summary>
		protected CoordLoader coords;

		/// <summary>
		/// Drawn over the game as a retrigger plays; the game makes it and fades it in.
		/// </summary>
		protected PhantomSprite pSprite_RetriggerBackground;

		protected override void InitCoords()
		{
			base.InitCoords();
			coords = assetMap_DoubleMoneyBurst.GetCoordLoader("DoubleMoneyBurstBase_Unity");
		}

		/// <summary>
		/// The HD games' celebrations.
		/// </summary>
		protected override HydraDoubleMoneyBurstSlotCelebrations CreateCelebrations()
		{
			return new HydraDoubleMoneyBurstSlotCelebrationsHD(m_bShowAsCash);
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			if (pSprite_RetriggerBackground != null)
			{
				pSprite_RetriggerBackground.Update();
				pSprite_RetriggerBackground.Draw();
			}
		}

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
