/*
 * Loads the art for the colossal jackpot slot screen and holds it in public fields.
 * InitAssetConfigs registers one bundle, "HydraColossalJackpots.unity3d", with three texture data
 * files, a font file, two particle systems and a screen-coordinate text file. InitializeAssets
 * then takes single textures, tile maps, fonts, particle systems and the coordinate loader out of
 * the loaded data and stores each in a field. The fonts, particles and coordinate loader are
 * fetched by the same strings registered in InitAssetConfigs, so renaming one side means renaming
 * the other. The fields are filled only by InitializeAssets, so they hold null, array slots
 * included, until it has run.
 */
using SS=RENNOTIA.Foundation;
using SS2=RENNOTIA.Foundation.Slot;
using SS3=RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Jackpot {
    public class HydraColossalJackpotsGraphicsAssetMap : AssetMap {
        /// <summary>
        /// Four slots, filled from "BigWinBeams_01" to "_04" in InitializeAssets. The array must
        /// keep at least four slots or those assignments throw.
        /// </summary>
        public PhantomTexture[] pTexture_LightBeams = new PhantomTexture[4];
        /// <summary>
        /// Uses the same four-slot layout as pTexture_LightBeams, filled from "BigWinGlow_01" to
        /// "_04".
        /// </summary>
        public PhantomTexture[] pTexture_WinMeterGlow = new PhantomTexture[4];
        public PhantomTexture pTexture_WinMeterFlash;
        public PhantomTexture pTexture_BigWinMeter;
        public PhantomTexture pTexture_HeatMeter;
        public PhantomTexture pTexture_WinstackPaysTexture;
        public PhantomTexture pTexture_NormalGridOverlay;
        public PhantomTexture pTexture_ColossalGridOverlay;
        public PhantomTexture pTexture_MainMiniReelGrid;
        public PhantomTexture pTexture_ColossalMiniReelGrid;
        public PhantomTexture pTexture_BonusPays;
        public PhantomTexture pTexture_ScatterPays;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_BonusTriggered;
        public PhantomTexture pTexture_TouchToStartBonus;

        /// <summary>
        /// Tile maps built from the frame-name lists in InitializeAssets. The two anticipation maps
        /// also feed the animating tile maps below.
        /// </summary>
        public PhantomTileMap pTileMap_MiniReelTexts;
        public PhantomTileMap pTileMap_NormalAnticipation;
        public PhantomTileMap pTileMap_ColossalAnticipation;
        public AnimatingTileMap pAnimTileMap_NormalAnticipation;
        public AnimatingTileMap pAnimTileMap_ColossalAnticipation;

        public PhantomFont pFont_WinstackFont;
        public PhantomFont pFont_MiniReelFont;
        public PhantomFont pFont_Meter;
        public PhantomFont pFont_BigWinFont;
        public PhantomFont pFont_MessageBarFont;

        public NewPhantomParticleSystem pParticle_CoinSpray;
        public NewPhantomParticleSystem pParticle_Jewels;

        /// <summary>
        /// Built from the "ColossalBladeBaseUNITY_ScreenCoords" text file registered in
        /// InitAssetConfigs.
        /// </summary>
        public CoordLoader coordLoader_HydraColossalJackpots;

        public HydraColossalJackpotsGraphicsAssetMap(Atlas atlas) : base(atlas) {

        }

        protected override void InitAssetConfigs() {
            // The base registrations run first, and this method then appends its own bundle
            // config.
            base.InitAssetConfigs();

            int iLoop;

            // Add the main graphic
            AssetConfig pAssetConfig = new AssetConfig("HydraColossalJackpots.unity3d");

            // Textures
            for (iLoop = 0; iLoop < 3; iLoop++) {
                // iLoop runs from 0 to 2, so the names added are "AlphaAssets1", "AlphaAssets2"
                // and "AlphaAssets3".
                pAssetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + (iLoop + 1).ToString()));
            }

            // Fonts
            pAssetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

            // Particles
            pAssetConfig.AddFileToLoad(new WrappedAssetData("BladeCoinspray", typeof(NewPhantomParticleSystem)));
            // Both particle entries carry typeof(NewPhantomParticleSystem), and InitializeAssets
            // fetches them back by these exact names.
            pAssetConfig.AddFileToLoad(new WrappedAssetData("BladeJewels", typeof(NewPhantomParticleSystem)));

            // Graphics text - Text
            pAssetConfig.AddFileToLoad(new AssetData("ColossalBladeBaseUNITY_ScreenCoords", AssetType.Text));

            // Every file above is attached to this one config, which is added once, after all its
            // files are set.
            assetConfigs.Add(pAssetConfig);
        }

        protected override void InitializeAssets() {
            // Frame-name lists for the tile maps. Each name is handed to GetPhantomTileMap in the
            // order written here.
            string[] strArr_MiniReelTexts = new string[] { "MiniReelText_01", "MiniReelText_02", "MiniReelText_03" };
            string[] strArr_NormalAnticipation = new string[] { "MainAnticipation_01", "MainAnticipation_02" };
            string[] strArr_ColossalAnticipation = new string[] { "ColossalAnticipation_01", "ColossalAnticipation_01" };

            pTexture_LightBeams[0] = GetPhantomTextureFromJSON("BigWinBeams_01");
            pTexture_LightBeams[1] = GetPhantomTextureFromJSON("BigWinBeams_02");
            pTexture_LightBeams[2] = GetPhantomTextureFromJSON("BigWinBeams_03");
            pTexture_LightBeams[3] = GetPhantomTextureFromJSON("BigWinBeams_04");

            pTexture_WinMeterGlow[0] = GetPhantomTextureFromJSON("BigWinGlow_01");
            pTexture_WinMeterGlow[1] = GetPhantomTextureFromJSON("BigWinGlow_02");
            pTexture_WinMeterGlow[2] = GetPhantomTextureFromJSON("BigWinGlow_03");
            pTexture_WinMeterGlow[3] = GetPhantomTextureFromJSON("BigWinGlow_04");

            pTexture_WinMeterFlash = GetPhantomTextureFromJSON("WinMeterFlash");
            pTexture_BigWinMeter = GetPhantomTextureFromJSON("BigWinMeter");
            pTexture_HeatMeter = GetPhantomTextureFromJSON("HeatMeter");
            pTexture_WinstackPaysTexture = GetPhantomTextureFromJSON("PaysWinStack");
            pTexture_NormalGridOverlay = GetPhantomTextureFromJSON("MainGrid");
            pTexture_ColossalGridOverlay = GetPhantomTextureFromJSON("ColossalGrid");
            pTexture_MainMiniReelGrid = GetPhantomTextureFromJSON("MainMiniReelFrame");
            pTexture_ColossalMiniReelGrid = GetPhantomTextureFromJSON("ColossalMiniReelFrame");
            // The win stack centre texts are picked by number, not in field order: _04 for bonus
            // pays, _05 for scatter pays, _03 for free spins and _02 for bonus triggered. Match
            // the fields to files by these strings.
            pTexture_BonusPays = GetPhantomTextureFromJSON("WinStackCenterText_04");
            pTexture_ScatterPays = GetPhantomTextureFromJSON("WinStackCenterText_05");
            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("WinStackCenterText_03");
            pTexture_BonusTriggered = GetPhantomTextureFromJSON("WinStackCenterText_02");
            pTexture_TouchToStartBonus = GetPhantomTextureFromJSON("StartBonus");

            pTileMap_MiniReelTexts = GetPhantomTileMap(strArr_MiniReelTexts);
            pTileMap_NormalAnticipation = GetPhantomTileMap(strArr_NormalAnticipation);
            pTileMap_ColossalAnticipation = GetPhantomTileMap(strArr_ColossalAnticipation);

            // Each animating tile map is given the same tile map for both of its first two
            // arguments.
            pAnimTileMap_NormalAnticipation = new AnimatingTileMap(pTileMap_NormalAnticipation, pTileMap_NormalAnticipation, 0, 0, 1, 16);
            pAnimTileMap_ColossalAnticipation = new AnimatingTileMap(pTileMap_ColossalAnticipation, pTileMap_ColossalAnticipation, 0, 0, 1, 16);

            // All five fonts come from the one "Fonts1" data file and are told apart by their name
            // prefix.
            pFont_WinstackFont = GetPhantomFont("Fonts1", "WinStackFont_");
            pFont_MiniReelFont = GetPhantomFont("Fonts1", "MiniReelFont_");
            pFont_BigWinFont = GetPhantomFont("Fonts1", "BigWinFont_");
            pFont_Meter = GetPhantomFont("Fonts1", "MeterFont_");
            pFont_MessageBarFont = GetPhantomFont("Fonts1", "MessageBarFont_");

            // These names must match the WrappedAssetData entries registered in InitAssetConfigs.
            pParticle_CoinSpray = GetNewParticleSystem("BladeCoinspray");
            pParticle_Jewels = GetNewParticleSystem("BladeJewels");

            // This name must match the text AssetData registered in InitAssetConfigs.
            coordLoader_HydraColossalJackpots = GetCoordLoader("ColossalBladeBaseUNITY_ScreenCoords");
        }
    }
}
