/*
 * Declares and fills the handles for one slot game's art and data: textures, tile maps,
 * animations, fonts, particle systems, compositions, a coordinate loader and a math loader, all
 * built on the AssetMap base class. Loading happens in two steps. InitAssetConfigs registers a
 * single AssetConfig for one bundle, listing JSON groups, particle systems, compositions and two
 * text files. InitializeAssets later looks each of them up by the same names and stores the
 * results in public fields, which stay null until it assigns them. Many lookups read name arrays
 * built at the top of InitializeAssets, so a list must be built, and in one case trimmed, before
 * the fields that read it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    /// <summary>
    /// Holds one public field per asset; each assigned field gets its value from a name lookup in
    /// InitializeAssets, so other code can read art directly instead of searching by name.
    /// </summary>
    public class TitanicAssetMap : AssetMap
    {
        /// <summary>
        /// Single-image textures fetched by name in InitializeAssets. Most use a literal name,
        /// while a few take the first or last entry of a generated frame-name list, so the still
        /// image matches an end frame of the related animation.
        /// </summary>
        public PhantomTexture pTexture_BGReelPlate;
        public PhantomTexture pTexture_DrawingFeatureReelPlate;
        public PhantomTexture pTexture_HOTOReelPlate;
        public PhantomTexture pTexture_MICReelPlate;
        public PhantomTexture pTexture_PickUpFeatureReelPlate;
        public PhantomTexture pTexture_SafeFeatureReelPlate;
        public PhantomTexture pTexture_SafePickItemReelPlate;
        public PhantomTexture pTexture_WheelReelPlate;
        public PhantomTexture pTexture_DRFReelPlate;
        public PhantomTexture pTexture_PickUpTallyScreen;
        public PhantomTexture pTexture_HelpButtons;
        public PhantomTexture pTexture_BigWinGraphic;
        public PhantomTexture pTexture_JDFTallyBackground;
        public PhantomTexture pTexture_HOTOIntroScreen;
        public PhantomTexture pTexture_ChairHighlight;
        public PhantomTexture pTexture_CheckMark;
        public PhantomTexture pTexture_ClockHighlight;
        public PhantomTexture pTexture_CouchHighlight;
        public PhantomTexture pTexture_CreditBlur;
        public PhantomTexture pTexture_FlowerHighlight;
        public PhantomTexture pTexture_FreeGamesBottomAnim;
        public PhantomTexture pTexture_GreyCircle;
        public PhantomTexture pTexture_HOTOTallyGraphic;
        public PhantomTexture pTexture_JDFTotalBonusWonText;
        public PhantomTexture pTexture_LevelBar;
        public PhantomTexture pTexture_MICBonusReelsInPlayText;
        public PhantomTexture pTexture_MicCreditsSymbolBack;
        public PhantomTexture pTexture_MICTallyGraphic;
        public PhantomTexture pTexture_MICStartFGBackground;
        public PhantomTexture pTexture_MICStartText;
        public PhantomTexture pTexture_MJPMaxJackpotText;
        public PhantomTexture pTexture_MJPMiniJackpotText;
        public PhantomTexture pTexture_MJPPickOneText;
        public PhantomTexture pTexture_MJPYouWonText;
        public PhantomTexture pTexture_PickAnItemText;
        public PhantomTexture pTexture_PickCal;
        public PhantomTexture pTexture_PickCaptain;
        public PhantomTexture pTexture_PickLoveJoy;
        public PhantomTexture pTexture_PickMolly;
        public PhantomTexture pTexture_PickOneText;
        public PhantomTexture pTexture_PickRuth;
        public PhantomTexture pTexture_PickupPickTile;
        public PhantomTexture pTexture_PickupPickUnpickedMoney;
        public PhantomTexture pTexture_PickTile;
        public PhantomTexture pTexture_PlusOneFreeGame;
        public PhantomTexture pTexture_PrizeFrame;
        public PhantomTexture pTexture_RoseHighlight;
        public PhantomTexture pTexture_SafeDarkBackground;
        public PhantomTexture pTexture_ScratchTillYouMatchText;
        public PhantomTexture pTexture_SpinArrow;
        public PhantomTexture pTexture_TableHighlight;
        public PhantomTexture pTexture_SFOutroTrans;
        public PhantomTexture pTexture_WheelSpinner;
        public PhantomTexture pTexture_WineTableHighlight;
        public PhantomTexture pTexture_PrizeDrawingLadies;
        public PhantomTexture pTexture_PrizeDrawingRose;
        public PhantomTexture pTexture_PrizeDrawingHands;
        public PhantomTexture pTexture_WildDrawing;
        public PhantomTexture pTexture_PrizeDrawingLadiesDark;
        public PhantomTexture pTexture_PrizeDrawingRoseDark;
        public PhantomTexture pTexture_PrizeDrawingHandsDark;
        public PhantomTexture pTexture_WildDrawingDark;
        public PhantomTexture pTexture_UnpickedTile;
        public PhantomTexture pTexture_BaseSafe;
        public PhantomTexture pTexture_OpenSafe;
        public PhantomTexture pTexture_SpinAgain;
        public PhantomTexture pTexture_PickupTile;
        public PhantomTexture pTexture_HotoBonusReelsBanner;
        /// <summary>
        /// Texture arrays; pTextures_HelpPages gets one entry per generated page name, so its
        /// length follows the length of the list that CreateStringArrayForAsset returns.
        /// </summary>
        public PhantomTexture[] pTextures_HelpPages;
        public PhantomTexture[] pTextures_BackButton;
        public PhantomTexture[] pTextures_NextButton;
        public PhantomTexture pTexture_PickUpMeter;
        public PhantomTexture pTexture_SafeTallyScreen;
        public PhantomTexture pTexture_BlackCoverUp;
        public PhantomTexture pTexture_WheelTallyScreen;
        public PhantomTexture pTexture_FOKind;

        /// <summary>
        /// Tile maps built from name arrays. Each multiplier map is given two names, the plain one
        /// listed first and the faded one second.
        /// </summary>
        public PhantomTileMap pTileMap_Multiplier2x;
        public PhantomTileMap pTileMap_Multiplier3x;
        public PhantomTileMap pTileMap_Multiplier4x;
        public PhantomTileMap pTileMap_Multiplier5x;
        public PhantomTileMap pTileMap_Multiplier8x;
        public PhantomTileMap pTileMap_Multiplier10x;
        public PhantomTileMap pTileMap_PickupMultiplier;
        public PhantomTileMap pTileMap_InfoText;
        public PhantomTileMap pTileMap_Jack;
        public PhantomTileMap pTileMap_MysteryFeatureText;
        public PhantomTileMap pTileMap_Rose;
        public PhantomTileMap pTileMap_JackpotAwardScreen;
        public PhantomTileMap pTileMap_HotoMultiplierBanner;

        /// <summary>
        /// Idle symbol animations, indexed first by symbol set and then by slot: set 0 has 18
        /// entries, set 1 has 11 and set 2 has 12, matching the lengths of the three literal symbol
        /// name lists.
        /// </summary>
        public AnimatingTileMap[][] pAnims_Symbols;
        public AnimatingTileMap pAnim_IntroTrans;
        public AnimatingTileMap pAnim_DRWild;
        public AnimatingTileMap pAnim_HOTOTransIn;
        public AnimatingTileMap pAnim_TransIn;
        public AnimatingTileMap pAnim_JDFIntro;
        public AnimatingTileMap pAnim_MICIntroTrans;
        public AnimatingTileMap pAnim_PickUpCal;
        public AnimatingTileMap pAnim_PickUpCaptain;
        public AnimatingTileMap pAnim_PickUpLoveJoy;
        public AnimatingTileMap pAnim_PickUpMolly;
        public AnimatingTileMap pAnim_PickUpRuth;
        public AnimatingTileMap pAnim_PickTile;
        public AnimatingTileMap pAnim_DRWildPass;
        public AnimatingTileMap pAnim_DRWildLand;
        public AnimatingTileMap pAnim_PickSafe;
        public AnimatingTileMap pAnim_PickUpCharMultiplier;
        public AnimatingTileMap pAnim_PickUpCredits;
        public AnimatingTileMap pAnim_Multiplier;
        public AnimatingTileMap pAnim_ScatterWildsOverlay;
        public AnimatingTileMap pAnim_HotoSymbolExpandOriginal;
        public AnimatingTileMap pAnim_HotoSymbolExpandExpansions;

        /// <summary>
        /// Fonts, each read from the same "Fonts1" source with a different glyph-name prefix.
        /// </summary>
        public PhantomFont pFont_HOTOTally;
        public PhantomFont pFont_JDFPrize;
        public PhantomFont pFont_JDFTally;
        public PhantomFont pFont_MICClockCredits;
        public PhantomFont pFont_MICTally;
        public PhantomFont pFont_MJPAward;
        public PhantomFont pFont_PickUpTally;
        public PhantomFont pFont_WheelTally;

        /// <summary>
        /// Particle systems loaded under the names registered in InitAssetConfigs; InitializeAssets
        /// changes their emitters or clipping right after loading.
        /// </summary>
        public NewPhantomParticleSystem pParticle_Coins;
        public NewPhantomParticleSystem pParticle_CoinsAndHoto;
        public NewPhantomParticleSystem pParticle_Transition;

        /// <summary>
        /// Compositions fetched by the names that InitAssetConfigs registers along with the view
        /// size; pAEComp_TouchToSpin comes from the WheelArrowAnimAECompData entry.
        /// </summary>
        public AnimatingAEComposition pAEComp_TouchToSpin;
        public AnimatingAEComposition pAEComp_MICPlusOneFGAnimAECompData;
        public AnimatingAEComposition pAEComp_MICCreditsSymbolBackAECompData;
        public AnimatingAEComposition pAEComp_MICWildAnimBottomAECompData;
        public AnimatingAEComposition pAEComp_MICWildAnimLandAECompData;
        public AnimatingAEComposition pAEComp_MICWildAnimMiddleAECompData;
        public AnimatingAEComposition pAEComp_MICWildAnimTopAECompData;
        public AnimatingAEComposition pAEComp_BonusTriggerAECompData;

        /// <summary>
        /// Loaders over the two text assets registered at the end of InitAssetConfigs: pCoords
        /// reads TitanicUnityScreenCoords and pMaths reads Titanic96.
        /// </summary>
        public CoordLoader pCoords;
        public MathLoader pMaths;

        /// <summary>
        /// Passes the atlas to the base class and does nothing else; all asset setup is left to the
        /// two overrides.
        /// </summary>
        public TitanicAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

        /// <summary>
        /// Builds the load list for the game's bundle. Every name added here is looked up again by
        /// the same string in InitializeAssets, so renaming an entry here needs the same change
        /// there.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs the base setup before this game's config is added.
            base.InitAssetConfigs();

            // One config covers everything in the Titanic.unity3d bundle; it joins assetConfigs
            // only after all of its files are listed.
            AssetConfig a = new AssetConfig("Titanic.unity3d");

            // Registers the three JSON groups whose images, fonts and tile maps InitializeAssets
            // reads by name; the group name and count are passed unchanged to the helper.
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "Alpha", 2);
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "Fonts", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(a, "NonAlpha", 5);
            // Registered with their runtime type; the names Coins, CoinsWithHoto and Transition
            // are read back by GetNewParticleSystem.
            a.AddFileToLoad(new WrappedAssetData("Coins", typeof(NewPhantomParticleSystem)));
            a.AddFileToLoad(new WrappedAssetData("CoinsWithHoto", typeof(NewPhantomParticleSystem)));
            a.AddFileToLoad(new WrappedAssetData("Transition", typeof(NewPhantomParticleSystem)));

            // Each composition is registered with the current view width and height;
            // WheelArrowAnimAECompData is the one later stored in pAEComp_TouchToSpin and set to
            // loop.
            a.AddFileToLoad(new WrappedAssetData("WheelArrowAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICPlusOneFGAnimAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICCreditsSymbolBackAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICWildAnimBottomAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICWildAnimLandAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICWildAnimMiddleAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("MICWildAnimTopAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            a.AddFileToLoad(new WrappedAssetData("BonusTriggerAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            // Plain text assets: Titanic96 is read by GetMathLoader and TitanicUnityScreenCoords
            // by GetCoordLoader.
            a.AddFileToLoad(new AssetData("Titanic96", AssetType.Text));
            a.AddFileToLoad(new AssetData("TitanicUnityScreenCoords", AssetType.Text));

            // Added last, so the list receives the config with all of its files already in place.
            assetConfigs.Add(a);
        }

        /// <summary>
        /// Turns loaded data into the public fields. It builds every name list first, then fetches
        /// textures, fonts and tile maps, wraps tile maps in animations, fills the symbol table,
        /// and ends with particles, compositions and the two loaders. Several steps reuse earlier
        /// results, such as a trimmed name list or a tile map already stored in a field, so moving
        /// a step earlier can hand it an untrimmed list or a null map.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Base initialization runs before any lookup here.
            base.InitializeAssets();

            // One counter shared by every loop in this method; each loop resets it before use.
            int i;

            // Generated page names; the length of this list sets the size of pTextures_HelpPages.
            string[] helpPageNames = AssetMapHelper.CreateStringArrayForAsset("Page", 16);
            // Base-game symbol names in slot order, 18 in all. Position 11 repeats the name at
            // position 0; the symbol loop below swaps that slot for the background-frame map.
            string[] idleSymbolNames = { "BSTitanicSymbol01", "BSRoseSymbol", "BSJackSymbol", "BSCalSymbol", "BSRuthSymbol", "BSCarSymbol", "BSGlovesSymbol", "BSWatchSymbol", "BSLuggageSymbol", "BSBarrelSymbol", "BSTrunkSymbol", "BSTitanicSymbol01", "BSJackpotSymbol", "BSTitanicSymbol02", "BSTitanicSymbol03", "BSTitanicSymbol2x01", "BSTitanicSymbol2x02", "BSTitanicSymbol2x03" };
            // Eleven HOTO symbol names, one per slot of pAnims_Symbols[1].
            string[] hOTOIdleSymbolNames = { "HOTOExpWildSymbol_01", "HOTORoseSymbol", "HOTOJackSymbol", "HOTOCalSymbol", "HOTOMollySymbol", "HOTOFanSymbol", "HOTOViolinSymbol", "HOTOCupSymbol", "HOTOBrandySymbol", "HOTODishSymbol", "HOTOPlateSymbol" };
            string[] freeGameBottomAnimNames = { "FreeGamesBottomAnim" };
            // Twelve MIC symbol names, one per slot of pAnims_Symbols[2]; the loop replaces slots
            // 0 and 11 with other maps, so only slots 1 to 10 use this list's frames.
            string[] mICIdleSymbolNames = { "MICSpoonsSymbol", "MICRoseSymbol", "MICJackSymbol", "MICTommySymbol", "MICFabrizioSymbol", "MICFiddleSymbol", "MICMandolinSymbol", "MICDrumsymbol", "MICHatSymbol", "MICSpoonsSymbol", "MICBeerSymbol", "MICRoseSymbol" };
            // Two award screens kept in one tile map, the Jack screen listed first and the Rose
            // screen second.
            string[] jACKNNameScreenNames = { "JackAwardScreen", "RoseAwardScreen" };
            // Each multiplier pair lists the plain frame and then its faded frame.
            string[] multiplierTileMapNames2 = { "Multiplier2x", "Multiplier2xFaded" };
            string[] multiplierTileMapNames3 = { "Multiplier3x", "Multiplier3xFaded" };
            string[] multiplierTileMapNames4 = { "Multiplier4x", "Multiplier4xFaded" };
            string[] multiplierTileMapNames5 = { "Multiplier5x", "Multiplier5xFaded" };
            string[] multiplierTileMapNames8 = { "Multiplier8x", "Multiplier8xFaded" };
            string[] multiplierTileMapNames10 = { "Multiplier10x", "Multiplier10xFaded" };
            // Four banner names in falling order from 5x down to 1x.
            string[] hotoMultiplierTileMapNames = { "Multiplied5x", "Multiplied3x", "Multiplied2x", "Multiplied1x" };

            // Generated frame-name lists; the length of each one sets the last index passed to its
            // animation below.
            string[] drWildAnimNames = AssetMapHelper.CreateStringArrayForAsset("DRWildAnim_", 37);
            string[] hotoWildAnimNames = AssetMapHelper.CreateStringArrayForAsset("HOTOExpWildSymbol_", 53);
            string[] pickTileAnimNames = AssetMapHelper.CreateStringArrayForAsset("PickTile_", 1);
            string[] sceenDrawingAnimNames = AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingLadies_", 2);
            string[] sceenDrawingAnimNamesB = AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingRose_", 2);
            string[] sceenDrawingAnimNamesC = AssetMapHelper.CreateStringArrayForAsset("PrizeDrawingHands_", 2);
            string[] sceenDrawingNames = AssetMapHelper.CreateStringArrayForAsset("WildDrawing_", 2);
            string[] dRWildPassAnimNames = AssetMapHelper.CreateStringArrayForAsset("DRWildPassAnim_", 19);
            string[] dRWildLandAnimNames = AssetMapHelper.CreateStringArrayForAsset("DRWildLandAnim_", 4);
            string[] introTransLogoAnimNames = AssetMapHelper.CreateStringArrayForAsset("Infotext_", 2);
            string[] jdfIntroAnimNames = AssetMapHelper.CreateStringArrayForAsset("Jack_", 3);
            string[] mysteryFeatureTextAnimNames = AssetMapHelper.CreateStringArrayForAsset("MysteryFeatureText_", 2);
            string[] pickSafeAnimNames = AssetMapHelper.CreateStringArrayForAsset("PickSafeAnim_", 20);
            string[] pickUpCharMultiplierAnimNames = AssetMapHelper.CreateStringArrayForAsset("PickUpCharMultiplier_", 18);
            // This list is trimmed of its first three names further down before anything reads it.
            string[] pickUpCreditsAnimNames = AssetMapHelper.CreateStringArrayForAsset("PickUpCreditsAnim_", 21);
            string[] pickupMultiplierTileMapNames = AssetMapHelper.CreateStringArrayForAsset("Multiplier_", 4);
            string[] rosewildIntroTransAnimNames = AssetMapHelper.CreateStringArrayForAsset("Rose_", 3);
            // Single-name list, so the scatter-wild map has one frame and the MIC loop uses index
            // 0 for it.
            string[] scatterWildsAnimNames = { "MICWildSymbol" };
            // The same name twice gives a two-entry map, so the base loop's key for slot 11 comes
            // out as 1.
            string[] hotoLowowIntroTransAnimNames = { "BSBkgFrame", "BSBkgFrame" };
            // Holds the credit-frame names without the first three; for example, 21 generated
            // names give an array of 18. The list needs at least three names, or the size here
            // becomes negative.
            string[] pickUpAnimNames = new string[pickUpCreditsAnimNames.Length - 3];

            // Copies entry 3 into slot 0 and so on, so the last source entry lands in the last
            // slot.
            for (i = 3; i < pickUpCreditsAnimNames.Length; ++i)
            {
                pickUpAnimNames[i - 3] = pickUpCreditsAnimNames[i];
            }
            // Replaces the list, so the unpicked-money texture, the credit tile map and that
            // animation's last index all see only the trimmed frames; this has to stay before
            // those uses.
            pickUpCreditsAnimNames = pickUpAnimNames;
            
            // Lookups go by the string passed, not by the field name, so a field such as
            // pTexture_SafePickItemReelPlate gets whatever "PickItemReelPlate" names.
            pTexture_BGReelPlate = GetPhantomTextureFromJSON("BGReelPlate");
            pTexture_DrawingFeatureReelPlate = GetPhantomTextureFromJSON("DrawingFeatureReelPlate");
            pTexture_HOTOReelPlate = GetPhantomTextureFromJSON("HOTOReelPlate");
            pTexture_MICReelPlate = GetPhantomTextureFromJSON("MICReelPlate");
            pTexture_PickUpFeatureReelPlate = GetPhantomTextureFromJSON("PickUpFeatureReelPlate");
            pTexture_SafeFeatureReelPlate = GetPhantomTextureFromJSON("SafeFeatureReelPlate");
            pTexture_SafePickItemReelPlate = GetPhantomTextureFromJSON("PickItemReelPlate");
            pTexture_WheelReelPlate = GetPhantomTextureFromJSON("WheelReelPlate");
            pTexture_DRFReelPlate = GetPhantomTextureFromJSON("DRFReelPlate");
            pTexture_HelpButtons = GetPhantomTextureFromJSON("HelpButtons");
            pTexture_BigWinGraphic = GetPhantomTextureFromJSON("BigWinGraphic");
            pTexture_HOTOIntroScreen = GetPhantomTextureFromJSON("HOTOIntroScreen");
            pTexture_PickUpTallyScreen = GetPhantomTextureFromJSON("PickUpTallyScreen");
            // First frame of the character-multiplier list, the same name that starts
            // mapAnim_PickUpChar.
            pTexture_PickupPickTile = GetPhantomTextureFromJSON(pickUpCharMultiplierAnimNames[0]);
            // Last frame of the trimmed credit list; reading it before the trim would give a
            // different name.
            pTexture_PickupPickUnpickedMoney = GetPhantomTextureFromJSON(pickUpCreditsAnimNames[pickUpCreditsAnimNames.Length - 1]);
            pTexture_PickTile = GetPhantomTextureFromJSON(pickTileAnimNames[0]);
            // Closed and open safe images are the first and last frames of the safe-pick list, the
            // same names that bound pAnim_PickSafe.
            pTexture_BaseSafe = GetPhantomTextureFromJSON(pickSafeAnimNames[0]);
            pTexture_OpenSafe = GetPhantomTextureFromJSON(pickSafeAnimNames[pickSafeAnimNames.Length - 1]);
            pTexture_ChairHighlight = GetPhantomTextureFromJSON("ChairHighlight");
            pTexture_CheckMark = GetPhantomTextureFromJSON("CheckMark");
            pTexture_ClockHighlight = GetPhantomTextureFromJSON("ClockHighlight");
            pTexture_CouchHighlight = GetPhantomTextureFromJSON("CouchHighlight");
            pTexture_CreditBlur = GetPhantomTextureFromJSON("CreditBlur");
            pTexture_FlowerHighlight = GetPhantomTextureFromJSON("FlowerHighlight");
            pTexture_FreeGamesBottomAnim = GetPhantomTextureFromJSON("FreeGamesBottomAnim");
            pTexture_GreyCircle = GetPhantomTextureFromJSON("GreyCircle");
            pTexture_HOTOTallyGraphic = GetPhantomTextureFromJSON("HOTOTallyGraphic");
            pTexture_JDFTallyBackground = GetPhantomTextureFromJSON("JDFTallyBackground");
            pTexture_JDFTotalBonusWonText = GetPhantomTextureFromJSON("JDFTotalBonusWonText");
            pTexture_LevelBar = GetPhantomTextureFromJSON("LevelBar");
            pTexture_MICBonusReelsInPlayText = GetPhantomTextureFromJSON("MICBonusReelsInPlayText");
            pTexture_MicCreditsSymbolBack = GetPhantomTextureFromJSON("MicCreditsSymbolBack");
            pTexture_MICTallyGraphic = GetPhantomTextureFromJSON("MICTallyGraphic");
            pTexture_MICStartFGBackground = GetPhantomTextureFromJSON("MICStartFGBackground");
            pTexture_MICStartText = GetPhantomTextureFromJSON("MICStartText");
            pTexture_MJPMaxJackpotText = GetPhantomTextureFromJSON("MJPMaxJackpotText");
            pTexture_MJPMiniJackpotText = GetPhantomTextureFromJSON("MJPMiniJackpotText");
            pTexture_MJPPickOneText = GetPhantomTextureFromJSON("MJPPickOneText");
            pTexture_MJPYouWonText = GetPhantomTextureFromJSON("MJPYouWonText");
            pTexture_PickAnItemText = GetPhantomTextureFromJSON("PickAnItemText");
            pTexture_PickCal = GetPhantomTextureFromJSON("PickCal");
            pTexture_PickCaptain = GetPhantomTextureFromJSON("PickCaptain");
            pTexture_PickLoveJoy = GetPhantomTextureFromJSON("PickLoveJoy");
            pTexture_PickMolly = GetPhantomTextureFromJSON("PickMolly");
            pTexture_PickOneText = GetPhantomTextureFromJSON("PickOneText");
            pTexture_PickRuth = GetPhantomTextureFromJSON("PickRuth");
            pTexture_PlusOneFreeGame = GetPhantomTextureFromJSON("PlusOneFreeGame");
            pTexture_PrizeFrame = GetPhantomTextureFromJSON("PrizeFrame");
            pTexture_RoseHighlight = GetPhantomTextureFromJSON("RoseHighlight");
            pTexture_SafeDarkBackground = GetPhantomTextureFromJSON("SafeDarkBackground");
            pTexture_ScratchTillYouMatchText = GetPhantomTextureFromJSON("ScratchTilYouMatchText");
            pTexture_SpinArrow = GetPhantomTextureFromJSON("SpinArrow");
            pTexture_TableHighlight = GetPhantomTextureFromJSON("TableHighlight");
            pTexture_SFOutroTrans = GetPhantomTextureFromJSON("SFOutroTrans_10");
            pTexture_WheelSpinner = GetPhantomTextureFromJSON("WheelSpinner");
            pTexture_WineTableHighlight = GetPhantomTextureFromJSON("WineTableHighlight");
            // Each drawing pair is split by index: entry 0 goes to the normal texture and entry 1
            // to the matching Dark texture.
            pTexture_PrizeDrawingHands = GetPhantomTextureFromJSON(sceenDrawingAnimNamesC[0]);
            pTexture_PrizeDrawingHandsDark = GetPhantomTextureFromJSON(sceenDrawingAnimNamesC[1]);
            pTexture_PrizeDrawingLadies = GetPhantomTextureFromJSON(sceenDrawingAnimNames[0]);
            pTexture_PrizeDrawingLadiesDark = GetPhantomTextureFromJSON(sceenDrawingAnimNames[1]);
            pTexture_PrizeDrawingRose = GetPhantomTextureFromJSON(sceenDrawingAnimNamesB[0]);
            pTexture_PrizeDrawingRoseDark = GetPhantomTextureFromJSON(sceenDrawingAnimNamesB[1]);
            pTexture_WildDrawing = GetPhantomTextureFromJSON(sceenDrawingNames[0]);
            pTexture_WildDrawingDark = GetPhantomTextureFromJSON(sceenDrawingNames[1]);
            // Uses a fixed name rather than an entry of the generated PickTile_ list.
            pTexture_UnpickedTile = GetPhantomTextureFromJSON("PickTile_02");
            pTexture_SpinAgain = GetPhantomTextureFromJSON("SpinAgain");
            pTexture_HotoBonusReelsBanner = GetPhantomTextureFromJSON("HOTOBonusReelsInPlay");
            pTexture_PickUpMeter = GetPhantomTextureFromJSON("PickUpMeter");
            // pTexture_SafeTallyScreen is read from the entry named "TallyScreen".
            pTexture_SafeTallyScreen = GetPhantomTextureFromJSON("TallyScreen");
            pTexture_BlackCoverUp = GetPhantomTextureFromJSON("BlackCoverUp");
            pTexture_WheelTallyScreen = GetPhantomTextureFromJSON("WheelTallyScreen");
            pTexture_FOKind = GetPhantomTextureFromJSON("FOKind");

            pTextures_BackButton = new PhantomTexture[4];
            pTextures_BackButton[3] = GetPhantomTextureFromJSON("BackButtonGold");

            pTextures_NextButton = new PhantomTexture[4];
            pTextures_NextButton[3] = GetPhantomTextureFromJSON("NextButtonGold");

            // Sized to the page-name list and filled in the same order, so help page i comes from
            // page name i.
            pTextures_HelpPages = new PhantomTexture[helpPageNames.Length];
            for (i = 0; i < helpPageNames.Length; ++i)
            {
                pTextures_HelpPages[i] = GetPhantomTextureFromJSON(helpPageNames[i]);
            }

            // All eight fonts come from "Fonts1" and differ only in prefix.
            pFont_HOTOTally = GetPhantomFont("Fonts1", "HOTOTallyFont_");
            pFont_JDFPrize = GetPhantomFont("Fonts1", "JDFPrizeFont_");
            pFont_JDFTally = GetPhantomFont("Fonts1", "JDFTallyFont_");
            pFont_MICClockCredits = GetPhantomFont("Fonts1", "MICClockCreditsFont_");
            pFont_MICTally = GetPhantomFont("Fonts1", "MICTallyFont_");
            pFont_MJPAward = GetPhantomFont("Fonts1", "MJPAwardFont_");
            pFont_PickUpTally = GetPhantomFont("Fonts1", "PickUpTallyFont_");
            pFont_WheelTally = GetPhantomFont("Fonts1", "WheelTallyFont_");

            // Local tile maps used only to build animations and symbol entries within this method.
            PhantomTileMap tileMap_IdleSymbol = GetPhantomTileMap(idleSymbolNames);
            PhantomTileMap tileMap_HOTOIdleSymbol = GetPhantomTileMap(hOTOIdleSymbolNames);
            PhantomTileMap tileMap_HOTOWildMatte = GetPhantomTileMap(hotoWildAnimNames);
            PhantomTileMap tileMap_MICIdleSymbol = GetPhantomTileMap(mICIdleSymbolNames);
            PhantomTileMap tileMap_FreeGameBottomAnim = GetPhantomTileMap(freeGameBottomAnimNames);
            PhantomTileMap mapAnim_DRWild = GetPhantomTileMap(drWildAnimNames);
            PhantomTileMap mapAnim_PickTile = GetPhantomTileMap(pickTileAnimNames);
            PhantomTileMap mapAnim_DRWildPass = GetPhantomTileMap(dRWildPassAnimNames);
            PhantomTileMap mapAnim_DRWildLand = GetPhantomTileMap(dRWildLandAnimNames);
            PhantomTileMap mapAnim_PickSafe = GetPhantomTileMap(pickSafeAnimNames);
            PhantomTileMap mapAnim_PickUpChar = GetPhantomTileMap(pickUpCharMultiplierAnimNames);
            PhantomTileMap mapAnim_PickUp = GetPhantomTileMap(pickUpCreditsAnimNames);
            PhantomTileMap tileMap_ScatterWilds = GetPhantomTileMap(scatterWildsAnimNames);
            // Built from two copies of one name, giving the two-entry map that slot 11 of the base
            // symbol set uses.
            PhantomTileMap tileMap_Low = GetPhantomTileMap(hotoLowowIntroTransAnimNames);

            // Multiplier and text tile maps kept as fields for direct use elsewhere.
            pTileMap_Multiplier2x = GetPhantomTileMap(multiplierTileMapNames2);
            pTileMap_Multiplier3x = GetPhantomTileMap(multiplierTileMapNames3);
            pTileMap_Multiplier4x = GetPhantomTileMap(multiplierTileMapNames4);
            pTileMap_Multiplier5x = GetPhantomTileMap(multiplierTileMapNames5);
            pTileMap_Multiplier8x = GetPhantomTileMap(multiplierTileMapNames8);
            pTileMap_Multiplier10x = GetPhantomTileMap(multiplierTileMapNames10);
            // pTileMap_PickupMultiplier is both kept as a field and used as the source of
            // pAnim_Multiplier below, so it must be assigned first.
            pTileMap_PickupMultiplier = GetPhantomTileMap(pickupMultiplierTileMapNames);
            pTileMap_InfoText = GetPhantomTileMap(introTransLogoAnimNames);
            pTileMap_Jack = GetPhantomTileMap(jdfIntroAnimNames);
            pTileMap_MysteryFeatureText = GetPhantomTileMap(mysteryFeatureTextAnimNames);
            pTileMap_Rose = GetPhantomTileMap(rosewildIntroTransAnimNames);
            pTileMap_JackpotAwardScreen = GetPhantomTileMap(jACKNNameScreenNames);
            pTileMap_HotoMultiplierBanner = GetPhantomTileMap(hotoMultiplierTileMapNames);

            // Each animation uses one tile map for both map arguments, 0 for the next two and the
            // last index of its name list as the final argument; for example, a 37-name DRWild
            // list gives 36.
            pAnim_DRWild = new AnimatingTileMap(mapAnim_DRWild, mapAnim_DRWild, 0, 0, drWildAnimNames.Length - 1);
            // With a single generated PickTile_ name, the final argument here is 0.
            pAnim_PickTile = new AnimatingTileMap(mapAnim_PickTile, mapAnim_PickTile, 0, 0, pickTileAnimNames.Length - 1);
            pAnim_DRWildPass = new AnimatingTileMap(mapAnim_DRWildPass, mapAnim_DRWildPass, 0, 0, dRWildPassAnimNames.Length - 1);
            pAnim_DRWildLand = new AnimatingTileMap(mapAnim_DRWildLand, mapAnim_DRWildLand, 0, 0, dRWildLandAnimNames.Length - 1);
            pAnim_PickSafe = new AnimatingTileMap(mapAnim_PickSafe, mapAnim_PickSafe, 0, 0, pickSafeAnimNames.Length - 1);
            pAnim_PickUpCharMultiplier = new AnimatingTileMap(mapAnim_PickUpChar, mapAnim_PickUpChar, 0, 0, pickUpCharMultiplierAnimNames.Length - 1);
            pAnim_PickUpCredits = new AnimatingTileMap(mapAnim_PickUp, mapAnim_PickUp, 0, 0, pickUpCreditsAnimNames.Length - 1);
            pAnim_Multiplier = new AnimatingTileMap(pTileMap_PickupMultiplier, pTileMap_PickupMultiplier, 0, 0, pickupMultiplierTileMapNames.Length - 1);
            // Original and Expansions share tileMap_HOTOWildMatte and end at the same last index;
            // Expansions starts at 13 instead of 0 and adds further settings.
            pAnim_HotoSymbolExpandOriginal = new AnimatingTileMap(tileMap_HOTOWildMatte, tileMap_HOTOWildMatte, 0, 0, hotoWildAnimNames.Length - 1);
            pAnim_HotoSymbolExpandExpansions = new AnimatingTileMap(tileMap_HOTOWildMatte, tileMap_HOTOWildMatte, 13, 13, hotoWildAnimNames.Length - 1, 16f, false, 0f, 0, 13);

            // Three symbol sets, sized to match the three literal symbol name lists.
            pAnims_Symbols = new AnimatingTileMap[3][];
            pAnims_Symbols[0] = new AnimatingTileMap[18];
            pAnims_Symbols[1] = new AnimatingTileMap[11];
            pAnims_Symbols[2] = new AnimatingTileMap[12];

            // Base set: slot i normally uses frame i of the idle map for start, end and key.
            for (i = 0; i < pAnims_Symbols[0].Length; ++i)
            {
                PhantomTileMap map = tileMap_IdleSymbol;
                int start = i;
                int end = i;
                int key = i;

                // Slot 11 shows the two-entry background-frame map instead, with start and end 0
                // and key 1 (its length 2 minus 1).
                if (i == 11) //lowow
                {
                    map = tileMap_Low;
                    start = 0;
                    end = 0;
                    key = hotoLowowIntroTransAnimNames.Length - 1;
                }

                pAnims_Symbols[0][i] = new AnimatingTileMap(map, map, start, end, key);
            }

            // HOTO set: every slot maps to its own frame with no exceptions.
            for (i = 0; i < pAnims_Symbols[1].Length; ++i)
            {
                PhantomTileMap map = tileMap_HOTOIdleSymbol;
                int start = i;
                int end = i;
                int key = i;

                pAnims_Symbols[1][i] = new AnimatingTileMap(map, map, start, end, key);
            }

            // MIC set: slot i uses frame i of the MIC map unless one of the two checks below swaps
            // the map.
            for (i = 0; i < pAnims_Symbols[2].Length; ++i)
            {
                PhantomTileMap map = tileMap_MICIdleSymbol;
                int start = i;
                int end = i;
                int key = i;

                // i + 29 equals 40 only when i is 11, so the last MIC slot uses the one-frame
                // scatter-wild map at index 0.
                if ((i + 29) == 40) //scatters
                {
                    map = tileMap_ScatterWilds;
                    start = 0;
                    end = 0;
                    key = 0;
                }

                // i + 29 equals 29 only when i is 0, so the first slot uses the free-games bottom
                // map; its list has one name, so key is 0. The two checks never match the same
                // slot.
                if ((i + 29) == 29) //fb
                {
                    map = tileMap_FreeGameBottomAnim;
                    start = 0;
                    end = 0;
                    key = freeGameBottomAnimNames.Length - 1;
                }

                pAnims_Symbols[2][i] = new AnimatingTileMap(map, map, start, end, key);
            }

            // Particle systems fetched by their registered names.
            pParticle_Coins = GetNewParticleSystem("Coins");
            pParticle_CoinsAndHoto = GetNewParticleSystem("CoinsWithHoto");
            pParticle_Transition = GetNewParticleSystem("Transition");
            // Only the transition system gets new-style clipping; the two coin systems keep their
            // defaults.
            pParticle_Transition.ActivateNewStyleClipping();

            // Sets emissionDuration to 0 on each emitter of both coin systems; the bounds come
            // from Size(), so a system with no emitters is skipped.
            for (i = 0; i < pParticle_CoinsAndHoto.emitters.Size(); ++i)
            {
                pParticle_CoinsAndHoto.emitters.At(i).emissionDuration = 0;
            }

            for (i = 0; i < pParticle_Coins.emitters.Size(); ++i)
            {
                pParticle_Coins.emitters.At(i).emissionDuration = 0;
            }

            // Only this composition is set to loop; the others keep whatever loop flag they load
            // with.
            pAEComp_TouchToSpin = GetAeComposition("WheelArrowAnimAECompData");
            pAEComp_TouchToSpin.SetLoopFlag(true);
            pAEComp_MICPlusOneFGAnimAECompData = GetAeComposition("MICPlusOneFGAnimAECompData");
            pAEComp_MICCreditsSymbolBackAECompData = GetAeComposition("MICCreditsSymbolBackAECompData");
            pAEComp_MICWildAnimBottomAECompData = GetAeComposition("MICWildAnimBottomAECompData");
            pAEComp_MICWildAnimLandAECompData = GetAeComposition("MICWildAnimLandAECompData");
            pAEComp_MICWildAnimMiddleAECompData = GetAeComposition("MICWildAnimMiddleAECompData");
            pAEComp_MICWildAnimTopAECompData = GetAeComposition("MICWildAnimTopAECompData");
            pAEComp_BonusTriggerAECompData = GetAeComposition("BonusTriggerAECompData");

            // The coordinate and math loaders are read last from the two text assets.
            pCoords = GetCoordLoader("TitanicUnityScreenCoords");
            pMaths = GetMathLoader("Titanic96");
        }
    }
}
