using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.GorillaChief;
using RENNOTIA.Foundation.Slot.SeaTales;
using RENNOTIA.Foundation.Slot.AmazonQueen;
using UnityEngine;
using Xunit;
using static ListedGameLoading;

public class ClassicGameReelsAndPaysTests : System.IDisposable
{
	public void Dispose()
	{
		Unload();
	}

	private class Gorilla : GorillaChief
	{
		public int[,] Pays { get { return symbolPays; } }
	}

	private class SeaTalesGame : SeaTalesSlotGame
	{
		public int[,] Pays { get { return symbolPays; } }
	}

	private class AmazonQueenGame : AmazonQueenSlotGame
	{
		public int[,] Pays { get { return symbolPays; } }
	}

	private static List<int> Strips(SlotReel[] reels)
	{
		return reels.SelectMany(r => r.iReelStrip).ToList();
	}

	// The math writes its strips and pays in SYMBOL values; through the image table the game sets,
	// each of the thirteen lands on its own image, and the pays reach the right images.
	[Fact]
	public void GorillaChiefsMathSymbolsEachLandOnTheirOwnImage()
	{
		EngineHost.Reset();
		GameObject parent = new GameObject("Gorilla");
		parent.SetActive(false);
		Gorilla game = parent.AddComponent<Gorilla>();
		game.mathModel = new GorillaChiefMathTorvovan96Percent();
		game.InitMathModel();
		SlotReel[] reels = Enumerable.Range(0, 5).Select(i => new SlotReel(i, 125, game)).ToArray();
		game.mathModel.InitReelProbs(reels);
		game.mathModel.InitSymbolPays(game.Pays);

		List<int> shown = Strips(reels);
		Assert.All(reels, r => Assert.Equal(125, r.iReelStrip.Length));
		// All thirteen images of the game are on the strips, one for each symbol.
		Assert.Equal(13, shown.Distinct().Count());
		Assert.All(shown, s => Assert.InRange(s, 0, 12));
		// The reveal symbol (EMPTY) holds 16 stops of each strip.
		Assert.All(reels, r => Assert.Equal(16, r.iReelStrip.Count(s => s == 12)));
		// Five TOPGORILLAJACKPOT (the gorilla image) pay 500; five WILD_2 (the wild image) 250.
		Assert.Equal(500, game.Pays[2, 4]);
		Assert.Equal(250, game.Pays[1, 4]);
		// Every symbol the reveal table gives is one of the strips' images.
		for (int i = 0; i < 50; i++)
		{
			Assert.Contains(game.mathModel.GetSymbolToReveal(), shown);
		}
	}

	// Sea Tales' base strips use only base-game images and its free-spin strips only free-spin
	// images, the bonus shared; the highest pay goes to the wild image in both.
	[Fact]
	public void SeaTalesStripsKeepBaseAndFreeSpinImagesApart()
	{
		EngineHost.Reset();
		GameObject parent = new GameObject("SeaTales");
		parent.SetActive(false);
		SeaTalesGame game = parent.AddComponent<SeaTalesGame>();
		game.mathModel = new SeaTalesGameMathTorvovan96Percent();
		game.InitMathModel();
		SlotReel[] reels = Enumerable.Range(0, 5).Select(i => new SlotReel(i, 100, game)).ToArray();
		game.mathModel.InitReelProbs(reels);
		List<int> baseImages = Strips(reels).Distinct().ToList();
		game.mathModel.InitFreeSpinReelProbs(reels);
		List<int> freeImages = Strips(reels).Distinct().ToList();
		game.mathModel.InitSymbolPays(game.Pays);

		Assert.Equal(new[] { SeaTalesSlotGame.SEA_TALES_SYMBOL_BONUS }, baseImages.Intersect(freeImages));
		Assert.Equal(14, baseImages.Count);
		Assert.Equal(14, freeImages.Count);
		Assert.Equal(1000, game.Pays[SeaTalesSlotGame.SEA_TALES_SYMBOL_WILD, 4]);
		Assert.Equal(1000, game.Pays[SeaTalesSlotGame.SEA_TALES_SYMBOL_FS_WILD, 4]);
	}

