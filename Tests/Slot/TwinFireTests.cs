using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly;
using RENNOTIA.Foundation.Slot.Hydra.TwinFireHD;
using UnityEngine;
using Xunit;

public class TwinFireTests
{
	static T Field<T>(object o, string name)
	{
		FieldInfo f = null;
		for (System.Type t = o.GetType(); f == null && t != null; t = t.BaseType)
			f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
		return (T)f.GetValue(o);
	}

	static TwinFireHDSlotGame Load(out SGSlotGameInterface slot)
	{
		TwinFireHDSlotGame game = HydraFamilyTests.LoadGame<TwinFireGameController, TwinFireHDSlotGame>(out slot, "HydraBase", "TwinFireHD");
		// The game reads touches only while it is shown and enabled.
		slot.Visible = true;
		slot.Enabled = true;
		return game;
	}

	/// <summary>
	/// Spins with the main set's stops forced (the strips made for this build: stop n shows strip
	/// places n + 1 to n + 3) and runs the spin, and what it starts, to its end, watching each
	/// frame and tapping every two seconds; fails on an exception.
	/// </summary>
	static void Spin(TwinFireHDSlotGame game, SGSlotGameInterface slot, System.Action watch, params int[] stops)
	{
		int[][] cheat = new int[stops.Length][];
		for (int i = 0; i < stops.Length; i++)
			cheat[i] = new[] { stops[i] };
		((HydraPhantomMathModel)game.mathModel).SetCheatedReels(TwinFireHDSlotGame.REEL_SET_MAIN, cheat);
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		List<string> exceptions = new List<string>();
		Application.LogCallback logged = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += logged;
		slot.Spin();
		float fSince = Time.time;
		bool bDone = EngineHost.RunUntil(() =>
		{
			watch();
			if (Time.time - fSince > 2f)
			{
				EngineHost.SetMousePosition(new Vector3(Screen.width / 2f, Screen.height / 2f, 0f));
				EngineHost.QueueMouseButton(0, true);
				EngineHost.QueueTouches(new Touch());
				EngineHost.RunFrames(1);
				EngineHost.QueueMouseButton(0, false);
				fSince = Time.time;
			}
			return ready > 0;
		}, 30000);
		Application.logMessageReceived -= logged;
		Assert.Empty(exceptions);
		Assert.True(bDone, "state " + Field<object>(game, "m_eGameState") + " bonus " + game.GetCurrentBonusID());
	}

	static void Unload()
	{
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Reels 1 to 3 showing their panel symbols play those three panels on the stops the math
	/// drew, and the bonus pays what their lines win (the math's pay times the total bet).
	/// </summary>
	[Fact]
	public void ThreePanelSymbolsPlayTheirPanelsWhichPayTheirLinesTimesTheTotalBet()
	{
		SGSlotGameInterface slot;
		TwinFireHDSlotGame game = Load(out slot);
		int[] sets = null;
		long paid = 0;
		Spin(game, slot, () =>
		{
			if (game.GetCurrentBonusID() != TwinFireHDSlotGame.BONUS_ID_GIG)
				return;
			if (sets == null)
				sets = Field<List<int>>(game, "pList_GIGSets").ToArray();
			paid = Field<long>(game, "m_i64BonusWinAmount");
		}, 1, 1, 1, 4, 4);
		Assert.Equal(new[] { 2, 3, 4 }, sets);
		long lines = 0;
		foreach (int set in sets)
		{
			PhantomArrayList<WinningLineInfo> won = HydraFamilyTests.ReelSet(game, set).GetCurrentWinningLines();
			for (int i = 0; i < won.Size(); i++)
			{
				Assert.Equal(0, won.At(i).creditsWon % game.GetTotalBetAmount(true));
				lines += won.At(i).creditsWon;
			}
		}
		Assert.Equal(lines, paid);
		Unload();
	}

	/// <summary>
	/// Two free games symbols and one wild (reels 1 and 5 at strip place 22, reel 2 at place 10)
	/// give 12 free games on the free set, which end as the math's own count does.
	/// </summary>
	[Fact]
	public void TwoFreeGamesSymbolsAndAWildGiveTwelveFreeGamesEndingWithTheMathsCount()
	{
		SGSlotGameInterface slot;
		TwinFireHDSlotGame game = Load(out slot);
		int free = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e => { if (((SlotEventSpinStarted)e).bFreeSpin) free++; });
		Spin(game, slot, () =>
		{
			if (Field<bool>(game, "m_DoingFreeSpins"))
			{
				Assert.True(HydraFamilyTests.ReelSet(game, TwinFireHDSlotGame.REEL_SET_FREE).GetIsVisible());
			}
		}, 20, 8, 4, 4, 20);
		Assert.True(free >= 12);
		Assert.Equal(0, free % 12);
		Assert.Equal(0, Field<int>(game.mathModel, "fsCount"));
		Assert.Equal(0, Field<int>(game.mathModel, "activeReelSet"));
		Assert.True(HydraFamilyTests.ReelSet(game, TwinFireHDSlotGame.REEL_SET_MAIN).GetIsVisible());
		Unload();
	}

