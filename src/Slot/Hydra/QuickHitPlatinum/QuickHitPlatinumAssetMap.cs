/*
 * Registers, then resolves, the textures, tile maps, animations, sounds, fonts and data loaders
 * for a Quick Hit Platinum game, adding one config for the QuickHitPlatinum.unity3d bundle.
 * InitAssetConfigs declares what to load: numbered JSON groups, two text files, and one audio
 * entry per sample keyed as "SND_" plus its file name. InitializeAssets asks for those same keys
 * and fills the public fields, so a name changed in one method must change in the other. It also
 * builds derived objects: symbol tile maps wrapped in 16 fps AnimatingTileMaps, and fixed-order
 * arrays whose index positions callers depend on.
 */
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum
{
    /// <summary>
    /// Quick hit platinum asset map.  Name of the game is 3blazing7's.  But the majority of the game is assetized to a master
    /// called QuickHitPlatinum.  The remainder is the unique assets for 3blazing7's.
    /// </summary>
		
	public class QuickHitPlatinumAssetMap : AssetMap
	{		
		#region TEXTURES
		//HELP_SCREENS
		public PhantomTexture[] pTextures_HelpScreen;
		/// <summary>
		/// Four entries, built the same way as the Next, Back and Exit arrays below: only index 2
		/// uses the _02 image and the other three use _01. Code that reads these by position needs
		/// the length to stay four.
		/// </summary>
		public PhantomTexture[] pTextures_HelpButton;
		public PhantomTexture[] pTextures_BackButton;
		public PhantomTexture[] pTextures_NextButton;
		public PhantomTexture[] pTextures_ExitButton;
		public PhantomTexture pTexture_BasePayLineHit;
		public PhantomTexture pTexture_FGPayLineHit;
		public PhantomTexture pTexture_HugeWin;
		public PhantomTexture pTexture_YoureAChampion;
		public PhantomTexture pTexture_LuckyYou;
		public PhantomTexture pTexture_Bet;
		public PhantomTexture pTexture_Cash;
		public PhantomTexture pTexture_FreeGameRemaining;
		public PhantomTexture pTexture_Multiplied;
		public PhantomTexture pTexture_RedCircle;
		public PhantomTexture pTexture_TextThree;
		public PhantomTexture pTexture_TextTwo;
		public PhantomTexture pTexture_Reelplate;
		public PhantomTexture pTexture_BonusReelPlate;
		public PhantomTexture pTexture_Meter;
		/// <summary>
		/// Index order is top 0, left 1, bottom 2, right 3. InitializeAssets sets them in that
		/// order of slots, not in the order its calls appear.
		/// </summary>
		public PhantomTexture[] pTextures_ReelplateBorders;
		/// <summary>
		/// Seven entries in descending prize order: index 0 Twenty, 1 Fifteen, 2 Eleven, 3 Ten, 4
		/// Seven, 5 Five, and 6 Wild.
		/// </summary>
		public PhantomTexture[] pTextures_BonusPickemPrizes;
		public PhantomTexture pTexture_Feature;
		public PhantomTexture pTexture_Scatter;
		#endregion TEXTURES
		
		#region TILEMAPS
		public PhantomTileMap pTileMap_Reelframes;
		public PhantomTileMap pTileMap_Logos;
		/// <summary>
		/// Built from the Transition_ frame names. Unlike the bonus transition and the red trail,
		/// it is not wrapped in an AnimatingTileMap here.
		/// </summary>
		public PhantomTileMap pTileMap_Transition;
		/// <summary>
		/// Three frames each. The left map holds FiveMeter, SevenMeter and NineMeter, and the right
		/// map holds SixMeter, EightMeter and Platinum, in that order.
		/// </summary>
		public PhantomTileMap pTileMap_LeftProgressive;
		public PhantomTileMap pTileMap_RightProgressive;
		
		/// <summary>
		/// Eleven animations in each array, in the symbol order of the sym rows in
		/// InitializeAssets, with Wild first and Platinum last. Base index i and free game index i
		/// therefore show the same symbol.
		/// </summary>
		public AnimatingTileMap[] pAnims_BaseSymbols;
		public AnimatingTileMap[] pAnims_FreeGameSymbols;
		public AnimatingTileMap pAnim_BonusTransition;
		public AnimatingTileMap pAnim_RedTrail;
		#endregion TILEMAPS

		#region SAMPLES
		public PhantomSample pSample_AnticipationSpin;
		public PhantomSample pSample_AnticipationSpin_2;
		public PhantomSample pSample_BeatTheDealer_ButtonPress;
		public PhantomSample pSample_BeatTheDealer_CardFlip;
		public PhantomSample pSample_BeatTheDealer_NoWin;
		public PhantomSample pSample_BeatTheDealer_Push;
		public PhantomSample pSample_BeatTheDealer_Wait;
		public PhantomSample pSample_BeatTheDealer_Win;
		public PhantomSample pSample_Blazing7;
		public PhantomSample pSample_bonus_times_short;
		public PhantomSample pSample_bt_short_fadein;
		public PhantomSample pSample_bt_short_fadeout;
		public PhantomSample pSample_button_boit;
	    public PhantomSample pSample_Button_Click;
		public PhantomSample pSample_coinin;
		public PhantomSample pSample_credit;
		public PhantomSample pSample_credit_rack_2500_ms;
		public PhantomSample pSample_credit_short;
		public PhantomSample pSample_credit_end;
        public PhantomSample pSample_DrumFill;
		public PhantomSample pSample_FreeGameAdder;
		public PhantomSample pSample_FreeGameIntro;
		public PhantomSample pSample_GTW_Spin;
		public PhantomSample pSample_hit8;
		public PhantomSample pSample_jackpot_celebration;
		public PhantomSample pSample_Line_01;
		public PhantomSample pSample_Line_02;
		public PhantomSample pSample_Line_03;
		public PhantomSample pSample_Line_04;
		public PhantomSample pSample_Line_05;
		public PhantomSample pSample_Line_06;
		public PhantomSample pSample_Line_07;
		public PhantomSample pSample_Line_08;
		public PhantomSample pSample_Line_09;
		public PhantomSample pSample_Line_10;
		public PhantomSample pSample_Match_20FreeGames;
		public PhantomSample pSample_MatchThree;
		public PhantomSample pSample_maxcoin;
		public PhantomSample pSample_PickIntro;
		public PhantomSample pSample_ProgressiveAlarm;
		public PhantomSample pSample_ProgressiveAlarmLong;
		/// <summary>
		/// Three clips: QH_FG_Anticipation_1b, _2b and _3b at indexes 0 to 2.
		/// </summary>
		public PhantomSample[] pSamples_BonusHits;
		public PhantomSample pSample_QH_FullGroove;
		public PhantomSample pSample_QH_Tag;
		public PhantomSample pSample_QH3_TB7_End;
		public PhantomSample pSample_QH3_TB7_FreeGameLoop;
		public PhantomSample pSample_QH3_TB7_Intro;
		public PhantomSample pSample_QH3_TB7_WaitLoop;
		public PhantomSample pSample_QH5_BonusCreditRack;
		public PhantomSample pSample_QH5_BonusLoop;
		public PhantomSample pSample_QH5_Outro;
		public PhantomSample pSample_QHBW_PickLoop;
		public PhantomSample pSample_QHBW_Select;
		public PhantomSample pSample_QHTB7_Select;
		public PhantomSample pSample_QuickHits3Blazing7sMaster;
		public PhantomSample pSample_reelcrank;
		/// <summary>
		/// Four clips: norvatix1 to norvatix4 at indexes 0 to 3.
		/// </summary>
		public PhantomSample[] pSamples_NorvaTix;
		public PhantomSample pSample_reelstop;
		public PhantomSample pSample_select;
		public PhantomSample pSample_Select_4;
		#endregion SAMPLES

		#region FONTS
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_MeterNumber;
		public PhantomFont pFont_Progressive;
		public PhantomFont pFont_WinNumber;
		public PhantomFont pFont_Pay;
		#endregion FONTS
		
        #region COORDLOADER/MATHLOADER
        /// <summary>
        /// Both are read from the two text files that InitAssetConfigs registers, under the same
        /// names.
        /// </summary>
        public MathLoader pMaths;
        public CoordLoader pCoords;
        #endregion COORDLOADER/MATHLOADER
        
		/// <summary>
		/// Passes the atlas to AssetMap; the loading work is done in the two overrides below.
		/// </summary>
		public QuickHitPlatinumAssetMap(Atlas atlas) : base(atlas)
		{
		}

		/// <summary>
		/// Runs the base registration, then builds one AssetConfig for this bundle, fills it with
		/// JSON, text and audio entries, and adds it to assetConfigs only after all of its files
		/// are listed.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
		
			//We want to load our bundle first
			AssetConfig assetConfig = new AssetConfig("QuickHitPlatinum.unity3d");
		
			// Each call hands the helper a file prefix and a count. If the number of Alpha, Font
			// or NonAlpha JSON files in the bundle changes, the matching count here has to change
			// with it.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 10);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Font", 1);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 13);
			
			//Load the Cords and Translation File
			assetConfig.AddFileToLoad(new AssetData("QuickHitsCords", AssetType.Text));
			// These two text names are the keys GetCoordLoader and GetMathLoader use at the end of
			// InitializeAssets, so rename them in both places together.
			assetConfig.AddFileToLoad(new AssetData("QuickHitPlatinum96Percent", AssetType.Text));
		
			//Load the Audio
			string[] samples = 
			{
				"AnticipationSpin", 
				"AnticipationSpin_2",
				"BeatTheDealer_ButtonPress",
				"BeatTheDealer_CardFlip",
				"BeatTheDealer_NoWin",
				"BeatTheDealer_Push", 
				"BeatTheDealer_Wait", 
				"BeatTheDealer_Win" ,
				"Blazing 7", 
				"bonus_times_short", 
				"bt_short_fadein", 
				"bt_short_fadeout", 
				"button_boit", 
	            "Button_Click",
				"coinin", 
				"credit",
				"credit_rack_2500_ms", 
				"credit_short", 
				"credit-end",
                "DrumFill", 
				"FreeGameAdder", 
				"FreeGameIntro", 
				"GTW_Spin", 
				"hit8", 
				"jackpot-celebration", 
				"Line_01", 
				"Line_02", 
				"Line_03", 
				"Line_04", 
				"Line_05", 
				"Line_06", 
				"Line_07", 
				"Line_08", 
				"Line_09", 
				"Line_10", 
				"Match_20FreeGames", 
				"MatchThree", 
				"maxcoin", 
				"PickIntro", 
				"ProgressiveAlarm", 
				"ProgressiveAlarmLong", 
				"QH_FG_Anticipation_1b", 
				"QH_FG_Anticipation_2b", 
				"QH_FG_Anticipation_3b", 
				"QH_FullGroove",
				"QH_Tag", 
				"QH3_TB7_End",
				"QH3_TB7_FreeGameLoop", 
				"QH3_TB7_Intro", 
				"QH3_TB7_WaitLoop", 
				"QH5_BonusCreditRack", 
				"QH5_BonusLoop", 
				"QH5_Outro",
				"QHBW_PickLoop",
				"QHBW_Select", 
				"QHTB7_Select", 
				"Quick Hits 3 (Blazing 7's) (master)", 
				"reelcrank", 
				"norvatix1", 
				"norvatix2", 
				"norvatix3", 
				"norvatix4", 
				"reelstop", 
				"select", 
				"Select_4"
			};
			
			// Each sample is registered under the key "SND_" plus its name, with the plain name as
			// the file. For example, "credit-end" loads as "SND_credit-end". InitializeAssets
			// rebuilds these keys from audioNames, so every name it indexes must also appear in
			// this list.
			for (int i = 0; i < samples.Length; ++i)
			{
				assetConfig.AddFileToLoad(new AssetData("SND_" + samples[i], samples[i] , AssetType.Audio));
			}
			
			assetConfigs.Add(assetConfig);
		}
		
		/// <summary>
		/// Calls the base first, then works in stages: build the name arrays, fetch textures, build
		/// tile maps, wrap tile maps into animations, then load samples, fonts and loaders. The
		/// animation stage reads locals built in the tile map stage, so the stages must keep this
		/// order.
		/// </summary>
		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			
		    #region STRING_ARRAYS
		    // Each array lists the frame names for one symbol animation. Its Length later sets the
		    // last frame index, so the count passed here controls how far that symbol animates: if
		    // a call yields 23 names, the last frame is 22.
		    string[] sym_numsbaseanim = AssetMapHelper.CreateStringArrayForAsset("WildSymbol_", 23);
		    string[] sym_fivesbaseanim = AssetMapHelper.CreateStringArrayForAsset("TripleSevenSymbol_", 22);
		    string[] sym_ninesbaseanim = AssetMapHelper.CreateStringArrayForAsset("DoubleSevenSymbol_", 22);
		    string[] sym_yabaseanim = AssetMapHelper.CreateStringArrayForAsset("SevenSymbol_", 22);
		    string[] sym_wildbaseanim = AssetMapHelper.CreateStringArrayForAsset("FiveBarSymbol_", 22);
		    string[] sym_tensbaseanim = AssetMapHelper.CreateStringArrayForAsset("BarSymbol_", 22);
		    string[] sym_jackbaseanim = AssetMapHelper.CreateStringArrayForAsset("BellSymbol_", 23);
		    string[] sym_queensbaseanim = AssetMapHelper.CreateStringArrayForAsset("CherrySymbol_", 23);
		    string[] sym_kingsbaseanim = AssetMapHelper.CreateStringArrayForAsset("BonusSymbol_", 23);
		    string[] sym_aceskinganim = AssetMapHelper.CreateStringArrayForAsset("LogoSymbol_", 23);
		    string[] sym_instantWildanim = AssetMapHelper.CreateStringArrayForAsset("PlatinumSymbol_", 23);
		    
		    // The free game row follows the base row's symbol order. FGBarSymbol_ asks for 14
		    // names where the base BarSymbol_ asks for 22, so that symbol has fewer frames in free
		    // games.
		    string[] sym_numsfgnim = AssetMapHelper.CreateStringArrayForAsset("FGWildSymbol_", 22);
		    string[] sym_fivesfgnim = AssetMapHelper.CreateStringArrayForAsset("FGTripleSevenSymbol_", 22);
		    string[] sym_ninesfgnim = AssetMapHelper.CreateStringArrayForAsset("FGDoubleSevenSymbol_", 22);
		    string[] sym_yafgnim = AssetMapHelper.CreateStringArrayForAsset("FGSevenSymbol_", 22);
		    string[] sym_wildfgnim = AssetMapHelper.CreateStringArrayForAsset("FGFiveBarSymbol_", 22);
		    string[] sym_tensfgnim = AssetMapHelper.CreateStringArrayForAsset("FGBarSymbol_", 14);
		    string[] sym_jackfgnim = AssetMapHelper.CreateStringArrayForAsset("FGBellSymbol_", 23);
		    string[] sym_queensfgnim = AssetMapHelper.CreateStringArrayForAsset("FGCherrySymbol_", 23);
		    string[] sym_kingsfgnim = AssetMapHelper.CreateStringArrayForAsset("FGBonusSymbol_", 23);
		    string[] sym_aceskingfgnim = AssetMapHelper.CreateStringArrayForAsset("FGLogoSymbol_", 23);
		    // The free game row uses the same PlatinumSymbol_ frame names as the base row, so both
		    // rows show the same Platinum frames.
		    string[] sym_instantWildfgnim = AssetMapHelper.CreateStringArrayForAsset("PlatinumSymbol_", 23);
		    
		    // Row 0 holds the base game symbols and row 1 the free game symbols. Both rows keep
		    // the same order and exactly eleven entries, which the fixed loops of 11 below depend
		    // on.
		    string[][][] sym = new[]
		    {
		        new[] {sym_numsbaseanim, sym_fivesbaseanim, sym_ninesbaseanim, sym_yabaseanim, sym_wildbaseanim, sym_tensbaseanim, sym_jackbaseanim, sym_queensbaseanim, sym_kingsbaseanim, sym_aceskinganim, sym_instantWildanim},
		        new[] {sym_numsfgnim, sym_fivesfgnim, sym_ninesfgnim, sym_yafgnim, sym_wildfgnim, sym_tensfgnim, sym_jackfgnim, sym_queensfgnim, sym_kingsfgnim, sym_aceskingfgnim, sym_instantWildfgnim}
		    };
		    
		    string[] anim_redTrail = AssetMapHelper.CreateStringArrayForAsset("RedTrail_", 16);
		    string[] anim_transition = AssetMapHelper.CreateStringArrayForAsset("Transition_", 24);
		    string[] tmp_bonusTrans = AssetMapHelper.CreateStringArrayForAsset("BonusTransition_", 47);
		    
		    string[] tmp_htpscrn = AssetMapHelper.CreateStringArrayForAsset("HelpScreen_", 5);
		    string[] tmp_hlpBttn = new[] { "HelpButton_01", "HelpButton_01", "HelpButton_02", "HelpButton_01" };
		    string[] tmp_nextBttn = new[] { "NextButton_01", "NextButton_01", "NextButton_02", "NextButton_01" };
		    string[] tmp_backBttn = new[] { "BackButton_01", "BackButton_01", "BackButton_02", "BackButton_01" };
		    string[] tmp_exitBttn = new[] { "ExitButton_01", "ExitButton_01", "ExitButton_02", "ExitButton_01" };
		    
		    string[] tmp_reelFrame = new[] { "ReelFrame", "BonusReelFrame" };
		    string[] tmp_logos = new[] { "Logo", "BonusLogo" };
		    string[] tmp_leftProg = new[] { "FiveMeter", "SevenMeter", "NineMeter" };
		    string[] tmp_rightProg = new[] { "SixMeter", "EightMeter", "Platinum" };
		    #endregion STRING_ARRAYS
		
		    #region TEXTURES
		    
		    //GATHER ALL HELP SCREENS
		    pTextures_HelpScreen = new PhantomTexture[tmp_htpscrn.Length];
		    // The array length follows tmp_htpscrn, so changing the count passed for HelpScreen_
		    // also resizes pTextures_HelpScreen.
		    for (int i = 0; i < tmp_htpscrn.Length; ++i)
		    {
		        pTextures_HelpScreen[i] = this.GetPhantomTextureFromJSON(tmp_htpscrn[i]);
		    }
		    
		    //GATHER ALL THE BUTTONS
		    pTextures_HelpButton = new PhantomTexture[tmp_hlpBttn.Length];
		    for (int i = 0; i < tmp_hlpBttn.Length; ++i)
		    {
		        // Duplicate names such as HelpButton_01 are fetched once per slot, so three slots
		        // hold lookups of the same image.
		        pTextures_HelpButton[i] = this.GetPhantomTextureFromJSON(tmp_hlpBttn[i]);
		    }
		    
		    pTextures_NextButton = new PhantomTexture[tmp_nextBttn.Length];
		    for (int i = 0; i < tmp_nextBttn.Length; ++i)
		    {
		        pTextures_NextButton[i] = this.GetPhantomTextureFromJSON(tmp_nextBttn[i]);
		    }
		    
		    pTextures_BackButton = new PhantomTexture[tmp_backBttn.Length];
		    for (int i = 0; i < tmp_backBttn.Length; ++i)
		    {
		        pTextures_BackButton[i] = this.GetPhantomTextureFromJSON(tmp_backBttn[i]);
		    }
		    
		    pTextures_ExitButton = new PhantomTexture[tmp_exitBttn.Length];
		    for (int i = 0; i < tmp_exitBttn.Length; ++i)
		    {
		        pTextures_ExitButton[i] = this.GetPhantomTextureFromJSON(tmp_exitBttn[i]);
		    }
		    
		    //GATHER ALL OTHER SINGLE TEXTURE ASSETS
		    pTexture_BasePayLineHit = this.GetPhantomTextureFromJSON("BasePayLineHit");
		    pTexture_FGPayLineHit = this.GetPhantomTextureFromJSON("FGPayLineHit");
		    pTexture_HugeWin = this.GetPhantomTextureFromJSON("HugeWin");
		    pTexture_YoureAChampion = this.GetPhantomTextureFromJSON("YoureAChampion");
		    pTexture_LuckyYou = this.GetPhantomTextureFromJSON("LuckyYou");
		    pTexture_Bet = this.GetPhantomTextureFromJSON("Bet");
		    pTexture_Cash = this.GetPhantomTextureFromJSON("Cash");
		    pTexture_FreeGameRemaining = this.GetPhantomTextureFromJSON("FreeGameRemaining");
		    pTexture_Multiplied = this.GetPhantomTextureFromJSON("Multiplied");
		    pTexture_RedCircle = this.GetPhantomTextureFromJSON("RedCircle");
		    pTexture_TextThree = this.GetPhantomTextureFromJSON("TextThree");
		    pTexture_TextTwo = this.GetPhantomTextureFromJSON("TextTwo");
		    // The lookup key is spelled ReelPlate while the field says Reelplate; only the key has
		    // to match the bundle.
		    pTexture_Reelplate = this.GetPhantomTextureFromJSON("ReelPlate");
		    pTexture_BonusReelPlate = this.GetPhantomTextureFromJSON("BonusReelPlate");
		    pTexture_Meter = this.GetPhantomTextureFromJSON("Meter");
		    pTexture_Feature = this.GetPhantomTextureFromJSON("Feature");
		    pTexture_Scatter = this.GetPhantomTextureFromJSON("Scatter");
		    
		    //THESE TEXTURES NEED TO BE SORTED TO LINE UP WITH THEIR APPROPRIATE VALUES
		    pTextures_BonusPickemPrizes = new PhantomTexture[7];
		    // The array is sized 7 and each slot from 0 to 6 is assigned exactly once, so no slot
		    // stays null even though the calls are out of index order.
		    pTextures_BonusPickemPrizes[5] = this.GetPhantomTextureFromJSON("FiveBonusSymbol");
		    pTextures_BonusPickemPrizes[4] = this.GetPhantomTextureFromJSON("SevenBonusSymbol");
		    pTextures_BonusPickemPrizes[3] = this.GetPhantomTextureFromJSON("TenBonusSymbol");
		    pTextures_BonusPickemPrizes[2] = this.GetPhantomTextureFromJSON("ElevenBonusSymbol");
		    pTextures_BonusPickemPrizes[1] = this.GetPhantomTextureFromJSON("FifteenBonusSymbol");
		    pTextures_BonusPickemPrizes[0] = this.GetPhantomTextureFromJSON("TwentyBonusSymbol");
		    pTextures_BonusPickemPrizes[6] = this.GetPhantomTextureFromJSON("WildBonusSymbol");
		    
		    //THESE TEXTURES GO WITH THE BORDERS AROUND THE BASE SCREEN (NOT THE FEATURE TIME)
		    pTextures_ReelplateBorders = new PhantomTexture[4];
		    // Slot 2 (bottom) is written after slot 3 (right); all four slots from 0 to 3 end up
		    // set.
		    pTextures_ReelplateBorders[0] = this.GetPhantomTextureFromJSON("BackgroundTop");
		    pTextures_ReelplateBorders[1] = this.GetPhantomTextureFromJSON("BackgroumdLeft");
		    pTextures_ReelplateBorders[3] = this.GetPhantomTextureFromJSON("BackgroundRight");
		    pTextures_ReelplateBorders[2] = this.GetPhantomTextureFromJSON("BackgroundBottom");
		    #endregion TEXTURES
		
		    #region TILEMAPS
		    // The loops use a fixed 11 rather than sym[0].Length. Adding a symbol therefore means
		    // changing these array sizes, the four loop bounds here and below, and the two field
		    // arrays of 11.
		    PhantomTileMap[] tms_sym = new PhantomTileMap[11];
		    for (int i = 0; i < 11; i++)
		    {
		        tms_sym[i] = this.GetPhantomTileMap(sym[0][i]);
		    }
		    
		    PhantomTileMap[] tms_symFG = new PhantomTileMap[11];
		    for (int i = 0; i < 11; i++)
		    {
		        tms_symFG[i] = this.GetPhantomTileMap(sym[1][i]);
		    }
		    
		    pTileMap_Transition = this.GetPhantomTileMap(anim_transition);
		    
		    // These two tile maps stay local; only their AnimatingTileMap wrappers are kept as
		    // fields.
		    PhantomTileMap tms_bonusTransition = this.GetPhantomTileMap(tmp_bonusTrans);
		    PhantomTileMap tms_RedTrail = this.GetPhantomTileMap(anim_redTrail);
		    
		    // These maps come from the short name lists above, in order: ReelFrame then
		    // BonusReelFrame, and Logo then BonusLogo.
		    pTileMap_Reelframes = this.GetPhantomTileMap(tmp_reelFrame);
		    pTileMap_Logos = this.GetPhantomTileMap(tmp_logos);
		    pTileMap_LeftProgressive = this.GetPhantomTileMap(tmp_leftProg);
		    pTileMap_RightProgressive = this.GetPhantomTileMap(tmp_rightProg);
		    #endregion TILEMAPS

		    #region ANIMATINGTILEMAPS
		    //The base game symbols animate at 16fps.
		    pAnims_BaseSymbols = new AnimatingTileMap[11];
		    for (int i = 0; i < 11; i++)
		    {
		        // The same tile map is passed for both of the first two arguments, with the range
		        // ending at Length - 1. For example, a 23-name array plays frames 0 to 22, about
		        // 1.44 seconds per pass at 16 fps.
		        pAnims_BaseSymbols[i] = new AnimatingTileMap(tms_sym[i], tms_sym[i], 0, 0, sym[0][i].Length-1, 16f);
		    }
		    
		    //The Free Game symbols animate at 16fps.
		    pAnims_FreeGameSymbols = new AnimatingTileMap[11];
		    for (int i = 0; i < 11; i++)
		    {
		        pAnims_FreeGameSymbols[i] = new AnimatingTileMap(tms_symFG[i], tms_symFG[i], 0, 0, sym[1][i].Length-1, 16f);
		    }
		
		    //NOTE - This animation is constructed of a bunch of still images played once at a given fps (the pick'em's trans-in waits for its end).
		    pAnim_BonusTransition = new AnimatingTileMap(tms_bonusTransition, tms_bonusTransition, 0, 0, tmp_bonusTrans.Length-1, 16f, false);
		    
		    //NOTE - This animation is constructed of a bunch of still images played at a given fps.
		    pAnim_RedTrail = new AnimatingTileMap(tms_RedTrail, tms_RedTrail, 0, 0, anim_redTrail.Length-1, 16f, true);
		    #endregion ANIMATINGTILEMAPS
		
		    #region SAMPLES
		    //Load the four spin sounds and the samples up for future use
		    pSamples_NorvaTix = new PhantomSample[4];
		
		    //REEL SOUNDS
		    #region AudioNames
		    String[] audioNames = {"AnticipationSpin", "AnticipationSpin_2", "BeatTheDealer_ButtonPress", "BeatTheDealer_CardFlip", "BeatTheDealer_NoWin", "BeatTheDealer_Push", "BeatTheDealer_Wait", "BeatTheDealer_Win", "Blazing 7", "bonus_times_short", "bt_short_fadein", "bt_short_fadeout", "button_boit", "Button_Click", "coinin", "credit", "credit_rack_2500_ms", "credit_short", "credit-end", "DrumFill", "FreeGameAdder", "FreeGameIntro", "GTW_Spin", "hit8", "jackpot-celebration", "Line_01", "Line_02", "Line_03", "Line_04", "Line_05", "Line_06", "Line_07", "Line_08", "Line_09", "Line_10", "Match_20FreeGames", "MatchThree", "maxcoin", "PickIntro", "ProgressiveAlarm", "ProgressiveAlarmLong", "QH_FG_Anticipation_1b", "QH_FG_Anticipation_2b", "QH_FG_Anticipation_3b", "QH_FullGroove", "QH_Tag", "QH3_TB7_End", "QH3_TB7_FreeGameLoop", "QH3_TB7_Intro", "QH3_TB7_WaitLoop", "QH5_BonusCreditRack", "QH5_BonusLoop", "QH5_Outro", "QHBW_PickLoop", "QHBW_Select", "QHTB7_Select", "Quick Hits 3 (Blazing 7's) (master)", "reelcrank", "norvatix1", "norvatix2", "norvatix3", "norvatix4", "reelstop", "select", "Select_4"};
		    #endregion AudioNames
		    
		    // Each lookup rebuilds a key registered in InitAssetConfigs, so each hard-coded index
		    // must land on the intended name. audioNames holds 65 names at indexes 0 to 64, and
		    // inserting a name shifts every index after it.
		    pSample_AnticipationSpin = this.GetPhantomSample("SND_" + audioNames[0], true);
		    pSample_AnticipationSpin_2 = this.GetPhantomSample("SND_" + audioNames[1], true);
		    pSample_BeatTheDealer_ButtonPress = this.GetPhantomSample("SND_" + audioNames[2], true);
		    pSample_BeatTheDealer_CardFlip = this.GetPhantomSample("SND_" + audioNames[3], true);
		    pSample_BeatTheDealer_NoWin = this.GetPhantomSample("SND_" + audioNames[4], true);
		    pSample_BeatTheDealer_Push = this.GetPhantomSample("SND_" + audioNames[5], true);
		    pSample_BeatTheDealer_Wait = this.GetPhantomSample("SND_" + audioNames[6], true);
		    pSample_BeatTheDealer_Win = this.GetPhantomSample("SND_" + audioNames[7], true);
		    pSample_Blazing7 = this.GetPhantomSample("SND_" + audioNames[8], true);
		    pSample_bonus_times_short = this.GetPhantomSample("SND_" + audioNames[9], true);
		    pSample_bt_short_fadein = this.GetPhantomSample("SND_" + audioNames[10], true);
		    pSample_bt_short_fadeout = this.GetPhantomSample("SND_" + audioNames[11], true);
		    pSample_button_boit = this.GetPhantomSample("SND_" + audioNames[12], true);
		    pSample_Button_Click =  this.GetPhantomSample("SND_" + audioNames[13], true);
		    pSample_coinin = this.GetPhantomSample("SND_" + audioNames[14], true); 
		    pSample_credit = this.GetPhantomSample("SND_" + audioNames[15], true);
		    pSample_credit_rack_2500_ms = this.GetPhantomSample("SND_" + audioNames[16], true);
		    pSample_credit_short = this.GetPhantomSample("SND_" + audioNames[17], true);
		    pSample_credit_end = this.GetPhantomSample("SND_" + audioNames[18], true);
		    pSample_DrumFill =  this.GetPhantomSample("SND_" + audioNames[19], true);
		    pSample_FreeGameAdder = this.GetPhantomSample("SND_" + audioNames[20], true);
		    pSample_FreeGameIntro = this.GetPhantomSample("SND_" + audioNames[21], true);
		    pSample_GTW_Spin = this.GetPhantomSample("SND_" + audioNames[22], true);
		    pSample_hit8 = this.GetPhantomSample("SND_" + audioNames[23], true);
		    pSample_jackpot_celebration = this.GetPhantomSample("SND_" + audioNames[24], true);
		    pSample_Line_01 = this.GetPhantomSample("SND_" + audioNames[25], true);
		    pSample_Line_02 = this.GetPhantomSample("SND_" + audioNames[26], true);
		    pSample_Line_03 = this.GetPhantomSample("SND_" + audioNames[27], true);
		    pSample_Line_04 = this.GetPhantomSample("SND_" + audioNames[28], true);
		    pSample_Line_05 = this.GetPhantomSample("SND_" + audioNames[29], true);
		    pSample_Line_06 = this.GetPhantomSample("SND_" + audioNames[30], true);
		    pSample_Line_07 = this.GetPhantomSample("SND_" + audioNames[31], true);
		    pSample_Line_08 = this.GetPhantomSample("SND_" + audioNames[32], true);
		    pSample_Line_09 = this.GetPhantomSample("SND_" + audioNames[33], true);
		    pSample_Line_10 = this.GetPhantomSample("SND_" + audioNames[34], true);
		    pSample_Match_20FreeGames = this.GetPhantomSample("SND_" + audioNames[35], true);
		    pSample_MatchThree = this.GetPhantomSample("SND_" + audioNames[36], true);
		    pSample_maxcoin = this.GetPhantomSample("SND_" + audioNames[37], true);
		    pSample_PickIntro = this.GetPhantomSample("SND_" + audioNames[38], true);
		    pSample_ProgressiveAlarm = this.GetPhantomSample("SND_" + audioNames[39], true);
		    pSample_ProgressiveAlarmLong = this.GetPhantomSample("SND_" + audioNames[40], true);
		    // Indexes 41 to 43 are QH_FG_Anticipation_1b, _2b and _3b, so pSamples_BonusHits[0]
		    // uses the key SND_QH_FG_Anticipation_1b.
		    pSamples_BonusHits = new PhantomSample[3];
		    pSamples_BonusHits[0] = this.GetPhantomSample("SND_" + audioNames[41], true);
		    pSamples_BonusHits[1] = this.GetPhantomSample("SND_" + audioNames[42], true);
		    pSamples_BonusHits[2] = this.GetPhantomSample("SND_" + audioNames[43], true);
		    pSample_QH_FullGroove = this.GetPhantomSample("SND_" + audioNames[44], true);
		    pSample_QH_Tag = this.GetPhantomSample("SND_" + audioNames[45], true);
		    pSample_QH3_TB7_End = this.GetPhantomSample("SND_" + audioNames[46], true);
		    pSample_QH3_TB7_FreeGameLoop = this.GetPhantomSample("SND_" + audioNames[47], true);
		    pSample_QH3_TB7_Intro = this.GetPhantomSample("SND_" + audioNames[48], true);
		    pSample_QH3_TB7_WaitLoop = this.GetPhantomSample("SND_" + audioNames[49], true);
		    pSample_QH5_BonusCreditRack = this.GetPhantomSample("SND_" + audioNames[50], true);
		    pSample_QH5_BonusLoop = this.GetPhantomSample("SND_" + audioNames[51], true);
		    pSample_QH5_Outro = this.GetPhantomSample("SND_" + audioNames[52], true);
		    pSample_QHBW_PickLoop = this.GetPhantomSample("SND_" + audioNames[53], true);
		    pSample_QHBW_Select = this.GetPhantomSample("SND_" + audioNames[54], true);
		    pSample_QHTB7_Select = this.GetPhantomSample("SND_" + audioNames[55], true);
		    pSample_QuickHits3Blazing7sMaster = this.GetPhantomSample("SND_" + audioNames[56], true);
		    pSample_reelcrank = this.GetPhantomSample("SND_" + audioNames[57], true);
		    // Indexes 58 to 61 are norvatix1 to norvatix4.
		    pSamples_NorvaTix[0] = this.GetPhantomSample("SND_" + audioNames[58], true);
		    pSamples_NorvaTix[1] = this.GetPhantomSample("SND_" + audioNames[59], true);
		    pSamples_NorvaTix[2] = this.GetPhantomSample("SND_" + audioNames[60], true);
		    pSamples_NorvaTix[3] = this.GetPhantomSample("SND_" + audioNames[61], true);
		    pSample_reelstop = this.GetPhantomSample("SND_" + audioNames[62], true);
		    pSample_select = this.GetPhantomSample("SND_" + audioNames[63], true);
		    pSample_Select_4 = this.GetPhantomSample("SND_" + audioNames[64], true);
		    #endregion SAMPLES
		
		    #region FONTS
		    // All five fonts come from the same Font1 asset and are chosen by font name.
		    pFont_Meter = this.GetPhantomFont("Font1", "MeterFont");
		    pFont_MeterNumber = this.GetPhantomFont("Font1", "MeterNumberFont");
		    pFont_Progressive = this.GetPhantomFont("Font1", "ProgressiveFont");
		    pFont_WinNumber = this.GetPhantomFont("Font1", "WinNumberFont");
		    pFont_Pay = this.GetPhantomFont("Font1", "PayFont");
		    #endregion FONTS
		    
		    #region Loaders
		    // Both names must equal the text files added in InitAssetConfigs.
		    pCoords = this.GetCoordLoader("QuickHitsCords");
		    pMaths = this.GetMathLoader(("QuickHitPlatinum96Percent"));
		    #endregion Loaders
		}		
	}
}
