/*
 * Declares and fills the asset references for one slot theme: textures, tile maps and their frame
 * animations, fonts, particle systems, audio samples and a screen-coordinate loader.
 * InitAssetConfigs builds a single AssetConfig naming the bundle and every file in it to load.
 * InitializeAssets then looks those entries up by name and stores the results in public fields and
 * fixed-size arrays for other code to read. The names in the two methods must stay in step: each
 * sound is registered under an SND_ key and fetched by that same key, and the particle, font and
 * coordinate file names appear in both methods. Arrays built from named gem assets keep one order:
 * ruby, emerald, sapphire, diamond.
 */
using UnityEngine;

/// <summary>
/// Class containing all the references for preloaded Phantom assets specific to the
/// RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive theme.
/// </summary>
namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive
{
    /// <summary>
    /// Every member is public and read directly by other code. The lookup helpers called without
    /// qualification (GetPhantomTextureFromJSON, GetPhantomTileMap, GetPhantomFont,
    /// GetPhantomSample, GetNewParticleSystem, GetCoordLoader) and the assetConfigs list are
    /// inherited from AssetMap, since this class does not declare them. Fields declared without an
    /// initializer stay null until InitializeAssets assigns them. Code that reads the map before
    /// that point sees null in those fields and in the unfilled array slots.
    /// </summary>
    public class HydraSpinStreakProgressiveAssetMap : AssetMap
    {
        /// <summary>
        /// References for PhantomTextures
        /// </summary>
        public PhantomTexture pTexture_ReelFrame;
        /// <summary>
        /// Each plain texture field takes the result of GetPhantomTextureFromJSON for one atlas
        /// entry. The entry name does not always match the field name, so check InitializeAssets
        /// before renaming or re-pointing a field.
        /// </summary>
        public PhantomTexture pTexture_DashPanel;
        public PhantomTexture pTexture_CreditsMeter;
        public PhantomTexture pTexture_WinMeter;
        public PhantomTexture pTexture_TotalBetMeter;
		/// <summary>
		/// The gift box panel and info textures come from the "GiftBoxPanel" and "GiftBoxInfo_01"
		/// entries. The cash and win meters below them are filled from "BonusCreditsMeter" and
		/// "BonusWinMeter", not from entries named after the fields.
		/// </summary>
		public PhantomTexture pTexture_GiftBoxPanel;
        public PhantomTexture pTexture_GiftBoxInfo_01;
        public PhantomTexture pTexture_GiftBoxCashMeter;
        public PhantomTexture pTexture_GiftBoxWinMeter;
        public PhantomTexture pTexture_AdditionalFS;
        /// <summary>
        /// Filled from the "ProgressiveStreaks" entry. pTexture_ProgressiveStreakLogo is looked up
        /// with that same entry name further down, in a separate call.
        /// </summary>
        public PhantomTexture pTexture_ProgressiveStreakWords;
        public PhantomTexture pTexture_BarFrame;
        public PhantomTexture pTexture_FlashBarStatic;
        /// <summary>
        /// Loaded from the atlas entry "FlashBarWhiteL", not from a name containing "Corner".
        /// </summary>
        public PhantomTexture pTexture_FlashBarWhiteCorner;
        public PhantomTexture pTexture_GemPickemBackground;
        public PhantomTexture pTexture_PlusProgressiveAward;
        /// <summary>
        /// Loaded from "CreditsWonPanel". It is the first asset that InitializeAssets assigns,
        /// before any tile map is built.
        /// </summary>
        public PhantomTexture pTexture_CreditsWonThisSpin;
        /// <summary>
        /// Loaded from "FSRemaining" in the second texture block of InitializeAssets. The first
        /// texture block does not assign it.
        /// </summary>
        public PhantomTexture pTexture_FSLeftMeter;

        /// <summary>
        /// References for PhantomTileMaps
        /// </summary>
        public PhantomTileMap pTileMap_StreakMeter;
        /// <summary>
        /// Built from the eight names WinBox_01 to WinBox_08, so valid frame indices run from 0 to
        /// 7.
        /// </summary>
        public PhantomTileMap pTileMap_WinBox;
        /// <summary>
        /// Built from the eleven names WinBoxAnim_01 to WinBoxAnim_11. The atlas prefix is
        /// WinBoxAnim, not WinBoxSparks.
        /// </summary>
        public PhantomTileMap pTileMap_WinBoxSparks;
        /// <summary>
        /// Assigned from the four names Flare_01 to Flare_04. Those names come out of the streak
        /// meter loop, not from a loop of their own.
        /// </summary>
        public PhantomTileMap pTileMap_StarburstBackground;
        /// <summary>
        /// Built from FlashBarFlames_01 to FlashBarFlames_23, which gives 23 frames with indices 0
        /// to 22.
        /// </summary>
        public PhantomTileMap pTileMap_FlameBar;
        /// <summary>
        /// Built from the sixteen names GemBox_01 to GemBox_16. No animation is created for it
        /// here.
        /// </summary>
        public PhantomTileMap pTileMap_GemBox;
        /// <summary>
        /// Built from the four literal names Streak_01, Streak_02, Streaks_01, Streaks_02, in that
        /// order. Frame index 2 is therefore Streaks_01.
        /// </summary>
        public PhantomTileMap pTileMap_Streaks;
        /// <summary>
        /// Built from SelectAGem_01 to SelectAGem_03. The loop's length is 3, so the zero-padded
        /// branch covers every entry.
        /// </summary>
        public PhantomTileMap pTileMap_SelectAGem;
        /// <summary>
        /// The four burst maps each have seven frames, from _01 to _07, and feed the animators in
        /// pAnimTileMap_GemBurstAnims.
        /// </summary>
        public PhantomTileMap pTileMap_GemBurstRuby;
        public PhantomTileMap pTileMap_GemBurstEmerald;
        public PhantomTileMap pTileMap_GemBurstSapphire;
        public PhantomTileMap pTileMap_GemBurstDiamond;
        /// <summary>
        /// The four spin maps each have sixteen frames, from _01 to _16. Names from _10 onward are
        /// built without the extra zero.
        /// </summary>
        public PhantomTileMap pTileMap_GemSpinRuby;
        public PhantomTileMap pTileMap_GemSpinEmerald;
        public PhantomTileMap pTileMap_GemSpinSapphire;
        public PhantomTileMap pTileMap_GemSpinDiamond;
        /// <summary>
        /// The four zoom maps each have eight frames, from _01 to _08. All of them take the "_0"
        /// prefix.
        /// </summary>
        public PhantomTileMap pTileMap_GemZoomRuby;
        public PhantomTileMap pTileMap_GemZoomEmerald;
        public PhantomTileMap pTileMap_GemZoomSapphire;
        public PhantomTileMap pTileMap_GemZoomDiamond;

        /// <summary>
        /// Built from ProgressiveWinPanel_01 to ProgressiveWinPanel_04, the literal list held in
        /// streaksBigDigits.
        /// </summary>
        public PhantomTileMap pTileMap_StreaksUntilGraphic;
        
        /// <summary>
        /// References for PhantomAnimatingTileMaps
        /// </summary>
        public AnimatingTileMap pAnim_WinBox;
        /// <summary>
        /// The animating tile maps wrap the tile maps above. Each one is created in
        /// InitializeAssets after its tile map has been assigned, because the constructor receives
        /// the tile map reference at that point.
        /// </summary>
        public AnimatingTileMap pAnim_WinBoxSparks;
        /// <summary>
        /// Wraps pTileMap_FlameBar, whose last frame index is 22. That is the upper bound passed to
        /// its constructor.
        /// </summary>
        public AnimatingTileMap pAnim_FlameBar;
        /// <summary>
        /// Wraps the 43-frame streak meter map. It is given the range 21 to 42, the upper half of
        /// the frames, rather than starting at frame 0.
        /// </summary>
        public AnimatingTileMap pAnim_StreakMeter;

        /// <summary>
        /// Each burst animator gets its own field and is also stored in pAnimTileMap_GemBurstAnims.
        /// The array and the field hold the same reference, so state changed through one is visible
        /// through the other.
        /// </summary>
        public AnimatingTileMap pAnimTileMap_GemBurstRuby;
        public AnimatingTileMap pAnimTileMap_GemBurstEmerald;
        public AnimatingTileMap pAnimTileMap_GemBurstSapphire;
        public AnimatingTileMap pAnimTileMap_GemBurstDiamond;
        /// <summary>
        /// Null until InitializeAssets allocates it with four slots: 0 ruby, 1 emerald, 2 sapphire,
        /// 3 diamond.
        /// </summary>
        public AnimatingTileMap [] pAnimTileMap_GemBurstAnims;

        public AnimatingTileMap pAnimTileMap_GemSpinRuby;
        public AnimatingTileMap pAnimTileMap_GemSpinEmerald;
        public AnimatingTileMap pAnimTileMap_GemSpinSapphire;
        public AnimatingTileMap pAnimTileMap_GemSpinDiamond;
        /// <summary>
        /// Allocated in InitializeAssets with four slots in the same gem order as the burst array,
        /// holding the same objects as the four spin fields above.
        /// </summary>
        public AnimatingTileMap [] pAnimTileMap_GemSpinAnims;

        public AnimatingTileMap pAnimTileMap_GemZoomRuby;
        public AnimatingTileMap pAnimTileMap_GemZoomEmerald;
        public AnimatingTileMap pAnimTileMap_GemZoomSapphire;
        public AnimatingTileMap pAnimTileMap_GemZoomDiamond;
        /// <summary>
        /// Allocated in InitializeAssets with four slots in the ruby, emerald, sapphire, diamond
        /// order. The slots point at the four zoom fields.
        /// </summary>
        public AnimatingTileMap [] pAnimTileMap_GemZoomAnims;

        /// <summary>
        /// References for Big Win logos
        /// </summary>
        public PhantomTexture pTexture_ProgressiveStreakLogo;
        /// <summary>
        /// Loaded from the "IsWorth" entry in the second texture block of InitializeAssets.
        /// </summary>
        public PhantomTexture pTexture_IsWorth;
        /// <summary>
        /// The panel comes from "BigWinPanel" and the graphic below it from "BigWinText". Both are
        /// assigned near the end of the texture setup.
        /// </summary>
        public PhantomTexture pTexture_BigWin_Panel;
        public PhantomTexture pTexture_BigWin_Graphic;

        /// <summary>
        /// References for PhantomAnimatingTileMaps
        /// </summary>
        public AnimatingTileMap pAnimTileMap_StarburstBackground;

        /// <summary>
        /// References for PhantomParticleSystems
        /// </summary>
        public NewPhantomParticleSystem pParticle_BigWin;
        /// <summary>
        /// The four gem particle systems are also placed into pParticles_Gems. Slot 0 is ruby, 1
        /// emerald, 2 sapphire, 3 diamond, and each slot refers to the same object as its field.
        /// </summary>
        public NewPhantomParticleSystem pParticle_Ruby;
        public NewPhantomParticleSystem pParticle_Emerald;
        public NewPhantomParticleSystem pParticle_Sapphire;
        public NewPhantomParticleSystem pParticle_Diamond;

        /// <summary>
        /// References for PhantomFonts
        /// </summary>
        public PhantomFont pFont_BaseMeterFont;
        /// <summary>
        /// Each font is read from one of the two JSON files registered in InitAssetConfigs, using a
        /// name prefix ending in an underscore. PickMedalCreditFont, its grey variant and TallyFont
        /// come from "FontTwo1"; every other font comes from "FontOne1".
        /// </summary>
        public PhantomFont pFont_BaseWinMeterFont;
        public PhantomFont pFont_BigWinFont;
        public PhantomFont pFont_BonusMeterFont;
        public PhantomFont pFont_GemsFont;
        public PhantomFont pFont_GiftBoxFont;
        /// <summary>
        /// The grey fonts use the same file as their coloured partner. Their prefix differs only by
        /// "Grey" placed before the underscore.
        /// </summary>
        public PhantomFont pFont_GiftBoxFontGrey;
        public PhantomFont pFont_MessageBarFont;
        public PhantomFont pFont_PickMedalCreditFont;
        public PhantomFont pFont_PickMedalCreditFontGrey;
        public PhantomFont pFont_StreakMeterFont;
        public PhantomFont pFont_TallyFont;
        public PhantomFont pFont_GemCreditsFont;
        public PhantomFont pFont_GemCreditsFontGrey;

        /// <summary>
        /// References for CoordLoader objects
        /// </summary>
        public CoordLoader coordLoader_SSP;

        /// <summary>
        /// References for the other textures
        /// </summary>
        public PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[4];
        /// <summary>
        /// The three navigation arrays hold four slots each. All four slots of each array are
        /// loaded from one entry ("BackButton", "ReturnToGameButton" or "NextButton"), passing the
        /// 1280 by 720 display size.
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
        public PhantomTexture[] pTexture_PaychartNavigationButtons_Next = new PhantomTexture[4];
        /// <summary>
        /// Slot order is 0 ruby, 1 emerald, 2 sapphire, 3 diamond, taken from entries named
        /// RubyBackground through DiamondBackground.
        /// </summary>
        public PhantomTexture[] pTextures_GemBG = new PhantomTexture[4];
        /// <summary>
        /// Filled from PanelPopUp_01 to PanelPopUp_04. Slot k holds entry number k+1.
        /// </summary>
        public PhantomTexture[] pTextures_PanelPopUp = new PhantomTexture[4];
        /// <summary>
        /// Filled from GemAwardedText_01 to GemAwardedText_04. Slot k holds entry number k+1.
        /// </summary>
        public PhantomTexture[] pTextures_GemAwardedText = new PhantomTexture[4];
        /// <summary>
        /// Filled from PanelPopUpText_01 to PanelPopUpText_04. The field name does not match the
        /// entry prefix.
        /// </summary>
        public PhantomTexture[] pTexture_GemNames = new PhantomTexture[4];

        /// <summary>
        /// References for the TileMaps that animate gems
        /// </summary>
        public PhantomTileMap[] pTileMap_GemWon = new PhantomTileMap[4];
        /// <summary>
        /// Each slot wraps the matching pTileMap_GemWon slot, which holds 30 frames in the order
        /// ruby, emerald, sapphire, diamond. The animators use the frame range 5 to 29.
        /// </summary>
        public AnimatingTileMap[] pAnim_GemWon = new AnimatingTileMap[4];

        /// <summary>
        /// References for particle systems that are used for the end of gem pick feature animation
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_Gems = new NewPhantomParticleSystem[4];

        /// <summary>
        /// References for sounds
        /// </summary>
        public PhantomSample pSample_BANGUP_END_OVERLAY = new PhantomSample();
        /// <summary>
        /// The initializers create empty PhantomSample objects so the fields are not null before
        /// loading. InitializeAssets replaces every one with the result of GetPhantomSample.
        /// </summary>
        public PhantomSample pSample_Bangup0 = new PhantomSample();
        /// <summary>
        /// Bangup0 and its stinger are loaded like the others, but the pSamples_BangUps and
        /// pSamples_Stingers arrays do not include them. They can be reached only through these two
        /// fields.
        /// </summary>
        public PhantomSample pSample_Bangup0_stinger = new PhantomSample();
        public PhantomSample pSample_Bangup1 = new PhantomSample();
        public PhantomSample pSample_Bangup1_stinger = new PhantomSample();
        public PhantomSample pSample_Bangup2 = new PhantomSample();
        public PhantomSample pSample_Bangup2_stinger = new PhantomSample();
        public PhantomSample pSample_Bangup3 = new PhantomSample();
        public PhantomSample pSample_Bangup3_stinger = new PhantomSample();
        public PhantomSample pSample_Bangup4 = new PhantomSample();
        public PhantomSample pSample_Bangup4_stinger = new PhantomSample();
        public PhantomSample pSample_BIG_WIN = new PhantomSample();
        public PhantomSample pSample_BIG_WIN_MUSIC_LOOP = new PhantomSample();
        /// <summary>
        /// The six BONUS_TRIG samples make up the first six slots of pSamples_BonusLands. The last
        /// one also fills every remaining slot of that array.
        /// </summary>
        public PhantomSample pSample_BONUS_TRIG_1 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG_2 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG_3 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG_4 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG_5 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG_6 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIGGERED = new PhantomSample();
        public PhantomSample pSample_DH_BONUS_REVEAL = new PhantomSample();
        /// <summary>
        /// The en_US samples are registered and fetched under names that keep the en_US prefix, so
        /// the field, the SND_ key and the asset name all carry it.
        /// </summary>
        public PhantomSample pSample_en_US_ALL_SYMBOLS_HELD = new PhantomSample();
        public PhantomSample pSample_en_US_DIAMOND_CROWDV7 = new PhantomSample();
        public PhantomSample pSample_en_US_DIAMOND_PROGRESSIVE_AWARDED = new PhantomSample();
        public PhantomSample pSample_en_US_EMERALD_CROWDV7 = new PhantomSample();
        public PhantomSample pSample_en_US_EMERALD_JACKPOT_AWARDED = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_DIAMOND = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_EMERALD = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_RUBY = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_SAPPHIRE = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_GEM_MORE_CREDITS_1 = new PhantomSample();
        public PhantomSample pSample_en_US_PICK_GEM_MORE_CREDITS_2 = new PhantomSample();
        public PhantomSample pSample_en_US_RUBY_CROWDV7 = new PhantomSample();
        public PhantomSample pSample_en_US_RUBY_JACKPOT_AWARDED = new PhantomSample();
        public PhantomSample pSample_en_US_SAPPHIRE_CROWDV7 = new PhantomSample();
        public PhantomSample pSample_en_US_SAPPHIRE_PROGRESSIVE_AWARDED = new PhantomSample();
        public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1 = new PhantomSample();
        public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2 = new PhantomSample();
        public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET = new PhantomSample();
        public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE = new PhantomSample();
        public PhantomSample pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET = new PhantomSample();
        public PhantomSample pSample_FLAME = new PhantomSample();
        public PhantomSample pSample_FS_REEL_3_ANIM = new PhantomSample();
        public PhantomSample pSample_GIFT_BOX_PICKING_LOOP = new PhantomSample();
        public PhantomSample pSample_INCREASE_1 = new PhantomSample();
        public PhantomSample pSample_INCREASE_2 = new PhantomSample();
        public PhantomSample pSample_INCREASE_3 = new PhantomSample();
        public PhantomSample pSample_INCREASE_4 = new PhantomSample();
        public PhantomSample pSample_INCREASE_5 = new PhantomSample();
        public PhantomSample pSample_INCREASE_6 = new PhantomSample();
        public PhantomSample pSample_INCREASE_7 = new PhantomSample();
        public PhantomSample pSample_INCREASE_8 = new PhantomSample();
        public PhantomSample pSample_JackpotFlash = new PhantomSample();
        public PhantomSample pSample_NEW_NORVATIX_1 = new PhantomSample();
        public PhantomSample pSample_NEW_NORVATIX_2 = new PhantomSample();
        public PhantomSample pSample_NEW_NORVATIX_3 = new PhantomSample();
        public PhantomSample pSample_RespinGlow = new PhantomSample();
        public PhantomSample pSample_SpinStreak = new PhantomSample();
        /// <summary>
        /// The symbol-land fields are declared in text order (1, 10 to 18, then 2 to 9).
        /// pSamples_SymbolLands reorders them numerically, so slot k holds SS_SYMBOL_LANDS_(k+1).
        /// </summary>
        public PhantomSample pSample_SS_SYMBOL_LANDS_1 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_10 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_11 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_12 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_13 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_14 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_15 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_16 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_17 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_18 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_2 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_3 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_4 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_5 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_6 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_7 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_8 = new PhantomSample();
        public PhantomSample pSample_SS_SYMBOL_LANDS_9 = new PhantomSample();
        /// <summary>
        /// The SSP samples follow the same pattern as the rest: field pSample_X, key SND_X, asset
        /// name X.
        /// </summary>
        public PhantomSample pSample_SSP_BAR_4 = new PhantomSample();
        public PhantomSample pSample_SSP_BAR_RUBY = new PhantomSample();
        public PhantomSample pSample_SSP_CROWD_RESPONSE_1 = new PhantomSample();
        public PhantomSample pSample_SSP_CROWD_RESPONSE_2 = new PhantomSample();
        public PhantomSample pSample_SSP_CROWD_RESPONSE_3 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_BOUNCE_1 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_BOUNCE_2 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_BOUNCE_3 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_BOUNCE_4 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_BOUNCE_5 = new PhantomSample();
        public PhantomSample pSample_SSP_GEM_CASCADE = new PhantomSample();
        public PhantomSample pSample_SSP_GIFT_BOX_OVERLAY = new PhantomSample();
        public PhantomSample pSample_SSP_GIFT_BOX_PICK = new PhantomSample();
        public PhantomSample pSample_SSP_GIFT_BOX_PICKING_LOOP = new PhantomSample();
        public PhantomSample pSample_SSP_GIFT_BOX_TRIGGERED = new PhantomSample();
        public PhantomSample pSample_SSP_GROOVE = new PhantomSample();
        public PhantomSample pSample_SSP_MOVE_DOWN = new PhantomSample();
        public PhantomSample pSample_SSP_PICK_CREDITS = new PhantomSample();
        public PhantomSample pSample_SSP_PICK_PROGRESSIVE = new PhantomSample();
        public PhantomSample pSample_SSP_PICKING_LOOP = new PhantomSample();
        public PhantomSample pSample_SSP_RespinGlow = new PhantomSample();
        public PhantomSample pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX = new PhantomSample();
        public PhantomSample pSample_SunExplosion = new PhantomSample();
        /// <summary>
        /// Three entries, one per NEW_NORVATIX sample, in the order 1, 2, 3.
        /// </summary>
        public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[3];
        /// <summary>
        /// Five slots of bang-up loops: slots 0 and 1 both hold Bangup1, and slots 2 to 4 hold
        /// Bangup2 to Bangup4.
        /// </summary>
        public PhantomSample[] pSamples_BangUps = new PhantomSample[5];
        /// <summary>
        /// Parallel to pSamples_BangUps, with the same index: slots 0 and 1 hold the Bangup1
        /// stinger, and slot n for n from 2 to 4 holds the Bangup n stinger.
        /// </summary>
        public PhantomSample[] pSamples_Stingers = new PhantomSample[5];
        /// <summary>
        /// Eighteen slots, one for each SS_SYMBOL_LANDS sample, in numeric order.
        /// </summary>
        public PhantomSample[] pSamples_SymbolLands = new PhantomSample[18];
        /// <summary>
        /// Fifteen slots: slots 0 to 5 hold BONUS_TRIG_1 to BONUS_TRIG_6, and slots 6 to 14 repeat
        /// BONUS_TRIG_6.
        /// </summary>
        public PhantomSample[] pSamples_BonusLands = new PhantomSample[15];


        /*
         * HydraSpinStreakProgressiveAssetMap.Constructor()
         * Arguments: Atlas class for referencing the atlas being loaded.
         * Return value: None.
         */
        public HydraSpinStreakProgressiveAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /*
         * HydraSpinStreakProgressiveAssetMap.InitAssetConfigs()
         * Arguments: None.
         * Return value: None.
         */
        protected override void InitAssetConfigs()
        {
            //First asset config
            AssetConfig config = new AssetConfig("HydraSpinStreakProgressive.unity3d");

            //A bunch of atlas text files.
            for (int i = 1; i <= 15; ++i) {
                // Registers AlphaAssets1 to AlphaAssets15. i.ToString() adds no zero padding, so
                // the tenth name is "AlphaAssets10", not "AlphaAssets010".
                config.AddFileToLoad(new JsonAssetData("AlphaAssets" + i.ToString()));
            }
            // Registers NonAlphaAssets1 to NonAlphaAssets4. The loop bound must match the number
            // of such files in the bundle.
            for (int i = 1; i <= 4; ++i) {
                // Every JSON data file is added to the same config object. The single
                // assetConfigs.Add at the end is what makes them part of the load.
                config.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + i.ToString()));
            }

            //Also import some addition data so we don't have to explicitly declare all the names of all the fonts we use in particular.
            config.AddFileToLoad(new JsonAssetData("SapphireSpin1"));
            // "FontOne1" and "FontTwo1" are the exact first arguments given to GetPhantomFont in
            // InitializeAssets. Renaming either file here requires changing every font lookup that
            // uses it.
            config.AddFileToLoad(new JsonAssetData("FontOne1"));
            config.AddFileToLoad(new JsonAssetData("FontTwo1"));

            //Parse in the particles
            config.AddFileToLoad(new WrappedAssetData("BigWin", typeof(NewPhantomParticleSystem)));
            // The five particle names here match the strings passed to GetNewParticleSystem later,
            // and each is wrapped with the NewPhantomParticleSystem type.
            config.AddFileToLoad(new WrappedAssetData("Ruby", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("Emerald", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("Sapphire", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("Diamond", typeof(NewPhantomParticleSystem)));
            
            //Import sounds
            config.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
            // Each sound is registered with a key of "SND_" plus its asset name, followed by the
            // asset name and AssetType.Audio. GetPhantomSample later looks up the key form, so
            // adding a sound means adding an entry here and a matching lookup in InitializeAssets.
            config.AddFileToLoad(new AssetData("SND_Bangup0", "Bangup0", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup0_stinger", "Bangup0_stinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup1", "Bangup1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup1_stinger", "Bangup1_stinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup2", "Bangup2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup2_stinger", "Bangup2_stinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup3", "Bangup3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup3_stinger", "Bangup3_stinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup4", "Bangup4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Bangup4_stinger", "Bangup4_stinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BIG_WIN", "BIG_WIN", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BIG_WIN_MUSIC_LOOP", "BIG_WIN_MUSIC_LOOP", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_1", "BONUS_TRIG_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_2", "BONUS_TRIG_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_3", "BONUS_TRIG_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_4", "BONUS_TRIG_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_5", "BONUS_TRIG_5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG_6", "BONUS_TRIG_6", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGERED", "BONUS_TRIGGERED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_DH_BONUS_REVEAL", "DH_BONUS_REVEAL", AssetType.Audio));
            // The en_US voice entries follow the same rule: the key is the asset name with "SND_"
            // in front.
            config.AddFileToLoad(new AssetData("SND_en_US_ALL_SYMBOLS_HELD", "en_US_ALL_SYMBOLS_HELD", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_DIAMOND_CROWDV7", "en_US_DIAMOND_CROWDV7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_DIAMOND_PROGRESSIVE_AWARDED", "en_US_DIAMOND_PROGRESSIVE_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_EMERALD_CROWDV7", "en_US_EMERALD_CROWDV7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_EMERALD_JACKPOT_AWARDED", "en_US_EMERALD_JACKPOT_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_DIAMOND", "en_US_PICK_A_GEM_DIAMOND", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_EMERALD", "en_US_PICK_A_GEM_EMERALD", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_RUBY", "en_US_PICK_A_GEM_RUBY", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET", "en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_SAPPHIRE", "en_US_PICK_A_GEM_SAPPHIRE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET", "en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_GEM_MORE_CREDITS_1", "en_US_PICK_GEM_MORE_CREDITS_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_PICK_GEM_MORE_CREDITS_2", "en_US_PICK_GEM_MORE_CREDITS_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_RUBY_CROWDV7", "en_US_RUBY_CROWDV7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_RUBY_JACKPOT_AWARDED", "en_US_RUBY_JACKPOT_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SAPPHIRE_CROWDV7", "en_US_SAPPHIRE_CROWDV7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SAPPHIRE_PROGRESSIVE_AWARDED", "en_US_SAPPHIRE_PROGRESSIVE_AWARDED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET", "en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE", "en_US_SELECT_A_GIFT_BOX_SAPPHIRE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET", "en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FLAME", "FLAME", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_FS_REEL_3_ANIM", "FS_REEL_3_ANIM", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_GIFT_BOX_PICKING_LOOP", "GIFT_BOX_PICKING_LOOP", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_1", "INCREASE_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_2", "INCREASE_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_3", "INCREASE_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_4", "INCREASE_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_5", "INCREASE_5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_6", "INCREASE_6", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_7", "INCREASE_7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_INCREASE_8", "INCREASE_8", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_JackpotFlash", "JackpotFlash", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_NEW_NORVATIX_1", "NEW_NORVATIX_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_NEW_NORVATIX_2", "NEW_NORVATIX_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_NEW_NORVATIX_3", "NEW_NORVATIX_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_RespinGlow", "RespinGlow", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SpinStreak", "SpinStreak", AssetType.Audio));
            // The symbol-land entries are listed in text order (1, 10 to 18, then 2 to 9). Order
            // in this list does not affect the numeric mapping built later in
            // pSamples_SymbolLands.
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_1", "SS_SYMBOL_LANDS_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_10", "SS_SYMBOL_LANDS_10", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_11", "SS_SYMBOL_LANDS_11", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_12", "SS_SYMBOL_LANDS_12", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_13", "SS_SYMBOL_LANDS_13", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_14", "SS_SYMBOL_LANDS_14", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_15", "SS_SYMBOL_LANDS_15", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_16", "SS_SYMBOL_LANDS_16", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_17", "SS_SYMBOL_LANDS_17", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_18", "SS_SYMBOL_LANDS_18", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_2", "SS_SYMBOL_LANDS_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_3", "SS_SYMBOL_LANDS_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_4", "SS_SYMBOL_LANDS_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_5", "SS_SYMBOL_LANDS_5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_6", "SS_SYMBOL_LANDS_6", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_7", "SS_SYMBOL_LANDS_7", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_8", "SS_SYMBOL_LANDS_8", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SS_SYMBOL_LANDS_9", "SS_SYMBOL_LANDS_9", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_BAR_4", "SSP_BAR_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_BAR_RUBY", "SSP_BAR_RUBY", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_1", "SSP_CROWD_RESPONSE_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_2", "SSP_CROWD_RESPONSE_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_CROWD_RESPONSE_3", "SSP_CROWD_RESPONSE_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_1", "SSP_GEM_BOUNCE_1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_2", "SSP_GEM_BOUNCE_2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_3", "SSP_GEM_BOUNCE_3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_4", "SSP_GEM_BOUNCE_4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_BOUNCE_5", "SSP_GEM_BOUNCE_5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GEM_CASCADE", "SSP_GEM_CASCADE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_OVERLAY", "SSP_GIFT_BOX_OVERLAY", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_PICK", "SSP_GIFT_BOX_PICK", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_PICKING_LOOP", "SSP_GIFT_BOX_PICKING_LOOP", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GIFT_BOX_TRIGGERED", "SSP_GIFT_BOX_TRIGGERED", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_GROOVE", "SSP_GROOVE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_MOVE_DOWN", "SSP_MOVE_DOWN", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_PICK_CREDITS", "SSP_PICK_CREDITS", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_PICK_PROGRESSIVE", "SSP_PICK_PROGRESSIVE", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_PICKING_LOOP", "SSP_PICKING_LOOP", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_RespinGlow", "SSP_RespinGlow", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SSP_RESPINS_LOOP_AFTER_GIFT_BOX", "SSP_RESPINS_LOOP_AFTER_GIFT_BOX", AssetType.Audio));
            // The last audio entry. The coordinate text asset registered next uses the
            // two-argument AssetData form without a separate key, and its name is what
            // GetCoordLoader receives.
            config.AddFileToLoad(new AssetData("SND_SunExplosion", "SunExplosion", AssetType.Audio));

            //Also import the Coordloaders
            config.AddFileToLoad(new AssetData("HydraSpinStreakProgressiveUnity_ScreenCoords", AssetType.Text));


            //Actually add the config.
            assetConfigs.Add(config);
        }

        /*
         * HydraSpinStreakProgressiveAssetMap.InitializeAssets()
         * Arguments: None.
         * Return value: None.
         */
        protected override void InitializeAssets()
        {
            //Loop index used to build the names of the atlas entries
            int i;

            //Width and height that the assets were set in
            int displayWidth = 1280;
            // Together with displayWidth, this 1280 by 720 size is passed only to the paychart
            // navigation button lookups. No other texture receives it.
            int displayHeight = 720;

            //Several arrays to help us with accessing the right file paths
            string[] streakMeterDigits = new string[43];
            // Each name array's length is the frame count of the tile map built from it, and the
            // fill loops below rely on these lengths for their bounds.
            string[] winBoxDigits = new string[8];
            string[] winBoxSparkDigits = new string[11];
            // Only 23 long, although it is filled inside the 43-step streak meter loop. The loop
            // writes to it only while i is below 23.
            string[] streakDigits = new string[23];
            string[] gemBoxDigits = new string[16];
            string[] gemBurstRubyDigits = new string[7];
            string[] gemBurstEmeraldDigits = new string[7];
            string[] gemBurstSapphireDigits = new string[7];
            string[] gemBurstDiamondDigits = new string[7];
            string[] gemZoomRubyDigits = new string[8];
            string[] gemZoomEmeraldDigits = new string[8];
            string[] gemZoomSapphireDigits = new string[8];
            string[] gemZoomDiamondDigits = new string[8];
            string[] gemSpinRubyDigits = new string[16];
            string[] gemSpinEmeraldDigits = new string[16];
            string[] gemSpinSapphireDigits = new string[16];
            string[] gemSpinDiamondDigits = new string[16];
            // Three entries, so only the zero-padded branch of its loop ever runs.
            string[] gemSectionBackgroundDigits = new string[3];
            // Each gem-won array holds 30 names, from _01 to _30. The animators for these maps use
            // frames 5 to 29.
            string[] gemWonRubyDigits = new string[30];
            string[] gemWonEmeraldDigits = new string[30];
            string[] gemWonSapphireDigits = new string[30];
            string[] gemWonDiamondDigits = new string[30];
            // Literal list for pTileMap_StreaksUntilGraphic, used as written without any loop.
            string[] streaksBigDigits = new string[] { "ProgressiveWinPanel_01", "ProgressiveWinPanel_02", "ProgressiveWinPanel_03", "ProgressiveWinPanel_04" };
            // Literal list for pTileMap_Streaks. The mixed Streak_/Streaks_ prefixes are the atlas
            // names as used.
            string[] streaksSmallDigits = new string[] { "Streak_01", "Streak_02", "Streaks_01", "Streaks_02" };

            //Populate the gem won digits.
            for (i = 0; i < gemWonDiamondDigits.Length; ++i)
            {
                // i from 0 to 8 gives frame numbers 1 to 9, which need a leading zero. For
                // example, i = 0 gives "GemWonDiamond_01", i = 8 gives "GemWonDiamond_09", i = 9
                // gives "GemWonDiamond_10" and i = 29 gives "GemWonDiamond_30".
                if (i < 9)
                {
                    gemWonDiamondDigits[i] = "GemWonDiamond_0" + (i + 1).ToString();
                }
                else
                {
                    gemWonDiamondDigits[i] = "GemWonDiamond_" + (i + 1).ToString();
                }
            }
            // Same padding rule as the diamond loop, giving "GemWonSapphire_01" to
            // "GemWonSapphire_30".
            for (i = 0; i < gemWonSapphireDigits.Length; ++i)
            {
                if (i < 9)
                {
                    gemWonSapphireDigits[i] = "GemWonSapphire_0" + (i + 1).ToString();
                }
                else
                {
                    gemWonSapphireDigits[i] = "GemWonSapphire_" + (i + 1).ToString();
                }
            }
            // Same padding rule, giving "GemWonEmerald_01" to "GemWonEmerald_30".
            for (i = 0; i < gemWonEmeraldDigits.Length; ++i)
            {
                if (i < 9)
                {
                    gemWonEmeraldDigits[i] = "GemWonEmerald_0" + (i + 1).ToString();
                }
                else
                {
                    gemWonEmeraldDigits[i] = "GemWonEmerald_" + (i + 1).ToString();
                }
            }
            // Same padding rule, giving "GemWonRuby_01" to "GemWonRuby_30". This array becomes
            // slot 0 of pTileMap_GemWon.
            for (i = 0; i < gemWonRubyDigits.Length; ++i)
            {
                if (i < 9)
                {
                    gemWonRubyDigits[i] = "GemWonRuby_0" + (i + 1).ToString();
                }
                else
                {
                    gemWonRubyDigits[i] = "GemWonRuby_" + (i + 1).ToString();
                }
            }

            //Populate the SelectAGem digits
            for (i = 0; i < gemSectionBackgroundDigits.Length; ++i)
            {
                // With only three entries, i never reaches 9, so the names are SelectAGem_01 to
                // SelectAGem_03 and there is no unpadded branch.
                if (i < 9)
                {
                    gemSectionBackgroundDigits[i] = "SelectAGem_0" + (i + 1).ToString();
                }
            }

            //Populate the GemBoxDigits
            for (i = 0; i < gemBoxDigits.Length; ++i)
            {
                //Format the number if it's less than 09
                if (i < 9)
                {
                    // Produces GemBox_01 to GemBox_09 for i from 0 to 8, then GemBox_10 to
                    // GemBox_16 from the else branch.
                    gemBoxDigits[i] = "GemBox_0" + (i + 1).ToString();
                }
                else
                {
                    gemBoxDigits[i] = "GemBox_" + (i + 1).ToString();
                }
            }

            //Populate the winBoxSparkDigits
            for (i = 0; i < winBoxSparkDigits.Length; ++i)
            {
                //Format the number if it's less than 09
                if (i < 9)
                {
                    // i = 8 gives "WinBoxAnim_09", and i = 9 and i = 10 give "WinBoxAnim_10" and
                    // "WinBoxAnim_11".
                    winBoxSparkDigits[i] = "WinBoxAnim_0" + (i + 1).ToString();
                }
                else
                {
                    winBoxSparkDigits[i] = "WinBoxAnim_" + (i + 1).ToString();
                }
            }

            //Populate the winBoxDigits
            for (i = 0; i < winBoxDigits.Length; ++i)
            {
                //Format the number if it's less than 09
                if (i < 9)
                {
                    // winBoxDigits has eight entries, so every name goes through this padded
                    // branch: WinBox_01 to WinBox_08.
                    winBoxDigits[i] = "WinBox_0" + (i + 1).ToString();
                }
                else
                {
                    winBoxDigits[i] = "WinBox_" + (i + 1).ToString();
                }
            }

            //Populate the streakMeterDigits, FlameBar Digits, and flames Digits

            string[] flareDigits = new string[4];

            // One loop fills three arrays of different lengths. Flare names are written while i is
            // below 4, flame-bar names while i is below 23, and streak meter names for every i up
            // to 42. Each write stays inside its array's bounds.
            for (i = 0; i < streakMeterDigits.Length; ++i)
            {
                //Format the number if it's less than 09
                if (i < 9)
                {
                    // flareDigits has four slots, so this guard limits it to Flare_01 to Flare_04,
                    // for i from 0 to 3.
                    if (i < 4)
                    {
                        flareDigits[i] = "Flare_0" + (i + 1).ToString();
                    }
                    streakMeterDigits[i] = "StreakMeter_0" + (i + 1).ToString();
                    streakDigits[i] = "FlashBarFlames_0" + (i + 1).ToString();
                }
                else if (i < 23)
                {
                    // For i from 9 to 22 this gives unpadded names such as FlashBarFlames_10 and
                    // StreakMeter_23. Index 22 is the last slot of streakDigits.
                    streakDigits[i] = "FlashBarFlames_" + (i + 1).ToString();
                    streakMeterDigits[i] = "StreakMeter_" + (i + 1).ToString();
                }
                else
                {
                    // From i = 23 to 42 only streak meter names are written, from StreakMeter_24
                    // to StreakMeter_43.
                    streakMeterDigits[i] = "StreakMeter_" + (i + 1).ToString();
                }
            }

            //Populate the burst digits
            for (i = 0; i < gemBurstRubyDigits.Length; ++i)
            {
                // Seven entries per gem, so the "_0" prefix always applies: GemBurstRuby_01 to
                // GemBurstRuby_07, and the same for the other gems.
                gemBurstRubyDigits[i] = "GemBurstRuby_0" + (i + 1).ToString();
                gemBurstEmeraldDigits[i] = "GemBurstEmerald_0" + (i + 1).ToString();
                gemBurstSapphireDigits[i] = "GemBurstSapphire_0" + (i + 1).ToString();
                gemBurstDiamondDigits[i] = "GemBurstDiamond_0" + (i + 1).ToString();
            }

            //Populate the GemZoom digits
            for (i = 0; i < gemZoomRubyDigits.Length; ++i)
            {
                // Eight entries per gem, so every zoom name keeps the "_0" prefix, from _01 to
                // _08.
                gemZoomRubyDigits[i] = "GemZoomRuby_0" + (i + 1).ToString();
                gemZoomEmeraldDigits[i] = "GemZoomEmerald_0" + (i + 1).ToString();
                gemZoomSapphireDigits[i] = "GemZoomSapphire_0" + (i + 1).ToString();
                gemZoomDiamondDigits[i] = "GemZoomDiamond_0" + (i + 1).ToString();
            }

            //Prepare the gemspin tilemaps
            for (i = 0; i < gemSpinRubyDigits.Length; ++i)
            {
                //Format the number if it's less than 09
                if (i < 9)
                {
                    // i from 0 to 8 gives GemSpin names _01 to _09. The else branch covers _10 to
                    // _16 for all four gems at once.
                    gemSpinRubyDigits[i] = "GemSpinRuby_0" + (i + 1).ToString();  
                    gemSpinEmeraldDigits[i] = "GemSpinEmerald_0" + (i + 1).ToString();  
                    gemSpinSapphireDigits[i] = "GemSpinSapphire_0" + (i + 1).ToString();  
                    gemSpinDiamondDigits[i] = "GemSpinDiamond_0" + (i + 1).ToString();  
                }
                else
                {
                    gemSpinRubyDigits[i] = "GemSpinRuby_" + (i + 1).ToString();     
                    gemSpinEmeraldDigits[i] = "GemSpinEmerald_" + (i + 1).ToString();    
                    gemSpinSapphireDigits[i] = "GemSpinSapphire_" + (i + 1).ToString();  
                    gemSpinDiamondDigits[i] = "GemSpinDiamond_" + (i + 1).ToString();   
                }
            }

            // Loaded before the tile maps, from the "CreditsWonPanel" entry.
            pTexture_CreditsWonThisSpin = GetPhantomTextureFromJSON("CreditsWonPanel");

            // Slots 0 to 3 take PanelPopUpText_01 to PanelPopUpText_04.
            pTexture_GemNames[0] = GetPhantomTextureFromJSON("PanelPopUpText_01");
            pTexture_GemNames[1] = GetPhantomTextureFromJSON("PanelPopUpText_02");
            pTexture_GemNames[2] = GetPhantomTextureFromJSON("PanelPopUpText_03");
            pTexture_GemNames[3] = GetPhantomTextureFromJSON("PanelPopUpText_04");

            //TileMap initialization
            pTileMap_StreakMeter = GetPhantomTileMap(streakMeterDigits);
            // Each GetPhantomTileMap call receives one name array and builds a tile map whose
            // frame index k is the name at position k.
            pTileMap_WinBox = GetPhantomTileMap(winBoxDigits);
            pTileMap_WinBoxSparks = GetPhantomTileMap(winBoxSparkDigits);
            // pTileMap_FlameBar is built from streakDigits, the FlashBarFlames names, not from
            // streakMeterDigits.
            pTileMap_FlameBar = GetPhantomTileMap(streakDigits);
            pTileMap_GemBox = GetPhantomTileMap(gemBoxDigits);
            pTileMap_GemBurstRuby = GetPhantomTileMap(gemBurstRubyDigits);
            pTileMap_GemBurstEmerald = GetPhantomTileMap(gemBurstEmeraldDigits);
            pTileMap_GemBurstSapphire = GetPhantomTileMap(gemBurstSapphireDigits);
            pTileMap_GemBurstDiamond = GetPhantomTileMap(gemBurstDiamondDigits);
            pTileMap_GemZoomRuby = GetPhantomTileMap(gemZoomRubyDigits);
            pTileMap_GemZoomEmerald = GetPhantomTileMap(gemZoomEmeraldDigits);
            pTileMap_GemZoomSapphire = GetPhantomTileMap(gemZoomSapphireDigits);
            pTileMap_GemZoomDiamond = GetPhantomTileMap(gemZoomDiamondDigits);
            pTileMap_GemSpinRuby = GetPhantomTileMap(gemSpinRubyDigits);
            pTileMap_GemSpinEmerald = GetPhantomTileMap(gemSpinEmeraldDigits);
            pTileMap_GemSpinSapphire = GetPhantomTileMap(gemSpinSapphireDigits);
            pTileMap_GemSpinDiamond = GetPhantomTileMap(gemSpinDiamondDigits);
            // pTileMap_Streaks gets the small literal list; pTileMap_StreaksUntilGraphic gets the
            // big list further down.
            pTileMap_Streaks = GetPhantomTileMap(streaksSmallDigits);
            // The SelectAGem map is built from the three padded names produced by its own loop.
            pTileMap_SelectAGem = GetPhantomTileMap(gemSectionBackgroundDigits);
            // pTileMap_GemWon slots follow the ruby, emerald, sapphire, diamond order.
            // pAnim_GemWon and the animators below depend on that slot matching.
            pTileMap_GemWon[0] = GetPhantomTileMap(gemWonRubyDigits);
            pTileMap_GemWon[1] = GetPhantomTileMap(gemWonEmeraldDigits);
            pTileMap_GemWon[2] = GetPhantomTileMap(gemWonSapphireDigits);
            pTileMap_GemWon[3] = GetPhantomTileMap(gemWonDiamondDigits);
            // The ProgressiveWinPanel list becomes a four-frame tile map.
            pTileMap_StreaksUntilGraphic = GetPhantomTileMap(streaksBigDigits);
            
            //Create flashing animations
            pAnim_WinBox = new AnimatingTileMap(pTileMap_WinBox, 0, 7, 16.0f);
            // The sparks map has eleven frames, so 10 is its last index. The win box animator
            // above uses 7, the last index of its eight-frame map.
            pAnim_WinBoxSparks = new AnimatingTileMap(pTileMap_WinBoxSparks, 0, 10, 10.0f);
            // 22 is the last index of the 23-frame flame bar map. The longer overload adds a
            // boolean, a float and two more integers; here they are true, 0f, 6 and 6.
            pAnim_FlameBar = new AnimatingTileMap(pTileMap_FlameBar, 0, 22, 16.0f, true, 0f, 6, 6);
         
            // The streak meter animator runs over indices 21 to 42 of its 43 frames and passes 21
            // for both of the last two integers.
            pAnim_StreakMeter = new AnimatingTileMap(pTileMap_StreakMeter, 21, 42, 16.0f, true, 0f, 21, 21);
            // All four gem-won animators take identical arguments, frames 5 to 29 with 29 and 5 at
            // the end. Only the tile map slot differs.
            pAnim_GemWon[0] = new AnimatingTileMap(pTileMap_GemWon[0], 5, 29, 16.0f, true, 0f, 29, 5);
            pAnim_GemWon[1] = new AnimatingTileMap(pTileMap_GemWon[1], 5, 29, 16.0f, true, 0f, 29, 5);
            pAnim_GemWon[2] = new AnimatingTileMap(pTileMap_GemWon[2], 5, 29, 16.0f, true, 0f, 29, 5);
            pAnim_GemWon[3] = new AnimatingTileMap(pTileMap_GemWon[3], 5, 29, 16.0f, true, 0f, 29, 5);
            
            // This overload receives the same tile map twice. For the burst maps it uses 6, the
            // last index of their seven frames, with false where the spin animators pass true.
            pAnimTileMap_GemBurstRuby = new AnimatingTileMap(pTileMap_GemBurstRuby, pTileMap_GemBurstRuby, 0, 0, 6, 16.0f, false, 0f, 6, 0);
            pAnimTileMap_GemBurstEmerald = new AnimatingTileMap(pTileMap_GemBurstEmerald, pTileMap_GemBurstEmerald, 0, 0, 6, 16.0f, false, 0f, 6, 0);
            pAnimTileMap_GemBurstSapphire = new AnimatingTileMap(pTileMap_GemBurstSapphire, pTileMap_GemBurstSapphire, 0, 0, 6, 16.0f, false, 0f, 6, 0);
            pAnimTileMap_GemBurstDiamond = new AnimatingTileMap(pTileMap_GemBurstDiamond, pTileMap_GemBurstDiamond, 0, 0, 6, 16.0f, false, 0f, 6, 0);
            // The array is created here rather than at declaration. It stays null until this line,
            // then holds the four burst animators in gem order.
            pAnimTileMap_GemBurstAnims = new AnimatingTileMap[4];
            pAnimTileMap_GemBurstAnims[0] = pAnimTileMap_GemBurstRuby;
            pAnimTileMap_GemBurstAnims[1] = pAnimTileMap_GemBurstEmerald;
            pAnimTileMap_GemBurstAnims[2] = pAnimTileMap_GemBurstSapphire;
            pAnimTileMap_GemBurstAnims[3] = pAnimTileMap_GemBurstDiamond;

            // Zoom animators use 7, the last index of their eight-frame maps, with false and 0 for
            // the final two integers.
            pAnimTileMap_GemZoomRuby = new AnimatingTileMap(pTileMap_GemZoomRuby, pTileMap_GemZoomRuby, 0, 0, 7, 16.0f, false, 0f, 0, 0);
            pAnimTileMap_GemZoomEmerald = new AnimatingTileMap(pTileMap_GemZoomEmerald, pTileMap_GemZoomEmerald, 0, 0, 7, 16.0f, false, 0f, 0, 0);
            pAnimTileMap_GemZoomSapphire = new AnimatingTileMap(pTileMap_GemZoomSapphire, pTileMap_GemZoomSapphire, 0, 0, 7, 16.0f, false, 0f, 0, 0);
            pAnimTileMap_GemZoomDiamond = new AnimatingTileMap(pTileMap_GemZoomDiamond, pTileMap_GemZoomDiamond, 0, 0, 7, 16.0f, false, 0f, 0, 0);
            pAnimTileMap_GemZoomAnims = new AnimatingTileMap[4];
            pAnimTileMap_GemZoomAnims[0] = pAnimTileMap_GemZoomRuby;
            pAnimTileMap_GemZoomAnims[1] = pAnimTileMap_GemZoomEmerald;
            pAnimTileMap_GemZoomAnims[2] = pAnimTileMap_GemZoomSapphire;
            pAnimTileMap_GemZoomAnims[3] = pAnimTileMap_GemZoomDiamond;

            // Spin animators pass true and use 6 for both the range end and the second-to-last
            // integer, although their maps hold 16 frames.
            pAnimTileMap_GemSpinRuby = new AnimatingTileMap(pTileMap_GemSpinRuby, pTileMap_GemSpinRuby, 0, 0, 6, 16.0f, true, 0f, 6, 0);
            pAnimTileMap_GemSpinEmerald = new AnimatingTileMap(pTileMap_GemSpinEmerald, pTileMap_GemSpinEmerald, 0, 0, 6, 16.0f, true, 0f, 6, 0);
            pAnimTileMap_GemSpinSapphire = new AnimatingTileMap(pTileMap_GemSpinSapphire, pTileMap_GemSpinSapphire, 0, 0, 6, 16.0f, true, 0f, 6, 0);
            pAnimTileMap_GemSpinDiamond = new AnimatingTileMap(pTileMap_GemSpinDiamond, pTileMap_GemSpinDiamond, 0, 0, 6, 16.0f, true, 0f, 6, 0);
            pAnimTileMap_GemSpinAnims = new AnimatingTileMap[4];
            pAnimTileMap_GemSpinAnims[0] = pAnimTileMap_GemSpinRuby;
            pAnimTileMap_GemSpinAnims[1] = pAnimTileMap_GemSpinEmerald;
            pAnimTileMap_GemSpinAnims[2] = pAnimTileMap_GemSpinSapphire;
            pAnimTileMap_GemSpinAnims[3] = pAnimTileMap_GemSpinDiamond;

            //Initialize meters and misc stuff
            pTileMap_StarburstBackground = GetPhantomTileMap(flareDigits);

            //Font initialization
            pFont_BaseMeterFont = GetPhantomFont("FontOne1", "BaseMeterFont_");
            // Each call pairs a JSON file name registered in InitAssetConfigs with a glyph prefix
            // ending in an underscore.
            pFont_BaseWinMeterFont = GetPhantomFont("FontOne1", "BaseWinMeterFont_");
            pFont_BigWinFont = GetPhantomFont("FontOne1", "BigWinFont_");
            pFont_BonusMeterFont = GetPhantomFont("FontOne1", "BonusMeterFont_");
            pFont_GemsFont = GetPhantomFont("FontOne1", "GemsFont_");
            pFont_GiftBoxFont = GetPhantomFont("FontOne1", "GiftBoxFont_");
            pFont_GiftBoxFontGrey = GetPhantomFont("FontOne1", "GiftBoxFontGrey_");
            pFont_MessageBarFont = GetPhantomFont("FontOne1", "MessageBarFont_");
            // The PickMedal fonts are read from FontTwo1, unlike the gift box and message bar
            // fonts around them.
            pFont_PickMedalCreditFont = GetPhantomFont("FontTwo1", "PickMedalCreditFont_");
            pFont_PickMedalCreditFontGrey = GetPhantomFont("FontTwo1", "PickMedalCreditFontGrey_");
            pFont_StreakMeterFont = GetPhantomFont("FontOne1", "StreakMeterFont_");
            pFont_TallyFont = GetPhantomFont("FontTwo1", "TallyFont_");
            pFont_GemCreditsFont = GetPhantomFont("FontOne1", "GemCreditsFont_");
            pFont_GemCreditsFontGrey = GetPhantomFont("FontOne1", "GemCreditsFontGrey_");

            //Texture initialization.
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            // Plain textures are looked up by entry name alone, with no display size.
            pTexture_DashPanel = GetPhantomTextureFromJSON("DashPanel");
            pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
            pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
            pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
            // Loads "ProgressiveStreaks" into the Words field. The Logo field receives a separate
            // lookup of the same entry later.
            pTexture_ProgressiveStreakWords = GetPhantomTextureFromJSON("ProgressiveStreaks");
            pTexture_BarFrame = GetPhantomTextureFromJSON("BarFrame");
            pTexture_FlashBarStatic = GetPhantomTextureFromJSON("FlashBarStatic");
            // The white corner texture comes from the entry "FlashBarWhiteL".
            pTexture_FlashBarWhiteCorner = GetPhantomTextureFromJSON("FlashBarWhiteL");
            pTexture_GiftBoxPanel = GetPhantomTextureFromJSON("GiftBoxPanel");
            pTexture_GiftBoxInfo_01 = GetPhantomTextureFromJSON("GiftBoxInfo_01");
            pTexture_GemPickemBackground = GetPhantomTextureFromJSON("GemPanel");
            // The gift box cash and win meters are read from the BonusCreditsMeter and
            // BonusWinMeter entries.
            pTexture_GiftBoxCashMeter = GetPhantomTextureFromJSON("BonusCreditsMeter");
            pTexture_GiftBoxWinMeter = GetPhantomTextureFromJSON("BonusWinMeter");
            pTexture_PlusProgressiveAward = GetPhantomTextureFromJSON("ProgressivePlus");
            pTexture_AdditionalFS = GetPhantomTextureFromJSON("AdditionalFS");
            
            // The background slots follow the shared gem order: ruby 0, emerald 1, sapphire 2,
            // diamond 3.
            pTextures_GemBG[0] = GetPhantomTextureFromJSON("RubyBackground");
            pTextures_GemBG[1] = GetPhantomTextureFromJSON("EmeraldBackground");
            pTextures_GemBG[2] = GetPhantomTextureFromJSON("SapphireBackground");
            pTextures_GemBG[3] = GetPhantomTextureFromJSON("DiamondBackground");
           
            // PanelPopUp slots take entries _01 to _04 in index order.
            pTextures_PanelPopUp[0] = GetPhantomTextureFromJSON("PanelPopUp_01");
            pTextures_PanelPopUp[1] = GetPhantomTextureFromJSON("PanelPopUp_02");
            pTextures_PanelPopUp[2] = GetPhantomTextureFromJSON("PanelPopUp_03");
            pTextures_PanelPopUp[3] = GetPhantomTextureFromJSON("PanelPopUp_04");
            // GemAwardedText slots take entries _01 to _04 in index order.
            pTextures_GemAwardedText[0] = GetPhantomTextureFromJSON("GemAwardedText_01");
            pTextures_GemAwardedText[1] = GetPhantomTextureFromJSON("GemAwardedText_02");
            pTextures_GemAwardedText[2] = GetPhantomTextureFromJSON("GemAwardedText_03");
            pTextures_GemAwardedText[3] = GetPhantomTextureFromJSON("GemAwardedText_04");
            //End

            //Test help buttons
            pTexture_HelpButtons[0] = GetPhantomTextureFromJSON("HelpButton_01");
            // Slots 0 and 1 both take HelpButton_01, and slots 2 and 3 both take HelpButton_02.
            pTexture_HelpButtons[1] = GetPhantomTextureFromJSON("HelpButton_01");
            pTexture_HelpButtons[2] = GetPhantomTextureFromJSON("HelpButton_02");
            pTexture_HelpButtons[3] = GetPhantomTextureFromJSON("HelpButton_02");
            //End

            pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            // All four slots of each navigation array are loaded from the same entry, using the
            // overload that also takes the 1280 by 720 display size.
            pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);


            //Font initialization
            pFont_GiftBoxFont = GetPhantomFont("FontOne1", "GiftBoxFont_");
            pFont_GiftBoxFontGrey = GetPhantomFont("FontOne1", "GiftBoxFontGrey_");
            pFont_MessageBarFont = GetPhantomFont("FontOne1", "MessageBarFont_");
            pFont_PickMedalCreditFont = GetPhantomFont("FontTwo1", "PickMedalCreditFont_");
            pFont_PickMedalCreditFontGrey = GetPhantomFont("FontTwo1", "PickMedalCreditFontGrey_");
            pFont_StreakMeterFont = GetPhantomFont("FontOne1", "StreakMeterFont_");
            pFont_TallyFont = GetPhantomFont("FontTwo1", "TallyFont_");
            pFont_GemCreditsFont = GetPhantomFont("FontOne1", "GemCreditsFont_");
            pFont_GemCreditsFontGrey = GetPhantomFont("FontOne1", "GemCreditsFontGrey_");

            //Texture initialization.
            pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
            pTexture_DashPanel = GetPhantomTextureFromJSON("DashPanel");
            pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
            pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
            pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
            // A second lookup of "ProgressiveStreaks", stored in the Logo field.
            pTexture_ProgressiveStreakLogo = GetPhantomTextureFromJSON("ProgressiveStreaks");
            // IsWorth and FSRemaining are assigned only in this block, not in the earlier texture
            // block.
            pTexture_IsWorth = GetPhantomTextureFromJSON("IsWorth");
            pTexture_FSLeftMeter = GetPhantomTextureFromJSON("FSRemaining");
            //End

            //Test help buttons
            pTexture_HelpButtons[0] = GetPhantomTextureFromJSON("HelpButton_01");
            pTexture_HelpButtons[1] = GetPhantomTextureFromJSON("HelpButton_01");
            pTexture_HelpButtons[2] = GetPhantomTextureFromJSON("HelpButton_02");
            pTexture_HelpButtons[3] = GetPhantomTextureFromJSON("HelpButton_02");
            //End

            pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON("BackButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnToGameButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON("NextButton", displayWidth, displayHeight);
            //End

            //Initialize Big Win related components
            pTexture_BigWin_Graphic = GetPhantomTextureFromJSON("BigWinText");
            // The big win graphic and panel come from "BigWinText" and "BigWinPanel".
            pTexture_BigWin_Panel = GetPhantomTextureFromJSON("BigWinPanel");

            // Must run after pTileMap_StarburstBackground has been built from the four flare
            // names. 3 is the last index of that four-frame map, and the same map is passed twice.
            pAnimTileMap_StarburstBackground = new AnimatingTileMap(pTileMap_StarburstBackground, pTileMap_StarburstBackground, 0, 0, 3, 16.0f, true, 0f, 3, 0);

            //Initializing sounds
            pSample_BANGUP_END_OVERLAY = GetPhantomSample("SND_BANGUP_END_OVERLAY", true);
            // Each sample is fetched by its SND_ key with true as the second argument. This
            // replaces the placeholder object created by the field initializer.
            pSample_Bangup0 = GetPhantomSample("SND_Bangup0", true);
            pSample_Bangup0_stinger = GetPhantomSample("SND_Bangup0_stinger", true);
            pSample_Bangup1 = GetPhantomSample("SND_Bangup1", true);
            pSample_Bangup1_stinger = GetPhantomSample("SND_Bangup1_stinger", true);
            pSample_Bangup2 = GetPhantomSample("SND_Bangup2", true);
            pSample_Bangup2_stinger = GetPhantomSample("SND_Bangup2_stinger", true);
            pSample_Bangup3 = GetPhantomSample("SND_Bangup3", true);
            pSample_Bangup3_stinger = GetPhantomSample("SND_Bangup3_stinger", true);
            pSample_Bangup4 = GetPhantomSample("SND_Bangup4", true);
            pSample_Bangup4_stinger = GetPhantomSample("SND_Bangup4_stinger", true);
            pSample_BIG_WIN = GetPhantomSample("SND_BIG_WIN", true);
            pSample_BIG_WIN_MUSIC_LOOP = GetPhantomSample("SND_BIG_WIN_MUSIC_LOOP", true);
            pSample_BONUS_TRIG_1 = GetPhantomSample("SND_BONUS_TRIG_1", true);
            pSample_BONUS_TRIG_2 = GetPhantomSample("SND_BONUS_TRIG_2", true);
            pSample_BONUS_TRIG_3 = GetPhantomSample("SND_BONUS_TRIG_3", true);
            pSample_BONUS_TRIG_4 = GetPhantomSample("SND_BONUS_TRIG_4", true);
            pSample_BONUS_TRIG_5 = GetPhantomSample("SND_BONUS_TRIG_5", true);
            pSample_BONUS_TRIG_6 = GetPhantomSample("SND_BONUS_TRIG_6", true);
            pSample_BONUS_TRIGGERED = GetPhantomSample("SND_BONUS_TRIGGERED", true);
            pSample_DH_BONUS_REVEAL = GetPhantomSample("SND_DH_BONUS_REVEAL", true);
            pSample_en_US_ALL_SYMBOLS_HELD = GetPhantomSample("SND_en_US_ALL_SYMBOLS_HELD", true);
            pSample_en_US_DIAMOND_CROWDV7 = GetPhantomSample("SND_en_US_DIAMOND_CROWDV7", true);
            pSample_en_US_DIAMOND_PROGRESSIVE_AWARDED = GetPhantomSample("SND_en_US_DIAMOND_PROGRESSIVE_AWARDED", true);
            pSample_en_US_EMERALD_CROWDV7 = GetPhantomSample("SND_en_US_EMERALD_CROWDV7", true);
            pSample_en_US_EMERALD_JACKPOT_AWARDED = GetPhantomSample("SND_en_US_EMERALD_JACKPOT_AWARDED", true);
            pSample_en_US_PICK_A_GEM_DIAMOND = GetPhantomSample("SND_en_US_PICK_A_GEM_DIAMOND", true);
            pSample_en_US_PICK_A_GEM_EMERALD = GetPhantomSample("SND_en_US_PICK_A_GEM_EMERALD", true);
            pSample_en_US_PICK_A_GEM_RUBY = GetPhantomSample("SND_en_US_PICK_A_GEM_RUBY", true);
            pSample_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET = GetPhantomSample("SND_en_US_PICK_A_GEM_RUBY_OR_EMERALD_MAX_BET", true);
            pSample_en_US_PICK_A_GEM_SAPPHIRE = GetPhantomSample("SND_en_US_PICK_A_GEM_SAPPHIRE", true);
            pSample_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET = GetPhantomSample("SND_en_US_PICK_A_GEM_SAPPHIRE_OR_DIAMOND_MAX_BET", true);
            pSample_en_US_PICK_GEM_MORE_CREDITS_1 = GetPhantomSample("SND_en_US_PICK_GEM_MORE_CREDITS_1", true);
            pSample_en_US_PICK_GEM_MORE_CREDITS_2 = GetPhantomSample("SND_en_US_PICK_GEM_MORE_CREDITS_2", true);
            pSample_en_US_RUBY_CROWDV7 = GetPhantomSample("SND_en_US_RUBY_CROWDV7", true);
            pSample_en_US_RUBY_JACKPOT_AWARDED = GetPhantomSample("SND_en_US_RUBY_JACKPOT_AWARDED", true);
            pSample_en_US_SAPPHIRE_CROWDV7 = GetPhantomSample("SND_en_US_SAPPHIRE_CROWDV7", true);
            pSample_en_US_SAPPHIRE_PROGRESSIVE_AWARDED = GetPhantomSample("SND_en_US_SAPPHIRE_PROGRESSIVE_AWARDED", true);
            pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1 = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1", true);
            pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2 = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_2", true);
            pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_MAX_BET", true);
            pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE", true);
            pSample_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET = GetPhantomSample("SND_en_US_SELECT_A_GIFT_BOX_SAPPHIRE_MAX_BET", true);
            pSample_FLAME = GetPhantomSample("SND_FLAME", true);
            pSample_FS_REEL_3_ANIM = GetPhantomSample("SND_FS_REEL_3_ANIM", true);
            pSample_GIFT_BOX_PICKING_LOOP = GetPhantomSample("SND_GIFT_BOX_PICKING_LOOP", true);
            pSample_INCREASE_1 = GetPhantomSample("SND_INCREASE_1", true);
            pSample_INCREASE_2 = GetPhantomSample("SND_INCREASE_2", true);
            pSample_INCREASE_3 = GetPhantomSample("SND_INCREASE_3", true);
            pSample_INCREASE_4 = GetPhantomSample("SND_INCREASE_4", true);
            pSample_INCREASE_5 = GetPhantomSample("SND_INCREASE_5", true);
            pSample_INCREASE_6 = GetPhantomSample("SND_INCREASE_6", true);
            pSample_INCREASE_7 = GetPhantomSample("SND_INCREASE_7", true);
            pSample_INCREASE_8 = GetPhantomSample("SND_INCREASE_8", true);
            pSample_JackpotFlash = GetPhantomSample("SND_JackpotFlash", true);
            pSample_NEW_NORVATIX_1 = GetPhantomSample("SND_NEW_NORVATIX_1", true);
            pSample_NEW_NORVATIX_2 = GetPhantomSample("SND_NEW_NORVATIX_2", true);
            pSample_NEW_NORVATIX_3 = GetPhantomSample("SND_NEW_NORVATIX_3", true);
            pSample_RespinGlow = GetPhantomSample("SND_RespinGlow", true);
            pSample_SpinStreak = GetPhantomSample("SND_SpinStreak", true);
            pSample_SS_SYMBOL_LANDS_1 = GetPhantomSample("SND_SS_SYMBOL_LANDS_1", true);
            pSample_SS_SYMBOL_LANDS_10 = GetPhantomSample("SND_SS_SYMBOL_LANDS_10", true);
            pSample_SS_SYMBOL_LANDS_11 = GetPhantomSample("SND_SS_SYMBOL_LANDS_11", true);
            pSample_SS_SYMBOL_LANDS_12 = GetPhantomSample("SND_SS_SYMBOL_LANDS_12", true);
            pSample_SS_SYMBOL_LANDS_13 = GetPhantomSample("SND_SS_SYMBOL_LANDS_13", true);
            pSample_SS_SYMBOL_LANDS_14 = GetPhantomSample("SND_SS_SYMBOL_LANDS_14", true);
            pSample_SS_SYMBOL_LANDS_15 = GetPhantomSample("SND_SS_SYMBOL_LANDS_15", true);
            pSample_SS_SYMBOL_LANDS_16 = GetPhantomSample("SND_SS_SYMBOL_LANDS_16", true);
            pSample_SS_SYMBOL_LANDS_17 = GetPhantomSample("SND_SS_SYMBOL_LANDS_17", true);
            pSample_SS_SYMBOL_LANDS_18 = GetPhantomSample("SND_SS_SYMBOL_LANDS_18", true);
            pSample_SS_SYMBOL_LANDS_2 = GetPhantomSample("SND_SS_SYMBOL_LANDS_2", true);
            pSample_SS_SYMBOL_LANDS_3 = GetPhantomSample("SND_SS_SYMBOL_LANDS_3", true);
            pSample_SS_SYMBOL_LANDS_4 = GetPhantomSample("SND_SS_SYMBOL_LANDS_4", true);
            pSample_SS_SYMBOL_LANDS_5 = GetPhantomSample("SND_SS_SYMBOL_LANDS_5", true);
            pSample_SS_SYMBOL_LANDS_6 = GetPhantomSample("SND_SS_SYMBOL_LANDS_6", true);
            pSample_SS_SYMBOL_LANDS_7 = GetPhantomSample("SND_SS_SYMBOL_LANDS_7", true);
            pSample_SS_SYMBOL_LANDS_8 = GetPhantomSample("SND_SS_SYMBOL_LANDS_8", true);
            pSample_SS_SYMBOL_LANDS_9 = GetPhantomSample("SND_SS_SYMBOL_LANDS_9", true);
            pSample_SSP_BAR_4 = GetPhantomSample("SND_SSP_BAR_4", true);
            pSample_SSP_BAR_RUBY = GetPhantomSample("SND_SSP_BAR_RUBY", true);
            pSample_SSP_CROWD_RESPONSE_1 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_1", true);
            pSample_SSP_CROWD_RESPONSE_2 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_2", true);
            pSample_SSP_CROWD_RESPONSE_3 = GetPhantomSample("SND_SSP_CROWD_RESPONSE_3", true);
            pSample_SSP_GEM_BOUNCE_1 = GetPhantomSample("SND_SSP_GEM_BOUNCE_1", true);
            pSample_SSP_GEM_BOUNCE_2 = GetPhantomSample("SND_SSP_GEM_BOUNCE_2", true);
            pSample_SSP_GEM_BOUNCE_3 = GetPhantomSample("SND_SSP_GEM_BOUNCE_3", true);
            pSample_SSP_GEM_BOUNCE_4 = GetPhantomSample("SND_SSP_GEM_BOUNCE_4", true);
            pSample_SSP_GEM_BOUNCE_5 = GetPhantomSample("SND_SSP_GEM_BOUNCE_5", true);
            pSample_SSP_GEM_CASCADE = GetPhantomSample("SND_SSP_GEM_CASCADE", true);
            pSample_SSP_GIFT_BOX_OVERLAY = GetPhantomSample("SND_SSP_GIFT_BOX_OVERLAY", true);
            pSample_SSP_GIFT_BOX_PICK = GetPhantomSample("SND_SSP_GIFT_BOX_PICK", true);
            pSample_SSP_GIFT_BOX_PICKING_LOOP = GetPhantomSample("SND_SSP_GIFT_BOX_PICKING_LOOP", true);
            pSample_SSP_GIFT_BOX_TRIGGERED = GetPhantomSample("SND_SSP_GIFT_BOX_TRIGGERED", true);
            pSample_SSP_GROOVE = GetPhantomSample("SND_SSP_GROOVE", true);
            pSample_SSP_MOVE_DOWN = GetPhantomSample("SND_SSP_MOVE_DOWN", true);
            pSample_SSP_PICK_CREDITS = GetPhantomSample("SND_SSP_PICK_CREDITS", true);
            pSample_SSP_PICK_PROGRESSIVE = GetPhantomSample("SND_SSP_PICK_PROGRESSIVE", true);
            pSample_SSP_PICKING_LOOP = GetPhantomSample("SND_SSP_PICKING_LOOP", true);
            pSample_SSP_RespinGlow = GetPhantomSample("SND_SSP_RespinGlow", true);
            pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX = GetPhantomSample("SND_SSP_RESPINS_LOOP_AFTER_GIFT_BOX", true);
            pSample_SunExplosion = GetPhantomSample("SND_SunExplosion", true);

            // Slots 0 to 5 map one to one onto BONUS_TRIG_1 to BONUS_TRIG_6, so slot k holds
            // BONUS_TRIG_(k+1).
            pSamples_BonusLands[0] = pSample_BONUS_TRIG_1;
            pSamples_BonusLands[1] = pSample_BONUS_TRIG_2;
            pSamples_BonusLands[2] = pSample_BONUS_TRIG_3;
            pSamples_BonusLands[3] = pSample_BONUS_TRIG_4;
            pSamples_BonusLands[4] = pSample_BONUS_TRIG_5;
            pSamples_BonusLands[5] = pSample_BONUS_TRIG_6;
            //Since no bonus trigger sounds are hooked up to play until the last symbol lands, just apply the same index.
            pSamples_BonusLands[6] = pSample_BONUS_TRIG_6;
            // Slots 6 to 14 all refer to the same BONUS_TRIG_6 sample, so any index from 5 to 14
            // plays that sound.
            pSamples_BonusLands[7] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[8] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[9] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[10] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[11] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[12] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[13] = pSample_BONUS_TRIG_6;
            pSamples_BonusLands[14] = pSample_BONUS_TRIG_6;

            // Slot k holds SS_SYMBOL_LANDS_(k+1). For example, slot 9 holds sample 10, even though
            // the field declarations place sample 10 right after sample 1.
            pSamples_SymbolLands[0] = pSample_SS_SYMBOL_LANDS_1;
            pSamples_SymbolLands[1] = pSample_SS_SYMBOL_LANDS_2;
            pSamples_SymbolLands[2] = pSample_SS_SYMBOL_LANDS_3;
            pSamples_SymbolLands[3] = pSample_SS_SYMBOL_LANDS_4;
            pSamples_SymbolLands[4] = pSample_SS_SYMBOL_LANDS_5;
            pSamples_SymbolLands[5] = pSample_SS_SYMBOL_LANDS_6;
            pSamples_SymbolLands[6] = pSample_SS_SYMBOL_LANDS_7;
            pSamples_SymbolLands[7] = pSample_SS_SYMBOL_LANDS_8;
            pSamples_SymbolLands[8] = pSample_SS_SYMBOL_LANDS_9;
            pSamples_SymbolLands[9] = pSample_SS_SYMBOL_LANDS_10;
            pSamples_SymbolLands[10] = pSample_SS_SYMBOL_LANDS_11;
            pSamples_SymbolLands[11] = pSample_SS_SYMBOL_LANDS_12;
            pSamples_SymbolLands[12] = pSample_SS_SYMBOL_LANDS_13;
            pSamples_SymbolLands[13] = pSample_SS_SYMBOL_LANDS_14;
            pSamples_SymbolLands[14] = pSample_SS_SYMBOL_LANDS_15;
            pSamples_SymbolLands[15] = pSample_SS_SYMBOL_LANDS_16;
            pSamples_SymbolLands[16] = pSample_SS_SYMBOL_LANDS_17;
            pSamples_SymbolLands[17] = pSample_SS_SYMBOL_LANDS_18;

            // Slots 0 and 1 both point to Bangup1, so an index of 0 or 1 gives the same loop.
            // Bangup0 is not placed in this array.
            pSamples_BangUps[0] = pSample_Bangup1;
            pSamples_BangUps[1] = pSample_Bangup1;
            pSamples_BangUps[2] = pSample_Bangup2;
            pSamples_BangUps[3] = pSample_Bangup3;
            pSamples_BangUps[4] = pSample_Bangup4;

            // Mirrors pSamples_BangUps slot for slot: slots 0 and 1 hold the Bangup1 stinger, and
            // slots 2 to 4 hold stingers 2 to 4.
            pSamples_Stingers[0] = pSample_Bangup1_stinger;
            pSamples_Stingers[1] = pSample_Bangup1_stinger;
            pSamples_Stingers[2] = pSample_Bangup2_stinger;
            pSamples_Stingers[3] = pSample_Bangup3_stinger;
            pSamples_Stingers[4] = pSample_Bangup4_stinger;
            // Slot k holds NEW_NORVATIX_(k+1).
            pSamples_StoryboardMusic[0] = pSample_NEW_NORVATIX_1;
            pSamples_StoryboardMusic[1] = pSample_NEW_NORVATIX_2;
            pSamples_StoryboardMusic[2] = pSample_NEW_NORVATIX_3;

            // These names match the WrappedAssetData entries registered in InitAssetConfigs.
            pParticle_BigWin = GetNewParticleSystem("BigWin");
            pParticle_Ruby = GetNewParticleSystem("Ruby");
            pParticle_Emerald = GetNewParticleSystem("Emerald");
            pParticle_Sapphire = GetNewParticleSystem("Sapphire");
            pParticle_Diamond = GetNewParticleSystem("Diamond");

            // pParticles_Gems takes the four gem systems in ruby, emerald, sapphire, diamond
            // order, matching the other per-gem arrays.
            pParticles_Gems[0] = pParticle_Ruby;
            pParticles_Gems[1] = pParticle_Emerald;
            pParticles_Gems[2] = pParticle_Sapphire;
            pParticles_Gems[3] = pParticle_Diamond;

            //Load coordloaders
            coordLoader_SSP = GetCoordLoader("HydraSpinStreakProgressiveUnity_ScreenCoords");
        }
    }
}
