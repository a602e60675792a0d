/*
 * Registers the files of one bundle and then builds typed tables from them, keeping each table in
 * the order of its name list. InitAssetConfigs must run before InitializeAssets. Particle effects
 * that several sprites show at once are loaded once and then cloned into fixed-size arrays, so
 * each user animates its own copy. The textures and symbol tiles are not listed one by one: they
 * are looked up by name from the JSON data loaded with the bundle. The layout, the math and the
 * tally font are loaded last and exposed through public fields.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// Loads this game's art, sounds, layout and math from its bundle. The file names and the order
	/// of every table are made for this build: the texture and sound tables follow
	/// QuickHitProBGFGFTextureEnums and QuickHitProBGFGFSoundEnums, the other tables the ids the game
	/// and QuickHitProBGFGFSlotEnums give.
	/// </summary>
	public class QuickHitProBGFGFAssetMap : AssetMap
	{
		/// <summary>
		/// This must equal the length of SymbolFiles (12), because the symbol loops use it and not
		/// the array length.
		/// </summary>
		private const int SymbolCount = 12;
		/// <summary>
		/// Each symbol gets this many copies of its particle effect, so the twelve symbols hold 240
		/// systems in all.
		/// </summary>
		private const int SymbolParticleCount = 20;
		/// <summary>
		/// The number of copies of each pick effect.
		/// </summary>
		private const int PickCount = 20;
		/// <summary>
		/// The number of copies of each meter level effect and of FeverCorner.
		/// </summary>
		private const int MeterCount = 4;
		private const int AnticipationParticleCount = 6;

		/// <summary>
		/// The index in this list is the texture's index in Textures, so inserting a name shifts
		/// every texture after it.
		/// </summary>
		private static readonly string[] TextureFiles =
		{
			"Thermometer",
			"ThermometerRed",
			"FeverReelPlate",
			"HelpQuickHitFever1",
			"HelpQuickHitFever2",
			"HelpQuickHitFever3",
			"HelpText1",
			"HelpText10",
			"HelpText11",
			"HelpText13",
			"HelpText2",
			"HelpText23",
			"HelpText28",
			"HelpText29",
			"HelpText3",
			"HelpText30",
			"HelpText31",
			"HelpText5",
			"HelpTwoX",
			"MatchAnyThree",
			"Pay",
			"PayLines",
			"FreeGames",
			"HelpFreeGameFever",
			"HelpPay6",
			"HelpQuickHits",
			"HelpSymbol1",
			"HelpSymbol10",
			"HelpSymbol7",
			"HelpSymbol8",
			"HelpText15",
			"HelpText17",
			"HelpText18",
			"HelpText20",
			"HelpText21",
			"HelpText22",
			"HelpText24",
			"HelpText25",
			"HelpText26",
			"HelpText4",
			"HelpText6",
			"LockReelPlate",
			"HelpLockingWild",
			"HelpPay1",
			"HelpSymbol2",
			"HelpSymbol3",
			"HelpSymbol4",
			"HelpSymbol5",
			"HelpSymbol6",
			"HelpSymbol9",
			"HelpText12",
			"HelpThreeX",
			"PickBackground",
			"QuickHitPays",
			"ReelPlate",
			"FreeGameReelPlate",
			"HelpPay2",
			"HelpPay3",
			"HelpPay4",
			"HelpPay5",
			"HelpText14",
			"HelpText16",
			"HelpText19",
			"HelpText27",
			"HelpText32",
			"HelpText7",
			"HelpText8",
			"HelpText9",
			"FreeGameFrame",
			"ReelFrame",
			"XReelFrame",
			"HelpScreenBackground",
			"TwoXLogo",
			"ThreeXLogo",
			"LockingWildLogo",
			"QuickHitLogo",
			"TallyFont"
		};

		/// <summary>
		/// The index here is the index in Sounds; each name is loaded under the key SND_ plus the
		/// name.
		/// </summary>
		private static readonly string[] SoundFiles =
		{
			"ReelStop1",
			"ReelStop2",
			"ReelStop3",
			"ReelStop4",
			"ReelStop5",
			"BigWin",
			"TransInPick",
			"Anticipation1",
			"Anticipation2",
			"Anticipation3",
			"BellAlarm",
			"Bangup1",
			"Bangup2",
			"Bangup3",
			"Bangup4",
			"Bangup5",
			"Bangup6",
			"Bangup7",
			"Bangup8",
			"Bangup9",
			"FreeGameMusic",
			"IntroMusic",
			"PickSelect",
			"FiveOfAKind",
			"BubbleRise1",
			"BubbleRise2",
			"BubbleRise3",
			"IntroLockingWilds",
			"Intro2x3x",
			"IntroQuickHit",
			"FreeSpin2x3xMusic",
			"FreeSpin2x3xBangup",
			"FreeSpin2x3xStinger",
			"FreeSpinLockingWildMusic",
			"FreeSpinLockingWildBangup",
			"FreeSpinFreeGameStinger",
			"FreeSpinFeverMusic",
			"FreeSpinFeverBangup",
			"LockingWild",
			"FeverAnticipation1",
			"FeverAnticipation2",
			"FeverAnticipation3",
			"CoinSplash",
			"CoinAndGemSplash",
			"AccumulatorBangUp",
			"ButtonClick"
		};

		private static readonly string[] StoryBoardFiles =
		{
			"StoryBoard1",
			"StoryBoard2",
			"StoryBoard3",
			"StoryBoard4",
			"StoryBoard5",
			"StoryBoard6",
			"StoryBoard7",
			"StoryBoard8",
			"StoryBoard9",
			"StoryBoard10"
		};

		/// <summary>
		/// Each name gets the _AECompData suffix, both when it is registered and when it is
		/// fetched.
		/// </summary>
		private static readonly string[] CompFiles =
		{
			"SymbolBottom",
			"SymbolCash",
			"SymbolKingQueen",
			"SymbolClover",
			"SymbolBonus",
			"LockedWild",
			"SymbolLockingWild",
			"PickIdle",
			"PickOpen",
			"SymbolFeverScatter",
			"SymbolScatter",
			"SymbolLuckySeven",
			"SymbolTop",
			"SymbolMiddle",
			"SymbolPot",
			"SymbolWild",
			"FiveOfAKind",
			"BonusShake",
			"ThreeXDing",
			"QuickHitDing",
			"TwoXWildDing",
			"TallyScreenLockingWild",
			"LockingWildDing",
			"PickIntroTransition",
			"TallyScreenFever",
			"ThreeXTransition",
			"QuickHitReelTransition",
			"TallyScreenThreeX",
			"TwoXTransition",
			"LockingWildTransition",
			"TallyScreenTwoX",
			"FeverShooter"
		};

		/// <summary>
		/// PickIntroTransition and CoinSplash also appear in other lists, but the suffix and SND_
		/// prefix make the keys differ, so each loads on its own.
		/// </summary>
		private static readonly string[] ParticleFiles =
		{
			"PickIntroTransition",
			"BigWinParticle",
			"FiveOfAKindParticle",
			"FeverTransition",
			"ExplodeReelTime",
			"TallyBackground",
			"FreeSpinOut",
			"CoinSplash",
			"CoinAndGemSplash"
		};

		/// <summary>
		/// These names are never registered; they pick the tiles out of the loaded JSON, and tile n
		/// is symbol n.
		/// </summary>
		private static readonly string[] SymbolFiles =
		{
			"Wild2xSymbol",
			"Wild3xSymbol",
			"LuckySevenSymbol",
			"CloverSymbol",
			"TopSymbol",
			"MiddleSymbol",
			"BottomSymbol",
			"CashSymbol",
			"PotSymbol",
			"KingQueenSymbol",
			"BonusSymbol",
			"ScatterSymbol"
		};

		/// <summary>
		/// Particle files of which each user gets its own copy.
		/// </summary>
		private static readonly string[] CopiedParticleFiles =
		{
			"FeverAnticipation",
			"PickAppear",
			"PickGlow",
			"PickStar",
			"MeterLevel1",
			"MeterLevel2",
			"MeterLevel3",
			"MeterLevel4",
			"FeverCorner"
		};

		public PhantomTexture[] Textures;
		public PhantomSample[] Sounds;
		public PhantomSample[] StoryBoardSound;
		public AnimatingAEComposition[] AECompositions;
		public NewPhantomParticleSystem[] Particles;
		public NewPhantomParticleSystem[][] SymbolParticles;
		public NewPhantomParticleSystem[] AnticipationParticles;
		public NewPhantomParticleSystem[] PickemTransitionInParticles;
		public NewPhantomParticleSystem[] PickemGlowParticles;
		public NewPhantomParticleSystem[] PickemStarParticles;
		public NewPhantomParticleSystem[] LevelOneParticles;
		public NewPhantomParticleSystem[] LevelTwoParticles;
		public NewPhantomParticleSystem[] LevelThreeParticles;
		public NewPhantomParticleSystem[] LevelFourParticles;
		public NewPhantomParticleSystem[] IntroAnticipatoins;
		public AnimatingTileMap[] MainSymbols;
		public PhantomFont TallyFont;
		public CoordLoader QuickHitProCoordLoader;
		public MathLoader QuickHitProMathLoader;

		public QuickHitProBGFGFAssetMap(Atlas atlas) : base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig("QuickHitProBGFGF.unity3d");

			// These JSON files are not fetched by name later; the textures, symbol tiles and tally
			// font are looked up within them.
			assetConfig.AddFileToLoad(new JsonAssetData("Alpha1"));
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

			foreach (string comp in CompFiles)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData(comp + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
			foreach (string particle in ParticleFiles)
			{
				assetConfig.AddFileToLoad(new WrappedAssetData(particle, typeof(NewPhantomParticleSystem)));
			}
			foreach (string particle in CopiedParticleFiles)
			{
				// Each copied particle file is registered once here; the copies are made in
				// InitializeAssets.
				assetConfig.AddFileToLoad(new WrappedAssetData(particle, typeof(NewPhantomParticleSystem)));
			}
			for (int symbol = 0; symbol < SymbolCount; symbol++)
			{
				// The names SymbolParticle0 to SymbolParticle11 are built from the symbol index,
				// so the files must follow that pattern.
				assetConfig.AddFileToLoad(new WrappedAssetData("SymbolParticle" + symbol, typeof(NewPhantomParticleSystem)));
			}
			// The first name is the lookup key and the second the asset name inside the bundle.
			foreach (string sound in SoundFiles)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_" + sound, sound, AssetType.Audio));
			}
			foreach (string sound in StoryBoardFiles)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_" + sound, sound, AssetType.Audio));
			}

			assetConfig.AddFileToLoad(new AssetData("QuickHitProBGFGFLayout", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("QuickHitProBGFGF96", AssetType.Text));

			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();

			Textures = new PhantomTexture[TextureFiles.Length];
			for (int texture = 0; texture < TextureFiles.Length; texture++)
			{
				Textures[texture] = GetPhantomTextureFromJSON(TextureFiles[texture]);
			}

			Sounds = new PhantomSample[SoundFiles.Length];
			for (int sound = 0; sound < SoundFiles.Length; sound++)
			{
				Sounds[sound] = GetPhantomSample("SND_" + SoundFiles[sound], true);
			}
			StoryBoardSound = new PhantomSample[StoryBoardFiles.Length];
			for (int sound = 0; sound < StoryBoardFiles.Length; sound++)
			{
				StoryBoardSound[sound] = GetPhantomSample("SND_" + StoryBoardFiles[sound], true);
			}

			AECompositions = new AnimatingAEComposition[CompFiles.Length];
			for (int comp = 0; comp < CompFiles.Length; comp++)
			{
				AECompositions[comp] = GetAeComposition(CompFiles[comp] + "_AECompData");
			}

			Particles = new NewPhantomParticleSystem[ParticleFiles.Length];
			for (int particle = 0; particle < ParticleFiles.Length; particle++)
			{
				Particles[particle] = GetNewParticleSystem(ParticleFiles[particle]);
			}

			SymbolParticles = new NewPhantomParticleSystem[SymbolCount][];
			for (int symbol = 0; symbol < SymbolCount; symbol++)
			{
				// Each symbol's array is cloned from its own file, so symbol 3's copies all come
				// from SymbolParticle3.
				SymbolParticles[symbol] = GetParticleCopies("SymbolParticle" + symbol, SymbolParticleCount);
			}
			AnticipationParticles = GetParticleCopies("FeverAnticipation", AnticipationParticleCount);
			PickemTransitionInParticles = GetParticleCopies("PickAppear", PickCount);
			PickemGlowParticles = GetParticleCopies("PickGlow", PickCount);
			PickemStarParticles = GetParticleCopies("PickStar", PickCount);
			LevelOneParticles = GetParticleCopies("MeterLevel1", MeterCount);
			LevelTwoParticles = GetParticleCopies("MeterLevel2", MeterCount);
			LevelThreeParticles = GetParticleCopies("MeterLevel3", MeterCount);
			LevelFourParticles = GetParticleCopies("MeterLevel4", MeterCount);
			// FeverCorner uses MeterCount, so it gets 4 copies.
			IntroAnticipatoins = GetParticleCopies("FeverCorner", MeterCount);

			// Tile n of the symbol map is symbol n.
			PhantomTileMap symbolTileMap = GetPhantomTileMap(SymbolFiles);
			MainSymbols = new AnimatingTileMap[SymbolCount];
			for (int symbol = 0; symbol < SymbolCount; symbol++)
			{
				MainSymbols[symbol] = new AnimatingTileMap(symbolTileMap, null, symbol, 0, 0);
			}

			// The tally font is taken from Fonts1, using the glyphs whose names start with
			// TallyFont_.
			TallyFont = GetPhantomFont("Fonts1", "TallyFont_");
			QuickHitProCoordLoader = GetCoordLoader("QuickHitProBGFGFLayout");
			QuickHitProMathLoader = GetMathLoader("QuickHitProBGFGF96", false, false);
		}

		/// <summary>
		/// The first copy is the loaded system; the others are clones of it, so that every sprite
		/// animates its own.
		/// </summary>
		private NewPhantomParticleSystem[] GetParticleCopies(string particleName, int count)
		{
			NewPhantomParticleSystem[] copies = new NewPhantomParticleSystem[count];
			// count must be at least 1: with 0, the array is empty and this line throws.
			copies[0] = GetNewParticleSystem(particleName);
			for (int copy = 1; copy < count; copy++)
			{
				// Every copy past the first is a clone of the loaded system, so none of them
				// shares animation state with the others.
				copies[copy] = copies[0].Clone();
			}
			return copies;
		}
	}
}
