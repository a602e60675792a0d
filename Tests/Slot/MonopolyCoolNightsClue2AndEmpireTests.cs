using System;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Clue2;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire;
using UnityEngine;
using Xunit;

public class MonopolyCoolNightsClue2AndEmpireTests
{
	/// <summary>
	/// Monopoly Cool Nights loads through its controller (its celebrations scale the count-up
	/// sprite the Hydra celebrations build for its font), spins, and its wheel pays the Monopoly
	/// money times the wedge it stops on; a Go wedge spins again on the 2X wheel.
	/// </summary>
	[Fact]
	public void MonopolyCoolNightsLoadsThroughItsControllerAndItsWheelPaysTheMonopolyMoneyTimesTheWedge()
	{
		UnityEngine.Random.InitState(1);
		SGSlotGameInterface slot;
		MonopolyCoolNightsSlotGame game = HydraFamilyTests.LoadGame<SDSlotMonopolyCoolNightsGameController, MonopolyCoolNightsSlotGame>(out slot, "HydraBase", "MonopolyCoolNights");
		slot.Visible = true;
		int ready = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ready++);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ready > 0, 20000));

		MonopolyCoolNightsAssetMap assetMap = (MonopolyCoolNightsAssetMap)typeof(MonopolyCoolNightsSlotGame).GetField("assetMap_MCN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
		MonopolyCoolNightsMathClass math = (MonopolyCoolNightsMathClass)game.mathModel;
		// Insta spins: the wheel spins without waiting for its button and lands at once.
		MonopolyWheelBonus wheel = new MonopolyWheelBonus(assetMap, null, null, true, math);
		wheel.InitWheelBonus(300, 100000);
		wheel.bCheatCurrentSpin = true;
		wheel.iCurrentCheatedWheelStop = 11;
		wheel.iCurrentCheatedWheelValue = -1;
		// Spin, stop on Go, flash, and back to the spin on the 2X wheel.
		for (int i = 0; i < 4; i++)
			wheel.UpdateWheelBonus();
		Assert.False(wheel.GetShouldUseBaseWheel());
		Assert.Equal(MonopolyWheelBonusEnums.WHEELSTATE_INIT, wheel.iBonusSubstate);
		wheel.bCheatCurrentSpin = true;
		wheel.iCurrentCheatedWheelStop = 7;
		wheel.iCurrentCheatedWheelValue = 10;
		for (int i = 0; i < 4 && !wheel.bShouldEndBonus; i++)
			wheel.UpdateWheelBonus();
		Assert.True(wheel.bShouldEndBonus);
		Assert.False(wheel.BonusShouldEndBecauseOfCancelButton());
		Assert.Equal(3000, wheel.iFinalBonusWinAmount);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	static object Field(object x, string name)
	{
		for (Type t = x.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				return f.GetValue(x);
		}
		return null;
	}

	/// <summary>
	/// Clue 2's room bonuses end when their animations do, and those advance as the game is drawn:
	/// the pick test ran the game unseen, so whenever a reel full of its room symbol followed the
	/// detectives (its reels past the third were left to chance) the room's bonus never ended.
	/// Shown, as the program shows it, the pick and the room spin after it end, and the pick pays
	/// the model's total.
	/// </summary>
	[Fact]
	public void Clue2DetectivesOnTheFirstThreeReelsStartThePickWhichPaysTheModelsTotalAndTheRoomBonusAfterItEnds()
	{
		SGSlotGameInterface slot;
		Clue2SlotGame game = HydraFamilyTests.LoadGame<Clue2GameController, Clue2SlotGame>(out slot, "HydraBase", "Clue2");
		slot.Visible = true;
		System.Collections.Generic.List<int> bonuses = new System.Collections.Generic.List<int>();
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses.Add(((SlotEventBonusStarted)e).bonusID));
		MethodInfo cheat = typeof(Clue2SlotGame).GetMethod("CheatIndividualReel", BindingFlags.NonPublic | BindingFlags.Instance);
		// Detectives on the first three reels, and the fourth reel full of its room symbol.
		int[] stops = { 6, 37, 19, 14 };
		for (int i = 0; i < stops.Length; i++)
			cheat.Invoke(game, new object[] { HydraFamilyTests.ReelSet(game, 0), stops[i], i });
		slot.Spin();
		EngineHost.RunFrames(3);
		int picks = 0;
		long pickWin = -1;
		Assert.True(EngineHost.RunUntil(() =>
		{
			// What the pick pays, read as its tally shows.
			if (game.GetCurrentBonusID() == Clue2BonusConstants.DETECTIVE_PICKEM_BONUS && (int)Field(game, "iPickemSubState") >= 9)
				pickWin = (long)Field(game, "m_i64BonusWinAmount");
			// The player picks the first card left whenever the pick waits for one.
			if (game.GetCurrentBonusID() == Clue2BonusConstants.DETECTIVE_PICKEM_BONUS && (int)Field(game, "iPickemSubState") == 3)
			{
				ButtonEvent e = new ButtonEvent();
				e.eventID = Array.IndexOf((bool[])Field(game, "bHasCardBeenSelected"), false);
				typeof(Clue2SlotGame).GetMethod("HandlePickemButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, new object[] { e });
				picks++;
			}
			return game.GetCurrentBonusID() == -1 && Field(game, "m_eGameState").ToString() == "SHOWING_PAYOUTS" && !(bool)Field(game, "m_bNeedToCheckPayoutStatus");
		}, 20000));
		Assert.True(picks >= 7);
		Assert.Contains(bonuses, id => id >= Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT && id <= Clue2BonusConstants.INDIVIDUAL_ROOM_EFFECT_4);
		long betPerLine = (long)typeof(HydraReelSlotGame).GetProperty("m_iBetPerLine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		Assert.Equal(((Clue2MathModel)game.mathModel).iDetectivePickemPrizeTotal * betPerLine, pickWin);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Empire loads through its controller and spins; tall symbol pieces on the first two reels
	/// trigger its free spins, queued with the five spins two adjacent reels give.
	/// </summary>
	[Fact]
	public void EmpireLoadsThroughItsControllerAndTallPiecesOnTheFirstTwoReelsTriggerFiveFreeSpins()
	{
		SGSlotGameInterface slot;
		EmpireSlotGame game = HydraFamilyTests.LoadGame<EmpireGameController, EmpireSlotGame>(out slot, "HydraBase", "OriginalIPBaseHD", "Empire");
		slot.Visible = true;
		bool triggered = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => triggered |= ((SlotEventBonusStarted)e).bonusID == 0);
		// The made-up strips hold a tall symbol at stops 4 to 6 and plain symbols from 7 on.
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, 0);
		reels.CheatAllReels(new[] { new[] { 3 }, new[] { 3 }, new[] { 20 }, new[] { 20 }, new[] { 20 } });
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => triggered, 20000));
		int freeSpins = -1;
		foreach (BonusInformation bonus in (PhantomArrayList<BonusInformation>)Field(game, "m_BonusQueue"))
			if (bonus.iUniqueID == 1)
				freeSpins = bonus.iFreeSpinCount;
		Assert.Equal(5, freeSpins);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
