using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic;
using UnityEngine;
using Xunit;

/// <summary>
/// Titanic's wheel bonuses as the player plays them: the wheel's last stop forced by the game's
/// own wheel cheat, the picks tapped where the game shows them.
/// </summary>
public class TitanicTests
{
	const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

	static T Field<T>(object o, string name)
	{
		// The nearest declaration wins: the Hydra base's bet and free spins hide older fields.
		for (System.Type t = o.GetType(); t != null; t = t.BaseType)
		{
			PropertyInfo p = t.GetProperty(name, Flags | BindingFlags.DeclaredOnly);
			if (p != null) return (T)p.GetValue(o);
			FieldInfo f = t.GetField(name, Flags | BindingFlags.DeclaredOnly);
			if (f != null) return (T)f.GetValue(o);
		}
		throw new System.MissingMemberException(name);
	}

	static void SetField(object o, string name, object value)
	{
		typeof(TitanicSlotGame).GetField(name, Flags).SetValue(o, value);
	}

	static void Touch()
	{
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrames(2);
	}

	static PhantomPoint MouseAt(float x, float y)
	{
		EngineHost.SetMousePosition(new Vector3(x, y, 0f));
		return PhantomUtil.GetCurrentMouseCoord();
	}

	// The game reads the mouse in its own coordinates: two points give where on the screen a
	// point of its coordinates is.
	static void TapRect(PhantomRect rect)
	{
		PhantomPoint o = MouseAt(0f, 0f), far = MouseAt(1000f, 1000f), c = rect.Center();
		EngineHost.SetMousePosition(new Vector3((c.x - o.x) * 1000f / (far.x - o.x), (c.y - o.y) * 1000f / (far.y - o.y), 0f));
		Touch();
	}

