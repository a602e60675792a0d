/*
 * Registers the contents of the AliceCommon.unity3d bundle with the inherited AssetMap machinery,
 * then binds the loaded items to public fields that other code reads: textures, frame-sequence
 * tile maps and their animations, two composition animations, fonts, audio samples and a
 * coordinate loader. InitAssetConfigs only names what the bundle holds. InitializeAssets fetches
 * each item back by those same names, so it relies on that registration having been loaded first,
 * and the two name lists must stay in step. Many items go into fixed-size arrays. Their slot
 * numbers come from a level, position or variant in the asset name, not from the order of the
 * fetch lines.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Alice;

// AUTO GENERATED - DO NOT CHANGE THIS FILE
namespace RENNOTIA.Foundation.Slot.Hydra.Alice
{
    /// <summary>
    /// Fields without an initializer keep their default value until InitializeAssets assigns them,
    /// and the arrays start with every slot at its default. Code that reads these fields must run
    /// after that method. Each array size caps the indices InitializeAssets writes. If a group
    /// gains a member, its size must be raised too, or that assignment throws
    /// IndexOutOfRangeException.
    /// </summary>
    public class AliceCommonAssetMap : AssetMap {
    
        /// <summary>
        /// The atlas reaches the base constructor through an explicit cast to ILoader. An instance
        /// that is not an ILoader fails the cast with InvalidCastException, while a null atlas
        /// passes through as null. The constructor sets nothing itself and leaves all loading to
        /// the two overrides below.
        /// </summary>
        public AliceCommonAssetMap(Atlas atlas) : base((ILoader)atlas)
        {
        }
    
        // Textures
        public PhantomTexture pTexture_PickACard;
        /// <summary>
        /// Each texture is fetched once by name through GetPhantomTextureFromJSON. Most names equal
        /// the field suffix, but a few fields load a differently named entry; those fields are
        /// noted below.
        /// </summary>
        public PhantomTexture pTexture_PickATeacup;
        public PhantomTexture pTexture_ReelOverlay;
        public PhantomTexture pTexture_SuperBigWin;
        public PhantomTexture pTexture_HatterBonusIntroTable;
        public PhantomTexture pTexture_HatterArmOut;
        public PhantomTexture pTexture_FreeSpinsAwarded;
        public PhantomTexture pTexture_FiveOfAKind;
        public PhantomTexture pTexture_BigWin;
        public PhantomTexture pTexture_CakeGrey;
        public PhantomTexture pTexture_KeepPicking;
        /// <summary>
        /// This texture is fetched under the name CardWalk_31. Its number is one above the 30
        /// passed when the CardWalk_ frame-name list is built. It is fetched by that exact name as
        /// a single texture and does not go through pTileMap_CardWalk.
        /// </summary>
        public PhantomTexture pTexture_CardHighlight;
        /// <summary>
        /// This texture is fetched under the name WildCrown, with the words reversed from the field
        /// name. Renaming the field has no effect on the lookup; only the string in
        /// InitializeAssets does.
        /// </summary>
        public PhantomTexture pTexture_CrownWild;
        /// <summary>
        /// This texture is loaded by the name HatterBonusRabbit_15, whose number is one above the
        /// 14 used for the HatterBonusRabbit_ frame list. It is fetched as a single standalone
        /// texture.
        /// </summary>
        public PhantomTexture pTexture_WhiteRabbitGrey;
        /// <summary>
        /// This texture is loaded by the name HatterBonusDiamond_10, whose number is one above the
        /// 9 used for the HatterBonusDiamond_ frame list. Like the rabbit texture, it is a single
        /// standalone fetch.
        /// </summary>
        public PhantomTexture pTexture_DiamondGrey;
    
        // TileMaps
        public PhantomTileMap[] pTileMaps_Cake = new PhantomTileMap[7];
        /// <summary>
        /// Each single tile map is built in InitializeAssets from the private frame-name list that
        /// shares its suffix. The number of names it receives is the count passed to
        /// CreateStringArrayForAsset; for CardWalk that is 30.
        /// </summary>
        public PhantomTileMap pTileMap_CardWalk;
        public PhantomTileMap pTileMap_CatIdleHairball;
        public PhantomTileMap pTileMap_CatTail;
        public PhantomTileMap pTileMap_CaterpillarIdle;
        /// <summary>
        /// Slot index is the cup number in the asset name minus one: Cup1 goes to 0 and Cup4 to 3.
        /// The four assignments are spread through InitializeAssets rather than written in slot
        /// order, but together they fill all four slots.
        /// </summary>
        public PhantomTileMap[] pTileMaps_Cup = new PhantomTileMap[4];
        public PhantomTileMap pTileMap_HatterBonusDiamond;
        public PhantomTileMap pTileMap_HatterBonusIntro;
        public PhantomTileMap pTileMap_HatterIdle;
        /// <summary>
        /// Slots follow the multiplier in ascending order, not its value: 3x goes to 0, 5x to 1 and
        /// 10x to 2. Using the multiplier itself as an index would overrun this three-slot array.
        /// </summary>
        public PhantomTileMap[] pTileMaps_HatterMultiplier = new PhantomTileMap[3];
        public PhantomTileMap pTileMap_AliceBonus;
        public PhantomTileMap pTileMap_AliceIdleEnter;
        public PhantomTileMap pTileMap_CaterpillarExit;
        public PhantomTileMap pTileMap_CaterpillarIntro;
        public PhantomTileMap pTileMap_CaterpillarSmokes;
        /// <summary>
        /// This tile map is built from the ten literal labels in stringArray_CaterpillarMultiplier,
        /// not from a numbered prefix. In that list, index 0 is "2x", index 8 is "10x" and index 9
        /// is "15x".
        /// </summary>
        public PhantomTileMap pTileMap_CaterpillarMultiplier;
        public PhantomTileMap pTileMap_QueenIdle;
        /// <summary>
        /// The frame names for this map use the prefix AliceTurnAndBlink_, without "Idle". The
        /// lookup depends on that prefix string, not on this field name.
        /// </summary>
        public PhantomTileMap pTileMap_AliceIdleTurnAndBlink;
        /// <summary>
        /// This map is also the source of pAnim_BonusSymbolHit. It must be assigned before that
        /// animation is constructed, because the constructor call reads its frame count.
        /// </summary>
        public PhantomTileMap pTileMap_BonusSymbolHit;
        public PhantomTileMap pTileMap_CatLicking;
        /// <summary>
        /// This map is built from four frame names. pAnim_CaterpillarWalks is built on it with the
        /// arguments 0 and 3, which match those four names.
        /// </summary>
        public PhantomTileMap pTileMap_CaterpillarIdleWalk;
        public PhantomTileMap pTileMap_CheshireWild;
        public PhantomTileMap pTileMap_QueenEnters;
        public PhantomTileMap pTileMap_CatShrug;
        public PhantomTileMap pTileMap_CupDisappearFX;
        public PhantomTileMap pTileMap_HatterBonusRabbit;
        public PhantomTileMap pTileMap_AliceExit;
        public PhantomTileMap pTileMap_AliceWildHit;
        /// <summary>
        /// The frames for this map are looked up with the prefix CardRevelStart_, spelled as
        /// written in InitializeAssets. Names in the loaded data must match that prefix, not this
        /// field name.
        /// </summary>
        public PhantomTileMap pTileMap_CardRevealStart;
        public PhantomTileMap pTileMap_HatterClapping;
        public PhantomTileMap pTileMap_HatterCoversFace;
        public PhantomTileMap pTileMap_HatterBlinks;

        // AnimatingTileMaps
        public AnimatingTileMap pAnim_BonusSymbolHit;
        /// <summary>
        /// This animation wraps the 46-name QueenIdle tile map, but its constructor receives the
        /// literal values 0 and 4 rather than a value derived from the frame count.
        /// </summary>
        public AnimatingTileMap pAnim_QueenIdle;
        /// <summary>
        /// This animation uses a three-number constructor form, unlike the other two animations,
        /// which pass the tile map twice.
        /// </summary>
        public AnimatingTileMap pAnim_CaterpillarWalks;
        
        // AECompositions
        public AnimatingAEComposition pAEComp_CurtainTransitionIn;
        /// <summary>
        /// Both compositions are fetched with GetAeComposition, using the same names given to the
        /// two WrappedAssetData entries in InitAssetConfigs.
        /// </summary>
        public AnimatingAEComposition pAEComp_CurtainTally;
        
        // Fonts
        public PhantomFont pFont_CardFont;
        /// <summary>
        /// All seven fonts are read from the single AliceFonts JSON entry and told apart by a name
        /// prefix ending in an underscore. Each Grey variant is a separate font with its own
        /// prefix.
        /// </summary>
        public PhantomFont pFont_CardFontGrey;
        public PhantomFont pFont_HatterPickFont;
        public PhantomFont pFont_HatterPickFontGrey;
        public PhantomFont pFont_MessageFont;
        public PhantomFont pFont_OrangeFont;
        public PhantomFont pFont_PurpleFont;
    
        // Strings
        private string[] stringArray_Cake2;
        /// <summary>
        /// These private lists hold frame names and are used only inside InitializeAssets. Each is
        /// written once and then read by its matching GetPhantomTileMap call. Declaration order
        /// does not match slot order: Cake2, Cake4 and Cake7 are declared first but fill Cake slots
        /// 1, 3 and 6.
        /// </summary>
        private string[] stringArray_Cake4;
        private string[] stringArray_Cake7;
        private string[] stringArray_CardWalk;
        private string[] stringArray_CatIdleHairball;
        private string[] stringArray_CatTail;
        private string[] stringArray_CaterpillarIdle;
        private string[] stringArray_Cup1;
        private string[] stringArray_Cup4;
        private string[] stringArray_HatterBonusDiamond;
        private string[] stringArray_HatterBonusIntro;
        private string[] stringArray_HatterIdle;
        /// <summary>
        /// The names from this 10x list end up in slot 2 of pTileMaps_HatterMultiplier, and the 5x
        /// list below ends up in slot 1.
        /// </summary>
        private string[] stringArray_HatterMultiplier10x;
        private string[] stringArray_HatterMultiplier5x;
        private string[] stringArray_AliceBonus;
        private string[] stringArray_AliceIdleEnter;
        private string[] stringArray_CaterpillarExit;
        private string[] stringArray_CaterpillarIntro;
        private string[] stringArray_CaterpillarSmokes;
        /// <summary>
        /// This 3x list fills slot 0 of pTileMaps_HatterMultiplier, even though it is declared
        /// after the 10x and 5x lists.
        /// </summary>
        private string[] stringArray_HatterMultiplier3x;
        private string[] stringArray_QueenIdle;
        private string[] stringArray_AliceIdleTurnAndBlink;
        private string[] stringArray_BonusSymbolHit;
        private string[] stringArray_Cake5;
        private string[] stringArray_CatLicking;
        private string[] stringArray_CaterpillarIdleWalk;
        private string[] stringArray_CheshireWild;
        private string[] stringArray_QueenEnters;
        private string[] stringArray_Cup2;
        private string[] stringArray_CatShrug;
        private string[] stringArray_Cup3;
        private string[] stringArray_CupDisappearFX;
        private string[] stringArray_HatterBonusRabbit;
        private string[] stringArray_AliceExit;
        private string[] stringArray_Cake1;
        private string[] stringArray_AliceWildHit;
        private string[] stringArray_CardRevealStart;
        private string[] stringArray_HatterClapping;
        private string[] stringArray_HatterCoversFace;
        private string[] stringArray_HatterBlinks;
        private string[] stringArray_Cake3;
        private string[] stringArray_Cake6;
        /// <summary>
        /// This is the only list in the group that is not produced by CreateStringArrayForAsset. It
        /// is a literal array of ten multiplier labels.
        /// </summary>
        private string[] stringArray_CaterpillarMultiplier;
    
        // Samples
        public PhantomSample pSample_AliceBangup;
        /// <summary>
        /// Slot index is the level number in the sample name minus one: Lv1 goes to 0, Lv2 to 1 and
        /// Lv3 to 2.
        /// </summary>
        public PhantomSample[] pSamples_AliceBangupLvNEW = new PhantomSample[3];
        /// <summary>
        /// The stinger slots line up with pSamples_AliceBangupLvNEW, so the same index gives the
        /// stinger for the same level. For example, index 1 holds the Lv2 stinger.
        /// </summary>
        public PhantomSample[] pSamples_AliceBangupLvNEW_Stinger = new PhantomSample[3];
        public PhantomSample[] pSamples_AliceContinuousNorvaTix = new PhantomSample[2];
        public PhantomSample[] pSamples_AliceFeatureMusicPart = new PhantomSample[3];
        public PhantomSample pSample_AliceMEGABigWinOnline;
        public PhantomSample pSample_AliceReturnToBaseGameStinger;
        /// <summary>
        /// Slot 0 holds the first reveal, slot 1 the second and slot 2 the third. The three fetches
        /// are separated by other samples, so slot order comes from the index in each line, not
        /// from position.
        /// </summary>
        public PhantomSample[] pSamples_AliceReveal = new PhantomSample[3];
        public PhantomSample[] pSamples_AliceSprinklesPotionLeftLevel = new PhantomSample[3];
        public PhantomSample[] pSamples_AliceSprinklesPotionRightLevel = new PhantomSample[3];
        public PhantomSample pSample_AliceSymbol;
        public PhantomSample[] pSamples_AliceWildLevel = new PhantomSample[3];
        public PhantomSample pSample_AllReelsSpinDown;
        public PhantomSample pSample_BigWin;
        public PhantomSample pSample_BigWinWindChimeLoop;
        public PhantomSample pSample_BonusTrigger1;
        public PhantomSample pSample_BonusTrigger2;
        public PhantomSample pSample_BonusTrigger3;
        public PhantomSample pSample_BonusTriggered;
        public PhantomSample pSample_Card_ScratchingFX;
        public PhantomSample pSample_CaterpillarDisappearsStinger;
        public PhantomSample pSample_CaterpillarDrumRoll;
        public PhantomSample pSample_CaterpillarHookahBubbles;
        public PhantomSample pSample_CaterpillarInhaleExhale;
        public PhantomSample pSample_CaterpillarMultiplier;
        public PhantomSample pSample_CaterpillarMusic;
        public PhantomSample pSample_CheshireCatMusic;
        public PhantomSample pSample_CheshireCatMusicEnd;
        public PhantomSample pSample_CheshireCatMusic_INTRO;
        public PhantomSample pSample_CheshireCatMusic_LOOP;
        public PhantomSample pSample_CheshireCatTailWild;
        public PhantomSample pSample_CurtainComesDown;
        public PhantomSample pSample_CurtainGoesUp;
        public PhantomSample pSample_en_US_A_Bravo;
        public PhantomSample pSample_en_US_A_ExcellentChoice;
        public PhantomSample pSample_en_US_A_GulpFX2;
        public PhantomSample pSample_en_US_A_Oh_1;
        public PhantomSample pSample_en_US_A_Oh_2;
        public PhantomSample pSample_en_US_A_Oh_3;
        public PhantomSample pSample_en_US_A_Spectacular;
        public PhantomSample pSample_en_US_A_WelcomeToWonderlandGoodLuck;
        public PhantomSample pSample_en_US_A_WellDone;
        public PhantomSample[] pSamples_en_US_Card_Ahem_MM = new PhantomSample[3];
        public PhantomSample[] pSamples_en_US_Card_Here_MM = new PhantomSample[4];
        public PhantomSample[] pSamples_en_US_Card_NoMe_MM = new PhantomSample[5];
        public PhantomSample[] pSamples_en_US_Card_Oh = new PhantomSample[2];
        /// <summary>
        /// The nine praise lines fill slots in alphabetical order of their file names.
        /// AbsolutelySplendid is at 0, HowExciting at 5 and WellDone at 8. Other MH lines fetched
        /// between them, such as FindBiscuits, go to single fields rather than into this array.
        /// </summary>
        public PhantomSample[] pSamples_en_US_MH_Praise = new PhantomSample[9];
        public PhantomSample pSample_en_US_MH_FindBiscuits;
        public PhantomSample pSample_en_US_MH_GoOnPickATeaCup;
        public PhantomSample pSample_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit;
        public PhantomSample pSample_en_US_MH_PickAgain;
        public PhantomSample pSample_en_US_MH_PickATeacup;
        /// <summary>
        /// The eleven praise lines fill slots in alphabetical order of their file names: Brilliant
        /// is at 0, Marvelous at 6 and YouMakeMeProud at 10.
        /// </summary>
        public PhantomSample[] pSamples_en_US_Q_Praise = new PhantomSample[11];
        /// <summary>
        /// HushNow fills slot 0, followed by Shhh1 at 1, Shhh2 at 2 and Shhh4 at 3. The digit in a
        /// file name is therefore not its slot index.
        /// </summary>
        public PhantomSample[] pSamples_en_US_Q_Shhh = new PhantomSample[4];
        public PhantomSample pSample_en_US_Q_NoNoNo_MM;
        public PhantomSample pSample_en_US_Q_PickACardAndOffWItsHead_MM;
        /// <summary>
        /// Suits are stored as Hearts at 0, Spades at 1, Clubs at 2 and Diamonds at 3. This order
        /// is fixed by the index in each fetch line, not by the alphabet or the registration order.
        /// </summary>
        public PhantomSample[] pSamples_en_US_Q_AreNowWild = new PhantomSample[4];
        /// <summary>
        /// These three slots are filled from the files named Alice5OAKLv1 to Alice5OAKLv3, with the
        /// level number minus one as the index.
        /// </summary>
        public PhantomSample[] pSamples_FiveOfAKind = new PhantomSample[3];
        public PhantomSample pSample_MadHatterAppears;
        public PhantomSample pSample_MadHatterClaps;
        public PhantomSample pSample_MadHatterKeySparkle;
        public PhantomSample pSample_MadHatterMarchHarePooper;
        public PhantomSample pSample_MadHatterMarchHarePooperOld;
        public PhantomSample pSample_MadHatterMultiplierReveal;
        public PhantomSample pSample_MadHatterMusic;
        public PhantomSample pSample_MadHatterPooperTag;
        public PhantomSample pSample_MadHatterTouchItem;
        public PhantomSample pSample_NUBUTTON;
        public PhantomSample pSample_QueenChompChewSwallow;
        public PhantomSample pSample_QueenOfHeartsEnding;
        public PhantomSample pSample_QueenOfHeartsMusic;
        public PhantomSample pSample_QueenOfHeartsMusic_INTRO;
        public PhantomSample pSample_QueenOfHeartsMusic_LOOP;
        public PhantomSample pSample_QueenOfHeartsTag;
        public PhantomSample pSample_QueenOfHeartsWalkOutWand;
        public PhantomSample pSample_QueenSoldierArmRaiseFlag;
        public PhantomSample pSample_QueenSoldierArmSwish;
        public PhantomSample pSample_QueenTroopsMarchIn;
        public PhantomSample pSample_QueenTroopsMarchInSHORT;
        public PhantomSample pSample_QueenZapsMultiplier;
        public PhantomSample pSample_ReelOneGlowFX;
        public PhantomSample pSample_NorvaTix1;
        public PhantomSample pSample_NorvaTix2;
        public PhantomSample pSample_NorvaTix3;
        public PhantomSample pSample_NorvaTix4;
        public PhantomSample pSample_NorvaTix5;
        public PhantomSample pSample_NorvaTix6;
        public PhantomSample pSample_REEL_STOP_01;
        public PhantomSample pSample_RetriggerSwell;
        public PhantomSample pSample_SpinDownLong;
        public PhantomSample pSample_SpinDownShort;
        public PhantomSample pSample_SuperBigWin;
        public PhantomSample pSample_SuperBigWinCrowdLoop;
        public PhantomSample pSample_TeapotBell;
        public PhantomSample pSample_TeapotPickingMusic;
        public PhantomSample pSample_WildReelSparkle;
        /// <summary>
        /// This field is filled from the sample registered as SND_AliceBangupLv2NEW_LOOP. No asset
        /// name contains "FreeSpinBangup", so the lookup key lives only in InitializeAssets.
        /// </summary>
        public PhantomSample pSample_FreeSpinBangup;
        
        // CoordLoaders
        public CoordLoader cl_AliceCommon;
    
        /// <summary>
        /// Builds one AssetConfig for the AliceCommon.unity3d bundle and appends it to the
        /// inherited assetConfigs. Nothing is fetched here; entries are only named. Every name
        /// InitializeAssets later passes to a Get method has to be registered here, or in the JSON
        /// groups added here, to be found.
        /// </summary>
        protected override void InitAssetConfigs ()
        {
            // The base call runs first, so whatever the base sets up is in place before this
            // bundle's config is appended.
            base.InitAssetConfigs ();
    
            // A single config describes the whole map. Every entry added below goes into
            // pAC_AliceCommon, which is registered only once, at the end.
            AssetConfig pAC_AliceCommon = new AssetConfig("AliceCommon.unity3d");
            // The shared helper receives the base name AliceCommonAssets and the count 27. This
            // count is the only place this map states the size of that group, so it has to track
            // the exported data.
            AssetMapHelper.AddJsonFilesToAssetConfig(pAC_AliceCommon, "AliceCommonAssets", 27);
            // The NonAlpha group is registered separately with a count of 1, using its own base
            // name.
            AssetMapHelper.AddJsonFilesToAssetConfig(pAC_AliceCommon, "AliceCommonNonAlpha", 1);
            // The JSON name AliceFonts must match the first argument of every GetPhantomFont call
            // in InitializeAssets.
            pAC_AliceCommon.AddFileToLoad(new JsonAssetData("AliceFonts")); // Fonts
            // The composition is registered as a WrappedAssetData typed AnimatingAEComposition,
            // sized with the inherited viewWidth and viewHeight. GetAeComposition later fetches it
            // by this same name.
            pAC_AliceCommon.AddFileToLoad(new WrappedAssetData("MobileAliceCurtainTransitionIn", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // This is the second composition. It uses the same typing and view size as the curtain
            // transition above, under the name fetched for pAEComp_CurtainTally.
            pAC_AliceCommon.AddFileToLoad(new WrappedAssetData("MobileAliceCurtainTally", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            // Each audio entry takes a lookup name that is SND_ plus the bare name, followed by
            // the bare name and the Audio type. GetPhantomSample fetches by the SND_ name. The
            // fetch lines in InitializeAssets follow the same order as these entries.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangup", "AliceBangup", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv1NEW", "AliceBangupLv1NEW", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv1NEW_Stinger", "AliceBangupLv1NEW_Stinger", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv2NEW", "AliceBangupLv2NEW", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv2NEW_Stinger", "AliceBangupLv2NEW_Stinger", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv3NEW", "AliceBangupLv3NEW", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv3NEW_Stinger", "AliceBangupLv3NEW_Stinger", AssetType.Audio)); // Sample
            // The two ContinuousNorvaTix files fill a two-slot array. The six NorvaTix files
            // registered further down each get their own field instead.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceContinuousNorvaTix1", "AliceContinuousNorvaTix1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceContinuousNorvaTix2", "AliceContinuousNorvaTix2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceFeatureMusicPart1", "AliceFeatureMusicPart1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceFeatureMusicPart2", "AliceFeatureMusicPart2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceFeatureMusicPart3", "AliceFeatureMusicPart3", AssetType.Audio)); // Sample
            // The first, second and third reveal files are registered at separate points in this
            // list. Registration order has no effect on which slot of pSamples_AliceReveal they
            // fill.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceFirstReveal", "AliceFirstReveal", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceMEGABigWinOnline", "AliceMEGABigWinOnline", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceReturnToBaseGameStinger", "AliceReturnToBaseGameStinger", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSecondReveal", "AliceSecondReveal", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionLeftLevel1", "AliceSprinklesPotionLeftLevel1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionLeftLevel2", "AliceSprinklesPotionLeftLevel2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionLeftLevel3", "AliceSprinklesPotionLeftLevel3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionRightLevel1", "AliceSprinklesPotionRightLevel1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionRightLevel2", "AliceSprinklesPotionRightLevel2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSprinklesPotionRightLevel3", "AliceSprinklesPotionRightLevel3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceSymbol", "AliceSymbol", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceThirdReveal", "AliceThirdReveal", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceWildLevel1", "AliceWildLevel1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceWildLevel2", "AliceWildLevel2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceWildLevel3", "AliceWildLevel3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AllReelsSpinDown", "AllReelsSpinDown", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BigWin", "BigWin", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BigWinWindChimeLoop", "BigWinWindChimeLoop", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BonusTrigger1", "BonusTrigger1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BonusTrigger2", "BonusTrigger2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BonusTrigger3", "BonusTrigger3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_BonusTriggered", "BonusTriggered", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_Card_ScratchingFX", "Card_ScratchingFX", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarDisappearsStinger", "CaterpillarDisappearsStinger", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarDrumRoll", "CaterpillarDrumRoll", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarHookahBubbles", "CaterpillarHookahBubbles", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarInhaleExhale", "CaterpillarInhaleExhale", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarMultiplier", "CaterpillarMultiplier", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CaterpillarMusic", "CaterpillarMusic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CheshireCatMusic", "CheshireCatMusic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CheshireCatMusicEnd", "CheshireCatMusicEnd", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CheshireCatMusic_INTRO", "CheshireCatMusic_INTRO", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CheshireCatMusic_LOOP", "CheshireCatMusic_LOOP", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CheshireCatTailWild", "CheshireCatTailWild", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CurtainComesDown", "CurtainComesDown", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_CurtainGoesUp", "CurtainGoesUp", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_Bravo", "en_US_A_Bravo", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_ExcellentChoice", "en_US_A_ExcellentChoice", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_GulpFX2", "en_US_A_GulpFX2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_Oh_1", "en_US_A_Oh_1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_Oh_2", "en_US_A_Oh_2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_Oh_3", "en_US_A_Oh_3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_Spectacular", "en_US_A_Spectacular", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_WelcomeToWonderlandGoodLuck", "en_US_A_WelcomeToWonderlandGoodLuck", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_A_WellDone", "en_US_A_WellDone", AssetType.Audio)); // Sample
            // Card voice files with a digit in their name fill the Card arrays at that digit minus
            // one. For example, Here4 goes to slot 3 of pSamples_en_US_Card_Here_MM.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Ahem1_MM", "en_US_Card_Ahem1_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Ahem2_MM", "en_US_Card_Ahem2_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Ahem3_MM", "en_US_Card_Ahem3_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Here1_MM", "en_US_Card_Here1_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Here2_MM", "en_US_Card_Here2_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Here3_MM", "en_US_Card_Here3_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Here4_MM", "en_US_Card_Here4_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_NoMe1_MM", "en_US_Card_NoMe1_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_NoMe2_MM", "en_US_Card_NoMe2_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_NoMe3_MM", "en_US_Card_NoMe3_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_NoMe4_MM", "en_US_Card_NoMe4_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_NoMe5_MM", "en_US_Card_NoMe5_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Oh1", "en_US_Card_Oh1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Card_Oh2", "en_US_Card_Oh2", AssetType.Audio)); // Sample
            // The MH praise files are registered in file-name order, and that order is also their
            // slot order in pSamples_en_US_MH_Praise. The single-purpose MH lines between them are
            // fetched into separate fields.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_AbsolutelySplendid", "en_US_MH_AbsolutelySplendid", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_Bravo", "en_US_MH_Bravo", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_ExcellentChoice", "en_US_MH_ExcellentChoice", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_Fantabulous", "en_US_MH_Fantabulous", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_Fantastic", "en_US_MH_Fantastic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_FindBiscuits", "en_US_MH_FindBiscuits", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_GoOnPickATeaCup", "en_US_MH_GoOnPickATeaCup", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_HowExciting", "en_US_MH_HowExciting", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit", "en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_PickAgain", "en_US_MH_PickAgain", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_PickATeacup", "en_US_MH_PickATeacup", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_PositivelySpectacular", "en_US_MH_PositivelySpectacular", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_Spectacular", "en_US_MH_Spectacular", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_MH_WellDone", "en_US_MH_WellDone", AssetType.Audio)); // Sample
            // In this Q group, the AreNowWild files are registered between the praise files. Their
            // slots are set in InitializeAssets, not by this order.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Brilliant_MM", "en_US_Q_Brilliant_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_ClubsAreNowWild_MM", "en_US_Q_ClubsAreNowWild_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_DiamondsAreNowWild_MM", "en_US_Q_DiamondsAreNowWild_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Excellent_MM", "en_US_Q_Excellent_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Exquisite_MM", "en_US_Q_Exquisite_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_HeartsAreNowWild_MM", "en_US_Q_HeartsAreNowWild_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_HowDelicious_MM", "en_US_Q_HowDelicious_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_HushNow_MM", "en_US_Q_HushNow_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_IAmHappyToRewardYourEfforts_MM", "en_US_Q_IAmHappyToRewardYourEfforts_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_IncomparableEffort_MM", "en_US_Q_IncomparableEffort_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Marvelous_MM", "en_US_Q_Marvelous_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_MySincerestPraiseForYourEfforts_MM", "en_US_Q_MySincerestPraiseForYourEfforts_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_NoNoNo_MM", "en_US_Q_NoNoNo_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_PickACardAndOffWItsHead_MM", "en_US_Q_PickACardAndOffWItsHead_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Shhh1_MM", "en_US_Q_Shhh1_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Shhh2_MM", "en_US_Q_Shhh2_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Shhh4_MM", "en_US_Q_Shhh4_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_SpadesAreNowWild_MM", "en_US_Q_SpadesAreNowWild_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Superb_MM", "en_US_Q_Superb_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_Wonderful_MM", "en_US_Q_Wonderful_MM", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_en_US_Q_YouMakeMeProud_MM", "en_US_Q_YouMakeMeProud_MM", AssetType.Audio)); // Sample
            // The three Alice5OAK files are the ones fetched into pSamples_FiveOfAKind, at the
            // level number minus one.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_Alice5OAKLv1", "Alice5OAKLv1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_Alice5OAKLv2", "Alice5OAKLv2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_Alice5OAKLv3", "Alice5OAKLv3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterAppears", "MadHatterAppears", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterClaps", "MadHatterClaps", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterKeySparkle", "MadHatterKeySparkle", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterMarchHarePooper", "MadHatterMarchHarePooper", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterMarchHarePooperOld", "MadHatterMarchHarePooperOld", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterMultiplierReveal", "MadHatterMultiplierReveal", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterMusic", "MadHatterMusic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterPooperTag", "MadHatterPooperTag", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_MadHatterTouchItem", "MadHatterTouchItem", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NUBUTTON", "NUBUTTON", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenChompChewSwallow", "QueenChompChewSwallow", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsEnding", "QueenOfHeartsEnding", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsMusic", "QueenOfHeartsMusic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsMusic_INTRO", "QueenOfHeartsMusic_INTRO", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsMusic_LOOP", "QueenOfHeartsMusic_LOOP", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsTag", "QueenOfHeartsTag", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenOfHeartsWalkOutWand", "QueenOfHeartsWalkOutWand", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenSoldierArmRaiseFlag", "QueenSoldierArmRaiseFlag", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenSoldierArmSwish", "QueenSoldierArmSwish", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenTroopsMarchIn", "QueenTroopsMarchIn", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenTroopsMarchInSHORT", "QueenTroopsMarchInSHORT", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_QueenZapsMultiplier", "QueenZapsMultiplier", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_ReelOneGlowFX", "ReelOneGlowFX", AssetType.Audio)); // Sample
            // The NorvaTix1 to NorvaTix6 files are registered and fetched one per field. They are
            // not grouped into an array.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix1", "NorvaTix1", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix2", "NorvaTix2", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix3", "NorvaTix3", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix4", "NorvaTix4", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix5", "NorvaTix5", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_NorvaTix6", "NorvaTix6", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_REEL_STOP_01", "REEL_STOP_01", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_RetriggerSwell", "RetriggerSwell", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_SpinDownLong", "SpinDownLong", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_SpinDownShort", "SpinDownShort", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_SuperBigWin", "SuperBigWin", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_SuperBigWinCrowdLoop", "SuperBigWinCrowdLoop", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_TeapotBell", "TeapotBell", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_TeapotPickingMusic", "TeapotPickingMusic", AssetType.Audio)); // Sample
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_WildReelSparkle", "WildReelSparkle", AssetType.Audio)); // Sample
            // This file is registered last and is fetched into pSample_FreeSpinBangup, not into a
            // bangup level array.
            pAC_AliceCommon.AddFileToLoad(new AssetData("SND_AliceBangupLv2NEW_LOOP", "AliceBangupLv2NEW_LOOP", AssetType.Audio)); // Sample
            // The coordinate data is a text asset with no SND_ style key. GetCoordLoader later
            // fetches it by the name AliceCommonCoords.
            pAC_AliceCommon.AddFileToLoad(new AssetData("AliceCommonCoords", AssetType.Text)); // CoordData
            // The config is appended only after every entry has been added to it, so the entry
            // list is complete when it joins assetConfigs.
            assetConfigs.Add(pAC_AliceCommon);
        }
    
        /// <summary>
        /// Fetches every registered item into its field. The order matters in a few places: the
        /// frame-name lists are built before the tile maps that read them, and the tile maps are
        /// built before the animations that wrap them. A lookup name that does not match a
        /// registered entry leaves its field with whatever the Get method returns for it.
        /// </summary>
        protected override void InitializeAssets ()
        {
            // The base initialisation runs before any fetch here, so anything the Get methods
            // depend on from the base is set up first.
            base.InitializeAssets ();
    
            // Each list is built from a prefix and a count by the shared helper. All seven Cake
            // lists use 14, and the counts elsewhere range from 3 for HatterBlinks to 75 for
            // HatterIdle.
            stringArray_Cake2 = AssetMapHelper.CreateStringArrayForAsset("Cake2_", 14);
            stringArray_Cake4 = AssetMapHelper.CreateStringArrayForAsset("Cake4_", 14);
            stringArray_Cake7 = AssetMapHelper.CreateStringArrayForAsset("Cake7_", 14);
            stringArray_CardWalk = AssetMapHelper.CreateStringArrayForAsset("CardWalk_", 30);
            stringArray_CatIdleHairball = AssetMapHelper.CreateStringArrayForAsset("CatIdleHairball_", 50);
            stringArray_CatTail = AssetMapHelper.CreateStringArrayForAsset("CatTail_", 7);
            stringArray_CaterpillarIdle = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIdle_", 70);
            stringArray_Cup1 = AssetMapHelper.CreateStringArrayForAsset("Cup1_", 6);
            stringArray_Cup4 = AssetMapHelper.CreateStringArrayForAsset("Cup4_", 6);
            stringArray_HatterBonusDiamond = AssetMapHelper.CreateStringArrayForAsset("HatterBonusDiamond_", 9);
            stringArray_HatterBonusIntro = AssetMapHelper.CreateStringArrayForAsset("HatterBonusIntro_", 15);
            stringArray_HatterIdle = AssetMapHelper.CreateStringArrayForAsset("HatterIdle_", 75);
            stringArray_HatterMultiplier10x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier10x_", 7);
            stringArray_HatterMultiplier5x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier5x_", 7);
            stringArray_AliceBonus = AssetMapHelper.CreateStringArrayForAsset("AliceBonus_", 72);
            stringArray_AliceIdleEnter = AssetMapHelper.CreateStringArrayForAsset("AliceIdleEnter_", 13);
            stringArray_CaterpillarExit = AssetMapHelper.CreateStringArrayForAsset("CaterpillarExit_", 11);
            stringArray_CaterpillarIntro = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIntro_", 33);
            stringArray_CaterpillarSmokes = AssetMapHelper.CreateStringArrayForAsset("CaterpillarSmokes_", 28);
            stringArray_HatterMultiplier3x = AssetMapHelper.CreateStringArrayForAsset("HatterMultiplier3x_", 7);
            stringArray_QueenIdle = AssetMapHelper.CreateStringArrayForAsset("QueenIdle_", 46);
            // The prefix here is AliceTurnAndBlink_, not AliceIdleTurnAndBlink_, so the frame
            // names looked up carry no "Idle".
            stringArray_AliceIdleTurnAndBlink = AssetMapHelper.CreateStringArrayForAsset("AliceTurnAndBlink_", 13);
            stringArray_BonusSymbolHit = AssetMapHelper.CreateStringArrayForAsset("BonusSymbolHit_", 17);
            stringArray_Cake5 = AssetMapHelper.CreateStringArrayForAsset("Cake5_", 14);
            stringArray_CatLicking = AssetMapHelper.CreateStringArrayForAsset("CatLicking_", 43);
            stringArray_CaterpillarIdleWalk = AssetMapHelper.CreateStringArrayForAsset("CaterpillarIdleWalk_", 4);
            stringArray_CheshireWild = AssetMapHelper.CreateStringArrayForAsset("CheshireWild_", 24);
            stringArray_QueenEnters = AssetMapHelper.CreateStringArrayForAsset("QueenEnters_", 20);
            stringArray_Cup2 = AssetMapHelper.CreateStringArrayForAsset("Cup2_", 6);
            stringArray_CatShrug = AssetMapHelper.CreateStringArrayForAsset("CatShrug_", 41);
            stringArray_Cup3 = AssetMapHelper.CreateStringArrayForAsset("Cup3_", 6);
            stringArray_CupDisappearFX = AssetMapHelper.CreateStringArrayForAsset("CupDisappearFX_", 8);
            stringArray_HatterBonusRabbit = AssetMapHelper.CreateStringArrayForAsset("HatterBonusRabbit_", 14);
            stringArray_AliceExit = AssetMapHelper.CreateStringArrayForAsset("AliceExit_", 9);
            stringArray_Cake1 = AssetMapHelper.CreateStringArrayForAsset("Cake1_", 14);
            stringArray_AliceWildHit = AssetMapHelper.CreateStringArrayForAsset("AliceWildHit_", 21);
            // The prefix CardRevelStart_ is used exactly as written. Frame names in the loaded
            // data must match it for the tile map built from this list.
            stringArray_CardRevealStart = AssetMapHelper.CreateStringArrayForAsset("CardRevelStart_", 9);
            stringArray_HatterClapping = AssetMapHelper.CreateStringArrayForAsset("HatterClapping_", 7);
            stringArray_HatterCoversFace = AssetMapHelper.CreateStringArrayForAsset("HatterCoversFace_", 7);
            stringArray_HatterBlinks = AssetMapHelper.CreateStringArrayForAsset("HatterBlinks_", 3);
            stringArray_Cake3 = AssetMapHelper.CreateStringArrayForAsset("Cake3_", 14);
            stringArray_Cake6 = AssetMapHelper.CreateStringArrayForAsset("Cake6_", 14);
            // Ten labels, built by hand rather than generated. "10x" sits at index 8 and "15x" at
            // index 9, so an index is not the multiplier. Adding a label changes the count the
            // tile map receives.
            stringArray_CaterpillarMultiplier = new string[10] {"2x",
                    "3x",
                    "4x",
                    "5x",
                    "6x",
                    "7x",
                    "8x",
                    "9x",
                    "10x",
                    "15x"};
            // Textures are fetched by name alone, with no JSON name given. This differs from the
            // font fetches below, which also pass AliceFonts.
            pTexture_PickACard = GetPhantomTextureFromJSON("PickACard");
            pTexture_PickATeacup = GetPhantomTextureFromJSON("PickATeacup");
            pTexture_ReelOverlay = GetPhantomTextureFromJSON("ReelOverlay");
            pTexture_SuperBigWin = GetPhantomTextureFromJSON("SuperBigWin");
            pTexture_HatterBonusIntroTable = GetPhantomTextureFromJSON("HatterBonusIntroTable");
            pTexture_HatterArmOut = GetPhantomTextureFromJSON("HatterArmOut");
            pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
            pTexture_FiveOfAKind = GetPhantomTextureFromJSON("FiveOfAKind");
            pTexture_BigWin = GetPhantomTextureFromJSON("BigWin");
            pTexture_CakeGrey = GetPhantomTextureFromJSON("CakeGrey");
            pTexture_KeepPicking = GetPhantomTextureFromJSON("KeepPicking");
            // The name CardWalk_31 carries a number one above the 30 CardWalk_ names built above.
            // It is fetched as its own texture.
            pTexture_CardHighlight = GetPhantomTextureFromJSON("CardWalk_31");
            // The lookup name WildCrown differs from the field name pTexture_CrownWild.
            pTexture_CrownWild = GetPhantomTextureFromJSON("WildCrown");
            // The name HatterBonusRabbit_15 is one above the 14 names in the rabbit frame list.
            pTexture_WhiteRabbitGrey = GetPhantomTextureFromJSON("HatterBonusRabbit_15");
            // The name HatterBonusDiamond_10 is one above the 9 names in the diamond frame list.
            pTexture_DiamondGrey = GetPhantomTextureFromJSON("HatterBonusDiamond_10");
            // Cake slots are the cake number minus one: Cake2 goes to 1, Cake4 to 3 and Cake7 to
            // 6. The remaining slots 0, 2, 4 and 5 are filled further down, and together these
            // lines assign all seven.
            pTileMaps_Cake[1] = GetPhantomTileMap(stringArray_Cake2);
            pTileMaps_Cake[3] = GetPhantomTileMap(stringArray_Cake4);
            pTileMaps_Cake[6] = GetPhantomTileMap(stringArray_Cake7);
            pTileMap_CardWalk = GetPhantomTileMap(stringArray_CardWalk);
            pTileMap_CatIdleHairball = GetPhantomTileMap(stringArray_CatIdleHairball);
            pTileMap_CatTail = GetPhantomTileMap(stringArray_CatTail);
            pTileMap_CaterpillarIdle = GetPhantomTileMap(stringArray_CaterpillarIdle);
            // Cup slots are the cup number minus one. Cup1 and Cup4 are assigned here, and Cup2
            // and Cup3 later, filling all four slots.
            pTileMaps_Cup[0] = GetPhantomTileMap(stringArray_Cup1);
            pTileMaps_Cup[3] = GetPhantomTileMap(stringArray_Cup4);
            pTileMap_HatterBonusDiamond = GetPhantomTileMap(stringArray_HatterBonusDiamond);
            pTileMap_HatterBonusIntro = GetPhantomTileMap(stringArray_HatterBonusIntro);
            pTileMap_HatterIdle = GetPhantomTileMap(stringArray_HatterIdle);
            // The 10x tile map goes into slot 2 and the 5x map into slot 1. The 3x map fills slot
            // 0 a few lines later.
            pTileMaps_HatterMultiplier[2] = GetPhantomTileMap(stringArray_HatterMultiplier10x);
            pTileMaps_HatterMultiplier[1] = GetPhantomTileMap(stringArray_HatterMultiplier5x);
            pTileMap_AliceBonus = GetPhantomTileMap(stringArray_AliceBonus);
            pTileMap_AliceIdleEnter = GetPhantomTileMap(stringArray_AliceIdleEnter);
            pTileMap_CaterpillarExit = GetPhantomTileMap(stringArray_CaterpillarExit);
            pTileMap_CaterpillarIntro = GetPhantomTileMap(stringArray_CaterpillarIntro);
            pTileMap_CaterpillarSmokes = GetPhantomTileMap(stringArray_CaterpillarSmokes);
            // This tile map receives the ten literal labels instead of generated frame names.
            pTileMap_CaterpillarMultiplier = GetPhantomTileMap(stringArray_CaterpillarMultiplier);
            // Slot 0 of the multiplier array is the 3x map, which completes the three ascending
            // slots.
            pTileMaps_HatterMultiplier[0] = GetPhantomTileMap(stringArray_HatterMultiplier3x);
            pTileMap_QueenIdle = GetPhantomTileMap(stringArray_QueenIdle);
            pTileMap_AliceIdleTurnAndBlink = GetPhantomTileMap(stringArray_AliceIdleTurnAndBlink);
            pTileMap_BonusSymbolHit = GetPhantomTileMap(stringArray_BonusSymbolHit);
            // Cake5 goes to slot 4, which is its cake number minus one.
            pTileMaps_Cake[4] = GetPhantomTileMap(stringArray_Cake5);
            pTileMap_CatLicking = GetPhantomTileMap(stringArray_CatLicking);
            pTileMap_CaterpillarIdleWalk = GetPhantomTileMap(stringArray_CaterpillarIdleWalk);
            pTileMap_CheshireWild = GetPhantomTileMap(stringArray_CheshireWild);
            pTileMap_QueenEnters = GetPhantomTileMap(stringArray_QueenEnters);
            pTileMaps_Cup[1] = GetPhantomTileMap(stringArray_Cup2);
            pTileMap_CatShrug = GetPhantomTileMap(stringArray_CatShrug);
            pTileMaps_Cup[2] = GetPhantomTileMap(stringArray_Cup3);
            pTileMap_CupDisappearFX = GetPhantomTileMap(stringArray_CupDisappearFX);
            pTileMap_HatterBonusRabbit = GetPhantomTileMap(stringArray_HatterBonusRabbit);
            pTileMap_AliceExit = GetPhantomTileMap(stringArray_AliceExit);
            // Cake1 fills slot 0. Cake3 and Cake6 fill slots 2 and 5 at the end of this group.
            pTileMaps_Cake[0] = GetPhantomTileMap(stringArray_Cake1);
            pTileMap_AliceWildHit = GetPhantomTileMap(stringArray_AliceWildHit);
            pTileMap_CardRevealStart = GetPhantomTileMap(stringArray_CardRevealStart);
            pTileMap_HatterClapping = GetPhantomTileMap(stringArray_HatterClapping);
            pTileMap_HatterCoversFace = GetPhantomTileMap(stringArray_HatterCoversFace);
            pTileMap_HatterBlinks = GetPhantomTileMap(stringArray_HatterBlinks);
            pTileMaps_Cake[2] = GetPhantomTileMap(stringArray_Cake3);
            pTileMaps_Cake[5] = GetPhantomTileMap(stringArray_Cake6);
            // The end argument is derived as GetNumFrames() - 1, so it follows the tile map's own
            // frame count. If the map reports 17 frames, matching the 17 names built for
            // BonusSymbolHit_, the value is 16. This line throws NullReferenceException if
            // pTileMap_BonusSymbolHit was not assigned above.
            pAnim_BonusSymbolHit = new AnimatingTileMap(pTileMap_BonusSymbolHit, pTileMap_BonusSymbolHit, 0, 0, pTileMap_BonusSymbolHit.GetNumFrames() - 1, 16f);
            // Unlike the line above, the literal 4 does not follow the frame count, so adding or
            // removing QueenIdle frames leaves these arguments unchanged. The map itself was built
            // from 46 names.
            pAnim_QueenIdle = new AnimatingTileMap(pTileMap_QueenIdle, pTileMap_QueenIdle, 0, 0, 4, 12f);
            // This form passes the tile map once, followed by 0, 3 and 12f. The 3 matches the last
            // index of the four CaterpillarIdleWalk_ names only while that count stays at 4.
            pAnim_CaterpillarWalks = new AnimatingTileMap(pTileMap_CaterpillarIdleWalk, 0, 3, 12f);
            // These names must match the WrappedAssetData entries registered in InitAssetConfigs.
            pAEComp_CurtainTransitionIn = GetAeComposition("MobileAliceCurtainTransitionIn");
            pAEComp_CurtainTally = GetAeComposition("MobileAliceCurtainTally");
            // Each font is looked up in the AliceFonts JSON by its prefix. The JSON name must
            // match the one registered in InitAssetConfigs.
            pFont_CardFont = GetPhantomFont("AliceFonts", "CardFont_");
            pFont_CardFontGrey = GetPhantomFont("AliceFonts", "CardFontGrey_");
            pFont_HatterPickFont = GetPhantomFont("AliceFonts", "HatterPickFont_");
            pFont_HatterPickFontGrey = GetPhantomFont("AliceFonts", "HatterPickFontGrey_");
            pFont_MessageFont = GetPhantomFont("AliceFonts", "MessageFont_");
            pFont_OrangeFont = GetPhantomFont("AliceFonts", "OrangeFont_");
            pFont_PurpleFont = GetPhantomFont("AliceFonts", "PurpleFont_");
            // Every GetPhantomSample call in this method passes true as its second argument and
            // looks up the SND_ name registered for that file.
            pSample_AliceBangup = GetPhantomSample("SND_AliceBangup", true);
            // The level 1 bangup and its stinger both go to index 0 of their paired arrays.
            pSamples_AliceBangupLvNEW[0] = GetPhantomSample("SND_AliceBangupLv1NEW", true);
            pSamples_AliceBangupLvNEW_Stinger[0] = GetPhantomSample("SND_AliceBangupLv1NEW_Stinger", true);
            pSamples_AliceBangupLvNEW[1] = GetPhantomSample("SND_AliceBangupLv2NEW", true);
            pSamples_AliceBangupLvNEW_Stinger[1] = GetPhantomSample("SND_AliceBangupLv2NEW_Stinger", true);
            pSamples_AliceBangupLvNEW[2] = GetPhantomSample("SND_AliceBangupLv3NEW", true);
            pSamples_AliceBangupLvNEW_Stinger[2] = GetPhantomSample("SND_AliceBangupLv3NEW_Stinger", true);
            pSamples_AliceContinuousNorvaTix[0] = GetPhantomSample("SND_AliceContinuousNorvaTix1", true);
            pSamples_AliceContinuousNorvaTix[1] = GetPhantomSample("SND_AliceContinuousNorvaTix2", true);
            pSamples_AliceFeatureMusicPart[0] = GetPhantomSample("SND_AliceFeatureMusicPart1", true);
            pSamples_AliceFeatureMusicPart[1] = GetPhantomSample("SND_AliceFeatureMusicPart2", true);
            pSamples_AliceFeatureMusicPart[2] = GetPhantomSample("SND_AliceFeatureMusicPart3", true);
            // The first reveal goes to slot 0. The second and third reveal land at slots 1 and 2
            // further down, with other samples fetched in between.
            pSamples_AliceReveal[0] = GetPhantomSample("SND_AliceFirstReveal", true);
            pSample_AliceMEGABigWinOnline = GetPhantomSample("SND_AliceMEGABigWinOnline", true);
            pSample_AliceReturnToBaseGameStinger = GetPhantomSample("SND_AliceReturnToBaseGameStinger", true);
            pSamples_AliceReveal[1] = GetPhantomSample("SND_AliceSecondReveal", true);
            pSamples_AliceSprinklesPotionLeftLevel[0] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel1", true);
            pSamples_AliceSprinklesPotionLeftLevel[1] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel2", true);
            pSamples_AliceSprinklesPotionLeftLevel[2] = GetPhantomSample("SND_AliceSprinklesPotionLeftLevel3", true);
            pSamples_AliceSprinklesPotionRightLevel[0] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel1", true);
            pSamples_AliceSprinklesPotionRightLevel[1] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel2", true);
            pSamples_AliceSprinklesPotionRightLevel[2] = GetPhantomSample("SND_AliceSprinklesPotionRightLevel3", true);
            pSample_AliceSymbol = GetPhantomSample("SND_AliceSymbol", true);
            pSamples_AliceReveal[2] = GetPhantomSample("SND_AliceThirdReveal", true);
            pSamples_AliceWildLevel[0] = GetPhantomSample("SND_AliceWildLevel1", true);
            pSamples_AliceWildLevel[1] = GetPhantomSample("SND_AliceWildLevel2", true);
            pSamples_AliceWildLevel[2] = GetPhantomSample("SND_AliceWildLevel3", true);
            pSample_AllReelsSpinDown = GetPhantomSample("SND_AllReelsSpinDown", true);
            pSample_BigWin = GetPhantomSample("SND_BigWin", true);
            pSample_BigWinWindChimeLoop = GetPhantomSample("SND_BigWinWindChimeLoop", true);
            pSample_BonusTrigger1 = GetPhantomSample("SND_BonusTrigger1", true);
            pSample_BonusTrigger2 = GetPhantomSample("SND_BonusTrigger2", true);
            pSample_BonusTrigger3 = GetPhantomSample("SND_BonusTrigger3", true);
            pSample_BonusTriggered = GetPhantomSample("SND_BonusTriggered", true);
            pSample_Card_ScratchingFX = GetPhantomSample("SND_Card_ScratchingFX", true);
            pSample_CaterpillarDisappearsStinger = GetPhantomSample("SND_CaterpillarDisappearsStinger", true);
            pSample_CaterpillarDrumRoll = GetPhantomSample("SND_CaterpillarDrumRoll", true);
            pSample_CaterpillarHookahBubbles = GetPhantomSample("SND_CaterpillarHookahBubbles", true);
            pSample_CaterpillarInhaleExhale = GetPhantomSample("SND_CaterpillarInhaleExhale", true);
            pSample_CaterpillarMultiplier = GetPhantomSample("SND_CaterpillarMultiplier", true);
            pSample_CaterpillarMusic = GetPhantomSample("SND_CaterpillarMusic", true);
            pSample_CheshireCatMusic = GetPhantomSample("SND_CheshireCatMusic", true);
            pSample_CheshireCatMusicEnd = GetPhantomSample("SND_CheshireCatMusicEnd", true);
            pSample_CheshireCatMusic_INTRO = GetPhantomSample("SND_CheshireCatMusic_INTRO", true);
            pSample_CheshireCatMusic_LOOP = GetPhantomSample("SND_CheshireCatMusic_LOOP", true);
            pSample_CheshireCatTailWild = GetPhantomSample("SND_CheshireCatTailWild", true);
            pSample_CurtainComesDown = GetPhantomSample("SND_CurtainComesDown", true);
            pSample_CurtainGoesUp = GetPhantomSample("SND_CurtainGoesUp", true);
            pSample_en_US_A_Bravo = GetPhantomSample("SND_en_US_A_Bravo", true);
            pSample_en_US_A_ExcellentChoice = GetPhantomSample("SND_en_US_A_ExcellentChoice", true);
            pSample_en_US_A_GulpFX2 = GetPhantomSample("SND_en_US_A_GulpFX2", true);
            pSample_en_US_A_Oh_1 = GetPhantomSample("SND_en_US_A_Oh_1", true);
            pSample_en_US_A_Oh_2 = GetPhantomSample("SND_en_US_A_Oh_2", true);
            pSample_en_US_A_Oh_3 = GetPhantomSample("SND_en_US_A_Oh_3", true);
            pSample_en_US_A_Spectacular = GetPhantomSample("SND_en_US_A_Spectacular", true);
            pSample_en_US_A_WelcomeToWonderlandGoodLuck = GetPhantomSample("SND_en_US_A_WelcomeToWonderlandGoodLuck", true);
            pSample_en_US_A_WellDone = GetPhantomSample("SND_en_US_A_WellDone", true);
            pSamples_en_US_Card_Ahem_MM[0] = GetPhantomSample("SND_en_US_Card_Ahem1_MM", true);
            pSamples_en_US_Card_Ahem_MM[1] = GetPhantomSample("SND_en_US_Card_Ahem2_MM", true);
            pSamples_en_US_Card_Ahem_MM[2] = GetPhantomSample("SND_en_US_Card_Ahem3_MM", true);
            pSamples_en_US_Card_Here_MM[0] = GetPhantomSample("SND_en_US_Card_Here1_MM", true);
            pSamples_en_US_Card_Here_MM[1] = GetPhantomSample("SND_en_US_Card_Here2_MM", true);
            pSamples_en_US_Card_Here_MM[2] = GetPhantomSample("SND_en_US_Card_Here3_MM", true);
            pSamples_en_US_Card_Here_MM[3] = GetPhantomSample("SND_en_US_Card_Here4_MM", true);
            pSamples_en_US_Card_NoMe_MM[0] = GetPhantomSample("SND_en_US_Card_NoMe1_MM", true);
            pSamples_en_US_Card_NoMe_MM[1] = GetPhantomSample("SND_en_US_Card_NoMe2_MM", true);
            pSamples_en_US_Card_NoMe_MM[2] = GetPhantomSample("SND_en_US_Card_NoMe3_MM", true);
            pSamples_en_US_Card_NoMe_MM[3] = GetPhantomSample("SND_en_US_Card_NoMe4_MM", true);
            pSamples_en_US_Card_NoMe_MM[4] = GetPhantomSample("SND_en_US_Card_NoMe5_MM", true);
            pSamples_en_US_Card_Oh[0] = GetPhantomSample("SND_en_US_Card_Oh1", true);
            pSamples_en_US_Card_Oh[1] = GetPhantomSample("SND_en_US_Card_Oh2", true);
            // The praise slots run alphabetically by file name, from AbsolutelySplendid at 0 to
            // WellDone at 8.
            pSamples_en_US_MH_Praise[0] = GetPhantomSample("SND_en_US_MH_AbsolutelySplendid", true);
            pSamples_en_US_MH_Praise[1] = GetPhantomSample("SND_en_US_MH_Bravo", true);
            pSamples_en_US_MH_Praise[2] = GetPhantomSample("SND_en_US_MH_ExcellentChoice", true);
            pSamples_en_US_MH_Praise[3] = GetPhantomSample("SND_en_US_MH_Fantabulous", true);
            pSamples_en_US_MH_Praise[4] = GetPhantomSample("SND_en_US_MH_Fantastic", true);
            // FindBiscuits and the other single-use MH lines fetched amid the praise group go to
            // their own fields, not into pSamples_en_US_MH_Praise.
            pSample_en_US_MH_FindBiscuits = GetPhantomSample("SND_en_US_MH_FindBiscuits", true);
            pSample_en_US_MH_GoOnPickATeaCup = GetPhantomSample("SND_en_US_MH_GoOnPickATeaCup", true);
            pSamples_en_US_MH_Praise[5] = GetPhantomSample("SND_en_US_MH_HowExciting", true);
            pSample_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit = GetPhantomSample("SND_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit", true);
            pSample_en_US_MH_PickAgain = GetPhantomSample("SND_en_US_MH_PickAgain", true);
            pSample_en_US_MH_PickATeacup = GetPhantomSample("SND_en_US_MH_PickATeacup", true);
            pSamples_en_US_MH_Praise[6] = GetPhantomSample("SND_en_US_MH_PositivelySpectacular", true);
            pSamples_en_US_MH_Praise[7] = GetPhantomSample("SND_en_US_MH_Spectacular", true);
            pSamples_en_US_MH_Praise[8] = GetPhantomSample("SND_en_US_MH_WellDone", true);
            // Brilliant is Q praise slot 0. The AreNowWild and Shhh fetches are interleaved with
            // the remaining praise slots.
            pSamples_en_US_Q_Praise[0] = GetPhantomSample("SND_en_US_Q_Brilliant_MM", true);
            // Clubs is stored at 2 and Diamonds at 3, so the suit slots follow the explicit index
            // rather than the order of these lines.
            pSamples_en_US_Q_AreNowWild[2] = GetPhantomSample("SND_en_US_Q_ClubsAreNowWild_MM", true);
            pSamples_en_US_Q_AreNowWild[3] = GetPhantomSample("SND_en_US_Q_DiamondsAreNowWild_MM", true);
            pSamples_en_US_Q_Praise[1] = GetPhantomSample("SND_en_US_Q_Excellent_MM", true);
            pSamples_en_US_Q_Praise[2] = GetPhantomSample("SND_en_US_Q_Exquisite_MM", true);
            // Hearts takes AreNowWild slot 0. Spades fills slot 1 near the end of the Q group.
            pSamples_en_US_Q_AreNowWild[0] = GetPhantomSample("SND_en_US_Q_HeartsAreNowWild_MM", true);
            pSamples_en_US_Q_Praise[3] = GetPhantomSample("SND_en_US_Q_HowDelicious_MM", true);
            // HushNow is the first slot of pSamples_en_US_Q_Shhh, before the numbered Shhh files.
            pSamples_en_US_Q_Shhh[0] = GetPhantomSample("SND_en_US_Q_HushNow_MM", true);
            pSamples_en_US_Q_Praise[4] = GetPhantomSample("SND_en_US_Q_IAmHappyToRewardYourEfforts_MM", true);
            pSamples_en_US_Q_Praise[5] = GetPhantomSample("SND_en_US_Q_IncomparableEffort_MM", true);
            pSamples_en_US_Q_Praise[6] = GetPhantomSample("SND_en_US_Q_Marvelous_MM", true);
            pSamples_en_US_Q_Praise[7] = GetPhantomSample("SND_en_US_Q_MySincerestPraiseForYourEfforts_MM", true);
            pSample_en_US_Q_NoNoNo_MM = GetPhantomSample("SND_en_US_Q_NoNoNo_MM", true);
            pSample_en_US_Q_PickACardAndOffWItsHead_MM = GetPhantomSample("SND_en_US_Q_PickACardAndOffWItsHead_MM", true);
            pSamples_en_US_Q_Shhh[1] = GetPhantomSample("SND_en_US_Q_Shhh1_MM", true);
            pSamples_en_US_Q_Shhh[2] = GetPhantomSample("SND_en_US_Q_Shhh2_MM", true);
            // The file Shhh4 fills slot 3, the last of the four Shhh slots.
            pSamples_en_US_Q_Shhh[3] = GetPhantomSample("SND_en_US_Q_Shhh4_MM", true);
            // Spades goes to slot 1, between Hearts at 0 and Clubs at 2.
            pSamples_en_US_Q_AreNowWild[1] = GetPhantomSample("SND_en_US_Q_SpadesAreNowWild_MM", true);
            pSamples_en_US_Q_Praise[8] = GetPhantomSample("SND_en_US_Q_Superb_MM", true);
            pSamples_en_US_Q_Praise[9] = GetPhantomSample("SND_en_US_Q_Wonderful_MM", true);
            pSamples_en_US_Q_Praise[10] = GetPhantomSample("SND_en_US_Q_YouMakeMeProud_MM", true);
            // The three 5OAK levels map to slots 0 to 2, filled in level order.
            pSamples_FiveOfAKind[0] = GetPhantomSample("SND_Alice5OAKLv1", true);
            pSamples_FiveOfAKind[1] = GetPhantomSample("SND_Alice5OAKLv2", true);
            pSamples_FiveOfAKind[2] = GetPhantomSample("SND_Alice5OAKLv3", true);
            pSample_MadHatterAppears = GetPhantomSample("SND_MadHatterAppears", true);
            pSample_MadHatterClaps = GetPhantomSample("SND_MadHatterClaps", true);
            pSample_MadHatterKeySparkle = GetPhantomSample("SND_MadHatterKeySparkle", true);
            pSample_MadHatterMarchHarePooper = GetPhantomSample("SND_MadHatterMarchHarePooper", true);
            pSample_MadHatterMarchHarePooperOld = GetPhantomSample("SND_MadHatterMarchHarePooperOld", true);
            pSample_MadHatterMultiplierReveal = GetPhantomSample("SND_MadHatterMultiplierReveal", true);
            pSample_MadHatterMusic = GetPhantomSample("SND_MadHatterMusic", true);
            pSample_MadHatterPooperTag = GetPhantomSample("SND_MadHatterPooperTag", true);
            pSample_MadHatterTouchItem = GetPhantomSample("SND_MadHatterTouchItem", true);
            pSample_NUBUTTON = GetPhantomSample("SND_NUBUTTON", true);
            pSample_QueenChompChewSwallow = GetPhantomSample("SND_QueenChompChewSwallow", true);
            pSample_QueenOfHeartsEnding = GetPhantomSample("SND_QueenOfHeartsEnding", true);
            pSample_QueenOfHeartsMusic = GetPhantomSample("SND_QueenOfHeartsMusic", true);
            pSample_QueenOfHeartsMusic_INTRO = GetPhantomSample("SND_QueenOfHeartsMusic_INTRO", true);
            pSample_QueenOfHeartsMusic_LOOP = GetPhantomSample("SND_QueenOfHeartsMusic_LOOP", true);
            pSample_QueenOfHeartsTag = GetPhantomSample("SND_QueenOfHeartsTag", true);
            pSample_QueenOfHeartsWalkOutWand = GetPhantomSample("SND_QueenOfHeartsWalkOutWand", true);
            pSample_QueenSoldierArmRaiseFlag = GetPhantomSample("SND_QueenSoldierArmRaiseFlag", true);
            pSample_QueenSoldierArmSwish = GetPhantomSample("SND_QueenSoldierArmSwish", true);
            pSample_QueenTroopsMarchIn = GetPhantomSample("SND_QueenTroopsMarchIn", true);
            pSample_QueenTroopsMarchInSHORT = GetPhantomSample("SND_QueenTroopsMarchInSHORT", true);
            pSample_QueenZapsMultiplier = GetPhantomSample("SND_QueenZapsMultiplier", true);
            pSample_ReelOneGlowFX = GetPhantomSample("SND_ReelOneGlowFX", true);
            pSample_NorvaTix1 = GetPhantomSample("SND_NorvaTix1", true);
            pSample_NorvaTix2 = GetPhantomSample("SND_NorvaTix2", true);
            pSample_NorvaTix3 = GetPhantomSample("SND_NorvaTix3", true);
            pSample_NorvaTix4 = GetPhantomSample("SND_NorvaTix4", true);
            pSample_NorvaTix5 = GetPhantomSample("SND_NorvaTix5", true);
            pSample_NorvaTix6 = GetPhantomSample("SND_NorvaTix6", true);
            pSample_REEL_STOP_01 = GetPhantomSample("SND_REEL_STOP_01", true);
            pSample_RetriggerSwell = GetPhantomSample("SND_RetriggerSwell", true);
            pSample_SpinDownLong = GetPhantomSample("SND_SpinDownLong", true);
            pSample_SpinDownShort = GetPhantomSample("SND_SpinDownShort", true);
            pSample_SuperBigWin = GetPhantomSample("SND_SuperBigWin", true);
            pSample_SuperBigWinCrowdLoop = GetPhantomSample("SND_SuperBigWinCrowdLoop", true);
            pSample_TeapotBell = GetPhantomSample("SND_TeapotBell", true);
            pSample_TeapotPickingMusic = GetPhantomSample("SND_TeapotPickingMusic", true);
            pSample_WildReelSparkle = GetPhantomSample("SND_WildReelSparkle", true);
            // This field is filled from the Lv2NEW_LOOP sample, the last audio entry registered.
            pSample_FreeSpinBangup = GetPhantomSample("SND_AliceBangupLv2NEW_LOOP", true);
            // The coordinate loader is fetched last, by the name of the text asset registered in
            // InitAssetConfigs.
            cl_AliceCommon = GetCoordLoader("AliceCommonCoords");
        }
    }
}
