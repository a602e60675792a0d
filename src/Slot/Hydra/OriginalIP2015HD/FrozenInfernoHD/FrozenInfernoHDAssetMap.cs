/*
 * Builds one bundle config that lists every file the game needs, then fetches each loaded file by
 * the same name and keeps it in a public field for the game to use. InitAssetConfigs must run
 * before InitializeAssets, and the names in the two methods must match exactly. The symbol tiles
 * are the exception: they are not listed one by one, but are looked up by the names in
 * SYMBOL_FRAMES. The layout and math come in as text files and are turned into loaders. Paycharts,
 * symbol animations and sounds are only stored here and used elsewhere.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD
{
	/// <summary>
	/// Asset map for Frozen Inferno HD. InitAssetConfigs lists every file to load from the bundle,
	/// and InitializeAssets then fetches each by that same name.
	/// </summary>
	public class FrozenInfernoHDAssetMap : AssetMap
	{
		/// <summary>
		/// The symbols' frames, in the game's symbol order: the frozen and inferno wilds, twelve
		/// line symbols, the wild as it lands on the overlay reels, the bonus and the overlay's blank.
		/// </summary>
		public static readonly string[] SYMBOL_FRAMES = new string[] {
			"SYM_FrozenWild", "SYM_InfernoWild",
			"SYM_01", "SYM_02", "SYM_03", "SYM_04", "SYM_05", "SYM_06",
			"SYM_07", "SYM_08", "SYM_09", "SYM_10", "SYM_11", "SYM_12",
			"SYM_LandingWild", "SYM_Bonus", "SYM_Blank" };

		/// <summary>
		/// Built from the FrozenInfernoHD_Coords text file, and valid only after InitializeAssets
		/// has run.
		/// </summary>
		public CoordLoader coordLoader_FI;
		/// <summary>
		/// Built from the FrozenInfernoHD96 text file.
		/// </summary>
		public MathLoader mathLoader_FI;

		/// <summary>
		/// One animation per entry of SYMBOL_FRAMES, at the same index, so the symbol order of
		/// SYMBOL_FRAMES carries over here.
		/// </summary>
		public AnimatingTileMap[] pAnims_Symbols;
		public AnimatingAEComposition pAEComp_ReelPlate;
		public AnimatingAEComposition pAEComp_ReelFrame;
		public AnimatingAEComposition pAEComp_FrozenWild;
		public AnimatingAEComposition pAEComp_InfernoWild;
		public AnimatingAEComposition pAEComp_BonusSymbol;
		/// <summary>Two help pages, from Help1_Data and Help2_Data in order.</summary>
		public AnimatingAEComposition[] pAEComp_Paycharts = new AnimatingAEComposition[2];

		/// <summary>
		/// Each sample field below is filled from the SND_-prefixed key of the same name that
		/// InitAssetConfigs registers.
		/// </summary>
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_StoryBoard;
		public PhantomSample pSample_StoryBoardAmbience;
		public PhantomSample pSample_MicroPay;
		public PhantomSample pSample_SmallPay;
		public PhantomSample pSample_CounterLoop;
		public PhantomSample pSample_Stinger;
		public PhantomSample pSample_JackpotLoop;
		public PhantomSample pSample_JackpotStinger;
		public PhantomSample pSample_FreeSpinMusic;
		public PhantomSample pSample_FreeSpinCounter;
		public PhantomSample pSample_FreeSpinStinger;
		public PhantomSample pSample_FrozenWildLand;
		public PhantomSample pSample_InfernoWildLand;
		public PhantomSample pSample_BonusLand;

		public FrozenInfernoHDAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			// Everything this map loads comes from this single bundle; the config is only used
			// once it is added to assetConfigs at the end.
			AssetConfig item = new AssetConfig("FrozenInfernoHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(item, "FrozenInfernoAlpha", 1);
			// The compositions are sized to the current view. Their names, with the _Data suffix,
			// are the keys that InitializeAssets passes to GetAeComposition.
			item.AddFileToLoad(new WrappedAssetData("BGReelPlate_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("BGReelFrame_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("SYMFrozenWild_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("SYMInfernoWild_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("SYMBonus_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("Help1_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			item.AddFileToLoad(new WrappedAssetData("Help2_Data", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The first name is the key that InitializeAssets asks for, and the second is the
			// asset's name inside the bundle; the SND_ prefix keeps the two apart.
			item.AddFileToLoad(new AssetData("SND_FIIntro", "FIIntro", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIStoryBoard", "FIStoryBoard", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIStoryBoardAmbience", "FIStoryBoardAmbience", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIMicroPay", "FIMicroPay", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FISmallPay", "FISmallPay", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FICounterLoop", "FICounterLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIStinger", "FIStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIJackpotLoop", "FIJackpotLoop", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIJackpotStinger", "FIJackpotStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIFreeSpinMusic", "FIFreeSpinMusic", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIFreeSpinCounter", "FIFreeSpinCounter", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIFreeSpinStinger", "FIFreeSpinStinger", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIFrozenWildLand", "FIFrozenWildLand", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIInfernoWildLand", "FIInfernoWildLand", AssetType.Audio));
			item.AddFileToLoad(new AssetData("SND_FIBonusLand", "FIBonusLand", AssetType.Audio));
			// The layout and the math are plain text files, parsed later by GetCoordLoader and
			// GetMathLoader.
			item.AddFileToLoad(new AssetData("FrozenInfernoHD_Coords", AssetType.Text));
			item.AddFileToLoad(new AssetData("FrozenInfernoHD96", AssetType.Text));
			assetConfigs.Add(item);
		}

		protected override void InitializeAssets()
		{
			// The base assets are fetched first, so the base map's setup is in place before this
			// game's lookups.
			base.InitializeAssets();
			coordLoader_FI = GetCoordLoader("FrozenInfernoHD_Coords");
			mathLoader_FI = GetMathLoader("FrozenInfernoHD96", false, false);

			// The array is sized from SYMBOL_FRAMES, so adding a name there adds a symbol here
			// with no other change. With the 17 names shown, indices 0 to 16 are filled.
			pAnims_Symbols = new AnimatingTileMap[SYMBOL_FRAMES.Length];
			for (int i = 0; i < SYMBOL_FRAMES.Length; i++)
			{
				// Each symbol's tile map is found by its frame name, so a name missing from the
				// loaded data shows up here and not at load time.
				pAnims_Symbols[i] = new AnimatingTileMap(GetPhantomTileMap(SYMBOL_FRAMES[i]), null);
			}
			pAEComp_ReelPlate = GetAeComposition("BGReelPlate_Data");
			pAEComp_ReelFrame = GetAeComposition("BGReelFrame_Data");
			pAEComp_FrozenWild = GetAeComposition("SYMFrozenWild_Data");
			pAEComp_InfernoWild = GetAeComposition("SYMInfernoWild_Data");
			pAEComp_BonusSymbol = GetAeComposition("SYMBonus_Data");
			// The index order sets the help page order: page 0 is Help1_Data and page 1 is
			// Help2_Data.
			pAEComp_Paycharts[0] = GetAeComposition("Help1_Data");
			pAEComp_Paycharts[1] = GetAeComposition("Help2_Data");

			// Each sample uses the same SND_ key it was registered under in InitAssetConfigs.
			pSample_Intro = GetPhantomSample("SND_FIIntro", true);
			pSample_StoryBoard = GetPhantomSample("SND_FIStoryBoard", true);
			pSample_StoryBoardAmbience = GetPhantomSample("SND_FIStoryBoardAmbience", true);
			pSample_MicroPay = GetPhantomSample("SND_FIMicroPay", true);
			pSample_SmallPay = GetPhantomSample("SND_FISmallPay", true);
			pSample_CounterLoop = GetPhantomSample("SND_FICounterLoop", true);
			pSample_Stinger = GetPhantomSample("SND_FIStinger", true);
			pSample_JackpotLoop = GetPhantomSample("SND_FIJackpotLoop", true);
			pSample_JackpotStinger = GetPhantomSample("SND_FIJackpotStinger", true);
			pSample_FreeSpinMusic = GetPhantomSample("SND_FIFreeSpinMusic", true);
			pSample_FreeSpinCounter = GetPhantomSample("SND_FIFreeSpinCounter", true);
			pSample_FreeSpinStinger = GetPhantomSample("SND_FIFreeSpinStinger", true);
			pSample_FrozenWildLand = GetPhantomSample("SND_FIFrozenWildLand", true);
			pSample_InfernoWildLand = GetPhantomSample("SND_FIInfernoWildLand", true);
			pSample_BonusLand = GetPhantomSample("SND_FIBonusLand", true);
		}
	}
}
