/*
 * Declares, loads and releases the board art, sound and particle assets of one bonus feature as a
 * subclass of AssetMap. InitAssetConfigs queues each file into a single AssetConfig for the
 * EpicMonopolyAroundTheBoard.unity3d bundle, keyed by string. InitializeAssets looks each one up
 * by those same keys and stores it in a public field or array, so the names used in the two
 * methods have to match. Several sample arrays are built from individual sample fields only after
 * those fields are filled. The particle loops in all three methods take their counts from the
 * lengths of the particle arrays declared on this class. Unload releases and nulls the particle
 * systems before calling the base class.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
  /// <summary>
  /// Holds public references that other code reads once InitializeAssets has run; every
  /// reference-type field is null until then, apart from the arrays and the faucet system created
  /// by field initializers.
  /// </summary>
  public class EpicMonopolyAroundTheBoardAssetMap : AssetMap
  {
    //Textures
    public PhantomTexture pTexture_Board;
    /// <summary>
    /// Texture fields are assigned from JSON lookups whose key names often differ from the field
    /// names, e.g. pTexture_RRBackground comes from "RailroadBG", so search InitializeAssets for
    /// the key rather than the field name.
    /// </summary>
    public PhantomTexture pTexture_RollsRemaining;
    public PhantomTexture pTexture_TapToRoll;
    public PhantomTexture pTexture_RRBackground;
    public PhantomTexture pTexture_RRPickText;
    public PhantomTexture pTexture_SquareBorder;
    public PhantomTexture pTexture_RectangleBorder;
    public PhantomTexture pTexture_SpecialAwardGo;
    public PhantomTexture pTexture_SpecialAwardFreeParking;
    public PhantomTexture pTexture_SpecialAwardFreeParkingExtraRoll;
    public PhantomTexture pTexture_SpecialAwardTaxRefund;
    public PhantomTexture pTexture_SpecialAwardJustVisiting;
    public PhantomTexture pTexture_LightBulbGlow;
    public PhantomTexture pTexture_WaterWorksBG;
    public PhantomTexture pTexture_CCChanceCardBack;
    public PhantomTexture pTexture_CCCommunityCardBack;
    public PhantomTexture pTexture_ElectricBG;

    //Tilemaps
    public PhantomTileMap pTilemap_MrMonopolyBoardAnims;
    /// <summary>
    /// Each tile map is built from a list of frame names, and the frame counts are set in
    /// InitializeAssets (4 names for RRName_, 6 for RRReveal_).
    /// </summary>
    public PhantomTileMap pTileMap_RRName;
    public PhantomTileMap pTileMap_RRPrize;
    public PhantomTileMap pTileMap_WWPrize;
    public PhantomTileMap pTileMap_PPPrize;
    public PhantomTileMap pTileMap_PPColors;
    /// <summary>
    /// The wheel and trot tile maps are also wrapped by the animating maps below, so replacing one
    /// of these fields after InitializeAssets leaves the animating map holding the old instance.
    /// </summary>
    public PhantomTileMap pTilemap_ElectricWheel;
    public PhantomTileMap pTilemap_ElectricDoggy;
    public PhantomTileMap pTilemap_ElectricDoggyFlip;
    public PhantomTileMap pTileMap_CCChanceCard;
    public PhantomTileMap pTileMap_CCCommunityCard;

    //Animating Tiles
    public AnimatingTileMap pAnimTilemap_ElectricWheel;
    /// <summary>
    /// These two are constructed in InitializeAssets from the tile maps above, not fetched by key,
    /// and must be built after those tile maps are assigned.
    /// </summary>
    public AnimatingTileMap pAnimTilemap_ElectricDoggy;

    //Animation Compositions
    public AnimatingAEComposition aeComp_RRSparkle;
    /// <summary>
    /// Each composition comes from a wrapped AE entry whose key ends in "AECompData"; for example
    /// aeComp_PPReveal is loaded from "PPCardRevealAECompData", not from a key containing
    /// "PPReveal".
    /// </summary>
    public AnimatingAEComposition aeComp_RRPrize;
    public AnimatingAEComposition aeComp_PPReveal;
    public AnimatingAEComposition aeComp_PPLoop;
    public AnimatingAEComposition aeComp_SpecialAward;
    public AnimatingAEComposition aeComp_ElectricIntro;
    public AnimatingAEComposition aeComp_ElectricEnd;
    public AnimatingAEComposition aeComp_CCCardEnter;
    public AnimatingAEComposition aeComp_CCCardIdle;
    public AnimatingAEComposition aeComp_CCCardLoser;
    public AnimatingAEComposition aeComp_CCCardReveal;
    public AnimatingAEComposition aeComp_CCCardWinner;
    public AnimatingAEComposition aeComp_GoToJail;
    public AnimatingAEComposition aeComp_WWIntro;
    public AnimatingAEComposition aeComp_WWMrMBlink;
    public AnimatingAEComposition aeComp_WWMrMTurnToLook;
    public AnimatingAEComposition aeComp_WWNumbersFall;

    /// <summary>
    /// Both arrays are allocated here with three slots so InitializeAssets can assign by index: 0
    /// takes the Left data, 1 the Middle data and 2 the Right data.
    /// </summary>
    public AnimatingAEComposition[] aeComp_WWGrey = new AnimatingAEComposition[3];
    public AnimatingAEComposition[] aeComp_WWSelect = new AnimatingAEComposition[3];

    //Samples
    //SFX
    public PhantomSample pSample_ATBChanceCCCardAppear;
    public PhantomSample pSample_ATBChanceCCCardPickReveal;
    public PhantomSample pSample_ATBDiceHitBoard1;
    public PhantomSample pSample_ATBDiceRollStart1;
    public PhantomSample pSample_ATBElectricalBuzz1;
    public PhantomSample pSample_ATBElectricalBuzz2;
    public PhantomSample pSample_ATBElectricalStart;
    public PhantomSample pSample_ATBElectricCreditDing1;
    public PhantomSample pSample_ATBElectricCreditDing2;
    public PhantomSample pSample_ATBElectricCreditDing3;
    public PhantomSample pSample_ATBElectricCreditDing4;
    public PhantomSample pSample_ATBElectricCreditDing5;
    /// <summary>
    /// Stays null until InitializeAssets builds it from the five ding samples, in order 1 to 5 at
    /// indexes 0 to 4.
    /// </summary>
    public PhantomSample[] pSamples_DingArray;
    public PhantomSample pSample_ATBElectricCreditZap1;
    public PhantomSample pSample_ATBElectricCreditZap2;
    public PhantomSample pSample_ATBElectricCreditZap3;
    public PhantomSample pSample_ATBElectricCreditZap4;
    public PhantomSample pSample_ATBElectricCreditZap5;
    public PhantomSample pSample_ATBElectricCreditZap6;
    public PhantomSample pSample_ATBElectricCreditZap7;
    public PhantomSample pSample_ATBElectricCreditZap8;
    public PhantomSample pSample_ATBElectricCreditZap9;
    public PhantomSample pSample_ATBElectricCreditZap10;
    /// <summary>
    /// Built in InitializeAssets from the ten zap samples; index 0 holds Zap1 and index 9 holds
    /// Zap10.
    /// </summary>
    public PhantomSample[] pSamples_ZapArray;
    public PhantomSample pSample_ATBPropertyCardAppear;
    public PhantomSample pSample_ATBPropertyCardReveal;
    public PhantomSample pSample_ATBTrainAppear;
    public PhantomSample pSample_ATBTrainPick;
    public PhantomSample pSample_ATBWaterPour;
    public PhantomSample pSample_ATBWaterWheelTurn;

    //Sample DLC
    public PhantomSample pSample_EM_AroundTheBoardMusic;
    public PhantomSample pSample_EM_AroundTheBoardMusicIntro;
    public PhantomSample pSample_EM_AroundTheBoardMusicEnd;

    //Sample VO
    public PhantomSample pSample_en_US_AroundTheBoard;
    public PhantomSample pSample_en_US_ATB_AdvanceToRR;
    public PhantomSample pSample_en_US_ATB_AdvanceToUtility2;
    public PhantomSample pSample_en_US_ATB_Boardwalk1;
    public PhantomSample pSample_en_US_ATB_Boardwalk2;
    public PhantomSample pSample_en_US_ATB_Chance;
    public PhantomSample pSample_en_US_ATB_CommunityChest;
    public PhantomSample pSample_en_US_ATB_DiceRoll10_1;
    public PhantomSample pSample_en_US_ATB_DiceRoll11_3;
    public PhantomSample pSample_en_US_ATB_DiceRoll12_1;
    public PhantomSample pSample_en_US_ATB_DiceRoll2_1;
    public PhantomSample pSample_en_US_ATB_DiceRoll3_2;
    public PhantomSample pSample_en_US_ATB_DiceRoll4_1;
    public PhantomSample pSample_en_US_ATB_DiceRoll5_3;
    public PhantomSample pSample_en_US_ATB_DiceRoll6_3;
    public PhantomSample pSample_en_US_ATB_DiceRoll7_1;
    public PhantomSample pSample_en_US_ATB_DiceRoll8_3;
    public PhantomSample pSample_en_US_ATB_DiceRoll9_1;
    /// <summary>
    /// Jagged array filled by SetUpDiceRollSampleArray: row k holds the clips for a dice total of k
    /// + 2, so it has 11 rows covering totals 2 to 12, each currently one clip long.
    /// </summary>
    public PhantomSample[][] pSamples_DiceRolls;
    public PhantomSample pSample_en_US_ATB_ElectricCompany;
    public PhantomSample pSample_en_US_ATB_ExtraRoll1;
    public PhantomSample pSample_en_US_ATB_ExtraRoll3;
    public PhantomSample pSample_en_US_ATB_FreeParking;
    public PhantomSample pSample_en_US_ATB_Go1;
    public PhantomSample pSample_en_US_ATB_GoodLuck;
    public PhantomSample pSample_en_US_ATB_GoToJail2;
    public PhantomSample pSample_en_US_ATB_GoToJail3;
    public PhantomSample pSample_en_US_ATB_JustVisiting;
    public PhantomSample pSample_en_US_ATB_KeepRolling1;
    public PhantomSample pSample_en_US_ATB_KeepRolling3;
    /// <summary>
    /// Two entries, KeepRolling1 at index 0 and KeepRolling3 at index 1; there is no clip numbered
    /// 2 in this set.
    /// </summary>
    public PhantomSample[] pSamples_VOKeepRolling;
    public PhantomSample pSample_en_US_ATB_LastRoll1;
    public PhantomSample pSample_en_US_ATB_LastRoll2;
    /// <summary>
    /// Two entries, LastRoll1 at index 0 and LastRoll2 at index 1.
    /// </summary>
    public PhantomSample[] pSamples_VOLastRoll;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain10x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain12x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain16x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain20x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain4x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain6x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain8x_1;
    public PhantomSample pSample_en_US_ATB_MultiplierPickAgain9x_1;
    public PhantomSample pSample_en_US_ATB_PickACard1;
    public PhantomSample pSample_en_US_ATB_PickACard2;
    public PhantomSample pSample_en_US_ATB_PickACard3;
    public PhantomSample pSample_en_US_ATB_PressButtonToRoll;
    public PhantomSample pSample_en_US_ATB_Railroad;
    public PhantomSample pSample_en_US_ATB_RailroadPickOne1;
    public PhantomSample pSample_en_US_ATB_TaxRefund;
    public PhantomSample pSample_en_US_ATB_TaxRefundIncome;
    public PhantomSample pSample_en_US_ATB_TaxRefundLuxury;
    public PhantomSample pSample_en_US_ATB_WaterWorks;
    public PhantomSample pSample_en_US_ATB_WaterWorksPickAWheel1;
    public PhantomSample pSample_en_US_ATB_WonAllCards1;
    public PhantomSample pSample_en_US_ATB_WonAllCards3;

    //Particle Systems
    public NewPhantomParticleSystem[] pParts_LeftDiceRolls = new NewPhantomParticleSystem[6];
    /// <summary>
    /// The right-dice array is filled by the same loop index as the left-dice array in every method
    /// here, so both must keep length 6; a shorter right array would throw IndexOutOfRangeException
    /// inside those loops.
    /// </summary>
    public NewPhantomParticleSystem[] pParts_RightDiceRolls = new NewPhantomParticleSystem[6];
    /// <summary>
    /// DiceHold drives the loop that also fills DiceHighlight, so DiceHighlight must be at least as
    /// long as DiceHold (both are 2).
    /// </summary>
    public NewPhantomParticleSystem[] pParts_DiceHold = new NewPhantomParticleSystem[2];
    public NewPhantomParticleSystem[] pParts_DiceHighlight = new NewPhantomParticleSystem[2];
    /// <summary>
    /// Four slots; the config loop queues RRSparkle_1 to RRSparkle_4, all from the same "RRSparkle"
    /// source.
    /// </summary>
    public NewPhantomParticleSystem[] pParts_RRSparkle = new NewPhantomParticleSystem[4];
    /// <summary>
    /// Four chaser-light arrays of three slots each; each has its own loop, so their lengths can
    /// differ without breaking the others.
    /// </summary>
    public NewPhantomParticleSystem[] pParts_CCChaserLightsOneWinner = new NewPhantomParticleSystem[3];
    public NewPhantomParticleSystem[] pParts_CCChaserLightsTwoWinner = new NewPhantomParticleSystem[3];
    public NewPhantomParticleSystem[] pParts_CCChaserLightsOneLoser = new NewPhantomParticleSystem[3];
    public NewPhantomParticleSystem[] pParts_CCChaserLightsTwoLoser = new NewPhantomParticleSystem[3];
    /// <summary>
    /// Starts as a default-constructed system, and InitializeAssets replaces the reference with the
    /// one fetched under "WaterFaucet".
    /// </summary>
    public NewPhantomParticleSystem pPart_WWWaterFaucet = new NewPhantomParticleSystem();

    /// <summary>
    /// Passes the atlas straight to AssetMap; this constructor does no loading of its own.
    /// </summary>
    public EpicMonopolyAroundTheBoardAssetMap(Atlas atlas) : base(atlas)
    {
    }

    /// <summary>
    /// Queues every file this map needs into one AssetConfig and adds it to assetConfigs; no asset
    /// is fetched here, only described by key, source name and type.
    /// </summary>
    protected override void InitAssetConfigs()
    {
      // The base entries are queued first, so this map's config is added after whatever the base
      // class puts in assetConfigs.
      base.InitAssetConfigs();
      ///////////////////////////////
      //BaseConfigs

      int i = 0;

      // A single config for the whole feature, so every key queued below belongs to this one
      // bundle name.
      AssetConfig mainConfig = new AssetConfig("EpicMonopolyAroundTheBoard.unity3d");

      // The five JSON entries queued here are the only JSON data this class adds; the texture and
      // tile map lookups in InitializeAssets use JSON-based getters and look up names such as
      // "Board" and "MrM_" frames.
      mainConfig.AddFileToLoad(new JsonAssetData("BoardBonusAlpha1"));
      mainConfig.AddFileToLoad(new JsonAssetData("BoardBonusAlpha2"));
 
      mainConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha1"));
      mainConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha2"));
      mainConfig.AddFileToLoad(new JsonAssetData("BoardBonusNonAlpha3"));

      // Each composition entry passes the inherited viewWidth and viewHeight, and its key must
      // equal the string later passed to GetAeComposition; renaming one side alone leaves the
      // other lookup unmatched.
      mainConfig.AddFileToLoad(new WrappedAssetData("RRSparkleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("RRPrizeAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("PPCardRevealAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("PPCardLoopAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("SpecialAwardsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("ECIntroAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("ECEndAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      // Grey and Select entries come in Left, Middle, Right order, matching array indexes 0, 1 and
      // 2 in InitializeAssets.
      mainConfig.AddFileToLoad(new WrappedAssetData("WWGreyLeftAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWGreyMiddleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWGreyRightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWIntroAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWMrMBlinkAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWMrMTurnToLookAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWNumbersFallAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWSelectLeftAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWSelectMiddleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("WWSelectRightAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("CCCardEnterAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("CCCardIdleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("CCCardLoserAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("CCCardRevealAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("CCCardWinnerAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
      mainConfig.AddFileToLoad(new WrappedAssetData("GoToJailAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

      //Sounds
      mainConfig.AddFileToLoad(new AssetData("ATBChanceCCCardAppear", "ATBChanceCCCardAppear", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBChanceCCCardPickReveal", "ATBChanceCCCardPickReveal", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBDiceHitBoard1", "ATBDiceHitBoard1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBDiceRollStart1", "ATBDiceRollStart1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricalBuzz1", "ATBElectricalBuzz1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricalBuzz2", "ATBElectricalBuzz2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricalStart", "ATBElectricalStart", AssetType.Audio));
      // Five ding clips, later gathered into pSamples_DingArray in this numeric order.
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing1", "ATBElectricCreditDing1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing2", "ATBElectricCreditDing2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing3", "ATBElectricCreditDing3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing4", "ATBElectricCreditDing4", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditDing5", "ATBElectricCreditDing5", AssetType.Audio));
      // Ten zap clips, later gathered into pSamples_ZapArray in this numeric order.
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap1", "ATBElectricCreditZap1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap2", "ATBElectricCreditZap2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap3", "ATBElectricCreditZap3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap4", "ATBElectricCreditZap4", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap5", "ATBElectricCreditZap5", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap6", "ATBElectricCreditZap6", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap7", "ATBElectricCreditZap7", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap8", "ATBElectricCreditZap8", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap9", "ATBElectricCreditZap9", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBElectricCreditZap10", "ATBElectricCreditZap10", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBPropertyCardAppear", "ATBPropertyCardAppear", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBPropertyCardReveal", "ATBPropertyCardReveal", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBTrainAppear", "ATBTrainAppear", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBTrainPick", "ATBTrainPick", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBWaterPour", "ATBWaterPour", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("ATBWaterWheelTurn", "ATBWaterWheelTurn", AssetType.Audio));

      // Key and source differ here: the key "EM_AroundTheBoardMusic" is what InitializeAssets asks
      // for, while "EM_AroundTheBoardMusic_LOOP" is the source name, so the field is found under
      // the short key.
      mainConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusic", "EM_AroundTheBoardMusic_LOOP", AssetType.Audio));
      // Unlike the loop track, the intro's key and source are both "EM_AroundTheBoardMusic_INTRO",
      // and InitializeAssets looks it up with the same suffix.
      mainConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusic_INTRO", "EM_AroundTheBoardMusic_INTRO", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("EM_AroundTheBoardMusicEnd", "EM_AroundTheBoardMusicEnd", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_AroundTheBoard", "en_US_AroundTheBoard", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_AdvanceToRR", "en_US_ATB_AdvanceToRR", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_AdvanceToUtility2", "en_US_ATB_AdvanceToUtility2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_Boardwalk1", "en_US_ATB_Boardwalk1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_Boardwalk2", "en_US_ATB_Boardwalk2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_Chance", "en_US_ATB_Chance", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_CommunityChest", "en_US_ATB_CommunityChest", AssetType.Audio));
      // Dice-roll clips are queued with totals 10, 11, 12 before 2 to 9; the lookup order by total
      // is set in SetUpDiceRollSampleArray, not by this queue order.
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll10_1", "en_US_ATB_DiceRoll10_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll11_3", "en_US_ATB_DiceRoll11_3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll12_1", "en_US_ATB_DiceRoll12_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll2_1", "en_US_ATB_DiceRoll2_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll3_2", "en_US_ATB_DiceRoll3_2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll4_1", "en_US_ATB_DiceRoll4_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll5_3", "en_US_ATB_DiceRoll5_3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll6_3", "en_US_ATB_DiceRoll6_3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll7_1", "en_US_ATB_DiceRoll7_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll8_3", "en_US_ATB_DiceRoll8_3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_DiceRoll9_1", "en_US_ATB_DiceRoll9_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_ElectricCompany", "en_US_ATB_ElectricCompany", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_ExtraRoll1", "en_US_ATB_ExtraRoll1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_ExtraRoll3", "en_US_ATB_ExtraRoll3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_FreeParking", "en_US_ATB_FreeParking", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_Go1", "en_US_ATB_Go1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_GoodLuck", "en_US_ATB_GoodLuck", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_GoToJail2", "en_US_ATB_GoToJail2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_GoToJail3", "en_US_ATB_GoToJail3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_JustVisiting", "en_US_ATB_JustVisiting", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_KeepRolling1", "en_US_ATB_KeepRolling1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_KeepRolling3", "en_US_ATB_KeepRolling3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_LastRoll1", "en_US_ATB_LastRoll1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_LastRoll2", "en_US_ATB_LastRoll2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain", "en_US_ATB_MultiplierPickAgain", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain10x_1", "en_US_ATB_MultiplierPickAgain10x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain12x_1", "en_US_ATB_MultiplierPickAgain12x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain16x_1", "en_US_ATB_MultiplierPickAgain16x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain20x_1", "en_US_ATB_MultiplierPickAgain20x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain4x_1", "en_US_ATB_MultiplierPickAgain4x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain6x_1", "en_US_ATB_MultiplierPickAgain6x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain8x_1", "en_US_ATB_MultiplierPickAgain8x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_MultiplierPickAgain9x_1", "en_US_ATB_MultiplierPickAgain9x_1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard1", "en_US_ATB_PickACard1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard2", "en_US_ATB_PickACard2", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_PickACard3", "en_US_ATB_PickACard3", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_PressButtonToRoll", "en_US_ATB_PressButtonToRoll", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_Railroad", "en_US_ATB_Railroad", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_RailroadPickOne1", "en_US_ATB_RailroadPickOne1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefund", "en_US_ATB_TaxRefund", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefundIncome", "en_US_ATB_TaxRefundIncome", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_TaxRefundLuxury", "en_US_ATB_TaxRefundLuxury", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_WaterWorks", "en_US_ATB_WaterWorks", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_WaterWorksPickAWheel1", "en_US_ATB_WaterWorksPickAWheel1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_WonAllCards1", "en_US_ATB_WonAllCards1", AssetType.Audio));
      mainConfig.AddFileToLoad(new AssetData("en_US_ATB_WonAllCards3", "en_US_ATB_WonAllCards3", AssetType.Audio));

      // Two passes, i = 0 and 1, queue DiceHold0, DiceHold1, DiceHighlight0 and DiceHighlight1;
      // the suffix is zero-based here, unlike the one-based particle keys below, and the two keys
      // per group share one source name.
      for (i = 0; i < pParts_DiceHold.Length; i++)
      {
        // Dice particle entries pass fixed 2048 and 1152 where the composition entries pass
        // viewWidth and viewHeight; the sparkle, card and faucet entries pass neither.
        mainConfig.AddFileToLoad(new WrappedAssetData("DiceHold" + i.ToString(), "DiceHold", typeof(NewPhantomParticleSystem), 2048, 1152));
        mainConfig.AddFileToLoad(new WrappedAssetData("DiceHighlight" + i.ToString(), "DiceHighlight", typeof(NewPhantomParticleSystem), 2048, 1152));
      }

      // Six passes queue LeftDice_1 to LeftDice_6 and RightDice_1 to RightDice_6, each with a
      // source name equal to its key, giving twelve entries.
      for (i = 0; i < pParts_LeftDiceRolls.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("LeftDice_" + (i + 1).ToString(), "LeftDice_" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
        mainConfig.AddFileToLoad(new WrappedAssetData("RightDice_" + (i + 1).ToString(), "RightDice_" + (i + 1).ToString(), typeof(NewPhantomParticleSystem), 2048, 1152));
      }

      // Four entries share the "RRSparkle" source but get distinct keys RRSparkle_1 to
      // RRSparkle_4, so each slot gets its own system.
      for (i = 0; i < pParts_RRSparkle.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("RRSparkle_" + (i + 1).ToString(), "RRSparkle", typeof(NewPhantomParticleSystem)));
      }

      // The four chaser-light loops queue 3 entries each, 12 in all, all from the
      // "CCCardHighlight" source; the key prefix (OneWinner, TwoWinner, OneLoser, TwoLoser) plus a
      // 1-based index keeps them apart.
      for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightOneWinner_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
      }
      
      for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightTwoWinner_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
      }
      
      for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightOneLoser_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
      }
      
      for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; i++)
      {
        mainConfig.AddFileToLoad(new WrappedAssetData("CCCardHighlightTwoLoser_" + (i + 1).ToString(), "CCCardHighlight", typeof(NewPhantomParticleSystem)));
      }

      // Single faucet entry; its key "WaterFaucet" is what InitializeAssets fetches into
      // pPart_WWWaterFaucet.
      mainConfig.AddFileToLoad(new WrappedAssetData("WaterFaucet", "WaterFaucet", typeof(NewPhantomParticleSystem)));

      // Everything queued above becomes part of the list only here; an AddFileToLoad placed after
      // this line would still change mainConfig, since the same object is added.
      assetConfigs.Add(mainConfig);
    }

    /// <summary>
    /// Fetches each queued asset by key into its field, builds the derived sample arrays and
    /// animating tile maps, and sets per-asset flags; every getter result is used as returned, so a
    /// missing key shows up as whatever the getter returns for it.
    /// </summary>
    protected override void InitializeAssets()
    {
      // Base assets are set up before this map's own lookups.
      base.InitializeAssets();

      int i = 0;

      //Textures
      pTexture_Board = GetPhantomTextureFromJSON("Board");
      // Lookup keys differ from field names: RRBackground reads "RailroadBG", SquareBorder reads
      // "BoardSquareHighlight" and RectangleBorder reads "BoardRectangleHighlight".
      pTexture_RRBackground = GetPhantomTextureFromJSON("RailroadBG");
      pTexture_RRPickText = GetPhantomTextureFromJSON("RRPickText");
      pTexture_RollsRemaining = GetPhantomTextureFromJSON("RollsRemaining");
      pTexture_TapToRoll = GetPhantomTextureFromJSON("TapToRoll");
      pTexture_SquareBorder = GetPhantomTextureFromJSON("BoardSquareHighlight");
      pTexture_RectangleBorder = GetPhantomTextureFromJSON("BoardRectangleHighlight");
      // The award textures map to BBAward keys out of field order: Go uses 05, FreeParking 04,
      // FreeParkingExtraRoll 03, JustVisiting 02 and TaxRefund 01.
      pTexture_SpecialAwardGo = GetPhantomTextureFromJSON("BBAward_05");
      pTexture_SpecialAwardFreeParking = GetPhantomTextureFromJSON("BBAward_04");
      pTexture_SpecialAwardFreeParkingExtraRoll = GetPhantomTextureFromJSON("BBAward_03");
      pTexture_SpecialAwardTaxRefund = GetPhantomTextureFromJSON("BBAward_01");
      pTexture_SpecialAwardJustVisiting = GetPhantomTextureFromJSON("BBAward_02");
      pTexture_LightBulbGlow = GetPhantomTextureFromJSON("LightbulbGlow");
      // The additive flag is set on the fetched object, so this line needs the lookup above to
      // return a texture; a null result would throw here.
      pTexture_LightBulbGlow.bAdditive = true;
      pTexture_WaterWorksBG = GetPhantomTextureFromJSON("WaterWorksBG");
      pTexture_CCChanceCardBack = GetPhantomTextureFromJSON("CCChanceCardBack");
      pTexture_CCCommunityCardBack = GetPhantomTextureFromJSON("CCComunityCardBack");
      pTexture_ElectricBG = GetPhantomTextureFromJSON("ElectricCompanyBG");

      //Tilemaps
      pTilemap_MrMonopolyBoardAnims = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("MrM_", 101));
      pTileMap_RRName = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RRName_", 4));
      pTileMap_RRPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("RRReveal_", 6));
      pTileMap_WWPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("WWPrize_", 4));
      pTileMap_PPPrize = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PPPrize_", 4));
      pTileMap_CCChanceCard = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("CCChanceCard_", 10));
      pTileMap_CCCommunityCard = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("CCComunityCard_", 6));
      // Nine colour names listed by hand instead of generated from a prefix; this array order is
      // the order they are passed to GetPhantomTileMap, so reordering it changes which colour sits
      // at each position.
      string[] tempPPColorsArray = { "PPColorBrown", "PPColorLightBlue", "PPColorMagenta", "PPColorOrange", "PPColorRed", "PPColorYellow", "PPColorGreen", "PPColorDarkBlue", "PPColorGrey" };
      pTileMap_PPColors = GetPhantomTileMap(tempPPColorsArray);
      pTilemap_ElectricWheel = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ECWheel_", 3));
      pTilemap_ElectricDoggy = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ScottyTrot_", 10));
      // Both arguments wrap the tile map assigned just above, so these lines must stay after those
      // assignments. The 2 and 9 each equal the frame count minus one: the wheel has 3 names and
      // the trot has 10.
      pAnimTilemap_ElectricWheel = new AnimatingTileMap(pTilemap_ElectricWheel, pTilemap_ElectricWheel, 0, 0, 2, 15.0f, true, 0.0f, 2, 0);
      pAnimTilemap_ElectricDoggy = new AnimatingTileMap(pTilemap_ElectricDoggy, pTilemap_ElectricDoggy, 0, 0, 9, 15.0f, true, 0.0f, 9, 0);
      // The 27 flip frames are kept only as a plain tile map; no animating wrapper is built for
      // them.
      pTilemap_ElectricDoggyFlip = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("ScottyFlip_", 27));

      //Animation Compositions
      aeComp_WWGrey[0] = GetAeComposition("WWGreyLeftAECompData");
      aeComp_WWGrey[1] = GetAeComposition("WWGreyMiddleAECompData");
      aeComp_WWGrey[2] = GetAeComposition("WWGreyRightAECompData");
      aeComp_WWIntro = GetAeComposition("WWIntroAECompData");
      // Looping is switched on for the intro, blink, card idle, railroad sparkle, card loop and
      // electric intro compositions; the others keep whatever loop setting the getter gives them.
      aeComp_WWIntro.SetLoopFlag(true);
      aeComp_WWMrMBlink = GetAeComposition("WWMrMBlinkAECompData");
      aeComp_WWMrMBlink.SetLoopFlag(true);
      aeComp_WWMrMTurnToLook = GetAeComposition("WWMrMTurnToLookAECompData");
      aeComp_WWNumbersFall = GetAeComposition("WWNumbersFallAECompData");
      aeComp_WWSelect[0] = GetAeComposition("WWSelectLeftAECompData");
      aeComp_WWSelect[1] = GetAeComposition("WWSelectMiddleAECompData");
      aeComp_WWSelect[2] = GetAeComposition("WWSelectRightAECompData");
      aeComp_CCCardEnter = GetAeComposition("CCCardEnterAECompData");
      aeComp_CCCardIdle = GetAeComposition("CCCardIdleAECompData");
      aeComp_CCCardIdle.SetLoopFlag(true);
      aeComp_CCCardLoser = GetAeComposition("CCCardLoserAECompData");
      aeComp_CCCardReveal = GetAeComposition("CCCardRevealAECompData");
      aeComp_CCCardWinner = GetAeComposition("CCCardWinnerAECompData");
      aeComp_GoToJail = GetAeComposition("GoToJailAECompData");
      aeComp_SpecialAward = GetAeComposition("SpecialAwardsAECompData");
      aeComp_RRPrize = GetAeComposition("RRPrizeAECompData");
      aeComp_RRSparkle = GetAeComposition("RRSparkleAECompData");
      aeComp_RRSparkle.SetLoopFlag(true);
      aeComp_PPReveal = GetAeComposition("PPCardRevealAECompData");
      aeComp_PPLoop = GetAeComposition("PPCardLoopAECompData");
      aeComp_PPLoop.SetLoopFlag(true);
      aeComp_ElectricIntro = GetAeComposition("ECIntroAECompData");
      aeComp_ElectricIntro.SetLoopFlag(true);
      aeComp_ElectricEnd = GetAeComposition("ECEndAECompData");

      //Sample
      pSample_ATBChanceCCCardAppear = GetPhantomSample("ATBChanceCCCardAppear", true);
      pSample_ATBChanceCCCardPickReveal = GetPhantomSample("ATBChanceCCCardPickReveal", true);
      pSample_ATBDiceHitBoard1 = GetPhantomSample("ATBDiceHitBoard1", true);
      pSample_ATBDiceRollStart1 = GetPhantomSample("ATBDiceRollStart1", true);
      pSample_ATBElectricalBuzz1 = GetPhantomSample("ATBElectricalBuzz1", true);
      pSample_ATBElectricalBuzz2 = GetPhantomSample("ATBElectricalBuzz2", true);
      pSample_ATBElectricalStart = GetPhantomSample("ATBElectricalStart", true);
      pSample_ATBElectricCreditDing1 = GetPhantomSample("ATBElectricCreditDing1", true);
      pSample_ATBElectricCreditDing2 = GetPhantomSample("ATBElectricCreditDing2", true);
      pSample_ATBElectricCreditDing3 = GetPhantomSample("ATBElectricCreditDing3", true);
      pSample_ATBElectricCreditDing4 = GetPhantomSample("ATBElectricCreditDing4", true);
      pSample_ATBElectricCreditDing5 = GetPhantomSample("ATBElectricCreditDing5", true);
      // The array copies the five field references as they are at this moment, so it must be built
      // after all five fetches; built earlier it would hold nulls.
      pSamples_DingArray = new PhantomSample[] { pSample_ATBElectricCreditDing1, pSample_ATBElectricCreditDing2, pSample_ATBElectricCreditDing3, pSample_ATBElectricCreditDing4, pSample_ATBElectricCreditDing5 };
      pSample_ATBElectricCreditZap1 = GetPhantomSample("ATBElectricCreditZap1", true);
      pSample_ATBElectricCreditZap2 = GetPhantomSample("ATBElectricCreditZap2", true);
      pSample_ATBElectricCreditZap3 = GetPhantomSample("ATBElectricCreditZap3", true);
      pSample_ATBElectricCreditZap4 = GetPhantomSample("ATBElectricCreditZap4", true);
      pSample_ATBElectricCreditZap5 = GetPhantomSample("ATBElectricCreditZap5", true);
      pSample_ATBElectricCreditZap6 = GetPhantomSample("ATBElectricCreditZap6", true);
      pSample_ATBElectricCreditZap7 = GetPhantomSample("ATBElectricCreditZap7", true);
      pSample_ATBElectricCreditZap8 = GetPhantomSample("ATBElectricCreditZap8", true);
      pSample_ATBElectricCreditZap9 = GetPhantomSample("ATBElectricCreditZap9", true);
      pSample_ATBElectricCreditZap10 = GetPhantomSample("ATBElectricCreditZap10", true);
      // Built after the tenth zap fetch for the same reason as the ding array; index i holds ZapN
      // where N = i + 1.
      pSamples_ZapArray = new PhantomSample[] { pSample_ATBElectricCreditZap1, pSample_ATBElectricCreditZap2, pSample_ATBElectricCreditZap3, pSample_ATBElectricCreditZap4, pSample_ATBElectricCreditZap5, pSample_ATBElectricCreditZap6, pSample_ATBElectricCreditZap7, pSample_ATBElectricCreditZap8, pSample_ATBElectricCreditZap9, pSample_ATBElectricCreditZap10 };
      pSample_ATBPropertyCardAppear = GetPhantomSample("ATBPropertyCardAppear", true);
      pSample_ATBPropertyCardReveal = GetPhantomSample("ATBPropertyCardReveal", true);
      pSample_ATBTrainAppear = GetPhantomSample("ATBTrainAppear", true);
      pSample_ATBTrainPick = GetPhantomSample("ATBTrainPick", true);
      pSample_ATBWaterPour = GetPhantomSample("ATBWaterPour", true);
      pSample_ATBWaterWheelTurn = GetPhantomSample("ATBWaterWheelTurn", true);
      
      // Uses the short key from InitAssetConfigs, not the "_LOOP" source name.
      pSample_EM_AroundTheBoardMusic = GetPhantomSample("EM_AroundTheBoardMusic", true);
      pSample_EM_AroundTheBoardMusicIntro = GetPhantomSample("EM_AroundTheBoardMusic_INTRO", true);
      pSample_EM_AroundTheBoardMusicEnd = GetPhantomSample("EM_AroundTheBoardMusicEnd", true);

      pSample_en_US_AroundTheBoard = GetPhantomSample("en_US_AroundTheBoard", true);
      pSample_en_US_ATB_AdvanceToRR = GetPhantomSample("en_US_ATB_AdvanceToRR", true);
      pSample_en_US_ATB_AdvanceToUtility2 = GetPhantomSample("en_US_ATB_AdvanceToUtility2", true);
      pSample_en_US_ATB_Boardwalk1 = GetPhantomSample("en_US_ATB_Boardwalk1", true);
      pSample_en_US_ATB_Boardwalk2 = GetPhantomSample("en_US_ATB_Boardwalk2", true);
      pSample_en_US_ATB_Chance = GetPhantomSample("en_US_ATB_Chance", true);
      pSample_en_US_ATB_CommunityChest = GetPhantomSample("en_US_ATB_CommunityChest", true);
      pSample_en_US_ATB_DiceRoll10_1 = GetPhantomSample("en_US_ATB_DiceRoll10_1", true);
      pSample_en_US_ATB_DiceRoll11_3 = GetPhantomSample("en_US_ATB_DiceRoll11_3", true);
      pSample_en_US_ATB_DiceRoll12_1 = GetPhantomSample("en_US_ATB_DiceRoll12_1", true);
      pSample_en_US_ATB_DiceRoll2_1 = GetPhantomSample("en_US_ATB_DiceRoll2_1", true);
      pSample_en_US_ATB_DiceRoll3_2 = GetPhantomSample("en_US_ATB_DiceRoll3_2", true);
      pSample_en_US_ATB_DiceRoll4_1 = GetPhantomSample("en_US_ATB_DiceRoll4_1", true);
      pSample_en_US_ATB_DiceRoll5_3 = GetPhantomSample("en_US_ATB_DiceRoll5_3", true);
      pSample_en_US_ATB_DiceRoll6_3 = GetPhantomSample("en_US_ATB_DiceRoll6_3", true);
      pSample_en_US_ATB_DiceRoll7_1 = GetPhantomSample("en_US_ATB_DiceRoll7_1", true);
      pSample_en_US_ATB_DiceRoll8_3 = GetPhantomSample("en_US_ATB_DiceRoll8_3", true);
      pSample_en_US_ATB_DiceRoll9_1 = GetPhantomSample("en_US_ATB_DiceRoll9_1", true);
      // Called only after all eleven dice-roll fetches above, because the jagged array captures
      // the current field references.
      SetUpDiceRollSampleArray();
      pSample_en_US_ATB_ElectricCompany = GetPhantomSample("en_US_ATB_ElectricCompany", true);
      pSample_en_US_ATB_ExtraRoll1 = GetPhantomSample("en_US_ATB_ExtraRoll1", true);
      pSample_en_US_ATB_ExtraRoll3 = GetPhantomSample("en_US_ATB_ExtraRoll3", true);
      pSample_en_US_ATB_FreeParking = GetPhantomSample("en_US_ATB_FreeParking", true);
      pSample_en_US_ATB_Go1 = GetPhantomSample("en_US_ATB_Go1", true);
      pSample_en_US_ATB_GoodLuck = GetPhantomSample("en_US_ATB_GoodLuck", true);
      pSample_en_US_ATB_GoToJail2 = GetPhantomSample("en_US_ATB_GoToJail2", true);
      pSample_en_US_ATB_GoToJail3 = GetPhantomSample("en_US_ATB_GoToJail3", true);
      pSample_en_US_ATB_JustVisiting = GetPhantomSample("en_US_ATB_JustVisiting", true);
      pSample_en_US_ATB_KeepRolling1 = GetPhantomSample("en_US_ATB_KeepRolling1", true);
      pSample_en_US_ATB_KeepRolling3 = GetPhantomSample("en_US_ATB_KeepRolling3", true);
      // Built right after both KeepRolling fetches so neither slot is null.
      pSamples_VOKeepRolling = new PhantomSample[] { pSample_en_US_ATB_KeepRolling1, pSample_en_US_ATB_KeepRolling3 };
      pSample_en_US_ATB_LastRoll1 = GetPhantomSample("en_US_ATB_LastRoll1", true);
      pSample_en_US_ATB_LastRoll2 = GetPhantomSample("en_US_ATB_LastRoll2", true);
      // Built right after both LastRoll fetches so neither slot is null.
      pSamples_VOLastRoll = new PhantomSample[] { pSample_en_US_ATB_LastRoll1, pSample_en_US_ATB_LastRoll2 };
      pSample_en_US_ATB_MultiplierPickAgain = GetPhantomSample("en_US_ATB_MultiplierPickAgain", true);
      pSample_en_US_ATB_MultiplierPickAgain10x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain10x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain12x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain12x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain16x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain16x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain20x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain20x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain4x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain4x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain6x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain6x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain8x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain8x_1", true);
      pSample_en_US_ATB_MultiplierPickAgain9x_1 = GetPhantomSample("en_US_ATB_MultiplierPickAgain9x_1", true);
      pSample_en_US_ATB_PickACard1 = GetPhantomSample("en_US_ATB_PickACard1", true);
      pSample_en_US_ATB_PickACard2 = GetPhantomSample("en_US_ATB_PickACard2", true);
      pSample_en_US_ATB_PickACard3 = GetPhantomSample("en_US_ATB_PickACard3", true);
      pSample_en_US_ATB_PressButtonToRoll = GetPhantomSample("en_US_ATB_PressButtonToRoll", true);
      pSample_en_US_ATB_Railroad = GetPhantomSample("en_US_ATB_Railroad", true);
      pSample_en_US_ATB_RailroadPickOne1 = GetPhantomSample("en_US_ATB_RailroadPickOne1", true);
      pSample_en_US_ATB_TaxRefund = GetPhantomSample("en_US_ATB_TaxRefund", true);
      pSample_en_US_ATB_TaxRefundIncome = GetPhantomSample("en_US_ATB_TaxRefundIncome", true);
      pSample_en_US_ATB_TaxRefundLuxury = GetPhantomSample("en_US_ATB_TaxRefundLuxury", true);
      pSample_en_US_ATB_WaterWorks = GetPhantomSample("en_US_ATB_WaterWorks", true);
      pSample_en_US_ATB_WaterWorksPickAWheel1 = GetPhantomSample("en_US_ATB_WaterWorksPickAWheel1", true);
      pSample_en_US_ATB_WonAllCards1 = GetPhantomSample("en_US_ATB_WonAllCards1", true);
      pSample_en_US_ATB_WonAllCards3 = GetPhantomSample("en_US_ATB_WonAllCards3", true);

      //Particles
      for (i = 0; i < pParts_DiceHold.Length; i++)
      {
        // Zero-based keys to match the DiceHold loop in InitAssetConfigs; i = 1 fetches DiceHold1
        // and DiceHighlight1.
        pParts_DiceHold[i] = GetNewParticleSystem("DiceHold" + i.ToString());
        pParts_DiceHighlight[i] = GetNewParticleSystem("DiceHighlight" + i.ToString());
      }
      
      for (i = 0; i < pParts_LeftDiceRolls.Length; i++)
      {
        // One-based keys: slot i = 0 takes LeftDice_1 and RightDice_1, slot 5 takes LeftDice_6 and
        // RightDice_6.
        pParts_LeftDiceRolls[i] = GetNewParticleSystem("LeftDice_" + (i + 1).ToString());
        pParts_RightDiceRolls[i] = GetNewParticleSystem("RightDice_" + (i + 1).ToString());
      }

      for (i = 0; i < pParts_RRSparkle.Length; i++)
      {
        // Slot i gets RRSparkle_(i + 1), each a separate system even though all four share one
        // source.
        pParts_RRSparkle[i] = GetNewParticleSystem("RRSparkle_" + (i + 1).ToString());
      }

      for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; i++)
      {
        // Each chaser-light loop fetches the keys its matching config loop queued, so slot 2 of
        // OneWinner gets CCCardHighlightOneWinner_3.
        pParts_CCChaserLightsOneWinner[i] = GetNewParticleSystem("CCCardHighlightOneWinner_" + (i + 1).ToString());
      }

      for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; i++)
      {
        pParts_CCChaserLightsTwoWinner[i] = GetNewParticleSystem("CCCardHighlightTwoWinner_" + (i + 1).ToString());
      }

      for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; i++)
      {
        pParts_CCChaserLightsOneLoser[i] = GetNewParticleSystem("CCCardHighlightOneLoser_" + (i + 1).ToString());
      }

      for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; i++)
      {
        pParts_CCChaserLightsTwoLoser[i] = GetNewParticleSystem("CCCardHighlightTwoLoser_" + (i + 1).ToString());
      }
      // Replaces the default system created by the field initializer with the loaded one.
      pPart_WWWaterFaucet = GetNewParticleSystem("WaterFaucet");
    }

    /// <summary>
    /// Builds the dice-roll lookup so a total t reads row t - 2: a roll of 7 gives row 5, which
    /// holds DiceRoll7_1, and a roll of 12 gives row 10, which holds DiceRoll12_1.
    /// </summary>
    private void SetUpDiceRollSampleArray()
    {
      // Rows follow totals 2 to 12 in ascending order, unlike the load order; each row is its own
      // array so more than one clip per total can be added without changing the indexing.
      pSamples_DiceRolls = new PhantomSample[][] {
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll2_1 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll3_2 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll4_1 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll5_3 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll6_3 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll7_1 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll8_3 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll9_1 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll10_1 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll11_3 },
      new PhantomSample[] { pSample_en_US_ATB_DiceRoll12_1 }
      };
    }

    /// <summary>
    /// Releases and nulls every particle system when the base class allows it, then always calls
    /// base.Unload; textures, tile maps, compositions and samples are not cleared by this override.
    /// </summary>
    public override void Unload()
    {
      // When AbleToUnload returns false the particle systems stay loaded, but base.Unload below
      // still runs.
      if (AbleToUnload() == true)
      {
        //Particles
        int i = 0;

        // Each slot is dereferenced without a null check, so every slot must hold a system when
        // this runs, as it does after InitializeAssets. The arrays keep their lengths, so a later
        // InitializeAssets can fill the same slots again.
        for (i = 0; i < pParts_LeftDiceRolls.Length; i++)
        {
          pParts_LeftDiceRolls[i].Unload();
          pParts_LeftDiceRolls[i] = null;
          pParts_RightDiceRolls[i].Unload();
          pParts_RightDiceRolls[i] = null;
        }

        for (i = 0; i < pParts_RRSparkle.Length; i++)
        {
          pParts_RRSparkle[i].Unload();
          pParts_RRSparkle[i] = null;
        }

        // Releases the hold and highlight systems together, relying on both arrays having the
        // DiceHold length, as in the other two methods.
        for (i=0;i<pParts_DiceHold.Length;i++)
        {
          pParts_DiceHold[i].Unload();
          pParts_DiceHold[i] = null;
          pParts_DiceHighlight[i].Unload();
          pParts_DiceHighlight[i] = null;
        }

        for (i = 0; i < pParts_CCChaserLightsOneWinner.Length; i++)
        {
          pParts_CCChaserLightsOneWinner[i].Unload();
          pParts_CCChaserLightsOneWinner[i] = null;
        }

        for (i = 0; i < pParts_CCChaserLightsTwoWinner.Length; i++)
        {
          pParts_CCChaserLightsTwoWinner[i].Unload();
          pParts_CCChaserLightsTwoWinner[i] = null;
        }

        for (i = 0; i < pParts_CCChaserLightsOneLoser.Length; i++)
        {
          pParts_CCChaserLightsOneLoser[i].Unload();
          pParts_CCChaserLightsOneLoser[i] = null;
        }

        for (i = 0; i < pParts_CCChaserLightsTwoLoser.Length; i++)
        {
          pParts_CCChaserLightsTwoLoser[i].Unload();
          pParts_CCChaserLightsTwoLoser[i] = null;
        }

        // The faucet is nulled after release, so using it again needs another InitializeAssets.
        pPart_WWWaterFaucet.Unload();
        pPart_WWWaterFaucet = null;
      }
      // Called outside the guard, so the base class gets its Unload call whether or not this class
      // released its particles.
      base.Unload();
    }
  }
}
