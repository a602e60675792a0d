/*
 * Declares the assets the AfterShock bundle loads, then turns the loaded data into the public
 * fields that other AfterShock code reads. InitAssetConfigs queues each file by name into one
 * AssetConfig. InitializeAssets later fetches those same names, so a name added to, renamed in or
 * removed from one method must be changed in the other as well. The private MechanicalReelLoader
 * is used in both phases: it queues the reel-stop compositions first, and afterwards builds the
 * seam list and the overlay arrays from them.
 */
using System.Xml.Serialization;

using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	public class AfterShockAssetMap : AssetMap {
		public AnimatingAEComposition aeComp_ReelPlateAndTransition;
		public AnimatingAEComposition aeComp_ReelFrameOverlays;
		public AnimatingAEComposition aeComp_PaylineOverlay;
		/// <summary>
		/// Starts as an outer array of 3 with empty slots. InitializeAssets replaces the whole
		/// array with the one built by the mechanical loader.
		/// </summary>
		public AnimatingAEComposition[][][] aeComp_MechOverlays = new AnimatingAEComposition[3][][];
		/// <summary>
		/// The length of 3 drives the queue loop and the lookup loop alike, so Help_Page1 to
		/// Help_Page3 are loaded; resizing this array changes how many pages are requested.
		/// </summary>
		public AnimatingAEComposition[] aeComps_HelpPages = new AnimatingAEComposition[3];
		public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
		public PhantomTexture pTexture_SymbolDimmer;
		/// <summary>
		/// Nine entries, one for each symbol. They are indexed by the SYMBOL_* constants in
		/// AfterShockSlotEnums (SYMBOL_COUNT is 9), in the same order as the name list in
		/// InitializeAssets.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Main = new PhantomTileMap[9];
		public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[9];
		public CoordLoader cl_AfterShock;
		public MathLoader ml_MathLoader;
		public PaylineConfigData pcd_AfterShock;
		public PhantomSample[] pSamples_AftershockBouncingReelsGroove = new PhantomSample[3];
		public PhantomSample pSample_AftershockEndFX = new PhantomSample();
		public PhantomSample pSample_AftershockExplosionFX = new PhantomSample();
		public PhantomSample pSample_AftershockExplosionFX2 = new PhantomSample();
		public PhantomSample pSample_AftershockExplosionFX3 = new PhantomSample();
		public PhantomSample pSample_AftershockFX = new PhantomSample();
		public PhantomSample pSample_AftershockReelScreenFX1 = new PhantomSample();
		public PhantomSample pSample_AftershockReelScreenFX2 = new PhantomSample();
		public PhantomSample pSample_AftershockReelScreenFX3 = new PhantomSample();
		public PhantomSample pSample_AftershockReelStop = new PhantomSample();
		public PhantomSample pSample_en_US_Aftershock_Processed_wDelay = new PhantomSample();
		public PhantomSample pSample_ExplosionAttackFX = new PhantomSample();
		public PhantomSample pSample_Intro_Aftershock = new PhantomSample();
		public PhantomSample pSample_LOLEndDelayPad = new PhantomSample();
		/// <summary>
		/// InitializeAssets fills all seven slots from the same SND_LOLFreeSpinEndHit key, each
		/// with its own GetPhantomSample call.
		/// </summary>
		public PhantomSample[] pSamples_LOLFreeSpinEndHit = new PhantomSample[7];
		public PhantomSample pSample_LOLFreeSpinSplits = new PhantomSample();
		public PhantomSample pSample_LOLKickBass = new PhantomSample();
		public PhantomSample pSample_LOLPickScreenPad = new PhantomSample();
		public PhantomSample pSample_LOLTallyScreen = new PhantomSample();
		public PhantomSample pSample_WaterMarkSymbolLand = new PhantomSample();

		/// <summary>
		/// One instance serves both loading phases, so the compositions it queues are the ones it
		/// later resolves.
		/// </summary>
		private MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader( 3, 22 );

		public AfterShockAssetMap( Atlas atlas ) : base( atlas ) { }

		protected override void InitAssetConfigs() {
			base.InitAssetConfigs();

			int i;

			AssetConfig pAssetConfig		= new AssetConfig( "AfterShock.unity3d" );
			// Adds the JSON texture files used later by GetPhantomTextureFromJSON, for the symbol
			// dimmer and the seam textures.
			AssetMapHelper.AddJsonFilesToAssetConfig( pAssetConfig, "Alpha", 1 );
			AssetMapHelper.AddJsonFilesToAssetConfig( pAssetConfig, "NonAlpha", 2 );

			// Queues Help_Page1_AECompData, Help_Page2_AECompData and Help_Page3_AECompData, each
			// sized to the current view width and height.
			for( i = 0; i < this.aeComps_HelpPages.Length; ++i ) {
				pAssetConfig.AddFileToLoad( new WrappedAssetData( "Help_Page" + ( i + 1 ) + "_AECompData"
				                                                 , typeof( AnimatingAEComposition )
				                                                 , this.viewWidth
				                                                 , this.viewHeight
				                                                 )
				                          );
			}

			pAssetConfig.AddFileToLoad( new WrappedAssetData( "Transition_TransIn_AECompData"
			                                                 , typeof( AnimatingAEComposition )
			                                                 , this.viewWidth
			                                                 , this.viewHeight
			                                                 )
			                          );

			pAssetConfig.AddFileToLoad( new WrappedAssetData( "Reelframe_Reelframe_AECompData"
			                                                 , typeof( AnimatingAEComposition )
			                                                 , this.viewWidth
			                                                 , this.viewHeight
			                                                 )
			                          );

			// The "Reel" prefix and "_Reelstop" suffix must match the pair passed to
			// GetMechOverlays, or the overlays will look up names that were never queued.
			pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle( pAssetConfig, this.viewWidth, this.viewHeight, "Reel", "_Reelstop" );

			// In each audio entry the first string is the key that GetPhantomSample uses later,
			// and the second is the asset name in the bundle.
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockBouncingReelsGroove1", "AftershockBouncingReelsGroove1", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockBouncingReelsGroove2", "AftershockBouncingReelsGroove2", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockBouncingReelsGroove3", "AftershockBouncingReelsGroove3", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockEndFX", "AftershockEndFX", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockExplosionFX", "AftershockExplosionFX", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockExplosionFX2", "AftershockExplosionFX2", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockExplosionFX3", "AftershockExplosionFX3", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockFX", "AftershockFX", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockReelScreenFX1", "AftershockReelScreenFX1", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockReelScreenFX2", "AftershockReelScreenFX2", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockReelScreenFX3", "AftershockReelScreenFX3", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_AftershockReelStop", "AftershockReelStop", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_en_US_Aftershock_Processed_wDelay", "en_US_Aftershock_Processed_wDelay", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_ExplosionAttackFX", "ExplosionAttackFX", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_Intro_Aftershock", "Intro_Aftershock", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLEndDelayPad", "LOLEndDelayPad", AssetType.Audio ) );
			// Queued once, although seven sample slots are filled from this key.
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLFreeSpinEndHit", "LOLFreeSpinEndHit", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLFreeSpinSplits", "LOLFreeSpinSplits", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLKickBass", "LOLKickBass", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLPickScreenPad", "LOLPickScreenPad", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_LOLTallyScreen", "LOLTallyScreen", AssetType.Audio ) );
			pAssetConfig.AddFileToLoad( new AssetData( "SND_WaterMarkSymbolLand", "WaterMarkSymbolLand", AssetType.Audio ) );
			// The three text assets are read at the end of InitializeAssets by the coord loader,
			// the math loader and the payline config.
			pAssetConfig.AddFileToLoad( new AssetData( "AfterShockHD_UNITY", AssetType.Text ) );
			pAssetConfig.AddFileToLoad( new AssetData( "Aftershock95", AssetType.Text ) );
			pAssetConfig.AddFileToLoad( new AssetData( "AfterShockPaylineConfig", AssetType.Text ) );
			// Only configs added to assetConfigs are loaded, so nothing queued above reaches the
			// bundle load without this line.
			assetConfigs.Add( pAssetConfig );
		}

		protected override void InitializeAssets() {
			// The base class runs first, ahead of the AfterShock lookups.
			base.InitializeAssets();

			int i;

			for( i = 0; i < this.aeComps_HelpPages.Length; ++i ) {
				this.aeComps_HelpPages[i] = GetAeComposition( "Help_Page" + ( i + 1 ) + "_AECompData" );
			}

			this.aeComp_ReelPlateAndTransition = GetAeComposition( "Transition_TransIn_AECompData" );

			this.aeComp_ReelFrameOverlays = GetAeComposition( "Reelframe_Reelframe_AECompData" );

			// The seam textures are resolved through this map's JSON texture lookup; the next line
			// then copies the loader's resulting list into the public field.
			pMechanicalLoader.SetListOfSeamOptions( GetPhantomTextureFromJSON, "Seam0", string.Empty, 8 );
			pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();

			// The loader receives GetAeComposition so it can fetch the reel-stop compositions it
			// queued in InitAssetConfigs, and it returns the nested overlay array.
			this.aeComp_MechOverlays = pMechanicalLoader.GetMechOverlays( GetAeComposition, "Reel", "_Reelstop" );

			this.pTexture_SymbolDimmer = this.GetPhantomTextureFromJSON( "SymbolDimmer" );

			string[] l_str_SymbolNames = {
				"SymbolWild"
				, "SymbolDouble"
				, "SymbolTriple"
				, "SymbolA"
				, "SymbolB"
				, "SymbolC"
				, "SymbolD"
				, "SymbolE"
				, "SymbolBlank"
			};

			// Builds one single-name tile map per symbol. Index i uses the name at position i, so
			// the list order above must stay in line with the SYMBOL_* ids.
			for( i = 0; i < pTileMaps_Main.Length; ++i ) {
				string[] l_symbolTileMapNames = { l_str_SymbolNames[i] };
				pTileMaps_Main[i] = GetPhantomTileMap( l_symbolTileMapNames );
			}

			// Every symbol animation is built the same way from its own tile map, passed twice,
			// together with that map's last frame index, so a 12-frame map passes 11. The lines
			// can run in any order because each one fills a different index.
			pAnims_Main[ 8 ]  = new AnimatingTileMap( pTileMaps_Main[ 8 ], pTileMaps_Main[ 8 ], 0, 0, pTileMaps_Main[ 8 ].GetNumFrames() - 1, 10f );//blank
			pAnims_Main[ 0 ]  = new AnimatingTileMap( pTileMaps_Main[ 0 ], pTileMaps_Main[ 0 ], 0, 0, pTileMaps_Main[ 0 ].GetNumFrames() - 1, 10f );//wild
			pAnims_Main[ 3 ]  = new AnimatingTileMap( pTileMaps_Main[ 3 ], pTileMaps_Main[ 3 ], 0, 0, pTileMaps_Main[ 3 ].GetNumFrames() - 1, 10f );//A
			pAnims_Main[ 4 ]  = new AnimatingTileMap( pTileMaps_Main[ 4 ], pTileMaps_Main[ 4 ], 0, 0, pTileMaps_Main[ 4 ].GetNumFrames() - 1, 10f );//B
			pAnims_Main[ 5 ]  = new AnimatingTileMap( pTileMaps_Main[ 5 ], pTileMaps_Main[ 5 ], 0, 0, pTileMaps_Main[ 5 ].GetNumFrames() - 1, 10f );//C
			pAnims_Main[ 6 ]  = new AnimatingTileMap( pTileMaps_Main[ 6 ], pTileMaps_Main[ 6 ], 0, 0, pTileMaps_Main[ 6 ].GetNumFrames() - 1, 10f );//D
			pAnims_Main[ 7 ]  = new AnimatingTileMap( pTileMaps_Main[ 7 ], pTileMaps_Main[ 7 ], 0, 0, pTileMaps_Main[ 7 ].GetNumFrames() - 1, 10f );//E

			pAnims_Main[ 1 ]  = new AnimatingTileMap( pTileMaps_Main[ 1 ], pTileMaps_Main[ 1 ], 0, 0, pTileMaps_Main[ 1 ].GetNumFrames() - 1, 10f );//double
			pAnims_Main[ 2 ]  = new AnimatingTileMap( pTileMaps_Main[ 2 ], pTileMaps_Main[ 2 ], 0, 0, pTileMaps_Main[ 2 ].GetNumFrames() - 1, 10f );//triple

			// Every sample is fetched with the same true flag. The keys are the SND_ names queued
			// in InitAssetConfigs.
			this.pSamples_AftershockBouncingReelsGroove[ 0 ]	= this.GetPhantomSample( "SND_AftershockBouncingReelsGroove1", true );
			this.pSamples_AftershockBouncingReelsGroove[ 1 ]	= this.GetPhantomSample( "SND_AftershockBouncingReelsGroove2", true );
			this.pSamples_AftershockBouncingReelsGroove[ 2 ]	= this.GetPhantomSample( "SND_AftershockBouncingReelsGroove3", true );
			this.pSample_AftershockEndFX						= this.GetPhantomSample( "SND_AftershockEndFX", true );
			this.pSample_AftershockExplosionFX					= this.GetPhantomSample( "SND_AftershockExplosionFX", true );
			this.pSample_AftershockExplosionFX2					= this.GetPhantomSample( "SND_AftershockExplosionFX2", true );
			this.pSample_AftershockExplosionFX3					= this.GetPhantomSample( "SND_AftershockExplosionFX3", true );
			this.pSample_AftershockFX							= this.GetPhantomSample( "SND_AftershockFX", true );
			this.pSample_AftershockReelScreenFX1				= this.GetPhantomSample( "SND_AftershockReelScreenFX1", true );
			this.pSample_AftershockReelScreenFX2				= this.GetPhantomSample( "SND_AftershockReelScreenFX2", true );
			this.pSample_AftershockReelScreenFX3				= this.GetPhantomSample( "SND_AftershockReelScreenFX3", true );
			this.pSample_AftershockReelStop						= this.GetPhantomSample( "SND_AftershockReelStop", true );
			this.pSample_en_US_Aftershock_Processed_wDelay		= this.GetPhantomSample( "SND_en_US_Aftershock_Processed_wDelay", true );
			this.pSample_ExplosionAttackFX						= this.GetPhantomSample( "SND_ExplosionAttackFX", true );
			this.pSample_Intro_Aftershock						= this.GetPhantomSample( "SND_Intro_Aftershock", true );
			this.pSample_LOLEndDelayPad							= this.GetPhantomSample( "SND_LOLEndDelayPad", true );
			// Fills each of the seven slots from the one queued LOLFreeSpinEndHit asset.
			for( i = 0; i < this.pSamples_LOLFreeSpinEndHit.Length; ++i ) {
				this.pSamples_LOLFreeSpinEndHit[i]				= this.GetPhantomSample( "SND_LOLFreeSpinEndHit", true );
			}
			this.pSample_LOLFreeSpinSplits						= this.GetPhantomSample( "SND_LOLFreeSpinSplits", true );
			this.pSample_LOLKickBass							= this.GetPhantomSample( "SND_LOLKickBass", true );
			this.pSample_LOLPickScreenPad						= this.GetPhantomSample( "SND_LOLPickScreenPad", true );
			this.pSample_LOLTallyScreen							= this.GetPhantomSample( "SND_LOLTallyScreen", true );
			this.pSample_WaterMarkSymbolLand					= this.GetPhantomSample( "SND_WaterMarkSymbolLand", true );

			this.cl_AfterShock									= this.GetCoordLoader( "AfterShockHD_UNITY" );
			// Reads the Aftershock95 text asset queued earlier; both flags are passed as false.
			this.ml_MathLoader									= this.GetMathLoader( "Aftershock95", false, false );
			// The payline config is parsed straight from the raw AfterShockPaylineConfig text.
			this.pcd_AfterShock									= new PaylineConfigData( GetTextAssetData( "AfterShockPaylineConfig" ) );
		}
	}
}
