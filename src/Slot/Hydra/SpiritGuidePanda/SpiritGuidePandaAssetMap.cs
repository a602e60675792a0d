/*
 * Sets up every asset the Spirit Guide Panda slot game needs, in two steps. InitAssetConfigs lists
 * every file in a single bundle config: sprite atlases, After Effects compositions, particle
 * systems, a font, text configs and audio clips. InitializeAssets then looks those entries up by
 * the same names and stores them in the public fields that the rest of the game reads, so any name
 * added to one method must also be added to the other. The symbol-indexed arrays all use one
 * 17-slot order: wild, four oversized pieces, A through J, scatter, bonus. GetWildAnimationSprite
 * builds a fresh wild-hit animation from cloned data on each call.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpiritGuidePanda
{
	using UnityEngine;

	public class SpiritGuidePandaAssetMap : AssetMap
	{
		public PhantomTexture pTexture_BonusReels;
		public PhantomTexture pTexture_FSMultiplier;
		public PhantomTexture pTexture_Play50Lines;
		/// <summary>
		/// Filled by InitializeAssets with four textures in the order 1x, 2x, 3x, 5x. A 5x
		/// multiplier is therefore at index 3, so an index cannot be computed as the multiplier
		/// minus one for every value.
		/// </summary>
		public PhantomTexture[] pTextures_MultiplierTexes;
		/// <summary>
		/// Both arrays have 17 slots, one per entry in the symbol name list in InitializeAssets.
		/// Only the main array is filled there, by a loop over that list. A longer name list
		/// without a larger array would throw IndexOutOfRangeException.
		/// </summary>
		public PhantomTileMap[] pTilemaps_MainStaticSymbols = new PhantomTileMap[17];
		public PhantomTileMap[] pTilemaps_FreeStaticSymbols = new PhantomTileMap[17];
		/// <summary>
		/// Built in InitializeAssets as 17 entries. Each entry wraps the static tile map at the
		/// same index of pTilemaps_MainStaticSymbols.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemaps_Main;
		public AnimatingTileMap[] pAnimTilemaps_Free;
		public TextAsset tAsset_PConfig;


		public NewPhantomParticleSystem pPart_FGBackground;
		public NewPhantomParticleSystem pPart_FireWorkBurst;
		public NewPhantomParticleSystem pPart_FireWorkBurstLeft;
		public NewPhantomParticleSystem pPart_FireWorkBurstLeftFourTall;
		public NewPhantomParticleSystem pPart_FireWorkBurstRight;
		public NewPhantomParticleSystem pPart_FireWorkBurstRightFourTall;
		public NewPhantomParticleSystem pPart_FireWorkFlash;
		public NewPhantomParticleSystem pPart_SparklesFG;
		public NewPhantomParticleSystem pPart_FreeSpinsCelebration;

		public AnimatingAEComposition ae_BigWinIntro_Comp1;
		public AnimatingAEComposition ae_BigWinOutro_Comp1;
		public AnimatingAEComposition ae_BlueWin_Comp1;
		public AnimatingAEComposition ae_FireWorkHit_Comp1;
		public AnimatingAEComposition ae_GreenWinWin_Comp1;
		public AnimatingAEComposition ae_HelpPage01_HelpPage01;
		public AnimatingAEComposition ae_HelpPage02_HelpPage02;
		public AnimatingAEComposition ae_HelpPage03_HelpPage03;
		public AnimatingAEComposition ae_HelpPage04_HelpPage04;
		public AnimatingAEComposition ae_HelpPage05_HelpPage05;
		public AnimatingAEComposition ae_HelpPage06_HelpPage06;
		/// <summary>
		/// Holds the six help-page compositions in page order 01 to 06. It is built from the
		/// individual help-page fields after they are loaded.
		/// </summary>
		public AnimatingAEComposition[] ae_PaychartPages;
		public AnimatingAEComposition ae_PickemBackground;
		public AnimatingAEComposition ae_PurpleWin_Comp1;
		public AnimatingAEComposition ae_RedWin_Comp1;
		public AnimatingAEComposition ae_ReelBoader_ReelBoarder;
		public AnimatingAEComposition ae_ReelPlatesBackground_BGAndReelPlates;
		public AnimatingAEComposition ae_ReelPlatesBackground_BGAndReelPlates2;
		public AnimatingAEComposition ae_ScatterGlow_Comp1;
		public AnimatingAEComposition ae_TallyFrame_Comp1;
		public AnimatingAEComposition ae_Transition_Comp1;
		public AnimatingAEComposition ae_RetriggerIntro;
		public AnimatingAEComposition ae_RetriggerOutro;
		public AnimatingAEComposition ae_PreCog;
		// single out the HIT composition for each symbol
		public AnimatingAEComposition[] ae_SymbolHit = new AnimatingAEComposition[17];
		/// <summary>
		/// InitializeAssets replaces this four-slot initializer with a new array ordered red, blue,
		/// purple, green.
		/// </summary>
		public AnimatingAEComposition[] ae_AllPickemOutros = new AnimatingAEComposition[4];

		/// <summary>
		/// Composition data names indexed like the symbol arrays. Slots 0–4 (wild and oversized)
		/// and slot 16 (bonus) all name FireWorkHit, slots 5–14 name the letter symbols, and slot
		/// 15 names ScatterHit. InitAssetConfigs registers only slots 4 to 15 so that FireWorkHit
		/// is added once, while InitializeAssets reads all 17 slots.
		/// </summary>
		public string[] string_AENames = new string[]{"FireWorkHit_Comp1_AECompData",
		"FireWorkHit_Comp1_AECompData",
		"FireWorkHit_Comp1_AECompData",
		"FireWorkHit_Comp1_AECompData",
		"FireWorkHit_Comp1_AECompData",
		"SymbolA_SymbolA_AECompData",
		"SymbolB_SymbolB_AECompData",
		"SymbolC_SymbolC_AECompData",
		"SymbolD_SymbolD_AECompData",
		"SymbolE_SymbolE_AECompData",
		"SymbolF_SymbolF_AECompData",
		"SymbolG_SymbolG_AECompData",
		"SymbolH_SymbolH_AECompData",
		"SymbolI_SymbolI_AECompData",
		"SymbolJ_SymbolJ_AECompData",
		"ScatterHit_Comp1_AECompData",
		"FireWorkHit_Comp1_AECompData"
		};

		public MathLoader mathLoader_SpiritGuidePanda;
		public CoordLoader coords_SpiritGuidePanda;
		
		/// <summary>
		/// Five pay sounds, with index 0 holding 2014ModernClassic_CR_1 and index 4 holding CR_5.
		/// </summary>
		public PhantomSample[] pSamples_Pays;
		public PhantomSample pSample_Set3_AlarmBell;
		public PhantomSample pSample_Set3_ReelStop_1;
		public PhantomSample pSample_Set3_ReelStop_2;
		public PhantomSample pSample_Set3_ReelStop_3;
		public PhantomSample pSample_Set3_ReelStop_4;
		public PhantomSample pSample_Set3_ReelStop_5;
		/// <summary>
		/// The five reel-stop samples in reel order, 1 through 5. The same objects are also held in
		/// the numbered single fields.
		/// </summary>
		public PhantomSample[] pSamples_ReelStops;
		public PhantomSample pSample_SGP_BigWin;
		public PhantomSample pSample_SGP_FG_Retrigger;
		public PhantomSample pSample_SGP_FG_TouchTransToFGLoop;
		public PhantomSample pSample_SGP_FG_TransOut;
		public PhantomSample pSample_SGP_FG_TransToWaitLoop;
		public PhantomSample pSample_SGP_FG_WaitLoop;
		public PhantomSample pSample_SGP_FG_WildExpand;
		public PhantomSample pSample_SGP_PreCog;
		public PhantomSample pSample_SGW_BG_Ant1;
		public PhantomSample pSample_SGW_BG_Ant2_Hit;
		public PhantomSample pSample_SGW_BG_Ant2_Miss;
		public PhantomSample pSample_SGW_BG_Ant3;
		public PhantomSample pSample_SGW_BG_StackedWild;
		public PhantomSample pSample_SGW_BG_WildExpand;
		public PhantomSample pSample_SGW_FG_Ant1;
		public PhantomSample pSample_SGW_FG_Ant2;
		public PhantomSample pSample_SGW_FG_Ant3;
		public PhantomSample pSample_SGW_FG_CreditStop;
		public PhantomSample pSample_SGW_FG_CreditSync;
		public PhantomSample pSample_SGW_FG_Loop;

		public SpiritGuidePandaAssetMap( Atlas atlas ) : base( atlas )
		{
		}

		#region DataLoad
		// define all of the asset files once
		protected override void InitAssetConfigs()
		{
			// Adds this game's config after whatever the base class sets up. Nothing below depends
			// on the base entries.
			base.InitAssetConfigs();

			int i;

			// These dimensions go to every AE composition entry. Particle system entries are
			// registered without dimensions.
			int assetWidth = 2048;
			int assetHeight = 1152;

			AssetConfig config_Main = new AssetConfig( "SpiritGuidePanda.unity3d" );

			// Registers the atlases NonAlpha1, NonAlpha2 and NonAlpha3. Raising the upper bound
			// needs a matching atlas in the bundle.
			for( i = 1; i <= 3; i++ )
			{
				config_Main.AddFileToLoad( new JsonAssetData( "NonAlpha" + i.ToString() ) );
			}

			// This loop runs exactly once and registers only Alpha1.
			for( i = 1; i <= 1; i++ )
			{
				config_Main.AddFileToLoad( new JsonAssetData( "Alpha" + i.ToString() ) );
			}

			// For each composition, the load name and the key are the same string.
			// InitializeAssets later passes that same string to GetAeComposition.
			config_Main.AddFileToLoad( new WrappedAssetData( "BigWinIntro_Comp1_AECompData", "BigWinIntro_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "BigWinOutro_Comp1_AECompData", "BigWinOutro_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "BlueWin_Comp1_AECompData", "BlueWin_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FreeSpinsCelebration_FreeSpinsCelebrate_AECompData", "FreeSpinsCelebration_FreeSpinsCelebrate_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "GreenWinWin_Comp1_AECompData", "GreenWinWin_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage01_HelpPage01_AECompData", "HelpPage01_HelpPage01_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage02_HelpPage02_AECompData", "HelpPage02_HelpPage02_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage03_HelpPage03_AECompData", "HelpPage03_HelpPage03_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage04_HelpPage04_AECompData", "HelpPage04_HelpPage04_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage05_HelpPage05_AECompData", "HelpPage05_HelpPage05_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "HelpPage06_HelpPage06_AECompData", "HelpPage06_HelpPage06_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			// The Background composition is read back into ae_PickemBackground, not into a field
			// named after it.
			config_Main.AddFileToLoad( new WrappedAssetData( "Background_Background_AECompData", "Background_Background_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			// The PlusFive intro and outro are the data behind ae_RetriggerIntro and
			// ae_RetriggerOutro.
			config_Main.AddFileToLoad( new WrappedAssetData( "PlusFiveIntro_Comp1_AECompData", "PlusFiveIntro_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "PlusFiveOutro_Comp1_AECompData", "PlusFiveOutro_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "PurpleWin_Comp1_AECompData", "PurpleWin_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "RedWin_Comp1_AECompData", "RedWin_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "ReelBoader_ReelBoarder_AECompData", "ReelBoader_ReelBoarder_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "ReelPlates_ReelPlates_AECompData", "ReelPlates_ReelPlates_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "ScatterGlow_Comp1_AECompData", "ScatterGlow_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "TallyFrame_Comp1_AECompData", "TallyFrame_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "Transition_Comp1_AECompData", "Transition_Comp1_AECompData", typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			
			// Starts at 4 and stops before the last index to skip the repeated FireWorkHit names.
			// With 17 names, i runs from 4 to 15 and registers 12 files: FireWorkHit once, SymbolA
			// to SymbolJ, and ScatterHit.
			for( i = 4; i < string_AENames.Length-1; i++ )
			{
				config_Main.AddFileToLoad( new WrappedAssetData( string_AENames[i], string_AENames[i], typeof(AnimatingAEComposition), assetWidth, assetHeight ) );
			}

			// The file names differ from the field names. The Small files become the plain left,
			// centre and right burst fields, while FireWorkBurstLeft and FireWorkBurstRight become
			// the FourTall fields.
			config_Main.AddFileToLoad( new WrappedAssetData( "FGBackground", "FGBackground", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkBurstSmall", "FireWorkBurstSmall", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkBurstLeft", "FireWorkBurstLeft", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkBurstRight", "FireWorkBurstRight", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkBurstLeftSmall", "FireWorkBurstLeftSmall", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkBurstRightSmall", "FireWorkBurstRightSmall", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FireWorkFlash", "FireWorkFlash", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "FreeSpinsCelebration", "FreeSpinsCelebration", typeof(NewPhantomParticleSystem) ) );
			config_Main.AddFileToLoad( new WrappedAssetData( "SparklesFG", "SparklesFG", typeof(NewPhantomParticleSystem) ) );

			// Font1 is registered as a JSON asset like the atlases above.
			config_Main.AddFileToLoad( new JsonAssetData( "Font1" ) );

			// These three text files are read back at the end of InitializeAssets: the math model,
			// the 80-line payline configuration, and the HD screen coordinates.
			config_Main.AddFileToLoad( new AssetData( "SpiritGuidePanda96", AssetType.Text ) );
			config_Main.AddFileToLoad( new AssetData( "PaylineConfiguration_80_Lines_SpiritGuide", AssetType.Text ) );
			config_Main.AddFileToLoad( new AssetData( "SpiritGuidePandaHDScreenCoords", AssetType.Text ) );

			// These five clips make up pSamples_Pays, in the same order.
			config_Main.AddFileToLoad( new AssetData( "2014ModernClassic_CR_1", "2014ModernClassic_CR_1", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "2014ModernClassic_CR_2", "2014ModernClassic_CR_2", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "2014ModernClassic_CR_3", "2014ModernClassic_CR_3", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "2014ModernClassic_CR_4", "2014ModernClassic_CR_4", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "2014ModernClassic_CR_5", "2014ModernClassic_CR_5", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_AlarmBell", "Set3_AlarmBell", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_ReelStop_1", "Set3_ReelStop_1", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_ReelStop_2", "Set3_ReelStop_2", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_ReelStop_3", "Set3_ReelStop_3", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_ReelStop_4", "Set3_ReelStop_4", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "Set3_ReelStop_5", "Set3_ReelStop_5", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_BigWin", "SGP_BigWin", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_Retrigger", "SGP_FG_Retrigger", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_TouchTransToFGLoop", "SGP_FG_TouchTransToFGLoop", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_TransOut", "SGP_FG_TransOut", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_TransToWaitLoop", "SGP_FG_TransToWaitLoop", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_WaitLoop", "SGP_FG_WaitLoop", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_FG_WildExpand", "SGP_FG_WildExpand", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGP_PreCog", "SGP_PreCog", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_Ant1", "SGW_BG_Ant1", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_Ant2_Hit", "SGW_BG_Ant2_Hit", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_Ant2_Miss", "SGW_BG_Ant2_Miss", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_Ant3", "SGW_BG_Ant3", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_StackedWild", "SGW_BG_StackedWild", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_BG_WildExpand", "SGW_BG_WildExpand", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_Ant1", "SGW_FG_Ant1", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_Ant2", "SGW_FG_Ant2", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_Ant3", "SGW_FG_Ant3", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_CreditStop", "SGW_FG_CreditStop", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_CreditSync", "SGW_FG_CreditSync", AssetType.Audio ) );
			config_Main.AddFileToLoad( new AssetData( "SGW_FG_Loop", "SGW_FG_Loop", AssetType.Audio ) );

			// add the asset config
			assetConfigs.Add( config_Main );
		}

		/// <summary>
		/// Resolves every asset registered by InitAssetConfigs into fields. Each lookup uses the
		/// exact name that was registered, so a renamed file breaks the lookup here as well. Arrays
		/// that other code indexes by symbol are filled in the shared 17-slot order.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i = 0;

			// These texture names are not registered one by one above. They are fetched with the
			// JSON getter, while the particle, composition and sample lookups match AddFileToLoad
			// entries one for one.
			pTexture_BonusReels = GetPhantomTextureFromJSON( "BonusReelsInPlay" );
			pTexture_FSMultiplier = GetPhantomTextureFromJSON( "AllWinsMultipliedBy" );
			pTexture_Play50Lines = GetPhantomTextureFromJSON( "Play50Lines" );

			// This replaces whatever the field held before with a fresh four-slot array. It skips
			// a 4x entry, so slot 3 holds FiveTimes.
			pTextures_MultiplierTexes = new PhantomTexture[4];
			pTextures_MultiplierTexes[0] = GetPhantomTextureFromJSON( "OneTimes" );
			pTextures_MultiplierTexes[1] = GetPhantomTextureFromJSON( "TwoTimes" );
			pTextures_MultiplierTexes[2] = GetPhantomTextureFromJSON( "ThreeTimes" );
			pTextures_MultiplierTexes[3] = GetPhantomTextureFromJSON( "FiveTimes" );

			string[] string_TileStaticNames;

			// This order fixes the symbol index used by every 17-slot array: 0 wild, 1–4
			// oversized, 5–14 A to J, 15 scatter, 16 bonus.
			string_TileStaticNames = new string[] {
				"SymbolWild",
				"SymbolOversized_01",
				"SymbolOversized_02",
				"SymbolOversized_03",
				"SymbolOversized_04",
				"SymbolA",
				"SymbolB",
				"SymbolC",
				"SymbolD",
				"SymbolE",
				"SymbolF",
				"SymbolG",
				"SymbolH",
				"SymbolI",
				"SymbolJ",
				"SymbolScatter",
				"SymbolBonus"
			};

			// Each tile map is built from a one-element name array, so every slot holds a
			// single-tile map for one symbol.
			for( i = 0; i < string_TileStaticNames.Length; i++ )
			{
				pTilemaps_MainStaticSymbols[i] = GetPhantomTileMap( new string[] {
					string_TileStaticNames[i]
				} );
			}

			// Every entry is built with identical arguments apart from its static tile map. An
			// added symbol needs one more line here as well as a larger array.
			pAnimTilemaps_Main = new AnimatingTileMap[17];
			pAnimTilemaps_Main[0] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[0], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[1] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[1], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[2] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[2], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[3] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[3], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[4] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[4], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[5] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[5], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[6] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[6], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[7] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[7], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[8] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[8], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[9] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[9], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[10] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[10], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[11] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[11], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[12] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[12], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[13] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[13], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[14] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[14], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[15] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[15], null, 0, 0, 0, 16 );
			pAnimTilemaps_Main[16] = new AnimatingTileMap( pTilemaps_MainStaticSymbols[16], null, 0, 0, 0, 16 );

			pPart_FGBackground = GetNewParticleSystem( "FGBackground" );
			// The four bursts and the flash built from the Small files, plus FireWorkFlash, turn
			// on new-style clipping and full offset before first use. The FourTall variants, the
			// background, the sparkles and the celebration system keep the defaults.
			pPart_FireWorkBurstLeft = GetNewParticleSystem( "FireWorkBurstLeftSmall" );
			pPart_FireWorkBurstLeft.ActivateNewStyleClipping();
			pPart_FireWorkBurstLeft.ActivateFullOffset( true );
			pPart_FireWorkBurst = GetNewParticleSystem( "FireWorkBurstSmall" );
			pPart_FireWorkBurst.ActivateNewStyleClipping();
			pPart_FireWorkBurst.ActivateFullOffset( true );
			// The FourTall field gets the full-size FireWorkBurstLeft file, not the Small one.
			pPart_FireWorkBurstLeftFourTall = GetNewParticleSystem( "FireWorkBurstLeft" );
			pPart_FireWorkBurstRight = GetNewParticleSystem( "FireWorkBurstRightSmall" );
			pPart_FireWorkBurstRight.ActivateNewStyleClipping();
			pPart_FireWorkBurstRight.ActivateFullOffset( true );
			pPart_FireWorkBurstRightFourTall = GetNewParticleSystem( "FireWorkBurstRight" );
			pPart_FireWorkFlash = GetNewParticleSystem( "FireWorkFlash" );
			pPart_FireWorkFlash.ActivateNewStyleClipping();
			pPart_FireWorkFlash.ActivateFullOffset( true );
			pPart_SparklesFG = GetNewParticleSystem( "SparklesFG" );
			pPart_FreeSpinsCelebration = GetNewParticleSystem( "FreeSpinsCelebration" );
					
			ae_BigWinIntro_Comp1 = GetAeComposition( "BigWinIntro_Comp1_AECompData" );
			ae_BigWinOutro_Comp1 = GetAeComposition( "BigWinOutro_Comp1_AECompData" );
			ae_BlueWin_Comp1 = GetAeComposition( "BlueWin_Comp1_AECompData" );
			ae_FireWorkHit_Comp1 = GetAeComposition( "FireWorkHit_Comp1_AECompData" );
			ae_GreenWinWin_Comp1 = GetAeComposition( "GreenWinWin_Comp1_AECompData" );
			ae_HelpPage01_HelpPage01 = GetAeComposition( "HelpPage01_HelpPage01_AECompData" );
			ae_HelpPage02_HelpPage02 = GetAeComposition( "HelpPage02_HelpPage02_AECompData" );
			ae_HelpPage03_HelpPage03 = GetAeComposition( "HelpPage03_HelpPage03_AECompData" );
			ae_HelpPage04_HelpPage04 = GetAeComposition( "HelpPage04_HelpPage04_AECompData" );
			ae_HelpPage05_HelpPage05 = GetAeComposition( "HelpPage05_HelpPage05_AECompData" );
			ae_HelpPage06_HelpPage06 = GetAeComposition( "HelpPage06_HelpPage06_AECompData" );
			// The help pages must be loaded before this line, because the array copies the field
			// values at this moment.
			ae_PaychartPages = new AnimatingAEComposition[]{ae_HelpPage01_HelpPage01,ae_HelpPage02_HelpPage02,ae_HelpPage03_HelpPage03,ae_HelpPage04_HelpPage04,ae_HelpPage05_HelpPage05,ae_HelpPage06_HelpPage06};
			ae_PickemBackground = GetAeComposition( "Background_Background_AECompData" );
			ae_PurpleWin_Comp1 = GetAeComposition( "PurpleWin_Comp1_AECompData" );
			ae_RedWin_Comp1 = GetAeComposition( "RedWin_Comp1_AECompData" );
			ae_ReelBoader_ReelBoarder = GetAeComposition( "ReelBoader_ReelBoarder_AECompData" );
			ae_ReelPlatesBackground_BGAndReelPlates = GetAeComposition( "ReelPlates_ReelPlates_AECompData" );
			// Both reel-plate fields come from the same ReelPlates data. This one takes the
			// Clone() result cast with as, which gives null if Clone does not return an
			// AnimatingAEComposition.
			ae_ReelPlatesBackground_BGAndReelPlates2 = GetAeComposition( "ReelPlates_ReelPlates_AECompData" ).Clone() as AnimatingAEComposition ;
			
			// The retrigger fields are filled from the PlusFive compositions.
			ae_RetriggerIntro = GetAeComposition( "PlusFiveIntro_Comp1_AECompData" );
			ae_RetriggerOutro = GetAeComposition( "PlusFiveOutro_Comp1_AECompData" );
			ae_TallyFrame_Comp1 = GetAeComposition( "TallyFrame_Comp1_AECompData" );
			ae_Transition_Comp1 = GetAeComposition( "Transition_Comp1_AECompData" );
			ae_ScatterGlow_Comp1 = GetAeComposition( "ScatterGlow_Comp1_AECompData" );
			// The PreCog field is filled from the FreeSpinsCelebration composition, not from a
			// composition named PreCog.
			ae_PreCog = GetAeComposition( "FreeSpinsCelebration_FreeSpinsCelebrate_AECompData" );
			// Reads every slot of string_AENames, including the repeated ones. Slots 0–4 and 16
			// all request FireWorkHit, which was registered once. For example, ae_SymbolHit[3] and
			// ae_SymbolHit[16] both come from FireWorkHit_Comp1_AECompData.
			for(i=0;i<ae_SymbolHit.Length;i++)
			{
				ae_SymbolHit[i] = GetAeComposition( string_AENames[i] );
			}
			// The order is red, blue, purple, green. This differs from the field declaration
			// order, so code that picks an outro by index depends on this line.
			ae_AllPickemOutros = new AnimatingAEComposition[]{ae_RedWin_Comp1,ae_BlueWin_Comp1,ae_PurpleWin_Comp1,ae_GreenWinWin_Comp1};

			pSamples_Pays = new PhantomSample[]{
				GetPhantomSample("2014ModernClassic_CR_1",true),
				GetPhantomSample("2014ModernClassic_CR_2",true),
				GetPhantomSample("2014ModernClassic_CR_3",true),
				GetPhantomSample("2014ModernClassic_CR_4",true),
				GetPhantomSample("2014ModernClassic_CR_5",true)
				};
			// Every sample is requested with the same second argument. Each name matches one audio
			// entry registered above.
			pSample_Set3_AlarmBell = GetPhantomSample("Set3_AlarmBell",true);
			pSample_Set3_ReelStop_1 = GetPhantomSample("Set3_ReelStop_1",true);
			pSample_Set3_ReelStop_2 = GetPhantomSample("Set3_ReelStop_2",true);
			pSample_Set3_ReelStop_3 = GetPhantomSample("Set3_ReelStop_3",true);
			pSample_Set3_ReelStop_4 = GetPhantomSample("Set3_ReelStop_4",true);
			pSample_Set3_ReelStop_5 = GetPhantomSample("Set3_ReelStop_5",true);
			// Built from the five single reel-stop fields loaded just above. It must come after
			// them, or it would hold their earlier values.
			pSamples_ReelStops = new PhantomSample[]{pSample_Set3_ReelStop_1,pSample_Set3_ReelStop_2,pSample_Set3_ReelStop_3,pSample_Set3_ReelStop_4,pSample_Set3_ReelStop_5};

			pSample_SGP_BigWin = GetPhantomSample("SGP_BigWin",true);
			pSample_SGP_FG_Retrigger = GetPhantomSample("SGP_FG_Retrigger",true);
			pSample_SGP_FG_TouchTransToFGLoop = GetPhantomSample("SGP_FG_TouchTransToFGLoop",true);
			pSample_SGP_FG_TransOut = GetPhantomSample("SGP_FG_TransOut",true);
			pSample_SGP_FG_TransToWaitLoop = GetPhantomSample("SGP_FG_TransToWaitLoop",true);
			pSample_SGP_FG_WaitLoop = GetPhantomSample("SGP_FG_WaitLoop",true);
			pSample_SGP_FG_WildExpand = GetPhantomSample("SGP_FG_WildExpand",true);
			pSample_SGP_PreCog = GetPhantomSample("SGP_PreCog",true);
			pSample_SGW_BG_Ant1 = GetPhantomSample("SGW_BG_Ant1",true);
			pSample_SGW_BG_Ant2_Hit = GetPhantomSample("SGW_BG_Ant2_Hit",true);
			pSample_SGW_BG_Ant2_Miss = GetPhantomSample("SGW_BG_Ant2_Miss",true);
			pSample_SGW_BG_Ant3 = GetPhantomSample("SGW_BG_Ant3",true);
			pSample_SGW_BG_StackedWild = GetPhantomSample("SGW_BG_StackedWild",true);
			pSample_SGW_BG_WildExpand = GetPhantomSample("SGW_BG_WildExpand",true);
			pSample_SGW_FG_Ant1 = GetPhantomSample("SGW_FG_Ant1",true);
			pSample_SGW_FG_Ant2 = GetPhantomSample("SGW_FG_Ant2",true);
			pSample_SGW_FG_Ant3 = GetPhantomSample("SGW_FG_Ant3",true);
			pSample_SGW_FG_CreditStop = GetPhantomSample("SGW_FG_CreditStop",true);
			pSample_SGW_FG_CreditSync = GetPhantomSample("SGW_FG_CreditSync",true);
			pSample_SGW_FG_Loop = GetPhantomSample("SGW_FG_Loop",true);

			// The math, coordinate and payline files are resolved last, from the text entries
			// registered in InitAssetConfigs.
			mathLoader_SpiritGuidePanda = GetMathLoader( "SpiritGuidePanda96", false, false );
			coords_SpiritGuidePanda = GetCoordLoader( "SpiritGuidePandaHDScreenCoords" );
			tAsset_PConfig = GetTextAsset("PaylineConfiguration_80_Lines_SpiritGuide");
		}

		#endregion
		#region PhantomSprite Creation Methods
		/// <summary>
		/// Builds a wild-hit animation into the caller's sprite and returns the three flash sprites
		/// placed inside it, so the caller can reach them. It works on clones of ae_SymbolHit[0]
		/// and pPart_FireWorkFlash, so each call gets its own copies and the loaded originals are
		/// not changed. InitializeAssets must have run first; otherwise those fields are null and
		/// the call throws.
		/// </summary>
		public PhantomSprite[] GetWildAnimationSprite( PhantomSprite pSprite_Anim )
		{
			// Slot 0 is the wild symbol, whose hit composition is FireWorkHit. The as cast yields
			// null if Clone returns another type, and the layer replacement below would then
			// throw.
			AnimatingAEComposition animComposition_RedWin = ae_SymbolHit[0].Clone() as AnimatingAEComposition;
			// The array index does not follow layer order. Layer 5 gets sprites[1], layer 6 gets
			// sprites[0], and layer 7 gets sprites[2].
			PhantomSprite[] sprites = new PhantomSprite[3];
			sprites[1] = new PhantomSprite();
			sprites[1].CreateFromParticleSystem( pPart_FireWorkFlash.Clone() );
			// Puts a flash sprite in place of layer 5 of the cloned composition. Layers 6 and 7
			// are replaced the same way below.
			animComposition_RedWin.ReplaceLayerWithPhantomSprite( 5, sprites[1], false );

			sprites[0] = new PhantomSprite();
			sprites[0].CreateFromParticleSystem( pPart_FireWorkFlash.Clone() );
			animComposition_RedWin.ReplaceLayerWithPhantomSprite( 6, sprites[0], false );

			sprites[2] = new PhantomSprite();
			sprites[2].CreateFromParticleSystem( pPart_FireWorkFlash.Clone() );
			animComposition_RedWin.ReplaceLayerWithPhantomSprite( 7, sprites[2], false );

			// Runs only after all three layers are replaced, so the caller's sprite is built from
			// the composition that already holds the flashes.
			pSprite_Anim.CreateFromAnimatingTileMap( animComposition_RedWin );

			return sprites;
		}
		#endregion
	}
}
