/*
 * Declares and loads every asset the ZeusIHD game uses. InitAssetConfigs registers the bundle
 * contents, and InitializeAssets then fetches them into public fields in this order: math,
 * coordinates, compositions, symbols, sounds, fonts and textures. The two name arrays are shared
 * state. They are passed whole to the config and then read back by fixed index, so each position
 * must match the AE_ and SND_ constants in ZeusIHDSlotEnums. Symbol arrays are sized and indexed
 * by the SYMBOL_ constants, and empty slots are left null.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.ZeusIHD
{
	/// <summary>
	/// ZeusIHD asset map.
	/// </summary>
	public class ZeusIHDAssetMap : AssetMap
	{
		private const string COORDS_FILENAME = "Zeus_Coords";
		private const string MATH_FILENAME = "ZeusIHD96";
		private const string PAYLINE_FILENAME = "PaylineConfiguration_40_Lines_GPlus_5x3_ZeusI";

		public PhantomTexture[] pTexture_InfoTexts;
		public CoordLoader pCoords;
		public MathLoader pMaths;

		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;

		public AnimatingAEComposition[] ae_SymbolsMain;
		public AnimatingAEComposition[] ae_SymbolsFree;
		
		public AnimatingAEComposition ae_BGReelPlate;
		public AnimatingAEComposition ae_FSReelPlate;
		public AnimatingAEComposition ae_BonusHit;
		public AnimatingAEComposition ae_FSBonusHit;
		public AnimatingAEComposition ae_BonusCreditsWon;
		public AnimatingAEComposition[] ae_HelpScreens;
		public AnimatingAEComposition ae_ZeusClump;
		public AnimatingAEComposition ae_10_FSTransition;
		public AnimatingAEComposition ae_25_FSTransition;
		public AnimatingAEComposition ae_100_FSTransition;
		public AnimatingAEComposition ae_Lighting;
		public AnimatingAEComposition ae_PressToStart;

		public AnimatingAEComposition ae_ZeusOverlay;
		public AnimatingAEComposition ae_ZeusUnderlay;

		public AnimatingAEComposition ae_ReelMask;
		
		public PhantomFont pFont_BigWinFont;

		/// <summary>
		/// Position in this array is the lookup key used by LoadAEComps and by the AE_ constants;
		/// reordering or inserting names shifts every later lookup.
		/// </summary>
		private string[] sAECompFilenames = new string[]{ "PLT_BG_AECompData", "PLT_FS_AECompData", "SYM_FS_Bonus_AECompData", "SYM_Wild_AECompData", "SYM_FS_BonusHit_AECompData", "CEL_XX_AECompData", "PLT_PAY1_AECompData", "PLT_PAY2_AECompData", "PLT_PAY3_AECompData", "SYM_ZeusClump_AECompData", "SYM_Bonus_AECompData", "SYM_BonusHit_AECompData", "CEL_10FS_AECompData", "CEL_25FS_AECompData", "CEL_100FS_AECompData", "CEL_LIGHTING_AECompData", "CEL_PressToStart_AECompData", "SYM_Zeus_Overlay_AECompData", "SYM_Zeus_Underlay_AECompData", "PLT_ReelMask_AECompData" };
		/// <summary>
		/// Position is the lookup key for LoadSamples and the SND_ constants. For example, index 13
		/// is read into pSample_Clump and equals SND_ZEUS_CLUMP.
		/// </summary>
		private string[] sSampleFilenames = new string[]{ "Z_GameIntro", "trig1", "trig2", "trig3", "trig4", "trig5", "THUNDER_01", "zeusmusicintro_INTRO", "zeusmusicintro_LOOP", "zeusfreespinmusic_INTRO", "zeusfreespinmusic_LOOP", "BonusTally", "wildanimation", "zeussymbol2" };

		/// <summary>
		/// These default instances are replaced when LoadSamples runs.
		/// </summary>
		public PhantomSample pSample_Intro = new PhantomSample();
		/// <summary>
		/// Filled with five entries, taken from name indices 1 to 5, which match
		/// SND_BONUS_HIT_REEL_1 to SND_BONUS_HIT_REEL_5.
		/// </summary>
		public PhantomSample[] pSample_BonusHits = new PhantomSample[5];
		public PhantomSample pSample_Clump = new PhantomSample();
		public PhantomSample pSample_Thunder = new PhantomSample();
		public PhantomSample pSample_FS_Intro_Intro = new PhantomSample();
		public PhantomSample pSample_FS_Intro_Loop = new PhantomSample();
		public PhantomSample pSample_FS_Intro = new PhantomSample();
		public PhantomSample pSample_FS_Loop = new PhantomSample();
		public PhantomSample pSample_BonusTally = new PhantomSample();
		public PhantomSample pSample_WildAnimation = new PhantomSample();

		public ZeusIHDAssetMap( Atlas atlas )
				: base( atlas )
		{
		}

		protected override void InitAssetConfigs()
		{
			AssetConfig gameConfig = new AssetConfig("ZeusIHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(gameConfig, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(gameConfig, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(gameConfig, "Fonts", 1);
			// Registers every composition name at the current view size, so all twenty are loaded
			// even though LoadAEComps reads them selectively.
			gameConfig.AddAECompositionToAssetConfig(sAECompFilenames, viewWidth, viewHeight);
			gameConfig.AddSoundsToAssetConfig(sSampleFilenames);
			// The three text files registered here are read back under the same names by
			// GetMathLoader, GetCoordLoader and GetPaylineConfigData.
			gameConfig.AddFileToLoad(new AssetData(COORDS_FILENAME, AssetType.Text));
			gameConfig.AddFileToLoad(new AssetData(MATH_FILENAME, AssetType.Text));
			gameConfig.AddFileToLoad(new AssetData(PAYLINE_FILENAME, AssetType.Text));

			assetConfigs.Add(gameConfig);
		}

		protected override void InitializeAssets()
		{
			// Math and coordinates are fetched before any composition, symbol or sound.
			this.pMaths = this.GetMathLoader( MATH_FILENAME, false, false );

			this.pCoords = this.GetCoordLoader(COORDS_FILENAME);
			LoadAEComps();
			LoadSymbols();
			LoadSamples();
			LoadTextures();
		}		

		/// <summary>
		/// Returns the raw payline text unparsed; the caller is left to interpret it.
		/// </summary>
		public string GetPaylineConfigData()
		{
			return GetTextAssetData( PAYLINE_FILENAME );
		}

		private void LoadAEComps()
		{
			ae_BGReelPlate = GetAeComposition(sAECompFilenames[0]);
			ae_FSReelPlate = GetAeComposition(sAECompFilenames[1]);

			// 0x0B is 11, equal to SYMBOL_COUNT, so the array is indexed by symbol id. In main
			// play only slot 0, the wild from name 3, and slot 10, the bonus from name 2, are
			// filled; the rest stay null.
			ae_SymbolsMain = new AnimatingAEComposition[ 0x0B ];
			ae_SymbolsMain[ 0 ] = GetAeComposition(sAECompFilenames[3]);
			ae_SymbolsMain[ 10 ] = GetAeComposition(sAECompFilenames[2]);
			// In free spins only slot 10 gets a composition, taken from name 10.
			ae_SymbolsFree = new AnimatingAEComposition[ 0x0B ];
			ae_SymbolsFree[ 10 ] = GetAeComposition( sAECompFilenames[ 10 ] );

			ae_BonusHit = GetAeComposition(sAECompFilenames[4]);
			ae_FSBonusHit = GetAeComposition(sAECompFilenames[11]);
			ae_BonusCreditsWon = GetAeComposition(sAECompFilenames[5]);
			ae_ZeusClump = GetAeComposition(sAECompFilenames[9]);
			ae_Lighting = GetAeComposition(sAECompFilenames[15]);

			ae_PressToStart = GetAeComposition( sAECompFilenames[ 16 ] );
			// Set to loop, so the prompt repeats until something else replaces it.
			ae_PressToStart.SetLoopFlag( true );

			ae_10_FSTransition = GetAeComposition( sAECompFilenames[ 12 ] );
			ae_25_FSTransition = GetAeComposition( sAECompFilenames[ 13 ] );
			ae_100_FSTransition = GetAeComposition( sAECompFilenames[ 14 ] );

			// Names 6, 7 and 8 become help screens 0, 1 and 2 in that order.
			int[] helpScreenIndices = new int[] { 6, 7, 8 };
			this.ae_HelpScreens = new AnimatingAEComposition[ helpScreenIndices.Length ];
			for( int i = 0; i < helpScreenIndices.Length; ++i )
			{
				int sourceIndex = helpScreenIndices[ i ];
				this.ae_HelpScreens[ i ] = GetAeComposition( sAECompFilenames[ sourceIndex ] );
			}

			this.ae_ZeusUnderlay = GetAeComposition( sAECompFilenames[ 18 ] );
			this.ae_ZeusOverlay = GetAeComposition( sAECompFilenames[ 17 ] );
			this.ae_ReelMask = GetAeComposition( sAECompFilenames[ 19 ] );
		}

		private void LoadSymbols()
		{
			// Indexed by symbol id, so the length must be SYMBOL_COUNT (11) or the loop below goes
			// out of range. An empty entry means that symbol has no main-game tilemap.
			string[] mainTileJsonNames = new string[] {
															string.Empty, // Wild
															string.Empty, // Zeus
															"SYM_BG_M1", // Pegasus
															"SYM_BG_M2", // Boat
															"SYM_BG_M3", // Helmet
															"SYM_BG_L1", // Harp
															"SYM_BG_L2", // Vase
															"SYM_BG_L3", // Gold Coin
															"SYM_BG_L4", // Silver Coin
															"SYM_BG_L5", // Wreath
															string.Empty, // Bonus
														};

			// Same layout as the main list. Here only the bonus symbol, index 10, has no tilemap.
			string[] freeTileJsonNames = new string[] { 
															"SYM_FS_Wild", // Wild
															"SYM_FS_Zeus", // Zeus
															"SYM_FS_M1", // Pegasus
															"SYM_FS_M2", // Boat
															"SYM_FS_M3", // Helmet
															"SYM_FS_L1", // Harp
															"SYM_FS_L2", // Vase
															"SYM_FS_L3", // Gold Coin
															"SYM_FS_L4", // Silver Coin
															"SYM_FS_L5", // Wreath
															string.Empty, // Bonus
														};

			pAnimTilemap_Main = new AnimatingTileMap[ ZeusIHDSlotEnums.SYMBOL_COUNT ];
			pAnimTilemap_Free = new AnimatingTileMap[ ZeusIHDSlotEnums.SYMBOL_COUNT ];
			for( int symbolIndex = 0; symbolIndex < ZeusIHDSlotEnums.SYMBOL_COUNT; ++symbolIndex )
			{
				{
					// Empty names are skipped and leave a null slot rather than attempting a
					// lookup.
					if( mainTileJsonNames[ symbolIndex ] != string.Empty )
					{
						string[] jsonFilename = new string[] { mainTileJsonNames[ symbolIndex ] };
						PhantomTileMap tileMap = GetPhantomTileMap( jsonFilename );
						pAnimTilemap_Main[ symbolIndex ] = new AnimatingTileMap( tileMap, null, 0, 0, 0, 0, false, 0, 0, 0 );
					}
					else
					{
						pAnimTilemap_Main[ symbolIndex ] = null;
					}

					if( freeTileJsonNames[ symbolIndex ] != string.Empty )
					{
						string[] jsonFilename = new string[] { freeTileJsonNames[ symbolIndex ] };
						PhantomTileMap tileMap = GetPhantomTileMap( jsonFilename );
						pAnimTilemap_Free[ symbolIndex ] = new AnimatingTileMap( tileMap, null, 0, 0, 0, 0, false, 0, 0, 0 );
					}
					else
					{
						pAnimTilemap_Free[ symbolIndex ] = null;
					}
				}
			}
		}

		private void LoadSamples()
		{
			pSample_Intro = GetPhantomSample( sSampleFilenames[ 0 ], true );
			// The clump sound is the last name, index 13, even though it is assigned second.
			pSample_Clump = GetPhantomSample( sSampleFilenames[ 13 ], true );
			pSample_Thunder = GetPhantomSample( sSampleFilenames[ 6 ], true );
			pSample_FS_Intro_Intro = GetPhantomSample( sSampleFilenames[ 7 ], true );
			pSample_FS_Intro_Loop = GetPhantomSample( sSampleFilenames[ 8 ], true );
			pSample_FS_Intro = GetPhantomSample( sSampleFilenames[ 9 ], true );
			pSample_FS_Loop = GetPhantomSample( sSampleFilenames[ 10 ], true );
			pSample_BonusTally = GetPhantomSample( sSampleFilenames[ 11 ], true );
			pSample_WildAnimation = GetPhantomSample( sSampleFilenames[ 12 ], true );

			// Maps name index i to BonusHits slot i − 1. For example, "trig3" at index 3 lands in
			// slot 2.
			int[] sampleRelativeIndices = new int[] { 1, 2, 3, 4, 5 };
			for( int i = 0; i < sampleRelativeIndices.Length; ++i )
			{
				int sourceIndex = sampleRelativeIndices[ i ];
				pSample_BonusHits[ i ] = GetPhantomSample( sSampleFilenames[ sourceIndex ], true );
			}
		}

		private void LoadTextures()
		{
			this.pFont_BigWinFont = GetPhantomFont( "Fonts1", "BigWinFont_" );

			// Four info texts in a fixed order: Zeus, 100 free spins, wild, bonus. Users of the
			// array rely on this order.
			pTexture_InfoTexts = new PhantomTexture[ 4 ];
			pTexture_InfoTexts[ 0 ] = GetPhantomTextureFromJSON( "Info_Text_Zeus" );
			pTexture_InfoTexts[ 1 ] = GetPhantomTextureFromJSON( "Info_Text_100FreeSpins" );
			pTexture_InfoTexts[ 2 ] = GetPhantomTextureFromJSON( "Info_Text_Wild" );
			pTexture_InfoTexts[ 3 ] = GetPhantomTextureFromJSON( "Info_Text_Bonus" );
		}
	}
}
