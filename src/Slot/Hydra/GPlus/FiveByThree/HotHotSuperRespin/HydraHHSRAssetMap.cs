/*
 * Registers the files this game needs from the HydraHotHotSuperRespin.unity3d bundle, then binds
 * the loaded contents to public fields that other code reads. InitAssetConfigs adds 34 entries to
 * one AssetConfig: twelve JSON files, one screen-coordinate text asset and 21 audio clips.
 * InitializeAssets fetches textures and builds numbered frame-name lists for each tile animation.
 * It wraps the resulting tile maps in AnimatingTileMap players with fixed frame ranges and rates.
 * It then looks up the samples and the coordinate loader by the same names InitAssetConfigs
 * registered, so renaming an asset in one method means renaming it in the other.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	/// <summary>
	/// Every texture, tile map, animation player and sample is a public field; each stays null or
	/// an empty placeholder until InitializeAssets assigns it.
	/// </summary>
	public class HydraHHSRAssetMap : AssetMap
	{
		public HydraHHSRAssetMap( Atlas atlas ) : base( atlas ) {}
		
		/// <summary>
		/// Keeps the configs the base class sets up and appends one more for this game's bundle.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// The base call comes first, so this game's config ends up after the base configs in
			// assetConfigs.
			base.InitAssetConfigs();
			int i;
			
			AssetConfig hydraHHSR9_Assets = new AssetConfig( "HydraHotHotSuperRespin.unity3d" );
			
			// No zero padding here: i = 0 gives Alpha1 and i = 11 gives Alpha12.
			for( i = 0; i < 12; ++i )
			{
				hydraHHSR9_Assets.AddFileToLoad( new JsonAssetData( "Alpha" + ( i + 1 ).ToString() ) );
			}
			
			// Text asset that InitializeAssets reads through GetCoordLoader to build cl_HHSR.
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "HHSR_UnityScreenCoords", AssetType.Text ) );
			// Each audio entry pairs an SND_-prefixed name with a second name without the prefix;
			// GetPhantomSample in InitializeAssets asks for the SND_ name.
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_Anticipation_Enhanced", "Anticipation_Enhanced", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_Anticipation_Enhanced_End", "Anticipation_Enhanced_End", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_BonusTrigger1v2", "BonusTrigger1v2", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_BonusTrigger2v2", "BonusTrigger2v2", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_BonusTrigger3v2", "BonusTrigger3v2", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_CharacterFlame", "CharacterFlame", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_CharacterSpinv5", "CharacterSpinv5", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_FlameForReel2-5", "FlameForReel2-5", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_FreespinReelStop", "FreespinReelStop", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_hhp_douse1", "hhp_douse1", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_hhp_poof", "hhp_poof", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_hhp_respin", "hhp_respin", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_KING_CLUMP_HIT_1", "HHSR_KING_CLUMP_HIT_1", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_KING_CLUMP_HIT_2", "HHSR_KING_CLUMP_HIT_2", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_KING_CLUMP_HIT_3", "HHSR_KING_CLUMP_HIT_3", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_KING_CLUMP_HIT_4", "HHSR_KING_CLUMP_HIT_4", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_RESPIN_05_sec", "HHSR_RESPIN_05_sec", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_RESPIN_11_sec", "HHSR_RESPIN_11_sec", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_RESPIN_16_sec", "HHSR_RESPIN_16_sec", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_HHSR_RESPIN_END", "HHSR_RESPIN_END", AssetType.Audio ) );
			hydraHHSR9_Assets.AddFileToLoad( new AssetData( "SND_WILD_ANIMATIONv2", "WILD_ANIMATIONv2", AssetType.Audio ) );
			
			// The config is added only after all 34 entries are on it: 12 JSON, 1 text and 21
			// audio.
			assetConfigs.Add( hydraHHSR9_Assets );
		}
		
		/// <summary>
		/// Fills the fields in five groups: single textures, tile maps built from generated frame
		/// names, animation players over those tile maps, audio samples and the coordinate loader.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Textures.
			pTextures_HelpButton[ 0 ] = GetPhantomTextureFromJSON( "HelpButton_01", 1280, 720 );
			// Slot 0 above and slot 1 here both get HelpButton_01, while slots 2 and 3 get _02 and
			// _03.
			pTextures_HelpButton[ 1 ] = GetPhantomTextureFromJSON( "HelpButton_01", 1280, 720 );
			pTextures_HelpButton[ 2 ] = GetPhantomTextureFromJSON( "HelpButton_02", 1280, 720 );
			pTextures_HelpButton[ 3 ] = GetPhantomTextureFromJSON( "HelpButton_03", 1280, 720 );
			
			pTexture_BSDash            = GetPhantomTextureFromJSON( "BSDash", 1280, 720 );
			pTexture_FSDash            = GetPhantomTextureFromJSON( "FSDash", 1280, 720 );
			pTexture_TransitionText    = GetPhantomTextureFromJSON( "TransitionText", 1280, 720 );
			pTexture_WinText           = GetPhantomTextureFromJSON( "WinText", 1280, 720 );
			
			int i;
			// Each array's length is the frame count of its animation; the loops below fill it
			// with numbered frame names.
			string[] sPhantomNameArrayBigWin = new string[ 23 ];
			string[] sPhantomNameArrayBonusHit1 = new string[ 12 ];
			string[] sPhantomNameArrayBonusHit2 = new string[ 12 ];
			string[] sPhantomNameArrayBonusHit3 = new string[ 12 ];
			string[] sPhantomNameArrayFireMeterLeft = new string[ 9 ];
			string[] sPhantomNameArrayFireMeterRight = new string[ 9 ];
			string[] sPhantomNameArrayFireReels4 = new string[ 18 ];
			string[] sPhantomNameArrayFireReels3 = new string[ 18 ];
			string[] sPhantomNameArrayFireReels2 = new string[ 18 ];
			string[] sPhantomNameArrayFireReels1 = new string[ 18 ];
			string[] sPhantomNameArrayFlameyAppears = new string[ 17 ];
			string[] sPhantomNameArrayFlameyIdle = new string[ 12 ];
			string[] sPhantomNameArrayFlameyRun = new string[ 8 ];
			string[] sPhantomNameArraySymbolSpark = new string[ 12 ];
			string[] sPhantomNameArrayTransition = new string[ 13 ];
			
			for( i = 0; i < sPhantomNameArrayBigWin.Length; ++i )
			{
				// Names get two digits: i = 0 gives BigWin_01 and i = 8 gives BigWin_09, and from
				// i = 9 the number is used as is, giving BigWin_10 up to BigWin_23.
				if( i < 9 )
				{
					sPhantomNameArrayBigWin[ i ] = "BigWin_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayBigWin[ i ] = "BigWin_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayBonusHit1.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayBonusHit1[ i ] = "BonusHit1_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayBonusHit1[ i ] = "BonusHit1_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayBonusHit2.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayBonusHit2[ i ] = "BonusHit2_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayBonusHit2[ i ] = "BonusHit2_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayBonusHit3.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayBonusHit3[ i ] = "BonusHit3_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayBonusHit3[ i ] = "BonusHit3_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFireMeterLeft.Length; ++i )
			{
				// With 9 entries every index is below 9, so only this branch runs, giving
				// FireMeterLeft_01 to FireMeterLeft_09.
				if( i < 9 )
				{
					sPhantomNameArrayFireMeterLeft[ i ] = "FireMeterLeft_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireMeterLeft[ i ] = "FireMeterLeft_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFireMeterRight.Length; ++i )
			{
				// The right meter also has 9 entries, so only this branch runs, giving
				// FireMeterRight_01 to FireMeterRight_09.
				if( i < 9 )
				{
					sPhantomNameArrayFireMeterRight[ i ] = "FireMeterRight_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireMeterRight[ i ] = "FireMeterRight_0" + (i+1).ToString();
				}
			}
			
			// Each of the four fire-reel lists has 18 names, _01 to _18.
			for( i = 0; i < sPhantomNameArrayFireReels4.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFireReels4[ i ] = "FireReels4_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireReels4[ i ] = "FireReels4_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFireReels3.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFireReels3[ i ] = "FireReels3_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireReels3[ i ] = "FireReels3_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFireReels2.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFireReels2[ i ] = "FireReels2_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireReels2[ i ] = "FireReels2_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFireReels1.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFireReels1[ i ] = "FireReels1_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFireReels1[ i ] = "FireReels1_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFlameyAppears.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFlameyAppears[ i ] = "FlameyAppears_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFlameyAppears[ i ] = "FlameyAppears_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFlameyIdle.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFlameyIdle[ i ] = "FlameyIdle_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFlameyIdle[ i ] = "FlameyIdle_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayFlameyRun.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayFlameyRun[ i ] = "FlameyRun_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayFlameyRun[ i ] = "FlameyRun_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArraySymbolSpark.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArraySymbolSpark[ i ] = "SymbolSpark_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArraySymbolSpark[ i ] = "SymbolSpark_" + (i+1).ToString();
				}
			}
			
			for( i = 0; i < sPhantomNameArrayTransition.Length; ++i )
			{
				if( i < 9 )
				{
					sPhantomNameArrayTransition[ i ] = "Transition_0" + (i+1).ToString();
				}
				else
				{
					sPhantomNameArrayTransition[ i ] = "Transition_" + (i+1).ToString();
				}
			}			
			
			// TileMaps.
			pTileMaps_BonusHit[ 0 ] = GetPhantomTileMap( sPhantomNameArrayBonusHit1 );
			// Bonus-hit slots 0 to 2 follow BonusHit1 to BonusHit3 in order.
			pTileMaps_BonusHit[ 1 ] = GetPhantomTileMap( sPhantomNameArrayBonusHit2 );
			pTileMaps_BonusHit[ 2 ] = GetPhantomTileMap( sPhantomNameArrayBonusHit3 );
			// The fire-reel slots are reversed: slot 0 gets the FireReels4 frames and slot 3 gets
			// the FireReels1 frames.
			pTileMaps_FireReels[ 0 ] = GetPhantomTileMap( sPhantomNameArrayFireReels4 );
			pTileMaps_FireReels[ 1 ] = GetPhantomTileMap( sPhantomNameArrayFireReels3 );
			pTileMaps_FireReels[ 2 ] = GetPhantomTileMap( sPhantomNameArrayFireReels2 );
			pTileMaps_FireReels[ 3 ] = GetPhantomTileMap( sPhantomNameArrayFireReels1 );
			
			pTileMap_BigWin = GetPhantomTileMap( sPhantomNameArrayBigWin );
			pTileMap_FireMeterLeft = GetPhantomTileMap( sPhantomNameArrayFireMeterLeft );
			pTileMap_FireMeterRight = GetPhantomTileMap( sPhantomNameArrayFireMeterRight );
			pTileMap_FlameyAppears = GetPhantomTileMap( sPhantomNameArrayFlameyAppears );
			pTileMap_FlameyIdle = GetPhantomTileMap( sPhantomNameArrayFlameyIdle );
			pTileMap_FlameyRun = GetPhantomTileMap( sPhantomNameArrayFlameyRun );
			pTileMap_SymbolSpark = GetPhantomTileMap( sPhantomNameArraySymbolSpark );
			pTileMap_Transition = GetPhantomTileMap( sPhantomNameArrayTransition );
			
			// BONUS_REELS_COUNT + 1 = 4, which covers every slot of both pTileMaps_FireReels and
			// pAnimTileMaps_FlameReels.
			for( i = 0; i < ( int )HydraHHSRSlotEnums.BONUS_REELS_COUNT + 1; ++i )
			{
				// Frames 0 to FIRE_FRAME_TILE_COUNT (17) span all 18 names in each fire-reel tile
				// map, played at rate 16.0f.
				pAnimTileMaps_FlameReels[ i ] = new AnimatingTileMap( pTileMaps_FireReels[ i ], 0, ( int )HydraHHSRSlotEnums.FIRE_FRAME_TILE_COUNT, 16.0f, false );
			}
			
			for( i = 0; i < ( int )HydraHHSRSlotEnums.BONUS_REELS_COUNT; ++i )
			{
				// Frames 0 to 11 span the 12 bonus-hit names, with one player for each of the
				// three bonus-hit tile maps.
				pAnimTileMaps_BonusHit[ i ] = new AnimatingTileMap( pTileMaps_BonusHit[ i ], 0, 11, 16.0f, false );
			}
			
			// Each last frame index is the list length minus one: 17 appear frames end at 16, 12
			// idle frames at 11 and 8 run frames at 7.
			pAnimTileMaps_FlameyAnimations[ ( int )HydraHHSRSlotEnums.FLAMEY_APPEARS ] = new AnimatingTileMap( pTileMap_FlameyAppears, 0, 16, 16.0f, false );
			// Idle passes no final flag, so the constructor's default value for it applies.
			pAnimTileMaps_FlameyAnimations[ ( int )HydraHHSRSlotEnums.FLAMEY_IDLE ] = new AnimatingTileMap( pTileMap_FlameyIdle, 0, 11, 16.0f );
			pAnimTileMaps_FlameyAnimations[ ( int )HydraHHSRSlotEnums.FLAMEY_RUN ] = new AnimatingTileMap( pTileMap_FlameyRun, 0, 7, 16.0f, false );
			
			// Big win runs 23 frames (0 to 22) at 12.0f instead of 16.0f.
			pAnimTileMap_BigWin = new AnimatingTileMap( pTileMap_BigWin, 0, 22, 12.0f, false );
			// The two fire meters run 9 frames (0 to 8) and are the only players here that pass
			// true as the final flag.
			pAnimTileMap_FireMeterLeft = new AnimatingTileMap( pTileMap_FireMeterLeft, 0, 8, 16.0f, true );
			pAnimTileMap_FireMeterRight = new AnimatingTileMap( pTileMap_FireMeterRight, 0, 8, 16.0f, true );
			
			//Audio
			pSamples_BonusTriggers[ 0 ] = GetPhantomSample( "SND_BonusTrigger1v2", true );
			// Each sample key matches an SND_ name registered in InitAssetConfigs; the three bonus
			// triggers take indexes 0 to 2.
			pSamples_BonusTriggers[ 1 ] = GetPhantomSample( "SND_BonusTrigger2v2", true );
			pSamples_BonusTriggers[ 2 ] = GetPhantomSample( "SND_BonusTrigger3v2", true );
			
			// The four landing hits fill indexes 0 to 3 in the order of their numeric suffixes.
			pSamples_LockableLandingSound[ 0 ] = GetPhantomSample( "SND_HHSR_KING_CLUMP_HIT_1", true );
			pSamples_LockableLandingSound[ 1 ] = GetPhantomSample( "SND_HHSR_KING_CLUMP_HIT_2", true );
			pSamples_LockableLandingSound[ 2 ] = GetPhantomSample( "SND_HHSR_KING_CLUMP_HIT_3", true );
			pSamples_LockableLandingSound[ 3 ] = GetPhantomSample( "SND_HHSR_KING_CLUMP_HIT_4", true );
			
			pSample_Anticipation_Enhanced = GetPhantomSample( "SND_Anticipation_Enhanced", true );
			pSample_Anticipation_Enhanced_End = GetPhantomSample( "SND_Anticipation_Enhanced_End", true );
			pSample_CharacterFlame = GetPhantomSample( "SND_CharacterFlame", true );
			pSample_CharacterSpinv5 = GetPhantomSample( "SND_CharacterSpinv5", true );
			pSample_FlameForReel2_5 = GetPhantomSample( "SND_FlameForReel2-5", true );
			pSample_FreespinReelStop = GetPhantomSample( "SND_FreespinReelStop", true );
			pSample_hhp_douse1 = GetPhantomSample( "SND_hhp_douse1", true );
			pSample_hhp_poof = GetPhantomSample( "SND_hhp_poof", true );
			pSample_hhp_respin = GetPhantomSample( "SND_hhp_respin", true );
			pSample_HHSR_RESPIN_05_sec = GetPhantomSample( "SND_HHSR_RESPIN_05_sec", true );
			pSample_HHSR_RESPIN_11_sec = GetPhantomSample( "SND_HHSR_RESPIN_11_sec", true );
			pSample_HHSR_RESPIN_16_sec = GetPhantomSample( "SND_HHSR_RESPIN_16_sec", true );
			pSample_HHSR_RESPIN_END = GetPhantomSample( "SND_HHSR_RESPIN_END", true );
			pSample_WILD_ANIMATIONv2 = GetPhantomSample( "SND_WILD_ANIMATIONv2", true );
			
			//CoordLoaders.
			cl_HHSR = GetCoordLoader( "HHSR_UnityScreenCoords" );
		}
		
		/// <summary>
		/// Four help-button textures; slots 0 and 1 both hold HelpButton_01.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton = new PhantomTexture[ 4 ];
		
		public PhantomTexture pTexture_BSDash;
		public PhantomTexture pTexture_FSDash;
		public PhantomTexture pTexture_TransitionText;
		public PhantomTexture pTexture_WinText;
		
		/// <summary>
		/// Array entries stay null until InitializeAssets assigns them.
		/// </summary>
		public PhantomTileMap[] pTileMaps_BonusHit = new PhantomTileMap[ 3 ];
		/// <summary>
		/// Slot 0 holds the FireReels4 frames and slot 3 the FireReels1 frames.
		/// </summary>
		public PhantomTileMap[] pTileMaps_FireReels = new PhantomTileMap[ 4 ];
		
		public PhantomTileMap pTileMap_BigWin;
		public PhantomTileMap pTileMap_FireMeterLeft;
		public PhantomTileMap pTileMap_FireMeterRight;
		public PhantomTileMap pTileMap_FlameyAppears;
		public PhantomTileMap pTileMap_FlameyIdle;
		public PhantomTileMap pTileMap_FlameyRun;
		public PhantomTileMap pTileMap_SymbolSpark;
		public PhantomTileMap pTileMap_Transition;
		
		public AnimatingTileMap pAnimTileMap_BigWin;
		public AnimatingTileMap pAnimTileMap_FireMeterLeft;
		public AnimatingTileMap pAnimTileMap_FireMeterRight;
		
		/// <summary>
		/// Indexed by the FLAMEY_* constants of HydraHHSRSlotEnums; its length of 3 equals
		/// FLAMEY_COUNT.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMaps_FlameyAnimations = new AnimatingTileMap[ 3 ];
		/// <summary>
		/// Four players, one for each slot of pTileMaps_FireReels, in the same reversed order.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMaps_FlameReels = new AnimatingTileMap[ 4 ];
		public AnimatingTileMap[] pAnimTileMaps_BonusHit = new AnimatingTileMap[ 3 ];
		
		/// <summary>
		/// Array entries stay null until InitializeAssets assigns them.
		/// </summary>
		public PhantomSample[] pSamples_BonusTriggers = new PhantomSample[ 3 ];
		public PhantomSample[] pSamples_LockableLandingSound = new PhantomSample[ 4 ];
		/// <summary>
		/// Starts as an empty PhantomSample so it is not null before InitializeAssets replaces it
		/// with the looked-up sample; the fields below work the same way.
		/// </summary>
		public PhantomSample pSample_Anticipation_Enhanced = new PhantomSample();
		public PhantomSample pSample_Anticipation_Enhanced_End = new PhantomSample();
		public PhantomSample pSample_CharacterFlame = new PhantomSample();
		public PhantomSample pSample_CharacterSpinv5 = new PhantomSample();
		public PhantomSample pSample_FlameForReel2_5 = new PhantomSample();
		public PhantomSample pSample_FreespinReelStop = new PhantomSample();
		public PhantomSample pSample_hhp_douse1 = new PhantomSample();
		public PhantomSample pSample_hhp_poof = new PhantomSample();
		public PhantomSample pSample_hhp_respin = new PhantomSample();
		public PhantomSample pSample_HHSR_RESPIN_05_sec = new PhantomSample();
		public PhantomSample pSample_HHSR_RESPIN_11_sec = new PhantomSample();
		public PhantomSample pSample_HHSR_RESPIN_16_sec = new PhantomSample();
		public PhantomSample pSample_HHSR_RESPIN_END = new PhantomSample();
		public PhantomSample pSample_WILD_ANIMATIONv2 = new PhantomSample();
		
		/// <summary>
		/// Built in InitializeAssets from the HHSR_UnityScreenCoords text asset.
		/// </summary>
		public CoordLoader cl_HHSR;
	}
}
