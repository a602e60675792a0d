/*
 * Loads and holds the Hydra Super Charged reels' HD assets: textures, colours, fonts, After
 * Effects compositions and sound samples. Loading happens in two phases. InitAssetConfigs queues
 * every file from one bundle into a single AssetConfig, using AddAECompsToConfig for the
 * compositions. InitializeAssets later fetches each loaded asset by the same name and stores it in
 * the public fields that other code reads. Each name queued in the first phase must match the name
 * requested in the second.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SuperChargedHD
{
    /// <summary>
    /// <para>AssetConfig management for Hydra Super Charged reels</para>
    /// </summary>
    public class HydraSuperChargedReelsAssetMapHD : AssetMap
    {
        public AnimatingAEComposition pAEComp_MultiplierBurst;
        public AnimatingAEComposition pAEComp_RedeemPanel;
        /// <summary>
        /// Filled with the GameA, GameB and GameC reel sheen compositions, in that order.
        /// </summary>
        public AnimatingAEComposition[] pAEComp_ReelFlashes = new AnimatingAEComposition[3];

        /// <summary>
        /// Each colour takes four components between 0 and 1. The last component is 1 in all three.
        /// </summary>
        public PhantomColor _FONT_COLOR_PINK = new PhantomColor(1f, 0f, 1f, 1f);
        public PhantomColor _FONT_COLOR_BLUE = new PhantomColor(0f, 0.6431373f, 1f, 1f);
        public PhantomColor _FONT_COLOR_RED = new PhantomColor(1f, 0f, 0f, 1f);

        /// <summary>
        /// The three four-slot button arrays follow one layout. Slot 0 is the plain texture, slots
        /// 1 and 2 both hold the "_Select" texture, and slot 3 holds the "_Grey" texture.
        /// </summary>
        public PhantomTexture[] pTexture_RedeemButtons = new PhantomTexture[4];
        public PhantomTexture[] pTexture_RedeemButtonsForDash = new PhantomTexture[4];
        public PhantomTexture[] pTexture_ReturnToGameFromPanel = new PhantomTexture[4];
        /// <summary>
        /// Indexed 0 to 2 for sets A, B and C.
        /// </summary>
        public PhantomTexture[] pTexture_MultiplierInfoText = new PhantomTexture[3];
        public PhantomTexture[] pTexture_MultipliedInfoText = new PhantomTexture[3];
        public PhantomTexture   pTexture_MainSymbolShadow, pTexture_MainSymbolOutline;
        public PhantomTexture   pTexture_MiniSymbolShadow, pTexture_MiniSymbolOutline;

        public PhantomFont      pFont_EndCredits, pFont_MiniReel;
        public PhantomFont      pFont_RedeemCharge, pFont_MultiFont;

        /// <summary>
        /// These initial instances are replaced when InitializeAssets assigns the result of
        /// GetPhantomSample to each field.
        /// </summary>
        public PhantomSample pSample_Super_Charged_Reels_Activate_SFX = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Increase_End = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Increase_Loop = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Kill_Animation = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Multiplier_1 = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Multiplier_2 = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Multiplier_3 = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Multiplier_4 = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Multiplier_5 = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Retrigger = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Spin_Hit = new PhantomSample();
        public PhantomSample pSample_Super_Charged_Reels_Spin_SFX = new PhantomSample();

        public HydraSuperChargedReelsAssetMapHD(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// Runs the base setup first, then adds one config covering the whole reels bundle.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();
            AssetConfig assetConfigFromBundle = new AssetConfig("HydraSuperChargedReelsHD.unity3d");
            // The coordinate text is queued under the name that InitializeAssets later passes to
            // GetCoordLoader. Renaming one without the other breaks coordinate loading.
            assetConfigFromBundle.AddFileToLoad(new AssetData("HydraSuperChargedReelsHDCoords", AssetType.Text));
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);
            // The five composition names are queued here. InitializeAssets fetches each of them
            // again with GetAeComposition.
            AddAECompsToConfig(assetConfigFromBundle);
            // Each audio entry pairs a "SND_"-prefixed asset name with the file name in the
            // bundle. InitializeAssets looks samples up by the prefixed name.
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Activate_SFX", "Super_Charged_Reels_Activate_SFX", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Increase_End", "Super_Charged_Reels_Increase_End", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Increase_Loop", "Super_Charged_Reels_Increase_Loop", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Kill_Animation", "Super_Charged_Reels_Kill_Animation", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Multiplier_1", "Super_Charged_Reels_Multiplier_1", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Multiplier_2", "Super_Charged_Reels_Multiplier_2", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Multiplier_3", "Super_Charged_Reels_Multiplier_3", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Multiplier_4", "Super_Charged_Reels_Multiplier_4", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Multiplier_5", "Super_Charged_Reels_Multiplier_5", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Retrigger", "Super_Charged_Reels_Retrigger", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Spin_Hit", "Super_Charged_Reels_Spin_Hit", AssetType.Audio));
            assetConfigFromBundle.AddFileToLoad(new AssetData("SND_Super_Charged_Reels_Spin_SFX", "Super_Charged_Reels_Spin_SFX", AssetType.Audio));

            // The config has no effect until it is added to assetConfigs, so this step stays last,
            // after every file has been queued.
            assetConfigs.Add(assetConfigFromBundle);
        }

        /// <summary>
        /// Fills the public fields from the assets queued in InitAssetConfigs. It runs after the
        /// base initialisation.
        /// </summary>
        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // The coordinate loader is assigned before any texture or composition below is
            // fetched.
            assetMapCoordLoader = GetCoordLoader("HydraSuperChargedReelsHDCoords");
            // Slots 1 and 2 are filled with the same "_Select" texture, so code that shows either
            // index draws the same image.
            this.pTexture_RedeemButtons[0] = this.GetPhantomTextureFromJSON("Panel_ButtonRedeemCharge");
            this.pTexture_RedeemButtons[1] = this.GetPhantomTextureFromJSON("Panel_ButtonRedeemCharge_Select");
            this.pTexture_RedeemButtons[2] = this.GetPhantomTextureFromJSON("Panel_ButtonRedeemCharge_Select");
            this.pTexture_RedeemButtons[3] = this.GetPhantomTextureFromJSON("Panel_ButtonRedeemCharge_Grey");

            this.pTexture_RedeemButtonsForDash[0] = this.GetPhantomTextureFromJSON("Button_RedeemCharge");
            this.pTexture_RedeemButtonsForDash[1] = this.GetPhantomTextureFromJSON("Button_RedeemCharge_Select");
            this.pTexture_RedeemButtonsForDash[2] = this.GetPhantomTextureFromJSON("Button_RedeemCharge_Select");
            this.pTexture_RedeemButtonsForDash[3] = this.GetPhantomTextureFromJSON("Button_RedeemCharge_Grey");

            this.pTexture_ReturnToGameFromPanel[0] = this.GetPhantomTextureFromJSON("Panel_ButtonReturnToGame");
            this.pTexture_ReturnToGameFromPanel[1] = this.GetPhantomTextureFromJSON("Panel_ButtonReturnToGame_Select");
            this.pTexture_ReturnToGameFromPanel[2] = this.GetPhantomTextureFromJSON("Panel_ButtonReturnToGame_Select");
            this.pTexture_ReturnToGameFromPanel[3] = this.GetPhantomTextureFromJSON("Panel_ButtonReturnToGame_Grey");

            // The multiplier and multiplied info arrays both take sets A, B and C at indices 0, 1
            // and 2.
            this.pTexture_MultiplierInfoText[0] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultiplierSetA");
            this.pTexture_MultiplierInfoText[1] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultiplierSetB");
            this.pTexture_MultiplierInfoText[2] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultiplierSetC");

            this.pTexture_MultipliedInfoText[0] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultipliedSetA");
            this.pTexture_MultipliedInfoText[1] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultipliedSetB");
            this.pTexture_MultipliedInfoText[2] = this.GetPhantomTextureFromJSON("MiniReel_Info_MultipliedSetC");

            this.pTexture_MainSymbolShadow      = this.GetPhantomTextureFromJSON("Sym_Shadow");
            this.pTexture_MainSymbolOutline     = this.GetPhantomTextureFromJSON("Sym_Outline");

            this.pTexture_MiniSymbolShadow      = this.GetPhantomTextureFromJSON("SymMini_Shadow");
            this.pTexture_MiniSymbolOutline     = this.GetPhantomTextureFromJSON("SymMini_Outline");

            // Of the compositions fetched here, only the multiplier burst has its loop flag set.
            // The redeem panel and reel sheens keep whatever default GetAeComposition gives them.
            this.pAEComp_MultiplierBurst        = GetAeComposition("Overlay_MultiplierBurst_AECompData");
            this.pAEComp_MultiplierBurst.SetLoopFlag(true);
            this.pAEComp_RedeemPanel            = GetAeComposition("Overlay_RedeemCharge_AECompData");
            // Index 0 gets GameA, index 1 GameB and index 2 GameC, matching the fixed array size
            // of 3.
            this.pAEComp_ReelFlashes[0]         = GetAeComposition("ReelSheen_GameA_AECompData");
            this.pAEComp_ReelFlashes[1]         = GetAeComposition("ReelSheen_GameB_AECompData");
            this.pAEComp_ReelFlashes[2]         = GetAeComposition("ReelSheen_GameC_AECompData");
            // All four fonts come from the "Fonts1" source and differ only by name prefix.
            this.pFont_EndCredits               = GetPhantomFont("Fonts1", "EndCreditsFont_");
            this.pFont_MiniReel                 = GetPhantomFont("Fonts1", "MiniReelFont_");
            this.pFont_RedeemCharge             = GetPhantomFont("Fonts1", "RedeemChargeFont_");
            this.pFont_MultiFont                = GetPhantomFont("Fonts1", "multiFont_");

            // Every sample is fetched with the same second argument, true, under the "SND_" names
            // queued in InitAssetConfigs.
            pSample_Super_Charged_Reels_Activate_SFX = GetPhantomSample("SND_Super_Charged_Reels_Activate_SFX", true);
            pSample_Super_Charged_Reels_Increase_End = GetPhantomSample("SND_Super_Charged_Reels_Increase_End", true);
            pSample_Super_Charged_Reels_Increase_Loop = GetPhantomSample("SND_Super_Charged_Reels_Increase_Loop", true);
            pSample_Super_Charged_Reels_Kill_Animation = GetPhantomSample("SND_Super_Charged_Reels_Kill_Animation", true);
            pSample_Super_Charged_Reels_Multiplier_1 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_1", true);
            pSample_Super_Charged_Reels_Multiplier_2 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_2", true);
            pSample_Super_Charged_Reels_Multiplier_3 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_3", true);
            pSample_Super_Charged_Reels_Multiplier_4 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_4", true);
            pSample_Super_Charged_Reels_Multiplier_5 = GetPhantomSample("SND_Super_Charged_Reels_Multiplier_5", true);
            pSample_Super_Charged_Reels_Retrigger = GetPhantomSample("SND_Super_Charged_Reels_Retrigger", true);
            pSample_Super_Charged_Reels_Spin_Hit = GetPhantomSample("SND_Super_Charged_Reels_Spin_Hit", true);
            pSample_Super_Charged_Reels_Spin_SFX = GetPhantomSample("SND_Super_Charged_Reels_Spin_SFX", true);
        }

        /// <summary>
        /// Queues each composition as a WrappedAssetData typed as AnimatingAEComposition and sized
        /// by the map's viewWidth and viewHeight.
        /// </summary>
        private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
        {
            // These names must stay in step with the GetAeComposition calls in InitializeAssets. A
            // name requested there but missing here is not queued by this config.
            string[] strArray = new string[]
            {
                "Overlay_MultiplierBurst_AECompData",
                "Overlay_RedeemCharge_AECompData",
                "ReelSheen_GameA_AECompData",
                "ReelSheen_GameB_AECompData",
                "ReelSheen_GameC_AECompData"
            };

            // Every entry is added in array order, five in all.
            for (int index = 0; index < strArray.Length; ++index)
                assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(strArray[index], typeof (AnimatingAEComposition), this.viewWidth, this.viewHeight));
        }
    }
}
