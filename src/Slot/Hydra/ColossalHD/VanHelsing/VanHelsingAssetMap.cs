/*
 * Registers and then resolves the assets of one slot game. InitAssetConfigs describes a single
 * bundle by name: sprite sheets, a font sheet, animated compositions, particle systems, two text
 * assets and audio clips. InitializeAssets looks up those same names and stores the results in the
 * public fields. These are tile maps for base and free-spin symbols in normal, colossal and
 * oversized forms, plus textures, samples, compositions, loaders and particle systems. It finishes
 * by building two 58-slot AnimatingTileMap tables, indexed by symbol lists in VanHelsingSlotEnums,
 * that pair each symbol index with its base-game and free-spin art.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing
{
	using UnityEngine;
	using RENNOTIA.Foundation.Slot.Hydra.ColossalHD;

    public class VanHelsingAssetMap : AssetMap
    {
		#region Constants
		//ExpansionLoader
		private const int 	NUMBER_OF_NON_ALPHA_SHEETS = 3;	
		private const int	NUMBER_OF_ALPHA_SHEETS	   = 1;	
		private const int 	NUMBER_OF_HELP_SHEETS	   = 2;	
		private const int 	NUMBER_OF_HELP_PAGES	 = 6;
		/// <summary>
		/// Reels and rows size the electric-border particle grid as [row][reel], so 13 × 5 gives 65
		/// cloned systems.
		/// </summary>
		private const int 	NUMBER_OF_REELS			 = 5;
		private const int 	NUMBER_OF_ROWS			 = 13;
	
		//CoordLoader
		private const string VAN_HELSING_COORDS = "VanHelsing_Coords";
		/// <summary>
		/// Each text-asset constant is used both as the registered name and as the lookup key,
		/// which keeps registration and lookup in step.
		/// </summary>
		private const string VAN_HELSING_MATH = "VanHelsing96";
		
		//Additional Textures/ShaderTextures
		private const string INFO_TEXT_01 				= "InfoText_01";
		private const string INFO_TEXT_02 				= "InfoText_02";
		private const string INFO_TEXT_03 				= "InfoText_03";
		private const string INFO_TEXT_FS				= "FS_InfoText";
		
		//AE Compositions	
		private const string AE_BONUS_BOTTOM			= "SymbolAnims_Bonus_Bottom_AECompData";
		private const string AE_BONUS_HIT_BOTTOM 		= "SymbolAnims_Bonus_Hit_Bottom_AECompData";
		private const string AE_BONUS_HIT_TOP 			= "SymbolAnims_Bonus_Hit_Top_AECompData";
		private const string AE_BONUS_TOP 				= "SymbolAnims_Bonus_Top_AECompData";
		private const string AE_SMALL_BONUS_BOTTOM		= "SymbolAnims_Small_Bonus_Bottom_AECompData";	
		private const string AE_SMALL_BONUS_HIT_BOTTOM 	= "SymbolAnims_Small_Bonus_Hit_Bottom_AECompData";
		private const string AE_SMALL_BONUS_HIT_TOP 	= "SymbolAnims_Small_Bonus_Hit_Top_AECompData";
		private const string AE_SMALL_BONUS_TOP 		= "SymbolAnims_Small_Bonus_Top_AECompData";				
		private const string AE_TALLY					= "Tally_Tally_AECompData";
		private const string AE_TRANSITION 				= "Transition_Transition_AECompData";
		private const string AE_HELP_1					= "HelpAE_Help_01_AECompData";
		private const string AE_HELP_2					= "HelpAE_Help_02_AECompData";
		private const string AE_HELP_3					= "HelpAE_Help_03_AECompData";
		private const string AE_HELP_4					= "HelpAE_Help_04_AECompData";
		private const string AE_HELP_5					= "HelpAE_Help_05_AECompData";
		private const string AE_HELP_6					= "HelpAE_Help_06_AECompData";
		private const string AE_FIVEXBONUS				= "Fivex_AECompData";
		
		/// <summary>
		/// All 17 names are registered as compositions in InitAssetConfigs. Every name that
		/// InitializeAssets passes to GetAeComposition appears here, including the six help pages
		/// it rebuilds by string concatenation. A new composition therefore needs a constant and an
		/// entry in this list.
		/// </summary>
		private readonly string[] AE_COMPS 				= {AE_BONUS_BOTTOM, 
 															AE_BONUS_HIT_BOTTOM, 
															AE_BONUS_HIT_TOP, 
															AE_BONUS_TOP,
															AE_SMALL_BONUS_BOTTOM,
															AE_SMALL_BONUS_HIT_BOTTOM,
															AE_SMALL_BONUS_HIT_TOP,
															AE_SMALL_BONUS_TOP,
															AE_TRANSITION,
															AE_TALLY,
															AE_HELP_1,
															AE_HELP_2,
															AE_HELP_3,
															AE_HELP_4,
															AE_HELP_5,
															AE_HELP_6,
															AE_FIVEXBONUS
															};
		
		//PhantomParticleSystems
		private const string PARTICLE_FS_INFOTEXT				= "FS_Infotext";
		/// <summary>
		/// The three particle names are registered in InitAssetConfigs. PARTICLE_WILD_TRANSFER is
		/// not stored in a field of its own but is cloned into every cell of
		/// pParticle_ElectricBorder.
		/// </summary>
		private const string PARTICLE_TRANSITION_PARTICLES		= "Transition_Particles";
		private const string PARTICLE_WILD_TRANSFER			    = "Wild_Transfer";	
		
		/// <summary>
		/// Both loaders are built in InitializeAssets from the two text assets registered under
		/// VAN_HELSING_MATH and VAN_HELSING_COORDS.
		/// </summary>
		public CoordLoader coordLoader_VanHelsing;
		public MathLoader mathLoader_VanHelsing;

		/// <summary>
		/// There are four multi-symbol tile maps: base and free-spin, each in a normal and a
		/// colossal (Small-named sprite) variant. InitializeAssets relies on their order in
		/// baseTileMaps, where each free-spin map sits two positions after its base counterpart.
		/// </summary>
		public PhantomTileMap pTileMap_NormalSymbols;	
		public PhantomTileMap pTileMap_ColossalSymbols;
		public PhantomTileMap pTileMap_FreeSpinSymbols;
		public PhantomTileMap pTileMap_FreeSpinColossalSymbols;

		/// <summary>
		/// Each array has a fixed length of 4, matching the four one-name tables in
		/// InitializeAssets. The length also limits how many indices each oversized enum list may
		/// hold.
		/// </summary>
		public PhantomTileMap[] pTileMap_NormalOversizedSymbols = new PhantomTileMap[4];
		public PhantomTileMap[] pTileMap_ColossalOversizedSymbols = new PhantomTileMap[4];
		public PhantomTileMap[] pTileMap_FreeSpinOversizedSymbols = new PhantomTileMap[4];
		public PhantomTileMap[] pTileMap_FreeSpinColossalOversizedSymbols = new PhantomTileMap[4];
		
		/// <summary>
		/// All of these textures are read from the JSON sheets by name in InitializeAssets.
		/// </summary>
		public PhantomTexture pTexture_FreeSpinReelPlate;
		public PhantomTexture pTexture_ReelPlate;
		public PhantomTexture pTexture_HelpScreenBackGround;
		public PhantomTexture pTexture_InfoTextFS;
		public PhantomTexture pTexture_InfoText01;
		public PhantomTexture pTexture_InfoText02;
		public PhantomTexture pTexture_InfoText03;
		
		public PhantomArrayList<PhantomTexture> pHelpPageList = new PhantomArrayList<PhantomTexture>();
		public PhantomFont pFont_TallyFont;
		
		/// <summary>
		/// Each sample starts as a fresh PhantomSample, so the field is non-null before
		/// InitializeAssets replaces it with the result of GetPhantomSample.
		/// </summary>
		public PhantomSample pSample_BONUS_TRIG1 = new PhantomSample();
		public PhantomSample pSample_BONUS_TRIG2 = new PhantomSample();
		public PhantomSample pSample_VanHelsing_Tune = new PhantomSample();
		public PhantomSample pSample_VanHelsing_BangupEnd = new PhantomSample();
		public PhantomSample pSample_VanHelsing_BangupNew = new PhantomSample();
		public PhantomSample pSample_VanHelsing_BonusOpen = new PhantomSample();
		public PhantomSample pSample_VanHelsing_BonusTally = new PhantomSample();
		public PhantomSample pSample_VanHelsing_Intro = new PhantomSample();
		public PhantomSample pSample_VanHelsing_Game_Intro = new PhantomSample();
		
		/// <summary>
		/// Both arrays have 58 slots, indexed by the symbol indices in the VanHelsingSlotEnums
		/// lists. For any index, the main table holds the base-game art and the free table holds
		/// the free-spin art. Slots not named in those lists stay null.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_MainNormal;
		public AnimatingTileMap[] pAnimTilemap_FreeNormal;
		public AnimatingAEComposition ae_BonusHit_Bottom;
		public AnimatingAEComposition ae_BonusHit_Top;
		public AnimatingAEComposition ae_BonusHitSmall_Bottom;
		public AnimatingAEComposition ae_BonusHitSmall_Top;
		public AnimatingAEComposition ae_Bonus_Bottom;
		public AnimatingAEComposition ae_Bonus_Top;
		public AnimatingAEComposition ae_BonusSmall_Bottom;
		public AnimatingAEComposition ae_BonusSmall_Top;
		public AnimatingAEComposition ae_TallyScreen;
		public AnimatingAEComposition ae_Transition;
		/// <summary>
		/// Holds the six help compositions in page order, so index 0 is help page 1.
		/// </summary>
		public AnimatingAEComposition[] pAEComp_PayCharts;
		public AnimatingAEComposition ae_FiveXBonus;
		/// <summary>
		/// Set once at load to the duration of ae_BonusHit_Top.
		/// </summary>
		public float fBonusFrames;

		public NewPhantomParticleSystem pParticle_FS_Infotext;
		public NewPhantomParticleSystem pParticle_Transition_Particles;
		
		/// <summary>
		/// A jagged grid indexed [row][reel], holding one cloned particle system per cell.
		/// </summary>
		public NewPhantomParticleSystem[][] pParticle_ElectricBorder;
		#endregion
	
		
		#region Constructors
		/// <summary>
		/// The constructor only passes the atlas to the base. All loading happens in the two
		/// overrides below.
		/// </summary>
		public VanHelsingAssetMap(Atlas atlas) : base (atlas)
		{
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Calls the base first, so its configs come ahead of this one in assetConfigs. It then
		/// fills one AssetConfig and appends it. Every name added here must match the string
		/// InitializeAssets later looks up.
		/// </summary>
		override protected void InitAssetConfigs()
		{
			base.InitAssetConfigs();

			AssetConfig VH_ASSET_CONFIG = new AssetConfig ("VanHelsing.unity3d");

			for (int i = 1; i <= NUMBER_OF_ALPHA_SHEETS; i++)
			{
				// Alpha sheets are added before non-alpha and help sheets. With one alpha sheet,
				// this loop adds only Alpha1.
				VH_ASSET_CONFIG.AddFileToLoad (new JsonAssetData ("Alpha" + i.ToString()));		
			}

			for (int i = 1; i <= NUMBER_OF_NON_ALPHA_SHEETS; i++)
			{
				VH_ASSET_CONFIG.AddFileToLoad (new JsonAssetData ("NonAlpha" + i.ToString()));
			}
						
			for (int i = 1; i <= NUMBER_OF_HELP_SHEETS; i++)
			{
				VH_ASSET_CONFIG.AddFileToLoad (new JsonAssetData ("Help" + i.ToString()));
			}

			// Fonts1 is the sheet that GetPhantomFont reads with the TallyFont_ prefix in
			// InitializeAssets.
			VH_ASSET_CONFIG.AddFileToLoad (new JsonAssetData("Fonts1"));
		
			foreach( string AE_COMP in AE_COMPS )
			{
				// Compositions are given the view width and height when registered, while the
				// particle systems below are registered without them.
				VH_ASSET_CONFIG.AddFileToLoad (new WrappedAssetData (AE_COMP, typeof(AnimatingAEComposition), this.viewWidth, this.viewHeight));
			}
				
			VH_ASSET_CONFIG.AddFileToLoad (new WrappedAssetData (PARTICLE_FS_INFOTEXT			, typeof (NewPhantomParticleSystem)));
			VH_ASSET_CONFIG.AddFileToLoad (new WrappedAssetData (PARTICLE_TRANSITION_PARTICLES	, typeof (NewPhantomParticleSystem)));
			VH_ASSET_CONFIG.AddFileToLoad (new WrappedAssetData (PARTICLE_WILD_TRANSFER			, typeof (NewPhantomParticleSystem)));
			
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData (VAN_HELSING_COORDS	, VAN_HELSING_COORDS	, AssetType.Text));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData (VAN_HELSING_MATH		, VAN_HELSING_MATH		, AssetType.Text));
			
			// The first argument, such as SND_BONUS_TRIG1, is the exact string InitializeAssets
			// passes to GetPhantomSample.
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_BONUS_TRIG1"		, "BONUS_TRIG1", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_BONUS_TRIG2"		, "BONUS_TRIG2", AssetType.Audio));
		
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_BangupEnd", "VanHelsing_BangupEnd", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_BangupNew", "VanHelsing_BangupNew", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_BonusOpen", "VanHelsing_BonusOpen", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_BonusTally", "VanHelsing_BonusTally", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_Intro", "VanHelsing_Intro", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_Tune", "VanHelsing_Tune", AssetType.Audio));
			VH_ASSET_CONFIG.AddFileToLoad (new AssetData ("SND_VanHelsing_Game_Intro", "VanHelsing_Game_Intro", AssetType.Audio));

			// The config is appended after whatever the base added.
			this.assetConfigs.Add (VH_ASSET_CONFIG);	
		}

	

        /// <summary>
        /// The base runs first, after which each named asset registered in InitAssetConfigs is
        /// looked up and stored. The method then builds the [row][reel] particle grid and fills the
        /// two 58-slot animation tables. It fills them first from the multi-symbol maps and then
        /// from the oversized one-name maps, so an index that appears in both enum lists ends with
        /// the oversized entry.
        /// </summary>
        override protected void InitializeAssets()
        {
            base.InitializeAssets();

            #region Tilemaps
            //Tilemaps
            string[] sDefaultSymbolNames =
            {
                "BASE_Helsing_B_Symbol",
                "BASE_Helsing_C_Symbol",
                "BASE_Dracula_A_Symbol",
                "BASE_Dracula_B_Symbol",
                "BASE_Dracula_C_Symbol",
                "BASE_Dracula_D_Symbol",
                "BASE_Vampiress_Symbol",
                "BASE_Victim_Symbol",
                "BASE_Water_Symbol",
                "BASE_Bats_Symbol",
                "BASE_Spade_Symbol",
                "BASE_Club_Symbol",
                "BASE_Heart_Symbol",
                "BASE_Diamond_Symbol",
                "BASE_Wild_Symbol"
            };

            // A name's position in this array lines up with the counter that the mapping loop
            // below passes for the n-th index in the enum list.
            pTileMap_NormalSymbols = this.GetPhantomTileMap(sDefaultSymbolNames);

            // Each oversized symbol gets its own one-name tile map rather than a position in a
            // shared map.
            string[][] sNormalMainSymbolInfo = new string[][]
            {
                new string[] { "BASE_Helsing_A_Symbol" },
                new string[] { "BASE_Helsing_D_Symbol" },
                new string[] { "BASE_BonusTop_Symbol" },
                new string[] { "BASE_BonusBot_Symbol" },
            };

            // The hard-coded 4 equals both the number of rows in this table and the field array's
            // length.
            for (int i = 0; i < 4; i++)
            {
                pTileMap_NormalOversizedSymbols[i] = this.GetPhantomTileMap(sNormalMainSymbolInfo[i]);
            }

            string[] sColossalSymbolNames =
            {
                "BASE_Helsing_02_Small_Symbol",
                "BASE_Helsing_03_Small_Symbol",
                "BASE_Helsing_04_Small_Symbol",
                "BASE_Helsing_05_Small_Symbol",
                "BASE_Helsing_06_Small_Symbol",
                "BASE_Helsing_07_Small_Symbol",
                "BASE_Dracula_01_Small_Symbol",
                "BASE_Dracula_02_Small_Symbol",
                "BASE_Dracula_03_Small_Symbol",  
                "BASE_Dracula_04_Small_Symbol",  
                "BASE_Dracula_05_Small_Symbol",  
                "BASE_Dracula_06_Small_Symbol",  
                "BASE_Dracula_07_Small_Symbol",  
                "BASE_Dracula_08_Small_Symbol",  
                "BASE_Vampiress_Small_Symbol",  
                "BASE_Victim_Small_Symbol",  
                "BASE_Water_Small_Symbol",  
                "BASE_Bats_Small_Symbol",  
                "BASE_Spade_Small_Symbol",  
                "BASE_Club_Small_Symbol",  
                "BASE_Heart_Small_Symbol",  
                "BASE_Diamond_Small_Symbol",  
                "BASE_Wild_Small_Symbol"  
            };
            
            // The colossal set has 23 names against 15 in the normal set, all using Small-named
            // sprites.
            pTileMap_ColossalSymbols = this.GetPhantomTileMap(sColossalSymbolNames);

            string[][] sNormalColossalosSymbolInfo = new string[][]
            {
                new string[] { "BASE_Helsing_01_Small_Symbol" },
                new string[] { "BASE_Helsing_08_Small_Symbol" },
                new string[] { "BASE_BonusTop_Small_Symbol" },
                new string[] { "BASE_BonusBot__Small_Symbol" },
            };

            for (int i = 0; i < 4; i++)
            {
                pTileMap_ColossalOversizedSymbols[i] = this.GetPhantomTileMap(sNormalColossalosSymbolInfo[i]);
            }
            
            // The free-spin list reuses BASE_Dracula_A to D at the same positions as the base
            // list, so position-based pairing still lines up.
            string[] sFreeSpinSymbolNames =
            {
                "FS_Helsing_B_Symbol",
                "FS_Helsing_C_Symbol",
                "BASE_Dracula_A_Symbol",
                "BASE_Dracula_B_Symbol",
                "BASE_Dracula_C_Symbol",
                "BASE_Dracula_D_Symbol",
                "FS_Vampiress_Symbol",
                "FS_Victim_Symbol",
                "FS_Water_Symbol",
                "FS_Bats_Symbol",  
                "FS_Spade_Symbol",  
                "FS_Club_Symbol",  
                "FS_Heart_Symbol",  
                "FS_Diamond_Symbol",  
                "FS_Wild_Symbol"
            };
            
            pTileMap_FreeSpinSymbols = this.GetPhantomTileMap(sFreeSpinSymbolNames);

            // Bonus top and bottom reuse the BASE sprites in free spins; only the Helsing entries
            // differ.
            string[][] sFreeSpinMainSymbolInfo = new string[][]
            {
                new string[] { "FS_Helsing_A_Symbol" },
                new string[] { "FS_Helsing_D_Symbol" },
                new string[] { "BASE_BonusTop_Symbol" },
                new string[] { "BASE_BonusBot_Symbol" },
            };

            for (int i = 0; i < 4; i++)
            {
                pTileMap_FreeSpinOversizedSymbols[i] = this.GetPhantomTileMap(sFreeSpinMainSymbolInfo[i]);
            }

            string[] sFreeSpinColossalSymbolNames =
            {
                "FS_Helsing_02_Small_Symbol",
                "FS_Helsing_03_Small_Symbol",
                "FS_Helsing_04_Small_Symbol",
                "FS_Helsing_05_Small_Symbol",
                "FS_Helsing_06_Small_Symbol",
                "FS_Helsing_07_Small_Symbol",
                "FS_Dracula_01_Small_Symbol",
                "FS_Dracula_02_Small_Symbol",
                "FS_Dracula_03_Small_Symbol",  
                "FS_Dracula_04_Small_Symbol",  
                "FS_Dracula_05_Small_Symbol",  
                "FS_Dracula_06_Small_Symbol",  
                "FS_Dracula_07_Small_Symbol",  
                "FS_Dracula_08_Small_Symbol",  
                "FS_Vampiress_Small_Symbol",  
                "FS_Victim_Small_Symbol",  
                "FS_Water_Small_Symbol",  
                "FS_Bats_Small_Symbol",  
                "FS_Spade_Small_Symbol",  
                "FS_Club_Small_Symbol",  
                "FS_Heart_Small_Symbol",  
                "FS_Diamond_Small_Symbol",  
                "FS_Wild_Small_Symbol"  
            };
            
            pTileMap_FreeSpinColossalSymbols = this.GetPhantomTileMap(sFreeSpinColossalSymbolNames);

            string[][] sFreeSpinColossalMainSymbolInfo = new string[][]
            {
                new string[] { "FS_Helsing_01_Small_Symbol" },
                new string[] { "FS_Helsing_08_Small_Symbol" },
                new string[] { "BASE_BonusTop_Small_Symbol" },
                new string[] { "BASE_BonusBot__Small_Symbol" },
            };

            for (int i = 0; i < 4; i++)
            {
                pTileMap_FreeSpinColossalOversizedSymbols[i] = this.GetPhantomTileMap(sFreeSpinColossalMainSymbolInfo[i]);
            }
            #endregion
			
			pTexture_InfoText01 = GetPhantomTextureFromJSON (INFO_TEXT_01);
			pTexture_InfoText02 = GetPhantomTextureFromJSON (INFO_TEXT_02);
			pTexture_InfoText03 = GetPhantomTextureFromJSON (INFO_TEXT_03);
			pTexture_InfoTextFS = GetPhantomTextureFromJSON (INFO_TEXT_FS);
			
			pTexture_FreeSpinReelPlate = GetPhantomTextureFromJSON ("FS_Background");
			pTexture_ReelPlate = GetPhantomTextureFromJSON ("Base_Background");
			pTexture_HelpScreenBackGround = GetPhantomTextureFromJSON ("HelpBackground");
			
			// Six pages, filled as index i-1 for page i.
			pAEComp_PayCharts 			= new AnimatingAEComposition[6];

			for( int i = 1; i <= 6; i++)
			{
				// For i = 3 this builds HelpAE_Help_03_AECompData, the same string as AE_HELP_3.
				// Because the 0 is fixed, the pattern yields registered names only for
				// single-digit pages.
				pAEComp_PayCharts[i-1]	= GetAeComposition ("HelpAE_Help_0" + i.ToString() + "_AECompData");
			}
			
			pSample_BONUS_TRIG1			= GetPhantomSample ("SND_BONUS_TRIG1", true);
			pSample_BONUS_TRIG2			= GetPhantomSample ("SND_BONUS_TRIG2", true);
			
			pSample_VanHelsing_BangupEnd= GetPhantomSample ("SND_VanHelsing_BangupEnd"	, true);
			pSample_VanHelsing_BangupNew= GetPhantomSample ("SND_VanHelsing_BangupNew"	, true);
			pSample_VanHelsing_Tune		= GetPhantomSample ("SND_VanHelsing_Tune"		, true);
			pSample_VanHelsing_BonusOpen= GetPhantomSample ("SND_VanHelsing_BonusOpen"	, true);
			pSample_VanHelsing_BonusTally=GetPhantomSample ("SND_VanHelsing_BonusTally"	, true);
			pSample_VanHelsing_Intro	= GetPhantomSample ("SND_VanHelsing_Intro"		, true);
			pSample_VanHelsing_Game_Intro=GetPhantomSample ("SND_VanHelsing_Game_Intro"	, true);
			
			// Glyphs come from the Fonts1 sheet, selected by the TallyFont_ prefix.
			pFont_TallyFont				= GetPhantomFont("Fonts1", "TallyFont_");
			
			//Mathloader
			mathLoader_VanHelsing		= GetMathLoader (VAN_HELSING_MATH, false, false);
			//Coordloader
			coordLoader_VanHelsing		= GetCoordLoader (VAN_HELSING_COORDS);
			//AeComposition
			ae_BonusHit_Bottom			= GetAeComposition (AE_BONUS_HIT_BOTTOM);
			ae_BonusHit_Top				= GetAeComposition (AE_BONUS_HIT_TOP);
			ae_BonusHitSmall_Bottom		= GetAeComposition (AE_SMALL_BONUS_HIT_BOTTOM);
			ae_BonusHitSmall_Top		= GetAeComposition (AE_SMALL_BONUS_HIT_TOP);
			ae_Bonus_Bottom				= GetAeComposition (AE_BONUS_BOTTOM);
			ae_Bonus_Top				= GetAeComposition (AE_BONUS_TOP);
			ae_BonusSmall_Bottom		= GetAeComposition (AE_SMALL_BONUS_BOTTOM);
			ae_BonusSmall_Top			= GetAeComposition (AE_SMALL_BONUS_TOP);
			ae_TallyScreen				= GetAeComposition (AE_TALLY);
			ae_Transition				= GetAeComposition (AE_TRANSITION);
			ae_FiveXBonus				= GetAeComposition (AE_FIVEXBONUS);

			// This reads ae_BonusHit_Top, so it must stay after that field is assigned above.
			fBonusFrames				= ae_BonusHit_Top.GetAnimationDuration ();	
		
			//Phantom ParticleEffect
			pParticle_ElectricBorder	= new NewPhantomParticleSystem [NUMBER_OF_ROWS] [];
			for (int j=0; j<NUMBER_OF_ROWS; j++)
			{
				pParticle_ElectricBorder[j] = new NewPhantomParticleSystem[NUMBER_OF_REELS];
				
				for(int i=0; i < NUMBER_OF_REELS; i++)
				{
					// Each cell holds the result of its own Clone() call on the Wild_Transfer
					// system. Each clone gets the same two activation calls.
					pParticle_ElectricBorder[j][i] 	= GetNewParticleSystem (PARTICLE_WILD_TRANSFER).Clone ();
					pParticle_ElectricBorder[j][i]	.ActivateFullOffset (true);	
					pParticle_ElectricBorder[j][i]	.ActivateNewStyleClipping ();
				}
			}

			// These two systems are used as returned, without cloning, but get the same offset and
			// clipping activation as the grid cells.
			pParticle_FS_Infotext 					= GetNewParticleSystem (PARTICLE_FS_INFOTEXT);
			pParticle_FS_Infotext					.ActivateFullOffset (true);
			pParticle_FS_Infotext					.ActivateNewStyleClipping ();	
			
			pParticle_Transition_Particles 			= GetNewParticleSystem (PARTICLE_TRANSITION_PARTICLES);
			pParticle_Transition_Particles			.ActivateFullOffset (true);
			pParticle_Transition_Particles			.ActivateNewStyleClipping ();
			
			// Both tables are sized 58 so that every symbol index in the enum lists is a valid
			// slot.
			pAnimTilemap_MainNormal 	= new AnimatingTileMap[58];
			pAnimTilemap_FreeNormal 	= new AnimatingTileMap[58];
			
			// The order matters: entry i is the base map and entry i+2 is its free-spin map. For i
			// = 0 that pairs normal with free-spin, and for i = 1 colossal with free-spin
			// colossal.
			PhantomTileMap[] baseTileMaps = new PhantomTileMap[] 
				{
					pTileMap_NormalSymbols,
					pTileMap_ColossalSymbols,
					pTileMap_FreeSpinSymbols,
					pTileMap_FreeSpinColossalSymbols,
				};
			
			PhantomTileMap[][] oversizedTileMaps = new PhantomTileMap[][]
				{
					pTileMap_NormalOversizedSymbols,
					pTileMap_ColossalOversizedSymbols,
					pTileMap_FreeSpinOversizedSymbols,
					pTileMap_FreeSpinColossalOversizedSymbols,
				};
				
			// Only two enum lists exist, one for normal and one for colossal; each drives one base
			// and one free-spin assignment per index.
			int[][] vanHelsingIndexMaps = new int[][]
				{
					VanHelsingSlotEnums.MAIN_NORMAL_SYMBOLS,
					VanHelsingSlotEnums.COLOSSAL_NORMAL_SYMBOLS,
				};
			
			int[][] oversizedIndexMaps = new int[][]
				{
					VanHelsingSlotEnums.MAIN_OVERSIZED_SYMBOLS,
					VanHelsingSlotEnums.COLOSSAL_OVERSIZED_SYMBOLS,
				};	
			
			//Load the reels both normal and free spin
			for (int i=0; i<2; i++)
			{
				// Both counters start at 0 for each list and advance together, once per enum
				// index.
				int iBaseSymbols		= 0;
				int iFreeSpinSymbols	= 0;
				
				foreach(int index in vanHelsingIndexMaps[i])
				{
					// For the first index in MAIN_NORMAL_SYMBOLS, both calls receive 0. That
					// position holds BASE_Helsing_B_Symbol in the main map and FS_Helsing_B_Symbol
					// in the free map.
					pAnimTilemap_MainNormal[index] = new AnimatingTileMap(baseTileMaps[i], null, iBaseSymbols++, 0, 0, 16f );
					pAnimTilemap_FreeNormal[index] = new AnimatingTileMap(baseTileMaps[i+2], null, iFreeSpinSymbols++, 0, 0, 16f );
				}
			}
				
			// This loop runs after the multi-symbol loop, so it overwrites any slot that also
			// appears in the oversized lists.
			for (int i=0; i<2; i++)
			{
				int iBaseSymbols		= 0;
				int iFreeSpinSymbols	= 0;
				
				foreach(int index in oversizedIndexMaps[i])
				{
					// The counter selects one of the four one-name maps, so each oversized enum
					// list may hold at most 4 indices. The tile argument is 0 because each map
					// holds a single name.
					pAnimTilemap_MainNormal[index] = new AnimatingTileMap(oversizedTileMaps[i][iBaseSymbols++], null, 0, 0, 0, 16f );
					pAnimTilemap_FreeNormal[index] = new AnimatingTileMap(oversizedTileMaps[i+2][iFreeSpinSymbols++], null, 0, 0, 0, 16f );
				}
			}   
        }
        #endregion
    }
}
