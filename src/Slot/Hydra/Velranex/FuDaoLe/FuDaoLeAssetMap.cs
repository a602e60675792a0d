/*
 * Registers, and later looks up by name, the textures, compositions, particle systems, fonts,
 * audio samples and two text data files that one slot game uses, and exposes each as a public
 * field. InitAssetConfigs only describes what to load. It builds one AssetConfig for the
 * FuDaoLe.unity3d bundle, adds helper-made JSON groups and named composition, particle, audio and
 * text entries to it, and appends it to assetConfigs. InitializeAssets then reads each item back
 * by its string key into a field. After that it builds derived tables: symbol tile maps, pay-chart
 * pages, cloned cords and fireworks, and bang-up and stinger sample arrays. The two methods are
 * linked only by these string keys, and each begins by calling its base implementation.
 */
using RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe
{
  /// <summary>
  /// The public fields are the whole interface: game code reads them directly once InitializeAssets
  /// has run. The constructor sets none of them, so before that call they hold their initial
  /// values. For the samples that is a fresh PhantomSample from each initializer, and for the two
  /// sample arrays it is nine empty slots each. Anything added here needs a matching registration
  /// in InitAssetConfigs if it is loaded by name, plus an assignment in InitializeAssets.
  /// </summary>
  public class FuDaoLeAssetMap : RENNOTIA.Foundation.AssetMap
  {
    #region Texture
    /// <summary>
    /// Texture handles that InitializeAssets fills with GetPhantomTextureFromJSON. Where it assigns
    /// one, the key is the field name without the pTexture_ prefix: pTexture_CardA comes from
    /// "CardA", pTexture_SymWildBG2x from "SymWildBG2x". No AddFileToLoad entry names a texture, so
    /// these keys are resolved from JSON data rather than from the per-file list in
    /// InitAssetConfigs.
    /// </summary>
    public PhantomTexture pTexture_BWFirework; 
    public PhantomTexture pTexture_BWFireworkBack; 
    public PhantomTexture pTexture_BigWin; 
    public PhantomTexture pTexture_CardA; 
    public PhantomTexture pTexture_CardC; 
    public PhantomTexture pTexture_DragonA; 
    public PhantomTexture pTexture_DragonB; 
    public PhantomTexture pTexture_DragonC; 
    public PhantomTexture pTexture_FlyingDragon; 
    public PhantomTexture pTexture_FreeGames; 
    public PhantomTexture pTexture_FreeGamesCreditMeter; 
    public PhantomTexture pTexture_MajorCheck; 
    public PhantomTexture pTexture_MaxiCheck; 
    public PhantomTexture pTexture_MiniAward; 
    public PhantomTexture pTexture_MiniCheck; 
    public PhantomTexture pTexture_MinorCheck; 
    public PhantomTexture pTexture_PickMeterOrnament; 
    public PhantomTexture pTexture_PickScoreBoardMajor; 
    public PhantomTexture pTexture_PickScoreBoardMaxi; 
    public PhantomTexture pTexture_PickScoreBoardMini; 
    public PhantomTexture pTexture_PickString; 
    public PhantomTexture pTexture_PickTassle; 
    public PhantomTexture pTexture_PickWinner; 
    public PhantomTexture pTexture_RedEnvelopeFlap; 
    public PhantomTexture pTexture_SymAGirl; 
    public PhantomTexture pTexture_SymATailA; 
    public PhantomTexture pTexture_SymATailB; 
    public PhantomTexture pTexture_SymBIngot; 
    public PhantomTexture pTexture_SymCLantern; 
    public PhantomTexture pTexture_SymFGB; 
    public PhantomTexture pTexture_SymFGD; 
    public PhantomTexture pTexture_SymFGEmblem; 
    public PhantomTexture pTexture_SymFGGong; 
    public PhantomTexture pTexture_SymFGI; 
    public PhantomTexture pTexture_SymFGL; 
    public PhantomTexture pTexture_SymFGN; 
    public PhantomTexture pTexture_SymFGO; 
    public PhantomTexture pTexture_SymFGS; 
    public PhantomTexture pTexture_SymFGU; 
    public PhantomTexture pTexture_SymFGW; 
    public PhantomTexture pTexture_SymWildBar; 
    public PhantomTexture pTexture_SymWildCharacter; 
    public PhantomTexture pTexture_SymWildDiamondB; 
    public PhantomTexture pTexture_SymWildText; 
    public PhantomTexture pTexture_TransitionBackArm; 
    public PhantomTexture pTexture_TransitionBoyFace; 
    public PhantomTexture pTexture_TransitionEyeA; 
    public PhantomTexture pTexture_TransitionEyeB; 
    public PhantomTexture pTexture_TransitionFrontForeArm; 
    public PhantomTexture pTexture_TransitionGirlEyes; 
    public PhantomTexture pTexture_TransitionLanternBase; 
    public PhantomTexture pTexture_TransitionLanternCharacterB; 
    public PhantomTexture pTexture_Won; 
    public PhantomTexture pTexture_CardB; 
    public PhantomTexture pTexture_EightFreeGames; 
    public PhantomTexture pTexture_ExtraSpinOne; 
    public PhantomTexture pTexture_FreeGamesButton; 
    public PhantomTexture pTexture_FreeGamesDragonOrnament; 
    public PhantomTexture pTexture_MajorAward; 
    public PhantomTexture pTexture_MaxiAward; 
    public PhantomTexture pTexture_MinorAward; 
    public PhantomTexture pTexture_PickCoin; 
    public PhantomTexture pTexture_PickScoreBoardMinor; 
    public PhantomTexture pTexture_SymABG; 
    public PhantomTexture pTexture_SymBBG; 
    public PhantomTexture pTexture_SymCBG; 
    public PhantomTexture pTexture_SymDBG; 
    public PhantomTexture pTexture_SymDOranges; 
    public PhantomTexture pTexture_SymFGBackground; 
    public PhantomTexture pTexture_SymWild2x; 
    public PhantomTexture pTexture_SymWild3x; 
    public PhantomTexture pTexture_SymWildDiamondA; 
    public PhantomTexture pTexture_TransitionBody; 
    public PhantomTexture pTexture_TransitionBoyMouth; 
    public PhantomTexture pTexture_TransitionFrontBicep; 
    public PhantomTexture pTexture_TransitionGirlFace; 
    public PhantomTexture pTexture_You; 
    public PhantomTexture pTexture_CardMiniGlow; 
    public PhantomTexture pTexture_FreeGamesBackground; 
    public PhantomTexture pTexture_HelpBackground; 
    public PhantomTexture pTexture_ReelPlateBase; 
    public PhantomTexture pTexture_SymSparkle; 
    public PhantomTexture pTexture_TransitionBG; 
    public PhantomTexture pTexture_EnvelopeBG; 
    public PhantomTexture pTexture_PickMeter; 
    public PhantomTexture pTexture_PickTallyBackground; 
    public PhantomTexture pTexture_RedEnvelope; 
    public PhantomTexture pTexture_RedEnvelopeTally; 
    public PhantomTexture pTexture_ReelPlateFG; 
    public PhantomTexture pTexture_DragonBG; 
    public PhantomTexture pTexture_SymWildBG1x; 
    public PhantomTexture pTexture_SymWildBG2x; 
    public PhantomTexture pTexture_SymWildBG3x; 
    public PhantomTexture pTexture_TransitionLanternCharacterA; 
    #endregion

    /// <summary>
    /// Static symbol tile maps for the main game, indexed by symbol slot. InitializeAssets
    /// allocates 22 entries and assigns slots 0 to 19 and 21. Slot 20 is never assigned in either
    /// this array or the free-game one, so a lookup there returns the array's default element.
    /// </summary>
    public AnimatingTileMap[] pAnimTileMap_MainStaticSymbols;
    /// <summary>
    /// Free-game counterpart of pAnimTileMap_MainStaticSymbols, with the same 22-slot size and the
    /// same unassigned slot 20. Slots 6 to 21 match the main table tile for tile. Slots 1 and 2 get
    /// 0 as the third constructor argument where the main table passes 1 and 2. Slots 3 to 5 use
    /// the Wild tile where the main table uses the SymbolMS tiles.
    /// </summary>
    public AnimatingTileMap[] pAnimTileMap_FreeStaticSymbols;

    #region AEComp
    /// <summary>
    /// Six help pages in page order. Index 0 holds Help_Page01 and index 5 holds Help_Page06, so
    /// page n sits at index n minus 1. The array is filled from the individual help-page fields at
    /// the end of the composition loading in InitializeAssets.
    /// </summary>
    public AnimatingAEComposition[] pAEComp_PayCharts;
    /// <summary>
    /// Three entries, each produced by its own Clone() call on
    /// pAEComp_BigWin_SingleCord_AECompData. Each cord therefore comes from a separate Clone()
    /// result rather than from that field itself.
    /// </summary>
    public AnimatingAEComposition[] pAEComps_BigWinCords;

    /// <summary>
    /// Each composition field is set in InitializeAssets by GetAeComposition. For most of them the
    /// key is the field name without the pAEComp_ prefix. The four DragonSymbolStart fields
    /// suffixed _JACK, _TEN and _NINE are the exception: they are read from the keys
    /// RedEnvelope_DragonRight_Jack, _Ten, DragonLeft_Nine and DragonRight_Nine (each ending
    /// _AECompData).
    /// </summary>
    public AnimatingAEComposition pAEComp_BigWin_Awarded_AECompData;
    public AnimatingAEComposition pAEComp_BigWin_SingleCord_AECompData;
    public AnimatingAEComposition pAEComp_FreeGames_ButtonLoop_AECompData;
    /// <summary>
    /// From here to the end of the region each declaration starts with a semicolon that closes the
    /// one before it, and only the last line carries its own terminating semicolon. A new field
    /// therefore goes in as another ";public AnimatingAEComposition name" line placed before that
    /// last line.
    /// </summary>
    public AnimatingAEComposition pAEComp_FreeGames_CreditsIntro_AECompData
    ;public AnimatingAEComposition pAEComp_FreeGames_CreditsOutro_AECompData
    ;public AnimatingAEComposition pAEComp_FreeGames_Intro_AECompData
    ;public AnimatingAEComposition pAEComp_FreeGames_Outro_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page01_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page02_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page03_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page04_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page05_AECompData
    ;public AnimatingAEComposition pAEComp_Help_Page06_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_MysteryPot_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_CheckMarkMajor_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_CheckMarkMaxi_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_CheckMarkMini_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_CheckMarkMinor_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_MajorAward_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_MaxiAward_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_MiniAward_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_MinorAward_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_ScoreBoard_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_SingleCord_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_StaticCord_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_TransIn_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_TransOut_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_WinnerTallyIn_AECompData
    ;public AnimatingAEComposition pAEComp_Pick_WinnerTallyOut_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartRight_JACK_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartRight_TEN_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartLeft_NINE_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonSymbolStartRight_NINE_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketIntro_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketOut_AECompData
    ;public AnimatingAEComposition pAEComp_RedEnvelope_RedPacketWait_AECompData
    ;public AnimatingAEComposition pAEComp_ReelPlate_Base_AECompData
    ;public AnimatingAEComposition pAEComp_ReelPlate_FG_AECompData
    ;public AnimatingAEComposition pAEComp_Reel_Anticipation_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_MysteryStack_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_ModReveal_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolA_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolB_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolC_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolD_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolE_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolFGBonus_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolFGShake_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolFGWild_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolFreeGames_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolF_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolG_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolH_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolI_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolJ_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolWild2x_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolWild3x_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_SymbolWild_AECompData
    ;public AnimatingAEComposition pAEComp_Transition_Anim_AECompData
    ;public AnimatingAEComposition pAEComp_SymAnim_MysteryPay_AECompData;
    #endregion

    #region Particle
    /// <summary>
    /// Three copies of the BWFirework particle system, made in InitializeAssets by cloning
    /// pParticleSystem_BWFirework in a loop bounded by the array length. Each copy is a separate
    /// Clone() result.
    /// </summary>
    public NewPhantomParticleSystem[] pPartSys_BWFireWorks;
    /// <summary>
    /// Each of these fields is filled by GetNewParticleSystem with a key equal to the field name
    /// minus pParticleSystem_. The one exception is pParticleSystem_SymMysteryPotParticle, which is
    /// read from the key "MysteryPot". Every such key is registered as a WrappedAssetData of type
    /// NewPhantomParticleSystem in InitAssetConfigs.
    /// </summary>
    public NewPhantomParticleSystem pParticleSystem_AwardCoin;
    public NewPhantomParticleSystem pParticleSystem_BigWinExplosion;
    public NewPhantomParticleSystem pParticleSystem_ButtonExplosion;
    /// <summary>
    /// Besides being used on its own, this system is the source that InitializeAssets clones three
    /// times into pPartSys_BWFireWorks. It must therefore be loaded before that loop runs.
    /// </summary>
    public NewPhantomParticleSystem pParticleSystem_BWFirework;
    public NewPhantomParticleSystem pParticleSystem_CreditExplosion;
    public NewPhantomParticleSystem pParticleSystem_CreditsShower;
    public NewPhantomParticleSystem pParticleSystem_EnvelopeOutro;
    public NewPhantomParticleSystem pParticleSystem_EnvelopeShower;
    public NewPhantomParticleSystem pParticleSystem_FireworkSparks;
    public NewPhantomParticleSystem pParticleSystem_GreenExplosion;
    public NewPhantomParticleSystem pParticleSystem_GreenFireWorks;
    public NewPhantomParticleSystem pParticleSystem_PickCoinIdle;
    public NewPhantomParticleSystem pParticleSystem_RedTrail;
    /// <summary>
    /// Its load key is "MysteryPot", not the field's suffix. The same name is registered for the
    /// particle entry in InitAssetConfigs, so the two strings must change together.
    /// </summary>
    public NewPhantomParticleSystem pParticleSystem_SymMysteryPotParticle;
    public NewPhantomParticleSystem pParticleSystem_TransitionAmbience;
    public NewPhantomParticleSystem pParticleSystem_WhiteSparks;
    public NewPhantomParticleSystem pParticleSystem_YellowSparks;
    #endregion

    #region Phantom Font
    /// <summary>
    /// All three fonts are read from the same source name, "Font1". They are told apart only by the
    /// prefix passed to GetPhantomFont: "CreditMeterFont_", "PickWinFont_" and "RedPacketFont_".
    /// </summary>
    public PhantomFont pFont_CreditMeterFont;
    public PhantomFont pFont_PickWinFont;
    public PhantomFont pFont_RedPacketFont;
    #endregion

    #region Audio
    /// <summary>
    /// Each sample field starts as a new PhantomSample so it holds an object even before loading.
    /// InitializeAssets replaces it with the result of GetPhantomSample. The key used there is
    /// "SND_" followed by the field name without pSample_, for example pSample_FDL_BG_Gong from
    /// "SND_FDL_BG_Gong".
    /// </summary>
    public PhantomSample pSample_Asian_BG_CR1 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR2 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR3 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR4 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR5 = new PhantomSample();
    /// <summary>
    /// Only CR5, CR6, CR7 and CR9 have stinger samples; CR1 to CR4 and CR8 have none. The
    /// pSamples_Stingers table in InitializeAssets therefore reuses these four across all nine of
    /// its slots.
    /// </summary>
    public PhantomSample pSample_Asian_BG_CR5_Stinger = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR6 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR6_Stinger = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR7 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR7_Stinger = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR8 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR9 = new PhantomSample();
    public PhantomSample pSample_Asian_BG_CR9_Stinger = new PhantomSample();
    public PhantomSample pSample_FDL_BG_BabyCoinInBucket = new PhantomSample();
    public PhantomSample pSample_FDL_BG_BabyCoinInBucket_WildMoveUp = new PhantomSample();
    public PhantomSample pSample_FDL_BG_Gong = new PhantomSample();
    public PhantomSample pSample_FDL_BG_MStackReveal = new PhantomSample();
    public PhantomSample pSample_FDL_BG_Precog = new PhantomSample();
    public PhantomSample pSample_FDL_FG_BigWin = new PhantomSample();
    public PhantomSample pSample_FDL_FG_CreditStop = new PhantomSample();
    public PhantomSample pSample_FDL_FG_CreditSync = new PhantomSample();
    public PhantomSample pSample_FDL_FG_GameIntro = new PhantomSample();
    public PhantomSample pSample_FDL_FG_Loop = new PhantomSample();
    public PhantomSample pSample_FDL_FG_SFX_RetriggerGong = new PhantomSample();
    public PhantomSample pSample_FDL_FG_TransIn = new PhantomSample();
    public PhantomSample pSample_FDL_FG_TransOut = new PhantomSample();
    public PhantomSample pSample_FDL_FG_TransToFG = new PhantomSample();
    public PhantomSample pSample_FDL_FG_WaitLoop = new PhantomSample();
    public PhantomSample pSample_FDL_PF_SFX_PickMajor = new PhantomSample();
    public PhantomSample pSample_FDL_PF_SFX_PickMaxi = new PhantomSample();
    public PhantomSample pSample_FDL_PF_SFX_PickMini = new PhantomSample();
    public PhantomSample pSample_FDL_PF_SFX_PickMinor = new PhantomSample();
    public PhantomSample pSample_FDL_PF_TransIn = new PhantomSample();
    public PhantomSample pSample_FDL_PF_TransOut = new PhantomSample();
    public PhantomSample pSample_FDL_Pick_Loop = new PhantomSample();
    public PhantomSample pSample_FDL_Pick_Loop1 = new PhantomSample();
    /// <summary>
    /// Five reel-stop samples, numbered 01 to 05. Nothing in this code groups them into an array;
    /// callers reach each through its own field.
    /// </summary>
    public PhantomSample pSample_FDL_Reelstop_01 = new PhantomSample();
    public PhantomSample pSample_FDL_Reelstop_02 = new PhantomSample();
    public PhantomSample pSample_FDL_Reelstop_03 = new PhantomSample();
    public PhantomSample pSample_FDL_Reelstop_04 = new PhantomSample();
    public PhantomSample pSample_FDL_Reelstop_05 = new PhantomSample();
    public PhantomSample pSample_RPMusic = new PhantomSample();
    public PhantomSample pSample_Set3_CoinsAndGems = new PhantomSample();
    public PhantomSample pSample_UWinBell = new PhantomSample();
    #endregion

    /// <summary>
    /// Nine bang-up samples, sized by the initializer. InitializeAssets puts CR1 to CR9 here in
    /// order, so index i holds CR(i+1): index 0 is CR1 and index 8 is CR9. Until then the nine
    /// slots hold the array's default elements.
    /// </summary>
    public PhantomSample[] pSamples_BangUps = new PhantomSample[9];
    /// <summary>
    /// Nine stinger samples, index-aligned with pSamples_BangUps, so the same index picks a bang-up
    /// and the stinger that goes with it. There are only four distinct stingers, and several
    /// indexes share one (see the assignments at the end of InitializeAssets).
    /// </summary>
    public PhantomSample[] pSamples_Stingers = new PhantomSample[9];
    /// <summary>
    /// Coordinate data loaded in InitializeAssets from the "FuDaoLeCoords" text asset, which
    /// InitAssetConfigs registers as AssetType.Text.
    /// </summary>
    public CoordLoader pSlotCoords;
    /// <summary>
    /// Math data loaded in InitializeAssets from the "FuDaoLe96" text asset, which InitAssetConfigs
    /// registers as AssetType.Text. The two false flags are passed to GetMathLoader as they stand.
    /// </summary>
    public MathLoader pMaths;

    /// <summary>
    /// The constructor only forwards the atlas to the base AssetMap. It performs no registration or
    /// loading itself; that work lives in the two overrides below.
    /// </summary>
    public FuDaoLeAssetMap(Atlas atlas) : base(atlas)
    {
    }

    /// <summary>
    /// Builds the load description for this game. It creates one AssetConfig and adds four
    /// helper-made JSON groups to it. It then adds named entries in a fixed sequence: compositions
    /// (with view size), particle systems, audio clips under "SND_" keys, and two text files. The
    /// finished config is appended to assetConfigs. No asset is read here, only described, so the
    /// names chosen in this method are the keys InitializeAssets must use.
    /// </summary>
    protected override void InitAssetConfigs()
    {
      // The base registration runs before this game's config is built and appended. Anything the
      // base places in assetConfigs therefore comes ahead of the FuDaoLe.unity3d entry.
      base.InitAssetConfigs();
      // Every file registered below goes into this single config, which is tied to the
      // FuDaoLe.unity3d bundle name.
      AssetConfig assetConfig = new AssetConfig("FuDaoLe.unity3d");

      // The helper adds JSON groups by name to the config. The numeric argument is 2 for the
      // Alpha, NonAlpha and Help groups and 1 for Font, and it is passed through unchanged.
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Help", 2);
      AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);

      ///////////////////////////
      // Animating AEComp TILES//
      ///////////////////////////
      #region Animating AEComp Tile Map
      WrappedAssetData BigWin_Awarded_AECompData_file = new WrappedAssetData("BigWin_Awarded_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      // Each composition is registered as a WrappedAssetData with three inputs: a name, the type
      // AnimatingAEComposition, and viewWidth and viewHeight, which come from the base class. The
      // name string is the exact key that GetAeComposition uses in InitializeAssets, so renaming
      // either side alone breaks the lookup. The order of these registrations does not have to
      // follow the field order.
      assetConfig.AddFileToLoad(BigWin_Awarded_AECompData_file);
      WrappedAssetData BigWin_SingleCord_AECompData_file = new WrappedAssetData("BigWin_SingleCord_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(BigWin_SingleCord_AECompData_file);
      
      WrappedAssetData FreeGames_ButtonLoop_AECompData_file = new WrappedAssetData("FreeGames_ButtonLoop_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(FreeGames_ButtonLoop_AECompData_file);
      WrappedAssetData FreeGames_CreditsIntro_AECompData_file = new WrappedAssetData("FreeGames_CreditsIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(FreeGames_CreditsIntro_AECompData_file);
      WrappedAssetData FreeGames_CreditsOutro_AECompData_file = new WrappedAssetData("FreeGames_CreditsOutro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(FreeGames_CreditsOutro_AECompData_file);
      WrappedAssetData FreeGames_Intro_AECompData_file = new WrappedAssetData("FreeGames_Intro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(FreeGames_Intro_AECompData_file);
      WrappedAssetData FreeGames_Outro_AECompData_file = new WrappedAssetData("FreeGames_Outro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(FreeGames_Outro_AECompData_file);
      // Six help pages registered one per page. InitializeAssets loads them and then copies them
      // into pAEComp_PayCharts in the same page order.
      WrappedAssetData Help_Page01_AECompData_file = new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page01_AECompData_file);
      WrappedAssetData Help_Page02_AECompData_file = new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page02_AECompData_file);
      WrappedAssetData Help_Page03_AECompData_file = new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page03_AECompData_file);
      WrappedAssetData Help_Page04_AECompData_file = new WrappedAssetData("Help_Page04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page04_AECompData_file);
      WrappedAssetData Help_Page05_AECompData_file = new WrappedAssetData("Help_Page05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page05_AECompData_file);
      WrappedAssetData Help_Page06_AECompData_file = new WrappedAssetData("Help_Page06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Help_Page06_AECompData_file);
      WrappedAssetData SymAnim_MysteryPot_AECompData_file = new WrappedAssetData("SymAnim_MysteryPot_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_MysteryPot_AECompData_file);
      WrappedAssetData Pick_CheckMarkMajor_AECompData_file = new WrappedAssetData("Pick_CheckMarkMajor_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_CheckMarkMajor_AECompData_file);
      WrappedAssetData Pick_CheckMarkMaxi_AECompData_file = new WrappedAssetData("Pick_CheckMarkMaxi_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_CheckMarkMaxi_AECompData_file);
      WrappedAssetData Pick_CheckMarkMini_AECompData_file = new WrappedAssetData("Pick_CheckMarkMini_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_CheckMarkMini_AECompData_file);
      WrappedAssetData Pick_CheckMarkMinor_AECompData_file = new WrappedAssetData("Pick_CheckMarkMinor_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_CheckMarkMinor_AECompData_file);
      WrappedAssetData Pick_MajorAward_AECompData_file = new WrappedAssetData("Pick_MajorAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_MajorAward_AECompData_file);
      WrappedAssetData Pick_MaxiAward_AECompData_file = new WrappedAssetData("Pick_MaxiAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_MaxiAward_AECompData_file);
      WrappedAssetData Pick_MiniAward_AECompData_file = new WrappedAssetData("Pick_MiniAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_MiniAward_AECompData_file);
      WrappedAssetData Pick_MinorAward_AECompData_file = new WrappedAssetData("Pick_MinorAward_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_MinorAward_AECompData_file);
      WrappedAssetData Pick_ScoreBoard_AECompData_file = new WrappedAssetData("Pick_ScoreBoard_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_ScoreBoard_AECompData_file);
      WrappedAssetData Pick_SingleCord_AECompData_file = new WrappedAssetData("Pick_SingleCord_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_SingleCord_AECompData_file);
      WrappedAssetData Pick_StaticCord_AECompData_file = new WrappedAssetData("Pick_StaticCord_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_StaticCord_AECompData_file);
      WrappedAssetData Pick_TransIn_AECompData_file = new WrappedAssetData("Pick_TransIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_TransIn_AECompData_file);
      WrappedAssetData Pick_TransOut_AECompData_file = new WrappedAssetData("Pick_TransOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_TransOut_AECompData_file);
      WrappedAssetData Pick_WinnerTallyIn_AECompData_file = new WrappedAssetData("Pick_WinnerTallyIn_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_WinnerTallyIn_AECompData_file);
      WrappedAssetData Pick_WinnerTallyOut_AECompData_file = new WrappedAssetData("Pick_WinnerTallyOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Pick_WinnerTallyOut_AECompData_file);
      // Two of these four lines register the generic left and right dragon starts. The other two,
      // together with the two that follow, register the Nine, Jack and Ten variants under
      // DragonLeft or DragonRight names. InitializeAssets stores those variants in fields named
      // DragonSymbolStart..._NINE, _JACK and _TEN, so the field names do not repeat these keys.
      WrappedAssetData RedEnvelope_DragonSymbolStartLeft_AECompData_file = new WrappedAssetData("RedEnvelope_DragonSymbolStartLeft_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonSymbolStartLeft_AECompData_file);
      WrappedAssetData RedEnvelope_DragonSymbolStartRight_AECompData_file = new WrappedAssetData("RedEnvelope_DragonSymbolStartRight_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonSymbolStartRight_AECompData_file);
      WrappedAssetData RedEnvelope_DragonLeft_Nine_AECompData_file = new WrappedAssetData("RedEnvelope_DragonLeft_Nine_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonLeft_Nine_AECompData_file);
      WrappedAssetData RedEnvelope_DragonRight_Jack_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_Jack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_Jack_AECompData_file);
      WrappedAssetData RedEnvelope_DragonRight_Ten_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_Ten_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_Ten_AECompData_file);
      WrappedAssetData RedEnvelope_DragonRight_Nine_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_Nine_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_Nine_AECompData_file);
      WrappedAssetData RedEnvelope_RedPacketIntro_AECompData_file = new WrappedAssetData("RedEnvelope_RedPacketIntro_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_RedPacketIntro_AECompData_file);
      WrappedAssetData RedEnvelope_RedPacketOut_AECompData_file = new WrappedAssetData("RedEnvelope_RedPacketOut_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_RedPacketOut_AECompData_file);
      WrappedAssetData RedEnvelope_RedPacketWait_AECompData_file = new WrappedAssetData("RedEnvelope_RedPacketWait_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_RedPacketWait_AECompData_file);
      WrappedAssetData ReelPlate_Base_AECompData_file = new WrappedAssetData("ReelPlate_Base_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(ReelPlate_Base_AECompData_file);
      WrappedAssetData ReelPlate_FG_AECompData_file = new WrappedAssetData("ReelPlate_FG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(ReelPlate_FG_AECompData_file);
      WrappedAssetData Reel_Anticipation_AECompData_file = new WrappedAssetData("Reel_Anticipation_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Reel_Anticipation_AECompData_file);
      WrappedAssetData SymAnim_MysteryStack_AECompData_file = new WrappedAssetData("SymAnim_MysteryStack_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_MysteryStack_AECompData_file);
      WrappedAssetData SymAnim_ModReveal_AECompData_file = new WrappedAssetData("SymAnim_ModReveal_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_ModReveal_AECompData_file);
      WrappedAssetData SymAnim_SymbolA_AECompData_file = new WrappedAssetData("SymAnim_SymbolA_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolA_AECompData_file);
      WrappedAssetData SymAnim_SymbolB_AECompData_file = new WrappedAssetData("SymAnim_SymbolB_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolB_AECompData_file);
      WrappedAssetData SymAnim_SymbolC_AECompData_file = new WrappedAssetData("SymAnim_SymbolC_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolC_AECompData_file);
      WrappedAssetData SymAnim_SymbolD_AECompData_file = new WrappedAssetData("SymAnim_SymbolD_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolD_AECompData_file);
      WrappedAssetData SymAnim_SymbolE_AECompData_file = new WrappedAssetData("SymAnim_SymbolE_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolE_AECompData_file);
      WrappedAssetData SymAnim_SymbolFGBonus_AECompData_file = new WrappedAssetData("SymAnim_SymbolFGBonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolFGBonus_AECompData_file);
      WrappedAssetData SymAnim_SymbolFGShake_AECompData_file = new WrappedAssetData("SymAnim_SymbolFGShake_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolFGShake_AECompData_file);
      WrappedAssetData SymAnim_SymbolFGWild_AECompData_file = new WrappedAssetData("SymAnim_SymbolFGWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolFGWild_AECompData_file);
      WrappedAssetData SymAnim_SymbolFreeGames_AECompData_file = new WrappedAssetData("SymAnim_SymbolFreeGames_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolFreeGames_AECompData_file);
      WrappedAssetData SymAnim_SymbolF_AECompData_file = new WrappedAssetData("SymAnim_SymbolF_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolF_AECompData_file);
      WrappedAssetData SymAnim_SymbolG_AECompData_file = new WrappedAssetData("SymAnim_SymbolG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolG_AECompData_file);
      WrappedAssetData SymAnim_SymbolH_AECompData_file = new WrappedAssetData("SymAnim_SymbolH_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolH_AECompData_file);
      WrappedAssetData SymAnim_SymbolI_AECompData_file = new WrappedAssetData("SymAnim_SymbolI_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolI_AECompData_file);
      WrappedAssetData SymAnim_SymbolJ_AECompData_file = new WrappedAssetData("SymAnim_SymbolJ_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolJ_AECompData_file);
      WrappedAssetData SymAnim_SymbolWild2x_AECompData_file = new WrappedAssetData("SymAnim_SymbolWild2x_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolWild2x_AECompData_file);
      WrappedAssetData SymAnim_SymbolWild3x_AECompData_file = new WrappedAssetData("SymAnim_SymbolWild3x_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolWild3x_AECompData_file);
      // MysteryPay is registered here, before the static dragon variants and SymbolWild. Its field
      // is declared and loaded last, which shows that registration order and field order do not
      // need to agree.
      WrappedAssetData SymAnim_MysteryPay_AECompData_file = new WrappedAssetData("SymAnim_MysteryPay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_MysteryPay_AECompData_file);
      
      // The four static dragon variants, the plain Wild symbol animation and the transition
      // animation are registered last. Each is read back in InitializeAssets under exactly the
      // same name.
      WrappedAssetData RedEnvelope_DragonRight_JackStatic_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_JackStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_JackStatic_AECompData_file);
      WrappedAssetData RedEnvelope_DragonRight_TenStatic_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_TenStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_TenStatic_AECompData_file);
      WrappedAssetData RedEnvelope_DragonRight_NineStatic_AECompData_file = new WrappedAssetData("RedEnvelope_DragonRight_NineStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonRight_NineStatic_AECompData_file);
      WrappedAssetData RedEnvelope_DragonLeft_NineStatic_AECompData_file = new WrappedAssetData("RedEnvelope_DragonLeft_NineStatic_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(RedEnvelope_DragonLeft_NineStatic_AECompData_file);
      WrappedAssetData SymAnim_SymbolWild_AECompData_file = new WrappedAssetData("SymAnim_SymbolWild_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(SymAnim_SymbolWild_AECompData_file);
      WrappedAssetData Transition_Anim_AECompData_file = new WrappedAssetData("Transition_Anim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight);
      assetConfig.AddFileToLoad(Transition_Anim_AECompData_file);
      #endregion

      ///////////////////////////
      ///PARTICLES/
      ///////////////////////////
      #region Particles
      WrappedAssetData AwardCoin_file = new WrappedAssetData("AwardCoin", typeof(NewPhantomParticleSystem));
      // Particle systems are registered with only a name and the NewPhantomParticleSystem type,
      // with no view size. The name is the key GetNewParticleSystem is later given.
      assetConfig.AddFileToLoad(AwardCoin_file);
      WrappedAssetData BigWinExplosion_file = new WrappedAssetData("BigWinExplosion", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(BigWinExplosion_file);
      // The particle system is registered as "MysteryPot". That is a different key from the
      // composition "SymAnim_MysteryPot_AECompData", so the two assets stay separate even though
      // both concern the mystery pot.
      WrappedAssetData SymMysteryPot_Particle_file = new WrappedAssetData("MysteryPot", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(SymMysteryPot_Particle_file);
      WrappedAssetData ButtonExplosion_file = new WrappedAssetData("ButtonExplosion", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(ButtonExplosion_file);
      // BWFirework is registered once. The three firework copies in pPartSys_BWFireWorks come from
      // cloning it in InitializeAssets, not from extra registrations.
      WrappedAssetData BWFirework_file = new WrappedAssetData("BWFirework", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(BWFirework_file);
      WrappedAssetData CreditExplosion_file = new WrappedAssetData("CreditExplosion", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(CreditExplosion_file);
      WrappedAssetData CreditsShower_file = new WrappedAssetData("CreditsShower", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(CreditsShower_file);
      WrappedAssetData EnvelopeOutro_file = new WrappedAssetData("EnvelopeOutro", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(EnvelopeOutro_file);
      WrappedAssetData EnvelopeShower_file = new WrappedAssetData("EnvelopeShower", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(EnvelopeShower_file);
      WrappedAssetData FireworkSparks_file = new WrappedAssetData("FireworkSparks", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(FireworkSparks_file);
      WrappedAssetData GreenExplosion_file = new WrappedAssetData("GreenExplosion", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(GreenExplosion_file);
      WrappedAssetData GreenFireWorks_file = new WrappedAssetData("GreenFireWorks", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(GreenFireWorks_file);
      WrappedAssetData PickCoinIdle_file = new WrappedAssetData("PickCoinIdle", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(PickCoinIdle_file);
      WrappedAssetData RedTrail_file = new WrappedAssetData("RedTrail", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(RedTrail_file);
      WrappedAssetData TransitionAmbience_file = new WrappedAssetData("TransitionAmbience", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(TransitionAmbience_file);
      WrappedAssetData WhiteSparks_file = new WrappedAssetData("WhiteSparks", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(WhiteSparks_file);
      WrappedAssetData YellowSparks_file = new WrappedAssetData("YellowSparks", typeof(NewPhantomParticleSystem));
      assetConfig.AddFileToLoad(YellowSparks_file);
      #endregion

      #region Audios

      // Audio entries take two strings. The first, prefixed "SND_", is the key GetPhantomSample is
      // called with in InitializeAssets. The second is the same text without that prefix and is
      // not used anywhere else in this code. Every clip from here to the end of the region follows
      // this pattern.
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR1", "Asian_BG_CR1", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR2", "Asian_BG_CR2", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR3", "Asian_BG_CR3", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR4", "Asian_BG_CR4", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR5", "Asian_BG_CR5", AssetType.Audio));
      // Only CR5, CR6, CR7 and CR9 get a stinger registration. These four clips are the only
      // values ever placed in pSamples_Stingers.
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR5_Stinger", "Asian_BG_CR5_Stinger", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR6", "Asian_BG_CR6", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR6_Stinger", "Asian_BG_CR6_Stinger", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR7", "Asian_BG_CR7", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR7_Stinger", "Asian_BG_CR7_Stinger", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR8", "Asian_BG_CR8", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR9", "Asian_BG_CR9", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Asian_BG_CR9_Stinger", "Asian_BG_CR9_Stinger", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_BG_BabyCoinInBucket", "FDL_BG_BabyCoinInBucket", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_BG_BabyCoinInBucket_WildMoveUp", "FDL_BG_BabyCoinInBucket_WildMoveUp", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_BG_Gong", "FDL_BG_Gong", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_BG_MStackReveal", "FDL_BG_MStackReveal", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_BG_Precog", "FDL_BG_Precog", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_BigWin", "FDL_FG_BigWin", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_CreditStop", "FDL_FG_CreditStop", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_CreditSync", "FDL_FG_CreditSync", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_GameIntro", "FDL_FG_GameIntro", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_Loop", "FDL_FG_Loop", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_SFX_RetriggerGong", "FDL_FG_SFX_RetriggerGong", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_TransIn", "FDL_FG_TransIn", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_TransOut", "FDL_FG_TransOut", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_TransToFG", "FDL_FG_TransToFG", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_FG_WaitLoop", "FDL_FG_WaitLoop", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_SFX_PickMajor", "FDL_PF_SFX_PickMajor", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_SFX_PickMaxi", "FDL_PF_SFX_PickMaxi", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_SFX_PickMini", "FDL_PF_SFX_PickMini", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_SFX_PickMinor", "FDL_PF_SFX_PickMinor", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_TransIn", "FDL_PF_TransIn", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_PF_TransOut", "FDL_PF_TransOut", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Pick_Loop", "FDL_Pick_Loop", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Pick_Loop1", "FDL_Pick_Loop1", AssetType.Audio));
      // The five reel-stop clips follow the same key pattern. Each is loaded into its own field
      // rather than into an array.
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Reelstop_01", "FDL_Reelstop_01", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Reelstop_02", "FDL_Reelstop_02", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Reelstop_03", "FDL_Reelstop_03", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Reelstop_04", "FDL_Reelstop_04", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_FDL_Reelstop_05", "FDL_Reelstop_05", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_RPMusic", "RPMusic", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_Set3_CoinsAndGems", "Set3_CoinsAndGems", AssetType.Audio));
      assetConfig.AddFileToLoad(new AssetData("SND_UWinBell", "UWinBell", AssetType.Audio));
      
      #endregion

      // The two text entries give only a name and AssetType.Text, so that name alone is the key.
      // "FuDaoLeCoords" later feeds GetCoordLoader and "FuDaoLe96" feeds GetMathLoader.
      assetConfig.AddFileToLoad(new AssetData("FuDaoLeCoords", AssetType.Text));
      assetConfig.AddFileToLoad(new AssetData("FuDaoLe96", AssetType.Text));
      
      // The config is added to the inherited assetConfigs list only after every entry above has
      // been added to it.
      this.assetConfigs.Add(assetConfig);
    }

    /// <summary>
    /// Turns the registered data into usable objects in the fields. It resolves textures by JSON
    /// key and builds the two 22-slot symbol tile-map tables from one-element tile-name arrays. It
    /// fetches every registered composition, particle system, font and sample. It then derives
    /// arrays from fields already filled: pay charts, cloned big-win cords, cloned fireworks, and
    /// the bang-up and stinger tables. Last come the coordinate and math loaders. The derived
    /// arrays depend on the fields assigned above them, so their order matters.
    /// </summary>
    protected override void InitializeAssets()
    {
      // The base initialization runs first, before any of this game's lookups.
      base.InitializeAssets();

      ///////////////////////////
      //Detailed Initialization//
      ///////////////////////////

      #region Animating Tile Map
      
      string[] SymbolF_tileNames = new string[] {"SymbolF"};
      // Each tile-name array holds a single name, so every tile map built below wraps exactly one
      // tile. The SymbolM01 to M03 arrays hold the names "SymbolMS01" to "SymbolMS03", so the
      // variable name and the tile name differ.
      string[] SymbolH_tileNames = new string[] {"SymbolH"};
      string[] SymbolI_tileNames = new string[] {"SymbolI"};
      string[] SymbolA_tileNames = new string[] {"SymbolA"};
      string[] SymbolB_tileNames = new string[] {"SymbolB"};
      string[] SymbolC_tileNames = new string[] {"SymbolC"};
      string[] SymbolD_tileNames = new string[] {"SymbolD"};
      string[] SymbolE_tileNames = new string[] {"SymbolE"};
      string[] SymbolG_tileNames = new string[] {"SymbolG"};
      string[] SymbolJ_tileNames = new string[] {"SymbolJ"};
      string[] SymbolM01_tileNames = new string[] {"SymbolMS01"};
      string[] SymbolM02_tileNames = new string[] {"SymbolMS02"};
      string[] SymbolM03_tileNames = new string[] {"SymbolMS03"};
      string[] SymbolWild_tileNames = new string[] {"SymbolWild"};
      string[] SymbolWild2x_tileNames = new string[] {"SymbolWild2x"};
      string[] SymbolWild3x_tileNames = new string[] {"SymbolWild3x"};
      #endregion

      // Each texture is fetched by a key equal to its field name without pTexture_. These
      // assignments are independent of one another, so their order here does not matter.
      pTexture_BWFirework = this.GetPhantomTextureFromJSON("BWFirework");
      pTexture_BWFireworkBack = this.GetPhantomTextureFromJSON("BWFireworkBack");
      pTexture_BigWin = this.GetPhantomTextureFromJSON("BigWin");
      pTexture_CardA = this.GetPhantomTextureFromJSON("CardA");
      pTexture_CardC = this.GetPhantomTextureFromJSON("CardC");
      pTexture_DragonA = this.GetPhantomTextureFromJSON("DragonA");
      pTexture_DragonB = this.GetPhantomTextureFromJSON("DragonB");
      pTexture_DragonC = this.GetPhantomTextureFromJSON("DragonC");
      pTexture_FlyingDragon = this.GetPhantomTextureFromJSON("FlyingDragon");
      pTexture_FreeGames = this.GetPhantomTextureFromJSON("FreeGames");
      pTexture_FreeGamesCreditMeter = this.GetPhantomTextureFromJSON("FreeGamesCreditMeter");
      pTexture_MajorCheck = this.GetPhantomTextureFromJSON("MajorCheck");
      pTexture_MaxiCheck = this.GetPhantomTextureFromJSON("MaxiCheck");
      pTexture_MiniAward = this.GetPhantomTextureFromJSON("MiniAward");
      pTexture_MiniCheck = this.GetPhantomTextureFromJSON("MiniCheck");
      pTexture_MinorCheck = this.GetPhantomTextureFromJSON("MinorCheck");
      pTexture_PickMeterOrnament = this.GetPhantomTextureFromJSON("PickMeterOrnament");
      pTexture_PickString = this.GetPhantomTextureFromJSON("PickString");
      pTexture_PickTassle = this.GetPhantomTextureFromJSON("PickTassle");
      pTexture_PickWinner = this.GetPhantomTextureFromJSON("PickWinner");
      pTexture_RedEnvelopeFlap = this.GetPhantomTextureFromJSON("RedEnvelopeFlap");
      pTexture_SymAGirl = this.GetPhantomTextureFromJSON("SymAGirl");
      pTexture_SymATailA = this.GetPhantomTextureFromJSON("SymATailA");
      pTexture_SymATailB = this.GetPhantomTextureFromJSON("SymATailB");
      pTexture_SymBIngot = this.GetPhantomTextureFromJSON("SymBIngot");
      pTexture_SymCLantern = this.GetPhantomTextureFromJSON("SymCLantern");
      pTexture_SymFGB = this.GetPhantomTextureFromJSON("SymFGB");
      pTexture_SymFGD = this.GetPhantomTextureFromJSON("SymFGD");
      pTexture_SymFGEmblem = this.GetPhantomTextureFromJSON("SymFGEmblem");
      pTexture_SymFGGong = this.GetPhantomTextureFromJSON("SymFGGong");
      pTexture_SymFGI = this.GetPhantomTextureFromJSON("SymFGI");
      pTexture_SymFGL = this.GetPhantomTextureFromJSON("SymFGL");
      pTexture_SymFGN = this.GetPhantomTextureFromJSON("SymFGN");
      pTexture_SymFGO = this.GetPhantomTextureFromJSON("SymFGO");
      pTexture_SymFGS = this.GetPhantomTextureFromJSON("SymFGS");
      pTexture_SymFGU = this.GetPhantomTextureFromJSON("SymFGU");
      pTexture_SymFGW = this.GetPhantomTextureFromJSON("SymFGW");
      pTexture_SymWildBar = this.GetPhantomTextureFromJSON("SymWildBar");
      pTexture_SymWildCharacter = this.GetPhantomTextureFromJSON("SymWildCharacter");
      pTexture_SymWildDiamondB = this.GetPhantomTextureFromJSON("SymWildDiamondB");
      pTexture_SymWildText = this.GetPhantomTextureFromJSON("SymWildText");
      pTexture_TransitionBackArm = this.GetPhantomTextureFromJSON("TransitionBackArm");
      pTexture_TransitionBoyFace = this.GetPhantomTextureFromJSON("TransitionBoyFace");
      pTexture_TransitionEyeA = this.GetPhantomTextureFromJSON("TransitionEyeA");
      pTexture_TransitionEyeB = this.GetPhantomTextureFromJSON("TransitionEyeB");
      pTexture_TransitionFrontForeArm = this.GetPhantomTextureFromJSON("TransitionFrontForeArm");
      pTexture_TransitionGirlEyes = this.GetPhantomTextureFromJSON("TransitionGirlEyes");
      pTexture_TransitionLanternBase = this.GetPhantomTextureFromJSON("TransitionLanternBase");
      pTexture_TransitionLanternCharacterB = this.GetPhantomTextureFromJSON("TransitionLanternCharacterB");
      pTexture_Won = this.GetPhantomTextureFromJSON("Won");
      pTexture_CardB = this.GetPhantomTextureFromJSON("CardB");
      pTexture_EightFreeGames = this.GetPhantomTextureFromJSON("EightFreeGames");
      pTexture_ExtraSpinOne = this.GetPhantomTextureFromJSON("ExtraSpinOne");
      pTexture_FreeGamesButton = this.GetPhantomTextureFromJSON("FreeGamesButton");
      pTexture_FreeGamesDragonOrnament = this.GetPhantomTextureFromJSON("FreeGamesDragonOrnament");
      pTexture_MajorAward = this.GetPhantomTextureFromJSON("MajorAward");
      pTexture_MaxiAward = this.GetPhantomTextureFromJSON("MaxiAward");
      pTexture_MinorAward = this.GetPhantomTextureFromJSON("MinorAward");
      pTexture_PickCoin = this.GetPhantomTextureFromJSON("PickCoin");
      pTexture_SymABG = this.GetPhantomTextureFromJSON("SymABG");
      pTexture_SymBBG = this.GetPhantomTextureFromJSON("SymBBG");
      pTexture_SymCBG = this.GetPhantomTextureFromJSON("SymCBG");
      pTexture_SymDBG = this.GetPhantomTextureFromJSON("SymDBG");
      pTexture_SymDOranges = this.GetPhantomTextureFromJSON("SymDOranges");
      pTexture_SymFGBackground = this.GetPhantomTextureFromJSON("SymFGBackground");
      pTexture_SymWild2x = this.GetPhantomTextureFromJSON("SymWild2x");
      pTexture_SymWild3x = this.GetPhantomTextureFromJSON("SymWild3x");
      pTexture_SymWildDiamondA = this.GetPhantomTextureFromJSON("SymWildDiamondA");
      pTexture_TransitionBody = this.GetPhantomTextureFromJSON("TransitionBody");
      pTexture_TransitionBoyMouth = this.GetPhantomTextureFromJSON("TransitionBoyMouth");
      pTexture_TransitionFrontBicep = this.GetPhantomTextureFromJSON("TransitionFrontBicep");
      pTexture_TransitionGirlFace = this.GetPhantomTextureFromJSON("TransitionGirlFace");
      pTexture_You = this.GetPhantomTextureFromJSON("You");
      pTexture_CardMiniGlow = this.GetPhantomTextureFromJSON("CardMiniGlow");
      pTexture_FreeGamesBackground = this.GetPhantomTextureFromJSON("FreeGamesBackground");
      pTexture_HelpBackground = this.GetPhantomTextureFromJSON("HelpBackground");
      pTexture_ReelPlateBase = this.GetPhantomTextureFromJSON("ReelPlateBase");
      pTexture_SymSparkle = this.GetPhantomTextureFromJSON("SymSparkle");
      pTexture_TransitionBG = this.GetPhantomTextureFromJSON("TransitionBG");
      pTexture_EnvelopeBG = this.GetPhantomTextureFromJSON("EnvelopeBG");
      pTexture_PickMeter = this.GetPhantomTextureFromJSON("PickMeter");
      pTexture_PickTallyBackground = this.GetPhantomTextureFromJSON("PickTallyBackground");
      pTexture_RedEnvelope = this.GetPhantomTextureFromJSON("RedEnvelope");
      pTexture_RedEnvelopeTally = this.GetPhantomTextureFromJSON("RedEnvelopeTally");
      pTexture_ReelPlateFG = this.GetPhantomTextureFromJSON("ReelPlateFG");
      pTexture_DragonBG = this.GetPhantomTextureFromJSON("DragonBG");
      pTexture_SymWildBG1x = this.GetPhantomTextureFromJSON("SymWildBG1x");
      pTexture_SymWildBG2x = this.GetPhantomTextureFromJSON("SymWildBG2x");
      pTexture_SymWildBG3x = this.GetPhantomTextureFromJSON("SymWildBG3x");
      pTexture_TransitionLanternCharacterA = this.GetPhantomTextureFromJSON("TransitionLanternCharacterA");

      // Both tables are sized 22. The assignments below cover slots 0 to 19 and 21; no line
      // assigns slot 20.
      pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[22];
      pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[22];
      
      // In slots 0 to 2 the main table uses the Wild, Wild2x and Wild3x tiles, and the third
      // constructor argument equals the slot number: 0, 1, 2.
      pAnimTileMap_MainStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 0, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild2x_tileNames), null, 1, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild3x_tileNames), null, 2, 0, 0, 16f);
      // Slots 3 to 5 use the three SymbolMS tiles, and the third argument is 0 for all of them
      // rather than the slot number.
      pAnimTileMap_MainStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolM01_tileNames), null, 0, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolM02_tileNames), null, 0, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolM03_tileNames), null, 0, 0, 0, 16f);
      // Slots 6 to 15 map symbols A to J in order, with the third argument equal to the slot. For
      // example, slot 11 gets the SymbolF tile and the argument 11.
      pAnimTileMap_MainStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolA_tileNames), null, 6, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolB_tileNames), null, 7, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolC_tileNames), null, 8, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolD_tileNames), null, 9, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolE_tileNames), null, 10, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolF_tileNames), null, 11, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolG_tileNames), null, 12, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(SymbolH_tileNames), null, 13, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolI_tileNames), null, 14, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(SymbolJ_tileNames), null, 15, 0, 0, 16f);
      // Slots 16 to 19 and 21 all reuse the Wild tile, each with its own slot number as the third
      // argument. Slot 20 is skipped.
      pAnimTileMap_MainStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 16, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[17] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 17, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[18] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 18, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[19] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 19, 0, 0, 16f);
      pAnimTileMap_MainStaticSymbols[21] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 21, 0, 0, 16f);
      
      // In the free table, slots 0 to 2 use the same Wild, Wild2x and Wild3x tiles as the main
      // table. Here the third argument is 0 for all three, whereas the main table passes 0, 1 and
      // 2.
      pAnimTileMap_FreeStaticSymbols[0] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 0, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[1] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild2x_tileNames), null, 0, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[2] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild3x_tileNames), null, 0, 0, 0, 16f);
      // Slots 3 to 5 use the Wild tile with the argument equal to the slot, where the main table
      // uses the SymbolMS tiles. Slots 6 onward repeat the main table's pattern.
      pAnimTileMap_FreeStaticSymbols[3] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 3, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[4] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 4, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[5] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 5, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[6] = new AnimatingTileMap(GetPhantomTileMap(SymbolA_tileNames), null, 6, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[7] = new AnimatingTileMap(GetPhantomTileMap(SymbolB_tileNames), null, 7, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[8] = new AnimatingTileMap(GetPhantomTileMap(SymbolC_tileNames), null, 8, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[9] = new AnimatingTileMap(GetPhantomTileMap(SymbolD_tileNames), null, 9, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[10] = new AnimatingTileMap(GetPhantomTileMap(SymbolE_tileNames), null, 10, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[11] = new AnimatingTileMap(GetPhantomTileMap(SymbolF_tileNames), null, 11, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[12] = new AnimatingTileMap(GetPhantomTileMap(SymbolG_tileNames), null, 12, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[13] = new AnimatingTileMap(GetPhantomTileMap(SymbolH_tileNames), null, 13, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[14] = new AnimatingTileMap(GetPhantomTileMap(SymbolI_tileNames), null, 14, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[15] = new AnimatingTileMap(GetPhantomTileMap(SymbolJ_tileNames), null, 15, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[16] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 16, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[17] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 17, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[18] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 18, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[19] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 19, 0, 0, 16f);
      pAnimTileMap_FreeStaticSymbols[21] = new AnimatingTileMap(GetPhantomTileMap(SymbolWild_tileNames), null, 21, 0, 0, 16f);
      
      #region AEComp
      // Each composition is fetched with the same name it was registered under in
      // InitAssetConfigs. A mismatch would leave the field without the intended composition.
      pAEComp_BigWin_Awarded_AECompData = GetAeComposition("BigWin_Awarded_AECompData");
      pAEComp_BigWin_SingleCord_AECompData = GetAeComposition("BigWin_SingleCord_AECompData");
      // ButtonLoop is the only composition in this method given SetLoopFlag(true). Every other
      // composition is left with whatever looping GetAeComposition gives it.
      pAEComp_FreeGames_ButtonLoop_AECompData = GetAeComposition("FreeGames_ButtonLoop_AECompData"); pAEComp_FreeGames_ButtonLoop_AECompData.SetLoopFlag(true);
      pAEComp_FreeGames_CreditsIntro_AECompData = GetAeComposition("FreeGames_CreditsIntro_AECompData"); 
      pAEComp_FreeGames_CreditsOutro_AECompData = GetAeComposition("FreeGames_CreditsOutro_AECompData"); 
      pAEComp_FreeGames_Intro_AECompData = GetAeComposition("FreeGames_Intro_AECompData"); 
      pAEComp_FreeGames_Outro_AECompData = GetAeComposition("FreeGames_Outro_AECompData"); 
      // The six help pages are loaded here. The pay-chart table built further down copies them
      // from these fields, so these lines must stay above it.
      pAEComp_Help_Page01_AECompData = GetAeComposition("Help_Page01_AECompData"); 
      pAEComp_Help_Page02_AECompData = GetAeComposition("Help_Page02_AECompData"); 
      pAEComp_Help_Page03_AECompData = GetAeComposition("Help_Page03_AECompData"); 
      pAEComp_Help_Page04_AECompData = GetAeComposition("Help_Page04_AECompData"); 
      pAEComp_Help_Page05_AECompData = GetAeComposition("Help_Page05_AECompData"); 
      pAEComp_Help_Page06_AECompData = GetAeComposition("Help_Page06_AECompData"); 
      
      pAEComp_SymAnim_MysteryPot_AECompData = GetAeComposition("SymAnim_MysteryPot_AECompData"); 
      pAEComp_Pick_CheckMarkMajor_AECompData = GetAeComposition("Pick_CheckMarkMajor_AECompData"); 
      pAEComp_Pick_CheckMarkMaxi_AECompData = GetAeComposition("Pick_CheckMarkMaxi_AECompData"); 
      pAEComp_Pick_CheckMarkMini_AECompData = GetAeComposition("Pick_CheckMarkMini_AECompData"); 
      pAEComp_Pick_CheckMarkMinor_AECompData = GetAeComposition("Pick_CheckMarkMinor_AECompData"); 
      pAEComp_Pick_MajorAward_AECompData = GetAeComposition("Pick_MajorAward_AECompData"); 
      pAEComp_Pick_MaxiAward_AECompData = GetAeComposition("Pick_MaxiAward_AECompData"); 
      pAEComp_Pick_MiniAward_AECompData = GetAeComposition("Pick_MiniAward_AECompData"); 
      pAEComp_Pick_MinorAward_AECompData = GetAeComposition("Pick_MinorAward_AECompData"); 
      pAEComp_Pick_ScoreBoard_AECompData = GetAeComposition("Pick_ScoreBoard_AECompData"); 
      pAEComp_Pick_SingleCord_AECompData = GetAeComposition("Pick_SingleCord_AECompData"); 
      pAEComp_Pick_StaticCord_AECompData = GetAeComposition("Pick_StaticCord_AECompData");
      pAEComp_Pick_TransIn_AECompData = GetAeComposition("Pick_TransIn_AECompData");
      pAEComp_Pick_TransOut_AECompData = GetAeComposition("Pick_TransOut_AECompData");
      pAEComp_Pick_WinnerTallyIn_AECompData = GetAeComposition("Pick_WinnerTallyIn_AECompData");
      pAEComp_Pick_WinnerTallyOut_AECompData = GetAeComposition("Pick_WinnerTallyOut_AECompData");
      pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData = GetAeComposition("RedEnvelope_DragonSymbolStartLeft_AECompData"); 
      pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData = GetAeComposition("RedEnvelope_DragonSymbolStartRight_AECompData"); 
      // These four fields carry DragonSymbolStart names but read the DragonRight_Jack,
      // DragonRight_Ten, DragonLeft_Nine and DragonRight_Nine keys. Renaming a field does not
      // change what it loads; only the string does.
      pAEComp_RedEnvelope_DragonSymbolStartRight_JACK_AECompData = GetAeComposition("RedEnvelope_DragonRight_Jack_AECompData");
      pAEComp_RedEnvelope_DragonSymbolStartRight_TEN_AECompData = GetAeComposition("RedEnvelope_DragonRight_Ten_AECompData");
      pAEComp_RedEnvelope_DragonSymbolStartLeft_NINE_AECompData = GetAeComposition("RedEnvelope_DragonLeft_Nine_AECompData");
      pAEComp_RedEnvelope_DragonSymbolStartRight_NINE_AECompData = GetAeComposition("RedEnvelope_DragonRight_Nine_AECompData");
      // The static variants use keys that match their field names: field
      // pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData reads
      // "RedEnvelope_DragonRight_JackStatic_AECompData".
      pAEComp_RedEnvelope_DragonRight_JackStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_JackStatic_AECompData");
      pAEComp_RedEnvelope_DragonRight_TenStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_TenStatic_AECompData");
      pAEComp_RedEnvelope_DragonRight_NineStatic_AECompData = GetAeComposition("RedEnvelope_DragonRight_NineStatic_AECompData");
      pAEComp_RedEnvelope_DragonLeft_NineStatic_AECompData = GetAeComposition("RedEnvelope_DragonLeft_NineStatic_AECompData");
      pAEComp_RedEnvelope_RedPacketIntro_AECompData = GetAeComposition("RedEnvelope_RedPacketIntro_AECompData"); 
      pAEComp_RedEnvelope_RedPacketOut_AECompData = GetAeComposition("RedEnvelope_RedPacketOut_AECompData"); 
      pAEComp_RedEnvelope_RedPacketWait_AECompData = GetAeComposition("RedEnvelope_RedPacketWait_AECompData"); 
      pAEComp_ReelPlate_Base_AECompData = GetAeComposition("ReelPlate_Base_AECompData"); 
      pAEComp_ReelPlate_FG_AECompData = GetAeComposition("ReelPlate_FG_AECompData"); 
      pAEComp_Reel_Anticipation_AECompData = GetAeComposition("Reel_Anticipation_AECompData"); 
      pAEComp_SymAnim_MysteryStack_AECompData = GetAeComposition("SymAnim_MysteryStack_AECompData"); 
      pAEComp_SymAnim_ModReveal_AECompData = GetAeComposition("SymAnim_ModReveal_AECompData"); 
      pAEComp_SymAnim_SymbolA_AECompData = GetAeComposition("SymAnim_SymbolA_AECompData"); 
      pAEComp_SymAnim_SymbolB_AECompData = GetAeComposition("SymAnim_SymbolB_AECompData"); 
      pAEComp_SymAnim_SymbolC_AECompData = GetAeComposition("SymAnim_SymbolC_AECompData"); 
      pAEComp_SymAnim_SymbolD_AECompData = GetAeComposition("SymAnim_SymbolD_AECompData"); 
      pAEComp_SymAnim_SymbolE_AECompData = GetAeComposition("SymAnim_SymbolE_AECompData"); 
      pAEComp_SymAnim_SymbolFGBonus_AECompData = GetAeComposition("SymAnim_SymbolFGBonus_AECompData"); 
      pAEComp_SymAnim_SymbolFGShake_AECompData = GetAeComposition("SymAnim_SymbolFGShake_AECompData"); 
      pAEComp_SymAnim_SymbolFGWild_AECompData = GetAeComposition("SymAnim_SymbolFGWild_AECompData"); 
      pAEComp_SymAnim_SymbolFreeGames_AECompData = GetAeComposition("SymAnim_SymbolFreeGames_AECompData"); 
      pAEComp_SymAnim_SymbolF_AECompData = GetAeComposition("SymAnim_SymbolF_AECompData"); 
      pAEComp_SymAnim_SymbolG_AECompData = GetAeComposition("SymAnim_SymbolG_AECompData"); 
      pAEComp_SymAnim_SymbolH_AECompData = GetAeComposition("SymAnim_SymbolH_AECompData"); 
      pAEComp_SymAnim_SymbolI_AECompData = GetAeComposition("SymAnim_SymbolI_AECompData"); 
      pAEComp_SymAnim_SymbolJ_AECompData = GetAeComposition("SymAnim_SymbolJ_AECompData"); 
      pAEComp_SymAnim_SymbolWild2x_AECompData = GetAeComposition("SymAnim_SymbolWild2x_AECompData"); 
      pAEComp_SymAnim_SymbolWild3x_AECompData = GetAeComposition("SymAnim_SymbolWild3x_AECompData"); 
      pAEComp_SymAnim_SymbolWild_AECompData = GetAeComposition("SymAnim_SymbolWild_AECompData"); 
      pAEComp_Transition_Anim_AECompData = GetAeComposition("Transition_Anim_AECompData"); 
      pAEComp_SymAnim_MysteryPay_AECompData = GetAeComposition("SymAnim_MysteryPay_AECompData");
      #endregion
      
      #region PayCharts & Bigwin
      // Pay-chart page i is taken from help page i+1. Because these slots are filled from the
      // fields, they must come after the GetAeComposition calls above; moved earlier, they would
      // copy the fields' unloaded values.
      pAEComp_PayCharts = new AnimatingAEComposition[6];
      pAEComp_PayCharts[0] = pAEComp_Help_Page01_AECompData;
      pAEComp_PayCharts[1] = pAEComp_Help_Page02_AECompData;
      pAEComp_PayCharts[2] = pAEComp_Help_Page03_AECompData;
      pAEComp_PayCharts[3] = pAEComp_Help_Page04_AECompData;
      pAEComp_PayCharts[4] = pAEComp_Help_Page05_AECompData;
      pAEComp_PayCharts[5] = pAEComp_Help_Page06_AECompData;
      // Three cords, each from its own Clone() of the single-cord composition loaded at the top of
      // the region. That load must stay above these lines.
      pAEComps_BigWinCords = new AnimatingAEComposition[3];
      pAEComps_BigWinCords[0] = (AnimatingAEComposition) pAEComp_BigWin_SingleCord_AECompData.Clone();
      pAEComps_BigWinCords[1] = (AnimatingAEComposition) pAEComp_BigWin_SingleCord_AECompData.Clone();
      pAEComps_BigWinCords[2] = (AnimatingAEComposition) pAEComp_BigWin_SingleCord_AECompData.Clone();
      #endregion
      
      #region Particle Systems
      // Each system is fetched with the key registered for it in InitAssetConfigs.
      pParticleSystem_AwardCoin = GetNewParticleSystem("AwardCoin");
      pParticleSystem_BigWinExplosion = GetNewParticleSystem("BigWinExplosion");
      pParticleSystem_ButtonExplosion = GetNewParticleSystem("ButtonExplosion");
      pParticleSystem_BWFirework = GetNewParticleSystem("BWFirework");
      pParticleSystem_CreditExplosion = GetNewParticleSystem("CreditExplosion");
      pParticleSystem_CreditsShower = GetNewParticleSystem("CreditsShower");
      pParticleSystem_EnvelopeOutro = GetNewParticleSystem("EnvelopeOutro");
      pParticleSystem_EnvelopeShower = GetNewParticleSystem("EnvelopeShower");
      pParticleSystem_FireworkSparks = GetNewParticleSystem("FireworkSparks");
      pParticleSystem_GreenExplosion = GetNewParticleSystem("GreenExplosion");
      pParticleSystem_GreenFireWorks = GetNewParticleSystem("GreenFireWorks");
      pParticleSystem_PickCoinIdle = GetNewParticleSystem("PickCoinIdle");
      pParticleSystem_RedTrail = GetNewParticleSystem("RedTrail");
      // This field is read from "MysteryPot", the same name used when it was registered.
      pParticleSystem_SymMysteryPotParticle = GetNewParticleSystem("MysteryPot");
      pParticleSystem_TransitionAmbience = GetNewParticleSystem("TransitionAmbience");
      pParticleSystem_WhiteSparks = GetNewParticleSystem("WhiteSparks");
      pParticleSystem_YellowSparks = GetNewParticleSystem("YellowSparks");
      
      // The size, 3, is set only here. The loop below reads Length, so changing this number
      // changes how many clones are made without touching the loop.
      pPartSys_BWFireWorks = new NewPhantomParticleSystem[3];
      for(int i=0; i< pPartSys_BWFireWorks.Length; i++)
      {
        // Each slot receives a new Clone() of the BWFirework system loaded above, which must
        // therefore already be assigned when this loop runs.
        pPartSys_BWFireWorks[i] = pParticleSystem_BWFirework.Clone();
      }
      #endregion

      #region Font
      // All three fonts come from "Font1" and differ only by prefix. Any new font from the same
      // source needs just a new prefix string.
      pFont_CreditMeterFont = GetPhantomFont("Font1", "CreditMeterFont_");
      pFont_PickWinFont = GetPhantomFont("Font1", "PickWinFont_");
      pFont_RedPacketFont = GetPhantomFont("Font1", "RedPacketFont_");
      #endregion
      
      #region Samples
      // Each sample is fetched by its "SND_" key with true as the second argument, replacing the
      // placeholder object from the field initializer.
      pSample_Asian_BG_CR1 = GetPhantomSample("SND_Asian_BG_CR1", true);
      pSample_Asian_BG_CR2 = GetPhantomSample("SND_Asian_BG_CR2", true);
      pSample_Asian_BG_CR3 = GetPhantomSample("SND_Asian_BG_CR3", true);
      pSample_Asian_BG_CR4 = GetPhantomSample("SND_Asian_BG_CR4", true);
      pSample_Asian_BG_CR5 = GetPhantomSample("SND_Asian_BG_CR5", true);
      pSample_Asian_BG_CR5_Stinger = GetPhantomSample("SND_Asian_BG_CR5_Stinger", true);
      pSample_Asian_BG_CR6 = GetPhantomSample("SND_Asian_BG_CR6", true);
      pSample_Asian_BG_CR6_Stinger = GetPhantomSample("SND_Asian_BG_CR6_Stinger", true);
      pSample_Asian_BG_CR7 = GetPhantomSample("SND_Asian_BG_CR7", true);
      pSample_Asian_BG_CR7_Stinger = GetPhantomSample("SND_Asian_BG_CR7_Stinger", true);
      pSample_Asian_BG_CR8 = GetPhantomSample("SND_Asian_BG_CR8", true);
      pSample_Asian_BG_CR9 = GetPhantomSample("SND_Asian_BG_CR9", true);
      pSample_Asian_BG_CR9_Stinger = GetPhantomSample("SND_Asian_BG_CR9_Stinger", true);
      pSample_FDL_BG_BabyCoinInBucket = GetPhantomSample("SND_FDL_BG_BabyCoinInBucket", true);
      pSample_FDL_BG_BabyCoinInBucket_WildMoveUp = GetPhantomSample("SND_FDL_BG_BabyCoinInBucket_WildMoveUp", true);
      pSample_FDL_BG_Gong = GetPhantomSample("SND_FDL_BG_Gong", true);
      pSample_FDL_BG_MStackReveal = GetPhantomSample("SND_FDL_BG_MStackReveal", true);
      pSample_FDL_BG_Precog = GetPhantomSample("SND_FDL_BG_Precog", true);
      pSample_FDL_FG_BigWin = GetPhantomSample("SND_FDL_FG_BigWin", true);
      pSample_FDL_FG_CreditStop = GetPhantomSample("SND_FDL_FG_CreditStop", true);
      pSample_FDL_FG_CreditSync = GetPhantomSample("SND_FDL_FG_CreditSync", true);
      pSample_FDL_FG_GameIntro = GetPhantomSample("SND_FDL_FG_GameIntro", true);
      pSample_FDL_FG_Loop = GetPhantomSample("SND_FDL_FG_Loop", true);
      pSample_FDL_FG_SFX_RetriggerGong = GetPhantomSample("SND_FDL_FG_SFX_RetriggerGong", true);
      pSample_FDL_FG_TransIn = GetPhantomSample("SND_FDL_FG_TransIn", true);
      pSample_FDL_FG_TransOut = GetPhantomSample("SND_FDL_FG_TransOut", true);
      pSample_FDL_FG_TransToFG = GetPhantomSample("SND_FDL_FG_TransToFG", true);
      pSample_FDL_FG_WaitLoop = GetPhantomSample("SND_FDL_FG_WaitLoop", true);
      pSample_FDL_PF_SFX_PickMajor = GetPhantomSample("SND_FDL_PF_SFX_PickMajor", true);
      pSample_FDL_PF_SFX_PickMaxi = GetPhantomSample("SND_FDL_PF_SFX_PickMaxi", true);
      pSample_FDL_PF_SFX_PickMini = GetPhantomSample("SND_FDL_PF_SFX_PickMini", true);
      pSample_FDL_PF_SFX_PickMinor = GetPhantomSample("SND_FDL_PF_SFX_PickMinor", true);
      pSample_FDL_PF_TransIn = GetPhantomSample("SND_FDL_PF_TransIn", true);
      pSample_FDL_PF_TransOut = GetPhantomSample("SND_FDL_PF_TransOut", true);
      pSample_FDL_Pick_Loop = GetPhantomSample("SND_FDL_Pick_Loop", true);
      pSample_FDL_Pick_Loop1 = GetPhantomSample("SND_FDL_Pick_Loop1", true);
      pSample_FDL_Reelstop_01 = GetPhantomSample("SND_FDL_Reelstop_01", true);
      pSample_FDL_Reelstop_02 = GetPhantomSample("SND_FDL_Reelstop_02", true);
      pSample_FDL_Reelstop_03 = GetPhantomSample("SND_FDL_Reelstop_03", true);
      pSample_FDL_Reelstop_04 = GetPhantomSample("SND_FDL_Reelstop_04", true);
      pSample_FDL_Reelstop_05 = GetPhantomSample("SND_FDL_Reelstop_05", true);
      pSample_RPMusic = GetPhantomSample("SND_RPMusic", true);
      pSample_Set3_CoinsAndGems = GetPhantomSample("SND_Set3_CoinsAndGems", true);
      pSample_UWinBell = GetPhantomSample("SND_UWinBell", true);
      #endregion
      
      // Bang-ups are laid out so that index i holds CR(i+1). For example, index 4 gives
      // pSample_Asian_BG_CR5. These lines must follow the sample loads above, since they copy the
      // loaded fields.
      pSamples_BangUps[0] = pSample_Asian_BG_CR1;
      pSamples_BangUps[1] = pSample_Asian_BG_CR2;
      pSamples_BangUps[2] = pSample_Asian_BG_CR3;
      pSamples_BangUps[3] = pSample_Asian_BG_CR4;
      pSamples_BangUps[4] = pSample_Asian_BG_CR5;
      pSamples_BangUps[5] = pSample_Asian_BG_CR6;
      pSamples_BangUps[6] = pSample_Asian_BG_CR7;
      pSamples_BangUps[7] = pSample_Asian_BG_CR8;
      pSamples_BangUps[8] = pSample_Asian_BG_CR9;

      // Stingers are spread over the same nine indexes: 0 to 4 get CR5_Stinger, 5 gets CR6, 6 gets
      // CR7, and 7 and 8 get CR9. Tracing index 2 gives the CR3 bang-up paired with the CR5
      // stinger, and index 6 gives CR7 with CR7.
      pSamples_Stingers[0] = pSample_Asian_BG_CR5_Stinger;
      pSamples_Stingers[1] = pSample_Asian_BG_CR5_Stinger;
      pSamples_Stingers[2] = pSample_Asian_BG_CR5_Stinger;
      pSamples_Stingers[3] = pSample_Asian_BG_CR5_Stinger;
      pSamples_Stingers[4] = pSample_Asian_BG_CR5_Stinger;
      pSamples_Stingers[5] = pSample_Asian_BG_CR6_Stinger;
      pSamples_Stingers[6] = pSample_Asian_BG_CR7_Stinger;
      // Index 7 pairs the CR8 bang-up with the CR9 stinger, because CR8 has no stinger of its own
      // registered.
      pSamples_Stingers[7] = pSample_Asian_BG_CR9_Stinger;
      pSamples_Stingers[8] = pSample_Asian_BG_CR9_Stinger;
      
      // Reads the "FuDaoLeCoords" text asset registered in InitAssetConfigs into the coordinate
      // loader.
      pSlotCoords = GetCoordLoader("FuDaoLeCoords");
      // Reads the "FuDaoLe96" text asset into the math loader. It is the last assignment in this
      // method.
      pMaths = GetMathLoader("FuDaoLe96", false, false);
    }
  }
}
