/*
 * Loads and hands out the pictures, animations, particle effects, fonts, sounds and layout data
 * for one slot game. InitAssetConfigs registers every bundle entry by name in a single
 * AssetConfig. InitializeAssets must run after it: it turns those names into fields, groups them
 * into index-ordered arrays, and builds the wild-expand sprites and the swimming-fish background
 * sprite. The public getters then either return stored sprites and samples or wrap stored assets
 * in new PhantomSprite objects, placed at rectangles read from pCoordLoader_TropicalFish by
 * numeric index. Several getters turn a symbol ID into an asset, with IDs 14 to 18 standing for
 * Max, Mega, Major, Minor and Mini, while the prize-indexed arrays run the other way, Mini first.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
    /// <summary>
    /// Derives from AssetMap, whose constructor receives the Atlas. The class overrides its
    /// InitAssetConfigs and InitializeAssets hooks, and each override calls the base version first,
    /// so the shared base assets are set up before the slot-specific ones added here.
    /// </summary>
    public class TropicalFishAssetMap : AssetMap, IWinstackAssets
    {
    
        /// <summary>
        /// Each texture field assigned in InitializeAssets is read by the asset name that follows
        /// the pTexture_ prefix. The five JackpotBG fields are the exception: their names start
        /// with AEJackpotBG. Several getters look the same names up again with
        /// GetPhantomTextureFromJSON at call time instead of reading these fields.
        /// </summary>
        public PhantomTexture
        
            pTexture_ClamNumber7,
            pTexture_ClamNumber9,
            pTexture_CollectionSparkle,
            pTexture_GemMega,
            pTexture_InfoDarkBackground,
            pTexture_JackpotLargeMeterBottom,
            pTexture_JackpotLargeMeterRight,
            pTexture_JackpotLargeMeterTop,
            pTexture_JackpotWinner,
            pTexture_MajorLargeMeterLeft,
            pTexture_MajorLargeMeterTop,
            pTexture_MaxLargeMeterLeft,
            pTexture_MaxLargeMeterTop,
            pTexture_MegaLargeMeterTop,
            pTexture_MiniLargeMeterLeft,
            pTexture_MiniLargeMeterTop,
            pTexture_MinorLargeMeterLeft,
            pTexture_MinorLargeMeterTop,
            pTexture_PickThreeUpgrade,
            pTexture_PickUntilText,
            pTexture_ProgressiveWinner,
            pTexture_SpinUpAFish,
            pTexture_TouchToStartBottom,
            pTexture_WinStackLogo,
            pTexture_WinStackPanel,
            pTexture_YouText,
            pTexture_ClamInfoText1,
            pTexture_ClamInfoText3,
            pTexture_ClamInfoText5,
            pTexture_ClamNumber1,
            pTexture_ClamNumber3,
            pTexture_ClamNumber6,
            pTexture_FillInAllSymbols,
            pTexture_GemMajor,
            pTexture_GemMax,
            pTexture_GemMini,
            pTexture_GemMinor,
            pTexture_JackpotText,
            pTexture_MajorLargeMeterBottom,
            pTexture_MajorLargeMeterRight,
            pTexture_MatchText,
            pTexture_MaxLargeMeterBottom,
            pTexture_MaxLargeMeterRight,
            pTexture_MegaLargeMeterBottom,
            pTexture_MegaLargeMeterLeft,
            pTexture_MegaLargeMeterRight,
            pTexture_MiniLargeMeterBottom,
            pTexture_MiniLargeMeterRight,
            pTexture_MiniReel,
            pTexture_MinorLargeMeterBottom,
            pTexture_MinorLargeMeterRight,
            pTexture_PickPlusThreeSpin,
            pTexture_ThreeText,
            pTexture_TouchToStartGlow,
            pTexture_WhiteSparkle,
            pTexture_ClamInfoText10,
            pTexture_ClamInfoText2,
            pTexture_ClamInfoText4,
            pTexture_ClamInfoText6,
            pTexture_ClamInfoText7,
            pTexture_ClamInfoText8,
            pTexture_ClamInfoText9,
            pTexture_ClamNumber10,
            pTexture_ClamNumber2,
            pTexture_ClamNumber4,
            pTexture_ClamNumber5,
            pTexture_ClamNumber8,
            pTexture_JackpotLargeMeterLeft,
            pTexture_PickBubble,
            pTexture_PickBubbleGlow,
            pTexture_TouchToStartLeft,
            pTexture_TouchToStartRight,
            pTexture_BonusReelFrame,
            pTexture_GoldReel,
            pTexture_JackpotLargeMeterCenter,
            pTexture_ReelPlate,
            pTexture_Chest1,
            pTexture_MajorLargeMeterCenter,
            pTexture_MaxLargeMeterCenter,
            pTexture_ProgressiveMeter1,
            pTexture_ProgressiveMeter2,
            pTexture_ProgressiveMeter3,
            pTexture_ProgressiveMeter4,
            pTexture_ProgressiveMeter5,
            pTexture_ProgressiveMeter6,
            pTexture_TouchToStartCenter,
            pTexture_MegaLargeMeterCenter,
            pTexture_MiniLargeMeterCenter,
            pTexture_MinorLargeMeterCenter,
            pTexture_SymbolShadowWild,
            pTexture_SymbolShadowA,
            pTexture_SymbolShadowB,
            pTexture_SymbolShadowC,
            pTexture_SymbolShadowD,
            pTexture_SymbolShadowE,
            pTexture_SymbolShadowF,
            pTexture_SymbolShadowG,
            pTexture_SymbolShadowH,
            pTexture_SymbolShadowI,
            pTexture_SymbolShadowJ,
            pTexture_SymbolShadowK,
            pTexture_SymbolShadowL,
            pTexture_SymbolShadowM,
            pTexture_SymbolShadowBonus,
            pTexture_SymbolShadowWild1,
            pTexture_SymbolShadowWild2,
            pTexture_SymbolShadowWild3,
            pTexture_SymbolShadowWild4,
            pTexture_JackpotBG1,
            pTexture_JackpotBG2,
            pTexture_JackpotBG3,
            pTexture_JackpotBG4,
            pTexture_JackpotBG5;
        /// <summary>
        /// Built from the symbol shadow fields in a fixed order: index 0 is Wild, 1 to 12 are A to
        /// L, 13 is Bonus, 14 is M, and 15 to 18 are Wild1 to Wild4. At indexes 0 to 12 and 14 the
        /// letter matches the symbol that the static-symbol tile-map arrays hold at the same slot.
        /// </summary>
        public PhantomTexture[] pTexture_Shadows;
    

        /// <summary>
        /// Indexed by symbol ID. Main and Free have 33 slots and Overlay has 3. InitializeAssets
        /// fills them with named tile maps, tile maps built from two nulls, or blank
        /// AnimatingAEComposition objects. The arrays accept those compositions because
        /// AnimatingAEComposition can be assigned to AnimatingTileMap.
        /// </summary>
        public AnimatingTileMap[]
            pAnimTileMap_MainStaticSymbols,
            pAnimTileMap_FreeStaticSymbols,
            pAnimTileMap_ChestStaticSymbols,
            pAnimTileMap_OverlayStaticSymbols;
    

        /// <summary>
        /// Eight looping fish celebrations. GetPicturePaySpriteForSymbolID reads entry n-1 for
        /// symbol ID n, so only IDs 1 to 8 reach a celebration.
        /// </summary>
        public AnimatingAEComposition[]
            pAeComp_PicturePays;
    

        /// <summary>
        /// Each of these compositions is looked up once in InitializeAssets, under the field name
        /// minus its pAEComp_ prefix. There are two exceptions: pAeComp_MatchThree comes from
        /// PickUntilYouMatchAECompData, and pAEComp_AdditionalSpinsAwarded from a name that adds
        /// AECompData to its suffix.
        /// </summary>
        public AnimatingAEComposition
            pAEComp_AdditionalSpinsAwarded,
            pAEComp_AnticipationAECompData,
            pAEComp_BlueFishCelebrationAECompData,
            pAEComp_BonusOneBeginningInfoTextAECompData,
            pAEComp_BonusOneCounterAECompData,
            pAEComp_BubbleGlowAECompData,
            pAEComp_ClamMajorMeterAECompData,
            pAEComp_ClamMaxMeterAECompData,
            pAEComp_ClamMegaMeterAECompData,
            pAEComp_ClamMiniMeterAECompData,
            pAEComp_ClamMinorMeterAECompData,
            pAEComp_GreenFishCelebrationAECompData,
            pAEComp_HelpScreen1AECompData,
            pAEComp_HelpScreen2AECompData,
            pAEComp_HelpScreen3AECompData,
            pAEComp_HelpScreen4AECompData,
            pAEComp_HelpScreen5AECompData,
            pAEComp_HelpScreen6AECompData,
            pAEComp_JackpotBackgroundAECompData,
            pAEComp_JellyFishCelebrationAECompData,
            pAEComp_MajorFishAECompData,
            pAEComp_MaxFishAECompData,
            pAEComp_MegaFishAECompData,
            pAEComp_MiniFishAECompData,
            pAEComp_MinorFishAECompData,
            pAEComp_OrangeFishCelebrationAECompData,
            pAEComp_PinkFishCelebrationAECompData,
            pAEComp_ProgressiveCelebrationMajorAECompData,
            pAEComp_ProgressiveCelebrationMaxAECompData,
            pAEComp_ProgressiveCelebrationMegaAECompData,
            pAEComp_ProgressiveCelebrationMiniAECompData,
            pAEComp_ProgressiveCelebrationMinorAECompData,
            pAeComp_MatchThree,
            pAEComp_ProgressiveWinnerJackpotAECompData,
            pAEComp_ProgressiveWinnerMajorAECompData,
            pAEComp_ProgressiveWinnerMaxAECompData,
            pAEComp_ProgressiveWinnerMegaAECompData,
            pAEComp_ProgressiveWinnerMiniAECompData,
            pAEComp_ProgressiveWinnerMinorAECompData,
            pAEComp_RedFishCelebrationAECompData,
            pAEComp_ReelPlateFishAnimtaionAECompData,
            pAEComp_SmallBlueFishAECompData,
            pAEComp_SmallGreenFishAECompData,
            pAEComp_SmallOrangeFishAECompData,
            pAEComp_SmallPinkFishAECompData,
            pAEComp_SmallRedFishAECompData,
            pAEComp_StarFishCelebrationAECompData,
            pAEComp_SymbolBonusAECompData,
            pAEComp_SymbolBonusOneAAECompData,
            pAEComp_SymbolBonusOneBAECompData,
            pAEComp_SymbolBonusOneCAECompData,
            pAEComp_SymbolBonusOneDAECompData,
            pAEComp_SymbolBonusOneEAECompData,
            pAEComp_SymbolBonusOneFAECompData,
            pAEComp_SymbolBonusOneMajorAECompData,
            pAEComp_SymbolBonusOneMaxAECompData,
            pAEComp_SymbolBonusOneMegaAECompData,
            pAEComp_SymbolBonusOneMiniAECompData,
            pAEComp_SymbolBonusOneMinorAECompData,
            pAEComp_SymbolWildReel1AECompData,
            pAEComp_SymbolWildReel2AECompData,
            pAEComp_SymbolWildReel3AECompData,
            pAEComp_SymbolWildReel4AECompData,
            pAEComp_TallyScreenAECompData,
            pAEComp_TreasureChestUnlockedAECompData,
            pAEComp_TurtleCelebrationAECompData;
        /// <summary>
        /// Groupings of the single compositions above, built in InitializeAssets. Paycharts holds
        /// the six help screens in order. ProgressiveCelebrations runs Mini, Minor, Major, Mega,
        /// Max, like ProgressiveWinners. SmallFishLeft and SmallFishRight are the pools GetFish
        /// draws from. WildExpand holds the four SymbolWildReel compositions that the wild-expand
        /// sprites clone.
        /// </summary>
        public AnimatingAEComposition[]
            pAEComp_Paycharts,
            pAEComp_ProgressiveCelebrations,
            pAEComp_ProgressiveWinners,
            pAEComp_SmallFishLeft,
            pAEComp_SmallFishRight,
            pAEComp_WildExpand;
    

        /// <summary>
        /// Particle systems fetched once, by the name that follows pParticleSystem_. Some getters
        /// wrap a Clone() of one of these for each sprite; others wrap the stored object itself.
        /// </summary>
        public NewPhantomParticleSystem
            pParticleSystem_Anticipation,
            pParticleSystem_BonusOneJackpotFishSparkle,
            pParticleSystem_BubbleBurst,
            pParticleSystem_ChestCoinSparkle,
            pParticleSystem_CoinFlipReel1,
            pParticleSystem_CoinFlipReel2,
            pParticleSystem_CoinFlipReel3,
            pParticleSystem_CoinFlipReel4,
            pParticleSystem_CoinFlipReel5,
            pParticleSystem_FullReelReveal,
            pParticleSystem_PlusBubbleOne,
            pParticleSystem_PlusBubbleThree,
            pParticleSystem_PlusBubbleTwo,
            pParticleSystem_SymbolWildReelParticle,
            pParticleSystem_Transition,
            pParticleSystem_TreasureChestCoinBurst,
            pParticleSystem_GemSparkle;
        /// <summary>
        /// BubblesForChestFeature holds 16 clones of the BonusOneJackpotFishSparkle system, one for
        /// each index GetFishParticleForReel accepts.
        /// </summary>
        public NewPhantomParticleSystem[]
            pParticleSystem_Wilds,
            pParticleSystem_BubblesForChestFeature;
    

        /// <summary>
        /// All fonts come from the single Font1 asset. GetPhantomFont tells them apart by a name
        /// prefix such as GoldFont_ or PayFont_.
        /// </summary>
        public PhantomFont
            pFont_GoldFont,
            pFont_JackpotBlueFont,
            pFont_JackpotFont,
            pFont_JackpotAEFont,
            pFont_LargeWinstackFont,
            pFont_LinesFont,
            pFont_PayFont,
            pFont_SmallWinstackFont;
    

        /// <summary>
        /// Samples are fetched by the SND_ keys registered in InitAssetConfigs. Field names use
        /// digits where the keys spell numbers as words, so pSample_10_FS_AWARDED is read from
        /// SND_Ten_FS_AWARDED and pSample_3X_UPGRADE from SND_ThreeX_UPGRADE.
        /// </summary>
        public PhantomSample
            pSample_10_FS_AWARDED,
            pSample_15_FS_AWARDED,
            pSample_20_FS_AWARDED,
            pSample_2X_FS_MUSIC,
            pSample_2X_FS_MUSIC_END,
            pSample_3X_FS_MUSIC,
            pSample_3X_FS_MUSIC_END,
            pSample_3X_UPGRADE,
            pSample_5_FS_AWARDED,
            pSample_7_FS_AWARDED,
            pSample_ANTICIPATION,
            pSample_BONUS_TRIG1,
            pSample_BONUS_TRIG2,
            pSample_BONUS_TRIG3,
            pSample_BONUS_TRIG4,
            pSample_BONUS_TRIG5,
            pSample_BUBBLE_LAND_10A,
            pSample_BUBBLE_LAND_10B,
            pSample_BUBBLE_LAND_15,
            pSample_BUBBLE_LAND_15B,
            pSample_BUBBLE_LAND_20A,
            pSample_BUBBLE_LAND_20B,
            pSample_BUBBLE_LAND_5,
            pSample_BUBBLE_LAND_5B,
            pSample_EXPANDING_PIX_PAY_inC,
            pSample_FRENZY_INTRO_FANFARE,
            pSample_FRENZY_MUSIC,
            pSample_FRENZY_MUSIC_END,
            pSample_FRENZY_MUSIC_INTRO,
            pSample_FRENZY_START_WHISTLE,
            pSample_FS_INTRO_BUBBLE_PICK,
            pSample_FS_INTRO_GEM_REVEAL,
            pSample_FS_INTRO_LAUNCH_SFX,
            pSample_FS_INTRO_MORE_PLACARD,
            pSample_FS_PICK_PLUS3_SPINS,
            pSample_LOOK_DOWN_PLACARD,
            pSample_PICK_MUSIC,
            pSample_PROGRESSIVE_FISH_LAND,
            pSample_PROG_ANTICIPATION,
            pSample_PROG_AWARD1_PART1,
            pSample_PROG_AWARD_MAJOR_MEGA,
            pSample_PROG_AWARD_MAX,
            pSample_PROG_AWARD_MINI_MINOR,
            pSample_PROG_BUBBLES1,
            pSample_PROG_GEM_LAND_DIAMOND,
            pSample_PROG_GEM_LAND_GREEN,
            pSample_PROG_GEM_LAND_RED,
            pSample_PROG_GEM_PRIZE_APPEAR,
            pSample_NORVATIX1,
            pSample_REELSTOP1,
            pSample_TCHEST_FISH_ANIM_IN_REEL,
            pSample_TCHEST_PROG_FISH_FLY_AWAY,
            pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN,
            pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_UP,
            pSample_TREAS_CHEST_COIN_TRAVEL,
            pSample_TRESURECHEST_COIN_ENTER,
            pSample_TRES_CHEST_BONUS_TRIG,
            pSample_TROP_FISH_FS_RETRIGGER;
    
        /// <summary>
        /// pSample_EXP_WILD has five entries from five separate lookups of one key. BonusLanding
        /// holds BONUS_TRIG1 to 5 in order. Each of the five award groups holds three samples: two
        /// bubble-land sounds, then a free-spins-awarded sound. GetPrizeSample picks a group by
        /// prize index and an entry by tracker.
        /// </summary>
        public PhantomSample[]
            pSample_EXP_WILD,
            pSample_BonusLanding,
            pSamples_MiniAwarded,
            pSamples_MinorAwarded,
            pSamples_MajorAwarded,
            PSamples_MegaAwared,
            pSamples_MaxAwared;
    

        public PhantomTileMap
            pTileMap_MiniReelTexts;
    

        /// <summary>
        /// The background sprite that SetFishBackground builds. It wraps a cloned reel-plate
        /// composition whose layers 0 to 3 are replaced by swimming-fish sprites.
        /// </summary>
        private PhantomSprite
            pSprite_FishBackground;
        /// <summary>
        /// Five rows of four sprites, read as [reel][row - 1] by GetExpandingWild. Entry [i][j]
        /// wraps a clone of pAEComp_WildExpand[j] and sits at the centre of the coord rect for reel
        /// i.
        /// </summary>
        private PhantomSprite[][]
            pSprite_WildExpands;
        /// <summary>
        /// Five sprites, indexed 0 to 4 by GetExpandingWildParticle, each wrapping its own clone of
        /// the SymbolWildReelParticle system. They are created at the default point, and this class
        /// never moves them.
        /// </summary>
        private PhantomSprite[]
            pSprite_WildReelParticle;
    

        /// <summary>
        /// The layout source. Almost every getter places its sprite with GetMidPoint, GetRect or a
        /// rect centre looked up by numeric index, so each index used in this class has to exist in
        /// the TropicalFishCoords text asset.
        /// </summary>
        public CoordLoader
            pCoordLoader_TropicalFish;
        /// <summary>
        /// Read from the TropicalFish96 text asset. Nothing in this class reads it after loading;
        /// it is public for use elsewhere.
        /// </summary>
        public MathLoader
            pMathLoader_TropicalFish;
    

        /// <summary>
        /// Only passes the atlas to AssetMap. All asset setup happens in the two overrides below.
        /// </summary>
        public TropicalFishAssetMap(Atlas atlas) : base(atlas) {}

        /// <summary>
        /// Registers every slot-specific entry in one AssetConfig for the TropicalFish.unity3d
        /// bundle, then appends that config to assetConfigs. Each name or key added here is the
        /// string InitializeAssets and the getters later pass to GetAeComposition,
        /// GetNewParticleSystem, GetPhantomSample, GetPhantomFont or the loaders. Renaming one side
        /// without the other breaks that lookup.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // The base entries are registered first, so this config is added to assetConfigs after
            // whatever the base call adds.
            base.InitAssetConfigs();

            // Add the Slot Specific .Unity3d files here
            AssetConfig config = new AssetConfig("TropicalFish.unity3d");

            // ========================================================================================= Json
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 3);
            // ========================================================================================= JsonEnd

            // ========================================================================================= Font
            // Fonts
            config.AddFileToLoad(new JsonAssetData("Font1"));
            // ========================================================================================= FontEnd
            // ========================================================================================= AE

            // AE AnimatingAEComp Assets
            config.AddFileToLoad(new WrappedAssetData("AnticipationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Every AE composition entry passes viewWidth and viewHeight as extra arguments. The
            // particle entries below pass only a name and a type, and the font entry passes only a
            // name.
            config.AddFileToLoad(new WrappedAssetData("BlueFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("BonusOneBeginningInfoTextAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("BonusOneCounterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("BubbleGlowAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ClamMajorMeterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ClamMaxMeterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ClamMegaMeterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ClamMiniMeterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ClamMinorMeterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("GreenFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen2AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen3AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen5AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpScreen6AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("JackpotBackgroundAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("JellyFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("MajorFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("MaxFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("MegaFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("MiniFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("MinorFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("OrangeFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("PinkFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveCelebrationMajorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveCelebrationMaxAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveCelebrationMegaAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveCelebrationMiniAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveCelebrationMinorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Registered as PickUntilYouMatchAECompData but stored in pAeComp_MatchThree, which
            // GetPickemIntroText wraps.
            config.AddFileToLoad(new WrappedAssetData("PickUntilYouMatchAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerJackpotAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerMajorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerMaxAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerMegaAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerMiniAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ProgressiveWinnerMinorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("RedFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // The key is spelled ReelPlateFishAnimtaion. The field and the lookup in
            // InitializeAssets use the same spelling, so all three must stay identical.
            config.AddFileToLoad(new WrappedAssetData("ReelPlateFishAnimtaionAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SmallBlueFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SmallGreenFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SmallOrangeFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SmallPinkFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SmallRedFishAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("StarFishCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneAAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneBAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneCAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneDAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneEAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneFAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneMajorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneMaxAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneMegaAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneMiniAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolBonusOneMinorAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolWildReel1AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolWildReel2AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolWildReel3AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("SymbolWildReel4AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("TallyScreenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("TreasureChestUnlockedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("TurtleCelebrationAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // These two sit apart from the sorted list above. AdditionalSpinsAwarded is stored in
            // a field during InitializeAssets, while ReelFrame is fetched only by GetReelFrame,
            // each time it is called.
            config.AddFileToLoad(new WrappedAssetData("AdditionalSpinsAwardedAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("ReelFrameAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // ========================================================================================= AEEnd
            // ========================================================================================= Particle
            // Particles
            config.AddFileToLoad(new WrappedAssetData("Anticipation", typeof(NewPhantomParticleSystem)));
            // Each particle name here is fetched with GetNewParticleSystem under the same string
            // in InitializeAssets.
            config.AddFileToLoad(new WrappedAssetData("BonusOneJackpotFishSparkle", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("BubbleBurst", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("ChestCoinSparkle", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("CoinFlipReel1", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("CoinFlipReel2", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("CoinFlipReel3", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("CoinFlipReel4", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("CoinFlipReel5", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FullReelReveal", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("PlusBubbleOne", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("PlusBubbleThree", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("PlusBubbleTwo", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("GemSparkle", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("SymbolWildReelParticle", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("TreasureChestCoinBurst", typeof(NewPhantomParticleSystem)));
            // ========================================================================================= ParticleEnd
            
            // ========================================================================================= SAMPLE

            // Samples
            config.AddFileToLoad(new AssetData("SND_ANTICIPATION", "ANTICIPATION", AssetType.Audio));
            // Each audio entry pairs an SND_ key, which GetPhantomSample uses, with the asset name
            // it loads.
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG3", "BONUS_TRIG3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG4", "BONUS_TRIG4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG5", "BONUS_TRIG5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_10A", "BUBBLE_LAND_10A", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_10B", "BUBBLE_LAND_10B", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_15", "BUBBLE_LAND_15", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_15B", "BUBBLE_LAND_15B", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_20A", "BUBBLE_LAND_20A", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_20B", "BUBBLE_LAND_20B", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_5", "BUBBLE_LAND_5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BUBBLE_LAND_5B", "BUBBLE_LAND_5B", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_EXP_WILD", "EXP_WILD", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_EXPANDING_PIX_PAY_inC", "EXPANDING_PIX_PAY_inC", AssetType.Audio));
            // The number words in these keys (Fifteen, Five, Seven, Ten, Twenty, TwoX, ThreeX) are
            // what the sample lookups use, not the digits in the field names.
            config.AddFileToLoad(new AssetData("SND_Fifteen_FS_AWARDED", "Fifteen_FS_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Five_FS_AWARDED", "Five_FS_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FRENZY_INTRO_FANFARE", "FRENZY_INTRO_FANFARE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FRENZY_MUSIC", "FRENZY_MUSIC", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FRENZY_MUSIC_END", "FRENZY_MUSIC_END", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FRENZY_MUSIC_INTRO", "FRENZY_MUSIC_INTRO", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FRENZY_START_WHISTLE", "FRENZY_START_WHISTLE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FS_INTRO_BUBBLE_PICK", "FS_INTRO_BUBBLE_PICK", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FS_INTRO_GEM_REVEAL", "FS_INTRO_GEM_REVEAL", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FS_INTRO_MORE_PLACARD", "FS_INTRO_MORE_PLACARD", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FS_PICK_PLUS3_SPINS", "FS_PICK_PLUS3_SPINS", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LOOK_DOWN_PLACARD", "LOOK_DOWN_PLACARD", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PICK_MUSIC", "PICK_MUSIC", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_ANTICIPATION", "PROG_ANTICIPATION", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_AWARD1_PART1", "PROG_AWARD1_PART1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_AWARD_MAJOR_MEGA", "PROG_AWARD_MAJOR_MEGA", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_AWARD_MAX", "PROG_AWARD_MAX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_AWARD_MINI_MINOR", "PROG_AWARD_MINI_MINOR", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_BUBBLES1", "PROG_BUBBLES1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_GEM_LAND_DIAMOND", "PROG_GEM_LAND_DIAMOND", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_GEM_LAND_GREEN", "PROG_GEM_LAND_GREEN", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_GEM_LAND_RED", "PROG_GEM_LAND_RED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROG_GEM_PRIZE_APPEAR", "PROG_GEM_PRIZE_APPEAR", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PROGRESSIVE_FISH_LAND", "PROGRESSIVE_FISH_LAND", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_NORVATIX1", "NORVATIX1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_REELSTOP1", "REELSTOP1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Seven_FS_AWARDED", "Seven_FS_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TCHEST_FISH_ANIM_IN_REEL", "TCHEST_FISH_ANIM_IN_REEL", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TCHEST_PROG_FISH_FLY_AWAY", "TCHEST_PROG_FISH_FLY_AWAY", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Ten_FS_AWARDED", "Ten_FS_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ThreeX_UPGRADE", "ThreeX_UPGRADE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TREAS_CHEST_COIN_TRAVEL", "TREAS_CHEST_COIN_TRAVEL", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN", "TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TREASURE_CHEST_PROGRESSIVE_PLACARD_UP", "TREASURE_CHEST_PROGRESSIVE_PLACARD_UP", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TRES_CHEST_BONUS_TRIG", "TRES_CHEST_BONUS_TRIG", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TRESURECHEST_COIN_ENTER", "TRESURECHEST_COIN_ENTER", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TROP_FISH_FS_RETRIGGER", "TROP_FISH_FS_RETRIGGER", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Twenty_FS_AWARDED", "Twenty_FS_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TwoX_FS_MUSIC", "TwoX_FS_MUSIC", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TwoX_FS_MUSIC_END", "TwoX_FS_MUSIC_END", AssetType.Audio));
            // ========================================================================================= SAMPLEEnd

            // Coords
            config.AddFileToLoad(new AssetData("TropicalFishCoords", AssetType.Text));
            // The two text assets feed the loaders: TropicalFishCoords goes to GetCoordLoader and
            // TropicalFish96 to GetMathLoader.
            config.AddFileToLoad(new AssetData("TropicalFish96", AssetType.Text));

            // The config joins assetConfigs only here, once all its entries have been added.
            assetConfigs.Add(config);
        }
        
        /// <summary>
        /// Turns the names registered in InitAssetConfigs into fields and arrays, then builds the
        /// sprites that need several assets at once. Order matters: single assets are fetched
        /// before the arrays that group them, and pParticleSystem_BonusOneJackpotFishSparkle is
        /// fetched before its 16 clones. The coord loader is set before the wild-expand sprites are
        /// positioned, and the fish pools are filled before SetFishBackground draws from them. The
        /// public getters read these fields, so they depend on this method having run.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base assets are resolved first, in the same order InitAssetConfigs registered them.
            base.InitializeAssets();

            // string[]
            // ============================================================================================ String[]
            string[] SymbolA = { "SymbolA" };
            // GetPhantomTileMap takes an array of names, so each symbol's tile-map name is wrapped
            // in a one-element array. The GoldReel array is used for two slots in both the main
            // and free arrays and for two overlay slots.
            string[] SymbolBonusOneA = { "SymbolBonusOneA" };
            string[] SymbolBonusOneB = { "SymbolBonusOneB" };
            string[] SymbolB = { "SymbolB" };
            string[] SymbolBonusOneC = { "SymbolBonusOneC" };
            string[] SymbolBonusOneD = { "SymbolBonusOneD" };
            string[] SymbolBonusOneE = { "SymbolBonusOneE" };
            string[] SymbolBonusOneF = { "SymbolBonusOneF" };
            string[] SymbolC = { "SymbolC" };
            string[] SymbolD = { "SymbolD" };
            string[] SymbolE = { "SymbolE" };
            string[] SymbolF = { "SymbolF" };
            string[] SymbolG = { "SymbolG" };
            string[] SymbolJ = { "SymbolJ" };
            string[] SymbolK = { "SymbolK" };
            string[] SymbolL = { "SymbolL" };
            string[] SymbolH = { "SymbolH" };
            string[] SymbolI = { "SymbolI" };
            string[] SymbolM = { "SymbolM" };
            string[] SymbolWild = { "SymbolWild" };
            string[] SymbolWild1 = { "SymbolWild1" };
            string[] SymbolWild2 = { "SymbolWild2" };
            string[] SymbolWild3 = { "SymbolWild3" };
            string[] SymbolWild4 = { "SymbolWild4" };
            string[] GoldReel = { "GoldReel" };
            // ============================================================================================ String[]End

            // PhantomTextures
            // ============================================================================================ PhantomTexture
            pTexture_ClamNumber7 = GetPhantomTextureFromJSON("ClamNumber7");
            // No texture field depends on another, so the order of these lookups is free. All of
            // them must come before the pTexture_Shadows array below, though.
            pTexture_ClamNumber9 = GetPhantomTextureFromJSON("ClamNumber9");
            pTexture_CollectionSparkle = GetPhantomTextureFromJSON("CollectionSparkle");
            pTexture_GemMega = GetPhantomTextureFromJSON("GemMega");
            pTexture_InfoDarkBackground = GetPhantomTextureFromJSON("InfoDarkBackground");
            pTexture_JackpotLargeMeterBottom = GetPhantomTextureFromJSON("JackpotLargeMeterBottom");
            pTexture_JackpotLargeMeterRight = GetPhantomTextureFromJSON("JackpotLargeMeterRight");
            pTexture_JackpotLargeMeterTop = GetPhantomTextureFromJSON("JackpotLargeMeterTop");
            pTexture_JackpotWinner = GetPhantomTextureFromJSON("JackpotWinner");
            pTexture_MajorLargeMeterLeft = GetPhantomTextureFromJSON("MajorLargeMeterLeft");
            pTexture_MajorLargeMeterTop = GetPhantomTextureFromJSON("MajorLargeMeterTop");
            pTexture_MaxLargeMeterLeft = GetPhantomTextureFromJSON("MaxLargeMeterLeft");
            pTexture_MaxLargeMeterTop = GetPhantomTextureFromJSON("MaxLargeMeterTop");
            pTexture_MegaLargeMeterTop = GetPhantomTextureFromJSON("MegaLargeMeterTop");
            pTexture_MiniLargeMeterLeft = GetPhantomTextureFromJSON("MiniLargeMeterLeft");
            pTexture_MiniLargeMeterTop = GetPhantomTextureFromJSON("MiniLargeMeterTop");
            pTexture_MinorLargeMeterLeft = GetPhantomTextureFromJSON("MinorLargeMeterLeft");
            pTexture_MinorLargeMeterTop = GetPhantomTextureFromJSON("MinorLargeMeterTop");
            pTexture_PickThreeUpgrade = GetPhantomTextureFromJSON("PickThreeUpgrade");
            pTexture_ProgressiveWinner = GetPhantomTextureFromJSON("ProgressiveWinner");
            pTexture_SpinUpAFish = GetPhantomTextureFromJSON("SpinUpAFish");
            pTexture_TouchToStartBottom = GetPhantomTextureFromJSON("TouchToStartBottom");
            pTexture_WinStackLogo = GetPhantomTextureFromJSON("WinStackLogo");
            pTexture_WinStackPanel = GetPhantomTextureFromJSON("WinStackPanel");
            pTexture_ClamInfoText1 = GetPhantomTextureFromJSON("ClamInfoText1");
            pTexture_ClamInfoText3 = GetPhantomTextureFromJSON("ClamInfoText3");
            pTexture_ClamInfoText5 = GetPhantomTextureFromJSON("ClamInfoText5");
            pTexture_ClamNumber1 = GetPhantomTextureFromJSON("ClamNumber1");
            pTexture_ClamNumber3 = GetPhantomTextureFromJSON("ClamNumber3");
            pTexture_ClamNumber6 = GetPhantomTextureFromJSON("ClamNumber6");
            pTexture_FillInAllSymbols = GetPhantomTextureFromJSON("FillInAllSymbols");
            pTexture_GemMajor = GetPhantomTextureFromJSON("GemMajor");
            pTexture_GemMax = GetPhantomTextureFromJSON("GemMax");
            pTexture_GemMini = GetPhantomTextureFromJSON("GemMini");
            pTexture_GemMinor = GetPhantomTextureFromJSON("GemMinor");
            pTexture_JackpotText = GetPhantomTextureFromJSON("JackpotText");
            pTexture_MajorLargeMeterBottom = GetPhantomTextureFromJSON("MajorLargeMeterBottom");
            pTexture_MajorLargeMeterRight = GetPhantomTextureFromJSON("MajorLargeMeterRight");
            pTexture_MaxLargeMeterBottom = GetPhantomTextureFromJSON("MaxLargeMeterBottom");
            pTexture_MaxLargeMeterRight = GetPhantomTextureFromJSON("MaxLargeMeterRight");
            pTexture_MegaLargeMeterBottom = GetPhantomTextureFromJSON("MegaLargeMeterBottom");
            pTexture_MegaLargeMeterLeft = GetPhantomTextureFromJSON("MegaLargeMeterLeft");
           	pTexture_MegaLargeMeterRight = GetPhantomTextureFromJSON("MegaLargeMeterRight");
            pTexture_MiniLargeMeterBottom = GetPhantomTextureFromJSON("MiniLargeMeterBottom");
            pTexture_MiniLargeMeterRight = GetPhantomTextureFromJSON("MiniLargeMeterRight");
            pTexture_MiniReel = GetPhantomTextureFromJSON("MiniReel");
            pTexture_MinorLargeMeterBottom = GetPhantomTextureFromJSON("MinorLargeMeterBottom");
            pTexture_MinorLargeMeterRight = GetPhantomTextureFromJSON("MinorLargeMeterRight");
            pTexture_PickPlusThreeSpin = GetPhantomTextureFromJSON("PickPlusThreeSpin");
            pTexture_TouchToStartGlow = GetPhantomTextureFromJSON("TouchToStartGlow");
            pTexture_WhiteSparkle = GetPhantomTextureFromJSON("WhiteSparkle");
            pTexture_ClamInfoText10 = GetPhantomTextureFromJSON("ClamInfoText10");
            pTexture_ClamInfoText2 = GetPhantomTextureFromJSON("ClamInfoText2");
            pTexture_ClamInfoText4 = GetPhantomTextureFromJSON("ClamInfoText4");
            pTexture_ClamInfoText6 = GetPhantomTextureFromJSON("ClamInfoText6");
            pTexture_ClamInfoText7 = GetPhantomTextureFromJSON("ClamInfoText7");
            pTexture_ClamInfoText8 = GetPhantomTextureFromJSON("ClamInfoText8");
            pTexture_ClamInfoText9 = GetPhantomTextureFromJSON("ClamInfoText9");
            pTexture_ClamNumber10 = GetPhantomTextureFromJSON("ClamNumber10");
            pTexture_ClamNumber2 = GetPhantomTextureFromJSON("ClamNumber2");
            pTexture_ClamNumber4 = GetPhantomTextureFromJSON("ClamNumber4");
            pTexture_ClamNumber5 = GetPhantomTextureFromJSON("ClamNumber5");
            pTexture_ClamNumber8 = GetPhantomTextureFromJSON("ClamNumber8");
            pTexture_JackpotLargeMeterLeft = GetPhantomTextureFromJSON("JackpotLargeMeterLeft");
            pTexture_PickBubble = GetPhantomTextureFromJSON("PickBubble");
            pTexture_PickBubbleGlow = GetPhantomTextureFromJSON("PickBubbleGlow");
            pTexture_TouchToStartLeft = GetPhantomTextureFromJSON("TouchToStartLeft");
            pTexture_TouchToStartRight = GetPhantomTextureFromJSON("TouchToStartRight");
            pTexture_BonusReelFrame = GetPhantomTextureFromJSON("BonusReelFrame");
            pTexture_GoldReel = GetPhantomTextureFromJSON("GoldReel");
            pTexture_JackpotLargeMeterCenter = GetPhantomTextureFromJSON("JackpotLargeMeterCenter");
            pTexture_ReelPlate = GetPhantomTextureFromJSON("ReelPlate");
            pTexture_Chest1 = GetPhantomTextureFromJSON("Chest1");
            pTexture_MajorLargeMeterCenter = GetPhantomTextureFromJSON("MajorLargeMeterCenter");
            pTexture_MaxLargeMeterCenter = GetPhantomTextureFromJSON("MaxLargeMeterCenter");
            pTexture_ProgressiveMeter1 = GetPhantomTextureFromJSON("ProgressiveMeter1");
            pTexture_ProgressiveMeter2 = GetPhantomTextureFromJSON("ProgressiveMeter2");
            pTexture_ProgressiveMeter3 = GetPhantomTextureFromJSON("ProgressiveMeter3");
            pTexture_ProgressiveMeter4 = GetPhantomTextureFromJSON("ProgressiveMeter4");
            pTexture_ProgressiveMeter5 = GetPhantomTextureFromJSON("ProgressiveMeter5");
            pTexture_ProgressiveMeter6 = GetPhantomTextureFromJSON("ProgressiveMeter6");
            pTexture_TouchToStartCenter = GetPhantomTextureFromJSON("TouchToStartCenter");
            pTexture_MegaLargeMeterCenter = GetPhantomTextureFromJSON("MegaLargeMeterCenter");
            pTexture_MiniLargeMeterCenter = GetPhantomTextureFromJSON("MiniLargeMeterCenter");
            pTexture_MinorLargeMeterCenter = GetPhantomTextureFromJSON("MinorLargeMeterCenter");
            pTexture_SymbolShadowWild = GetPhantomTextureFromJSON("SymbolShadowWild");
            pTexture_SymbolShadowA = GetPhantomTextureFromJSON("SymbolShadowA");
            pTexture_SymbolShadowB = GetPhantomTextureFromJSON("SymbolShadowB");
            pTexture_SymbolShadowC = GetPhantomTextureFromJSON("SymbolShadowC");
            pTexture_SymbolShadowD = GetPhantomTextureFromJSON("SymbolShadowD");
            pTexture_SymbolShadowE = GetPhantomTextureFromJSON("SymbolShadowE");
            pTexture_SymbolShadowF = GetPhantomTextureFromJSON("SymbolShadowF");
            pTexture_SymbolShadowG = GetPhantomTextureFromJSON("SymbolShadowG");
            pTexture_SymbolShadowH = GetPhantomTextureFromJSON("SymbolShadowH");
            pTexture_SymbolShadowI = GetPhantomTextureFromJSON("SymbolShadowI");
            pTexture_SymbolShadowJ = GetPhantomTextureFromJSON("SymbolShadowJ");
            pTexture_SymbolShadowK = GetPhantomTextureFromJSON("SymbolShadowK");
            pTexture_SymbolShadowL = GetPhantomTextureFromJSON("SymbolShadowL");
            pTexture_SymbolShadowM = GetPhantomTextureFromJSON("SymbolShadowM");
            pTexture_SymbolShadowBonus = GetPhantomTextureFromJSON("SymbolShadowBonus");
            pTexture_SymbolShadowWild1 = GetPhantomTextureFromJSON("SymbolShadowWild1");
            pTexture_SymbolShadowWild2 = GetPhantomTextureFromJSON("SymbolShadowWild2");
            pTexture_SymbolShadowWild3 = GetPhantomTextureFromJSON("SymbolShadowWild3");
            pTexture_SymbolShadowWild4 = GetPhantomTextureFromJSON("SymbolShadowWild4");
            // These five fields read names with an AE prefix. GetJackpotBGReplaceLayer maps symbol
            // IDs 14 to 18 onto BG1 to BG5.
            pTexture_JackpotBG1 = GetPhantomTextureFromJSON("AEJackpotBG1");
            pTexture_JackpotBG2 = GetPhantomTextureFromJSON("AEJackpotBG2");
            pTexture_JackpotBG3 = GetPhantomTextureFromJSON("AEJackpotBG3");
            pTexture_JackpotBG4 = GetPhantomTextureFromJSON("AEJackpotBG4");
            pTexture_JackpotBG5 = GetPhantomTextureFromJSON("AEJackpotBG5");

            // Array initializers copy the references the fields hold at this moment, so this must
            // run after the shadow fields above are assigned, or the array would hold nulls.
            pTexture_Shadows = new PhantomTexture[]{
                pTexture_SymbolShadowWild,
                pTexture_SymbolShadowA,
                pTexture_SymbolShadowB,
                pTexture_SymbolShadowC,
                pTexture_SymbolShadowD,
                pTexture_SymbolShadowE,
                pTexture_SymbolShadowF,
                pTexture_SymbolShadowG,
                pTexture_SymbolShadowH,
                pTexture_SymbolShadowI,
                pTexture_SymbolShadowJ,
                pTexture_SymbolShadowK,
                pTexture_SymbolShadowL,
                pTexture_SymbolShadowBonus,
                pTexture_SymbolShadowM,
                pTexture_SymbolShadowWild1,
                pTexture_SymbolShadowWild2,
                pTexture_SymbolShadowWild3,
                pTexture_SymbolShadowWild4
            };

        // Indices equal symbol IDs, so the 33-slot arrays cover IDs 0 to 32 and the overlay array
        // covers 0 to 2.
        pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[33];
		pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[33];
		pAnimTileMap_ChestStaticSymbols = new AnimatingTileMap[12];
		pAnimTileMap_OverlayStaticSymbols = new AnimatingTileMap[3];

		// Slot 13 gets a tile map built from two nulls rather than a named one. So do slot 26, the
		// same two slots of the free array, and overlay slot 0.
		pAnimTileMap_MainStaticSymbols[13] = new AnimatingTileMap(null, null);
		pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolA), null);
		pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolB), null);
		pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolC), null);
		pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolD), null);
		pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolE), null);
		pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolF), null);
		pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolG), null);
		pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolH), null);
		pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolI), null);
		pAnimTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolJ), null);
		pAnimTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolK), null);
		pAnimTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolL), null);
		pAnimTileMap_MainStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolM), null);
		// Wild sits at slot 0 and A to L at slots 1 to 12, the same positions the shadow array
		// uses.
		pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild), null);
		// Wild1 to Wild4 take the top four slots, 29 to 32. In the shadow array they sit at 15 to
		// 18.
		pAnimTileMap_MainStaticSymbols[29] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild1), null);
		pAnimTileMap_MainStaticSymbols[30] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild2), null);
		pAnimTileMap_MainStaticSymbols[31] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild3), null);
		pAnimTileMap_MainStaticSymbols[32] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild4), null);
		pAnimTileMap_MainStaticSymbols[26] = new AnimatingTileMap(null, null);
		// Slots 27 and 28 each get their own AnimatingTileMap, both built around
		// GetPhantomTileMap(GoldReel).
		pAnimTileMap_MainStaticSymbols[27] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);
		pAnimTileMap_MainStaticSymbols[28] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);

		pAnimTileMap_MainStaticSymbols[14] = new AnimatingAEComposition();
		// Main slots 15 to 25 are blank compositions made with the parameterless constructor. The
		// free array handles 19 to 24 differently below.
		pAnimTileMap_MainStaticSymbols[15] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[16] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[17] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[18] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[19] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[20] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[21] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[22] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[23] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[24] = new AnimatingAEComposition();
		pAnimTileMap_MainStaticSymbols[25] = new AnimatingAEComposition();

		// The free array repeats the main array's tile-map slots one for one, so both arrays share
		// the same symbol-ID layout for these slots.
		pAnimTileMap_FreeStaticSymbols[13] = new AnimatingTileMap(null, null);
		pAnimTileMap_FreeStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolA), null);
		pAnimTileMap_FreeStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolB), null);
		pAnimTileMap_FreeStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolC), null);
		pAnimTileMap_FreeStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolD), null);
		pAnimTileMap_FreeStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolE), null);
		pAnimTileMap_FreeStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolF), null);
		pAnimTileMap_FreeStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolG), null);
		pAnimTileMap_FreeStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolH), null);
		pAnimTileMap_FreeStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolI), null);
		pAnimTileMap_FreeStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolJ), null);
		pAnimTileMap_FreeStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolK), null);
		pAnimTileMap_FreeStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolL), null);
		pAnimTileMap_FreeStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolM), null);
		pAnimTileMap_FreeStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild), null);
		pAnimTileMap_FreeStaticSymbols[29] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild1), null);
		pAnimTileMap_FreeStaticSymbols[30] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild2), null);
		pAnimTileMap_FreeStaticSymbols[31] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild3), null);
		pAnimTileMap_FreeStaticSymbols[32] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild4), null);
		pAnimTileMap_FreeStaticSymbols[26] = new AnimatingTileMap(null, null);
		pAnimTileMap_FreeStaticSymbols[27] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);
		pAnimTileMap_FreeStaticSymbols[28] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);

		pAnimTileMap_FreeStaticSymbols[14] = new AnimatingAEComposition();
		pAnimTileMap_FreeStaticSymbols[15] = new AnimatingAEComposition();
		pAnimTileMap_FreeStaticSymbols[16] = new AnimatingAEComposition();
		pAnimTileMap_FreeStaticSymbols[17] = new AnimatingAEComposition();
		pAnimTileMap_FreeStaticSymbols[18] = new AnimatingAEComposition();
		// In the free array, slots 19 to 24 take the SymbolBonusOne A to F tile maps. These are
		// the same IDs GetSymbolAnimation maps to the SymbolBonusOne A to F compositions. Slots 15
		// to 18 and 25 are blank compositions.
		pAnimTileMap_FreeStaticSymbols[19] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneA), null);
		pAnimTileMap_FreeStaticSymbols[20] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneB), null);
		pAnimTileMap_FreeStaticSymbols[21] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneC), null);
		pAnimTileMap_FreeStaticSymbols[22] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneD), null);
		pAnimTileMap_FreeStaticSymbols[23] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneE), null);
		pAnimTileMap_FreeStaticSymbols[24] = new AnimatingTileMap(GetPhantomTileMap(SymbolBonusOneF), null);
		pAnimTileMap_FreeStaticSymbols[25] = new AnimatingAEComposition();

		// The overlay array mirrors main slots 26 to 28 at indices 0 to 2: a null-built tile map,
		// then two GoldReel tile maps.
		pAnimTileMap_OverlayStaticSymbols[0] = new AnimatingTileMap(null, null);
		pAnimTileMap_OverlayStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);
		pAnimTileMap_OverlayStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(GoldReel), null);

        // Each composition is fetched once here and kept. Getters that wrap a field pass this same
        // object; those that call Clone() first pass a new one.
        pAEComp_AnticipationAECompData = GetAeComposition("AnticipationAECompData");
        pAEComp_BlueFishCelebrationAECompData = GetAeComposition("BlueFishCelebrationAECompData");
        pAEComp_BonusOneBeginningInfoTextAECompData = GetAeComposition("BonusOneBeginningInfoTextAECompData");
        pAEComp_BonusOneCounterAECompData = GetAeComposition("BonusOneCounterAECompData");
        // This counter composition is set to loop, and GetBonusCounterBGSprite wraps this same
        // field.
        pAEComp_BonusOneCounterAECompData.SetLoopFlag(true);
        pAEComp_BubbleGlowAECompData = GetAeComposition("BubbleGlowAECompData");
        pAEComp_ClamMajorMeterAECompData = GetAeComposition("ClamMajorMeterAECompData");
        pAEComp_ClamMaxMeterAECompData = GetAeComposition("ClamMaxMeterAECompData");
        pAEComp_ClamMegaMeterAECompData = GetAeComposition("ClamMegaMeterAECompData");
        pAEComp_ClamMiniMeterAECompData = GetAeComposition("ClamMiniMeterAECompData");
        pAEComp_ClamMinorMeterAECompData = GetAeComposition("ClamMinorMeterAECompData");
        pAEComp_GreenFishCelebrationAECompData = GetAeComposition("GreenFishCelebrationAECompData");
        pAEComp_HelpScreen1AECompData = GetAeComposition("HelpScreen1AECompData");
        pAEComp_HelpScreen2AECompData = GetAeComposition("HelpScreen2AECompData");
        pAEComp_HelpScreen3AECompData = GetAeComposition("HelpScreen3AECompData");
        pAEComp_HelpScreen4AECompData = GetAeComposition("HelpScreen4AECompData");
        pAEComp_HelpScreen5AECompData = GetAeComposition("HelpScreen5AECompData");
        pAEComp_HelpScreen6AECompData = GetAeComposition("HelpScreen6AECompData");
        pAEComp_JackpotBackgroundAECompData = GetAeComposition("JackpotBackgroundAECompData");
        pAEComp_JellyFishCelebrationAECompData = GetAeComposition("JellyFishCelebrationAECompData");
        pAEComp_MajorFishAECompData = GetAeComposition("MajorFishAECompData");
        pAEComp_MaxFishAECompData = GetAeComposition("MaxFishAECompData");
        pAEComp_MegaFishAECompData = GetAeComposition("MegaFishAECompData");
        pAEComp_MiniFishAECompData = GetAeComposition("MiniFishAECompData");
        pAEComp_MinorFishAECompData = GetAeComposition("MinorFishAECompData");
        pAEComp_OrangeFishCelebrationAECompData = GetAeComposition("OrangeFishCelebrationAECompData");
        pAEComp_PinkFishCelebrationAECompData = GetAeComposition("PinkFishCelebrationAECompData");
        pAEComp_ProgressiveCelebrationMajorAECompData = GetAeComposition("ProgressiveCelebrationMajorAECompData");
        pAEComp_ProgressiveCelebrationMaxAECompData = GetAeComposition("ProgressiveCelebrationMaxAECompData");
        pAEComp_ProgressiveCelebrationMegaAECompData = GetAeComposition("ProgressiveCelebrationMegaAECompData");
        pAEComp_ProgressiveCelebrationMiniAECompData = GetAeComposition("ProgressiveCelebrationMiniAECompData");
        pAEComp_ProgressiveCelebrationMinorAECompData = GetAeComposition("ProgressiveCelebrationMinorAECompData");
        pAeComp_MatchThree = GetAeComposition("PickUntilYouMatchAECompData");

        // The celebrations run Mini to Max, so GetChestTallyProgressiveCelebration(0) gives Mini
        // and GetChestTallyProgressiveCelebration(4) gives Max.
        pAEComp_ProgressiveCelebrations = new AnimatingAEComposition[]
        {
            pAEComp_ProgressiveCelebrationMiniAECompData,
            pAEComp_ProgressiveCelebrationMinorAECompData,
            pAEComp_ProgressiveCelebrationMajorAECompData,
            pAEComp_ProgressiveCelebrationMegaAECompData,
            pAEComp_ProgressiveCelebrationMaxAECompData
        };

        // Six winner compositions are loaded, but only five go into pAEComp_ProgressiveWinners.
        // The Jackpot one is reached by name in GetChestTallyScreen, for symbol ID 1.
        pAEComp_ProgressiveWinnerJackpotAECompData = GetAeComposition("ProgressiveWinnerJackpotAECompData");
        pAEComp_ProgressiveWinnerMajorAECompData = GetAeComposition("ProgressiveWinnerMajorAECompData");
        pAEComp_ProgressiveWinnerMaxAECompData = GetAeComposition("ProgressiveWinnerMaxAECompData");
        pAEComp_ProgressiveWinnerMegaAECompData = GetAeComposition("ProgressiveWinnerMegaAECompData");
        pAEComp_ProgressiveWinnerMiniAECompData = GetAeComposition("ProgressiveWinnerMiniAECompData");
        pAEComp_ProgressiveWinnerMinorAECompData = GetAeComposition("ProgressiveWinnerMinorAECompData");

        // Every entry is a winner composition, one per tier. The index order, Mini, Minor, Major, Mega, Max,
        // is what GetChestTallyProgressiveWinner indexes by fish ID.
        pAEComp_ProgressiveWinners = new AnimatingAEComposition[]
        {
            pAEComp_ProgressiveWinnerMiniAECompData,
            pAEComp_ProgressiveWinnerMinorAECompData,
            pAEComp_ProgressiveWinnerMajorAECompData,
            pAEComp_ProgressiveWinnerMegaAECompData,
            pAEComp_ProgressiveWinnerMaxAECompData
        };

        pAEComp_RedFishCelebrationAECompData = GetAeComposition("RedFishCelebrationAECompData");
        pAEComp_ReelPlateFishAnimtaionAECompData = GetAeComposition("ReelPlateFishAnimtaionAECompData");
        pAEComp_SmallBlueFishAECompData = GetAeComposition("SmallBlueFishAECompData");
        pAEComp_SmallGreenFishAECompData = GetAeComposition("SmallGreenFishAECompData");
        pAEComp_SmallOrangeFishAECompData = GetAeComposition("SmallOrangeFishAECompData");
        pAEComp_SmallPinkFishAECompData = GetAeComposition("SmallPinkFishAECompData");
        pAEComp_SmallRedFishAECompData = GetAeComposition("SmallRedFishAECompData");
        pAEComp_StarFishCelebrationAECompData = GetAeComposition("StarFishCelebrationAECompData");
        pAEComp_SymbolBonusAECompData = GetAeComposition("SymbolBonusAECompData");
        pAEComp_SymbolBonusOneAAECompData = GetAeComposition("SymbolBonusOneAAECompData");
        pAEComp_SymbolBonusOneBAECompData = GetAeComposition("SymbolBonusOneBAECompData");
        pAEComp_SymbolBonusOneCAECompData = GetAeComposition("SymbolBonusOneCAECompData");
        pAEComp_SymbolBonusOneDAECompData = GetAeComposition("SymbolBonusOneDAECompData");
        pAEComp_SymbolBonusOneEAECompData = GetAeComposition("SymbolBonusOneEAECompData");
        pAEComp_SymbolBonusOneFAECompData = GetAeComposition("SymbolBonusOneFAECompData");
        pAEComp_SymbolBonusOneMajorAECompData = GetAeComposition("SymbolBonusOneMajorAECompData");
        pAEComp_SymbolBonusOneMaxAECompData = GetAeComposition("SymbolBonusOneMaxAECompData");
        pAEComp_SymbolBonusOneMegaAECompData = GetAeComposition("SymbolBonusOneMegaAECompData");
        pAEComp_SymbolBonusOneMiniAECompData = GetAeComposition("SymbolBonusOneMiniAECompData");
        pAEComp_SymbolBonusOneMinorAECompData = GetAeComposition("SymbolBonusOneMinorAECompData");
        pAEComp_SymbolWildReel1AECompData = GetAeComposition("SymbolWildReel1AECompData");
        pAEComp_SymbolWildReel2AECompData = GetAeComposition("SymbolWildReel2AECompData");
        pAEComp_SymbolWildReel3AECompData = GetAeComposition("SymbolWildReel3AECompData");
        pAEComp_SymbolWildReel4AECompData = GetAeComposition("SymbolWildReel4AECompData");
        pAEComp_TallyScreenAECompData = GetAeComposition("TallyScreenAECompData");
        pAEComp_TreasureChestUnlockedAECompData = GetAeComposition("TreasureChestUnlockedAECompData");
        pAEComp_TurtleCelebrationAECompData = GetAeComposition("TurtleCelebrationAECompData");

        pAEComp_AdditionalSpinsAwarded = GetAeComposition("AdditionalSpinsAwardedAECompData");
        

        // The help screens in order, so index n holds HelpScreen n+1.
        pAEComp_Paycharts = new AnimatingAEComposition[]
        {
            pAEComp_HelpScreen1AECompData,
            pAEComp_HelpScreen2AECompData,
            pAEComp_HelpScreen3AECompData,
            pAEComp_HelpScreen4AECompData,
            pAEComp_HelpScreen5AECompData,
            pAEComp_HelpScreen6AECompData
        };

        // The pool for GetFish's left-hand picks. Index 2 is a blank composition, so a random pick
        // can land on it.
        pAEComp_SmallFishLeft = new AnimatingAEComposition[]
        {
            pAEComp_SmallBlueFishAECompData, 
            pAEComp_SmallRedFishAECompData,  
            new AnimatingAEComposition(), 
            pAEComp_SmallOrangeFishAECompData
        };

        // The pool for GetFish's slot 2. Its blank composition at index 2 is one of its three
        // entries.
        pAEComp_SmallFishRight = new AnimatingAEComposition[]
        {
            pAEComp_SmallGreenFishAECompData,
            pAEComp_SmallPinkFishAECompData,
            new AnimatingAEComposition()
         };

        // Every pool entry gets the loop flag, the blank ones included.
        foreach(AnimatingAEComposition aecomp in pAEComp_SmallFishLeft)
        	aecomp.SetLoopFlag(true);

        foreach(AnimatingAEComposition aecomp in pAEComp_SmallFishRight)
        	aecomp.SetLoopFlag(true);

        // Index j is the composition for wild-expand row j+1. The loops near the end of this
        // method clone these for every sprite rather than wrapping them directly.
        pAEComp_WildExpand = new AnimatingAEComposition[]
        {
            pAEComp_SymbolWildReel1AECompData,
            pAEComp_SymbolWildReel2AECompData,
            pAEComp_SymbolWildReel3AECompData,
            pAEComp_SymbolWildReel4AECompData
        };

        // Symbol ID n maps to entry n-1: 1 orange fish, 2 red, 3 green, 4 blue, 5 pink, 6
        // starfish, 7 turtle, 8 jellyfish.
        pAeComp_PicturePays = new AnimatingAEComposition[8];
        pAeComp_PicturePays[0] = pAEComp_OrangeFishCelebrationAECompData;
        pAeComp_PicturePays[1] = pAEComp_RedFishCelebrationAECompData;
        pAeComp_PicturePays[2] = pAEComp_GreenFishCelebrationAECompData;
        pAeComp_PicturePays[3] = pAEComp_BlueFishCelebrationAECompData;
        pAeComp_PicturePays[4] = pAEComp_PinkFishCelebrationAECompData;
        pAeComp_PicturePays[5] = pAEComp_StarFishCelebrationAECompData;
        pAeComp_PicturePays[6] = pAEComp_TurtleCelebrationAECompData;
        pAeComp_PicturePays[7] = pAEComp_JellyFishCelebrationAECompData;

        foreach (AnimatingAEComposition comps in pAeComp_PicturePays)
        {
            comps.SetLoopFlag(true);
        }

        // pParticleSystem_BonusOneJackpotFishSparkle must be assigned here before the clone loop
        // below reads it.
        pParticleSystem_Anticipation = GetNewParticleSystem("Anticipation");
        pParticleSystem_BonusOneJackpotFishSparkle = GetNewParticleSystem("BonusOneJackpotFishSparkle");
        pParticleSystem_BubbleBurst = GetNewParticleSystem("BubbleBurst");
        pParticleSystem_ChestCoinSparkle = GetNewParticleSystem("ChestCoinSparkle");
        pParticleSystem_CoinFlipReel1 = GetNewParticleSystem("CoinFlipReel1");
        pParticleSystem_CoinFlipReel2 = GetNewParticleSystem("CoinFlipReel2");
        pParticleSystem_CoinFlipReel3 = GetNewParticleSystem("CoinFlipReel3");
        pParticleSystem_CoinFlipReel4 = GetNewParticleSystem("CoinFlipReel4");
        pParticleSystem_CoinFlipReel5 = GetNewParticleSystem("CoinFlipReel5");
        pParticleSystem_FullReelReveal = GetNewParticleSystem("FullReelReveal");
        pParticleSystem_PlusBubbleOne = GetNewParticleSystem("PlusBubbleOne");
        pParticleSystem_PlusBubbleThree = GetNewParticleSystem("PlusBubbleThree");
        pParticleSystem_PlusBubbleTwo = GetNewParticleSystem("PlusBubbleTwo");
        pParticleSystem_SymbolWildReelParticle = GetNewParticleSystem("SymbolWildReelParticle");
        pParticleSystem_Transition = GetNewParticleSystem("Transition");
        pParticleSystem_GemSparkle = GetNewParticleSystem("GemSparkle");

        // Sixteen clones give GetFishParticleForReel a separate system for each index. Only
        // indices 0 to 15 are valid; any other throws IndexOutOfRangeException.
        pParticleSystem_BubblesForChestFeature = new NewPhantomParticleSystem[16];
        for (int i = 0; i < pParticleSystem_BubblesForChestFeature.Length; i++)
        {
        	pParticleSystem_BubblesForChestFeature[i] = pParticleSystem_BonusOneJackpotFishSparkle.Clone();
        }

        pFont_GoldFont = GetPhantomFont("Font1", "GoldFont_");
        pFont_JackpotBlueFont = GetPhantomFont("Font1", "JackpotBlueFont_");
        pFont_JackpotFont = GetPhantomFont("Font1", "JackpotFont_");
        pFont_JackpotAEFont = GetPhantomFont("Font1", "JackpotAEFont_");
        pFont_LargeWinstackFont = GetPhantomFont("Font1", "LargeWinstackFont_");
        pFont_PayFont = GetPhantomFont("Font1", "PayFont_");
        pFont_SmallWinstackFont = GetPhantomFont("Font1", "SmallWinstackFont_");

        pSample_10_FS_AWARDED = GetPhantomSample("SND_Ten_FS_AWARDED", true);
        pSample_15_FS_AWARDED = GetPhantomSample("SND_Fifteen_FS_AWARDED", true);
        pSample_20_FS_AWARDED = GetPhantomSample("SND_Twenty_FS_AWARDED", true);
        pSample_2X_FS_MUSIC = GetPhantomSample("SND_TwoX_FS_MUSIC", true);
        pSample_2X_FS_MUSIC_END = GetPhantomSample("SND_TwoX_FS_MUSIC_END", true);
        pSample_3X_UPGRADE = GetPhantomSample("SND_ThreeX_UPGRADE", true);
        pSample_5_FS_AWARDED = GetPhantomSample("SND_Five_FS_AWARDED", true);
        pSample_7_FS_AWARDED = GetPhantomSample("SND_Seven_FS_AWARDED", true);
        pSample_ANTICIPATION = GetPhantomSample("SND_ANTICIPATION", true);
        pSample_BONUS_TRIG1 = GetPhantomSample("SND_BONUS_TRIG1", true);
        pSample_BONUS_TRIG2 = GetPhantomSample("SND_BONUS_TRIG2", true);
        pSample_BONUS_TRIG3 = GetPhantomSample("SND_BONUS_TRIG3", true);
        pSample_BONUS_TRIG4 = GetPhantomSample("SND_BONUS_TRIG4", true);
        pSample_BONUS_TRIG5 = GetPhantomSample("SND_BONUS_TRIG5", true);
        pSample_BUBBLE_LAND_10A = GetPhantomSample("SND_BUBBLE_LAND_10A", true);
        pSample_BUBBLE_LAND_10B = GetPhantomSample("SND_BUBBLE_LAND_10B", true);
        pSample_BUBBLE_LAND_15 = GetPhantomSample("SND_BUBBLE_LAND_15", true);
        pSample_BUBBLE_LAND_15B = GetPhantomSample("SND_BUBBLE_LAND_15B", true);
        pSample_BUBBLE_LAND_20A = GetPhantomSample("SND_BUBBLE_LAND_20A", true);
        pSample_BUBBLE_LAND_20B = GetPhantomSample("SND_BUBBLE_LAND_20B", true);
        pSample_BUBBLE_LAND_5 = GetPhantomSample("SND_BUBBLE_LAND_5", true);
        pSample_BUBBLE_LAND_5B = GetPhantomSample("SND_BUBBLE_LAND_5B", true);
        pSample_EXPANDING_PIX_PAY_inC = GetPhantomSample("SND_EXPANDING_PIX_PAY_inC", true);
        // The five slots are filled by five separate GetPhantomSample calls on SND_EXP_WILD, not
        // by storing one reference five times.
        pSample_EXP_WILD = new PhantomSample[5];
        for (int a = 0; a < 5; a++)
        {
            pSample_EXP_WILD[a] = GetPhantomSample("SND_EXP_WILD", true);
        }

        pSample_FRENZY_INTRO_FANFARE = GetPhantomSample("SND_FRENZY_INTRO_FANFARE", true);
        pSample_FRENZY_MUSIC = GetPhantomSample("SND_FRENZY_MUSIC", true);
        pSample_FRENZY_MUSIC_END = GetPhantomSample("SND_FRENZY_MUSIC_END", true);
        pSample_FRENZY_MUSIC_INTRO = GetPhantomSample("SND_FRENZY_MUSIC_INTRO", true);
        pSample_FRENZY_START_WHISTLE = GetPhantomSample("SND_FRENZY_START_WHISTLE", true);
        pSample_FS_INTRO_BUBBLE_PICK = GetPhantomSample("SND_FS_INTRO_BUBBLE_PICK", true);
        pSample_FS_INTRO_GEM_REVEAL = GetPhantomSample("SND_FS_INTRO_GEM_REVEAL", true);
        pSample_FS_PICK_PLUS3_SPINS = GetPhantomSample("SND_FS_PICK_PLUS3_SPINS", true);
        pSample_LOOK_DOWN_PLACARD = GetPhantomSample("SND_LOOK_DOWN_PLACARD", true);
        pSample_PICK_MUSIC = GetPhantomSample("SND_PICK_MUSIC", true);
        pSample_PROGRESSIVE_FISH_LAND = GetPhantomSample("SND_PROGRESSIVE_FISH_LAND", true);
        pSample_PROG_ANTICIPATION = GetPhantomSample("SND_PROG_ANTICIPATION", true);
        pSample_PROG_AWARD1_PART1 = GetPhantomSample("SND_PROG_AWARD1_PART1", true);
        pSample_PROG_AWARD_MAJOR_MEGA = GetPhantomSample("SND_PROG_AWARD_MAJOR_MEGA", true);
        pSample_PROG_AWARD_MAX = GetPhantomSample("SND_PROG_AWARD_MAX", true);
        pSample_PROG_AWARD_MINI_MINOR = GetPhantomSample("SND_PROG_AWARD_MINI_MINOR", true);
        pSample_PROG_BUBBLES1 = GetPhantomSample("SND_PROG_BUBBLES1", true);
        pSample_PROG_GEM_LAND_DIAMOND = GetPhantomSample("SND_PROG_GEM_LAND_DIAMOND", true);
        pSample_PROG_GEM_LAND_GREEN = GetPhantomSample("SND_PROG_GEM_LAND_GREEN", true);
        pSample_PROG_GEM_LAND_RED = GetPhantomSample("SND_PROG_GEM_LAND_RED", true);
        pSample_PROG_GEM_PRIZE_APPEAR = GetPhantomSample("SND_PROG_GEM_PRIZE_APPEAR", true);
        pSample_NORVATIX1 = GetPhantomSample("SND_NORVATIX1", true);
        pSample_REELSTOP1 = GetPhantomSample("SND_REELSTOP1", true);
        pSample_TCHEST_FISH_ANIM_IN_REEL = GetPhantomSample("SND_TCHEST_FISH_ANIM_IN_REEL", true);
        pSample_TCHEST_PROG_FISH_FLY_AWAY = GetPhantomSample("SND_TCHEST_PROG_FISH_FLY_AWAY", true);
        pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN = GetPhantomSample("SND_TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN", true);
        pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_UP = GetPhantomSample("SND_TREASURE_CHEST_PROGRESSIVE_PLACARD_UP", true);
        pSample_TREAS_CHEST_COIN_TRAVEL = GetPhantomSample("SND_TREAS_CHEST_COIN_TRAVEL", true);
        pSample_TRESURECHEST_COIN_ENTER = GetPhantomSample("SND_TRESURECHEST_COIN_ENTER", true);
        pSample_TRES_CHEST_BONUS_TRIG = GetPhantomSample("SND_TRES_CHEST_BONUS_TRIG", true);
        pSample_TROP_FISH_FS_RETRIGGER = GetPhantomSample("SND_TROP_FISH_FS_RETRIGGER", true);

        // The five bonus-trigger samples in order, with index 0 holding BONUS_TRIG1.
        pSample_BonusLanding = new PhantomSample[]{
                pSample_BONUS_TRIG1,
                pSample_BONUS_TRIG2,
                pSample_BONUS_TRIG3,
                pSample_BONUS_TRIG4,
                pSample_BONUS_TRIG5,
            };

        // The award groups for GetPrizeSample. Each holds land A at index 0, land B at index 1 and
        // a spins-awarded sample at index 2. Mini and Minor share both BUBBLE_LAND_5 samples and
        // differ only at index 2, 5_FS_AWARDED against 7_FS_AWARDED.
        pSamples_MiniAwarded = new PhantomSample[]{
                pSample_BUBBLE_LAND_5,
                pSample_BUBBLE_LAND_5B,
                pSample_5_FS_AWARDED,
            };
        pSamples_MinorAwarded = new PhantomSample[]{
                pSample_BUBBLE_LAND_5,
                pSample_BUBBLE_LAND_5B,
                pSample_7_FS_AWARDED,
            };
        pSamples_MajorAwarded = new PhantomSample[]{
                pSample_BUBBLE_LAND_10A,
                pSample_BUBBLE_LAND_10B,
                pSample_10_FS_AWARDED,
            };
        PSamples_MegaAwared = new PhantomSample[]{
                pSample_BUBBLE_LAND_15,
                pSample_BUBBLE_LAND_15B,
                pSample_15_FS_AWARDED,
            };
        pSamples_MaxAwared = new PhantomSample[]{
                pSample_BUBBLE_LAND_20A,
                pSample_BUBBLE_LAND_20B,
                pSample_20_FS_AWARDED,
            };

        // Loaders
        pCoordLoader_TropicalFish = GetCoordLoader("TropicalFishCoords");
        // Both loaders are fetched before the wild-expand loops below, which read
        // pCoordLoader_TropicalFish. SetFishBackground runs next and needs only the compositions
        // and fish pools set up earlier.
        pMathLoader_TropicalFish = GetMathLoader("TropicalFish96");

        // Piecing Bublic Global Data
        SetFishBackground();

        // Five reels each get four wild-expand sprites. The row count of 4 matches the four
        // entries of pAEComp_WildExpand, which the inner loop indexes by j.
        int iNumWildExpands = 5;
        pSprite_WildExpands = new PhantomSprite[iNumWildExpands][];
        for (int i = 0; i < iNumWildExpands; i++)
        {
            pSprite_WildExpands[i] = new PhantomSprite[4];
        }

        for (int i = 0; i < iNumWildExpands; i++){
            for (int j = 0; j < 4; j++){
                // Every sprite wraps the result of its own Clone() call on the row's composition,
                // not the stored one, and starts at the default point.
                pSprite_WildExpands[i][j] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_WildExpand[j].Clone() as AnimatingAEComposition, default(PhantomPoint), 1);
                    
            }
        }

        // All four sprites of reel i get the same point: the centre of the rect whose index
        // TropicalFishSlotEnums.COORDS_SymbolWild[i] gives. That enum array therefore needs at
        // least five entries.
        for (int i = 0; i < pSprite_WildExpands.Length; i++){
            PhantomSprite[] sprite = pSprite_WildExpands[i];
            for (int j = 0; j < sprite.Length; j++){
                PhantomPoint point = pCoordLoader_TropicalFish.GetRect(TropicalFishSlotEnums.COORDS_SymbolWild[i]).Center();
                sprite[j].SetMidPosition(point);    
            }
        }

        // One particle sprite per reel, each around its own Clone() of SymbolWildReelParticle,
        // left at the default point.
        pSprite_WildReelParticle = new PhantomSprite[iNumWildExpands];
        for (int i = 0; i < pSprite_WildReelParticle.Length; i++){
            pSprite_WildReelParticle[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_SymbolWildReelParticle.Clone(), default(PhantomPoint), 1, true);
        }

    }

    /// <summary>
    /// Returns the stored sprite, not a new one, so repeated calls for one reel give the same
    /// object. iReel must be 0 to 4.
    /// </summary>
    public PhantomSprite GetExpandingWildParticle(int iReel)
    {
        return pSprite_WildReelParticle[iReel];
    }

    /// <summary>
    /// iRow is one-based. GetExpandingWild(2, 1) returns pSprite_WildExpands[2][0], the sprite
    /// cloned from SymbolWildReel1. Valid input is iReel 0 to 4 and iRow 1 to 4; iRow 0 reads index
    /// -1 and throws IndexOutOfRangeException.
    /// </summary>
    public PhantomSprite GetExpandingWild(int iReel, int iRow)
    {
        return pSprite_WildExpands[iReel][iRow - 1];
    }

    #region Chest
        /// <summary>
        /// Coord rect 0 is the shared anchor: most full-screen compositions and particle sprites in
        /// this class are placed at its centre.
        /// </summary>
        public PhantomPoint GetCenterPoint()
        {  
            return pCoordLoader_TropicalFish.GetRect(0).Center();
        }
    #endregion // Chest

    #region GoldReel FX
        /// <summary>
        /// Five sprites around five separate clones of FullReelReveal, all at the same centre
        /// point. Each call returns a new array with new sprites.
        /// </summary>
        public PhantomSprite[] GetGoldReelSprites()
        {
            PhantomSprite[] sprites = new PhantomSprite[5];
            for (int i = 0; i < sprites.Length; i++)
            {
                sprites[i] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_FullReelReveal.Clone(), GetCenterPoint(), 0, true);
            }
            return sprites;
        }

        /// <summary>
        /// Index i holds the coin-flip system for reel i+1. Each is a new clone per call, placed at
        /// the centre point.
        /// </summary>
        public PhantomSprite[] GetCoinFlipSprites()
        {
            PhantomSprite[] sprites = new PhantomSprite[5];
            sprites[0] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CoinFlipReel1.Clone(), GetCenterPoint(), 0, true);
            sprites[1] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CoinFlipReel2.Clone(), GetCenterPoint(), 0, true);
            sprites[2] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CoinFlipReel3.Clone(), GetCenterPoint(), 0, true);
            sprites[3] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CoinFlipReel4.Clone(), GetCenterPoint(), 0, true);
            sprites[4] = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_CoinFlipReel5.Clone(), GetCenterPoint(), 0, true);
            return sprites;
        }
    #endregion

    /// <summary>
    /// The composition is fetched by name on each call rather than read from a field, and placed at
    /// the centre of coord rect 39.
    /// </summary>
    public PhantomSprite GetReelFrame()
    {
        return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("ReelFrameAECompData"), pCoordLoader_TropicalFish.GetRect(39).Center(), 1f);
    }

    
    #region AE
        /// <summary>
        /// Turns a symbol ID into its looping celebration sprite at the centre point. ID 1 gives
        /// entry 0 (orange fish) and ID 8 gives entry 7 (jellyfish).
        /// </summary>
        public PhantomSprite GetPicturePaySpriteForSymbolID(int iSymbolID)
        {
            // An ID of 0 or less, or of 9 and up, returns an empty PhantomSprite instead of
            // indexing out of range, so any symbol ID can be passed in.
            if (iSymbolID <= 0 || iSymbolID - 1 >= pAeComp_PicturePays.Length){
            	return new PhantomSprite();
            }

            // The stored composition is passed without Clone().
            PhantomSprite picturePay = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAeComp_PicturePays[iSymbolID-1], GetCenterPoint(), 0);

            return picturePay;
        }

        /// <summary>
        /// Each call wraps a new Clone() of the Transition system at the centre point.
        /// </summary>
        public PhantomSprite GetTransitionParticleSprite()
        {
            return PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_Transition.Clone(), GetCenterPoint(), 0, true, true);
        }
    #endregion // AE

    #region Fish Background AE
        /// <summary>
        /// Returns the one sprite SetFishBackground stored. Calls return the same object until
        /// SetFishBackground runs again.
        /// </summary>
        public PhantomSprite GetFishBackground()
        {
            return pSprite_FishBackground;
        }

        /// <summary>
        /// Restarts the background when its composition reaches its last frame, putting in a new
        /// set of fish first. Only exact equality of the current frame and the end frame triggers
        /// this. Nothing in this class calls it, so the caller has to call it repeatedly.
        /// </summary>
        public void CheckBackgroundFishForReset()
        {
        	if (pSprite_FishBackground.GetAEComp().GetCurrentFrame() == pSprite_FishBackground.GetAEComp().GetEndFrame())
        	{
        		// The fish are swapped before StartAnimation, so the restarted run already shows
        		// the new set.
        		ResetFish();
				pSprite_FishBackground.StartAnimation();
        	}
        }

        /// <summary>
        /// Puts four new random fish into layers 0 to 3 of the composition the background sprite
        /// returns. SetFishBackground does the same for the clone it starts with.
        /// </summary>
        private void ResetFish()
        {
	        PhantomSprite[] fishSprites = new PhantomSprite[4];
	        fishSprites = GetFish();

	        int x = 0;

			foreach (PhantomSprite fish in fishSprites)
			{
				pSprite_FishBackground.GetAEComp().ReplaceLayerWithPhantomSprite(x, fish, false);
				x++;
			}
        }

        /// <summary>
        /// Builds the background: it clones the reel-plate fish composition, puts the four GetFish
        /// sprites into layers 0 to 3 in order, wraps the clone in a new sprite and stores that
        /// sprite. The method is public, so calling it again replaces the stored sprite.
        /// </summary>
        public void SetFishBackground()
        {
            AnimatingAEComposition aecComp;
            PhantomSprite fishBackground = new PhantomSprite();

            PhantomSprite[] fishSprites = new PhantomSprite[4];
            int tracker = 0;
            // The layer swaps below go to this clone rather than to
            // pAEComp_ReelPlateFishAnimtaionAECompData itself.
            aecComp = pAEComp_ReelPlateFishAnimtaionAECompData.Clone() as AnimatingAEComposition;
            fishSprites = GetFish();
            foreach (PhantomSprite fishSprite in fishSprites)
            {
                aecComp.ReplaceLayerWithPhantomSprite(tracker, fishSprite, false);
                tracker++;
            }

            fishBackground.CreateFromAnimatingTileMap(aecComp);
            pSprite_FishBackground = fishBackground;
        }
        /// <summary>
        /// Makes four started fish sprites. Slot 2 draws from pAEComp_SmallFishRight, and slots 0,
        /// 1 and 3 from pAEComp_SmallFishLeft. Each draw uses Unity's Random.Range(0, length),
        /// whose upper bound is exclusive, so the left pool of four gives picks 0 to 3 and the
        /// right pool of three gives 0 to 2.
        /// </summary>
        private PhantomSprite[] GetFish()
        {
            PhantomSprite[] aFish = new PhantomSprite[4];
            for (int i = 0; i < 4; i++)
            {
            	AnimatingAEComposition fishAEC = i != 2 && i != 4 ? pAEComp_SmallFishLeft[Random.Range(0, pAEComp_SmallFishLeft.Length)] : pAEComp_SmallFishRight[Random.Range(0, pAEComp_SmallFishRight.Length)];

                // The pool composition is passed as is, without Clone(). Each sprite is started
                // here, before the caller places it in a layer.
                aFish[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(fishAEC, default(PhantomPoint), 1);
                aFish[i].StartAnimation();
            }
            return aFish;
        }
    #endregion // Fish Background AE

    #region WinStack
        /// <summary>
        /// Looks up WinStackLogo by name on each call and places it at the midpoint of coord 4. The
        /// panel and cell background below follow the same pattern at coords 3 and 5.
        /// </summary>
        public PhantomSprite GetWinstackLogo()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStackLogo"),
                pCoordLoader_TropicalFish.GetMidPoint(4), 1);
        }

        public PhantomSprite GetWinstackPanel()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("WinStackPanel"),
                pCoordLoader_TropicalFish.GetMidPoint(3), 1);
        }

        public PhantomSprite GetWinstackCellBackground()
        {
            return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("MiniReel"),
                pCoordLoader_TropicalFish.GetMidPoint(5), 0);
        }

        /// <summary>
        /// A font sprite with the fixed text Pays at coord 33. The last argument is 1f here, where
        /// GetWinstackPaysFont passes the width of its coord rect.
        /// </summary>
        public PhantomSprite GetWinstackPaysGraphic()
        {
            return PhantomSpriteFactory.CreateFontSprite(
                    pFont_SmallWinstackFont,
                    pCoordLoader_TropicalFish.GetMidPoint(33), 1,
                    "Pays", 1f
                    );
        }

        /// <summary>
        /// Starts with the text $15.23, placed at the midpoint of coord rect 31 and given that
        /// rect's width.
        /// </summary>
        public PhantomSprite GetWinstackPaysFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(
                    pFont_LargeWinstackFont,
                    pCoordLoader_TropicalFish.GetMidPoint(31), 1,
                    "$15.23", pCoordLoader_TropicalFish.GetRect(31).w
                    );
        }

        /// <summary>
        /// A small-font sprite that starts with the text 1, at the midpoint of coord 35.
        /// </summary>
        public PhantomSprite GetWinstackLineIndexFont()
        {
            return PhantomSpriteFactory.CreateFontSprite(
                    pFont_SmallWinstackFont,
                    pCoordLoader_TropicalFish.GetMidPoint(35), 0,
                    "1", 1f
                    );
        }

        /// <summary>
        /// Returns three sprites placed together at coord 34, with the texts Line, Scatter and
        /// Bonus at indices 0, 1 and 2. Each is given the width of rect 34.
        /// </summary>
        public PhantomSprite[] GetWinstackLineType()
        {
            PhantomSprite[] fonts = new PhantomSprite[3];
            string[] text = new[]{ "Line", "Scatter", "Bonus" };

            for (int i = 0; i < text.Length; i++)
            {
                fonts[i] = PhantomSpriteFactory.CreateFontSprite(
                    pFont_SmallWinstackFont,
                    pCoordLoader_TropicalFish.GetMidPoint(34), 0,
                    text[i], pCoordLoader_TropicalFish.GetRect(34).w
                    );
            }

            return fonts;
        }

        /// <summary>
        /// Five empty sprites. Only index 0 is positioned, at the midpoint of coord 26, the rect
        /// GetWinstackMiniSymbolOriginRect returns.
        /// </summary>
        public PhantomSprite[] GetWinstackMiniSymbols()
        {
            PhantomSprite[] symbols = new PhantomSprite[5];

            for (int i = 0; i < symbols.Length; i++)
            {
                symbols[i] = new PhantomSprite();
            }
            symbols[0].SetMidPosition(pCoordLoader_TropicalFish.GetMidPoint(26));

            return symbols;
        }

        /// <summary>
        /// Builds a grid of 5 columns of 4 cells over coord indices 6 to 25. Cell [i][j] uses index
        /// 6 + 4i + j, so [0][0] is 6, [2][3] is 17 and [4][3] is 25. Both sprites in a cell are
        /// WhiteBox textures at the same point.
        /// </summary>
        public WinstackGridCell[][] GetWinstackCells()
        {
            PhantomTexture whiteBox = GetPhantomTextureFromJSON("WhiteBox");
            WinstackGridCell[][] cells = new WinstackGridCell[5][];
            PhantomSprite symbolSprite, miniMapSprite;
            int windowIndex = 6;

            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = new WinstackGridCell[4];

                int j;
                for (j = 0; j < cells[i].Length; j++)
                {
                    symbolSprite = PhantomSpriteFactory.CreateTextureSprite(whiteBox,
                        pCoordLoader_TropicalFish.GetMidPoint(windowIndex + j), 1f);
                    miniMapSprite = PhantomSpriteFactory.CreateTextureSprite(whiteBox,
                        pCoordLoader_TropicalFish.GetMidPoint(windowIndex + j), 1f);
                    cells[i][j] = new WinstackGridCell(symbolSprite, miniMapSprite);
                }

                // After the inner loop j equals 4, so this moves windowIndex on by one column of
                // four coords.
                windowIndex += j;
            }

            return cells;
        }

        /// <summary>
        /// Coord 26 is also where GetWinstackMiniSymbols places its first sprite.
        /// </summary>
        public PhantomRect GetWinstackMiniSymbolOriginRect()
        {
            return pCoordLoader_TropicalFish.GetRect(26);
        }
    #endregion // WinStack

    #region Chest AE Compositions
            /// <summary>
            /// The BonusReelFrame texture, fetched by name, at the midpoint of coord 46.
            /// </summary>
            public PhantomSprite GetReelFrameForChest()
            {   
                return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("BonusReelFrame"), 
                    pCoordLoader_TropicalFish.GetMidPoint(46), 0);
            }

            /// <summary>
            /// SymbolBonusOneBG is fetched by name and has no matching field. The sprite is left at
            /// the default point.
            /// </summary>
            public PhantomSprite GetLockedBackground()
            {
                return  PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("SymbolBonusOneBG"),
                    default(PhantomPoint), 0);
            }

            /// <summary>
            /// Returns three meter textures named ProgressiveMeter plus iStartID, iStartID+1 and
            /// iStartID+2, placed at coords 36, 37 and 38. With iStartID 4 they are
            /// ProgressiveMeter4, 5 and 6. Starts from 1 to 4 keep all three names within the
            /// ProgressiveMeter1 to 6 names InitializeAssets also fetches.
            /// </summary>
            public List<PhantomSprite> GetProgressiveBackgrounds(int iStartID)
            {
                List<PhantomSprite> sprites = new List<PhantomSprite>();
                PhantomSprite tempPS = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ProgressiveMeter" + iStartID), 
                    pCoordLoader_TropicalFish.GetMidPoint(36), 0);
                sprites.Add(tempPS);
                tempPS = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ProgressiveMeter" + (iStartID+1).ToString()), 
                    pCoordLoader_TropicalFish.GetMidPoint(37), 0);
                sprites.Add(tempPS);
                tempPS = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("ProgressiveMeter" + (iStartID+2).ToString()), 
                    pCoordLoader_TropicalFish.GetMidPoint(38), 0);
                sprites.Add(tempPS);

                return sprites;
            }

            /// <summary>
            /// Returns three font sprites with empty text, scaled to 0.15. When bFirst is true, the
            /// first uses the blue jackpot font at coord 130; otherwise it uses the plain jackpot
            /// font at coord 127. The second and third use the jackpot font at coords 128 and 129.
            /// </summary>
            public List<PhantomSprite> GetProgressiveFonts(bool bFirst)
            {
            	List<PhantomSprite> bText = new List<PhantomSprite>();
            	PhantomSprite blueFont;

            	if (bFirst)
            	{
            		blueFont = PhantomSpriteFactory.CreateFontSprite(pFont_JackpotBlueFont,
            		pCoordLoader_TropicalFish.GetMidPoint(130),
            			0, string.Empty);
            	}

            	else
            	{
            		blueFont = PhantomSpriteFactory.CreateFontSprite(pFont_JackpotFont,
            		pCoordLoader_TropicalFish.GetMidPoint(127),
            			0, string.Empty);
            	}
            	
                bText.Add(blueFont);

                PhantomSprite tempPS = PhantomSpriteFactory.CreateFontSprite(pFont_JackpotFont,
                        pCoordLoader_TropicalFish.GetMidPoint(128),
                        0, string.Empty);
                bText.Add(tempPS);

                tempPS = PhantomSpriteFactory.CreateFontSprite(pFont_JackpotFont,
                        pCoordLoader_TropicalFish.GetMidPoint(129),
                        0, string.Empty);
                        
                bText.Add(tempPS);

                // The scale is applied after creation to all three, whichever first sprite was
                // chosen.
                foreach (PhantomSprite pS in bText)
                {
                	pS.SetScale(.15f);
                }

                return bText;
            }

            /// <summary>
            /// The Chest1 texture at coord 2, fetched by name even though pTexture_Chest1 was
            /// loaded under the same name.
            /// </summary>
            public PhantomSprite GetChestChestJackpotBG()
            {
                PhantomSprite sprite = PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("Chest1"), pCoordLoader_TropicalFish.GetMidPoint(2), 0);
                return sprite;
            }
            /// <summary>
            /// A gold-font sprite that starts with the text 4, placed at coord 131 and given that
            /// rect's width.
            /// </summary>
            public PhantomSprite GetChestChestJackpotFont()
            {
                PhantomSprite sprite = PhantomSpriteFactory.CreateFontSprite(pFont_GoldFont, 
                    pCoordLoader_TropicalFish.GetMidPoint(131), 0, "4",
                        pCoordLoader_TropicalFish.GetRect(131).w);
                return sprite;
            }

            /// <summary>
            /// Placed at a fixed PhantomPoint of (0.5, 0.5) rather than a coord midpoint; only the
            /// width comes from coord rect 45.
            /// </summary>
            public PhantomSprite GetChestCreditSprite()
            {
                return PhantomSpriteFactory.CreateFontSprite(pFont_PayFont, new PhantomPoint(.5f, .5f), 0, string.Empty, 
                        pCoordLoader_TropicalFish.GetRect(45).w);
            }

            public PhantomSprite GetSwimFishAECompForSymbolIndex(int iSymIndex) // Only for MaxFish, MegaFish, MajorFish, MinorFish, MiniFish
            {
                string sPathString;
                // 14 gives MaxFish, 15 MegaFish, 16 MajorFish and 17 MinorFish. Every other value,
                // 18 included, falls through to MiniFish. The composition is fetched by name on
                // each call.
                sPathString = iSymIndex == 14 ? "MaxFish" : iSymIndex == 15 ? "MegaFish" : iSymIndex == 16 ? "MajorFish" : iSymIndex == 17 ? "MinorFish" : "MiniFish";
                PhantomSprite pS = PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition(sPathString + "AECompData"),
                            default(PhantomPoint), 0);
                return pS;
            }

            /// <summary>
            /// Uses the same 14 to 17 mapping, with Mini as the fallback, but onto the
            /// SymbolBonusOne compositions. It returns 0.43 of that composition's duration, so a
            /// duration of 2.0 gives 0.86.
            /// </summary>
            public float GetAnimationDurationForFishSymbolAEComp(int iSymIndex)
            {
            	string sPathString;
            	sPathString = iSymIndex == 14 ? "SymbolBonusOneMax" : iSymIndex == 15 ? "SymbolBonusOneMega" : iSymIndex == 16 ? "SymbolBonusOneMajor" : iSymIndex == 17 ? "SymbolBonusOneMinor" : "SymbolBonusOneMini";
            	return GetAeComposition(sPathString + "AECompData").GetAnimationDuration() * .43f; // Magic Number
            }
            public PhantomPoint GetFinalPointForSwimmingFish(int iReelId, int iSymbolId) // Where that fish ends up
            {
                // Reel IDs wrap every four: reel 5 gives offset 1 and reel 4 gives offset 0. A
                // negative reel ID gives a negative remainder in C#; -1 gives -1.
                int iTempIIndex = iReelId % 4;
                // Symbol IDs 17 and 18 use the coords starting at 79; all others use the coords
                // starting at 83. Reel 5 with symbol 18 resolves to coord 80, and reel 2 with
                // symbol 14 to coord 85.
                int iTempCoordIndex = (iSymbolId == 18 || iSymbolId == 17) ? 79 : 83;

                return pCoordLoader_TropicalFish.GetMidPoint(iTempCoordIndex + iTempIIndex);

            }

            public PhantomSprite GetChestTallyScreen(int iSymID)
            {
                string sPathString;
                // 14 to 17 map as in the fish getters above and 1 maps to the Jackpot winner.
                // Anything else, 18 included, gives Mini.
                sPathString = iSymID == 14 ? "ProgressiveWinnerMax" : iSymID == 15 ? "ProgressiveWinnerMega" : iSymID == 16 ? "ProgressiveWinnerMajor" :
                    iSymID == 17 ? "ProgressiveWinnerMinor" : iSymID == 1 ? "ProgressiveWinnerJackpot" : "ProgressiveWinnerMini";
                // The composition fetched by name is cloned before wrapping, and the sprite is
                // placed at the centre point.
                PhantomSprite pS = PhantomSpriteFactory.CreateAnimatingAECompSprite((GetAeComposition(sPathString + "AECompData").Clone() as AnimatingAEComposition),
                            GetCenterPoint(), 0);
                return pS;
            }

            /// <summary>
            /// A jackpot-font sprite with empty text at coord 132, given that rect's width.
            /// </summary>
            public PhantomSprite GetChestTallyScreenFont()
            {
                return PhantomSpriteFactory.CreateFontSprite(pFont_JackpotFont, pCoordLoader_TropicalFish.GetMidPoint(132), 1,
                    string.Empty, pCoordLoader_TropicalFish.GetRect(132).w);
            }

            /// <summary>
            /// Fetched by name on each call, although pAEComp_TreasureChestUnlockedAECompData was
            /// loaded from the same name.
            /// </summary>
            public PhantomSprite GetChestUnlockedSprite()
            {
                return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TreasureChestUnlockedAECompData"),
                        GetCenterPoint(), 0);
            }

            /// <summary>
            /// Fetches the info-text composition by name and sets its loop flag before wrapping it
            /// at the centre point. The flag is set again on every call.
            /// </summary>
            public PhantomSprite GetTouchToStart()
            {
                AnimatingAEComposition aecomp = GetAeComposition("BonusOneBeginningInfoTextAECompData");
                aecomp.SetLoopFlag(true);
                return PhantomSpriteFactory.CreateAnimatingAECompSprite(aecomp, GetCenterPoint(), 0);
            }

            /// <summary>
            /// Wraps the stored clone for iReelID without cloning again. iReelID must be 0 to 15 to
            /// stay inside pParticleSystem_BubblesForChestFeature.
            /// </summary>
            public PhantomSprite GetFishParticleForReel(int iReelID)
            {
                return PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_BubblesForChestFeature[iReelID], default(PhantomPoint), 1, true, true);    
            }

            /// <summary>
            /// Counts 1, 2 and 3 choose the PlusBubbleOne, Two and Three systems. Any other count
            /// leaves pSys null, and it is passed to the factory as is. The chosen system is
            /// wrapped without Clone().
            /// </summary>
            public PhantomSprite GetChestExtraSpinsForAdditionalSpins(int iNumExtraSpins)
            {
                NewPhantomParticleSystem pSys = null;
                switch (iNumExtraSpins) {
                    case 1: pSys = pParticleSystem_PlusBubbleOne; break;
                    case 2: pSys = pParticleSystem_PlusBubbleTwo; break;
                    case 3: pSys = pParticleSystem_PlusBubbleThree; break;
                }

                return PhantomSpriteFactory.CreateParticleSprite(pSys, GetCenterPoint(), 1, true, true);
            }

            /// <summary>
            /// TallyScreenAECompData is fetched by name on each call and placed at the centre
            /// point.
            /// </summary>
            public PhantomSprite GetTallyScreenForChest()
            {
                return PhantomSpriteFactory.CreateAnimatingAECompSprite(GetAeComposition("TallyScreenAECompData"),
                    GetCenterPoint(), 0);
            }

            /// <summary>
            /// GetChestTrigSample and GetMasterJackpotSample both return
            /// pSample_TRES_CHEST_BONUS_TRIG.
            /// </summary>
            public PhantomSample GetChestTrigSample()
            {
                return pSample_TRES_CHEST_BONUS_TRIG;
            }
            public PhantomSample GetChestFrenzyStart()
            {
                return pSample_FRENZY_START_WHISTLE;
            }
            /// <summary>
            /// The intro, loop and end of the frenzy music are separate samples, returned by
            /// GetChestMusicIntro, GetChestMusicLoop and GetBonusEndSample.
            /// </summary>
            public PhantomSample GetChestMusicIntro()
            {
                return pSample_FRENZY_MUSIC_INTRO;
            }
            public PhantomSample GetChestMusicLoop()
            {
                return pSample_FRENZY_MUSIC;
            }

            public PhantomSample GetAdditionalSpinsSample()
            {
                return pSample_TREAS_CHEST_COIN_TRAVEL;
            }

            /// <summary>
            /// Low-value symbols use the PROG_AWARD1_PART1 sample; each gem colour below has its
            /// own landing sample.
            /// </summary>
            public PhantomSample GetLowValueSymbolLand()
            {
                return pSample_PROG_AWARD1_PART1;
            }
            public PhantomSample GetDiamondSymbolLand()
            {
                return pSample_PROG_GEM_LAND_DIAMOND;
            }
            public PhantomSample GetGreenSymbolLand()
            {
                return pSample_PROG_GEM_LAND_GREEN;
            }
            public PhantomSample GetRedSymbolLand()
            {
                return pSample_PROG_GEM_LAND_RED;
            }
            public PhantomSample GetLastChestSpinAnticipation()
            {
                return pSample_PROG_ANTICIPATION;
            }
            public PhantomSample GetTotalTallySample()
            {
                return pSample_PROG_GEM_PRIZE_APPEAR;
            }
            public PhantomSample GetFishLandSample()
            {
                return pSample_PROGRESSIVE_FISH_LAND;
            }
            public PhantomSample GetFishBreakOutSample()
            {
                return pSample_TCHEST_FISH_ANIM_IN_REEL;
            }
            public PhantomSample GetFishOffReelSample()
            {   
                return pSample_TCHEST_PROG_FISH_FLY_AWAY;
            }

            /// <summary>
            /// The award samples come in pairs, Mini with Minor and Major with Mega, while Max has
            /// its own.
            /// </summary>
            public PhantomSample GetMiniMinorSample()
            {
            	return pSample_PROG_AWARD_MINI_MINOR;
            }
            
            public PhantomSample GetMajorMegaSample()
            {
            	return pSample_PROG_AWARD_MAJOR_MEGA;
            }
            
            public PhantomSample GetMaxSample()
            {
            	return pSample_PROG_AWARD_MAX;
            }

            /// <summary>
            /// The placard up and placard down samples are returned as the progressive display and
            /// progressive remove sounds.
            /// </summary>
            public PhantomSample GetProgressiveDisplaySample()
            {
                return pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_UP;
            }
            public PhantomSample GetProgressiveRemoveSample()
            {
                return pSample_TREASURE_CHEST_PROGRESSIVE_PLACARD_DOWN;
            }
            public PhantomSample GetMasterJackpotSample()
            {
                return pSample_TRES_CHEST_BONUS_TRIG;
            }

            public PhantomSample GetBonusEndSample()
            {
                return pSample_FRENZY_MUSIC_END;
            }

        #endregion

        #region Chest Prefab Things

        /// <summary>
        /// Maps a symbol index to a stored composition. 19 to 24 give SymbolBonusOne A to F; 14
        /// gives Max, 15 Mega, 16 Major, 17 Minor and 18 Mini. Anything else gives a new blank
        /// composition, so an unknown index never returns null. For 21 the result is the
        /// SymbolBonusOneC composition.
        /// </summary>
        public AnimatingAEComposition GetSymbolAnimation(int iSymbolIndex)
        {
            return  iSymbolIndex == 19 ? pAEComp_SymbolBonusOneAAECompData : iSymbolIndex == 20 ? pAEComp_SymbolBonusOneBAECompData:
                    iSymbolIndex == 21 ? pAEComp_SymbolBonusOneCAECompData : iSymbolIndex == 22 ? pAEComp_SymbolBonusOneDAECompData:
                    iSymbolIndex == 23 ? pAEComp_SymbolBonusOneEAECompData : iSymbolIndex == 24 ? pAEComp_SymbolBonusOneFAECompData:
                    iSymbolIndex == 14 ? pAEComp_SymbolBonusOneMaxAECompData : iSymbolIndex == 15 ? pAEComp_SymbolBonusOneMegaAECompData:
                    iSymbolIndex == 16 ? pAEComp_SymbolBonusOneMajorAECompData : iSymbolIndex == 17 ? pAEComp_SymbolBonusOneMinorAECompData:
                    iSymbolIndex == 18 ? pAEComp_SymbolBonusOneMiniAECompData : new AnimatingAEComposition();
        }

        /// <summary>
        /// Wraps the stored, looping counter composition at the centre point, without cloning it.
        /// </summary>
        public PhantomSprite GetBonusCounterBGSprite()
        {
            PhantomSprite pS = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_BonusOneCounterAECompData, GetCenterPoint(), 0);
            return pS;
        }

        // jackpot background animation composition
        public PhantomSprite GetJackpotBG(int iSymbolIndex, string sTallyAmount)
        {
            // Builds a jackpot background on a Clone() of the stored background composition. Layer
            // 0 shows the tier texture for iSymbolIndex and layer 1 shows sTallyAmount in the AE
            // jackpot font.
            PhantomSprite bgSprite;

            // The text is set after creation because the factory call is given an empty string.
            PhantomSprite tempTotalTallyTextFont = PhantomSpriteFactory.CreateFontSprite(pFont_JackpotAEFont, default(PhantomPoint), 1, string.Empty, 1);
            tempTotalTallyTextFont.SetText(sTallyAmount);

            // The two layer swaps below go to this clone rather than to
            // pAEComp_JackpotBackgroundAECompData.
            AnimatingAEComposition aeComp = pAEComp_JackpotBackgroundAECompData.Clone() as AnimatingAEComposition;
            aeComp.ReplaceLayerWithPhantomSprite(0, GetJackpotBGReplaceLayer(iSymbolIndex), false);
            aeComp.ReplaceLayerWithPhantomSprite(1, tempTotalTallyTextFont, false);
            bgSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(aeComp, 
                        GetCenterPoint(), 0);

            return bgSprite;
        }

        /// <summary>
        /// 14 to 18 pick AEJackpotBG1 to 5, Max down to Mini; any other index falls back to the
        /// Chest1 texture. The sprite is placed at the centre point before GetJackpotBG puts it
        /// into a layer.
        /// </summary>
        public PhantomSprite GetJackpotBGReplaceLayer(int iSymbolIndex)
        {
            return PhantomSpriteFactory.CreateTextureSprite(iSymbolIndex == 14 ? pTexture_JackpotBG1 : iSymbolIndex == 15 ? pTexture_JackpotBG2 :
                iSymbolIndex == 16 ? pTexture_JackpotBG3 : iSymbolIndex == 17 ? pTexture_JackpotBG4 :
                iSymbolIndex == 18 ? pTexture_JackpotBG5 : pTexture_Chest1, GetCenterPoint(), 1);
        }
            
        /// <summary>
        /// Builds five clam meter sprites, index 0 Mini through index 4 Max, each wrapping the
        /// stored meter composition. Layer 3 is set to an info-text texture and layer 2 to a number
        /// texture. Meter i gets texture 9 - 2i in both sets, so meter 0 shows 9, meter 2 shows 5
        /// and meter 4 shows 1.
        /// </summary>
        public PhantomSprite[] GetClamMeter()
        {
            PhantomSprite[] pS = new PhantomSprite[5];
            PhantomSprite[] pInfoText = new PhantomSprite[5];
            PhantomSprite[] pInfoNumber = new PhantomSprite[5];
            // The slots are filled out of order, but each one's texture still follows the 9 - 2i
            // rule.
            pInfoText[0] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamInfoText9, default(PhantomPoint), 1);
            pInfoText[3] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamInfoText3, default(PhantomPoint), 1);
            pInfoText[4] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamInfoText1, default(PhantomPoint), 1);
            pInfoText[2] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamInfoText5, default(PhantomPoint), 1);
            pInfoText[1] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamInfoText7, default(PhantomPoint), 1);
            pInfoNumber[0] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamNumber9, default(PhantomPoint), 1);
            pInfoNumber[3] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamNumber3, default(PhantomPoint), 1);
            pInfoNumber[4] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamNumber1, default(PhantomPoint), 1);
            pInfoNumber[2] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamNumber5, default(PhantomPoint), 1);
            pInfoNumber[1] = PhantomSpriteFactory.CreateTextureSprite(pTexture_ClamNumber7, default(PhantomPoint), 1);


            // The stored meter compositions are wrapped directly. The layer calls in the loop act
            // on whatever composition each sprite returns from GetAnimatingTileMap.
            pS[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ClamMiniMeterAECompData, GetCenterPoint(), 0);
            pS[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ClamMinorMeterAECompData, GetCenterPoint(), 0);
            pS[2] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ClamMajorMeterAECompData, GetCenterPoint(), 0);
            pS[3] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ClamMegaMeterAECompData, GetCenterPoint(), 0);
            pS[4] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ClamMaxMeterAECompData, GetCenterPoint(), 0);

            for (int i = 0; i < 5; i++)
            {
                (pS[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(3, pInfoText[i], false);
                (pS[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(2, pInfoNumber[i], false);
            }

            return pS;
        }

        /// <summary>
        /// Swaps one layer on each meter sprite from GetClamMeter. iPrizeIndex 5 targets layer 3
        /// with ClamInfoText textures; any other value targets layer 2 with ClamNumber textures.
        /// Sprite i gets texture 10 - 2i, so sprite 0 gets 10 and sprite 4 gets 2, one above the 9
        /// - 2i that GetClamMeter set.
        /// </summary>
        public void ChangeClamLayers(PhantomSprite[] pSprites, int iPrizeIndex)
        {
            int layer = iPrizeIndex == 5 ? 3 : 2;
            // This is confusing, the spreadsheet lists from min to max, the feature is set up max to min
            PhantomSprite[] pInfoNumber = new PhantomSprite[5];
            pInfoNumber[0] = PhantomSpriteFactory.CreateTextureSprite(layer==3 ? pTexture_ClamInfoText10 : pTexture_ClamNumber10, default(PhantomPoint), 1);
            pInfoNumber[3] = PhantomSpriteFactory.CreateTextureSprite(layer == 3 ? pTexture_ClamInfoText4 : pTexture_ClamNumber4, default(PhantomPoint), 1);
            pInfoNumber[4] = PhantomSpriteFactory.CreateTextureSprite(layer == 3 ? pTexture_ClamInfoText2 : pTexture_ClamNumber2, default(PhantomPoint), 1);
            pInfoNumber[2] = PhantomSpriteFactory.CreateTextureSprite(layer == 3 ? pTexture_ClamInfoText6 : pTexture_ClamNumber6, default(PhantomPoint), 1);
            pInfoNumber[1] = PhantomSpriteFactory.CreateTextureSprite(layer == 3 ? pTexture_ClamInfoText8 : pTexture_ClamNumber8, default(PhantomPoint), 1);

            // pSprites must hold at most five sprites, because pInfoNumber has five entries; a
            // sixth throws IndexOutOfRangeException.
            for (int i = 0; i < pSprites.Length; i++)
            {
                (pSprites[i].GetAnimatingTileMap() as AnimatingAEComposition).ReplaceLayerWithPhantomSprite(layer, pInfoNumber[i], false);
            }    
        }

        /// <summary>
        /// Twenty bubble-glow sprites, each around its own Clone() of the stored composition and
        /// centred on coord rects 92 to 111; bubble 19 sits at rect 111.
        /// </summary>
        public PhantomSprite[] GetBubbleSprites()
        {
            PhantomSprite[] pBubbles = new PhantomSprite[20];
            for (int i = 0; i < pBubbles.Length; i++)
            {
                PhantomPoint pPoint = pCoordLoader_TropicalFish.GetRect(92 + i).Center();
                pBubbles[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_BubbleGlowAECompData.Clone() as AnimatingAEComposition, pPoint, 0);
            }
            return pBubbles;
        }

        /// <summary>
        /// Returns a new array on each call. Indices 0 to 4 are the Mini to Max gems, in the order
        /// GetPrizeSample uses for prize indices 0 to 4; index 5 is the pick-three upgrade and
        /// index 6 the plus-three-spin picture.
        /// </summary>
        public PhantomTexture[] GetPossiblePrizesSprites()
        {
            PhantomTexture[] prizes = new PhantomTexture[7]{
                    pTexture_GemMini,
                    pTexture_GemMinor,
                    pTexture_GemMajor,
                    pTexture_GemMega,
                    pTexture_GemMax,
                    pTexture_PickThreeUpgrade,
                    pTexture_PickPlusThreeSpin 
                };
            return prizes;
        }

        /// <summary>
        /// A one-element array around the stored pAeComp_MatchThree composition, placed at the
        /// centre point.
        /// </summary>
        public PhantomSprite[] GetPickemIntroText()
        {
            PhantomSprite[] spriteArray = new PhantomSprite[1];
            spriteArray[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAeComp_MatchThree, GetCenterPoint(), 0);
            return spriteArray;
        }

        /// <summary>
        /// Returns three consecutive coord rects; an iStartingPoint of 60 gives rects 60, 61 and
        /// 62.
        /// </summary>
        public PhantomRect[] GetGemRects(int iStartingPoint)
        {
        	PhantomRect[] rects = new PhantomRect[3];

        	for (int i = 0; i < rects.Length; i++)
        	{
        		rects[i] = pCoordLoader_TropicalFish.GetRect(iStartingPoint + i);
        	}

        	return rects;
        }

        /// <summary>
        /// Wraps the stored BubbleBurst system itself, with no Clone(); GetGemLandingSprite does
        /// the same with GemSparkle.
        /// </summary>
        public PhantomSprite GetBubblePopSprite()
        {
            PhantomSprite bubblePop = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_BubbleBurst, default(PhantomPoint), 0, true, true);
            return bubblePop;
        }

        public PhantomSprite GetGemLandingSprite()
        {
            PhantomSprite pS = PhantomSpriteFactory.CreateParticleSprite(pParticleSystem_GemSparkle, default(PhantomPoint), 0, true, true);
            return pS;
        }

        /// <summary>
        /// iFishID is an index from 0 to 4 into pAEComp_ProgressiveWinners; values outside that
        /// range throw IndexOutOfRangeException. The stored composition is wrapped without Clone(),
        /// at the default point.
        /// </summary>
        public PhantomSprite GetChestTallyProgressiveWinner(int iFishID)
        {
            PhantomSprite pS = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ProgressiveWinners[iFishID], default (PhantomPoint), 1);    
            return pS;
        }

        /// <summary>
        /// Indexes pAEComp_ProgressiveCelebrations the same way, from 0 for Mini to 4 for Max.
        /// </summary>
        public PhantomSprite GetChestTallyProgressiveCelebration(int iFishID)
        {
            PhantomSprite pS = PhantomSpriteFactory.CreateAnimatingAECompSprite(pAEComp_ProgressiveCelebrations[iFishID], default (PhantomPoint), 1);    
            return pS;
        }

        /// <summary>
        /// iPrizeIndex 0 to 4 picks the Mini, Minor, Major, Mega or Max group, and Tracker 0 to 2
        /// picks the entry within it; GetPrizeSample(2, 2) returns pSample_10_FS_AWARDED. Any other
        /// prize index returns a new blank PhantomSample, while a Tracker outside 0 to 2 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public PhantomSample GetPrizeSample(int iPrizeIndex, int Tracker)
        {
            switch (iPrizeIndex)
            {
            case 0: return pSamples_MiniAwarded[Tracker];
            case 1: return pSamples_MinorAwarded[Tracker];
            case 2: return pSamples_MajorAwarded[Tracker];
            case 3: return PSamples_MegaAwared[Tracker];
            case 4: return pSamples_MaxAwared[Tracker];
                default: return new PhantomSample();
            }
        }

        #endregion // Chest Prefab things

    }
}
