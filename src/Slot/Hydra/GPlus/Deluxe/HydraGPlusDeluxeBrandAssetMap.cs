/*
 * Loads the Deluxe game's brand-dependent art and sounds from either a branded or an unbranded
 * bundle, chosen by HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics, and exposes them as
 * public fields. InitAssetConfigs registers two JSON sheets, the anticipation, bell and five
 * bonus-trigger clips, and a font sheet. InitializeAssets looks each one up by those same names.
 * The button texture arrays also depend on HydraReelSlotGame.CONFIG_UsingMouseOvers, and slots not
 * filled are left null.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
    public class HydraGPlusDeluxeBrandAssetMap : AssetMap
    {

        //*** Textures ***
        public PhantomTexture pTexture_Dash;
        public PhantomTexture pTexture_DashFS;
        /// <summary>
        /// Each button has four texture slots. Slot 1 is filled only when mouse-overs are enabled,
        /// and slot 3 is filled only for the help button.
        /// </summary>
        public PhantomTexture[] pTextures_NextButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_ReturnButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_PreviousButton = new PhantomTexture[4];
        public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[4];
        public PhantomTexture pTexture_ReelFrame;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_MoreSpinsAwarded;
        public PhantomTexture pTexture_TallyPanel;
        //*** Textures End ***

        //*** Tilemap
        public PhantomTileMap pTileMap_StartButton;
        public AnimatingTileMap pAnim_StartButton;
        //*** Tilemap End

        //*** Fonts ***
        public PhantomFont pFont_GPlusDeluxeBigWinFont;
        public PhantomFont pFont_GPlusDeluxeRetriggerFont;
        //*** Fonts End  ***

        //*** Samples ***
        public PhantomSample pSample_Anticipation;
        public PhantomSample pSample_Bell;
        /// <summary>
        /// Five trigger variations, filled by index from SND_BONUS_TRIGGER_1 to
        /// SND_BONUS_TRIGGER_5.
        /// </summary>
        public PhantomSample[] pSamples_BonusTrigger = new PhantomSample[5];
        //*** Samples End ***

        public HydraGPlusDeluxeBrandAssetMap(Atlas atlas)
            : base(atlas)
        {
            
        }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            int i;

            AssetConfig config;

            // The branding flag picks the bundle here and the JSON sheet names in the loop below.
            // Both reads select the same family only if the flag is unchanged between them.
            if (HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics == true)
            {
                config = new AssetConfig("HydraGPlusDeluxeBranded.unity3d");
            }
            else
            {
                config = new AssetConfig("HydraGPlusDeluxeUnbranded.unity3d");
            }

            // Adds sheets 1 and 2 of the chosen family, for example "GPlusDeluxeBranded1" and
            // "GPlusDeluxeBranded2". InitializeAssets fetches the same texture names whichever
            // family is loaded.
            for (i = 0; i < 2; i++)
            {
                if (HydraGPlusDeluxeSlotGame.CONFIG_UsingBrandedGraphics == true)
                {
                    config.AddFileToLoad(new JsonAssetData("GPlusDeluxeBranded" + (i + 1).ToString()));
                }
                else
                {
                    config.AddFileToLoad(new JsonAssetData("GPlusDeluxeUnbranded" + (i + 1).ToString()));
                }
            }

            //Anticipation
            config.AddFileToLoad(new AssetData("SND_Anticipation", "Anticipation", AssetType.Audio));

            //Bell
            config.AddFileToLoad(new AssetData("SND_Bell", "Bell", AssetType.Audio));

            //Bonus trigger variations

            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_1", "BONUS_TRIGGER_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_2", "BONUS_TRIGGER_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_3", "BONUS_TRIGGER_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_4", "BONUS_TRIGGER_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_5", "BONUS_TRIGGER_5", AssetType.Audio));
            
            //Fonts
            config.AddFileToLoad(new JsonAssetData("GPlusDeluxeFonts"));

            assetConfigs.Add(config);
        }

        protected override void InitializeAssets()
        {
            
            //Setup Textures
            pTexture_Dash = GetPhantomTextureFromJSON("Dash");
            pTexture_DashFS = GetPhantomTextureFromJSON("DashFS");

            pTextures_ReturnButton[0] = GetPhantomTextureFromJSON("ReturnButton_01");
            // Slot 1 is the mouse-over image. When CONFIG_UsingMouseOvers is false, it is set to
            // null and is never looked up.
            pTextures_ReturnButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("ReturnButton_02") : null;
            pTextures_ReturnButton[2] = GetPhantomTextureFromJSON("ReturnButton_03");
            // The return, previous and next buttons have no fourth image; only HelpButton fills
            // slot 3, with HelpButton_04.
            pTextures_ReturnButton[3] = null;

            pTextures_PreviousButton[0] = GetPhantomTextureFromJSON("PreviousButton_01");
            pTextures_PreviousButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("PreviousButton_02") : null; ;
            pTextures_PreviousButton[2] = GetPhantomTextureFromJSON("PreviousButton_03");
            pTextures_PreviousButton[3] = null;

            pTextures_NextButton[0] = GetPhantomTextureFromJSON("NextButton_01");
            pTextures_NextButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("NextButton_02") : null;
            pTextures_NextButton[2] = GetPhantomTextureFromJSON("NextButton_03");
            pTextures_NextButton[3] = null;

            pTextures_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton_01");
            pTextures_HelpButton[1] = HydraReelSlotGame.CONFIG_UsingMouseOvers ? GetPhantomTextureFromJSON("HelpButton_02") : null;
            pTextures_HelpButton[2] = GetPhantomTextureFromJSON("HelpButton_03");
            pTextures_HelpButton[3] = GetPhantomTextureFromJSON("HelpButton_04");

            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
            // The lookup key is "Reelframe", with a lower-case f, unlike the field name.
            pTexture_ReelFrame = GetPhantomTextureFromJSON("Reelframe");
            pTexture_TallyPanel = GetPhantomTextureFromJSON("TallyPanel");
            pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");


            int i;
            string[] ani_StartButton = new string[3];

            for (i = 0; i < ani_StartButton.Length; i++)
            {
                // Generates unpadded names, "StartButton_1" to "StartButton_3".
                ani_StartButton[i] = "StartButton_" + (i + 1).ToString();
            }

            //Setup Tilemaps
            pTileMap_StartButton = GetPhantomTileMap(ani_StartButton);

            //Setup Anims
            pAnim_StartButton = new AnimatingTileMap(pTileMap_StartButton, pTileMap_StartButton, 0, 0, 1, 1f, true, 0f, 1, 0);

            //Setup Fonts
            pFont_GPlusDeluxeBigWinFont = GetPhantomFont("GPlusDeluxeFonts", "BigWinFont_");
            // Both fonts come from the GPlusDeluxeFonts sheet registered above and are told apart
            // only by their name prefix.
            pFont_GPlusDeluxeRetriggerFont = GetPhantomFont("GPlusDeluxeFonts", "RetriggerFont_");


            //Setup Samples

            for (i = 0; i < pSamples_BonusTrigger.Length; i++)
            {
                // The array length drives the loop. i = 0 gives "SND_BONUS_TRIGGER_1" and i = 4
                // gives "SND_BONUS_TRIGGER_5", matching the five keys registered in
                // InitAssetConfigs.
                pSamples_BonusTrigger[i] = GetPhantomSample("SND_BONUS_TRIGGER_" + (i + 1).ToString(), true);
            }

            pSample_Anticipation = GetPhantomSample("SND_Anticipation", true);
            pSample_Bell = GetPhantomSample("SND_Bell", true);
        }
    }

}
