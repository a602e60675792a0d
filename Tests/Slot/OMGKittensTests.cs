using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGKittensHydra;
using UnityEngine;
using Xunit;

public class OMGKittensTests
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
		OMGKittensHydraSlotGame game = HydraFamilyTests.LoadGame<HDSlotOMGKittensGameController, OMGKittensHydraSlotGame>(out slot, "HydraBase", "HydraBladeHD", "OMGKittensHD");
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

	/// <summary>
	/// Three scatters give the math's free spins after a touch; a free spin landing whole Bubbles
	/// on reels 1 and 2 (the cat reels, by the math's cheat cat) adds a spin each, as every
	/// Bubbles after it: the round plays the math's spins and the Bubbles' and the base reels come
	/// back.
	/// </summary>
	[Fact]
	public void OMGKittensFreeSpinBubblesAddASpinEach()
	{
		SGSlotGameInterface slot;
		OMGKittensHydraSlotGame game = HydraFamilyTests.LoadGame<HDSlotOMGKittensGameController, OMGKittensHydraSlotGame>(out slot, "HydraBase", "HydraBladeHD", "OMGKittensHD");
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		int iReady = 0, iFreeSpinsEnded = 0, iSpins = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => iSpins++);
		OMGKittensHydraMathClass math = (OMGKittensHydraMathClass)game.mathModel;
		// A scatter in the top row of every reel of both base sets (the math picks which plays).
		foreach (int iSetID in new[] { 0, 2 })
		{
			HydraReelSet set = game.GetReelSet(iSetID);
			int[][] stops = new int[set.GetNumberOfReels()][];
			for (int i = 0; i < stops.Length; i++)
			{
				int[] strip = set.GetReel(i).iReelStrip;
				int iAt = System.Array.IndexOf(strip, 15);
				stops[i] = new[] { iSetID == 0 ? (iAt - 1 + strip.Length) % strip.Length : (iAt / 4 * 4 - 1 + strip.Length) % strip.Length };
			}
			set.CheatAllReels(stops);
			set.SetReelsToCheat();
		}
		slot.Spin();
		EngineHost.RunUntil(() => iReady > 0, 600);
		Assert.Equal(0, iReady);
		math.SetCatForMult(null);
		HydraReelSet cats = game.GetReelSet(3);
		cats.CheatAllReels(new[] { new[] { math.GetCatReelStop(3, 0, 1) }, new[] { math.GetCatReelStop(3, 1, 1) }, new[] { math.GetCatReelStop(3, 2, 0) }, new[] { math.GetCatReelStop(3, 3, 0) }, new[] { math.GetCatReelStop(3, 4, 4) } });
		cats.SetReelsToCheat();
		iSpins = 0;
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.Equal(math.GetNumberOfInitialFreeSpins(5), (int)freeSpins.GetValue(game));

		Assert.True(EngineHost.RunUntil(() => iFreeSpinsEnded == 1 && iReady == 1, 200000));
		Assert.True(game.GetFreeSpinsAdded() >= 2);
		Assert.Equal(math.GetNumberOfInitialFreeSpins(5) + game.GetFreeSpinsAdded(), iSpins);
		Assert.True(game.GetReelSet(0).GetIsActive() || game.GetReelSet(2).GetIsActive());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// OMG Kittens (the classic game) sets its three fireball tints on load, each channel a
	/// fraction from 0 to 1.
	/// </summary>
	[Fact]
	public void OMGKittensFireballTintsAreFractions()
	{
		RENNOTIA.Foundation.Slot.OMGKittens.OMGKittensSlotGame game = ListedGameLoading.Load<RENNOTIA.Foundation.Slot.OMGKittens.SDSlotOMGKittensGameController, RENNOTIA.Foundation.Slot.OMGKittens.OMGKittensSlotGame>(new System.Collections.Generic.List<string>());
		PhantomColor[] tints = ListedGameLoading.Field<PhantomColor[]>(game, "pColor_Fireball_Colors");
		ListedGameLoading.Unload();
		foreach (PhantomColor tint in tints)
		{
			Assert.InRange(tint.r, 0f, 1f);
			Assert.InRange(tint.g, 0f, 1f);
			Assert.InRange(tint.b, 0f, 1f);
		}
	}
}
