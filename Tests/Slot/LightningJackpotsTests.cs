using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.LightningJackpots;
using UnityEngine;
using Xunit;
using static VelranexGamesKToWTests;

/// <summary>
/// Lightning Jackpots: each base cell spins its own strip and holds its own bonus symbol; three of
/// them landed open the small reel sets of their cells.
/// </summary>
public class LightningJackpotsTests
{
	static void Unload()
	{
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Loads the game and spins with the top row's first three cells on their bonus symbols (the
	/// strips made for this build hold cell c's symbol 10 + c at index 13, so stop 12 shows it).
	/// </summary>
	static LightningJackpotsSlotGame SpinThreeBonusSymbols(out SGSlotGameInterface slot)
	{
		LightningJackpotsSlotGame game = LoadGame<LightningJackpotsGameController, LightningJackpotsSlotGame>(out slot, "HydraBase", "LightningJackpots");
		EngineHost.RunFrames(3);
		int[][] stops = { new[] { 12, 0, 0 }, new[] { 12, 0, 0 }, new[] { 12, 0, 0 }, new[] { 0, 0, 0 }, new[] { 0, 0, 0 } };
		((LightningJackpotsMathModel)game.mathModel).SetCheatedReels(0, stops);
		slot.Spin();
		EngineHost.RunFrames(3);
		return game;
	}

	/// <summary>
	/// The cells show the window the math paid (each on its own strip's stop), and the bonus
	/// spins the sets of the three landed cells (cell id + 1) in landing order and pays what
	/// their lines won.
	/// </summary>
	[Fact]
	public void LightningJackpotsThreeBonusSymbolsOpenTheirCellsSetsWhichSpinInTurnAndPayTheirLines()
	{
		SGSlotGameInterface slot;
		LightningJackpotsSlotGame game = SpinThreeBonusSymbols(out slot);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == LightningJackpotsSlotGame.BONUS_ID_GIG, 10000));
		HydraReelSet main = game.GetReelSet(0);
		for (int reel = 0; reel < 3; reel++)
		{
			Assert.Equal(10 + reel, main.GetSymbolImageIndex(reel, 1));
			Assert.Equal(6, main.GetSymbolImageIndex(reel, 2));
		}
		Assert.True(EngineHost.RunUntil(() => game.GigReelSetsPlayed.Count == 3 && !game.GetReelSet(3).GetIsActive(), 60000));
		Assert.Equal(new List<int> { 1, 2, 3 }, game.GigReelSetsPlayed);
		long paid = 0;
		for (int set = 1; set <= 3; set++)
		{
			PhantomArrayList<WinningLineInfo> lines = game.GetReelSet(set).GetCurrentWinningLines();
			for (int i = 0; i < lines.Size(); i++)
				paid += lines.At(i).creditsWon;
		}
		Assert.Equal(paid, game.GigWinAmount);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning && game.GetCurrentBonusID() != LightningJackpotsSlotGame.BONUS_ID_GIG, 20000));
		Assert.True(main.GetIsActive());
		for (int set = 1; set < 16; set++)
			Assert.False(game.GetReelSet(set).GetIsActive());
		Unload();
	}

	/// <summary>
	/// Fault mended: the transition's rows count from the top visible row, and the base symbol it
	/// overlays (and hides) was read one row too high, off the buffer row above the reels.
	/// </summary>
	[Fact]
	public void LightningJackpotsLandedBonusSymbolsAreTheOnesTheTransitionOverlays()
	{
		SGSlotGameInterface slot;
		LightningJackpotsSlotGame game = SpinThreeBonusSymbols(out slot);
		Assert.True(EngineHost.RunUntil(() => game.GetCurrentBonusID() == LightningJackpotsSlotGame.BONUS_ID_GIG, 10000));
		LightningJackpotsGameInGameTransitionManager transition = ListedGameLoading.Field<LightningJackpotsGameInGameTransitionManager>(game, "_transitionManager");
		List<HydraSymbol> overlays = ListedGameLoading.Field<List<HydraSymbol>>(transition, "_symbols_GIG_Overlays");
		Assert.Equal(new[] { 10, 11, 12 }, overlays.ConvertAll(s => s.GetIndex()).ToArray());
		Unload();
	}
}
