/*
 * Declares the handles for the BierHaus200 HD slot's assets and fills them in two stages that are
 * tied together only by string keys. InitAssetConfigs lists the bundle's files on one config: JSON
 * groups, the coordinate and math text files, wrapped AE compositions and audio samples.
 * InitializeAssets then calls the base class, builds the coordinate and math loaders and runs six
 * helpers, each turning one group of names into public fields. Symbol graphics are kept in four
 * index-aligned arrays of 19 entries each. Renaming a key in one stage without the other leaves
 * that lookup without a matching registration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LoaderCallback = System.Action<System.Collections.Generic.Dictionary<string, System.Action<string[]>>>;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
    /// <summary>
    /// Every public field below holds null until InitializeAssets assigns it, so code that reads
    /// these handles must run after that method has finished.
    /// </summary>
    public class BierHaus200HDAssetMap : AssetMap
    {
        #region Fields

        // The asset loaders - remember to instantiate these and load them in InitializeAssets
        public MathLoader ml_BierHaus200;
        /// <summary>
        /// Both loaders are assigned in InitializeAssets from the "BH2_Coords" and "BierHaus200_96"
        /// text files that InitAssetConfigs registers as AssetType.Text.
        /// </summary>
        public CoordLoader cl_BierHaus200;

        // The fonts
        public PhantomFont pFont_Winstack_LineFont;
        public PhantomFont pFont_Winstack_PayFont;
        public PhantomFont pFont_Winstack_BonusFont;
        public PhantomFont pFont_Winstack_TallyFont;
        /// <summary>
        /// Unlike the four win-stack fonts, which use the Impact1_ to Impact4_ prefixes, this font
        /// is read with the MoreSpinsAwardedDigit_ prefix from the same "Fonts1" source.
        /// </summary>
        public PhantomFont pFont_MoreSpinsAwardedFont;

        // The Base Game miscellaneous textures
        public PhantomTexture pTexture_PLT_Dummy;
        public PhantomTexture pTexture_INF_XX_Logo;
        public PhantomTexture pTexture_BonusTriggered;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_TouchAnyButton;
        public PhantomTexture pTexture_Winstack_MiniReelFrame;
        /// <summary>
        /// Holds three entries set in InitTextures: index 0 is the bonus text texture, and indexes
        /// 1 and 2 both point at the lines text texture.
        /// </summary>
        public PhantomTexture[] pTexture_Winstack_MiniReelTexts;
        public PhantomTexture pTexture_Winstack_Pays_Text;

        // The Important AEComps
        public AnimatingAEComposition aeComp_FRM_BG_StageAndReels;
        /// <summary>
        /// The base game and free spins each have their own stage-and-reels composition, resolved
        /// from the FRM_BG_ and FRM_FS_ keys respectively.
        /// </summary>
        public AnimatingAEComposition aeComp_FRM_FS_StageAndReels;
        public AnimatingAEComposition aeComp_MoreSpinsAwarded;
        public AnimatingAEComposition aeComp_Sym_BG_WildBier;
        public AnimatingAEComposition aeComp_Sym_FS_HeidiToWild_Transition;
        public AnimatingAEComposition aeComp_Sym_FS_StickyToHeidi_Transition;
        public AnimatingAEComposition aeComp_Sym_FS_WildBier_Sticky;
        public AnimatingAEComposition aeComp_Sym_FS_WildBier_Sticky_BubblesOnly;
        public AnimatingAEComposition aeComp_Sym_XX_Heidi_Hit_Green;
        public AnimatingAEComposition aeComp_Sym_XX_Heidi_Hit_Purple;
        public AnimatingAEComposition aeComp_Sym_XX_Heidi_Win_Green;
        public AnimatingAEComposition aeComp_Sym_XX_Heidi_Win_Purple;
        public AnimatingAEComposition aeComp_Sym_XX_Reveal;
        /// <summary>
        /// Five pay screen compositions; entry n is loaded from PayScreen_n_AECompData, for n from
        /// 0 to 4.
        /// </summary>
        public AnimatingAEComposition[] aeComp_PayCharts;


        // The Base Game Symbols and their shadows and outlines
        public PhantomTexture pTexture_Symbol_Base_Shadow;
        /// <summary>
        /// Field names and texture names differ here: Bonus reads Heidi0, BonusPurple reads Heidi3,
        /// BonusWild reads Heidi2, Hans reads Fritz and Wild reads WildBier, each with a matching
        /// _Shadow and _Void texture.
        /// </summary>
        public PhantomTexture pTexture_Symbol_Bonus_Shadow;
        public PhantomTexture pTexture_Symbol_BonusPurple_Shadow;
        public PhantomTexture pTexture_Symbol_BonusWild_Shadow;
        public PhantomTexture pTexture_Symbol_Hans_Shadow;
        public PhantomTexture pTexture_Symbol_StickyWild_Shadow;
        public PhantomTexture pTexture_Symbol_Wild_Shadow;
        /// <summary>
        /// Only two outline textures are loaded, a rectangular one and a dummy one, whereas shadows
        /// and voids are loaded for each of the seven symbol kinds.
        /// </summary>
        public PhantomTexture pTexture_Symbol_Base_Outline;
        public PhantomTexture pTexture_Symbol_Dummy_Outline;
        public PhantomTexture pTexture_Symbol_Base_Void;
        public PhantomTexture pTexture_Symbol_Bonus_Void;
        public PhantomTexture pTexture_Symbol_BonusPurple_Void;
        public PhantomTexture pTexture_Symbol_BonusWild_Void;
        public PhantomTexture pTexture_Symbol_Hans_Void;
        public PhantomTexture pTexture_Symbol_StickyWild_Void;
        public PhantomTexture pTexture_Symbol_Wild_Void;

        // Base Game AnimatingTileMaps:
        public AnimatingTileMap[] pAnims_BaseSymbols;
        /// <summary>
        /// All four arrays are built with 19 entries in the same symbol order, so one index selects
        /// the same symbol in its base or free-spin form and in its full or mini size.
        /// </summary>
        public AnimatingTileMap[] pAnims_FreeSymbols;
        public AnimatingTileMap[] pAnims_BaseMiniSymbols;
        public AnimatingTileMap[] pAnims_FreeMiniSymbols;

        /// <summary>
        /// Each sample is fetched in InitSounds under the key it was registered with in
        /// InitAssetConfigs, which is the field name without its pSample_ prefix.
        /// </summary>
        public PhantomSample pSample_BH_SLOT_INTRO;
        public PhantomSample pSample_BierhausEnding;
        public PhantomSample pSample_Bonus_Music_Intro_INTRO;
        public PhantomSample pSample_Bonus_Music_Intro_LOOP;
        public PhantomSample pSample_Bonus_Music_Bierhaus200_INTRO;
        public PhantomSample pSample_Bonus_Music_Bierhaus200_LOOP;
        public PhantomSample pSample_Cheers;
        public PhantomSample pSample_CheersLiftYourSteins;
        public PhantomSample pSample_Danke1;
        public PhantomSample pSample_DasIstWunderbar;
        public PhantomSample pSample_EinProsit;
        public PhantomSample pSample_GoodOne;
        public PhantomSample pSample_GrosseGevinner;
        public PhantomSample pSample_LiftYourSteins;
        public PhantomSample pSample_ReTrigger_HeyHeidi;
        public PhantomSample pSample_Welcome1;
        public PhantomSample pSample_Wilkommen_blank;
        public PhantomSample pSample_Wilkommen;
        public PhantomSample pSample_Wunderbar1;
        public PhantomSample pSample_Wunderbar2;
        public PhantomSample pSample_Wunderbar3;
        public PhantomSample pSample_Wunderbar4;
        public PhantomSample pSample_YaYaHeidi;

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of <see cref="BierHaus200HDAssetMap"/>. This
        /// constructor's signature must remain the same - it will be used to instantiate
        /// an asset map generically.
        /// </summary>
        public BierHaus200HDAssetMap(Atlas atlas) : base(atlas) { }

        /// <summary>
        /// Populates the asset config array. Unlike most non-MonoBehaviour
        /// initialization functions in the framework, this function will be
        /// called when the object is created rather than when Initialize is called.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Base configs are set up first, so this module's bundle config is appended after them
            // in assetConfigs.
            base.InitAssetConfigs();

            // One config gathers every registration below for the BierHaus200HD.unity3d bundle.
            AssetConfig moduleConfig = new AssetConfig("BierHaus200HD.unity3d");
            // The Alpha, NonAlpha and Fonts groups are registered with counts 1, 2 and 1;
            // InitFonts later reads all five fonts from a source named "Fonts1".
            AssetMapHelper.AddJsonFilesToAssetConfig(moduleConfig, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(moduleConfig, "NonAlpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(moduleConfig, "Fonts", 1);

            // Coords and MathModels:
            moduleConfig.AddFileToLoad(new AssetData("BierHaus200_96", AssetType.Text));
            // These two keys must match the names passed to GetMathLoader and GetCoordLoader in
            // InitializeAssets.
            moduleConfig.AddFileToLoad(new AssetData("BH2_Coords", AssetType.Text));

            // AEComposition Assets
            moduleConfig.AddFileToLoad(new WrappedAssetData("FRM_BG_StageAndReels_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each composition is wrapped with the view width and height, and InitAEComps looks
            // every key up again, so this list and that method must stay in step.
            moduleConfig.AddFileToLoad(new WrappedAssetData("FRM_FS_StageAndReels_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("MoreSpinsAwarded_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_BG_WildBier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_FS_HeidiToWild_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_FS_StickyToHeidi_Transition_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_FS_WildBier_Sticky_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_FS_WildBier_Sticky_BubblesOnly_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_XX_Heidi_Hit_Green_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_XX_Heidi_Hit_Purple_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_XX_Heidi_Win_Green_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_XX_Heidi_Win_Purple_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("Sym_XX_Reveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Paysheets
            moduleConfig.AddFileToLoad(new WrappedAssetData("PayScreen_0_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // PayScreen_0 to PayScreen_4 fill aeComp_PayCharts in index order; adding a sixth
            // screen needs an entry here, a larger array and one more lookup in InitAEComps.
            moduleConfig.AddFileToLoad(new WrappedAssetData("PayScreen_1_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("PayScreen_2_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("PayScreen_3_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            moduleConfig.AddFileToLoad(new WrappedAssetData("PayScreen_4_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Sound Samples:
            moduleConfig.AddFileToLoad(new AssetData("BH_SLOT_INTRO", "BH_SLOT_INTRO", AssetType.Audio));
            // Each audio entry passes the same string twice, and InitSounds looks the sample up by
            // that string through GetPhantomSample.
            moduleConfig.AddFileToLoad(new AssetData("BierhausEnding", "BierhausEnding", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Bonus_Music_Intro_INTRO", "Bonus_Music_Intro_INTRO", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Bonus_Music_Intro_LOOP", "Bonus_Music_Intro_LOOP", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Bonus_Music_Bierhaus200_INTRO", "Bonus_Music_Bierhaus200_INTRO", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Bonus_Music_Bierhaus200_LOOP", "Bonus_Music_Bierhaus200_LOOP", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Cheers", "Cheers", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("CheersLiftYourSteins", "CheersLiftYourSteins", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Danke1", "Danke1", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("DasIstWunderbar", "DasIstWunderbar", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("EinProsit", "EinProsit", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("GoodOne", "GoodOne", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("GrosseGevinner", "GrosseGevinner", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("LiftYourSteins", "LiftYourSteins", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("ReTrigger_HeyHeidi", "ReTrigger_HeyHeidi", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Welcome1", "Welcome1", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wilkommen_blank", "Wilkommen_blank", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wilkommen", "Wilkommen", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wunderbar1", "Wunderbar1", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wunderbar2", "Wunderbar2", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wunderbar3", "Wunderbar3", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("Wunderbar4", "Wunderbar4", AssetType.Audio));
            moduleConfig.AddFileToLoad(new AssetData("YaYaHeidi", "YaYaHeidi", AssetType.Audio));

            // Without this line none of the registrations above would reach the map's config list.
            assetConfigs.Add(moduleConfig);
        }

        /// <summary>
        /// Initializes the asset map. This is for any code that depends on an object's fields being set
        /// to their initializers - all constructors happen at the same time but initializers happen
        /// in a predictable order, so this is the first time when it's safe to use field values.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base initialization runs before any lookup in this class, so the inherited state it
            // sets up is ready before the loaders and helpers below use it.
            base.InitializeAssets();

            // Both keys refer to text files registered in InitAssetConfigs; the two false
            // arguments are passed to GetMathLoader unchanged.
            cl_BierHaus200 = GetCoordLoader("BH2_Coords");
            ml_BierHaus200 = GetMathLoader("BierHaus200_96", false, false);

            // Each of the six helpers fills only its own fields through the Get lookups, and none
            // of them reads a field that another one sets.
            InitSounds();
            InitTextures();
            InitSymbols();
            InitMiniSymbols();
            InitFonts();
            InitAEComps();
        }

        /// <summary>
        /// Turns the 23 registered audio keys into sample fields, one key for each field, passing
        /// true as the second argument every time.
        /// </summary>
        void InitSounds()
        {
            // Sound Samples:
            pSample_BH_SLOT_INTRO = GetPhantomSample("BH_SLOT_INTRO", true);
            pSample_BierhausEnding = GetPhantomSample("BierhausEnding", true);
            pSample_Bonus_Music_Intro_INTRO = GetPhantomSample("Bonus_Music_Intro_INTRO", true);
            pSample_Bonus_Music_Intro_LOOP = GetPhantomSample("Bonus_Music_Intro_LOOP", true);
            pSample_Bonus_Music_Bierhaus200_INTRO = GetPhantomSample("Bonus_Music_Bierhaus200_INTRO", true);
            pSample_Bonus_Music_Bierhaus200_LOOP = GetPhantomSample("Bonus_Music_Bierhaus200_LOOP", true);
            pSample_Cheers = GetPhantomSample("Cheers", true);
            pSample_CheersLiftYourSteins = GetPhantomSample("CheersLiftYourSteins", true);
            pSample_Danke1 = GetPhantomSample("Danke1", true);
            pSample_DasIstWunderbar = GetPhantomSample("DasIstWunderbar", true);
            pSample_EinProsit = GetPhantomSample("EinProsit", true);
            pSample_GoodOne = GetPhantomSample("GoodOne", true);
            pSample_GrosseGevinner = GetPhantomSample("GrosseGevinner", true);
            pSample_LiftYourSteins = GetPhantomSample("LiftYourSteins", true);
            pSample_ReTrigger_HeyHeidi = GetPhantomSample("ReTrigger_HeyHeidi", true);
            pSample_Welcome1 = GetPhantomSample("Welcome1", true);
            pSample_Wilkommen_blank = GetPhantomSample("Wilkommen_blank", true);
            pSample_Wilkommen = GetPhantomSample("Wilkommen", true);
            pSample_Wunderbar1 = GetPhantomSample("Wunderbar1", true);
            pSample_Wunderbar2 = GetPhantomSample("Wunderbar2", true);
            pSample_Wunderbar3 = GetPhantomSample("Wunderbar3", true);
            pSample_Wunderbar4 = GetPhantomSample("Wunderbar4", true);
            pSample_YaYaHeidi = GetPhantomSample("YaYaHeidi", true);
        }

        /// <summary>
        /// Fetches single textures by name through GetPhantomTextureFromJSON; unlike the sounds and
        /// compositions, these names are not listed one by one in InitAssetConfigs.
        /// </summary>
        void InitTextures()
        {
            pTexture_INF_XX_Logo = GetPhantomTextureFromJSON("INF_XX_Logo");
            pTexture_PLT_Dummy = GetPhantomTextureFromJSON("PLT_Dummy");
            pTexture_BonusTriggered = GetPhantomTextureFromJSON("INF_Winstack_BonusTriggered_Text");
            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("INF_Winstack_FreeSpinsAwarded_Text");
            pTexture_TouchAnyButton = GetPhantomTextureFromJSON("INF_Winstack_TouchAnyButton_Text");
            pTexture_Winstack_MiniReelFrame = GetPhantomTextureFromJSON("FRM_MiniReel_BlueBack");
            // A new array is made on each call, so calling InitTextures again replaces the old
            // array instead of reusing it.
            pTexture_Winstack_MiniReelTexts = new PhantomTexture[3];
            pTexture_Winstack_MiniReelTexts[0] = GetPhantomTextureFromJSON("INF_Winstack_MiniReels_Bonus_Text");
            pTexture_Winstack_MiniReelTexts[1] = GetPhantomTextureFromJSON("INF_Winstack_MiniReels_Lines_Text");
            pTexture_Winstack_MiniReelTexts[2] = GetPhantomTextureFromJSON("INF_Winstack_MiniReels_Lines_Text");
            pTexture_Winstack_Pays_Text = GetPhantomTextureFromJSON("INF_Winstack_Pays_Text");

            // Symbols and their shadows and outlines
            pTexture_Symbol_Base_Shadow = GetPhantomTextureFromJSON("SYM_XX_BasicTile_Shadow");
            pTexture_Symbol_Base_Outline = GetPhantomTextureFromJSON("SYM_Rect_XX_Outline");
            pTexture_Symbol_Base_Void = GetPhantomTextureFromJSON("SYM_XX_BasicTile_Void");
            pTexture_Symbol_Dummy_Outline = GetPhantomTextureFromJSON("SYM_XX_AlphaSymbols_Outline_Dummy");
            // The bonus, purple bonus and bonus wild textures come from Heidi0, Heidi3 and Heidi2,
            // which are the symbols at indexes 11, 12 and 18 of the symbol tables.
            pTexture_Symbol_Bonus_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi0_Shadow");
            pTexture_Symbol_Bonus_Void = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi0_Void");
            pTexture_Symbol_BonusPurple_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi3_Shadow");
            pTexture_Symbol_BonusPurple_Void = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi3_Void");
            pTexture_Symbol_BonusWild_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi2_Shadow");
            pTexture_Symbol_BonusWild_Void = GetPhantomTextureFromJSON("SYM_XX_Over_Heidi2_Void");
            // The Hans fields load the Fritz textures, the same image as symbol index 1.
            pTexture_Symbol_Hans_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_Fritz_Shadow");
            pTexture_Symbol_Hans_Void = GetPhantomTextureFromJSON("SYM_XX_Over_Fritz_Void");
            pTexture_Symbol_StickyWild_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_StickyWild_Shadow");
            pTexture_Symbol_StickyWild_Void = GetPhantomTextureFromJSON("SYM_XX_Over_StickyWild_Void");
            pTexture_Symbol_Wild_Shadow = GetPhantomTextureFromJSON("SYM_XX_Over_WildBier_Shadow");
            pTexture_Symbol_Wild_Void = GetPhantomTextureFromJSON("SYM_XX_Over_WildBier_Void");
        }

        /// <summary>
        /// Builds one AnimatingTileMap for each symbol index, once for the base game and once for
        /// free spins, each from a tile map that GetPhantomTileMap makes out of a one-name list.
        /// </summary>
        void InitSymbols()
        {
            // The index is the symbol slot: 0 is WildBier, 1 is Fritz, 2 to 10 are the BG_
            // symbols, 11 to 13 are Heidi0, Heidi3 and StickyWild, 14 to 17 are four copies of
            // Reveal, and 18 is Heidi2.
            string[] base_full_symbol_names = new string[]
            {
                "SYM_XX_Over_WildBier",
                "SYM_XX_Over_Fritz",
                "SYM_BG_Haus",
                "SYM_BG_Sign",
                "SYM_BG_Accordian",
                "SYM_BG_Stein",
                "SYM_BG_Pretzel",
                "SYM_BG_Spade",
                "SYM_BG_Heart",
                "SYM_BG_Club",
                "SYM_BG_Diamond",
                "SYM_XX_Over_Heidi0",
                "SYM_XX_Over_Heidi3",
                "SYM_XX_Over_StickyWild",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Heidi2"
            };
            // Matches the base list except at indexes 2 to 10, which use FS_ images instead of
            // BG_; for example, index 2 is SYM_BG_Haus in the base game and SYM_FS_Haus in free
            // spins.
            string[] free_full_symbol_names = new string[]
            {
                "SYM_XX_Over_WildBier",
                "SYM_XX_Over_Fritz",
                "SYM_FS_Haus",
                "SYM_FS_Sign",
                "SYM_FS_Accordian",
                "SYM_FS_Stein",
                "SYM_FS_Pretzel",
                "SYM_FS_Spade",
                "SYM_FS_Heart",
                "SYM_FS_Club",
                "SYM_FS_Diamond",
                "SYM_XX_Over_Heidi0",
                "SYM_XX_Over_Heidi3",
                "SYM_XX_Over_StickyWild",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Reveal",
                "SYM_XX_Over_Heidi2"
            };

            // Both arrays and both loops use a literal 19, so each name list must have exactly 19
            // entries: a shorter list throws IndexOutOfRangeException, and a longer one leaves its
            // extra names unused.
            pAnims_BaseSymbols = new AnimatingTileMap[19];
            pAnims_FreeSymbols = new AnimatingTileMap[19];

            for (int i = 0; i < 19; i++)
            {
                // A new one-element array is built on each pass because GetPhantomTileMap takes a
                // list of names.
                string[] guis = new string[] { base_full_symbol_names[i] };
                PhantomTileMap ptm = GetPhantomTileMap(guis);
                pAnims_BaseSymbols[i] = new AnimatingTileMap(ptm);
            }

            // The free-spin pass requests the same names as the base pass at indexes 0, 1 and 11
            // to 18, yet each index still gets its own new AnimatingTileMap.
            for (int i = 0; i < 19; i++)
            {
                string[] guis = new string[] { free_full_symbol_names[i] };
                PhantomTileMap ptm = GetPhantomTileMap(guis);
                pAnims_FreeSymbols[i] = new AnimatingTileMap(ptm);
            }
        }

        /// <summary>
        /// Repeats the InitSymbols steps for the mini win-stack symbols; each name is the full-size
        /// name with its SYM_ prefix replaced by FRM_WinStack_MiniSym_, so SYM_BG_Haus becomes
        /// FRM_WinStack_MiniSym_BG_Haus.
        /// </summary>
        void InitMiniSymbols()
        {
            string[] base_mini_symbol_names = new string[]
            {
                "FRM_WinStack_MiniSym_XX_Over_WildBier",
                "FRM_WinStack_MiniSym_XX_Over_Fritz",
                "FRM_WinStack_MiniSym_BG_Haus",
                "FRM_WinStack_MiniSym_BG_Sign",
                "FRM_WinStack_MiniSym_BG_Accordian",
                "FRM_WinStack_MiniSym_BG_Stein",
                "FRM_WinStack_MiniSym_BG_Pretzel",
                "FRM_WinStack_MiniSym_BG_Spade",
                "FRM_WinStack_MiniSym_BG_Heart",
                "FRM_WinStack_MiniSym_BG_Club",
                "FRM_WinStack_MiniSym_BG_Diamond",
                "FRM_WinStack_MiniSym_XX_Over_Heidi0",
                "FRM_WinStack_MiniSym_XX_Over_Heidi3",
                "FRM_WinStack_MiniSym_XX_Over_StickyWild",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Heidi2"
            };

            // Mirrors the base mini list and differs only at indexes 2 to 10, where FS_ replaces
            // BG_.
            string[] free_mini_symbol_names = new string[]
            {
                "FRM_WinStack_MiniSym_XX_Over_WildBier",
                "FRM_WinStack_MiniSym_XX_Over_Fritz",
                "FRM_WinStack_MiniSym_FS_Haus",
                "FRM_WinStack_MiniSym_FS_Sign",
                "FRM_WinStack_MiniSym_FS_Accordian",
                "FRM_WinStack_MiniSym_FS_Stein",
                "FRM_WinStack_MiniSym_FS_Pretzel",
                "FRM_WinStack_MiniSym_FS_Spade",
                "FRM_WinStack_MiniSym_FS_Heart",
                "FRM_WinStack_MiniSym_FS_Club",
                "FRM_WinStack_MiniSym_FS_Diamond",
                "FRM_WinStack_MiniSym_XX_Over_Heidi0",
                "FRM_WinStack_MiniSym_XX_Over_Heidi3",
                "FRM_WinStack_MiniSym_XX_Over_StickyWild",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Reveal",
                "FRM_WinStack_MiniSym_XX_Over_Heidi2"
            };

            // Uses the same literal 19 as the full-size tables, so a symbol index stays valid
            // across all four arrays.
            pAnims_BaseMiniSymbols = new AnimatingTileMap[19];
            pAnims_FreeMiniSymbols = new AnimatingTileMap[19];

            for (int i = 0; i < 19; i++)
            {
                string[] guis = new string[] { base_mini_symbol_names[i] };
                PhantomTileMap ptm = GetPhantomTileMap(guis);
                pAnims_BaseMiniSymbols[i] = new AnimatingTileMap(ptm);
            }

            // As in InitSymbols, indexes 14 to 17 all request the same Reveal name, but each one
            // gets its own AnimatingTileMap.
            for (int i = 0; i < 19; i++)
            {
                string[] guis = new string[] { free_mini_symbol_names[i] };
                PhantomTileMap ptm = GetPhantomTileMap(guis);
                pAnims_FreeMiniSymbols[i] = new AnimatingTileMap(ptm);
            }
        }

        /// <summary>
        /// All five fonts come from the same "Fonts1" source and differ only by name prefix:
        /// Impact1_ to Impact4_ back the tally, line, bonus and pay fonts in that order.
        /// </summary>
        void InitFonts()
        {
            // The fonts
            pFont_Winstack_TallyFont = GetPhantomFont("Fonts1", "Impact1_");
            pFont_Winstack_LineFont = GetPhantomFont("Fonts1", "Impact2_");
            pFont_Winstack_BonusFont = GetPhantomFont("Fonts1", "Impact3_");
            pFont_Winstack_PayFont = GetPhantomFont("Fonts1", "Impact4_");
            pFont_MoreSpinsAwardedFont = GetPhantomFont("Fonts1", "MoreSpinsAwardedDigit_");
        }

        /// <summary>
        /// Resolves each composition that InitAssetConfigs registered as WrappedAssetData, using
        /// the same key, including the five pay screens.
        /// </summary>
        void InitAEComps()
        {
            // Access the AnimatingAEComposition for each AEComp when loaded
            aeComp_FRM_BG_StageAndReels = GetAeComposition("FRM_BG_StageAndReels_AECompData");
            aeComp_FRM_FS_StageAndReels = GetAeComposition("FRM_FS_StageAndReels_AECompData");
            aeComp_MoreSpinsAwarded = GetAeComposition("MoreSpinsAwarded_AECompData");
            aeComp_Sym_BG_WildBier = GetAeComposition("Sym_BG_WildBier_AECompData");
            aeComp_Sym_FS_HeidiToWild_Transition = GetAeComposition("Sym_FS_HeidiToWild_Transition_AECompData");
            aeComp_Sym_FS_StickyToHeidi_Transition = GetAeComposition("Sym_FS_StickyToHeidi_Transition_AECompData");
            aeComp_Sym_FS_WildBier_Sticky = GetAeComposition("Sym_FS_WildBier_Sticky_AECompData");
            aeComp_Sym_FS_WildBier_Sticky_BubblesOnly = GetAeComposition("Sym_FS_WildBier_Sticky_BubblesOnly_AECompData");
            aeComp_Sym_XX_Heidi_Hit_Green = GetAeComposition("Sym_XX_Heidi_Hit_Green_AECompData");
            aeComp_Sym_XX_Heidi_Hit_Purple = GetAeComposition("Sym_XX_Heidi_Hit_Purple_AECompData");
            aeComp_Sym_XX_Heidi_Win_Green = GetAeComposition("Sym_XX_Heidi_Win_Green_AECompData");
            aeComp_Sym_XX_Heidi_Win_Purple = GetAeComposition("Sym_XX_Heidi_Win_Purple_AECompData");
            aeComp_Sym_XX_Reveal = GetAeComposition("Sym_XX_Reveal_AECompData");
            // Sized to 5 to match PayScreen_0 to PayScreen_4; indexes 0 to 4 are filled in order
            // below, and each index n maps to PayScreen_n.
            aeComp_PayCharts = new AnimatingAEComposition[5];
            aeComp_PayCharts[0] = GetAeComposition("PayScreen_0_AECompData");
            aeComp_PayCharts[1] = GetAeComposition("PayScreen_1_AECompData");
            aeComp_PayCharts[2] = GetAeComposition("PayScreen_2_AECompData");
            aeComp_PayCharts[3] = GetAeComposition("PayScreen_3_AECompData");
            aeComp_PayCharts[4] = GetAeComposition("PayScreen_4_AECompData");
        }


        #endregion
    }
}
