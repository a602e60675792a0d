/*
 * Declares the files that one asset bundle must load for a slot game, then binds each loaded asset
 * to a public field so other code can reach it. The assets are fonts, sounds, animated
 * compositions, particle systems, tile maps, textures, and the coordinate and math loaders.
 * InitAssetConfigs lists every file under a string key, and InitializeAssets with its helpers
 * looks each one up again by the same key, so the two sides must stay in step. Arrays are filled
 * in a fixed index order, and that order is the only record of which entry holds which file.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPlatinumPlusTripleBlazing7sHD
{
    /// <summary>
    /// Subclasses AssetMap and overrides its config and initialization hooks. The constructor only
    /// forwards the atlas to the base, so every field below stays unassigned until InitializeAssets
    /// and its helpers run.
    /// </summary>
    public class QuickHitPlatinumPlusTripleBlazing7sHDAssetMap : AssetMap
    {
        //===============================================================
        //Properties
        //===============================================================

        public CoordLoader cl_QH;
        /// <summary>
        /// cl_QH and ml_QH are filled in InitializeAssets from the coords text and math text
        /// registered under the same names in InitAssetConfigs.
        /// </summary>
        public MathLoader ml_QH;

        //Fonts
        public PhantomFont pFont_Progressive;
        /// <summary>
        /// Both fonts come from the Fonts1 source and differ only in the name prefix passed to
        /// GetPhantomFont.
        /// </summary>
        public PhantomFont pFont_Tally;

        //Samples
        public PhantomSample[] pSamples_Base_Bangups;
        /// <summary>
        /// Each anticipation array has three entries, read from SND_QHP_Ant1..3 and
        /// SND_QHP_FG_Ant1..3. Index 0 holds the file numbered 1.
        /// </summary>
        public PhantomSample[] pSamples_SYM_BONUS_SPIN_anticipation;
        public PhantomSample[] pSamples_SYM_FS_BONUS_FG_anticipation;
        /// <summary>
        /// Loaded from SND_Set3_BG_ReelStop1_4 and, on the next field, SND_Set3_BG_ReelStop5.
        /// </summary>
        public PhantomSample pSample_1to4Reelstop;
        public PhantomSample pSample_5thReelstop;
        public PhantomSample pSample_JackpotBangup;
        /// <summary>
        /// Read from the SND_hit8 key, so the field name and the file name do not match.
        /// </summary>
        public PhantomSample pSample_SYM_QH_Landing;
        /// <summary>
        /// Four entries, read from keys SND_QHCW_NorvaTix_01 through SND_QHCW_NorvaTix_04.
        /// </summary>
        public PhantomSample[] pSamples_Norvatix;

        public PhantomSample pSample_QHP_Wheel_TransIn;
        public PhantomSample pSample_QHP_Wheel_TransOut;
        public PhantomSample pSample_QHP_Wheel_Loop;

        public PhantomSample pSample_QHCW_WheelHit;
        public PhantomSample pSample_QHCW_WheelHit_WithBellForFG;
        public PhantomSample pSample_QHCW_WheelSpin;
        public PhantomSample pSample_QHP_Match;
        public PhantomSample pSample_QHP_Pick;
        public PhantomSample pSample_QHP_TransToTouchToStart;
        public PhantomSample pSample_QHP_Game_Intro;
        public PhantomSample pSample_QHP_FG_WaitLoop;
        //Free Spin audio
        public PhantomSample pSample_FS_Stringer;
        /// <summary>
        /// The free spin fields are bound to files with different names: Stringer to FG_CreditStop,
        /// Bangup to FG_CreditSync, Tally to FG_TransOut, Music to FG_Loop and Retrigger to
        /// QHFever_PassBy. Check InitPhantomSamples rather than inferring a file from a field name.
        /// </summary>
        public PhantomSample pSample_FS_Bangup;
        public PhantomSample pSample_FS_Tally;
        public PhantomSample pSample_FS_Music;
        public PhantomSample pSample_FS_Retrigger;
        //animations and transition texts
        public AnimatingAEComposition[] ae_Symbols;
        public AnimatingAEComposition ae_SYM_BONUS_SPIN_anticipation;
        public AnimatingAEComposition ae_SYM_FS_BONUS_FG_anticipation;


        /// <summary>
        /// Nine help pages. Slot i is read from Help_Page0 followed by i plus one.
        /// </summary>
        public AnimatingAEComposition[] ae_paycharts;
        public AnimatingAEComposition ae_Backgrounds_Bkg;
        public AnimatingAEComposition ae_Backgrounds_FGBkg;

        /// <summary>
        /// Three banners, read from Infotext_Banner01 through Infotext_Banner03.
        /// </summary>
        public AnimatingAEComposition[] ae_Infotext_Banners;
        /// <summary>
        /// This composition and ae_Progressive_WinnerRight both have their loop flag set when they
        /// are loaded.
        /// </summary>
        public AnimatingAEComposition ae_Progressive_WinnerLeft;
        public AnimatingAEComposition ae_Progressive_WinnerRight;
        public AnimatingAEComposition ae_TopProgressive_Win;

        //Big Wins
        public AnimatingAEComposition ae_FiveOfAKind;

        //Wheel
        public AnimatingAEComposition ae_Wheel;
        public AnimatingAEComposition ae_WheelCap;
        /// <summary>
        /// Holds the Infotext_Wheel_BonusSpin composition, even though the field name carries the
        /// file's AECompData suffix.
        /// </summary>
        public AnimatingAEComposition ae_Wheel_BonusSpin_AECompData;

        //Tally
        public AnimatingAEComposition ae_Tally;

        //Pickem
        public AnimatingAEComposition ae_Pickem_Transin;
        /// <summary>
        /// ae_Pickem_Transin, above, is read from Transition_SpinText, and this background is read
        /// from Backgrounds_Pick.
        /// </summary>
        public AnimatingAEComposition ae_Pickem_Background;
        public AnimatingAEComposition ae_Infotext_FreeGames;
        public AnimatingAEComposition ae_Infotext_Pick;
        /// <summary>
        /// Seven reveal compositions in a fixed order: the wild reveal at index 0, then from 20x3
        /// down to 5x2.
        /// </summary>
        public AnimatingAEComposition[] ae_Pick_RevealAnims;
        /// <summary>
        /// Three meter fill compositions, read from Pick_Meter01 through Pick_Meter03.
        /// </summary>
        public AnimatingAEComposition[] ae_PickemMeterFillAnim;

        //Transition extras
        public AnimatingAEComposition ae_Infotext_BonusSpin;
        public AnimatingAEComposition ae_Transition_Logo;
        public AnimatingAEComposition ae_ReelCover;
        public AnimatingAEComposition ae_Infotext_PressStartIntro;
        public AnimatingAEComposition ae_Infotext_PressStartOutro;
        public AnimatingAEComposition ae_Infotext_Retrigger;

        //Particles
        public NewPhantomParticleSystem pPart_ATTACH_Infotext02;
        /// <summary>
        /// Each particle field's key is its name without the pPart_ prefix; pPart_WheelIndicator
        /// alone differs and reads Wheel_Indicator.
        /// </summary>
        public NewPhantomParticleSystem pPart_ATTACH_Bonus;
        public NewPhantomParticleSystem pPart_ATTACH_BonusAntic;
        public NewPhantomParticleSystem pPart_Progressive_Won;
        public NewPhantomParticleSystem pPart_ATTACH_BonusSpin;
        public NewPhantomParticleSystem pPart_WheelIndicator;
        public NewPhantomParticleSystem pPart_WHEEL_Win;
        public NewPhantomParticleSystem pPart_ATTACH_Tally;
        public NewPhantomParticleSystem pPart_ATTACH_QHProgressive_Won;
        public NewPhantomParticleSystem pPart_ATTACH_Infotext_Pick;
        public NewPhantomParticleSystem pPart_ATTACH_PickCardReveal;
        public NewPhantomParticleSystem pPart_ATTACH_PickBarBurst;
        public NewPhantomParticleSystem pPart_PickCardMatched;
        public NewPhantomParticleSystem pPart_ATTACH_FGBonusAntic;
        public NewPhantomParticleSystem pPart_ATTACH_FGBonus;
        public NewPhantomParticleSystem pPart_ATTACH_BonusSpinOutro;
        public NewPhantomParticleSystem pPart_ATTACH_FiveofaKind;
        public NewPhantomParticleSystem pPart_Multiplier;

        //Tilemaps
        public PhantomTileMap pTilemap_ProgLeft_Number;
        /// <summary>
        /// Each side is built from three tile names. Both lists end in Prog9, so that tile is used
        /// by the left and the right map.
        /// </summary>
        public PhantomTileMap pTilemap_ProgRight_Number;

        //Textures
        public PhantomTexture pTexture_InfoTextMultiplier2;
        public PhantomTexture pTexture_InfoTextMultiplier3;
        public PhantomTexture pTexture_InfoTextMultiplierX;
        public PhantomTexture pTexture_ProgBar;
        public PhantomTexture pTexture_PickemButton;
        public PhantomTexture pTexture_FSBnsReelsTxt;
        /// <summary>
        /// Six meter textures in reverse letter order: index 0 is Pick_Meter_F and index 5 is
        /// Pick_Meter_A.
        /// </summary>
        public PhantomTexture[] pTexture_PickemMeters;

        //===============================================================
        //Initialization
        //===============================================================

        public QuickHitPlatinumPlusTripleBlazing7sHDAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Calls the base first so its standard configs exist, then builds one AssetConfig for the
        /// bundle file and appends it to assetConfigs. The method only queues keys with their
        /// types, and each Get call in InitializeAssets must later use exactly one of these keys.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            //Call the base class to init the standard configs for coords and such
            base.InitAssetConfigs();

            //Create a custom asset config for our one bundle
            AssetConfig ourBundlesConfig = new AssetConfig("QuickHitPlatinumPlusTripleBlazing7sHD.unity3d");

            //Add our JSONs to the config using the helper methods
            AssetMapHelper.AddJsonFilesToAssetConfig(ourBundlesConfig, "Alpha", 2);
            // Alpha, NonAlpha and Fonts are passed with counts 2, 3 and 1. The only font source
            // read later is Fonts1.
            AssetMapHelper.AddJsonFilesToAssetConfig(ourBundlesConfig, "NonAlpha", 3);
            AssetMapHelper.AddJsonFilesToAssetConfig(ourBundlesConfig, "Fonts", 1);

            //Manually add the other coords file
            ourBundlesConfig.AddFileToLoad(new AssetData("QuickHitPlatinumPlusTripleBlazingSevensCoords", AssetType.Text));

            //Load our math file
            ourBundlesConfig.AddFileToLoad(new AssetData("QuickHitPlatinumPlusTripleBlazing7s96", AssetType.Text));

            //Load pyline config
            ourBundlesConfig.AddFileToLoad(new AssetData("QHPPTB7PaylineConfig", AssetType.Text));

            //Audio
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_hit8", "hit8", AssetType.Audio));
            // For audio, the first argument is the key later given to GetPhantomSample and the
            // second is the file name. SND_hit8 feeds pSample_SYM_QH_Landing, and
            // SND_jackpot_celebration feeds pSample_JackpotBangup.
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_jackpot_celebration", "jackpot_celebration", AssetType.Audio));

            //Base game

            for (int i = 1; i <= 9; i++)
                ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHCW_CreditRack_" + i, "QHCW_CreditRack_" + i, AssetType.Audio));

            // Keys built here must match the lookups in InitPhantomSamples character for
            // character. The credit rack loop above yields SND_QHCW_CreditRack_1 to _9 with no
            // padding, while this loop inserts a literal 0 and yields SND_QHCW_NorvaTix_01 to _04.
            // A tenth entry built this way would read _010.
            for (int i = 1; i <= 4; i++)
                ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHCW_NorvaTix_0" + i, "QHCW_NorvaTix_0" + i, AssetType.Audio));


            // Each audio key from here through the wheel transitions is read back exactly once in
            // InitPhantomSamples, either directly or through a loop.
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHCW_WheelHit", "QHCW_WheelHit", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHCW_WheelHit_WithBellForFG", "QHCW_WheelHit_WithBellForFG", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHCW_WheelSpin", "QHCW_WheelSpin", AssetType.Audio));

            // The three base and three free-game anticipation keys are rebuilt in
            // InitPhantomSamples from a loop index plus one. Adding a fourth file needs both a
            // registration here and a larger array there.
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Ant1", "QHP_Ant1", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Ant2", "QHP_Ant2", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Ant3", "QHP_Ant3", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_Ant1", "QHP_FG_Ant1", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_Ant2", "QHP_FG_Ant2", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_Ant3", "QHP_FG_Ant3", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_CreditStop", "QHP_FG_CreditStop", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_CreditSync", "QHP_FG_CreditSync", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_Loop", "QHP_FG_Loop", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_TransOut", "QHP_FG_TransOut", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_FG_WaitLoop", "QHP_FG_WaitLoop", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Game_Intro", "QHP_Game_Intro", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Match", "QHP_Match", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Pick", "QHP_Pick", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_QHFever_PassBy", "QHP_QHFever_PassBy", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_TransToTouchToStart", "QHP_TransToTouchToStart", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Wheel_Loop", "QHP_Wheel_Loop", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Wheel_TransIn", "QHP_Wheel_TransIn", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_QHP_Wheel_TransOut", "QHP_Wheel_TransOut", AssetType.Audio));


            // These are the two reel-stop files, read into pSample_1to4Reelstop and
            // pSample_5thReelstop.
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_Set3_BG_ReelStop1_4", "Set3_BG_ReelStop1_4", AssetType.Audio));
            ourBundlesConfig.AddFileToLoad(new AssetData("SND_Set3_BG_ReelStop5", "Set3_BG_ReelStop5", AssetType.Audio));


            //Animations
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_Bkg_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // Every composition is wrapped with viewWidth and viewHeight as they stand when this
            // config is built. The particle systems below are registered without any size.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_FGBKG_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Backgrounds_Pick_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            // Yields Help_Page01 through Help_Page09. InitAEComps fills ae_paycharts with a
            // matching loop over a length of 9, so both bounds must change together.
            for (int i = 1; i <= 9; i++)
                ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Help_Page0" + i + "_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // The three banners are registered one by one here but read back by a loop in
            // InitAEComps, so their numbering must stay contiguous from 01.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Banner01_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Banner02_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Banner03_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_BonusSpin_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_FiveOfAKind_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_FreeGames_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_PressStartIntro_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_PressStartOutro_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Retrigger_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Tally_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Infotext_Wheel_BonusSpin_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // The seven card reveals are registered from 5x2 up to Wild. InitAEComps reads them in
            // exactly the reverse order, so the array order is set there, not here.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal5x2_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal7x2_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal10x2_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal11x2_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal15x2_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardReveal20x3_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_CardRevealWild_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_Infotext_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_Meter01_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_Meter02_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Pick_Meter03_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // Progressive_QHJackpot is read into ae_TopProgressive_Win. The two winner
            // compositions get the loop flag once they are bound.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Progressive_QHJackpot_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Progressive_WinnerLeft_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Progressive_WinnerRight_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // Fourteen symbol files. InitSymbolTextures fills its fifteen slots from twelve of
            // them and requests WILD, A and SCATTER twice each. InitAEComps takes the two
            // BONUSANTIC files.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FG_SYM_BONUS_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_FG_SYM_BONUSANTIC_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_A_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_B_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_BONUS_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_BONUSANTIC_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_C_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_D_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_E_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_F_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_G_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_QH_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_SCATTER_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("SymbolAnims_SYM_WILD_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            // Transition_SpinText is read into ae_Pickem_Transin, and Transition_ReelCover is read
            // into ae_ReelCover.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Transition_Logo_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Transition_ReelCover_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Transition_SpinText_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Wheel_Cap_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Wheel_Wheel_AECompData", typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));

            //Particles
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Infotext02", typeof(NewPhantomParticleSystem)));
            // Each particle key here is passed again to GetNewParticleSystem in
            // InitParticleSystem.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Bonus", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_BonusAntic", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Progressive_Won", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_BonusSpin", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Wheel_Indicator", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("WHEEL_Win", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Tally", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_QHProgressive_Won", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_Infotext_Pick", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_PickCardReveal", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_PickBarBurst", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("PickCardMatched", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_FGBonus", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_FGBonusAntic", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_BonusSpinOutro", typeof(NewPhantomParticleSystem)));
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("ATTACH_FiveofaKind", typeof(NewPhantomParticleSystem)));
            // Eighteen particle keys are registered in all, one for each of the eighteen
            // GetNewParticleSystem calls and particle fields.
            ourBundlesConfig.AddFileToLoad(new WrappedAssetData("Multiplier", typeof(NewPhantomParticleSystem)));

            //Add the custom config to the list
            this.assetConfigs.Add(ourBundlesConfig);
        }

        /// <summary>
        /// Runs the base setup, then binds the loaders and calls the helpers. Each helper assigns
        /// its own set of fields, and none reads a field that another sets, so their relative order
        /// does not matter as written.
        /// </summary>
        protected override void InitializeAssets()
        {
            //Setup the standard stuff
            base.InitializeAssets();

            //Call our helper functions
            this.cl_QH = this.GetCoordLoader("QuickHitPlatinumPlusTripleBlazingSevensCoords");
            // The coords name and the math name must match the text files registered in
            // InitAssetConfigs; renaming one side alone breaks the pairing.
            this.ml_QH = this.GetMathLoader("QuickHitPlatinumPlusTripleBlazing7s96", false, false);
            this.InitPhantomFonts();
            this.InitPhantomSamples();
            this.InitPhantomTilemaps();
            this.InitPhantomTextures();
            this.InitParticleSystem();
            this.InitAEComps();
            this.InitSymbolTextures();
        }

        /// <summary>
        /// Reads textures by name through GetPhantomTextureFromJSON. None of these names appear
        /// among the files registered one by one in InitAssetConfigs.
        /// </summary>
        private void InitPhantomTextures()
        {
            this.pTexture_ProgBar = GetPhantomTextureFromJSON("ProgBar");
            this.pTexture_PickemButton = GetPhantomTextureFromJSON("Pick_CardBlue");
            // The length of 6 is fixed here, and each of the six slots is assigned below. Adding a
            // meter needs both a larger size and another assignment.
            this.pTexture_PickemMeters = new PhantomTexture[6];
            this.pTexture_PickemMeters[0] = GetPhantomTextureFromJSON("Pick_Meter_F");
            this.pTexture_PickemMeters[1] = GetPhantomTextureFromJSON("Pick_Meter_E");
            this.pTexture_PickemMeters[2] = GetPhantomTextureFromJSON("Pick_Meter_D");
            this.pTexture_PickemMeters[3] = GetPhantomTextureFromJSON("Pick_Meter_C");
            this.pTexture_PickemMeters[4] = GetPhantomTextureFromJSON("Pick_Meter_B");
            this.pTexture_PickemMeters[5] = GetPhantomTextureFromJSON("Pick_Meter_A");

            // Fixed textures for the 2 and 3 multipliers, plus a separate MultiplierX texture.
            this.pTexture_InfoTextMultiplier2 = GetPhantomTextureFromJSON("Infotext_Multiplier_2");
            this.pTexture_InfoTextMultiplier3 = GetPhantomTextureFromJSON("Infotext_Multiplier_3");
            this.pTexture_InfoTextMultiplierX = GetPhantomTextureFromJSON("Infotext_MultiplierX");
            this.pTexture_FSBnsReelsTxt = GetPhantomTextureFromJSON("FSBnsReelsTxt");


        }
        /// <summary>
        /// Builds each number tile map from an ordered list of tile names and passes that list
        /// straight to GetPhantomTileMap.
        /// </summary>
        private void InitPhantomTilemaps()
        {
            string[] leftensNames = new string[3] { "Prog5", "Prog7", "Prog9" };
            string[] rightensNames = new string[3] { "Prog6", "Prog8", "Prog9" };

            // The left map gets Prog5, Prog7 and Prog9; the right map gets Prog6, Prog8 and Prog9.
            this.pTilemap_ProgLeft_Number = this.GetPhantomTileMap(leftensNames);
            this.pTilemap_ProgRight_Number = this.GetPhantomTileMap(rightensNames);
        }

        /// <summary>
        /// Looks up each composition by its registered key and applies any settings right after the
        /// lookup, to the object returned at that point. Each loop takes its bound from the array
        /// length set just before it, so the size and the registered file count must agree.
        /// </summary>
        private void InitAEComps()
        {
            this.ae_SYM_BONUS_SPIN_anticipation = this.GetAeComposition("SymbolAnims_SYM_BONUSANTIC_AECompData");
            // This setting goes only to the two anticipation compositions. The slots in ae_Symbols
            // come from other files and never get this call.
            this.ae_SYM_BONUS_SPIN_anticipation.SetAttachedLayersToAnimateSimultaneously(true);

            this.ae_SYM_FS_BONUS_FG_anticipation = this.GetAeComposition("SymbolAnims_FG_SYM_BONUSANTIC_AECompData");
            this.ae_SYM_FS_BONUS_FG_anticipation.SetAttachedLayersToAnimateSimultaneously(true);

            // The length of 9 drives the loop: i=0 requests Help_Page01 and i=8 requests
            // Help_Page09, matching the registration loop.
            this.ae_paycharts = new AnimatingAEComposition[9];
            for (int i = 0; i < ae_paycharts.Length; i++)
            {
                this.ae_paycharts[i] = this.GetAeComposition("Help_Page0" + (i + 1) + "_AECompData");
            }

            this.ae_Backgrounds_Bkg = this.GetAeComposition("Backgrounds_Bkg_AECompData");
            this.ae_Backgrounds_FGBkg = this.GetAeComposition("Backgrounds_FGBKG_AECompData");

            // i=0..2 request Infotext_Banner01..03.
            this.ae_Infotext_Banners = new AnimatingAEComposition[3];
            for(int i = 0; i < ae_Infotext_Banners.Length; i++)
            {
                this.ae_Infotext_Banners[i] = this.GetAeComposition("Infotext_Banner0" + (i + 1) + "_AECompData");
            }

            this.ae_Progressive_WinnerLeft = this.GetAeComposition("Progressive_WinnerLeft_AECompData");
            // The loop flag is set on both winner compositions and on no other composition in this
            // class.
            this.ae_Progressive_WinnerLeft.SetLoopFlag(true);
            this.ae_Progressive_WinnerRight = this.GetAeComposition("Progressive_WinnerRight_AECompData");
            this.ae_Progressive_WinnerRight.SetLoopFlag(true);

            // The five-of-a-kind composition comes from an Infotext file, not a symbol file.
            this.ae_FiveOfAKind = this.GetAeComposition("Infotext_FiveOfAKind_AECompData");
            this.ae_Wheel_BonusSpin_AECompData = this.GetAeComposition("Infotext_Wheel_BonusSpin_AECompData");

            this.ae_Wheel = this.GetAeComposition("Wheel_Wheel_AECompData");
            this.ae_WheelCap = this.GetAeComposition("Wheel_Cap_AECompData");

            this.ae_Tally = this.GetAeComposition("Infotext_Tally_AECompData");

            // The pick transition reads Transition_SpinText rather than a Pick file.
            this.ae_Pickem_Transin = this.GetAeComposition("Transition_SpinText_AECompData");
            this.ae_Pickem_Background = this.GetAeComposition("Backgrounds_Pick_AECompData");

            // Reads the QHJackpot composition.
            this.ae_TopProgressive_Win = this.GetAeComposition("Progressive_QHJackpot_AECompData");

            this.ae_Infotext_FreeGames = this.GetAeComposition("Infotext_FreeGames_AECompData");
            this.ae_Infotext_Pick = this.GetAeComposition("Pick_Infotext_AECompData");

            // Index 0 is the wild reveal, followed by 20x3, 15x2, 11x2, 10x2, 7x2 and 5x2.
            this.ae_Pick_RevealAnims = new AnimatingAEComposition[7];
            this.ae_Pick_RevealAnims[0] = this.GetAeComposition("Pick_CardRevealWild_AECompData");
            this.ae_Pick_RevealAnims[1] = this.GetAeComposition("Pick_CardReveal20x3_AECompData");
            this.ae_Pick_RevealAnims[2] = this.GetAeComposition("Pick_CardReveal15x2_AECompData");
            this.ae_Pick_RevealAnims[3] = this.GetAeComposition("Pick_CardReveal11x2_AECompData");
            this.ae_Pick_RevealAnims[4] = this.GetAeComposition("Pick_CardReveal10x2_AECompData");
            this.ae_Pick_RevealAnims[5] = this.GetAeComposition("Pick_CardReveal7x2_AECompData");
            this.ae_Pick_RevealAnims[6] = this.GetAeComposition("Pick_CardReveal5x2_AECompData");

            // i=0..2 request Pick_Meter01..03. This array is separate from the six meter textures.
            this.ae_PickemMeterFillAnim = new AnimatingAEComposition[3];
            for (int i = 0; i < ae_PickemMeterFillAnim.Length; i++)
            {
                this.ae_PickemMeterFillAnim[i] = this.GetAeComposition("Pick_Meter0" + (i + 1) + "_AECompData");
            }


            // The remaining transition and infotext compositions are single lookups with no extra
            // settings.
            this.ae_Infotext_BonusSpin = this.GetAeComposition("Infotext_BonusSpin_AECompData");
            this.ae_Transition_Logo = this.GetAeComposition("Transition_Logo_AECompData");
            this.ae_ReelCover = this.GetAeComposition("Transition_ReelCover_AECompData");
            this.ae_Infotext_PressStartIntro = this.GetAeComposition("Infotext_PressStartIntro_AECompData");
            this.ae_Infotext_PressStartOutro = this.GetAeComposition("Infotext_PressStartOutro_AECompData");
            this.ae_Infotext_Retrigger = this.GetAeComposition("Infotext_Retrigger_AECompData");
        }

        /// <summary>
        /// Both fonts are taken from the Fonts1 source and told apart by a prefix, ProgressiveFont_
        /// or Tally_.
        /// </summary>
        private void InitPhantomFonts()
        {
            this.pFont_Progressive = this.GetPhantomFont("Fonts1", "ProgressiveFont_");
            this.pFont_Tally = this.GetPhantomFont("Fonts1", "Tally_");
        }

        /// <summary>
        /// Every lookup here passes true as its second argument. Each array is sized to the count
        /// of numbered files registered for it, and each loop adds one to the index to build the
        /// file number.
        /// </summary>
        private void InitPhantomSamples()
        {
            //1 to 9 Credit Audio
            this.pSamples_Base_Bangups = new PhantomSample[9];
            // Unlike the loops below, this loop uses a literal 9 instead of the array length, so
            // this bound and the size on the line before must change together.
            for (int i = 0; i < 9; i++)
            {
                // i=0 gives SND_QHCW_CreditRack_1, and i=8 gives SND_QHCW_CreditRack_9.
                this.pSamples_Base_Bangups[i] = this.GetPhantomSample("SND_QHCW_CreditRack_" + (i + 1), true);
            }

            //Norvatixs
            this.pSamples_Norvatix = new PhantomSample[4];
            for (int i = 0; i < this.pSamples_Norvatix.Length; i++)
            {
                // The prefix ends in _0, so i=0 gives SND_QHCW_NorvaTix_01 and i=3 gives
                // SND_QHCW_NorvaTix_04.
                this.pSamples_Norvatix[i] = this.GetPhantomSample("SND_QHCW_NorvaTix_0" + (i + 1), true);
            }

            //Anticipations
            this.pSamples_SYM_BONUS_SPIN_anticipation = new PhantomSample[3];
            for(int i = 0; i < this.pSamples_SYM_BONUS_SPIN_anticipation.Length; i++)
            {
                // i=0..2 give SND_QHP_Ant1 through SND_QHP_Ant3.
                this.pSamples_SYM_BONUS_SPIN_anticipation[i] = this.GetPhantomSample("SND_QHP_Ant" + (i + 1), true);
            }

            this.pSamples_SYM_FS_BONUS_FG_anticipation = new PhantomSample[3];
            for (int i = 0; i < this.pSamples_SYM_FS_BONUS_FG_anticipation.Length; i++)
            {
                // The same pattern with the FG_ prefix gives SND_QHP_FG_Ant1 through
                // SND_QHP_FG_Ant3.
                this.pSamples_SYM_FS_BONUS_FG_anticipation[i] = this.GetPhantomSample("SND_QHP_FG_Ant" + (i + 1), true);
            }
            //Misc
            this.pSample_1to4Reelstop = this.GetPhantomSample("SND_Set3_BG_ReelStop1_4", true);
            // The fifth reel has its own file, separate from the one shared by the first four reel
            // stops.
            this.pSample_5thReelstop = this.GetPhantomSample("SND_Set3_BG_ReelStop5", true);
            this.pSample_JackpotBangup = this.GetPhantomSample("SND_jackpot_celebration", true);
            // The landing sample is read from the SND_hit8 key.
            this.pSample_SYM_QH_Landing = this.GetPhantomSample("SND_hit8", true);

            // The wheel transition samples read keys that match their field names after the
            // pSample_ prefix.
            this.pSample_QHP_Wheel_TransIn = this.GetPhantomSample("SND_QHP_Wheel_TransIn", true);
            this.pSample_QHP_Wheel_TransOut = this.GetPhantomSample("SND_QHP_Wheel_TransOut", true);
            this.pSample_QHP_Wheel_Loop = this.GetPhantomSample("SND_QHP_Wheel_Loop",true);

            // The plain and free-game bell variants of the wheel hit are two separate samples.
            this.pSample_QHCW_WheelHit = this.GetPhantomSample("SND_QHCW_WheelHit", true);
            this.pSample_QHCW_WheelHit_WithBellForFG = this.GetPhantomSample("SND_QHCW_WheelHit_WithBellForFG", true);
            this.pSample_QHCW_WheelSpin = this.GetPhantomSample("SND_QHCW_WheelSpin",true);
            this.pSample_QHP_Pick = this.GetPhantomSample("SND_QHP_Pick", true);
            this.pSample_QHP_Match = this.GetPhantomSample("SND_QHP_Match", true);
            this.pSample_QHP_TransToTouchToStart = this.GetPhantomSample("SND_QHP_TransToTouchToStart", true);
            this.pSample_QHP_Game_Intro = this.GetPhantomSample("SND_QHP_Game_Intro", true);
            this.pSample_QHP_FG_WaitLoop = this.GetPhantomSample("SND_QHP_FG_WaitLoop", true);

            //Free Spin audio
            this.pSample_FS_Bangup = this.GetPhantomSample("SND_QHP_FG_CreditSync",true);
            // Field and file names differ throughout this group, so the key on each line is the
            // only link to its audio file.
            this.pSample_FS_Stringer = this.GetPhantomSample("SND_QHP_FG_CreditStop",true);
            this.pSample_FS_Music = this.GetPhantomSample("SND_QHP_FG_Loop",true);
            this.pSample_FS_Tally = this.GetPhantomSample("SND_QHP_FG_TransOut", true);
            // The retrigger field reads the QHFever_PassBy file.
            this.pSample_FS_Retrigger = this.GetPhantomSample("SND_QHP_QHFever_PassBy", true);
        }

        /// <summary>
        /// Fills ae_Symbols by symbol slot. Three files fill two slots each: WILD at 0 and 1, A at
        /// 2 and 3, SCATTER at 10 and 11. Whether the paired slots hold separate objects depends on
        /// what GetAeComposition returns for each call.
        /// </summary>
        private void InitSymbolTextures()
        {
            // The size of 15 is fixed here, and each slot from 0 to 14 is assigned below.
            ae_Symbols = new AnimatingAEComposition[15];
            ae_Symbols[0] = GetAeComposition("SymbolAnims_SYM_WILD_AECompData");
            // Same file as slot 0.
            ae_Symbols[1] = GetAeComposition("SymbolAnims_SYM_WILD_AECompData");
            ae_Symbols[2] = GetAeComposition("SymbolAnims_SYM_A_AECompData");
            ae_Symbols[3] = GetAeComposition("SymbolAnims_SYM_A_AECompData");
            ae_Symbols[4] = GetAeComposition("SymbolAnims_SYM_B_AECompData");
            ae_Symbols[5] = GetAeComposition("SymbolAnims_SYM_C_AECompData");
            ae_Symbols[6] = GetAeComposition("SymbolAnims_SYM_D_AECompData");
            ae_Symbols[7] = GetAeComposition("SymbolAnims_SYM_E_AECompData");
            ae_Symbols[8] = GetAeComposition("SymbolAnims_SYM_F_AECompData");
            ae_Symbols[9] = GetAeComposition("SymbolAnims_SYM_G_AECompData");
            ae_Symbols[10] = GetAeComposition("SymbolAnims_SYM_SCATTER_AECompData");
            // Same file as slot 10.
            ae_Symbols[11] = GetAeComposition("SymbolAnims_SYM_SCATTER_AECompData");
            ae_Symbols[12] = GetAeComposition("SymbolAnims_SYM_QH_AECompData");
            // Slot 13 holds the base bonus symbol.
            ae_Symbols[13] = GetAeComposition("SymbolAnims_SYM_BONUS_AECompData");
            // Slot 14 holds the free-game bonus symbol.
            ae_Symbols[14] = GetAeComposition("SymbolAnims_FG_SYM_BONUS_AECompData");
        }

        /// <summary>
        /// Binds the eighteen particle systems, each by the key registered for it in
        /// InitAssetConfigs.
        /// </summary>
        private void InitParticleSystem()
        {
            pPart_ATTACH_Infotext02 = GetNewParticleSystem("ATTACH_Infotext02");
            pPart_ATTACH_Bonus = GetNewParticleSystem("ATTACH_Bonus");
            pPart_ATTACH_BonusAntic = GetNewParticleSystem("ATTACH_BonusAntic");
            pPart_Progressive_Won = GetNewParticleSystem("Progressive_Won");
            pPart_ATTACH_BonusSpin = GetNewParticleSystem("ATTACH_BonusSpin");
            // The key here is Wheel_Indicator, with an underscore that the field name lacks.
            pPart_WheelIndicator = GetNewParticleSystem("Wheel_Indicator");
            pPart_WHEEL_Win = GetNewParticleSystem("WHEEL_Win");
            pPart_ATTACH_Tally = GetNewParticleSystem("ATTACH_Tally");
            pPart_ATTACH_QHProgressive_Won = GetNewParticleSystem("ATTACH_QHProgressive_Won");
            pPart_ATTACH_Infotext_Pick = GetNewParticleSystem("ATTACH_Infotext_Pick");
            pPart_ATTACH_PickCardReveal = GetNewParticleSystem("ATTACH_PickCardReveal");
            pPart_ATTACH_PickBarBurst = GetNewParticleSystem("ATTACH_PickBarBurst");
            pPart_PickCardMatched = GetNewParticleSystem("PickCardMatched");
            pPart_ATTACH_FGBonus = GetNewParticleSystem("ATTACH_FGBonus");
            pPart_ATTACH_FGBonusAntic = GetNewParticleSystem("ATTACH_FGBonusAntic");
            pPart_ATTACH_BonusSpinOutro = GetNewParticleSystem("ATTACH_BonusSpinOutro");
            pPart_ATTACH_FiveofaKind = GetNewParticleSystem("ATTACH_FiveofaKind");

            pPart_Multiplier = GetNewParticleSystem("Multiplier");
        }
    }
}
