using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;
using static ListedGameLoading;

/// Built games of the list, each loaded through its controller as the program joins it (on the
/// object named ParentObject, beside the game renderer) from the bundles the server gives.
public class ListedGameTests : System.IDisposable
{
	/// The game's listeners and bundles go with it, so the tests after it start clean.
	public void Dispose()
	{
		Unload();
	}

	/// Runs until the game has loaded, then spins once at its bet; true when the spin has ended.
	static bool SpinOnce(SlotGame game)
	{
		if (!EngineHost.RunUntil(() => game.doneLoadingAssets, 3000))
		{
			return false;
		}
		bool ended = false;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		slot.Spin();
		return EngineHost.RunUntil(() => ended, 5000);
	}

	[Fact]
	public void AGameOfTheClassicFiveReelFamilyDrawsTheFamilysMetersHighlighterAndAnticipationThroughItsSpin()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.BlackKnight.SDSlotBlackKnightGameController, RENNOTIA.Foundation.Slot.BlackKnight.BlackKnight>(exceptions);
		Assert.True(SpinOnce(game));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void AGameSetsItsStripsInItsOwnInitThroughTheMathModelItsControllerGave()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.CirqueDuMasquerade.SDSlotCirqueDuMasqueradeGameController, RENNOTIA.Foundation.Slot.CirqueDuMasquerade.CirqueDuMasqueradeSlotGame>(exceptions);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void AGameWhoseInitShowsItsReelsOnItsSpritesLoads()
	{
		// I Love Lucy's sprites read the reels' symbols, and its Init sets the sprites' tiles.
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.ILoveLucy.SDSlotILoveLucyGameController, RENNOTIA.Foundation.Slot.ILoveLucy.ILoveLucySlotGame>(exceptions);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void AGameSpinningReelsOfItsOwnLoadsWithItsFiveReelsGivenNoStripAndEndsItsSpin()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.ReelRichesDevil.SDSlotReelRichDevilGameController, RENNOTIA.Foundation.Slot.ReelRichesDevil.ReelRichDevilSlotGame>(exceptions);
		// Its spin ends (heard by the app) once its own reels have stopped.
		Assert.True(SpinOnce(game));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void KingdomOfTheTitansEndsItsSpinOnceItsCellsHaveStopped()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.KingdomOfTheTitans.SDSlotKingdomOfTheTitansGameController, RENNOTIA.Foundation.Slot.KingdomOfTheTitans.KingdomOfTheTitansSlotGame>(exceptions);
		Assert.True(SpinOnce(game));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void KissDrawsItsRevealSymbolFromTheMathModelItsControllerSetsAsItStarts()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Kiss.SDSlotKissGameController, RENNOTIA.Foundation.Slot.Kiss.ColossalKissSlotGame>(exceptions);
		Assert.IsType<RENNOTIA.Foundation.Slot.Kiss.ColossalKissTORVOVAN96Percent>(game.mathModel);
		// Its Start sets up the game before its assets load.
		EngineHost.RunFrames(2);
		Assert.Empty(exceptions);
	}

	[Fact]
	public void TheHydraControllersThatNamedNoGameBringTheirGame()
	{
		EngineHost.Reset();
		GameObject zeus = new GameObject("ParentObject");
		zeus.AddComponent<GameRenderer>();
		zeus.AddComponent<RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD.ZeusIHDGameController>();
		Assert.NotNull(zeus.GetComponent<RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD.ZeusIHDSlotGame>());
		GameObject sevens = new GameObject("ParentObject");
		sevens.AddComponent<GameRenderer>();
		// Its controller is internal to the game, as the scene names it.
		System.Type controller = typeof(RENNOTIA.Foundation.Slot.Hydra.BlazingSevens.BlazingSevensSlotGame).Assembly.GetType("RENNOTIA.Foundation.Slot.Hydra.BlazingSevens.BlazingSevensGameController");
		typeof(GameObject).GetMethod("AddComponent", System.Type.EmptyTypes).MakeGenericMethod(controller).Invoke(sevens, null);
		Assert.NotNull(sevens.GetComponent<RENNOTIA.Foundation.Slot.Hydra.BlazingSevens.BlazingSevensSlotGame>());
	}

