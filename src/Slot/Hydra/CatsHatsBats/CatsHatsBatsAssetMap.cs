/*
 * Declares which files one slot game's bundle must load, then hands the loaded files out as
 * ready-to-use fields for other code to read. InitAssetConfigs builds one AssetConfig for
 * "CatsHatsBats.unity3d" and appends it to the inherited assetConfigs list, naming JSON texture
 * groups, text data, After Effects compositions, a particle system and audio clips.
 * InitializeAssets then fetches each item by the same key string and stores it in a public field
 * or array. A key used in InitializeAssets finds its item only if InitAssetConfigs registered it
 * under that same key. Loop bounds in the two methods must also agree, or an array slot gets no
 * sample.
 */
#region

using RENNOTIA.Foundation.Slot.Hydra;

#endregion

namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
    /// <summary>
    /// Most fields stay null until InitializeAssets assigns them. The AE composition fields and the
    /// particle field start as empty instances instead, so reading one early gets an object with no
    /// loaded data rather than null.
    /// </summary>
    public class CatsHatsBatsAssetMap : AssetMap
    {
        /// <summary>
        /// Both come from the text assets registered under the "//Maths" heading and are looked up
        /// by the same key strings.
        /// </summary>
        public CoordLoader   cl_pCoords;
        public MathLoader    ml_pMath;

        /// <summary>
        /// Filled from the block headed "//Alpha Textures" in InitializeAssets.
        /// </summary>
        public PhantomTexture pTexture_FGReelPlate;
        public PhantomTexture pTexture_BatSplatReelPlate;
        public PhantomTexture pTexture_GreyReelFrame;
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_FGReelFrame;

        /// <summary>
        /// Sized 12, 11 and 5 in InitializeAssets. Index i holds the texture whose name ends in i +
        /// 1, so HelpText1 is at index 0.
        /// </summary>
        public PhantomTexture[] pTextures_HelpText;
        public PhantomTexture[] pTextures_HelpSymbol;
        public PhantomTexture[] pTextures_HelpPay;

        public PhantomTexture pTexture_PayTable;
        public PhantomTexture pTexture_GameRules;
        public PhantomTexture pTexture_BatFlapFeature;
        public PhantomTexture pTexture_BatSplatFeature;
        public PhantomTexture pTexture_FreeGames;
        public PhantomTexture pTexture_PayLineTitle;
        public PhantomTexture pTexture_PlusCredits;
        public PhantomTexture pTexture_TallyScreen;
        public PhantomTexture pTexture_CreditText;
        public PhantomTexture pTexture_ReelPlate;
        public PhantomTexture pTexture_BatSplatFeaturePayTable;
        public PhantomTexture pTexture_MajorMeter;
        public PhantomTexture pTexture_MiniMeter;
        public PhantomTexture pTexture_MajorText;
        public PhantomTexture pTexture_MiniText;
        public PhantomTexture pTexture_JackpotText;
        public PhantomTexture pTexture_FGInfo;
        public PhantomTexture pTexture_BaseBackGround;
        public PhantomTexture pTexture_FSBackGround;
        public PhantomTexture pTexture_ClcikToContinue;
        public PhantomTexture pTexture_AceSymbol;
        public PhantomTexture pTexture_CatSymbol;
        public PhantomTexture pTexture_HatSymbol;
        public PhantomTexture pTexture_HouseSymbol;
        public PhantomTexture pTexture_JackOLanternSymbol;
        public PhantomTexture pTexture_JackSymbol;
        public PhantomTexture pTexture_KingSymbol;
        public PhantomTexture pTexture_KnockerSymbol;
        public PhantomTexture pTexture_OwlSymbol;
        public PhantomTexture pTexture_QueenSymbol;
        public PhantomTexture pTexture_TenSymbol;
        public PhantomTexture pTexture_FGAceSymbol;
        public PhantomTexture pTexture_FGCatSymbol;
        public PhantomTexture pTexture_FGHatSymbol;
        public PhantomTexture pTexture_FGJackOLanternSymbol;
        public PhantomTexture pTexture_FGJackSymbol;
        public PhantomTexture pTexture_FGKingSymbol;
        public PhantomTexture pTexture_FGTenSymbol;
        public PhantomTexture pTexture_FGQueenSymbol;
        public PhantomTexture pTexture_GreyAceSymbol;
        public PhantomTexture pTexture_GreyCatSymbol;
        public PhantomTexture pTexture_GreyHatSymbol;
        public PhantomTexture pTexture_GreyJackOLanternSymbol;
        public PhantomTexture pTexture_GreyJackSymbol;
        public PhantomTexture pTexture_GreyKingSymbol;
        public PhantomTexture pTexture_GreyOwlSymbol;
        public PhantomTexture pTexture_GreyQueenSymbol;
        public PhantomTexture pTexture_GreyTenSymbol;

        /// <summary>
        /// Each tile map is built from a string array of texture names. The main one lists eleven
        /// names twice, so it has 22 entries.
        /// </summary>
        public PhantomTileMap pTileMap_MainStaticSymbol;
        public PhantomTileMap pTileMap_FGStaticSymbol;
        public PhantomTileMap pTileMap_GreyStaticSymbol;
        public PhantomTileMap pTileMap_SpiderWebOverlay;

        /// <summary>
        /// Main has 22 entries and FS and Grey have 11, matching the lengths of the name arrays
        /// their tile maps are built from.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Main;
        public AnimatingTileMap[] pAnimTileMap_FS;
        public AnimatingTileMap[] pAnimTileMap_FG;
        public AnimatingTileMap[] pAnimTileMap_Grey;
        public AnimatingTileMap pAnimTileMap_SpiderWeb;

        /// <summary>
        /// All three come from the same "Font1" source and differ only in the prefix string passed
        /// with it.
        /// </summary>
        public PhantomFont pFont_BatCount;
        public PhantomFont pFont_FS;
        public PhantomFont pFont_Tally;
	
        /// <summary>
        /// Index conventions differ between arrays. Win and Gamble start at 0, Bats and
        /// AnotherBatSpin leave slot 0 null, MoreBatSpins fills 0 to 2 and ReelStop holds the
        /// unnumbered clip at 0.
        /// </summary>
        public PhantomSample[] pSamples_Win;
        public PhantomSample[] pSamples_ReelStop;
        public PhantomSample[] pSamples_Gamble;
        public PhantomSample[] pSamples_Bats;
        public PhantomSample[] pSamples_MoreBatSpins;
        public PhantomSample[] pSamples_AnotherBatSpin;

        /// <summary>
        /// Each single clip is fetched by its "SND_" key, which pairs with a lower-case asset name
        /// in InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_SmallSplat;
        public PhantomSample pSample_MiniJackpot;
        public PhantomSample pSample_Majorjackpot;
        public PhantomSample pSample_Lightning;
        public PhantomSample pSample_FeatureIntro;
        public PhantomSample pSample_FeatureTrigger;
        public PhantomSample pSample_EvilLaugh;
        public PhantomSample pSample_BigBatSplat;
        public PhantomSample pSample_BigBatSlide;
        public PhantomSample pSample_Bell;
        public PhantomSample pSample_BatSplatMusic;
        public PhantomSample pSample_AllUp;
        public PhantomSample pSample_CHB_Intro;

        public PhantomSample pSample_BatSplat_Intro;
        public PhantomSample pSample_BatSplat_SymbolSplat;

        // animations
        public AnimatingAEComposition ae_TransitionAECompData = new AnimatingAEComposition();
        /// <summary>
        /// Each of these initial instances is replaced in InitializeAssets by the composition
        /// returned from GetAeComposition under the matching name.
        /// </summary>
        public AnimatingAEComposition ae_SpiderMultiRedAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_SpiderMultiPurpleAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_SpiderMultiGreenAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_SpiderMultiBlueAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_MiniPlusJackpotTallyScreenAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_MiniJackpotTallyScreenAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_MajorJackpotTallyScreenAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_KnockerSymbolAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_HouseSymbolAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_ExtraBatDrawAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BatSplatSymbolAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BatFlapAECompData = new AnimatingAEComposition();
        public AnimatingAEComposition ae_BatFlapTransitionAECompData = new AnimatingAEComposition();
	
        /// <summary>
        /// Replaced by GetNewParticleSystem("Bats") in InitializeAssets. Unlike the compositions,
        /// it is registered without view dimensions.
        /// </summary>
        public NewPhantomParticleSystem pParticle_Bats = new NewPhantomParticleSystem();

        //______________________________________________________
        public CatsHatsBatsAssetMap(Atlas atlas) : base(atlas)
        {
        }

        //______________________________________________________
        protected override void InitAssetConfigs()
        {
            // Runs the inherited configuration before this game's config is built and appended at
            // the end of the method.
            base.InitAssetConfigs();

            // Every file below is added to this one config, which names the bundle file it loads
            // from.
            AssetConfig tConfig = new AssetConfig("CatsHatsBats.unity3d");

            // Registers groups of JSON texture files by prefix and count: five "NonAlpha", two
            // "Alpha" and one "Font". The texture and font lookups in InitializeAssets draw on
            // these groups.
            AssetMapHelper.AddJsonFilesToAssetConfig(tConfig, "NonAlpha", 5);
            AssetMapHelper.AddJsonFilesToAssetConfig(tConfig, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(tConfig, "Font", 1);

            //Maths
            tConfig.AddFileToLoad(new AssetData("CatsHats&BatsCoords", AssetType.Text));
            // Text assets are registered by a single name. InitializeAssets must pass exactly
            // these strings, including the '&' in the coords name, to GetCoordLoader and
            // GetMathLoader.
            tConfig.AddFileToLoad(new AssetData("CatsHatsBats93", AssetType.Text));

            // AEComposition
            tConfig.AddFileToLoad(new WrappedAssetData("TransitionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition is wrapped with viewWidth and viewHeight, so its data is tied to
            // the view size at the moment this config is built.
            tConfig.AddFileToLoad(new WrappedAssetData("SpiderMultiRedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("SpiderMultiPurpleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("SpiderMultiGreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("SpiderMultiBlueAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("MiniPlusJackpotTallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("MiniJackpotTallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("MajorJackpotTallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("KnockerSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("HouseSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("ExtraBatDrawAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("BatSplatSymbolAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("BatFlapAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            tConfig.AddFileToLoad(new WrappedAssetData("BatFlapTransitionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //Particles
            tConfig.AddFileToLoad(new WrappedAssetData("Bats", typeof(NewPhantomParticleSystem)));

            //Sounds
            tConfig.AddFileToLoad(new AssetData("SND_smallbatsplat", "smallbatsplat", AssetType.Audio));
            // In this three-argument form, the first string is the lookup key later passed to
            // GetPhantomSample and the second is the asset's own name.
            tConfig.AddFileToLoad(new AssetData("SND_minijackpot", "minijackpot", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_majorjackpot", "majorjackpot", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_lightning", "lightning", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_featureIntro", "featureIntro", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_feature_trigger", "feature_trigger", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_evillaugh", "evillaugh", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_bigbatsplat", "bigbatsplat", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_bigbatslide", "bigbatslide", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_bell", "bell", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_batsplatmusic", "batsplatmusic", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_allup", "allup", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_more_bat_spins_first", "more_bat_spins_first", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_more_bat_spins_second", "more_bat_spins_second", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_more_bat_spins_third", "more_bat_spins_third", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_another_bat_spin_first", "another_bat_spin_first", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_another_bat_spin_second", "another_bat_spin_second", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_another_bat_spin_third", "another_bat_spin_third", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_CHB_INTRO", "CHB_INTRO", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_BatSplat_Intro", "BatSplat_Intro", AssetType.Audio));
            tConfig.AddFileToLoad(new AssetData("SND_BatSplat_SymbolSplat", "BatSplat_SymbolSplat", AssetType.Audio));

            // Registers win1 to win16 under keys SND_win1 to SND_win16, which is sixteen clips for
            // the sixteen slots of pSamples_Win.
            for(int i = 1; i < 17; i ++)
            {
                tConfig.AddFileToLoad(new AssetData("SND_win" + i, "win" + i, AssetType.Audio));
            }
            // Registers keys SND_bats1 to SND_bats15, fifteen clips in all. InitializeAssets
            // stores them at the same indices 1 to 15.
            for(int i = 1; i < 16; i ++)
            {
                // Only the first clip's asset name drops the "s": key SND_bats1 maps to asset
                // "bat1", while for example key SND_bats2 maps to "bats2". The key keeps the
                // plural, so InitializeAssets can build every key with the same "SND_bats" + i
                // pattern.
                if(i == 1)
                {
                    tConfig.AddFileToLoad(new AssetData("SND_bats" + i, "bat" + i, AssetType.Audio)); //Bug in the name of the key
                }
                else
                {
                    tConfig.AddFileToLoad(new AssetData("SND_bats" + i, "bats" + i, AssetType.Audio));
                }
            }
            
            // The unnumbered reel stop clip becomes index 0 of pSamples_ReelStop, and the numbered
            // ones follow at 1 to 3.
            tConfig.AddFileToLoad(new AssetData("SND_ReelStop", "reel_stop", AssetType.Audio));
            for(int i = 1; i < 4; i ++)
            {
                tConfig.AddFileToLoad(new AssetData("SND_ReelStop_" + i, "reel_stop_" + i, AssetType.Audio));
            }
            // Zero-based loop writing one-based names: i = 0 registers key SND_GambleiWin1 for
            // asset gamble_win1, up to SND_GambleiWin5 for gamble_win5.
            for(int i = 0; i < 5; i ++)
            {
                // The key spells "GambleiWin" while the asset spells "gamble_win".
                // InitializeAssets uses the key spelling.
                tConfig.AddFileToLoad(new AssetData("SND_GambleiWin" + (i + 1), "gamble_win" + (i + 1), AssetType.Audio));
            }

            // Appended only after every file has been added, so this config follows whatever the
            // inherited setup placed in the list.
            assetConfigs.Add(tConfig);
        }

        //______________________________________________________
        protected override void InitializeAssets()
        {
            // Runs the inherited asset setup first. The lookups below rely on the files named in
            // InitAssetConfigs having been loaded.
            base.InitializeAssets();

            //Maths
            cl_pCoords = GetCoordLoader("CatsHats&BatsCoords");
            // The two false arguments are passed as they stand. Their meaning lies in
            // GetMathLoader.
            ml_pMath   = GetMathLoader("CatsHatsBats93", false, false);

            //Fonts
            pFont_BatCount      = GetPhantomFont("Font1", "BatSplatFont_");
            // Field names do not follow the prefixes. pFont_FS takes the "TallyFont_" glyphs and
            // pFont_Tally takes the "JackpotFont_" glyphs.
            pFont_FS   = GetPhantomFont("Font1", "TallyFont_");
            pFont_Tally   = GetPhantomFont("Font1", "JackpotFont_");

            //Non Alpha Textures
            pTexture_PayTable           = GetPhantomTextureFromJSON("PayTable");
            pTexture_FreeGames          = GetPhantomTextureFromJSON("FreeGames");
            pTexture_GameRules          = GetPhantomTextureFromJSON("GameRules");
            pTexture_PayLineTitle       = GetPhantomTextureFromJSON("PayLineTitle");
            pTexture_ReelPlate          = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_BatSplatFeature    = GetPhantomTextureFromJSON("BatSplatFeature");
            pTexture_BatSplatFeaturePayTable    = GetPhantomTextureFromJSON("BatSplatFeaturePayTable");
            pTexture_MajorMeter         = GetPhantomTextureFromJSON("MajorMeter");
            pTexture_MiniMeter          = GetPhantomTextureFromJSON("MiniMeter");
            pTexture_MajorText          = GetPhantomTextureFromJSON("MajorText");
            pTexture_MiniText           = GetPhantomTextureFromJSON("MiniText");
            pTexture_JackpotText        = GetPhantomTextureFromJSON("JackpotText");
            pTexture_FGInfo             = GetPhantomTextureFromJSON("FGInfo");
            // Both background fields load blank symbol textures: BlankSymbol for base play and
            // FGBlankSymbol for the FS field. The texture names differ from the field names.
            pTexture_BaseBackGround     = GetPhantomTextureFromJSON("BlankSymbol");
            pTexture_FSBackGround       = GetPhantomTextureFromJSON("FGBlankSymbol");
            // The field name keeps its spelling, and the texture name is "ClickToContinue".
            pTexture_ClcikToContinue    = GetPhantomTextureFromJSON("ClickToContinue");

            // These lengths must match the loop bounds below and the count of HelpText, HelpSymbol
            // and HelpPay entries in the JSON groups. An extra loop pass would throw, and a
            // missing texture leaves whatever the lookup returns for an unknown name.
            pTextures_HelpText    = new PhantomTexture[12];
            pTextures_HelpSymbol  = new PhantomTexture[11];
            pTextures_HelpPay     = new PhantomTexture[5];
            // Index i gets the name with suffix i + 1. For example, i = 11 loads "HelpText12" into
            // the last slot.
            for(var i = 0; i < 12; i++)
            {
                pTextures_HelpText[i] = GetPhantomTextureFromJSON("HelpText" + (i + 1));
            }
            for(var i = 0; i < 11; i++)
            {
                pTextures_HelpSymbol[i] = GetPhantomTextureFromJSON("HelpSymbol" + (i + 1));
            }
            for(var i = 0; i < 5; i++)
            {
                pTextures_HelpPay[i] = GetPhantomTextureFromJSON("HelpPay" + (i + 1));
            }

            //Alpha Textures
            pTexture_BatFlapFeature = GetPhantomTextureFromJSON("BatFlapFeature");
            // Same JSON lookup as the block above, applied to the textures the comment heads as
            // alpha.
            pTexture_BatSplatReelPlate = GetPhantomTextureFromJSON("BatSplatReelPlate");
            pTexture_CreditText = GetPhantomTextureFromJSON("CreditText");
            pTexture_FGReelPlate = GetPhantomTextureFromJSON("FGReelPlate");
            pTexture_PlusCredits = GetPhantomTextureFromJSON("PlusCredits");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_TallyScreen = GetPhantomTextureFromJSON("TallyScreen");
            pTexture_FGReelFrame = GetPhantomTextureFromJSON("FGReelFrame");
            pTexture_GreyReelFrame = GetPhantomTextureFromJSON("GreyReelFrame");
            
            // The eleven names appear twice, giving 22 positions. Positions 11 to 21 therefore
            // show the same textures as 0 to 10, for example position 14 is "CatSymbol" like
            // position 3.
            string[] mainStaticSymbols = new string[]
            {
                "HouseSymbol", "OwlSymbol", "JackOLanternSymbol", "CatSymbol", "HatSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "KnockerSymbol",
                "HouseSymbol", "OwlSymbol", "JackOLanternSymbol", "CatSymbol", "HatSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol", "KnockerSymbol"
            };
            // Uses FG variants for positions 1 to 9, but keeps the shared "HouseSymbol" and
            // "KnockerSymbol" at positions 0 and 10.
            string[] fgStaticSymbols = new string[]
            {
                "HouseSymbol", "FGOwlSymbol", "FGJackOLanternSymbol", "FGCatSymbol", "FGHatSymbol", "FGAceSymbol", "FGKingSymbol", "FGQueenSymbol", "FGJackSymbol", "FGTenSymbol", "KnockerSymbol"
            };
            // Same layout as the FG list, with Grey variants at positions 1 to 9 and the shared
            // names at 0 and 10.
            string[] greyStaticSymbols = new string[]
            {
                "HouseSymbol", "GreyOwlSymbol", "GreyJackOLanternSymbol", "GreyCatSymbol", "GreyHatSymbol", "GreyAceSymbol", "GreyKingSymbol", "GreyQueenSymbol", "GreyJackSymbol", "GreyTenSymbol", "KnockerSymbol"
            };
            // A single-name array, so the overlay tile map has one entry, which
            // pAnimTileMap_SpiderWeb uses at index 0.
            string[] webOverlay = new string[]{ "SpiderWebOverlay" };

            // AEComposition
            ae_TransitionAECompData = GetAeComposition("TransitionAECompData");
            // The four spider compositions are each fetched and then given identical
            // SetPlaybackInfo arguments. Changing one call leaves the other three as they were.
            ae_SpiderMultiRedAECompData = GetAeComposition("SpiderMultiRedAECompData");
            ae_SpiderMultiRedAECompData.SetPlaybackInfo(0, 33, 16, false, 0, 33, 33);
            ae_SpiderMultiPurpleAECompData = GetAeComposition("SpiderMultiPurpleAECompData");
            ae_SpiderMultiPurpleAECompData.SetPlaybackInfo(0, 33, 16, false, 0, 33, 33);
            ae_SpiderMultiGreenAECompData = GetAeComposition("SpiderMultiGreenAECompData");
            ae_SpiderMultiGreenAECompData.SetPlaybackInfo(0, 33, 16, false, 0, 33, 33);
            ae_SpiderMultiBlueAECompData = GetAeComposition("SpiderMultiBlueAECompData");
            ae_SpiderMultiBlueAECompData.SetPlaybackInfo(0, 33, 16, false, 0, 33, 33);
            // The compositions from here on get no SetPlaybackInfo call, so they keep whatever
            // playback settings GetAeComposition gives them.
            ae_MiniPlusJackpotTallyScreenAECompData = GetAeComposition("MiniPlusJackpotTallyScreenAECompData");
            ae_MiniJackpotTallyScreenAECompData = GetAeComposition("MiniJackpotTallyScreenAECompData");
            ae_MajorJackpotTallyScreenAECompData = GetAeComposition("MajorJackpotTallyScreenAECompData");
            ae_KnockerSymbolAECompData = GetAeComposition("KnockerSymbolAECompData");
            ae_HouseSymbolAECompData = GetAeComposition("HouseSymbolAECompData");
            ae_ExtraBatDrawAECompData = GetAeComposition("ExtraBatDrawAECompData");
            ae_BatSplatSymbolAECompData = GetAeComposition("BatSplatSymbolAECompData");
            ae_BatFlapAECompData = GetAeComposition("BatFlapAECompData");
            ae_BatFlapTransitionAECompData = GetAeComposition("BatFlapTransitionAECompData");

            //Particles
            pParticle_Bats = GetNewParticleSystem("Bats");

            // The tile maps must be built before the animated entries below, which take them as
            // constructor arguments.
            pTileMap_MainStaticSymbol = GetPhantomTileMap(mainStaticSymbols);
            pTileMap_FGStaticSymbol = GetPhantomTileMap(fgStaticSymbols);
            pTileMap_GreyStaticSymbol = GetPhantomTileMap(greyStaticSymbols);
            pTileMap_SpiderWebOverlay = GetPhantomTileMap(webOverlay);

            // Entries at positions 0, 10 and 21 hold HouseSymbol or KnockerSymbol in
            // mainStaticSymbols and get a null tile map with index 0. Every other position at 1 to
            // 9 and 12 to 20 passes the main tile map with its own position as the third argument,
            // for example entry 5 passes 5.
            pAnimTileMap_Main = new AnimatingTileMap[22];
            pAnimTileMap_Main[ 0] = new AnimatingTileMap(null, null, 0, 0, 0, 16);
            pAnimTileMap_Main[ 1] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 1, 0, 0, 16);
            pAnimTileMap_Main[ 2] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 2, 0, 0, 16);
            pAnimTileMap_Main[ 3] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 3, 0, 0, 16);
            pAnimTileMap_Main[ 4] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 4, 0, 0, 16);
            pAnimTileMap_Main[ 5] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 5, 0, 0, 16);
            pAnimTileMap_Main[ 6] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 6, 0, 0, 16);
            pAnimTileMap_Main[ 7] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 7, 0, 0, 16);
            pAnimTileMap_Main[ 8] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 8, 0, 0, 16);
            pAnimTileMap_Main[ 9] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 9, 0, 0, 16);
            pAnimTileMap_Main[10] = new AnimatingTileMap(null, null, 0, 0, 0, 16);
            // Position 11 also holds "HouseSymbol" in mainStaticSymbols. It gets a null tile map
            // but passes 11, not 0.
            pAnimTileMap_Main[11] = new AnimatingTileMap(null, null, 11, 0, 0, 16);
            pAnimTileMap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 12, 0, 0, 16);
            pAnimTileMap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 13, 0, 0, 16);
            pAnimTileMap_Main[14] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 14, 0, 0, 16);
            pAnimTileMap_Main[15] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 15, 0, 0, 16);
            pAnimTileMap_Main[16] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 16, 0, 0, 16);
            pAnimTileMap_Main[17] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 17, 0, 0, 16);
            pAnimTileMap_Main[18] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 18, 0, 0, 16);
            pAnimTileMap_Main[19] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 19, 0, 0, 16);
            pAnimTileMap_Main[20] = new AnimatingTileMap(pTileMap_MainStaticSymbol, null, 20, 0, 0, 16);
            pAnimTileMap_Main[21] = new AnimatingTileMap(null, null, 0, 0, 0, 16);

            // Entries are assigned out of order (10, then 1 to 9, then 0), but all eleven slots
            // end up set. Slots 0 and 10 get a null tile map, matching the shared House and
            // Knocker names at those positions in fgStaticSymbols.
            pAnimTileMap_FS = new AnimatingTileMap[11];
            pAnimTileMap_FS[10] = new AnimatingTileMap(null, null, 0, 0, 0, 16);
            pAnimTileMap_FS[1] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 1, 0, 0, 16);
            pAnimTileMap_FS[2] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 2, 0, 0, 16);
            pAnimTileMap_FS[3] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 3, 0, 0, 16);
            pAnimTileMap_FS[4] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 4, 0, 0, 16);
            pAnimTileMap_FS[5] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 5, 0, 0, 16);
            pAnimTileMap_FS[6] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 6, 0, 0, 16);
            pAnimTileMap_FS[7] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 7, 0, 0, 16);
            pAnimTileMap_FS[8] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 8, 0, 0, 16);
            pAnimTileMap_FS[9] = new AnimatingTileMap(pTileMap_FGStaticSymbol, null, 9, 0, 0, 16);
            pAnimTileMap_FS[0] = new AnimatingTileMap(null, null, 0, 0, 0, 16);

            // Mirrors the FS layout with the grey tile map: a null map at 0 and 10, and the grey
            // map with its own index at 1 to 9.
            pAnimTileMap_Grey = new AnimatingTileMap[11];
            pAnimTileMap_Grey[ 0] = new AnimatingTileMap(null, null, 0, 0, 0, 16);
            pAnimTileMap_Grey[ 1] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 1, 0, 0, 16);
            pAnimTileMap_Grey[ 2] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 2, 0, 0, 16);
            pAnimTileMap_Grey[ 3] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 3, 0, 0, 16);
            pAnimTileMap_Grey[ 4] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 4, 0, 0, 16);
            pAnimTileMap_Grey[ 5] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 5, 0, 0, 16);
            pAnimTileMap_Grey[ 6] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 6, 0, 0, 16);
            pAnimTileMap_Grey[ 7] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 7, 0, 0, 16);
            pAnimTileMap_Grey[ 8] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 8, 0, 0, 16);
            pAnimTileMap_Grey[ 9] = new AnimatingTileMap(pTileMap_GreyStaticSymbol, null, 9, 0, 0, 16);
            pAnimTileMap_Grey[10] = new AnimatingTileMap(null, null, 0, 0, 0, 16);
            
            // Passes the overlay tile map in both of the first two argument positions, unlike the
            // symbol entries, which pass null for the second.
            pAnimTileMap_SpiderWeb = new AnimatingTileMap(pTileMap_SpiderWebOverlay, pTileMap_SpiderWebOverlay, 0, 0, 0, 16);

            //Sounds
            pSamples_Win = new PhantomSample[16];
            // Index i loads key SND_win(i + 1), so index 0 holds win1 and index 15 holds win16.
            // This matches the sixteen keys registered earlier.
            for(var i = 0; i < 16; i++)
            {
                pSamples_Win[i] = GetPhantomSample("SND_win" + (i + 1), true);
            }
            // Allocated with 16 slots but filled only at 1 to 15, so pSamples_Bats[0] stays null
            // and index n holds key SND_bats n.
            pSamples_Bats = new PhantomSample[16];
            for(var i = 1; i < 16; i++)
            {
                pSamples_Bats[i] = GetPhantomSample("SND_bats" + i, true);
            }
            // Index 0 is the unnumbered reel stop clip, and indices 1 to 3 hold reel_stop_1 to
            // reel_stop_3.
            pSamples_ReelStop = new PhantomSample[4];
            pSamples_ReelStop[0] = GetPhantomSample("SND_ReelStop", true);
            for(var i = 1; i < 4; i++)
            {
                pSamples_ReelStop[i] = GetPhantomSample("SND_ReelStop_" + i, true);
            }
            // Same off-by-one mapping as the registration loop: index 0 holds SND_GambleiWin1 and
            // index 4 holds SND_GambleiWin5.
            pSamples_Gamble = new PhantomSample[5];
            for(var i = 0; i < 5; i++)
            {
                pSamples_Gamble[i] = GetPhantomSample("SND_GambleiWin" + (i + 1), true);
            }
            // Four slots, filled at 0 to 2 with the first, second and third clips, so index 3
            // stays null.
            pSamples_MoreBatSpins = new PhantomSample[4];
            pSamples_MoreBatSpins[0] = GetPhantomSample("SND_more_bat_spins_first", true);
            pSamples_MoreBatSpins[1] = GetPhantomSample("SND_more_bat_spins_second", true);
            pSamples_MoreBatSpins[2] = GetPhantomSample("SND_more_bat_spins_third", true);
            // Four slots, filled at 1 to 3 with the first, second and third clips, so index 0
            // stays null. This is one-based, unlike pSamples_MoreBatSpins.
            pSamples_AnotherBatSpin = new PhantomSample[4];
            pSamples_AnotherBatSpin[1] = GetPhantomSample("SND_another_bat_spin_first", true);
            pSamples_AnotherBatSpin[2] = GetPhantomSample("SND_another_bat_spin_second", true);
            pSamples_AnotherBatSpin[3] = GetPhantomSample("SND_another_bat_spin_third", true);
            // Each single clip uses the key from InitAssetConfigs, including the upper-case
            // "SND_CHB_INTRO", and every call passes true for the second argument.
            pSample_SmallSplat = GetPhantomSample("SND_smallbatsplat", true);
            pSample_MiniJackpot = GetPhantomSample("SND_minijackpot", true);
            pSample_Majorjackpot = GetPhantomSample("SND_majorjackpot", true);
            pSample_Lightning = GetPhantomSample("SND_lightning", true);
            pSample_FeatureIntro = GetPhantomSample("SND_featureIntro", true);
            pSample_FeatureTrigger = GetPhantomSample("SND_feature_trigger", true);
            pSample_EvilLaugh = GetPhantomSample("SND_evillaugh", true);
            pSample_BigBatSplat = GetPhantomSample("SND_bigbatsplat", true);
            pSample_BigBatSlide = GetPhantomSample("SND_bigbatslide", true);
            pSample_Bell = GetPhantomSample("SND_bell", true);
            pSample_BatSplatMusic = GetPhantomSample("SND_batsplatmusic", true);
            pSample_AllUp = GetPhantomSample("SND_allup", true);
            pSample_CHB_Intro = GetPhantomSample("SND_CHB_INTRO", true);

            // BatSplat
            pSample_BatSplat_Intro = GetPhantomSample("SND_BatSplat_Intro", true);
            // These last two clips were registered individually near the end of the audio block in
            // InitAssetConfigs.
            pSample_BatSplat_SymbolSplat = GetPhantomSample("SND_BatSplat_SymbolSplat", true);


        } // InitializeAssets
    } // CatsHatsBatsAssetMap
} // RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
