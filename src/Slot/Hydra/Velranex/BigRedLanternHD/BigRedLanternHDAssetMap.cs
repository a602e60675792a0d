/*
 * Registers and then builds the Big Red Lantern HD assets in two passes. InitAssetConfigs lists
 * the files wanted from the BigRedLanternHD.unity3d bundle: JSON texture sheets, the math and
 * coord text documents, the AE composition texts, a particle system and the sounds.
 * InitializeAssets then turns those entries into usable objects, fetching each one by the key it
 * was registered under. The AE composition name array is filled during registration and read again
 * during setup, so InitAssetConfigs must run before InitializeAssets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.BigRedLanternHD
{
	/// <summary>
	/// Big red lantern (Luckiest Dragon) Asset Map.
	/// Defines and load assets (eg, theme sounds, textures, coords ...) for Luckiest Dragon in advance.
	/// In this class, loads are defined from asset bundle. Coordination loads and math loads others.
	/// <seealso cref="BigRedLanternHDCelebrations"/>
	/// </summary>
	public class BigRedLanternHDAssetMap : AssetMap
	{
		/// <summary>
		/// Key of the math text document; it is registered in InitAssetConfigs and passed to
		/// GetMathLoader in SetupLoaders, so both uses stay in step through this one constant.
		/// </summary>
		private const string	_DOC_MATH	 		= "BigRedLantern95";
		private const string	_DOC_COORDS	 		= "BigRedLantern_Coords";
		
		/// <summary>
		/// Frame rate passed to every symbol AnimatingTileMap built in SetupSymbols.
		/// </summary>
		private const float		_STANDARD_FRAMERATE = 16f;
		
		/// <summary>
		/// Sized to five here; SetupTextures reads this length to decide how many FRM_XX_Reel
		/// textures to fetch, then replaces the array with the fetched one.
		/// </summary>
		public PhantomTexture [] 			pTexture_ReelFrame 				= new PhantomTexture[5];
		public PhantomTileMap				pTileMap_MainSymbolSet;				// this is for both regular spins and in free spins
		/// <summary>
		/// Indexed by symbol id from BigRedLanternHDEnum; SetupSymbols leaves the wild and bonus
		/// slots null, so callers must check an entry before using it.
		/// </summary>
		public AnimatingTileMap[]			pAnims_MainSymbols;
		public AnimatingTileMap[]			pAnims_FreeSymbols;
		
		/// <summary>
		/// Filled in AddAECompsToConfig during registration and read back in SetupAEComps, where
		/// element i becomes aeCompAnimations[i], so the order must match the AECOMP_ constants.
		/// </summary>
		public string[]					aeComptTextFileNames;
		public AnimatingAEComposition[]	aeCompAnimations;

		public NewPhantomParticleSystem		pParticle_BigWin;

		public PhantomSample				pSample_Freegames_Feature;
		public PhantomSample				pSample_Reel_Stop;
		public PhantomSample				pSample_Intro_Music;
		public PhantomSample []				pSample_Bonus_Trig_Reel_Stop;
		/// <summary>
		/// Holds sixteen samples, SND_win1 to SND_win16, in that order.
		/// </summary>
		public PhantomSample[]				pSample_Win_Bangup;

		public CoordLoader					coordLoader;						
		public MathLoader					mathLoader;							
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="atlas"></param>
		public BigRedLanternHDAssetMap(Atlas atlas) : base((ILoader)atlas)
		{
		}
		/// <summary>
		/// Inits the asset configs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Base registration runs first; this method then appends one more config for the game
			// bundle.
			base.InitAssetConfigs();				

			// bundle name
			AssetConfig bundleAssetConfig = new AssetConfig("BigRedLanternHD.unity3d");	

			AssetMapHelper.AddJsonFilesToAssetConfig( bundleAssetConfig, "Alpha", 1 );
			AssetMapHelper.AddJsonFilesToAssetConfig( bundleAssetConfig, "NonAlpha", 3);

			// math text file
			bundleAssetConfig.AddFileToLoad(new AssetData(_DOC_MATH, AssetType.Text));
			
			// coord text file
			bundleAssetConfig.AddFileToLoad(new AssetData(_DOC_COORDS, AssetType.Text));
			
			// anim texts
			AddAECompsToConfig(bundleAssetConfig);
			
			// particle system assets
			AddParticlesToConfig(bundleAssetConfig);

			// sounds
			AddSoundsToConfig(bundleAssetConfig);
			
			this.assetConfigs.Add(bundleAssetConfig);
		}

		protected override void InitializeAssets()
		{
			// Each Setup step fetches only keys registered in InitAssetConfigs; SetupSymbols
			// builds its tile map itself through SetupTileMaps, so it does not depend on
			// SetupTextures.
			base.InitializeAssets();

			SetupAEComps();
			SetupTextures();
			SetupSymbols();
			SetupParticles();
			SetupSounds();
			SetupLoaders();
		}
		private void SetupTextures()
		{
			// Fetches FRM_XX_Reel1 through FRM_XX_Reel5 into indices 0 to 4.
			pTexture_ReelFrame = SetupPhantomTextures("FRM_XX_Reel", pTexture_ReelFrame.Length, 1);
		}

		private PhantomTexture [] SetupPhantomTextures(string assetName, int size, int startingIndex )
		{
			PhantomTexture [] array = new PhantomTexture[size];
			// Names are numbered from startingIndex but stored from 0: with size 5 and
			// startingIndex 1, i runs 1 to 5 and array[i - 1] gets the name with i appended.
			for (int i = startingIndex; i < array.Length + startingIndex; i++)
			{
				array[i - startingIndex] = GetPhantomTextureFromJSON(assetName + i.ToString());
			}
			
			return array;
		}

		private void SetupTileMaps()
		{
			// The order here sets the tile index each symbol id uses in SetupSymbols, so inserting
			// or reordering names shifts which art every symbol shows.
			string[] animationNameArray = new string[] {	"SYM_XX_Fuwa",	"SYM_XX_palace",	"SYM_XX_Lion",
															"SYM_XX_redpacket",	"SYM_XX_drum",	"SYM_XX_firecracker",
															"SYM_BG_Ace",	"SYM_BG_King",	"SYM_BG_Queen",
															"SYM_BG_Jack",	"SYM_BG_10",	"SYM_BG_9",
															"SYM_XX_Anim_lanfour"};
			pTileMap_MainSymbolSet = GetPhantomTileMap(animationNameArray);
		}
		
		private void SetupSymbols()
		{
			pAnims_MainSymbols = new AnimatingTileMap[BigRedLanternHDEnum.SYMBOL_COUNT];
			pAnims_FreeSymbols = new AnimatingTileMap[BigRedLanternHDEnum.SYMBOL_COUNT];
			
			SetupTileMaps();
			
			//mapping symbols to the tile map animations
			for( int i = 0; i < BigRedLanternHDEnum.SYMBOL_COUNT; i++)
			{
				// Wild and bonus get no tile map animation; their slots stay null and the loop
				// moves on.
				if( i == BigRedLanternHDEnum.SYMBOL_BONUS || i == BigRedLanternHDEnum.SYMBOL_WILD)
				{
					pAnims_MainSymbols[i] = null;
					pAnims_FreeSymbols[i] = null;
					continue;
				}
				
				//we are in charge for destroying this SymbolImage ourselves
				pAnims_MainSymbols[i] = new AnimatingTileMap( pTileMap_MainSymbolSet, null, i, i, i, _STANDARD_FRAMERATE );
				
				// Free spins get a separate instance built from the same tile map and tile index
				// as the main one.
				pAnims_FreeSymbols[i] = new AnimatingTileMap( pTileMap_MainSymbolSet, null, i, i, i, _STANDARD_FRAMERATE );
			}
		}
		
		private void SetupParticles()
		{
			pParticle_BigWin = GetNewParticleSystem("BigWinCoinSpray");
		}
		
		private void SetupSounds()
		{
			pSample_Freegames_Feature = GetPhantomSample("SND_freegames_feature", true);
			pSample_Reel_Stop = GetPhantomSample("SND_reel_stop", true);
			pSample_Intro_Music = GetPhantomSample("SND_BRL_SLOT_INTRO", true);
			
			// Five reel stop samples, SND_reel_stop_1 to SND_reel_stop_5, each registered in
			// AddSoundsToConfig under the same key.
			pSample_Bonus_Trig_Reel_Stop = new PhantomSample[5];
			pSample_Bonus_Trig_Reel_Stop[0] = GetPhantomSample("SND_reel_stop_1", true);
			pSample_Bonus_Trig_Reel_Stop[1] = GetPhantomSample("SND_reel_stop_2", true);
			pSample_Bonus_Trig_Reel_Stop[2] = GetPhantomSample("SND_reel_stop_3", true);
			pSample_Bonus_Trig_Reel_Stop[3] = GetPhantomSample("SND_reel_stop_4", true);
			pSample_Bonus_Trig_Reel_Stop[4] = GetPhantomSample("SND_reel_stop_5", true);

			// The array size must match the sixteen assignments below; any slot left unassigned
			// stays null.
			pSample_Win_Bangup = new PhantomSample[16];
			pSample_Win_Bangup[0] = GetPhantomSample("SND_win1", true);
			pSample_Win_Bangup[1] = GetPhantomSample("SND_win2", true);
			pSample_Win_Bangup[2] = GetPhantomSample("SND_win3", true);
			pSample_Win_Bangup[3] = GetPhantomSample("SND_win4", true);
			pSample_Win_Bangup[4] = GetPhantomSample("SND_win5", true);
			pSample_Win_Bangup[5] = GetPhantomSample("SND_win6", true);
			pSample_Win_Bangup[6] = GetPhantomSample("SND_win7", true);
			pSample_Win_Bangup[7] = GetPhantomSample("SND_win8", true);
			pSample_Win_Bangup[8] = GetPhantomSample("SND_win9", true);
			pSample_Win_Bangup[9] = GetPhantomSample("SND_win10", true);
			pSample_Win_Bangup[10] = GetPhantomSample("SND_win11", true);
			pSample_Win_Bangup[11] = GetPhantomSample("SND_win12", true);
			pSample_Win_Bangup[12] = GetPhantomSample("SND_win13", true);
			pSample_Win_Bangup[13] = GetPhantomSample("SND_win14", true);
			pSample_Win_Bangup[14] = GetPhantomSample("SND_win15", true);
			pSample_Win_Bangup[15] = GetPhantomSample("SND_win16", true);
		}
		
		/// <summary>
		/// Uses the same two keys that InitAssetConfigs registered as text assets.
		/// </summary>
		private void SetupLoaders()
		{
			//load math document
			mathLoader = GetMathLoader(_DOC_MATH, false, false);	

			//load coord document
			coordLoader = GetCoordLoader(_DOC_COORDS);								
		}

		private void SetupAEComps()
		{
			// Sized by AECOMP_COUNT, which is ten and matches the ten names in
			// aeComptTextFileNames; a shorter name list would throw IndexOutOfRangeException in
			// this loop.
			aeCompAnimations = new AnimatingAEComposition[BigRedLanternHDEnum.AECOMP_COUNT];
			for(int i = 0; i < BigRedLanternHDEnum.AECOMP_COUNT; i++)
			{
				aeCompAnimations[i] = GetAeComposition(aeComptTextFileNames[i]);
				// Every composition is set to loop.
				aeCompAnimations[i].SetLoopFlag(true);
			}
		}

		//Particles.
		private void AddParticlesToConfig(AssetConfig assetConfigFromBundle)
		{
			// This key must match the name given to GetNewParticleSystem in SetupParticles.
			assetConfigFromBundle.AddFileToLoad(new WrappedAssetData("BigWinCoinSpray", typeof(NewPhantomParticleSystem)));
		}

		/// <summary>
		/// Add SFX file info to AssetConfig.
		/// </summary>
		private void AddSoundsToConfig(AssetConfig assetConfigFromBundle)
		{
			// sounds...
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_freegames_feature", 	"freegames_feature",	AssetType.Audio));
			// The first argument is the key later passed to GetPhantomSample in SetupSounds; a
			// sound fetched there but not added here is not part of the bundle config.
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop", 	"reel_stop",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_BRL_SLOT_INTRO", 	"BRL_SLOT_INTRO",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop_1", 	"reel_stop_1",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop_2", 	"reel_stop_2",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop_3", 	"reel_stop_3",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop_4", 	"reel_stop_4",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_reel_stop_5", 	"reel_stop_5",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win1", 	"win1",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win2", 	"win2",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win3", 	"win3",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win4", 	"win4",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win5", 	"win5",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win6", 	"win6",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win7", 	"win7",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win8", 	"win8",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win9", 	"win9",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win10", 	"win10",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win11", 	"win11",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win12", 	"win12",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win13", 	"win13",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win14", 	"win14",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win15", 	"win15",	AssetType.Audio));
			assetConfigFromBundle.AddFileToLoad(new AssetData(	"SND_win16", 	"win16",	AssetType.Audio));
		}

		/// <summary>
		/// Add annimation text file info to AssetConfig.
		/// </summary>
		private void AddAECompsToConfig(AssetConfig assetConfigFromBundle)
		{
			aeComptTextFileNames = new string[]
			{
				"SYM_XX_Fuwa_AnimAECompData",
				"SYM_XX_Lantern_AnimAECompData",
				"TRN_XX_Anim_LanternbannerAECompData",
				"PLT_BG_BigRedLanternAECompData",
				"PLT_FS_BigRedLanternAECompData",
				"PAY_P0AECompData",
				"PAY_P1AECompData",
				"PAY_P2AECompData",
				"PAY_P3AECompData",
				"PLT_PAY_BackAECompData"
			};
			
			foreach(string fileName in aeComptTextFileNames)
			{
				// Each composition is registered together with viewWidth and viewHeight.
				assetConfigFromBundle.AddFileToLoad(new WrappedAssetData(fileName, typeof(AnimatingAEComposition), viewWidth, viewHeight ));
			}
		}
	}
}