	/// <summary>
	/// Three jackpot tower symbols (reels 1, 3 and 5 at strip place 18) start the ladder: each
	/// touch climbs it by the math's pick until one collects or the top is reached, and the level
	/// reached pays its prize times the total bet.
	/// </summary>
	[Fact]
	public void ThreeJackpotTowerSymbolsClimbTheLadderByTheMathsPicksAndPayItsLevel()
	{
		SGSlotGameInterface slot;
		TwinFireHDSlotGame game = Load(out slot);
		List<PhantomPickemPrizeList> picks = null;
		long paid = 0;
		Spin(game, slot, () =>
		{
			if (game.GetCurrentBonusID() != TwinFireHDSlotGame.BONUS_ID_JACKPOT_TOWER)
				return;
			picks = Field<List<PhantomPickemPrizeList>>(game, "pList_TowerPicks");
			paid = Field<long>(game, "m_i64BonusWinAmount");
		}, 16, 4, 16, 4, 16);
		Assert.NotNull(picks);
		int level = 0;
		for (int i = 0; i < picks.Count; i++)
		{
			PhantomPickemPrize pick = picks[i].prizes[0];
			level += (int)pick.iPrizeValue;
			// Only the last pick collects, unless it reached the top.
			Assert.True(i == picks.Count - 1 ? pick.iPrizeType != 0 || level == 9 : pick.iPrizeType == 0);
		}
		Assert.Equal(level, Field<int>(game, "iTowerLevel"));
		Assert.Equal(((TwinFireHDMathModel)game.mathModel).GetValueForPrizePicked() * game.GetTotalBetAmount(true), paid);
		Assert.True(paid > 0);
		Unload();
	}
	/// <summary>
	/// Three QuickHits (reels 1 to 3 at strip place 7) pay the scatter and show the first banner
	/// with that pay while the win counts up; the next spin takes it away.
	/// </summary>
	[Fact]
	public void ThreeQuickHitsShowTheirBannerWithTheScatterPayUntilTheNextSpin()
	{
		SGSlotGameInterface slot;
		TwinFireHDSlotGame game = Load(out slot);
		object celebrations = Field<object>(game, "pSlotCelebrationManager");
		bool shown = false;
		Spin(game, slot, () => shown |= Field<PhantomSprite>(celebrations, "pSprite_QHBanner")?.GetFadeLevel() == 1f, 5, 5, 5, 20, 20);
		Assert.True(shown);
		Assert.Same(Field<PhantomSprite[]>(game, "pSprites_QHBanner")[0], Field<PhantomSprite>(celebrations, "pSprite_QHBanner"));
		Assert.Equal(PhantomUtil.GetFormattedCreditsString(2 * game.GetTotalBetAmount(true)), Field<PhantomSprite>(celebrations, "pSprite_QHCredits").GetText());
		Spin(game, slot, () => { }, 0, 0, 0, 0, 0);
		Assert.Null(Field<PhantomSprite>(celebrations, "pSprite_QHBanner"));
		Unload();
	}
	/// <summary>
	/// Epic Monopoly, listed before Twin Fire HD, makes its celebrations again once its removables
	/// load; gone, none of them hears the next game's free games payout (Twin Fire HD stalled on it).
	/// </summary>
	[Fact]
	public void EpicMonopolyGoneLeavesNoCelebrationsHearingTheNextGamesFreeGamesPayout()
	{
		SGSlotGameInterface slot;
		VelranexGamesKToWTests.LoadGame<HDSlotEpicMonopolyGameController, EpicMonopolySlotGame>(out slot, "HydraBase", "EpicMonopoly", "EpicMonopolyBaseRemovables", "EpicMonopolyPaycharts", "EpicMonopolyAroundTheBoard");
		Object.Destroy(GameObject.Find("ParentObject"));
		EngineHost.RunFrames(1);
		SlotEventDispatcher.Broadcast(new SlotEventStartPayouts(100, 25, 1, false, true, true));
		Unload();
	}
}
