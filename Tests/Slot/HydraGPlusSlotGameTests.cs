using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using UnityEngine;
using Xunit;

public class HydraGPlusSlotGameTests
{
	/// <summary>
	/// A G+ game on five reels of three rows, its base and free-spin sets showing the bonus symbol
	/// (1) on every row of the reels given.
	/// </summary>
	private class GPlusGame : HydraGPlusSlotGame
	{
		public void ShowBonusSymbolsOnReels(params int[] iBonusReels)
		{
			iNumberOfReels = 5;
			iNumberOfRows = 3;
			mathModel = new PhantomMathModel();

			HydraSymbol[] symbols = { new HydraSymbol(0, null, 0.1f, 0.1f), new HydraSymbol(1, null, 0.1f, 0.1f) };
			symbols[1].SetIsBonusSymbol(true);

			// Start makes the list of reel sets; the test builds the base and free sets itself, both
			// showing the same symbols, without assets.
			pListReelSets = new PhantomArrayList<HydraReelSet>();
			for (int iSet = 0; iSet < 2; iSet++)
			{
				HydraReelSet pSet = new HydraReelSet();
				pSet.SetReelSetID(iSet);
				for (int i = 0; i < iNumberOfReels; i++)
				{
					int iSymbol = System.Array.IndexOf(iBonusReels, i) >= 0 ? 1 : 0;
					pSet.Add(new HydraSlotReel(i, symbols, new[] { iSymbol, iSymbol, iSymbol, iSymbol }, iNumberOfRows, new PhantomRect(0.1f * i, 0.1f, 0.1f, 0.3f), true));
				}
				pSet.Init();
				pListReelSets.Add(pSet);
			}
		}

		public int[] PrePayQueue(bool bDoingFreeSpins)
		{
			m_bDoingFreeSpins = bDoingFreeSpins;
			PhantomArrayList<BonusInformation> pQueue = new PhantomArrayList<BonusInformation>();
			AddPrePayBonusRoundsToQueue(pQueue);
			return Ids(pQueue);
		}

		public int[] PostPayQueueAfterLastFreeSpin()
		{
			m_bDoingFreeSpins = true;
			m_iNumberOfFreeSpins = 0;
			PhantomArrayList<BonusInformation> pQueue = new PhantomArrayList<BonusInformation>();
			AddPostPayBonusRoundsToQueue(pQueue);
			return Ids(pQueue);
		}

		public int[] FreeSpinsTaskQueue()
		{
			m_bDoingFreeSpins = false;
			PhantomArrayList<BonusInformation> pQueue = new PhantomArrayList<BonusInformation>();
			AddPrePayBonusRoundsToQueue(pQueue);
			return Ids(pQueue[1].m_TaskQueue);
		}

		private static int[] Ids(PhantomArrayList<BonusInformation> pQueue)
		{
			int[] ids = new int[pQueue.Size()];
			for (int i = 0; i < ids.Length; i++)
				ids[i] = pQueue[i].iUniqueID;
			return ids;
		}
	}

	[Fact]
	public void BonusSymbolsQueueTheFreeSpinsAndARetriggerOnTheLastFreeSpinSkipsTheOutro()
	{
		EngineHost.Reset();
		GPlusGame game = new GameObject("GPlusGame").AddComponent<GPlusGame>();
		game.ShowBonusSymbolsOnReels();
		Assert.Empty(game.PrePayQueue(false));

		game.ShowBonusSymbolsOnReels(0, 2, 4);

		// Outside free spins: transition in, then the free spins, whose own queue holds the click
		// to continue.
		Assert.Equal(new[] { HydraGPlusSlotEnums.BONUS_TRANS_IN, HydraGPlusSlotEnums.BONUS_FREE_SPINS }, game.PrePayQueue(false));
		Assert.Equal(new[] { HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE }, game.FreeSpinsTaskQueue());

		// The last free spin without a trigger: tally, transition out, the pause after it.
		Assert.Equal(new[] { HydraGPlusSlotEnums.BONUS_TALLY, HydraGPlusSlotEnums.BONUS_TRANS_OUT, HydraGPlusSlotEnums.BONUS_AFTER_TRANSITION }, game.PostPayQueueAfterLastFreeSpin());

		// The last free spin retriggers: a retrigger, and no way out of the free spins.
		Assert.Equal(new[] { HydraGPlusSlotEnums.BONUS_RETRIGGER }, game.PrePayQueue(true));
		Assert.Empty(game.PostPayQueueAfterLastFreeSpin());
	}
}
