/*
 * Declares the textures, tile maps, animations, particle systems, fonts, sounds and loaders that
 * Rainbow Riches game code reads, and fills them in two overridden phases. InitAssetConfigs
 * registers one bundle config that lists the atlas JSON groups, the math and coordinate text
 * files, and each sound, particle system and After Effects composition by key. InitializeAssets
 * later fetches each asset by the same string and stores it in a field. The two phases have to
 * agree, since a Setup method can only find a key the config phase registered. Textures, tile maps
 * and fonts have no entry of their own here, so they rest on the registered atlas files. Within
 * InitializeAssets the tile maps are built before the symbol animations that reuse them.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.RainbowRiches
{
    public class RainbowRichesAssetMap : AssetMap
    {
        #region Asset Settings *************************
        /// <summary>
        /// File counts passed to AssetMapHelper.AddJsonFilesToAssetConfig, one per atlas group: 1
        /// for Alpha, 4 for NonAlpha and 1 for Fonts.
        /// </summary>
        private const int BUNDLE_COUNT_ALPHA = 1;
        private const int BUNDLE_COUNT_NONALPHA = 4;
        private const int BUNDLE_COUNT_FONTS = 1;
        /// <summary>
        /// Keys of the math and coordinate text assets. The same constants are used to register
        /// them in InitAssetConfigs and to fetch them in SetupLoaders, so the two sides stay in
        /// step when a name changes.
        /// </summary>
        private const string BUNDLE_FILE_MATH = "RainbowRiches96";
        private const string BUNDLE_FILE_COORDS = "RainbowRichesHDUnityScreenCoords";
        /// <summary>
        /// Both loaders are assigned only in SetupLoaders.
        /// </summary>
        public CoordLoader coordLoader;
        public MathLoader mathLoader;
        /// <summary>
        /// Every texture field is assigned only in SetupTextures, from the atlas image with the key
        /// given there. That key is not always the field name.
        /// </summary>
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_Paylines;
        public PhantomTexture pTexture_BaseBackground2;
        public PhantomTexture pTexture_BonusTally;
        public PhantomTexture pTexture_PickMe;
        public PhantomTexture pTexture_BlkUnderlay;
        public PhantomTexture pTexture_LepBonus_FlareGold;
        public PhantomTexture pTexture_LepDanceStill;
        public PhantomTexture pTexture_LepGraphic;
        public PhantomTexture pTexture_LepSymbol;
        public PhantomTexture pTexture_StepsText;
        public PhantomTexture pTexture_RainbowRdBkg;
        public PhantomTexture pTexture_Wheel;
        public PhantomTexture pTexture_WheelBase;
        public PhantomTexture pTexture_PotBronze;
        public PhantomTexture pTexture_PotGold;
        public PhantomTexture pTexture_PotsBonusBkg;
        public PhantomTexture pTexture_PotSilver;
        public PhantomTexture pTexture_RockCoverUp;
        public PhantomTexture pTexture_HelpLogo;
        public PhantomTexture pTexture_HelpSymbolPaysLine01;
        public PhantomTexture pTexture_HelpSymbolPaysLine02;
        public PhantomTexture pTexture_HelpPageBkg;
        public PhantomTexture pTexture_HelpPage01Heading;
        public PhantomTexture pTexture_HelpPage01LastLine;
        public PhantomTexture pTexture_HelpPage01Line01;
        public PhantomTexture pTexture_HelpPage02Heading;
        public PhantomTexture pTexture_HelpPage02Info;
        public PhantomTexture pTexture_HelpPage03Heading;
        public PhantomTexture pTexture_HelpPage03Line01;
        public PhantomTexture pTexture_HelpPage03Line02;
        public PhantomTexture pTexture_HelpPage03Line03;
        public PhantomTexture pTexture_HelpPage03Line04;
        public PhantomTexture pTexture_HelpPage04Heading;
        public PhantomTexture pTexture_HelpPage04Line01;
        public PhantomTexture pTexture_HelpPage04Info;
        public PhantomTexture pTexture_HelpPage05Heading;
        public PhantomTexture pTexture_HelpPage05Line01;
        
        /// <summary>
        /// Each composition is registered in AddAECompsToConfig with the view size and fetched by
        /// the same name in SetupAEComps.
        /// </summary>
        public AnimatingAEComposition aeComp_LepBonusAfterEffectsCompAECompData;
        public AnimatingAEComposition aeComp_PotGlowAECompData;
        public AnimatingAEComposition aeComp_RainbowBnsAnimAECompData;
        public AnimatingAEComposition aeComp_RRichesBonusAnimAECompData;
        public AnimatingAEComposition aeComp_WildAnimAECompData;
        
        /// <summary>
        /// Built by GetAnimatingTileMap from a numbered set of frame names.
        /// </summary>
        public AnimatingTileMap pAnim_PotsEffect;
        public AnimatingTileMap pAnim_RRStartbutton;
        /// <summary>
        /// One animation per reel symbol, indexed in the order of GetSymbolStringArray; filled in
        /// SetupSymbols.
        /// </summary>
        public AnimatingTileMap[] pAnims_Symbols;

        /// <summary>
        /// Five systems per family, fetched under the keys "RRichesBonus_0" to "RRichesBonus_4" and
        /// "WellSymbol_0" to "WellSymbol_4".
        /// </summary>
        public NewPhantomParticleSystem[] pSystems_RRichesBonus;
        public NewPhantomParticleSystem[] pSystems_WishingWell;
        public NewPhantomParticleSystem pSystem_TransParticle;
        public NewPhantomParticleSystem pSystem_LepSymbolSparks;

        /// <summary>
        /// All four fonts are fetched from "Fonts1" and told apart by the name prefix passed with
        /// it.
        /// </summary>
        public PhantomFont pFont_PickMeFont;
        public PhantomFont pFont_RoadToRichesGreen;
        public PhantomFont pFont_RoadToRichesRed;
        public PhantomFont pFont_TallyFont;

        /// <summary>
        /// Private source maps, used only to build the symbol animations in SetupSymbols.
        /// </summary>
        PhantomTileMap pTile_Symbols;
        PhantomTileMap pTile_LepAlpha;

        /// <summary>
        /// Each sample's key is "SND_" plus its sound name. A new sound needs an entry in
        /// AddSoundsToConfig, a line in SetupSounds and a field here, all using the same key.
        /// </summary>
        public PhantomSample pSample_bank;
        public PhantomSample pSample_bank_add;
        public PhantomSample pSample_button_press;
        public PhantomSample pSample_credit_in;
        public PhantomSample pSample_fairy_transition_Short;
        public PhantomSample pSample_fairy_transition;
        public PhantomSample pSample_leprechaun_whoop;
        public PhantomSample pSample_pog_Theme;
        public PhantomSample pSample_reel_Land;
        public PhantomSample pSample_reel_Spin;
        public PhantomSample pSample_rr_Announce;
        public PhantomSample pSample_rr_Announced;
        public PhantomSample pSample_rr_Scatter;
        public PhantomSample pSample_rr_Start;
        public PhantomSample pSample_rr_Theme;
        public PhantomSample pSample_rr_Trail_Collect;
        public PhantomSample pSample_rr_Trail_Update;
        public PhantomSample pSample_rr_Trail_Win;
        public PhantomSample pSample_rr_Wheelspin;
        public PhantomSample pSample_Scatter_2;
        public PhantomSample pSample_Scatter_3;
        public PhantomSample pSample_Scatter_4;
        public PhantomSample pSample_Sparkle_expolsion;
        public PhantomSample pSample_win_announce;
        public PhantomSample pSample_win_line;
        public PhantomSample pSample_ww_Finish;
        public PhantomSample pSample_ww_Loop;
        public PhantomSample pSample_ww_Reveal;
        #endregion
        
        #region AssetConfig Setup *******************
        /// <summary>
        /// Only hands the atlas to the base class. All registration and lookup happen in the two
        /// overridden init methods.
        /// </summary>
        public RainbowRichesAssetMap(Atlas atlas) : base( atlas ) 
        {
            
        }
        
        /// <summary>
        /// Builds the single config for "RainbowRiches.unity3d" and appends it to assetConfigs.
        /// base.InitAssetConfigs runs first, so anything it adds to that list comes before this
        /// bundle.
        /// </summary>
        protected override void InitAssetConfigs() 
        {
            base.InitAssetConfigs();
            
            AssetConfig bundleConfig = new AssetConfig("RainbowRiches.unity3d");
            
            // Atlases
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleConfig, "Alpha", BUNDLE_COUNT_ALPHA);
            // Each call passes a group name and its file count from the constants above to
            // AssetMapHelper, which adds that group's JSON files to the same bundle config.
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleConfig, "NonAlpha", BUNDLE_COUNT_NONALPHA);
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleConfig, "Fonts", BUNDLE_COUNT_FONTS);

            // Math and Coords Text
            bundleConfig.AddFileToLoad( new AssetData(BUNDLE_FILE_MATH, AssetType.Text) );
            // Registered as text so that SetupLoaders can build the math and coordinate loaders
            // from them under the same keys.
            bundleConfig.AddFileToLoad( new AssetData(BUNDLE_FILE_COORDS, AssetType.Text) );

            // These helpers add the sound, particle and composition entries. Every key they add is
            // fetched again, by the same string, in the matching Setup method.
            AddSoundsToConfig(bundleConfig);
            AddParticlesToConfig(bundleConfig);
            AddAECompsToConfig(bundleConfig);

            // The config is appended only once its file list is complete.
            assetConfigs.Add( bundleConfig );
        }
        
        #endregion
        
        #region AssetManager Setup ********************

        /// <summary>
        /// Runs after base.InitializeAssets and calls the Setup methods in a fixed order. Each
        /// Setup method assigns its fields by fetching assets under the keys registered in
        /// InitAssetConfigs.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            SetupLoaders();
            SetupTextures();
            // SetupTileMaps must run before SetupSymbols. Before this call pTile_Symbols and
            // pTile_LepAlpha are still unassigned, and SetupSymbols passes them to every symbol
            // animation.
            SetupTileMaps();
            SetupAnimatedTileMaps();
            SetupSymbols();
            SetupFonts();
            SetupAEComps();
            SetupParticles();
            SetupSounds();
        }

        private void SetupLoaders()
        {
            // Fetched by the same constant used to register the math text. The two false flags are
            // forwarded as they are.
            mathLoader = GetMathLoader( BUNDLE_FILE_MATH, false, false );
            coordLoader = GetCoordLoader( BUNDLE_FILE_COORDS );
        }

        private void SetupTextures()
        {
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_BaseBackground2 = GetPhantomTextureFromJSON("BaseBackground2");
            pTexture_StepsText = GetPhantomTextureFromJSON("StepsText");
            // Here the field and the key differ: the tally texture is stored under
            // "PotsTallyScreen". Likewise pTexture_LepDanceStill comes from "LepDanceFinalFrame".
            pTexture_BonusTally = GetPhantomTextureFromJSON("PotsTallyScreen");
            pTexture_PickMe = GetPhantomTextureFromJSON("PickMe");
            pTexture_BlkUnderlay = GetPhantomTextureFromJSON("BlkUnderlay");
            pTexture_LepBonus_FlareGold = GetPhantomTextureFromJSON("LepBonus_FlareGold");
            pTexture_LepDanceStill = GetPhantomTextureFromJSON("LepDanceFinalFrame");
            pTexture_LepGraphic = GetPhantomTextureFromJSON("LepGraphic");
            pTexture_LepSymbol = GetPhantomTextureFromJSON("LepSymbol");
            pTexture_RainbowRdBkg = GetPhantomTextureFromJSON("RainbowRdBkg");
            pTexture_Wheel = GetPhantomTextureFromJSON("Wheel");
            pTexture_WheelBase = GetPhantomTextureFromJSON("WheelBase");
            pTexture_PotBronze = GetPhantomTextureFromJSON("PotBronze");
            pTexture_PotGold = GetPhantomTextureFromJSON("PotGold");
            pTexture_PotsBonusBkg = GetPhantomTextureFromJSON("PotsBonusBkg");
            pTexture_PotSilver = GetPhantomTextureFromJSON("PotSilver");
            pTexture_RockCoverUp = GetPhantomTextureFromJSON("RockCoverUp");
            
            //-------------------------------------
            //Help Textures
            pTexture_Paylines = GetPhantomTextureFromJSON("Paylines");
            // The help textures use keys without the Help prefix the fields carry. For example,
            // pTexture_HelpLogo is loaded from "Logo" and pTexture_HelpPage01Heading from
            // "Page01Heading".
            pTexture_HelpLogo = GetPhantomTextureFromJSON("Logo");
            pTexture_HelpSymbolPaysLine01 = GetPhantomTextureFromJSON("SymbolPaysLine01");
            pTexture_HelpSymbolPaysLine02 = GetPhantomTextureFromJSON("SymbolPaysLine02");
            pTexture_HelpPageBkg = GetPhantomTextureFromJSON("HelpPageBkg");
            pTexture_HelpPage01Heading = GetPhantomTextureFromJSON("Page01Heading");
            pTexture_HelpPage01LastLine = GetPhantomTextureFromJSON("Page01LastLine");
            pTexture_HelpPage01Line01 = GetPhantomTextureFromJSON("Page01Line01");
            pTexture_HelpPage02Heading = GetPhantomTextureFromJSON("Page02Heading");
            pTexture_HelpPage02Info = GetPhantomTextureFromJSON("Page02Info");
            pTexture_HelpPage03Heading = GetPhantomTextureFromJSON("Page03Heading");
            pTexture_HelpPage03Line01 = GetPhantomTextureFromJSON("Page03Line01");
            pTexture_HelpPage03Line02 = GetPhantomTextureFromJSON("Page03Line02");
            pTexture_HelpPage03Line03 = GetPhantomTextureFromJSON("Page03Line03");
            pTexture_HelpPage03Line04 = GetPhantomTextureFromJSON("Page03Line04");
            pTexture_HelpPage04Heading = GetPhantomTextureFromJSON("Page04Heading");
            pTexture_HelpPage04Line01 = GetPhantomTextureFromJSON("Page04Line01");
            pTexture_HelpPage04Info = GetPhantomTextureFromJSON("Page04Info");
            pTexture_HelpPage05Heading = GetPhantomTextureFromJSON("Page05Heading");
            pTexture_HelpPage05Line01 = GetPhantomTextureFromJSON("Page05Line01");
        }

        private void SetupTileMaps()
        {
            // The symbols map is built from the ten names of GetSymbolStringArray, and
            // SetupSymbols addresses it by position, so that array's order decides which tile each
            // symbol index uses. The LepAlpha map is built from the single name "LepSymbol".
            pTile_Symbols = GetPhantomTileMap( GetSymbolStringArray() );
            pTile_LepAlpha = GetPhantomTileMap( new string[] { "LepSymbol" } );
        }
        
        private void SetupAnimatedTileMaps()
        {
            // Example: "PotsEffect" with size 3 asks for 3 names under the "PotsEffect_" prefix
            // and passes 0 and 2 with speed 8.0 to the animation. The start button uses size 2,
            // which gives 0 and 1, at speed 4.0.
            pAnim_PotsEffect = GetAnimatingTileMap("PotsEffect", 3, 8.0f);
            pAnim_RRStartbutton = GetAnimatingTileMap("RRStartbutton", 2, 4.0f);
        }

        private void SetupSymbols()
        {
            // Ten slots, one per name in GetSymbolStringArray. Changing the symbol count means
            // changing this length, the loop bound below and that array together.
            pAnims_Symbols = new AnimatingTileMap[10];

            // Slot 7, the position of "LepSymbol" in the symbol list, is filled first from the
            // separate LepAlpha map. That map was built from one name, so index 0 is passed for
            // all three index arguments.
            pAnims_Symbols[7] = new AnimatingTileMap(pTile_LepAlpha, pTile_LepAlpha, 0, 0, 0, 16.0f);
            

            // Fills every other slot from the shared symbols map, passing i for all three index
            // arguments. The null check keeps slot 7 from being overwritten by the shared map's
            // entry.
            for( int i = 0; i < 10; i++ )
            {
                if( pAnims_Symbols[i] == null )
                {
                    pAnims_Symbols[i] = new AnimatingTileMap( pTile_Symbols, pTile_Symbols, i, i, i, 16f );
                }
            }
        }
        
        
        private void SetupSounds()
        {
            
            
            // Each key here has to match one registered in AddSoundsToConfig. The same true flag
            // is passed for every sample.
            pSample_bank = GetPhantomSample("SND_bank", true);
            pSample_bank_add = GetPhantomSample("SND_bank_add", true);
            pSample_button_press = GetPhantomSample("SND_button_press", true);
            pSample_credit_in = GetPhantomSample("SND_credit_in", true);
            // pSample_fairy_transition_Short is fetched under the "SND_fairy_transition_NEW" key,
            // not under a "_Short" key.
            pSample_fairy_transition_Short = GetPhantomSample("SND_fairy_transition_NEW", true);
            pSample_fairy_transition = GetPhantomSample("SND_fairy_transition", true);
            pSample_leprechaun_whoop = GetPhantomSample("SND_leprechaun_whoop", true);
            pSample_pog_Theme = GetPhantomSample("SND_pog_Theme", true);
            pSample_reel_Land = GetPhantomSample("SND_reel_Land", true);
            pSample_reel_Spin = GetPhantomSample("SND_reel_Spin", true);
            pSample_rr_Announce = GetPhantomSample("SND_rr_Announce", true);
            pSample_rr_Announced = GetPhantomSample("SND_rr_Announced", true);
            pSample_rr_Scatter = GetPhantomSample("SND_rr_Scatter", true);
            pSample_rr_Start = GetPhantomSample("SND_rr_Start", true);
            pSample_rr_Theme = GetPhantomSample("SND_rr_Theme", true);
            pSample_rr_Trail_Collect = GetPhantomSample("SND_rr_Trail_Collect", true);
            pSample_rr_Trail_Update = GetPhantomSample("SND_rr_Trail_Update", true);
            pSample_rr_Trail_Win = GetPhantomSample("SND_rr_Trail_Win", true);
            pSample_rr_Wheelspin = GetPhantomSample("SND_rr_Wheelspin", true);
            pSample_Scatter_2 = GetPhantomSample("SND_Scatter_2", true);
            pSample_Scatter_3 = GetPhantomSample("SND_Scatter_3", true);
            pSample_Scatter_4 = GetPhantomSample("SND_Scatter_4", true);
            pSample_Sparkle_expolsion = GetPhantomSample("SND_Sparkle_expolsion", true);
            pSample_win_announce = GetPhantomSample("SND_win_announce", true);
            pSample_win_line = GetPhantomSample("SND_win_line", true);
            pSample_ww_Finish = GetPhantomSample("SND_ww_Finish", true);
            pSample_ww_Loop = GetPhantomSample("SND_ww_Loop", true);
            pSample_ww_Reveal = GetPhantomSample("SND_ww_Reveal", true);
        }

        private void SetupFonts()
        {
            // The prefix strings end in an underscore and are passed together with the "Fonts1"
            // name.
            pFont_PickMeFont = GetPhantomFont( "Fonts1", "PickMeFont_" );
            pFont_RoadToRichesGreen = GetPhantomFont( "Fonts1", "RoadToRichesGreen_" );
            pFont_RoadToRichesRed = GetPhantomFont( "Fonts1", "RoadToRichesRed_" );
            pFont_TallyFont = GetPhantomFont( "Fonts1", "TallyFont_" );
        
        }
        
        private void SetupAEComps()
        {
            aeComp_LepBonusAfterEffectsCompAECompData = GetAeComposition("LepBonusAfterEffectsCompAECompData");
            aeComp_PotGlowAECompData = GetAeComposition("PotGlowAECompData");
            aeComp_RainbowBnsAnimAECompData = GetAeComposition("RainbowBnsAnimAECompData");
            aeComp_RRichesBonusAnimAECompData = GetAeComposition("RRichesBonusAnimAECompData");
            aeComp_WildAnimAECompData = GetAeComposition("WildAnimAECompData");

            // Only the pot glow composition has its loop flag set here. The other four keep
            // whatever setting GetAeComposition gives them.
            aeComp_PotGlowAECompData.SetLoopFlag (true);
        }
        
        private void SetupParticles()
        {
            // The array lengths and the loop bound of 5 match the five numbered keys per family
            // added in AddParticlesToConfig, so those loops have to change together.
            pSystems_RRichesBonus = new NewPhantomParticleSystem[5];
            pSystems_WishingWell = new NewPhantomParticleSystem[5];
            
            for( int i = 0; i < 5; i++ )
            {
                pSystems_RRichesBonus[i] = GetNewParticleSystem("RRichesBonus_"+i );
                pSystems_WishingWell[i] = GetNewParticleSystem("WellSymbol_"+i );
            }
            
            pSystem_TransParticle = GetNewParticleSystem("TransParticle");
            pSystem_LepSymbolSparks = GetNewParticleSystem("LepSymbolSparks");
        }
        
        /// <summary>
        /// Registers ten numbered entries, five per family, each carrying the family name as its
        /// second argument. It then registers two single systems by name and type only.
        /// </summary>
        private void AddParticlesToConfig( AssetConfig assetConfigFromBundle )
        {
            for( int i = 0; i < 5; i++ )
            {
                assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "RRichesBonus_" + i, "RRichesBonus", typeof(NewPhantomParticleSystem) ) );
                assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "WellSymbol_" + i, "WellSymbol", typeof(NewPhantomParticleSystem) ) );
            }
            

            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "TransParticle", typeof(NewPhantomParticleSystem) ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "LepSymbolSparks", typeof(NewPhantomParticleSystem) ) );
        }
        
        private void AddAECompsToConfig( AssetConfig assetConfigFromBundle )
        {
            
            // Each composition is registered with the values viewWidth and viewHeight hold when
            // InitAssetConfigs runs.
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "LepBonusAfterEffectsCompAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "PotGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "RainbowBnsAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "RRichesBonusAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
            assetConfigFromBundle.AddFileToLoad( new WrappedAssetData( "WildAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight ) );
        }

        private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
        {
            // Each entry pairs the lookup key, which has the SND_ prefix, with the same name
            // without that prefix. SetupSounds fetches each sound by the prefixed key.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_bank", "bank", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_bank_add", "bank_add", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_button_press", "button_press", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_credit_in", "credit_in", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fairy_transition_NEW", "fairy_transition_NEW", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_fairy_transition", "fairy_transition", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_leprechaun_whoop", "leprechaun_whoop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_pog_Theme", "pog_Theme", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_reel_Land", "reel_Land", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_reel_Spin", "reel_Spin", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Announce", "rr_Announce", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Announced", "rr_Announced", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Scatter", "rr_Scatter", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Start", "rr_Start", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Theme", "rr_Theme", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Trail_Collect", "rr_Trail_Collect", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Trail_Update", "rr_Trail_Update", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Trail_Win", "rr_Trail_Win", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rr_Wheelspin", "rr_Wheelspin", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Scatter_2", "Scatter_2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Scatter_3", "Scatter_3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Scatter_4", "Scatter_4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Sparkle_expolsion", "Sparkle_expolsion", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_win_announce", "win_announce", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_win_line", "win_line", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ww_Finish", "ww_Finish", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ww_Loop", "ww_Loop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ww_Reveal", "ww_Reveal", AssetType.Audio));
        }


        /// <summary>
        /// Gets a name array for the prefix assetName + "_" and the given size from AssetMapHelper,
        /// and builds one tile map from it. It then wraps that map in an animation, passing 0 and
        /// size - 1 with animSpeed.
        /// </summary>
        private AnimatingTileMap GetAnimatingTileMap(string assetName, int size, float animSpeed)
        {
            string[] tileMapNames = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);

            PhantomTileMap phantomTileMap = GetPhantomTileMap( tileMapNames );

            AnimatingTileMap animatingTileMap = new AnimatingTileMap( phantomTileMap, 0, size - 1, animSpeed );

            return animatingTileMap;
        }

        /// <summary>
        /// Builds its names the same way as GetAnimatingTileMap, but returns the plain tile map
        /// without an animation around it.
        /// </summary>
        private PhantomTileMap SetupPhantomTileMap(string assetName, int size)
        {
            string[] tileMapNames = AssetMapHelper.CreateStringArrayForAsset(assetName + "_", size);

            return GetPhantomTileMap( tileMapNames );
        }
        
        /// <summary>
        /// Returns a new array on each call. Its positions are the symbol indices used by
        /// SetupSymbols: 0 is "WildSymbol", 7 is "LepSymbol" and 9 is "RainRichesSymbol".
        /// </summary>
        private string[] GetSymbolStringArray()
        {
            return new string[] { "WildSymbol", "AceSymbol", "KingSymbol", "QueenSymbol", "JackSymbol", "TenSymbol",
                "GoldBonusSymbol", "LepSymbol", "PickEmSymbol", "RainRichesSymbol"  };
        }

		#endregion
    }
}
