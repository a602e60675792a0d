using System.Collections.Generic;
using System.IO;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.ReelsOfDublin;
using UnityEngine;
using Xunit;

public class SGSlotGameControllerTests
{
	/// A reel game with no art of its own: like the games, it sets its reel strips and pays and plays all
	/// its 20 lines; the rest is the five reel game as it stands.
	internal class PlainSlotGame : FiveReelSlotGame
	{
		public override void InitReelProbs()
		{
			int[] strip = { 3, 1, 2, 0, 1, 4, 2, 3 };
			for(int i = 0; i < slotReels.Length; i++)
				slotReels[i].InitReelStrip(strip, strip.Length);
			m_iNumberOfPaylines = 20;
			AddSymbolPay(1, 0, 0, 5, 10, 20);
			AddSymbolPay(2, 0, 0, 4, 8, 16);
			AddSymbolPay(3, 0, 0, 3, 6, 12);
			m_iPaylinesBetCount = m_iNumberOfPaylines;
		}
	}

	[Fact]
	public void TheInterfaceChangesTheBetOfTheGameItsControllerBroughtAndStartsItsSpin()
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		// The game's bundle, registered as the app registers it once downloaded.
		PhantomAssetBundle.AddPreloadedAssetBundle("ReelsOfDublin.unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, "ReelsOfDublin")));
		GameObject parent = new GameObject("ParentObject");
		SDSlotReelsOfDublinGameController controller = parent.AddComponent<SDSlotReelsOfDublinGameController>();
		ReelsOfDublinSlotGame game = parent.GetComponent<ReelsOfDublinSlotGame>();
		Assert.NotNull(game);
		SGSlotGameInterface slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		slot.OnDoSubmitSpin.AddListener((s, done) => done(true));
		List<SlotEventSpinStarted> spins = new List<SlotEventSpinStarted>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => spins.Add((SlotEventSpinStarted)e));

		// The game loads from its bundle and asks for money, which the app answers with the
		// player's credits instead of showing its dialog; then it takes bets.
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { slot.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 2);
		EngineHost.RunFrames(3);
		Assert.Equal(2, slot.BetPerLine);

		// Bet up and down go through the game, which reports its bet back on the dashboard.
		slot.IncrementBet();
		EngineHost.RunFrames(3);
		Assert.Equal(5, slot.BetPerLine);
		slot.DecrementBet();
		slot.DecrementBet();
		EngineHost.RunFrames(3);
		Assert.Equal(1, slot.BetPerLine);
		slot.IncrementBet();
		EngineHost.RunFrames(3);
		Assert.Equal(2, slot.BetPerLine);
		// Its 20 lines, and the 10 of the hot-hot feature that its controller turns on, each at the bet per line.
		long totalBet = slot.TotalBet;
		Assert.Equal(2 * (20 + 10), totalBet);

		// A spin request starts the game's spin at that bet and takes it from the credits.
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.Single(spins);
		Assert.Equal(2, spins[0].creditsPerLine);
		Assert.Equal(totalBet, spins[0].totalBetAmount);
		Assert.True(slot.IsSpinning);
		Assert.Equal(100000 - totalBet, slot.Bankroll);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