	[Fact]
	public void ShojisFreeSpinsSpinItsFreeSpinSetsInPlaceOfTheNormalOnes()
	{
		// A retrigger in free spins counts the bonus symbols of every active set, the doors only on
		// the top set: the main set staying active beside the free one threw there.
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.HDSlotShojiGameController, RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.ShojiSlotGame>(exceptions);
		Assert.True(SpinOnce(game));
		game.CalibrateFreeSpins();
		Assert.Equal(new[] { false, true, false, true }, new[] { 0, 1, 2, 3 }.Select(i => game.GetReelSet(i).GetIsActive()));
		game.CalibrateNormalSpins();
		Assert.Equal(new[] { true, false, true, false }, new[] { 0, 1, 2, 3 }.Select(i => game.GetReelSet(i).GetIsActive()));
		Assert.Empty(exceptions);
	}

	[Fact]
	public void ShojisRetriggerPaysTheSpinsOfTheBonusSymbolsShownNotThoseBehindClosedDoors()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.HDSlotShojiGameController, RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.ShojiSlotGame>(exceptions);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		System.Type type = typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.ShojiSlotGame);
		System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		game.CalibrateFreeSpins();
		// Three bonus symbols on the free set, two more on the free top set behind closed doors.
		foreach (int set in new[] { 1, 3 })
		{
			for (int reel = 0; reel < game.GetReelSet(set).GetNumberOfReels(); reel++)
			{
				for (int row = 1; row <= game.GetReelSet(set).GetNumberOfVisibleRowsForReel(reel); row++)
				{
					game.SetSymbolType(set, reel, row, row == 1 && reel < (set == 1 ? 3 : 2) ? 11 : 1);
				}
			}
		}
		type.GetField("bOpenShojiDoors", own).SetValue(game, new bool[5]);
		int spins = (int)type.GetMethod("GetNumberOfRetriggerSpinsAwarded", own).Invoke(game, null);
		Assert.Equal(game.mathModel.GetNumberOfRetriggerFreeSpins(3), spins);
		Assert.Empty(exceptions);
	}

	[Fact]
	public void ShojisEighthBonusSymbolLandingBehindAnOpenDoorAnimatesWithoutThrowing()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.HDSlotShojiGameController, RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.ShojiSlotGame>(exceptions);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		System.Type type = typeof(RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji.ShojiSlotGame);
		System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		type.GetField("bOpenShojiDoors", own).SetValue(game, new[] { true, true, true, true, true });
		type.GetField("iNumBonusSymbolsLanded", own).SetValue(game, 8);
		game.SetSymbolType(2, 4, 1, 11);
		type.GetMethod("PlayBonusSymbolLandingAnimation", own).Invoke(game, new object[] { 2, 4 });
		Assert.Empty(exceptions);
	}

	[Fact]
	public void CheshireCatsWinstackShowsAPaylineWinByTheLinesSymbols()
	{
		// A payline's win names its symbols, not its symbols' places (those name a bonus's).
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD.CheshireCatHDGameController, RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD.CheshireCatHDSlotGame>(exceptions);
		Assert.True(EngineHost.RunUntil(() => game.doneLoadingAssets, 3000));
		var symbols = new PhantomArrayList<HydraSymbol>();
		for (int reel = 0; reel < 5; reel++)
		{
			symbols.Add(game.GetReelSet(0).GetHydraSymbolImage(reel, 1));
		}
		ShowWinningLine(symbols, symbols[0], 3, 300);
		Assert.Empty(exceptions);
	}

	[Fact]
	public void QuickHitPlatinumsMadeStripsLandItsBonusSymbolsOnTheMiddleReelsOnly()
	{
		// The game shows at most three bonus symbols on a line (one particle each, reels 1 to 3).
		string math = File.ReadAllText(Path.Combine(EngineHost.BundlesRoot, "QuickHitPlatinumPlusTripleBlazing7sHD", "QuickHitPlatinumPlusTripleBlazing7s96.txt"));
		foreach (var set in ((Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.Linq.JObject.Parse(math)["ReelSets"]).Properties())
		{
			var strips = set.Value["ReelStrips"].Select(strip => strip.Select(symbol => (int)symbol).ToArray()).ToArray();
			Assert.DoesNotContain(strips[0], symbol => symbol == 13 || symbol == 14);
			Assert.DoesNotContain(strips[4], symbol => symbol == 13 || symbol == 14);
		}
	}

	[Fact]
	public void QuickHitPlatinumsLineOfAWildAndThreeBonusSymbolsShowsTheirParticles()
	{
		// The third bonus symbol sits at the line's fourth place (reel 3): it took particle 3 of three and threw.
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD.QuickHitPlatinumPlusTripleBlazing7sHDGameController, RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD.QuickHitPlatinumPlusTripleBlazing7sHDSlotGame>(exceptions);
		var symbols = new PhantomArrayList<HydraSymbol>();
		for (int reel = 0; reel < 5; reel++)
		{
			game.SetSymbolType(0, reel, 1, reel == 0 || reel == 4 ? 0 : 13);
			symbols.Add(game.GetReelSet(0).GetHydraSymbolImage(reel, 1));
		}
		ShowWinningLine(symbols, symbols[1], 4, 10);
		Assert.Empty(exceptions);
	}

	[Fact]
	public void ReelRichDevilsGemBonusOpensEachTierOnce()
	{
		// After the award-all-and-repick gem the fireballs stand ready again: the fireball of the
		// tier already opened opens nothing (it reopened the tier, whose gems then paid again).
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.ReelRichesDevil.SDSlotReelRichDevilGameController, RENNOTIA.Foundation.Slot.ReelRichesDevil.ReelRichDevilSlotGame>(exceptions);
		slot.Visible = true;
		slot.Enabled = true;
		// The bonus screen's area, which the game's scene gives its controller.
		typeof(RENNOTIA.Foundation.Slot.ReelRichesDevil.SDSlotReelRichDevilGameController).GetField("m_bonusSubregionRect", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(game.GetComponent<RENNOTIA.Foundation.Slot.ReelRichesDevil.SDSlotReelRichDevilGameController>(), new SGSlotGameSubregionRect());
		var bonus = new BonusInformation();
		BonusInformationFactory.CreateGenericInfo(bonus, 1, 0f, 0f);
		game.AddBonusToStack(bonus);
		typeof(SlotGame).GetField("m_eGameState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(game, GameStates.SHOWING_BONUS_TRIGGERED);
		PhantomSprite prompt = Field<PhantomSprite>(game, "m_pSelectFireballSprite");
		System.Func<bool> promptStands = () => prompt.GetFadeLevel() == 1f && prompt.ActionsComplete();
		EngineHost.RunFrames(1);
		Assert.True(EngineHost.RunUntil(promptStands, 300));
		// Tiers 0 to 3 are the emerald, ruby, sapphire and diamond gems; one tier holds the -10.
		string[] gems = { "Emerald", "Ruby", "Sapphire", "Diamond" };
		int tier = System.Array.FindIndex(gems, g => System.Array.IndexOf(Field<int[]>(game, "m_i" + g + "PrizeValue"), -10) >= 0);
		int[] prizes = Field<int[]>(game, "m_i" + gems[tier] + "PrizeValue");
		int gem = System.Array.IndexOf(prizes, -10), credits = System.Array.FindIndex(prizes, p => p > 0);
		PhantomSprite[] fireballs = Field<PhantomSprite[]>(game, "m_pFireballPickSprite");
		PhantomSprite fireball = fireballs[System.Array.IndexOf(Field<int[]>(game, "m_iFireballPrizeTier"), tier)];
		PhantomSprite[] tierGems = Field<PhantomSprite[]>(game, "m_pBonusGem" + gems[tier] + "Sprite");
		OohAahDraculaTests.Tap(fireball.GetMidPosition());
		Assert.True(EngineHost.RunUntil(() => Field<PhantomSprite[]>(game, "m_pPrizeTierSelectGemSprite")[tier].GetFadeLevel() == 1f && tierGems[gem].ActionsComplete(), 300));
		OohAahDraculaTests.Tap(tierGems[gem].GetMidPosition());
		Assert.True(EngineHost.RunUntil(promptStands, 300));
		long won = Field<long>(game, "m_i64BonusWinAmount");
		OohAahDraculaTests.Tap(fireball.GetMidPosition());
		EngineHost.RunFrames(90);
		OohAahDraculaTests.Tap(tierGems[credits].GetMidPosition());
		EngineHost.RunFrames(60);
		Assert.Equal(won, Field<long>(game, "m_i64BonusWinAmount"));
		Assert.True(promptStands());
		// Another tier's fireball still opens its tier.
		OohAahDraculaTests.Tap(fireballs[System.Array.IndexOf(Field<int[]>(game, "m_iFireballPrizeTier"), (tier + 1) % 4)].GetMidPosition());
		Assert.False(promptStands());
		Assert.Empty(exceptions);
	}

	private static void ShowWinningLine(PhantomArrayList<HydraSymbol> symbols, HydraSymbol winning, int count, long credits)
	{
		var line = new WinningLineInfo();
		line.SetSymbolsInPayline(symbols);
		line.SetWinningHydraSymbol(winning);
		line.winningSymbolCount = count;
		line.creditsWon = credits;
		var lines = new PhantomArrayList<WinningLineInfo>();
		lines.Add(line);
		SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(lines, 0));
	}
}
