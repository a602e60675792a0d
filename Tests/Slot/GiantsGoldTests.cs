using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;
using UnityEngine;
using Xunit;

public class GiantsGoldTests
{
	/// <summary>
	/// Giants Gold's free spins spin on its free set and end: its free strips retrigger rarely
	/// enough that the count runs down (once about one free spin in six retriggered, and they never ended).
	/// </summary>
	[Fact]
	public void GiantsGoldsFreeSpinsOnItsFreeSetEnd()
	{
		SGSlotGameInterface slot;
		System.Type controller = typeof(GiantsGoldSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold.HDSlotGiantsGoldGameController");
		GiantsGoldSlotGame game = HydraFamilyTests.LoadGame<GiantsGoldSlotGame>(controller, out slot, "HydraBase", "HydraColossal", "GiantsGold");
		slot.Visible = true;
		slot.Enabled = true;
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0), free = HydraFamilyTests.ReelSet(game, 1);
		// The bonus symbol (21) in view on normal reels 1, 3 and 5 triggers the free spins.
		int[][] stops = HydraUtil.CreateReelStops(10);
		stops[0][0] = 16;
		stops[2][0] = 14;
		stops[4][0] = 12;
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		UnityEngine.Random.InitState(1);
		slot.Spin();

		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.NonPublic | BindingFlags.Instance);
		bool bSawFreeSpin = false;
		float fSince = Time.time;
		Assert.True(EngineHost.RunUntil(() =>
		{
			bool bFree = (bool)freeSpins.GetValue(game);
			if (bFree && slot.IsSpinning && !bSawFreeSpin)
			{
				bSawFreeSpin = true;
				Assert.True(free.GetIsActive() && !main.GetIsActive());
			}
			if (Time.time - fSince > 4f) { Tap(); fSince = Time.time; }
			if (!slot.IsSpinning && !bFree && bSawFreeSpin) return true;
			if (!slot.IsSpinning && game.GetCurrentBonusID() < 0) slot.Spin();
			return false;
		}, 200000));
		Assert.True(main.GetIsActive() && !free.GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static void Tap()
	{
		EngineHost.SetMousePosition(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.QueueTouches(new Touch());
		EngineHost.RunFrames(1);
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(1);
	}
}
