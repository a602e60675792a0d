using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	/// <summary>
	/// Fortunes of the Caribbean: the seven-reel money burst game. Its first two columns are each
	/// split into two single windows (reels 0 to 3), the last three columns are full reels (4 to 6);
	/// the family base maps them onto the five columns the paylines read. Ten symbols: the wild,
	/// eight line symbols and the scatter. Its art and sounds come from its own bundle, the
	/// frame and meters from the family's.
	/// </summary>
	public class FortunesOfTheCaribbeanSlotGame : TORVOVANMoneyBurstSlotGame
	{
		protected static int FortunesOfTheCaribbeanSlotGameBundleVersion = 1;

		/// <summary>
		/// When false the game draws no credit, bet and win meters on its reel plate: the
		/// controller leaves them to the surrounding screen.
		/// </summary>
		public static bool drawReelplateMeters = true;

		protected const int SCREEN_WIDTH = 1280;
		protected const int SCREEN_HEIGHT = 720;

		public FortunesOfTheCaribbeanMathClass mathModel;

		protected const int FOTC_SYMBOL_WILD = 0;
		protected const int FOTC_SYMBOL_A = 1;
		protected const int FOTC_SYMBOL_B = 2;
		protected const int FOTC_SYMBOL_C = 3;
		protected const int FOTC_SYMBOL_D = 4;
		protected const int FOTC_SYMBOL_E = 5;
		protected const int FOTC_SYMBOL_F = 6;
		protected const int FOTC_SYMBOL_G = 7;
		protected const int FOTC_SYMBOL_H = 8;
		protected const int FOTC_SYMBOL_SCATTER = 9;
		protected const int FOTC_SYMBOL_COUNT = 10;

		/// <summary>
		/// The frame names of the symbols in the game's sheet, indexed by symbol id.
		/// </summary>
		protected static readonly string[] SYMBOL_NAMES = { "Wild", "SymbolA", "SymbolB", "SymbolC", "SymbolD", "SymbolE", "SymbolF", "SymbolG", "SymbolH", "Scatter" };

		protected PhantomAssetBundle bundle;
		protected PhantomJSONData jsonData;
		protected PhantomTileMap[] tileMapSymbols = new PhantomTileMap[FOTC_SYMBOL_COUNT];
		protected PhantomTileMap[] tileMapSymbolAnimations = new PhantomTileMap[FOTC_SYMBOL_COUNT];

		public FortunesOfTheCaribbeanSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Fortunes of the Caribbean";
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			return string.Empty;
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = FOTC_SYMBOL_COUNT;
			m_iNumberOfPaycharts = 3;
			m_iNumberOfPaylines = 40;
			m_iPaylinesBetCount = 40;
		}

		/// <summary>
		/// The five columns the paylines read: a symbol is 143 by 112 pixels, the first column's
		/// middle row at (379, 198) as the family base draws reels 4 to 6.
		/// </summary>
		public override void SetCustomGameSettings()
		{
			SlotUtilityFunctions.SetCustomClassicReelPlateWidth(0.5625f);
			SlotUtilityFunctions.SetCustomClassicReelPlateHeight(0.46666667f);
			SlotUtilityFunctions.SetCustomClassicDistanceBetweenReels(0.1125f);
			SlotUtilityFunctions.SetCustomClassicReelCount(5);
			SlotUtilityFunctions.SetCustomClassicRowCount(3);
			SlotUtilityFunctions.SetCustomClassicSymbolHeight(0.15555556f);
			SlotUtilityFunctions.SetCustomClassicSymbolWidth(0.11171875f);
			SlotUtilityFunctions.SetCustomClassicPayboxHeight(0.15972222f);
			SlotUtilityFunctions.SetCustomClassicPayboxWidth(0.11484375f);
			SlotUtilityFunctions.SetCustomClassicTopLeftSymbolMidposition(new PhantomPoint(0.29609375f, 0.11944444f));
			SlotUtilityFunctions.RecalibrateCustomClassicClipRect();

			// The forty line shapes are made for this build: rows 1 to 3 over the five columns.
			int[,] shapes = {
				{2,2,2,2,2}, {1,1,1,1,1}, {3,3,3,3,3}, {1,2,3,2,1}, {3,2,1,2,3},
				{2,1,1,1,2}, {2,3,3,3,2}, {1,1,2,3,3}, {3,3,2,1,1}, {2,1,2,3,2},
				{2,3,2,1,2}, {1,2,2,2,1}, {3,2,2,2,3}, {1,2,1,2,1}, {3,2,3,2,3},
				{2,2,1,2,2}, {2,2,3,2,2}, {1,1,3,1,1}, {3,3,1,3,3}, {1,3,1,3,1},
				{3,1,3,1,3}, {1,3,3,3,1}, {3,1,1,1,3}, {2,1,3,1,2}, {2,3,1,3,2},
				{1,1,1,2,3}, {3,3,3,2,1}, {1,2,3,3,3}, {3,2,1,1,1}, {2,1,1,2,3},
				{2,3,3,2,1}, {1,1,2,2,2}, {3,3,2,2,2}, {2,2,2,1,1}, {2,2,2,3,3},
				{1,2,2,2,2}, {3,2,2,2,2}, {2,2,2,2,1}, {2,2,2,2,3}, {1,3,2,1,3}
			};
			var arrayOfPaylineShapes = new PaylineShape[m_iNumberOfPaylines];
			var arrayOfPaylineColors = new PhantomColor[m_iNumberOfPaylines];
			for (int i = 0; i < m_iNumberOfPaylines; i++)
			{
				arrayOfPaylineShapes[i] = new PaylineShape(shapes[i, 0], shapes[i, 1], shapes[i, 2], shapes[i, 3], shapes[i, 4]);
				arrayOfPaylineColors[i] = new PhantomColor(1f, (i % 5) / 5f, (i % 8) / 8f, 1f);
			}
			SlotUtilityFunctions.SetCustomClassicPaylineShapes(arrayOfPaylineShapes);
			SlotUtilityFunctions.SetCustomClassicPaylineColors(arrayOfPaylineColors);
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles(), 6);
		}

		/// <summary>
		/// The game's own bundle: the symbol sheet, reel plate and help pages, and the sounds the
		/// family base plays (its samples are made by the family's loader, which runs first).
		/// </summary>
		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("FortunesOfTheCaribbean.unity3d", FortunesOfTheCaribbeanSlotGameBundleVersion);
			while (!bundle.ReadyForLoad())
				yield return null;

			string[] jsonFilenameArray = { "FortunesOfTheCaribbeanSymbols" };
			Texture2D[] textureArray = { bundle.Load<Texture2D>(jsonFilenameArray[0], string.Empty) };
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			InitCoroutineQueue.Increment();
			yield return null;

			reelPlateTexture = bundle.Load<Texture2D>("FortunesOfTheCaribbeanReelPlate", string.Empty);
			freeSpinReelPlateTexture = reelPlateTexture;
			gfxPaychartBackground = bundle.Load<Texture2D>("FortunesOfTheCaribbeanHelpBackground", string.Empty);
			torvovanSkittlesTexture = bundle.Load<Texture2D>("FortunesOfTheCaribbeanSkittles", string.Empty);
			InitCoroutineQueue.Increment();
			yield return null;

			payglass1Texture = bundle.Load<Texture2D>("FortunesOfTheCaribbeanHelp1", string.Empty);
			payglass2Texture = bundle.Load<Texture2D>("FortunesOfTheCaribbeanHelp2", string.Empty);
			payglass3Texture = bundle.Load<Texture2D>("FortunesOfTheCaribbeanHelp3", string.Empty);
			InitCoroutineQueue.Increment();
			yield return null;

			ambientmusic.LoadSound(bundle, "FortunesOfTheCaribbeanAmbience");
			ambientfreemusic.LoadSound(bundle, "FortunesOfTheCaribbeanFreeSpinMusic");
			reelstop.LoadSound(bundle, "FortunesOfTheCaribbeanReelStop");
			// The family plays it while the reels spin and fades it when they stop.
			spinMusic = new PhantomSample();
			spinMusic.LoadSound(bundle, "FortunesOfTheCaribbeanSpinMusic");
			InitCoroutineQueue.Increment();
			yield return null;

			bigwinPhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBigWin");
			bigwinfreePhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBigWin");
			highestPayoutPhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanHighestPayout");
			InitCoroutineQueue.Increment();
			yield return null;

			bangupPhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBangup");
			bangupfreePhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBangup");
			bangupstopPhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBangupEnd");
			bangupstopfreePhantomSample.LoadSound(bundle, "FortunesOfTheCaribbeanBangupEnd");
			InitCoroutineQueue.Increment();
			yield return null;

			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		/// <summary>
		/// Each symbol has a still frame and a short win animation in the sheet.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			for (int i = 0; i < FOTC_SYMBOL_COUNT; i++)
			{
				tileMapSymbols[i] = new PhantomTileMap(jsonData, SYMBOL_NAMES[i], SCREEN_WIDTH, SCREEN_HEIGHT);
				tileMapSymbolAnimations[i] = new PhantomTileMap(jsonData, SYMBOL_NAMES[i] + "_", SCREEN_WIDTH, SCREEN_HEIGHT);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			animatingSymbols = new AnimatingTileMap[FOTC_SYMBOL_COUNT];
			for (int i = 0; i < FOTC_SYMBOL_COUNT; i++)
				animatingSymbols[i] = new AnimatingTileMap(tileMapSymbols[i], tileMapSymbolAnimations[i], 0, 0, 15, 16f, false, 0f, 0, 0);
		}

		/// <summary>
		/// Maps the math model's symbol ids to this game's image indices.
		/// </summary>
		public override void InitMathModel()
		{
			int[] symbolImageIndices = new int[248];
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD] = FOTC_SYMBOL_WILD;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_A] = FOTC_SYMBOL_A;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_B] = FOTC_SYMBOL_B;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_C] = FOTC_SYMBOL_C;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_D] = FOTC_SYMBOL_D;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_E] = FOTC_SYMBOL_E;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_F] = FOTC_SYMBOL_F;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_G] = FOTC_SYMBOL_G;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_H] = FOTC_SYMBOL_H;
			symbolImageIndices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_SCATTER] = FOTC_SYMBOL_SCATTER;
			mathModel.SetSymbolImageIndices(symbolImageIndices);
			mathModel.InitMathVars();
		}

		public override void Init()
		{
			base.Init();
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
		}

		/// <summary>
		/// Symbols rank by their ids: the wild first, then the line symbols from the highest pay.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			for (int i = 0; i < FOTC_SYMBOL_COUNT; i++)
				iSymbolRank[i] = i;
			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override int GetWildSymbol()
		{
			return FOTC_SYMBOL_WILD;
		}

		public override int GetScatterSymbol()
		{
			return FOTC_SYMBOL_SCATTER;
		}

		public override void RenderCreditAndBetInformation()
		{
			if (drawReelplateMeters)
				base.RenderCreditAndBetInformation();
		}
	}
}
