using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk;
using UnityEngine;
using Xunit;

/// The board-game themed games, each loaded through its controller as the
/// program joins it.
public class BoardGameTests
{
	[Fact]
	public void MonopolyBoardwalksIntroEndsForASpinAskedForWhileItPlaysAndTheSpinEnds()
	{
		SGSlotGameInterface slot;
		MonopolyBoardwalkSlotGame game = VelranexGamesKToWTests.LoadGame<MonopolyBoardwalkGameController, MonopolyBoardwalkSlotGame>(out slot, "HydraBase", "OriginalIPBaseHD", "MonopolyBoardwalk");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		bool started = false, ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => started = true);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);

		// The intro has turned input off; the one request (as an auto spin or the debug run sends
		// it) ends the intro and spins.
		SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		Assert.True(started);
		Assert.True(EngineHost.RunUntil(() => ended, 5000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// Monopoly Boardwalk's free spins end: its free strips (made for this build) carry the bonus
	/// on three normal reels, one piece each, and one colossal reel (with two pieces on three
	/// normal reels and on three colossal ones, about one free spin in three retriggered).
	[Fact]
	public void MonopolyBoardwalksFreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		MonopolyBoardwalkSlotGame game = VelranexGamesKToWTests.LoadGame<MonopolyBoardwalkGameController, MonopolyBoardwalkSlotGame>(out slot, "HydraBase", "OriginalIPBaseHD", "MonopolyBoardwalk");
		HydraFamilyTests.PlayUntilTheFreeSpinsEnd(slot, game, 3);
	}
}
