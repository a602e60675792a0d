using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.DiamondEternity;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.HotShotProgressiveWinterWonderland;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.RedEnvelope;
using UnityEngine;
using Xunit;
using static VelranexGamesKToWTests;

public class VelranexGamesAToHTests
{
	static void Unload()
	{
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	[Fact]
	public void HeavenlyRichesSpinsAndItsRedEnvelopeShowsTheJackpotTallyThenEnds()
	{
		SGSlotGameInterface slot;
		HeavenlyRichesSlotGame game = LoadGame<HDHeavenlyRichesGameController, HeavenlyRichesSlotGame>(out slot, "HydraBase", "HydraVelranex", "HeavenlyRiches");
		int ended = 0;
		slot.OnSpinEnded.AddListener(sg => ended++);
		EngineHost.RunFrames(3);
		SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => ended == 1, 3000));

		// The red envelope: its envelopes stand on the given symbols, the round is finished once
		// its sequence has run, and the tally shows the jackpot (the math's prize times the bet
		// per line) when the sequence reaches it, not before.
		HeavenlyRichesAssetMap assets = Field<HeavenlyRichesAssetMap>(game, "assetMap_HR");
		RedEnvelopeBonusRound envelope = Field<RedEnvelopeBonusRound>(game, "redEnvelopeBonus");
		HydraReelSet set = Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[0];
		envelope.SetRedEnvelopePositions(new SlotSymbolPosition(0, 1), new SlotSymbolPosition(4, 2));
		float start = PhantomUtil.PhantomGetTimeMS();
		envelope.Init();
		Assert.Equal(set.GetSymbolMidPosition(0, 1).x, assets.LeftEnvelopeSprite.GetMidPosition().x);
		Assert.Equal(set.GetSymbolMidPosition(4, 2).y, assets.RightEnvelopeSprite.GetMidPosition().y);
		string tally = HydraUtil.GetMoneyStringFromPennies(game.GetEnvelopeWinAmountFromMath(), true, slot.BetPerLine >= 100, true, 1);
		Assert.Equal(tally, assets.RedTallyTextSetter.Text);
		Assert.NotEqual(tally, assets.TallyTextSprite.GetText());
		Assert.False(envelope.IsFinished);
		Assert.True(EngineHost.RunUntil(() => envelope.IsFinished, 3000));
		Assert.True(PhantomUtil.PhantomGetTimeMS() - start >= assets.RedEnvelopeBonusActions.TimeInfo.Duration);
		Assert.True(EngineHost.RunUntil(() => assets.TallyTextSprite.GetText() == tally, 3000));
		envelope.End();
		Assert.False(envelope.IsFinished);
		Unload();
	}

	/// <summary>
	/// The GARRETRA family pays every way: for each paying symbol, the run of reels from the left
	/// holding it or the wild, paid by the run's length times the ways (the product of the
	/// matching symbols a reel) times the bet per line. 88 Fortunes bets 88 times the bet per line.
	/// </summary>
	[Fact]
	public void EightyEightFortunesPaysEveryWayFromTheLeftAtItsEightyEightTimesBet()
	{
		SGSlotGameInterface slot;
		EightyEightFortunesSlotGame game = LoadGame<SDSlotEightyEightFortunesGameController, EightyEightFortunesSlotGame>(out slot, "HydraBase", "EightyEightFortunes");
		int ended = 0;
		slot.OnSpinEnded.AddListener(sg => ended++);
		// The family's pays alone: no free games or pick round is queued.
		game.bTestBaseGameOnly = true;
		EngineHost.RunFrames(3);
		Assert.Equal(slot.BetPerLine * 88, slot.TotalBet);
		GARRETRAReelSet set = (GARRETRAReelSet)Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[0];
		int[][] pays = game.mathModel.GetHydraSymbolPayArray();
		long paid = 0;
		for (int spin = 0; spin < 100 && paid == 0; spin++)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
			Assert.True(EngineHost.RunUntil(() => ended == spin + 1, 3000));
			EngineHost.RunFrames(2);
			long expected = 0;
			for (int symbol = 1; symbol < 12; symbol++)
			{
				int run = 0;
				long ways = 1;
				for (int reel = 0; reel < 5; reel++)
				{
					int count = 0;
					for (int row = 1; row <= 3; row++)
						if (set.GetSymbolImageIndex(reel, row) == symbol || set.GetSymbolImageIndex(reel, row) == 0)
							count++;
					if (count == 0)
						break;
					run++;
					ways *= count;
				}
				if (run > 0)
					expected += pays[symbol][run - 1] * ways * slot.BetPerLine;
			}
			paid = 0;
			foreach (WinningLineInfo line in set.GetCurrentWinningLines().ToArray())
				if (line.paylineIndex != -1)
					paid += line.creditsWon;
			Assert.Equal(expected, paid);
		}
		Assert.NotEqual(0, paid);
		Unload();
	}

	/// <summary>
	/// 88 Fortunes asks its math for the pick round whenever a wild shows, on any of the three
	/// rows: here on the bottom row of the middle reel alone.
	/// </summary>
	[Fact]
	public void EightyEightFortunesAsksForThePickRoundOnAWildOnTheBottomRow()
	{
		SGSlotGameInterface slot;
		EightyEightFortunesSlotGame game = LoadGame<SDSlotEightyEightFortunesGameController, EightyEightFortunesSlotGame>(out slot, "HydraBase", "EightyEightFortunes");
		EngineHost.RunFrames(3);
		GARRETRAReelSet set = (GARRETRAReelSet)Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[0];
		for (int reel = 0; reel < 5; reel++)
		{
			int stop = 0;
			for (; stop < 60; stop++)
			{
				set.GetReel(reel).SetReelPosition(stop);
				bool wildAbove = false;
				for (int row = 0; row < 3; row++)
					wildAbove |= set.GetSymbolImageIndex(reel, row) == 0;
				if (!wildAbove && (set.GetSymbolImageIndex(reel, 3) == 0) == (reel == 2))
					break;
			}
			Assert.True(stop < 60);
		}
		MethodInfo check = typeof(EightyEightFortunesSlotGame).GetMethod("SetWillWeTriggerPickem", BindingFlags.Instance | BindingFlags.NonPublic);
		bool triggered = false;
		for (int i = 0; i < 5000 && !triggered; i++)
		{
			check.Invoke(game, null);
			triggered = Field<bool>(game, "bTriggerPickem");
		}
		Assert.True(triggered);
		Unload();
	}

	/// <summary>
	/// Cash Spin's wheel waits for the player's tap, then turns to the chosen wedge and counts
	/// the prize up on its meter before it can end.
	/// </summary>
	[Fact]
	public void CashSpinWheelWaitsForTheTapThenStopsOnTheChosenWedgeAndCountsItsPrizeUp()
	{
		SGSlotGameInterface slot;
		CashSpinSlotGame game = LoadGame<HDSlotCashSpinGameController, CashSpinSlotGame>(out slot, "HydraBase", "HydraVelranex", "CashSpin");
		EngineHost.RunFrames(3);
		CashSpinWheelBonus wheel = Field<CashSpinWheelBonus>(game, "pCashSpinWheelBonusRound");
		HydraWheel turning = Field<HydraWheel>(wheel, "pCashSpinWheel");
		long lTotalBet = slot.TotalBet;
		long lWin = 10 * lTotalBet;
		wheel.InitializeBonus();
		wheel.ActivateBonusRound(7, lWin, 10, slot.BetPerLine, lTotalBet, false, PhantomUtil.PhantomGetTimeMS());
		for (int i = 0; i < 300; i++)
		{
			EngineHost.RunFrame();
			wheel.UpdateBonusRoundLogic();
			wheel.UpdateBonusRoundGraphics();
		}
		Assert.Equal(1, Field<int>(wheel, "iBonusState"));
		Assert.True(turning.IsStopped());

		PhantomUtil.SetMouseButtonIsUp();
		wheel.UpdateBonusRoundLogic();
		PhantomUtil.ResetInputData();
		Assert.False(turning.IsStopped());
		Assert.True(EngineHost.RunUntil(() => { wheel.UpdateBonusRoundLogic(); wheel.UpdateBonusRoundGraphics(); return wheel.GetIsBonusReadyToEnd(); }, 6000));
		Assert.Equal(7, turning.GetCurrentWedgeID());
		Assert.Equal(HydraUtil.GetMoneyStringFromPennies(lWin, true, slot.BetPerLine >= 100, true), Field<PhantomSprite>(wheel, "pSprite_WheelBonus_Countup").GetText());
		Unload();
	}
	/// <summary>
	/// Havana Cubana's compass turns to the angle the math draws (a multiple of 45 degrees
	/// clockwise from straight up) and, before the spin pays, turns wild every symbol from it to
	/// the edge of the reels in that direction, itself too; bonus symbols stay.
	/// </summary>
	[Fact]
	public void HavanaCubanaCompassTurnsEverySymbolToTheEdgeInItsDirectionWild()
	{
		SGSlotGameInterface slot;
		HavanaCubanaHDSlotGame game = LoadGame<HDSlotHavanaCubanaGameController, HavanaCubanaHDSlotGame>(out slot, "HydraBase", "HavanaCubanaHD");
		int ended = 0;
		int ready = 0;
		slot.OnSpinEnded.AddListener(sg => ended++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		EngineHost.RunFrames(3);
		HydraReelSet set = Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[HavanaCubanaHDSlotEnums.REEL_SET_MAIN];
		int[] dReel = { 0, 1, 1, 1, 0, -1, -1, -1 };
		int[] dRow = { -1, -1, 0, 1, 1, 1, 0, -1 };
		bool seen = false;
		for (int spin = 0; spin < 40 && !seen; spin++)
		{
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
			Assert.True(EngineHost.RunUntil(() => ended == spin + 1, 3000));
			// The reels have stopped; the compasses still stand, the bonus has not turned them.
			List<SlotSymbolPosition> compasses = game.GetCompassPositions();
			int[,] landed = new int[5, 5];
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 4; row++)
					landed[reel, row] = set.GetSymbolImageIndex(reel, row);
			Assert.True(EngineHost.RunUntil(() => ready == spin + 1, 6000));
			if (compasses.Count == 0)
				continue;
			seen = true;
			int angle = Field<int>(game, "iCompassAngle");
			Assert.Equal(0, angle % 45);
			int turned = 0;
			foreach (SlotSymbolPosition compass in compasses)
				for (int reel = compass.reel, row = compass.row; reel >= 0 && reel < 5 && row >= 1 && row <= 4; reel += dReel[angle / 45], row += dRow[angle / 45])
					if (landed[reel, row] != HavanaCubanaHDSlotEnums.SYMBOL_BONUS)
					{
						Assert.Equal(HavanaCubanaHDSlotEnums.SYMBOL_WILD_WOMAN, set.GetSymbolImageIndex(reel, row));
						turned++;
					}
			// Nothing off the compasses' rays turned.
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 4; row++)
					if (landed[reel, row] != set.GetSymbolImageIndex(reel, row))
						turned--;
			Assert.True(turned >= 0);
		}
		Assert.True(seen);
		Unload();
	}
	/// <summary>
	/// China River HD: three coins start the free games of the math's table once the player
	/// touches; every free game pays twice its lines, and the game comes back to the base reels.
	/// </summary>
	[Fact]
	public void ChinaRiverHDCoinsStartTheFreeGamesOnATouchAndEveryFreeGamePaysTwice()
	{
		SGSlotGameInterface slot;
		ChinaRiverHDSlotGame game = LoadGame<ChinaRiverHDGameController, ChinaRiverHDSlotGame>(out slot, "HydraBase", "HydraVelranex", "ChinaRiverHD");
		// The free games' stops are drawn from the engine's random numbers: seeded, they pay.
		UnityEngine.Random.InitState(1);
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		EngineHost.RunFrames(3);
		HydraReelSet main = game.GetReelSet(0);
		HydraReelSet free = game.GetReelSet(1);
		int[][] pays = game.mathModel.GetHydraSymbolPayArray();
		int paidLines = 0, wrongLines = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e =>
		{
			if (!((SlotEventPayout)e).bDoingFreeSpins)
				return;
			foreach (WinningLineInfo line in free.GetCurrentWinningLines().ToArray())
				if (line.paylineIndex >= 0 && line.creditsWon > 0)
				{
					if (line.creditsWon != 2 * pays[line.GetWinningSymbol()][line.winningSymbolCount - 1] * slot.BetPerLine)
						wrongLines++;
					paidLines++;
				}
		});

		// A coin on every reel of the base set: the coins stand on reels 1, 3 and 5.
		int[][] stops = new int[main.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { main.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(11) };
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == 4, 3000));
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.True(free.GetIsActive());
		Assert.Equal(2, game.GetMultiplierForPayout());

		Assert.True(EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game) && main.GetIsActive(), 60000));
		Assert.NotEqual(0, paidLines);
		Assert.Equal(0, wrongLines);
		Assert.Equal(1, game.GetMultiplierForPayout());
		Unload();
	}
	/// <summary>
	/// Acorn Pixie's free games start on a touch of the start button; on each of them the acorn
	/// turns wild the positions of the math's pattern that stand on or next to the wilds revealed
	/// before, so the wild area grows from the first free game's, and they pay with those wilds.
	/// </summary>
	[Fact]
	public void AcornPixieFreeGamesRevealWildsThatGrowFromTheFirstFreeGames()
	{
		SGSlotGameInterface slot;
		AcornPixieSlotGame game = LoadGame<AcornPixieGameController, AcornPixieSlotGame>(out slot, "HydraBase", "AcornPixie");
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		EngineHost.RunFrames(3);
		HydraReelSet main = game.GetReelSet(AcornPixieSlotGame.REEL_SET_BASE);
		HydraReelSet free = game.GetReelSet(AcornPixieSlotGame.REEL_SET_FREE);
		List<List<SlotSymbolPosition>> revealed = new List<List<SlotSymbolPosition>>();
		int notWild = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e =>
		{
			if (!((SlotEventPayout)e).bDoingFreeSpins)
				return;
			revealed.Add(new List<SlotSymbolPosition>(game.GetLastWilds()));
			foreach (SlotSymbolPosition pos in game.GetLastWilds())
				if (free.GetSymbolImageIndex(pos.reel, pos.row) != AcornPixieSlotGame.SYMBOL_FG_WILD)
					notWild++;
		});

		int[][] stops = new int[main.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { main.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(AcornPixieSlotGame.SYMBOL_BONUS) };
		main.CheatAllReels(stops);
		main.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == AcornPixieSlotGame.BONUS_ID_INTRO, 3000));
		VelranexGamesKToWTests.TouchToStartTheFreeGames(slot, game);
		Assert.True(EngineHost.RunUntil(() => !(bool)doingFreeSpins.GetValue(game) && main.GetIsActive(), 60000));

		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(3), revealed.Count);
		Assert.NotEmpty(revealed[0]);
		Assert.Equal(0, notWild);
		// Each reveal grows from the area revealed before it (a bonus symbol in the area stays, so
		// a cell may border only that one: at least one cell borders the wilds).
		List<SlotSymbolPosition> area = new List<SlotSymbolPosition>(revealed[0]);
		for (int spin = 1; spin < revealed.Count; spin++)
		{
			if (revealed[spin].Count > 0)
				Assert.Contains(revealed[spin], pos => area.Exists(a => System.Math.Abs(a.reel - pos.reel) <= 1 && System.Math.Abs(a.row - pos.row) <= 1));
			area.AddRange(revealed[spin]);
		}
		Unload();
	}
	/// <summary>
	/// Diamond Eternity's landed wilds roll for the jackpot pick: the pot bursts and the coins wait
	/// for the player's taps, each revealing the math's next prize, until three of one jackpot are
	/// found; that jackpot pays at the bet per line.
	/// </summary>
	[Fact]
	public void DiamondEternityWildsStartTheJackpotPickWhichPaysTheJackpotFoundThreeTimes()
	{
		SGSlotGameInterface slot;
		DiamondEternitySlotGame game = LoadGame<DiamondEternityGameController, DiamondEternitySlotGame>(out slot, "HydraBase", "DiamondEternity");
		EngineHost.RunFrames(3);
		HydraReelSet main = game.GetReelSet(DiamondEternitySlotGame.REEL_SET_BASE);
		for (int spin = 0; spin < 60 && game.GetCurrentBonusID() != DiamondEternitySlotGame.BONUS_ID_JACKPOT; spin++)
		{
			int[][] stops = new int[main.GetNumberOfReels()][];
			for (int i = 0; i < stops.Length; i++)
				stops[i] = new[] { main.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(i >= 1 && i <= 3 ? DiamondEternitySlotGame.SYMBOL_WILD : 1) };
			main.CheatAllReels(stops);
			main.SetReelsToCheat();
			slot.Spin();
			EngineHost.RunFrames(3);
			Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 6000));
			// The pick is queued after the spin pays.
			EngineHost.RunUntil(() => game.GetCurrentBonusID() == DiamondEternitySlotGame.BONUS_ID_JACKPOT, 600);
		}
		Assert.Equal(DiamondEternitySlotGame.BONUS_ID_JACKPOT, game.GetCurrentBonusID());

		// Nothing is revealed until the player taps a coin.
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iPickState") == 1, 6000));
		EngineHost.RunFrames(300);
		Assert.Equal(0, Field<int>(game, "iPicks"));
		DiamondEternityAssetMap assetMap = Field<DiamondEternityAssetMap>(game, "assetMap");
		slot.Enabled = true;
		for (int coin = 0; coin < DiamondEternitySlotGame.NUM_COINS && Field<int>(game, "iPickState") == 1; coin++)
		{
			PhantomRect rect = assetMap.pCoordsLoader.GetRect(7 + coin);
			EngineHost.SetMousePosition(new Vector3(rect.Center().x * 1280, (1f - rect.Center().y) * 720, 0f));
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(2);
			Assert.Equal(coin + 1, Field<int>(game, "iPicks"));
		}
		PhantomPickemPrizeList picks = Field<PhantomPickemPrizeList>(game, "pPickList");
		int type = picks.prizes[picks.prizes.Count - 1].iPrizeType;
		Assert.Equal(3, picks.prizes.FindAll(p => p.iPrizeType == type).Count);
		Assert.All(new[] { 0, 1, 2, 3 }, t => Assert.True(t == type || picks.prizes.FindAll(p => p.iPrizeType == t).Count < 3));
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != DiamondEternitySlotGame.BONUS_ID_JACKPOT, 20000));
		Assert.Equal(((DiamondEternityMathModel)game.mathModel).GetJackpotValues()[type] * slot.BetPerLine, Field<long>(game, "m_i64BonusWinAmount"));
		Unload();
	}
	/// <summary>
	/// Fu Dao Le's mystery stacks turn into the symbol the math draws for the spin before it pays;
	/// nothing else on the reels changes.
	/// </summary>
	[Fact]
	public void FuDaoLeMysteryStacksTurnIntoTheDrawnSymbolBeforeThePay()
	{
		SGSlotGameInterface slot;
		FuDaoLeSlotGame game = LoadGame<FuDaoLeGameController, FuDaoLeSlotGame>(out slot, "HydraBase", "FuDaoLe");
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		EngineHost.RunFrames(3);
		HydraReelSet set = game.GetReelSet(FuDaoLeSlotGame.REEL_SET_BASE);
		// The third reel lands on the mystery stack its strip holds.
		int mystery = System.Array.Find(((HydraPhantomMathModel)game.mathModel).GetReelProbsForSet(FuDaoLeSlotGame.REEL_SET_BASE)[2], symbol => symbol >= FuDaoLeSlotGame.SYMBOL_MYSTERY_FIRST && symbol <= FuDaoLeSlotGame.SYMBOL_MYSTERY_LAST);
		int[][] stops = new int[set.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { set.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(i == 2 ? mystery : 6) };
		set.CheatAllReels(stops);
		set.SetReelsToCheat();
		slot.Spin();
		// The reels as they land, before the mystery stacks turn.
		int[,] landed = new int[5, 4];
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (game.GetCurrentBonusID() == FuDaoLeSlotGame.BONUS_ID_REVEAL)
				return true;
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 3; row++)
					landed[reel, row] = set.GetSymbolImageIndex(reel, row);
			return false;
		}, 3000));
		int mysteries = 0;
		foreach (int symbol in landed)
			if (symbol >= FuDaoLeSlotGame.SYMBOL_MYSTERY_FIRST && symbol <= FuDaoLeSlotGame.SYMBOL_MYSTERY_LAST)
				mysteries++;
		Assert.True(mysteries > 0);
		Assert.True(EngineHost.RunUntil(() => ready == 1 || game.GetCurrentBonusID() == FuDaoLeSlotGame.BONUS_ID_PICK, 6000));
		int revealed = game.GetRevealedSymbol();
		Assert.InRange(revealed, 6, 15);
		for (int reel = 0; reel < 5; reel++)
			for (int row = 1; row <= 3; row++)
				Assert.Equal(landed[reel, row] >= FuDaoLeSlotGame.SYMBOL_MYSTERY_FIRST && landed[reel, row] <= FuDaoLeSlotGame.SYMBOL_MYSTERY_LAST ? revealed : landed[reel, row], set.GetSymbolImageIndex(reel, row));
		Unload();
	}
	/// <summary>
	/// Devilicious' hot zone reels spin over its reels and stop with them; every symbol a hot
	/// zone lands on turns into the hot zone wild before the spin pays, and nothing else changes.
	/// </summary>
	[Fact]
	public void DeviliciousHotZonesTurnTheSymbolsTheyLandOnWildBeforeThePay()
	{
		SGSlotGameInterface slot;
		DeviliciousSlotGame game = LoadGame<DeviliciousGameController, DeviliciousSlotGame>(out slot, "HydraBase", "Devilicious");
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		EngineHost.RunFrames(3);
		HydraReelSet main = game.GetReelSet(DeviliciousSlotGame.REEL_SET_BASE);
		HydraReelSet hot = game.GetReelSet(DeviliciousSlotGame.REEL_SET_BASE_HOT_ZONE);
		int[][] stops = new int[hot.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { hot.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(DeviliciousSlotGame.SYMBOL_HOT_ZONE) };
		hot.CheatAllReels(stops);
		hot.SetReelsToCheat();
		slot.Spin();
		// The reels as they land, before the hot zones turn them.
		int[,] landed = new int[5, 4];
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (game.GetCurrentBonusID() == DeviliciousSlotGame.BONUS_ID_HOT_ZONE)
				return true;
			for (int reel = 0; reel < 5; reel++)
				for (int row = 1; row <= 3; row++)
					landed[reel, row] = main.GetSymbolImageIndex(reel, row);
			return false;
		}, 3000));
		Assert.Equal(5, game.GetHotZoneCount());
		Assert.True(EngineHost.RunUntil(() => ready == 1 || game.GetCurrentBonusID() > DeviliciousSlotGame.BONUS_ID_HOT_ZONE, 6000));
		for (int reel = 0; reel < 5; reel++)
			for (int row = 1; row <= 3; row++)
				Assert.Equal(hot.GetSymbolImageIndex(reel, row) == DeviliciousSlotGame.SYMBOL_HOT_ZONE ? DeviliciousSlotGame.SYMBOL_HOT_ZONE : landed[reel, row], main.GetSymbolImageIndex(reel, row));
		Unload();
	}
	/// <summary>
	/// Spins Devilicious' base reels to a hot zone on the first reel over the given symbol (and
	/// none over the other bonus symbol), found by setting the first reels to each stop.
	/// </summary>
	static void SpinHotZoneOver(SGSlotGameInterface slot, DeviliciousSlotGame game, int symbol, int other)
	{
		HydraReelSet main = game.GetReelSet(DeviliciousSlotGame.REEL_SET_BASE);
		HydraReelSet hot = game.GetReelSet(DeviliciousSlotGame.REEL_SET_BASE_HOT_ZONE);
		HydraSlotReel hotReel = hot.GetReel(0);
		HydraSlotReel mainReel = main.GetReel(0);
		int hotStop = hotReel.GetRandomReelStopForDesiredLandingSymbol(DeviliciousSlotGame.SYMBOL_HOT_ZONE);
		hotReel.SetReelPosition(hotStop);
		int hotRow = System.Array.Find(new[] { 1, 2, 3 }, row => hot.GetSymbolImageIndex(0, row) == DeviliciousSlotGame.SYMBOL_HOT_ZONE);
		int mainStop = -1;
		for (int stop = 0; stop < mainReel.GetNumberOfStops() && mainStop < 0; stop++)
		{
			mainReel.SetReelPosition(stop);
			if (main.GetSymbolImageIndex(0, hotRow) == symbol && main.GetNumberOfSymbolsOnReel(0, other) == 0)
				mainStop = stop;
		}
		Assert.True(mainStop >= 0);
		int[][] hotStops = new int[5][];
		int[][] mainStops = new int[5][];
		for (int i = 0; i < 5; i++)
		{
			hotStops[i] = new[] { i == 0 ? hotStop : hot.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(DeviliciousSlotGame.SYMBOL_EMPTY) };
			mainStops[i] = new[] { i == 0 ? mainStop : main.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(1) };
		}
		hot.CheatAllReels(hotStops);
		hot.SetReelsToCheat();
		main.CheatAllReels(mainStops);
		main.SetReelsToCheat();
		slot.Spin();
	}

	/// <summary>
	/// Devilicious' wheel symbol under a hot zone starts the wheel, which waits for the player's
	/// touch, then stops on the math's credit and multiplier wedges and pays their product at the
	/// bet per line.
	/// </summary>
	[Fact]
	public void DeviliciousWheelWaitsForTheTouchThenPaysTheCreditsTimesTheMultiplier()
	{
		SGSlotGameInterface slot;
		DeviliciousSlotGame game = LoadGame<DeviliciousGameController, DeviliciousSlotGame>(out slot, "HydraBase", "Devilicious");
		EngineHost.RunFrames(3);
		SpinHotZoneOver(slot, game, DeviliciousSlotGame.SYMBOL_WHEEL, DeviliciousSlotGame.SYMBOL_FREE_GAMES);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == DeviliciousSlotGame.BONUS_ID_WHEEL, 30000));

		EngineHost.RunFrames(300);
		Assert.Equal(DeviliciousSlotGame.BONUS_ID_WHEEL, game.GetCurrentBonusID());
		Assert.Equal(0L, Field<long>(game, "m_i64BonusWinAmount"));
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		// The wheels have stopped and their prize stands.
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iWheelState") == 3, 6000));
		int[] wedges = game.GetWheelStops();
		DeviliciousMathModel math = (DeviliciousMathModel)game.mathModel;
		Assert.Equal((long)math.GetValueForWheelStop(true, wedges[0]) * math.GetValueForWheelStop(false, wedges[1]) * slot.BetPerLine, Field<long>(game, "m_i64BonusWinAmount"));
		Unload();
	}
	/// <summary>
	/// Devilicious' free games symbol under a hot zone starts the tile pick: the tiles wait for the
	/// player's taps until one prize is found three times, whose free games then play on the free
	/// reels.
	/// </summary>
	[Fact]
	public void DeviliciousTilePickGivesTheFreeGamesOfThePrizeFoundThreeTimes()
	{
		SGSlotGameInterface slot;
		DeviliciousSlotGame game = LoadGame<DeviliciousGameController, DeviliciousSlotGame>(out slot, "HydraBase", "Devilicious");
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		EngineHost.RunFrames(3);
		SpinHotZoneOver(slot, game, DeviliciousSlotGame.SYMBOL_FREE_GAMES, DeviliciousSlotGame.SYMBOL_WHEEL);
		// The spin's pay counts up before the pick starts.
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == DeviliciousSlotGame.BONUS_ID_PICK, 30000));
		EngineHost.RunFrames(600);
		Assert.Equal(DeviliciousSlotGame.BONUS_ID_PICK, game.GetCurrentBonusID());

		DeviliciousAssetMap assetMap = Field<DeviliciousAssetMap>(game, "assetMap");
		slot.Enabled = true;
		int taps = 0;
		for (int tile = 0; tile < DeviliciousSlotEnums._iReelRectCoordIDs.Length && !(bool)doingFreeSpins.GetValue(game); tile++)
		{
			PhantomRect rect = assetMap.Coords.GetRect(DeviliciousSlotEnums._iReelRectCoordIDs[tile]);
			EngineHost.SetMousePosition(new Vector3(rect.Center().x * 1280, (1f - rect.Center().y) * 720, 0f));
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			taps++;
			// The next tap waits until the tiles take taps again.
			EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game) || Field<HydraPhantomButtonPalette>(game, "pPalette_Tiles").GetActive(), 600);
			EngineHost.RunFrames(3);
		}
		Assert.True(taps >= 3);
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
		Assert.Equal(game.mathModel.GetNumberOfInitialFreeSpins(game.GetFreeGamesScenario()), Field<BonusInformation>(game, "pBonusInfo_FreeSpins").iFreeSpinCount);
		Assert.True(game.GetReelSet(DeviliciousSlotGame.REEL_SET_FREE).GetIsActive());
		Assert.True(game.GetReelSet(DeviliciousSlotGame.REEL_SET_FREE_HOT_ZONE).GetIsActive());
		Assert.False(game.GetReelSet(DeviliciousSlotGame.REEL_SET_BASE).GetIsActive());
		Unload();
	}
	/// <summary>
	/// Hot Shot Progressive Winter Wonderland: three different game-in-game symbols on the reels
	/// start the GIG bonus, which spins the small reel set of each kind landed and pays what they
	/// win.
	/// </summary>
	[Fact]
	public void HotShotProgressiveWinterWonderlandThreeGigSymbolsStartTheGigBonusWhichPaysItsReels()
	{
		SGSlotGameInterface slot;
		HotShotProgressiveWinterWonderlandSlotGame game = LoadGame<HotShotProgressiveWinterWonderlandGameController, HotShotProgressiveWinterWonderlandSlotGame>(out slot, "HydraBase", "HotShotProgressiveWinterWonderland");
		EngineHost.RunFrames(3);
		// Stop 6 shows the first three reels' game-in-game symbols (the strips made for this
		// build hold each reel's kind at index 7); stop 0 shows none on the last two.
		((HydraPhantomMathModel)game.mathModel).SetCheatedReels(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN, new[] { new[] { 6 }, new[] { 6 }, new[] { 6 }, new[] { 0 }, new[] { 0 } });
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == HotShotProgressiveWinterWonderlandSlotGame.BONUS_ID_GIG, 10000));
		HotShotProgressiveWinterWonderlandGIGBonus gig = Field<HotShotProgressiveWinterWonderlandGIGBonus>(game, "gigBonus");
		Assert.True(EngineHost.RunUntil(() => gig.IsFinished(), 60000));
		// Each landed kind has played its small reels (the bonus takes them off its list as they play).
		Assert.Empty(Field<List<HydraSymbol>>(gig, "hydraSymbols_GIGsymbols"));
		Assert.Equal(2, gig.iCurrentActiveGIG);
		long paid = 0;
		for (int set = HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_GIG_BLAZING_SEVENS; set <= HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_GIG_DOUBLE_JACKPOT; set++)
		{
			PhantomArrayList<WinningLineInfo> lines = game.GetReelSet(set).GetCurrentWinningLines();
			for (int i = 0; i < lines.Size(); i++)
				paid += lines.At(i).creditsWon;
		}
		Assert.Equal(paid, gig.TotalWinAmount);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() != HotShotProgressiveWinterWonderlandSlotGame.BONUS_ID_GIG, 20000));
		Unload();
	}
	/// <summary>
	/// Three gig symbols on the middle reels start the gig: the four-set gig (forced through the
	/// game's own gig cheat) spins each of its four sets once, takes each set off when its spin is
	/// played, tallies, and goes back to the base reels.
	/// </summary>
	[Fact]
	public void ElviviaThreeGigSymbolsStartTheGigWhichPlaysEachOfItsSetsOnceThenReturnsToTheBaseReels()
	{
		SGSlotGameInterface slot;
		// The gig's wilds and misses come from the engine's random numbers.
		UnityEngine.Random.InitState(1);
		ElviviaDontStopThePartySlotGame game = LoadGame<SlotElviviaDontStopThePartyGameController, ElviviaDontStopThePartySlotGame>(out slot, "HydraBase", "ElviviaDontStopTheParty");
		int ended = 0;
		slot.OnSpinEnded.AddListener(sg => ended++);
		EngineHost.RunFrames(3);
		PhantomArrayList<HydraReelSet> sets = Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets");
		// Stop 8 shows the gig symbol (index 9 of the middle reels' strips made for this build).
		int[] stops = { 0, 8, 8, 8, 0 };
		for (int i = 0; i < 5; i++)
			sets[0].CheatReel(i, stops[i]);
		sets[0].SetReelsToCheat();
		game.GetType().GetField("nCheatGigId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, (int)ElviviaDontStopThePartyGigIds.FOUR_X_GIG);
		game.GetType().GetField("pList_CheatMultipliers", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, new List<int> { 2, 3, 4, 2 });
		slot.Spin();
		int last = -2, started = 0, setsPlayed = 0, idle = 0;
		for (int f = 0; f < 20000 && idle < 300; f++)
		{
			EngineHost.RunFrames(1);
			int id = game.GetCurrentBonusID();
			if (id != last && id == (int)ElviviaDontStopThePartyBonuses.GIG_TRANS_IN) started++;
			if (id != last && id == (int)ElviviaDontStopThePartyBonuses.GIG_DEACTIVATE_NEXT_GIG_SET_BONUS) setsPlayed++;
			last = id;
			idle = (ended > 0 && id == -1 && !slot.IsSpinning) ? idle + 1 : 0;
		}
		Assert.Equal(300, idle);
		Assert.Equal(1, started);
		Assert.Equal(Field<Dictionary<int, int>>(game, "pDict_GigIdsToGigSetCount")[(int)ElviviaDontStopThePartyGigIds.FOUR_X_GIG], setsPlayed);
		Assert.True(sets[0].GetIsActive());
		for (int i = 2; i < sets.Size(); i++)
			Assert.False(sets[i].GetIsActive());
		Unload();
	}
	static HotShotProgressiveWinterWonderlandSlotGame SpinHotShotWheel(out SGSlotGameInterface slot, int iStop)
	{
		HotShotProgressiveWinterWonderlandSlotGame game = LoadGame<HotShotProgressiveWinterWonderlandGameController, HotShotProgressiveWinterWonderlandSlotGame>(out slot, "HydraBase", "HotShotProgressiveWinterWonderland");
		EngineHost.RunFrames(3);
		// The strips made for this build hold bonus A at index 13 and bonus B at index 16; the
		// stop one above shows it on the first three reels.
		((HydraPhantomMathModel)game.mathModel).SetCheatedReels(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN, new[] { new[] { iStop }, new[] { iStop }, new[] { iStop }, new[] { 0 }, new[] { 0 } });
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == HotShotProgressiveWinterWonderlandSlotGame.BONUS_ID_WHEEL, 10000));
		// The wheel waits for the touch.
		EngineHost.RunFrames(300);
		Assert.Equal(0, Field<int>(game, "iWheelState"));
		return game;
	}

	static void Touch(SGSlotGameInterface slot)
	{
		slot.Enabled = true;
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
	}

	/// <summary>
	/// Hot Shot Progressive Winter Wonderland's three bonus A symbols start the credit wheel: a
	/// touch turns it to the wedge the math drew, whose credits pay at the bet per line.
	/// </summary>
	[Fact]
	public void HotShotProgressiveWinterWonderlandCreditWheelTurnsOnATouchAndPaysItsWedge()
	{
		SGSlotGameInterface slot;
		HotShotProgressiveWinterWonderlandSlotGame game = SpinHotShotWheel(out slot, 12);
		HotShotProgressiveWinterWonderlandMathModel math = (HotShotProgressiveWinterWonderlandMathModel)game.mathModel;
		Touch(slot);
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iWheelState") == 4, 6000));
		Assert.Equal(math.GetWedgeForCreditWheel().iPrizeValue * slot.BetPerLine, Field<long>(game, "m_i64BonusWinAmount"));
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == -1 && !slot.IsSpinning, 20000));
		Unload();
	}

	/// <summary>
	/// Three bonus B symbols start the free spins wheel: a touch turns it to the free spins won,
	/// the multiplier wheel of that many free spins shows, a second touch turns it, and the free
	/// spins then play on the free reels, their lines paying times that multiplier.
	/// </summary>
	[Fact]
	public void HotShotProgressiveWinterWonderlandFreeSpinsAndMultiplierWheelsGiveTheFreeSpinsTheirPays()
	{
		SGSlotGameInterface slot;
		HotShotProgressiveWinterWonderlandSlotGame game = SpinHotShotWheel(out slot, 15);
		HotShotProgressiveWinterWonderlandMathModel math = (HotShotProgressiveWinterWonderlandMathModel)game.mathModel;
		Touch(slot);
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iWheelState") == 2, 6000));
		Touch(slot);
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iWheelState") == 4, 6000));
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == HotShotProgressiveWinterWonderlandSlotGame.BONUS_ID_FREE_SPINS, 6000));
		Assert.Equal((int)math.GetWedgeForFSWheel().iPrizeValue, (int)typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game));
		PhantomArrayList<HydraReelSet> sets = Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets");
		Assert.True(EngineHost.RunUntil(() => sets[HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE].GetIsActive(), 6000));
		long multiplier = math.GetWedgeForMultWheel().iPrizeValue;
		// The free strips made for this build are alike but for their game-in-game symbol, so
		// the first free spin stopping every reel at 0 wins on each line.
		math.SetCheatedReels(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE, new[] { new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 } });
		bool bPaidTimesMultiplier = true;
		int lines = 0;
		Assert.True(EngineHost.RunUntil(() =>
		{
			PhantomArrayList<WinningLineInfo> won = sets[HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE].GetCurrentWinningLines();
			for (int i = 0; i < won.Size(); i++, lines++)
				bPaidTimesMultiplier &= won.At(i).iPaylineMultiplier == multiplier;
			return game.GetCurrentBonusID() == -1 && !slot.IsSpinning && sets[HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN].GetIsActive();
		}, 200000));
		Assert.True(lines > 0);
		Assert.True(bPaidTimesMultiplier);
		Assert.False(sets[HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_FREE].GetIsActive());
		Unload();
	}
	/// <summary>
	/// Fault mended: the math model's frames are released as the spin ends, and their release
	/// dropped the line pays the reel set pays out after that, so no game whose math evaluates
	/// its pays ever paid a line. Hot Shot Progressive Winter Wonderland's reels all stopping at
	/// 0 show three straight lines of one symbol, which now pay.
	/// </summary>
	[Fact]
	public void MathEvaluatedLinePaysArePaidAfterTheSpinEnds()
	{
		SGSlotGameInterface slot;
		HotShotProgressiveWinterWonderlandSlotGame game = LoadGame<HotShotProgressiveWinterWonderlandGameController, HotShotProgressiveWinterWonderlandSlotGame>(out slot, "HydraBase", "HotShotProgressiveWinterWonderland");
		EngineHost.RunFrames(3);
		((HydraPhantomMathModel)game.mathModel).SetCheatedReels(HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN, new[] { new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 }, new[] { 0 } });
		long before = slot.Bankroll;
		slot.Spin();
		EngineHost.RunFrames(3);
		HydraReelSet main = Field<PhantomArrayList<HydraReelSet>>(game, "pListReelSets")[HotShotProgressiveWinterWonderlandSlotEnums.REEL_SET_MAIN];
		long won = 0;
		Assert.True(EngineHost.RunUntil(() =>
		{
			PhantomArrayList<WinningLineInfo> lines = main.GetCurrentWinningLines();
			long sum = 0;
			for (int i = 0; i < lines.Size(); i++)
				sum += lines.At(i).creditsWon;
			won = System.Math.Max(won, sum);
			return won > 0;
		}, 20000));
		Assert.Equal(3, main.GetCurrentWinningLines().Size());
		Assert.True(EngineHost.RunUntil(() => slot.Bankroll == before - slot.TotalBet + won, 20000));
		Unload();
	}

	[Fact]
	public void DiamondEternityCounterLoopStopsBeforeAnyWinHasCountedUp()
	{
		SGSlotGameInterface slot;
		DiamondEternitySlotGame game = LoadGame<DiamondEternityGameController, DiamondEternitySlotGame>(out slot, "HydraBase", "DiamondEternity");
		EngineHost.RunFrames(3);
		game.pSlotCelebrationManager.StopCreditCounterLoop();
		Unload();
	}
}
