
/*
 * Loads and holds the textures, tile maps, animations, sounds and data loaders for the Cool Jewels
 * cascading slot. InitAssetConfigs registers one bundle config with eighteen numbered JSON sheets,
 * a screen-coordinate text file, a math text file and 22 audio clips. InitializeAssets then asks
 * for those entries by name and stores the results in public fields for other game code to read.
 * The string keys used in the second method must match the ones registered in the first, so
 * renaming or adding an asset means changing both. Frame name lists come from one numbering loop
 * and are wrapped into AnimatingTileMap objects indexed in the same order as the main symbol list.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
	/// <summary>
	/// Cool Jewels.
	/// </summary>
	public class CoolJewelsAssetMap : AssetMap
	{
		#region Texture
		//UI
		public PhantomTexture pTexture_ReelPlate;
		/// <summary>
		/// Both reel plate fields stay null until InitializeAssets assigns them from the
		/// BaseReelPlate and FSReelPlate entries.
		/// </summary>
		public PhantomTexture pTexture_FS_ReelPlate;
		
		/// <summary>
		/// Assigned from entries Page1 to Page7, in the same order as the field numbers.
		/// </summary>
		public PhantomTexture pTexture_HelpPage1;
		public PhantomTexture pTexture_HelpPage2;
		public PhantomTexture pTexture_HelpPage3;
		public PhantomTexture pTexture_HelpPage4;
		public PhantomTexture pTexture_HelpPage5;
		public PhantomTexture pTexture_HelpPage6;
		public PhantomTexture pTexture_HelpPage7;
		
		public PhantomTexture pTexture_WatermarkInfotext_Top;
		public PhantomTexture pTexture_WatermarkInfotext_Bottom;
		
		public PhantomTexture pTexture_BlastingCombo;
		public PhantomTexture pTexture_ExplodingCombo;
		public PhantomTexture pTexture_ShockingCombo;
		public PhantomTexture pTexture_MatchingCombo;
		
		public PhantomTexture pTexture_SpacesAre10x;
		public PhantomTexture pTexture_SpacesAreWild;
		public PhantomTexture pTexture_SpacesExplode;
		public PhantomTexture pTexture_ActivateUpTo6Times;
		
		public PhantomTexture pTexture_MoreSpinsAwarded;
		public PhantomTexture pTexture_FreeSpinsAwarded;
		
		public PhantomTexture pTexture_CurrentPayPerSymbol_Meter;
		
		/// <summary>
		/// InitializeAssets gives each button array four slots. Slots 0 and 2 get the same named
		/// texture, slot 1 is set only when HydraReelSlotGame.CONFIG_UsingMouseOvers is true, and
		/// slot 3 is null.
		/// </summary>
		public PhantomTexture[] pTexture_PreviousButton;
		public PhantomTexture[] pTexture_ReturnToGameButton;
		public PhantomTexture[] pTexture_NextButton;
		
		public PhantomTexture pTexture_BaseReelFrame;
		public PhantomTexture pTexture_FSReelFrame;
		
		//Help
		public PhantomTexture pTexture_CreditsMeter;
		public PhantomTexture pTexture_TotalBetMeter;
		public PhantomTexture pTexture_WinMeter;
		
		public PhantomTexture pTexture_FreeSpinsPlayed;
		public PhantomTexture pTexture_FreeSpinsRemaining;
		
		/// <summary>
		/// Eight info-text textures in row order: indices 0 to 3 come from InfoText1_01 to
		/// InfoText1_04, and indices 4 to 7 from InfoText2_01 to InfoText2_04.
		/// </summary>
		public PhantomTexture[] pTexture_Infotexts;
		
		public PhantomTexture pTexture_PayPerSymbol_Meter;
		public PhantomTexture pTexture_FreeSpins_Meter;
		public PhantomTexture pTexture_WhiteDashBar;
		public PhantomTexture pTexture_BlueDashBar;
		
		/// <summary>
		/// The dark blue fill comes from the MeterFill entry and the light blue fill from
		/// MeterFillBlue.
		/// </summary>
		public PhantomTexture pTexture_MeterFill_DarkBlue;
		public PhantomTexture pTexture_MeterFill_LightBlue;
		
		public PhantomTexture pTexture_PayPerSymbol;
		public PhantomTexture pTexture_PayPerSymbol_AmountMeter;
		#endregion
		#region Tilemap, AnimMap
		/// <summary>
		/// One tile map of the 14 main symbols. A symbol's index is its position in the
		/// sTileMapMain list, from 0 for WildExplodingSymbol to 13 for BonusSymbol, and the Main,
		/// Free and destruction arrays use those same indices.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;
		
		/// <summary>
		/// Shatter tile maps indexed like the main symbols. Slots 0 to 11 follow the symbol order,
		/// slot 13 is the bonus shatter, and slot 12 is left null.
		/// </summary>
		public PhantomTileMap[] pTileMap_Destructions;
		
		/// <summary>
		/// Each effect tile map holds a whole frame sequence: 13 frames for exploding, 18 for
		/// blasting and 8 for shocking.
		/// </summary>
		public PhantomTileMap pTileMap_ExplodingWild_Effect;
		public PhantomTileMap pTileMap_BlastingWild_Effect;
		public PhantomTileMap pTileMap_ShockingWild_Effect;
		
		/// <summary>
		/// Activation sequences are 16 frames each, numbered _01 to _16.
		/// </summary>
		public PhantomTileMap pTileMap_ExplodingWild_Activation;
		public PhantomTileMap pTileMap_BlastingWild_Activation;
		public PhantomTileMap pTileMap_ShockingWild_Activation;
		public PhantomTileMap pTileMap_LockingWild_Activation;
		
		public PhantomTileMap pTileMap_ExplodingWild_Idle;
		public PhantomTileMap pTileMap_BlastingWild_Idle;
		public PhantomTileMap pTileMap_ShockingWild_Idle;
		public PhantomTileMap pTileMap_LockingWild_Idle;
		
		/// <summary>
		/// Built from the 30-frame BonusSpinning sequence, the longest list the naming loop fills.
		/// </summary>
		public PhantomTileMap pTileMap_BonusSymbol_Spinning;
		
		/// <summary>
		/// Blue is built from the WatermarkFlashBlasting frames, pink from WatermarkFlashExploding
		/// and green from WatermarkFlashShocking, 29 frames each.
		/// </summary>
		public PhantomTileMap pTileMap_BlueField;
		public PhantomTileMap pTileMap_PinkField;
		public PhantomTileMap pTileMap_GreenField;
		
		/// <summary>
		/// The blasting, shocking and exploding arrays hold the left sequence in slot 0 and the
		/// right one in slot 1. The matching array holds three tile maps built from one shared name
		/// list.
		/// </summary>
		public PhantomTileMap[] pTileMap_BlastingWatermark;
		public PhantomTileMap[] pTileMap_ShockingWatermark;
		public PhantomTileMap[] pTileMap_ExplodingWatermark;
		public PhantomTileMap[] pTileMap_MatchingWatermark;
		
		/// <summary>
		/// Each array holds fourteen single-frame animations, one per main symbol index. Main and
		/// Free are built with identical arguments but are separate objects.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		public AnimatingTileMap[] pAnimTilemap_Free;
		
		/// <summary>
		/// Indexed like pTileMap_Destructions, with slot 12 left null.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_Destructions;
	
		public AnimatingTileMap pAnimTileMap_ExplodingWild_Effect;
		public AnimatingTileMap pAnimTileMap_BlastingWild_Effect;
		public AnimatingTileMap pAnimTileMap_ShockingWild_Effect;
		
		public AnimatingTileMap pAnimTileMap_ExplodingWild_Activation;
		public AnimatingTileMap pAnimTileMap_BlastingWild_Activation;
		public AnimatingTileMap pAnimTileMap_ShockingWild_Activation;
		public AnimatingTileMap pAnimTileMap_LockingWildActivation;
		
		public AnimatingTileMap pAnimTileMap_ExplodingWild_Idle;
		public AnimatingTileMap pAnimTileMap_BlastingWild_Idle;
		public AnimatingTileMap pAnimTileMap_ShockingWild_Idle;
		
		public AnimatingTileMap pAnimTileMap_BonusSymbol_Spinning;
		
		public AnimatingTileMap[] pAnimTileMap_BlastingWatermark;
		public AnimatingTileMap[] pAnimTileMap_ShockingWatermark;
		public AnimatingTileMap[] pAnimTileMap_ExplodingWatermark;
		public AnimatingTileMap[] pAnimTileMap_MatchingWatermark;
		#endregion
		#region PhantomLoaders
		/// <summary>
		/// Built at the end of InitializeAssets from the CoolJewels96 and
		/// CoolJewelsUnity_ScreenCoords text assets registered in InitAssetConfigs.
		/// </summary>
		public MathLoader pMathLoader_CoolJewels;
		public CoordLoader pCoordLoader_CoolJewels;
		#endregion
		#region Sample
		/// <summary>
		/// Each sample field starts as an empty PhantomSample. InitializeAssets replaces it with
		/// the result of GetPhantomSample for its SND_ key.
		/// </summary>
		public PhantomSample pSample_BonusTriggeredIntro =
			new PhantomSample();
		
		public PhantomSample pSample_BonusTriggeredIntroLoopwPadNoBassLoShelf =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap1 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap10 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap11 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap12 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap13 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap14 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap15 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap2 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap3 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap4 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap5 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap6 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap7 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap8 =
			new PhantomSample();
		
		public PhantomSample pSample_BottleTap9 =
			new PhantomSample();
		
		public PhantomSample pSample_CoolJewelsBonusTuneFINAL_LowShelfREV =
			new PhantomSample();
		
		public PhantomSample pSample_CoolJewelsBonusTuneFINAL_LowShelfREV_end =
			new PhantomSample();
		
		public PhantomSample pSample_CoolJewelsVocoderTriggerHit =
			new PhantomSample();
		
		public PhantomSample pSample_en_US_WelcomeToCoolJewels =
			new PhantomSample();
		
		public PhantomSample pSample_ReelStopBB3v2 =
			new PhantomSample();
		
		/// <summary>
		/// The fourteen slots are allocated when the object is built and filled in InitializeAssets
		/// with BottleTap1 to BottleTap14 in numeric order. BottleTap15 is not placed in this
		/// array.
		/// </summary>
		public PhantomSample[] pSample_ReelDrops =
			new PhantomSample[14];
		#endregion
		
		#region Setup
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels.CoolJewelsAssetMap"/> class.
		/// </summary>
		/// <param name="atlas">Atlas.</param>
		public CoolJewelsAssetMap(Atlas atlas) : base(atlas)
		{ }
		
		/// <summary>
		/// Inits the asset configs.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Builds one AssetConfig for the CoolJewels.unity3d bundle, queues the JSON sheets,
			// two text files and the sounds on it, then appends it to assetConfigs. The names
			// given here are the keys InitializeAssets later asks for.
			int i;
			
			//Setup asset configs
			AssetConfig pConfig = new AssetConfig("CoolJewels.unity3d");
			
			#region burn
			// Runs for i = 1 to 9, so it queues NonAlphaAssets1 to NonAlphaAssets9 and
			// AlphaAssets1 to AlphaAssets9, 18 JSON sheets in all. Adding a tenth pair would need
			// the bound raised to 11.
			for (i=1; i<10; i++)
			{
				pConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets"+i));
				pConfig.AddFileToLoad(new JsonAssetData("AlphaAssets"+i));
			}
			
			// GetCoordLoader in InitializeAssets is called with this same name, so the two strings
			// must stay identical.
			pConfig.AddFileToLoad
				(new AssetData /* Coordinates */
					("CoolJewelsUnity_ScreenCoords", AssetType.Text));
			
			// Read back through GetMathLoader under the same CoolJewels96 name at the end of
			// InitializeAssets.
			pConfig.AddFileToLoad
				(new AssetData /* Math */
					("CoolJewels96", AssetType.Text));
			
			// Each audio entry pairs an SND_ key with a file name. InitializeAssets asks for the
			// sample by the SND_ key, so a key and its GetPhantomSample call must change together.
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BonusTriggeredIntro",
					"BonusTriggeredIntro",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BonusTriggeredIntroLoopwPadNoBassLoShelf",
					"BonusTriggeredIntroLoopwPadNoBassLoShelf",
					AssetType.Audio));
			
			// Bottle taps 1 to 15 are listed in string order: 1, then 10 to 15, then 2 to 9.
			// InitializeAssets looks each one up by its key.
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap1",
					"BottleTap1",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap10",
					"BottleTap10",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap11",
					"BottleTap11",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap12",
					"BottleTap12",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap13",
					"BottleTap13",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap14",
					"BottleTap14",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap15",
					"BottleTap15",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap2",
					"BottleTap2",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap3",
					"BottleTap3",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap4",
					"BottleTap4",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap5",
					"BottleTap5",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap6",
					"BottleTap6",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap7",
					"BottleTap7",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap8",
					"BottleTap8",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_BottleTap9",
					"BottleTap9",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_CoolJewelsBonusTuneFINAL_LowShelfREV",
					"CoolJewelsBonusTuneFINAL_LowShelfREV",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_CoolJewelsBonusTuneFINAL_LowShelfREV_end",
					"CoolJewelsBonusTuneFINAL_LowShelfREV_end",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_CoolJewelsVocoderTriggerHit",
					"CoolJewelsVocoderTriggerHit",
					AssetType.Audio));
			
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_en_US_WelcomeToCoolJewels",
					"en_US_WelcomeToCoolJewels",
					AssetType.Audio));
			
			// This is the last of 22 audio entries, and each of them has a matching
			// GetPhantomSample call in InitializeAssets.
			pConfig.AddFileToLoad
				(new AssetData /* Sound */
					("SND_ReelStopBB3v2",
					"ReelStopBB3v2",
					AssetType.Audio));
			#endregion
			
			//Add
			assetConfigs.Add(pConfig);
		}
		
		/// <summary>
		/// Initializes the assets.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Fills the public fields from the assets registered in InitAssetConfigs. It loads the
			// fixed textures first, then the button and info-text arrays, then the frame name
			// lists, which become tile maps and AnimatingTileMap objects, and finally the samples
			// and the two loaders. The animation constructors read the tile map fields, so those
			// fields are assigned before them.
			int i = 0;
			int j = 0;
			// k is the running slot in pTexture_Infotexts across the nested i and j loop, so after
			// 2 × 4 passes it reaches 8, the array's length.
			int k = 0;
			
			#region burn
			//Prep the Texture holder
			pTexture_Infotexts = new PhantomTexture[8];
				
			//UI
			pTexture_ReelPlate = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_FS_ReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
			
			pTexture_HelpPage1 = GetPhantomTextureFromJSON("Page1");
			pTexture_HelpPage2 = GetPhantomTextureFromJSON("Page2");
			pTexture_HelpPage3 = GetPhantomTextureFromJSON("Page3");
			pTexture_HelpPage4 = GetPhantomTextureFromJSON("Page4");
			pTexture_HelpPage5 = GetPhantomTextureFromJSON("Page5");
			pTexture_HelpPage6 = GetPhantomTextureFromJSON("Page6");
			pTexture_HelpPage7 = GetPhantomTextureFromJSON("Page7");
			
			pTexture_BaseReelFrame = GetPhantomTextureFromJSON("BaseReelFrame");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			
			pTexture_CreditsMeter = GetPhantomTextureFromJSON("CreditsMeter");
			pTexture_TotalBetMeter = GetPhantomTextureFromJSON("TotalBetMeter");
			pTexture_WinMeter = GetPhantomTextureFromJSON("WinMeter");
			
			pTexture_FreeSpinsPlayed = GetPhantomTextureFromJSON("FSPlayedMeter");
			pTexture_FreeSpinsRemaining = GetPhantomTextureFromJSON("FSRemainingMeter");
			
			// The field names differ from the entry names here: the pay-per-symbol meter takes
			// MeterOutline and the free-spins meter takes FSThermometer.
			pTexture_PayPerSymbol_Meter = GetPhantomTextureFromJSON("MeterOutline");
			
			pTexture_FreeSpins_Meter = GetPhantomTextureFromJSON("FSThermometer");
			
			pTexture_WhiteDashBar = GetPhantomTextureFromJSON("WhiteDash");
			pTexture_BlueDashBar = GetPhantomTextureFromJSON("DkBlueDash");
			
			pTexture_MeterFill_DarkBlue = GetPhantomTextureFromJSON("MeterFill");
			pTexture_MeterFill_LightBlue = GetPhantomTextureFromJSON("MeterFillBlue");
			
			pTexture_PayPerSymbol = GetPhantomTextureFromJSON("PayPerSymbol");
			pTexture_PayPerSymbol_AmountMeter = GetPhantomTextureFromJSON("PayPerSymbolMeter");
			
			pTexture_WatermarkInfotext_Top = GetPhantomTextureFromJSON("WaterMarkTop");
			pTexture_WatermarkInfotext_Bottom = GetPhantomTextureFromJSON("WaterMarkBottom");
			
			// The top info textures are assigned in a different order from the field declarations:
			// _01 goes to Blasting, _02 to Shocking, _03 to Exploding and _04 to Matching.
			pTexture_BlastingCombo = GetPhantomTextureFromJSON("WaterMarkTopInfo_01");
			pTexture_ShockingCombo = GetPhantomTextureFromJSON("WaterMarkTopInfo_02");
			pTexture_ExplodingCombo = GetPhantomTextureFromJSON("WaterMarkTopInfo_03");
			pTexture_MatchingCombo = GetPhantomTextureFromJSON("WaterMarkTopInfo_04");
			
			// The bottom info textures follow the declaration order, from WaterMarkBottomInfo_01
			// to _04.
			pTexture_SpacesAre10x = GetPhantomTextureFromJSON("WaterMarkBottomInfo_01");
			pTexture_SpacesAreWild = GetPhantomTextureFromJSON("WaterMarkBottomInfo_02");
			pTexture_SpacesExplode = GetPhantomTextureFromJSON("WaterMarkBottomInfo_03");
			pTexture_ActivateUpTo6Times = GetPhantomTextureFromJSON("WaterMarkBottomInfo_04");
			
			pTexture_MoreSpinsAwarded = GetPhantomTextureFromJSON("MoreSpinsAwarded");
			pTexture_FreeSpinsAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded");
			
			//Setup buttons by state
			pTexture_PreviousButton = new PhantomTexture[4];
			// Slot 1 is assigned only when CONFIG_UsingMouseOvers is true; otherwise it keeps the
			// null from the new array. Slots 0 and 2 each get their own lookup of the
			// PreviousButton name, and slot 3 is set to null explicitly.
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
				pTexture_PreviousButton[1] = GetPhantomTextureFromJSON("PreviousButton");
			pTexture_PreviousButton[0] = GetPhantomTextureFromJSON("PreviousButton");
			pTexture_PreviousButton[2] = GetPhantomTextureFromJSON("PreviousButton");
			pTexture_PreviousButton[3] = null;
			//
			pTexture_ReturnToGameButton = new PhantomTexture[4];
			// Uses the same four-slot pattern with the ReturnToGameButton entry.
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
				pTexture_ReturnToGameButton[1] = GetPhantomTextureFromJSON("ReturnToGameButton");
			pTexture_ReturnToGameButton[0] = GetPhantomTextureFromJSON("ReturnToGameButton");
			pTexture_ReturnToGameButton[2] = GetPhantomTextureFromJSON("ReturnToGameButton");
			pTexture_ReturnToGameButton[3] = null;
			//
			pTexture_NextButton = new PhantomTexture[4];
			// Uses the same four-slot pattern with the NextButton entry.
			if (HydraReelSlotGame.CONFIG_UsingMouseOvers)
				pTexture_NextButton[1] = GetPhantomTextureFromJSON("NextButton");
			pTexture_NextButton[0] = GetPhantomTextureFromJSON("NextButton");
			pTexture_NextButton[2] = GetPhantomTextureFromJSON("NextButton");
			pTexture_NextButton[3] = null;
			
			//Textures with numbering are setup separate
			for(i = 1 ; i < 3 ; i++)
				for(j = 1 ; j < 5 ; j++)
				{
					// The name is "InfoText" + i + "_0" + j. For example, i = 2 and j = 3 give
					// InfoText2_03, stored at k = 6. The fixed "_0" padding holds only while j
					// stays below 10.
					pTexture_Infotexts[k] = GetPhantomTextureFromJSON("InfoText" + i + "_0" + j);
					k++;
				}
			
			//Tilemaps
			string[] sTileMapMain = {
				"WildExplodingSymbol","WildBlastingSymbol","WildShockingSymbol",
				"DiamondSymbol","PurpleSymbol","OrangeSymbol","BlueSymbol","YellowSymbol","PinkSymbol",
				"AquaSymbol","GreenSymbol","RedSymbol","WildLockingSymbol","BonusSymbol"};
			// Each array's length is the frame count of its sequence, and the loop below fills
			// exactly that many names, _01 up to the length. The loop's bound of 30 equals the
			// longest list, the bonus spin.
			string[] sTileMapDestructions = new string[11];
			string[] sTileMapDestructionsExploding = new string[11];
			string[] sTileMapDestructionsBlasting = new string[11];
			string[] sTileMapDestructionsShocking = new string[11];
			string[] sTileMapDestructionsDiamond = new string[11];
			string[] sTileMapDestructionsPurple = new string[11];
			string[] sTileMapDestructionsOrange = new string[11];
			string[] sTileMapDestructionsBlue = new string[11];
			string[] sTileMapDestructionsYellow = new string[11];
			string[] sTileMapDestructionsPink = new string[11];
			string[] sTileMapDestructionsAqua = new string[11];
			string[] sTileMapDestructionsGreen = new string[11];
			string[] sTileMapDestructionsRed = new string[11];
			string[] sTileMapWildExplodingEffect = new string[13];
			string[] sTileMapWildBlastingEffect = new string[18];
			string[] sTileMapWildShockingEffect = new string[8];
			string[] sTileMapBonusSymbol = new string[30];
			string[] sTileMapActivatedExplodingWilds = new string[16];
			string[] sTileMapActivatedBlastingWilds = new string[16];
			string[] sTileMapActivatedShockingWilds = new string[16];
			string[] sTileMapActivatedLockingWilds = new string[16];
			string[] sTileMapIdleExplodingWilds = new string[16];
			string[] sTileMapIdleBlastingWilds = new string[16];
			string[] sTileMapIdleShockingWilds = new string[16];
			string[] sTileMapFlashBlue = new string[29];
			string[] sTileMapFlashPink = new string[29];
			string[] sTileMapFlashGreen = new string[29];
			string[] sTileMapBlastingWatermarkLeft = new string[9];
			string[] sTileMapBlastingWatermarkRight = new string[9];
			string[] sTileMapShockingWatermarkLeft = new string[9];
			string[] sTileMapShockingWatermarkRight = new string[9];
			string[] sTileMapExplodingWatermarkLeft = new string[9];
			string[] sTileMapExplodingWatermarkRight = new string[9];
			string[] sTileMapMatchingWatermark = new string[9];
			string[] sTileMapLockingWatermark = new string[9];
			string[] sTileMapLockingExploding = new string[9];
			
			// One pass over i = 0 to 29 fills all the sequences. Frame numbers are i + 1 with two
			// digits: below i = 9 a literal "_0" pads them (i = 8 gives _09), and from i = 9 the
			// number follows "_" directly (i = 9 gives _10). Each later assignment is guarded by
			// its own array length, so shorter sequences stop early.
			for(i = 0 ; i < 30 ; i++)
				if(i < 9)
				{
					// The shocking effect has only 8 frames, so index 8 is skipped. Every other
					// array is at least 9 long and is filled without a guard in this branch.
					if(i < 8)
						sTileMapWildShockingEffect[i] = "WildLightningEffects_0" + (i+1);
					
					// The bonus and twelve symbol shatter sequences have 11 frames each; the else
					// branch finishes them at i = 10.
					sTileMapDestructions[i] = "ShatterBonus_0" + (i+1);
					sTileMapDestructionsExploding[i] = "ShatterWildExploding_0" + (i+1);
					sTileMapDestructionsBlasting[i] = "ShatterWildBlasting_0" + (i+1);
					sTileMapDestructionsShocking[i] = "ShatterWildShocking_0" + (i+1);
					sTileMapDestructionsDiamond[i] = "ShatterDiamond_0" + (i+1);
					sTileMapDestructionsPurple[i] = "ShatterPurple_0" + (i+1);
					sTileMapDestructionsOrange[i] = "ShatterOrange_0" + (i+1);
					sTileMapDestructionsBlue[i] = "ShatterBlue_0" + (i+1);
					sTileMapDestructionsYellow[i] = "ShatterYellow_0" + (i+1);
					sTileMapDestructionsPink[i] = "ShatterPink_0" + (i+1);
					sTileMapDestructionsAqua[i] = "ShatterAqua_0" + (i+1);
					sTileMapDestructionsGreen[i] = "ShatterGreen_0" + (i+1);
					sTileMapDestructionsRed[i] = "ShatterRed_0" + (i+1);
					// The exploding effect (13 frames), blasting effect (18) and bonus spin (30)
					// start here and continue in the else branch under their own bounds.
					sTileMapWildExplodingEffect[i] = "WildExplodingEffects_0" + (i+1);
					sTileMapWildBlastingEffect[i] = "WildBlastingEffects_0" + (i+1);
					sTileMapBonusSymbol[i] = "BonusSpinning_0" + (i+1);
					
					sTileMapActivatedExplodingWilds[i] = "ActivatedWildExploding_0" + (i+1);
					sTileMapActivatedBlastingWilds[i] = "ActivatedWildBlasting_0" + (i+1);
					sTileMapActivatedShockingWilds[i] = "ActivatedWildShocking_0" + (i+1);
					sTileMapActivatedLockingWilds[i] = "ActivatedWildLocking_0" + (i+1);
					
					sTileMapIdleExplodingWilds[i] = "IdleWildExploding_0" + (i+1);
					sTileMapIdleBlastingWilds[i] = "IdleWildBlasting_0" + (i+1);
					sTileMapIdleShockingWilds[i] = "IdleWildShocking_0" + (i+1);
					
					//Flashes
					sTileMapFlashBlue[i] = "WatermarkFlashBlasting_0" + (i+1);
					// Together with the field assignments further down, blue pairs with blasting,
					// pink with exploding and green with shocking.
					sTileMapFlashPink[i] = "WatermarkFlashExploding_0" + (i+1);
					sTileMapFlashGreen[i] = "WatermarkFlashShocking_0" + (i+1);
					
					//
					sTileMapBlastingWatermarkLeft[i] = "WatermarkBlastingLeft_0" + (i+1);
					// The watermark sequences are 9 frames long, so they are filled only in this
					// branch, _01 to _09.
					sTileMapBlastingWatermarkRight[i] = "WatermarkBlastingRight_0" + (i+1);
					sTileMapShockingWatermarkLeft[i] = "WatermarkShockingLeft_0" + (i+1);
					sTileMapShockingWatermarkRight[i] = "WatermarkShockingRight_0" + (i+1);
					sTileMapExplodingWatermarkLeft[i] = "WatermarkExplodingLeft_0" + (i+1);
					sTileMapExplodingWatermarkRight[i] = "WatermarkExplodingRight_0" + (i+1);
					// The matching watermark list is built from the LockingBlasting frames.
					sTileMapMatchingWatermark[i] = "LockingBlasting_0" + (i+1);
					sTileMapLockingWatermark[i] = "LockingShocking_0" + (i+1);
					sTileMapLockingExploding[i] = "LockingExploding_0" + (i+1);
				}else
				{
					// i = 9 and i = 10 finish the 11-frame shatter sequences, giving names such as
					// ShatterRed_10 and ShatterRed_11.
					if(i < 11)
					{
						sTileMapDestructions[i] = "ShatterBonus_" + (i+1);
						sTileMapDestructionsExploding[i] = "ShatterWildExploding_" + (i+1);
						sTileMapDestructionsBlasting[i] = "ShatterWildBlasting_" + (i+1);
						sTileMapDestructionsShocking[i] = "ShatterWildShocking_" + (i+1);
						sTileMapDestructionsDiamond[i] = "ShatterDiamond_" + (i+1);
						sTileMapDestructionsPurple[i] = "ShatterPurple_" + (i+1);
						sTileMapDestructionsOrange[i] = "ShatterOrange_" + (i+1);
						sTileMapDestructionsBlue[i] = "ShatterBlue_" + (i+1);
						sTileMapDestructionsYellow[i] = "ShatterYellow_" + (i+1);
						sTileMapDestructionsPink[i] = "ShatterPink_" + (i+1);
						sTileMapDestructionsAqua[i] = "ShatterAqua_" + (i+1);
						sTileMapDestructionsGreen[i] = "ShatterGreen_" + (i+1);
						sTileMapDestructionsRed[i] = "ShatterRed_" + (i+1);
					}
					if(i < 13)
						sTileMapWildExplodingEffect[i] = "WildExplodingEffects_" + (i+1);
					// Activation and idle sequences stop at index 15, ending at names such as
					// IdleWildShocking_16.
					if(i < 16)
					{
						sTileMapActivatedExplodingWilds[i] = "ActivatedWildExploding_" + (i+1);
						sTileMapActivatedBlastingWilds[i] = "ActivatedWildBlasting_" + (i+1);
						sTileMapActivatedShockingWilds[i] = "ActivatedWildShocking_" + (i+1);
						sTileMapActivatedLockingWilds[i] = "ActivatedWildLocking_" + (i+1);
						
						sTileMapIdleExplodingWilds[i] = "IdleWildExploding_" + (i+1);
						sTileMapIdleBlastingWilds[i] = "IdleWildBlasting_" + (i+1);
						sTileMapIdleShockingWilds[i] = "IdleWildShocking_" + (i+1);
					}
					if(i < 18)	
						sTileMapWildBlastingEffect[i] = "WildBlastingEffects_" + (i+1);
					// The 29-frame flash sequences end at i = 28, for example
					// WatermarkFlashShocking_29.
					if(i < 29)
					{
						//Flashes
						sTileMapFlashBlue[i] = "WatermarkFlashBlasting_" + (i+1);
						sTileMapFlashPink[i] = "WatermarkFlashExploding_" + (i+1);
						sTileMapFlashGreen[i] = "WatermarkFlashShocking_" + (i+1);
					}
					// This test is always true inside the loop because i < 30, so the bonus spin
					// list is filled up to BonusSpinning_30.
					if(i < 30)
						sTileMapBonusSymbol[i] = "BonusSpinning_" + (i+1);
				}
			
			// The 14-name main list fixes the symbol indices used by the Main, Free and
			// destruction arrays, so its order must not change without them.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(sTileMapMain);
			pTileMap_ExplodingWild_Effect = GetPhantomTileMap(sTileMapWildExplodingEffect);
			pTileMap_BlastingWild_Effect = GetPhantomTileMap(sTileMapWildBlastingEffect);
			pTileMap_ShockingWild_Effect = GetPhantomTileMap(sTileMapWildShockingEffect);
			
			pTileMap_ExplodingWild_Activation = GetPhantomTileMap(sTileMapActivatedExplodingWilds);
			pTileMap_BlastingWild_Activation = GetPhantomTileMap(sTileMapActivatedBlastingWilds);
			pTileMap_ShockingWild_Activation = GetPhantomTileMap(sTileMapActivatedShockingWilds);
			pTileMap_LockingWild_Activation = GetPhantomTileMap(sTileMapActivatedLockingWilds);
			
			pTileMap_ExplodingWild_Idle = GetPhantomTileMap(sTileMapIdleExplodingWilds);
			pTileMap_BlastingWild_Idle = GetPhantomTileMap(sTileMapIdleBlastingWilds);
			pTileMap_ShockingWild_Idle = GetPhantomTileMap(sTileMapIdleShockingWilds);
			
			pTileMap_BonusSymbol_Spinning = GetPhantomTileMap(sTileMapBonusSymbol);
			
			pTileMap_BlueField = GetPhantomTileMap(sTileMapFlashBlue);
			pTileMap_PinkField = GetPhantomTileMap(sTileMapFlashPink);
			pTileMap_GreenField = GetPhantomTileMap(sTileMapFlashGreen);
			
			// Each watermark pair is stored left in slot 0 and right in slot 1.
			pTileMap_BlastingWatermark = new PhantomTileMap[2];
			pTileMap_BlastingWatermark[0] = GetPhantomTileMap(sTileMapBlastingWatermarkLeft);
			pTileMap_BlastingWatermark[1] = GetPhantomTileMap(sTileMapBlastingWatermarkRight);
			pTileMap_ExplodingWatermark = new PhantomTileMap[2];
			pTileMap_ExplodingWatermark[0] = GetPhantomTileMap(sTileMapExplodingWatermarkLeft);
			pTileMap_ExplodingWatermark[1] = GetPhantomTileMap(sTileMapExplodingWatermarkRight);
			pTileMap_ShockingWatermark = new PhantomTileMap[2];
			pTileMap_ShockingWatermark[0] = GetPhantomTileMap(sTileMapShockingWatermarkLeft);
			pTileMap_ShockingWatermark[1] = GetPhantomTileMap(sTileMapShockingWatermarkRight);
			// All three matching slots come from the same LockingBlasting name list through
			// separate GetPhantomTileMap calls, assigned 1, 2, then 0.
			pTileMap_MatchingWatermark = new PhantomTileMap[3];
			
			pTileMap_MatchingWatermark[1] = GetPhantomTileMap(sTileMapMatchingWatermark);
			pTileMap_MatchingWatermark[2] = GetPhantomTileMap(sTileMapMatchingWatermark);
			pTileMap_MatchingWatermark[0] = GetPhantomTileMap(sTileMapMatchingWatermark);
			
			// Slots 0 to 11 follow the sTileMapMain order from WildExplodingSymbol to RedSymbol,
			// so a symbol index picks its own shatter. Slot 13 matches BonusSymbol, and slot 12,
			// the locking wild's index, stays null.
			pTileMap_Destructions = new PhantomTileMap[14];
			pTileMap_Destructions[0] = GetPhantomTileMap(sTileMapDestructionsExploding);
			pTileMap_Destructions[1] = GetPhantomTileMap(sTileMapDestructionsBlasting);
			pTileMap_Destructions[2] = GetPhantomTileMap(sTileMapDestructionsShocking);
			pTileMap_Destructions[3] = GetPhantomTileMap(sTileMapDestructionsDiamond);
			pTileMap_Destructions[4] = GetPhantomTileMap(sTileMapDestructionsPurple);
			pTileMap_Destructions[5] = GetPhantomTileMap(sTileMapDestructionsOrange);
			pTileMap_Destructions[6] = GetPhantomTileMap(sTileMapDestructionsBlue);
			pTileMap_Destructions[7] = GetPhantomTileMap(sTileMapDestructionsYellow);
			pTileMap_Destructions[8] = GetPhantomTileMap(sTileMapDestructionsPink);
			pTileMap_Destructions[9] = GetPhantomTileMap(sTileMapDestructionsAqua);
			pTileMap_Destructions[10] = GetPhantomTileMap(sTileMapDestructionsGreen);
			pTileMap_Destructions[11] = GetPhantomTileMap(sTileMapDestructionsRed);
			pTileMap_Destructions[13] = GetPhantomTileMap(sTileMapDestructions);
			
			//Animating TIlemaps
			pAnimTileMap_ExplodingWild_Effect = new AnimatingTileMap(pTileMap_ExplodingWild_Effect,pTileMap_ExplodingWild_Effect, 0, 0, 12, 16.0f);
			// Each animation in this group passes its tile map twice, starts at 0, 0 and uses
			// 16.0f. The fifth argument is one less than the frame count of its list: 13 exploding
			// frames give 12, 18 blasting frames give 17 and 8 shocking frames give 7.
			pAnimTileMap_BlastingWild_Effect = new AnimatingTileMap(pTileMap_BlastingWild_Effect,pTileMap_BlastingWild_Effect, 0, 0, 17, 16.0f);
			pAnimTileMap_ShockingWild_Effect = new AnimatingTileMap(pTileMap_ShockingWild_Effect,pTileMap_ShockingWild_Effect, 0, 0, 7, 16.0f);
			
			// The 16-frame activation sequences all pass 15.
			pAnimTileMap_ExplodingWild_Activation = new AnimatingTileMap(pTileMap_ExplodingWild_Activation,pTileMap_ExplodingWild_Activation, 0, 0, 15, 16.0f);
			pAnimTileMap_BlastingWild_Activation = new AnimatingTileMap(pTileMap_BlastingWild_Activation,pTileMap_BlastingWild_Activation, 0, 0, 15, 16.0f);
			pAnimTileMap_ShockingWild_Activation = new AnimatingTileMap(pTileMap_ShockingWild_Activation,pTileMap_ShockingWild_Activation, 0, 0, 15, 16.0f);
			pAnimTileMap_LockingWildActivation = new AnimatingTileMap(pTileMap_LockingWild_Activation,pTileMap_LockingWild_Activation, 0, 0, 15, 16.0f);
				
			// Only the three idle animations pass the trailing true argument. Like the
			// activations, they pass 15 for their 16 frames.
			pAnimTileMap_BlastingWild_Idle = new AnimatingTileMap(pTileMap_BlastingWild_Idle,pTileMap_BlastingWild_Idle, 0, 0, 15, 16.0f,true);
			pAnimTileMap_ExplodingWild_Idle = new AnimatingTileMap(pTileMap_ExplodingWild_Idle,pTileMap_ExplodingWild_Idle, 0, 0, 15, 16.0f, true);	
			pAnimTileMap_ShockingWild_Idle = new AnimatingTileMap(pTileMap_ShockingWild_Idle,pTileMap_ShockingWild_Idle, 0, 0, 15, 16.0f, true);	

			// The 30 bonus spin frames give 29.
			pAnimTileMap_BonusSymbol_Spinning = new AnimatingTileMap(pTileMap_BonusSymbol_Spinning,pTileMap_BonusSymbol_Spinning, 0, 0, 29, 16.0f);

			pAnimTileMap_BlastingWatermark = new AnimatingTileMap[2];
			// Watermark animations pass 8 for their 9 frames.
			pAnimTileMap_BlastingWatermark[0] = new AnimatingTileMap(pTileMap_BlastingWatermark[0], pTileMap_BlastingWatermark[0], 0, 0, 8, 16.0f);	
			pAnimTileMap_BlastingWatermark[1] = new AnimatingTileMap(pTileMap_BlastingWatermark[1], pTileMap_BlastingWatermark[1], 0, 0, 8, 16.0f);	
			pAnimTileMap_ExplodingWatermark = new AnimatingTileMap[2];
			pAnimTileMap_ExplodingWatermark[0] = new AnimatingTileMap(pTileMap_ExplodingWatermark[0], pTileMap_ExplodingWatermark[0], 0, 0, 8, 16.0f);	
			pAnimTileMap_ExplodingWatermark[1] = new AnimatingTileMap(pTileMap_ExplodingWatermark[1], pTileMap_ExplodingWatermark[1], 0, 0, 8, 16.0f);	
			pAnimTileMap_ShockingWatermark = new AnimatingTileMap[2];
			pAnimTileMap_ShockingWatermark[0] = new AnimatingTileMap(pTileMap_ShockingWatermark[0], pTileMap_ShockingWatermark[0], 0, 0, 8, 16.0f);	
			pAnimTileMap_ShockingWatermark[1] = new AnimatingTileMap(pTileMap_ShockingWatermark[1], pTileMap_ShockingWatermark[1], 0, 0, 8, 16.0f);	
			pAnimTileMap_MatchingWatermark = new AnimatingTileMap[3];
			// Each matching slot wraps its own tile map built from the same frame list.
			pAnimTileMap_MatchingWatermark[1] = new AnimatingTileMap(pTileMap_MatchingWatermark[1], pTileMap_MatchingWatermark[1], 0, 0, 8, 16.0f);	
			pAnimTileMap_MatchingWatermark[2] = new AnimatingTileMap(pTileMap_MatchingWatermark[2], pTileMap_MatchingWatermark[2], 0, 0, 8, 16.0f);	
			//
			pAnimTileMap_MatchingWatermark[0] = new AnimatingTileMap(pTileMap_MatchingWatermark[0], pTileMap_MatchingWatermark[0], 0, 0, 8, 16.0f);	
			//MAtchingWatermarks useign blue/yellow are missing right side effect for now, so just using one

			pAnimTileMap_Destructions = new AnimatingTileMap[14];
			// Destruction animations pass 10 for their 11 shatter frames. Slot 12 is never
			// created, so pAnimTileMap_Destructions[12] stays null, like the tile map slot.
			pAnimTileMap_Destructions[0] = new AnimatingTileMap(pTileMap_Destructions[0], pTileMap_Destructions[0], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[1] = new AnimatingTileMap(pTileMap_Destructions[1], pTileMap_Destructions[1], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[2] = new AnimatingTileMap(pTileMap_Destructions[2], pTileMap_Destructions[2], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[3] = new AnimatingTileMap(pTileMap_Destructions[3], pTileMap_Destructions[3], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[4] = new AnimatingTileMap(pTileMap_Destructions[4], pTileMap_Destructions[4], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[5] = new AnimatingTileMap(pTileMap_Destructions[5], pTileMap_Destructions[5], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[6] = new AnimatingTileMap(pTileMap_Destructions[6], pTileMap_Destructions[6], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[7] = new AnimatingTileMap(pTileMap_Destructions[7], pTileMap_Destructions[7], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[8] = new AnimatingTileMap(pTileMap_Destructions[8], pTileMap_Destructions[8], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[9] = new AnimatingTileMap(pTileMap_Destructions[9], pTileMap_Destructions[9], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[10] = new AnimatingTileMap(pTileMap_Destructions[10], pTileMap_Destructions[10], 0, 0, 10, 16.0f);	
			pAnimTileMap_Destructions[11] = new AnimatingTileMap(pTileMap_Destructions[11], pTileMap_Destructions[11], 0, 0, 10, 16.0f);
			pAnimTileMap_Destructions[13] = new AnimatingTileMap(pTileMap_Destructions[13], pTileMap_Destructions[13], 0, 0, 10, 16.0f);
			
			//
			pAnimTilemap_Main = new AnimatingTileMap[14];
			// Static symbol animations: the third argument is the symbol's position in
			// sTileMapMain (0 is WildExplodingSymbol, 13 is BonusSymbol). They pass no second tile
			// map and 0 as the fifth argument.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 0, 0, 0, 16.0f);
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 1, 0, 0, 16.0f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 2, 0, 0, 16.0f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 3, 0, 0, 16.0f);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 4, 0, 0, 16.0f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 5, 0, 0, 16.0f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 6, 0, 0, 16.0f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 7, 0, 0, 16.0f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 8, 0, 0, 16.0f);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 9, 0, 0, 16.0f);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 10, 0, 0, 16.0f);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 11, 0, 0, 16.0f);
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 12, 0, 0, 16.0f);
			pAnimTilemap_Main[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 13, 0, 0, 16.0f);
			
			pAnimTilemap_Free = new AnimatingTileMap[14];
			// The free-spin set uses the same arguments as the main set, but as separate objects
			// from pAnimTilemap_Main.
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 0, 0, 0, 16.0f);
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 1, 0, 0, 16.0f);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 2, 0, 0, 16.0f);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 3, 0, 0, 16.0f);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 4, 0, 0, 16.0f);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 5, 0, 0, 16.0f);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 6, 0, 0, 16.0f);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 7, 0, 0, 16.0f);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 8, 0, 0, 16.0f);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 9, 0, 0, 16.0f);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 10, 0, 0, 16.0f);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 11, 0, 0, 16.0f);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 12, 0, 0, 16.0f);
			pAnimTilemap_Free[13] = new AnimatingTileMap(pTileMap_MainStaticSymbols,null, 13, 0, 0, 16.0f);
			
			#endregion
			
			//Initialize samples
			pSample_BonusTriggeredIntro = GetPhantomSample("SND_BonusTriggeredIntro", true);
			// Each key is the SND_ key registered in InitAssetConfigs, and all 22 calls pass true.
			pSample_BonusTriggeredIntroLoopwPadNoBassLoShelf = GetPhantomSample("SND_BonusTriggeredIntroLoopwPadNoBassLoShelf", true);
			pSample_BottleTap1 = GetPhantomSample("SND_BottleTap1", true);
			pSample_BottleTap10 = GetPhantomSample("SND_BottleTap10", true);
			pSample_BottleTap11 = GetPhantomSample("SND_BottleTap11", true);
			pSample_BottleTap12 = GetPhantomSample("SND_BottleTap12", true);
			pSample_BottleTap13 = GetPhantomSample("SND_BottleTap13", true);
			pSample_BottleTap14 = GetPhantomSample("SND_BottleTap14", true);
			pSample_BottleTap15 = GetPhantomSample("SND_BottleTap15", true);
			pSample_BottleTap2 = GetPhantomSample("SND_BottleTap2", true);
			pSample_BottleTap3 = GetPhantomSample("SND_BottleTap3", true);
			pSample_BottleTap4 = GetPhantomSample("SND_BottleTap4", true);
			pSample_BottleTap5 = GetPhantomSample("SND_BottleTap5", true);
			pSample_BottleTap6 = GetPhantomSample("SND_BottleTap6", true);
			pSample_BottleTap7 = GetPhantomSample("SND_BottleTap7", true);
			pSample_BottleTap8 = GetPhantomSample("SND_BottleTap8", true);
			pSample_BottleTap9 = GetPhantomSample("SND_BottleTap9", true);
			pSample_CoolJewelsBonusTuneFINAL_LowShelfREV = GetPhantomSample("SND_CoolJewelsBonusTuneFINAL_LowShelfREV", true);
			pSample_CoolJewelsBonusTuneFINAL_LowShelfREV_end = GetPhantomSample("SND_CoolJewelsBonusTuneFINAL_LowShelfREV_end", true);
			pSample_CoolJewelsVocoderTriggerHit = GetPhantomSample("SND_CoolJewelsVocoderTriggerHit", true);
			pSample_en_US_WelcomeToCoolJewels = GetPhantomSample("SND_en_US_WelcomeToCoolJewels", true);
			pSample_ReelStopBB3v2 = GetPhantomSample("SND_ReelStopBB3v2", true);
			// Reel drop slot n reuses the already loaded BottleTap(n + 1): slot 0 is BottleTap1
			// and slot 13 is BottleTap14. These lines must follow the sample assignments above, or
			// the slots would hold the empty objects created when the fields were initialized.
			pSample_ReelDrops[0] = pSample_BottleTap1;
			pSample_ReelDrops[1] = pSample_BottleTap2;
			pSample_ReelDrops[2] = pSample_BottleTap3;
			pSample_ReelDrops[3] = pSample_BottleTap4;
			pSample_ReelDrops[4] = pSample_BottleTap5;
			pSample_ReelDrops[5] = pSample_BottleTap6;
			pSample_ReelDrops[6] = pSample_BottleTap7;
			pSample_ReelDrops[7] = pSample_BottleTap8;
			pSample_ReelDrops[8] = pSample_BottleTap9;
			pSample_ReelDrops[9] = pSample_BottleTap10;
			pSample_ReelDrops[10] = pSample_BottleTap11;
			pSample_ReelDrops[11] = pSample_BottleTap12;
			pSample_ReelDrops[12] = pSample_BottleTap13;
			pSample_ReelDrops[13] = pSample_BottleTap14;
				
			//Initialize
			pMathLoader_CoolJewels = GetMathLoader("CoolJewels96", false, false);
			// The math loader takes CoolJewels96 with two false flags, and the coordinate loader
			// takes CoolJewelsUnity_ScreenCoords. Both names are registered as text assets in
			// InitAssetConfigs.
			pCoordLoader_CoolJewels = GetCoordLoader("CoolJewelsUnity_ScreenCoords");
		}
		#endregion
	}
}
