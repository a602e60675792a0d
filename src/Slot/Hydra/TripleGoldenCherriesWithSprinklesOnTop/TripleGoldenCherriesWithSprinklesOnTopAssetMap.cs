/*
 * Declares and loads every asset the Triple Golden Cherries slot game uses: layout, math and
 * payline text, symbol tile maps, animated compositions, a font, textures and audio.
 * InitAssetConfigs lists each file under a key in one AssetConfig for the
 * "TripleGoldenCherriesWithSprinklesOnTop.unity3d" bundle and adds it to assetConfigs.
 * InitializeAssets later fetches the same keys into fields, so every key fetched there must also
 * be registered here. Some samples are then regrouped into a dictionary and small arrays, which
 * the getters at the end index without bounds checks. Most fields stay null until InitializeAssets
 * has run.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	public class TripleGoldenCherriesWithSprinklesOnTopAssetMap : AssetMap 
	{		
		/// <summary>
		/// Coordinates read from the "TripleGoldenCherriesLayout" text asset.
		/// </summary>
		public CoordLoader	pCoords;
		/// <summary>
		/// Math read from the "TripleGoldenCherriesWithSprinklesOnTop96" text asset; both boolean
		/// flags are passed as false.
		/// </summary>
		public MathLoader	pMaths;
		/// <summary>
		/// Built by parsing the full text of the payline configuration asset.
		/// </summary>
		public PaylineConfigData pPaylines;
		/// <summary>
		/// Tile map for the twelve symbol names listed in InitializeAssets; pAnims_Base holds one
		/// animation per name, at the same index.
		/// </summary>
		public PhantomTileMap pTileMap_Base;
		public AnimatingTileMap[] pAnims_Base;
		/// <summary>
		/// Raw JSON text of the trail asset, stored as-is and exposed read-only through
		/// tripleGoldenTrailJSONString.
		/// </summary>
		private string _tripleGoldenTrailJSONString;
		/// <summary>
		/// Filled with eight entries in InitializeAssets, each built from the "Seam01" texture, so
		/// every index from 0 to 7 yields the same artwork.
		/// </summary>
		public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();

		/// <summary>
		/// Built with the arguments 3 and 22. It is used twice with the same "Reel" and "_Reelstop"
		/// name parts: once to register the reel-stop overlay compositions and once to fetch them.
		/// </summary>
		MechanicalReelLoader pMechanicalLoader = new MechanicalReelLoader(3, 22);
		
		/// <summary>
		/// This three-slot outer array is replaced by whatever GetMechOverlays returns in
		/// InitializeAssets.
		/// </summary>
		public AnimatingAEComposition[][][] aeComp_MechOverlays = new AnimatingAEComposition[3][][];
	
		/// <summary>
		/// Texture from the "SymbolDimmer" JSON entry.
		/// </summary>
		public PhantomTexture pTexture_SymbolDim;
		
		/// <summary>
		/// Each composition is registered at the view's width and height. Only Board and Tally are
		/// set to animate their attached layers simultaneously.
		/// </summary>
		public AnimatingAEComposition pAEComp_BoardLayout_Board_AECompData;
		public AnimatingAEComposition pAEComp_BoardLayout_CollectBoard_AECompData;
		public AnimatingAEComposition pAEComp_BoardLayout_DiceBoard_AECompData;
		public AnimatingAEComposition pAEComp_BoardLayout_PressToSpin_AECompData;
		public AnimatingAEComposition pAEComp_BoardLayout_Tally_AECompData;
		public AnimatingAEComposition pAEComp_Help_Page01_AECompData;
		public AnimatingAEComposition pAEComp_Help_Page02_AECompData;
		public AnimatingAEComposition pAEComp_Help_Page03_AECompData;
		public AnimatingAEComposition pAEComp_ReelFrameComp_ReelFrameBG_AECompData;
		public AnimatingAEComposition pAEComp_Sym_Bonus_AECompData;
		public AnimatingAEComposition pAEComp_TripleGoldenCherriesOverlay_TripleGoldenCherriesOverlay_AECompData;

		/// <summary>
		/// Font fetched from "Font1" using the "TripleGoldenCherriesWinFont_" prefix.
		/// </summary>
		public PhantomFont pFont_TripleGoldenCherriesWinFont;
		
		/// <summary>
		/// Maps a prize value to its landing sound. Only the fifteen keys added in InitializeAssets
		/// exist, so looking up any other value, such as 0, 1 or 7, throws KeyNotFoundException.
		/// </summary>
		public Dictionary<int, PhantomSample> pDict_WinValueToBoardLandingSound;
		/// <summary>
		/// Each of these three arrays has exactly two entries, so only indices 0 and 1 are valid.
		/// </summary>
		public PhantomSample[] pSamples_JunctionFlashingSounds;
		public PhantomSample[] pSamples_JunctionLandingSounds;
		public PhantomSample[] pSamples_CollectContinueFlashingSounds;

	
		/// <summary>
		/// Each of these individual samples is loaded in InitializeAssets under its "SND_" key,
		/// except ClickM1, whose key is "ClickM1".
		/// </summary>
		public PhantomSample pSample_BONUS_BANGUP;
		public PhantomSample pSample_BONUS_STINGER;
		public PhantomSample pSample_ClickM1;

		public PhantomSample pSample_COLLECT_CONTINUE_LIGHT1;
		public PhantomSample pSample_COLLECT_CONTINUE_LIGHT2;
		public PhantomSample pSample_DICE_LAND;
		public PhantomSample pSample_DICE_ROLL;
		public PhantomSample pSample_GAME_PIECE_LAND;
		public PhantomSample pSample_GAME_PIECE_LAND_LEVEL1;
		public PhantomSample pSample_GAME_PIECE_LAND_LEVEL2;
		public PhantomSample pSample_GAME_PIECE_LAND_LEVEL3;
		public PhantomSample pSample_GAME_PIECE_LAND_LEVEL4;
		public PhantomSample pSample_GAME_PIECE_LAND_LEVEL5;
		public PhantomSample pSample_INTERSECTION_LIGHT1;
		public PhantomSample pSample_INTERSECTION_LIGHT2;
		
		public PhantomSample pSample_JACKPOT_MUSIC;
		public PhantomSample pSample_LAND_ON_COLLECT;
		public PhantomSample pSample_LAND_ON_INTERSECTION;
		public PhantomSample pSample_LAND_ON_QUESTIONMARK;
		public PhantomSample pSample_LEFT_DIRECTION_BUTTON;
		public PhantomSample pSample_METER_FS_ADDED;
		public PhantomSample pSample_PIECE_MOVE;
		public PhantomSample pSample_PLAYER_BUTTON_COLLECT;
		public PhantomSample pSample_PLAYER_BUTTON_CONTINUE;
		public PhantomSample pSample_RIGHT_DIRECTION_BUTTON;
		
		public PhantomSample pSample_TRIPLE_GOLDEN_CHERRY_MUSIC;
		public PhantomSample pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END;

		
		/// <summary>
		/// Private; read only through GetBonusVoiceSample. It holds two speech samples, at indices
		/// 0 and 1.
		/// </summary>
		PhantomSample[] pSamples_BonusTriggeredVoice;
		
		/// <summary>
		/// Private; read only through GetRandomSoundEveryFiveDiceRolls. It holds four speech
		/// samples, at indices 0 to 3.
		/// </summary>
		PhantomSample[] pSamples_BoardSpeechEveryFiveRolls;
		
		/// <summary>
		/// Ten speech samples get their own public fields. The other six loaded speech clips are
		/// reachable only through the two private arrays above.
		/// </summary>
		public PhantomSample pSample_SPCH_YOUCANDOIT;
		public PhantomSample pSample_SPCH_YOUDIDIT;
		public PhantomSample pSample_SPCH_BIGGERROLLBONUS;
		
		public PhantomSample pSample_SPCH_BIGROLLBONUS;
		public PhantomSample pSample_SPCH_INCREASEDROLLBONUS;
		public PhantomSample pSample_SPCH_ROLLBONUS1;
		public PhantomSample pSample_SPCH_ROLLBONUS2;
		public PhantomSample pSample_SPCH_ROLLBONUS3;
		public PhantomSample pSample_SPCH_THATSTHEBIGROLLBONUS;
		public PhantomSample pSample_SPCH_YOUGOTAROLLBONUS;
		

		/// <summary>
		/// Passes the atlas straight to the base asset map; no assets are loaded here.
		/// </summary>
		public TripleGoldenCherriesWithSprinklesOnTopAssetMap(Atlas atlas) : base(atlas) 
		{			
		}

		/// <summary>
		/// Read-only view of the trail JSON, which stays null until InitializeAssets has run.
		/// </summary>
		public string tripleGoldenTrailJSONString
		{ 
			get { return this._tripleGoldenTrailJSONString; } 
		}
			
		/// <summary>
		/// Runs base.InitAssetConfigs first, so the base class's configs sit ahead of this game's
		/// single config in assetConfigs.
		/// </summary>
		protected override void InitAssetConfigs() 
		{
			base.InitAssetConfigs();

			// Everything below is registered in this one bundle config.
			AssetConfig config = new AssetConfig("TripleGoldenCherriesWithSprinklesOnTop.unity3d");

			// Registers the Alpha, NonAlpha and Font JSON groups with the arguments 1, 2 and 1.
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(config, "Font", 1);

			// The four text assets registered here are the ones read in InitializeAssets through
			// GetTextAsset, GetCoordLoader and GetMathLoader. Their key strings must match
			// exactly.
			config.AddFileToLoad(new AssetData("TripleGoldenCherriesWithSprinklesOnTop_PaylineConfiguration", AssetType.Text));
			config.AddFileToLoad(new AssetData("TripleGoldenCherriesLayout", AssetType.Text));
			config.AddFileToLoad(new AssetData("TripleGoldenCherriesWithSprinklesOnTop96", AssetType.Text));
			config.AddFileToLoad(new AssetData("TripleGoldenCherriesWithSprinklesOnTopTrail", AssetType.Text));

			// Each composition is registered at viewWidth by viewHeight. The same names are later
			// passed to GetAeComposition, so renaming one here means renaming it there too.
			config.AddFileToLoad(new WrappedAssetData("BoardLayout_Board_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BoardLayout_CollectBoard_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BoardLayout_DiceBoard_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BoardLayout_PressToSpin_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("BoardLayout_Tally_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Help_Page03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("ReelFrameComp_ReelFrameBG_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("Sym_Bonus_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData("TripleGoldenCherriesOverlay_TripleGoldenCherriesOverlay_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));


			// Registers the mechanical reel-stop overlay compositions. These names come from the
			// "Reel" and "_Reelstop" parts, which must match the GetMechOverlays call in
			// InitializeAssets.
			pMechanicalLoader.AddAecompFilesToBeLoadedToAssetBundle(config, viewWidth, viewHeight, "Reel", "_Reelstop");
			
			// AssetData takes a lookup key first and an asset name second. The lookup key is the
			// string later given to GetPhantomSample, for example "SND_BONUS_BANGUP".
			config.AddFileToLoad(new AssetData("SND_BONUS_BANGUP", "BONUS_BANGUP", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_BONUS_STINGER", "BONUS_STINGER", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_COLLECT_CONTINUE_LIGHT1", "COLLECT_CONTINUE_LIGHT1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_COLLECT_CONTINUE_LIGHT2", "COLLECT_CONTINUE_LIGHT2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("ClickM1", "ClickM1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_DICE_LAND", "DICE_LAND", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_DICE_ROLL", "DICE_ROLL", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND", "GAME_PIECE_LAND", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND_LEVEL1", "GAME_PIECE_LAND_LEVEL1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND_LEVEL2", "GAME_PIECE_LAND_LEVEL2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND_LEVEL3", "GAME_PIECE_LAND_LEVEL3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND_LEVEL4", "GAME_PIECE_LAND_LEVEL4", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_GAME_PIECE_LAND_LEVEL5", "GAME_PIECE_LAND_LEVEL5", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_INTERSECTION_LIGHT1", "INTERSECTION_LIGHT1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_INTERSECTION_LIGHT2", "INTERSECTION_LIGHT2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_JACKPOT_MUSIC", "JACKPOT_MUSIC", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_LAND_ON_COLLECT", "LAND_ON_COLLECT", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_LAND_ON_INTERSECTION", "LAND_ON_INTERSECTION", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_LAND_ON_QUESTIONMARK", "LAND_ON_QUESTIONMARK", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_LEFT_DIRECTION_BUTTON", "LEFT_DIRECTION_BUTTON", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_METER_FS_ADDED", "METER_FS_ADDED", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PIECE_MOVE", "PIECE_MOVE", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PLAYER_BUTTON_COLLECT", "PLAYER_BUTTON_COLLECT", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_PLAYER_BUTTON_CONTINUE", "PLAYER_BUTTON_CONTINUE", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_RIGHT_DIRECTION_BUTTON", "RIGHT_DIRECTION_BUTTON", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_TRIPLE_GOLDEN_CHERRY_MUSIC", "TRIPLE_GOLDEN_CHERRY_MUSIC", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_TRIPLE_GOLDEN_CHERRY_MUSIC_END", "TRIPLE_GOLDEN_CHERRY_MUSIC_END", AssetType.Audio));
			
			// Registers sixteen speech clips. Ten are fetched into public fields, and six (BONUS,
			// LETSGO, KEEPGOING, KEEPONROLLING, YOURONAROLL, YOUARERDOINGGREAT) go only into the
			// private arrays.
			config.AddFileToLoad(new AssetData("SND_SPCH_BIGGERROLLBONUS", "SPCH_BIGGERROLLBONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_BIGROLLBONUS", "SPCH_BIGROLLBONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_BONUS", "SPCH_BONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_INCREASEDROLLBONUS", "SPCH_INCREASEDROLLBONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_KEEPGOING", "SPCH_KEEPGOING", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_KEEPONROLLING", "SPCH_KEEPONROLLING", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_LETSGO", "SPCH_LETSGO", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_ROLLBONUS1", "SPCH_ROLLBONUS1", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_ROLLBONUS2", "SPCH_ROLLBONUS2", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_ROLLBONUS3", "SPCH_ROLLBONUS3", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_THATSTHEBIGROLLBONUS", "SPCH_THATSTHEBIGROLLBONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_YOUARERDOINGGREAT", "SPCH_YOUARERDOINGGREAT", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_YOUCANDOIT", "SPCH_YOUCANDOIT", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_YOUDIDIT", "SPCH_YOUDIDIT", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_YOUGOTAROLLBONUS", "SPCH_YOUGOTAROLLBONUS", AssetType.Audio));
			config.AddFileToLoad(new AssetData("SND_SPCH_YOURONAROLL", "SPCH_YOURONAROLL", AssetType.Audio));
			
			
			// The config is added only after all its files are listed, and only once per call.
			this.assetConfigs.Add(config);
		}
	
		/// <summary>
		/// Fetches every asset registered in InitAssetConfigs into fields, then builds the sound
		/// lookup tables. The order of steps matters: the table-building code must run after the
		/// individual samples are fetched.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
			// These three text-based loaders use the keys registered in InitAssetConfigs.
			this.pCoords = GetCoordLoader("TripleGoldenCherriesLayout");
			this.pMaths = GetMathLoader("TripleGoldenCherriesWithSprinklesOnTop96", false, false);
			this.pPaylines = new PaylineConfigData(GetTextAsset("TripleGoldenCherriesWithSprinklesOnTop_PaylineConfiguration").text);

			// The trail is kept as an unparsed string for other code to read through the property.
			this._tripleGoldenTrailJSONString = GetTextAsset("TripleGoldenCherriesWithSprinklesOnTopTrail").text;

			// The array position of each name is its symbol index. For example, index 10 is
			// "BonusSym" and index 11 is "BlankSym", so pAnims_Base[10] animates "BonusSym".
			string[] names = new string[12];
			names[0] = "ASym";
			names[1] = "BSym_BONUS_B";
			names[2] = "BSym_BONUS_A";
			names[3] = "BSym";
			names[4] = "CSym_Bonus";
			names[5] = "CSym";
			names[6] = "DSym_BONUS";
			names[7] = "DSym";
			names[8] = "ESym_BONUS";
			names[9] = "ESym";
			names[10] = "BonusSym";
			names[11] = "BlankSym";

			this.pTileMap_Base = new PhantomTileMap();
			this.pAnims_Base = new AnimatingTileMap[names.Length];
			// The tile map returned for these names is the one kept in pTileMap_Base and shared by
			// every animation below.
			this.pTileMap_Base = GetPhantomTileMap(names);
		
			for(int i = 0; i < names.Length; ++i)
			{
				// Entry i passes the same tile map twice, i for all three index arguments, and
				// 16.0f. This gives one animation per symbol, aligned with names.
				this.pAnims_Base[i] = new AnimatingTileMap(this.pTileMap_Base, this.pTileMap_Base, i, i, i, 16.0f, false, 0, 0, 0);
			}
			
			// Eight entries are added, all from "Seam01", so the list's count is 8 whatever index
			// a caller chooses.
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));
			this.pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam01"));

			// GetAeComposition is passed as the fetch function, and the same "Reel"/"_Reelstop"
			// parts used at registration build the names.
			this.aeComp_MechOverlays = this.pMechanicalLoader.GetMechOverlays(GetAeComposition, "Reel", "_Reelstop");
			
			this.pAEComp_BoardLayout_Board_AECompData = GetAeComposition("BoardLayout_Board_AECompData");
			// Only Board and Tally are set to animate their attached layers simultaneously; the
			// other compositions keep their default.
			this.pAEComp_BoardLayout_Board_AECompData.SetAttachedLayersToAnimateSimultaneously( true );
			this.pAEComp_BoardLayout_CollectBoard_AECompData = GetAeComposition("BoardLayout_CollectBoard_AECompData");
			this.pAEComp_BoardLayout_DiceBoard_AECompData = GetAeComposition("BoardLayout_DiceBoard_AECompData");
			this.pAEComp_BoardLayout_PressToSpin_AECompData = GetAeComposition("BoardLayout_PressToSpin_AECompData");
			this.pAEComp_BoardLayout_Tally_AECompData = GetAeComposition("BoardLayout_Tally_AECompData");
			this.pAEComp_BoardLayout_Tally_AECompData.SetAttachedLayersToAnimateSimultaneously( true );
			this.pAEComp_Help_Page01_AECompData = GetAeComposition("Help_Page01_AECompData");
			this.pAEComp_Help_Page02_AECompData = GetAeComposition("Help_Page02_AECompData");
			this.pAEComp_Help_Page03_AECompData = GetAeComposition("Help_Page03_AECompData");
			this.pAEComp_ReelFrameComp_ReelFrameBG_AECompData = GetAeComposition("ReelFrameComp_ReelFrameBG_AECompData");
			this.pAEComp_Sym_Bonus_AECompData = GetAeComposition("Sym_Bonus_AECompData");
			this.pAEComp_TripleGoldenCherriesOverlay_TripleGoldenCherriesOverlay_AECompData = GetAeComposition("TripleGoldenCherriesOverlay_TripleGoldenCherriesOverlay_AECompData");

		


			// Fetched from the JSON texture data under "SymbolDimmer".
			this.pTexture_SymbolDim = GetPhantomTextureFromJSON("SymbolDimmer");
			
			// The font is looked up by its group name and glyph prefix.
			this.pFont_TripleGoldenCherriesWinFont  = GetPhantomFont("Font1", "TripleGoldenCherriesWinFont_");

			// These samples must be loaded before the dictionary and arrays below, because those
			// store references to these fields. Moving this block later would leave null entries
			// in them.
			this.pSample_BONUS_BANGUP = GetPhantomSample("SND_BONUS_BANGUP", true);
			this.pSample_BONUS_STINGER = GetPhantomSample("SND_BONUS_STINGER", true);
			this.pSample_COLLECT_CONTINUE_LIGHT1 = GetPhantomSample("SND_COLLECT_CONTINUE_LIGHT1", true);
			this.pSample_COLLECT_CONTINUE_LIGHT2 = GetPhantomSample("SND_COLLECT_CONTINUE_LIGHT2", true);
			this.pSample_ClickM1 = GetPhantomSample("ClickM1", true);
			this.pSample_DICE_LAND = GetPhantomSample("SND_DICE_LAND", true);
			this.pSample_DICE_ROLL = GetPhantomSample("SND_DICE_ROLL", true);
			this.pSample_GAME_PIECE_LAND = GetPhantomSample("SND_GAME_PIECE_LAND", true);
			this.pSample_GAME_PIECE_LAND_LEVEL1 = GetPhantomSample("SND_GAME_PIECE_LAND_LEVEL1", true);
			this.pSample_GAME_PIECE_LAND_LEVEL2 = GetPhantomSample("SND_GAME_PIECE_LAND_LEVEL2", true);
			this.pSample_GAME_PIECE_LAND_LEVEL3 = GetPhantomSample("SND_GAME_PIECE_LAND_LEVEL3", true);
			this.pSample_GAME_PIECE_LAND_LEVEL4 = GetPhantomSample("SND_GAME_PIECE_LAND_LEVEL4", true);
			this.pSample_GAME_PIECE_LAND_LEVEL5 = GetPhantomSample("SND_GAME_PIECE_LAND_LEVEL5", true);
			this.pSample_INTERSECTION_LIGHT1 = GetPhantomSample("SND_INTERSECTION_LIGHT1", true);
			this.pSample_INTERSECTION_LIGHT2 = GetPhantomSample("SND_INTERSECTION_LIGHT2", true);
			this.pSample_JACKPOT_MUSIC = GetPhantomSample("SND_JACKPOT_MUSIC", true);
			this.pSample_LAND_ON_COLLECT = GetPhantomSample("SND_LAND_ON_COLLECT", true);
			this.pSample_LAND_ON_INTERSECTION = GetPhantomSample("SND_LAND_ON_INTERSECTION", true);
			this.pSample_LAND_ON_QUESTIONMARK = GetPhantomSample("SND_LAND_ON_QUESTIONMARK", true);
			this.pSample_LEFT_DIRECTION_BUTTON = GetPhantomSample("SND_LEFT_DIRECTION_BUTTON", true);
			this.pSample_METER_FS_ADDED = GetPhantomSample("SND_METER_FS_ADDED", true);
			this.pSample_PIECE_MOVE = GetPhantomSample("SND_PIECE_MOVE", true);
			this.pSample_PLAYER_BUTTON_COLLECT = GetPhantomSample("SND_PLAYER_BUTTON_COLLECT", true);
			this.pSample_PLAYER_BUTTON_CONTINUE = GetPhantomSample("SND_PLAYER_BUTTON_CONTINUE", true);
			this.pSample_RIGHT_DIRECTION_BUTTON = GetPhantomSample("SND_RIGHT_DIRECTION_BUTTON", true);
			this.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC = GetPhantomSample("SND_TRIPLE_GOLDEN_CHERRY_MUSIC", true);
			this.pSample_TRIPLE_GOLDEN_CHERRY_MUSIC_END = GetPhantomSample("SND_TRIPLE_GOLDEN_CHERRY_MUSIC_END", true);

			
			// Several values share a sound; for example, 2, 3 and -2 all map to GAME_PIECE_LAND.
			// Tracing GetBoardLandingSound(5) gives LEVEL2, and 40, 50 and 100 give LEVEL5. Adding
			// a duplicate key throws ArgumentException.
			this.pDict_WinValueToBoardLandingSound = new Dictionary<int, PhantomSample>();
			this.pDict_WinValueToBoardLandingSound.Add(-3, this.pSample_LAND_ON_QUESTIONMARK);
			this.pDict_WinValueToBoardLandingSound.Add(-2, this.pSample_GAME_PIECE_LAND);
			this.pDict_WinValueToBoardLandingSound.Add(-1, this.pSample_LAND_ON_COLLECT);
			this.pDict_WinValueToBoardLandingSound.Add(2, this.pSample_GAME_PIECE_LAND);
			this.pDict_WinValueToBoardLandingSound.Add(3, this.pSample_GAME_PIECE_LAND);
			this.pDict_WinValueToBoardLandingSound.Add(4, this.pSample_GAME_PIECE_LAND_LEVEL1);
			this.pDict_WinValueToBoardLandingSound.Add(5, this.pSample_GAME_PIECE_LAND_LEVEL2);
			this.pDict_WinValueToBoardLandingSound.Add(6, this.pSample_GAME_PIECE_LAND_LEVEL2);
			this.pDict_WinValueToBoardLandingSound.Add(8, this.pSample_GAME_PIECE_LAND_LEVEL3);
			this.pDict_WinValueToBoardLandingSound.Add(10, this.pSample_GAME_PIECE_LAND_LEVEL3);
			this.pDict_WinValueToBoardLandingSound.Add(20, this.pSample_GAME_PIECE_LAND_LEVEL4);
			this.pDict_WinValueToBoardLandingSound.Add(30, this.pSample_GAME_PIECE_LAND_LEVEL4);
			this.pDict_WinValueToBoardLandingSound.Add(40, this.pSample_GAME_PIECE_LAND_LEVEL5);
			this.pDict_WinValueToBoardLandingSound.Add(50, this.pSample_GAME_PIECE_LAND_LEVEL5);
			this.pDict_WinValueToBoardLandingSound.Add(100, this.pSample_GAME_PIECE_LAND_LEVEL5);
			
			// Index 0 holds the first variant of each pair and index 1 the second. An index of 2
			// or higher throws IndexOutOfRangeException in the matching getter.
			this.pSamples_JunctionFlashingSounds = new PhantomSample[2];
			this.pSamples_JunctionFlashingSounds[0] = this.pSample_INTERSECTION_LIGHT1;
			this.pSamples_JunctionFlashingSounds[1] = this.pSample_INTERSECTION_LIGHT2;
			
			this.pSamples_JunctionLandingSounds = new PhantomSample[2];
			this.pSamples_JunctionLandingSounds[0] = this.pSample_LEFT_DIRECTION_BUTTON;
			this.pSamples_JunctionLandingSounds[1] = this.pSample_RIGHT_DIRECTION_BUTTON;

			this.pSamples_CollectContinueFlashingSounds = new PhantomSample[2];
			this.pSamples_CollectContinueFlashingSounds[0] = this.pSample_COLLECT_CONTINUE_LIGHT1;
			this.pSamples_CollectContinueFlashingSounds[1] = this.pSample_COLLECT_CONTINUE_LIGHT2;
			
			// These two speech clips are loaded straight into the array and have no public field.
			this.pSamples_BonusTriggeredVoice = new PhantomSample[2];
			this.pSamples_BonusTriggeredVoice[0] = GetPhantomSample("SND_SPCH_BONUS", true);
			this.pSamples_BonusTriggeredVoice[1] = GetPhantomSample("SND_SPCH_LETSGO", true);
			
			// The four clips sit at indices 0 to 3. Choosing which one to play is left to the
			// caller.
			this.pSamples_BoardSpeechEveryFiveRolls = new PhantomSample[4];
			this.pSamples_BoardSpeechEveryFiveRolls [0] = GetPhantomSample("SND_SPCH_KEEPGOING", true);
			this.pSamples_BoardSpeechEveryFiveRolls [1] = GetPhantomSample("SND_SPCH_KEEPONROLLING", true);
			this.pSamples_BoardSpeechEveryFiveRolls [2] = GetPhantomSample("SND_SPCH_YOURONAROLL", true);
			this.pSamples_BoardSpeechEveryFiveRolls [3] = GetPhantomSample("SND_SPCH_YOUARERDOINGGREAT", true);
			
			// Each of these remaining speech clips is fetched into its own public field.
			this.pSample_SPCH_BIGGERROLLBONUS = GetPhantomSample("SND_SPCH_BIGGERROLLBONUS", true);
			this.pSample_SPCH_BIGROLLBONUS = GetPhantomSample("SND_SPCH_BIGROLLBONUS", true);
			this.pSample_SPCH_INCREASEDROLLBONUS = GetPhantomSample("SND_SPCH_INCREASEDROLLBONUS", true);
			this.pSample_SPCH_ROLLBONUS1 = GetPhantomSample("SND_SPCH_ROLLBONUS1", true);
			this.pSample_SPCH_ROLLBONUS2 = GetPhantomSample("SND_SPCH_ROLLBONUS2", true);
			this.pSample_SPCH_ROLLBONUS3 = GetPhantomSample("SND_SPCH_ROLLBONUS3", true);
			this.pSample_SPCH_THATSTHEBIGROLLBONUS = GetPhantomSample("SND_SPCH_THATSTHEBIGROLLBONUS", true);
			this.pSample_SPCH_YOUCANDOIT = GetPhantomSample("SND_SPCH_YOUCANDOIT", true);
			this.pSample_SPCH_YOUDIDIT = GetPhantomSample("SND_SPCH_YOUDIDIT", true);
			this.pSample_SPCH_YOUGOTAROLLBONUS = GetPhantomSample("SND_SPCH_YOUGOTAROLLBONUS", true);

		
	
		}	
		

		/// <summary>
		/// Returns the bonus voice at index 0 (SPCH_BONUS) or 1 (SPCH_LETSGO). Any other index
		/// throws, because there is no range check.
		/// </summary>
		public PhantomSample GetBonusVoiceSample(int index)
		{
			return this.pSamples_BonusTriggeredVoice [index];
		}
		
		/// <summary>
		/// The value must be one of the dictionary's fifteen keys. For example, 10 returns LEVEL3,
		/// while 7 throws KeyNotFoundException.
		/// </summary>
		public PhantomSample GetBoardLandingSound(int prizeValue)
		{
			return this.pDict_WinValueToBoardLandingSound [prizeValue];
		}
		
		/// <summary>
		/// Valid indices are 0 and 1, returning INTERSECTION_LIGHT1 or INTERSECTION_LIGHT2.
		/// </summary>
		public PhantomSample GetJunctionFlashingSound(int index)
		{
			return this.pSamples_JunctionFlashingSounds [index];
		}
		
		/// <summary>
		/// Index 0 returns the left-direction button sound and 1 the right one; anything else
		/// throws.
		/// </summary>
		public PhantomSample GetJunctionLandingSound(int index)
		{
			return this.pSamples_JunctionLandingSounds [index];
		}
		
		/// <summary>
		/// Valid indices are 0 and 1, returning COLLECT_CONTINUE_LIGHT1 or COLLECT_CONTINUE_LIGHT2.
		/// </summary>
		public PhantomSample GetCollectOrContinueFlashingSound(int index)
		{
			return this.pSamples_CollectContinueFlashingSounds [index];
		}
		
		/// <summary>
		/// No randomness happens here; the caller supplies the index, which must be 0 to 3.
		/// </summary>
		public PhantomSample GetRandomSoundEveryFiveDiceRolls(int index)
		{
			return this.pSamples_BoardSpeechEveryFiveRolls [index];
		}
	}
}
