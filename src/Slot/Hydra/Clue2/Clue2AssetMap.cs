/*
 * Declares and fills the asset handles for the Clue2 slot game in two phases driven by the
 * AssetMap base class. InitAssetConfigs registers every file the bundle must supply.
 * InitializeAssets then looks each one up by the same name and stores it in a public field. The
 * constructor only creates the dictionaries that InitializeAssets later fills with Add, so most
 * fields stay null until the second phase has run. Assets are grouped into arrays and int-keyed
 * dictionaries whose positions other code indexes into, such as room keys 1 to 5, symbol ids 0 to
 * 27 and help pages 1 to 9.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
  /// <summary>
  /// Every field is public and mutable, so any holder of the map reads the loaded assets directly
  /// and could reassign them after InitializeAssets. Most fields are filled only by
  /// InitializeAssets, not by the constructor.
  /// </summary>
  public class Clue2AssetMap : AssetMap
  {
    /// <summary>
    /// Single background textures, each looked up by the JSON name matching its suffix.
    /// pTexture_FSFngPrntBkg and pTexture_PickemBackground are both loaded from the name
    /// FSFngPrntBkg.
    /// </summary>
    public PhantomTexture pTexture_BlkBkg;
    public PhantomTexture pTexture_BnsBkg;
    public PhantomTexture pTexture_BSBkg;
    public PhantomTexture pTexture_FSBnsBkg;
    public PhantomTexture pTexture_FSFngPrntBkg;
    public PhantomTexture pTexture_HelpPageBkg;
    /// <summary>
    /// Loaded from logos[0]. It is also the first texture on every help page, and page 3 holds it
    /// twice, so it must be assigned before the help page lists are built.
    /// </summary>
    public PhantomTexture pTexture_ClueLogo;
    public PhantomTexture pTexture_QuestionMark;
    public PhantomTexture pTexture_Glow;
    /// <summary>
    /// Loaded from SmallClueSymbol, the same name that fills most positions of the small symbol
    /// tile map.
    /// </summary>
    public PhantomTexture pTexture_SmallSymbol;

    // from "FGCommonInfotext_02"
    public PhantomTexture pTexture_ProgressiveWonInfotext;
    /// <summary>
    /// Created with five slots in InitializeAssets, in the order conservatory, billiard room,
    /// library, kitchen, dining room. The room-keyed dictionaries use the same room order with keys
    /// one higher, so key 1 matches index 0.
    /// </summary>
    public PhantomTexture[] pTextures_RoomBackgrounds;
    public PhantomTexture pTexture_LibraryBookWipe;
    public PhantomTexture pTexture_LibraryFullWildSymbol;
    /// <summary>
    /// Five ball textures, in the order red, yellow, orange, blue, purple at indices 0 to 4.
    /// </summary>
    public PhantomTexture[] pTexture_BilliardBallTextures;
    public PhantomTexture pTexture_DiningRoomBottle;
    public PhantomTexture pTexture_FreeSpinsAwardedMag;
    public PhantomTexture pTexture_TallyMag;
    public PhantomTexture pTexture_CaseSolvedText;
    public PhantomTexture pTexture_PickemBackground;
    public PhantomTexture pTexture_PickemCard;
    public PhantomTexture pTexture_CardReg;
    public PhantomTexture pTexture_DimOverlay;
    public PhantomTexture pTexture_CaseSolvedCongrats;
    public PhantomTexture pTexture_PickCardLit;
    public PhantomTexture pTexture_CardPickRemainingInfoText;
    public PhantomTexture pTexture_ExtraPicksInfoText;
    /// <summary>
    /// All five slots are loaded from the same FolderBlank name, so every index yields a texture
    /// from one source.
    /// </summary>
    public PhantomTexture[] pTextures_Folders = new PhantomTexture[5];
    /// <summary>
    /// Only 15 slots, covering the five colour groups of three that the title and image arrays also
    /// use. Indices 15 to 17 of those arrays have no solved image here, and reading them would
    /// throw IndexOutOfRangeException.
    /// </summary>
    public PhantomTexture[] pTextures_PickemSolvedImages = new PhantomTexture[15];
    /// <summary>
    /// The eighteen slots form five colour groups of three, starting at indices 0, 3, 6, 9 and 12,
    /// followed by three extra cards. The blued-out titles, images and blued-out images use the
    /// same layout, so one index names the same card in all four arrays.
    /// </summary>
    public PhantomTexture[] pTextures_PickemTitles = new PhantomTexture[18];
    public PhantomTexture[] pTextures_PickemBluedOutTitles = new PhantomTexture[18];
    public PhantomTexture[] pTextures_PickemImages = new PhantomTexture[18];
    public PhantomTexture[] pTextures_PickemBluedOutImages = new PhantomTexture[18];
    /// <summary>
    /// Keyed by help page number 1 to 9. Entry i of a page's list is drawn at entry i of the same
    /// page's list in pDict_HelpPageCoords, so both lists must keep equal length and order.
    /// </summary>
    public Dictionary<int, PhantomArrayList<PhantomTexture>> pDict_HelpPageTextures;
    /// <summary>
    /// Same keys and list lengths as pDict_HelpPageTextures. Every rectangle comes from
    /// pCoords.GetRect, so pCoords must be loaded before these lists are built.
    /// </summary>
    public Dictionary<int, PhantomArrayList<PhantomRect>> pDict_HelpPageCoords;
    /// <summary>
    /// Keys 1 to 5 in the room order used by pTextures_RoomBackgrounds, one above the array index.
    /// </summary>
    public Dictionary<int, PhantomTexture> pDict_LandingInverted;
    /// <summary>
    /// Five name textures, assigned at the very end of InitializeAssets: yellow, blue, purple,
    /// billiard room, conservatory.
    /// </summary>
    public PhantomTexture[] pTextures_FolderNames;
    /// <summary>
    /// Created inside InitializeAssets rather than in the constructor. Keys 1 to 5 follow the room
    /// order, and each tile map is built from the shared FGCommonInfotext_01 name followed by the
    /// room's own infotext.
    /// </summary>
    public Dictionary<int, PhantomTileMap> pDict_RoomInfotextTileMaps;
    /// <summary>
    /// Built from five names: billiard room, library, kitchen, dining room, dining room credits.
    /// There is no conservatory entry, so tile index 0 is the billiard room rather than the first
    /// room.
    /// </summary>
    public PhantomTileMap pTileMap_FSRoomCards;
    /// <summary>
    /// Same five-entry order as pTileMap_FSRoomCards, so one index selects the matching room in
    /// both tile maps.
    /// </summary>
    public PhantomTileMap pTileMap_FSUnpickedRoomCards;
    /// <summary>
    /// Indexed by symbol id 0 to 27, matching the numbered positions in normalSyms. Slots 20 to 27
    /// are overwritten after the fill loop with tiles from the separate wild tile maps.
    /// </summary>
    public AnimatingTileMap[] pAnims_Symbols;
    /// <summary>
    /// Same 28 symbol ids as pAnims_Symbols, with the same overrides for slots 20 to 27. Slot 19 is
    /// replaced by a clone of pAEComp_FGWildAnim.
    /// </summary>
    public AnimatingTileMap[] pAnims_SymbolsSmall;
    /// <summary>
    /// All four fonts are read from the Fonts1 source, using the name prefix given in each
    /// GetPhantomFont call.
    /// </summary>
    public PhantomFont pFont_CommonMeter;
    public PhantomFont pFont_Jackpot;
    public PhantomFont pFont_PicksRemaining;
    public PhantomFont pFont_WinMeter;
    /// <summary>
    /// Each composition is fetched by the same name under which InitAssetConfigs registered it with
    /// viewWidth and viewHeight. A name missing from either side breaks the lookup.
    /// </summary>
    public AnimatingAEComposition pAEComp_BigWinChasingAnim;
    public AnimatingAEComposition pAEComp_BilliardsWildLandingAnim;
    public AnimatingAEComposition pAEComp_CardGraphicPlacement;
    public AnimatingAEComposition pAEComp_CaseSolvedIntro;
    public AnimatingAEComposition pAEComp_CaseSolvedPlacement;
    /// <summary>
    /// Its loop flag is set to true right after loading.
    /// </summary>
    public AnimatingAEComposition pAEComp_DiningWildAnim;
    public AnimatingAEComposition pAEComp_FGWildAnim;
    public AnimatingAEComposition pAEComp_FGLandingAnim;
    public AnimatingAEComposition pAEComp_FGWildPickOpeningAnim;
    public AnimatingAEComposition pAEComp_FreeGamesBonusAnim;
    public AnimatingAEComposition pAEComp_FreeGamesWildPickEmIntro;
    public AnimatingAEComposition pAEComp_FreeGamesWildPickEmPlacement;
    public AnimatingAEComposition pAEComp_JackpotTransIn;
    public AnimatingAEComposition pAEComp_KitchenKnifeHitLeftAnim;
    public AnimatingAEComposition pAEComp_KitchenKnifeHitRightAnim;
    public AnimatingAEComposition pAEComp_KitchenKnifeTransAnim;
    public AnimatingAEComposition pAEComp_LastChanceMagGlass;
    public AnimatingAEComposition pAEComp_MagGlassIntroBigWin;
    public AnimatingAEComposition pAEComp_MagGlassIntroWin;
    public AnimatingAEComposition pAEComp_MagGlassIntroBonusAwarded;
    /// <summary>
    /// First segment of the single MagHitAnimFullAECompData composition, ending at frame 51.
    /// pAEComp_MagHitAnimFullLatter covers the rest from frame 52, so playing the two in turn
    /// covers the frames once with no overlap.
    /// </summary>
    public AnimatingAEComposition pAEComp_MagHitAnimFullFirst;
    /// <summary>
    /// Holds the Clone of a second lookup of the same composition, so changing its start frame does
    /// not touch the first segment's object.
    /// </summary>
    public AnimatingAEComposition pAEComp_MagHitAnimFullLatter;
    public AnimatingAEComposition pAEComp_MagHitLooping;
    public AnimatingAEComposition pAEComp_MeterMagGlassGlow;
    public AnimatingAEComposition pAEComp_PickBonusSymbolAnim;
    public AnimatingAEComposition pAEComp_PickCardGlow;
    public AnimatingAEComposition pAEComp_PickCardRevealAnim;
    public AnimatingAEComposition pAEComp_PicksAwardedMagGlass;
    public AnimatingAEComposition pAEComp_SmallCaseFolders;
    public AnimatingAEComposition pAEComp_Sap_Hit;
    public AnimatingAEComposition pAEComp_SmallCaseFoldersMovement;
    public AnimatingAEComposition pAEComp_SmallCaseFoldersPlacement;
    public AnimatingAEComposition pAEComp_WinBoxAnim;
    /// <summary>
    /// Each system is fetched by the name registered for it in InitAssetConfigs. The coin system
    /// has every emitter's emissionDuration set to zero, and the pouring system gets its offset and
    /// clipping options applied after loading.
    /// </summary>
    public NewPhantomParticleSystem pParticle_BigWinAnim;
    public NewPhantomParticleSystem pParticle_BigWinCoinsAnim;
    public NewPhantomParticleSystem pParticle_LiquidPouring;
    public NewPhantomParticleSystem pParticle_MidBigWinAnim;
    /// <summary>
    /// Three tiers, with index 0 set to null explicitly, so callers must check for null at that
    /// index. Tiers 1 and 2 load the same SND_BIGWIN_medium_pick sample.
    /// </summary>
    public PhantomSample[] pSamples_Intros;
    /// <summary>
    /// Three tiers from index 0: SND_BANGUP_1, SND_BIGWIN_medium_LOOP,
    /// SND_BIGWIN_super_bangup_LOOP.
    /// </summary>
    public PhantomSample[] pSamples_Bangups;
    /// <summary>
    /// Three tiers; indices 1 and 2 both load SND_BIGWIN_end, and index 0 loads SND_BANGUP_END.
    /// </summary>
    public PhantomSample[] pSamples_Stingers;
    public PhantomSample[] pSamples_CelebrationBackground;
    public PhantomSample pSample_bangup_sparkle;
    public PhantomSample pSample_BIGWIN_medium;
    public PhantomSample pSample_BIGWIN_super;
    public PhantomSample pSample_BILLIARD_WILD_2;
    public PhantomSample pSample_BILLIARD_WILD_HIT;
    public PhantomSample pSample_CLUE_AMBIENCE;
    public PhantomSample pSample_CLUE_FREESPINS;
    public PhantomSample pSample_DINING_pour;
    public PhantomSample pSample_DINING_slide;
    public PhantomSample pSample_DINING_tip_down;
    public PhantomSample pSample_DINING_tip_down_2;
    public PhantomSample pSample_DINING_tip_down_3;
    public PhantomSample pSample_DINING_tip_down_4;
    public PhantomSample pSample_DINING_tip_up;
    public PhantomSample pSample_DINING_tip_up_2;
    public PhantomSample pSample_DINING_tip_up_3;
    public PhantomSample pSample_DINING_tip_up_4;
    public PhantomSample pSample_FREESPINS_END;
    public PhantomSample pSample_FREESPINS_TRIGGERED;
    public PhantomSample pSample_FS_magnifying_glass;
    public PhantomSample pSample_FS_PICK_SHUFFLE;
    public PhantomSample pSample_FS_remaining_arrow;
    public PhantomSample pSample_FS_room_transition_next;
    public PhantomSample pSample_FS_wild_folder_hit;
    public PhantomSample pSample_FS_wild_folder_hit_extrasparkle;
    public PhantomSample pSample_KITCHEN_knives;
    /// <summary>
    /// Five samples, SND_LIBRARY_SPARKLE_01 to _05 at indices 0 to 4.
    /// </summary>
    public PhantomSample[] pSamples_LibrarySparkles;
    public PhantomSample pSample_LIBRARY_wild;
    public PhantomSample pSample_PICK_CARD_SELECT;
    /// <summary>
    /// Loaded from the key SND_PICK_CARD_SELECT_EDIT, not from a key named after the field.
    /// </summary>
    public PhantomSample pSample_PICK_CARD_NOMOVE;
    public PhantomSample pSample_C2_SLOT_INTRO;
    /// <summary>
    /// The fill loop runs to Length, so the size of five decides which numbered keys are requested:
    /// SND_PICK_CASESOLVED_1 to _5. Growing the array needs matching registrations in
    /// InitAssetConfigs.
    /// </summary>
    public PhantomSample[] pSamples_PICK_CASESOLVED = new PhantomSample[5];
    /// <summary>
    /// Filled by a loop the same way, from SND_PICK_TOPBOX_FOLDERS_ENTER_1 to _5.
    /// </summary>
    public PhantomSample[] pSamples_PICK_TOPBOX_FOLDERS_ENTER = new PhantomSample[5];
    /// <summary>
    /// Filled by a loop from SND_PICK_TOPBOX_TIER_1 to _5.
    /// </summary>
    public PhantomSample[] pSamples_PICK_TOPBOX_TIER = new PhantomSample[5];
    public PhantomSample pSample_PICK_END;
    public PhantomSample pSample_PICK_GRID_REVEAL;
    public PhantomSample pSample_PICK_INTRO;
    public PhantomSample pSample_PICK_LOOP;
    public PhantomSample pSample_PICK_MAG_IN;
    public PhantomSample pSample_PICK_MAG_OUT;
    /// <summary>
    /// Its loop requests SND_TRIGGER_1 to _3, the same three keys that fill pSamples_Trigger.
    /// </summary>
    public PhantomSample[] pSamples_PICK_TRIGGER = new PhantomSample[3];
    public PhantomSample pSample_PROG_TRIGGER_5_extra2;
    public PhantomSample pSample_reelstop;
    /// <summary>
    /// Five samples, SND_NORVATIX_1 to _5 at indices 0 to 4.
    /// </summary>
    public PhantomSample[] pSamples_NorvaTix;
    public PhantomSample pSample_ROOM_BONUS_TRIGGERED;
    public PhantomSample pSample_TRANSITION_OUT_OF_ROOMS;
    public PhantomSample pSample_TRANSITION_TO_PICK;
    public PhantomSample pSample_TRANSITION_TO_ROOMS;
    public PhantomSample pSample_TRANSITION_TO_RT;
    /// <summary>
    /// Three samples from SND_TRIGGER_1 to _3, the same keys as pSamples_PICK_TRIGGER.
    /// </summary>
    public PhantomSample[] pSamples_Trigger;
    /// <summary>
    /// Keys 1 to 4 hold SND_L2_INTRO to SND_L5_INTRO, so key k pairs with
    /// pSamples_RoomSpinLoops[k]; for example, key 1 is SND_L2_INTRO and loop index 1 is
    /// SND_L2_LOOP. There is no key 0, and reading it throws KeyNotFoundException because SND_L1
    /// has no intro.
    /// </summary>
    public Dictionary<int, PhantomSample> pDict_RoomSpinIntros;
    /// <summary>
    /// Index 0 is SND_L1, and indices 1 to 4 are SND_L2_LOOP to SND_L5_LOOP.
    /// </summary>
    public PhantomSample[] pSamples_RoomSpinLoops;
    /// <summary>
    /// Same five-level index layout as pSamples_RoomSpinLoops, from SND_L1_bangup to
    /// SND_L5_BANGUP_LOOP.
    /// </summary>
    public PhantomSample[] pSamples_RoomBangups;
    /// <summary>
    /// Read from the Clue2HDUnityScreenCoords text asset. It is set first in InitializeAssets
    /// because the help page rectangles are taken from it.
    /// </summary>
    public CoordLoader pCoords;
    /// <summary>
    /// Read from the ClueTwo96 text asset registered in InitAssetConfigs.
    /// </summary>
    public MathLoader pMaths;

    /// <summary>
    /// Static and not readonly, so one value is shared by all instances and any code may reassign
    /// it; nothing in this class reads it.
    /// </summary>
    public static string sCheatFileLocation = @"C:\Cheats\ClueTwoCheats.txt";

    /// <summary>
    /// Passes the atlas to the base class and allocates the four dictionaries that InitializeAssets
    /// fills; all other fields stay null until that method runs.
    /// </summary>
    public Clue2AssetMap( Atlas atlas )
      : base( atlas )
    {
      // These dictionaries start empty, and InitializeAssets fills them with Add, which throws
      // ArgumentException on a duplicate key. Running InitializeAssets a second time on the same
      // instance would therefore fail at the first Add.
      pDict_HelpPageTextures = new Dictionary<int, PhantomArrayList<PhantomTexture>>();
      pDict_HelpPageCoords = new Dictionary<int, PhantomArrayList<PhantomRect>>();
      pDict_LandingInverted = new Dictionary<int, PhantomTexture>();
      pDict_RoomSpinIntros = new Dictionary<int, PhantomSample>();
    }

    /// <summary>
    /// Registers every file that InitializeAssets will look up, under the names used there. Every
    /// name fetched later must appear here, or in the base configs, for its lookup to succeed.
    /// </summary>
    protected override void InitAssetConfigs()
    {
      // The base configs are set up first, and this game's config is appended after them.
      base.InitAssetConfigs();

      // One config for the whole Clue2.unity3d bundle; every later AddFileToLoad call goes into
      // it.
      var assetConfig = new AssetConfig( "Clue2.unity3d" );

      // Adds numbered JSON groups by prefix and count: three Alpha, five NonAlpha and one Fonts.
      // The GetPhantomTextureFromJSON lookups in InitializeAssets are expected to find their names
      // among these.
      AssetMapHelper.AddJsonFilesToAssetConfig( assetConfig, "Alpha", 3 );
      AssetMapHelper.AddJsonFilesToAssetConfig( assetConfig, "NonAlpha", 5 );
      // The GetPhantomFont calls in InitializeAssets all name Fonts1 as their source.
      AssetMapHelper.AddJsonFilesToAssetConfig( assetConfig, "Fonts", 1 );

      // Particle systems are registered under the same names that GetNewParticleSystem later uses.
      assetConfig.AddFileToLoad( new WrappedAssetData( "BigWinAnim", typeof ( NewPhantomParticleSystem ) ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "BigWinCoins", typeof ( NewPhantomParticleSystem ) ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "LiquidPouring", typeof ( NewPhantomParticleSystem ) ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MidBigWinAnim", typeof ( NewPhantomParticleSystem ) ) );

      // Compositions are registered with the inherited viewWidth and viewHeight.
      // MagHitAnimFullAECompData is registered once but later fills two fields.
      assetConfig.AddFileToLoad( new WrappedAssetData( "BigWinChasingAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "BilliardsWildLandingAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "CardGraphicPlacementAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "CaseSolvedIntroAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "CaseSolvedPlacementAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "DiningWildAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "FGWildAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      // This name has an underscore before AECompData, unlike its neighbours, and the lookup in
      // InitializeAssets uses the same spelling.
      assetConfig.AddFileToLoad( new WrappedAssetData( "FGLandingAnim_AECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "FGWildPickOpeningAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "FreeGamesBonusAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "FreeGamesWildPickEmIntroAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "FreeGamesWildPickEmPlacementAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "JackpotTransInAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "KitchenKnifeHitLeftAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "KitchenKnifeHitRightAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "KitchenKnifeTransAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "LastChanceMagGlassAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MagGlassIntroBigWinAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MagGlassIntroWinAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MagGlassIntroBonusAwardedAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MagHitAnimFullAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MagHitLoopingAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "MeterMagGlassGlowAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "PickBonusSymbolAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "PickCardGlowAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "PickCardRevealAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "PicksAwardedMagGlassAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "Sap_HitAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "SmallCaseFoldersAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "SmallCaseFoldersMovementAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "SmallCaseFoldersPlacementAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );
      assetConfig.AddFileToLoad( new WrappedAssetData( "WinBoxAnimAECompData", typeof ( AnimatingAEComposition ), viewWidth, viewHeight ) );

      // Each audio entry passes a key, then a file name, then the type. GetPhantomSample later
      // asks for the first argument, the SND_ key.
      assetConfig.AddFileToLoad( new AssetData( "SND_BANGUP_1", "BANGUP_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BANGUP_END", "BANGUP_END", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_bangup_sparkle", "bangup_sparkle", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_end", "BIGWIN_end", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_medium", "BIGWIN_medium", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_medium_LOOP", "BIGWIN_medium_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_medium_pick", "BIGWIN_medium_pick", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_super", "BIGWIN_super", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BIGWIN_super_bangup_LOOP", "BIGWIN_super_bangup_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BILLIARD_WILD_2", "BILLIARD_WILD_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_BILLIARD_WILD_HIT", "BILLIARD_WILD_HIT", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_CLUE_AMBIENCE", "CLUE_AMBIENCE", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_CLUE_FREESPINS", "CLUE_FREESPINS", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_pour", "DINING_pour", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_slide", "DINING_slide", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_down", "DINING_tip_down", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_down_2", "DINING_tip_down_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_down_3", "DINING_tip_down_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_down_4", "DINING_tip_down_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_up", "DINING_tip_up", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_up_2", "DINING_tip_up_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_up_3", "DINING_tip_up_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_DINING_tip_up_4", "DINING_tip_up_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FREESPINS_END", "FREESPINS_END", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FREESPINS_TRIGGERED", "FREESPINS_TRIGGERED", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_magnifying_glass", "FS_magnifying_glass", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_PICK_SHUFFLE", "FS_PICK_SHUFFLE", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_remaining_arrow", "FS_remaining_arrow", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_room_transition_next", "FS_room_transition_next", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_wild_folder_hit", "FS_wild_folder_hit", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_FS_wild_folder_hit_extrasparkle", "FS_wild_folder_hit_extrasparkle", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_KITCHEN_knives", "KITCHEN_knives", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_SPARKLE_01", "LIBRARY_SPARKLE_01", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_SPARKLE_02", "LIBRARY_SPARKLE_02", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_SPARKLE_03", "LIBRARY_SPARKLE_03", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_SPARKLE_04", "LIBRARY_SPARKLE_04", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_SPARKLE_05", "LIBRARY_SPARKLE_05", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_LIBRARY_wild", "LIBRARY_wild", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CARD_SELECT", "PICK_CARD_SELECT", AssetType.Audio ) );
      // This key is what pSample_PICK_CARD_NOMOVE loads.
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CARD_SELECT_EDIT", "PICK_CARD_SELECT_EDIT", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_C2_SLOT_INTRO", "C2_SLOT_INTRO", AssetType.Audio ) );
      // Numbered 1 to 5 because InitializeAssets builds these keys by appending i + 1 to a prefix
      // in a loop.
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CASESOLVED_1", "PICK_CASESOLVED_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CASESOLVED_2", "PICK_CASESOLVED_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CASESOLVED_3", "PICK_CASESOLVED_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CASESOLVED_4", "PICK_CASESOLVED_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_CASESOLVED_5", "PICK_CASESOLVED_5", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_END", "PICK_END", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_GRID_REVEAL", "PICK_GRID_REVEAL", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_INTRO", "PICK_INTRO", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_LOOP", "PICK_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_MAG_IN", "PICK_MAG_IN", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_MAG_OUT", "PICK_MAG_OUT", AssetType.Audio ) );
      // Also built by index in InitializeAssets, so the numbering must run without gaps from 1.
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_FOLDERS_ENTER_1", "PICK_TOPBOX_FOLDERS_ENTER_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_FOLDERS_ENTER_2", "PICK_TOPBOX_FOLDERS_ENTER_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_FOLDERS_ENTER_3", "PICK_TOPBOX_FOLDERS_ENTER_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_FOLDERS_ENTER_4", "PICK_TOPBOX_FOLDERS_ENTER_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_FOLDERS_ENTER_5", "PICK_TOPBOX_FOLDERS_ENTER_5", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_TIER_1", "PICK_TOPBOX_TIER_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_TIER_2", "PICK_TOPBOX_TIER_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_TIER_3", "PICK_TOPBOX_TIER_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_TIER_4", "PICK_TOPBOX_TIER_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PICK_TOPBOX_TIER_5", "PICK_TOPBOX_TIER_5", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_PROG_TRIGGER_5_extra2", "PROG_TRIGGER_5_extra2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_reelstop", "reelstop", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_NORVATIX_1", "NORVATIX_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_NORVATIX_2", "NORVATIX_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_NORVATIX_3", "NORVATIX_3", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_NORVATIX_4", "NORVATIX_4", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_NORVATIX_5", "NORVATIX_5", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_ROOM_BONUS_TRIGGERED", "ROOM_BONUS_TRIGGERED", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRANSITION_OUT_OF_ROOMS", "TRANSITION_OUT_OF_ROOMS", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRANSITION_TO_PICK", "TRANSITION_TO_PICK", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRANSITION_TO_ROOMS", "TRANSITION_TO_ROOMS", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRANSITION_TO_RT", "TRANSITION_TO_RT", AssetType.Audio ) );
      // Each of these three keys is read twice, into pSamples_Trigger and pSamples_PICK_TRIGGER.
      assetConfig.AddFileToLoad( new AssetData( "SND_TRIGGER_1", "TRIGGER_1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRIGGER_2", "TRIGGER_2", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_TRIGGER_3", "TRIGGER_3", AssetType.Audio ) );
      // L1 has a single entry with no intro, while L2 to L5 each have an intro and a loop;
      // pDict_RoomSpinIntros therefore starts at key 1.
      assetConfig.AddFileToLoad( new AssetData( "SND_L1", "L1", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L2_INTRO", "L2_INTRO", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L2_LOOP", "L2_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L3_INTRO", "L3_INTRO", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L3_LOOP", "L3_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L4_INTRO", "L4_INTRO", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L4_LOOP", "L4_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L5_INTRO", "L5_INTRO", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L5_LOOP", "L5_LOOP", AssetType.Audio ) );

      // Bangups for the same five levels, loaded in index order into pSamples_RoomBangups.
      assetConfig.AddFileToLoad( new AssetData( "SND_L1_bangup", "L1_bangup", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L2_BANGUP_LOOP", "L2_BANGUP_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L3_BANGUP_LOOP", "L3_BANGUP_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L4_BANGUP_LOOP", "L4_BANGUP_LOOP", AssetType.Audio ) );
      assetConfig.AddFileToLoad( new AssetData( "SND_L5_BANGUP_LOOP", "L5_BANGUP_LOOP", AssetType.Audio ) );

      // Text assets read by GetCoordLoader and GetMathLoader at the start of InitializeAssets.
      assetConfig.AddFileToLoad( new AssetData( "Clue2HDUnityScreenCoords", AssetType.Text ) );
      assetConfig.AddFileToLoad( new AssetData( "ClueTwo96", AssetType.Text ) );
      // The config is appended only after all files are listed.
      assetConfigs.Add( assetConfig );
    }


    /// <summary>
    /// Looks up every asset registered in InitAssetConfigs and stores it in the fields, building
    /// arrays, dictionaries and tile maps. The order matters: pCoords and pTexture_ClueLogo are
    /// used by the help page step, tempHP must exist before the pages reference it, and
    /// pAEComp_FGWildAnim must be loaded before it is cloned.
    /// </summary>
    protected override void InitializeAssets()
    {
      // The base assets are initialized first, and the game's own lookups follow.
      base.InitializeAssets();

      // Must come before the help page section, which calls pCoords.GetRect for every page entry.
      pCoords = GetCoordLoader( "Clue2HDUnityScreenCoords" );
      pMaths = GetMathLoader( "ClueTwo96", false, false );

      // A single entry; pTexture_ClueLogo is loaded from logos[0].
      string[] logos =
        { 
          "ClueLogo"
        };
      // Forty names whose positions are mirrored by the HP_ constants below, from HP_PG01HEADLINE
      // = 0 to HP_PG09WINLINES = 39. Inserting or removing a name shifts every later position, and
      // the constants must move with it.
      string[] helpPages = new string[]
        {
          "Pg01Headline", "Pg01Line01", "Pg01Line02", "Pg01Paylines",
          "Pg02Line02", "Pg02Paylines", "Pg03Headline", "Pg03Line01",
          "Pg03Line02", "Pg03Line03", "Pg03Line04", "Pg04Line01",
          "Pg04Line02", "Pg04Line03", "Pg04Line04", "Pg04Line05",
          "Pg04Paylines", "Pg05Line01", "Pg05Line02", "Pg06Headline",
          "Pg06Line01", "Pg06Line02", "Pg06Line03", "Pg06Line04",
          "Pg07Headline", "Pg07Line01", "Pg07Line02", "Pg07Line03",
          "Pg07Line04", "Pg07Line05", "Pg08Line01", "Pg08Line02",
          "Pg08Line03", "Pg08Line04", "Pg08Line05", "Pg08Line06",
          "Pg09Headline", "Pg09Line01", "Pg09Line02", "Pg09WinLines",
        };
      // A name's position is its symbol id and its tile index in tempTM. Slots 20 to 27 of
      // pAnims_Symbols are later replaced with tiles from the wild tile maps, so these entries
      // stay in tempTM but those slots no longer use them.
      string[] normalSyms = new string[]
        {
          "JackpotSymbol",          // 0
          "ClueSymbol",             // 1
          "YellowSuspectSymbol",    // 2
          "BlueSuspectSymbol",      // 3
          "GreenSuspectSymbol",     // 4
          "KnifeSymbol",            // 5
          "WrenchSymbol",           // 6
          "PipeSymbol",             // 7
          "AceSymbol",              // 8
          "KingSymbol",             // 9
          "QueenSymbol",            // 10
          "JackSymbol",             // 11
          "ConservatorySymbol",     // 12
          "BilliardSymbol",         // 13
          "LibrarySymbol",          // 14
          "KitchenSymbol",          // 15
          "DiningSymbol",           // 16
          "PickBonusSymbol",        // 17
          "FSBonusSymbol",          // 18
          "DiningSymbol",    // 19
          "DiningSymbol",    // 20
          "YellowSuspectSymbol",    // 21
          "BlueSuspectSymbol",      // 22
          "GreenSuspectSymbol",     // 23
          "AceSymbol",              // 24
          "KingSymbol",             // 25
          "QueenSymbol",            // 26
          "JackSymbol",             // 27
        };
      // Same 28 symbol positions as normalSyms, with most set to SmallClueSymbol. Slots 19 to 27
      // of pAnims_SymbolsSmall are later replaced, so their names here affect only tempTM2.
      string[] smallSyms = new string[]
        {
          "SmallClueSymbol",          // 0
          "SmallClueSymbol",             // 1
          "SmallYellowSuspectSymbol",    // 2
          "SmallBlueSuspectSymbol",      // 3
          "SmallGreenSuspectSymbol",     // 4
          "SmallKnifeSymbol",            // 5
          "SmallWrenchSymbol",           // 6
          "SmallPipeSymbol",             // 7
          "SmallSmallAceSymbol",              // 8
          "SmallKingSymbol",             // 9
          "SmallQueenSymbol",            // 10
          "SmallJackSymbol",             // 11
          "SmallClueSymbol",     // 12
          "SmallClueSymbol",         // 13
          "SmallClueSymbol",          // 14
          "SmallClueSymbol",           // 15
          "SmallClueSymbol",           // 16
          "SmallClueSymbol",        // 17
          "SmallClueSymbol",        // 18
          "FeaturesWild",    // 19
          "SmallClueSymbol",    // 20
          "SmallClueSymbol",    // 21
          "SmallClueSymbol",      // 22
          "SmallClueSymbol",     // 23
          "SmallClueSymbol",              // 24
          "SmallClueSymbol",             // 25
          "SmallClueSymbol",            // 26
          "SmallClueSymbol",              // 27
        };
      // Tiles 0 to 3 of this map become symbol slots 24 to 27 in both symbol arrays.
      string[] FGwilds = new string[]
        {
          "FeaturesAceSymbol",
          "FeaturesKingSymbol",
          "FeaturesQueenSymbol",
          "FeaturesJackSymbol",
        };
      // Tiles 0 to 2 of this map become symbol slots 21 to 23 in both symbol arrays.
      string[] consWilds = new string[]
        {
          "ConsYellowSuspectSymbol",
          "ConsBlueSuspectSymbol",
          "ConsGreenSuspectSymbol",
        };
      // Its only tile becomes symbol slot 20 in both symbol arrays.
      string[] billiardsWild = new string[]
        {
          "BilliardWhitePassingSymbol",
        };
      // Each room's infotext pair puts the shared FGCommonInfotext_01 first and the room's own
      // text second, so tile 0 is common to all rooms and tile 1 is room-specific.
      string[] conservatoryFreeGamesInfotext = new string[]
        {
          "FGCommonInfotext_01",
          "ConservatoryInfotext"
        };
      string[] billiardFreeGamesInfotext = new string[]
        {
          "FGCommonInfotext_01",
          "BilliardInfotext"
        };
      string[] libraryFreeGamesInfotext = new string[]
        {
          "FGCommonInfotext_01",
          "LibraryInfotext"
        };
      string[] kitchenFreeGamesInfotext = new string[]
        {
          "FGCommonInfotext_01",
          "KitchenInfoText"
        };
      string[] diningFreeGamesInfotext = new string[]
        {
          "FGCommonInfotext_01",
          "DiningRoomInfotext"
        };
      // Five names with no conservatory entry: billiard room, library, kitchen, dining room,
      // dining room credits.
      string[] fsRoomCardInfotextTileMaps = new string[]
        {
          "AdvanceBilliardRoom",
          "AdvanceLibrary",
          "AdvanceKitchen",
          "AdvanceDiningRoom",
          "AdvanceDiningRoomCredits",
        };
      // Same order as fsRoomCardInfotextTileMaps, so the two tile maps line up index for index.
      string[] unpickedFSRoomCardsTM = new string[]
        {
          "PickedWildCardsEndBilliard",
          "PickedWildCardsEndLibrary",
          "PickedWildCardsEndKitchen",
          "PickedWildCardsEndDining",
          "PickedWildCardsEndDiningCredits",
        };

      pTexture_QuestionMark = GetPhantomTextureFromJSON("QuestionMark");
      pTexture_BlkBkg = GetPhantomTextureFromJSON("BlkBkg");
      pTexture_BnsBkg = GetPhantomTextureFromJSON("BnsBkg");
      pTexture_BSBkg = GetPhantomTextureFromJSON( "BSBkg" );
      pTexture_FSBnsBkg = GetPhantomTextureFromJSON("FSBnsBkg");
      pTexture_FSFngPrntBkg = GetPhantomTextureFromJSON("FSFngPrntBkg");
      pTexture_HelpPageBkg = GetPhantomTextureFromJSON("HelpPageBkg");
      // Assigned here, well before the help page lists add it as their first texture.
      pTexture_ClueLogo = GetPhantomTextureFromJSON( logos[0] );
      pTexture_ProgressiveWonInfotext = GetPhantomTextureFromJSON( "FGCommonInfotext_02" );
      pTexture_SmallSymbol = GetPhantomTextureFromJSON( "SmallClueSymbol" );
      pTexture_FreeSpinsAwardedMag = GetPhantomTextureFromJSON( "FreeSpinsAwardedMag" );

      // Room order 0 to 4 matches keys 1 to 5 in pDict_LandingInverted and
      // pDict_RoomInfotextTileMaps.
      pTextures_RoomBackgrounds = new PhantomTexture[5];
      pTextures_RoomBackgrounds[0] = GetPhantomTextureFromJSON( "ConservatoryBase" );
      pTextures_RoomBackgrounds[1] = GetPhantomTextureFromJSON( "BilliardRoomBase" );
      pTextures_RoomBackgrounds[2] = GetPhantomTextureFromJSON( "LibraryBase" );
      pTextures_RoomBackgrounds[3] = GetPhantomTextureFromJSON( "KitchenBase" );
      pTextures_RoomBackgrounds[4] = GetPhantomTextureFromJSON( "DiningRoomBase" );

      pTexture_LibraryBookWipe = GetPhantomTextureFromJSON( "LibraryBookWipe" );
      pTexture_LibraryFullWildSymbol = GetPhantomTextureFromJSON( "LibraryFullWildSymbol" );

      pTexture_BilliardBallTextures = new PhantomTexture[5];
      pTexture_BilliardBallTextures[0] = GetPhantomTextureFromJSON( "BilliardBallRed" );
      pTexture_BilliardBallTextures[1] = GetPhantomTextureFromJSON( "BilliardBallYellow" );
      pTexture_BilliardBallTextures[2] = GetPhantomTextureFromJSON( "BilliardBallOrange" );
      pTexture_BilliardBallTextures[3] = GetPhantomTextureFromJSON( "BilliardBallBlue" );
      pTexture_BilliardBallTextures[4] = GetPhantomTextureFromJSON( "BilliardBallPurple" );

      pTexture_DiningRoomBottle = GetPhantomTextureFromJSON( "DiningRoomBottle" );

      pTexture_CaseSolvedText = GetPhantomTextureFromJSON( "CaseSolvedText" );
      // Uses the same JSON name as pTexture_FSFngPrntBkg above.
      pTexture_PickemBackground = GetPhantomTextureFromJSON( "FSFngPrntBkg" );
      pTexture_PickemCard = GetPhantomTextureFromJSON( "WhiteCardBlank" );
      pTexture_CardReg = GetPhantomTextureFromJSON( "CardReg" );
      pTexture_CaseSolvedCongrats = GetPhantomTextureFromJSON( "CaseSolvedCongrats" );
      pTexture_DimOverlay = GetPhantomTextureFromJSON( "DimOverlay" );
      pTexture_PickCardLit = GetPhantomTextureFromJSON( "PickCardLit" );
      pTexture_CardPickRemainingInfoText = GetPhantomTextureFromJSON( "CardsRemaining" );
      pTexture_ExtraPicksInfoText = GetPhantomTextureFromJSON( "ExtraPicksInfotext" );

      // All five folder slots request the same FolderBlank texture.
      pTextures_Folders[0] = GetPhantomTextureFromJSON( "FolderBlank" );
      pTextures_Folders[1] = GetPhantomTextureFromJSON( "FolderBlank" );
      pTextures_Folders[2] = GetPhantomTextureFromJSON( "FolderBlank" );
      pTextures_Folders[3] = GetPhantomTextureFromJSON( "FolderBlank" );
      pTextures_Folders[4] = GetPhantomTextureFromJSON( "FolderBlank" );

      // Within each colour group, _01 goes to the first slot, _03 to the middle slot and _02 to
      // the last. For yellow, index 0 is _01, index 1 is _03 and index 2 is _02.
      pTextures_PickemTitles[0] = GetPhantomTextureFromJSON( "YellowCardTitle_01" );
      pTextures_PickemTitles[2] = GetPhantomTextureFromJSON( "YellowCardTitle_02" );
      pTextures_PickemTitles[1] = GetPhantomTextureFromJSON( "YellowCardTitle_03" );
      pTextures_PickemTitles[3] = GetPhantomTextureFromJSON( "BlueCardTitle_01" );
      pTextures_PickemTitles[5] = GetPhantomTextureFromJSON( "BlueCardTitle_02" );
      pTextures_PickemTitles[4] = GetPhantomTextureFromJSON( "BlueCardTitle_03" );
      pTextures_PickemTitles[6] = GetPhantomTextureFromJSON( "PurpleCardTitle_01" );
      pTextures_PickemTitles[8] = GetPhantomTextureFromJSON( "PurpleCardTitle_02" );
      pTextures_PickemTitles[7] = GetPhantomTextureFromJSON( "PurpleCardTitle_03" );
      pTextures_PickemTitles[9] = GetPhantomTextureFromJSON( "GreenCardTitle_01" );
      pTextures_PickemTitles[11] = GetPhantomTextureFromJSON( "GreenCardTitle_02" );
      pTextures_PickemTitles[10] = GetPhantomTextureFromJSON( "GreenCardTitle_03" );
      pTextures_PickemTitles[12] = GetPhantomTextureFromJSON( "RedCardTitle_01" );
      pTextures_PickemTitles[14] = GetPhantomTextureFromJSON( "RedCardTitle_02" );
      pTextures_PickemTitles[13] = GetPhantomTextureFromJSON( "RedCardTitle_03" );
      // Indices 15 and 16 both load SuperSleuthTitle, and index 17 loads MysteryDetectiveTitle.
      pTextures_PickemTitles[15] = GetPhantomTextureFromJSON( "SuperSleuthTitle" );
      pTextures_PickemTitles[16] = GetPhantomTextureFromJSON( "SuperSleuthTitle" );
      pTextures_PickemTitles[17] = GetPhantomTextureFromJSON( "MysteryDetectiveTitle" );

      // Same index layout as pTextures_PickemTitles, including the _01, _03, _02 order inside each
      // group, so a card's normal and blued-out titles share one index.
      pTextures_PickemBluedOutTitles[0] = GetPhantomTextureFromJSON( "YellowCardTitleBluedOut_01" );
      pTextures_PickemBluedOutTitles[2] = GetPhantomTextureFromJSON( "YellowCardTitleBluedOut_02" );
      pTextures_PickemBluedOutTitles[1] = GetPhantomTextureFromJSON( "YellowCardTitleBluedOut_03" );
      pTextures_PickemBluedOutTitles[3] = GetPhantomTextureFromJSON( "BlueCardTitleBluedOut_01" );
      pTextures_PickemBluedOutTitles[5] = GetPhantomTextureFromJSON( "BlueCardTitleBluedOut_02" );
      pTextures_PickemBluedOutTitles[4] = GetPhantomTextureFromJSON( "BlueCardTitleBluedOut_03" );
      pTextures_PickemBluedOutTitles[6] = GetPhantomTextureFromJSON( "PurpleCardTitleBluedOut_01" );
      pTextures_PickemBluedOutTitles[8] = GetPhantomTextureFromJSON( "PurpleCardTitleBluedOut_02" );
      pTextures_PickemBluedOutTitles[7] = GetPhantomTextureFromJSON( "PurpleCardTitleBluedOut_03" );
      pTextures_PickemBluedOutTitles[9] = GetPhantomTextureFromJSON( "GreenCardTitleBluedOut_01" );
      pTextures_PickemBluedOutTitles[11] = GetPhantomTextureFromJSON( "GreenCardTitleBluedOut_02" );
      pTextures_PickemBluedOutTitles[10] = GetPhantomTextureFromJSON( "GreenCardTitleBluedOut_03" );
      pTextures_PickemBluedOutTitles[12] = GetPhantomTextureFromJSON( "RedCardTitleBluedOut_01" );
      pTextures_PickemBluedOutTitles[14] = GetPhantomTextureFromJSON( "RedCardTitleBluedOut_02" );
      pTextures_PickemBluedOutTitles[13] = GetPhantomTextureFromJSON( "RedCardTitleBluedOut_03" );
      pTextures_PickemBluedOutTitles[15] = GetPhantomTextureFromJSON( "SuperSleuthTitleBluedOut" );
      pTextures_PickemBluedOutTitles[16] = GetPhantomTextureFromJSON( "SuperSleuthTitleBluedOut" );
      pTextures_PickemBluedOutTitles[17] = GetPhantomTextureFromJSON( "MysteryDetectiveTitleBluedOut" );

      // Same layout again, so the title and image for a card sit at the same index across all four
      // arrays.
      pTextures_PickemImages[0] = GetPhantomTextureFromJSON( "YellowCardIMG_01" );
      pTextures_PickemImages[2] = GetPhantomTextureFromJSON( "YellowCardIMG_02" );
      pTextures_PickemImages[1] = GetPhantomTextureFromJSON( "YellowCardIMG_03" );
      pTextures_PickemImages[3] = GetPhantomTextureFromJSON( "BlueCardIMG_01" );
      pTextures_PickemImages[5] = GetPhantomTextureFromJSON( "BlueCardIMG_02" );
      pTextures_PickemImages[4] = GetPhantomTextureFromJSON( "BlueCardIMG_03" );
      pTextures_PickemImages[6] = GetPhantomTextureFromJSON( "PurpleCardIMG_01" );
      pTextures_PickemImages[8] = GetPhantomTextureFromJSON( "PurpleCardIMG_02" );
      pTextures_PickemImages[7] = GetPhantomTextureFromJSON( "PurpleCardIMG_03" );
      pTextures_PickemImages[9] = GetPhantomTextureFromJSON( "GreenCardIMG_01" );
      pTextures_PickemImages[11] = GetPhantomTextureFromJSON( "GreenCardIMG_02" );
      pTextures_PickemImages[10] = GetPhantomTextureFromJSON( "GreenCardIMG_03" );
      pTextures_PickemImages[12] = GetPhantomTextureFromJSON( "RedCardIMG_01" );
      pTextures_PickemImages[14] = GetPhantomTextureFromJSON( "RedCardIMG_02" );
      pTextures_PickemImages[13] = GetPhantomTextureFromJSON( "RedCardIMG_03" );
      pTextures_PickemImages[15] = GetPhantomTextureFromJSON( "SuperSleuthIMG" );
      pTextures_PickemImages[16] = GetPhantomTextureFromJSON( "SuperSleuthIMG" );
      pTextures_PickemImages[17] = GetPhantomTextureFromJSON( "MysterDetectiveIMG" );

      // Blued-out images use the same index layout as the three arrays above.
      pTextures_PickemBluedOutImages[0] = GetPhantomTextureFromJSON( "YellowCardIMGBluedOut_01" );
      pTextures_PickemBluedOutImages[2] = GetPhantomTextureFromJSON( "YellowCardIMGBluedOut_02" );
      pTextures_PickemBluedOutImages[1] = GetPhantomTextureFromJSON( "YellowCardIMGBluedOut_03" );
      pTextures_PickemBluedOutImages[3] = GetPhantomTextureFromJSON( "BlueCardIMGBluedOut_01" );
      pTextures_PickemBluedOutImages[5] = GetPhantomTextureFromJSON( "BlueCardIMGBluedOut_02" );
      pTextures_PickemBluedOutImages[4] = GetPhantomTextureFromJSON( "BlueCardIMGBluedOut_03" );
      pTextures_PickemBluedOutImages[6] = GetPhantomTextureFromJSON( "PurpleCardIMGBluedOut_01" );
      pTextures_PickemBluedOutImages[8] = GetPhantomTextureFromJSON( "PurpleCardIMGBluedOut_02" );
      pTextures_PickemBluedOutImages[7] = GetPhantomTextureFromJSON( "PurpleCardIMGBluedOut_03" );
      pTextures_PickemBluedOutImages[9] = GetPhantomTextureFromJSON( "GreenCardIMGBluedOut_01" );
      pTextures_PickemBluedOutImages[11] = GetPhantomTextureFromJSON( "GreenCardIMGBluedOut_02" );
      pTextures_PickemBluedOutImages[10] = GetPhantomTextureFromJSON( "GreenCardIMGBluedOut_03" );
      pTextures_PickemBluedOutImages[12] = GetPhantomTextureFromJSON( "RedCardIMGBluedOut_01" );
      pTextures_PickemBluedOutImages[14] = GetPhantomTextureFromJSON( "RedCardIMGBluedOut_02" );
      pTextures_PickemBluedOutImages[13] = GetPhantomTextureFromJSON( "RedCardIMGBluedOut_03" );
      pTextures_PickemBluedOutImages[15] = GetPhantomTextureFromJSON( "SuperSleuthIMGBluedOut" );
      pTextures_PickemBluedOutImages[16] = GetPhantomTextureFromJSON( "SuperSleuthIMGBluedOut" );
      pTextures_PickemBluedOutImages[17] = GetPhantomTextureFromJSON( "MysterDetectiveIMGBluedOut" );

      // Covers indices 0 to 14 only, in the same _01, _03, _02 order per colour group.
      pTextures_PickemSolvedImages[0] = GetPhantomTextureFromJSON( "SolvedYellow_01" );
      pTextures_PickemSolvedImages[2] = GetPhantomTextureFromJSON( "SolvedYellow_02" );
      pTextures_PickemSolvedImages[1] = GetPhantomTextureFromJSON( "SolvedYellow_03" );
      pTextures_PickemSolvedImages[3] = GetPhantomTextureFromJSON( "SolvedBlue_01" );
      pTextures_PickemSolvedImages[5] = GetPhantomTextureFromJSON( "SolvedBlue_02" );
      pTextures_PickemSolvedImages[4] = GetPhantomTextureFromJSON( "SolvedBlue_03" );
      pTextures_PickemSolvedImages[6] = GetPhantomTextureFromJSON( "SolvedPurple_01" );
      pTextures_PickemSolvedImages[8] = GetPhantomTextureFromJSON( "SolvedPurple_02" );
      pTextures_PickemSolvedImages[7] = GetPhantomTextureFromJSON( "SolvedPurple_03" );
      pTextures_PickemSolvedImages[9] = GetPhantomTextureFromJSON( "SolvedGreen_01" );
      pTextures_PickemSolvedImages[11] = GetPhantomTextureFromJSON( "SolvedGreen_02" );
      pTextures_PickemSolvedImages[10] = GetPhantomTextureFromJSON( "SolvedGreen_03" );
      pTextures_PickemSolvedImages[12] = GetPhantomTextureFromJSON( "SolvedRed_01" );
      pTextures_PickemSolvedImages[14] = GetPhantomTextureFromJSON( "SolvedRed_02" );
      pTextures_PickemSolvedImages[13] = GetPhantomTextureFromJSON( "SolvedRed_03" );

      // Loaded in helpPages order so that the HP_ constants can index into it.
      PhantomTexture[] tempHP = new PhantomTexture[helpPages.Length];

      for ( int i = 0; i < tempHP.Length; i++ )
      {
        tempHP[i] = GetPhantomTextureFromJSON( helpPages[i] );
      }

      // Local indices into tempHP, one per helpPages entry. Each value equals its name's position
      // in helpPages, counting from 0.
      int HP_PG01HEADLINE = 0;
      int HP_PG01LINE01 = 1;
      int HP_PG01LINE02 = 2;
      int HP_PG01PAYLINES = 3;
      int HP_PG02LINE02 = 4;
      int HP_PG02PAYLINES = 5;
      int HP_PG03HEADLINE = 6;
      int HP_PG03LINE01 = 7;
      int HP_PG03LINE02 = 8;
      int HP_PG03LINE03 = 9;
      int HP_PG03LINE04 = 10;
      int HP_PG04LINE01 = 11;
      int HP_PG04LINE02 = 12;
      int HP_PG04LINE03 = 13;
      int HP_PG04LINE04 = 14;
      int HP_PG04LINE05 = 15;
      int HP_PG04PAYLINES = 16;
      int HP_PG05LINE01 = 17;
      int HP_PG05LINE02 = 18;
      int HP_PG06HEADLINE = 19;
      int HP_PG06LINE01 = 20;
      int HP_PG06LINE02 = 21;
      int HP_PG06LINE03 = 22;
      int HP_PG06LINE04 = 23;
      int HP_PG07HEADLINE = 24;
      int HP_PG07LINE01 = 25;
      int HP_PG07LINE02 = 26;
      int HP_PG07LINE03 = 27;
      int HP_PG07LINE04 = 28;
      int HP_PG07LINE05 = 29;
      int HP_PG08LINE01 = 30;
      int HP_PG08LINE02 = 31;
      int HP_PG08LINE03 = 32;
      int HP_PG08LINE04 = 33;
      int HP_PG08LINE05 = 34;
      int HP_PG08LINE06 = 35;
      int HP_PG09HEADLINE = 36;
      int HP_PG09LINE01 = 37;
      int HP_PG09LINE02 = 38;
      int HP_PG09WINLINES = 39;

      // Keys 1 to 5 follow the room order, one above the matching pTextures_RoomBackgrounds index.
      this.pDict_LandingInverted.Add( 1, GetPhantomTextureFromJSON( "ConservatorySymbolInverted" ) );
      this.pDict_LandingInverted.Add( 2, GetPhantomTextureFromJSON( "BilliardSymbolInverted" ) );
      this.pDict_LandingInverted.Add( 3, GetPhantomTextureFromJSON( "LibrarySymbolInverted" ) );
      this.pDict_LandingInverted.Add( 4, GetPhantomTextureFromJSON( "KitchenSymbolInverted" ) );
      this.pDict_LandingInverted.Add( 5, GetPhantomTextureFromJSON( "DiningSymbolInverted" ) );

      // Loaded separately from the symbol and room textures.
      this.pTexture_Glow = GetPhantomTextureFromJSON( "Glow" );

      // HELP PAGE TEXTURES = DICTIONARY===================================

      this.pDict_HelpPageTextures.Add( 1, new PhantomArrayList<PhantomTexture>( 5 ) );
      this.pDict_HelpPageTextures[ 1 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 1 ].Add( tempHP[ HP_PG01HEADLINE ] );
      this.pDict_HelpPageTextures[ 1 ].Add( tempHP[ HP_PG01LINE01 ] );
      this.pDict_HelpPageTextures[ 1 ].Add( tempHP[ HP_PG01PAYLINES ] );
      this.pDict_HelpPageTextures[ 1 ].Add( tempHP[ HP_PG01LINE02 ] );

      // Rect 48 pairs with the logo here and on every other page.
      this.pDict_HelpPageCoords.Add( 1, new PhantomArrayList<PhantomRect>( 5 ) );
      this.pDict_HelpPageCoords[ 1 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 1 ].Add( this.pCoords.GetRect( 47 ) );
      this.pDict_HelpPageCoords[ 1 ].Add( this.pCoords.GetRect( 10 ) );
      this.pDict_HelpPageCoords[ 1 ].Add( this.pCoords.GetRect( 9 ) );
      this.pDict_HelpPageCoords[ 1 ].Add( this.pCoords.GetRect( 8 ) );

      this.pDict_HelpPageTextures.Add( 2, new PhantomArrayList<PhantomTexture>( 5 ) );
      this.pDict_HelpPageTextures[ 2 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 2 ].Add( tempHP[ HP_PG01HEADLINE ] );
      this.pDict_HelpPageTextures[ 2 ].Add( tempHP[ HP_PG01LINE01 ] );
      this.pDict_HelpPageTextures[ 2 ].Add( tempHP[ HP_PG02PAYLINES ] );
      this.pDict_HelpPageTextures[ 2 ].Add( tempHP[ HP_PG02LINE02 ] );

      this.pDict_HelpPageCoords.Add( 2, new PhantomArrayList<PhantomRect>( 5 ) );
      this.pDict_HelpPageCoords[ 2 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 2 ].Add( this.pCoords.GetRect( 47 ) );
      this.pDict_HelpPageCoords[ 2 ].Add( this.pCoords.GetRect( 10 ) );
      this.pDict_HelpPageCoords[ 2 ].Add( this.pCoords.GetRect( 12 ) );
      this.pDict_HelpPageCoords[ 2 ].Add( this.pCoords.GetRect( 11 ) );

      // The logo is added twice, and both copies pair with rect 48, so they occupy the same
      // rectangle.
      this.pDict_HelpPageTextures.Add( 3, new PhantomArrayList<PhantomTexture>( 7 ) );
      this.pDict_HelpPageTextures[ 3 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 3 ].Add( tempHP[ HP_PG03HEADLINE ] );
      this.pDict_HelpPageTextures[ 3 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 3 ].Add( tempHP[ HP_PG03LINE01 ] );
      this.pDict_HelpPageTextures[ 3 ].Add( tempHP[ HP_PG03LINE02 ] );
      this.pDict_HelpPageTextures[ 3 ].Add( tempHP[ HP_PG03LINE03 ] );
      this.pDict_HelpPageTextures[ 3 ].Add( tempHP[ HP_PG03LINE04 ] );

      this.pDict_HelpPageCoords.Add( 3, new PhantomArrayList<PhantomRect>( 7 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 17 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 16 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 15 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 14 ) );
      this.pDict_HelpPageCoords[ 3 ].Add( this.pCoords.GetRect( 13 ) );

      // Reuses the page 3 headline, paired with rect 17 as on page 3. The paylines texture is
      // fifth in the list and pairs with rect 21.
      this.pDict_HelpPageTextures.Add( 4, new PhantomArrayList<PhantomTexture>( 8 ) );
      this.pDict_HelpPageTextures[ 4 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG03HEADLINE ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04LINE01 ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04LINE02 ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04PAYLINES ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04LINE03 ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04LINE04 ] );
      this.pDict_HelpPageTextures[ 4 ].Add( tempHP[ HP_PG04LINE05 ] );

      this.pDict_HelpPageCoords.Add( 4, new PhantomArrayList<PhantomRect>( 8 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 17 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 23 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 22 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 21 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 20 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 19 ) );
      this.pDict_HelpPageCoords[ 4 ].Add( this.pCoords.GetRect( 18 ) );

      // Also reuses the page 3 headline at rect 17, followed by its own two lines at rects 25 and
      // 24.
      this.pDict_HelpPageTextures.Add( 5, new PhantomArrayList<PhantomTexture>( 4 ) );
      this.pDict_HelpPageTextures[ 5 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 5 ].Add( tempHP[ HP_PG03HEADLINE ] );
      this.pDict_HelpPageTextures[ 5 ].Add( tempHP[ HP_PG05LINE01 ] );
      this.pDict_HelpPageTextures[ 5 ].Add( tempHP[ HP_PG05LINE02 ] );

      this.pDict_HelpPageCoords.Add( 5, new PhantomArrayList<PhantomRect>( 4 ) );
      this.pDict_HelpPageCoords[ 5 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 5 ].Add( this.pCoords.GetRect( 17 ) );
      this.pDict_HelpPageCoords[ 5 ].Add( this.pCoords.GetRect( 25 ) );
      this.pDict_HelpPageCoords[ 5 ].Add( this.pCoords.GetRect( 24 ) );

      // After the logo, the headline and four lines pair with rects 30 down to 26 in list order.
      this.pDict_HelpPageTextures.Add( 6, new PhantomArrayList<PhantomTexture>( 6 ) );
      this.pDict_HelpPageTextures[ 6 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 6 ].Add( tempHP[ HP_PG06HEADLINE ] );
      this.pDict_HelpPageTextures[ 6 ].Add( tempHP[ HP_PG06LINE01 ] );
      this.pDict_HelpPageTextures[ 6 ].Add( tempHP[ HP_PG06LINE02 ] );
      this.pDict_HelpPageTextures[ 6 ].Add( tempHP[ HP_PG06LINE03 ] );
      this.pDict_HelpPageTextures[ 6 ].Add( tempHP[ HP_PG06LINE04 ] );

      this.pDict_HelpPageCoords.Add( 6, new PhantomArrayList<PhantomRect>( 6 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 30 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 29 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 28 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 27 ) );
      this.pDict_HelpPageCoords[ 6 ].Add( this.pCoords.GetRect( 26 ) );

      // After the logo, the headline and five lines pair with rects 36 down to 31.
      this.pDict_HelpPageTextures.Add( 7, new PhantomArrayList<PhantomTexture>( 7 ) );
      this.pDict_HelpPageTextures[ 7 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07HEADLINE ] );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07LINE01 ] );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07LINE02 ] );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07LINE03 ] );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07LINE04 ] );
      this.pDict_HelpPageTextures[ 7 ].Add( tempHP[ HP_PG07LINE05 ] );

      this.pDict_HelpPageCoords.Add( 7, new PhantomArrayList<PhantomRect>( 7 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 36 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 35 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 34 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 33 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 32 ) );
      this.pDict_HelpPageCoords[ 7 ].Add( this.pCoords.GetRect( 31 ) );

      // Reuses the page 7 headline at rect 36, and its six lines pair with rects 42 down to 37.
      this.pDict_HelpPageTextures.Add( 8, new PhantomArrayList<PhantomTexture>( 8 ) );
      this.pDict_HelpPageTextures[ 8 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG07HEADLINE ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE01 ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE02 ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE03 ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE04 ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE05 ] );
      this.pDict_HelpPageTextures[ 8 ].Add( tempHP[ HP_PG08LINE06 ] );

      this.pDict_HelpPageCoords.Add( 8, new PhantomArrayList<PhantomRect>( 8 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 36 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 42 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 41 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 40 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 39 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 38 ) );
      this.pDict_HelpPageCoords[ 8 ].Add( this.pCoords.GetRect( 37 ) );

      this.pDict_HelpPageTextures.Add( 9, new PhantomArrayList<PhantomTexture>( 5 ) );
      this.pDict_HelpPageTextures[ 9 ].Add( this.pTexture_ClueLogo );
      this.pDict_HelpPageTextures[ 9 ].Add( tempHP[ HP_PG09HEADLINE ] );
      this.pDict_HelpPageTextures[ 9 ].Add( tempHP[ HP_PG09LINE01 ] );
      this.pDict_HelpPageTextures[ 9 ].Add( tempHP[ HP_PG09WINLINES ] );
      this.pDict_HelpPageTextures[ 9 ].Add( tempHP[ HP_PG09LINE02 ] );

      this.pDict_HelpPageCoords.Add( 9, new PhantomArrayList<PhantomRect>( 5 ) );
      this.pDict_HelpPageCoords[ 9 ].Add( this.pCoords.GetRect( 48 ) );
      this.pDict_HelpPageCoords[ 9 ].Add( this.pCoords.GetRect( 46 ) );
      this.pDict_HelpPageCoords[ 9 ].Add( this.pCoords.GetRect( 45 ) );
      this.pDict_HelpPageCoords[ 9 ].Add( this.pCoords.GetRect( 44 ) );
      this.pDict_HelpPageCoords[ 9 ].Add( this.pCoords.GetRect( 43 ) );
      // =================================================================

      pAEComp_BigWinChasingAnim = GetAeComposition("BigWinChasingAnimAECompData");
      pAEComp_BilliardsWildLandingAnim = GetAeComposition("BilliardsWildLandingAnimAECompData");
      pAEComp_CardGraphicPlacement = GetAeComposition("CardGraphicPlacementAECompData");
      pAEComp_CaseSolvedIntro = GetAeComposition( "CaseSolvedIntroAECompData" );
      pAEComp_CaseSolvedPlacement = GetAeComposition( "CaseSolvedPlacementAECompData" );
      // This composition and the FG wild, mag hit looping, meter glass glow and Sap_Hit
      // compositions get SetLoopFlag(true) after loading.
      pAEComp_DiningWildAnim = GetAeComposition( "DiningWildAnimAECompData" );
      pAEComp_DiningWildAnim.SetLoopFlag( true );
      pAEComp_FGWildAnim = GetAeComposition("FGWildAnimAECompData");
      pAEComp_FGWildPickOpeningAnim = GetAeComposition("FGWildPickOpeningAnimAECompData");
      pAEComp_FreeGamesBonusAnim = GetAeComposition("FreeGamesBonusAnimAECompData");
      pAEComp_FreeGamesWildPickEmIntro = GetAeComposition("FreeGamesWildPickEmIntroAECompData");
      pAEComp_FreeGamesWildPickEmPlacement = GetAeComposition("FreeGamesWildPickEmPlacementAECompData");
      pAEComp_JackpotTransIn = GetAeComposition("JackpotTransInAECompData");
      pAEComp_KitchenKnifeHitLeftAnim = GetAeComposition("KitchenKnifeHitLeftAnimAECompData");
      pAEComp_KitchenKnifeHitRightAnim = GetAeComposition("KitchenKnifeHitRightAnimAECompData");
      pAEComp_KitchenKnifeTransAnim = GetAeComposition("KitchenKnifeTransAnimAECompData");
      pAEComp_LastChanceMagGlass = GetAeComposition("LastChanceMagGlassAECompData");
      pAEComp_MagGlassIntroBigWin = GetAeComposition("MagGlassIntroBigWinAECompData");
      pAEComp_MagGlassIntroWin = GetAeComposition("MagGlassIntroWinAECompData");
      pAEComp_MagGlassIntroBonusAwarded = GetAeComposition("MagGlassIntroBonusAwardedAECompData");
      // One composition is split into two fields: the first ends at frame 51, and the clone starts
      // at frame 52. Without the Clone, both fields could refer to the object GetAeComposition
      // returns, and the second frame call would then alter the first segment.
      pAEComp_MagHitAnimFullFirst = GetAeComposition("MagHitAnimFullAECompData");
      pAEComp_MagHitAnimFullLatter = GetAeComposition("MagHitAnimFullAECompData").Clone() as AnimatingAEComposition;
      pAEComp_MagHitAnimFullFirst.SetEndFrame(51);
      pAEComp_MagHitAnimFullLatter.SetStartFrame(52);

      // Set before pAnims_SymbolsSmall[19] takes its clone of this composition further down.
      pAEComp_FGWildAnim.SetLoopFlag( true );
      pAEComp_FGLandingAnim = this.GetAeComposition( "FGLandingAnim_AECompData" );
      pAEComp_MagHitLooping = GetAeComposition("MagHitLoopingAECompData");
      pAEComp_MagHitLooping.SetLoopFlag( true );
      this.pAEComp_MeterMagGlassGlow = GetAeComposition( "MeterMagGlassGlowAECompData" );
      pAEComp_MeterMagGlassGlow.SetLoopFlag( true );
      pAEComp_PickBonusSymbolAnim = GetAeComposition("PickBonusSymbolAnimAECompData");
      pAEComp_PickCardGlow = this.GetAeComposition( "PickCardGlowAECompData" );
      pAEComp_PickCardRevealAnim = GetAeComposition("PickCardRevealAnimAECompData");
      pAEComp_PicksAwardedMagGlass = GetAeComposition("PicksAwardedMagGlassAECompData");
      pAEComp_SmallCaseFolders = this.GetAeComposition("SmallCaseFoldersAECompData");
      pAEComp_SmallCaseFoldersMovement = GetAeComposition("SmallCaseFoldersMovementAECompData");
      pAEComp_SmallCaseFoldersPlacement = GetAeComposition("SmallCaseFoldersPlacementAECompData");
      pAEComp_WinBoxAnim = GetAeComposition("WinBoxAnimAECompData");
      pAEComp_Sap_Hit = GetAeComposition( "Sap_HitAECompData" );
      pAEComp_Sap_Hit.SetLoopFlag( true );

      // Each system is fetched by the name registered in InitAssetConfigs.
      pParticle_BigWinAnim = GetNewParticleSystem( "BigWinAnim" );
      pParticle_BigWinCoinsAnim = GetNewParticleSystem( "BigWinCoins" );
      pParticle_LiquidPouring = GetNewParticleSystem( "LiquidPouring" );
      // These two settings are applied only to the liquid pouring system.
      pParticle_LiquidPouring.ActivateFullOffset(true);
      pParticle_LiquidPouring.ActivateNewStyleClipping();

      pParticle_MidBigWinAnim = GetNewParticleSystem( "MidBigWinAnim" );


      // Each font takes a name prefix inside the Fonts1 source.
      pFont_CommonMeter = GetPhantomFont( "Fonts1", "CommonMeterFont_" );
      pFont_Jackpot = GetPhantomFont( "Fonts1", "JackpotFont" );
      pFont_PicksRemaining = GetPhantomFont( "Fonts1", "PicksRemainingFont_" );
      pFont_WinMeter = GetPhantomFont( "Fonts1", "WinMeterFont_" );

      // Sets emissionDuration to zero on every emitter the loaded coin system defines. With no
      // emitters the loop body never runs.
      for ( int i = 0; i < pParticle_BigWinCoinsAnim.emitters.Size(); ++i )
      {
        pParticle_BigWinCoinsAnim.emitters.At( i ).emissionDuration = 0f;
      }

      // Built from the two five-name room card lists, whose tile order is billiard room, library,
      // kitchen, dining room, dining room credits.
      pTileMap_FSUnpickedRoomCards = GetPhantomTileMap( unpickedFSRoomCardsTM );
      pTileMap_FSRoomCards = GetPhantomTileMap( fsRoomCardInfotextTileMaps );

      // Created here rather than in the constructor, so it is null until InitializeAssets reaches
      // this line.
      pDict_RoomInfotextTileMaps = new Dictionary<int, PhantomTileMap>();

      // tempTM to tempTM5 are built from normalSyms, smallSyms, billiardsWild, FGwilds and
      // consWilds. They are shared by reference among the AnimatingTileMap objects created below.
      PhantomTileMap tempTM = GetPhantomTileMap( normalSyms );

      PhantomTileMap tempTM2 = GetPhantomTileMap( smallSyms );
      PhantomTileMap tempTM3 = GetPhantomTileMap( billiardsWild );
      PhantomTileMap tempTM4 = GetPhantomTileMap( FGwilds );
      PhantomTileMap tempTM5 = GetPhantomTileMap( consWilds );

      // Key k holds room k's two-tile infotext: 1 conservatory, 2 billiard, 3 library, 4 kitchen,
      // 5 dining.
      pDict_RoomInfotextTileMaps.Add( 1, GetPhantomTileMap( conservatoryFreeGamesInfotext ) );
      pDict_RoomInfotextTileMaps.Add( 2, GetPhantomTileMap( billiardFreeGamesInfotext ) );
      pDict_RoomInfotextTileMaps.Add( 3, GetPhantomTileMap( libraryFreeGamesInfotext ) );
      pDict_RoomInfotextTileMaps.Add( 4, GetPhantomTileMap( kitchenFreeGamesInfotext ) );
      pDict_RoomInfotextTileMaps.Add( 5, GetPhantomTileMap( diningFreeGamesInfotext ) );

      #region "AnimatingTileMaps"
      // Fixed at 28 slots. The fill loops run to the name list lengths, so a list longer than 28
      // would throw IndexOutOfRangeException.
      pAnims_Symbols = new AnimatingTileMap[28];
      pAnims_SymbolsSmall = new AnimatingTileMap[28];

      // Passes i for every index argument, so slot i uses the tile for normalSyms[i]; the
      // remaining arguments are the same for every symbol.
      for ( int i = 0; i < normalSyms.Length; ++i )
      {
        pAnims_Symbols[i] = new AnimatingTileMap( tempTM, tempTM, i, i, i, 16.00f, false, 0.00f, 0, 0 );
      }
      for ( int i = 0; i < smallSyms.Length; i++ )
      {
        pAnims_SymbolsSmall[i] = new AnimatingTileMap( tempTM2, tempTM2, i, i, i, 16.00f, false, 0.00f, 0, 0);
      }
      // Runs after the fill loop on purpose. Slot 20 is overwritten with tile 0 of the billiards
      // wild map, and moving it before the loop would let the loop restore the normalSyms tile.
      pAnims_Symbols[20] = new AnimatingTileMap( tempTM3, tempTM3, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );

      // Symbol slots 24 to 27 take FGwilds tiles 0 to 3, so slot 24 + n uses tile n.
      pAnims_Symbols[24] = new AnimatingTileMap( tempTM4, tempTM4, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );
      pAnims_Symbols[25] = new AnimatingTileMap( tempTM4, tempTM4, 1, 1, 1, 16.00f, false, 0.00f, 0, 0 );
      pAnims_Symbols[26] = new AnimatingTileMap( tempTM4, tempTM4, 2, 2, 2, 16.00f, false, 0.00f, 0, 0 );
      pAnims_Symbols[27] = new AnimatingTileMap( tempTM4, tempTM4, 3, 3, 3, 16.00f, false, 0.00f, 0, 0 );

      // Symbol slots 21 to 23 take consWilds tiles 0 to 2, so slot 21 + n uses tile n.
      pAnims_Symbols[21] = new AnimatingTileMap( tempTM5, tempTM5, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );
      pAnims_Symbols[22] = new AnimatingTileMap( tempTM5, tempTM5, 1, 1, 1, 16.00f, false, 0.00f, 0, 0 );
      pAnims_Symbols[23] = new AnimatingTileMap( tempTM5, tempTM5, 2, 2, 2, 16.00f, false, 0.00f, 0, 0 );

      // The small set gets the same overrides as the normal set: slot 20 from the billiards wild
      // map, 24 to 27 from FGwilds and 21 to 23 from consWilds.
      pAnims_SymbolsSmall[20] = new AnimatingTileMap( tempTM3, tempTM3, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );

      pAnims_SymbolsSmall[24] = new AnimatingTileMap( tempTM4, tempTM4, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );
      pAnims_SymbolsSmall[25] = new AnimatingTileMap( tempTM4, tempTM4, 1, 1, 1, 16.00f, false, 0.00f, 0, 0 );
      pAnims_SymbolsSmall[26] = new AnimatingTileMap( tempTM4, tempTM4, 2, 2, 2, 16.00f, false, 0.00f, 0, 0 );
      pAnims_SymbolsSmall[27] = new AnimatingTileMap( tempTM4, tempTM4, 3, 3, 3, 16.00f, false, 0.00f, 0, 0 );

      pAnims_SymbolsSmall[21] = new AnimatingTileMap( tempTM5, tempTM5, 0, 0, 0, 16.00f, false, 0.00f, 0, 0 );
      pAnims_SymbolsSmall[22] = new AnimatingTileMap( tempTM5, tempTM5, 1, 1, 1, 16.00f, false, 0.00f, 0, 0 );
      pAnims_SymbolsSmall[23] = new AnimatingTileMap( tempTM5, tempTM5, 2, 2, 2, 16.00f, false, 0.00f, 0, 0 );

      // Replaces the tile-based slot 19 with the result of Clone on the FG wild composition, so it
      // holds a separate object from pAEComp_FGWildAnim.
      pAnims_SymbolsSmall[19] = this.pAEComp_FGWildAnim.Clone();

      #endregion

      // Index 0 stays null, so callers must skip playing an intro at that tier.
      pSamples_Intros = new PhantomSample[3];
      pSamples_Intros[0] = null;
      pSamples_Intros[1] = GetPhantomSample( "SND_BIGWIN_medium_pick", true );
      pSamples_Intros[2] = GetPhantomSample( "SND_BIGWIN_medium_pick", true );

      pSamples_Bangups = new PhantomSample[3];
      pSamples_Bangups[0] = GetPhantomSample( "SND_BANGUP_1", true );
      pSamples_Bangups[1] = GetPhantomSample( "SND_BIGWIN_medium_LOOP", true );
      pSamples_Bangups[2] = GetPhantomSample( "SND_BIGWIN_super_bangup_LOOP", true );

      // Index 0 is SND_BANGUP_END, and indices 1 and 2 both load SND_BIGWIN_end.
      pSamples_Stingers = new PhantomSample[3];
      pSamples_Stingers[0] = GetPhantomSample( "SND_BANGUP_END", true );
      pSamples_Stingers[1] = GetPhantomSample( "SND_BIGWIN_end", true );
      pSamples_Stingers[2] = GetPhantomSample( "SND_BIGWIN_end", true );
      pSamples_CelebrationBackground = new PhantomSample[3];
      pSample_bangup_sparkle = GetPhantomSample( "SND_bangup_sparkle", true );
      pSample_BIGWIN_medium = GetPhantomSample( "SND_BIGWIN_medium", true );
      pSample_BIGWIN_super = GetPhantomSample( "SND_BIGWIN_super", true );
      pSample_BILLIARD_WILD_2 = GetPhantomSample( "SND_BILLIARD_WILD_2", true );
      pSample_BILLIARD_WILD_HIT = GetPhantomSample( "SND_BILLIARD_WILD_HIT", true );
      pSample_CLUE_AMBIENCE = GetPhantomSample( "SND_CLUE_AMBIENCE", true );

      this.pSample_CLUE_FREESPINS = GetPhantomSample( "SND_CLUE_FREESPINS", true );

      pSample_DINING_pour = GetPhantomSample( "SND_DINING_pour", true );
      pSample_DINING_slide = GetPhantomSample( "SND_DINING_slide", true );
      pSample_DINING_tip_down = GetPhantomSample( "SND_DINING_tip_down", true );
      pSample_DINING_tip_down_2 = GetPhantomSample( "SND_DINING_tip_down_2", true );
      pSample_DINING_tip_down_3 = GetPhantomSample( "SND_DINING_tip_down_3", true );
      pSample_DINING_tip_down_4 = GetPhantomSample( "SND_DINING_tip_down_4", true );
      pSample_DINING_tip_up = GetPhantomSample( "SND_DINING_tip_up", true );
      pSample_DINING_tip_up_2 = GetPhantomSample( "SND_DINING_tip_up_2", true );
      pSample_DINING_tip_up_3 = GetPhantomSample( "SND_DINING_tip_up_3", true );
      pSample_DINING_tip_up_4 = GetPhantomSample( "SND_DINING_tip_up_4", true );
      pSample_FREESPINS_END = GetPhantomSample( "SND_FREESPINS_END", true );
      pSample_FREESPINS_TRIGGERED = GetPhantomSample( "SND_FREESPINS_TRIGGERED", true );
      pSample_FS_magnifying_glass = GetPhantomSample( "SND_FS_magnifying_glass", true );
      pSample_FS_PICK_SHUFFLE = GetPhantomSample( "SND_FS_PICK_SHUFFLE", true );
      pSample_FS_remaining_arrow = GetPhantomSample( "SND_FS_remaining_arrow", true );
      pSample_FS_room_transition_next = GetPhantomSample( "SND_FS_room_transition_next", true );
      pSample_FS_wild_folder_hit = GetPhantomSample( "SND_FS_wild_folder_hit", true );
      pSample_FS_wild_folder_hit_extrasparkle = GetPhantomSample( "SND_FS_wild_folder_hit_extrasparkle", true );
      pSample_KITCHEN_knives = GetPhantomSample( "SND_KITCHEN_knives", true );
      // Five sparkle samples in key order 01 to 05.
      pSamples_LibrarySparkles = new PhantomSample[5];
      pSamples_LibrarySparkles[0] = GetPhantomSample( "SND_LIBRARY_SPARKLE_01", true );
      pSamples_LibrarySparkles[1] = GetPhantomSample( "SND_LIBRARY_SPARKLE_02", true );
      pSamples_LibrarySparkles[2] = GetPhantomSample( "SND_LIBRARY_SPARKLE_03", true );
      pSamples_LibrarySparkles[3] = GetPhantomSample( "SND_LIBRARY_SPARKLE_04", true );
      pSamples_LibrarySparkles[4] = GetPhantomSample( "SND_LIBRARY_SPARKLE_05", true );
      pSample_LIBRARY_wild = GetPhantomSample( "SND_LIBRARY_wild", true );
      pSample_PICK_CARD_SELECT = GetPhantomSample( "SND_PICK_CARD_SELECT", true );

      // Loads the _EDIT variant of the card select sound into the NOMOVE field.
      this.pSample_PICK_CARD_NOMOVE = GetPhantomSample( "SND_PICK_CARD_SELECT_EDIT", true );


      pSample_C2_SLOT_INTRO = GetPhantomSample( "SND_C2_SLOT_INTRO", true );
      // Key built from i + 1: at i = 0 this requests SND_PICK_CASESOLVED_1, and at i = 4 it
      // requests _5. The array length of 5 comes from the field initializer.
      for ( int i = 0; i < pSamples_PICK_CASESOLVED.Length; ++i )
      {
        pSamples_PICK_CASESOLVED[i] = GetPhantomSample( "SND_PICK_CASESOLVED_" + ( i + 1 ), true );
      }
      pSample_PICK_END = GetPhantomSample( "SND_PICK_END", true );
      pSample_PICK_GRID_REVEAL = GetPhantomSample( "SND_PICK_GRID_REVEAL", true );
      pSample_PICK_INTRO = GetPhantomSample( "SND_PICK_INTRO", true );
      pSample_PICK_LOOP = GetPhantomSample( "SND_PICK_LOOP", true );
      pSample_PICK_MAG_IN = GetPhantomSample( "SND_PICK_MAG_IN", true );
      pSample_PICK_MAG_OUT = GetPhantomSample( "SND_PICK_MAG_OUT", true );
      // Same pattern: indices 0 to 4 request SND_PICK_TOPBOX_FOLDERS_ENTER_1 to _5.
      for ( int i = 0; i < pSamples_PICK_TOPBOX_FOLDERS_ENTER.Length; ++i )
      {
        pSamples_PICK_TOPBOX_FOLDERS_ENTER[i] = GetPhantomSample( "SND_PICK_TOPBOX_FOLDERS_ENTER_" + ( i + 1 ), true );
      }
      // Indices 0 to 4 request SND_PICK_TOPBOX_TIER_1 to _5.
      for ( int i = 0; i < pSamples_PICK_TOPBOX_TIER.Length; ++i )
      {
        pSamples_PICK_TOPBOX_TIER[i] = GetPhantomSample( "SND_PICK_TOPBOX_TIER_" + ( i + 1 ), true );
      }
      // With three slots, this requests SND_TRIGGER_1 to _3, the same keys that pSamples_Trigger
      // loads below.
      for ( int i = 0; i < pSamples_PICK_TRIGGER.Length; ++i )
      {
        pSamples_PICK_TRIGGER[i] = GetPhantomSample( "SND_TRIGGER_" + ( i + 1 ), true );
      }

      pSample_PROG_TRIGGER_5_extra2 = GetPhantomSample( "SND_PROG_TRIGGER_5_extra2", true );
      pSample_reelstop = GetPhantomSample( "SND_reelstop", true );
      // Five samples, SND_NORVATIX_1 to _5 at indices 0 to 4.
      pSamples_NorvaTix = new PhantomSample[5];
      pSamples_NorvaTix[0] = GetPhantomSample( "SND_NORVATIX_1", true );
      pSamples_NorvaTix[1] = GetPhantomSample( "SND_NORVATIX_2", true );
      pSamples_NorvaTix[2] = GetPhantomSample( "SND_NORVATIX_3", true );
      pSamples_NorvaTix[3] = GetPhantomSample( "SND_NORVATIX_4", true );
      pSamples_NorvaTix[4] = GetPhantomSample( "SND_NORVATIX_5", true );

      this.pSample_ROOM_BONUS_TRIGGERED = GetPhantomSample( "SND_ROOM_BONUS_TRIGGERED", true );

      pSample_TRANSITION_OUT_OF_ROOMS = GetPhantomSample( "SND_TRANSITION_OUT_OF_ROOMS", true );
      pSample_TRANSITION_TO_PICK = GetPhantomSample( "SND_TRANSITION_TO_PICK", true );
      pSample_TRANSITION_TO_ROOMS = GetPhantomSample( "SND_TRANSITION_TO_ROOMS", true );
      pSample_TRANSITION_TO_RT = GetPhantomSample( "SND_TRANSITION_TO_RT", true );
      // Loads the same three trigger keys as pSamples_PICK_TRIGGER, into a separately allocated
      // array.
      pSamples_Trigger = new PhantomSample[3];
      pSamples_Trigger[0] = GetPhantomSample( "SND_TRIGGER_1", true );
      pSamples_Trigger[1] = GetPhantomSample( "SND_TRIGGER_2", true );
      pSamples_Trigger[2] = GetPhantomSample( "SND_TRIGGER_3", true );

      // Index n holds level n + 1. Index 0 is the single SND_L1 sample, and the others are the
      // loop halves of L2 to L5.
      pSamples_RoomSpinLoops = new PhantomSample[5];
      pSamples_RoomSpinLoops[0] = GetPhantomSample( "SND_L1", true );
      pSamples_RoomSpinLoops[1] = GetPhantomSample( "SND_L2_LOOP", true );
      pSamples_RoomSpinLoops[2] = GetPhantomSample( "SND_L3_LOOP", true );
      pSamples_RoomSpinLoops[3] = GetPhantomSample( "SND_L4_LOOP", true );
      pSamples_RoomSpinLoops[4] = GetPhantomSample( "SND_L5_LOOP", true );

      // Key k is the intro for level k + 1, matching pSamples_RoomSpinLoops[k]; level 1 at index 0
      // gets no key.
      pDict_RoomSpinIntros.Add( 1, GetPhantomSample( "SND_L2_INTRO", true ) );
      pDict_RoomSpinIntros.Add( 2, GetPhantomSample( "SND_L3_INTRO", true ) );
      pDict_RoomSpinIntros.Add( 3, GetPhantomSample( "SND_L4_INTRO", true ) );
      pDict_RoomSpinIntros.Add( 4, GetPhantomSample( "SND_L5_INTRO", true ) );

      // Same level indexing as pSamples_RoomSpinLoops: index 0 is SND_L1_bangup, and 1 to 4 are
      // the L2 to L5 bangup loops.
      pSamples_RoomBangups = new PhantomSample[5];
      pSamples_RoomBangups[0] = GetPhantomSample( "SND_L1_bangup", true );
      pSamples_RoomBangups[1] = GetPhantomSample( "SND_L2_BANGUP_LOOP", true );
      pSamples_RoomBangups[2] = GetPhantomSample( "SND_L3_BANGUP_LOOP", true );
      pSamples_RoomBangups[3] = GetPhantomSample( "SND_L4_BANGUP_LOOP", true );
      pSamples_RoomBangups[4] = GetPhantomSample( "SND_L5_BANGUP_LOOP", true );

      // Filled last, in the order yellow, blue, purple, billiard room, conservatory.
      pTextures_FolderNames = new PhantomTexture[5];
      pTextures_FolderNames[0] = GetPhantomTextureFromJSON( "FolderName_Yellow" );
      pTextures_FolderNames[1] = GetPhantomTextureFromJSON( "FolderName_Blue" );
      pTextures_FolderNames[2] = GetPhantomTextureFromJSON( "FolderName_Purple" );
      pTextures_FolderNames[3] = GetPhantomTextureFromJSON( "FolderName_BilliardRoom" );
      pTextures_FolderNames[4] = GetPhantomTextureFromJSON( "FolderName_Conservatory" );
    }
  }
}
