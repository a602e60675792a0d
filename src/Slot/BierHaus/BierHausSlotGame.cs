using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BierHaus
{
	/// <summary>
	/// Bier Haus: five reels of three rows on the family's twenty lines. The wild stands in for
	/// every line symbol and pays on its own; the bonus symbol pays nothing on a line.
	/// Its art comes from the BierHaus bundle: one sheet of symbol frames, the reel plate and its
	/// two help pages (the pays and the lines), which the family base draws.
	/// </summary>
	public class BierHausSlotGame : TORVOVANFiveReelSlotGame
	{
		public BierHausMathClass mathModel;

		// Symbol (image) indices
		protected const int BIER_HAUS_SYMBOL_WILD = 0;
		protected const int BIER_HAUS_SYMBOL_HANS = 1;
		protected const int BIER_HAUS_SYMBOL_TAVERN = 2;
		protected const int BIER_HAUS_SYMBOL_BEERKEG = 3;
		protected const int BIER_HAUS_SYMBOL_ACCORDION = 4;
		protected const int BIER_HAUS_SYMBOL_MUG = 5;
		protected const int BIER_HAUS_SYMBOL_PRETZEL = 6;
		protected const int BIER_HAUS_SYMBOL_SPADE = 7;
		protected const int BIER_HAUS_SYMBOL_HEART = 8;
		protected const int BIER_HAUS_SYMBOL_CLUB = 9;
		protected const int BIER_HAUS_SYMBOL_DIAMOND = 10;
		protected const int BIER_HAUS_SYMBOL_BONUS = 11;
		protected const int BIER_HAUS_SYMBOL_COUNT = 12;

		private const int SCREEN_WIDTH = 1280;
		private const int SCREEN_HEIGHT = 720;

		public static int BierHausBundleVersion = 1;

		/// <summary>
		/// The frame-name prefix of each symbol in the sheet, in symbol order; frame 0 is the
		/// still, the others the win animation.
		/// </summary>
		private static readonly string[] symbolFrameNames = {
			"Wild_", "Hans_", "Tavern_", "BeerKeg_", "Accordion_", "Mug_",
			"Pretzel_", "Spade_", "Heart_", "Club_", "Diamond_", "Bonus_"
		};

		private PhantomAssetBundle bundle;
		private PhantomJSONData jsonData;
		private PhantomTileMap[] tileMapSymbols = new PhantomTileMap[BIER_HAUS_SYMBOL_COUNT];
		private PhantomSample bonusSample;

		public override string GetSlotName()
		{
			return "Bier Haus";
		}

		public override void Init()
		{
			base.Init();

			// Pays come before the reels and their strips; the saved reels after the strips.
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			animatingSymbolCount = BIER_HAUS_SYMBOL_COUNT;
			m_iNumberOfPaylines = 20;
			m_iNumberOfPaycharts = 2;
			m_iPaylinesBetCount = 20;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Four steps: the sheet, the reel plate, the help pages and the bonus sound.
			InitCoroutineQueue.Add(InitAssetBundles(), 4);
		}

		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("BierHaus.unity3d", BierHausBundleVersion);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			string[] jsonFilenameArray = new string[] { "BierHausSymbols" };
			Texture2D[] textureArray = new Texture2D[] { bundle.Load<Texture2D>("BierHausSymbols", "") };
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
			InitCoroutineQueue.Increment();
			yield return null;

			reelPlateTexture = bundle.Load<Texture2D>("BierHausReelPlate", "");
			InitCoroutineQueue.Increment();
			yield return null;

			// The help pages, HelpScreen1 to HelpScreen2; the family base makes them drawable.
			payglass1Texture = bundle.Load<Texture2D>("HelpScreen1", "");
			payglass2Texture = bundle.Load<Texture2D>("HelpScreen2", "");
			InitCoroutineQueue.Increment();
			yield return null;

			bonusSample = new PhantomSample();
			bonusSample.LoadSound(bundle, "BierHausBonus");
			InitCoroutineQueue.Increment();
			yield return null;

			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			for (int i = 0; i < BIER_HAUS_SYMBOL_COUNT; i++)
			{
				tileMapSymbols[i] = new PhantomTileMap(jsonData, symbolFrameNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// The wild and the bonus animate frames 1 to 15 on a win; the others show their still.
			animatingSymbols = new AnimatingTileMap[BIER_HAUS_SYMBOL_COUNT];
			for (int i = 0; i < BIER_HAUS_SYMBOL_COUNT; i++)
			{
				if (i == BIER_HAUS_SYMBOL_WILD || i == BIER_HAUS_SYMBOL_BONUS)
				{
					animatingSymbols[i] = new AnimatingTileMap(tileMapSymbols[i], tileMapSymbols[i], 0, 1, 15, 16);
				}
				else
				{
					animatingSymbols[i] = new AnimatingTileMap(tileMapSymbols[i], null, 0, 0, 0, 16);
				}
			}
		}

		public override void InitMathModel()
		{
			// Maps the math's BaseMathSymbols ids to this game's images.
			int[] indices = new int[248];
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD] = BIER_HAUS_SYMBOL_WILD;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_A] = BIER_HAUS_SYMBOL_HANS;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_B] = BIER_HAUS_SYMBOL_TAVERN;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_C] = BIER_HAUS_SYMBOL_BEERKEG;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_D] = BIER_HAUS_SYMBOL_ACCORDION;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_E] = BIER_HAUS_SYMBOL_MUG;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_F] = BIER_HAUS_SYMBOL_PRETZEL;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_G] = BIER_HAUS_SYMBOL_SPADE;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_H] = BIER_HAUS_SYMBOL_HEART;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_I] = BIER_HAUS_SYMBOL_CLUB;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_J] = BIER_HAUS_SYMBOL_DIAMOND;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_BONUS] = BIER_HAUS_SYMBOL_BONUS;
			mathModel.SetSymbolImageIndices(indices);
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// The five pictures rank highest, the wild above them.
			iSymbolRank[BIER_HAUS_SYMBOL_WILD] = 0;
			iSymbolRank[BIER_HAUS_SYMBOL_HANS] = 1;
			iSymbolRank[BIER_HAUS_SYMBOL_TAVERN] = 2;
			iSymbolRank[BIER_HAUS_SYMBOL_BEERKEG] = 3;
			iSymbolRank[BIER_HAUS_SYMBOL_ACCORDION] = 4;
			iSymbolRank[BIER_HAUS_SYMBOL_MUG] = 5;

			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			return bonusSample;
		}

		public override int GetWildSymbol()
		{
			return BIER_HAUS_SYMBOL_WILD;
		}

		public override int GetBonusSymbol()
		{
			return BIER_HAUS_SYMBOL_BONUS;
		}

		public override int GetFirstSymbol()
		{
			return BIER_HAUS_SYMBOL_WILD;
		}

		public override int GetLastSymbol()
		{
			return BIER_HAUS_SYMBOL_BONUS;
		}

		public override int GetSymbolCount()
		{
			return BIER_HAUS_SYMBOL_COUNT;
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}
	}
}