	// The 5x4 G+ Deluxe family: Napoleon and Josephine loads through its controller from the
	// bundles, spins, and after the spin each of its five reels shows four rows whose symbols all
	// have art of the game's own to draw (its sheets held none before, and the first draw divided
	// by zero).
	[Fact]
	public void NapoleonAndJosephineSpinsOnFourRowsDrawnFromItsOwnSymbolArt()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.NapoleonJosephine.SDSlotNapoleonJosephineGameController, RENNOTIA.Foundation.Slot.NapoleonJosephine.NapoleonJosephineTORVOVAN5x4SlotGame>();

		int rows = SlotUtilityFunctions.GetSlotRowCount(Field<SlotTypes>(game, "m_eSlotType"));
		Assert.Equal(4, rows);
		AnimatingTileMap[] art = Field<AnimatingTileMap[]>(game, "animatingSymbols");
		SlotReel[] reels = Field<SlotReel[]>(game, "slotReels");
		Assert.Equal(5, reels.Length);
		foreach (SlotReel reel in reels)
		{
			for (int row = 1; row <= rows; row++)
			{
				AnimatingTileMap symbol = art[reel.slotSymbolTypes[row]];
				Assert.NotNull(symbol);
				Assert.True(symbol.GetWidth() > 0);
			}
		}
	}
	// Napoleon and Josephine draws the symbols of its reels while they stand still (not fading),
	// as its family's layer does: the four rows of its five reels at the least.
	[Fact]
	public void NapoleonAndJosephineDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.NapoleonJosephine.SDSlotNapoleonJosephineGameController, RENNOTIA.Foundation.Slot.NapoleonJosephine.NapoleonJosephineTORVOVAN5x4SlotGame>(g => g.Render5x4SymbolsLayer());
		Assert.True(iDrawn >= 20, iDrawn + " symbols drawn");
	}

	/// <summary>
	/// Loads a game as the program joins it (its controller on a fresh object, the bundles
	/// preloaded), spins it once and runs on until the spin has ended; returns the slot game.
	/// With a seed, the game is shown (as the dashboard shows it), the engine's random source is
	/// seeded before the spin, and the run goes on until the game is ready for the next spin.
	/// </summary>
	private static TGame LoadAndSpin<TController, TGame>(int seed = -1) where TController : Component where TGame : SlotGame
	{
		List<string> exceptions = new List<string>();
		TGame game = Load<TController, TGame>(exceptions);
		bool ended = false;
		SlotEventDispatcher.AddSlotEventListener(seed < 0 ? SlotEventTypes.SPIN_ENDED : SlotEventTypes.READY_FOR_NEW_SPIN, e => ended = true);
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		if (seed >= 0)
		{
			slot.Visible = true;
			UnityEngine.Random.InitState(seed);
		}
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => ended, 5000));
		EngineHost.RunFrames(30);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
		return game;
	}

	// The 5x4 family (fault mended: the family base never set its slot type, so its reels were
	// made for three rows): Gorilla Chief loads through its controller, spins, and each reel
	// holds four rows of the game's own images.
	[Fact]
	public void GorillaChiefSpinsOnFourRows()
	{
		GorillaChief game = LoadAndSpin<SDSlotGorillaChiefGameController, GorillaChief>();

		int rows = SlotUtilityFunctions.GetSlotRowCount(game.GetSlotType());
		Assert.Equal(4, rows);
		foreach (SlotReel reel in Field<SlotReel[]>(game, "slotReels"))
		{
			for (int row = 1; row <= rows; row++)
			{
				Assert.InRange(reel.slotSymbolTypes[row], 0, 12);
			}
		}
	}

	// Faults mended: Rome and Egypt's InitPreAssetVariables skipped the base's, so its symbol
	// ranks were never made and its Init threw; and the ranks a classic game sets in its Init
	// were wiped after it. It now loads through its controller and spins, with its picture
	// symbols ranked from the colosseum down.
	[Fact]
	public void RomeAndEgyptLoadsThroughItsControllerAndSpins()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.RomeAndEgypt.SDSlotRomeAndEgyptGameController, RENNOTIA.Foundation.Slot.RomeAndEgypt.RomeAndEgyptSlotGame>();

		int[] ranks = Field<int[]>(game, "iSymbolRank");
		Assert.Equal(0, ranks[6]);
		Assert.Equal(4, SlotUtilityFunctions.GetSlotRowCount(game.GetSlotType()));
	}

	// Fault mended: Rome and Egypt paid five wilds a flat 250 or 500 whatever the bet per line.
	// A line of five wilds pays twice as much at 2 a line as at 1.
	[Fact]
	public void RomeAndEgyptPaysFiveWildsTimesTheBetPerLine()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.RomeAndEgypt.SDSlotRomeAndEgyptGameController, RENNOTIA.Foundation.Slot.RomeAndEgypt.RomeAndEgyptSlotGame>();
		PhantomArrayList<int> wilds = PhantomArrayList<int>.Repeated(game.GetWildSymbol(), 5);
		PhantomArrayList<WinningLineInfo> lines = Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines");
		FieldInfo bet = typeof(SlotGame).GetField("m_iBetPerLine", BindingFlags.Instance | BindingFlags.NonPublic);

		bet.SetValue(game, 1L);
		game.SetPaylinePayout(wilds, 0);
		long atOne = lines.Last().creditsWon;
		bet.SetValue(game, 2L);
		game.SetPaylinePayout(wilds, 0);

		Assert.True(atOne > 0);
		Assert.Equal(2 * atOne, lines.Last().creditsWon);
	}

	// Rome and Egypt draws every symbol of its reels while they stand still (not fading): five
	// reels of four rows at the least.
	[Fact]
	public void RomeAndEgyptDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.RomeAndEgypt.SDSlotRomeAndEgyptGameController, RENNOTIA.Foundation.Slot.RomeAndEgypt.RomeAndEgyptSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 20, iDrawn + " symbols drawn");
	}

	// Fault mended: as reel 4 landed, Sea Tales looked for a coming five of a kind from the first
	// symbol of each line that is no bonus symbol, and threw on a line of four bonus symbols.
	// With the bonus symbol in every cell of the first four reels, it finds none.
	[Fact]
	public void SeaTalesLooksForFiveOfAKindPastALineOfBonusSymbols()
	{
		var game = Load<SDSlotSeaTalesGameController, SeaTalesSlotGame>(new List<string>());
		SlotReel[] reels = Field<SlotReel[]>(game, "slotReels");
		for (int reel = 0; reel < 4; reel++)
		{
			for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(game.GetSlotType()); row++)
			{
				reels[reel].SetSymbolType(row, SeaTalesSlotGame.SEA_TALES_SYMBOL_BONUS);
			}
		}

		Assert.False(game.IsPotentialFiveOfAKind());
	}
	// Sea Tales draws the symbols of its reels while they stand still (not fading): the three
	// rows of its five reels at the least.
	[Fact]
	public void SeaTalesDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<SDSlotSeaTalesGameController, SeaTalesSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
	}

	// Faults mended: the five-reel base did not close a pay table on CLOSE_PAYCHARTS (the action
	// the games' return buttons fire) and updated a Wi-line paychart no classic game makes; the
	// family base drew no help page, nor made its pages from the page textures a game loads.
	// Madame X's pay table opens as its paytable button opens it, pages on and back over its three
	// pages, drawn each frame, and closes to the reels, with nothing thrown.
	[Fact]
	public void MadameXsPayTableOpensPagesOnAndBackAndCloses()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.MadameX.SDSlotMadameXGameController, RENNOTIA.Foundation.Slot.MadameX.MadameXSlotGame>(exceptions);
		slot.Visible = true;
		EngineHost.RunFrames(3);

		SlotEventDispatcher.VetoableBroadcast(new SlotEventRequestPayglassExternal());
		Assert.True(EngineHost.RunUntil(() => Field<RenderStates>(game, "m_eRenderState") == RenderStates.SHOWING_PAYCHARTS, 600));
		EngineHost.RunFrames(30);
		game.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		EngineHost.RunFrames(30);
		Assert.Equal(1, Field<int>(game, "m_iCurrentPaychartIndex"));
		game.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		EngineHost.RunFrames(30);
		Assert.Equal(0, Field<int>(game, "m_iCurrentPaychartIndex"));
		game.FireAction(SlotActions.CLOSE_PAYCHARTS);
		EngineHost.RunFrames(60);

		Assert.Equal(RenderStates.SHOWING_REELS, Field<RenderStates>(game, "m_eRenderState"));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
	// Amazon Queen's symbol table comes as (symbol, number) pairs: through it the base strips show
	// only base images and the free-spin strips the free-spin images (the wild, bonus and gorilla
	// shown by their base art), and the gorilla pays most in both.
	[Fact]
	public void AmazonQueensSymbolPairsReachEveryStripImage()
	{
		EngineHost.Reset();
		GameObject parent = new GameObject("AmazonQueen");
		parent.SetActive(false);
		AmazonQueenGame game = parent.AddComponent<AmazonQueenGame>();
		game.mathModel = new AmazonQueenMathTorvovan96Percent();
		game.InitMathModel();
		SlotReel[] reels = Enumerable.Range(0, 5).Select(i => new SlotReel(i, 100, game)).ToArray();
		game.mathModel.InitReelProbs(reels);
		List<int> baseImages = Strips(reels).Distinct().ToList();
		game.mathModel.InitFreeSpinReelProbs(reels);
		List<int> freeImages = Strips(reels).Distinct().ToList();
		game.mathModel.InitSymbolPays(game.Pays);

		Assert.Equal(Enumerable.Range(0, 11), baseImages.OrderBy(i => i));
		Assert.Equal(new[] { 0, 1, 2 }.Concat(Enumerable.Range(11, 8)), freeImages.OrderBy(i => i));
		Assert.Equal(750, game.Pays[AmazonQueenSlotGame.AMAZON_QUEEN_SYMBOL_GORILLA, 4]);
		Assert.Equal(600, game.Pays[AmazonQueenSlotGame.AMAZON_QUEEN_SYMBOL_FS_TIGER, 4]);
	}

	// The seven-reel money burst family: Fortunes of the Caribbean loads through its controller and
	// spins; the paylines read five columns, the first two each from two single windows (row 2 from
	// reel 0 or 1, the other rows from reel 2 or 3), the last three from reels 4 to 6.
	[Fact]
	public void FortunesOfTheCaribbeanReadsFiveColumnsFromItsSevenReels()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.SDSlotFortunesOfTheCaribbeanGameController, RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.FortunesOfTheCaribbeanSlotGame>();

		SlotReel[] reels = Field<SlotReel[]>(game, "slotReels");
		Assert.Equal(7, reels.Length);
		Assert.Equal(reels[0].GetReelSymbol(2), game.GetSymbolImageIndex(0, 2));
		Assert.Equal(reels[2].GetReelSymbol(2), game.GetSymbolImageIndex(0, 1));
		Assert.Equal(reels[3].GetReelSymbol(2), game.GetSymbolImageIndex(1, 3));
		for (int row = 1; row <= 3; row++)
		{
			Assert.Equal(reels[6].GetReelSymbol(row), game.GetSymbolImageIndex(4, row));
		}
	}

	// Fault mended: while the money burst family shows its winning lines one group after another,
	// it recomputed the pays each frame onto the lines it held, so the list grew faster than the
	// groups were shown and a winning spin never paid out. Seeded as the debug run seeds it, the
	// first spin wins three lines, pays them once and the game is ready for the next spin.
	[Fact]
	public void FortunesOfTheCaribbeanPaysAWinningSpinOnceAndIsReadyAgain()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.SDSlotFortunesOfTheCaribbeanGameController, RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.FortunesOfTheCaribbeanSlotGame>(1);

		PhantomArrayList<WinningLineInfo> lines = Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines");
		Assert.Equal(3, lines.Size());
		Assert.Equal(lines.Sum(l => l.creditsWon), Field<long>(game, "m_iWinAmount"));
	}

	// Fault mended: Valiant Knight's reel sets hold its winning lines, so the five-reel base's list
	// is empty; a winning spin went to show that list's lines before paying, read its first line
	// and threw. It now pays straight away: seeded (its load draws from the seed the engine host's
	// reset gives, its spin from 2), its first spin wins and the game is ready for the next one.
	[Fact]
	public void ValiantKnightPaysAWinHeldByItsReelSets()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.ValiantKnight.ValiantKnightGameController, RENNOTIA.Foundation.Slot.ValiantKnight.ValiantKnightSlotGame>(2);

		Assert.Equal(0, Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines").Size());
		Assert.True(game.GetTotalWinAmount() > 0);
	}

	// Fault mended: the five-reel base's update never ran the five-of-a-kind state, so a game that
	// moved there after a five of a kind stayed in it for good. Seeded with 2, Buffalo Spirit's
	// first spin wins five of a kind, pays it and is ready for the next spin.
	[Fact]
	public void BuffaloSpiritPaysAFiveOfAKindAndIsReadyAgain()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.BuffaloSpirit.SDSlotBuffaloSpiritGameController, RENNOTIA.Foundation.Slot.BuffaloSpirit.BuffaloSpiritSlotGame>(2);

		Assert.Contains(Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines"), l => l.winningSymbolCount == 5);
	}

	// The G+ Deluxe games' own symbol layers draw every symbol of their reels while they stand
	// still (not fading): five reels of three rows at the least.
	[Fact]
	public void TheGPlusDeluxeGamesDrawTheSymbolsOfTheirStillReels()
	{
		Assert.True(StillSymbolsDrawn<RENNOTIA.Foundation.Slot.BuffaloSpirit.SDSlotBuffaloSpiritGameController, RENNOTIA.Foundation.Slot.BuffaloSpirit.BuffaloSpiritSlotGame>(g => g.RenderSymbolsLayer()) >= 15, "Buffalo Spirit");
		Assert.True(StillSymbolsDrawn<RENNOTIA.Foundation.Slot.Laredo.SDSlotLaredoGameController, RENNOTIA.Foundation.Slot.Laredo.LaredoSlotGame>(g => g.RenderSymbolsLayer(false)) >= 15, "Laredo");
		Assert.True(StillSymbolsDrawn<RENNOTIA.Foundation.Slot.NordicSpirit.SDSlotNordicSpiritGameController, RENNOTIA.Foundation.Slot.NordicSpirit.NordicSpiritSlotGame>(g => g.RenderSymbolsLayer(false)) >= 15, "Nordic Spirit");
		Assert.True(StillSymbolsDrawn<SDSlotAmazonQueenGameController, AmazonQueenSlotGame>(g => g.RenderSymbolsLayer()) >= 15, "Amazon Queen");
	}

	// The colossal reels family (its base loaded no pieces of its own and made only the five main
	// reels): Kiss loads through its controller with the family's art from the family bundle,
	// spins on both sets, the five main reels followed by five colossal ones, and is ready again.
	[Fact]
	public void KissSpinsItsMainAndColossalReels()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.Kiss.SDSlotKissGameController, RENNOTIA.Foundation.Slot.Kiss.ColossalKissSlotGame>(1);

		SlotReel[] reels = Field<SlotReel[]>(game, "slotReels");
		Assert.Equal(10, reels.Length);
		Assert.All(reels.Take(5), r => Assert.IsNotType<ColossalSlotReel>(r));
		Assert.All(reels.Skip(5), r => Assert.IsType<ColossalSlotReel>(r));
		Assert.All(reels, r => Assert.True(r.IsDoneSpinning()));
		Assert.NotNull(Field<object>(game, "touchToStartButton"));
	}

	// Faults mended: a free-spin win counted up from the free-spin total while its ticks raise the
	// credits, so the first tick took the credits down and the payout never ended; and a seventh
	// bonus landing in one spin played a sound slot never made. In free spins a win of 30 times
	// the bet per line now counts up onto the credits, and seven landings play without a throw.
	[Fact]
	public void KissCountsUpAFreeSpinWinOntoTheCredits()
	{
		CountsUpAFreeSpinWinOntoTheCredits<RENNOTIA.Foundation.Slot.Kiss.SDSlotKissGameController, RENNOTIA.Foundation.Slot.Kiss.ColossalKissSlotGame>();
	}

	// The same two faults mended in Kiss's jackpot party form.
	[Fact]
	public void KissJackpotPartyCountsUpAFreeSpinWinOntoTheCredits()
	{
		CountsUpAFreeSpinWinOntoTheCredits<RENNOTIA.Foundation.Slot.Kiss.JPSC.SDSlotColossalKissJackpotPartyGameController, RENNOTIA.Foundation.Slot.Kiss.JPSC.ColossalKissJackpotPartySlotGame>();
	}

	private static void CountsUpAFreeSpinWinOntoTheCredits<TController, TGame>() where TController : Component where TGame : FiveReelSlotGame
	{
		var game = LoadAndSpin<TController, TGame>(1);
		System.Func<string, FieldInfo> f = name => typeof(SlotGame).Assembly.GetTypes().Where(t => t.IsAssignableFrom(typeof(TGame)))
			.Select(t => t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).First(x => x != null);
		long credits = Field<long>(game, "m_iCredits");
		long win = 30 * Field<long>(game, "m_iBetPerLine");
		f("m_bDoingFreeSpinsValue").SetValue(game, true);
		game.StartFreeSpinMusic();
		f("m_i64FreeSpinWinAmount").SetValue(game, 0L);
		f("m_bNeedToCheckPayoutStatus").SetValue(game, false);
		Field<PhantomArrayList<WinningLineInfo>>(game, "currentWinningLines").Add(new WinningLineInfo { creditsWon = win });
		f("m_i64CreditsToPayout").SetValue(game, win);
		game.PlayPayingOutSound();
		for (int i = 0; i < 300 && Field<long>(game, "m_i64CreditsToPayout") != 0; i++)
		{
			game.UpdatePayingOutState();
			EngineHost.RunFrame();
		}
		Assert.Equal(0, Field<long>(game, "m_i64CreditsToPayout"));
		Assert.Equal(credits + win, Field<long>(game, "m_iCredits"));

		MethodInfo landing = typeof(TGame).GetMethod("CheckAndPlayBonusLandingSound", BindingFlags.Instance | BindingFlags.NonPublic);
		for (int reel = 0; reel < 7; reel++)
		{
			landing.Invoke(game, new object[] { reel });
		}
	}

	// The hot hot penny family: King of Africa loads through its controller and spins; its hot hot
	// penny button, between spins, turns the mode on and the pays are rebuilt for it (four
	// scatters pay 105 with the mode off, 20 with it on).
	[Fact]
	public void KingOfAfricasHotHotModeRebuildsItsPays()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.KingOfAfrica.SDSlotKingOfAfricaHhpGameController, RENNOTIA.Foundation.Slot.KingOfAfrica.KingOfAfricaHhpSlotGame>(1);
		int[,] pays = Field<int[,]>(game, "symbolPays");
		Assert.Equal(105, pays[game.GetScatterSymbol(), 3]);

		game.HandleHotHotPennyButtonEvent(null);

		Assert.True(Field<bool>(game, "mhhp_hotHotModeActive"));
		Assert.Equal(20, pays[game.GetScatterSymbol(), 3]);
	}

	// Fault mended: the five-reel base never made its max bet sound, so the money burst family
	// threw as a max bet played it. Fortunes of the Caribbean loads, spins and takes a max bet.
	[Fact]
	public void FortunesOfTheCaribbeanPlaysItsMaxBetSound()
	{
		var game = LoadAndSpin<RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.SDSlotFortunesOfTheCaribbeanGameController, RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean.FortunesOfTheCaribbeanSlotGame>(1);

		game.DoMaxBet();

		Assert.NotNull(Field<object>(game, "maxBetSample"));
	}

	// Fault mended: the five-reel family base never loaded its help button panel, so the games
	// drawing it under their pay table's pages threw each frame the pay table showed. Black
	// Knight's pay table opens, pages on and draws.
	[Fact]
	public void BlackKnightDrawsItsPayTableButtons()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.BlackKnight.SDSlotBlackKnightGameController, RENNOTIA.Foundation.Slot.BlackKnight.BlackKnight>(exceptions);
		slot.Visible = true;

		game.FireAction(SlotActions.SHOW_PAYCHART);
		EngineHost.RunFrames(5);
		game.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		EngineHost.RunFrames(5);

		Assert.Equal(RenderStates.SHOWING_PAYCHARTS, Field<RenderStates>(game, "m_eRenderState"));
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
