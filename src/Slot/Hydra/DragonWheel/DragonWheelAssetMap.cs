/*
 * Declares and fills the asset handles the Dragon Wheel game draws and plays: textures, per-symbol
 * tile maps, animated compositions, mechanical reel overlays, audio samples, and the coordinate,
 * math and payline data. InitAssetConfigs registers each file under a key in one bundle config.
 * InitializeAssets reads the same keys back into the public fields, so a key changed in one place
 * must be changed in the other. The small getters at the end read the loaded coordinate table and
 * symbol array, and they only work once InitializeAssets has run.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.DragonWheel
{
	public class DragonWheelAssetMap : AssetMap
	{
		/// <summary>
		/// Indices into the rect table of the coordinate loader built from DragonWheelCoords. The
		/// getters below pass them to GetRect, so they must match the order of entries in that
		/// asset.
		/// </summary>
		private const int COORDS_ReelPlate = 0;
		
		private const int COORDS_ReelFrame1 = 1;
		private const int COORDS_ReelFrame2 = 2;
		private const int COORDS_ReelFrame3 = 3;
		
		/// <summary>
		/// Reel1 to Reel3 are consecutive, so GetReelRectForReel can add a zero-based reel ID to
		/// COORDS_Reel1. Indices 7 to 9 have no named constant here.
		/// </summary>
		private const int COORDS_Reel1 = 4;
		private const int COORDS_Reel2 = 5;
		private const int COORDS_Reel3 = 6;
		
		/// <summary>
		/// Read by GetSampleSymbolRect.
		/// </summary>
		private const int COORDS_SymbolSize = 10;
		
		private const int COORDS_ReelCover1 = 11;
		private const int COORDS_ReelCover2 = 12;
		private const int COORDS_ReelCover3 = 13;
		
		private const int COORDS_Wheel = 14;
		private const int COORDS_Pointer = 15;
		private const int COORDS_HelpScreen = 16;
		
		private const int COORDS_COUNT = 17;
		
		public CoordLoader cl_coords;
		
		public PhantomTexture pTexture_Pointer;
		public PhantomTexture pTexture_ReelCover;
		public PhantomTexture pTexture_Wheel;
		public PhantomTexture pTexture_HelpScreen;
		public PhantomTexture pTexture_Payline;
		public PhantomTexture pTexture_WheelReelPlate;
		public PhantomTexture pTexture_Blur;
		public PhantomTexture pTexture_Blur2;
		
		public PhantomTexture pTexture_PayLines;
		public PhantomTexture pTexture_Curve;
		
		public PhantomTileMap pTileMap_ReelstripDirtA;
		public PhantomTileMap pTileMap_ReelstripDirtB;
		public PhantomTileMap pTileMap_ReelstripDirtC;
		
		public PhantomTileMap pTileMap_ReelstripDirt;
		
		public PhantomTileMap pTileMap_ReelstripLeftA;
		public PhantomTileMap pTileMap_ReelstripLeftB;
		public PhantomTileMap pTileMap_ReelstripLeftC;
		
		public PhantomTileMap pTileMap_ReelstripRightA;
		public PhantomTileMap pTileMap_ReelstripRightB;
		public PhantomTileMap pTileMap_ReelstripRightC;
		
		public AnimatingTileMap [] pAnimTileMap_MainStaticSymbols;
		public AnimatingTileMap [] pAnimTileMap_MainGLOWStaticSymbols;
		public AnimatingTileMap [] pAnimTileMap_FreeStaticSymbols;
		
		public AnimatingAEComposition pAEComp_WheelFeatureTransitionAECompData;
		
		public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();
		
		public CoordLoader pCoordLoader_DragonWheel;
		public MathLoader pMathLoader_DragonWheel;
		
		public PaylineConfigData pcd_DragonWheel;
		
		/// <summary>
		/// Shared by both loading steps. InitAssetConfigs has it register the reel-stop
		/// compositions, and InitializeAssets asks it for the seam list and the overlays. Both
		/// steps use the same "Reel" and "_Reelstop" name parts.
		/// </summary>
		MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3,22);
		
		/// <summary>
		/// Placeholder with three outer slots; InitializeAssets replaces the whole array with the
		/// one built by the mechanical loader.
		/// </summary>
		public AnimatingAEComposition[][][] ae_MechOverlays = new AnimatingAEComposition[3][][];
		
		/// <summary>
		/// This initial instance, like the other compositions and the samples below, is overwritten
		/// in InitializeAssets by the object the loader returns.
		/// </summary>
		public AnimatingAEComposition pAEComp_PressToSpin = new AnimatingAEComposition();

		public AnimatingAEComposition pAEComp_HelpScreen = new AnimatingAEComposition();
		
		public PhantomSample pSample_CreditRack_End = new PhantomSample();
		public PhantomSample pSample_CreditRack_STEREO = new PhantomSample();
		public PhantomSample pSample_DW_GameIntro = new PhantomSample();
		public PhantomSample pSample_DW_JP_Ant1 = new PhantomSample();
		public PhantomSample pSample_DW_JP_Ant2 = new PhantomSample();
		public PhantomSample pSample_DW_JP_Ant3 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix1 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix2 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix3 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix4 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix5 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix6 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix7 = new PhantomSample();
		public PhantomSample pSample_DW_NorvaTix8 = new PhantomSample();
		public PhantomSample pSample_DW_Spin_SpinLoop = new PhantomSample();
		public PhantomSample pSample_DW_Spin_Spinup_End = new PhantomSample();
		public PhantomSample pSample_DW_Spin_Stop = new PhantomSample();
		public PhantomSample pSample_DW_Spin_Stop_Last = new PhantomSample();
		public PhantomSample pSample_DW_Spin_Touch = new PhantomSample();
		public PhantomSample pSample_DW_Spin_TransIn = new PhantomSample();
		public PhantomSample pSample_DW_Spin_TransOut_Short = new PhantomSample();
		public PhantomSample pSample_HighDenom_ReelStop1 = new PhantomSample();
		public PhantomSample pSample_HighDenom_ReelStop2 = new PhantomSample();
		public PhantomSample pSample_HighDenom_ReelStop3 = new PhantomSample();
		public PhantomSample pSample_HelpButton = new PhantomSample();
		
		/// <summary>
		/// Hands the atlas to the base as its loader and does nothing else; the fields are filled
		/// by the two overrides that follow.
		/// </summary>
		public DragonWheelAssetMap(Atlas atlas) : base((ILoader)atlas)
		{
			
		}
		
		/// <summary>
		/// Runs the base setup first, then builds one config for the DragonWheel.unity3d bundle. It
		/// lists every file the bundle must load and only then adds the config to assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs()
		{	
			base.InitAssetConfigs();
			
			AssetConfig tempConfig = new AssetConfig("DragonWheel.unity3d");
			
			AssetMapHelper.AddJsonFilesToAssetConfig(tempConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(tempConfig, "NonAlpha", 2);
			
			// The "Reel" and "_Reelstop" pair here must match the pair given to GetMechOverlays,
			// which looks the compositions up by the same name parts.
			pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(tempConfig, viewWidth, viewHeight,"Reel", "_Reelstop");
			
			// Wrapped entries carry the composition type and the view size. The three names
			// registered here are the keys GetAeComposition reads back.
			tempConfig.AddFileToLoad(new WrappedAssetData("WheelFeatureTransitionAECompData",typeof(AnimatingAEComposition),viewWidth, viewHeight));
			
			tempConfig.AddFileToLoad(new WrappedAssetData("PressToSpinAECompData",typeof(AnimatingAEComposition),viewWidth, viewHeight));
			tempConfig.AddFileToLoad(new WrappedAssetData("HelpScreenAECompData",typeof(AnimatingAEComposition),viewWidth, viewHeight));
			
			// For each sound, the first argument is the key later passed to GetPhantomSample.
			tempConfig.AddFileToLoad(new AssetData("SND_CreditRack_End", "CreditRack_End", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_CreditRack_STEREO", "CreditRack_STEREO", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_GameIntro", "DW_GameIntro", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_JP_Ant1", "DW_JP_Ant1", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_JP_Ant2", "DW_JP_Ant2", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_JP_Ant3", "DW_JP_Ant3", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix1", "DW_NorvaTix1", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix2", "DW_NorvaTix2", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix3", "DW_NorvaTix3", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix4", "DW_NorvaTix4", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix5", "DW_NorvaTix5", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix6", "DW_NorvaTix6", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix7", "DW_NorvaTix7", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_NorvaTix8", "DW_NorvaTix8", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_SpinLoop", "DW_Spin_SpinLoop", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_Spinup_End", "DW_Spin_Spinup_End", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_Stop", "DW_Spin_Stop", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_Stop_Last", "DW_Spin_Stop_Last", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_Touch", "DW_Spin_Touch", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_TransIn", "DW_Spin_TransIn", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_DW_Spin_TransOut_Short", "DW_Spin_TransOut_Short", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_HighDenom_ReelStop1", "HighDenom_ReelStop1", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_HighDenom_ReelStop2", "HighDenom_ReelStop2", AssetType.Audio));
			tempConfig.AddFileToLoad(new AssetData("SND_HighDenom_ReelStop3", "HighDenom_ReelStop3", AssetType.Audio));
			// Registered under "SND_start" but read into pSample_HelpButton, so here the key and
			// the field name differ.
			tempConfig.AddFileToLoad(new AssetData("SND_start", "start", AssetType.Audio));
			
			// Text data read back at the end of InitializeAssets: the coordinate table, the data
			// given to GetMathLoader, and the payline config.
			tempConfig.AddFileToLoad(new AssetData("DragonWheelCoords", AssetType.Text));
			tempConfig.AddFileToLoad(new AssetData("DragonWheel96", AssetType.Text));
			tempConfig.AddFileToLoad(new AssetData("DragonWheelPaylineConfig", AssetType.Text));
	
			// Added only after every file is listed, so the config is complete when it joins
			// assetConfigs.
			assetConfigs.Add(tempConfig);
		}
		
		/// <summary>
		/// Runs the base step first, then reads each asset back into its field by the key
		/// registered in InitAssetConfigs.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			// Each tile map is built from a one-name array, so every symbol uses a single static
			// frame.
			String[] strList_SymbolAStatic = new String[] {"SymbolA"};
			String[] strList_SymbolBStatic = new String[] {"SymbolB"};
			String[] strList_SymbolBlankStatic = new String[] {"SymbolBlank"};
			String[] strList_SymbolBonusAStatic = new String[] {"SymbolBonusA"};
			String[] strList_SymbolBonusBStatic = new String[] {"SymbolBonusB"};
			String[] strList_SymbolBonusCStatic = new String[] {"SymbolBonusC"};
			String[] strList_SymbolCStatic = new String[] {"SymbolC"};
			String[] strList_SymbolDStatic = new String[] {"SymbolD"};
			String[] strList_SymbolPayEStatic = new String[] {"SymbolPayE"};
			String[] strList_SymbolWheelAStatic = new String[] {"SymbolWheelA"};
			String[] strList_SymbolWheelBStatic = new String[] {"SymbolWheelB"};
			String[] strList_SymbolWildStatic = new String[] {"SymbolWild"};
			String[] strList_SymbolAGlowStatic = new String[] {"SymbolAGlow"};
			String[] strList_SymbolBGlowStatic = new String[] {"SymbolBGlow"};
			String[] strList_SymbolCGlowStatic = new String[] {"SymbolAGlow"};
			String[] strList_SymbolBonusAGlowStatic = new String[] {"SymbolBonusAGlow"};
			String[] strList_SymbolBonusBGlowStatic = new String[] {"SymbolBonusBGlow"};
			String[] strList_SymbolBonusCGlowStatic = new String[] {"SymbolBonusCGlow"};
			String[] strList_SymbolDGlowStatic = new String[] {"SymbolCGlow"};
			String[] strList_SymbolEGlowStatic = new String[] {"SymbolDGlow"};
			String[] strList_SymbolPayEGlowStatic = new String[] {"SymbolPayEGlow"};
			String[] strList_SymbolWheelAGlowStatic = new String[] {"SymbolWheelAGlow"};
			String[] strList_SymbolWheelBGlowStatic = new String[] {"SymbolWheelBGlow"};
			String[] strList_SymbolWildGlowStatic = new String[] {"SymbolWildGlow"};
			
			//Textures
			pTexture_Pointer = GetPhantomTextureFromJSON("Pointer");
			pTexture_ReelCover = GetPhantomTextureFromJSON("ReelCover");
			pTexture_Wheel = GetPhantomTextureFromJSON("Wheel");
			pTexture_HelpScreen = GetPhantomTextureFromJSON("HelpScreen");
			pTexture_WheelReelPlate = GetPhantomTextureFromJSON("WheelReelPlate");
			pTexture_Blur = GetPhantomTextureFromJSON("Blur");
			pTexture_Blur2 = GetPhantomTextureFromJSON("Blur2");
			// The lookup names do not always match the field names: "Paylines" fills
			// pTexture_PayLines and "ReelCurve" fills pTexture_Curve.
			pTexture_PayLines = GetPhantomTextureFromJSON("Paylines");
			pTexture_Curve = GetPhantomTextureFromJSON("ReelCurve");
			
			// All three arrays get twelve slots, the value of COORDS_ReelCover2, and are indexed
			// by DragonWheelMathModel symbol constants. Each constant used below must therefore be
			// under 12, or the store throws IndexOutOfRangeException. A slot that is not assigned
			// stays null.
			pAnimTileMap_MainStaticSymbols = new AnimatingTileMap[COORDS_ReelCover2];
			pAnimTileMap_MainGLOWStaticSymbols = new AnimatingTileMap[COORDS_ReelCover2];
			pAnimTileMap_FreeStaticSymbols = new AnimatingTileMap[COORDS_ReelCover2];
			
			//Main Symbols
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_A] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolAStatic));
			// Indexing by the math model's symbol IDs lets a symbol ID coming from the math go
			// straight to its art through GetSymbolAnimTileMap.
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_B] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_Blank] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBlankStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_BonusA] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusAStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_BonusB] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusBStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_BonusC] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusCStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_C] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolCStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_D] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolDStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_Pay] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolPayEStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_WheelA] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWheelAStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_WheelB] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWheelBStatic));
			pAnimTileMap_MainStaticSymbols[DragonWheelMathModel.Symbol_Wild] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWildStatic));
			
			//Main Symbols GLOWS
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_A] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolAGlowStatic));
			// Glow tile maps are keyed by the same symbol constants as the main array, so the two
			// arrays can be read side by side with one ID.
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_B] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_Blank] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolCGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_BonusA] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusAGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_BonusB] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusBGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_BonusC] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolBonusCGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_C] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolDGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_D] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolEGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_Pay] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolPayEGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_WheelA] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWheelAGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_WheelB] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWheelBGlowStatic));
			pAnimTileMap_MainGLOWStaticSymbols[DragonWheelMathModel.Symbol_Wild] = new AnimatingTileMap(GetPhantomTileMap(strList_SymbolWildGlowStatic));
			
			// The loader receives this map's texture lookup as a delegate and fetches the seam
			// textures itself, with "Seam0" as the name part. The resulting list is then read back
			// into pList_SeamOptions, replacing the empty list created at construction.
			pMechanicalLoader.SetListOfSeamOptions(GetPhantomTextureFromJSON,"Seam0","",8);
			
			pList_SeamOptions = pMechanicalLoader.GetListOfSeamsOptions();
			
			// Built through GetAeComposition from the same name parts registered in
			// InitAssetConfigs; the returned array replaces the placeholder.
			ae_MechOverlays = pMechanicalLoader.GetMechOverlays(GetAeComposition,"Reel", "_Reelstop");
			
			// Each name here matches a WrappedAssetData entry registered in InitAssetConfigs.
			pAEComp_WheelFeatureTransitionAECompData = GetAeComposition("WheelFeatureTransitionAECompData");
			
			pAEComp_PressToSpin = GetAeComposition("PressToSpinAECompData");
			
			pAEComp_HelpScreen = GetAeComposition("HelpScreenAECompData");
			
			pSample_CreditRack_End = GetPhantomSample("SND_CreditRack_End", true);
			pSample_CreditRack_STEREO = GetPhantomSample("SND_CreditRack_STEREO", true);
			pSample_DW_GameIntro = GetPhantomSample("SND_DW_GameIntro", true);
			pSample_DW_JP_Ant1 = GetPhantomSample("SND_DW_JP_Ant1", true);
			pSample_DW_JP_Ant2 = GetPhantomSample("SND_DW_JP_Ant2", true);
			pSample_DW_JP_Ant3 = GetPhantomSample("SND_DW_JP_Ant3", true);
			pSample_DW_NorvaTix1 = GetPhantomSample("SND_DW_NorvaTix1", true);
			pSample_DW_NorvaTix2 = GetPhantomSample("SND_DW_NorvaTix2", true);
			pSample_DW_NorvaTix3 = GetPhantomSample("SND_DW_NorvaTix3", true);
			pSample_DW_NorvaTix4 = GetPhantomSample("SND_DW_NorvaTix4", true);
			pSample_DW_NorvaTix5 = GetPhantomSample("SND_DW_NorvaTix5", true);
			pSample_DW_NorvaTix6 = GetPhantomSample("SND_DW_NorvaTix6", true);
			pSample_DW_NorvaTix7 = GetPhantomSample("SND_DW_NorvaTix7", true);
			pSample_DW_NorvaTix8 = GetPhantomSample("SND_DW_NorvaTix8", true);
			pSample_DW_Spin_SpinLoop = GetPhantomSample("SND_DW_Spin_SpinLoop", true);
			pSample_DW_Spin_Spinup_End = GetPhantomSample("SND_DW_Spin_Spinup_End", true);
			pSample_DW_Spin_Stop = GetPhantomSample("SND_DW_Spin_Stop", true);
			pSample_DW_Spin_Stop_Last = GetPhantomSample("SND_DW_Spin_Stop_Last", true);
			pSample_DW_Spin_Touch = GetPhantomSample("SND_DW_Spin_Touch", true);
			pSample_DW_Spin_TransIn = GetPhantomSample("SND_DW_Spin_TransIn", true);
			pSample_DW_Spin_TransOut_Short = GetPhantomSample("SND_DW_Spin_TransOut_Short", true);
			pSample_HighDenom_ReelStop1 = GetPhantomSample("SND_HighDenom_ReelStop1", true);
			pSample_HighDenom_ReelStop2 = GetPhantomSample("SND_HighDenom_ReelStop2", true);
			pSample_HighDenom_ReelStop3 = GetPhantomSample("SND_HighDenom_ReelStop3", true);
			pSample_HelpButton = GetPhantomSample("SND_start", true);

			// This coordinate loader is the one the rect getters below read, indexed by the
			// COORDS_ constants.
			pCoordLoader_DragonWheel = GetCoordLoader("DragonWheelCoords");
			pMathLoader_DragonWheel = GetMathLoader("DragonWheel96", false, false);
			
			// Parsed from the raw text of the payline config asset.
			pcd_DragonWheel = new PaylineConfigData(GetTextAssetData("DragonWheelPaylineConfig"));
		}
		
		/// <summary>
		/// Returns rect 10 of the coordinate table. pCoordLoader_DragonWheel is null until
		/// InitializeAssets has run, so an earlier call throws NullReferenceException.
		/// </summary>
		public PhantomRect GetSampleSymbolRect()
		{
			return pCoordLoader_DragonWheel.GetRect(COORDS_SymbolSize);
		}
		
		/// <summary>
		/// Reel IDs are zero-based: 0 gives rect 4 (Reel1) and 2 gives rect 6 (Reel3). There is no
		/// range check, so an ID of 3 would read rect 7.
		/// </summary>
		public PhantomRect GetReelRectForReel(int iReelID)
		{
			return pCoordLoader_DragonWheel.GetRect(COORDS_Reel1 + iReelID);
		}
		
		/// <summary>
		/// Returns the main static tile map for a math model symbol ID, with no bounds check. An ID
		/// of 12 or more throws, and an ID never assigned in InitializeAssets returns null.
		/// </summary>
		public AnimatingTileMap GetSymbolAnimTileMap(int iSymbolID)
		{
			return pAnimTileMap_MainStaticSymbols[iSymbolID];
		}
	}
}
