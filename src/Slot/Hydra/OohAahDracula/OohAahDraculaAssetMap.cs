/*
 * Declares the images, fonts, animations, particle effects, sounds, screen rectangles and math
 * data for one slot game, then loads them into public fields for game code to read.
 * InitAssetConfigs queues the files of one asset bundle by key. InitializeAssets later fetches
 * those same string keys into the typed fields. Renaming or removing an entry in one method
 * therefore means changing the matching string in the other. Within InitializeAssets, the
 * coordinate loader is fetched before the clip-rectangle steps that read from it. The symbol
 * animation grid is built before those clip rects are applied. The remaining methods are small
 * accessors over the loaded samples, coordinates and math text.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
	/// <summary>
	/// Both overrides below call their AssetMap base version first, then add or resolve the
	/// game-specific entries.
	/// </summary>
	public class OohAahDraculaAssetMap : AssetMap 
	{
        /// <summary>
        /// Declared as the base MathLoader but assigned an OohAahDraculaMathLoader in
        /// InitializeAssets, so callers needing game-specific members must cast; it is null until
        /// that method runs.
        /// </summary>
        public MathLoader     _mathLoader_Game;

        // Graphics\\
        //Textures
        public PhantomTexture[]        _pTexture_Graves = new PhantomTexture[6];
        /// <summary>
        /// The graves, gray graves and grave glow arrays hold six textures each, filled at indices
        /// 0 to 5 from keys numbered 01 to 06, so index k always pairs with file number k+1 across
        /// all three sets.
        /// </summary>
        public PhantomTexture[]        _pTexture_GrayGraves = new PhantomTexture[6];
        public PhantomTexture[]        _pTextures_GraveGlows = new PhantomTexture[6];
        /// <summary>
        /// The single textures here stay null until InitializeAssets looks each one up by its JSON
        /// key; several keys differ from the field name, for example this one is read from JackJ.
        /// </summary>
        public PhantomTexture       _pTexture_ChangeBetBKG;
        public PhantomTexture       _pTexture_DeadlySpinsButton;
        public PhantomTexture       _pTexture_DeadlySpinsButtonGlow;
        /// <summary>
        /// Read from the key DeadlySpinsRemain.
        /// </summary>
        public PhantomTexture       _pTexture_DeadlySpinsReamining;
        public PhantomTexture       _pTexture_DeadlySpinsExitButton;
        public PhantomTexture       _pTexture_DeadlySpinsRepeatButton;
        public PhantomTexture       _pTexture_DeadlySpins;
        public PhantomTexture       _pTexture_PickMe;
        public PhantomTexture       _pTexture_EvenDeadlier;

        /// <summary>
        /// Each wild-selection tile map is built in InitializeAssets from an eleven-name list, and
        /// the gold and gray lists match index by index.
        /// </summary>
        public PhantomTileMap       _pTileMap_WildSelection;
        public PhantomTileMap       _pTileMap_GrayWildSelection;
        public PhantomTexture       _pTexture_PressStartText;
        public PhantomTexture       _pTexture_PickAGrave;
        public PhantomTexture       _pTexture_CollectPrize;
        /// <summary>
        /// Filled from the BonusCollectNextRound texture.
        /// </summary>
        public PhantomTexture       _pTexture_RejectPrize;
        public PhantomTexture       _pTexture_BonusButtonFrame;

        //Animating tilemaps
        public AnimatingTileMap[]       _pAnimTileMap_MainStaticSymbols;
        /// <summary>
        /// Twenty-three entries: indices 0 to 10 use the same names as the main-game set, slots 11
        /// and 12 both use BlackSymbol, and slots 13 to 22 use the WildSymbol variants.
        /// </summary>
        public AnimatingTileMap[]       _pAnimTileMap_FreeStaticSymbols;
        /// <summary>
        /// Thirteen entries, all built without tile-map art except slot 11, which reuses the main
        /// game's SymbolL art.
        /// </summary>
        public AnimatingTileMap[]       _pAnimTileMap_HeartAttackStaticSymbols;
        public AnimatingTileMap[][]     _pAnims_Symbols = new AnimatingTileMap[4][];

        //fonts
        public PhantomFont          _pFont_PickemFont;
        /// <summary>
        /// Every font is read from the Fonts1 set and picked out by a name prefix such as
        /// TallyFont_.
        /// </summary>
        public PhantomFont          _pFont_TallyFont;
        public PhantomFont          _pFont_Prize;
        public PhantomFont          _pFont_PrizeGrays;
        public PhantomFont          _pFont_DeadlySpinsFont;

        // AE Comps
        public AnimatingAEComposition       _aeComp_BaseBackground;
        /// <summary>
        /// Each composition field is fetched with the same key under which InitAssetConfigs
        /// registered it as a wrapped AnimatingAEComposition.
        /// </summary>
        public AnimatingAEComposition       _aeComp_HeartAttackBackground;
        public AnimatingAEComposition       _aeComp_FreespinBackground;
        public AnimatingAEComposition       _aeComp_DeadlyChoice;
        public AnimatingAEComposition       _aeComp_Chains;
        public AnimatingAEComposition       _aeComp_GraveyardBackground;
        public AnimatingAEComposition       _aeComp_DeadlySpinsSelected;
        public AnimatingAEComposition       _aeComp_EvenDeadlierSelected;
        public AnimatingAEComposition       _aeComp_RoundSymbolRipple;
        public AnimatingAEComposition       _aeComp_Tally;
        public AnimatingAEComposition       _aeComp_RedX;
        public AnimatingAEComposition       _aeComp_RoundFrameGlow;
        public AnimatingAEComposition       _aeComp_StakeItButtonGlow;
        /// <summary>
        /// Index 0 holds help page 01 and indices 1 to 6 hold pages 05 to 10; pages 02 to 04 are
        /// queued for loading but not placed in this array.
        /// </summary>
        public AnimatingAEComposition[]     _aeComp_Paycharts = new AnimatingAEComposition[7];
        /// <summary>
        /// Twenty-three rows of five instances: row 0 and rows 12 to 22 use the Wild animation,
        /// rows 1 to 11 one named symbol animation each, and in every row slot 0 is the fetched
        /// composition while slots 1 to 4 are clones.
        /// </summary>
        public AnimatingAEComposition[][]   _aeComp_SymbolAnims = new AnimatingAEComposition[23][];
        /// <summary>
        /// Rounds one, two and three sit at indices 0, 1 and 2.
        /// </summary>
        public AnimatingAEComposition[]     _aeComp_BonusRound = new AnimatingAEComposition[3];

        // Particles
        public NewPhantomParticleSystem[]   _pPart_ReelAnticipation = new NewPhantomParticleSystem[5];
        /// <summary>
        /// Order is big win, mega win, jackpot at indices 0 to 2, set in InitializeAssets, which
        /// differs from the alphabetical order in which the files are queued.
        /// </summary>
        public NewPhantomParticleSystem[]   _pPart_Celebrations = new NewPhantomParticleSystem[3];
        /// <summary>
        /// The instance created by this initializer is overwritten in InitializeAssets by the
        /// system fetched under GraveyardTransition, as are the other single particle fields below.
        /// </summary>
        public NewPhantomParticleSystem    _pPart_GraveyardTransition = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem    _pPart_SuperGraveyardTransition = new NewPhantomParticleSystem();
        /// <summary>
        /// Six entries each for symbol selection and grave-not-selected effects; slot 0 is fetched
        /// and slots 1 to 5 are clones.
        /// </summary>
        public NewPhantomParticleSystem[]  _pPart_BonusSymbolSelection = new NewPhantomParticleSystem[6];
        public NewPhantomParticleSystem    _pPart_GraveSelected = new NewPhantomParticleSystem();
        public NewPhantomParticleSystem[]  _pPart_GraveNotSelected = new NewPhantomParticleSystem[6];
        /// <summary>
        /// Five entries each for the wild and logo overlays, filled like the reel anticipation
        /// array: slot 0 fetched, slots 1 to 4 cloned.
        /// </summary>
        public NewPhantomParticleSystem[]  _pPart_WildOverlay = new NewPhantomParticleSystem[5];
        public NewPhantomParticleSystem[]  _pPart_LogoOverlay = new NewPhantomParticleSystem[5];

        // Coords
        public CoordLoader _coordLoader_Game = new CoordLoader();

        //Audio
        public PhantomSample[]      _pSamples_PaylineWin = new PhantomSample[10];
        /// <summary>
        /// There are four reel spin loops, from NorvaTix01 to NorvaTix04.
        /// </summary>
        public PhantomSample[]      _pSamples_NorvaTix = new PhantomSample[4];
        /// <summary>
        /// Overwritten in InitializeAssets with the SND_rstop sample, which GetReelStopSample
        /// returns.
        /// </summary>
        public PhantomSample 		_pSample_ReelStop = new PhantomSample();
        /// <summary>
        /// Loaded from SND_bell2, the same key _pSample_Bell uses, so both fields play the same
        /// sound.
        /// </summary>
        public PhantomSample        _pSample_BonusLanded = new PhantomSample();
        public PhantomSample        _pSample_PanelFSEffectA = new PhantomSample(); // To be used for Wild Reveal
        public PhantomSample[]      _pSamples_FSIntro = new PhantomSample[3];
        public PhantomSample[]      _pSamples_FSLoop = new PhantomSample[3];
        public PhantomSample[]      _pSamples_FSEnd = new PhantomSample[3];
        public PhantomSample        _pSample_TripleHeartBeat = new PhantomSample();
        public PhantomSample        _pSample_BattyLaugh2 = new PhantomSample();
        public PhantomSample		_pSample_Respin = new PhantomSample(); // To be used for Bonus
        public PhantomSample		_pSample_Button = new PhantomSample(); // To be used for Bonus
        public PhantomSample        _pSample_B2Selection = new PhantomSample(); // To be used for Bonus - Start Graves
        public PhantomSample        _pSample_Bell = new PhantomSample(); // To be used for Bonus - Start Graves
        public PhantomSample        _pSample_TransitionIn = new PhantomSample(); // To be used for Bonus - Select Grave
        public PhantomSample        _pSample_MegaSpinsIntro = new PhantomSample(); // To be used for Bonus
        public PhantomSample        _pSample_MegaSpinsLoop = new PhantomSample(); // To be used for Bonus
        public PhantomSample        _pSample_MegaSpinsEnd = new PhantomSample(); // To be used for Bonus
        public PhantomSample        _pSample_OADGraveyardCountUp = new PhantomSample();//To be used for Bonus - Counting
        public PhantomSample        _pSample_GraveyardLoop = new PhantomSample(); // To be used for Bonus - Counting
        public PhantomSample        _pSample_GraveyardWin = new PhantomSample(); // To be used for Bonus - Counting
        public PhantomSample        _pSample_FSWin = new PhantomSample(); // To be used for Bonus - GrandTotal
        public PhantomSample        _pSample_FeatureEnd = new PhantomSample(); // To be used for Bonus - GrandTotal
        public PhantomSample        _pSample_WildReveal = new PhantomSample(); // To be used for Reveal of new random wilds on symbols 8-J
        public PhantomSample        _pSample_WildSelect = new PhantomSample(); // To be used for Reveal of new random wilds on symbols 8-J
        public PhantomSample        _pSample_FSWait = new PhantomSample(); // To be used as Woah sample, for lots of spins between selected spin count and current spin while awaiting mr
        public PhantomSample        _pSample_FSWait2 = new PhantomSample(); // Spooky sample, played with FSWait
        public PhantomSample        _pSample_LightningSmoke = new PhantomSample(); // Lightning/Thunder effect + plays on transition
        public PhantomSample        _pSample_Scratch = new PhantomSample(); // Played when the selected bonus goes all the way in
        public PhantomSample[]      _pSamples_HeartLoop = new PhantomSample[3];
        /// <summary>
        /// Loaded from SND_OhhAhhDractitleFast and returned by GetSlotIntroSample.
        /// </summary>
        public PhantomSample        _pSample_Intro = new PhantomSample();
        public PhantomSample        _pSample_CoinWin = new PhantomSample(); // Played during Logo wild coin flip
        /// <summary>
        /// The three bank-win samples load from SND_bankwin0 to SND_bankwin2 in index order.
        /// </summary>
        public PhantomSample        _pSample_BankWin0 = new PhantomSample();
        public PhantomSample        _pSample_BankWin1 = new PhantomSample();
        public PhantomSample        _pSample_BankWin2 = new PhantomSample();
        public PhantomSample        _pSample_Jackpot = new PhantomSample();

        // Clip Rects
        public PhantomRect[][]  _pRectGraveCoords = new PhantomRect[2][];
        /// <summary>
        /// Both grave rect tables have two rows of six slots, filled in InitializeAssets from
        /// coordinate rect ids counted downward.
        /// </summary>
        public PhantomRect[][]  _pRectGraveGlowCoords = new PhantomRect[2][];

		/// <summary>
		/// Passes the atlas straight to the AssetMap constructor; no game-specific setup happens
		/// until the two overrides run.
		/// </summary>
		public OohAahDraculaAssetMap(Atlas atlas) : base(atlas) {}
 
		/// <summary>
		/// Builds one AssetConfig for the OohAahDracula.unity3d bundle, queues every JSON group,
		/// text file, composition, sound and particle system the game needs, and adds it to
		/// assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs() 
		{
			// The base version runs before this bundle's config is built.
			base.InitAssetConfigs();
			// One counter is shared by every loop below, and each loop resets it to 0.
			int i = 0;

			AssetConfig config = new AssetConfig("OohAahDracula.unity3d");
            
			//Alpha Textures (J-JSON Format)
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 2);

            //Fonts
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Fonts", 1);

            
            //Normal Textures (Full atlas Format)
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 4);

            // Burst Things
            config.AddFileToLoad(new AssetData("OohAahDraculaPaylineConfig", AssetType.Text));

            // AE Comps
            string[] aeComps = new string[] 
            {
                "Animations_ButtonFrameGlow_AECompData", "Animations_DeadlyButtonGlow_AECompData", "Animations_RoundFrameGlow_AECompData",
                "Animations_RoundRedX_AECompData", "Animations_RoundSymbolRipple_AECompData", "Backgrounds_Base_AECompData", "Backgrounds_FG_AECompData",
                "Backgrounds_Heart_AECompData", "Backgrounds_Pickem_AECompData", "Backgrounds_ReelDividers_AECompData", "Bonus_RoundOne_AECompData", 
                "Bonus_RoundTwo_AECompData", "Bonus_RoundThree_AECompData", "DeadlySpins_DeadlyChoice_AECompData", "DeadlySpins_DeadlySpins_AECompData",
                "DeadlySpins_EvenDeadlier_AECompData", "HelpAE_Page01_AECompData", "HelpAE_Page02_AECompData", "HelpAE_Page03_AECompData", "HelpAE_Page04_AECompData",
                "HelpAE_Page05_AECompData", "HelpAE_Page06_AECompData", "HelpAE_Page07_AECompData", "HelpAE_Page08_AECompData", "HelpAE_Page09_AECompData", "HelpAE_Page10_AECompData",
                "SymbolAnims_Ace_AECompData", "SymbolAnims_Castle_AECompData", "SymbolAnims_Dracula_AECompData", "SymbolAnims_Heart_AECompData", "SymbolAnims_Jack_AECompData",
                "SymbolAnims_King_AECompData", "SymbolAnims_Logo_AECompData", "SymbolAnims_Queen_AECompData", "SymbolAnims_Ten_AECompData", "SymbolAnims_Vamp_AECompData",
                "SymbolAnims_Wild_AECompData", "SymbolAnims_Wolf_AECompData", "Tally_TallyAEComp_AECompData"
            };

            for (i = 0; i < aeComps.Length; i++)
            {
                // Each composition uses its name as both key and file, and is wrapped as an
                // AnimatingAEComposition sized to viewWidth by viewHeight; InitializeAssets
                // retrieves it with GetAeComposition using the same string.
                config.AddFileToLoad(new WrappedAssetData(aeComps[i], aeComps[i], typeof(AnimatingAEComposition), viewWidth, viewHeight));
            }

            // Sounds
            string[] sounds = new string[] {
                "B2Selection", "bankwin0", "bankwin1", "bankwin2", "BattyLaugh2", "bell2", "button",
                "CoinWin", "featend", "Freespins1Intro", "Freespins2Intro", "Freespins3Intro", "freespins1loop",
                "freespins2loop", "freespins3loop", "Freespins1End", "Freespins2End", "Freespins3End", "fswait",
                "FSWait2", "FSwin", "gyarddap", "gyardwin", "jackpot", "lightningsmoke", "MegaSpinsIntro", 
                "megaspinsloop", "MegaSpinsEnd", "OADGraveyardCountUp", "OhhAhhDractitleFast", "PanelFSEffectA", 
                "NorvaTix01", "NorvaTix02", "NorvaTix03", "NorvaTix04", "respin", "rstop", "Scratch", "transitionin", 
                "tripleheartbeat", "WildReveal", "wildSelect", "wingan1", "wingan2", "wingan3", "wingan4",
                "wingan5", "wingan6", "wingan7", "wingan8", "wingan9", "wingan10"
            };

            for (i = 0; i < sounds.Length; i++)
            {
                // Audio keys get an SND_ prefix while the file name stays bare, so rstop is stored
                // under SND_rstop, the exact string GetPhantomSample asks for; a lookup without
                // the prefix would not match this entry.
                config.AddFileToLoad(new AssetData("SND_" + sounds[i], sounds[i], AssetType.Audio));
            }

            // Particles
            string[] particles = new string[]{
                "BonusGraveNotSelected", "BonusGraveSelected", "BonusSymbolSelection", "CelebrationBigWin",
                "CelebrationJackpot", "CelebrationMegaWin", "GraveyardTransition", "LogoSymbolOverlay",
                "ReelAnticipation", "SuperGraveyardTransition", "WildSymbolOverlay"
            };

            for (i = 0; i < particles.Length; i++)
            {
                // Particles are keyed by their bare file name, the same strings
                // GetNewParticleSystem uses later.
                config.AddFileToLoad(new WrappedAssetData(particles[i], typeof(NewPhantomParticleSystem)));
            }

            // Coords and math configuration files
            string[] burst = new string[]
            {
                "OohAahDracula_Coords", "OohAahDracula96"
            };

            for (i = 0; i < burst.Length; i++)
            {
                // OohAahDracula_Coords feeds the coordinate loader and OohAahDracula96 the math
                // loader, both read near the end of InitializeAssets.
                config.AddFileToLoad(new AssetData(burst[i], AssetType.Text));
            }

			// None of the queued files are registered until this config joins assetConfigs.
			assetConfigs.Add(config);

		}
		
		/// <summary>
		/// Resolves the queued assets into fields in a fixed order: tile maps, textures, fonts,
		/// compositions, particles, samples, then coordinates, the clip rects that depend on them,
		/// and finally the math loader.
		/// </summary>
		protected override void InitializeAssets () 
		{
			// The base version runs before any game-specific lookup.
			base.InitializeAssets();
            int i;
            int j;
			//////////////////////
			// STATIC TILEMAPS //
			//////////////////////

            // Main Game Static Symbols
            string[][] mainStatic = new string[13][] {
                new []{"SymbolM"}, new []{"SymbolA"}, new []{"SymbolB"}, new []{"SymbolC"}, new []{"SymbolD"}, 
                new []{"SymbolE"}, new []{"SymbolF"}, new []{"SymbolG"}, new []{"SymbolH"}, new []{"SymbolJ"},
                new []{"SymbolI"}, new []{"SymbolL"}, new []{"BlackSymbol"}
            };

            // mainStatic has 13 single-name lists, from SymbolM at index 0 to BlackSymbol at index
            // 12, and each becomes one AnimatingTileMap in the same slot.
            _pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[13];
            for (i = 0; i < _pAnimTileMap_MainStaticSymbols.Length; i++)
            {
                _pAnimTileMap_MainStaticSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(mainStatic[i]));
            }

            // FG Static Symbols
            string[][] freeSpinNames = new string[23][] {
                new []{ "SymbolM" }, new []{ "SymbolA" }, new []{ "SymbolB" }, new []{ "SymbolC" }, new []{ "SymbolD" }, new []{ "SymbolE" },
                new []{ "SymbolF" }, new []{ "SymbolG" }, new []{ "SymbolH" }, new []{ "SymbolJ" }, new []{ "SymbolI" }, new []{ "BlackSymbol" },
                new []{ "BlackSymbol" }, new []{ "WildSymbolA" }, new []{ "WildSymbolB" }, new []{ "WildSymbolC" },
                new []{ "WildSymbolD" }, new []{ "WildSymbolE" }, new []{ "WildSymbolF" }, new []{ "WildSymbolG" }, new []{ "WildSymbolH" }, 
                new []{ "WildSymbolJ" }, new []{ "WildSymbolI" }
            };

            // The name array's explicit size of 23 makes the compiler reject an initializer of
            // another length, but this field array's size must be kept equal to it by hand or
            // freeSpinNames[i] goes out of range.
            _pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[23];
            for (i = 0; i < _pAnimTileMap_FreeStaticSymbols.Length; i++)
            {
                _pAnimTileMap_FreeStaticSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(freeSpinNames[i]));
            }

            // Heart Attack This is for the initial zoom in scene
            _pAnimTileMap_HeartAttackStaticSymbols = new AnimatingTileMap[13];
            for (i = 0; i < _pAnimTileMap_HeartAttackStaticSymbols.Length; i++)
            {
                // Every slot first gets an AnimatingTileMap with no tile map, built with its own
                // index i as the third argument and 16f as the last.
                _pAnimTileMap_HeartAttackStaticSymbols[i] = new AnimatingTileMap(null, null, i, 0, 0, 16f);
            }

            // Slot 11 is then replaced with the main game's SymbolL art, making it the only
            // heart-attack slot backed by a tile map.
            _pAnimTileMap_HeartAttackStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(mainStatic[11]));

            //Wild Selection Symbols
            string[] wilds = {
               "LogoGoldSymbol", "LogoGoldSymbol", "DraculaGoldSymbol", "CastleGoldSymbol", "WolfGoldSymbol", 
               "VampGoldSymbol", "AGoldSymbol", "KGoldSymbol", "QGoldSymbol", "JGoldSymbol", "TenGoldSymbol" 
            };

            // Gray Wild Selection Symbols
            string[] graySymbols = {
               "LogoGraySymbol", "LogoGraySymbol", "DraculaGraySymbol", "CastleGraySymbol", "WolfGraySymbol", 
               "VampGraySymbol", "AGraySymbol", "KGraySymbol", "QGraySymbol", "JGraySymbol", "TenGraySymbol" 
            };

            // Both lists hold eleven names with the logo name at indices 0 and 1, and
            // GetPhantomTileMap builds one tile map from each whole list, so gold and gray entries
            // line up by position.
            _pTileMap_WildSelection = GetPhantomTileMap(wilds);
            _pTileMap_GrayWildSelection = GetPhantomTileMap(graySymbols);

			////////////////
            // TEXTURES   //
			////////////////
            _pTexture_ChangeBetBKG = GetPhantomTextureFromJSON("JackJ");
            _pTexture_DeadlySpinsButton = GetPhantomTextureFromJSON("DeadlySpinsButton");
            _pTexture_DeadlySpinsButtonGlow = GetPhantomTextureFromJSON("DeadlySpinsButtonGlow");
            _pTexture_DeadlySpinsReamining = GetPhantomTextureFromJSON("DeadlySpinsRemain");
            _pTexture_DeadlySpinsExitButton = GetPhantomTextureFromJSON("DeadlySpinsExitButton");
            _pTexture_DeadlySpinsRepeatButton = GetPhantomTextureFromJSON("DeadlySpinsRepeatBetButton");
            _pTexture_DeadlySpins = GetPhantomTextureFromJSON("Infotext_DeadlySpins");
            _pTexture_EvenDeadlier = GetPhantomTextureFromJSON("Infotext_EvenDeadlierSpins");
            _pTexture_PickMe = GetPhantomTextureFromJSON("TextPickMe");
            _pTexture_PressStartText = GetPhantomTextureFromJSON("PressStartText");
            _pTexture_PickAGrave = GetPhantomTextureFromJSON("PickaGraveText");
            _pTexture_CollectPrize = GetPhantomTextureFromJSON("BonusCollectPrizeText");
            _pTexture_RejectPrize = GetPhantomTextureFromJSON("BonusCollectNextRound");
            _pTexture_BonusButtonFrame = GetPhantomTextureFromJSON("BonusButtonFrame");

            // Graves
            _pTexture_Graves[0] = GetPhantomTextureFromJSON("Graves01");
            _pTexture_Graves[1] = GetPhantomTextureFromJSON("Graves02");
            _pTexture_Graves[2] = GetPhantomTextureFromJSON("Graves03");
            _pTexture_Graves[3] = GetPhantomTextureFromJSON("Graves04");
            _pTexture_Graves[4] = GetPhantomTextureFromJSON("Graves05");
            _pTexture_Graves[5] = GetPhantomTextureFromJSON("Graves06");

            _pTexture_GrayGraves[0] = GetPhantomTextureFromJSON("GravesGrey01");
            _pTexture_GrayGraves[1] = GetPhantomTextureFromJSON("GravesGrey02");
            _pTexture_GrayGraves[2] = GetPhantomTextureFromJSON("GravesGrey03");
            _pTexture_GrayGraves[3] = GetPhantomTextureFromJSON("GravesGrey04");
            _pTexture_GrayGraves[4] = GetPhantomTextureFromJSON("GravesGrey05");
            _pTexture_GrayGraves[5] = GetPhantomTextureFromJSON("GravesGrey06");

            _pTextures_GraveGlows[0] = GetPhantomTextureFromJSON("GravesGlow01");
            _pTextures_GraveGlows[1] = GetPhantomTextureFromJSON("GravesGlow02");
            _pTextures_GraveGlows[2] = GetPhantomTextureFromJSON("GravesGlow03");
            _pTextures_GraveGlows[3] = GetPhantomTextureFromJSON("GravesGlow04");
            _pTextures_GraveGlows[4] = GetPhantomTextureFromJSON("GravesGlow05");
            _pTextures_GraveGlows[5] = GetPhantomTextureFromJSON("GravesGlow06");

			/////////////
            // FONTS   //
			/////////////
			_pFont_PickemFont = GetPhantomFont("Fonts1", "PickemFont_");
			_pFont_TallyFont = GetPhantomFont("Fonts1", "TallyFont_");
            _pFont_PrizeGrays = GetPhantomFont("Fonts1", "PrizeGreyFont_");
            _pFont_Prize = GetPhantomFont("Fonts1", "PrizeFont_");
            _pFont_DeadlySpinsFont = GetPhantomFont("Fonts1", "DeadlySpinsFont_");

			////////////
            // AECOMPS//
			////////////
            _aeComp_BaseBackground = GetAeComposition("Backgrounds_Base_AECompData");
            _aeComp_FreespinBackground = GetAeComposition("Backgrounds_FG_AECompData");
            _aeComp_HeartAttackBackground = GetAeComposition("Backgrounds_Heart_AECompData");
            _aeComp_DeadlyChoice = GetAeComposition("DeadlySpins_DeadlyChoice_AECompData");
            _aeComp_Chains = GetAeComposition("Backgrounds_ReelDividers_AECompData");
            _aeComp_DeadlySpinsSelected = GetAeComposition("DeadlySpins_DeadlySpins_AECompData");
            _aeComp_EvenDeadlierSelected = GetAeComposition("DeadlySpins_EvenDeadlier_AECompData");
            _aeComp_GraveyardBackground = GetAeComposition("Backgrounds_Pickem_AECompData");
            _aeComp_Tally = GetAeComposition("Tally_TallyAEComp_AECompData");
            _aeComp_RedX = GetAeComposition("Animations_RoundRedX_AECompData");
            _aeComp_RoundFrameGlow = GetAeComposition("Animations_RoundFrameGlow_AECompData");
            _aeComp_RoundSymbolRipple = GetAeComposition("Animations_RoundSymbolRipple_AECompData");
            _aeComp_StakeItButtonGlow = GetAeComposition("Animations_ButtonFrameGlow_AECompData");

            _aeComp_BonusRound[0] = GetAeComposition("Bonus_RoundOne_AECompData");
            _aeComp_BonusRound[1] = GetAeComposition("Bonus_RoundTwo_AECompData");
            _aeComp_BonusRound[2] = GetAeComposition("Bonus_RoundThree_AECompData");

            // for the individual paycharts
            _aeComp_Paycharts[0] = GetAeComposition("HelpAE_Page01_AECompData");
            _aeComp_Paycharts[1] = GetAeComposition("HelpAE_Page05_AECompData");
            _aeComp_Paycharts[2] = GetAeComposition("HelpAE_Page06_AECompData");
            _aeComp_Paycharts[3] = GetAeComposition("HelpAE_Page07_AECompData");
            _aeComp_Paycharts[4] = GetAeComposition("HelpAE_Page08_AECompData");
            _aeComp_Paycharts[5] = GetAeComposition("HelpAE_Page09_AECompData");
            _aeComp_Paycharts[6] = GetAeComposition("HelpAE_Page10_AECompData");

            // Character Symbol Animations
            string[] charAnims = new string[23];
            // Maps each of the 23 symbol rows to a composition key: index 0 and indices 12 to 22
            // all use the Wild animation, while 1 to 11 cover Logo through Heart.
            charAnims[0] = "SymbolAnims_Wild_AECompData";
            charAnims[1] = "SymbolAnims_Logo_AECompData";
            charAnims[2] = "SymbolAnims_Dracula_AECompData";
            charAnims[3] = "SymbolAnims_Castle_AECompData";
            charAnims[4] = "SymbolAnims_Wolf_AECompData";
            charAnims[5] = "SymbolAnims_Vamp_AECompData";
            charAnims[6] = "SymbolAnims_Ace_AECompData";
            charAnims[7] = "SymbolAnims_King_AECompData";
            charAnims[8] = "SymbolAnims_Queen_AECompData";
            charAnims[9] = "SymbolAnims_Jack_AECompData";
            charAnims[10] = "SymbolAnims_Ten_AECompData";
            charAnims[11] = "SymbolAnims_Heart_AECompData";
            charAnims[12] = "SymbolAnims_Wild_AECompData";
            charAnims[13] = "SymbolAnims_Wild_AECompData";
            charAnims[14] = "SymbolAnims_Wild_AECompData";
            charAnims[15] = "SymbolAnims_Wild_AECompData";
            charAnims[16] = "SymbolAnims_Wild_AECompData";
            charAnims[17] = "SymbolAnims_Wild_AECompData";
            charAnims[18] = "SymbolAnims_Wild_AECompData";
            charAnims[19] = "SymbolAnims_Wild_AECompData";
            charAnims[20] = "SymbolAnims_Wild_AECompData";
            charAnims[21] = "SymbolAnims_Wild_AECompData";
            charAnims[22] = "SymbolAnims_Wild_AECompData";

            for (i = 0; i < 23; i++)
            {
                _aeComp_SymbolAnims[i] = new AnimatingAEComposition[5];
                for (j = 0; j < 5; j++)
                {
                    // For j equal to 0 the fetched composition is stored directly; for j from 1 to
                    // 4 a Clone result cast with as is stored, and if Clone returned another type
                    // that slot would be null.
                    _aeComp_SymbolAnims[i][j] = (j == 0)? GetAeComposition(charAnims[i]) : GetAeComposition(charAnims[i]).Clone() as AnimatingAEComposition;
                }
            }

            //////////////////
            // PARTICLES   //
            ////////////////
            for (i = 0; i < 5; i++)
            {
                // One loop fills all three five-slot arrays because they share the length 5, each
                // with slot 0 fetched and slots 1 to 4 cloned.
                _pPart_ReelAnticipation[i] = (i == 0) ? GetNewParticleSystem("ReelAnticipation") : GetNewParticleSystem("ReelAnticipation").Clone();
                _pPart_WildOverlay[i] = (i == 0)? GetNewParticleSystem("WildSymbolOverlay") : GetNewParticleSystem("WildSymbolOverlay").Clone();
                _pPart_LogoOverlay[i] = (i == 0)? GetNewParticleSystem("LogoSymbolOverlay") : GetNewParticleSystem("LogoSymbolOverlay").Clone();
            }

            _pPart_Celebrations[0] = GetNewParticleSystem("CelebrationBigWin");
            _pPart_Celebrations[1] = GetNewParticleSystem("CelebrationMegaWin");
            _pPart_Celebrations[2] = GetNewParticleSystem("CelebrationJackpot");

            // These assignments replace the instances the field initializers created.
            _pPart_GraveyardTransition = GetNewParticleSystem("GraveyardTransition");
            _pPart_SuperGraveyardTransition = GetNewParticleSystem("SuperGraveyardTransition");
            _pPart_GraveSelected = GetNewParticleSystem("BonusGraveSelected");

            for (i = 0; i < 6; i++)
            {
                // Six-slot arrays, again slot 0 fetched and slots 1 to 5 cloned.
                _pPart_GraveNotSelected[i] = (i == 0) ? GetNewParticleSystem("BonusGraveNotSelected") : GetNewParticleSystem("BonusGraveNotSelected").Clone();
                _pPart_BonusSymbolSelection[i] = (i == 0) ? GetNewParticleSystem("BonusSymbolSelection") : GetNewParticleSystem("BonusSymbolSelection").Clone();
            }

            // / / / / / / / / / / / / / / / / / / / / / / / //
            //      Audio                                    //
            // / / / / / / / / / / / / / / / / / / / / / / / //
           
            // Reel Spinning
            _pSamples_NorvaTix[0] = GetPhantomSample("SND_NorvaTix01", true);
            // The four reel-spin loops are numbered 01 to 04 in the keys and 0 to 3 in the array.
            _pSamples_NorvaTix[1] = GetPhantomSample("SND_NorvaTix02", true);
            _pSamples_NorvaTix[2] = GetPhantomSample("SND_NorvaTix03", true);
            _pSamples_NorvaTix[3] = GetPhantomSample("SND_NorvaTix04", true);

            // / / / / / / / / / / / / / / / / / / / / / / / //

            _pSamples_FSIntro[0] = GetPhantomSample("SND_Freespins1Intro", true);
            // The intro, loop and end sets each put the sample numbered k+1 at index k, for
            // example index 2 of the loop set is SND_freespins3loop.
            _pSamples_FSIntro[1] = GetPhantomSample("SND_Freespins2Intro", true);
            _pSamples_FSIntro[2] = GetPhantomSample("SND_Freespins3Intro", true);

            _pSamples_FSLoop[0] = GetPhantomSample("SND_freespins1loop", true);
            _pSamples_FSLoop[1] = GetPhantomSample("SND_freespins2loop", true);
            _pSamples_FSLoop[2] = GetPhantomSample("SND_freespins3loop", true);

            _pSamples_FSEnd[0] = GetPhantomSample("SND_Freespins1End", true);
            _pSamples_FSEnd[1] = GetPhantomSample("SND_Freespins2End", true);
            _pSamples_FSEnd[2] = GetPhantomSample("SND_Freespins3End", true);

            // / / / / / / / / / / / / / / / / / / / / / / / //
            _pSamples_PaylineWin[0] = GetPhantomSample("SND_wingan1", true);
            // Index k maps to SND_wingan followed by k+1, so index 9 is SND_wingan10.
            _pSamples_PaylineWin[1] = GetPhantomSample("SND_wingan2", true);
            _pSamples_PaylineWin[2] = GetPhantomSample("SND_wingan3", true);
            _pSamples_PaylineWin[3] = GetPhantomSample("SND_wingan4", true);
            _pSamples_PaylineWin[4] = GetPhantomSample("SND_wingan5", true);
            _pSamples_PaylineWin[5] = GetPhantomSample("SND_wingan6", true);
            _pSamples_PaylineWin[6] = GetPhantomSample("SND_wingan7", true);
            _pSamples_PaylineWin[7] = GetPhantomSample("SND_wingan8", true);
            _pSamples_PaylineWin[8] = GetPhantomSample("SND_wingan9", true);
            _pSamples_PaylineWin[9] = GetPhantomSample("SND_wingan10", true);

            _pSample_ReelStop = GetPhantomSample("SND_rstop", true);
            _pSample_BonusLanded = GetPhantomSample("SND_bell2", true);
            _pSample_PanelFSEffectA = GetPhantomSample("SND_PanelFSEffectA", true);
            _pSample_TripleHeartBeat = GetPhantomSample("SND_tripleheartbeat", true);
            _pSample_BattyLaugh2 = GetPhantomSample("SND_BattyLaugh2", true);
            _pSample_Respin = GetPhantomSample("SND_respin", true);
            _pSample_Button = GetPhantomSample("SND_button", true);
            _pSample_B2Selection = GetPhantomSample("SND_B2Selection", true);
            // Same key as _pSample_BonusLanded, SND_bell2.
            _pSample_Bell = GetPhantomSample("SND_bell2", true);
            _pSample_TransitionIn = GetPhantomSample("SND_transitionin", true);

            _pSample_MegaSpinsIntro = GetPhantomSample("SND_MegaSpinsIntro", true);
            _pSample_MegaSpinsLoop = GetPhantomSample("SND_megaspinsloop", true);
            _pSample_MegaSpinsEnd = GetPhantomSample("SND_MegaSpinsEnd", true);
            _pSample_OADGraveyardCountUp = GetPhantomSample("SND_OADGraveyardCountUp", true);
            // GraveyardLoop is read from SND_gyarddap and GraveyardWin from SND_gyardwin.
            _pSample_GraveyardLoop = GetPhantomSample("SND_gyarddap", true);
            _pSample_GraveyardWin = GetPhantomSample("SND_gyardwin", true);
            _pSample_FSWin = GetPhantomSample("SND_FSwin", true);
            _pSample_FeatureEnd = GetPhantomSample("SND_featend", true);
            _pSample_WildReveal = GetPhantomSample("SND_WildReveal", true);
            _pSample_WildSelect = GetPhantomSample("SND_wildSelect", true);
            _pSample_FSWait     = GetPhantomSample("SND_fswait", true);
            _pSample_FSWait2 = GetPhantomSample("SND_FSWait2", true);
            _pSample_LightningSmoke = GetPhantomSample("SND_lightningsmoke", true);
            _pSample_Scratch = GetPhantomSample("SND_Scratch", true);

            _pSample_Intro = GetPhantomSample("SND_OhhAhhDractitleFast", true);

            _pSample_CoinWin = GetPhantomSample("SND_CoinWin", true);
            _pSample_BankWin0 = GetPhantomSample("SND_bankwin0", true);
            _pSample_BankWin1 = GetPhantomSample("SND_bankwin1", true);
            _pSample_BankWin2 = GetPhantomSample("SND_bankwin2", true);
            _pSample_Jackpot = GetPhantomSample("SND_jackpot", true);

            ////////////////
            // COORD DATA //
			////////////////
            _coordLoader_Game = GetCoordLoader("OohAahDracula_Coords");

            // / / / / / / / / / / / / / / / / / / / / / / / //
            //      Clip Rect For Character AE Comps         //
            // / / / / / / / / / / / / / / / / / / / / / / / //
            
            for (i = 0; i < 12; i++)
            {
                // Relies on _coordLoader_Game having been fetched from OohAahDracula_Coords just
                // above. Only rows 0 to 11 of the symbol animation grid get a clip rect, all five
                // instances using rect 0, the same rect GetSymbolRect returns; rows 12 to 22
                // receive none.
                for (j = 0; j < 5; j++)
                {
                    _aeComp_SymbolAnims[i][j].CreateRelativeClipRect(_coordLoader_Game.GetRect(0));
                }
            }

            // / / / / / / / / / / / / / / / / / / / / / / / //
            //               Clip Rect For Graves            //
            // / / / / / / / / / / / / / / / / / / / / / / //
            _pRectGraveCoords[0] = new PhantomRect[6];
            // Grave rects are read by descending id: row 0 slot k uses rect 76 minus k, so slot 4
            // is rect 72.
            _pRectGraveCoords[0][0] = _coordLoader_Game.GetRect(76);
            _pRectGraveCoords[0][1] = _coordLoader_Game.GetRect(75);
            _pRectGraveCoords[0][2] = _coordLoader_Game.GetRect(74);
            _pRectGraveCoords[0][3] = _coordLoader_Game.GetRect(73);
            _pRectGraveCoords[0][4] = _coordLoader_Game.GetRect(72);

            _pRectGraveCoords[1] = new PhantomRect[6];
            // Row 1 uses rect 88 minus k across all six slots, so slot 5 is rect 83.
            _pRectGraveCoords[1][0] = _coordLoader_Game.GetRect(88);
            _pRectGraveCoords[1][1] = _coordLoader_Game.GetRect(87);
            _pRectGraveCoords[1][2] = _coordLoader_Game.GetRect(86);
            _pRectGraveCoords[1][3] = _coordLoader_Game.GetRect(85);
            _pRectGraveCoords[1][4] = _coordLoader_Game.GetRect(84);
            _pRectGraveCoords[1][5] = _coordLoader_Game.GetRect(83);

            // / / / / / / / / / / / / / / / / / / / / / / / //
            //           Clip Rect for Gold Graves           //
            // / / / / / / / / / / / / / / / / / / / / / / / //
            _pRectGraveGlowCoords[0] = new PhantomRect[6];
            // Glow rects follow the same descending scheme, row 0 slot k being rect 71 minus k and
            // row 1 slot k rect 82 minus k; for example, row 1 slot 2 is rect 80.
            _pRectGraveGlowCoords[0][0] = _coordLoader_Game.GetRect(71);
            _pRectGraveGlowCoords[0][1] = _coordLoader_Game.GetRect(70);
            _pRectGraveGlowCoords[0][2] = _coordLoader_Game.GetRect(69);
            _pRectGraveGlowCoords[0][3] = _coordLoader_Game.GetRect(68);
            _pRectGraveGlowCoords[0][4] = _coordLoader_Game.GetRect(67);

            _pRectGraveGlowCoords[1] = new PhantomRect[6];
            _pRectGraveGlowCoords[1][0] = _coordLoader_Game.GetRect(82);
            _pRectGraveGlowCoords[1][1] = _coordLoader_Game.GetRect(81);
            _pRectGraveGlowCoords[1][2] = _coordLoader_Game.GetRect(80);
            _pRectGraveGlowCoords[1][3] = _coordLoader_Game.GetRect(79);
            _pRectGraveGlowCoords[1][4] = _coordLoader_Game.GetRect(78);
            _pRectGraveGlowCoords[1][5] = _coordLoader_Game.GetRect(77);

            ///////////////////////
            // MATH CONFIG DATA //
            ///////////////////////
            string str = "OohAahDracula96";
            // The key matches the OohAahDracula96 text queued in InitAssetConfigs, and the result
            // is stored through the base MathLoader field.
            _mathLoader_Game = GetOohAahDraculaMathLoader(str);
		}

        /// <summary>
        /// Builds a new game-specific math loader from the named text asset on every call, passing
        /// true and false as the loader's two flags; if GetTextAsset yields null, reading text
        /// throws NullReferenceException.
        /// </summary>
        public OohAahDraculaMathLoader GetOohAahDraculaMathLoader(string uniqueIdentifier)
        {
            TextAsset textAsset = GetTextAsset(uniqueIdentifier);
            
            OohAahDraculaMathLoader loader = new OohAahDraculaMathLoader(textAsset.text, true, false);
            
            return loader;
        }

        public PhantomSample GetSlotIntroSample()
        {
            // Before InitializeAssets runs, this returns the empty instance from the field
            // initializer rather than null.
            return _pSample_Intro;
        }
        
        public PhantomSample GetReelStopSample()
        {
            // Like the intro accessor, this returns the initializer's empty instance until
            // InitializeAssets replaces it.
            return _pSample_ReelStop;
        }

        public PhantomRect GetSymbolRect()
        {
            // Rect 0 is also the clip rect given to symbol animation rows 0 to 11.
            return _coordLoader_Game.GetRect(0);
        }

        public PhantomRect GetClipRectForReel(int iReelID)
        {
            // Reel ids map to coordinate rects in reverse, rect id equal to 5 minus reel id, so
            // reel 0 gives rect 5 and reel 4 gives rect 1.
            switch(iReelID)
            {
                case 0:
                return _coordLoader_Game.GetRect(5);

                case 1:
                return _coordLoader_Game.GetRect(4);

                case 2:
                return _coordLoader_Game.GetRect(3);

                case 3:
                return _coordLoader_Game.GetRect(2);

                case 4:
                return _coordLoader_Game.GetRect(1);

                default:
                // Any id outside 0 to 4, including negatives, returns default(PhantomRect) instead
                // of throwing.
                return default(PhantomRect);
            }
        }
	}
}
