using System.Collections.Generic;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.ActionBank;
using RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble;
using UnityEngine;
using Xunit;

/// <summary>
/// Action Bank Black Gold On The Double, loaded through its controller as its scene
/// joins it: the action bank's three-box pick, hot zones and jackpot pick.
/// </summary>
public class ActionBankTests
{
	static T Field<T>(object o, string name)
	{
		for (System.Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				return (T)f.GetValue(o);
		}
		throw new System.MissingFieldException(name);
	}

	// The spin is over, its bonus and pays done, when the game takes bets again.
	static bool Idle(SlotGame game)
	{
		return Field<object>(game, "m_eGameState").ToString() == "PLACING_BETS";
	}

	// A touch at a point of the game's screen: down for a frame, then up.
	static void Tap(PhantomPoint point)
	{
		System.Func<Vector3, PhantomPoint> read = p => { EngineHost.SetMousePosition(p); return PhantomUtil.GetCurrentMouseCoord(); };
		PhantomPoint origin = read(Vector3.zero), far = read(new Vector3(1000f, 1000f, 0f));
		EngineHost.SetMousePosition(new Vector3((point.x - origin.x) * 1000f / (far.x - origin.x), (point.y - origin.y) * 1000f / (far.y - origin.y), 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrames(1);
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(2);
	}

	/// <summary>
	/// Loads the game with its base reels 1, 3 and 5 full of action bank symbols, the others of
	/// cherries, so the next spin opens the action bank on the feature asked for.
	/// </summary>
	static ActionBankBlackGoldOnTheDoubleSlotGame LoadWithActionBank(int iFeature, out SGSlotGameInterface slot)
	{
		UnityEngine.Random.InitState(1);
		ActionBankBlackGoldOnTheDoubleSlotGame game = HydraFamilyTests.LoadGame<ActionBankBlackGoldOnTheDoubleGameController, ActionBankBlackGoldOnTheDoubleSlotGame>(out slot, "HydraBase", "HydraActionBank", "ActionBankBlackGoldOnTheDouble");
		((ActionBankBlackGoldOnTheDoubleMathModel)game.mathModel).CheatActionBankFeature = iFeature;
		int[][][] strips = Field<int[][][]>(game.mathModel, "iReelProbsCopy");
		for (int reel = 0; reel < 5; reel++)
			for (int stop = 0; stop < strips[0][reel].Length; stop++)
				strips[0][reel][stop] = reel % 2 == 0 ? ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_BONUS_ACTION_BANK : ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_CHERRY;
		return game;
	}

	/// <summary>
	/// Spins into the action bank's bonus and, once its three boxes wait for a pick, touches the
	/// box asked for.
	/// </summary>
	static void SpinAndPickBox(ActionBankBlackGoldOnTheDoubleSlotGame game, SGSlotGameInterface slot, int iBonusID, int iBox)
	{
		HydraPickemBonus boxes = Field<HydraPickemBonus>(game, "pickemBonus_Boxes");
		HydraActionBankAssetMap map = Field<HydraActionBankAssetMap>(game, "assetMap_ActionBank");
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == iBonusID, 20000));
		Assert.True(EngineHost.RunUntil(() => Field<int>(boxes, "iSubstate") == 3 && Field<PhantomSprite>(boxes, "pSprite_DummyTimer").ActionsComplete(), 30000));
		Tap(map.Coords.GetRect(HydraActionBankPickMediaController.BOX_COORDS[iBox]).Center());
	}

