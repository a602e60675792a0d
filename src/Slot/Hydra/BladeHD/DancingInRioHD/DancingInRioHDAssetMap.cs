/*
 * Declares and loads the assets this slot game uses, and builds winstack sprites on request.
 * Loading runs in two passes driven by the base AssetMap. InitAssetConfigs queues files from one
 * asset bundle through the Add*ToConfig helpers. InitializeAssets later fetches them by the same
 * names into the public fields through the Setup* helpers. Several arrays share an index order
 * taken from their asset names: Major first, then Minor, then Mini. The winstack getters at the
 * end read coordLoader and the winstack fonts, which stay null until InitializeAssets has run.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.DancingInRioHD
{
	/// <summary>
	/// The constructor only passes the atlas to the base class, so every public field stays null
	/// until InitializeAssets runs.
	/// </summary>
	public class DancingInRioHDAssetMap : AssetMap, IWinstackAssets
	{
		/// <summary>
		/// Name of the text document that InitAssetConfigs queues and that InitializeAssets passes
		/// to GetMathLoader; both uses go through this constant, so they keep the same value.
		/// </summary>
		private const string _DOC_MATH			= "DancingInRio96";
		/// <summary>
		/// Queued as text in InitAssetConfigs and turned into coordLoader in InitializeAssets
		/// through this same constant.
		/// </summary>
		private const string _DOC_COORDS		= "DancingInRioHDcoords";
		/// <summary>
		/// Frame rate handed to every AnimatingTileMap built in SetupSymbols.
		/// </summary>
		private const float _STANDARD_FRAMERATE = 16f;
		
		
		//////////////////////////////////////////////////////////////////
		//These are the things we want to use!
		////////////////////////////////////////////////////////////////

		//Animating Tilemaps
		public AnimatingTileMap[] pAnims_MainSymbols;
		/// <summary>
		/// Free-spin counterpart of pAnims_MainSymbols, with the same fifteen slots; it differs
		/// only in slot 0, which holds the FS wild instead of the BG wild.
		/// </summary>
		public AnimatingTileMap[] pAnims_FreeSymbols;
		/// <summary>
		/// Sized to fifteen like the symbol arrays, but SetupSymbols fills only slots 0 to 6, so
		/// slots 7 to 14 stay null.
		/// </summary>
		public AnimatingTileMap[] pAnims_JackPotSymbols;
		/// <summary>
		/// Built like pAnims_JackPotSymbols, but from the FS edge pieces and the FS empty symbol.
		/// </summary>
		public AnimatingTileMap[] pAnims_JackPotSymbolsFS;

		public AnimatingAEComposition	pAEComp_PLT_BG;
		public AnimatingAEComposition	pAEComp_PLT_FS;
		public AnimatingAEComposition	pAEComp_SYM_Bonus;
		public AnimatingAEComposition	pAEComp_SYM_BonusHit;
		public AnimatingAEComposition	pAEComp_SYM_Wild;
		/// <summary>
		/// Five paychart compositions; slot i holds PAY_0 followed by i + 1, so slot 0 is PAY_01
		/// and slot 4 is PAY_05.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_Paycharts;
		/// <summary>
		/// Indexed 0 Major, 1 Minor, 2 Mini, the same order used by pAEComp_WIN_JP_Text,
		/// pAEComp_WIN_JP_ReelBG, pAEComp_CEL_JP_CenterWin and pSample_JackpotWon.
		/// </summary>
		public AnimatingAEComposition[]	pAEComp_WIN_JP_BackBG;
		public AnimatingAEComposition[]	pAEComp_WIN_JP_ReelBG;
		public AnimatingAEComposition[]	pAEComp_WIN_JP_Text;
		/// <summary>
		/// Six looping slots: 0 is Major, 1 and 2 are Minor, and 3 to 5 are Mini, matching the
		/// six-slot blue glow, anticipation and reel-glow arrays.
		/// </summary>
		public AnimatingAEComposition[]	pAEComp_WIN_JP_MeterGlow;			//Associated with the jackpot meter.
		public AnimatingAEComposition[]	pAEComp_WIN_JP_BlueGlow;			//Associated with the win.
		public AnimatingAEComposition[] pAEComp_ReelAnticipations;
		public AnimatingAEComposition[] pAEComp_CEL_JP_CenterWin;			//AE(AfterEffects) Compositions
		/// <summary>
		/// Slot 0 loads the BG winstack composition and slot 1 the FS one.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_PLT_WIN_Back;				//Winstack BG Colour
		public AnimatingAEComposition	pAEComp_TransitionFS;
	
		//Textures
		public PhantomTexture pTexture_Logo;
		/// <summary>
		/// Loaded from SYM_FS_empty, the same name used by the last filled slot of
		/// pAnims_JackPotSymbolsFS.
		/// </summary>
		public PhantomTexture pTexture_Shadow;

		//Particles
		public NewPhantomParticleSystem pParticle_TransitionFS;
		/// <summary>
		/// Six looping systems, named for 5, 4 and 3 reels, in the order Major, MinorA, MinorB,
		/// MiniA, MiniB, MiniC.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_Anticipations;
		public NewPhantomParticleSystem[] pParticle_WIN_JP_ReelGlow;		//Particle Systems
		
		//Font
		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_FS_TallyFont;
		public PhantomFont pFont_InfoYellowText;

		//Coords
		public CoordLoader coordLoader;
		public MathLoader mathLoader;

		//Sounds
		public PhantomSample pSample_Intro;
		public PhantomSample pSample_Anticipation;
		public PhantomSample pSample_BonusLoop;
		public PhantomSample pSample_BonusEnd;
		public PhantomSample pSample_Rio_Major;
		public PhantomSample pSample_Rio_Mini_Minor;			//Covers both Rio_Mini and Rio_Minor

		/// <summary>
		/// Index 0 is Major, 1 is Minor and 2 is Mini.
		/// </summary>
		public PhantomSample[] pSample_JackpotWon;
		/// <summary>
		/// Index 0 plays DING_5, 1 plays DING_4 and 2 plays DING_3, matching the 5-, 4- and 3-reel
		/// anticipations for Major, Minor and Mini.
		/// </summary>
		public PhantomSample[] pSample_JackpotReelLanded;
	
		//////////////////////////////////////////////////////////////////
		//// Construction                                              ////
		//////////////////////////////////////////////////////////////////

		//========================
		//
		public DancingInRioHDAssetMap(Atlas atlas) : base(atlas) {}

		//========================
		//
		protected override void InitAssetConfigs()
		{
			// The base configs are set up first, and this game's bundle config is appended after
			// them.
			base.InitAssetConfigs();

			// This single config collects every file the game loads from its bundle, and it
			// reaches assetConfigs only at the end of this method.
			AssetConfig assetConfigFromBundle = new AssetConfig("DancingInRioHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigFromBundle, "Fonts", 1);

			//Coords and Math
			assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
			assetConfigFromBundle.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
		//Animations and AE Compositions
			AddAECompsToConfig(assetConfigFromBundle);
			
		//Particles
			AddParticlesToConfig(assetConfigFromBundle);

		//Sound
			AddSoundsToConfig(assetConfigFromBundle);

			// Appended only after every file has been queued.
			assetConfigs.Add(assetConfigFromBundle);
		}

		protected override void InitializeAssets()
		{
			// Base initialization runs before any of this game's lookups.
			base.InitializeAssets();
			
			//Coords
			coordLoader = GetCoordLoader(_DOC_COORDS);
			mathLoader  = GetMathLoader(_DOC_MATH, false, false);

			//AE Compositions
			SetupAEComps();
			
			//Textures
			SetupTextures();

			//Tilemaps
			SetupSymbols();
			
			//Particles
			SetupParticles();

			//Fonts
			SetupFonts();

			//Sounds
			SetupSounds();
		}

		
		//////////////////////////////////////////////////////////////////
		//// Setup                                              ////
		//////////////////////////////////////////////////////////////////
		
		//These are translations, from the base asset map objects, to the local variables
		//i.e;  these are new objects created in this script, initialized with the 
		// pre-assigned values in the asset bundle.
		private void SetupFonts()
		{
			pFont_LargeWinstackFont		= GetPhantomFont("Fonts1", "WinstackFontLarge_");
			pFont_SmallWinstackFont		= GetPhantomFont("Fonts1", "WinstackFontSmall_");
			pFont_FS_TallyFont			= GetPhantomFont("Fonts1", "WinstackTallyFont_");
			pFont_InfoYellowText		= GetPhantomFont("Fonts1", "WinstackInfoFont_");
		}

		/// <summary>
		/// Fetches each composition queued by AddAECompsToConfig into fixed-size arrays and enables
		/// looping on both glow arrays at the end.
		/// </summary>
		private void SetupAEComps()
		{
			pAEComp_PLT_BG				= GetAeComposition("DancingInRio_PLT_BG_AECompData");
			pAEComp_PLT_FS				= GetAeComposition("DancingInRio_PLT_FS_AECompData");
			pAEComp_SYM_Wild			= GetAeComposition("DancingInRio_SYM_BG_Wild_AECompData");
			// The bonus and jackpot centre-win compositions need some layers switched off after
			// loading, so each is built by its own helper.
			CreateBonusAeComp();
			CreateJPCenterWinAeComp();
			
			pAEComp_Paycharts = new AnimatingAEComposition[5];
			pAEComp_Paycharts[0]	    = GetAeComposition("DancingInRio_PAY_01_AECompData");
			pAEComp_Paycharts[1]	    = GetAeComposition("DancingInRio_PAY_02_AECompData");
			pAEComp_Paycharts[2]	    = GetAeComposition("DancingInRio_PAY_03_AECompData");
			pAEComp_Paycharts[3]	    = GetAeComposition("DancingInRio_PAY_04_AECompData");
			pAEComp_Paycharts[4]	    = GetAeComposition("DancingInRio_PAY_05_AECompData");
			pAEComp_TransitionFS		= GetAeComposition("DancingInRio_TRN_GreenBack_AECompData");
			
			pAEComp_WIN_JP_BackBG = new AnimatingAEComposition[3];
			pAEComp_WIN_JP_Text   = new AnimatingAEComposition[3];
			pAEComp_WIN_JP_ReelBG = new AnimatingAEComposition[3];
			
			pAEComp_WIN_JP_BackBG[0]	= GetAeComposition("DancingInRio_WIN_JP_MajorBack_AECompData");
			pAEComp_WIN_JP_BackBG[1]	= GetAeComposition("DancingInRio_WIN_JP_MinorBack_AECompData");
			pAEComp_WIN_JP_BackBG[2]	= GetAeComposition("DancingInRio_WIN_JP_MiniBack_AECompData");

			pAEComp_WIN_JP_Text[0]	    = GetAeComposition("DancingInRio_WIN_JP_MajorText_AECompData");
			pAEComp_WIN_JP_Text[1]	    = GetAeComposition("DancingInRio_WIN_JP_MinorText_AECompData");
			pAEComp_WIN_JP_Text[2]	    = GetAeComposition("DancingInRio_WIN_JP_MiniText_AECompData");

			pAEComp_WIN_JP_ReelBG[0]	= GetAeComposition("DancingInRio_WIN_JP_MajorReels_AECompData");
			pAEComp_WIN_JP_ReelBG[1]	= GetAeComposition("DancingInRio_WIN_JP_MinorReels_AECompData");
			pAEComp_WIN_JP_ReelBG[2]	= GetAeComposition("DancingInRio_WIN_JP_MiniReels_AECompData");

			// Six slots from only three names: slots 1 and 2 load the Minor glow and slots 3 to 5
			// the Mini glow, giving the same index order as pAEComp_WIN_JP_BlueGlow.
			pAEComp_WIN_JP_MeterGlow    = new AnimatingAEComposition[6];
			pAEComp_WIN_JP_MeterGlow[0]	= GetAeComposition("DancingInRio_WIN_JP_MajorMeterGlow_AECompData");
			pAEComp_WIN_JP_MeterGlow[1]	= GetAeComposition("DancingInRio_WIN_JP_MinorMeterGlow_AECompData");
			pAEComp_WIN_JP_MeterGlow[2]	= GetAeComposition("DancingInRio_WIN_JP_MinorMeterGlow_AECompData");
			pAEComp_WIN_JP_MeterGlow[3]	= GetAeComposition("DancingInRio_WIN_JP_MiniMeterGlow_AECompData");
			pAEComp_WIN_JP_MeterGlow[4]	= GetAeComposition("DancingInRio_WIN_JP_MiniMeterGlow_AECompData");
			pAEComp_WIN_JP_MeterGlow[5]	= GetAeComposition("DancingInRio_WIN_JP_MiniMeterGlow_AECompData");
	
			pAEComp_WIN_JP_BlueGlow	   = new AnimatingAEComposition[6];
			pAEComp_WIN_JP_BlueGlow[0]	= GetAeComposition("DancingInRio_WIN_JP_MajorBlueGlow_AECompData");
			pAEComp_WIN_JP_BlueGlow[1]	= GetAeComposition("DancingInRio_WIN_JP_MinorBlueGlowA_AECompData");
			pAEComp_WIN_JP_BlueGlow[2]	= GetAeComposition("DancingInRio_WIN_JP_MinorBlueGlowB_AECompData");
			pAEComp_WIN_JP_BlueGlow[3]	= GetAeComposition("DancingInRio_WIN_JP_MiniBlueGlowA_AECompData");
			pAEComp_WIN_JP_BlueGlow[4]	= GetAeComposition("DancingInRio_WIN_JP_MiniBlueGlowB_AECompData");
			pAEComp_WIN_JP_BlueGlow[5]	= GetAeComposition("DancingInRio_WIN_JP_MiniBlueGlowC_AECompData");
			
			pAEComp_ReelAnticipations = new AnimatingAEComposition[6];
			pAEComp_ReelAnticipations[0]	= GetAeComposition("DancingInRio_ANTI_Major_AECompData");
			pAEComp_ReelAnticipations[1]	= GetAeComposition("DancingInRio_ANTI_Minor_A_AECompData");
			pAEComp_ReelAnticipations[2]	= GetAeComposition("DancingInRio_ANTI_Minor_B_AECompData");
			pAEComp_ReelAnticipations[3]	= GetAeComposition("DancingInRio_ANTI_Mini_A_AECompData");
			pAEComp_ReelAnticipations[4]	= GetAeComposition("DancingInRio_ANTI_Mini_B_AECompData");
			pAEComp_ReelAnticipations[5]	= GetAeComposition("DancingInRio_ANTI_Mini_C_AECompData");
		
			// The bound of six matches the length of both glow arrays; changing either length
			// means changing this loop, or it throws or leaves slots without looping.
			for (int i = 0; i < 6; ++i)
			{
				pAEComp_WIN_JP_MeterGlow[i].SetLoopFlag(true);
				pAEComp_WIN_JP_BlueGlow[i].SetLoopFlag(true);
			}

			pAEComp_PLT_WIN_Back = new AnimatingAEComposition[2];
			pAEComp_PLT_WIN_Back[0]     = GetAeComposition("DancingInRio_CEL_BG_Winstack_AECompData");
			pAEComp_PLT_WIN_Back[1]     = GetAeComposition("DancingInRio_CEL_FS_Winstack_AECompData");
		}

		//====================
		// Turns off the given layers of a composition.
		private void AECompTurnOffLayers(AnimatingAEComposition aeComp, int[] layers)
		{
			// Each entry is a layer index to disable on aeComp; an empty array changes nothing,
			// and nothing here re-enables a layer.
			for (int i = 0; i < layers.Length; ++i)
				aeComp.SetLayerDisabled(layers[i], true);
		}
		
		/// <summary>
		/// Disables every layer from startLayer through endLayer inclusive; for example, 48 to 56
		/// covers nine layers. If startLayer is greater than endLayer, the loop does not run.
		/// </summary>
		private void AECompTurnOffLayersRange(AnimatingAEComposition aeComp, int startLayer, int endLayer)
		{
			for (int i = startLayer; i <= endLayer; ++i)
				aeComp.SetLayerDisabled(i, true);
		}

		private void CreateJPCenterWinAeComp()
		{
			pAEComp_CEL_JP_CenterWin	    = new AnimatingAEComposition[3];
			pAEComp_CEL_JP_CenterWin[0]	    = GetAeComposition("DancingInRio_CEL_JP_Major_AECompData");
			pAEComp_CEL_JP_CenterWin[1]	    = GetAeComposition("DancingInRio_CEL_JP_Minor_AECompData");
			pAEComp_CEL_JP_CenterWin[2]	    = GetAeComposition("DancingInRio_CEL_JP_Mini_AECompData");

			// The Mini composition loses layers 13, 14 and 15 and the Minor one loses 13 and 14,
			// while the Major composition keeps all its layers.
			AECompTurnOffLayers(pAEComp_CEL_JP_CenterWin[2], new int[] { 13, 14, 15 });
			AECompTurnOffLayers(pAEComp_CEL_JP_CenterWin[1], new int[] { 13, 14 });
		}

		private void CreateBonusAeComp()
		{
			pAEComp_SYM_Bonus   = GetAeComposition("DancingInRio_SYM_Bonus_Full_AECompData");
			pAEComp_SYM_BonusHit= GetAeComposition("DancingInRio_SYM_Bonus_Hit_AECompData");

			// Both ranges are inclusive, so nine layers are turned off on each composition: 48 to
			// 56 on the full bonus and 36 to 44 on the hit.
			AECompTurnOffLayersRange(pAEComp_SYM_Bonus,     48, 56); 
			AECompTurnOffLayersRange(pAEComp_SYM_BonusHit,  36, 44);
		}

		/// <summary>
		/// Fetches the thirteen systems queued by AddParticlesToConfig. The anticipation and
		/// reel-glow sets follow the order Major, MinorA, MinorB, MiniA, MiniB, MiniC, and all
		/// twelve are set to loop. The transition system is left as loaded.
		/// </summary>
		private void SetupParticles()
		{
			pParticle_TransitionFS		= GetNewParticleSystem("DancingInRio_BG_FS_Transition");
			pParticle_Anticipations		= new NewPhantomParticleSystem[6];
			pParticle_Anticipations[0]	= GetNewParticleSystem("DancingInRio_5ReelAnticipation_Major");
			pParticle_Anticipations[1]	= GetNewParticleSystem("DancingInRio_4ReelAnticipation_MinorA");
			pParticle_Anticipations[2]	= GetNewParticleSystem("DancingInRio_4ReelAnticipation_MinorB");
			pParticle_Anticipations[3]	= GetNewParticleSystem("DancingInRio_3ReelAnticipation_MiniA");
			pParticle_Anticipations[4]	= GetNewParticleSystem("DancingInRio_3ReelAnticipation_MiniB");
			pParticle_Anticipations[5]	= GetNewParticleSystem("DancingInRio_3ReelAnticipation_MiniC");

			pParticle_WIN_JP_ReelGlow   = new NewPhantomParticleSystem[6];
			pParticle_WIN_JP_ReelGlow[0]	= GetNewParticleSystem("DancingInRio_Major_CEL_JP");
			pParticle_WIN_JP_ReelGlow[1]	= GetNewParticleSystem("DancingInRio_MinorA_CEL_JP");
			pParticle_WIN_JP_ReelGlow[2]	= GetNewParticleSystem("DancingInRio_MinorB_CEL_JP");
			pParticle_WIN_JP_ReelGlow[3]	= GetNewParticleSystem("DancingInRio_MiniA_CEL_JP");
			pParticle_WIN_JP_ReelGlow[4]	= GetNewParticleSystem("DancingInRio_MiniB_CEL_JP");
			pParticle_WIN_JP_ReelGlow[5]	= GetNewParticleSystem("DancingInRio_MiniC_CEL_JP");

			for (int i = 0; i < 6; i++)
			{
				pParticle_Anticipations[i].SetLoopFlag(true);
				pParticle_WIN_JP_ReelGlow[i].SetLoopFlag(true);
			}	
		}

		private void SetupTextures()
		{
			// GetWinstackLogo fetches this same INF_Over_Logo texture again on each call instead
			// of reading this field.
			pTexture_Logo = GetPhantomTextureFromJSON("INF_Over_Logo");
			pTexture_Shadow = GetPhantomTextureFromJSON("SYM_FS_empty");
		}

		//==========================
		//
		private void SetupSymbols()
		{	
			// Slot i of each list becomes slot i of its tile-map array; the main and free-spin
			// lists differ only in slot 0, the wild.
			string[] sSymbolJsonPaths = new string[] { 
				"SYM_BG_Wild", 
				"SYM_XX_Dancer1",	 
				"SYM_XX_Dancer2",	 
				"SYM_XX_Dancer3",
				"SYM_XX_Dancer4",	
				"SYM_XX_RedGirl",
				"SYM_XX_BlueBoy",		 
				"SYM_XX_GreenGirl",
				"SYM_XX_Ace",	 
				"SYM_XX_King",		 
				"SYM_XX_Queen",	 
				"SYM_XX_Jack",	 
				"SYM_XX_Ten",			 
				"SYM_XX_Nine", 
				"TEX_5x5Transparent" 
			};

			string[] sFSSymbolJsonPaths = new string[] { 
				"SYM_FS_Wild", 
				"SYM_XX_Dancer1",	 
				"SYM_XX_Dancer2",	 
				"SYM_XX_Dancer3",
				"SYM_XX_Dancer4",	
				"SYM_XX_RedGirl",
				"SYM_XX_BlueBoy",		 
				"SYM_XX_GreenGirl",
				"SYM_XX_Ace",	 
				"SYM_XX_King",		 
				"SYM_XX_Queen",	 
				"SYM_XX_Jack",	 
				"SYM_XX_Ten",			 
				"SYM_XX_Nine", 
				"TEX_5x5Transparent" 
			};

			// Seven pieces: a top edge, four repeats of the same reel piece, a bottom edge and an
			// empty symbol. The FS list mirrors this with FS edges and the FS empty symbol.
			string[] sJPJsonPaths = new string[] {
				"FRM_BG_ReelProgEdgeTop",
				"FRM_XX_ReelProg", 
				"FRM_XX_ReelProg", 
				"FRM_XX_ReelProg",
				"FRM_XX_ReelProg",
				"FRM_BG_ReelProgEdgeBtm",
				"SYM_BG_empty"
			};

			string[] sJPJsonPathsFS = new string[] {
				"FRM_FS_ReelProgEdgeTop",
				"FRM_XX_ReelProg", 
				"FRM_XX_ReelProg", 
				"FRM_XX_ReelProg",
				"FRM_XX_ReelProg",
				"FRM_FS_ReelProgEdgeBtm",
				"SYM_FS_empty"
			};

			// All four arrays have fifteen slots, but the jackpot arrays are filled only as far as
			// their seven paths reach.
			pAnims_MainSymbols			= new AnimatingTileMap[15];
			pAnims_FreeSymbols			= new AnimatingTileMap[15];
			pAnims_JackPotSymbols		= new AnimatingTileMap[15];
			pAnims_JackPotSymbolsFS		= new AnimatingTileMap[15];

			// Each tile map wraps a single JSON entry at _STANDARD_FRAMERATE. The bound of fifteen
			// equals the length of both symbol path lists; a shorter list would make the indexing
			// throw.
			for (int i = 0; i < 15; ++i)
			{
				pAnims_MainSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[] {sSymbolJsonPaths[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
				pAnims_FreeSymbols[i] = new AnimatingTileMap(GetPhantomTileMap(new string[] {sFSSymbolJsonPaths[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
			}

			// The bound of seven matches the jackpot path lists, leaving slots 7 to 14 null.
			for (int i = 0; i < 7; ++i)
			{
				pAnims_JackPotSymbols[i]	= new AnimatingTileMap(GetPhantomTileMap(new string[] {sJPJsonPaths[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
				pAnims_JackPotSymbolsFS[i]	= new AnimatingTileMap(GetPhantomTileMap(new string[] {sJPJsonPathsFS[i]}), null, 0, 0, 0, _STANDARD_FRAMERATE);
			}
		}

		//==========================
		//
		private void SetupSounds()
		{
			// Each key requested here is one of the twelve SND_ keys queued in AddSoundsToConfig,
			// and all are requested with the same true flag.
			pSample_Intro           = GetPhantomSample("SND_DIR_SLOT_INTRO", true);
			pSample_Anticipation    = GetPhantomSample("SND_ANTICIPATION_01", true);
			pSample_BonusLoop       = GetPhantomSample("SND_BonusLoop", true);
			pSample_BonusEnd        = GetPhantomSample("SND_BonusEnd", true);
			pSample_Rio_Major       = GetPhantomSample("SND_rio_progressive", true);
			pSample_Rio_Mini_Minor  = GetPhantomSample("SND_rio_progressive_mini_or_minor", true);

			// The jackpot sample arrays follow the order Major, Minor, Mini.
			pSample_JackpotWon      = new PhantomSample[3];
			pSample_JackpotWon[0]   = GetPhantomSample("SND_major", true);
			pSample_JackpotWon[1]   = GetPhantomSample("SND_minor", true);
			pSample_JackpotWon[2]   = GetPhantomSample("SND_mini", true);

			pSample_JackpotReelLanded       = new PhantomSample[3];
			pSample_JackpotReelLanded[0]    = GetPhantomSample("SND_DING_5", true);
			pSample_JackpotReelLanded[1]    = GetPhantomSample("SND_DING_4", true);
			pSample_JackpotReelLanded[2]    = GetPhantomSample("SND_DING_3", true);
		}

		//================================
		//
		private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
		{
			// Each name here is fetched by SetupAEComps or its bonus and centre-win helpers. Each
			// meter-glow name appears once here, although SetupAEComps fetches the Minor one twice
			// and the Mini one three times.
			string[] sTemp = new string[] {
				"DancingInRio_PLT_BG_AECompData",
				"DancingInRio_PLT_FS_AECompData",
				"DancingInRio_PAY_01_AECompData",
				"DancingInRio_PAY_02_AECompData",
				"DancingInRio_PAY_03_AECompData",
				"DancingInRio_PAY_04_AECompData" ,
				"DancingInRio_PAY_05_AECompData",
				"DancingInRio_WIN_JP_MajorBack_AECompData" ,
				"DancingInRio_WIN_JP_MinorBack_AECompData" ,
				"DancingInRio_WIN_JP_MiniBack_AECompData" ,
				"DancingInRio_WIN_JP_MajorText_AECompData" ,
				"DancingInRio_WIN_JP_MinorText_AECompData" ,
				"DancingInRio_WIN_JP_MiniText_AECompData" ,
				"DancingInRio_WIN_JP_MajorReels_AECompData" ,
				"DancingInRio_WIN_JP_MinorReels_AECompData" ,
				"DancingInRio_WIN_JP_MiniReels_AECompData",
				"DancingInRio_WIN_JP_MajorMeterGlow_AECompData" ,
				"DancingInRio_WIN_JP_MinorMeterGlow_AECompData" ,
				"DancingInRio_WIN_JP_MiniMeterGlow_AECompData"  ,
				"DancingInRio_ANTI_Major_AECompData" ,
				"DancingInRio_ANTI_Minor_A_AECompData" ,
				"DancingInRio_ANTI_Minor_B_AECompData" ,
				"DancingInRio_ANTI_Mini_A_AECompData" ,
				"DancingInRio_ANTI_Mini_B_AECompData" ,
				"DancingInRio_ANTI_Mini_C_AECompData",
				"DancingInRio_SYM_Bonus_Full_AECompData",
				"DancingInRio_SYM_Bonus_Hit_AECompData" ,
				"DancingInRio_SYM_BG_Wild_AECompData" ,
				"DancingInRio_TRN_GreenBack_AECompData" ,
				"DancingInRio_CEL_JP_Major_AECompData" ,
				"DancingInRio_CEL_JP_Minor_AECompData" ,
				"DancingInRio_CEL_JP_Mini_AECompData",	
				"DancingInRio_CEL_BG_Winstack_AECompData",
				"DancingInRio_CEL_FS_Winstack_AECompData",
				"DancingInRio_WIN_JP_MajorBlueGlow_AECompData" ,
				"DancingInRio_WIN_JP_MinorBlueGlowA_AECompData" ,
				"DancingInRio_WIN_JP_MinorBlueGlowB_AECompData" ,
				"DancingInRio_WIN_JP_MiniBlueGlowA_AECompData" ,
				"DancingInRio_WIN_JP_MiniBlueGlowB_AECompData" ,
				"DancingInRio_WIN_JP_MiniBlueGlowC_AECompData"
			};
		
			// AE compositions are wrapped with the current view width and height, unlike the
			// particle systems in AddParticlesToConfig.
			foreach (var fileName in sTemp)
			{
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(fileName, typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			}
		}

		//=========================
		//
		private void AddParticlesToConfig(AssetConfig assetConfigFromBundle)
		{
			// The same thirteen names that SetupParticles fetches.
			string[] sTemp = new string[] 
			{
				"DancingInRio_BG_FS_Transition",
				"DancingInRio_5ReelAnticipation_Major",
				"DancingInRio_4ReelAnticipation_MinorA",
				"DancingInRio_4ReelAnticipation_MinorB",
				"DancingInRio_3ReelAnticipation_MiniA",
				"DancingInRio_3ReelAnticipation_MiniB",
				"DancingInRio_3ReelAnticipation_MiniC",
				"DancingInRio_Major_CEL_JP",
				"DancingInRio_MinorA_CEL_JP",
				"DancingInRio_MinorB_CEL_JP",
				"DancingInRio_MiniA_CEL_JP",
				"DancingInRio_MiniB_CEL_JP",
				"DancingInRio_MiniC_CEL_JP"
		   };
			
			foreach (var temp in sTemp)
			{
				// Particle systems are wrapped by type alone, with no view size.
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(temp, typeof(NewPhantomParticleSystem)));
			}
		}

		//===============================
		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			// Each entry pairs the SND_ key that SetupSounds requests with a second name equal to
			// that key without its prefix; all twelve are queued as audio.
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_ANTICIPATION_01",                "ANTICIPATION_01",                      AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusEnd",                       "BonusEnd",                             AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_BonusLoop",                      "BonusLoop",                            AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_3",                         "DING_3",                               AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_4",                         "DING_4",                               AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DING_5",                         "DING_5",                               AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_DIR_SLOT_INTRO",                 "DIR_SLOT_INTRO",                       AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_major",                          "major",                                AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_mini",                           "mini",                                 AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_minor",                          "minor",                                AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rio_progressive_mini_or_minor",  "rio_progressive_mini_or_minor",        AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData("SND_rio_progressive",                "rio_progressive",                      AssetType.Audio));
		}


		//////////////////////////////////////////////////////////////////
		// This block is a series of getters useful to various Winstack functions (GUIWinstack.cs)
		//////////////////////////////////////////////////////////////////

		public PhantomSprite GetWinstackLogo()
		{
			// Builds a new sprite on every call from the INF_Over_Logo texture, centred on
			// coordinate entry 66, rather than reusing pTexture_Logo.
			return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("INF_Over_Logo"), coordLoader.GetMidPoint(66), 1f);
		}
		
		public PhantomSprite GetWinstackPanel()
		{
			// The panel and the cell background both use TEX_5x5Transparent. They are placed at
			// coordinate entries 1 and 25, and take 1f and 0f respectively as the last argument.
			return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TEX_5x5Transparent"), coordLoader.GetMidPoint(1), 1f);
		}
		
		public PhantomSprite GetWinstackCellBackground()
		{
			return PhantomSpriteFactory.CreateTextureSprite(GetPhantomTextureFromJSON("TEX_5x5Transparent"), coordLoader.GetMidPoint(25), 0f);
		}

		public PhantomSprite GetWinstackPaysGraphic()
		{
			// Font sprites rely on SetupFonts having run; until then pFont_SmallWinstackFont and
			// pFont_LargeWinstackFont are null.
			return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(56), 1f, "PAYS", 1f);
		}

		public PhantomSprite GetWinstackPaysFont()
		{
			// Uses the large font at coordinate entry 55, with an initial text set at creation.
			return PhantomSpriteFactory.CreateFontSprite(pFont_LargeWinstackFont, coordLoader.GetMidPoint(55), 1f, "$15.23", 1f);
		}

		public PhantomSprite GetWinstackLineIndexFont()
		{
			return PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(54), 0f, "1", 1f);
		}
		
		public PhantomSprite[] GetWinstackLineType()
		{
			// Slot 0 is LINE at coordinate entry 53 with 1 as the last argument. SCATTER and BONUS
			// share entry 52 and pass that rect's width instead, so they sit at the same position.
			PhantomSprite[] newWinstacks = new PhantomSprite[3];
			string[] messages = new string[]{"LINE", "SCATTER", "BONUS"};
			
			newWinstacks[0] = PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(53), 0f, messages[0], 1f);
			for (int i = 1; i < messages.Length; ++i)
				newWinstacks[i]	= PhantomSpriteFactory.CreateFontSprite(pFont_SmallWinstackFont, coordLoader.GetMidPoint(52), 0f, messages[i], coordLoader.GetRect(52).w);
			
			return newWinstacks;
		}

		public PhantomSprite[] GetWinstackMiniSymbols()
		{
			// Five blank sprites, with sprite i centred on coordinate entry 57 + i, so they cover
			// entries 57 to 61.
			PhantomSprite[] newWinstacks = new PhantomSprite[5];
			
			for (int i = 0; i < newWinstacks.Length; ++i)
			{
				newWinstacks[i] = new PhantomSprite();
				newWinstacks[i].SetMidPosition(coordLoader.GetMidPoint(57+i));
			}
			
			return newWinstacks;
		}

		public WinstackGridCell[][] GetWinstackCells()
		{
			// Builds a five-by-four grid. redirect starts at coordinate entry 32 and advances by
			// four after each column, so column i, row j uses entry 32 + 4i + j. For example, cell
			// [2][1] uses 41 and the last cell, [4][3], uses 51.
			PhantomTexture texture = GetPhantomTextureFromJSON("WIN_MiniReelSym");
			WinstackGridCell[][] newWinstacks = new WinstackGridCell[5][];
			PhantomSprite back,symbol;
			int redirect = 32;
			
			for(int i=0; i < newWinstacks.Length; ++i)
			{
				newWinstacks[i] = new WinstackGridCell[4];
				int j = 0;
				for(; j < newWinstacks[i].Length; ++j)
				{
					// Back and symbol are separate sprites made from the same texture at the same
					// midpoint.
					back   = PhantomSpriteFactory.CreateTextureSprite(texture, coordLoader.GetMidPoint((redirect+j)), 1f);
					symbol = PhantomSpriteFactory.CreateTextureSprite(texture, coordLoader.GetMidPoint((redirect+j)), 1f);
					newWinstacks[i][j] = new WinstackGridCell(back,symbol);
				}
				// j equals the row count of four here, so the next column starts four entries
				// further on.
				redirect+=j;
			}
			
			return newWinstacks;
		}

		public PhantomRect GetWinstackMiniSymbolOriginRect()
		{
			// The same entry 57 that centres the first sprite from GetWinstackMiniSymbols.
			return coordLoader.GetRect(57);
		}
	}
}
