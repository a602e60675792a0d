/*
 * Declares and loads every asset for the Enchanted Mirror slot game: textures, tile map
 * animations, fonts, sound samples and the coordinate and math text files. InitAssetConfigs queues
 * the bundle's JSON atlases, font, AE composition, audio and text files in one AssetConfig.
 * InitializeAssets then looks each one up by name and stores it in a typed field, so every name it
 * requests must match one registered there or in a JSON atlas. Three RandomWithoutRepeat instances
 * give indexes into the reel drop, welcome and exclamation sound pools, which are read through the
 * GetNext accessors at the end of the class.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror {
	///<summary>
	///<para>
	/// The asset map (or asset list) defines the assets to load and initialize for this game. It defines the textures, text,
	/// sound and sequence lists to load. It also tells how to associate the asset with the game code.
	///</para>
	///<para>
	/// The Asset Map also initializes data - for example it may initialize sequence lists, it may manipulate the loaded textures, etc.
	/// It defines all of the assets/data that need to be loaded for the game. 
	///</para>
	///</summary>
    public class AliceEnchantedMirrorAssetMap : AssetMap {
		#region AliceEnchantedMirrorAssetMap.Members
		// The following are textures for the help screen
        public PhantomTexture[] pTextures_HelpScreenBottom = new PhantomTexture[13];
		/// <summary>
		/// Thirteen top help pages, filled by the same 0 to 12 loop as the bottom pages; slots 1 to
		/// 3 end up holding the same texture as slot 0.
		/// </summary>
		public PhantomTexture[] pTextures_HelpScreenTop = new PhantomTexture[13];

		public PhantomTexture pTexture_AliceBonusBackground;
		public PhantomTexture pTexture_BonusBackgroundFade;
		public PhantomTexture pTexture_CaterpillarBackground;
		public PhantomTexture pTexture_CheshireCatBackground;
		public PhantomTexture pTexture_HelpPageButtons;
		public PhantomTexture pTexture_AllMirrorWild;
		public PhantomTexture pTexture_MadHatterBackground;
		public PhantomTexture pTexture_PickAgain;
		public PhantomTexture pTexture_PickAgainGrey;
		public PhantomTexture pTexture_QueenofHeartsBackground;
		public PhantomTexture pTexture_AllMirrorWildGrey;
		public PhantomTexture pTexture_PickAMirror;
		public PhantomTexture pTexture_ReelPlate;
		public PhantomTexture pTexture_ReelFrames;
		public PhantomTexture pTexture_BonusSymbol;

		/// <summary>
		/// Indexed by (int)Symbol.HOR, HIR, LOR and LIR, so those four enum values must fall within
		/// 0 to 3 or the assignments in InitializeAssets throw.
		/// </summary>
		public PhantomTileMap[] pTileMaps_CardsTurn = new PhantomTileMap[4];
		public PhantomTileMap pTileMap_SymbolDissolve;
        public PhantomTileMap pTileMap_BonusMirrorEnter;
        public PhantomTileMap pTileMap_BonusMirrorExit;
		/// <summary>
		/// Uses the same symbol-enum indexing as pTileMaps_CardsTurn, so a given index selects the
		/// same suit in both arrays.
		/// </summary>
		public PhantomTileMap[] pTileMaps_CardsFlag = new PhantomTileMap[4];
		public PhantomTileMap pTileMap_AliceFalling;
		public PhantomTileMap pTileMap_Glow;
        /// <summary>
        /// One tile map per entry of mainSymbolNames, in that list's order; the loop that fills it
        /// runs to this array's Length, so the name list must hold at least 24 entries.
        /// </summary>
        public PhantomTileMap[] pTileMaps_MainSymbols = new PhantomTileMap[24];
        /// <summary>
        /// Only indexes 0 to 12 are filled, one per "A" cascade name; indexes 13 to 23 stay null,
        /// so callers must stay within the first 13 symbols.
        /// </summary>
        public PhantomTileMap[] pTileMaps_MainCascadeSymbols = new PhantomTileMap[24];
        /// <summary>
        /// Filled the same way as the main cascade array, from the "B" names, with indexes 13 to 23
        /// left null.
        /// </summary>
        public PhantomTileMap[] pTileMaps_FreeCascadeSymbols = new PhantomTileMap[24];
	
        /// <summary>
        /// Parallel to pTileMaps_MainSymbols: entry i wraps tile map i, so both arrays share the
        /// symbol index order.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMaps_MainSymbols = new AnimatingTileMap[24];
        public AnimatingTileMap[] pAnimTileMaps_MainCascadeSymbols = new AnimatingTileMap[24];
        public AnimatingTileMap[] pAnimTileMaps_FreeCascadeSymbols = new AnimatingTileMap[24];
		public AnimatingTileMap pAnim_SymbolDissolve;
		public AnimatingTileMap pAnim_MirrorPickGlow;
		public AnimatingTileMap pAnim_BonusMirrorEnter;
		public AnimatingTileMap pAnim_BonusMirrorExit;
		public AnimatingTileMap pAnim_AliceFalling;
		public AnimatingAEComposition pAEComp_FloatingFurnitureAECompData;
		public PhantomFont pFont_FSFont;
		public PhantomFont pFont_GMirrorFont;
		public PhantomFont pFont_MeterFont;
		public PhantomFont pFont_MirrorFont;

		// sounds
		protected PhantomSample[] pSamples_ReelDrops = new PhantomSample[15];
		public PhantomSample pSample_CascadeFallOffReel3;
		public PhantomSample pSample_EnchantedMirrorsAppear;
		/// <summary>
		/// Welcome lines that pair a greeting with the choose-a-mirror prompt; an entry is picked
		/// through GetNextWelcomeChooseAMirrorSound.
		/// </summary>
		protected PhantomSample[] pSamples_WelcomeChooseAMirror = new PhantomSample[5];
		public PhantomSample pSample_en_US_A_Brilliant;
		public PhantomSample pSample_en_US_A_ChooseAMirror;
		public PhantomSample pSample_en_US_A_GoodnessMe;
		public PhantomSample pSample_en_US_A_HowDelightful;
		public PhantomSample pSample_en_US_A_MyGoodness;
		public PhantomSample pSample_en_US_A_OhHooray;
		public PhantomSample pSample_en_US_A_OhHowExciting;
		public PhantomSample pSample_en_US_A_OhMy;
		public PhantomSample pSample_en_US_A_Superb;
		public PhantomSample pSample_en_US_A_TenTimes;
		public PhantomSample pSample_en_US_A_Wonderful;
		public PhantomSample pSample_en_US_A_WonderfulPickAgain;
		public PhantomSample pSample_LookingGlassFreeSpinMusic;
		public PhantomSample pSample_LookingGlassMusicEnding;
		public PhantomSample pSample_MirrorsAppearBaseGame;
		public PhantomSample pSample_ReelSymbolsPoof;
		public PhantomSample pSample_MirrorPick;
		/// <summary>
		/// Holds references to the eight individual exclamation sample fields rather than separate
		/// loads, and is read through GetNextExclamationSound.
		/// </summary>
		protected PhantomSample[] pSamples_Exclamations = new PhantomSample[8];
		/// <summary>
		/// Built from the "AliceEnchantedMirrorCoords" text file registered in InitAssetConfigs.
		/// </summary>
		public CoordLoader cl_AliceEnchantedMirror;
		/// <summary>
		/// Built from the "AliceEnchantedMirror96" text file registered in InitAssetConfigs.
		/// </summary>
		public MathLoader ml_AliceEnchantedMirror;
		#endregion

		/// <summary>
		/// The range 0 to 15 is paired with the 15-entry reel drop array; if the pool changes size,
		/// this range must change with it so GetNextReelDropSound stays in bounds.
		/// </summary>
		protected RandomWithoutRepeat rworReelDropSounds = new RandomWithoutRepeat(0, 15);

		/// <summary>
		/// Range paired with the 5 welcome samples.
		/// </summary>
		protected RandomWithoutRepeat rworWelcomeChooseAMirror = new RandomWithoutRepeat(0, 5);
		/// <summary>
		/// Range paired with the 8 exclamation samples.
		/// </summary>
		protected RandomWithoutRepeat rworExclamations = new RandomWithoutRepeat(0, 8);

		/// <summary>
		///<para>
        /// Our asset map constructor, passes the atlas on to the base asset map.
        ///</para>
        /// </summary>
		public AliceEnchantedMirrorAssetMap( Atlas atlas ) : base( atlas ) { }

		/// <summary>
		///<para>
		/// Initializes the asset configs.
		/// This includes loading the game file, and the JSON files.
		///</para>
		///</summary>
		protected override void InitAssetConfigs() {
			// Runs the base first so inherited configs are registered before this game's bundle
			// config is appended.
			base.InitAssetConfigs();

			AssetConfig assetConfig = new AssetConfig( "AliceEnchantedMirror.unity3d" );

			// JSON files
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfig, "Alpha", 6 );
			// The helper registers a number of JSON atlas files per prefix, 6 for "Alpha" and 12
			// for "NonAlpha"; every texture and tile map frame requested in InitializeAssets must
			// be found in one of them.
			AssetMapHelper.AddJsonFilesToAssetConfig( assetConfig, "NonAlpha", 12 );

        	// Font
            assetConfig.AddFileToLoad( new JsonAssetData( "Font1" ) );
        
        	// Animated AE files
        	assetConfig.AddFileToLoad( new WrappedAssetData( "FloatingFurnitureAECompData", typeof( AnimatingAEComposition ), viewWidth, viewHeight ) );        

			// Sounds
			assetConfig.AddFileToLoad( new AssetData( "SND_CascadeFallOffReel3", "CascadeFallOffReel3", AssetType.Audio ) );
			// For each audio entry the first string is the key that InitializeAssets later passes
			// to GetPhantomSample, so the two must match exactly.
			assetConfig.AddFileToLoad( new AssetData( "SND_EnchantedMirrorsAppear", "EnchantedMirrorsAppear", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_Brilliant", "en_US_A_Brilliant", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_ChooseAMirror", "en_US_A_ChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_GoodnessMe", "en_US_A_GoodnessMe", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_GreetingsChooseAMirror", "en_US_A_GreetingsChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_HelloThereChooseAMirror", "en_US_A_HelloThereChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_HowDelightful", "en_US_A_HowDelightful", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_MyGoodness", "en_US_A_MyGoodness", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_OhHooray", "en_US_A_OhHooray", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_OhHowExciting", "en_US_A_OhHowExciting", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_OhHowExcitingChooseAMirror", "en_US_A_OhHowExcitingChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_OhMy", "en_US_A_OhMy", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_Superb", "en_US_A_Superb", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_TenTimes", "en_US_A_TenTimes", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_WhyHelloChooseAMirror", "en_US_A_WhyHelloChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_Wonderful", "en_US_A_Wonderful", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_WonderfulChooseAMirror", "en_US_A_WonderfulChooseAMirror", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_en_US_A_WonderfulPickAgain", "en_US_A_WonderfulPickAgain", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_LookingGlassFreeSpinMusic", "LookingGlassFreeSpinMusic", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_LookingGlassMusicEnding", "LookingGlassMusicEnding", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_MirrorsAppearBaseGame", "MirrorsAppearBaseGame", AssetType.Audio ) );
			// The reel drop files are listed in text order (1, 10, 11 and so on), but their array
			// slots are assigned explicitly by number in InitializeAssets, not by this order.
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_1", "REELDROP_1", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_10", "REELDROP_10", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_11", "REELDROP_11", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_12", "REELDROP_12", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_13", "REELDROP_13", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_14", "REELDROP_14", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_15", "REELDROP_15", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_2", "REELDROP_2", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_3", "REELDROP_3", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_4", "REELDROP_4", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_5", "REELDROP_5", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_6", "REELDROP_6", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_7", "REELDROP_7", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_8", "REELDROP_8", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_REELDROP_9", "REELDROP_9", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_ReelSymbolsPoof", "ReelSymbolsPoof", AssetType.Audio ) );
			assetConfig.AddFileToLoad( new AssetData( "SND_MirrorPick", "MirrorPick", AssetType.Audio ) );
			
			// text files
			assetConfig.AddFileToLoad( new AssetData( "AliceEnchantedMirrorCoords", AssetType.Text ) );
			// Names of the two text files used to build cl_AliceEnchantedMirror and
			// ml_AliceEnchantedMirror.
			assetConfig.AddFileToLoad( new AssetData( "AliceEnchantedMirror96", AssetType.Text ) );
			
			// Without this Add none of the files queued above are registered for loading.
			assetConfigs.Add( assetConfig );
		}
		
		/// <summary>
		/// Resolves every queued asset into the public and protected fields; field assignments that
		/// depend on others (the tile maps behind each animation, the exclamation pool) come after
		/// the values they use.
		/// </summary>
		protected override void InitializeAssets() {
			// Base initialization runs before this game's assets are resolved.
			base.InitializeAssets();

            int i;
            // The helper expands a prefix and count into frame names; each card suit turn and flag
            // animation uses 7 frames.
            string[] cardHigherDropFrameNames = AssetMapHelper.CreateStringArrayForAsset("ClubsTurn_", 7);
            string[] cardHigherDisappearFrameNames = AssetMapHelper.CreateStringArrayForAsset("DiamondsTurn_", 7);
			string[] cardLowerDropFrameNames = AssetMapHelper.CreateStringArrayForAsset("HeartsTurn_", 7);
			string[] helpScreenBottom = AssetMapHelper.CreateStringArrayForAsset( "HelpScreenBottom_", 13 );
			string[] cardLowerDisappearFrameNames = AssetMapHelper.CreateStringArrayForAsset("SpadesTurn_", 7);
			string[] dissolveFrameNames = AssetMapHelper.CreateStringArrayForAsset("SymbolDissolve_", 22);
			string[] cardHigherFlagFrameNames = AssetMapHelper.CreateStringArrayForAsset("ClubsFlag_", 7);
			string[] cardLowerFlagFrameNames = AssetMapHelper.CreateStringArrayForAsset("DiamondsFlag_", 7);
			// The 23 mirror frames are read once in forward order and reused reversed below.
			string[] bonusMirrorInFrameNames = AssetMapHelper.CreateStringArrayForAsset("BonusMirror_", 23);


			// For the 23 mirror frames, the reversed copy starts with the last generated name,
			// giving the opposite playback order to bonusMirrorInFrameNames without loading any
			// more frames.
			string[] bonusMirrorOutFrameNames = ReverseStringArray( bonusMirrorInFrameNames );

			string[] cardLowerDropFlagFrameNames = AssetMapHelper.CreateStringArrayForAsset("HeartsFlag_", 7);
			string[] cardLowerDisappearFlagFrameNames = AssetMapHelper.CreateStringArrayForAsset("SpadesFlag_", 7);

			string[] aliceFallingFrameNames = AssetMapHelper.CreateStringArrayForAsset("AliceFalling_", 20);
			string[] glowFrameNames = AssetMapHelper.CreateStringArrayForAsset("Glow_", 14);
			string[] helpScreenTop = AssetMapHelper.CreateStringArrayForAsset( "HelpScreenTop_", 13 );
			// Top help pages 1 to 3 are redirected to page 0's frame name, so those four slots
			// share one texture, and the generated names for pages 1 to 3 are never requested.
			helpScreenTop[ 1 ] = helpScreenTop[ 0 ];
			helpScreenTop[ 2 ] = helpScreenTop[ 0 ];
			helpScreenTop[ 3 ] = helpScreenTop[ 0 ];

			// Each texture is looked up by its atlas name, which need not match the field name;
			// for example pTexture_ReelFrames uses "ReelFrame".
			pTexture_AliceBonusBackground  	= GetPhantomTextureFromJSON( "AliceBonusBackground" );
			pTexture_BonusBackgroundFade   	= GetPhantomTextureFromJSON( "BonusBackgroundFade" );
			pTexture_CaterpillarBackground 	= GetPhantomTextureFromJSON( "CaterpillarBackground" );
			pTexture_CheshireCatBackground 	= GetPhantomTextureFromJSON( "CheshireCatBackground" );
			pTexture_HelpPageButtons       	= GetPhantomTextureFromJSON( "HelpPageButtons" );
			pTexture_AllMirrorWild         	= GetPhantomTextureFromJSON( "AllMirrorWild" );
			pTexture_MadHatterBackground   	= GetPhantomTextureFromJSON( "MadHatterBackground" );
			pTexture_PickAgain             	= GetPhantomTextureFromJSON( "PickAgain" );
			pTexture_PickAgainGrey         	= GetPhantomTextureFromJSON( "PickAgainGrey" );
			pTexture_QueenofHeartsBackground= GetPhantomTextureFromJSON( "QueenofHeartsBackground" );
			pTexture_AllMirrorWildGrey     	= GetPhantomTextureFromJSON( "AllMirrorWildGrey" );
			pTexture_PickAMirror           	= GetPhantomTextureFromJSON( "PickAMirror" );
			pTexture_ReelPlate             	= GetPhantomTextureFromJSON( "ReelPlate" );
			pTexture_ReelFrames            	= GetPhantomTextureFromJSON( "ReelFrame" );
			pTexture_BonusSymbol           	= GetPhantomTextureFromJSON( "BonusSymbol" );

			// Bound of 13 matches both help screen arrays and both name arrays.
			for( i = 0; i < 13; i++ ) {
				pTextures_HelpScreenBottom[ i ] = GetPhantomTextureFromJSON( helpScreenBottom[ i ] );
				pTextures_HelpScreenTop[ i ] = GetPhantomTextureFromJSON( helpScreenTop[ i ] );
			}

			// Suit to slot mapping: Clubs go to HOR, Diamonds to HIR, Hearts to LOR and Spades to
			// LIR.
			pTileMaps_CardsTurn[ (int)Symbol.HOR ] = GetPhantomTileMap( cardHigherDropFrameNames );
			pTileMaps_CardsTurn[ (int)Symbol.HIR ] = GetPhantomTileMap( cardHigherDisappearFrameNames );
			pTileMaps_CardsTurn[ (int)Symbol.LOR ] = GetPhantomTileMap( cardLowerDropFrameNames );
			pTileMaps_CardsTurn[ (int)Symbol.LIR ] = GetPhantomTileMap( cardLowerDisappearFrameNames );
			pTileMap_SymbolDissolve = GetPhantomTileMap( dissolveFrameNames );
			pTileMaps_CardsFlag[ (int)Symbol.HOR ] = GetPhantomTileMap( cardHigherFlagFrameNames );
			// Diamonds flag frames go to the HIR slot, matching the Diamonds turn frames at the
			// same index in pTileMaps_CardsTurn.
			pTileMaps_CardsFlag[ (int)Symbol.HIR ] = GetPhantomTileMap( cardLowerFlagFrameNames );
			// Enter uses the reversed frame list and exit the forward list, so the two play the
			// same frames in opposite order.
			pTileMap_BonusMirrorEnter = GetPhantomTileMap( bonusMirrorOutFrameNames );
			pTileMap_BonusMirrorExit = GetPhantomTileMap( bonusMirrorInFrameNames );
			pTileMaps_CardsFlag[ (int)Symbol.LIR ] = GetPhantomTileMap( cardLowerDisappearFlagFrameNames );
			pTileMaps_CardsFlag[ (int)Symbol.LOR ] = GetPhantomTileMap( cardLowerDropFlagFrameNames );
			pTileMap_AliceFalling = GetPhantomTileMap( aliceFallingFrameNames );
			pTileMap_Glow = GetPhantomTileMap( glowFrameNames );

            // List position is the symbol index used by both main symbol arrays: 13 base symbols
            // (Wild at 0 through Bonus at 12), three mirror pieces at 13 to 15 and eight suit top
            // and bottom halves at 16 to 23, 24 in all.
            string[] mainSymbolNames = new string[]
            {
                "WildSymbol",
                "LogoSymbol",
                "AliceSymbol",
                "QueenSymbol",
                "BirdSymbol",
                "CatSymbol",
                "PotionSymbol",
                "CakeSymbol",
                "SpadeSymbol",
                "HeartSymbol",
                "ClubSymbol",
                "DiamondSymbol",
                "BonusSymbol",


                "MirrorTSymbol",
                "MirrorMSymbol",
                "MirrorBSymbol",

                "SpadeTopSymbol",
                "SpadeBotSymbol",
                "HeartTopSymbol",
                "HeartBotSymbol",
                "ClubTopSymbol",
                "ClubBotSymbol",
                "DiamondTopSymbol",
                "DiamondBotSymbol"
            };


            // Each symbol tile map is built from a one-element name array holding that symbol's
            // name.
            for (i = 0; i < pTileMaps_MainSymbols.Length; i++)
            {
                string[] names = new string[] { mainSymbolNames[i] };
                pTileMaps_MainSymbols[i]
                    = GetPhantomTileMap( names );
            }

           // Wraps each main symbol tile map with its last frame index (frame count minus one) and
           // a rate of 16; this reads pTileMaps_MainSymbols, so it must come after the loop above.
           for (i = 0; i < 24; i++)
           {
               pAnimTileMaps_MainSymbols[i] = new AnimatingTileMap(pTileMaps_MainSymbols[i], pTileMaps_MainSymbols[i],
                   0, 0, pTileMaps_MainSymbols[i].GetNumFrames() - 1, 16);
           }


            // These 13 "A" names follow the same order as the first 13 main symbols, so index 12
            // is the bonus symbol in every symbol array.
            string[] mainCascadeSymbolNames = new string[]
            {
                "WildASymbol",
                "LogoASymbol",
                "AliceASymbol",
                "QueenASymbol",
                "BirdASymbol",
                "CatASymbol",
                "PotionASymbol",
                "CakeASymbol",
                "SpadeASymbol",
                "HeartASymbol",
                "ClubASymbol",
                "DiamondASymbol",
                "BonusASymbol"
            };

            // The "B" list keeps the same 13-symbol order as the "A" list.
            string[] freeCascadeSymbolNames = new string[]
            {
                "WildBSymbol",
                "LogoBSymbol",
                "AliceBSymbol",
                "QueenBSymbol",
                "BirdBSymbol",
                "CatBSymbol",
                "PotionBSymbol",
                "CakeBSymbol",
                "SpadeBSymbol",
                "HeartBSymbol",
                "ClubBSymbol",
                "DiamondBSymbol",
                "BonusBSymbol"
            };


            // Fills only indexes 0 to 12 of the 24-slot array.
            for (i = 0; i < mainCascadeSymbolNames.Length; i++)
            {
                string[] names = new string[] { mainCascadeSymbolNames[i] };
                pTileMaps_MainCascadeSymbols[i]
                    = GetPhantomTileMap(names);
            }

            // The hard-coded 13 equals the cascade name count; if that list grows, this bound must
            // grow with it or the new tile maps get no animation.
            for (i = 0; i < 13; i++)
            {
                pAnimTileMaps_MainCascadeSymbols[i] = new AnimatingTileMap(pTileMaps_MainCascadeSymbols[i],
                    pTileMaps_MainCascadeSymbols[i], 0, 0, pTileMaps_MainCascadeSymbols[i].GetNumFrames() - 1, 16);
            }


            for (i = 0; i < freeCascadeSymbolNames.Length; i++)
            {
                string[] names = new string[] { freeCascadeSymbolNames[i] };
                pTileMaps_FreeCascadeSymbols[i] = GetPhantomTileMap(names);
            }

            // Same hard-coded bound of 13 as the main cascade loop, tied to
            // freeCascadeSymbolNames' length.
            for (i = 0; i < 13; i++)
            {
                pAnimTileMaps_FreeCascadeSymbols[i] = new AnimatingTileMap(pTileMaps_FreeCascadeSymbols[i],
                    pTileMaps_FreeCascadeSymbols[i], 0, 0, pTileMaps_FreeCascadeSymbols[i].GetNumFrames() - 1, 16);
            }

			// These four animations use the longer constructor; they differ only in their trailing
			// arguments. Dissolve ends with 0, 0, exit and glow pass their last frame index, and
			// only the enter animation passes true, 1000.0f and 13.
			pAnim_SymbolDissolve = new AnimatingTileMap( pTileMap_SymbolDissolve, pTileMap_SymbolDissolve, 0, 0, pTileMap_SymbolDissolve.GetNumFrames() - 1, 16.0f, false, 0.0f, 0, 0 );
			// Exit animation plays the forward mirror frame list.
			pAnim_BonusMirrorExit = new AnimatingTileMap( pTileMap_BonusMirrorExit, pTileMap_BonusMirrorExit, 0, 0, pTileMap_BonusMirrorExit.GetNumFrames() - 1, 16.0f, false, 0.0f, pTileMap_BonusMirrorExit.GetNumFrames() - 1, 0 );
			pAnim_BonusMirrorEnter = new AnimatingTileMap( pTileMap_BonusMirrorEnter, pTileMap_BonusMirrorEnter, 0, 0, pTileMap_BonusMirrorEnter.GetNumFrames() - 1, 16.0f, true, 1000.0f, pTileMap_BonusMirrorEnter.GetNumFrames() - 1, 13 );
			pAnim_MirrorPickGlow = new AnimatingTileMap( pTileMap_Glow, pTileMap_Glow, 0, 0, pTileMap_Glow.GetNumFrames() - 1, 16.0f, false, 0.0f, pTileMap_Glow.GetNumFrames() - 1, 0 );
			// Alice falling uses the same short constructor form as the symbol animations.
			pAnim_AliceFalling = new AnimatingTileMap( pTileMap_AliceFalling, pTileMap_AliceFalling, 0, 0, pTileMap_AliceFalling.GetNumFrames() - 1 , 16);

			// Name matches the WrappedAssetData registered in InitAssetConfigs.
			pAEComp_FloatingFurnitureAECompData = GetAeComposition( "FloatingFurnitureAECompData" );
			// All four fonts come from the single "Font1" JSON and differ only by the glyph name
			// prefix passed here.
			pFont_FSFont = GetPhantomFont( "Font1", "FSFont_" );
			pFont_GMirrorFont = GetPhantomFont( "Font1", "GMirrorFont_" );
			pFont_MeterFont = GetPhantomFont( "Font1", "MeterFont_" );
			pFont_MirrorFont = GetPhantomFont( "Font1", "MirrorFont_" );

			// sounds
			pSamples_ReelDrops[ 0 ] = GetPhantomSample("SND_REELDROP_1", true);
			// Each slot holds the file numbered one higher, so index 9 holds REELDROP_10, whatever
			// the order in the load list.
			pSamples_ReelDrops[ 1 ] = GetPhantomSample("SND_REELDROP_2", true);
			pSamples_ReelDrops[ 2 ] = GetPhantomSample("SND_REELDROP_3", true);
			pSamples_ReelDrops[ 3 ] = GetPhantomSample("SND_REELDROP_4", true);
			pSamples_ReelDrops[ 4 ] = GetPhantomSample("SND_REELDROP_5", true);
			pSamples_ReelDrops[ 5 ] = GetPhantomSample("SND_REELDROP_6", true);
			pSamples_ReelDrops[ 6 ] = GetPhantomSample("SND_REELDROP_7", true);
			pSamples_ReelDrops[ 7 ] = GetPhantomSample("SND_REELDROP_8", true);
			pSamples_ReelDrops[ 8 ] = GetPhantomSample("SND_REELDROP_9", true);
			pSamples_ReelDrops[ 9 ] = GetPhantomSample("SND_REELDROP_10", true);
			pSamples_ReelDrops[ 10 ] = GetPhantomSample("SND_REELDROP_11", true);
			pSamples_ReelDrops[ 11 ] = GetPhantomSample("SND_REELDROP_12", true);
			pSamples_ReelDrops[ 12 ] = GetPhantomSample("SND_REELDROP_13", true);
			pSamples_ReelDrops[ 13 ] = GetPhantomSample("SND_REELDROP_14", true);
			pSamples_ReelDrops[ 14 ] = GetPhantomSample("SND_REELDROP_15", true);
			pSample_ReelSymbolsPoof = GetPhantomSample("SND_ReelSymbolsPoof", true);
			pSample_CascadeFallOffReel3 = GetPhantomSample("SND_CascadeFallOffReel3", true);
			pSample_MirrorsAppearBaseGame = GetPhantomSample("SND_MirrorsAppearBaseGame", true);
			pSample_EnchantedMirrorsAppear = GetPhantomSample("SND_EnchantedMirrorsAppear", true);
			pSample_en_US_A_ChooseAMirror = GetPhantomSample("SND_en_US_A_ChooseAMirror", true);
			pSample_MirrorPick = GetPhantomSample("SND_MirrorPick", true);
			// These five welcome lines are loaded only into the pool array, with no separate
			// fields.
			pSamples_WelcomeChooseAMirror[ 0 ] = GetPhantomSample("SND_en_US_A_GreetingsChooseAMirror", true);
			pSamples_WelcomeChooseAMirror[ 1 ] = GetPhantomSample("SND_en_US_A_HelloThereChooseAMirror", true);
			pSamples_WelcomeChooseAMirror[ 2 ] = GetPhantomSample("SND_en_US_A_WhyHelloChooseAMirror", true);
			pSamples_WelcomeChooseAMirror[ 3 ] = GetPhantomSample("SND_en_US_A_WonderfulChooseAMirror", true);
			pSamples_WelcomeChooseAMirror[ 4 ] = GetPhantomSample("SND_en_US_A_OhHowExcitingChooseAMirror", true);
			pSample_en_US_A_WonderfulPickAgain = GetPhantomSample("SND_en_US_A_WonderfulPickAgain", true);
			pSample_en_US_A_TenTimes = GetPhantomSample("SND_en_US_A_TenTimes", true);
			pSample_LookingGlassFreeSpinMusic = GetPhantomSample("SND_LookingGlassFreeSpinMusic", true);
			pSample_LookingGlassMusicEnding = GetPhantomSample("SND_LookingGlassMusicEnding", true);
			pSample_en_US_A_Brilliant = GetPhantomSample("SND_en_US_A_Brilliant", true);
			pSample_en_US_A_GoodnessMe = GetPhantomSample("SND_en_US_A_GoodnessMe", true);
			pSample_en_US_A_HowDelightful = GetPhantomSample("SND_en_US_A_HowDelightful", true);
			pSample_en_US_A_MyGoodness = GetPhantomSample("SND_en_US_A_MyGoodness", true);
			pSample_en_US_A_OhHowExciting = GetPhantomSample("SND_en_US_A_OhHowExciting", true);
			pSample_en_US_A_OhMy = GetPhantomSample("SND_en_US_A_OhMy", true);
			pSample_en_US_A_Superb = GetPhantomSample("SND_en_US_A_Superb", true);
			pSample_en_US_A_Wonderful = GetPhantomSample("SND_en_US_A_Wonderful", true);
			// The pool stores references to samples already loaded on the lines above; moving
			// these assignments before those loads would leave the pool filled with nulls.
			pSamples_Exclamations[ 0 ] = pSample_en_US_A_Brilliant;
			pSamples_Exclamations[ 1 ] = pSample_en_US_A_GoodnessMe;
			pSamples_Exclamations[ 2 ] = pSample_en_US_A_HowDelightful;
			pSamples_Exclamations[ 3 ] = pSample_en_US_A_MyGoodness;
			pSamples_Exclamations[ 4 ] = pSample_en_US_A_OhHowExciting;
			pSamples_Exclamations[ 5 ] = pSample_en_US_A_OhMy;
			pSamples_Exclamations[ 6 ] = pSample_en_US_A_Superb;
			pSamples_Exclamations[ 7 ] = pSample_en_US_A_Wonderful;
			// OhHooray is loaded into its own field but is not part of the exclamation pool.
			pSample_en_US_A_OhHooray = GetPhantomSample("SND_en_US_A_OhHooray", true);

			// configs
			cl_AliceEnchantedMirror = GetCoordLoader( "AliceEnchantedMirrorCoords" );
			// Must be requested with the same name registered as a text file in InitAssetConfigs.
			ml_AliceEnchantedMirror = GetMathLoader( "AliceEnchantedMirror96", false, false );
		}

        /// <summary>
        /// Returns a new array in reverse order and leaves the input unchanged; an empty input
        /// gives an empty result.
        /// </summary>
        private string[] ReverseStringArray(string[] stringsIn)
        {
            string[] stringsOut = new string[stringsIn.Length];
            for (int i = 0; i < stringsIn.Length; i++)
            {
                // With 23 names, out[0] takes in[22] and out[22] takes in[0].
                stringsOut[i] = stringsIn[stringsIn.Length - 1 - i];
            }
            return stringsOut;
        }

		/// <summary>
		/// Picks a reel drop sample using the next index from rworReelDropSounds; the array is
		/// filled only in InitializeAssets, so calls before that return null.
		/// </summary>
		public PhantomSample GetNextReelDropSound()  {
			return pSamples_ReelDrops[ rworReelDropSounds.GetNextIndex() ];
		}

		/// <summary>
		/// Picks one of the five welcome lines by the next index from rworWelcomeChooseAMirror.
		/// </summary>
		public PhantomSample GetNextWelcomeChooseAMirrorSound() {
			return pSamples_WelcomeChooseAMirror[ rworWelcomeChooseAMirror.GetNextIndex() ];
		}

		/// <summary>
		/// Picks one of the eight exclamations by the next index from rworExclamations; the entries
		/// point to the same objects as the individual exclamation fields.
		/// </summary>
		public PhantomSample GetNextExclamationSound() {
			return pSamples_Exclamations[ rworExclamations.GetNextIndex() ];
		}
	}
}