	/// <summary>
	/// Three bonus symbols on the base reels start the wheel, whose cheat lands nCreditSpins
	/// credit wedges and then the bonus wedge the cheat names; a touch turns it, and the bonus
	/// of its last stop follows.
	/// </summary>
	static TitanicSlotGame SpinTheWheelTo(string sCheat, int nCreditSpins, int iBonusID, out SGSlotGameInterface slot)
	{
		UnityEngine.Random.InitState(1);
		TitanicSlotGame game = VelranexGamesKToWTests.LoadGame<TitanicGameController, TitanicSlotGame>(out slot, "HydraBase", "Titanic", "TitanicSounds");
		HydraReelSet reels = game.GetReelSet(0);
		int[][] stops = new int[5][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(i < 3 ? 11 : 5) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		SetField(game, sCheat, true);
		SetField(game, "nCheatSpins", nCreditSpins);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex, 3000));
		EngineHost.RunFrames(300);
		slot.Enabled = true;
		Touch();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == iBonusID, 6000));
		return game;
	}

	static void Unload()
	{
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	[Fact]
	public void TitanicSafeWaitsForTheSafeAndItemThePlayerPicksAndPaysThemWithTheWheelsCredits()
	{
		SGSlotGameInterface slot;
		TitanicSlotGame game = SpinTheWheelTo("bIsCheatingWheelSafe", 2, TitanicConstants.nSafeBonusIndex, out slot);
		long lWheel = Field<long>(game, "i64WheelBonusAward");
		long lBet = Field<long>(game, "m_iBetPerLine");
		Assert.True(lWheel > 0);
		CoordLoader coords = Field<TitanicAssetMap>(game, "pAssetMap_Titanic").pCoords;

		// Nothing opens until the player picks a safe; each holds one of the math's credits.
		EngineHost.RunFrames(600);
		Assert.Equal(1, Field<int>(game, "iBonusSubstate"));
		PhantomArrayList<HydraPickemObject> safes = Field<PhantomArrayList<HydraPickemObject>>(game, "pList_PickemObjects");
		Assert.Equal(5, safes.Size());
		int iCredits = safes.At(3).GetPrizeValue();
		TapRect(coords.GetRect(62 + 3));
		Assert.Equal(2, Field<int>(game, "iBonusSubstate"));
		Assert.All(safes.ToArray(), s => Assert.False(s.GetButtonEnabled()));

		// Then one of the items, each holding a multiplier.
		Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iBonusSubstate") == 3, 1000));
		EngineHost.RunFrames(300);
		Assert.Equal(3, Field<int>(game, "iBonusSubstate"));
		PhantomArrayList<HydraPickemObject> items = Field<PhantomArrayList<HydraPickemObject>>(game, "pList_SafeMultiplierPickems");
		int iMultiplier = items.At(1).GetPrizeValue();
		TapRect(coords.GetRect(70 + 1));
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != TitanicConstants.nSafeBonusIndex, 1000));
		Assert.Equal(iCredits * iMultiplier * lBet + lWheel, Field<long>(game, "m_i64BonusWinAmount"));
		Unload();
	}

	[Fact]
	public void TitanicPickUpClimbsARowAPickUntilAnEmptyPickAndPaysWithTheWheelsCredits()
	{
		SGSlotGameInterface slot;
		TitanicSlotGame game = SpinTheWheelTo("bIsCheatingWheelPickUp", 1, TitanicConstants.nPickupBonusIndex, out slot);
		long lWheel = Field<long>(game, "i64WheelBonusAward");
		long lBet = Field<long>(game, "m_iBetPerLine");
		Assert.True(lWheel > 0);
		CoordLoader coords = Field<TitanicAssetMap>(game, "pAssetMap_Titanic").pCoords;
		PhantomArrayList<HydraPickemObject> picks = Field<PhantomArrayList<HydraPickemObject>>(game, "pList_PickemObjects");
		Assert.Equal(24, picks.Size());

		// A pick above the bottom row is not offered yet.
		EngineHost.RunFrames(300);
		TapRect(coords.GetRect(100 + 4));
		Assert.Equal(1, Field<int>(game, "iBonusSubstate"));
		Assert.Equal(0, Field<int>(game, "iPickupCurrentRow"));

		// Two rows picked for their prizes, then the third row's empty pick ends the climb.
		long lExpected = 0;
		for (int row = 0; row < 3; row++)
		{
			Assert.True(EngineHost.RunUntil(() => Field<int>(game, "iBonusSubstate") == 1 && Field<int>(game, "iPickupCurrentRow") == row, 1000));
			int pick = row * 4;
			while (row < 2 == (picks.At(pick).GetPrizeValue() == 0)) pick++;
			lExpected += picks.At(pick).GetPrizeValue() * lBet;
			TapRect(coords.GetRect(100 + pick));
			Assert.Equal(2, Field<int>(game, "iBonusSubstate"));
		}
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != TitanicConstants.nPickupBonusIndex, 1000));
		Assert.Equal(2, Field<int>(game, "iPickupCurrentRow"));
		Assert.Equal(lExpected + lWheel, Field<long>(game, "m_i64BonusWinAmount"));
		Unload();
	}

	[Fact]
	public void TitanicClocksLandedInTheMicFreeSpinsTakeTheirReelsPrizes()
	{
		SGSlotGameInterface slot;
		TitanicSlotGame game = SpinTheWheelTo("bIsCheatingWheelMIC", 0, TitanicConstants.nMicFreeSpinsBonusIndex, out slot);
		long lBet = Field<long>(game, "m_iBetPerLine");

		// A clock on each of the first three reels of the first free spin, none on the others.
		HydraReelSet reels = game.GetReelSet(2);
		int[][] stops = new int[5][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i < 3 ? reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbol(TitanicConstants.nMicClockSymbolIndex) : 8 };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == TitanicConstants.nMicWaitToStartBonusIndex, 3000));
		EngineHost.RunFrames(600);
		Assert.Equal(TitanicConstants.nMicWaitToStartBonusIndex, game.GetCurrentBonusID());
		Touch();
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != TitanicConstants.nMicWaitToStartBonusIndex, 3000));

		// The reels' clock prizes: 20 credits, a locked wild, an extra free spin.
		SetField(game, "iMicPrizes", new[] { 20, TitanicConstants.nWildClockPrizeIndex, TitanicConstants.nTicketClockPrizeIndex, 10, 10 });
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == TitanicConstants.nMicClockAwardBonusIndex, 3000));
		PhantomArrayList<SlotSymbolPosition> clocks = Field<PhantomArrayList<SlotSymbolPosition>>(game, "pList_ClockPositionsThisSpin");
		Assert.Equal(new[] { 0, 1, 2 }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(clocks.ToArray(), c => c.reel)));
		SlotSymbolPosition wild = clocks.At(1);
		int nSpins = Field<int>(game, "m_iNumberOfFreeSpins");
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() != TitanicConstants.nMicClockAwardBonusIndex, 3000));

		Assert.Equal(20 * lBet, Field<long>(game, "m_i64BonusWinAmount"));
		Assert.True(Field<bool[][]>(game, "isALockedWild")[wild.reel][wild.row]);
		Assert.Equal(TitanicConstants.nHydraSymbolIndex2xWild, reels.GetSymbolImageIndex(wild.reel, wild.row));
		Assert.Equal(nSpins + 1, Field<int>(game, "m_iNumberOfFreeSpins"));
		Unload();
	}

	[Fact]
	public void TitanicClockCreditAwardsAreNeverReadAsTheExtraSpinOrLockedWildCodes()
	{
		SGSlotGameInterface slot;
		TitanicSlotGame game = VelranexGamesKToWTests.LoadGame<TitanicGameController, TitanicSlotGame>(out slot, "HydraBase", "Titanic", "TitanicSounds");
		TitanicMathModel math = (TitanicMathModel)game.mathModel;
		PhantomArrayList<int> credits = (PhantomArrayList<int>)typeof(HydraPhantomMathModel).GetMethod("GetArrayList", Flags).Invoke(math, new object[] { "MIC_Credit_Awards" });
		Assert.DoesNotContain(TitanicConstants.nTicketClockPrizeIndex, credits.ToArray());
		Assert.DoesNotContain(TitanicConstants.nWildClockPrizeIndex, credits.ToArray());
		for (int reel = 0; reel < 5; reel++)
		{
			for (int i = 0; i < 100; i++)
			{
				int iPrize = math.GetMICAwardByReel(reel);
				Assert.True(iPrize == TitanicConstants.nTicketClockPrizeIndex || iPrize == TitanicConstants.nWildClockPrizeIndex || credits.Contains(iPrize));
			}
		}
		Unload();
	}
}