	[Fact]
	public void TheActionBanksPickedBoxShowsTheMathsFirstPrizeAndPlaysItTheOthersTheRest()
	{
		SGSlotGameInterface slot;
		ActionBankBlackGoldOnTheDoubleSlotGame game = LoadWithActionBank(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_CREDITS, out slot);

		SpinAndPickBox(game, slot, ActionBankBlackGoldOnTheDoubleSlotGame.BONUS_ACTION_BANK_CREDITS, 2);
		// Nothing is paid until the picked box has shown its prize.
		Assert.Equal(0L, Field<long>(game, "m_i64BonusWinAmount"));
		Assert.True(EngineHost.RunUntil(() => Idle(game), 60000));

		HydraActionBankPickMediaController boxes = game.GetBoxPickMediaController();
		Assert.Equal(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_CREDITS, boxes.iPickedPrize);
		Assert.Equal(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_CREDITS, boxes.GetBoxPrize(2));
		// The other boxes show the rest of the math's three prizes, in its order.
		PhantomPickemPrizeList prizes = Field<PhantomPickemPrizeList>(game, "pPrizes_ActionBank");
		Assert.Equal(prizes.prizes[1].iPrizeType, boxes.GetBoxPrize(0));
		Assert.Equal(prizes.prizes[2].iPrizeType, boxes.GetBoxPrize(1));
		// One of the math's credit prizes (made for this build) times the bet per line.
		long betPerLine = (long)typeof(HydraReelSlotGame).GetProperty("m_iBetPerLine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.Contains(Field<long>(game, "m_i64BonusWinAmount") / betPerLine, new long[] { 20, 40, 80, 200 });
	}

	[Fact]
	public void TheLaddersActionBankFreeGamesSpinTheActionBankStripsAndPayTheStepTheirPayBarsClimbed()
	{
		SGSlotGameInterface slot;
		ActionBankBlackGoldOnTheDoubleSlotGame game = LoadWithActionBank(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_LADDER, out slot);
		HydraReelSet main = HydraFamilyTests.ReelSet(game, 0), reels = HydraFamilyTests.ReelSet(game, ActionBankBlackGoldOnTheDoubleSlotGame.REEL_SET_ACTION_BANK);

		SpinAndPickBox(game, slot, ActionBankBlackGoldOnTheDoubleSlotGame.BONUS_ACTION_BANK_CREDITS, 0);
		int games = 0, climbs = 0;
		bool spinning = false;
		Assert.True(EngineHost.RunUntil(() =>
		{
			if (spinning && !reels.AnyReelIsSpinning())
			{
				// A game landed: the mini game's action bank symbol on its pay bar (the middle row) climbs.
				games++;
				bool climbed = false;
				for (int reel = 0; reel < 5; reel++)
					climbed |= reels.GetSymbolImageIndex(reel, 2) == ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_MINI_GAME_ACTION_BANK;
				climbs += climbed ? 1 : 0;
			}
			spinning = reels.AnyReelIsSpinning();
			return Idle(game);
		}, 60000));

		Assert.Equal(ActionBankBlackGoldOnTheDoubleSlotGame.ACTION_BANK_FREE_GAMES, games);
		Assert.Equal(climbs, game.GetLadderStep());
		Assert.True(main.GetIsVisible() && !reels.GetIsActive());
		// The step's ladder prize (made for this build) times the bet per line.
		long betPerLine = (long)typeof(HydraReelSlotGame).GetProperty("m_iBetPerLine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.Equal(((ActionBankBlackGoldOnTheDoubleMathModel)game.mathModel).GetActionBankFreeGamesLadderPrize(climbs) * betPerLine, Field<long>(game, "m_i64BonusWinAmount"));
	}

	[Fact]
	public void TheHotZonesDropOnTheMathsPatternAndTurnItsCellsIntoWildsBeforeThePays()
	{
		SGSlotGameInterface slot;
		ActionBankBlackGoldOnTheDoubleSlotGame game = LoadWithActionBank(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_HOT_ZONE, out slot);

		SpinAndPickBox(game, slot, ActionBankBlackGoldOnTheDoubleSlotGame.BONUS_HOT_ZONE, 0);
		Assert.True(EngineHost.RunUntil(() => Idle(game), 60000));

		List<SlotSymbolPosition> wilds = game.GetHotZoneWilds();
		Assert.NotEmpty(wilds);
		HydraActionBankHotZonesLogic zones = Field<HydraActionBankHotZonesLogic>(game, "pHotZones");
		Assert.Equal(wilds.Count, zones.hotZones_Block.Count);
		HydraReelSet set = HydraFamilyTests.ReelSet(game, 0);
		foreach (SlotSymbolPosition pos in wilds)
		{
			Assert.True(zones.IsPositionOccupied(pos.reel, pos.row));
			Assert.Equal(ActionBankBlackGoldOnTheDoubleSlotEnums.SYMBOL_HOT_ZONE_WILD, set.GetSymbolImageIndex(pos.reel, pos.row));
		}
	}

	[Fact]
	public void TheJackpotPickGoesOnUntilOneJackpotHasThreeTicksAndPaysIt()
	{
		SGSlotGameInterface slot;
		ActionBankBlackGoldOnTheDoubleSlotGame game = LoadWithActionBank(ActionBankBlackGoldOnTheDoubleSlotGame.FEATURE_JACKPOT, out slot);
		// The minor (level 3 of Mega to Mini).
		((ActionBankBlackGoldOnTheDoubleMathModel)game.mathModel).CheatJackpotMatchWinningType = 3;
		HydraPickemBonus pick = Field<HydraPickemBonus>(game, "pickemBonus_Jackpot");
		HydraActionBankAssetMap map = Field<HydraActionBankAssetMap>(game, "assetMap_ActionBank");

		SpinAndPickBox(game, slot, ActionBankBlackGoldOnTheDoubleSlotGame.BONUS_JACKPOT, 1);
		int picks = 0;
		while (!pick.IsFinished() && picks < 15)
		{
			// A pick is taken once the last one has shown.
			Assert.True(EngineHost.RunUntil(() => Field<int>(pick, "iSubstate") == 3 && Field<PhantomSprite>(pick, "pSprite_DummyTimer").ActionsComplete() || pick.IsFinished(), 30000));
			if (pick.IsFinished())
				break;
			// The player touches the next button (the family's coords 20 to 34).
			Tap(map.Coords.GetRect(20 + picks++).Center());
		}
		Assert.True(EngineHost.RunUntil(() => Idle(game), 60000));

		Assert.Equal(3, game.GetJackpotMediaController().iWinningPrize);
		Assert.InRange(picks, 3, 11);
		// The minor's 500 (made for this build) times the bet per line.
		long betPerLine = (long)typeof(HydraReelSlotGame).GetProperty("m_iBetPerLine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.Equal(500L * betPerLine, Field<long>(game, "m_i64BonusWinAmount"));
	}
}
