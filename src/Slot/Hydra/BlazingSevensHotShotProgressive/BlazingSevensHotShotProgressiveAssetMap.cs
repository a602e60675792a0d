/*
 * Declares this game's asset fields and fills them in two passes. InitAssetConfigs registers one
 * bundle and, inside it, JSON atlas groups, a font, two text data files, composition data, a
 * particle system and audio clips, each under a string key. InitializeAssets then fetches every
 * asset back by that same key into the public fields, where the rest of the game reads them.
 * Renaming a key therefore means changing both methods. The five game families share one index
 * order across the logo, reel, progressive-meter and mini-pay arrays: 0 Blazing, 1 Diamond, 2
 * Double, 3 Triple, 4 BlazingSeven.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
    public class BlazingSevensHotShotProgressiveAssetMap : AssetMap
    {
    /// <summary>
    /// Four help screens. The loop in InitializeAssets runs over this length and looks up
    /// HelpScreen1 to HelpScreen4, so resizing the array changes which names are requested.
    /// </summary>
    public PhantomTexture[]             pTextures_HelpScreen            = new PhantomTexture[4];    
    /// <summary>
    /// Indexed by family, in the shared order 0 Blazing, 1 Diamond, 2 Double, 3 Triple, 4
    /// BlazingSeven. Callers that pick a logo by family index depend on this order.
    /// </summary>
    public PhantomTexture[]				pTextures_Logo					= new PhantomTexture[5];

	/// <summary>
	/// Jagged array with one outer entry per family, in the same order as the logos. The inner
	/// three-element arrays are created in InitializeAssets and hold the left, center and right
	/// reel strips.
	/// </summary>
	public PhantomTileMap[][]			pTileMaps_GIGReels				= new PhantomTileMap[5][];

	/// <summary>
	/// Twelve slots that line up with pAnims_Main. Only slot 6 gets a tile map; every other slot is
	/// set to null, so readers must null-check.
	/// </summary>
	public PhantomTileMap[]				pTileMaps_Main					= new PhantomTileMap[12];
	public AnimatingTileMap[]			pAnims_Main						= new AnimatingTileMap[12];


    public PhantomTexture				pTexture_PayGlow;
	public PhantomTexture				pTexture_LinePayline;
	public PhantomTexture				pTexture_DiamondPayline;
	public PhantomTexture				pTexture_ReelPlate;
	
	
	/// <summary>
	/// Indexed by the Symbol enum cast to int rather than by position. Slots that no symbol is
	/// mapped to are left null.
	/// </summary>
	public AnimatingAEComposition[]		aeComps_SymbolAnimations 		= new AnimatingAEComposition[12];

	/// <summary>
	/// These three arrays follow the shared family order, so index 4 is BlazingSeven in each of
	/// them.
	/// </summary>
	public AnimatingAEComposition[]		aeComps_ProgressiveMeter		= new AnimatingAEComposition[5];
	public AnimatingAEComposition[]		aeComps_MiniPay					= new AnimatingAEComposition[5];
	public AnimatingAEComposition[]		aeComps_MiniPayCoords			= new AnimatingAEComposition[5];

	public PhantomFont					pFont_BonusMeter;
	public PhantomFont					pFont_MeterNumber;
	public PhantomFont					pFont_MiniPay;
	public PhantomFont					pFont_Pay;

	public AnimatingAEComposition		aeComp_BonusWinMeter;
	public AnimatingAEComposition		aeComp_GIGPaylineCoords;
	public AnimatingAEComposition		aeComp_GIGCoords;

	public NewPhantomParticleSystem		pParticle_WinningFire;
	
	
	/// <summary>
	/// Array sizes match the number of numbered clips registered for each group. For example, rs1
	/// to rs7 fill indices 0 to 6 of pSamples_rs.
	/// </summary>
	public PhantomSample[]				pSamples_rs						= new PhantomSample[7];		
	public PhantomSample[]				pSamples_Sevens_hit				= new PhantomSample[5];
	public PhantomSample[]				pSamples_scat					= new PhantomSample[5];		
	public PhantomSample[]				pSamples_gig_ant				= new PhantomSample[3];
	public PhantomSample[]				pSamples_rollup					= new PhantomSample[1];		
	public PhantomSample[]				pSamples_rollupSnap				= new PhantomSample[1];
	public PhantomSample[]				pSamples_progressive_winbell	= new PhantomSample[6];

	/// <summary>
	/// Each of these starts as a fresh instance, but InitializeAssets replaces it with the sample
	/// loaded under its key.
	/// </summary>
	public PhantomSample				pSample_Bell					= new PhantomSample();		
	public PhantomSample				pSample_bonus_trigger_hot_shot	= new PhantomSample();		
	public PhantomSample				pSample_explosion				= new PhantomSample();		
	public PhantomSample				pSample_explosion_sfx			= new PhantomSample();		
	public PhantomSample				pSample_gig_norvatix			= new PhantomSample();		
	public PhantomSample				pSample_gig_stop				= new PhantomSample();		
	public PhantomSample				pSample_paytable_up5			= new PhantomSample();							
	public PhantomSample				pSample_ReelStop				= new PhantomSample();		
	public PhantomSample				pSample_another_chance_vox		= new PhantomSample();		
	public PhantomSample				pSample_wind_up_7sec			= new PhantomSample();		
	public PhantomSample				pSample_introj					= new PhantomSample();				
	public PhantomSample				pSample_loopj					= new PhantomSample();				
	public PhantomSample				pSample_outro					= new PhantomSample();		
	public PhantomSample				pSample_BSHSP_SLOT_INTRO		= new PhantomSample();		

	
	/// <summary>
	/// Built at the end of InitializeAssets from the two text assets registered in
	/// InitAssetConfigs.
	/// </summary>
	public CoordLoader					cl_HSP;
	public MathLoader					ml_HSP;


        
        public BlazingSevensHotShotProgressiveAssetMap(Atlas atlas) : base(atlas)
        {

        }

        protected override void InitAssetConfigs()
        {
            // The base call runs first so that any configurations the base class adds come before
            // this game's bundle in assetConfigs.
            base.InitAssetConfigs();

            // A single configuration for this bundle. Every entry below is added to it, and the
            // configuration joins assetConfigs only at the end of the method.
            AssetConfig config = new AssetConfig("BlazingSevensHotShotProgressiveHD.unity3d");

            // Registers the atlas JSON groups by prefix and count: four NonAlpha and one Alpha.
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 4);
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);

            // Font1 is read four times in InitializeAssets, once for each glyph prefix.
            config.AddFileToLoad(new JsonAssetData("Font1"));

			// data files
			config.AddFileToLoad(new AssetData("HotShotBlazingSevensCoords", AssetType.Text));	
			config.AddFileToLoad(new AssetData("Blazing7sHotShotProgressive94Percent", AssetType.Text));   

			// progressive meter aecomps
			config.AddFileToLoad(new WrappedAssetData("ProMeterTripleAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("ProMeterDoubleAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("ProMeterDiamondAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("ProMeterBlazingSevenAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("ProMeterBlazingAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	

			// gig symbol aecomps
			config.AddFileToLoad(new WrappedAssetData("GigCoordsAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("GigPayLineAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("GigWinMeterAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	

			// minipay aecomps
			config.AddFileToLoad(new WrappedAssetData("MiniPayBlazingAECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayBlazingCoordsAECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayBlazingSevenAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayBlazingSevenCoordsAECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayDiamondAECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayDiamondCoordsAECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayDoubleAECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayDoubleCoordsAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayTripleAECompData", 			typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("MiniPayTripleCoordsAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	

			// symbol aecomps
			config.AddFileToLoad(new WrappedAssetData("SymbolAAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolBAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolCAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolDAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolEAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolFAECompData", 				typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolGigBlazingAECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolGigBlazingSevenAECompData",typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolGigDiamondAECompData", 	typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolGigDoubleAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));	
			config.AddFileToLoad(new WrappedAssetData("SymbolGigTripleAECompData", 		typeof(AnimatingAEComposition), viewWidth, viewHeight));				

			// particle
			config.AddFileToLoad(new WrappedAssetData("WinBurnParticle", typeof(NewPhantomParticleSystem)));  				

			// sounds
			config.AddFileToLoad(new AssetData("SND_Bell", "Bell", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_bonus_trigger_hot_shot", "bonus_trigger_hot_shot", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_gig_ant1", "gig_ant1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_gig_ant2", "gig_ant2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_gig_ant3", "gig_ant3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_gig_norvatix", "gig_norvatix", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_gig_stop", "gig_stop", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_introj", "introj", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_loopj", "loopj", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_outro", "outro", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_paytable_up5", "paytable_up5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_1", "progressive_winbell_1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_2", "progressive_winbell_2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_3", "progressive_winbell_3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_4", "progressive_winbell_4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_5", "progressive_winbell_5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_progressive_winbell_6", "progressive_winbell_6", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_REELSTOP", "REELSTOP", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rollup", "rollup", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rollupSnap", "rollupSnap", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs1", "rs1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs2", "rs2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs3", "rs3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs4", "rs4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs5", "rs5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs6", "rs6", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_rs7", "rs7", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_scat1", "scat1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_scat2", "scat2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_scat3", "scat3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_scat4", "scat4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_scat5", "scat5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_wind_up_7sec", "wind_up_7sec", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_BSHSP_SLOT_INTRO", "BSHSP_SLOT_INTRO", AssetType.Audio));

            // Nothing in this bundle can be fetched in InitializeAssets unless this configuration
            // has been added.
            assetConfigs.Add(config);
        }

        protected override void InitializeAssets()
        {
            // The base call runs first so that inherited assets exist before this game's fields
            // are filled.
            base.InitializeAssets();

			// get many json files and populate them
			string[] stringArray = new string[]
			{
				string.Empty,    
				string.Empty,                    
				string.Empty,                                    
				string.Empty,                                    
				string.Empty,                                    
				string.Empty,                       
				"SymbolG",
				string.Empty,                                    
				string.Empty,                                    
				string.Empty,                                    
				string.Empty,                                    
				string.Empty                                       
			};
			
			// The loop is bounded by pTileMaps_Main.Length (12), so stringArray must have at least
			// that many entries.
			for(int i=0; i<pTileMaps_Main.Length; i++)
			{
				// Worked case: at i = 6, "SymbolG" is wrapped in a one-element array and passed to
				// GetPhantomTileMap. Every other index takes the else branch and stores null.
				if(stringArray[i] != string.Empty)
				{
					string[] symbolString = new string[]
					{
						stringArray[i]
					};
					
					pTileMaps_Main[i] = GetPhantomTileMap(symbolString);
				}
				else
				{
					pTileMaps_Main[i] = null;
				}	
			}
			
			
			// The literal 12 must match the sizes of both pTileMaps_Main and pAnims_Main. The null
			// check means only slot 6 gets an animation.
			for(int q=0; q<12; q++)
			{
				if(pTileMaps_Main[q] != null)
				{
					// The same tile map is passed twice, and the range ends at GetNumFrames()-1,
					// the last frame index. For example, a 10-frame map ends at frame 9.
					pAnims_Main[q] = new AnimatingTileMap(pTileMaps_Main[q], pTileMaps_Main[q], 0, 0, pTileMaps_Main[q].GetNumFrames()-1, 16);
				}
				else
				{
					pAnims_Main[q] = null;
				}
			}



            // load help screens
			for(int i=0; i<pTextures_HelpScreen.Length; i++)
			{
				// Uses i+1 so that asset names are 1-based, running from HelpScreen1 to
				// HelpScreen4.
				pTextures_HelpScreen[i] = GetPhantomTextureFromJSON("HelpScreen" + (i+1));
			}

			// load logos
			pTextures_Logo[0] = GetPhantomTextureFromJSON("LogoBlazing");
			// The assignments are not in index order. The index, not the line order, fixes each
			// family's slot.
			pTextures_Logo[4] = GetPhantomTextureFromJSON("LogoBlazingSeven");
			pTextures_Logo[1] = GetPhantomTextureFromJSON("LogoDiamond");
			pTextures_Logo[2] = GetPhantomTextureFromJSON("LogoDouble");
			pTextures_Logo[3] = GetPhantomTextureFromJSON("LogoTriple");


			// load paylines
			pTexture_DiamondPayline			= GetPhantomTextureFromJSON("PayLineDiamond");
			pTexture_LinePayline			= GetPhantomTextureFromJSON("PayLineLine");
			pTexture_ReelPlate				= GetPhantomTextureFromJSON("ReelPlate");

			pTexture_PayGlow				= GetPhantomTextureFromJSON("Highlight");



			// do the GIG reels
			for(int v=0; v<pTileMaps_GIGReels.Length; v++)
			{
				// Each inner array has to exist before the indexed assignments below. Without this
				// loop, writing pTileMaps_GIGReels[0][0] would throw a NullReferenceException.
				pTileMaps_GIGReels[v] = new PhantomTileMap[3];
			}
			
			// Each strip's tile map is built from a name list that the helper generates from the
			// prefix and a count of 22.
			pTileMaps_GIGReels[0][0]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingLeftReel_", 22));
			pTileMaps_GIGReels[0][1]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingCenterReel_",		22));
			pTileMaps_GIGReels[0][2]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingRightReel_", 		22));
			
			pTileMaps_GIGReels[4][0]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenLeftReel_",   22));
			pTileMaps_GIGReels[4][1]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenCenterReel_", 	  22));
			pTileMaps_GIGReels[4][2]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("BlazingSevenRightReel_",     22));
			
			pTileMaps_GIGReels[1][0]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondLeftReel_", 	 22));
			pTileMaps_GIGReels[1][1]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondCenterReel_", 	 22));
			pTileMaps_GIGReels[1][2]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DiamondRightReel_", 	 22));
			
			pTileMaps_GIGReels[2][0]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleLeftReel_", 	 22));
			pTileMaps_GIGReels[2][1]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleCenterReel_", 	 22));
			pTileMaps_GIGReels[2][2]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("DoubleRightReel_",       22));
			
			pTileMaps_GIGReels[3][0]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleLeftReel_",     22));
			pTileMaps_GIGReels[3][1]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleCenterReel_",   22));
			pTileMaps_GIGReels[3][2]	= GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("TripleRightReel_",     22));



			// Clears every slot so that symbols without an assignment below are left explicitly
			// null.
			for(int i=0; i<aeComps_SymbolAnimations.Length; i++)
				aeComps_SymbolAnimations[i] = null;
			
							
			// The index comes from the Symbol enum, so this array stays in step with symbol IDs
			// whatever the enum order is.
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_GREEN_BLAZING]									= GetAeComposition("SymbolAAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_ORANGE_BLAZING_7]									= GetAeComposition("SymbolBAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_PURPLE_DIAMOND]									= GetAeComposition("SymbolDAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_YELLOW_DOUBLE]									= GetAeComposition("SymbolCAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_RED_TRIPLE]										= GetAeComposition("SymbolEAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.SYM_BLUE_HOTSHOT]									= GetAeComposition("SymbolFAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.FS_BLAZING]															= GetAeComposition("SymbolGigBlazingAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.FS_BLAZING_SEVEN]													= GetAeComposition("SymbolGigBlazingSevenAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.FS_DIAMOND]															= GetAeComposition("SymbolGigDiamondAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.FS_DOUBLE]															= GetAeComposition("SymbolGigDoubleAECompData");
			aeComps_SymbolAnimations[(int)Hydra.BlazingSevensHotShotProgressive.Symbol.FS_TRIPLE]															= GetAeComposition("SymbolGigTripleAECompData");

			// Index 4 is BlazingSeven here too, matching the logo and reel families.
			aeComps_ProgressiveMeter[0]															= GetAeComposition("ProMeterBlazingAECompData");
			aeComps_ProgressiveMeter[4]													= GetAeComposition("ProMeterBlazingSevenAECompData");
			aeComps_ProgressiveMeter[1]															= GetAeComposition("ProMeterDiamondAECompData");
			aeComps_ProgressiveMeter[2]															= GetAeComposition("ProMeterDoubleAECompData");
			aeComps_ProgressiveMeter[3]															= GetAeComposition("ProMeterTripleAECompData");	

			aeComps_MiniPay[0]															        = GetAeComposition("MiniPayBlazingAECompData");
			aeComps_MiniPay[4]													            = GetAeComposition("MiniPayBlazingSevenAECompData");
			aeComps_MiniPay[1]															        = GetAeComposition("MiniPayDiamondAECompData");
			aeComps_MiniPay[2]															        = GetAeComposition("MiniPayDoubleAECompData");
			aeComps_MiniPay[3]															        = GetAeComposition("MiniPayTripleAECompData");

			aeComps_MiniPayCoords[0]															    = GetAeComposition("MiniPayBlazingCoordsAECompData");
			aeComps_MiniPayCoords[4]													        = GetAeComposition("MiniPayBlazingSevenCoordsAECompData");
			aeComps_MiniPayCoords[1]															        = GetAeComposition("MiniPayDiamondCoordsAECompData");
			aeComps_MiniPayCoords[2]															        = GetAeComposition("MiniPayDoubleCoordsAECompData");
			aeComps_MiniPayCoords[3]															        = GetAeComposition("MiniPayTripleCoordsAECompData");
		
	
			// These three single compositions have no per-family variants.
			aeComp_BonusWinMeter														= GetAeComposition("GigWinMeterAECompData");
			aeComp_GIGPaylineCoords														= GetAeComposition("GigPayLineAECompData");
			aeComp_GIGCoords															= GetAeComposition("GigCoordsAECompData");

        
			// The particle system is configured right after it is fetched, before any other code
			// can read the field.
			pParticle_WinningFire = GetNewParticleSystem("WinBurnParticle");
			pParticle_WinningFire.ActivateFullOffset(true);
			pParticle_WinningFire.ActivateNewStyleClipping();

        
			// All four fonts come from the same Font1 asset and are told apart only by glyph
			// prefix.
			pFont_BonusMeter															= GetPhantomFont("Font1", "ProgressiveFont_");
			pFont_MeterNumber 															= GetPhantomFont("Font1", "WinFont_");
			pFont_MiniPay																= GetPhantomFont("Font1", "MiniPayFont_");
			pFont_Pay																	= GetPhantomFont("Font1", "PayFont_");



		// Every sample is fetched with the same true flag, and its key must match a SND_
		// registration in InitAssetConfigs.
		pSample_Bell																	= GetPhantomSample("SND_Bell", true); 
		pSample_bonus_trigger_hot_shot													= GetPhantomSample("SND_bonus_trigger_hot_shot", true); 
		pSamples_gig_ant[0]																= GetPhantomSample("SND_gig_ant1", true); 
		pSamples_gig_ant[1]																= GetPhantomSample("SND_gig_ant2", true); 
		pSamples_gig_ant[2]																= GetPhantomSample("SND_gig_ant3", true); 
		pSample_gig_norvatix															= GetPhantomSample("SND_gig_norvatix", true); 
		pSample_gig_stop																= GetPhantomSample("SND_gig_stop", true); 
		pSample_paytable_up5															= GetPhantomSample("SND_paytable_up5", true); 
		pSamples_progressive_winbell[0]													= GetPhantomSample("SND_progressive_winbell_1", true); 
		pSamples_progressive_winbell[1]													= GetPhantomSample("SND_progressive_winbell_2", true); 
		pSamples_progressive_winbell[2]													= GetPhantomSample("SND_progressive_winbell_3", true); 
		pSamples_progressive_winbell[3]													= GetPhantomSample("SND_progressive_winbell_4", true); 
		pSamples_progressive_winbell[4]													= GetPhantomSample("SND_progressive_winbell_5", true); 
		pSamples_progressive_winbell[5]													= GetPhantomSample("SND_progressive_winbell_6", true); 
		pSample_ReelStop																= GetPhantomSample("SND_REELSTOP", true); 
		pSamples_rollup[0]																= GetPhantomSample("SND_rollup", true); 
		pSamples_rollupSnap[0]															= GetPhantomSample("SND_rollupSnap", true); 
		// pSamples_rs indices are zero-based while the clip names are one-based, so rs1 goes to
		// index 0.
		pSamples_rs[0]																	= GetPhantomSample("SND_rs1", true); 
		pSamples_rs[1]																	= GetPhantomSample("SND_rs2", true); 
		pSamples_rs[2]																	= GetPhantomSample("SND_rs3", true); 
		pSamples_rs[3]																	= GetPhantomSample("SND_rs4", true); 
		pSamples_rs[4]																	= GetPhantomSample("SND_rs5", true); 
		pSamples_rs[5]																	= GetPhantomSample("SND_rs6", true); 
		pSamples_rs[6]																	= GetPhantomSample("SND_rs7", true); 
		pSamples_scat[0]																= GetPhantomSample("SND_scat1", true); 
		pSamples_scat[1]																= GetPhantomSample("SND_scat2", true); 
		pSamples_scat[2]																= GetPhantomSample("SND_scat3", true); 
		pSamples_scat[3]																= GetPhantomSample("SND_scat4", true); 
		pSamples_scat[4]																= GetPhantomSample("SND_scat5", true); 
		pSample_wind_up_7sec															= GetPhantomSample("SND_wind_up_7sec", true); 
		pSample_introj																	= GetPhantomSample("SND_introj", true); 
		pSample_loopj																	= GetPhantomSample("SND_loopj", true); 
		pSample_outro																	= GetPhantomSample("SND_outro", true); 
		pSample_BSHSP_SLOT_INTRO														= GetPhantomSample("SND_BSHSP_SLOT_INTRO", true); 


			// data files
			cl_HSP																		= GetCoordLoader("HotShotBlazingSevensCoords");

			// The name must match the text asset registered in InitAssetConfigs. Both boolean
			// flags are passed as false.
			ml_HSP																		= GetMathLoader("Blazing7sHotShotProgressive94Percent", false, false);

			
        }
    }

}
