using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD;
using UnityEngine;
using Xunit;

public class Zeus1000HDTests
{
	/// <summary>
	/// A retrigger adds the math's retrigger spins (not the base's 2) beyond the ones the math dealt
	/// its full reel Zeus list for: they all play (unforced) and the free spins end without a fault.
	/// </summary>
	[Fact]
	public void ARetriggerPlaysItsFreeSpinsPastTheMathsForcedSpinList()
	{
		SGSlotGameInterface slot;
		Zeus1000HDSlotGame game = HydraFamilyTests.LoadGame<Zeus1000HDGameController, Zeus1000HDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "HydraColossalJackpotsHD", "Zeus1000HD");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0), free = HydraFamilyTests.ReelSet(game, 1);
		// Stop 15 shows the bonus symbol on reels 2 to 4 (of the main and the free set alike).
		int[][] stops = HydraUtil.CreateReelStops(10);
		stops[1][0] = stops[2][0] = stops[3][0] = 15;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		int freeSpins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => { if (((SlotEventSpinStarted)e).bFreeSpin) freeSpins++; });
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += logged;
		UnityEngine.Random.InitState(1);
		slot.Spin();

		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		bool bRetriggerSet = false;
		float fSince = Time.time;
		bool bDone = EngineHost.RunUntil(() =>
		{
			bool bFree = (bool)doingFreeSpins.GetValue(game);
			if (bFree && !bRetriggerSet)
			{
				// The first free spin lands three bonus symbols again.
				free.CheatAllReels(stops);
				free.SetReelsToCheat();
				bRetriggerSet = true;
			}
			if (Time.time - fSince > 4f)
			{
				EngineHost.SetMousePosition(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
				EngineHost.QueueMouseButton(0, true);
				EngineHost.QueueTouches(new Touch());
				EngineHost.RunFrames(1);
				EngineHost.QueueMouseButton(0, false);
				fSince = Time.time;
			}
			return exceptions.Count > 0 || (bRetriggerSet && !bFree && !slot.IsSpinning);
		}, 120000);
		Application.logMessageReceived -= logged;
		Assert.Empty(exceptions);
		Assert.True(bDone);
		// The math's eight free spins for three bonus symbols and the retrigger's eight more.
		Assert.True(freeSpins >= 16, "free spins " + freeSpins);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// A spin that wins on no line, after a spin that won on many, shows no line count on the heat
	/// meter and leaves the sold-payline display off.
	/// </summary>
	[Fact]
	public void ASpinWinningOnNoLineAfterAWinningSpinShowsNoLineCountAndLeavesTheSoldPaylinesOff()
	{
		SGSlotGameInterface slot;
		Zeus1000HDSlotGame game = HydraFamilyTests.LoadGame<Zeus1000HDGameController, Zeus1000HDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "HydraColossalJackpotsHD", "Zeus1000HD");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0);
		PhantomSprite text = (PhantomSprite)typeof(HydraColossalJackpotsSlotGameHD).GetField("pSprite_HeatMeterText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		FieldInfo solid = typeof(HydraColossalJackpotsPaylineRenderer).GetField("bUsingSolidPaylines", BindingFlags.NonPublic | BindingFlags.Instance);
		// Stop 0 of every reel shows the run of Zeus on all of them; stops 4 and 8 by turns show
		// no symbol of one reel on the next.
		int[][] stops = HydraUtil.CreateReelStops(10);
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() < 0, 120000));
		EngineHost.RunFrames(60);
		for (int i = 0; i < 10; i++)
			stops[i][0] = i % 2 == 0 ? 4 : 8;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() < 0, 120000));
		Assert.Equal("", text.GetText());
		Assert.False((bool)solid.GetValue(main.GetPaylineRenderer()));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
