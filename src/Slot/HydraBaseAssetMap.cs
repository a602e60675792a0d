/*
 * Holds textures, a font, sounds and a coin-spray particle system, loading them in two steps.
 * InitAssetConfigs registers every file to load in one config for the HydraBase.unity3d bundle,
 * including a long set of payline configuration text files. InitializeAssets fetches the loaded
 * assets by the same names and stores them in the public fields. Each name requested in
 * InitializeAssets has to match a registered name, or an entry inside registered JSON data. The
 * payline text files are registered but not read here, and the navigation button arrays are not
 * assigned by this class.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class HydraBaseAssetMap : AssetMap
    {
        /// <summary>
        /// Set in InitializeAssets from "HydraPayline", sized from 64-pixel sides against a 1280 by
        /// 720 screen.
        /// </summary>
        public PhantomTexture paylineDrawable;
        /// <summary>
        /// Set from "SMPHydraWinbox", sized from 128-pixel sides against the same 1280 by 720
        /// screen.
        /// </summary>
        public PhantomTexture payboxDrawable;
        /// <summary>
        /// Set from "SMPHydraSymbolHighlightCorner" and "SMPHydraSymbolHighlightEdge" respectively,
        /// both sized from 64-pixel sides.
        /// </summary>
        public PhantomTexture highlightCorner;
        public PhantomTexture highlightEdge;

        /// <summary>
        /// Both are fetched with GetPhantomTextureFromJSON by the entry names "CheatGreen" and
        /// "CheatRed", which are not registered by name in InitAssetConfigs.
        /// </summary>
        public PhantomTexture cheatFreeSpinsPausedOn;
        public PhantomTexture cheatFreeSpinsPausedOff;

        /// <summary>
        /// pTexture_coloredBox takes the "BlackSquare" JSON entry and pTexture_whiteBox takes the
        /// "WhiteSquare" entry.
        /// </summary>
        public PhantomTexture pTexture_coloredBox;
        public PhantomTexture pTexture_whiteBox;


        /// <summary>
        /// Four elements per button; InitializeAssets assigns none of them, so every element keeps
        /// its default after it runs.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];

        /// <summary>
        /// Built from the "HydraFont" JSON data, with "HydraFont_" passed as the second argument.
        /// </summary>
        public PhantomFont pFont_BaseText;

        public PhantomSample pSample_Click;
        public PhantomSample pSample_help;
        /// <summary>
        /// Three elements each, but InitializeAssets sets only index 1 (helpback, helpexit and
        /// helpforward); indexes 0 and 2 keep their default.
        /// </summary>
        public PhantomSample[] pSample_helpPrevious = new PhantomSample[3];
        public PhantomSample[] pSample_helpReturnToGame = new PhantomSample[3];
        public PhantomSample[] pSample_helpNext = new PhantomSample[3];
        public PhantomSample pSample_MAXBET;
        public PhantomSample pSample_menudown;
        public PhantomSample pSample_menuup;
        public PhantomSample pSample_MouseOver;
        public PhantomSample pSample_reelstop;
        public PhantomSample pSample_SlotButtonPress;
        public PhantomSample pSample_SlotButtonRelease;
        public PhantomSample pSAmple_ZBELL_03a2;
        public PhantomSample pSample_ButtonClick;


        /// <summary>
        /// Created by GetNewParticleSystem from "Coinspray", which InitAssetConfigs registers as a
        /// wrapped NewPhantomParticleSystem.
        /// </summary>
        public NewPhantomParticleSystem pParticle_CoinSpray;

        public HydraBaseAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // The base configs are registered before this one, so this config comes after any they
            // add to assetConfigs.
            base.InitAssetConfigs();

            // Every file below goes into this single config; it is added to assetConfigs only at
            // the end of the method.
            AssetConfig assetConfig = new AssetConfig("HydraBase.unity3d");

            // These four texture names must match the names passed to GetPhantomTexture in
            // InitializeAssets; each uses the same string for both name arguments.
            assetConfig.AddFileToLoad(new AssetData("HydraPayline", "HydraPayline", AssetType.Texture));
            assetConfig.AddFileToLoad(new AssetData("SMPHydraSymbolHighlightCorner", "SMPHydraSymbolHighlightCorner", AssetType.Texture));
            assetConfig.AddFileToLoad(new AssetData("SMPHydraSymbolHighlightEdge", "SMPHydraSymbolHighlightEdge", AssetType.Texture));
            assetConfig.AddFileToLoad(new AssetData("SMPHydraWinbox", "SMPHydraWinbox", AssetType.Texture));


            // Registered as JSON data by name only, unlike the AssetData entries, which also give
            // an asset type.
            assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            assetConfig.AddFileToLoad(new JsonAssetData("HydraFont")); // HydraFont_0, HydraFont_1, ...

            // Registered with the type NewPhantomParticleSystem; InitializeAssets reads it back
            // with GetNewParticleSystem("Coinspray").
            assetConfig.AddFileToLoad(new WrappedAssetData("Coinspray", typeof(NewPhantomParticleSystem)));
            // Each audio name from here down is fetched by the same name with GetPhantomSample in
            // InitializeAssets; helpback, helpexit and helpforward go to index 1 of their arrays.
            assetConfig.AddFileToLoad(new AssetData("Click", "Click", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("help", "help", AssetType.Audio)); // HELP button sound
            assetConfig.AddFileToLoad(new AssetData("helpback", "helpback", AssetType.Audio)); // HELP bal screen previous sound
            assetConfig.AddFileToLoad(new AssetData("helpexit", "helpexit", AssetType.Audio)); // HELP bal screen exit sound
            assetConfig.AddFileToLoad(new AssetData("helpforward", "helpforward", AssetType.Audio)); // HELP bal screen next sound
            assetConfig.AddFileToLoad(new AssetData("MAXBET", "MAXBET", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("menudown", "menudown", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("menuup", "menuup", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("MouseOver", "MouseOver", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("reelstop", "reelstop", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SlotButtonPress", "SlotButtonPress", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SlotButtonRelease", "SlotButtonRelease", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("ZBELL_03a2", "ZBELL_03a2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("Button_Click", "Button_Click", AssetType.Audio));

            // Payline configuration text files are registered with a name and the Text type only,
            // through the two-argument AssetData constructor; InitializeAssets reads none of them.
            assetConfig.AddFileToLoad(new AssetData("AliceCommonPaylineConfig_30Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("BlazingSevensHotShotProgressivePaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("GreatTutPaylineConfiguration", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("HandOfTheDevil_30_PaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("HavanaCubanaHDPaylineConfiguration_40_Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("HotShotProgressivePaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("HydraGPlusFiveByThree_30_PaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("HydraWrapAroundPaylineConfiguration_20Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("NapoleonJosphinePaylineConfiguration_50_Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("OuijaPaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_Colossal", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_ColossalJackpots", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_GPlus5x4", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_LinesDoubleMoneyBurst", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_Lines_5x4", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_100_Lines_DashingDolphins", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_15_ReelIntensity", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_20_Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_20_Lines_AllThatGlitters", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_20_Lines_RainbowRiches", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_25Lines_BettyBoop", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_25Lines_Cheers", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_25_Lines_MCN", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_25_Lines_StarTrek_5x3", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_25_Lines_Titanic", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_5x3_MoonGoddess", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_Bamboozled", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_JungleCats2", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_RoyalSeries", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_30_Lines_GarteZo_EurekaGoldmine", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_5x4_Velranex", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_Blade", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_Blade_5x3", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_GPlusDeluxe_5x3", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_JP", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_JPBP", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_LanternFestival", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_LucysChannelSurfing", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_MayanTreasures", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_MermaidsDream", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_40_Lines_OriginalIP", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50Lines_PawnStars", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_5x4", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_5x4HHSR", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_GPlusDeluxe_5x3", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_GPlus_5x4", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_LadyRobinHood", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_GarteZo_CatsHatsBats", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_WildHuskies", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_50_Lines_WizardSpins", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_60_Lines_MoneyBurst", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_64_Lines_Hammurabi", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_64_Lines_InvadersPlanetMoolah", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_75_Lines_OriginalIPColossal", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_80_Lines_Blade_6x4", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_80_Lines_LanternFestival", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_80_Lines_MermaidsDream", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfiguration_9_SpeedSpins", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfig_20_Lines_RC", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfig_30_OIP2015", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("PaylineConfig_40Lines_ElviviaHotZone", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("QuickHitPlatinumPaylineConfiguration", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("QuickHitProBGFGFPaylineConfiguration", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("VegasHitsPaylineConfig", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("WickedDragonHDPaylineConfiguration", AssetType.Text));
            assetConfig.AddFileToLoad(new AssetData("YahtzeePaylineConfiguration_25_Lines", AssetType.Text));

            // Adding the config last puts every file registered above into it before it joins
            // assetConfigs.
            this.assetConfigs.Add(assetConfig);
        }

        protected override void InitializeAssets()
        {
            //These pixel offsets will be essentially fixed, because the resolution of a slot machine
            // should normally be limited to [1280,720]

            float TEXTURE_DIMENSION_RATIO_X = 1280;
            float TEXTURE_DIMENSION_RATIO_Y = 720;
            // Sizes are pixels divided by the reference resolution: 64 / 1280 = 0.05 wide and 64 /
            // 720 ≈ 0.089 high, passed with the unit rect 0, 0, 1, 1.
            paylineDrawable = this.GetPhantomTexture("HydraPayline",
                                                     64.0f / TEXTURE_DIMENSION_RATIO_X,
                                                     64.0f / TEXTURE_DIMENSION_RATIO_Y,
                                                     new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
            highlightCorner = this.GetPhantomTexture("SMPHydraSymbolHighlightCorner",
                                                     64.0f / TEXTURE_DIMENSION_RATIO_X,
                                                     64.0f / TEXTURE_DIMENSION_RATIO_Y,
                                                     new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
            highlightEdge = this.GetPhantomTexture("SMPHydraSymbolHighlightEdge",
                                                    64.0f / TEXTURE_DIMENSION_RATIO_X,
                                                    64.0f / TEXTURE_DIMENSION_RATIO_Y,
                                                    new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));
            // The win box uses 128-pixel sides: 128 / 1280 = 0.1 wide and 128 / 720 ≈ 0.178 high.
            payboxDrawable = this.GetPhantomTexture("SMPHydraWinbox",
                                                    128.0f / TEXTURE_DIMENSION_RATIO_X,
                                                    128.0f / TEXTURE_DIMENSION_RATIO_Y,
                                                    new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));

            cheatFreeSpinsPausedOn = this.GetPhantomTextureFromJSON("CheatGreen");
            cheatFreeSpinsPausedOff = this.GetPhantomTextureFromJSON("CheatRed");

            pSample_Click = this.GetPhantomSample("Click", true);
            pSample_help = this.GetPhantomSample("help", true);
            // Only element 1 of each three-element array is filled, with the helpback, helpexit
            // and helpforward sounds.
            pSample_helpPrevious[1] = this.GetPhantomSample("helpback", true);
            pSample_helpReturnToGame[1] = this.GetPhantomSample("helpexit", true);
            pSample_helpNext[1] = this.GetPhantomSample("helpforward", true);
            pSample_MAXBET = this.GetPhantomSample("MAXBET", true);
            pSample_menudown = this.GetPhantomSample("menudown", true);
            pSample_menuup = this.GetPhantomSample("menuup", true);
            pSample_MouseOver = this.GetPhantomSample("MouseOver", true);
            pSample_reelstop = this.GetPhantomSample("reelstop", true);
            pSample_SlotButtonPress = this.GetPhantomSample("SlotButtonPress", true);
            pSample_SlotButtonRelease = this.GetPhantomSample("SlotButtonRelease", true);
            pSAmple_ZBELL_03a2 = this.GetPhantomSample("ZBELL_03a2", true);
            pSample_ButtonClick = this.GetPhantomSample("Button_Click", true);

            pTexture_coloredBox = this.GetPhantomTextureFromJSON("BlackSquare");
            pTexture_whiteBox = this.GetPhantomTextureFromJSON("WhiteSquare");

            // Uses the "HydraFont" JSON data registered in InitAssetConfigs, with "HydraFont_" as
            // the second argument.
            pFont_BaseText = GetPhantomFont("HydraFont", "HydraFont_");

            // Fetched last, after the textures, sounds and font; it reads the "Coinspray" entry
            // registered with its particle-system type.
            this.pParticle_CoinSpray = this.GetNewParticleSystem("Coinspray");
        }
    }
}
