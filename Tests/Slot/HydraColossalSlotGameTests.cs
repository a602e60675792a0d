using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Colossal;
using UnityEngine;
using Xunit;

public class HydraColossalSlotGameTests
{
	/// <summary>
	/// A colossal game of five normal reels (4 rows) and five colossal reels (12 rows), its main and
	/// free-spin sets showing the bonus symbol (1) on every row of the reels given.
	/// </summary>
	private class ColossalGame : HydraColossalSlotGame
	{
		public void ShowBonusSymbolsOnReels(params int[] iBonusReels)
		{
			nNumberOfNormalReels = 5;
			nNumberOfColossalReels = 5;
			nNumberOfTotalReels = 10;
			nNumberOfNormalRows = 4;
			nNumberOfColossalRows = 12;
			mathModel = new PhantomMathModel();

			HydraSymbol[] symbols = { new HydraSymbol(0, null, 0.05f, 0.05f), new HydraSymbol(1, null, 0.05f, 0.05f) };
			symbols[1].SetIsBonusSymbol(true);

			pListReelSets = new PhantomArrayList<HydraReelSet>();
			for (int iSet = 0; iSet < 2; iSet++)
			{
				HydraColossalReelSet pSet = new HydraColossalReelSet();
				pSet.SetReelSetID(iSet);
				for (int i = 0; i < nNumberOfTotalReels; i++)
				{
					int iSymbol = System.Array.IndexOf(iBonusReels, i) >= 0 ? 1 : 0;
					int iRows = i < nNumberOfNormalReels ? nNumberOfNormalRows : nNumberOfColossalRows;
					int[] strip = new int[iRows + 2];
					for (int j = 0; j < strip.Length; j++)
						strip[j] = iSymbol;
					pSet.Add(new HydraSlotReel(i, symbols, strip, iRows, new PhantomRect(0.09f * i, 0.1f, 0.09f, 0.6f), true));
				}
				pSet.Init();
				pListReelSets.Add(pSet);
			}
		}

		public int[] PrePayQueue(bool bDoingFreeSpins, int iBonusSymbolsHiddenByTransfer)
		{
			m_bDoingFreeSpins = bDoingFreeSpins;
			bDoTouchToStart = true;
			iNumberOfBonusSymbolsBeforeTransfer = iBonusSymbolsHiddenByTransfer;
			PhantomArrayList<BonusInformation> pQueue = new PhantomArrayList<BonusInformation>();
			AddPrePayBonusRoundsToQueue(pQueue);
			int[] ids = new int[pQueue.Size()];
			for (int i = 0; i < ids.Length; i++)
				ids[i] = pQueue[i].iUniqueID;
			return ids;
		}
	}

	[Fact]
	public void ThreeBonusSymbolsOnNormalAndColossalReelsTriggerTheFreeSpinsCountingThoseATransferHid()
	{
		EngineHost.Reset();
		// Kept inactive: the bonus queue is all this test runs, not the game's asset loading.
		GameObject parent = new GameObject("ColossalGame");
		parent.SetActive(false);
		ColossalGame game = parent.AddComponent<ColossalGame>();

		// Two bonus symbols only count up the winning lines.
		game.ShowBonusSymbolsOnReels(0, 7);
		Assert.Equal(new[] { HydraColossalSlotGame.BONUSID_HEAT_METER_COUNTUP }, game.PrePayQueue(false, 0));

		// A third, hidden under a transferred wild, triggers: transition in, touch to start, the free spins.
		int[] trigger = { HydraColossalSlotGame.BONUSID_FREE_SPIN_TRIGGERED, HydraColossalSlotGame.BONUSID_TOUCH_TO_START, HydraColossalSlotGame.BONUSID_FREE_SPINS, HydraColossalSlotGame.BONUSID_HEAT_METER_COUNTUP };
		Assert.Equal(trigger, game.PrePayQueue(false, 1));

		// Three showing on a normal and two colossal reels trigger too; during the free spins they retrigger.
		game.ShowBonusSymbolsOnReels(2, 5, 9);
		Assert.Equal(trigger, game.PrePayQueue(false, 0));
		Assert.Equal(new[] { HydraColossalSlotGame.BONUSID_FREE_SPIN_RETRIGGERED, HydraColossalSlotGame.BONUSID_HEAT_METER_COUNTUP }, game.PrePayQueue(true, 0));
	}
}
