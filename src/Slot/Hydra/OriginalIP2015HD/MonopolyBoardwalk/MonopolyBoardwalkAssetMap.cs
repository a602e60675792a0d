/*
 * Declares and fills the asset handles for one slot game in two steps. InitAssetConfigs registers
 * every file to load in a single AssetConfig bundle. InitializeAssets later fetches each item into
 * the public fields by the same key. Keys must match between the two methods: for example, sound
 * "AmazingWin" is registered under "SND_AmazingWin" and fetched by that key. Both overrides call
 * their base version first. Symbol tile maps are built before the AE compositions because four
 * compositions size their clip rectangles from free-game symbol tiles.
 */
using System;
using RENNOTIA.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk
{
	/// <summary>
	/// Asset map for Monopoly Boardwalk.
	/// </summary>
	public class MonopolyBoardwalkAssetMap : AssetMap
	{
		// AE Comps
		public CoordLoader pCoordLoader;
		/// <summary>
		/// Built in InitializeAssets from the text asset "VoodooQueen96", which InitAssetConfigs
		/// registers next to the coordinates file.
		/// </summary>
		public MathLoader pMathLoader;
		/// <summary>
		/// Each composition field is filled by GetAeComposition, using its name without the
		/// pAEComp_ prefix; the same 25 names are registered as AnimatingAEComposition assets in
		/// InitAssetConfigs.
		/// </summary>
		public AnimatingAEComposition pAEComp_BG_Bkg_AECompData;
		public AnimatingAEComposition pAEComp_BG_SymWILD_Pay_AECompData;
		public AnimatingAEComposition pAEComp_BG_SymWILDsm_Pay_AECompData;
		public AnimatingAEComposition pAEComp_BGFG_SymWILD_Transfer_AECompData;
		public AnimatingAEComposition pAEComp_FG_Bkg_AECompData;
		public AnimatingAEComposition pAEComp_FG_Retrigger_AECompData;
		public AnimatingAEComposition pAEComp_FG_SymWILD_Pay_AECompData;
		public AnimatingAEComposition pAEComp_FG_SymWILDsm_Pay_AECompData;
		public AnimatingAEComposition pAEComp_IM_MonopolyBoardwalk_AECompData;
		public AnimatingAEComposition pAEComp_ReelFrame_AECompData;
		public AnimatingAEComposition pAEComp_SymA_4T_Pay_AECompData;
		public AnimatingAEComposition pAEComp_SymA_8T_Pay_AECompData;
		public AnimatingAEComposition pAEComp_SymB4T_Pay_AECompData;
		public AnimatingAEComposition pAEComp_SymB8T_Pay_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUS_BG_Land_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUS_BG_Trigger_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUS_FG_Land_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUS_FG_Trigger_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUSsm_BG_Land_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUSsm_BG_Trigger_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUSsm_FG_Land_AECompData;
		public AnimatingAEComposition pAEComp_SymBONUSsm_FG_Trigger_AECompData;
		public AnimatingAEComposition pAEComp_Trans_IntroIn_PopCorn_AECompData;
		public AnimatingAEComposition pAEComp_Trans_IntroIn_Static_AECompData;
		public AnimatingAEComposition pAEComp_Trans_OutroIn_AECompData;
		
		// Particles
		public NewPhantomParticleSystem pParticle_Anticipation_Colossal;
		/// <summary>
		/// Each particle field is filled by GetNewParticleSystem, using its name without the
		/// pParticle_ prefix, one of 27 names registered in InitAssetConfigs.
		/// </summary>
		public NewPhantomParticleSystem pParticle_Anticipation_Main;
		public NewPhantomParticleSystem pParticle_BG_Ambient;
		public NewPhantomParticleSystem pParticle_BG_SymWILD_RearParticles;
		public NewPhantomParticleSystem pParticle_BG_SymWILDsm_RearParticles;
		public NewPhantomParticleSystem pParticle_BGFG_SymA_4T_Particles;
		public NewPhantomParticleSystem pParticle_BGFG_SymA_8T_Particles;
		public NewPhantomParticleSystem pParticle_BGFG_SymWILD_BKGParticles;
		public NewPhantomParticleSystem pParticle_BGFG_SymWILD_MParticles;
		public NewPhantomParticleSystem pParticle_BGFG_SymWILDsm_MParticles;
		public NewPhantomParticleSystem pParticle_FG_Ambient;
		public NewPhantomParticleSystem pParticle_FG_AmbientFireworks;
		public NewPhantomParticleSystem pParticle_FG_SymWILD_RearParticles;
		public NewPhantomParticleSystem pParticle_FG_SymWILDsm_RearParticles;
		public NewPhantomParticleSystem pParticle_Intro_Fireworks;
		public NewPhantomParticleSystem pParticle_SymB4T_Popcorn;
		public NewPhantomParticleSystem pParticle_SymB8T_Popcorn;
		public NewPhantomParticleSystem pParticle_SymBONUS_BG_Land_Particles;
		public NewPhantomParticleSystem pParticle_SymBONUS_BG_Trigger_Particles;
		public NewPhantomParticleSystem pParticle_SymBONUS_FG_Land_Particles;
		public NewPhantomParticleSystem pParticle_SymBONUS_FG_Trigger_Particles;
		public NewPhantomParticleSystem pParticle_SymBONUSsm_BG_Trigger_Particles;
		public NewPhantomParticleSystem pParticle_SymBONUSsm_FG_Trigger_Particles;
		public NewPhantomParticleSystem pParticle_Trans_IntroIn01;
		public NewPhantomParticleSystem pParticle_Trans_IntroIn02;
		public NewPhantomParticleSystem pParticle_Trans_IntroOut;
		public NewPhantomParticleSystem pParticle_Trans_OutroIn;

		// Sounds
		public PhantomSample pSample_AmazingWin;
		public PhantomSample pSample_ExcellentWin;
		public PhantomSample pSample_GoodWin;
		public PhantomSample pSample_IncedibleWin;
		public PhantomSample pSample_MBAnticipation;
		public PhantomSample pSample_MBAPay;
		public PhantomSample pSample_MBBonus;
		public PhantomSample pSample_MBBonusCounterLoop;
		public PhantomSample pSample_MBBonusCounterStinger;
		public PhantomSample pSample_MBBonusIntro;
		public PhantomSample pSample_MBBonusLoop;
		public PhantomSample pSample_MBBonusOutro;
		/// <summary>
		/// Has six slots but only three trigger recordings; see InitializeAssets for how slots 3 to
		/// 5 are filled, so any index from 0 to 5 holds a sample.
		/// </summary>
		public PhantomSample[] pSample_MBBonusTrig = new PhantomSample[6];
		/// <summary>
		/// Indices 0 to 2 hold MBCounterLoop1 to MBCounterLoop3 in that order; pSample_MBSmallPay
		/// below follows the same pattern with MBSmallPay1 to MBSmallPay3.
		/// </summary>
		public PhantomSample[] pSample_MBCounterLoop = new PhantomSample[3];
		public PhantomSample pSample_MBCrowd;
		public PhantomSample pSample_MBFreeSpinInfo;
		public PhantomSample pSample_MBFreeSpinIntroSFX;
		public PhantomSample pSample_MBIntro;
		public PhantomSample pSample_MBLargeJackLoop;
		public PhantomSample pSample_MBLargeJackStinger;
		public PhantomSample pSample_MBMicroPay;
		public PhantomSample pSample_MBSmallJackLoop;
		public PhantomSample pSample_MBSmallJackStinger;
		public PhantomSample[] pSample_MBSmallPay = new PhantomSample[3];
		public PhantomSample pSample_MBStinger;
		public PhantomSample pSample_MBStoryboard;
		public PhantomSample pSample_MBStoryboardAmb;
		public PhantomSample pSample_MBTransition;
		public PhantomSample pSample_MBWildTransfer;
		
		// Fonts
		public PhantomFont pFont_GameFont;
		
		// Textures
		public PhantomTexture pTexture_BGWild;
		/// <summary>
		/// Textures are filled from JSON sprite entries by name, not from tile maps.
		/// </summary>
		public PhantomTexture pTexture_FGWild;
		public PhantomTexture pTexture_TopInfoText;
		public PhantomTexture pTexture_TopFGInfoText;
		public PhantomTexture pTexture_BottomInfoText;
		
	  	// TileMaps
		public PhantomTileMap[] pTileMaps_Main = new PhantomTileMap[58];
		/// <summary>
		/// Both 58-entry arrays follow one index layout set by the name lists in InitializeAssets.
		/// Index 0 is the wild, 1 to 4 are A, 5 to 8 are B, 9 to 16 are C to J, and 17 and 18 are
		/// BonusT and BonusB. Indices 19 to 22 repeat J, 23 is the small wild, 24 to 31 are small
		/// A, 32 to 39 are small B, 40 to 47 are small C to J, 48 and 49 are the small bonus pair,
		/// and 50 to 57 repeat small J.
		/// </summary>
		public PhantomTileMap[] pTileMaps_Free = new PhantomTileMap[58];
	  	/// <summary>
	  	/// The spins and multiplier text maps are each built from three names, for example Spins_8,
	  	/// Spins_12 and Spins_20.
	  	/// </summary>
	  	public PhantomTileMap pTileMap_SpinsText;
		public PhantomTileMap pTileMap_MultiplierText;
		
		// Animating TileMaps						
		public AnimatingTileMap[] pAnims_Main = new AnimatingTileMap[58];
		/// <summary>
		/// The animation at each index wraps the tile map at the same index, so these arrays share
		/// the layout above and must stay the same length as the tile map arrays.
		/// </summary>
		public AnimatingTileMap[] pAnims_Free = new AnimatingTileMap[58];

		/// <summary>
		/// Initializes a new instance of the <see cref="RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MonopolyBoardwalk.MonopolyBoardwalkAssetMap"/> class.
		/// </summary>
		/// <param name="atlas">Atlas.</param>
		public MonopolyBoardwalkAssetMap(Atlas atlas) : base (atlas)
		{
		}
		
	  	/*
		 * Asset Configs
		 */
		
  		protected override void InitAssetConfigs()
		{
			// Base setup runs first; this override then appends one more config to assetConfigs.
			base.InitAssetConfigs();

			// One counter is reused by all four registration loops below.
			int iter = 0;

			// Every file for this game is listed under the single bundle name
			// MonopolyBoardwalk.unity3d.
			AssetConfig monopolyBoardwalk = new AssetConfig("MonopolyBoardwalk.unity3d");
			// Adds JSON data by base name; the second argument is 1 for the alpha set and the
			// tally font and 2 for the non-alpha set, and it is passed straight through.
			monopolyBoardwalk.AddJsonFilesToAssetConfig( "MonopolyBoardwalk_Alpha", 1 );
			monopolyBoardwalk.AddJsonFilesToAssetConfig( "MonopolyBoardwalk_NonAlpha", 2 );
			monopolyBoardwalk.AddJsonFilesToAssetConfig( "MonopolyBoardwalkTallyFont", 1 );

			// These names must match the GetAeComposition keys in InitializeAssets. Each one is
			// registered with the same string as key and file, sized by viewWidth and viewHeight.
			string[] AEComps = 
			{
				"BG_Bkg_AECompData",
				"BG_SymWILD_Pay_AECompData",
				"BG_SymWILDsm_Pay_AECompData",
				"BGFG_SymWILD_Transfer_AECompData",
				"FG_Bkg_AECompData",
				"FG_Retrigger_AECompData",
				"FG_SymWILD_Pay_AECompData",
				"FG_SymWILDsm_Pay_AECompData",
				"IM_MonopolyBoardwalk_AECompData",
				"ReelFrame_AECompData",
				"SymA_4T_Pay_AECompData",
				"SymA_8T_Pay_AECompData",
				"SymB4T_Pay_AECompData",
				"SymB8T_Pay_AECompData",
				"SymBONUS_BG_Land_AECompData",
				"SymBONUS_BG_Trigger_AECompData",
				"SymBONUS_FG_Land_AECompData",
				"SymBONUS_FG_Trigger_AECompData",
				"SymBONUSsm_BG_Land_AECompData",
				"SymBONUSsm_BG_Trigger_AECompData",
				"SymBONUSsm_FG_Land_AECompData",
				"SymBONUSsm_FG_Trigger_AECompData",
				"Trans_IntroIn_PopCorn_AECompData",
				"Trans_IntroIn_Static_AECompData",
				"Trans_OutroIn_AECompData"
			};
			for ( iter = 0; iter < AEComps.Length; iter++ )
			{
				monopolyBoardwalk.AddFileToLoad(new WrappedAssetData(AEComps[iter], AEComps[iter], typeof(AnimatingAEComposition), viewWidth, viewHeight));
			}
			
			// Particle systems are registered by name alone, and InitializeAssets fetches them
			// with GetNewParticleSystem using that name.
			string[] particles = 
			{
				"Anticipation_Colossal",
				"Anticipation_Main",
				"BG_Ambient",
				"BG_SymWILD_RearParticles",
				"BG_SymWILDsm_RearParticles",
				"BGFG_SymA_4T_Particles",
				"BGFG_SymA_8T_Particles",
				"BGFG_SymWILD_BKGParticles",
				"BGFG_SymWILD_MParticles",
				"BGFG_SymWILDsm_MParticles",
				"FG_Ambient",
				"FG_AmbientFireworks",
				"FG_SymWILD_RearParticles",
				"FG_SymWILDsm_RearParticles",
				"Intro_Fireworks",
				"SymB4T_Popcorn",
				"SymB8T_Popcorn",
				"SymBONUS_BG_Land_Particles",
				"SymBONUS_BG_Trigger_Particles",
				"SymBONUS_FG_Land_Particles",
				"SymBONUS_FG_Trigger_Particles",
				"SymBONUSsm_BG_Trigger_Particles",
				"SymBONUSsm_FG_Trigger_Particles",
				"Trans_IntroIn01",
				"Trans_IntroIn02",
				"Trans_IntroOut",
				"Trans_OutroIn"
			};
			for ( iter = 0; iter < particles.Length; iter++ )
			{
				monopolyBoardwalk.AddFileToLoad(new WrappedAssetData(particles[iter], typeof(NewPhantomParticleSystem)));
			}
				
			// Sounds are listed by plain name. Numbered variants such as MBBonusTrig1 to
			// MBBonusTrig3 each need their own entry, or the array slots that fetch them have
			// nothing to load.
			string[] sounds = 
			{
				"AmazingWin",
				"ExcellentWin",
				"GoodWin", 
				"MBAnticipation", 
				"MBAPay", 
				"MBBonus", 
				"MBBonusCounterLoop", 
				"MBBonusCounterStinger", 
				"MBBonusIntro", 
				"MBBonusLoop", 
				"MBBonusOutro", 
				"MBBonusTrig1",	
				"MBBonusTrig2", 
				"MBBonusTrig3",	
				"MBCounterLoop1", 
				"MBCounterLoop2", 
				"MBCounterLoop3",
				"MBCrowd", 
				"MBFreeSpinInfo", 
				"MBFreeSpinIntroSFX", 
				"MBIntro", 
				"MBLargeJackLoop", 
				"MBLargeJackStinger", 
				"MBMicroPay", 
				"MBSmallJackLoop", 
				"MBSmallJackStinger", 
				"MBSmallPay1", 
				"MBSmallPay2", 
				"MBSmallPay3", 
				"MBStinger", 
				"MBStoryboard", 
				"MBStoryboardAmb", 
				"MBTransition", 
				"MBWildTransfer"
			};
			for ( iter = 0; iter < sounds.Length; iter++ )
			{
				// The key gets an SND_ prefix while the file name stays plain; for example,
				// "MBCrowd" loads file MBCrowd under key SND_MBCrowd, which is the key
				// GetPhantomSample asks for.
				monopolyBoardwalk.AddFileToLoad(new AssetData("SND_" + sounds[iter], sounds[iter], AssetType.Audio));
			}
			
			// Plain text assets: the coordinates file read by GetCoordLoader and the data read by
			// GetMathLoader.
			string[] texts = 
			{
				"MonopolyBoardwalk_GameCoords",
				"VoodooQueen96"
			};
			for ( iter = 0; iter < texts.Length; iter++ )
			{
				monopolyBoardwalk.AddFileToLoad(new AssetData(texts[iter], AssetType.Text));
			}
			
			// The config is appended only after all four lists have been added, so the list
			// receives it complete.
			assetConfigs.Add( monopolyBoardwalk );
		}

		/*
		 * Initialize Assets
		 */
		
		protected override void InitializeAssets()
		{	 
			// Base assets load first, then tile maps, because the AE clip rectangles further down
			// read tile sizes.
			base.InitializeAssets();
			
			// TileMaps
			string[] symbol_TileMap_Names_Main = new string[] {
				"BG_SymWILD",
				
				"BG_SymA_1",
				"BG_SymA_2",
				"BG_SymA_3",
				"BG_SymA_4",
				"BG_SymB_1",
				"BG_SymB_2",
				"BG_SymB_3",
				"BG_SymB_4",
				
				"BG_SymC",
				"BG_SymD",
				"BG_SymE",
				"BG_SymF",
				"BG_SymG",
				"BG_SymH",
				"BG_SymI",
				"BG_SymJ",
				
				"BG_SymBonusT",
				"BG_SymBonusB",
				
				"BG_SymJ",
				"BG_SymJ",
				"BG_SymJ",
				"BG_SymJ",
				
				"BG_SymWILD_Sm",
				
				
				"BG_SymA_Sm_1",
				"BG_SymA_Sm_2",
				"BG_SymA_Sm_3",
				"BG_SymA_Sm_4",
				"BG_SymA_Sm_5",
				"BG_SymA_Sm_6",
				"BG_SymA_Sm_7",
				"BG_SymA_Sm_8",
				
				"BG_SymB_Sm_1",
				"BG_SymB_Sm_2",
				"BG_SymB_Sm_3",
				"BG_SymB_Sm_4",
				"BG_SymB_Sm_5",
				"BG_SymB_Sm_6",
				"BG_SymB_Sm_7",
				"BG_SymB_Sm_8",
				
				"BG_SymC_Sm",
				"BG_SymD_Sm",
				"BG_SymE_Sm",
				"BG_SymF_Sm",
				"BG_SymG_Sm",
				"BG_SymH_Sm",
				"BG_SymI_Sm",
				"BG_SymJ_Sm",
				
				"BG_SymBonus_SmT",
				"BG_SymBonus_SmB",
				
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm",
				"BG_SymJ_Sm"
			};
			// The free-game list mirrors the main list entry for entry, with FG_ in place of BG_,
			// so one index means the same symbol in both. Entries 19 to 22 and 50 to 57 repeat
			// SymJ and SymJ_Sm so the list reaches 58.
			string[] symbol_TileMap_Names_Free = new string[] {
				"FG_SymWILD",
				
				"FG_SymA_1",
				"FG_SymA_2",
				"FG_SymA_3",
				"FG_SymA_4",
				"FG_SymB_1",
				"FG_SymB_2",
				"FG_SymB_3",
				"FG_SymB_4",
				
				"FG_SymC",
				"FG_SymD",
				"FG_SymE",
				"FG_SymF",
				"FG_SymG",
				"FG_SymH",
				"FG_SymI",
				"FG_SymJ",
				
				"FG_SymBonusT",
				"FG_SymBonusB",
				
				"FG_SymJ",
				"FG_SymJ",
				"FG_SymJ",
				"FG_SymJ",
				
				"FG_SymWILD_Sm",
				
				
				"FG_SymA_Sm_1",
				"FG_SymA_Sm_2",
				"FG_SymA_Sm_3",
				"FG_SymA_Sm_4",
				"FG_SymA_Sm_5",
				"FG_SymA_Sm_6",
				"FG_SymA_Sm_7",
				"FG_SymA_Sm_8",
				
				"FG_SymB_Sm_1",
				"FG_SymB_Sm_2",
				"FG_SymB_Sm_3",
				"FG_SymB_Sm_4",
				"FG_SymB_Sm_5",
				"FG_SymB_Sm_6",
				"FG_SymB_Sm_7",
				"FG_SymB_Sm_8",
				
				"FG_SymC_Sm",
				"FG_SymD_Sm",
				"FG_SymE_Sm",
				"FG_SymF_Sm",
				"FG_SymG_Sm",
				"FG_SymH_Sm",
				"FG_SymI_Sm",
				"FG_SymJ_Sm",
				
				"FG_SymBonus_SmT",
				"FG_SymBonus_SmB",
				
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm",
				"FG_SymJ_Sm"
			};
			// Passed whole to GetPhantomTileMap at the end, which builds one tile map from all
			// three names rather than one map per name.
			string[] counters = new string[] {
				"Spins_8", 
				"Spins_12", 
				"Spins_20"
			};
			string[] multiplier = new string[] { 
				"Multiplier_2x",
				"Multiplier_5x",
				"Multiplier_20x"
			};
			
			int iter = 0;
			
			// Each name list needs at least as many entries as its array; a shorter list throws
			// IndexOutOfRangeException here.
			for ( iter = 0; iter < pTileMaps_Main.Length; iter++ )
			{
				// GetPhantomTileMap takes an array of names, so a single symbol name is wrapped in
				// a one-element array.
				string[] temp = new string[] { symbol_TileMap_Names_Main[iter] };
				pTileMaps_Main[iter] = GetPhantomTileMap( temp );
			}
			
			// Runs only after every main tile map exists, because each animation reads its map's
			// frame count; the fixed 58 matches both array sizes.
			for ( iter = 0; iter < 58; iter++ )
			{
				// The same map is passed twice, and the frame range ends at GetNumFrames() - 1,
				// the last zero-based frame; for example, a 12-frame symbol ends at 11.
				pAnims_Main[iter] = new RENNOTIA.Foundation.AnimatingTileMap( pTileMaps_Main[iter], pTileMaps_Main[iter], 0, 0, pTileMaps_Main[iter].GetNumFrames( ) - 1, 16 );
			}
			
			// The same two passes run for free-game symbols, using the FG_ names.
			for ( iter = 0; iter < pTileMaps_Free.Length; iter++ )
			{
				string[] temp = new string[] { symbol_TileMap_Names_Free[iter] };
				pTileMaps_Free[iter] = GetPhantomTileMap( temp );
			}
			
			for ( iter = 0; iter < 58; iter++ )
			{
				pAnims_Free[iter] = new RENNOTIA.Foundation.AnimatingTileMap( pTileMaps_Free[iter], pTileMaps_Free[iter], 0, 0, pTileMaps_Free[iter].GetNumFrames( ) - 1, 16 );
			}
			
			// AE Comps
			pAEComp_BG_Bkg_AECompData =  GetAeComposition("BG_Bkg_AECompData");
			pAEComp_BG_SymWILD_Pay_AECompData =  GetAeComposition("BG_SymWILD_Pay_AECompData");
			pAEComp_BG_SymWILDsm_Pay_AECompData =  GetAeComposition("BG_SymWILDsm_Pay_AECompData");
			pAEComp_BGFG_SymWILD_Transfer_AECompData =  GetAeComposition("BGFG_SymWILD_Transfer_AECompData");
			pAEComp_FG_Bkg_AECompData =  GetAeComposition("FG_Bkg_AECompData");
			pAEComp_FG_Retrigger_AECompData =  GetAeComposition("FG_Retrigger_AECompData");
			pAEComp_FG_SymWILD_Pay_AECompData =  GetAeComposition("FG_SymWILD_Pay_AECompData");
			pAEComp_FG_SymWILDsm_Pay_AECompData =  GetAeComposition("FG_SymWILDsm_Pay_AECompData");
			pAEComp_IM_MonopolyBoardwalk_AECompData =  GetAeComposition("IM_MonopolyBoardwalk_AECompData");
			pAEComp_ReelFrame_AECompData =  GetAeComposition("ReelFrame_AECompData");
			pAEComp_SymA_4T_Pay_AECompData =  GetAeComposition("SymA_4T_Pay_AECompData");
			// The clip rectangle starts at the origin and is one FG_SymA_1 tile (index 1) wide and
			// four tiles tall; for example, a 200 by 150 tile gives 200 by 600.
			pAEComp_SymA_4T_Pay_AECompData.CreateRelativeClipRect( new PhantomRect( 0f, 0f, pTileMaps_Free[1].GetDrawWidth( ), pTileMaps_Free[1].GetDrawHeight( ) * 4 ) );
			pAEComp_SymA_8T_Pay_AECompData =  GetAeComposition("SymA_8T_Pay_AECompData");
			// Index 24 is FG_SymA_Sm_1, the first small A tile, so this rectangle is eight small
			// tiles tall.
			pAEComp_SymA_8T_Pay_AECompData.CreateRelativeClipRect( new PhantomRect( 0f, 0f, pTileMaps_Free[24].GetDrawWidth( ), pTileMaps_Free[24].GetDrawHeight( ) * 8 ) );
			pAEComp_SymB4T_Pay_AECompData =  GetAeComposition("SymB4T_Pay_AECompData");
			// Index 5 is FG_SymB_1, giving a rectangle four tiles tall.
			pAEComp_SymB4T_Pay_AECompData.CreateRelativeClipRect( new PhantomRect( 0f, 0f, pTileMaps_Free[5].GetDrawWidth( ), pTileMaps_Free[5].GetDrawHeight( ) * 4 ) );
			pAEComp_SymB8T_Pay_AECompData =  GetAeComposition("SymB8T_Pay_AECompData");
			// Index 32 is FG_SymB_Sm_1, giving a rectangle eight small tiles tall; all four clip
			// sizes come from free-game maps.
			pAEComp_SymB8T_Pay_AECompData.CreateRelativeClipRect( new PhantomRect( 0f, 0f, pTileMaps_Free[32].GetDrawWidth( ), pTileMaps_Free[32].GetDrawHeight( ) * 8 ) );
			pAEComp_SymBONUS_BG_Land_AECompData =  GetAeComposition("SymBONUS_BG_Land_AECompData");
			pAEComp_SymBONUS_BG_Trigger_AECompData =  GetAeComposition("SymBONUS_BG_Trigger_AECompData");
			pAEComp_SymBONUS_FG_Land_AECompData =  GetAeComposition("SymBONUS_FG_Land_AECompData");
			pAEComp_SymBONUS_FG_Trigger_AECompData =  GetAeComposition("SymBONUS_FG_Trigger_AECompData");
			pAEComp_SymBONUSsm_BG_Land_AECompData =  GetAeComposition("SymBONUSsm_BG_Land_AECompData");
			pAEComp_SymBONUSsm_BG_Trigger_AECompData =  GetAeComposition("SymBONUSsm_BG_Trigger_AECompData");
			pAEComp_SymBONUSsm_FG_Land_AECompData =  GetAeComposition("SymBONUSsm_FG_Land_AECompData");
			pAEComp_SymBONUSsm_FG_Trigger_AECompData =  GetAeComposition("SymBONUSsm_FG_Trigger_AECompData");
			pAEComp_Trans_IntroIn_PopCorn_AECompData =  GetAeComposition("Trans_IntroIn_PopCorn_AECompData");
			pAEComp_Trans_IntroIn_Static_AECompData =  GetAeComposition("Trans_IntroIn_Static_AECompData");
			pAEComp_Trans_OutroIn_AECompData =  GetAeComposition("Trans_OutroIn_AECompData");
			
			// Particles
			pParticle_Anticipation_Colossal = GetNewParticleSystem("Anticipation_Colossal");
			// Each key here matches a name in the particles list of InitAssetConfigs.
			pParticle_Anticipation_Main = GetNewParticleSystem("Anticipation_Main");
			pParticle_BG_Ambient = GetNewParticleSystem("BG_Ambient");
			pParticle_BG_SymWILD_RearParticles = GetNewParticleSystem("BG_SymWILD_RearParticles");
			pParticle_BG_SymWILDsm_RearParticles = GetNewParticleSystem("BG_SymWILDsm_RearParticles");
			pParticle_BGFG_SymA_4T_Particles = GetNewParticleSystem("BGFG_SymA_4T_Particles");
			pParticle_BGFG_SymA_8T_Particles = GetNewParticleSystem("BGFG_SymA_8T_Particles");
			pParticle_BGFG_SymWILD_BKGParticles = GetNewParticleSystem("BGFG_SymWILD_BKGParticles");
			pParticle_BGFG_SymWILD_MParticles = GetNewParticleSystem("BGFG_SymWILD_MParticles");
			pParticle_BGFG_SymWILDsm_MParticles = GetNewParticleSystem("BGFG_SymWILDsm_MParticles");
			pParticle_FG_Ambient = GetNewParticleSystem("FG_Ambient");
			pParticle_FG_AmbientFireworks = GetNewParticleSystem("FG_AmbientFireworks");
			pParticle_FG_SymWILD_RearParticles = GetNewParticleSystem("FG_SymWILD_RearParticles");
			pParticle_FG_SymWILDsm_RearParticles = GetNewParticleSystem("FG_SymWILDsm_RearParticles");
			pParticle_Intro_Fireworks = GetNewParticleSystem("Intro_Fireworks");
			pParticle_SymB4T_Popcorn = GetNewParticleSystem("SymB4T_Popcorn");
			pParticle_SymB8T_Popcorn = GetNewParticleSystem("SymB8T_Popcorn");
			pParticle_SymBONUS_BG_Land_Particles = GetNewParticleSystem("SymBONUS_BG_Land_Particles");
			pParticle_SymBONUS_BG_Trigger_Particles = GetNewParticleSystem("SymBONUS_BG_Trigger_Particles");
			pParticle_SymBONUS_FG_Land_Particles = GetNewParticleSystem("SymBONUS_FG_Land_Particles");
			pParticle_SymBONUS_FG_Trigger_Particles = GetNewParticleSystem("SymBONUS_FG_Trigger_Particles");
			pParticle_SymBONUSsm_BG_Trigger_Particles = GetNewParticleSystem("SymBONUSsm_BG_Trigger_Particles");
			pParticle_SymBONUSsm_FG_Trigger_Particles = GetNewParticleSystem("SymBONUSsm_FG_Trigger_Particles");
			pParticle_Trans_IntroIn01 = GetNewParticleSystem("Trans_IntroIn01");
			pParticle_Trans_IntroIn02 = GetNewParticleSystem("Trans_IntroIn02");
			pParticle_Trans_IntroOut = GetNewParticleSystem("Trans_IntroOut");
			pParticle_Trans_OutroIn = GetNewParticleSystem("Trans_OutroIn");

			// Sounds
			pSample_AmazingWin = GetPhantomSample("SND_AmazingWin", true);
			pSample_ExcellentWin = GetPhantomSample("SND_ExcellentWin", true);
			pSample_GoodWin = GetPhantomSample("SND_GoodWin", true);
			pSample_MBAnticipation = GetPhantomSample("SND_MBAnticipation", true);
			pSample_MBAPay = GetPhantomSample("SND_MBAPay", true);
			pSample_MBBonus = GetPhantomSample("SND_MBBonus", true);
			pSample_MBBonusCounterLoop = GetPhantomSample("SND_MBBonusCounterLoop", true);
			pSample_MBBonusCounterStinger = GetPhantomSample("SND_MBBonusCounterStinger", true);
			pSample_MBBonusIntro = GetPhantomSample("SND_MBBonusIntro", true);
			pSample_MBBonusLoop = GetPhantomSample("SND_MBBonusLoop", true);
			pSample_MBBonusOutro = GetPhantomSample("SND_MBBonusOutro", true);
			pSample_MBBonusTrig[0] = GetPhantomSample("SND_MBBonusTrig1", true);
			pSample_MBBonusTrig[1] = GetPhantomSample("SND_MBBonusTrig2", true);
			pSample_MBBonusTrig[2] = GetPhantomSample("SND_MBBonusTrig3", true);
			// Slots 3 to 5 use the same key as slot 2, so triggers past the third reuse the
			// MBBonusTrig3 recording.
			pSample_MBBonusTrig[3] = GetPhantomSample("SND_MBBonusTrig3", true);
			pSample_MBBonusTrig[4] = GetPhantomSample("SND_MBBonusTrig3", true);
			pSample_MBBonusTrig[5] = GetPhantomSample("SND_MBBonusTrig3", true);
			pSample_MBCounterLoop[0] = GetPhantomSample("SND_MBCounterLoop1", true);
			pSample_MBCounterLoop[1] = GetPhantomSample("SND_MBCounterLoop2", true);
			pSample_MBCounterLoop[2] = GetPhantomSample("SND_MBCounterLoop3", true);
			pSample_MBCrowd = GetPhantomSample("SND_MBCrowd", true);
			pSample_MBFreeSpinInfo = GetPhantomSample("SND_MBFreeSpinInfo", true);
			pSample_MBFreeSpinIntroSFX = GetPhantomSample("SND_MBFreeSpinIntroSFX", true);
			pSample_MBIntro = GetPhantomSample("SND_MBIntro", true);
			pSample_MBLargeJackLoop = GetPhantomSample("SND_MBLargeJackLoop", true);
			pSample_MBLargeJackStinger = GetPhantomSample("SND_MBLargeJackStinger", true);
			pSample_MBMicroPay = GetPhantomSample("SND_MBMicroPay", true);
			pSample_MBSmallJackLoop = GetPhantomSample("SND_MBSmallJackLoop", true);
			pSample_MBSmallJackStinger = GetPhantomSample("SND_MBSmallJackStinger", true);
			pSample_MBSmallPay[0] = GetPhantomSample("SND_MBSmallPay1", true);
			pSample_MBSmallPay[1] = GetPhantomSample("SND_MBSmallPay2", true);
			pSample_MBSmallPay[2] = GetPhantomSample("SND_MBSmallPay3", true);
			pSample_MBStinger = GetPhantomSample("SND_MBStinger", true);
			pSample_MBStoryboard = GetPhantomSample("SND_MBStoryboard", true);
			pSample_MBStoryboardAmb = GetPhantomSample("SND_MBStoryboardAmb", true);
			pSample_MBTransition = GetPhantomSample("SND_MBTransition", true);
			pSample_MBWildTransfer = GetPhantomSample("SND_MBWildTransfer", true);
			
			// Coords and Math
			pCoordLoader = GetCoordLoader("MonopolyBoardwalk_GameCoords");
			// Both flags are false; the key matches the text asset registered in InitAssetConfigs.
			pMathLoader = GetMathLoader("VoodooQueen96", false, false );
			
			// Fonts
			pFont_GameFont = GetPhantomFont("MonopolyBoardwalkTallyFont1", "TallyFont_");
			
			// Textures		
			pTexture_BGWild = GetPhantomTextureFromJSON("BG_SymWILD_Sm");
			// FG_SymWILD_Sm is also the name of free tile map 23; here it is fetched as a single
			// texture.
			pTexture_FGWild = GetPhantomTextureFromJSON("FG_SymWILD_Sm");
			pTexture_TopInfoText = GetPhantomTextureFromJSON("InfoText_TopText_Logo");
			pTexture_TopFGInfoText = GetPhantomTextureFromJSON("InfoText_TopText_BonusReelInPlay");
			pTexture_BottomInfoText = GetPhantomTextureFromJSON("InfoText_BottomText");
			
			// Built after all symbol maps; each call takes the whole three-name array and returns
			// one map.
			pTileMap_SpinsText = GetPhantomTileMap(counters);
			pTileMap_MultiplierText = GetPhantomTileMap(multiplier);
		}
	}
}
