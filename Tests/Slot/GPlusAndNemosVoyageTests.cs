using System;
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using System.Reflection;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.AlexanderTheGreat;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.KodiakIslandHD;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD;
using UnityEngine;
using Xunit;

public class GPlusAndNemosVoyageTests
{
	/// <summary>
	/// A hot hot super respin game on five reels of four rows, without assets: symbols 0 and 1 lock,
	/// 2 and 3 do not, 3 is the bonus symbol.
	/// </summary>
	private class HHSRGame : HydraHHSRSlotGameHD
	{
		protected override PhantomTileMap GetLockedSymbolTileMap(int iSetID) { return new PhantomTileMap(1, 0.1f, 0.1f); }
		protected override bool GetIsSymbolLockable(int iSymbolIndex) { return iSymbolIndex <= 1; }
		protected override int GetBonusSymbolIndex() { return 3; }

		/// <summary>Each reel shows its column on rows 1 to 4.</summary>
		public void ShowReels(int[][] iColumns)
		{
			iNumberOfReels = 5;
			iNumberOfRows = 4;
			// Without assets, nothing is animated or sounded.
			bInstaSpinsEnabled = true;
			mathModel = new PhantomMathModel();
			HydraSymbol[] symbols = new HydraSymbol[4];
			for (int i = 0; i < symbols.Length; i++)
				symbols[i] = new HydraSymbol(i, null, 0.1f, 0.1f);

			pListReelSets = new PhantomArrayList<HydraReelSet>();
			for (int iSet = 0; iSet < 2; iSet++)
			{
				HydraReelSet pSet = new HydraReelSet();
				pSet.SetReelSetID(iSet);
				for (int i = 0; i < iNumberOfReels; i++)
				{
					pSet.Add(new HydraSlotReel(i, symbols, new[] { 2, 2, 2, 2 }, iNumberOfRows, new PhantomRect(0.1f * i, 0.1f, 0.1f, 0.4f), true));
				}
				pSet.Init();
				for (int i = 0; i < iNumberOfReels; i++)
					for (int j = 1; j <= iNumberOfRows; j++)
						pSet.SetSymbolType(i, j, iColumns[i][j - 1]);
				pListReelSets.Add(pSet);
			}

			pSprites_LockedSymbols = new PhantomSprite[iNumberOfReels][];
			bLockedSymbols = new bool[iNumberOfReels][];
			iLockedSymbolIndexes = new int[iNumberOfReels][];
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_LockedSymbols[i] = new PhantomSprite[iNumberOfRows];
				bLockedSymbols[i] = new bool[iNumberOfRows];
				iLockedSymbolIndexes[i] = new int[iNumberOfRows];
				for (int j = 0; j < iNumberOfRows; j++)
					pSprites_LockedSymbols[i][j] = new PhantomSprite();
			}
		}

		public int[] PrePayQueue()
		{
			PhantomArrayList<BonusInformation> pQueue = new PhantomArrayList<BonusInformation>();
			AddPrePayBonusRoundsToQueue(pQueue);
			int[] ids = new int[pQueue.Size()];
			for (int i = 0; i < ids.Length; i++)
				ids[i] = pQueue[i].iUniqueID;
			return ids;
		}

		public int Lock() { return LockLandedSymbols(); }

		/// <summary>A respin landing: every row of every reel shows the given symbol, then the locks are restored.</summary>
		public void RespinLandsAll(int iSymbol)
		{
			for (int i = 0; i < iNumberOfReels; i++)
				for (int j = 1; j <= iNumberOfRows; j++)
					pListReelSets.At(0).SetSymbolType(i, j, iSymbol);
			RestoreLockedSymbols();
		}

