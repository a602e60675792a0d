/*
 * Declares every file the MysticalFortunesHD bundle must supply and then pulls each one out by key
 * into public fields that the rest of the game reads. InitAssetConfigs registers names, and
 * InitializeAssets fetches the math data, the coordinate data and the particle systems before
 * calling InitTextures, InitSymbols and InitSounds. Every lookup key in those methods must match a
 * registered name exactly. Numbered assets such as help pages and sounds are named from a prefix
 * constant plus a one-based index, so the counts and prefixes are shared by both phases.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.MysticalFortunesHD
{
	/// <summary>
	/// Both overrides call their base version before doing anything else, so this game's work is
	/// added on top of whatever AssetMap does.
	/// </summary>
	public class MysticalFortunesHDAssetMap : AssetMap
	{
		// Help Pages
		private const int		CONST_NUM_HELP_PAGES		= 7;
		
		// Cool constants
		private const int		CONST_NUM_BONUS_TRIGGER		= 6;
		/// <summary>
		/// Sizes the NORVATIX sample array and the load loop; both must agree with the numbered
		/// files in the bundle, 1 through 11.
		/// </summary>
		private const int		CONST_NUM_NORVATIX			= 11;
		
		/// <summary>
		/// Help pages are named PLT_PAY + n + _AECompData for n from 1 to 7, e.g.
		/// PLT_PAY3_AECompData, and the same expression builds the registered name and the lookup
		/// in InitTextures.
		/// </summary>
		private const string	CONST_STR_HELP_PAGE_PREFIX					= "PLT_PAY";
		private const string	CONST_STR_AE_POST							= "_AECompData";
		/// <summary>
		/// Used only as the second AssetData argument, e.g. BONUS_TRIGGER_4. The lookup key
		/// "SND_BONUS_TRIGGER_" + n is spelled out separately in both InitAssetConfigs and
		/// InitSounds, so those two literals must stay in step.
		/// </summary>
		private const string	CONST_STR_BONUS_TRIGGER_PREFIX				= "BONUS_TRIGGER_";
		/// <summary>
		/// Used only as the second AssetData argument of the NORVATIX sounds; for i = 10 it gives
		/// NORVATIX11.
		/// </summary>
		private const string	CONST_STR_NORVATIX_PREFIX					= "NORVATIX";

		#region Public Variables
		/// <summary>
		/// Read from the MysticalFortunes96 text asset in InitializeAssets.
		/// </summary>
		public MathLoader  					ml_MysticalFortunes;
		public CoordLoader 					cl_MysticalFortunes;
		/// <summary>
		/// Indexed by symbol id from MysticalFortunesHDSlotEnums. The WILD and BONUS entries hold
		/// null, so any reader must handle null there.
		/// </summary>
		public AnimatingTileMap[]			pAnims_BaseSymbols;
		public AnimatingTileMap[]			pAnims_FreeSymbols;

		// BG Elements
		public AnimatingAEComposition		pAEComp_Background_BG;
		public AnimatingAEComposition		pAEComp_Background_FS;
		public AnimatingAEComposition		pAEComp_SymbolEye_BG;
		public AnimatingAEComposition		pAEComp_SymbolEye_FS;
		public AnimatingAEComposition		pAEComp_SymbolTeller_BG;
		public AnimatingAEComposition		pAEComp_SymbolTeller_FS;
		
		public AnimatingAEComposition       pAEComp_Poof;
		public AnimatingAEComposition		pAEComp_RevealAnticipation;
		public AnimatingAEComposition		pAEComp_RevealAnticipationFixed;
		public AnimatingAEComposition		pAEComp_RevealSelect;
		
		/// <summary>
		/// Index 0 holds the base-game counter (PLT_BG_Counter) and index 1 the free-spin counter
		/// (PLT_FS_Counter); InitTextures sets both to loop.
		/// </summary>
		public AnimatingAEComposition[]		pAEComp_SpinCounters		= new AnimatingAEComposition[2];
		/// <summary>
		/// Entry i holds help page i + 1.
		/// </summary>
		public AnimatingAEComposition[]		pAEComp_PayPages			= new AnimatingAEComposition[CONST_NUM_HELP_PAGES];
			
		// Sounds
		public PhantomSample[]				pSamples_BONUS_TRIGGER		= new PhantomSample[CONST_NUM_BONUS_TRIGGER];
		/// <summary>
		/// Entry i holds SND_NORVATIX followed by i + 1, so index 0 is SND_NORVATIX1; the bonus
		/// trigger array above follows the same rule with SND_BONUS_TRIGGER_.
		/// </summary>
		public PhantomSample[]				pSamples_NORVATIX			= new PhantomSample[CONST_NUM_NORVATIX];
		/// <summary>
		/// InitSounds replaces each of these new PhantomSample() objects with the loaded sample.
		/// </summary>
		public PhantomSample				pSample_Four_OF_6_OF_A_KIND	= new PhantomSample();
		public PhantomSample				pSample_Six_OF_A_KIND		= new PhantomSample();
		public PhantomSample				pSample_BONUS_TALLY			= new PhantomSample();
		public PhantomSample				pSample_MYST_FORT_BONUS_END	= new PhantomSample();
		public PhantomSample                pSample_MYSTERYSYM_GLOWING_WINDOW
																		= new PhantomSample();
		public PhantomSample				pSample_MYSTERYSYMBOL_REVEAL
		                                                                = new PhantomSample();
		public PhantomSample				pSample_robinhood_END		= new PhantomSample();
		public PhantomSample				pSample_robinhood_INTRO		= new PhantomSample();
		public PhantomSample				pSample_robinhood_LOOP_START= new PhantomSample();
		/// <summary>
		/// Loaded from the key SND_robinhood_LOOP_2, not SND_robinhood_LOOP.
		/// </summary>
		public PhantomSample				pSample_robinhood_LOOP		= new PhantomSample();
		public PhantomSample				pSample_FSPIN_INCREMENT_AWARD
																		= new PhantomSample();
		public PhantomSample				pSample_FSPIN_INCREMENT_GLIDE
																		= new PhantomSample();
		public PhantomSample				pSample_MFGameIntro		 	= new PhantomSample();

		/// <summary>
		/// Built in InitTextures. The first two sprites become layers 1 and 0 of
		/// pAEComp_RevealAnticipationFixed.
		/// </summary>
		public PhantomSprite				pSprite_SparkleParticle1;
		public PhantomSprite				pSprite_SparkleParticle2;
		public PhantomSprite				pSprite_SparkleParticleStatic;
		
		public NewPhantomParticleSystem		pParticle_Sparkle1;
		public NewPhantomParticleSystem		pParticle_SparkleStatic;
		public PhantomFont					pFont_SpinCounter;
		public PhantomFont					pFont_PaylineText;
		
		#endregion

		#region Public Methods
		public MysticalFortunesHDAssetMap( Atlas atlas ) : base( atlas ) {}

		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
			
			// MysticalFortunes Asset Config
			AssetConfig config = new AssetConfig("MysticalFortunesHD.unity3d");
			
			// Load Json files using AssetMapHelper
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 3);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Fonts", 1);
		
			// Files to Download from bundle
			config.AddFileToLoad(new AssetData("MysticalFortunes96", AssetType.Text));
			config.AddFileToLoad(new AssetData("MysticalFortunes_Coords", AssetType.Text));
			
			// Each composition is wrapped with the inherited viewWidth and viewHeight, and its
			// first argument is the key that GetAeComposition uses in InitTextures.
			config.AddFileToLoad(new WrappedAssetData("PLT_BG_AECompData", 					typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("PLT_FS_AECompData", 					typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("SYM_EyesBG_AECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("SYM_EyesFS_AECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("SYM_TellerBG_AECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("SYM_TellerFS_AECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("SYM_Poof_AECompData",				typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("PLT_SingleAnticip_AECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("PLT_doubleAnticip_AECompData",		typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("PLT_BG_Counter_AECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("PLT_FS_Counter_AECompData",			typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// This name has a double underscore, and InitTextures looks up the same spelling,
			// whereas the particle systems registered below use Reel1_FullReelSparkle with a
			// single underscore.
			config.AddFileToLoad(new WrappedAssetData("Reel1__FullReelSparkle_AECompData",	typeof(AnimatingAEComposition), viewWidth, viewHeight));
		
			// Registers PLT_PAY1_AECompData through PLT_PAY7_AECompData.
			for( int i = 0; i < CONST_NUM_HELP_PAGES; i++ )
			{
				config.AddFileToLoad(new WrappedAssetData( CONST_STR_HELP_PAGE_PREFIX + ( i + 1 ).ToString( ) + CONST_STR_AE_POST,
				                                          typeof( AnimatingAEComposition ),
				                                          viewWidth,
				                                          viewHeight ) );
			}
			
			// For i = 0 this registers key SND_BONUS_TRIGGER_1 with second argument
			// BONUS_TRIGGER_1, continuing up to SND_BONUS_TRIGGER_6.
			for( int i = 0; i < CONST_NUM_BONUS_TRIGGER; i++ )
				config.AddFileToLoad(new AssetData("SND_BONUS_TRIGGER_" + ( i + 1 ).ToString( ), CONST_STR_BONUS_TRIGGER_PREFIX + ( i + 1 ).ToString( ), AssetType.Audio ) );

			// Unlike the bonus trigger names, the NORVATIX keys have no underscore before the
			// number, e.g. "SND_NORVATIX3".
			for( int i = 0; i < CONST_NUM_NORVATIX; i++ )
				config.AddFileToLoad(new AssetData("SND_NORVATIX" + ( i + 1 ).ToString( ), CONST_STR_NORVATIX_PREFIX + ( i + 1 ).ToString( ), AssetType.Audio ) );

			// The first argument of each sound is the key that InitSounds passes to
			// GetPhantomSample, so the two lists must spell every key the same way.
			config.AddFileToLoad(new AssetData("SND_Four_OF_6_OF_A_KIND", 	"Four_OF_6_OF_A_KIND", 	AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_Six_OF_A_KIND", 		"Six_OF_A_KIND", 		AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_BONUS_TALLY", 			"BONUS_TALLY", 			AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_MYST_FORT_BONUS_END", 	"MYST_FORT_BONUS_END", 	AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MYSTERYSYM_GLOWING_WINDOW", "MYSTERYSYM_GLOWING_WINDOW", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MYSTERYSYMBOL_REVEAL", 	"MYSTERYSYMBOL_REVEAL", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_robinhood_END", 		"robinhood_END", 	 	AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_robinhood_INTRO", 		"robinhood_INTRO", 	 	AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_robinhood_LOOP_START","robinhood_LOOP_START",	AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_robinhood_LOOP_2", 		"robinhood_LOOP_2", 	AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_FSPIN_INCREMENT_AWARD",	"FSPIN_INCREMENT_AWARD",AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_FSPIN_INCREMENT_GLIDE",	"FSPIN_INCREMENT_GLIDE",AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_MFGameIntro",		"MFGameIntro",			AssetType.Audio));
			
			// Registered as particle systems rather than compositions. InitializeAssets fetches
			// both before InitTextures clones them.
			config.AddFileToLoad(new WrappedAssetData("Reel1_FullReelSparkleStatic", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("Reel1_FullReelSparkle", typeof(NewPhantomParticleSystem)));

			assetConfigs.Add( config );
		}

		
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			ml_MysticalFortunes	= GetMathLoader("MysticalFortunes96", false, false);
			cl_MysticalFortunes	= GetCoordLoader("MysticalFortunes_Coords");
			
			// These must be fetched before InitTextures runs, because InitTextures clones both
			// systems; moving these lines after that call would reach the Clone() calls while the
			// fields are still unset.
			pParticle_Sparkle1	 		= GetNewParticleSystem("Reel1_FullReelSparkle");
			pParticle_SparkleStatic 	= GetNewParticleSystem("Reel1_FullReelSparkleStatic");
			
			// Apart from needing the particle systems above, these three calls do not depend on
			// one another: each reads assets by key and writes its own fields.
			InitTextures();
			InitSymbols();
			InitSounds();
		}
		
		private void InitTextures()
		{
			pFont_SpinCounter = GetPhantomFont	("Fonts1", "FSCounter");
			pFont_PaylineText = GetPhantomFont	("Fonts1", "LinePays_MiniFont_");
				
			pAEComp_Background_BG		= GetAeComposition("PLT_BG_AECompData");
			pAEComp_Background_FS		= GetAeComposition("PLT_FS_AECompData");
			pAEComp_SymbolEye_BG		= GetAeComposition("SYM_EyesBG_AECompData");
			pAEComp_SymbolEye_FS		= GetAeComposition("SYM_EyesFS_AECompData");
			pAEComp_SymbolTeller_BG		= GetAeComposition("SYM_TellerBG_AECompData");
			pAEComp_SymbolTeller_FS		= GetAeComposition("SYM_TellerFS_AECompData");
			
			pAEComp_Poof				= GetAeComposition("SYM_Poof_AECompData");
			// The double-anticipation composition feeds pAEComp_RevealAnticipation, while
			// PLT_SingleAnticip feeds pAEComp_RevealSelect further down.
			pAEComp_RevealAnticipation	= GetAeComposition("PLT_doubleAnticip_AECompData");
			// Two layers of this composition are replaced with sparkle sprites right after it is
			// fetched.
			pAEComp_RevealAnticipationFixed	= GetAeComposition("Reel1__FullReelSparkle_AECompData");
			
			// Each sprite is built from a separate Clone() call rather than from the loaded
			// pParticle_Sparkle1 field itself, even where two sprites share that source.
			pSprite_SparkleParticle1 = PhantomSpriteFactory.CreateParticleSprite(pParticle_Sparkle1.Clone(), new PhantomPoint(), 1f, false, true);
			pSprite_SparkleParticle2 = PhantomSpriteFactory.CreateParticleSprite(pParticle_Sparkle1.Clone(), new PhantomPoint(), 1f, false, true);
			pSprite_SparkleParticleStatic = PhantomSpriteFactory.CreateParticleSprite(pParticle_SparkleStatic.Clone(), new PhantomPoint(), 1f, true, true);
			
			// Layer indices 1 and 0 equal LAYERS_Reel1__FullReelSparkle_ATTACH_Reel1Sparkle1 and
			// LAYERS_Reel1__FullReelSparkle_ATTACH_Reel1Sparkle2 in MysticalFortunesHDSlotEnums.
			pAEComp_RevealAnticipationFixed.ReplaceLayerWithPhantomSprite(1, pSprite_SparkleParticle1, false);
			pAEComp_RevealAnticipationFixed.ReplaceLayerWithPhantomSprite(0, pSprite_SparkleParticle2, false);
			// Applied only after both sprites are attached.
			pAEComp_RevealAnticipationFixed.SetAttachedLayersToAnimateSimultaneously(true);

			pAEComp_RevealSelect		= GetAeComposition("PLT_SingleAnticip_AECompData");
			pAEComp_SpinCounters[0] 	= GetAeComposition("PLT_BG_Counter_AECompData");
			pAEComp_SpinCounters[0].SetLoopFlag(true);
			pAEComp_SpinCounters[1] 	= GetAeComposition("PLT_FS_Counter_AECompData");
			pAEComp_SpinCounters[1].SetLoopFlag(true);
				
			// Reads the same PLT_PAYn_AECompData names registered in InitAssetConfigs, storing
			// page n at index n - 1.
			for( int i = 0; i < CONST_NUM_HELP_PAGES; i++ )
				pAEComp_PayPages[i] = GetAeComposition( CONST_STR_HELP_PAGE_PREFIX + ( i + 1 ).ToString( ) +
				                                       CONST_STR_AE_POST );
		}
		
		private void InitSounds()
		{
			// Loops over the array lengths, which the field initializers set to
			// CONST_NUM_BONUS_TRIGGER and CONST_NUM_NORVATIX, so the keys run from 1 to 6 and from
			// 1 to 11.
			for( int i = 0; i < pSamples_BONUS_TRIGGER.Length; i++ )
				pSamples_BONUS_TRIGGER[i] = GetPhantomSample("SND_BONUS_TRIGGER_" + ( i + 1 ).ToString( ), true);
			for( int i = 0; i < pSamples_NORVATIX.Length; i++ )
				pSamples_NORVATIX[i] = GetPhantomSample("SND_NORVATIX" + ( i + 1 ).ToString( ), true);
			pSample_Four_OF_6_OF_A_KIND	= GetPhantomSample("SND_Four_OF_6_OF_A_KIND", true);
			pSample_Six_OF_A_KIND 		= GetPhantomSample("SND_Six_OF_A_KIND", true);
			pSample_BONUS_TALLY 		= GetPhantomSample("SND_BONUS_TALLY", true);
			pSample_MYST_FORT_BONUS_END	= GetPhantomSample("SND_MYST_FORT_BONUS_END", true);
			pSample_MYSTERYSYM_GLOWING_WINDOW
										= GetPhantomSample("SND_MYSTERYSYM_GLOWING_WINDOW", true);
			pSample_MYSTERYSYMBOL_REVEAL= GetPhantomSample("SND_MYSTERYSYMBOL_REVEAL", true);
			pSample_robinhood_END		= GetPhantomSample("SND_robinhood_END", true);
			pSample_robinhood_INTRO		= GetPhantomSample("SND_robinhood_INTRO", true);
			pSample_robinhood_LOOP_START= GetPhantomSample("SND_robinhood_LOOP_START", true);
			pSample_robinhood_LOOP 		= GetPhantomSample("SND_robinhood_LOOP_2", true);
			pSample_FSPIN_INCREMENT_AWARD
										= GetPhantomSample("SND_FSPIN_INCREMENT_AWARD", true);
			pSample_FSPIN_INCREMENT_GLIDE 
										= GetPhantomSample("SND_FSPIN_INCREMENT_GLIDE", true);
			pSample_MFGameIntro 		= GetPhantomSample("SND_MFGameIntro", true);
		}

		private void InitSymbols()
		{
			// Entry k of this table is entry k of pTileMap_Base, and the loop below reaches it as
			// symbol id k + 1. The order must therefore follow SYMBOL_CARAVAN through SYMBOL_HEART
			// in MysticalFortunesHDSlotEnums.
			string[] sSymPaths_Base = new string[]
			{
				"SYM_BG_CARAVAN",			// 0
				"SYM_BG_RING",				// 1
				"SYM_BG_CARDS",				// 2
				"SYM_BG_PALM",				// 3
				"SYM_BG_CRYSTAL",			// 4
					
				"SYM_BG_SPADE",				// 5
				"SYM_BG_DIAM",				// 6
				"SYM_BG_CLUB",				// 7
				"SYM_BG_HEART"				// 8
			};

			// Kept in the same order as the base table, so a given index names the same symbol in
			// both modes.
			string[] sSymPaths_Free = new string[]
			{
				"SYM_FS_CARAVAN",			// 0
				"SYM_FS_RING",				// 1
				"SYM_FS_CARDS",				// 2
				"SYM_FS_PALM",				// 3
				"SYM_FS_CRYSTAL",			// 4
				
				"SYM_FS_SPADE",				// 5
				"SYM_FS_DIAM",				// 6
				"SYM_FS_CLUB",				// 7
				"SYM_FS_HEART"				// 8
			};
			
			PhantomTileMap pTileMap_Base = GetPhantomTileMap(sSymPaths_Base);
			PhantomTileMap pTileMap_Free = GetPhantomTileMap(sSymPaths_Free);
			// The mystery pieces use single-entry maps, which is why their AnimatingTileMaps below
			// pass index 0.
			PhantomTileMap pTileMap_Base_Middle = GetPhantomTileMap ( new string[] {
				
				"SYM_BG_CrystalBall_Top"
				
			});
			PhantomTileMap pTileMap_Free_Middle = GetPhantomTileMap ( new string[] {
				
				"SYM_FS_CrystalBall_Top"
				
			});
			PhantomTileMap pTileMap_Base_Bottom = GetPhantomTileMap ( new string[] {
				
				"SYM_BG_CrystalBall_bottom"
				
			});
			PhantomTileMap pTileMap_Free_Bottom = GetPhantomTileMap ( new string[] {
				
				"SYM_FS_CrystalBall_bottom"
				
			});
			
			// 14 symbols
			pAnims_BaseSymbols = new AnimatingTileMap[14];
			// Both arrays are sized with a literal 14 while the loop runs to SYMBOL_COUNT. The two
			// must stay equal, or the loop throws IndexOutOfRangeException.
			pAnims_FreeSymbols = new AnimatingTileMap[14];
			for ( int i = 0; i < MysticalFortunesHDSlotEnums.SYMBOL_COUNT; i++ )
			{
				// Wild (0) and bonus (13) get no tile animation from this map, and their entries
				// are left null.
				if ( i == MysticalFortunesHDSlotEnums.SYMBOL_WILD || 
				     i == MysticalFortunesHDSlotEnums.SYMBOL_BONUS )
				{
					pAnims_BaseSymbols[i] = null;
					pAnims_FreeSymbols[i] = null;
				}
				else if ( i == MysticalFortunesHDSlotEnums.SYMBOL_MYSTERY_TOP )
				{
					// SYMBOL_MYSTERY_TOP draws the CrystalBall_Top art, which is held in the
					// variables named Middle.
					pAnims_BaseSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Base_Middle, 
						null,
						0, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
					
					pAnims_FreeSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Free_Middle, 
						null,
						0, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
				}
				else if ( i == MysticalFortunesHDSlotEnums.SYMBOL_MYSTERY_BOT ||
				          i == MysticalFortunesHDSlotEnums.SYMBOL_MYSTERY_MID )
				{
					// Both the mid and bottom pieces of the mystery stack draw the
					// CrystalBall_bottom art.
					pAnims_BaseSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Base_Bottom, 
						null,
						0, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
					
					pAnims_FreeSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Free_Bottom, 
						null,
						0, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
				}
				else {
					// Symbols 1 to 9 use entry i - 1. For example, SYMBOL_CARAVAN (1) draws entry
					// 0, SYM_BG_CARAVAN, and SYMBOL_HEART (9) draws entry 8, SYM_BG_HEART.
					pAnims_BaseSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Base, 
						null,
						i - 1, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
					
					// Uses the same index into the free-spin table, so a symbol id maps to
					// matching art in both modes.
					pAnims_FreeSymbols[i] = new AnimatingTileMap (
						
						pTileMap_Free, 
						null,
						i - 1, 
						0, 
						0, 
						0.0f,          
						false,              
						0.0f,    
						0,      
						0);
				}
			}
		}
		
		#endregion
	}
	
	
}
