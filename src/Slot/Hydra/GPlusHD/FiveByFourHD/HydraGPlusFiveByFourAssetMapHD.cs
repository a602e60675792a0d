/*
 * Describes every asset for the HD five-by-four game and binds each one to a public field after
 * loading. InitAssetConfigs builds one config for a single HD bundle. It registers JSON image and
 * font data, four animation compositions sized to the view, eleven particle systems, eleven sounds
 * and a coordinates text file. InitializeAssets runs base initialization and then looks up each
 * asset under the key it was registered with: textures by image name from JSON, fonts by prefix
 * inside Fonts1, and the tile map from generated names. Callers read the public fields only after
 * InitializeAssets has run, because until then they are null.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
    public class HydraGPlusFiveByFourAssetMapHD : AssetMap
    {
        ///These PhantomTextures are the static images of the different animations of FourByFive.
        public PhantomTexture pTexture_Bigwin;
        public PhantomTexture pTexture_Eight;
        public PhantomTexture pTexture_Fifty;
        public PhantomTexture pTexture_Five;
        public PhantomTexture pTexture_FreeSpins;
        public PhantomTexture pTexture_MegaBigWin;
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_Retrigger;
        public PhantomTexture pTexture_SuperBigWin;
        public PhantomTexture pTexture_Ten;
        public PhantomTexture pTexture_TouchToStartG5x4;
        public PhantomTexture pTexture_TouchToStartG5x4Glow;
        public PhantomTexture pTexture_Twenty;
        public PhantomTexture pTexture_WinsDoubled;
        public PhantomTexture pTexture_Awarded;

        /// <summary>
        /// Made in InitializeAssets from ten names generated with the FOAK_ prefix.
        /// </summary>
        public PhantomTileMap pTileMap_FiveOfAKindNumbers;

        ///These AeComposition objects are used for the animations: BigWin, MegaBigWin, SuperBigWin and TouchToStart.
        public AnimatingAEComposition pAEComp_BigWinG5x4AECompData;
        public AnimatingAEComposition pAEComp_MegaBigWinG5x4AECompData;
        public AnimatingAEComposition pAEComp_SuperBigWinG5x4AECompData;
        /// <summary>
        /// The four compositions are looked up under keys that contain "G+5x4", even though the
        /// field names leave out the plus sign.
        /// </summary>
        public AnimatingAEComposition pAEComp_TouchToStartG5x4AECompData;

        ///These newPhantomParticleSystems are used across the entire game for different fountains and smoke effects.
        public NewPhantomParticleSystem pParticleSystem_5ofaKindAnim;
        public NewPhantomParticleSystem pParticleSystem_5ofAKindsAnim;
        /// <summary>
        /// Five slots, filled in order from the keys GPlus5x4AnticipationFrameR1 to R5.
        /// </summary>
        public NewPhantomParticleSystem[] pParticleSystem_GPlus5x4AnticipationFrame = new NewPhantomParticleSystem[5];

        ///These are the specific coin sprays for the different types of game events when a coin is awarded.
        public NewPhantomParticleSystem pParticleSystem_CoinColoredGemSpray_GPlus;
        public NewPhantomParticleSystem pParticleSystem_CoinDiamondSpray_GPlus;
        public NewPhantomParticleSystem pParticleSystem_CoinSpray_GPlus;

        ///This particle system is used as a background for the credits win counter.
        public NewPhantomParticleSystem pParticleSystem_CreditsWonBar;

        ///These fonts are used for the countup on a Bigwin and the awards from the different bonuses.
        public PhantomFont pFont_GPlus5x4BigWinPanelFont;
        public PhantomFont pFont_GPlus5x4FSAwarded;

        /// All the phantom samples.
        public PhantomSample pSample_Anticipation1;
        public PhantomSample pSample_Anticipation2;
        public PhantomSample pSample_Anticipation3;
        public PhantomSample pSample_Anticipation4;
        public PhantomSample pSample_GPlusMechSuperBigWin;
        public PhantomSample pSample_MEGA_BIG_WIN;
        public PhantomSample pSample_Trigger1;
        public PhantomSample pSample_Trigger2;
        public PhantomSample pSample_Trigger3;
        public PhantomSample pSample_Trigger4;
        /// <summary>
        /// The eleven sample fields are resolved under the SND_-prefixed keys registered in
        /// InitAssetConfigs.
        /// </summary>
        public PhantomSample pSample_Trigger5;


        /// <summary>
        /// Built from the G+5x4Coords text asset as the last step of InitializeAssets.
        /// </summary>
        public CoordLoader pCoordLoader_HydraGPlusFiveByFourAssetMapHD;
        public MathLoader pMathLoader_HydraGPlusFiveByFourAssetMapHD;

        public HydraGPlusFiveByFourAssetMapHD(Atlas atlas) : base(atlas)
        {
        }

        protected override void InitAssetConfigs()
        {
            // Everything for this map comes from this single bundle. The config is appended to
            // assetConfigs only after all its entries are added.
            AssetConfig assetConfig = new AssetConfig("HydraGPlusFiveByFourHD.unity3d");

            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "AlphaAssets", 2);
            // Fonts1 is the JSON that both GetPhantomFont calls in InitializeAssets read their
            // fonts from.
            assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));

            // Each composition gets the map's viewWidth and viewHeight. Its key, including the
            // plus sign, is the string that GetAeComposition must use later.
            assetConfig.AddFileToLoad(new WrappedAssetData("BigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("MegaBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("SuperBigWinG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            assetConfig.AddFileToLoad(new WrappedAssetData("TouchToStartG+5x4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindAnim", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("5ofaKindsAnim", typeof(NewPhantomParticleSystem)));
            // Five entries with the distinct keys R1–R5 share the second name
            // GPlus5x4AnticipationFrame. The five keys are what let InitializeAssets fill five
            // separate array slots.
            assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR1", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR2", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR3", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR4", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("GPlus5x4AnticipationFrameR5", "GPlus5x4AnticipationFrame", typeof(NewPhantomParticleSystem)));

            assetConfig.AddFileToLoad(new WrappedAssetData("CoinColoredGemSpray_GPlus", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("CoinDiamondSpray_GPlus", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("CoinSpray_GPlus", typeof(NewPhantomParticleSystem)));
            assetConfig.AddFileToLoad(new WrappedAssetData("CreditsWonBar", typeof(NewPhantomParticleSystem)));

            // The first string, for example SND_Anticipation1, is the key GetPhantomSample uses
            // later; the second string is the plain clip name.
            assetConfig.AddFileToLoad(new AssetData("SND_Anticipation1", "Anticipation1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Anticipation2", "Anticipation2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Anticipation3", "Anticipation3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Anticipation4", "Anticipation4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_GPlusMechSuperBigWin", "GPlusMechSuperBigWin", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_MEGA_BIG_WIN", "MEGA_BIG_WIN", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Trigger1", "Trigger1", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Trigger2", "Trigger2", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Trigger3", "Trigger3", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Trigger4", "Trigger4", AssetType.Audio));
            assetConfig.AddFileToLoad(new AssetData("SND_Trigger5", "Trigger5", AssetType.Audio));

            // Text asset that GetCoordLoader reads at the end of InitializeAssets.
            assetConfig.AddFileToLoad(new AssetData("G+5x4Coords", AssetType.Text));

            assetConfigs.Add(assetConfig);
        }
        protected override void InitializeAssets()
        {
            // Base initialization runs before any asset is looked up.
            base.InitializeAssets();

            // Textures are fetched from JSON by image name; TouchToStart names keep the plus sign.
            pTexture_Bigwin = GetPhantomTextureFromJSON("Bigwin");
            pTexture_FreeSpins = GetPhantomTextureFromJSON("FreeSpins");
            pTexture_MegaBigWin = GetPhantomTextureFromJSON("MegaBigWin");
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_Retrigger = GetPhantomTextureFromJSON("Retrigger");
            pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
            pTexture_TouchToStartG5x4 = GetPhantomTextureFromJSON("TouchToStartG+5x4");
            pTexture_TouchToStartG5x4Glow = GetPhantomTextureFromJSON("TouchToStartG+5x4Glow");
            pTexture_WinsDoubled = GetPhantomTextureFromJSON("WinsDoubled");
            pTexture_Awarded = GetPhantomTextureFromJSON("Awarded");

            pAEComp_BigWinG5x4AECompData = GetAeComposition("BigWinG+5x4AECompData");
            pAEComp_MegaBigWinG5x4AECompData = GetAeComposition("MegaBigWinG+5x4AECompData");
            pAEComp_SuperBigWinG5x4AECompData = GetAeComposition("SuperBigWinG+5x4AECompData");
            pAEComp_TouchToStartG5x4AECompData = GetAeComposition("TouchToStartG+5x4AECompData");

            pParticleSystem_5ofaKindAnim = GetNewParticleSystem("5ofaKindAnim");
            // The lookup key is 5ofaKindsAnim, which differs from the field name only in letter
            // case.
            pParticleSystem_5ofAKindsAnim = GetNewParticleSystem("5ofaKindsAnim");

            // Asks the helper for 10 names built on the FOAK_ prefix and makes one tile map out of
            // them.
            string[] tileNames = AssetMapHelper.CreateStringArrayForAsset("FOAK_", 10);
            pTileMap_FiveOfAKindNumbers = GetPhantomTileMap(tileNames);

            // Each array slot is one less than the R number in its key: slot 0 gets R1 and slot 4
            // gets R5.
            pParticleSystem_GPlus5x4AnticipationFrame[0] = GetNewParticleSystem("GPlus5x4AnticipationFrameR1");
            pParticleSystem_GPlus5x4AnticipationFrame[1] = GetNewParticleSystem("GPlus5x4AnticipationFrameR2");
            pParticleSystem_GPlus5x4AnticipationFrame[2] = GetNewParticleSystem("GPlus5x4AnticipationFrameR3");
            pParticleSystem_GPlus5x4AnticipationFrame[3] = GetNewParticleSystem("GPlus5x4AnticipationFrameR4");
            pParticleSystem_GPlus5x4AnticipationFrame[4] = GetNewParticleSystem("GPlus5x4AnticipationFrameR5");

            pParticleSystem_CoinColoredGemSpray_GPlus = GetNewParticleSystem("CoinColoredGemSpray_GPlus");
            pParticleSystem_CoinDiamondSpray_GPlus = GetNewParticleSystem("CoinDiamondSpray_GPlus");
            pParticleSystem_CoinSpray_GPlus = GetNewParticleSystem("CoinSpray_GPlus");
            pParticleSystem_CreditsWonBar = GetNewParticleSystem("CreditsWonBar");

            // Both fonts come from the same Fonts1 JSON and are told apart by their name prefixes.
            pFont_GPlus5x4BigWinPanelFont = GetPhantomFont("Fonts1", "GPlus5x4BigWinPanelFont_");
            pFont_GPlus5x4FSAwarded = GetPhantomFont("Fonts1", "FSAwardedFont_");

            // Every sample lookup passes true and uses the SND_ key, not the clip name, as
            // registered above.
            pSample_Anticipation1 = GetPhantomSample("SND_Anticipation1", true);
            pSample_Anticipation2 = GetPhantomSample("SND_Anticipation2", true);
            pSample_Anticipation3 = GetPhantomSample("SND_Anticipation3", true);
            pSample_Anticipation4 = GetPhantomSample("SND_Anticipation4", true);
            pSample_GPlusMechSuperBigWin = GetPhantomSample("SND_GPlusMechSuperBigWin", true);
            pSample_MEGA_BIG_WIN = GetPhantomSample("SND_MEGA_BIG_WIN", true);
            pSample_Trigger1 = GetPhantomSample("SND_Trigger1", true);
            pSample_Trigger2 = GetPhantomSample("SND_Trigger2", true);
            pSample_Trigger3 = GetPhantomSample("SND_Trigger3", true);
            pSample_Trigger4 = GetPhantomSample("SND_Trigger4", true);
            pSample_Trigger5 = GetPhantomSample("SND_Trigger5", true);

            pCoordLoader_HydraGPlusFiveByFourAssetMapHD = GetCoordLoader("G+5x4Coords");
        }
    }
}