		public int Symbol(int iReel, int iRow) { return pListReelSets.At(0).GetSymbolImageIndex(iReel, iRow); }
	}

	[Fact]
	public void AFirstReelOfLockablesQueuesTheRespinWhoseLockedSymbolsStayThroughTheRespins()
	{
		EngineHost.Reset();
		GameObject parent = new GameObject("HHSRGame");
		parent.SetActive(false);
		HHSRGame game = parent.AddComponent<HHSRGame>();

		// One row of the first reel not lockable: no respin.
		int[][] reels = { new[] { 0, 1, 2, 1 }, new[] { 2, 2, 2, 2 }, new[] { 1, 2, 3, 2 }, new[] { 2, 2, 2, 2 }, new[] { 2, 2, 0, 2 } };
		game.ShowReels(reels);
		Assert.Empty(game.PrePayQueue());

		// The first reel filled with lockables queues the hot hot super respin.
		reels[0] = new[] { 0, 1, 1, 1 };
		game.ShowReels(reels);
		Assert.Equal(new[] { HydraHHSRSlotEnumsHD.BONUS_HHSR }, game.PrePayQueue());

		// Its lockables lock (four on the first reel, one on the third, one on the fifth); a respin
		// landing other symbols leaves them in place, and only new lockables lock after it.
		Assert.Equal(6, game.Lock());
		game.RespinLandsAll(2);
		Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { game.Symbol(0, 1), game.Symbol(0, 2), game.Symbol(0, 3), game.Symbol(0, 4) });
		Assert.Equal(1, game.Symbol(2, 1));
		Assert.Equal(0, game.Symbol(4, 3));
		Assert.Equal(2, game.Symbol(1, 1));
		Assert.Equal(0, game.Lock());
		game.RespinLandsAll(1);
		Assert.Equal(14, game.Lock());
		Assert.Equal(20, game.GetNumberOfLockedSymbols());
	}

	[Fact]
	public void ZeusIILoadsThroughItsControllerAndAFirstReelOfLockablesRespinsBeforeThePay()
	{
		// The controller, as the program joins the game: it brings its game with it.
		Type controllerType = typeof(ZeusIIHydraHDSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD.HDSlotZeusIIHydraHDGameController");
		SGSlotGameInterface slot;
		ZeusIIHydraHDSlotGame game = HydraFamilyTests.LoadGame<ZeusIIHydraHDSlotGame>(controllerType, out slot, "HydraBase", "HydraGPlus", "HydraGPlusFiveByThreeHD", "HydraHotHotSuperRespinHD", "ZuesIIHydraHD");
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 2000));
		EngineHost.RunFrames(3);

		// The first reel lands on its four lockable symbols: the respin runs before the pay, and
		// the first reel keeps them through it.
		HydraReelSet reels = game.GetReelSet(HydraHHSRSlotEnumsHD.REEL_SET_MAIN);
		reels.CheatAllReels(new[] { new[] { 19 }, new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 } });
		reels.SetReelsToCheat();
		int readyBefore = ready;
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ready > readyBefore, 20000));
		Assert.Contains(HydraHHSRSlotEnumsHD.BONUS_HHSR, bonuses);
		for (int row = 1; row <= 4; row++)
			Assert.Equal(1, reels.GetSymbolImageIndex(0, row));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void GorillaChiefHDLoadsThroughItsControllerAndItsRevealBonusOverTheReelsEndsTheSpin()
	{
		SGSlotGameInterface slot;
		GorillaChiefHDSlotGame game = HydraFamilyTests.LoadGame<HDSlotGorillaChiefGameController, GorillaChiefHDSlotGame>(out slot, "HydraBase", "HydraGPlus", "HydraGPlusFiveByFourHD", "HydraGPlusFiveByFourSlim", "GorillaChiefHD");
		// Shown, as the program shows it: the game is drawn each frame.
		slot.Visible = true;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);

		// The first reel lands a mystery symbol on its top row (the made-up strips hold one at 17):
		// the reveal bonus turns it into the symbol drawn for the spin, and the spin ends.
		HydraReelSet reels = game.GetReelSet(GorillaChiefHDSlotEnums.REEL_SET_MAIN);
		reels.CheatAllReels(new[] { new[] { 16 }, new[] { 1 }, new[] { 1 }, new[] { 1 }, new[] { 1 } });
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ready > 0, 20000));
		Assert.Contains(BonusIDManager_GCHD.scBonusIDs_GCHD.BT_REVEAL, bonuses);
		Assert.Equal(((GorillaChiefHDMathModel)game.mathModel).GetRevealSymbol(), reels.GetSymbolImageIndex(0, 1));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>Celebrations whose levels 1 to 3 start at 25, 100 and 250 bets, as the G+ games set them.</summary>
	private class ThreeLevels : HydraSlotCelebrations
	{
		public ThreeLevels() : base(false) { fThresholds[1] = 25; fThresholds[2] = 100; fThresholds[3] = 250; }
		public int Level(long bet, long win) { return GetPayoutThreshold(bet, win); }
	}

	[Fact]
	public void AWinIsCelebratedAtTheHighestLevelItReachesAndTheLevelsLeftUnsetAreNeverReached()
	{
		ThreeLevels celebrations = new ThreeLevels();
		// A small win is no celebration (it was level 10, past the G+ celebrations' level arrays).
		Assert.Equal(0, celebrations.Level(100, 500));
		Assert.Equal(1, celebrations.Level(100, 2500));
		Assert.Equal(2, celebrations.Level(100, 10000));
		Assert.Equal(3, celebrations.Level(100, 1000000));
	}

	[Fact]
	public void AlexanderTheGreatLoadsThroughItsControllerAndTheSpewingWildOnTheMiddleReelRadiatesTwoMultiplierWilds()
	{
		// The controller, as the program joins the game: it brings its game with it (it did not).
		SGSlotGameInterface slot;
		AlexanderTheGreatSlotGame game = HydraFamilyTests.LoadGame<SDSlotAlexanderTheGreatGameController, AlexanderTheGreatSlotGame>(out slot, "HydraBase", "HydraGPlus", "HydraGPlusDeluxe", "HydraGPlusDeluxeBranded", "AlexanderTheGreat");
		slot.Visible = true;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message + stack); };
		Application.logMessageReceived += logged;

		// The first reel lands a bonus symbol and the second none, while a trigger is still
		// possible (the landing of a reel without one threw); the middle reel lands the spewing
		// wild (the made-up strips hold the bonus at 11 and the spewing wild at 27).
		HydraReelSet reels = game.GetReelSet((int)reelSetIDs.BASE);
		reels.CheatAllReels(new[] { new[] { 10 }, new[] { 0 }, new[] { 26 }, new[] { 0 }, new[] { 0 } });
		reels.SetReelsToCheat();
		// Two cells that were no wild become multiplier wilds, and the spin ends.
		Func<int> multipliers = () =>
		{
			int n = 0;
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 3; row++)
					if (reels.GetSymbolImageIndex(reel, row) >= (int)E_SYMBOL.WILD_X2 && reels.GetSymbolImageIndex(reel, row) <= (int)E_SYMBOL.WILD_X5)
						n++;
			return n;
		};
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		bool bDone = EngineHost.RunUntil(() => multipliers() == 2 && !slot.IsSpinning, 20000);
		Application.logMessageReceived -= logged;
		Assert.True(bDone);
		Assert.Contains(91, bonuses);
		// No reel landing threw (the count-up's bang-up sound of a big win still may: reported).
		Assert.DoesNotContain(exceptions, e => e.Contains("PlayBonusLanding"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void KodiakIslandLoadsThroughItsControllerAndItsFreeSpinReelsTakeThePlaceOfTheBaseReelsWhileFolded()
	{
		SGSlotGameInterface slot;
		KodiakIslandHDSlotGame game = VelranexGamesKToWTests.LoadGame<HDSlotKodiakIslandGameController, KodiakIslandHDSlotGame>(out slot,
			"HydraBase", "HydraGPlus", "HydraGPlusDeluxe", "HydraGPlusDeluxeHD", "HydraGplusDeluxeBrandedHD", "KodiakIslandHD");
		slot.Visible = true;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message + stack); };
		Application.logMessageReceived += logged;
		PhantomSprite scaling = (PhantomSprite)typeof(HydraGPlusDeluxeHDSlotGame).GetField("pControlSprite_ReelScaling", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		EngineHost.RunFrames(3);

		// The first three reels land a bonus symbol each (the made-up strips hold them on the middle
		// row where the game's free spin cheat stops): the free spins are won, and the base reels
		// shrink and wait for the touch.
		HydraReelSet main = game.GetReelSet(0), free = game.GetReelSet(1);
		main.CheatAllReels(new[] { new[] { 19 }, new[] { 18 }, new[] { 24 }, new[] { 0 }, new[] { 0 } });
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => bonuses.Contains(HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE), 20000));
		EngineHost.RunFrames(600);
		Assert.True(main.GetIsVisible());
		Assert.False(free.GetIsVisible());
		Assert.True(scaling.GetScale() < 1.0f);

		// The touch: the reels fold flat, the free spin reels take their place while folded, and
		// they unfold and grow back to full size.
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => free.GetIsVisible(), 3000));
		Assert.False(main.GetIsVisible());
		Assert.Equal(0.0f, scaling.GetXScale(), 2);
		Assert.True(EngineHost.RunUntil(() => scaling.GetXScale() == 1.0f && scaling.GetScale() == 1.0f, 3000));

		// The free spins play out; the tally shows, the reels fold again and the base reels come
		// back in their place.
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		int frames = 0;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (++frames % 200 == 0)
				EngineHost.QueueMouseButton(0, (frames / 200) % 2 == 1);
			return bonuses.Contains(HydraGPlusSlotEnums.BONUS_TRANS_OUT) && ready > 0;
		}, 60000));
		Assert.True(main.GetIsVisible());
		Assert.False(free.GetIsVisible());
		Assert.Equal(1.0f, scaling.GetXScale());
		Application.logMessageReceived -= logged;
		Assert.Empty(exceptions);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>The G+ Deluxe HD celebrations, with the count-up's bangup chosen for a win.</summary>
	private class DeluxeCelebrations : HydraGPlusDeluxeSlotCelebrationsHD
	{
		public DeluxeCelebrations() : base(false) { }
		public PhantomSample BangupFor(long bet, long win) { GetCountupDuration(bet, win); return GetCelebrationSample(0); }
	}

	[Fact]
	public void AHugeWinOfAGPlusDeluxeGameCountsUpToItsLastBangup()
	{
		DeluxeCelebrations celebrations = new DeluxeCelebrations();
		PhantomSample[] bangups = new PhantomSample[16];
		for (int i = 0; i < bangups.Length; i++)
			bangups[i] = new PhantomSample();
		celebrations.SetBangups(bangups);
		// 2000 line bets would take the 19th bangup of the 5x4 games: the Deluxe games have 16 (it threw).
		Assert.Same(bangups[15], celebrations.BangupFor(1, 2000));
	}

	[Fact]
	public void NemosVoyageLoadsThroughItsControllerAndItsAmbientTrackGivesWayToTheStoryboardMusicWhileTheReelsSpin()
	{
		SGSlotGameInterface slot;
		NemosVoyageSlotGame game = VelranexGamesKToWTests.LoadGame<NemosVoyageGameController, NemosVoyageSlotGame>(out slot, "HydraBase", "OriginalIPBase", "NemosVoyage");
		slot.Visible = true;
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		PhantomSample ambient = game.GetAmbientStoryboardMusicSample(), storyboard = game.GetStoryboardMusicSample();

		// Loaded: the ambient track loops, the storyboard music waits for a spin.
		Assert.True(EngineHost.RunUntil(() => ambient.IsPlaying(), 300));
		Assert.False(storyboard.IsPlaying());

		// While the reels spin the storyboard music plays and the ambient track fades out; once
		// they have stopped it fades back in and the storyboard music goes.
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => storyboard.IsPlaying() && !ambient.IsPlaying(), 300));
		Assert.True(EngineHost.RunUntil(() => ready > 0, 20000));
		Assert.True(EngineHost.RunUntil(() => ambient.IsPlaying() && !storyboard.IsPlaying(), 300));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void AGPlusDeluxeHDGameLandingABonusSymbolOnEachReelPlaysItsFiveTriggerSounds()
	{
		SGSlotGameInterface slot;
		KodiakIslandHDSlotGame game = VelranexGamesKToWTests.LoadGame<HDSlotKodiakIslandGameController, KodiakIslandHDSlotGame>(out slot,
			"HydraBase", "HydraGPlus", "HydraGPlusDeluxe", "HydraGPlusDeluxeHD", "HydraGplusDeluxeBrandedHD", "KodiakIslandHD");
		slot.Visible = true;
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message + stack); };
		Application.logMessageReceived += logged;
		List<int> bonuses = new List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		EngineHost.RunFrames(3);

		// Every reel lands a bonus symbol (the made-up strips hold them where the free spin cheat
		// stops): the fifth landing read past the five trigger sounds and threw.
		HydraReelSet main = game.GetReelSet(0);
		main.CheatAllReels(new[] { new[] { 19 }, new[] { 18 }, new[] { 24 }, new[] { 33 }, new[] { 4 } });
		main.SetReelsToCheat();
		slot.Spin();
		bool bTriggered = EngineHost.RunUntil(() => bonuses.Contains(HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE), 20000);
		Application.logMessageReceived -= logged;
		Assert.True(bTriggered);
		Assert.Empty(exceptions);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
