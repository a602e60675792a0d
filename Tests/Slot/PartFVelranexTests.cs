using System.IO;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies;
using UnityEngine;
using Xunit;

public class PartFVelranexTests
{
	/// <summary>
	/// Loads a game as its scene holds it: its controller on the parent object brings the slot
	/// game, which loads from the bundles given (registered as the app registers them once
	/// downloaded) and is given credits when it asks for money.
	/// </summary>
	internal static TGame LoadGame<TController, TGame>(out SGSlotGameInterface slot, params string[] bundles)
		where TController : MonoBehaviour, ISGSlotGameController where TGame : SlotGame
	{
		EngineHost.Reset();
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
		foreach (string bundle in bundles)
			PhantomAssetBundle.AddPreloadedAssetBundle(bundle + ".unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, bundle)));
		GameObject parent = new GameObject("ParentObject");
		TController controller = parent.AddComponent<TController>();
		TGame game = parent.GetComponent<TGame>();
		slot = new SGSlotGameInterface(game);
		controller.SlotInterface = slot;
		SGSlotGameInterface s = slot;
		slot.OnDoSubmitSpin.AddListener((sg, done) => done(true));
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, e => { }, e => { s.InsertMoney(100000); return VetoVote.DENY; });
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		return game;
	}

	[Fact]
	public void WildHuskiesBetsOnItsFiftyLinesOfFourRowsAndSpins()
	{
		SGSlotGameInterface slot;
		WildHuskiesSlotGame game = LoadGame<SDSlotWildHuskiesGameController, WildHuskiesSlotGame>(out slot, "HydraBase", "HydraVelranex", "WildHuskies");
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		long lBet = slot.BetPerLine;
		Assert.Equal(lBet * 50, slot.TotalBet);

		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.Equal(100000 - lBet * 50, slot.Bankroll);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
