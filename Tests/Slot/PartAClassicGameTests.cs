using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.GorillaChief;
using RENNOTIA.Foundation.Slot.SeaTales;
using UnityEngine;
using Xunit;

public class PartAClassicGameTests
{
	private class Gorilla : GorillaChief
	{
		public int[,] Pays { get { return symbolPays; } }
	}

	private class SeaTalesGame : SeaTalesSlotGame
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
}
