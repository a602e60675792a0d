/*
 * Registers the files the Yahtzee game loads from its asset bundle, then binds the loaded sounds,
 * fonts, textures, tile maps and animations to public fields. The work is split between two
 * overrides of the AssetMap base. InitAssetConfigs collects the bundle name, JSON groups, text
 * files and audio clips into one AssetConfig and adds it to assetConfigs. InitializeAssets then
 * looks up each asset by string name and stores it, building many numbered names in loops. Several
 * animation frame lists are assembled by hand so that frames repeat or play backwards.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee {
    /// <summary>		
    /// Defines the unique assets that a game uses and provides an interface to access them.
    /// It is also used to set how the assets should be loaded - ie the asset bundles
    /// and what assets they have within.
    ///
    /// Derive from this class to create your own game specific asset list.
    /// 
    /// YahtzeeAssetMap Class
    /// \ingroup Game_Yahtzee
    /// <hr>  
    /// </summary>
    public class YahtzeeAssetMap : AssetMap {
        #region Fields
        // Disable warning for unused but may be present in the game.
        #pragma warning disable 109

/*=============================================*/
		// PRELOAD ASSETS
		/*=============================================*/

		/*PARSER_NEEDED_THIS_IS_THE_START_OF_ALL_PRELOAD_ASSETS*/
		/// \ingroup Game_Yahtzee
		public CoordLoader pCoords;

		/// \ingroup Game_Yahtzee
		public MathLoader pMaths;

		//Asset Loader - attached to preload atlas
		//SND-Y_SLOT_INTRO
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_Y_SLOT_INTRO;

		//Asset Loader - attached to preload atlas
		//SND-BangupYahzeeLOOP
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_BangupYahzeeLOOP;

		//Asset Loader - attached to preload atlas
		//SND-BangupYahtzeeEnd1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_BangupYahtzeeEnd1;

		//Asset Loader - attached to preload atlas
		//SND-FRIntro
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_FRIntro;

		//Asset Loader - attached to preload atlas
		//SND-BigWin2
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_BigWin;

		//Asset Loader - attached to preload atlas
		//SND-SpinsYahtzee1
                                            /// \ingroup Game_Yahtzee
		public PhantomArrayList<PhantomSample> pSamples_Norvatix;

		//Asset Loader - attached to preload atlas
		//SND-BonusSymbolToLeft1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSamples_BonusSymbols;

		//Asset Loader - attached to preload atlas
		//SND-ShakingLOOP
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_YahtzeeBonusBackgroundMusicLoop;

		//Asset Loader - attached to preload atlas
		//SND-ShakingINTRO
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_YahtzeeBonusBackgroundMusicIntro;

		//Asset Loader - attached to preload atlas
		//SND-BonusIntroTransitionNew
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_YahtzeeBonusIntro;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_HeyEverybody
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_HeyEverybody;

		//PRELOAD GROUP - Dice sounds attached to preload atlas
		//SND-ShakeDiceLoop1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_DiceShake;

		//Asset Loader - attached to preload atlas
		//SND-DiceLand1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_DiceLand;

		//Asset Loader - attached to preload atlas
		//SND-Hold
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_Hold;

		//Asset Loader - attached to preload atlas
		//SND-TallyAppear
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_TallyAppear;

		//Asset Loader - attached to preload atlas
		//SND-en_US_BeforeBackToBack
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_BeforeBackToBack;

		//SND-ChanceySFX
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_ChanceySFX;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_ReactionNoMatch1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_ReactionNoMatch;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_CheerSmall1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_CheerSmall;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_CheerMedium1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_CheerMedium;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_CheerLarge1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_CheerLarge;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_Yahtzee
		//This is the only Yahtzee crowd reaction sound, no multiple audio samples.
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_Yahtzee;
		
		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_RootFor1s
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_RootForB;
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[]	pSample_en_US_Crowd_RootForA;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_FreeRollNeed1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample[] pSample_en_US_Crowd_FreeRollNeed;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_WinBackToBack
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_WinBackToBack;

		//Asset Loader - attached to preload atlas
		//SND-PianoAnticipationLong
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_PianoAnticipationLong;

		//Asset Loader - attached to preload atlas
		//SND-Swoop
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_Swoop;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_FreeRoll1
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_FreeRoll1;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_FourOfAKind
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_FourOfAKind;

		//Asset Loader - attached to preload atlas
		//SND-en_US_Crowd_ThreeOfAKind
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_en_US_Crowd_ThreeOfAKind;

		//Asset Loader - attached to preload atlas
		//SND-FreeRollMusicLoop
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_FreeRollMusicLoop;

		//Asset Loader - attached to preload atlas
		//SND-FreeRollMusicIntro
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_FreeRollMusicIntro;

		//Asset Loader - attached to preload atlas
		//SND-WildShout
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_WildShout;

		//Asset Loader - attached to preload atlas
		//SND-WildMusicLoop
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_WildMusicLoop;

		//Asset Loader - attached to preload atlas
		//SND-WildDiceShake
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_WildDiceShake;

		//Asset Loader - attached to preload atlas
		//SND-XSpin
                                            /// \ingroup Game_Yahtzee
		public PhantomSample 		 pSample_XSpin;

		//Asset Loader - attached to preload atlas
		//assetName="FontOne"
                                            /// \ingroup Game_Yahtzee
		public PhantomFont 	pFont_PadFont;
		//assetName="FontOne"
                                            /// \ingroup Game_Yahtzee
		public PhantomFont 	pFont_WhiteTallyFont;
		//assetName="FontOne"
                                            /// \ingroup Game_Yahtzee
		public PhantomFont 	pFont_WildMultFont;
		//assetName="FontOne"
                                            /// \ingroup Game_Yahtzee
		public PhantomFont 	pFont_WildMultTally;
		//assetName="FontTwo"
                                            /// \ingroup Game_Yahtzee
		public PhantomFont 	pFont_YellowTallyFont;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_Equals;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_MultiplyAndPlus;
		
		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_WildMultiplierMeter;
		
		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_WildMultiplierBurst;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_WildMultiplierActive;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_BaseReelPlate;
		
		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_BonusReelPlate;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_ReelFrame;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_TableFrame;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_Logo;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_BigWin;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PlayBonus;

		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PartyBonusTransition;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_BonusInfoOne;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PadD;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PadC;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PadB;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_ButtonCase;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_LogoBonus;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_ChanceyLogo;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_GreenSquare;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_Tally;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_Warning;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_4ToAYahtzeeFreeRoll;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_PadA;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_FourOfAKind;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_FreeRoll;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_FreeRollPanel;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture 	pTexture_FreeRollSmallDiceGlow;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_YesButtons;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_NoButtons;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_Chancey;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_BonusMessages;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_HelpButtons;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_BonusIconsNonActive;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_BonusIconsActive;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_PlayBonusButtons;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTexture_PlayBonusTexts;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_BonusDiceDisplay;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_Paycharts;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_BackButton;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_ReturnButton;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_NextButton;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_PadHands;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_PadMessages;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_PadTexts_PadD;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_PadTexts_PadC;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLandedRight;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLandedCenter;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLandedLeft;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLockedRight;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLockedCenter;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_DiceLockedLeft;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_ClickToStartBonus;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_BonusDiceNumber;

		//Asset Loader - attached to preload atlas
		//assetName="Yahtzee96"
		/// \ingroup Game_Yahtzee
		public PhantomTexture[] pTextures_FreeRollSmallDice;

		/// \ingroup Game_Yahtzee
		public PhantomTileMap   pTileMap_BigDiceBlueGreen;

		/// \ingroup Game_Yahtzee
		public PhantomTileMap   pTileMap_FreeRollSmallDice;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap[]    pAnims_BaseSymbols;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_BonusSymbolAnim;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_RollSymbolAnim;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_WildSymbolAnim;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_BonusGlowAnim;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_Chancey;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_ChanceyFromCup;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_ChanceyBigWin;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_BigWinLoop;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_CupShake;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_CupShakeChanceFeature;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_BurstAnim;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_CharacterCelebration;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_LandingDice;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_BonusDiceNumber;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_Rainbow;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_CornerTumbler;

		/// \ingroup Game_Yahtzee
		public AnimatingTileMap		 pAnims_TumblerSwoosh;

		/*PARSER_NEEDED_THIS_IS_THE_END_OF_ALL_PRELOAD_ASSETS*/
        #pragma warning restore 109
		#endregion

        #region Constructors
        /// \ingroup Game_Yahtzee
        public YahtzeeAssetMap( Atlas atlas ) : base( atlas ) {
        }
        #endregion

        #region Implementation
        /// \ingroup Game_Yahtzee
        protected override void InitAssetConfigs() {
            // The base registrations are added first, so anything the base class puts into
            // assetConfigs is already there before the Yahtzee bundle config is appended at the
            // end of this method.
            base.InitAssetConfigs();

            // This section is where the files are specified to load for this, its child game
            // and use AddFileToLoad().
            
            // Data for Asset bundle
            const string bundleFileToLoad = "Yahtzee.unity3d";
            // Every Yahtzee entry below goes into this single config for the one bundle file. The
            // config is handed to assetConfigs only after the last AddFileToLoad call, so all
            // additions must sit between this line and that Add.
            AssetConfig bundleTestAssets = new AssetConfig( bundleFileToLoad );
            // The JSON groups are registered by prefix, each with a number: 11 for NonAlphaAssets,
            // 20 for AlphaAssets and 1 for each font group. AssetMapHelper interprets the prefix
            // and number; nothing in this class reads these counts again.
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleTestAssets, "NonAlphaAssets", 11);
            // The texture lookups in InitializeAssets go through GetPhantomTextureFromJSON by
            // sprite name, not by these group names. Renaming a group here therefore does not
            // change any of those lookup strings.
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleTestAssets, "AlphaAssets", 20);
            // The two font groups are registered separately from the texture groups.
            // InitializeAssets reads four fonts through the name FontOne1 and one through
            // FontTwo1, each picked out by a prefix ending in an underscore.
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleTestAssets, "FontOne", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(bundleTestAssets, "FontTwo", 1);

            /*PARSER_TEMPLATE_NEEDED_FOR_EACH_ASSET - Preload*/

            // This is for preload assets.
            bundleTestAssets.AddFileToLoad( new AssetData( "Yahtzee96", AssetType.Text ) );
            // Yahtzee96 and the screen coordinates file are registered as text. InitializeAssets
            // passes these exact two strings to GetMathLoader and GetCoordLoader, so a rename must
            // be made in both places.
            bundleTestAssets.AddFileToLoad( new AssetData( "Yahtzee_UnityScreenCoords", AssetType.Text ) );
            // From here each audio entry passes its clip name twice. The list is kept in
            // near-alphabetical order, which makes it easier to check against the GetPhantomSample
            // calls in InitializeAssets. Every sample name looked up there appears somewhere in
            // this list.
            bundleTestAssets.AddFileToLoad( new AssetData( "BangupYahtzee1", "BangupYahtzee1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BangupYahtzeeEnd1", "BangupYahtzeeEnd1", AssetType.Audio ) );
            // The clip name BangupYahzeeLOOP is spelled without a t. InitializeAssets looks it up
            // with the same spelling and stores it in pSample_BangupYahzeeLOOP, so correcting the
            // spelling means changing the clip, this entry and the lookup together.
            bundleTestAssets.AddFileToLoad( new AssetData( "BangupYahzeeLOOP", "BangupYahzeeLOOP", AssetType.Audio ) );
            // InitializeAssets stores BigWin2 in pSample_BigWin. The field name drops the trailing
            // 2, so a search for the field's name will not find this clip.
            bundleTestAssets.AddFileToLoad( new AssetData( "BigWin2", "BigWin2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusButtonActivate", "BonusButtonActivate", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusIntroTransition", "BonusIntroTransition", AssetType.Audio ) );
            // InitializeAssets stores BonusIntroTransitionNew, not the plain BonusIntroTransition
            // above it, in pSample_YahtzeeBonusIntro.
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusIntroTransitionNew", "BonusIntroTransitionNew", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusRSSparkle", "BonusRSSparkle", AssetType.Audio ) );
            // BonusSymbolToLeft1 to BonusSymbolToLeft5 fill the five-slot pSamples_BonusSymbols
            // array in order. Index 0 holds clip 1 and index 4 holds clip 5.
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusSymbolToLeft1", "BonusSymbolToLeft1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusSymbolToLeft2", "BonusSymbolToLeft2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusSymbolToLeft3", "BonusSymbolToLeft3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusSymbolToLeft4", "BonusSymbolToLeft4", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "BonusSymbolToLeft5", "BonusSymbolToLeft5", AssetType.Audio ) );
            // ChanceySFX is read directly into pSample_ChanceySFX. Its field is one of the few
            // samples declared without an asset loader note.
            bundleTestAssets.AddFileToLoad( new AssetData( "ChanceySFX", "ChanceySFX", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "credits1", "credits1", AssetType.Audio ) );
            // DiceLand1 to DiceLand5 fill pSample_DiceLand, whose array size of five is set in
            // InitializeAssets. A sixth clip added here would not be loaded unless that size
            // changes too.
            bundleTestAssets.AddFileToLoad( new AssetData( "DiceLand1", "DiceLand1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "DiceLand2", "DiceLand2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "DiceLand3", "DiceLand3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "DiceLand4", "DiceLand4", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "DiceLand5", "DiceLand5", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_AfterBackToBack", "en_US_AfterBackToBack", AssetType.Audio ) );
            // en_US_BeforeBackToBack is stored in pSample_en_US_BeforeBackToBack under the same
            // name.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_BeforeBackToBack", "en_US_BeforeBackToBack", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Chance", "en_US_Crowd_Chance", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheeringBeforeThirdRoll1", "en_US_Crowd_CheeringBeforeThirdRoll1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheeringBeforeThirdRoll2", "en_US_Crowd_CheeringBeforeThirdRoll2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheeringBeforeThirdRoll3", "en_US_Crowd_CheeringBeforeThirdRoll3", AssetType.Audio ) );
            // The cheer clips come in pairs numbered 1 and 2 for each of the Large, Medium and
            // Small sizes. These pairs match the two-element arrays built for each size in
            // InitializeAssets.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerLarge1", "en_US_Crowd_CheerLarge1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerLarge2", "en_US_Crowd_CheerLarge2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerMedium1", "en_US_Crowd_CheerMedium1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerMedium2", "en_US_Crowd_CheerMedium2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerSmall1", "en_US_Crowd_CheerSmall1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_CheerSmall2", "en_US_Crowd_CheerSmall2", AssetType.Audio ) );
            // en_US_Crowd_FourOfAKind and, further down, en_US_Crowd_ThreeOfAKind are each loaded
            // into single sample fields of the same name.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FourOfAKind", "en_US_Crowd_FourOfAKind", AssetType.Audio ) );
            // Only en_US_Crowd_FreeRoll1 has a field. InitializeAssets stores it in
            // pSample_en_US_Crowd_FreeRoll1.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRoll1", "en_US_Crowd_FreeRoll1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRoll2", "en_US_Crowd_FreeRoll2", AssetType.Audio ) );
            // en_US_Crowd_FreeRollNeed1 to en_US_Crowd_FreeRollNeed6 fill the six-slot
            // pSample_en_US_Crowd_FreeRollNeed array. Index i holds the clip numbered i + 1.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed1", "en_US_Crowd_FreeRollNeed1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed2", "en_US_Crowd_FreeRollNeed2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed3", "en_US_Crowd_FreeRollNeed3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed4", "en_US_Crowd_FreeRollNeed4", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed5", "en_US_Crowd_FreeRollNeed5", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_FreeRollNeed6", "en_US_Crowd_FreeRollNeed6", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_GoingForBackToBack", "en_US_Crowd_GoingForBackToBack", AssetType.Audio ) );
            // en_US_Crowd_HeyEverybody is loaded into a single sample field under the same name.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_HeyEverybody", "en_US_Crowd_HeyEverybody", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_InitialCheering1", "en_US_Crowd_InitialCheering1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_InitialCheering2", "en_US_Crowd_InitialCheering2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_InitialCheering3", "en_US_Crowd_InitialCheering3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Pair", "en_US_Crowd_Pair", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction1s", "en_US_Crowd_Reaction1s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction1sB", "en_US_Crowd_Reaction1sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction2s", "en_US_Crowd_Reaction2s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction2sB", "en_US_Crowd_Reaction2sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction2sC", "en_US_Crowd_Reaction2sC", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction3s", "en_US_Crowd_Reaction3s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction3sB", "en_US_Crowd_Reaction3sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction4s", "en_US_Crowd_Reaction4s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction4sB", "en_US_Crowd_Reaction4sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction5s", "en_US_Crowd_Reaction5s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction5sB", "en_US_Crowd_Reaction5sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction6s", "en_US_Crowd_Reaction6s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Reaction6sB", "en_US_Crowd_Reaction6sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionMatch0", "en_US_Crowd_ReactionMatch0", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionMatch1", "en_US_Crowd_ReactionMatch1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionMatch2", "en_US_Crowd_ReactionMatch2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionMatch3", "en_US_Crowd_ReactionMatch3", AssetType.Audio ) );
            // en_US_Crowd_ReactionNoMatch1 to en_US_Crowd_ReactionNoMatch5 are the five clips
            // loaded into pSample_en_US_Crowd_ReactionNoMatch.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionNoMatch1", "en_US_Crowd_ReactionNoMatch1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionNoMatch2", "en_US_Crowd_ReactionNoMatch2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionNoMatch3", "en_US_Crowd_ReactionNoMatch3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionNoMatch4", "en_US_Crowd_ReactionNoMatch4", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ReactionNoMatch5", "en_US_Crowd_ReactionNoMatch5", AssetType.Audio ) );
            // The RootFor clips come in pairs for each number from 1 to 6: the plain s form feeds
            // pSample_en_US_Crowd_RootForA and the sB form feeds pSample_en_US_Crowd_RootForB. In
            // each name the number comes before the suffix, as in en_US_Crowd_RootFor3sB.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor1s", "en_US_Crowd_RootFor1s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor1sB", "en_US_Crowd_RootFor1sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor2s", "en_US_Crowd_RootFor2s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor2sB", "en_US_Crowd_RootFor2sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor3s", "en_US_Crowd_RootFor3s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor3sB", "en_US_Crowd_RootFor3sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor4s", "en_US_Crowd_RootFor4s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor4sB", "en_US_Crowd_RootFor4sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor5s", "en_US_Crowd_RootFor5s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor5sB", "en_US_Crowd_RootFor5sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor6s", "en_US_Crowd_RootFor6s", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_RootFor6sB", "en_US_Crowd_RootFor6sB", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_ThreeOfAKind", "en_US_Crowd_ThreeOfAKind", AssetType.Audio ) );
            // en_US_Crowd_WinBackToBack is stored in the single sample field of the same name.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_WinBackToBack", "en_US_Crowd_WinBackToBack", AssetType.Audio ) );
            // en_US_Crowd_Yahtzee is loaded into a single field rather than an array.
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_Crowd_Yahtzee", "en_US_Crowd_Yahtzee", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_KeepCollectingOrHitButton", "en_US_KeepCollectingOrHitButton", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "en_US_WaitStillHaveBonus", "en_US_WaitStillHaveBonus", AssetType.Audio ) );
            // The free roll intro and loop clips are each stored in their own field,
            // pSample_FreeRollMusicIntro and pSample_FreeRollMusicLoop.
            bundleTestAssets.AddFileToLoad( new AssetData( "FreeRollMusicIntro", "FreeRollMusicIntro", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "FreeRollMusicLoop", "FreeRollMusicLoop", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "FreeRollTrigger2", "FreeRollTrigger2", AssetType.Audio ) );
            // FRIntro is a separate clip from FreeRollMusicIntro above. Each has its own field.
            bundleTestAssets.AddFileToLoad( new AssetData( "FRIntro", "FRIntro", AssetType.Audio ) );
            // Hold is loaded into pSample_Hold.
            bundleTestAssets.AddFileToLoad( new AssetData( "Hold", "Hold", AssetType.Audio ) );
            // PianoAnticipationLong is loaded into a field of the same name. pianodownlonger2,
            // registered next, is a different clip.
            bundleTestAssets.AddFileToLoad( new AssetData( "PianoAnticipationLong", "PianoAnticipationLong", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "pianodownlonger2", "pianodownlonger2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "RSBonusAnimation", "RSBonusAnimation", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "RSBonusAnimationOld", "RSBonusAnimationOld", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "ScoresheetHighlight", "ScoresheetHighlight", AssetType.Audio ) );
            // ShakeDiceLoop1 to ShakeDiceLoop3 fill the three-slot pSample_DiceShake array.
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakeDiceLoop1", "ShakeDiceLoop1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakeDiceLoop2", "ShakeDiceLoop2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakeDiceLoop3", "ShakeDiceLoop3", AssetType.Audio ) );
            // ShakingINTRO and ShakingLOOP are stored as pSample_YahtzeeBonusBackgroundMusicIntro
            // and pSample_YahtzeeBonusBackgroundMusicLoop. The field names do not contain the clip
            // names.
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakingINTRO", "ShakingINTRO", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakingLOOP", "ShakingLOOP", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "ShakinLoopNewTag", "ShakinLoopNewTag", AssetType.Audio ) );
            // SpinsYahtzee1 to SpinsYahtzee19 are read by a loop in InitializeAssets that runs
            // from 1 to 19 inclusive. A twentieth clip added here would not be loaded unless that
            // loop bound is raised as well.
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee1", "SpinsYahtzee1", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee2", "SpinsYahtzee2", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee3", "SpinsYahtzee3", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee4", "SpinsYahtzee4", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee5", "SpinsYahtzee5", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee6", "SpinsYahtzee6", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee7", "SpinsYahtzee7", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee8", "SpinsYahtzee8", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee9", "SpinsYahtzee9", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee10", "SpinsYahtzee10", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee11", "SpinsYahtzee11", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee12", "SpinsYahtzee12", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee13", "SpinsYahtzee13", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee14", "SpinsYahtzee14", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee15", "SpinsYahtzee15", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee16", "SpinsYahtzee16", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee17", "SpinsYahtzee17", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee18", "SpinsYahtzee18", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "SpinsYahtzee19", "SpinsYahtzee19", AssetType.Audio ) );
            // Swoop and TallyAppear are each stored in single sample fields of the same name.
            bundleTestAssets.AddFileToLoad( new AssetData( "Swoop", "Swoop", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "TallyAppear", "TallyAppear", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "TouchToStartBlink", "TouchToStartBlink", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "Unhold", "Unhold", AssetType.Audio ) );
            // WildDiceShake, WildMusicLoop and WildShout are each loaded into their own single
            // sample fields.
            bundleTestAssets.AddFileToLoad( new AssetData( "WildDiceShake", "WildDiceShake", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "WildMusicLoop", "WildMusicLoop", AssetType.Audio ) );
            bundleTestAssets.AddFileToLoad( new AssetData( "WildShout", "WildShout", AssetType.Audio ) );
            // XSpin is the first sample InitializeAssets looks up, though it is registered near
            // the end here. The two lists do not share an order.
            bundleTestAssets.AddFileToLoad( new AssetData( "XSpin", "XSpin", AssetType.Audio ) );
            // Y_SLOT_INTRO is the last registered entry. It is stored in pSample_Y_SLOT_INTRO.
            bundleTestAssets.AddFileToLoad( new AssetData( "Y_SLOT_INTRO", "Y_SLOT_INTRO", AssetType.Audio ) );
            /*PARSER_END_TEMPLATE_FOR_EACH_ASSET - Preload*/

            // Add the asset config to the asset bundle manager to be tracked
            assetConfigs.Add( bundleTestAssets );
        }

        /// \ingroup Game_Yahtzee
        protected override void InitializeAssets() {
            // Provide the base all the loaders
            base.InitializeAssets();

            /*PARSER_PROVIDE_ASSET_MAPPING_WITH_ASSET_CONFIGS*/
            pCoords = GetCoordLoader( "Yahtzee_UnityScreenCoords" );
            // pMaths reads the same Yahtzee96 text file that was registered as text. The two false
            // arguments are the only flags given to this loader in this class.
            pMaths = GetMathLoader( "Yahtzee96", false, false );
            // Four fonts come from FontOne1 and one from FontTwo1, each selected by a prefix
            // ending in an underscore. The field comments name the matching groups FontOne and
            // FontTwo, which InitAssetConfigs registers.
            pFont_PadFont = GetPhantomFont( "FontOne1", "PadFont_" );
            pFont_WhiteTallyFont = GetPhantomFont( "FontOne1", "WhiteTallyFont_" );
            pFont_WildMultFont = GetPhantomFont( "FontOne1", "WildMultFont_" );
            pFont_WildMultTally = GetPhantomFont( "FontOne1", "WildMultTally_" );
            pFont_YellowTallyFont = GetPhantomFont( "FontTwo1", "YellowTallyFont_" );

            /*PARSER_TEMPLATE_NEEDED_FOR_EACH_ASSET - PreloadAssets*/
            pSample_XSpin = GetPhantomSample( "XSpin", true );
            // Each single sample lookup passes the clip name registered in InitAssetConfigs and
            // true as the second argument. Every GetPhantomSample call in this method uses that
            // same true flag.
            pSample_WildDiceShake = GetPhantomSample( "WildDiceShake", true );
            pSample_WildMusicLoop = GetPhantomSample( "WildMusicLoop", true );
            pSample_WildShout = GetPhantomSample( "WildShout", true );
            pSample_FreeRollMusicIntro = GetPhantomSample( "FreeRollMusicIntro", true );
            pSample_FreeRollMusicLoop = GetPhantomSample( "FreeRollMusicLoop", true );
            pSample_en_US_Crowd_FourOfAKind = GetPhantomSample( "en_US_Crowd_FourOfAKind", true );
            pSample_en_US_Crowd_ThreeOfAKind = GetPhantomSample( "en_US_Crowd_ThreeOfAKind", true );
            pSample_en_US_Crowd_WinBackToBack = GetPhantomSample( "en_US_Crowd_WinBackToBack", true );
            pSample_en_US_Crowd_FreeRoll1 = GetPhantomSample( "en_US_Crowd_FreeRoll1", true );
            pSample_Swoop = GetPhantomSample( "Swoop", true );
            pSample_en_US_Crowd_HeyEverybody = GetPhantomSample( "en_US_Crowd_HeyEverybody", true );
            pSample_Y_SLOT_INTRO = GetPhantomSample( "Y_SLOT_INTRO", true );
            // This lookup uses the BangupYahzeeLOOP spelling without a t, matching the audio entry
            // it reads.
            pSample_BangupYahzeeLOOP = GetPhantomSample( "BangupYahzeeLOOP", true );
            pSample_BangupYahtzeeEnd1 = GetPhantomSample( "BangupYahtzeeEnd1", true );
            pSample_FRIntro = GetPhantomSample( "FRIntro", true );
            // pSample_BigWin is filled from the clip named BigWin2.
            pSample_BigWin = GetPhantomSample( "BigWin2", true );
            pSample_PianoAnticipationLong = GetPhantomSample( "PianoAnticipationLong", true );
            // Numbered clip sets are loaded into fixed-size arrays by appending i + 1 to a prefix,
            // so index 0 holds the clip ending in 1. With five slots this requests
            // en_US_Crowd_ReactionNoMatch1 to en_US_Crowd_ReactionNoMatch5. The array size is the
            // only place that decides how many numbered clips are requested.
            pSample_en_US_Crowd_ReactionNoMatch = new PhantomSample[5];
            for ( int i = 0; i < pSample_en_US_Crowd_ReactionNoMatch.Length; i++ ) {
                pSample_en_US_Crowd_ReactionNoMatch[i] = GetPhantomSample( "en_US_Crowd_ReactionNoMatch" + ( i + 1 ).ToString(), true );
            }
            // Six slots request en_US_Crowd_FreeRollNeed1 to en_US_Crowd_FreeRollNeed6. Index 5,
            // for example, builds FreeRollNeed plus 6.
            pSample_en_US_Crowd_FreeRollNeed = new PhantomSample[6];
            for ( int i = 0; i < pSample_en_US_Crowd_FreeRollNeed.Length; i++ ) {
                pSample_en_US_Crowd_FreeRollNeed[i] = GetPhantomSample( "en_US_Crowd_FreeRollNeed" + ( i + 1 ).ToString(), true );
            }
            // RootForA and RootForB share one loop whose bound comes from RootForA's length. Both
            // arrays must therefore keep the same size, or the RootForB write goes out of range.
            // At i = 2 the names built are en_US_Crowd_RootFor3s and en_US_Crowd_RootFor3sB.
            pSample_en_US_Crowd_RootForA = new PhantomSample[6];
            pSample_en_US_Crowd_RootForB = new PhantomSample[6];
            for ( int i = 0; i < pSample_en_US_Crowd_RootForA.Length; i++ ) {
                pSample_en_US_Crowd_RootForA[i] = GetPhantomSample( "en_US_Crowd_RootFor" + ( i + 1 ).ToString() + "s", true );
                pSample_en_US_Crowd_RootForB[i] = GetPhantomSample( "en_US_Crowd_RootFor" + ( i + 1 ).ToString() + "sB", true );
            }
            // Each cheer size gets a two-element array filled from the clips numbered 1 and 2. The
            // Medium and Large loops below repeat the same pattern.
            pSample_en_US_Crowd_CheerSmall = new PhantomSample[2];
            for ( int i = 0; i < pSample_en_US_Crowd_CheerSmall.Length; i++ ) {
                pSample_en_US_Crowd_CheerSmall[i] = GetPhantomSample( "en_US_Crowd_CheerSmall" + ( i + 1 ).ToString(), true );
            }
            pSample_en_US_Crowd_CheerMedium = new PhantomSample[2];
            for ( int i = 0; i < pSample_en_US_Crowd_CheerMedium.Length; i++ ) {
                pSample_en_US_Crowd_CheerMedium[i] = GetPhantomSample( "en_US_Crowd_CheerMedium" + ( i + 1 ).ToString(), true );
            }
            pSample_en_US_Crowd_CheerLarge = new PhantomSample[2];
            for ( int i = 0; i < pSample_en_US_Crowd_CheerLarge.Length; i++ ) {
                pSample_en_US_Crowd_CheerLarge[i] = GetPhantomSample( "en_US_Crowd_CheerLarge" + ( i + 1 ).ToString(), true );
            }
            // pSamples_Norvatix is a PhantomArrayList filled with Add instead of a sized array.
            // Its loop runs from 1 to 19 inclusive, so i is already the clip number. Position 0
            // holds SpinsYahtzee1 and position 18 holds SpinsYahtzee19.
            pSamples_Norvatix = new PhantomArrayList<PhantomSample>();
            for ( int i = 1; i <= 19; i++ ) {
                pSamples_Norvatix.Add( GetPhantomSample("SpinsYahtzee" + i.ToString(), true ));
            }
            // The five bonus symbol clips load in order, so BonusSymbolToLeft1 is at index 0.
            pSamples_BonusSymbols = new PhantomSample[5];
            for ( int i = 0; i < pSamples_BonusSymbols.Length; i++ ) {
                pSamples_BonusSymbols[i] = GetPhantomSample( "BonusSymbolToLeft" + ( i + 1 ).ToString(), true );
            }
            // The bonus background music fields read the Shaking clips. pSample_YahtzeeBonusIntro
            // reads BonusIntroTransitionNew.
            pSample_YahtzeeBonusBackgroundMusicLoop = GetPhantomSample( "ShakingLOOP", true );
            pSample_YahtzeeBonusBackgroundMusicIntro = GetPhantomSample( "ShakingINTRO", true );
            pSample_YahtzeeBonusIntro = GetPhantomSample( "BonusIntroTransitionNew", true );
            // Three dice shake loops are loaded. i + 1 turns index 0 into ShakeDiceLoop1.
            pSample_DiceShake = new PhantomSample[3];
            for ( int i = 0; i < pSample_DiceShake.Length; i++ ) {
                pSample_DiceShake[i] = GetPhantomSample( "ShakeDiceLoop" + ( i + 1 ).ToString(), true );
            }
            // Five landing clips, DiceLand1 to DiceLand5, fill indexes 0 to 4.
            pSample_DiceLand = new PhantomSample[5];
            for ( int i = 0; i < pSample_DiceLand.Length; i++ ) {
                pSample_DiceLand[i] = GetPhantomSample( "DiceLand" + ( i + 1 ).ToString(), true );
            }
            // The remaining single samples are read by the same names they were registered under.
            pSample_Hold = GetPhantomSample( "Hold", true );
            pSample_TallyAppear = GetPhantomSample( "TallyAppear", true );
            pSample_en_US_BeforeBackToBack = GetPhantomSample( "en_US_BeforeBackToBack", true );
            pSample_ChanceySFX = GetPhantomSample( "ChanceySFX", true );
            pSample_en_US_Crowd_Yahtzee = GetPhantomSample( "en_US_Crowd_Yahtzee", true );
            // Textures from here on are looked up by sprite name through
            // GetPhantomTextureFromJSON. Several field names differ from their sprite names; for
            // example, pTexture_WildMultiplierBurst reads WildBurst.
            pTexture_Equals = GetPhantomTextureFromJSON( "Equals" );
            pTexture_MultiplyAndPlus = GetPhantomTextureFromJSON( "MultiplyAndPlus" );
            pTexture_WildMultiplierMeter = GetPhantomTextureFromJSON( "WildMultiplierMeter" );
            pTexture_WildMultiplierBurst = GetPhantomTextureFromJSON( "WildBurst" );
            pTexture_WildMultiplierActive = GetPhantomTextureFromJSON( "WildMultiplierActive" );
            pTexture_FreeRollSmallDiceGlow = GetPhantomTextureFromJSON( "FreeRollSmallDiceGlow" );
            pTexture_FreeRollPanel = GetPhantomTextureFromJSON( "FreeRollPanel" );
            pTexture_FreeRoll = GetPhantomTextureFromJSON( "FreeRoll" );
            pTexture_BaseReelPlate = GetPhantomTextureFromJSON( "BaseReelPlate" );
            pTexture_BonusReelPlate = GetPhantomTextureFromJSON( "BonusReelPlate" );
            pTexture_ReelFrame = GetPhantomTextureFromJSON( "ReelFrame" );
            pTexture_TableFrame = GetPhantomTextureFromJSON( "TableFrame" );
            // pTexture_Logo reads YahtzeeLogo, while pTexture_LogoBonus further down reads the
            // sprite named just Logo. The two names are easy to swap by mistake.
            pTexture_Logo = GetPhantomTextureFromJSON( "YahtzeeLogo" );
            pTexture_BigWin = GetPhantomTextureFromJSON( "BigWin" );
            // The hard-coded 0 is joined directly to i + 1, giving PlayBonusButton_01 to
            // PlayBonusButton_04. This padding only holds while the array has nine or fewer
            // entries; a tenth would produce PlayBonusButton_010.
            pTexture_PlayBonusButtons = new PhantomTexture[4];
            for ( int i = 0; i < pTexture_PlayBonusButtons.Length; i++ ) {
                pTexture_PlayBonusButtons[i] = GetPhantomTextureFromJSON( "PlayBonusButton_0" + ( i + 1 ) );
            }
            pTexture_PlayBonus = GetPhantomTextureFromJSON( "PlayBonus" );
            // Five play-bonus texts load as PlayBonusText_01 to PlayBonusText_05, using the same
            // zero-then-number pattern.
            pTexture_PlayBonusTexts = new PhantomTexture[5];
            for ( int i = 0; i < pTexture_PlayBonusTexts.Length; i++ ) {
                pTexture_PlayBonusTexts[i] = GetPhantomTextureFromJSON( "PlayBonusText_0" + ( i + 1 ).ToString() );
            }
            // The pay chart pages use no zero padding, so the eight entries are Page1 to Page8.
            pTextures_Paycharts = new PhantomTexture[8];
            for ( int i = 0; i < pTextures_Paycharts.Length; i++ ) {
                pTextures_Paycharts[i] = GetPhantomTextureFromJSON( "Page" + ( i + 1 ).ToString() );
            }
            // Four help button sprites load as HelpButton_01 to HelpButton_04.
            pTexture_HelpButtons = new PhantomTexture[4];
            for ( int i = 0; i < pTexture_HelpButtons.Length; i++ ) {
                pTexture_HelpButtons[i] = GetPhantomTextureFromJSON( "HelpButton_0" + ( i + 1 ).ToString() );
            }
            // Active and non-active bonus icons share one loop and differ only in the suffix. For
            // i = 0 the names are BonusIcon1_01 for the non-active array and BonusIcon1_02 for the
            // active one. The bound comes from the non-active array, so both arrays must stay the
            // same length.
            pTexture_BonusIconsNonActive = new PhantomTexture[5];
            pTexture_BonusIconsActive = new PhantomTexture[5];
            for ( int i = 0; i < pTexture_BonusIconsNonActive.Length; i++ ) {
                pTexture_BonusIconsNonActive[i] = GetPhantomTextureFromJSON( "BonusIcon" + ( i + 1 ).ToString() + "_01" );
                pTexture_BonusIconsActive[i] = GetPhantomTextureFromJSON( "BonusIcon" + ( i + 1 ).ToString() + "_02" );
            }
            // The Back, Return and Next button arrays share one loop bounded by the Back array's
            // length, so all three must keep four entries. Index 0 of each reads the sprite ending
            // _01.
            pTextures_BackButton = new PhantomTexture[4];
            pTextures_ReturnButton = new PhantomTexture[4];
            pTextures_NextButton = new PhantomTexture[4];
            for ( int i = 0; i < pTextures_BackButton.Length; i++ ) {
                pTextures_BackButton[i] = GetPhantomTextureFromJSON( "BackButton_0" + ( i + 1 ).ToString() );
                pTextures_ReturnButton[i] = GetPhantomTextureFromJSON( "ReturnButton_0" + ( i + 1 ).ToString() );
                pTextures_NextButton[i] = GetPhantomTextureFromJSON( "NextButton_0" + ( i + 1 ).ToString() );
            }
            // PartyBonusTransition is the texture whose field has no asset loader note in the
            // field list.
            pTexture_PartyBonusTransition = GetPhantomTextureFromJSON( "PartyBonusTransition" );
            pTexture_BonusInfoOne = GetPhantomTextureFromJSON( "BonusInfoOne" );
            pTexture_PadD = GetPhantomTextureFromJSON( "PadD" );
            pTexture_PadC = GetPhantomTextureFromJSON( "PadC" );
            pTexture_PadB = GetPhantomTextureFromJSON( "PadB" );
            pTexture_ButtonCase = GetPhantomTextureFromJSON( "ButtonCase" );
            // Four bonus message sprites load in order, BonusMessages_01 first.
            pTexture_BonusMessages = new PhantomTexture[4];
            for( int i = 0; i < pTexture_BonusMessages.Length; i++ ) {
                pTexture_BonusMessages[i] = GetPhantomTextureFromJSON( "BonusMessages_0" + ( i + 1 ).ToString() );
            }
            // pTextures_BonusDiceDisplay reads sprites named BonusButton_01 and BonusButton_02,
            // not BonusDiceDisplay.
            pTextures_BonusDiceDisplay = new PhantomTexture[2];
            for ( int i = 0; i < pTextures_BonusDiceDisplay.Length; i++ ) {
                pTextures_BonusDiceDisplay[i] = GetPhantomTextureFromJSON( "BonusButton_0" + ( i + 1 ).ToString() );
            }
            // pTexture_LogoBonus is filled from the sprite simply named Logo.
            pTexture_LogoBonus = GetPhantomTextureFromJSON( "Logo" );
            // Two pad hand sprites and four pad message sprites follow the same zero-padded
            // numbering from _01.
            pTextures_PadHands = new PhantomTexture[2];
            for ( int i = 0; i < pTextures_PadHands.Length; i++ ) {
                pTextures_PadHands[i] = GetPhantomTextureFromJSON( "PadHands_0" + ( i + 1 ).ToString() );
            }
            pTextures_PadMessages = new PhantomTexture[4];
            for ( int i = 0; i < pTextures_PadMessages.Length; i++ ) {
                pTextures_PadMessages[i] = GetPhantomTextureFromJSON( "PadMessage_0" + ( i + 1 ).ToString() );
            }
            // The pad D texts are listed by hand in a non-numeric order: index 0 is PadText_05, 1
            // is PadText_06, 2 is PadText_04, 3 is PadText_03 and 4 is PadText_01. Code that
            // indexes this array depends on these positions, so reordering these lines changes
            // which text each index shows.
            pTextures_PadTexts_PadD = new PhantomTexture[5];
            pTextures_PadTexts_PadD[0] = GetPhantomTextureFromJSON( "PadText_05" );
            pTextures_PadTexts_PadD[1] = GetPhantomTextureFromJSON( "PadText_06" );
            pTextures_PadTexts_PadD[2] = GetPhantomTextureFromJSON( "PadText_04" );
            pTextures_PadTexts_PadD[3] = GetPhantomTextureFromJSON( "PadText_03" );
            pTextures_PadTexts_PadD[4] = GetPhantomTextureFromJSON( "PadText_01" );
            // Pad C puts FiveOfAKind at index 0 and reuses PadText_05 and PadText_06 at indexes 1
            // and 2. Those two sprites are therefore reachable from both pad arrays.
            pTextures_PadTexts_PadC = new PhantomTexture[3];
            pTextures_PadTexts_PadC[0] = GetPhantomTextureFromJSON( "FiveOfAKind" );
            pTextures_PadTexts_PadC[1] = GetPhantomTextureFromJSON( "PadText_05" );
            pTextures_PadTexts_PadC[2] = GetPhantomTextureFromJSON( "PadText_06" );
            pTexture_ChanceyLogo = GetPhantomTextureFromJSON( "ChanceyLogo" );
            // The six landed-right names need two branches because the number passes from one
            // digit to two. Indexes 0 to 2 build LandingDice_07 to LandingDice_09 from the literal
            // 0 plus 7 + i. Indexes 3 to 5 build LandingDice_10 to LandingDice_12 from the literal
            // 1 plus i - 3. A single formula would produce a name such as LandingDice_010.
            pTextures_DiceLandedRight = new PhantomTexture[6];
            for( int i = 0; i < pTextures_DiceLandedRight.Length; i++ ) {
                if( i < 3 )
                    pTextures_DiceLandedRight[i] = GetPhantomTextureFromJSON( "LandingDice_0" + ( 7 + i ).ToString() );
                else
                    pTextures_DiceLandedRight[i] = GetPhantomTextureFromJSON( "LandingDice_1" + ( i - 3 ).ToString() );
            }
            // The landed-center names stay within one tens digit: the literal 1 plus 3 + i gives
            // LandingDice_13 to LandingDice_18.
            pTextures_DiceLandedCenter = new PhantomTexture[6];
            for (int i = 0; i < pTextures_DiceLandedCenter.Length; i++) {
                 pTextures_DiceLandedCenter[i] = GetPhantomTextureFromJSON("LandingDice_1" + ( 3 + i ).ToString());
            }
            // The landed-left names start at LandingDice_19 for index 0. They then switch to the
            // literal 2 plus i - 1 for LandingDice_20 to LandingDice_24.
            pTextures_DiceLandedLeft = new PhantomTexture[6];
            for (int i = 0; i < pTextures_DiceLandedLeft.Length; i++) {
                if (i == 0)
                    pTextures_DiceLandedLeft[i] = GetPhantomTextureFromJSON("LandingDice_19");
                else
                    pTextures_DiceLandedLeft[i] = GetPhantomTextureFromJSON("LandingDice_2" + ( i - 1 ).ToString());
            }
            // The locked-right names build LandingDice_25 to LandingDice_29 from the literal 2
            // plus 5 + i. The last index, 5, is special-cased to LandingDice_30 because 5 + 5
            // would otherwise give LandingDice_210.
            pTextures_DiceLockedRight = new PhantomTexture[6];
            for( int i = 0; i < pTextures_DiceLockedRight.Length; i++ ) {
                if( i == 5 )
                    pTextures_DiceLockedRight[i] = GetPhantomTextureFromJSON( "LandingDice_30" );
                else
                    pTextures_DiceLockedRight[i] = GetPhantomTextureFromJSON( "LandingDice_2" + ( 5 + i ).ToString() );
            }
            // The locked-center names are the literal 3 plus 1 + i, giving LandingDice_31 to
            // LandingDice_36.
            pTextures_DiceLockedCenter = new PhantomTexture[6];
            for (int i = 0; i < pTextures_DiceLockedCenter.Length; i++) {
                pTextures_DiceLockedCenter[i] = GetPhantomTextureFromJSON("LandingDice_3" + ( 1 + i ).ToString());
            }
            // The locked-left names build LandingDice_37 to LandingDice_39, then LandingDice_40 to
            // LandingDice_42. Together the six landed and locked arrays cover LandingDice_07
            // through LandingDice_42 without gaps, six sprites each.
            pTextures_DiceLockedLeft = new PhantomTexture[6];
            for (int i = 0; i < pTextures_DiceLockedLeft.Length; i++) {
                 if( i < 3 )
                    pTextures_DiceLockedLeft[i] = GetPhantomTextureFromJSON( "LandingDice_3" + ( 7 + i ).ToString() );
                 else
                    pTextures_DiceLockedLeft[i] = GetPhantomTextureFromJSON("LandingDice_4" + (i - 3).ToString());
            }
            // The start-bonus prompt has exactly two sprites, set by hand at indexes 0 and 1.
            pTextures_ClickToStartBonus = new PhantomTexture[2];
            pTextures_ClickToStartBonus[0] = GetPhantomTextureFromJSON("StartBonus_01");
            pTextures_ClickToStartBonus[1] = GetPhantomTextureFromJSON("StartBonus_02");
            // BonusButtonNumber_01 to BonusButtonNumber_06 load as textures here. The same prefix
            // with 6 is used again below to build the bonus dice number tile map.
            pTextures_BonusDiceNumber = new PhantomTexture[6];
            for (int i = 0; i < pTextures_BonusDiceNumber.Length; i++) {
                pTextures_BonusDiceNumber[i] = GetPhantomTextureFromJSON("BonusButtonNumber_0" + ( 1 + i ).ToString());
            }
            pTexture_GreenSquare = GetPhantomTextureFromJSON("GreenSquare");
            pTexture_Tally = GetPhantomTextureFromJSON("Tally");
            pTexture_Warning = GetPhantomTextureFromJSON("Warning");
            // Slot 0 uses NoButton_01 and slots 1 to 3 all use NoButton_02. The array keeps four
            // positions while only two distinct sprites exist. The Yes buttons below follow the
            // same layout.
            pTextures_NoButtons = new PhantomTexture[4];
            pTextures_NoButtons[0] = GetPhantomTextureFromJSON( "NoButton_01" );
            pTextures_NoButtons[1] = GetPhantomTextureFromJSON( "NoButton_02" );
            pTextures_NoButtons[2] = GetPhantomTextureFromJSON( "NoButton_02" );
            pTextures_NoButtons[3] = GetPhantomTextureFromJSON( "NoButton_02" );
            pTextures_YesButtons = new PhantomTexture[4];
            pTextures_YesButtons[0] = GetPhantomTextureFromJSON( "YesButton_01" );
            pTextures_YesButtons[1] = GetPhantomTextureFromJSON( "YesButton_02" );
            pTextures_YesButtons[2] = GetPhantomTextureFromJSON( "YesButton_02" );
            pTextures_YesButtons[3] = GetPhantomTextureFromJSON( "YesButton_02" );
            // Six Chancey sprites load as Chancey_01 to Chancey_06.
            pTextures_Chancey = new PhantomTexture[6];
            for( int i = 0; i < pTextures_Chancey.Length; i++ ) {
                pTextures_Chancey[i] = GetPhantomTextureFromJSON( "Chancey_0" + ( i + 1 ).ToString() );
            }
            // The six small free roll dice are loaded twice: once here as separate textures, and
            // again just below as a tile map built from the same prefix and count.
            pTextures_FreeRollSmallDice = new PhantomTexture[6];
            for ( int i = 0; i < pTextures_FreeRollSmallDice.Length; i++ ) {
                pTextures_FreeRollSmallDice[i] = GetPhantomTextureFromJSON( "FreeRollSmallDice_0" + ( i + 1 ).ToString() );
            }
            string[] tileSmallDice = AssetMapHelper.CreateStringArrayForAsset( "FreeRollSmallDice_", 6 );
            pTileMap_FreeRollSmallDice = GetPhantomTileMap( tileSmallDice );
            pTexture_4ToAYahtzeeFreeRoll = GetPhantomTextureFromJSON("4ToAYahtzeeFreeRoll");
            pTexture_PadA = GetPhantomTextureFromJSON("PadA");
            pTexture_FourOfAKind = GetPhantomTextureFromJSON("FourOfAKind");
            // The big dice tile map is built from two named sprites, blue then green, so index 0
            // is blue.
            string[] tileBigDice = new string[] { "FreeRollBigDiceBlue", "FreeRollBigDiceGreen" };
            pTileMap_BigDiceBlueGreen = GetPhantomTileMap( tileBigDice );
            // tileBase lists the twelve base symbols in a fixed order. Positions 9, 10 and 11 hold
            // Bonus, Roll and Wild, which is why those three slots of pAnims_BaseSymbols are
            // replaced later with their own frame maps.
            string[] tileBase = new string[] { "BlueYahtzee", "PinkYahtzee", "GreenYahtzee", "Pink", "Purple", "Blue", "Pizza", "Popcorn", "Drink", "Bonus", "Roll", "Wild" };
            // Each frame list is built from a prefix and a number. For every list except
            // LandingDice_, that number is one more than the value given as the matching
            // AnimatingTileMap's third argument below: RollAnim_ 39 pairs with 38, WildAnim_ 14
            // with 13, BonusAnim_ 46 with 45. Changing a count here means changing that argument
            // too.
            string[] tileRoll = AssetMapHelper.CreateStringArrayForAsset( "RollAnim_", 39 );
            string[] tileWild = AssetMapHelper.CreateStringArrayForAsset( "WildAnim_", 14 );
            string[] tileBonus = AssetMapHelper.CreateStringArrayForAsset( "BonusAnim_", 46 );
            string[] tileBonusGlow = AssetMapHelper.CreateStringArrayForAsset( "BonusGlow_", 19 );
            string[] tileChanceyLanding = AssetMapHelper.CreateStringArrayForAsset( "ChanceyLanding_", 24 );
            // ChanceyBigWin_ is built with 9 for pAnims_ChanceyFromCup, which passes 8. The
            // hand-built reversed list further down passes ChanceyBigWin_ numbers up to 13.
            string[] tileChanceyBigWin = AssetMapHelper.CreateStringArrayForAsset( "ChanceyBigWin_", 9 );
            string[] tileBigWinLoop = AssetMapHelper.CreateStringArrayForAsset( "BigWinLoop_", 13 );
            string[] tileCupShake= AssetMapHelper.CreateStringArrayForAsset( "CupShake_", 16 );
            string[] tileBurstAnim = AssetMapHelper.CreateStringArrayForAsset( "BurstAnim_", 10 );
            string[] tileCharacterCelebration = AssetMapHelper.CreateStringArrayForAsset( "CharacterCelebration_", 20 );
            // LandingDice_ is built with 42, the same top number that the hand-built landed and
            // locked texture names reach at LandingDice_42. pAnims_LandingDice below passes 5 for
            // this map instead of 41.
            string[] tileLandingDice = AssetMapHelper.CreateStringArrayForAsset( "LandingDice_", 42 );
            string[] tileBonusDiceNumbers = AssetMapHelper.CreateStringArrayForAsset( "BonusButtonNumber_", 6 );
            // This 27-entry list plays ChanceyBigWin frames forward and then back. Entries 0 to 13
            // pass numbers 0 to 13. From entry 14, reverseCount counts down from 12, so entry 14
            // passes 12 and entry 26 passes 0. Starting at 12 keeps number 13 from appearing twice
            // at the turn. The length 27 is exactly 14 forward plus 13 backward entries.
            string[] reverseChanceyBigWin = new string[27];
            int reverseCount = 12;
            for( int i = 0; i < reverseChanceyBigWin.Length; i++ ) {
                if( i < 14 ) {
                    reverseChanceyBigWin[i] = AssetMapHelper.CreateAssetString("ChanceyBigWin_", i);
                } else {
                    reverseChanceyBigWin[i] = AssetMapHelper.CreateAssetString( "ChanceyBigWin_", reverseCount );
                    reverseCount--;
                }
            }
			// This 52-entry list repeats part of the cup shake. Entries 0 to 10 pass their own
			// index, since the first two branches both pass i unchanged. The next three blocks of
			// nine subtract 9, 18 and 27, so each maps back onto 2 to 10. The last block, 38 to
			// 51, subtracts 36 and runs 2 to 15. For example, entry 25 becomes 7.
			string[] tileForCupShakeChance = new string[52];
			for(int i = 0; i < tileForCupShakeChance.Length; i++) {
				if( i < 2 ) {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i);
				} else if( i >= 2 && i < 11 ) {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i);
				} else if( i >= 11 && i < 20 ) {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i - 9);
				} else if( i >= 20 && i < 29 ) {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i - 18);
				} else if( i >= 29 && i < 38 ) {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i - 27);
				} else {
					tileForCupShakeChance[i] = AssetMapHelper.CreateAssetString("CupShake_", i - 36);
				}
			}
            // The rainbow, corner tumbler and tumbler swoosh lists are built with 24, 29 and 8.
            // These pair with 23, 28 and 7 in their animations below.
            string[] tileRainbow = AssetMapHelper.CreateStringArrayForAsset( "RainbowAnim_", 24 );
            string[] tileCornerTumbler = AssetMapHelper.CreateStringArrayForAsset( "CornerTumbler_", 29 );
            string[] tileTumblerSwoosh = AssetMapHelper.CreateStringArrayForAsset( "TumblerSwoosh_", 8 );

            // Every frame list becomes its own PhantomTileMap. The bonus, roll and wild maps are
            // each used twice below: once in a base symbol slot and once in a standalone
            // animation, each time in a separate AnimatingTileMap object.
            PhantomTileMap baseTileMap = GetPhantomTileMap( tileBase );
            PhantomTileMap rollTileMap = GetPhantomTileMap( tileRoll );
            PhantomTileMap wildTileMap = GetPhantomTileMap( tileWild );
            PhantomTileMap bonusTileMap = GetPhantomTileMap( tileBonus );
            PhantomTileMap bonusGlowTileMap = GetPhantomTileMap( tileBonusGlow );
            PhantomTileMap chanceyLandingTileMap = GetPhantomTileMap( tileChanceyLanding );
            PhantomTileMap chanceyBigWinLandingTileMap = GetPhantomTileMap( tileChanceyBigWin );
            // The reversed Chancey list gets its own tile map, separate from the 9-frame map built
            // just above from the plain ChanceyBigWin_ prefix.
            PhantomTileMap chanceyReverseChanceyBigWinLandingTileMap = GetPhantomTileMap( reverseChanceyBigWin );
            PhantomTileMap bigWinLoopTileMap = GetPhantomTileMap( tileBigWinLoop );
            PhantomTileMap cupShakeTileMap = GetPhantomTileMap( tileCupShake );
			// The repeating cup shake list gets its own tile map, distinct from the 16-frame
			// cupShakeTileMap used by pAnims_CupShake.
			PhantomTileMap cupShakeForChanceTileMap = GetPhantomTileMap( tileForCupShakeChance );
            PhantomTileMap burstAnimTileMap = GetPhantomTileMap( tileBurstAnim );
            PhantomTileMap characterCelebrationTileMap = GetPhantomTileMap( tileCharacterCelebration );
            PhantomTileMap landingDiceTileMap = GetPhantomTileMap( tileLandingDice );
            PhantomTileMap diceNumberTileMap = GetPhantomTileMap( tileBonusDiceNumbers );
            PhantomTileMap rainbowTileMap = GetPhantomTileMap( tileRainbow );
            PhantomTileMap cornerTumblerTileMap = GetPhantomTileMap( tileCornerTumbler );
            PhantomTileMap tumblerSwooshTileMap = GetPhantomTileMap( tileTumblerSwoosh );

            // Each of the twelve base slots first receives baseTileMap with i as the third
            // argument, which lines up with position i in tileBase. The bound 12 is written out in
            // both the array size and the loop, and must also match the twelve names in tileBase.
            pAnims_BaseSymbols = new AnimatingTileMap[12];
            for (int i = 0; i < 12; i++) {
                pAnims_BaseSymbols[i] = new AnimatingTileMap( baseTileMap, null, i, 0, 0, 16, false, 0f, 0, 0 );
            }
            // Slots 10, 11 and 9 are then overwritten with the Roll, Wild and Bonus frame maps,
            // passing 0 where the loop passed the slot index. These lines must run after the loop,
            // which would otherwise replace them with single-name entries from baseTileMap.
            pAnims_BaseSymbols[10] = new AnimatingTileMap( rollTileMap, null, 0, 0, 0, 16, false, 0f, 0, 0 );
            pAnims_BaseSymbols[11] = new AnimatingTileMap( wildTileMap, null, 0, 0, 0, 16, false, 0f, 0, 0 );
            pAnims_BaseSymbols[9] = new AnimatingTileMap( bonusTileMap, null, 0, 0, 0, 16, false, 0f, 0, 0 );
            // The standalone animations use a shorter constructor. The third argument is tied to
            // each list's length, and the fourth is 16 for all of them. Only the wild, landing
            // dice and bonus dice number animations pass true as the last argument; ChanceyBigWin
            // and BigWinLoop omit it.
            pAnims_BonusSymbolAnim = new AnimatingTileMap( bonusTileMap, 0, 45, 16, false );
            pAnims_RollSymbolAnim = new AnimatingTileMap( rollTileMap, 0, 38, 16, false );
            pAnims_WildSymbolAnim = new AnimatingTileMap( wildTileMap, 0, 13, 16, true );
            pAnims_BonusGlowAnim = new AnimatingTileMap( bonusGlowTileMap, 0, 18, 16, false );
            pAnims_Chancey = new AnimatingTileMap( chanceyLandingTileMap, 0, 23, 16, false );
            pAnims_ChanceyFromCup = new AnimatingTileMap( chanceyBigWinLandingTileMap, 0, 8, 16, false );
            // The reversed Chancey map passes 26, the last index of its 27 hand-built entries.
            pAnims_ChanceyBigWin = new AnimatingTileMap( chanceyReverseChanceyBigWinLandingTileMap, 0, 26, 16 );
            pAnims_BigWinLoop = new AnimatingTileMap( bigWinLoopTileMap, 0, 12, 16 );
            pAnims_CupShake = new AnimatingTileMap( cupShakeTileMap, 0, 15, 16, false );
            pAnims_BurstAnim = new AnimatingTileMap( burstAnimTileMap, 0, 9, 16, false );
            pAnims_CharacterCelebration = new AnimatingTileMap( characterCelebrationTileMap, 0, 19, 16, false );
            // The landing dice map was built from 42 names, while both this animation and the
            // bonus dice number animation pass 5. Both also pass true as the last argument.
            pAnims_LandingDice = new AnimatingTileMap( landingDiceTileMap, 0, 5, 16, true );
            pAnims_BonusDiceNumber = new AnimatingTileMap( diceNumberTileMap, 0, 5, 16, true );
            // The repeating cup shake map passes 51, the last index of its 52 hand-built entries.
            pAnims_CupShakeChanceFeature = new AnimatingTileMap( cupShakeForChanceTileMap, 0, 51, 16, false );
            pAnims_Rainbow = new AnimatingTileMap( rainbowTileMap, 0, 23, 16, false );
            pAnims_CornerTumbler = new AnimatingTileMap( cornerTumblerTileMap, 0, 28, 16, false );
            pAnims_TumblerSwoosh = new AnimatingTileMap( tumblerSwooshTileMap, 0, 7, 16, false );
            /*PARSER_END_TEMPLATE_FOR_EACH_ASSET - PreloadAssets*/
        }
        #endregion
    }
}
