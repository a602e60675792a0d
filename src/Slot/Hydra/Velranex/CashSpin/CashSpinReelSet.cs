namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin
{
	/// <summary>
	/// The game's any way pay reel set. Its visible symbols can be brought back to full view at
	/// once, their queued fades dropped, as when the paycharts open over them.
	/// </summary>
	public class CashSpinReelSet : HydraReelSet
	{
		public CashSpinReelSet()
		{
		}

		public void SetSymbolsToBeVisable()
		{
			for (int i = 0; i < pListReels.Size(); i++)
			{
				for (int j = 1; j <= pListReels[i].iVisibleRowCount; j++)
				{
					GetHydraSymbolImage(i, j).EndAllActions();
					GetHydraSymbolImage(i, j).pSprite_Controller.ClearActionsQueue();
					GetHydraSymbolImage(i, j).pSprite_Controller.SetFadeLevel(1);
				}
			}
		}
	}
}
