using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD;
using RENNOTIA.Foundation.Slot.Kronos;
using UnityEngine;
using Xunit;

public class KronosTests
{
	/// <summary>
	/// Kronos Father of Zeus HD loads through its controller; its first reel landing full of
	/// lightning plays the lightning respin, and the round pays at least the respin guarantee
	/// (times the total bet).
	/// </summary>
	[Fact]
	public void KronosFatherOfZeusHDsLightningReelPlaysTheRespinAndPaysItsGuarantee()
	{
		SGSlotGameInterface slot;
		KronosFatherOfZeusHDSlotGame game = HydraFamilyTests.LoadGame<KronosFatherOfZeusHDGameController, KronosFatherOfZeusHDSlotGame>(out slot, "HydraBase", "HydraBladeHD", "KronosFatherOfZeusHD");
		int iReady = 0;
		long lPaid = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e => lPaid += ((SlotEventPayout)e).creditsPaid);
		HydraReelSet reels = game.GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN);
		UnityEngine.Random.InitState(1);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i == 0 ? System.Array.IndexOf(reels.GetReel(0).iReelStrip, 11) - 1 : reels.GetReel(i).GetReelPosition() };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		bool bDone = EngineHost.RunUntil(() => iReady == 1, 6000);
		Assert.True(bDone, typeof(HydraReelSlotGame).GetField("m_eGameState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game).ToString());
		Assert.True(game.GetRespinsPlayed() > 0);
		KronosFatherOfZeusHDMathModel math = (KronosFatherOfZeusHDMathModel)game.mathModel;
		Assert.True(lPaid >= math.GetRespinGuaranteeCredits() * game.GetTotalBetAmount(false));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	// Kronos draws the symbols of its reels while they stand still (not fading): the three rows
	// of its five reels at the least.
	[Fact]
	public void KronosDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = ListedGameLoading.StillSymbolsDrawn<SDSlotKronosGameController, KronosSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
	}
}
