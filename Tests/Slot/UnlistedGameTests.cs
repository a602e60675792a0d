using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;
using static ListedGameLoading;

public class UnlistedGameTests : System.IDisposable
{
	public void Dispose()
	{
		Unload();
	}

	// Invaders from Planet Moolah: a winning spin's cascade round fades out the winning symbols
	// and drops the others in their place (its cascade sprites move while the reels stand, not
	// only while a reel fades), and each spin ends ready for the next (the round never ended).
	[Fact]
	public void InvadersFromPlanetMoolahsCascadeRoundsEndReadyForTheNextSpin()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah.SDSlotInvadersFromPlanetMoolahGameController, RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah.InvadersFromPlanetMoolahSlotGame>(exceptions);
		UnityEngine.Random.InitState(1);
		slot.Visible = true;
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		bool ready = false;
		int cascades = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready = true);
		for (int spin = 0; spin < 12; spin++)
		{
			ready = false;
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
			Assert.True(EngineHost.RunUntil(() => { if (game.GetCurrentBonusID() == 3) { cascades = System.Math.Max(cascades, Field<int>(game, "iConsecutiveCollapse")); } return ready; }, 6000), "spin " + spin);
			EngineHost.RunFrames(30);
		}
		Assert.True(cascades > 0);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// Invaders from Planet Moolah draws its saved reels once they have faded in and stand (as at
	// the end of free spins), and not while they are invisible: the three rows of five reels.
	[Fact]
	public void InvadersFromPlanetMoolahDrawsItsSavedReelsOnceTheyHaveFadedIn()
	{
		var game = Load<RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah.SDSlotInvadersFromPlanetMoolahGameController, RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah.InvadersFromPlanetMoolahSlotGame>(new List<string>());
		Assert.Equal(0, Drawn(game.RenderSavedSymbolsLayer));
		game.SetSavedReels();
		game.SetSavedReelsToFadeIn(100);
		EngineHost.RunFrames(6);
		int iDrawn = Drawn(game.RenderSavedSymbolsLayer);
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
	}

	// Snow Leopard HD lets go of its winstack's event listeners when the game is destroyed (they
	// stayed, and a later game's winning line reached its winstack and threw).
	[Fact]
	public void SnowLeopardHDsWinstackStopsListeningOnceTheGameIsDestroyed()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD.SnowLeopardHDGameController, RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD.SnowLeopardHDSlotGame>(exceptions);
		var handlers = (System.Delegate[])typeof(SlotEventDispatcher).GetField("eventHandlers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		System.Func<bool> winstackListens = () => handlers[(int)SlotEventTypes.SHOW_WINNING_LINE] != null && System.Array.Exists(handlers[(int)SlotEventTypes.SHOW_WINNING_LINE].GetInvocationList(), d => d.Target is RENNOTIA.Foundation.Slot.Hydra.NewWinstack);
		Assert.True(winstackListens());
		Object.Destroy(game.gameObject);
		EngineHost.RunFrames(3);
		Assert.False(winstackListens());
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// The three reel mechanical family: Wild Zone loads through its controller and spins (a win
	// counts up with the family's count-up loop, which the family never made); on a line, mixed
	// bars pay as any bar, and a double wild standing in for a seven doubles its pay (its math is
	// made for this build).
	[Fact]
	public void WildZoneSpinsAndPaysMixedBarsAndDoubledSevens()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.WildZone.SDSlotWildZoneGameController, RENNOTIA.Foundation.Slot.WildZone.WildZoneSlotGame>(exceptions);
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		bool ready = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready = true);
		SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		Assert.True(EngineHost.RunUntil(() => ready, 5000));
		var lines = Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines");
		long bet = Field<long>(game, "m_iBetPerLine");
		lines.Clear();
		// Image indices: 1, 2, 3 the single, double and triple bar, 4 the seven, 5 the double wild.
		game.SetPaylinePayout(new PhantomArrayList<int>(new int[] { 1, 2, 3 }), 0);
		game.SetPaylinePayout(new PhantomArrayList<int>(new int[] { 4, 5, 4 }), 1);
		Assert.Equal(2, lines.Size());
		Assert.Equal(5 * bet, lines[0].creditsWon);
		Assert.Equal(2 * 100 * bet, lines[1].creditsWon);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
