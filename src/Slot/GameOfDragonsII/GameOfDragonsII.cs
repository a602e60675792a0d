using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.GameOfDragonsII
{
	/// <summary>
	/// Game of Dragons II: five reels of three rows on the family's twenty lines. The wild stands
	/// in for the eight line symbols; three or more bonus symbols anywhere start free spins, which
	/// play on the math's free-spin strips (their symbols drawn with the same art as the base
	/// game's). Its art comes from the GameOfDragonsII bundle: one sheet of symbol frames, the reel
	/// plate, its three help pages (the pays, the free spins and the lines), which the family base
	/// draws, and the bonus and free-spin sounds.
	/// </summary>
	public class GameOfDragonsII : TORVOVANFiveReelSlotGame
	{
		public GameOfDragonsMathClass mathModel;

		// Symbol (image) indices
		protected const int GOD2_SYMBOL_WILD = 0;
		protected const int GOD2_SYMBOL_A = 1;
		protected const int GOD2_SYMBOL_B = 2;
		protected const int GOD2_SYMBOL_C = 3;
		protected const int GOD2_SYMBOL_D = 4;
		protected const int GOD2_SYMBOL_E = 5;
		protected const int GOD2_SYMBOL_F = 6;
		protected const int GOD2_SYMBOL_G = 7;
		protected const int GOD2_SYMBOL_H = 8;
		protected const int GOD2_SYMBOL_BONUS = 9;
		protected const int GOD2_SYMBOL_COUNT = 10;

		public const int BONUS_FREE_SPINS = 0;

		private const int SCREEN_WIDTH = 1280;
		private const int SCREEN_HEIGHT = 720;

		public static int GameOfDragonsIIBundleVersion = 1;

		/// <summary>
		/// The frame-name prefix of each symbol in the sheet, in symbol order; frame 0 is the
		/// still, the others the win animation.
		/// </summary>
		private static readonly string[] symbolFrameNames = {
			"Wild_", "A_", "B_", "C_", "D_", "E_", "F_", "G_", "H_", "Bonus_"
		};

		private PhantomAssetBundle bundle;
		private PhantomJSONData jsonData;
		private PhantomTileMap[] tileMapSymbols = new PhantomTileMap[GOD2_SYMBOL_COUNT];
		private PhantomSample bonusSample;
		private PhantomSample freeSpinMusic;

		public override string GetSlotName()
		{
			return "Game of Dragons II";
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

			animatingSymbolCount = GOD2_SYMBOL_COUNT;
			m_iNumberOfPaylines = 20;
			m_iNumberOfPaycharts = 3;
			m_iPaylinesBetCount = 20;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Four steps: the sheet, the reel plate, the help pages and the sounds.
			InitCoroutineQueue.Add(InitAssetBundles(), 4);
		}

		private IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("GameOfDragonsII.unity3d", GameOfDragonsIIBundleVersion);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}

			string[] jsonFilenameArray = new string[] { "GameOfDragonsIISymbols" };
			Texture2D[] textureArray = new Texture2D[] { bundle.Load<Texture2D>("GameOfDragonsIISymbols", "") };
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, "", textureArray);
			InitCoroutineQueue.Increment();
			yield return null;

			reelPlateTexture = bundle.Load<Texture2D>("GameOfDragonsIIReelPlate", "");
			InitCoroutineQueue.Increment();
			yield return null;

			// The help pages, HelpScreen1 to HelpScreen3; the family base makes them drawable.
			payglass1Texture = bundle.Load<Texture2D>("HelpScreen1", "");
			payglass2Texture = bundle.Load<Texture2D>("HelpScreen2", "");
			payglass3Texture = bundle.Load<Texture2D>("HelpScreen3", "");
			InitCoroutineQueue.Increment();
			yield return null;

			bonusSample = new PhantomSample();
			bonusSample.LoadSound(bundle, "GameOfDragonsIIBonus");
			freeSpinMusic = new PhantomSample();
			freeSpinMusic.LoadSound(bundle, "GameOfDragonsIIFreeSpinMusic");
			InitCoroutineQueue.Increment();
			yield return null;

			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}

		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			for (int i = 0; i < GOD2_SYMBOL_COUNT; i++)
			{
				tileMapSymbols[i] = new PhantomTileMap(jsonData, symbolFrameNames[i], SCREEN_WIDTH, SCREEN_HEIGHT);
			}
		}

		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// The wild and the bonus animate frames 1 to 15 on a win; the others show their still.
			animatingSymbols = new AnimatingTileMap[GOD2_SYMBOL_COUNT];
			for (int i = 0; i < GOD2_SYMBOL_COUNT; i++)
			{
				if (i == GOD2_SYMBOL_WILD || i == GOD2_SYMBOL_BONUS)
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
			// Maps the math's BaseMathSymbols ids to this game's images; each free-spin symbol
			// shows the image of its base-game partner.
			int[] indices = new int[248];
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD] = GOD2_SYMBOL_WILD;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_A] = GOD2_SYMBOL_A;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_B] = GOD2_SYMBOL_B;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_C] = GOD2_SYMBOL_C;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_D] = GOD2_SYMBOL_D;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_E] = GOD2_SYMBOL_E;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_F] = GOD2_SYMBOL_F;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_G] = GOD2_SYMBOL_G;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_H] = GOD2_SYMBOL_H;
			indices[(int)PhantomMathModel.BaseMathSymbols.SYMBOL_BONUS] = GOD2_SYMBOL_BONUS;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_WILD] = GOD2_SYMBOL_WILD;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_A] = GOD2_SYMBOL_A;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_B] = GOD2_SYMBOL_B;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_C] = GOD2_SYMBOL_C;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_D] = GOD2_SYMBOL_D;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_E] = GOD2_SYMBOL_E;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_F] = GOD2_SYMBOL_F;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_G] = GOD2_SYMBOL_G;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_H] = GOD2_SYMBOL_H;
			indices[(int)PhantomMathModel.BaseMathSymbols.FS_SYMBOL_BONUS] = GOD2_SYMBOL_BONUS;
			mathModel.SetSymbolImageIndices(indices);
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			// The four highest-paying symbols rank highest, the wild above them.
			iSymbolRank[GOD2_SYMBOL_WILD] = 0;
			iSymbolRank[GOD2_SYMBOL_A] = 1;
			iSymbolRank[GOD2_SYMBOL_B] = 2;
			iSymbolRank[GOD2_SYMBOL_C] = 3;
			iSymbolRank[GOD2_SYMBOL_D] = 4;

			mathModel.InitSymbolPays(symbolPays);
		}

		public override void InitReelProbs()
		{
			base.InitReelProbs();
			mathModel.InitReelProbs(slotReels);
		}

		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			mathModel.InitFreeSpinReelProbs(slotReels);
		}

		/// <summary>
		/// Three or more bonus symbols anywhere start free spins; in free spins they add the
		/// retrigger count to the spins left.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int bonusSymbols = GetTotalNumberOfSymbolsOnReels(GOD2_SYMBOL_BONUS);
			if (bonusSymbols < 3)
			{
				return;
			}

			if (m_bDoingFreeSpins)
			{
				m_iNumberOfFreeSpins += mathModel.GetNumberOfRetriggerFreeSpins(bonusSymbols);
				return;
			}

			SetFreeSpinWinOffset();

			BonusInformation newBonus = new BonusInformation();
			newBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			newBonus.iUniqueID = BONUS_FREE_SPINS;
			newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 10.0f : 3000.0f;
			newBonus.m_bUsePayoutTaskQueue = true;
			newBonus.bHideHUDItems = false;
			newBonus.bNeedsToShowPaylineInfo = false;
			newBonus.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(bonusSymbols);

			newBonus.line.winningSymbolCount = bonusSymbols;
			newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			for (int reel = 0; reel < 5; reel++)
			{
				if (GetNumberOfSymbolsOnReel(reel, GOD2_SYMBOL_BONUS) > 0)
				{
					newBonus.line.AddSymbolOfInterest(reel, GetSymbolRowOnReel(reel, GOD2_SYMBOL_BONUS));
				}
			}
			newBonus.line.AddWinningSymbol(GOD2_SYMBOL_BONUS);
			newBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);

			AddBonusToQueue(newBonus, theQueue);
		}

		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			return bonusSample;
		}

		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return freeSpinMusic;
		}

		public override int GetWildSymbol()
		{
			return GOD2_SYMBOL_WILD;
		}

		public override int GetBonusSymbol()
		{
			return GOD2_SYMBOL_BONUS;
		}

		public override int GetScatterSymbol()
		{
			return GOD2_SYMBOL_BONUS;
		}

		public override int GetFirstSymbol()
		{
			return GOD2_SYMBOL_WILD;
		}

		public override int GetLastSymbol()
		{
			return GOD2_SYMBOL_BONUS;
		}

		public override int GetSymbolCount()
		{
			return GOD2_SYMBOL_COUNT;
		}

		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			bundle.Flush();
		}

		/// <summary>
		/// Implemented by the concrete math model: the normal-play and free-spin strips and the
		/// pays, written in BaseMathSymbols ids and read through the image-index table the game
		/// sets. The free-spin counts for three, four and five bonus symbols are made for this
		/// build.
		/// </summary>
		public abstract class GameOfDragonsMathClass : PhantomMathModel
		{
			public GameOfDragonsMathClass()
				: base()
			{
				nFreeSpins = new int[] { 0, 0, 0, 10, 15, 20 };
				nRetriggerFreeSpins = new int[] { 0, 0, 0, 10, 15, 20 };
			}

			public abstract void InitReelProbs(SlotReel[] slotReels);

			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);

			public abstract void InitSymbolPays(int[,] slotGameSymbolPays);
		}
	}
}
