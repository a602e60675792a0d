using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra;
using UnityEngine;
using Xunit;

public class PartBOMGKittensTests
{
	/// <summary>
	/// OMG Kittens (Hydra) loads through its controller; a spin whose math draws the Tiger as its
	/// multiplier cat (the math's cheat: Tiger, 3x) plays the main cat reels, and five whole Tigers
	/// pay every line times the 3x their multiplier piece on reel 5 gives.
	/// </summary>
	[Fact]
	public void OMGKittensMultiplierCatOnTheFifthReelMultipliesItsLines()
	{
		SGSlotGameInterface slot;
		OMGKittensHydraSlotGame game = PartDFamilyTests.LoadGame<HDSlotOMGKittensGameController, OMGKittensHydraSlotGame>(out slot, "HydraBase", "HydraBladeHD", "OMGKittensHD");
		int iReady = 0;
		long lPaid = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e => lPaid += ((SlotEventPayout)e).creditsPaid);
		OMGKittensHydraMathClass math = (OMGKittensHydraMathClass)game.mathModel;
		math.SetCatForMult(null);
		math.SetMultForCat(null);
		HydraReelSet reels = game.GetReelSet(2);
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { math.GetCatReelStop(2, i, 0) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		bool bDone = EngineHost.RunUntil(() => iReady == 1, 6000);
		Assert.True(bDone, typeof(HydraReelSlotGame).GetField("m_eGameState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game).ToString());
		Assert.Equal(2, game.GetActiveReelSet());
		Assert.Equal(0, game.GetWholeCatOnReel(2, 4));
		Assert.Equal(3, game.GetCatMultiplier());
		Assert.Equal(40 * math.GetHydraSymbolPays(0)[4] * 3 * game.GetTotalBetAmount(false) / 40, lPaid);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
