using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.MysticalUnicorn
{
	/// <summary>
	/// Mystical Unicorn: five reels of four rows on the 5x4 G+ Deluxe family's fifty lines. The
	/// wild stands in for the eight line symbols and pays on its own. Its art comes from the
	/// MysticalUnicorn bundle: one sheet of symbol frames, the reel plate and its two help pages
	/// (the pays and the lines), which the family base draws.
	/// </summary>
	public class MysticalUnicornSlotGame : TORVOVAN5x4GPlusDeluxeSlotGame
	{
		public MysticalUnicornMathTorvovan96Percent mathModel;

		// Symbol (image) indices
		protected const int MYSTICAL_UNICORN_SYMBOL_WILD = 0;
		protected const int MYSTICAL_UNICORN_SYMBOL_A = 1;
		protected const int MYSTICAL_UNICORN_SYMBOL_B = 2;
		protected const int MYSTICAL_UNICORN_SYMBOL_C = 3;
		protected const int MYSTICAL_UNICORN_SYMBOL_D = 4;
		protected const int MYSTICAL_UNICORN_SYMBOL_E = 5;
		protected const int MYSTICAL_UNICORN_SYMBOL_F = 6;
		protected const int MYSTICAL_UNICORN_SYMBOL_G = 7;
		protected const int MYSTICAL_UNICORN_SYMBOL_H = 8;
		protected const int MYSTICAL_UNICORN_SYMBOL_COUNT = 9;

		private const int SCREEN_WIDTH = 1280;
		private const int SCREEN_HEIGHT = 720;

		public static int MysticalUnicornBundleVersion = 1;

		/// <summary>
		/// The frame-name prefix of each symbol in the sheet, in symbol order; frame 0 is the
		/// still, the others the win animation.
		/// </summary>
		private static readonly string[] symbolFrameNames = {
			"Wild_", "A_", "B_", "C_", "D_", "E_", "F_", "G_", "H_"
		};

		private PhantomAssetBundle unicornBundle;
		private PhantomJSONData jsonData;
		private PhantomTileMap[] tileMapSymbols = new PhantomTileMap[MYSTICAL_UNICORN_SYMBOL_COUNT];

		public override string GetSlotName()
		{
			return "Mystical Unicorn";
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

			animatingSymbolCount = MYSTICAL_UNICORN_SYMBOL_COUNT;
			m_iNumberOfPaylines = 50;
			m_iNumberOfPaycharts = 2;
			m_iPaylinesBetCount = 50;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Three steps: the sheet, the reel plate and the help pages.
			InitCoroutineQueue.Add(InitAssetBundles(), 3);
		}

		private IEnumerator InitAssetBundles()
		{
			unicornBundle = new PhantomAssetBundle();
			unicornBundle.Init("MysticalUnicorn.unity3d", MysticalUnicornBundleVersion);
			while (!unicornBundle.ReadyForLoad())
			{
				yield return null;
			}

			string[] jsonFilenameArray = new string[] { "MysticalUnicornSymbols" };
			Texture2D[] textureArray = new Texture2D[] { unicornBundle.Load<Texture2D>("MysticalUnicornSymbols", "") };
			jsonData = new PhantomJSONData();
			jsonData.Load(unicornBundle, jsonFilenameArray, "", textureArray);
			InitCoroutineQueue.Increment();
			yield return null;

			reelPlateTexture = unicornBundle.Load<Texture2D>("MysticalUnicornReelPlate", "");
			InitCoroutineQueue.Increment();
			yield return null;

			// The help pages, HelpScreen1 to HelpScreen2; the family base makes them drawable.
			payglass1Texture = unicornBundle.Load<Texture2D>("HelpScreen1", "");
			payglass2Texture = unicornBundle.Load<Texture2D>("HelpScreen2", "");
			InitCoroutineQueue.Increment();
			yield return null;

			unicornBundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			for (int i = 0; i < MYSTICAL_UNICORN_SYMBOL_COUNT; i++)
			{
				tileMapSymbols[i] = new PhantomTileMap(jsonData, symbolFrameNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// The wild animates frames 1 to 15 on a win; the others show their still.
			animatingSymbols = new AnimatingTileMap[MYSTICAL_UNICORN_SYMBOL_COUNT];
			for (int i = 0; i < MYSTICAL_UNICORN_SYMBOL_COUNT; i++)
			{
				if (i == MYSTICAL_UNICORN_SYMBOL_WILD)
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
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD] = MYSTICAL_UNICORN_SYMBOL_WILD;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_A] = MYSTICAL_UNICORN_SYMBOL_A;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_B] = MYSTICAL_UNICORN_SYMBOL_B;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_C] = MYSTICAL_UNICORN_SYMBOL_C;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_D] = MYSTICAL_UNICORN_SYMBOL_D;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_E] = MYSTICAL_UNICORN_SYMBOL_E;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_F] = MYSTICAL_UNICORN_SYMBOL_F;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_G] = MYSTICAL_UNICORN_SYMBOL_G;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_H] = MYSTICAL_UNICORN_SYMBOL_H;
			mathModel.SetSymbolImageIndices(indices);
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// The four highest-paying symbols rank highest, the wild above them.
			iSymbolRank[MYSTICAL_UNICORN_SYMBOL_WILD] = 0;
			iSymbolRank[MYSTICAL_UNICORN_SYMBOL_A] = 1;
			iSymbolRank[MYSTICAL_UNICORN_SYMBOL_B] = 2;
			iSymbolRank[MYSTICAL_UNICORN_SYMBOL_C] = 3;
			iSymbolRank[MYSTICAL_UNICORN_SYMBOL_D] = 4;

			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override int GetWildSymbol()
		{
			return MYSTICAL_UNICORN_SYMBOL_WILD;
		}

		public override int GetFirstSymbol()
		{
			return MYSTICAL_UNICORN_SYMBOL_WILD;
		}

		public override int GetLastSymbol()
		{
			return MYSTICAL_UNICORN_SYMBOL_H;
		}

		public override int GetSymbolCount()
		{
			return MYSTICAL_UNICORN_SYMBOL_COUNT;
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			unicornBundle.Flush();
		}
	}
}
