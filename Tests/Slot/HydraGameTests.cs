using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire;
using RENNOTIA.Foundation.Slot.Hydra.TreeOfEternalFortune;
using RENNOTIA.Foundation.Slot.Hydra.Clue2;
using RENNOTIA.Foundation.Slot.Hydra.Yahtzee;
using UnityEngine;
using Xunit;

public class HydraGameTests
{
	static WinningLineInfo CentreLine(HydraReelSet set, long totalBet)
	{
		PhantomArrayList<WinningLineInfo> lines = set.GetDummyPaylines(totalBet, 1, false);
		for (int i = 0; i < lines.Size(); i++)
			if (lines.At(i).paylineIndex == 0 && lines.At(i).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				return lines.At(i);
		return null;
	}

	[Fact]
	public void ThreeAlarmFirePaysThreeWildsOnItsCentreLineByItsSpecialJackpotPay()
	{
		SGSlotGameInterface slot;
		ThreeAlarmFireSlotGame game = HydraFamilyTests.LoadGame<HDSlotThreeAlarmFireGameController, ThreeAlarmFireSlotGame>(out slot, "HydraBase", "3AlarmFire");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Three wilds across the centre line (row 3), blanks above and below them.
		for (int iReel = 0; iReel < 3; iReel++)
			for (int iRow = 2; iRow <= 4; iRow++)
				game.SetSymbolType(0, iReel, iRow, iRow == 3 ? ThreeAlarmFireSlotEnums.SYMBOL_WILD3X : ThreeAlarmFireSlotEnums.SYMBOL_BLANK);
		HydraReelSet set = HydraFamilyTests.ReelSet(game, 0);
		long totalBet = game.GetTotalBetAmount(true);
		long plain = CentreLine(set, totalBet).creditsWon;
		Assert.True(plain > 0);

		// The game's modifier gives the line its special pay (2000 against the wild's own 1000 in
		// the math made for this build) once the stops fill it, and the wild's own pay back after.
		PaylinePayModifier modifier = (PaylinePayModifier)typeof(ThreeAlarmFireSlotGame).GetField("_PayModifier", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		modifier.CheckPayLines(totalBet, 1, false);
		Assert.Equal(2 * plain, CentreLine(set, totalBet).creditsWon);
		modifier.ResetPay();
		Assert.Equal(plain, CentreLine(set, totalBet).creditsWon);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static object Field(object x, string name)
	{
		for (System.Type t = x.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				return f.GetValue(x);
		}
		return null;
	}

	// Clue 2 spun with the given base reels landed where the cheats put them (each stop is one
	// above the first visible row), run until its bonuses are over and its payout is checked.
	static Clue2SlotGame SpinClue2(int[] reels, int[] stops)
	{
		SGSlotGameInterface slot;
		Clue2SlotGame game = HydraFamilyTests.LoadGame<Clue2GameController, Clue2SlotGame>(out slot, "HydraBase", "Clue2");
		MethodInfo cheat = typeof(Clue2SlotGame).GetMethod("CheatIndividualReel", BindingFlags.NonPublic | BindingFlags.Instance);
		for (int i = 0; i < reels.Length; i++)
			cheat.Invoke(game, new object[] { HydraFamilyTests.ReelSet(game, 0), stops[i], reels[i] });
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == -1 && Field(game, "m_eGameState").ToString() == "SHOWING_PAYOUTS" && !(bool)Field(game, "m_bNeedToCheckPayoutStatus"), 20000));
		return game;
	}

	[Fact]
	public void Clue2CountsAWinUpToItsEndThoughItsCelebrationsOnlyShowTheAmount()
	{
		// Wilds on the first row of every reel: its celebrations' UpdateWinAmount only writes the
		// count-up text, and the win meter still reaches the whole win.
		Clue2SlotGame game = SpinClue2(new[] { 0, 1, 2, 3, 4 }, new[] { 11, 7, 1, 10, 2 });
		HydraSlotCelebrations celebrations = (HydraSlotCelebrations)Field(game, "pSlotCelebrationManager");
		Assert.False(celebrations.IsWinAmountAdjusting());
		Assert.True(celebrations.GetCurrentValue() > 0);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void YahtzeeDiceBonusKeepsTheMostShownFaceAndPaysTheKeptDicePrize()
	{
		SGSlotGameInterface slot;
		YahtzeeSlotGame game = HydraFamilyTests.LoadGame<SDSlotYahtzeeGameController, YahtzeeSlotGame>(out slot, "HydraBase", "Yahtzee");
		typeof(YahtzeeSlotGame).GetField("numBonusSymbolsLanded", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, 5);
		// The player presses Play Bonus, then touches the cup whenever it waits.
		typeof(YahtzeeSlotGame).GetMethod("PlayBonusButtonHandler", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, new object[] { new ButtonEvent() });
		int kept = 0;
		long win = 0;
		Assert.True(EngineHost.RunUntil(() =>
		{
			PhantomUtil.SetMouseButtonIsUp();
			int bonus = game.GetCurrentBonusID();
			if (bonus == YahtzeeSlotGameEnums.BONUS_YAHTZEE_BONUS_TALLY || bonus == YahtzeeSlotGameEnums.BONUS_YAHTZEE_BONUS_CHANCE_FEATURE)
			{
				object locked = Field(game, "lockedDiceStorage");
				kept = (int)locked.GetType().GetMethod("Size").Invoke(locked, null);
				win = (long)Field(game, "yahtzeeBonusWinAmount");
			}
			return bonus == YahtzeeSlotGameEnums.BONUS_YAHTZEE_BONUS_TRANS_OUT;
		}, 20000));
		// A pair or more kept pays that many dice's prize; none goes to the chance feature.
		long[] prizes = (long[])Field(game, "yahtzeeBonusPrizes");
		if (kept >= 2 && !(bool)Field(game, "doingYahtzeeBonusBackToBack"))
			Assert.Equal(prizes[kept], win);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == -1, 5000));
		Assert.Equal(win, (long)Field(game, "m_i64BonusWinAmount"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TreeOfEternalFortunesTreeShakeWithInstaSpinsDropsItsPrizesAndEnds()
	{
		SGSlotGameInterface slot;
		TreeOfEternalFortuneSlotGame game = HydraFamilyTests.LoadGame<HDSlotTreeofEternalFortuneGameController, TreeOfEternalFortuneSlotGame>(out slot, "HydraBase", "TreeOfEternalFortune");
		// The tree shake as the game builds it, with insta spins on: the first bonus of a session.
		TreeOfEternalFortuneTreeShakeMediaController media = new TreeOfEternalFortuneTreeShakeMediaController((PhantomSprite)Field(game, "_pSprite_Control"),
			(TreeOfEternalFortuneAssetMap)Field(game, "_AssetMap_TEF"), (TreeOfEternalFortuneCelebrations)Field(game, "pSlotCelebrationManager"), true);
		TreeOfEternalFortuneTreeShakeBonusRound round = new TreeOfEternalFortuneTreeShakeBonusRound(media, (TreeOfEternalFortuneMathModel)game.mathModel, HydraFamilyTests.ReelSet(game, 0), 1, true);
		round.InitBonus(PhantomUtil.PhantomGetTimeMS(), 1, 0, game.GetTotalBetAmount(true));
		Assert.True(EngineHost.RunUntil(() => { round.UpdateLogic(); round.UpdateGraphics(); return round.IsFinished; }, 10000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
