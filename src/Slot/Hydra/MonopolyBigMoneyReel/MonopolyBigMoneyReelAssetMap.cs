/*
 * Registers, loads and then assembles the art, audio, particle, font and layout assets for one
 * slot game, and keeps the results in public fields for the rest of the game to read.
 * InitAssetConfigs queues the files of a single bundle under string keys. InitializeAssets later
 * reads those same keys back through the base class getters, so a key must be spelled identically
 * in both methods. InitializeAssets reads the coordinate loader first, because many sprite
 * positions come from its numbered rectangles. It also loads textures, compositions, particle
 * systems and fonts before it builds the sprites that wrap them. Several arrays are indexed by
 * bill slot: slots 0–4 hold the 20, 50, 100, 200 and 500 art, slot 6 holds 30, slot 7 holds 1000,
 * and slot 5 holds an empty object or nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
  /// <summary>
  /// Each loaded asset is held as a public field, so callers read it directly instead of looking it
  /// up by key. Array fields initialised at their declaration have fixed sizes. The loops and index
  /// lists in InitializeAssets are written against those sizes, so resizing an array means changing
  /// the matching loop bound or index list as well. Single sprite fields start as empty
  /// PhantomSprite objects. Many of them are replaced in InitializeAssets, and the dimmer is
  /// replaced through SetScreenDimmer.
  /// </summary>
  public class MonopolyBigMoneyReelAssetMap : AssetMap
  {
    /// <summary>
    /// The value matches the literal 16f that InitializeAssets passes when it builds the static
    /// symbol tile maps. The two are not linked, so changing this constant does not reach those
    /// maps.
    /// </summary>
    private const float fStandard_Anim_FPS = 16f;
    /// <summary>
    /// Eight matches the first dimension of the bill-indexed arrays: the three cash sprite sets,
    /// pickem cash and its grey set, and the free-spin cash compositions. The base-game cash
    /// composition array has only six slots.
    /// </summary>
    private const int CASH_DENOMS = 8;
    public PhantomTexture[] pTexture_FG_Wheel_Numbers;
    /// <summary>
    /// Each texture below is looked up by atlas name in InitializeAssets. The name passed there,
    /// not the field name, decides which image a field holds.
    /// </summary>
    public PhantomTexture pTexture_BonusSymbolGlow;
    public PhantomTexture pTexture_Bonus_Info_Spin_Glow;
    public PhantomTexture pTexture_Bonus_Info_Collect_Glow;
    public PhantomTexture pTexture_Bonus_Info_Collect;
    public PhantomTexture pTexture_GoSpace;
    public PhantomTexture pTexture_PayBox;
    public PhantomTexture pTexture_BaseReelBkg;
    /// <summary>
    /// These are the full-colour bill textures. InitializeAssets creates many sprites from each
    /// one: one per cash set, grid row and grid column, plus four pickem copies, and every one of
    /// them uses this same texture.
    /// </summary>
    public PhantomTexture pTexture_Cash_20;
    public PhantomTexture pTexture_Cash_30;
    public PhantomTexture pTexture_Cash_50;
    public PhantomTexture pTexture_Cash_100;
    public PhantomTexture pTexture_Cash_200;
    public PhantomTexture pTexture_Cash_500;
    public PhantomTexture pTexture_Cash_1000;
    /// <summary>
    /// Grey bill textures. Each one backs the single entry of pSprites_PickemCash_Grey at its bill
    /// slot. They are read from the FG_Pickem_Grey atlas names.
    /// </summary>
    public PhantomTexture pTexture_Cash_20_Grey;
    public PhantomTexture pTexture_Cash_30_Grey;
    public PhantomTexture pTexture_Cash_50_Grey;
    public PhantomTexture pTexture_Cash_100_Grey;
    public PhantomTexture pTexture_Cash_200_Grey;
    public PhantomTexture pTexture_Cash_500_Grey;
    public PhantomTexture pTexture_Cash_1000_Grey;
    /// <summary>
    /// Collect textures exist only for 20, 50, 100, 200 and 500. They back pSprites_StraightCash
    /// slots 0–4, and slots 6 and 7 of that array receive empty sprites instead.
    /// </summary>
    public PhantomTexture pTexture_Cash_20_Collect;
    public PhantomTexture pTexture_Cash_50_Collect;
    public PhantomTexture pTexture_Cash_100_Collect;
    public PhantomTexture pTexture_Cash_200_Collect;
    public PhantomTexture pTexture_Cash_500_Collect;
    public PhantomTexture pTexture_WheelOverlay;
    /// <summary>
    /// One curve texture serves both sides of the wheel. InitializeAssets places it at two
    /// rectangles and mirrors the left copy horizontally.
    /// </summary>
    public PhantomTexture pTexture_WheelCurve;
    public PhantomTexture pTexture_BigWinRays;
    public PhantomTexture pTexture_MoneyGlow;
    /// <summary>
    /// Each InfoText texture becomes exactly one sprite, centred on its own numbered coordinate
    /// rectangle.
    /// </summary>
    public PhantomTexture pTexture_InfoText_More;
    public PhantomTexture pTexture_InfoText_FreeSpin;
    public PhantomTexture pTexture_InfoText_S;
    public PhantomTexture pTexture_InfoText_With;
    public PhantomTexture pTexture_InfoText_GO;
    public PhantomTexture pTexture_InfoText_Last;
    public PhantomTexture pTexture_Bonus_Info_Spin_Grey;
    public PhantomTexture pTexture_Bonus_Info_Collect_Grey;
    /// <summary>
    /// Static symbol holders, sized in InitializeAssets. Main gets 20 entries and Free gets 21. The
    /// cash and wheel arrays are filled with empty AnimatingAEComposition objects. These
    /// AnimatingTileMap-typed arrays accept them because the code compiles only if
    /// AnimatingAEComposition converts to AnimatingTileMap.
    /// </summary>
    public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
    public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;
    public AnimatingTileMap[] pAnimTileMap_MainCashStaticSymbols;
    public AnimatingTileMap[] pAnimTileMap_FreeCashStaticSymbols;
    public AnimatingTileMap[] pAnimTileMap_BGWheelStaticSymbols;
    /// <summary>
    /// Each composition here is fetched by key in InitializeAssets. The same key string must also
    /// appear among the WrappedAssetData entries queued in InitAssetConfigs.
    /// </summary>
    public AnimatingAEComposition pAEComp_Anticipation_AECompData;
    public AnimatingAEComposition pAEComp_BG_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_BG_MoneyCollect_Outro1_AECompData;
    public AnimatingAEComposition pAEComp_BG_MoneyCollect_Outro2_AECompData;
    public AnimatingAEComposition pAEComp_BG_MoneyCollect_Outro3_AECompData;
    public AnimatingAEComposition pAEComp_BG_MoneyCollect_Outro4_AECompData;
    public AnimatingAEComposition pAEComp_BG_MoneyCollect_Outro5_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_Indicator_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_MoneyMulti_AECompData;
    public AnimatingAEComposition pAEComp_FG_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_FG_Pick_Intro_AECompData;
    public AnimatingAEComposition pAEComp_FG_Pickem_Idle_AECompData;
    public AnimatingAEComposition pAEComp_FG_Pickem_Picked_AECompData;
    public AnimatingAEComposition pAEComp_FG_Sym_Go_AECompData;
    public AnimatingAEComposition pAEComp_FG_Wheel_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_FG_Wheel_Indicator_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page1_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page2_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page3_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page4_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page5_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page6_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page7_AECompData;
    public AnimatingAEComposition pAEComp_Help_Page8_AECompData;
    public AnimatingAEComposition pAEComp_Sym_Money_AECompData;
    public AnimatingAEComposition pAEComp_Sym_Money_Hit_AECompData;
    public AnimatingAEComposition pAEComp_FG_Sym_Money_AECompData;
    public AnimatingAEComposition pAEComp_FG_Sym_Money_Hit_AECompData;
    public AnimatingAEComposition pAEComp_Sym_PayBox_AECompData;
    public AnimatingAEComposition pAEComp_BG_Sym_20_AECompData;
    public AnimatingAEComposition pAEComp_BG_Sym_50_AECompData;
    public AnimatingAEComposition pAEComp_BG_Sym_100_AECompData;
    public AnimatingAEComposition pAEComp_BG_Sym_200_AECompData;
    public AnimatingAEComposition pAEComp_BG_Sym_500_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_20_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_30_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_50_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_100_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_200_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_500_AECompData;
    public AnimatingAEComposition pAEComp_FS_Sym_1000_AECompData;
    /// <summary>
    /// Spin and Spin2 are not used directly by sprites. Each is cloned into one entry of
    /// pSprites_BG_Wheel. SpinLarge is passed as it is to pSprite_BG_WheelLarge.
    /// </summary>
    public AnimatingAEComposition pAEComp_BG_Wheel_Spin_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_Spin2_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_SpinLarge_AECompData;
    public AnimatingAEComposition pAEComp_FG_Sym_PayBox_AECompData;
    public AnimatingAEComposition pAEComp_BG_BigWinMeter_AECompData;
    public AnimatingAEComposition pAEComp_FG_Intro_AECompData;
    public AnimatingAEComposition pAEComp_BG_MakeItRain_MrM_AECompData;
    public AnimatingAEComposition pAEComp_PressToSpin;
    public AnimatingAEComposition pAEComp_FG_Retrigger_AECompData;
    public AnimatingAEComposition pAEComp_FG_Retrigger_Intro_AECompData;
    public AnimatingAEComposition pAEComp_FG_Pickem_Banner_AECompData;
    public AnimatingAEComposition pAEComp_FG_Anticipation_AECompData;
    /// <summary>
    /// Bonus character poses. The keys they load from are spelled differently from one another, so
    /// each GetAeComposition call must repeat its key letter for letter.
    /// </summary>
    public AnimatingAEComposition pAEComp_Bonus_MrM_Idle;
    public AnimatingAEComposition pAEComp_Bonus_MrM_Idle2;
    public AnimatingAEComposition pAEComp_Bonus_MrM_LeftHand;
    public AnimatingAEComposition pAEComp_Bonus_MrM_LeftBothHands;
    public AnimatingAEComposition pAEComp_Bonus_MrM_RightHand;
    public AnimatingAEComposition pAEComp_Bonus_MrM_RightBothHands;
    public AnimatingAEComposition pAEComp_Bonus_Intro;
    public AnimatingAEComposition pAEComp_Bonus_Award_PickAHand_AECompData;
    /// <summary>
    /// Glow is loaded from the PinkGlow key and Grey from the Glow key. When swapping art, go by
    /// the key in InitializeAssets, not by the field name.
    /// </summary>
    public AnimatingAEComposition pAEComp_Bonus_Award_Collect_X2_Glow_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Award_Collect_X2_Grey_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Award_Collect2x_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Award_Spin_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_B_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_A_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_B2xIdle_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_B2xWin_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_B3xIdle_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Wheel_Sym_B3xWin_AECompData;
    public AnimatingAEComposition pAEComp_Bonus_Bkg_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_PressToSpin_AECompData;
    public AnimatingAEComposition pAEComp_BG_Wheel_PressToSpin_Idle_AECompData;
    /// <summary>
    /// Each single sample is filled from its SND_-prefixed key in InitializeAssets. In
    /// InitAssetConfigs the first string is that key and the second is the audio file name.
    /// </summary>
    public PhantomSample pSample_AwardSparkle;
    public PhantomSample pSample_BigReelClapLoop;
    public PhantomSample pSample_BigWinFireworks;
    public PhantomSample pSample_BillMultGoUp;
    public PhantomSample pSample_BillTrigger;
    public PhantomSample pSample_CrowdCheer2Shorter;
    public PhantomSample pSample_en_US_BonusTrigger;
    public PhantomSample pSample_en_US_Crowd_CheeringEnd1;
    public PhantomSample pSample_en_US_Crowd_CheeringEnd2;
    public PhantomSample pSample_en_US_FullScreenSameBill100;
    public PhantomSample pSample_en_US_FullScreenSameBill20;
    public PhantomSample pSample_en_US_FullScreenSameBill200;
    public PhantomSample pSample_en_US_FullScreenSameBill50;
    public PhantomSample pSample_en_US_FullScreenSameBill500;
    /// <summary>
    /// This field is read from the SND_en_US_GoBonusOutro key, and pSample_GOPickNice1 from
    /// SND_en_US_GoPickNice1. Field names and keys do not always line up.
    /// </summary>
    public PhantomSample pSample_FreeSpins_Outro;
    public PhantomSample pSample_en_US_PressSpin;
    public PhantomSample pSample_en_US_UtilitiesIntro1;
    public PhantomSample pSample_FS_LittleBrownJug_Intro;
    public PhantomSample pSample_FS_LittleBrownJug_Loop;
    public PhantomSample pSample_FS_LittleBrownJugEnding;
    public PhantomSample pSample_FSBillHit;
    public PhantomSample pSample_FSRespinBig;
    public PhantomSample pSample_FSRespinSmall;
    public PhantomSample pSample_GoBillUpgrade;
    public PhantomSample pSample_GoPick;
    public PhantomSample pSample_MakeItRainClap;
    public PhantomSample pSample_MakeItRainSFX;
    public PhantomSample pSample_MBM_BaseSpinsMusicLoopA3;
    public PhantomSample pSample_MBM_BigReelIntroMusic_Intro;
    public PhantomSample pSample_MBM_BigReelIntroMusic_Loop;
    public PhantomSample pSample_MBM_BigReelMusicShorter;
    public PhantomSample pSample_MBM_MakeItRainMusic;
    public PhantomSample pSample_MBM_UtilitiesMusic_Intro;
    public PhantomSample pSample_MBM_UtilitiesMusic_Loop;
    public PhantomSample pSample_MBM_UtilitiesMusicEnding;
    public PhantomSample pSample_MBMR_Anticipation;
    public PhantomSample pSample_MBMR_GameIntro;
    public PhantomSample pSample_MBMRTriggered;
    public PhantomSample pSample_MisterMDownAfterWheel;
    public PhantomSample pSample_MultiplierUp;
    public PhantomSample pSample_PickHandDing;
    public PhantomSample pSample_PickHandSFX380;
    public PhantomSample pSample_ReelEndMedium;
    public PhantomSample pSample_ReelEndShortBig;
    public PhantomSample pSample_ReelEndShortSmall;
    public PhantomSample pSample_ReelPushToStartDing;
    public PhantomSample pSample_reelstop;
    public PhantomSample pSample_TopReelMultiplyOut;
    public PhantomSample pSample_UtilitiesBigWin;
    public PhantomSample pSample_UtilitiesBigWinEnd;
    public PhantomSample pSample_UtilitiesCollect;
    public PhantomSample pSample_UtilitiesCollect2x;
    public PhantomSample pSample_UtilitiesCreditsBig;
    public PhantomSample pSample_UtilitiesCreditsSmall;
    public PhantomSample pSample_UtilitiesElectric2x;
    public PhantomSample pSample_UtilitiesElectric3x;
    public PhantomSample pSample_WheelSpin;
    public PhantomSample pSample_WheelSpinRetrigger;
    public PhantomSample pSample_Wheelspin_Style3;
    public PhantomSample pSample_Wheelspin_Style2;
    public PhantomSample pSample_Wheelspin_Style1;
    public PhantomSample pSample_GOPickNice1;
    public PhantomSample pSample_en_US_UtilitiesOutro;
    /// <summary>
    /// Particle systems fetched by name. Several are used only as templates: InitializeAssets
    /// clones them once per sprite so that each sprite gets its own copy.
    /// </summary>
    public NewPhantomParticleSystem pParticle_Anticipation;
    public NewPhantomParticleSystem pParticle_Bonus_AwardSparkle1;
    public NewPhantomParticleSystem pParticle_Bonus_AwardSparkle2;
    public NewPhantomParticleSystem pParticle_MoneyCollectSparkle;
    public NewPhantomParticleSystem pParticle_MoneyCollectSparkleStatic;
    public NewPhantomParticleSystem pParticle_BG_Wheel_Transition;
    public NewPhantomParticleSystem pParticle_BigWin;
    public NewPhantomParticleSystem pParticle_BG_Wheel_Sym_Particle;
    public NewPhantomParticleSystem pParticle_BG_MakeItRainThrow;
    /// <summary>
    /// All five fonts come from the one Font1 JSON asset. They are separated by the glyph-name
    /// prefix passed to GetPhantomFont, so a new font in that file needs its own prefix.
    /// </summary>
    public PhantomFont pFont_BonusMeterFont;
    public PhantomFont pFont_MonopolyBlackFont;
    public PhantomFont pFont_MoneyCollectMultiFont;
    public PhantomFont pFont_InfoText;
    public PhantomFont pFont_BonusWheelSymFont;
    /// <summary>
    /// Source of every numbered rectangle used in this class. It is assigned first in
    /// InitializeAssets because sprite creation and InitWheelTransInPoints call GetRect on it.
    /// </summary>
    public CoordLoader pCoordLoader_MonopolyBigMoneyReel;
    /// <summary>
    /// Read from the second text asset queued in InitAssetConfigs, with both flags false.
    /// </summary>
    public MathLoader pMathLoader_MonopolyBigMoneyReel;
    /// <summary>
    /// The point (0.5, 0.5) is given as the position of many factory calls. It is set at
    /// construction, so it is ready before InitializeAssets runs.
    /// </summary>
    public PhantomPoint pPoint_CENTER = new PhantomPoint(0.5f, 0.5f);
    /// <summary>
    /// Six slots: 0–4 hold the base-game 20, 50, 100, 200 and 500 compositions, and slot 5 holds an
    /// empty composition.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_BG_Cash_Symbols = new AnimatingAEComposition[6];
    /// <summary>
    /// Eight slots in bill order: 0–4 hold 20 to 500, slot 5 is an empty composition, slot 6 holds
    /// 30 and slot 7 holds 1000. The 30 and 1000 compositions sit after the placeholder, not
    /// between 20 and 50.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_FS_Cash_Symbols = new AnimatingAEComposition[8];
    /// <summary>
    /// Five small wheel-symbol compositions from the Sym_A to Sym_E keys. Each one is cloned twice
    /// into pSprites_Wheel_Sym, at index i and at index i+5.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_BG_Wheel_Symbols_Small = new AnimatingAEComposition[5];
    /// <summary>
    /// Animated counterparts of the small symbols. Slot 0 loads the same Sym_A key as the static
    /// set and keeps its own colours. Slots 1–4 load the SymB to SymE keys and are tinted in
    /// InitializeAssets.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_BG_Wheel_Symbols_Small_Anim = new AnimatingAEComposition[5];
    /// <summary>
    /// Three large wheel symbols in the fixed order Utilities, GoFreeSpins, CommunityChest. Index i
    /// also selects tint pColors_BG_WheelSym[i], large-symbol particle sprite i, and top
    /// composition i.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_BG_Wheel_Symbols_Large = new AnimatingAEComposition[3];
    public AnimatingAEComposition[] pAEComps_BG_Wheel_Symbols_Large_Tops = new AnimatingAEComposition[3];
    /// <summary>
    /// Eight help pages. Page i becomes pay-chart sprite i in the eight-pass sprite loop.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_HelpPages = new AnimatingAEComposition[8];
    /// <summary>
    /// Seven free-game wheel compositions. Entries 0–1 come from the A key, 2–3 from B, and 4–6
    /// from C. Each entry carries its own number texture on layer 1.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_FG_Wheel = new AnimatingAEComposition[7];
    /// <summary>
    /// Four pairs of bill-slide samples. Pair k holds BillSlide 2k+1 and 2k+2, so pair 2 holds
    /// BillSlide5 and BillSlide6. InitializeAssets must allocate the two-element inner arrays
    /// before storing the samples.
    /// </summary>
    public PhantomSample[][] pSamples_BillSlide = new PhantomSample[4][];
    /// <summary>
    /// One-element arrays; only index 0 is written.
    /// </summary>
    public PhantomSample[] pSample_BANGUP2 = new PhantomSample[1];
    public PhantomSample[] pSample_BANGUP2_STINGER = new PhantomSample[1];
    /// <summary>
    /// Index k of both trigger arrays holds the file numbered k+1. Multi is filled from the
    /// BaseQuadTrigger keys and Single from the BaseBillTrigger keys.
    /// </summary>
    public PhantomSample[] pSamples_BaseMultiBillTrigger = new PhantomSample[5];
    public PhantomSample[] pSamples_BaseSingleBillTrigger = new PhantomSample[5];
    /// <summary>
    /// Voice and effect arrays are filled in file-number order, so index k holds the file numbered
    /// k+1. pSamples_CrowdCheer differs: it holds one effect followed by two voice lines.
    /// </summary>
    public PhantomSample[] pSamples_AddingMultipliers = new PhantomSample[7];
    public PhantomSample[] pSamples_CrowdCheer = new PhantomSample[3];
    /// <summary>
    /// Eleven Huge voice lines. InitAssetConfigs registers them in the order 1, 10, 11, 2 and so
    /// on, but InitializeAssets stores them by number, so index 9 holds Huge10.
    /// </summary>
    public PhantomSample[] pSamples_WheelWinComment = new PhantomSample[11];
    public PhantomSample[] pSamples_FullScreenBill = new PhantomSample[5];
    public PhantomSample[] pSamples_MakeItRain = new PhantomSample[3];
    public PhantomSample[] pSamples_ReelEnd = new PhantomSample[3];
    public PhantomSample[] pSamples_WheelSpinClick = new PhantomSample[7];
    public PhantomSample[] pSamples_GoTrigger = new PhantomSample[5];
    public PhantomSample[] pSamples_GreatBonus = new PhantomSample[9];
    public PhantomSample[] pSamples_GoodBonus = new PhantomSample[3];
    public PhantomSample[] pSample_en_US_ReelBonusIntro = new PhantomSample[3];
    public PhantomSample[] pSample_en_US_Retrigger = new PhantomSample[4];
    public PhantomSample[] pSamples_en_US_PickAGo = new PhantomSample[3];
    public PhantomSample[] pSamples_en_US_PickAgain = new PhantomSample[3];
    /// <summary>
    /// Index 0 holds the UtilitiesSpinFirst file and indexes 1–4 hold UtilitiesSpin2 to
    /// UtilitiesSpin5. There is no file numbered 1 in this set.
    /// </summary>
    public PhantomSample[] pSample_en_US_UtilitiesSpin = new PhantomSample[5];
    public PhantomSample[] pSample_en_US_UtilitiesWWCredits = new PhantomSample[4];
    public PhantomSample[] pSamples_FreeSpins_Intro = new PhantomSample[2];
    public PhantomSample[] pSamples_en_US_UtilitiesPickAHandAgain = new PhantomSample[3];
    public PhantomSample[] pSamples_en_US_UtilitiesPickAHand = new PhantomSample[3];
    public PhantomSample[] pSamples_en_US_UtilitiesOutroBig = new PhantomSample[11];
    /// <summary>
    /// Six systems each, in the order 20, 50, 100, 200, 500, then Mix. MakeItRain holds the Reel
    /// variants and MakeItRainThrow holds the plain ones. These are wrapped, not cloned, by
    /// pSprites_MakeItRainDenoms and pSprites_MakeItRainShower respectively.
    /// </summary>
    public NewPhantomParticleSystem[] pParticles_MakeItRain = new NewPhantomParticleSystem[6];
    public NewPhantomParticleSystem[] pParticles_MakeItRainThrow = new NewPhantomParticleSystem[6];
    /// <summary>
    /// Shape [bill slot][5][4]. InitializeAssets first allocates every inner array for all eight
    /// slots, then fills a 5×4 grid per slot with texture sprites. Slot 5 gets inner arrays but no
    /// sprites.
    /// </summary>
    public PhantomSprite[][][] pSprites_CashSprites1 = new PhantomSprite[8][][];
    public PhantomSprite[][][] pSprites_CashSprites2 = new PhantomSprite[8][][];
    /// <summary>
    /// Same shape as the cash sets. Slots 0–4 hold collect-texture sprites scaled to 0.8455, and
    /// slots 6 and 7 hold empty PhantomSprite objects.
    /// </summary>
    public PhantomSprite[][][] pSprites_StraightCash = new PhantomSprite[8][][];
    /// <summary>
    /// 5×4 grids of money-symbol sprites. Every cell wraps its own clone of the matching template
    /// composition.
    /// </summary>
    public PhantomSprite[][] pSprites_Sym_Money = new PhantomSprite[5][];
    public PhantomSprite[][] pSprites_FG_Sym_Money = new PhantomSprite[5][];
    public PhantomSprite[][] pSprites_FG_Sym_Money_Hit = new PhantomSprite[5][];
    public PhantomSprite[][] pSprites_Sym_Money_Hit = new PhantomSprite[5][];
    /// <summary>
    /// Four full-colour sprites per bill slot. Slot 5 receives a four-element array but no sprites.
    /// </summary>
    public PhantomSprite[][] pSprites_PickemCash = new PhantomSprite[8][];
    public PhantomSprite[] pSprites_Cash = new PhantomSprite[8];
    /// <summary>
    /// One sprite per help-page composition, wrapped directly without cloning.
    /// </summary>
    public PhantomSprite[] pSprites_PayCharts = new PhantomSprite[8];
    /// <summary>
    /// Twenty paybox sprites each for the base and free games, each built from its own clone of the
    /// paybox template.
    /// </summary>
    public PhantomSprite[] pSprites_BG_Payboxes = new PhantomSprite[20];
    public PhantomSprite[] pSprites_FG_Payboxes = new PhantomSprite[20];
    /// <summary>
    /// Five font sprites with empty text. Each starts at fade level 0.
    /// </summary>
    public PhantomSprite[] pSprites_MultiCashText = new PhantomSprite[5];
    public PhantomSprite[] pSprites_MoneyGlow = new PhantomSprite[5];
    /// <summary>
    /// Ten entries: index i and index i+5 are two separate clones of small symbol i, for i from 0
    /// to 4.
    /// </summary>
    public PhantomSprite[] pSprites_Wheel_Sym = new PhantomSprite[10];
    public PhantomSprite[] pSprites_Wheel_Sym_Anim = new PhantomSprite[10];
    /// <summary>
    /// Three entries; entry i wraps large composition i after that composition has been coloured,
    /// clipped and given its particle layer.
    /// </summary>
    public PhantomSprite[] pSprites_Wheel_Sym_Large = new PhantomSprite[3];
    public PhantomSprite[] pSprites_Wheel_Sym_Large_Tops = new PhantomSprite[3];
    /// <summary>
    /// Six particle sprites each, in the same bill-then-Mix order as the particle arrays they wrap.
    /// </summary>
    public PhantomSprite[] pSprites_MakeItRainDenoms = new PhantomSprite[6];
    public PhantomSprite[] pSprites_MakeItRainShower = new PhantomSprite[6];
    /// <summary>
    /// Two base wheel sprites, made from clones of Spin and Spin2 respectively. Both are centred on
    /// coordinate rectangle 38.
    /// </summary>
    public PhantomSprite[] pSprites_BG_Wheel = new PhantomSprite[2];
    /// <summary>
    /// Two entries each. Entry i of pSprites_BG_Wheel_MoneyMulti is a clone taken while entry i of
    /// the sparkle array and entry i of the font array are attached to the template.
    /// </summary>
    public PhantomSprite[] pSprites_MoneyCollectSparkleStatic = new PhantomSprite[2];
    public PhantomSprite[] pSprites_BG_Wheel_MoneyMulti = new PhantomSprite[2];
    public PhantomSprite[] pSprites_WheelHitFont = new PhantomSprite[2];
    /// <summary>
    /// Three particle sprites, one placed on layer 5 of each large wheel symbol.
    /// </summary>
    public PhantomSprite[] pSprites_BG_Wheel_Sym_Particle = new PhantomSprite[3];
    /// <summary>
    /// Five of each, built in the five-pass branch of the sprite loop. The pickem tile sprites are
    /// centred on pRects_PickemTiles.
    /// </summary>
    public PhantomSprite[] pSprites_LandedGoSymbols = new PhantomSprite[5];
    public PhantomSprite[] pSprites_PickemTiles_Intro = new PhantomSprite[5];
    public PhantomSprite[] pSprites_PickemTiles_Idle = new PhantomSprite[5];
    /// <summary>
    /// Grey pickem sprites in bill order. Slot 5 is an empty PhantomSprite.
    /// </summary>
    public PhantomSprite[] pSprites_PickemCash_Grey = new PhantomSprite[8];
    /// <summary>
    /// Single sprites start as empty PhantomSprite objects. InitializeAssets assigns new ones to
    /// many of them, so anything holding one of these references before then keeps the empty
    /// object.
    /// </summary>
    public PhantomSprite pSprite_PickemTiles_Outro = new PhantomSprite();
    public PhantomSprite pSprite_BG_Bkg = new PhantomSprite();
    public PhantomSprite pSprite_FS_Bkg = new PhantomSprite();
    public PhantomSprite pSprite_Bonus_Bkg = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_Transition = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_Bkg = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_Indicator = new PhantomSprite();
    public PhantomSprite pSprite_FS_Anticipation_Particle = new PhantomSprite();
    public PhantomSprite pSprite_Anticipation_Particle = new PhantomSprite();
    public PhantomSprite pSprite_Anticipation = new PhantomSprite();
    public PhantomSprite pSprite_FS_Anticipation = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel2 = new PhantomSprite();
    public PhantomSprite pSprite_BG_WheelLarge = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_Overlay = new PhantomSprite();
    public PhantomSprite pSprite_BG_WheelCurve_Left = new PhantomSprite();
    public PhantomSprite pSprite_BG_WheelCurve_Right = new PhantomSprite();
    public PhantomSprite pSprite_BigWin_Left = new PhantomSprite();
    public PhantomSprite pSprite_BigWin_Particle = new PhantomSprite();
    public PhantomSprite pSprite_BigWinFont = new PhantomSprite();
    /// <summary>
    /// Provided from outside through SetScreenDimmer. InitializeAssets does not assign it.
    /// </summary>
    public PhantomSprite pSprite_ScreenDimmer = new PhantomSprite();
    public PhantomSprite pSprite_BigWinRays = new PhantomSprite();
    public PhantomSprite pSprite_FS_Intro = new PhantomSprite();
    public PhantomSprite pSprite_MakeItRain_MrM = new PhantomSprite();
    public PhantomSprite pSprite_MakeItRainThrow_Left = new PhantomSprite();
    public PhantomSprite pSprite_MakeItRainThrow_Right = new PhantomSprite();
    public PhantomSprite pSprite_PressToSpin = new PhantomSprite();
    public PhantomSprite pSprite_BG_PressToSpin = new PhantomSprite();
    public PhantomSprite pSprite_PickemBanner = new PhantomSprite();
    public PhantomSprite pSprite_BonusSpinText = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_More = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_FreeSpin = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_S = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_With = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_GO = new PhantomSprite();
    public PhantomSprite pSprite_InfoText_Last = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_PressToSpin = new PhantomSprite();
    public PhantomSprite pSprite_BG_Wheel_PressToSpin_Idle = new PhantomSprite();
    public PhantomSprite pSprite_Sounds = new PhantomSprite();
    /// <summary>
    /// Four tint colours for large wheel symbols. Colour i is applied to layers 1–4 of large symbol
    /// i.
    /// </summary>
    public PhantomColor[] pColors_BG_WheelSym = new PhantomColor[4];
    /// <summary>
    /// Colour i tints small animated symbol i+1, so colour 0 goes to symbol 1 and colour 3 to
    /// symbol 4. Small symbol 0 gets no tint.
    /// </summary>
    public PhantomColor[] pColors_BG_WheelSym_Small = new PhantomColor[4];
    /// <summary>
    /// Five rectangles taken from coordinate indexes 53 to 57. The intro and idle tile sprites are
    /// centred on them.
    /// </summary>
    public PhantomRect[] pRects_PickemTiles = new PhantomRect[5];
    /// <summary>
    /// Both lists start empty and are filled with five rows by InitWheelTransInPoints. Row r holds
    /// r+1 entries.
    /// </summary>
    public List<List<PhantomPoint>> pPoints_WheelIntroCash = new List<List<PhantomPoint>>();
    public List<List<PhantomRect>> pPoints_WheelIntroText = new List<List<PhantomRect>>();

    /// <summary>
    /// The atlas is passed to the base class as its loader. All later Get calls in this class read
    /// through that base.
    /// </summary>
    public MonopolyBigMoneyReelAssetMap(Atlas atlas)
      : base((ILoader) atlas)
    {
    }

    /// <summary>
    /// Queues the files of one asset bundle. The keys registered here are the only names
    /// InitializeAssets can fetch, so every Get call there needs a matching entry.
    /// </summary>
    protected override void InitAssetConfigs()
    {
      // The base configs are set up first; this bundle is then added after them to the inherited
      // assetConfigs list.
      base.InitAssetConfigs();
      // All of this game's files come from this one bundle.
      AssetConfig assetConfig = new AssetConfig("MonopolyBigMoneyReel.unity3d");
      // The helper adds the Alpha and NonAlpha atlas JSON files, with the counts given here.
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
      // The font JSON; GetPhantomFont later splits it into five fonts by prefix.
      assetConfig.AddFileToLoad((AssetData) new JsonAssetData("Font1"), false);
      // Each composition is wrapped with the view width and height of this map. Its key string is
      // the one GetAeComposition uses later.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Anticipation_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MoneyCollect_Outro1_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MoneyCollect_Outro2_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MoneyCollect_Outro3_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MoneyCollect_Outro4_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MoneyCollect_Outro5_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Indicator_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_MoneyMulti_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      // Sym_A to Sym_E feed the static small wheel symbols. The SymB to SymE keys below them feed
      // the animated set, which reuses Sym_A for its slot 0.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Sym_A_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Sym_B_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Sym_C_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Sym_D_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Sym_E_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymB_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymC_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymD_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymE_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Award_Collect2x_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Award_PickAHand_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Award_Collect_X2_PinkGlow_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Award_Collect_X2_Glow_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Award_Spin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_A_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_B2xIdle_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_B2xWin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_B3xIdle_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_B3xWin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Wheel_Sym_B_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Pick_Intro_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Pickem_Idle_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Pickem_Picked_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_Go_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Wheel_Bkg_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Wheel_Indicator_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Wheel_Sym_A_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Wheel_Sym_B_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Wheel_Sym_C_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page1_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page2_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page3_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page4_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page5_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page6_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page7_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Help_Page8_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Sym_Money_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Sym_Money_Hit_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Sym_PayBox_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      // Base-game cash compositions cover five bills. The free-game set below adds 30 and 1000 for
      // eight slots in all.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Sym_20_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Sym_50_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Sym_100_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Sym_200_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Sym_500_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_20_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_30_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_50_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_100_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_200_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_500_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_1000_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      // Large wheel symbols come in pairs: a body key and a _Top key for each of the three
      // symbols.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymCommunityChest_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymGoFreeSpins_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymUtilities_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymCommunityChest_Top_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymGoFreeSpins_Top_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymUtilities_Top_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Spin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Spin2_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SpinLarge_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_PayBox_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_BigWinMeter_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Intro_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_MrM_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_PressToSpin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Retrigger_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Retrigger_Intro_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Pickem_Banner_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Anticipation_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_Money_Hit_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("FG_Sym_Money_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_PressToSpin_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_PressToSpin_Idle_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      // These character keys are not spelled alike. InitializeAssets must repeat each one exactly
      // as written here.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoly_Idle2_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoly_LeftHand_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoly_RightBothHands_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoly_RightHand_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoply_Idle_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_MrMonopoplyLeftBothHands_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_Intro_AECompData", typeof (AnimatingAEComposition), viewWidth, viewHeight), false);
      // Audio entries take the lookup key first and the file name second. GetPhantomSample uses
      // the SND_ key.
      assetConfig.AddFileToLoad(new AssetData("SND_AwardSparkle", "AwardSparkle", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BANGUP2", "BANGUP2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BANGUP2_STINGER", "BANGUP2_STINGER", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseBillTrigger1", "BaseBillTrigger1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseBillTrigger2", "BaseBillTrigger2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseBillTrigger3", "BaseBillTrigger3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseBillTrigger4", "BaseBillTrigger4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseBillTrigger5", "BaseBillTrigger5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseQuadTrigger1", "BaseQuadTrigger1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseQuadTrigger2", "BaseQuadTrigger2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseQuadTrigger3", "BaseQuadTrigger3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseQuadTrigger4", "BaseQuadTrigger4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BaseQuadTrigger5", "BaseQuadTrigger5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BigReelClapLoop", "BigReelClapLoop", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BigWinFireworks", "BigWinFireworks", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillMultGoUp", "BillMultGoUp", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide1", "BillSlide1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide2", "BillSlide2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide3", "BillSlide3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide4", "BillSlide4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide5", "BillSlide5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide6", "BillSlide6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide7", "BillSlide7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillSlide8", "BillSlide8", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_BillTrigger", "BillTrigger", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_CrowdCheer2Shorter", "CrowdCheer2Shorter", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_BonusTrigger", "en_US_BonusTrigger", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Crowd_CheeringEnd1", "en_US_Crowd_CheeringEnd1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Crowd_CheeringEnd2", "en_US_Crowd_CheeringEnd2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_FullScreenSameBill20", "en_US_FullScreenSameBill20", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_FullScreenSameBill50", "en_US_FullScreenSameBill50", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_FullScreenSameBill100", "en_US_FullScreenSameBill100", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_FullScreenSameBill200", "en_US_FullScreenSameBill200", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_FullScreenSameBill500", "en_US_FullScreenSameBill500", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoBonusIntro1", "en_US_GoBonusIntro1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoBonusIntro2", "en_US_GoBonusIntro2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoodBonus1", "en_US_GoodBonus1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoodBonus2", "en_US_GoodBonus2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoodBonus3", "en_US_GoodBonus3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus1", "en_US_GreatBonus1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus2", "en_US_GreatBonus2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus3", "en_US_GreatBonus3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus4", "en_US_GreatBonus4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus5", "en_US_GreatBonus5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus6", "en_US_GreatBonus6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus7", "en_US_GreatBonus7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus8", "en_US_GreatBonus8", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GreatBonus9", "en_US_GreatBonus9", AssetType.Audio), false);
      // The Huge lines are registered in text order, with 10 and 11 before 2. This order does not
      // affect their array positions, which InitializeAssets sets by number.
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge1", "en_US_Huge1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge10", "en_US_Huge10", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge11", "en_US_Huge11", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge2", "en_US_Huge2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge3", "en_US_Huge3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge4", "en_US_Huge4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge5", "en_US_Huge5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge6", "en_US_Huge6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge7", "en_US_Huge7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge8", "en_US_Huge8", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Huge9", "en_US_Huge9", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MakeItRain1", "en_US_MakeItRain1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MakeItRain2", "en_US_MakeItRain2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MakeItRain3", "en_US_MakeItRain3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood1", "en_US_MultipliersLookingGood1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood2", "en_US_MultipliersLookingGood2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood3", "en_US_MultipliersLookingGood3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood4", "en_US_MultipliersLookingGood4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood5", "en_US_MultipliersLookingGood5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood6", "en_US_MultipliersLookingGood6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_MultipliersLookingGood7", "en_US_MultipliersLookingGood7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAgain1", "en_US_PickAgain1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAgain2", "en_US_PickAgain2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAgain3", "en_US_PickAgain3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAGo1", "en_US_PickAGo1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAGo2", "en_US_PickAGo2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PickAGo3", "en_US_PickAGo3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_PressSpin", "en_US_PressSpin", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_ReelBonusIntro1", "en_US_ReelBonusIntro1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_ReelBonusIntro2", "en_US_ReelBonusIntro2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_ReelBonusIntro3", "en_US_ReelBonusIntro3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Retrigger1", "en_US_Retrigger1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Retrigger2", "en_US_Retrigger2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Retrigger3", "en_US_Retrigger3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_Retrigger4", "en_US_Retrigger4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesIntro1", "en_US_UtilitiesIntro1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesSpin2", "en_US_UtilitiesSpin2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesSpin3", "en_US_UtilitiesSpin3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesSpin4", "en_US_UtilitiesSpin4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesSpin5", "en_US_UtilitiesSpin5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesSpinFirst", "en_US_UtilitiesSpinFirst", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesWWCredits1", "en_US_UtilitiesWWCredits1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesWWCredits2", "en_US_UtilitiesWWCredits2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesWWCredits3", "en_US_UtilitiesWWCredits3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesWWCredits4", "en_US_UtilitiesWWCredits4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FS_LittleBrownJug_Intro", "FS_LittleBrownJug_Intro", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FS_LittleBrownJug_Loop", "FS_LittleBrownJug_Loop", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FS_LittleBrownJugEnding", "FS_LittleBrownJugEnding", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FSBillHit", "FSBillHit", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FSRespinBig", "FSRespinBig", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_FSRespinSmall", "FSRespinSmall", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoBillUpgrade", "GoBillUpgrade", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoPick", "GoPick", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoTrigger1", "GoTrigger1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoTrigger2", "GoTrigger2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoTrigger3", "GoTrigger3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoTrigger4", "GoTrigger4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_GoTrigger5", "GoTrigger5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MakeItRainClap", "MakeItRainClap", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MakeItRainSFX", "MakeItRainSFX", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_BaseSpinsMusicLoopA3", "MBM_BaseSpinsMusicLoopA3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_BigReelIntroMusic_Intro", "MBM_BigReelIntroMusic_Intro", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_BigReelIntroMusic_Loop", "MBM_BigReelIntroMusic_Loop", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_BigReelMusicShorter", "MBM_BigReelMusicShorter", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_MakeItRainMusic", "MBM_MakeItRainMusic", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_UtilitiesMusic_Intro", "MBM_UtilitiesMusic_Intro", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_UtilitiesMusic_Loop", "MBM_UtilitiesMusic_Loop", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBM_UtilitiesMusicEnding", "MBM_UtilitiesMusicEnding", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBMR_Anticipation", "MBMR_Anticipation", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBMR_GameIntro", "MBMR_GameIntro", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MBMRTriggered", "MBMRTriggered", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MisterMDownAfterWheel", "MisterMDownAfterWheel", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_MultiplierUp", "MultiplierUp", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_PickHandDing", "PickHandDing", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_PickHandSFX380", "PickHandSFX380", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_ReelEndMedium", "ReelEndMedium", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_ReelEndShortBig", "ReelEndShortBig", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_ReelEndShortSmall", "ReelEndShortSmall", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_ReelPushToStartDing", "ReelPushToStartDing", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_reelstop", "reelstop", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_TopReelMultiplyOut", "TopReelMultiplyOut", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesBigWin", "UtilitiesBigWin", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesBigWinEnd", "UtilitiesBigWinEnd", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesCollect", "UtilitiesCollect", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesCollect2x", "UtilitiesCollect2x", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesCreditsBig", "UtilitiesCreditsBig", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesCreditsSmall", "UtilitiesCreditsSmall", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesElectric2x", "UtilitiesElectric2x", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_UtilitiesElectric3x", "UtilitiesElectric3x", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpin", "WheelSpin", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick1", "WheelSpinClick1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick2", "WheelSpinClick2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick3", "WheelSpinClick3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick4", "WheelSpinClick4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick5", "WheelSpinClick5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick6", "WheelSpinClick6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinClick7", "WheelSpinClick7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_WheelSpinRetrigger", "WheelSpinRetrigger", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_Wheelspin_Style3", "Wheelspin_Style3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_Wheelspin_Style2", "Wheelspin_Style2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_Wheelspin_Style1", "Wheelspin_Style1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoPickNice1", "en_US_GoPickNice1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_GoBonusOutro", "en_US_GoBonusOutro", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHandAgain1", "en_US_UtilitiesPickAHandAgain1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHandAgain2", "en_US_UtilitiesPickAHandAgain2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHandAgain3", "en_US_UtilitiesPickAHandAgain3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHand1", "en_US_UtilitiesPickAHand1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHand2", "en_US_UtilitiesPickAHand2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesPickAHand3", "en_US_UtilitiesPickAHand3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig1", "en_US_UtilitiesOutroBig1", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig2", "en_US_UtilitiesOutroBig2", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig3", "en_US_UtilitiesOutroBig3", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig4", "en_US_UtilitiesOutroBig4", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig5", "en_US_UtilitiesOutroBig5", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig6", "en_US_UtilitiesOutroBig6", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig7", "en_US_UtilitiesOutroBig7", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig8", "en_US_UtilitiesOutroBig8", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig9", "en_US_UtilitiesOutroBig9", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig10", "en_US_UtilitiesOutroBig10", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutroBig11", "en_US_UtilitiesOutroBig11", AssetType.Audio), false);
      assetConfig.AddFileToLoad(new AssetData("SND_en_US_UtilitiesOutro", "en_US_UtilitiesOutro", AssetType.Audio), false);
      // Particle systems are wrapped without view dimensions, unlike the compositions above.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Anticipation", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_AwardSparkle1", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("Bonus_AwardSparkle2", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("MoneyCollectSparkle", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("MoneyCollectSparkleStatic", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_Transition", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_BigWin", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_Wheel_SymLargeSparkle", typeof (NewPhantomParticleSystem)), false);
      // Six Reel variants in bill order, then Mix. The six plain MakeItRain systems below follow
      // the same order, and the throw system comes last.
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_Reel20", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_Reel50", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_Reel100", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_Reel200", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_Reel500", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain_ReelMix", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain20", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain50", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain100", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain200", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRain500", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRainMix", typeof (NewPhantomParticleSystem)), false);
      assetConfig.AddFileToLoad((AssetData) new WrappedAssetData("BG_MakeItRainThrow", typeof (NewPhantomParticleSystem)), false);
      // Text assets: the coordinate file read by GetCoordLoader, the file read by GetMathLoader,
      // and a payline file.
      assetConfig.AddFileToLoad(new AssetData("MonopolyBigMoneyReelCoords", AssetType.Text), false);
      assetConfig.AddFileToLoad(new AssetData("MonopolyBigMoneyReel96", AssetType.Text), false);
      assetConfig.AddFileToLoad(new AssetData("MonopolyBigMoneyReelPaylineData", AssetType.Text), false);
      // The config takes effect only once it is added to the inherited list. Entries queued after
      // this line would still land in the same object.
      this.assetConfigs.Add(assetConfig);
    }

    /// <summary>
    /// Pulls every queued asset out by key and builds the derived sprites, arrays and layouts.
    /// Order within this method matters: coordinates first, then colours, compositions, samples,
    /// particles and fonts, and only after those the sprites that combine them.
    /// </summary>
    protected override void InitializeAssets()
    {
      // Runs the base setup before any of this game's lookups.
      base.InitializeAssets();
      // Must come before every GetRect call, including the one inside InitWheelTransInPoints
      // further down.
      this.pCoordLoader_MonopolyBigMoneyReel = this.GetCoordLoader("MonopolyBigMoneyReelCoords");
      this.pMathLoader_MonopolyBigMoneyReel = this.GetMathLoader("MonopolyBigMoneyReel96", false, false);
      // Tints for the large symbols, set before the sprite loop reads them. The fourth component
      // is 1 in every entry.
      this.pColors_BG_WheelSym[0] = new PhantomColor(1f, 0.9254902f, 0.15686275f, 1f);
      this.pColors_BG_WheelSym[1] = new PhantomColor(1f, 0.72156864f, 0.11764706f, 1f);
      this.pColors_BG_WheelSym[2] = new PhantomColor(0.0f, 0.3647059f, 1f, 1f);
      this.pColors_BG_WheelSym[3] = new PhantomColor(0.6862745f, 0.0f, 1f, 1f);
      // Tints for the animated small symbols, also needed before the sprite loop.
      this.pColors_BG_WheelSym_Small[0] = new PhantomColor(1f, 0.72156864f, 1f, 1f);
      this.pColors_BG_WheelSym_Small[1] = new PhantomColor(1f, 1f, 0.5882353f, 1f);
      this.pColors_BG_WheelSym_Small[2] = new PhantomColor(0.25490198f, 1f, 1f, 1f);
      this.pColors_BG_WheelSym_Small[3] = new PhantomColor(1f, 0.94509804f, 0.21176471f, 1f);
      // The base set follows the order 20, 50, 100, 200, 500, then an empty composition in slot 5.
      this.pAEComps_BG_Cash_Symbols[0] = this.GetAeComposition("BG_Sym_20_AECompData");
      this.pAEComps_BG_Cash_Symbols[1] = this.GetAeComposition("BG_Sym_50_AECompData");
      this.pAEComps_BG_Cash_Symbols[2] = this.GetAeComposition("BG_Sym_100_AECompData");
      this.pAEComps_BG_Cash_Symbols[3] = this.GetAeComposition("BG_Sym_200_AECompData");
      this.pAEComps_BG_Cash_Symbols[4] = this.GetAeComposition("BG_Sym_500_AECompData");
      this.pAEComps_BG_Cash_Symbols[5] = new AnimatingAEComposition();
      // The free set uses the same first five slots as the base set. Slot 5 is empty, and 30 and
      // 1000 come after it in slots 6 and 7.
      this.pAEComps_FS_Cash_Symbols[0] = this.GetAeComposition("FG_Sym_20_AECompData");
      this.pAEComps_FS_Cash_Symbols[1] = this.GetAeComposition("FG_Sym_50_AECompData");
      this.pAEComps_FS_Cash_Symbols[2] = this.GetAeComposition("FG_Sym_100_AECompData");
      this.pAEComps_FS_Cash_Symbols[3] = this.GetAeComposition("FG_Sym_200_AECompData");
      this.pAEComps_FS_Cash_Symbols[4] = this.GetAeComposition("FG_Sym_500_AECompData");
      this.pAEComps_FS_Cash_Symbols[5] = new AnimatingAEComposition();
      this.pAEComps_FS_Cash_Symbols[6] = this.GetAeComposition("FG_Sym_30_AECompData");
      this.pAEComps_FS_Cash_Symbols[7] = this.GetAeComposition("FG_Sym_1000_AECompData");
      // Textures are loaded before any sprite that uses them is created further down.
      this.pTexture_WheelOverlay = this.GetPhantomTextureFromJSON("Wheel_Overlay");
      this.pTexture_WheelCurve = this.GetPhantomTextureFromJSON("Wheel_Curve");
      this.pTexture_BigWinRays = this.GetPhantomTextureFromJSON("BG_BigWin_Rays");
      this.pTexture_BonusSymbolGlow = this.GetPhantomTextureFromJSON("BonusSymbolGlow");
      this.pTexture_Bonus_Info_Spin_Glow = this.GetPhantomTextureFromJSON("Bonus_Info_Spin_Glow");
      this.pTexture_Bonus_Info_Collect_Glow = this.GetPhantomTextureFromJSON("Bonus_Info_Collect_Glow");
      this.pTexture_Bonus_Info_Collect = this.GetPhantomTextureFromJSON("Bonus_Info_Collect");
      this.pTexture_Bonus_Info_Spin_Grey = this.GetPhantomTextureFromJSON("Bonus_Info_Spin_Grey");
      this.pTexture_Bonus_Info_Collect_Grey = this.GetPhantomTextureFromJSON("Bonus_Info_Collect_Grey");
      this.pTexture_GoSpace = this.GetPhantomTextureFromJSON("GoSpace");
      this.pTexture_PayBox = this.GetPhantomTextureFromJSON("PayBox");
      this.pTexture_BaseReelBkg = this.GetPhantomTextureFromJSON("BaseReelBkg");
      this.pTexture_MoneyGlow = this.GetPhantomTextureFromJSON("BG_MoneyCollection_Glow");
      // The Money_ atlas names feed the full-colour cash sprites in all three cash grids and the
      // pickem sets.
      this.pTexture_Cash_20 = this.GetPhantomTextureFromJSON("Money_20");
      this.pTexture_Cash_30 = this.GetPhantomTextureFromJSON("Money_30");
      this.pTexture_Cash_50 = this.GetPhantomTextureFromJSON("Money_50");
      this.pTexture_Cash_100 = this.GetPhantomTextureFromJSON("Money_100");
      this.pTexture_Cash_200 = this.GetPhantomTextureFromJSON("Money_200");
      this.pTexture_Cash_500 = this.GetPhantomTextureFromJSON("Money_500");
      this.pTexture_Cash_1000 = this.GetPhantomTextureFromJSON("Money_1000");
      // Grey variants for all seven bill values, read from the FG_Pickem_Grey names.
      this.pTexture_Cash_20_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey20");
      this.pTexture_Cash_30_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey30");
      this.pTexture_Cash_50_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey50");
      this.pTexture_Cash_100_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey100");
      this.pTexture_Cash_200_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey200");
      this.pTexture_Cash_500_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey500");
      this.pTexture_Cash_1000_Grey = this.GetPhantomTextureFromJSON("FG_Pickem_Grey1000");
      // Collect variants exist only for five bill values. This is why StraightCash slots 6 and 7
      // get empty sprites later.
      this.pTexture_Cash_20_Collect = this.GetPhantomTextureFromJSON("BG_MoneyCollection_20");
      this.pTexture_Cash_50_Collect = this.GetPhantomTextureFromJSON("BG_MoneyCollection_50");
      this.pTexture_Cash_100_Collect = this.GetPhantomTextureFromJSON("BG_MoneyCollection_100");
      this.pTexture_Cash_200_Collect = this.GetPhantomTextureFromJSON("BG_MoneyCollection_200");
      this.pTexture_Cash_500_Collect = this.GetPhantomTextureFromJSON("BG_MoneyCollection_500");
      this.pTexture_InfoText_More = this.GetPhantomTextureFromJSON("FS_InfoText_More");
      this.pTexture_InfoText_FreeSpin = this.GetPhantomTextureFromJSON("FS_InfoText_FreeSpin");
      this.pTexture_InfoText_S = this.GetPhantomTextureFromJSON("FS_InfoText_S");
      this.pTexture_InfoText_With = this.GetPhantomTextureFromJSON("FS_InfoText_With");
      this.pTexture_InfoText_GO = this.GetPhantomTextureFromJSON("FS_InfoText_GO");
      this.pTexture_InfoText_Last = this.GetPhantomTextureFromJSON("FS_InfoText_Last");
      // Array sizes are set here, not at the field declarations. The loops below rely on them: 20
      // main, 21 free, 6 main cash, 8 free cash, 8 wheel.
      this.pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[20];
      this.pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[21];
      this.pAnimTileMap_MainCashStaticSymbols = new AnimatingTileMap[6];
      this.pAnimTileMap_FreeCashStaticSymbols = new AnimatingTileMap[8];
      // The array object has element type AnimatingAEComposition even though the field is typed
      // AnimatingTileMap[]. Storing a plain AnimatingTileMap into it would throw
      // ArrayTypeMismatchException at run time.
      this.pAnimTileMap_BGWheelStaticSymbols = new AnimatingAEComposition[8];
      // One-name arrays, because GetPhantomTileMap takes a string array. Position i names the tile
      // map for main slot i.
      string[][] mainSymbolNames = new string[20][]
      {
        new string[1] { "BG_Sym_Wild" },
        new string[1] { "BG_Sym_A1" },
        new string[1] { "BG_Sym_A2" },
        new string[1] { "BG_Sym_A3" },
        new string[1] { "BG_Sym_A4" },
        new string[1] { "BG_Sym_B1" },
        new string[1] { "BG_Sym_B2" },
        new string[1] { "BG_Sym_B3" },
        new string[1] { "BG_Sym_B4" },
        new string[1] { "BG_Sym_C1" },
        new string[1] { "BG_Sym_C2" },
        new string[1] { "BG_Sym_C3" },
        new string[1] { "BG_Sym_C4" },
        new string[1] { "BG_Sym_D" },
        new string[1] { "BG_Sym_E" },
        new string[1] { "BG_Sym_F" },
        new string[1] { "BG_Sym_G" },
        new string[1] { "BG_Sym_H" },
        new string[1] { "BG_Sym_I" },
        new string[1] { "BG_Sym_J" }
      };
      // Same layout for the free game, with one more name at the end.
      string[][] freeSymbolNames = new string[21][]
      {
        new string[1] { "FG_Sym_Wild" },
        new string[1] { "FG_Sym_A1" },
        new string[1] { "FG_Sym_A2" },
        new string[1] { "FG_Sym_A3" },
        new string[1] { "FG_Sym_A4" },
        new string[1] { "FG_Sym_B1" },
        new string[1] { "FG_Sym_B2" },
        new string[1] { "FG_Sym_B3" },
        new string[1] { "FG_Sym_B4" },
        new string[1] { "FG_Sym_C1" },
        new string[1] { "FG_Sym_C2" },
        new string[1] { "FG_Sym_C3" },
        new string[1] { "FG_Sym_C4" },
        new string[1] { "FG_Sym_D" },
        new string[1] { "FG_Sym_E" },
        new string[1] { "FG_Sym_F" },
        new string[1] { "FG_Sym_G" },
        new string[1] { "FG_Sym_H" },
        new string[1] { "FG_Sym_I" },
        new string[1] { "FG_Sym_J" },
        new string[1] { "FG_Sym_Bonus" }
      };
      // Wheel and cash static slots are filled with empty compositions, not with loaded art.
      for (int index = 0; index < 8; ++index)
        this.pAnimTileMap_BGWheelStaticSymbols[index] = new AnimatingAEComposition();
      for (int index = 0; index < 6; ++index)
        this.pAnimTileMap_MainCashStaticSymbols[index] = new AnimatingAEComposition();
      for (int index = 0; index < 8; ++index)
        this.pAnimTileMap_FreeCashStaticSymbols[index] = new AnimatingAEComposition();
      // Builds slots 0–19 of both symbol sets. Each is an AnimatingTileMap over the named tile
      // map, with a null second map, three zero arguments and 16f.
      for (int index = 0; index < 20; ++index)
      {
        this.pAnimTileMap_FreeStaticSymbols[index] = new AnimatingTileMap(this.GetPhantomTileMap(freeSymbolNames[index]), (PhantomTileMap) null, 0, 0, 0, 16f);
        if (index < 20)
          this.pAnimTileMap_MainStaticSymbols[index] = new AnimatingTileMap(this.GetPhantomTileMap(mainSymbolNames[index]), (PhantomTileMap) null, 0, 0, 0, 16f);
      }
      // The bill-slide pairs need their inner arrays before any sample is stored into them, or
      // those stores would throw NullReferenceException.
      for (int index = 0; index < 4; ++index)
        this.pSamples_BillSlide[index] = new PhantomSample[2];
      // The loop above covers slots 0–19, so free slot 20 is filled here with an empty
      // AnimatingTileMap.
      this.pAnimTileMap_FreeStaticSymbols[20] = new AnimatingTileMap();
      this.pSample_AwardSparkle = this.GetPhantomSample("SND_AwardSparkle", true);
      // The one-element arrays are written at index 0 only.
      this.pSample_BANGUP2[0] = this.GetPhantomSample("SND_BANGUP2", true);
      this.pSample_BANGUP2_STINGER[0] = this.GetPhantomSample("SND_BANGUP2_STINGER", true);
      // Index k takes file k+1, so index 4 holds BaseBillTrigger5.
      this.pSamples_BaseSingleBillTrigger[0] = this.GetPhantomSample("SND_BaseBillTrigger1", true);
      this.pSamples_BaseSingleBillTrigger[1] = this.GetPhantomSample("SND_BaseBillTrigger2", true);
      this.pSamples_BaseSingleBillTrigger[2] = this.GetPhantomSample("SND_BaseBillTrigger3", true);
      this.pSamples_BaseSingleBillTrigger[3] = this.GetPhantomSample("SND_BaseBillTrigger4", true);
      this.pSamples_BaseSingleBillTrigger[4] = this.GetPhantomSample("SND_BaseBillTrigger5", true);
      this.pSamples_BaseMultiBillTrigger[0] = this.GetPhantomSample("SND_BaseQuadTrigger1", true);
      this.pSamples_BaseMultiBillTrigger[1] = this.GetPhantomSample("SND_BaseQuadTrigger2", true);
      this.pSamples_BaseMultiBillTrigger[2] = this.GetPhantomSample("SND_BaseQuadTrigger3", true);
      this.pSamples_BaseMultiBillTrigger[3] = this.GetPhantomSample("SND_BaseQuadTrigger4", true);
      this.pSamples_BaseMultiBillTrigger[4] = this.GetPhantomSample("SND_BaseQuadTrigger5", true);
      this.pSample_BigReelClapLoop = this.GetPhantomSample("SND_BigReelClapLoop", true);
      this.pSample_BigWinFireworks = this.GetPhantomSample("SND_BigWinFireworks", true);
      this.pSample_BillMultGoUp = this.GetPhantomSample("SND_BillMultGoUp", true);
      // Files 1 and 2 go into pair 0, files 3 and 4 into pair 1, and so on up to 7 and 8 in pair
      // 3.
      this.pSamples_BillSlide[0][0] = this.GetPhantomSample("SND_BillSlide1", true);
      this.pSamples_BillSlide[0][1] = this.GetPhantomSample("SND_BillSlide2", true);
      this.pSamples_BillSlide[1][0] = this.GetPhantomSample("SND_BillSlide3", true);
      this.pSamples_BillSlide[1][1] = this.GetPhantomSample("SND_BillSlide4", true);
      this.pSamples_BillSlide[2][0] = this.GetPhantomSample("SND_BillSlide5", true);
      this.pSamples_BillSlide[2][1] = this.GetPhantomSample("SND_BillSlide6", true);
      this.pSamples_BillSlide[3][0] = this.GetPhantomSample("SND_BillSlide7", true);
      this.pSamples_BillSlide[3][1] = this.GetPhantomSample("SND_BillSlide8", true);
      this.pSample_BillTrigger = this.GetPhantomSample("SND_BillTrigger", true);
      this.pSample_en_US_BonusTrigger = this.GetPhantomSample("SND_en_US_BonusTrigger", true);
      // Slot 0 holds the cheer effect; slots 1 and 2 hold the two voice cheers.
      this.pSamples_CrowdCheer[0] = this.GetPhantomSample("SND_CrowdCheer2Shorter", true);
      this.pSamples_CrowdCheer[1] = this.GetPhantomSample("SND_en_US_Crowd_CheeringEnd1", true);
      this.pSamples_CrowdCheer[2] = this.GetPhantomSample("SND_en_US_Crowd_CheeringEnd2", true);
      // Stored in the order 20, 50, 100, 200, 500, the same order as bill slots 0–4.
      this.pSamples_FullScreenBill[0] = this.GetPhantomSample("SND_en_US_FullScreenSameBill20", true);
      this.pSamples_FullScreenBill[1] = this.GetPhantomSample("SND_en_US_FullScreenSameBill50", true);
      this.pSamples_FullScreenBill[2] = this.GetPhantomSample("SND_en_US_FullScreenSameBill100", true);
      this.pSamples_FullScreenBill[3] = this.GetPhantomSample("SND_en_US_FullScreenSameBill200", true);
      this.pSamples_FullScreenBill[4] = this.GetPhantomSample("SND_en_US_FullScreenSameBill500", true);
      this.pSamples_FreeSpins_Intro[0] = this.GetPhantomSample("SND_en_US_GoBonusIntro1", true);
      this.pSamples_FreeSpins_Intro[1] = this.GetPhantomSample("SND_en_US_GoBonusIntro2", true);
      this.pSamples_GoodBonus[0] = this.GetPhantomSample("SND_en_US_GoodBonus1", true);
      this.pSamples_GoodBonus[1] = this.GetPhantomSample("SND_en_US_GoodBonus2", true);
      this.pSamples_GoodBonus[2] = this.GetPhantomSample("SND_en_US_GoodBonus3", true);
      this.pSamples_GreatBonus[0] = this.GetPhantomSample("SND_en_US_GreatBonus1", true);
      this.pSamples_GreatBonus[1] = this.GetPhantomSample("SND_en_US_GreatBonus2", true);
      this.pSamples_GreatBonus[2] = this.GetPhantomSample("SND_en_US_GreatBonus3", true);
      this.pSamples_GreatBonus[3] = this.GetPhantomSample("SND_en_US_GreatBonus4", true);
      this.pSamples_GreatBonus[4] = this.GetPhantomSample("SND_en_US_GreatBonus5", true);
      this.pSamples_GreatBonus[5] = this.GetPhantomSample("SND_en_US_GreatBonus6", true);
      this.pSamples_GreatBonus[6] = this.GetPhantomSample("SND_en_US_GreatBonus7", true);
      this.pSamples_GreatBonus[7] = this.GetPhantomSample("SND_en_US_GreatBonus8", true);
      this.pSamples_GreatBonus[8] = this.GetPhantomSample("SND_en_US_GreatBonus9", true);
      // Stored by file number, so Huge10 lands at index 9 and Huge11 at index 10.
      this.pSamples_WheelWinComment[0] = this.GetPhantomSample("SND_en_US_Huge1", true);
      this.pSamples_WheelWinComment[1] = this.GetPhantomSample("SND_en_US_Huge2", true);
      this.pSamples_WheelWinComment[2] = this.GetPhantomSample("SND_en_US_Huge3", true);
      this.pSamples_WheelWinComment[3] = this.GetPhantomSample("SND_en_US_Huge4", true);
      this.pSamples_WheelWinComment[4] = this.GetPhantomSample("SND_en_US_Huge5", true);
      this.pSamples_WheelWinComment[5] = this.GetPhantomSample("SND_en_US_Huge6", true);
      this.pSamples_WheelWinComment[6] = this.GetPhantomSample("SND_en_US_Huge7", true);
      this.pSamples_WheelWinComment[7] = this.GetPhantomSample("SND_en_US_Huge8", true);
      this.pSamples_WheelWinComment[8] = this.GetPhantomSample("SND_en_US_Huge9", true);
      this.pSamples_WheelWinComment[9] = this.GetPhantomSample("SND_en_US_Huge10", true);
      this.pSamples_WheelWinComment[10] = this.GetPhantomSample("SND_en_US_Huge11", true);
      this.pSamples_MakeItRain[0] = this.GetPhantomSample("SND_en_US_MakeItRain1", true);
      this.pSamples_MakeItRain[1] = this.GetPhantomSample("SND_en_US_MakeItRain2", true);
      this.pSamples_MakeItRain[2] = this.GetPhantomSample("SND_en_US_MakeItRain3", true);
      this.pSamples_AddingMultipliers[0] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood1", true);
      this.pSamples_AddingMultipliers[1] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood2", true);
      this.pSamples_AddingMultipliers[2] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood3", true);
      this.pSamples_AddingMultipliers[3] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood4", true);
      this.pSamples_AddingMultipliers[4] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood5", true);
      this.pSamples_AddingMultipliers[5] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood6", true);
      this.pSamples_AddingMultipliers[6] = this.GetPhantomSample("SND_en_US_MultipliersLookingGood7", true);
      this.pSamples_en_US_PickAgain[0] = this.GetPhantomSample("SND_en_US_PickAgain1", true);
      this.pSamples_en_US_PickAgain[1] = this.GetPhantomSample("SND_en_US_PickAgain2", true);
      this.pSamples_en_US_PickAgain[2] = this.GetPhantomSample("SND_en_US_PickAgain3", true);
      this.pSamples_en_US_PickAGo[0] = this.GetPhantomSample("SND_en_US_PickAGo1", true);
      this.pSamples_en_US_PickAGo[1] = this.GetPhantomSample("SND_en_US_PickAGo2", true);
      this.pSamples_en_US_PickAGo[2] = this.GetPhantomSample("SND_en_US_PickAGo3", true);
      this.pSample_en_US_PressSpin = this.GetPhantomSample("SND_en_US_PressSpin", true);
      this.pSample_en_US_ReelBonusIntro[0] = this.GetPhantomSample("SND_en_US_ReelBonusIntro1", true);
      this.pSample_en_US_ReelBonusIntro[1] = this.GetPhantomSample("SND_en_US_ReelBonusIntro2", true);
      this.pSample_en_US_ReelBonusIntro[2] = this.GetPhantomSample("SND_en_US_ReelBonusIntro3", true);
      this.pSample_en_US_Retrigger[0] = this.GetPhantomSample("SND_en_US_Retrigger1", true);
      this.pSample_en_US_Retrigger[1] = this.GetPhantomSample("SND_en_US_Retrigger2", true);
      this.pSample_en_US_Retrigger[2] = this.GetPhantomSample("SND_en_US_Retrigger3", true);
      this.pSample_en_US_Retrigger[3] = this.GetPhantomSample("SND_en_US_Retrigger4", true);
      this.pSample_en_US_UtilitiesIntro1 = this.GetPhantomSample("SND_en_US_UtilitiesIntro1", true);
      this.pSample_GOPickNice1 = this.GetPhantomSample("SND_en_US_GoPickNice1", true);
      // The First file takes index 0; files 2 to 5 take indexes 1 to 4.
      this.pSample_en_US_UtilitiesSpin[0] = this.GetPhantomSample("SND_en_US_UtilitiesSpinFirst", true);
      this.pSample_en_US_UtilitiesSpin[1] = this.GetPhantomSample("SND_en_US_UtilitiesSpin2", true);
      this.pSample_en_US_UtilitiesSpin[2] = this.GetPhantomSample("SND_en_US_UtilitiesSpin3", true);
      this.pSample_en_US_UtilitiesSpin[3] = this.GetPhantomSample("SND_en_US_UtilitiesSpin4", true);
      this.pSample_en_US_UtilitiesSpin[4] = this.GetPhantomSample("SND_en_US_UtilitiesSpin5", true);
      this.pSample_en_US_UtilitiesWWCredits[0] = this.GetPhantomSample("SND_en_US_UtilitiesWWCredits1", true);
      this.pSample_en_US_UtilitiesWWCredits[1] = this.GetPhantomSample("SND_en_US_UtilitiesWWCredits2", true);
      this.pSample_en_US_UtilitiesWWCredits[2] = this.GetPhantomSample("SND_en_US_UtilitiesWWCredits3", true);
      this.pSample_en_US_UtilitiesWWCredits[3] = this.GetPhantomSample("SND_en_US_UtilitiesWWCredits4", true);
      this.pSample_FS_LittleBrownJug_Intro = this.GetPhantomSample("SND_FS_LittleBrownJug_Intro", true);
      this.pSample_FS_LittleBrownJug_Loop = this.GetPhantomSample("SND_FS_LittleBrownJug_Loop", true);
      this.pSample_FS_LittleBrownJugEnding = this.GetPhantomSample("SND_FS_LittleBrownJugEnding", true);
      this.pSample_FSBillHit = this.GetPhantomSample("SND_FSBillHit", true);
      this.pSample_FSRespinBig = this.GetPhantomSample("SND_FSRespinBig", true);
      this.pSample_FSRespinSmall = this.GetPhantomSample("SND_FSRespinSmall", true);
      this.pSample_GoBillUpgrade = this.GetPhantomSample("SND_GoBillUpgrade", true);
      this.pSample_GoPick = this.GetPhantomSample("SND_GoPick", true);
      this.pSamples_GoTrigger[0] = this.GetPhantomSample("SND_GoTrigger1", true);
      this.pSamples_GoTrigger[1] = this.GetPhantomSample("SND_GoTrigger2", true);
      this.pSamples_GoTrigger[2] = this.GetPhantomSample("SND_GoTrigger3", true);
      this.pSamples_GoTrigger[3] = this.GetPhantomSample("SND_GoTrigger4", true);
      this.pSamples_GoTrigger[4] = this.GetPhantomSample("SND_GoTrigger5", true);
      this.pSample_MakeItRainClap = this.GetPhantomSample("SND_MakeItRainClap", true);
      this.pSample_MakeItRainSFX = this.GetPhantomSample("SND_MakeItRainSFX", true);
      this.pSample_MBM_BaseSpinsMusicLoopA3 = this.GetPhantomSample("SND_MBM_BaseSpinsMusicLoopA3", true);
      this.pSample_MBM_BigReelIntroMusic_Intro = this.GetPhantomSample("SND_MBM_BigReelIntroMusic_Intro", true);
      this.pSample_MBM_BigReelIntroMusic_Loop = this.GetPhantomSample("SND_MBM_BigReelIntroMusic_Loop", true);
      this.pSample_MBM_BigReelMusicShorter = this.GetPhantomSample("SND_MBM_BigReelMusicShorter", true);
      this.pSample_MBM_MakeItRainMusic = this.GetPhantomSample("SND_MBM_MakeItRainMusic", true);
      this.pSample_MBM_UtilitiesMusic_Intro = this.GetPhantomSample("SND_MBM_UtilitiesMusic_Intro", true);
      this.pSample_MBM_UtilitiesMusic_Loop = this.GetPhantomSample("SND_MBM_UtilitiesMusic_Loop", true);
      this.pSample_MBM_UtilitiesMusicEnding = this.GetPhantomSample("SND_MBM_UtilitiesMusicEnding", true);
      this.pSample_MBMR_Anticipation = this.GetPhantomSample("SND_MBMR_Anticipation", true);
      this.pSample_MBMR_GameIntro = this.GetPhantomSample("SND_MBMR_GameIntro", true);
      this.pSample_MBMRTriggered = this.GetPhantomSample("SND_MBMRTriggered", true);
      this.pSample_MisterMDownAfterWheel = this.GetPhantomSample("SND_MisterMDownAfterWheel", true);
      this.pSample_MultiplierUp = this.GetPhantomSample("SND_MultiplierUp", true);
      this.pSample_PickHandDing = this.GetPhantomSample("SND_PickHandDing", true);
      this.pSample_PickHandSFX380 = this.GetPhantomSample("SND_PickHandSFX380", true);
      // Order here is Medium, ShortBig, ShortSmall, which differs from the alphabetical order the
      // keys share.
      this.pSamples_ReelEnd[0] = this.GetPhantomSample("SND_ReelEndMedium", true);
      this.pSamples_ReelEnd[1] = this.GetPhantomSample("SND_ReelEndShortBig", true);
      this.pSamples_ReelEnd[2] = this.GetPhantomSample("SND_ReelEndShortSmall", true);
      this.pSample_ReelPushToStartDing = this.GetPhantomSample("SND_ReelPushToStartDing", true);
      this.pSample_reelstop = this.GetPhantomSample("SND_reelstop", true);
      this.pSample_TopReelMultiplyOut = this.GetPhantomSample("SND_TopReelMultiplyOut", true);
      this.pSample_UtilitiesBigWin = this.GetPhantomSample("SND_UtilitiesBigWin", true);
      this.pSample_UtilitiesBigWinEnd = this.GetPhantomSample("SND_UtilitiesBigWinEnd", true);
      this.pSample_UtilitiesCollect = this.GetPhantomSample("SND_UtilitiesCollect", true);
      this.pSample_UtilitiesCollect2x = this.GetPhantomSample("SND_UtilitiesCollect2x", true);
      this.pSample_UtilitiesCreditsBig = this.GetPhantomSample("SND_UtilitiesCreditsBig", true);
      this.pSample_UtilitiesCreditsSmall = this.GetPhantomSample("SND_UtilitiesCreditsSmall", true);
      this.pSample_UtilitiesElectric2x = this.GetPhantomSample("SND_UtilitiesElectric2x", true);
      this.pSample_UtilitiesElectric3x = this.GetPhantomSample("SND_UtilitiesElectric3x", true);
      this.pSample_WheelSpin = this.GetPhantomSample("SND_WheelSpin", true);
      // Seven clicks, with index k holding click k+1.
      this.pSamples_WheelSpinClick[0] = this.GetPhantomSample("SND_WheelSpinClick1", true);
      this.pSamples_WheelSpinClick[1] = this.GetPhantomSample("SND_WheelSpinClick2", true);
      this.pSamples_WheelSpinClick[2] = this.GetPhantomSample("SND_WheelSpinClick3", true);
      this.pSamples_WheelSpinClick[3] = this.GetPhantomSample("SND_WheelSpinClick4", true);
      this.pSamples_WheelSpinClick[4] = this.GetPhantomSample("SND_WheelSpinClick5", true);
      this.pSamples_WheelSpinClick[5] = this.GetPhantomSample("SND_WheelSpinClick6", true);
      this.pSamples_WheelSpinClick[6] = this.GetPhantomSample("SND_WheelSpinClick7", true);
      this.pSample_WheelSpinRetrigger = this.GetPhantomSample("SND_WheelSpinRetrigger", true);
      this.pSample_Wheelspin_Style3 = this.GetPhantomSample("SND_Wheelspin_Style3", true);
      this.pSample_Wheelspin_Style2 = this.GetPhantomSample("SND_Wheelspin_Style2", true);
      this.pSample_Wheelspin_Style1 = this.GetPhantomSample("SND_Wheelspin_Style1", true);
      // This outro field is read from the GoBonusOutro key.
      this.pSample_FreeSpins_Outro = this.GetPhantomSample("SND_en_US_GoBonusOutro", true);
      this.pSample_en_US_UtilitiesOutro = this.GetPhantomSample("SND_en_US_UtilitiesOutro", true);
      this.pSamples_en_US_UtilitiesOutroBig[0] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig1", true);
      this.pSamples_en_US_UtilitiesOutroBig[1] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig2", true);
      this.pSamples_en_US_UtilitiesOutroBig[2] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig3", true);
      this.pSamples_en_US_UtilitiesOutroBig[3] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig4", true);
      this.pSamples_en_US_UtilitiesOutroBig[4] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig5", true);
      this.pSamples_en_US_UtilitiesOutroBig[5] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig6", true);
      this.pSamples_en_US_UtilitiesOutroBig[6] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig7", true);
      this.pSamples_en_US_UtilitiesOutroBig[7] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig8", true);
      this.pSamples_en_US_UtilitiesOutroBig[8] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig9", true);
      this.pSamples_en_US_UtilitiesOutroBig[9] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig10", true);
      this.pSamples_en_US_UtilitiesOutroBig[10] = this.GetPhantomSample("SND_en_US_UtilitiesOutroBig11", true);
      this.pSamples_en_US_UtilitiesPickAHand[0] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHand1", true);
      this.pSamples_en_US_UtilitiesPickAHand[1] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHand2", true);
      this.pSamples_en_US_UtilitiesPickAHand[2] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHand3", true);
      this.pSamples_en_US_UtilitiesPickAHandAgain[0] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHandAgain1", true);
      this.pSamples_en_US_UtilitiesPickAHandAgain[1] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHandAgain2", true);
      this.pSamples_en_US_UtilitiesPickAHandAgain[2] = this.GetPhantomSample("SND_en_US_UtilitiesPickAHandAgain3", true);
      // Single compositions; several are later edited in place, by replacing layers or setting
      // loops, before sprites wrap them.
      this.pAEComp_Anticipation_AECompData = this.GetAeComposition("Anticipation_AECompData");
      this.pAEComp_BG_Bkg_AECompData = this.GetAeComposition("BG_Bkg_AECompData");
      this.pAEComp_BG_MoneyCollect_Outro1_AECompData = this.GetAeComposition("BG_MoneyCollect_Outro1_AECompData");
      this.pAEComp_BG_MoneyCollect_Outro2_AECompData = this.GetAeComposition("BG_MoneyCollect_Outro2_AECompData");
      this.pAEComp_BG_MoneyCollect_Outro3_AECompData = this.GetAeComposition("BG_MoneyCollect_Outro3_AECompData");
      this.pAEComp_BG_MoneyCollect_Outro4_AECompData = this.GetAeComposition("BG_MoneyCollect_Outro4_AECompData");
      this.pAEComp_BG_MoneyCollect_Outro5_AECompData = this.GetAeComposition("BG_MoneyCollect_Outro5_AECompData");
      this.pAEComp_BG_Wheel_Bkg_AECompData = this.GetAeComposition("BG_Wheel_Bkg_AECompData");
      this.pAEComp_BG_Wheel_Indicator_AECompData = this.GetAeComposition("BG_Wheel_Indicator_AECompData");
      this.pAEComp_BG_Wheel_MoneyMulti_AECompData = this.GetAeComposition("BG_Wheel_MoneyMulti_AECompData");
      // Static small symbols, A to E.
      this.pAEComps_BG_Wheel_Symbols_Small[0] = this.GetAeComposition("BG_Wheel_Sym_A_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small[1] = this.GetAeComposition("BG_Wheel_Sym_B_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small[2] = this.GetAeComposition("BG_Wheel_Sym_C_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small[3] = this.GetAeComposition("BG_Wheel_Sym_D_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small[4] = this.GetAeComposition("BG_Wheel_Sym_E_AECompData");
      // Slot 0 of the animated set loads the same Sym_A key as the static slot 0. Slots 1–4 use
      // the SymB to SymE keys.
      this.pAEComps_BG_Wheel_Symbols_Small_Anim[0] = this.GetAeComposition("BG_Wheel_Sym_A_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small_Anim[1] = this.GetAeComposition("BG_Wheel_SymB_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small_Anim[2] = this.GetAeComposition("BG_Wheel_SymC_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small_Anim[3] = this.GetAeComposition("BG_Wheel_SymD_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Small_Anim[4] = this.GetAeComposition("BG_Wheel_SymE_AECompData");
      // Order is fixed as Utilities, GoFreeSpins, CommunityChest. The tops below follow the same
      // order, so index i pairs a body with its top.
      this.pAEComps_BG_Wheel_Symbols_Large[0] = this.GetAeComposition("BG_Wheel_SymUtilities_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Large[1] = this.GetAeComposition("BG_Wheel_SymGoFreeSpins_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Large[2] = this.GetAeComposition("BG_Wheel_SymCommunityChest_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Large_Tops[0] = this.GetAeComposition("BG_Wheel_SymUtilities_Top_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Large_Tops[1] = this.GetAeComposition("BG_Wheel_SymGoFreeSpins_Top_AECompData");
      this.pAEComps_BG_Wheel_Symbols_Large_Tops[2] = this.GetAeComposition("BG_Wheel_SymCommunityChest_Top_AECompData");
      this.pAEComp_Bonus_Award_Collect2x_AECompData = this.GetAeComposition("Bonus_Award_Collect2x_AECompData");
      this.pAEComp_Bonus_Award_PickAHand_AECompData = this.GetAeComposition("Bonus_Award_PickAHand_AECompData");
      // The Glow field takes the PinkGlow key; the Grey field on the next line takes the Glow key.
      this.pAEComp_Bonus_Award_Collect_X2_Glow_AECompData = this.GetAeComposition("Bonus_Award_Collect_X2_PinkGlow_AECompData");
      this.pAEComp_Bonus_Award_Collect_X2_Grey_AECompData = this.GetAeComposition("Bonus_Award_Collect_X2_Glow_AECompData");
      this.pAEComp_Bonus_Award_Spin_AECompData = this.GetAeComposition("Bonus_Award_Spin_AECompData");
      this.pAEComp_Bonus_Bkg_AECompData = this.GetAeComposition("Bonus_Bkg_AECompData");
      this.pAEComp_Bonus_Wheel_Bkg_AECompData = this.GetAeComposition("Bonus_Wheel_Bkg_AECompData");
      this.pAEComp_Bonus_Wheel_Sym_A_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_A_AECompData");
      this.pAEComp_Bonus_Wheel_Sym_B2xIdle_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_B2xIdle_AECompData");
      // The idle composition uses SetLoops, while the other loops in this block use SetLoopFlag.
      // Both are kept exactly as called.
      this.pAEComp_Bonus_Wheel_Sym_B2xIdle_AECompData.SetLoops(true);
      this.pAEComp_Bonus_Wheel_Sym_B2xWin_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_B2xWin_AECompData");
      this.pAEComp_Bonus_Wheel_Sym_B2xWin_AECompData.SetLoopFlag(true);
      this.pAEComp_Bonus_Wheel_Sym_B3xIdle_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_B3xIdle_AECompData");
      this.pAEComp_Bonus_Wheel_Sym_B3xIdle_AECompData.SetLoopFlag(true);
      this.pAEComp_Bonus_Wheel_Sym_B3xWin_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_B3xWin_AECompData");
      this.pAEComp_Bonus_Wheel_Sym_B3xWin_AECompData.SetLoopFlag(true);
      this.pAEComp_Bonus_Wheel_Sym_B_AECompData = this.GetAeComposition("Bonus_Wheel_Sym_B_AECompData");
      this.pAEComp_FG_Bkg_AECompData = this.GetAeComposition("FG_Bkg_AECompData");
      this.pAEComp_FG_Pick_Intro_AECompData = this.GetAeComposition("FG_Pick_Intro_AECompData");
      this.pAEComp_FG_Pickem_Idle_AECompData = this.GetAeComposition("FG_Pickem_Idle_AECompData");
      this.pAEComp_FG_Pickem_Picked_AECompData = this.GetAeComposition("FG_Pickem_Picked_AECompData");
      this.pAEComp_FG_Sym_Go_AECompData = this.GetAeComposition("FG_Sym_Go_AECompData");
      this.pAEComp_FG_Wheel_Bkg_AECompData = this.GetAeComposition("FG_Wheel_Bkg_AECompData");
      this.pAEComp_FG_Wheel_Indicator_AECompData = this.GetAeComposition("FG_Wheel_Indicator_AECompData");
      // Page k+1 is stored at index k. The sprite loop later wraps pages 0–7 one for one.
      this.pAEComps_HelpPages[0] = this.GetAeComposition("Help_Page1_AECompData");
      this.pAEComps_HelpPages[1] = this.GetAeComposition("Help_Page2_AECompData");
      this.pAEComps_HelpPages[2] = this.GetAeComposition("Help_Page3_AECompData");
      this.pAEComps_HelpPages[3] = this.GetAeComposition("Help_Page4_AECompData");
      this.pAEComps_HelpPages[4] = this.GetAeComposition("Help_Page5_AECompData");
      this.pAEComps_HelpPages[5] = this.GetAeComposition("Help_Page6_AECompData");
      this.pAEComps_HelpPages[6] = this.GetAeComposition("Help_Page7_AECompData");
      this.pAEComps_HelpPages[7] = this.GetAeComposition("Help_Page8_AECompData");
      this.pAEComp_Sym_Money_AECompData = this.GetAeComposition("Sym_Money_AECompData");
      this.pAEComp_Sym_Money_Hit_AECompData = this.GetAeComposition("Sym_Money_Hit_AECompData");
      this.pAEComp_Sym_PayBox_AECompData = this.GetAeComposition("Sym_PayBox_AECompData");
      this.pAEComp_FG_Sym_PayBox_AECompData = this.GetAeComposition("FG_Sym_PayBox_AECompData");
      this.pAEComp_BG_Wheel_Spin_AECompData = this.GetAeComposition("BG_Wheel_Spin_AECompData");
      this.pAEComp_BG_Wheel_Spin2_AECompData = this.GetAeComposition("BG_Wheel_Spin2_AECompData");
      this.pAEComp_BG_Wheel_SpinLarge_AECompData = this.GetAeComposition("BG_Wheel_SpinLarge_AECompData");
      this.pAEComp_BG_BigWinMeter_AECompData = this.GetAeComposition("BG_BigWinMeter_AECompData");
      this.pAEComp_FG_Intro_AECompData = this.GetAeComposition("FG_Intro_AECompData");
      this.pAEComp_BG_MakeItRain_MrM_AECompData = this.GetAeComposition("BG_MakeItRain_MrM_AECompData");
      this.pAEComp_PressToSpin = this.GetAeComposition("BG_PressToSpin_AECompData");
      this.pAEComp_FG_Retrigger_AECompData = this.GetAeComposition("FG_Retrigger_AECompData");
      // Like the 2x idle composition, this retrigger loop is set with SetLoops.
      this.pAEComp_FG_Retrigger_AECompData.SetLoops(true);
      this.pAEComp_FG_Retrigger_Intro_AECompData = this.GetAeComposition("FG_Retrigger_Intro_AECompData");
      this.pAEComp_FG_Pickem_Banner_AECompData = this.GetAeComposition("FG_Pickem_Banner_AECompData");
      this.pAEComp_FG_Anticipation_AECompData = this.GetAeComposition("FG_Anticipation_AECompData");
      this.pAEComp_FG_Sym_Money_Hit_AECompData = this.GetAeComposition("FG_Sym_Money_Hit_AECompData");
      this.pAEComp_FG_Sym_Money_AECompData = this.GetAeComposition("FG_Sym_Money_AECompData");
      this.pAEComp_BG_Wheel_PressToSpin_AECompData = this.GetAeComposition("BG_Wheel_PressToSpin_AECompData");
      this.pAEComp_BG_Wheel_PressToSpin_Idle_AECompData = this.GetAeComposition("BG_Wheel_PressToSpin_Idle_AECompData");
      // The idle press-to-spin loops; the non-idle press-to-spin composition is left without a
      // loop setting here.
      this.pAEComp_BG_Wheel_PressToSpin_Idle_AECompData.SetLoopFlag(true);
      // These keys match the spellings registered in InitAssetConfigs, including their differences
      // from one another.
      this.pAEComp_Bonus_MrM_Idle = this.GetAeComposition("Bonus_MrMonopoply_Idle_AECompData");
      this.pAEComp_Bonus_MrM_Idle2 = this.GetAeComposition("Bonus_MrMonopoly_Idle2_AECompData");
      this.pAEComp_Bonus_MrM_LeftHand = this.GetAeComposition("Bonus_MrMonopoly_LeftHand_AECompData");
      this.pAEComp_Bonus_MrM_LeftBothHands = this.GetAeComposition("Bonus_MrMonopoplyLeftBothHands_AECompData");
      this.pAEComp_Bonus_MrM_RightHand = this.GetAeComposition("Bonus_MrMonopoly_RightHand_AECompData");
      this.pAEComp_Bonus_MrM_RightBothHands = this.GetAeComposition("Bonus_MrMonopoly_RightBothHands_AECompData");
      this.pAEComp_Bonus_Intro = this.GetAeComposition("Bonus_Intro_AECompData");
      // Each base composition is loaded once and then cloned. A yields entries 0–1, B entries 2–3,
      // and C entries 4–6.
      this.pAEComps_FG_Wheel[0] = this.GetAeComposition("FG_Wheel_Sym_A_AECompData");
      // The as cast yields null if Clone returns another type. SetFGWheelSprite would then throw a
      // NullReferenceException on GetLayer. Each clone is taken before SetFGWheelSprite is called
      // on its source.
      this.pAEComps_FG_Wheel[1] = this.pAEComps_FG_Wheel[0].Clone() as AnimatingAEComposition;
      this.pAEComps_FG_Wheel[2] = this.GetAeComposition("FG_Wheel_Sym_B_AECompData");
      this.pAEComps_FG_Wheel[3] = this.pAEComps_FG_Wheel[2].Clone() as AnimatingAEComposition;
      this.pAEComps_FG_Wheel[4] = this.GetAeComposition("FG_Wheel_Sym_C_AECompData");
      this.pAEComps_FG_Wheel[5] = this.pAEComps_FG_Wheel[4].Clone() as AnimatingAEComposition;
      this.pAEComps_FG_Wheel[6] = this.pAEComps_FG_Wheel[4].Clone() as AnimatingAEComposition;
      // Each of the seven compositions gets its own number texture on layer 1. The pairings are A
      // with 2 and 8, B with 3 and 5, and C with 10, 20 and 50.
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[0], "FG_Wheel_NumberA2");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[1], "FG_Wheel_NumberA8");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[2], "FG_Wheel_NumberB3");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[3], "FG_Wheel_NumberB5");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[4], "FG_Wheel_NumberC10");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[5], "FG_Wheel_NumberC20");
      this.SetFGWheelSprite(this.pAEComps_FG_Wheel[6], "FG_Wheel_NumberC50");
      // Particle systems are loaded before the sprite loop clones or wraps them.
      this.pParticle_Anticipation = this.GetNewParticleSystem("Anticipation");
      this.pParticle_Bonus_AwardSparkle1 = this.GetNewParticleSystem("Bonus_AwardSparkle1");
      this.pParticle_Bonus_AwardSparkle2 = this.GetNewParticleSystem("Bonus_AwardSparkle2");
      this.pParticle_MoneyCollectSparkle = this.GetNewParticleSystem("MoneyCollectSparkle");
      this.pParticle_MoneyCollectSparkleStatic = this.GetNewParticleSystem("MoneyCollectSparkleStatic");
      this.pParticle_BG_Wheel_Transition = this.GetNewParticleSystem("BG_Wheel_Transition");
      this.pParticle_BigWin = this.GetNewParticleSystem("BG_BigWin");
      // Big-win and large-symbol sparkle systems are set to loop; the rest keep their loaded
      // settings.
      this.pParticle_BigWin.SetLoopFlag(true);
      this.pParticle_BG_Wheel_Sym_Particle = this.GetNewParticleSystem("BG_Wheel_SymLargeSparkle");
      this.pParticle_BG_Wheel_Sym_Particle.SetLoopFlag(true);
      this.pParticle_BG_MakeItRainThrow = this.GetNewParticleSystem("BG_MakeItRainThrow");
      // Throw entries use the plain MakeItRain names and are later wrapped by
      // pSprites_MakeItRainShower. The Reel entries below feed pSprites_MakeItRainDenoms.
      this.pParticles_MakeItRainThrow[0] = this.GetNewParticleSystem("BG_MakeItRain20");
      this.pParticles_MakeItRainThrow[1] = this.GetNewParticleSystem("BG_MakeItRain50");
      this.pParticles_MakeItRainThrow[2] = this.GetNewParticleSystem("BG_MakeItRain100");
      this.pParticles_MakeItRainThrow[3] = this.GetNewParticleSystem("BG_MakeItRain200");
      this.pParticles_MakeItRainThrow[4] = this.GetNewParticleSystem("BG_MakeItRain500");
      this.pParticles_MakeItRainThrow[5] = this.GetNewParticleSystem("BG_MakeItRainMix");
      this.pParticles_MakeItRain[0] = this.GetNewParticleSystem("BG_MakeItRain_Reel20");
      this.pParticles_MakeItRain[1] = this.GetNewParticleSystem("BG_MakeItRain_Reel50");
      this.pParticles_MakeItRain[2] = this.GetNewParticleSystem("BG_MakeItRain_Reel100");
      this.pParticles_MakeItRain[3] = this.GetNewParticleSystem("BG_MakeItRain_Reel200");
      this.pParticles_MakeItRain[4] = this.GetNewParticleSystem("BG_MakeItRain_Reel500");
      this.pParticles_MakeItRain[5] = this.GetNewParticleSystem("BG_MakeItRain_ReelMix");
      // Each font is the Font1 asset filtered by its glyph prefix; font sprites further down
      // depend on these.
      this.pFont_BonusMeterFont = this.GetPhantomFont("Font1", "BonusMeterFont_");
      this.pFont_MonopolyBlackFont = this.GetPhantomFont("Font1", "MonopolyBlackFont_");
      this.pFont_MoneyCollectMultiFont = this.GetPhantomFont("Font1", "BG_MoneyCollectMultiFont_");
      this.pFont_InfoText = this.GetPhantomFont("Font1", "FG_InfoFont_");
      this.pFont_BonusWheelSymFont = this.GetPhantomFont("Font1", "Bonus_Wheel_SymFont_");
      // Eight passes with nested guards. Pass 0 alone builds the one-off sprites. Passes 0–1, 0–2,
      // 0–4 and 0–5 fill the arrays of sizes 2, 3, 5 (twice over, with +5) and 6. Every pass adds
      // one pay chart. Raising the bound above 8 would overrun pAEComps_HelpPages and
      // pSprites_PayCharts.
      for (int index = 0; index < 8; ++index)
      {
        // Runs only on the first pass, so these sprites are created once.
        if (index < 1)
        {
          // These wrap the loaded compositions directly. Other sprites in this block wrap clones,
          // and the code keeps these two distinctions as written.
          this.pSprite_BG_Wheel_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_Wheel_PressToSpin_AECompData, this.pPoint_CENTER, 0.0f);
          this.pSprite_BG_Wheel_PressToSpin_Idle = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_Wheel_PressToSpin_Idle_AECompData, this.pPoint_CENTER, 0.0f);
          // Each InfoText sprite is centred on its own rectangle: 47 Last, 51 More, 49 FreeSpin,
          // 48 S, 50 With, 46 GO.
          this.pSprite_InfoText_Last = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_Last, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(47).Center(), 0.0f);
          this.pSprite_InfoText_More = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_More, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(51).Center(), 0.0f);
          this.pSprite_InfoText_FreeSpin = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_FreeSpin, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(49).Center(), 0.0f);
          this.pSprite_InfoText_S = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_S, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(48).Center(), 0.0f);
          this.pSprite_InfoText_With = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_With, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(50).Center(), 0.0f);
          this.pSprite_InfoText_GO = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_InfoText_GO, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(46).Center(), 0.0f);
          // Spin text starts empty, centred on rectangle 52, using the InfoText font.
          this.pSprite_BonusSpinText = PhantomSpriteFactory.CreateFontSprite(this.pFont_InfoText, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(52).Center(), 0.0f, string.Empty, 1f);
          // Picked-tile outro and press-to-spin each wrap a clone, so their sprites do not act on
          // the loaded composition field.
          this.pSprite_PickemTiles_Outro = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Pickem_Picked_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          this.pSprite_PickemBanner = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_FG_Pickem_Banner_AECompData, this.pPoint_CENTER, 0.0f);
          // The loop is set through the sprite's own composition, after the sprite has been
          // created.
          this.pSprite_PickemBanner.GetAEComp().SetLoopFlag(true);
          this.pSprite_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_PressToSpin.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          // The throw system is cloned twice so that the left and right throws each have their own
          // particle system.
          this.pSprite_MakeItRainThrow_Left = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_BG_MakeItRainThrow.Clone(), new PhantomPoint(), 1f, true, true);
          this.pSprite_MakeItRainThrow_Right = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_BG_MakeItRainThrow.Clone(), new PhantomPoint(), 1f, true, true);
          // Layers 4 and 5 of the composition take the left and right throws. This happens before
          // its sprite is created on the next lines.
          this.pAEComp_BG_MakeItRain_MrM_AECompData.ReplaceLayerWithPhantomSprite(4, this.pSprite_MakeItRainThrow_Left, false);
          this.pAEComp_BG_MakeItRain_MrM_AECompData.ReplaceLayerWithPhantomSprite(5, this.pSprite_MakeItRainThrow_Right, false);
          this.pAEComp_BG_MakeItRain_MrM_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
          // The character sprite wraps the composition whose layers were just replaced.
          this.pSprite_MakeItRain_MrM = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_MakeItRain_MrM_AECompData, this.pPoint_CENTER, 0.0f);
          this.pSprite_FS_Intro = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_FG_Intro_AECompData, this.pPoint_CENTER, 0.0f);
          this.pSprite_BigWin_Particle = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_BigWin, this.pPoint_CENTER, 0.0f, true, true);
          // Big-win meter and rays both centre on rectangle 77; the meter uses a clone.
          this.pSprite_BigWin_Left = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_BG_BigWinMeter_AECompData.Clone() as AnimatingAEComposition, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(77).Center(), 0.0f);
          this.pSprite_BigWinRays = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_BigWinRays, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(77).Center(), 0.0f);
          // Rays are scaled to 3 after creation.
          this.pSprite_BigWinRays.SetScale(3f);
          this.pSprite_BigWinFont = PhantomSpriteFactory.CreateFontSprite(this.pFont_BonusMeterFont, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(78).Center(), 0.0f, string.Empty, 1f);
          // The big-win text is centred on rectangle 78 and limited to that rectangle's width.
          this.pSprite_BigWinFont.SetDrawWithinWidth(this.pCoordLoader_MonopolyBigMoneyReel.GetRect(78).w);
          // All wheel sprites, including the large one and the overlay, centre on rectangle 38.
          this.pSprites_BG_Wheel[0] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_BG_Wheel_Spin_AECompData.Clone() as AnimatingAEComposition, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(38).Center(), 0.0f);
          this.pSprites_BG_Wheel[1] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_BG_Wheel_Spin2_AECompData.Clone() as AnimatingAEComposition, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(38).Center(), 0.0f);
          this.pSprite_BG_WheelLarge = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_Wheel_SpinLarge_AECompData, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(38).Center(), 0.0f);
          // Base and free anticipation each get a separate clone of one particle system.
          this.pSprite_Anticipation_Particle = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_Anticipation.Clone(), this.pPoint_CENTER, 1f, false, false);
          this.pSprite_FS_Anticipation_Particle = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_Anticipation.Clone(), this.pPoint_CENTER, 1f, false, false);
          // Each clone replaces layer 0 of its composition. Its loop and simultaneous animation
          // are set before the wrapping sprite is made below.
          this.pAEComp_Anticipation_AECompData.ReplaceLayerWithPhantomSprite(0, this.pSprite_Anticipation_Particle, false);
          this.pAEComp_Anticipation_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
          this.pAEComp_Anticipation_AECompData.SetLoopFlag(true);
          this.pAEComp_FG_Anticipation_AECompData.ReplaceLayerWithPhantomSprite(0, this.pSprite_FS_Anticipation_Particle, false);
          this.pAEComp_FG_Anticipation_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
          this.pAEComp_FG_Anticipation_AECompData.SetLoopFlag(true);
          // These two sprites and the background sprites pass 1f as the last factory argument,
          // where many others pass 0.
          this.pSprite_Anticipation = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_Anticipation_AECompData, this.pPoint_CENTER, 1f);
          this.pSprite_FS_Anticipation = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_FG_Anticipation_AECompData, this.pPoint_CENTER, 1f);
          // Overlay at rectangle 38, right curve at 75 and left curve at 76. The left curve is
          // flipped, and the overlay is scaled to 2.8 after creation.
          this.pSprite_BG_Wheel_Overlay = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_WheelOverlay, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(38).Center(), 0.0f);
          this.pSprite_BG_WheelCurve_Right = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_WheelCurve, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(75).Center(), 0.0f);
          this.pSprite_BG_WheelCurve_Left = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_WheelCurve, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(76).Center(), 0.0f);
          this.pSprite_BG_WheelCurve_Left.SetHorizontalFlip(true);
          this.pSprite_BG_Wheel_Overlay.SetScale(2.8f);
          // Background sprites wrap the loaded compositions directly.
          this.pSprite_BG_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_Bkg_AECompData, this.pPoint_CENTER, 1f);
          this.pSprite_FS_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_FG_Bkg_AECompData, this.pPoint_CENTER, 1f);
          this.pSprite_Bonus_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_Bonus_Bkg_AECompData, this.pPoint_CENTER, 0.0f);
          // The transition sprite wraps the loaded particle system, not a clone.
          this.pSprite_BG_Wheel_Transition = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_BG_Wheel_Transition, this.pPoint_CENTER, 0.0f, true, true);
          this.pSprite_BG_Wheel_Bkg = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComp_BG_Wheel_Bkg_AECompData, this.pPoint_CENTER, 0.0f);
          // The indicator wraps a clone.
          this.pSprite_BG_Wheel_Indicator = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_BG_Wheel_Indicator_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
        }
        // Two passes, for indexes 0 and 1.
        if (index < 2)
        {
          // Each pass creates its own sparkle clone and its own font sprite.
          this.pSprites_MoneyCollectSparkleStatic[index] = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_MoneyCollectSparkleStatic.Clone(), new PhantomPoint(), 1f, true, true);
          this.pSprites_WheelHitFont[index] = PhantomSpriteFactory.CreateFontSprite(this.pFont_MoneyCollectMultiFont, this.pPoint_CENTER, 1f, string.Empty, 1f);
          // The shared template is given this pass's sparkle on layer 2 and font on layer 1, and
          // only then cloned. The clone is therefore taken while this pass's sprites are attached.
          // Pass 0 is cloned before pass 1 rewires the template.
          this.pAEComp_BG_Wheel_MoneyMulti_AECompData.ReplaceLayerWithPhantomSprite(2, this.pSprites_MoneyCollectSparkleStatic[index], false);
          this.pAEComp_BG_Wheel_MoneyMulti_AECompData.ReplaceLayerWithPhantomSprite(1, this.pSprites_WheelHitFont[index], false);
          this.pAEComp_BG_Wheel_MoneyMulti_AECompData.SetAttachedLayersToAnimateSimultaneously(true);
          // Entry i is centred on rectangle 81+i, so entry 0 uses 81 and entry 1 uses 82.
          this.pSprites_BG_Wheel_MoneyMulti[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_BG_Wheel_MoneyMulti_AECompData.Clone() as AnimatingAEComposition, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(81 + index).Center(), 0.0f);
        }
        // Three passes, one per large wheel symbol.
        if (index < 3)
        {
          // This sprite is created again after the setup below, and the final value of entry i is
          // the one made after colour, clip and particle setup.
          this.pSprites_Wheel_Sym_Large[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComps_BG_Wheel_Symbols_Large[index], new PhantomPoint(), 1f);
          this.pSprites_Wheel_Sym_Large_Tops[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComps_BG_Wheel_Symbols_Large_Tops[index], new PhantomPoint(), 1f);
          // Looping, then a relative clip rectangle built from rectangle 79, then clipping
          // switched on.
          this.pAEComps_BG_Wheel_Symbols_Large[index].SetLoopFlag(true);
          this.pAEComps_BG_Wheel_Symbols_Large[index].CreateRelativeClipRect(this.pCoordLoader_MonopolyBigMoneyReel.GetRect(79));
          this.pAEComps_BG_Wheel_Symbols_Large[index].SetRelativeClipRect(true);
          // A separate sparkle clone per symbol.
          this.pSprites_BG_Wheel_Sym_Particle[index] = PhantomSpriteFactory.CreateParticleSprite(this.pParticle_BG_Wheel_Sym_Particle.Clone(), this.pPoint_CENTER, 1f, true, true);
          // Layers 1 to 4 take colour i; layer 0 is left as loaded, and layer 5 is replaced by the
          // sparkle sprite on the next line.
          for (int layer = 1; layer < 5; ++layer)
            this.pAEComps_BG_Wheel_Symbols_Large[index].SetColorForLayer(layer, this.pColors_BG_WheelSym[index]);
          // The sparkle goes into layer 5 after colouring. Simultaneous animation is switched on
          // before the sprite is rebuilt.
          this.pAEComps_BG_Wheel_Symbols_Large[index].ReplaceLayerWithPhantomSprite(5, this.pSprites_BG_Wheel_Sym_Particle[index], false);
          this.pAEComps_BG_Wheel_Symbols_Large[index].SetAttachedLayersToAnimateSimultaneously(true);
          this.pSprites_Wheel_Sym_Large[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComps_BG_Wheel_Symbols_Large[index], new PhantomPoint(), 1f);
        }
        // Five passes, one per small symbol.
        if (index < 5)
        {
          // Animated small symbols loop and clip to rectangle 81, the same rectangle used to
          // position the first money-multi sprite.
          this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].SetLoopFlag(true);
          this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].CreateRelativeClipRect(this.pCoordLoader_MonopolyBigMoneyReel.GetRect(81));
          this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].SetRelativeClipRect(true);
          // Symbol 0 is skipped. Symbols 1–4 take colour index-1, so symbol 3 gets
          // pColors_BG_WheelSym_Small[2] on layers 1–4.
          if (index > 0)
          {
            for (int layer = 1; layer < 5; ++layer)
              this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].SetColorForLayer(layer, this.pColors_BG_WheelSym_Small[index - 1]);
          }
          // Each pass makes two independent clones of the animated and the static symbol, stored
          // at index and index+5. Pass 4 writes entries 4 and 9.
          this.pSprites_Wheel_Sym_Anim[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].Clone() as AnimatingAEComposition, new PhantomPoint(), 1f);
          this.pSprites_Wheel_Sym_Anim[index + 5] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComps_BG_Wheel_Symbols_Small_Anim[index].Clone() as AnimatingAEComposition, new PhantomPoint(), 1f);
          this.pSprites_Wheel_Sym[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComps_BG_Wheel_Symbols_Small[index].Clone() as AnimatingAEComposition, new PhantomPoint(), 1f);
          this.pSprites_Wheel_Sym[index + 5] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComps_BG_Wheel_Symbols_Small[index].Clone() as AnimatingAEComposition, new PhantomPoint(), 1f);
          // One Go sprite per pass, each built from its own clone.
          this.pSprites_LandedGoSymbols[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Sym_Go_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          this.pSprites_MoneyGlow[index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_MoneyGlow, this.pPoint_CENTER, 0.0f);
          this.pSprites_MultiCashText[index] = PhantomSpriteFactory.CreateFontSprite(this.pFont_MoneyCollectMultiFont, new PhantomPoint(), 1f, string.Empty, 1f);
          // Multiplier text starts at fade level 0 with empty text.
          this.pSprites_MultiCashText[index].SetFadeLevel(0.0f);
          // Tile rectangles 53 to 57 are read here, before the intro and idle tiles are centred on
          // them.
          this.pRects_PickemTiles[index] = this.pCoordLoader_MonopolyBigMoneyReel.GetRect(53 + index);
          this.pSprites_PickemTiles_Intro[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Pick_Intro_AECompData.Clone() as AnimatingAEComposition, this.pRects_PickemTiles[index].Center(), 0.0f);
          this.pSprites_PickemTiles_Idle[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Pickem_Idle_AECompData.Clone() as AnimatingAEComposition, this.pRects_PickemTiles[index].Center(), 0.0f);
          // Only the idle tiles are set to loop; the intro tiles keep their loaded settings.
          this.pSprites_PickemTiles_Idle[index].GetAEComp().SetLoopFlag(true);
        }
        // Six passes match the six particle systems in each make-it-rain array.
        if (index < 6)
        {
          this.pSprites_MakeItRainDenoms[index] = PhantomSpriteFactory.CreateParticleSprite(this.pParticles_MakeItRain[index], this.pPoint_CENTER, 0.0f, true, true);
          this.pSprites_MakeItRainShower[index] = PhantomSpriteFactory.CreateParticleSprite(this.pParticles_MakeItRainThrow[index], this.pPoint_CENTER, 0.0f, true, true);
        }
        // Every pass wraps one help page: pass i uses page i and writes chart i.
        this.pSprites_PayCharts[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite(this.pAEComps_HelpPages[index], this.pPoint_CENTER, 1f);
      }
      // Allocates the shape of the cash grids for all eight bill slots before any cell is written.
      // Writing a cell in a slot whose arrays do not exist would throw.
      for (int index = 0; index < 8; ++index)
      {
        this.pSprites_CashSprites1[index] = new PhantomSprite[5][];
        this.pSprites_CashSprites2[index] = new PhantomSprite[5][];
        this.pSprites_PickemCash[index] = new PhantomSprite[4];
        this.pSprites_StraightCash[index] = new PhantomSprite[5][];
        // Five rows of four cells per bill slot.
        for (int subIndex = 0; subIndex < 5; ++subIndex)
        {
          this.pSprites_CashSprites1[index][subIndex] = new PhantomSprite[4];
          this.pSprites_CashSprites2[index][subIndex] = new PhantomSprite[4];
          this.pSprites_StraightCash[index][subIndex] = new PhantomSprite[4];
        }
      }
      // Here index is the grid row, not the bill slot. The bill slot is the first subscript
      // written out in each line below.
      for (int index = 0; index < 5; ++index)
      {
        this.pSprites_Sym_Money[index] = new PhantomSprite[4];
        this.pSprites_FG_Sym_Money[index] = new PhantomSprite[4];
        this.pSprites_FG_Sym_Money_Hit[index] = new PhantomSprite[4];
        this.pSprites_Sym_Money_Hit[index] = new PhantomSprite[4];
        // Each of the 20 row/column cells gets its own money-symbol clones and its own bill
        // sprites.
        for (int subIndex = 0; subIndex < 4; ++subIndex)
        {
          this.pSprites_Sym_Money[index][subIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_Sym_Money_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          this.pSprites_FG_Sym_Money[index][subIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Sym_Money_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          this.pSprites_Sym_Money_Hit[index][subIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_Sym_Money_Hit_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          this.pSprites_FG_Sym_Money_Hit[index][subIndex] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Sym_Money_Hit_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
          // Bill slots 0–4 and 6–7 are written; slot 5 is skipped in both cash sets.
          this.pSprites_CashSprites1[0][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_20, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[1][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_50, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[2][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_100, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[3][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_200, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[4][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_500, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[6][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_30, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites1[7][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_1000, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[0][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_20, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[1][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_50, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[2][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_100, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[3][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_200, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[4][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_500, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[6][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_30, this.pPoint_CENTER, 1f);
          this.pSprites_CashSprites2[7][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_1000, this.pPoint_CENTER, 1f);
          // Every straight-cash sprite uses the same 0.8455 scale. A new bill texture would need
          // the same call to match the others.
          this.pSprites_StraightCash[0][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_20_Collect, this.pPoint_CENTER, 1f);
          this.pSprites_StraightCash[0][index][subIndex].SetScale(0.8455f);
          this.pSprites_StraightCash[1][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_50_Collect, this.pPoint_CENTER, 1f);
          this.pSprites_StraightCash[1][index][subIndex].SetScale(0.8455f);
          this.pSprites_StraightCash[2][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_100_Collect, this.pPoint_CENTER, 1f);
          this.pSprites_StraightCash[2][index][subIndex].SetScale(0.8455f);
          this.pSprites_StraightCash[3][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_200_Collect, this.pPoint_CENTER, 1f);
          this.pSprites_StraightCash[3][index][subIndex].SetScale(0.8455f);
          this.pSprites_StraightCash[4][index][subIndex] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_500_Collect, this.pPoint_CENTER, 1f);
          this.pSprites_StraightCash[4][index][subIndex].SetScale(0.8455f);
          // There are no collect textures for slots 6 and 7, so those cells get empty
          // PhantomSprite objects.
          this.pSprites_StraightCash[6][index][subIndex] = new PhantomSprite();
          this.pSprites_StraightCash[7][index][subIndex] = new PhantomSprite();
        }
      }
      // Runs after the coordinate loader is assigned, which it reads.
      this.InitWheelTransInPoints();
      // Twenty paybox pairs, each with its own clones for the base and free games.
      for (int index = 0; index < 20; ++index)
      {
        this.pSprites_BG_Payboxes[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_Sym_PayBox_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
        this.pSprites_FG_Payboxes[index] = PhantomSpriteFactory.CreateAnimatingAECompSprite((object) this.pAEComp_FG_Sym_PayBox_AECompData.Clone() as AnimatingAEComposition, this.pPoint_CENTER, 0.0f);
      }
      // Four sprites per bill slot, indexes 0–3, matching the four-element arrays allocated above.
      // Slot 5 stays unfilled.
      for (int index = 0; index < 4; ++index)
      {
        this.pSprites_PickemCash[0][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_20, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[1][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_50, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[2][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_100, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[3][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_200, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[4][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_500, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[6][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_30, this.pPoint_CENTER, 1f);
        this.pSprites_PickemCash[7][index] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_1000, this.pPoint_CENTER, 1f);
      }
      // Grey sprites pass 0 as the last argument, where the full-colour pickem sprites pass 1f.
      this.pSprites_PickemCash_Grey[0] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_20_Grey, this.pPoint_CENTER, 0.0f);
      this.pSprites_PickemCash_Grey[1] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_50_Grey, this.pPoint_CENTER, 0.0f);
      this.pSprites_PickemCash_Grey[2] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_100_Grey, this.pPoint_CENTER, 0.0f);
      this.pSprites_PickemCash_Grey[3] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_200_Grey, this.pPoint_CENTER, 0.0f);
      this.pSprites_PickemCash_Grey[4] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_500_Grey, this.pPoint_CENTER, 0.0f);
      // Slot 5 holds an empty sprite so that the grey array lines up with the eight bill slots.
      this.pSprites_PickemCash_Grey[5] = new PhantomSprite();
      this.pSprites_PickemCash_Grey[6] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_30_Grey, this.pPoint_CENTER, 0.0f);
      this.pSprites_PickemCash_Grey[7] = PhantomSpriteFactory.CreateTextureSprite(this.pTexture_Cash_1000_Grey, this.pPoint_CENTER, 0.0f);
    }

    /// <summary>
    /// Fills five rows of wheel intro positions, with row r holding r+1 text rectangles and r+1
    /// cash centres. It appends to the lists, so a second call would add five more rows after the
    /// first five.
    /// </summary>
    private void InitWheelTransInPoints()
    {
      // Shared countdown for both rectangle series. It is incremented once per column, on the cash
      // line.
      int rectOffset = 0;
      // Trace: row 0 takes text 37 and cash 22. Row 1 takes 36, 35 and 21, 20. The series
      // continues until row 4 takes text 27 to 23 and cash 12 to 8. In total it uses text
      // rectangles 23–37 and cash rectangles 8–22.
      for (int row = 0; row < 5; ++row)
      {
        this.pPoints_WheelIntroText.Add(new List<PhantomRect>());
        this.pPoints_WheelIntroCash.Add(new List<PhantomPoint>());
        // Each column inserts at the front of its list. Since the indexes count down, each row
        // ends up in ascending order, for example row 1 becomes text [35, 36] and cash [20, 21].
        for (int column = 0; column <= row; ++column)
        {
          // The text rectangle reads rectOffset before the increment on the next line, so in each
          // column the text and cash indexes stay 15 apart.
          this.pPoints_WheelIntroText[row].Insert(0, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(37 - rectOffset));
          // The post-increment happens here, so the next column, in this row or the next, moves
          // both series down by one.
          this.pPoints_WheelIntroCash[row].Insert(0, this.pCoordLoader_MonopolyBigMoneyReel.GetRect(22 - rectOffset++).Center());
        }
      }
    }

    /// <summary>
    /// Lets outside code supply the dimmer after construction. The new sprite replaces the default
    /// empty object. A null argument throws NullReferenceException at the fade call.
    /// </summary>
    public void SetScreenDimmer(PhantomSprite dimmerSprite)
    {
      this.pSprite_ScreenDimmer = dimmerSprite;
      // The fade level is reset to 0 on every call, whatever state the supplied sprite had.
      this.pSprite_ScreenDimmer.SetFadeLevel(0.0f);
    }

    /// <summary>
    /// Puts a number texture on layer 1 of the given composition. InitializeAssets calls it once
    /// for each free-game wheel entry, after all of those entries exist.
    /// </summary>
    private void SetFGWheelSprite(AnimatingAEComposition comp, string TextureName)
    {
      // The texture is fetched by atlas name on each call and wrapped in a new sprite, so every
      // composition gets its own replacement sprite.
      comp.GetLayer(1).SetReplacementSprite(PhantomSpriteFactory.CreateTextureSprite(this.GetPhantomTextureFromJSON(TextureName), new PhantomPoint(), 1f));
    }
  }
}
