

/*
 * Declares a public field for each texture, tile map, animation, font, particle system, sound and
 * coordinate loader the game uses, then fills them in two steps. InitAssetConfigs queues the
 * bundle file "HydraMoneyBurst.unity3d" and every named entry inside it. InitializeAssets then
 * builds the public objects by looking those entries up by name. Both overrides call the base
 * version first, so the base class's assets are set up before these. A new asset therefore usually
 * needs a queued entry, a field and a lookup, with the same name string in each place.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst {


	public class HydraMoneyBurstAssetMap : AssetMap {

		// base assets
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Previous 	= new PhantomTexture[4];
		/// <summary>
		/// Each navigation and help button array holds four textures. InitializeAssets assigns
		/// indices 0 to 3 from frames suffixed _01 to _04, so each array must keep a length of at
		/// least 4.
		/// </summary>
		public PhantomTexture[] pTexture_PaychartNavigationButtons_ReturnToGame = new PhantomTexture[4];
		public PhantomTexture[] pTexture_PaychartNavigationButtons_Next			= new PhantomTexture[4];

		public PhantomTexture[] pTexture_BaseUIButtons_Help = new PhantomTexture[4];

		public PhantomTexture pTexture_BaseCreditsMeter;
		public PhantomTexture pTexture_BaseKidneyLeft;
		public PhantomTexture pTexture_BaseKidneyRight;
		public PhantomTexture pTexture_BaseReelFrame;
		public PhantomTexture pTexture_BaseTeeth;
		public PhantomTexture pTexture_BaseTotalBetMeter;
		public PhantomTexture pTexture_BaseWinMeter;
		public PhantomTexture pTexture_BigWinMeter;
		public PhantomTexture pTexture_BonusReelsInPlay;
		public PhantomTexture pTexture_BurstBar;
		public PhantomTexture pTexture_BurstLines;
		public PhantomTexture pTexture_ChangeDenom;
		public PhantomTexture pTexture_FSCreditsMeter;
		public PhantomTexture pTexture_FSKidneyLeft;
		public PhantomTexture pTexture_FSKidneyRight;
		public PhantomTexture pTexture_FSReelFrame;
		public PhantomTexture pTexture_FSTeeth;
		public PhantomTexture pTexture_FSTotalBetMeter;
		public PhantomTexture pTexture_FSWinMeter;
		public PhantomTexture pTexture_SpinsLeftMeter;
		public PhantomTexture pTexture_TransparentBurstBar;

		public PhantomTexture pTexture_GoldRing;
		public PhantomTexture pTexture_RedBall;
		public PhantomTexture pTexture_TransitionCreditsWon;
		public PhantomTexture pTexture_TransitionNE;
		public PhantomTexture pTexture_TransitionNW;
		public PhantomTexture pTexture_TransitionSE;
		public PhantomTexture pTexture_TransitionSW;

		public PhantomTileMap pTileMap_BigWin;
		public PhantomTileMap pTileMap_Denom;
		public PhantomTileMap pTileMap_LineMultiplierDown;
		public PhantomTileMap pTileMap_LineMultiplierUp;
		public PhantomTileMap pTileMap_LineMultiplier;
		public PhantomTileMap pTileMap_Logo;
		public PhantomTileMap pTileMap_RedBallOpens;
		public PhantomTileMap pTileMap_AnticipationLarge;
		public PhantomTileMap pTileMap_AnticipationSmall;
		public PhantomTileMap pTileMap_Fireworks;

		public AnimatingTileMap animTileMap_WhiteRectangle;
		public AnimatingTileMap animTileMap_AnticipationLarge;
		public AnimatingTileMap animTileMap_AnticipationSmall;
		public AnimatingTileMap pAnim_BigWin;
		public AnimatingTileMap pAnim_Fireworks;

		public PhantomFont pFont_BigWinAndTally;
		public PhantomFont pFont_BigWinNarrow;
		public PhantomFont pFont_BurstLines;
		public PhantomFont pFont_MessageBar;
		public PhantomFont pFont_SmallMeter;
		public PhantomFont pFont_WinMeter;
		public PhantomFont pFont_WinMeterNarrow;

		public PhantomParticleSystem pParticle_TransitionGold;
		public PhantomParticleSystem pParticle_TransitionGold2;

		/// <summary>
		/// InitializeAssets fills all 16 slots, but not in file-number order; see the mapping noted
		/// in InitializeAssets.
		/// </summary>
		public PhantomSample[] pSample_BonusWinLine = new PhantomSample[16];

		public PhantomSample pSample_BigWin;
		public PhantomSample pSample_ChunkReelStop;
		public PhantomSample pSample_MoneyBurstTransCloseV4;
		public PhantomSample pSample_MoneyBurstTransitionOpen;
		public PhantomSample pSample_ReelStop;

		// help
		public PhantomSample pSample_help;
		/// <summary>
		/// Only index 1 of each of these three arrays is assigned in InitializeAssets. Slots 0 and
		/// 2 stay null, so any code that reads them gets null.
		/// </summary>
		public PhantomSample[] pSample_helpPrevious 		= new PhantomSample[3];
		public PhantomSample[] pSample_helpReturnToGame 	= new PhantomSample[3];
		public PhantomSample[] pSample_helpNext 			= new PhantomSample[3];

		public PhantomSample pSample_MBFireworksSequence;

		/// <summary>
		/// Built from the text asset "MoneyBurstBaseUnity_ScreenCoords", which InitAssetConfigs
		/// queues as AssetType.Text.
		/// </summary>
		public CoordLoader cl_HydraMoneyBurst;

		public HydraMoneyBurstAssetMap(Atlas atlas) : base(atlas) {
		}

		/// <summary>
		/// Adds one AssetConfig for this game's bundle after the base configs. Every entry the
		/// lookups in InitializeAssets name must be queued here or by the base class.
		/// </summary>
		protected override void InitAssetConfigs(){
			base.InitAssetConfigs ();

			AssetConfig config_HydraMoneyBurst = new AssetConfig("HydraMoneyBurst.unity3d");

			// The (i+1) makes the names 1-based, so this queues AlphaAssets1 through
			// AlphaAssets10, ten JSON files in all.
			for(int i=0; i<10; i++){
				config_HydraMoneyBurst.AddFileToLoad( new JsonAssetData("AlphaAssets"+(i+1)));
			}
			config_HydraMoneyBurst.AddFileToLoad( new JsonAssetData("Fonts1"));
			// Queued as plain text, not JSON. It is read last in InitializeAssets through
			// GetCoordLoader under the same name.
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("MoneyBurstBaseUnity_ScreenCoords", AssetType.Text));
			// The particle systems are wrapped with their component type. InitializeAssets fetches
			// them with GetParticleSystem using these exact names.
			config_HydraMoneyBurst.AddFileToLoad( new WrappedAssetData("TransitionGold", typeof(PhantomParticleSystem)));
			config_HydraMoneyBurst.AddFileToLoad( new WrappedAssetData("TransitionGold2", typeof(PhantomParticleSystem)));

			// Queues JW2_BONUS_WINLINE_1 through JW2_BONUS_WINLINE_16, passing the same string
			// twice. This covers every file the 16-entry bonus win line array later reads.
			for (int i = 0; i < 16; i++) {
				config_HydraMoneyBurst.AddFileToLoad(new AssetData("JW2_BONUS_WINLINE_" + (i + 1), "JW2_BONUS_WINLINE_" + (i + 1), AssetType.Audio));
			}

			// Each sound passes its name twice, and GetPhantomSample later fetches it by that same
			// string. Renaming an entry here without renaming the lookup leaves the sample
			// unresolved.
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("BIG_WIN", "BIG_WIN", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("CHUNKREELSTOP", "CHUNKREELSTOP", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("MONEYBURST_TRANS_CLOSE_v4", "MONEYBURST_TRANS_CLOSE_v4", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("MONEYBURST_TRANSITION_OPEN", "MONEYBURST_TRANSITION_OPEN", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("REELSTOP", "REELSTOP", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("BACK", "BACK", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("FORWARD", "FORWARD", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("HELP_PAY_IN", "HELP_PAY_IN", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("HELP_PAY_OUT", "HELP_PAY_OUT", AssetType.Audio));
			config_HydraMoneyBurst.AddFileToLoad( new AssetData("MBFireworksSequence", "MBFireworksSequence", AssetType.Audio));

			// These textures are queued as standalone files, not JSON frames. InitializeAssets
			// reads them with GetPhantomTexture and explicit scale factors instead of
			// GetPhantomTextureFromJSON.
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("GoldRing", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("RedBall", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("Transition_CreditsWon", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("TransitionNE", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("TransitionNW", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("TransitionSE", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("TransitionSW", AssetType.Texture));
			config_HydraMoneyBurst.AddFileToLoad(new AssetData("RedBallOpens", AssetType.Texture));

			// The config is appended after base.InitAssetConfigs, so it sits behind any configs
			// the base class added.
			assetConfigs.Add(config_HydraMoneyBurst);
		}

		/// <summary>
		/// Builds the public asset objects from the loaded entries, calling the base version first.
		/// </summary>
		protected override void InitializeAssets () {
			base.InitializeAssets ();

			// Both values are passed to every GetPhantomTextureFromJSON call below. They also
			// serve as the divisors for the scale factors of the standalone textures.
			int largeTextureSizeX = 1280;
			int largeTextureSizeY = 720;

			// Frames _01 to _04 map to indices 0 to 3. The same pattern repeats for the
			// ReturnToGame, Next and Help button arrays.
			pTexture_PaychartNavigationButtons_Previous[0] = GetPhantomTextureFromJSON("PreviousButton_01", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Previous[1] = GetPhantomTextureFromJSON("PreviousButton_02", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Previous[2] = GetPhantomTextureFromJSON("PreviousButton_03", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Previous[3] = GetPhantomTextureFromJSON("PreviousButton_04", largeTextureSizeX, largeTextureSizeY);

			pTexture_PaychartNavigationButtons_ReturnToGame[0] = GetPhantomTextureFromJSON("ReturnButton_01", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_ReturnToGame[1] = GetPhantomTextureFromJSON("ReturnButton_02", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_ReturnToGame[2] = GetPhantomTextureFromJSON("ReturnButton_03", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_ReturnToGame[3] = GetPhantomTextureFromJSON("ReturnButton_04", largeTextureSizeX, largeTextureSizeY);

			pTexture_PaychartNavigationButtons_Next[0] = GetPhantomTextureFromJSON("NextButton_01", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Next[1] = GetPhantomTextureFromJSON("NextButton_02", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Next[2] = GetPhantomTextureFromJSON("NextButton_03", largeTextureSizeX, largeTextureSizeY);
			pTexture_PaychartNavigationButtons_Next[3] = GetPhantomTextureFromJSON("NextButton_04", largeTextureSizeX, largeTextureSizeY);

			pTexture_BaseUIButtons_Help[0] = GetPhantomTextureFromJSON("HelpPaysButton_01", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseUIButtons_Help[1] = GetPhantomTextureFromJSON("HelpPaysButton_02", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseUIButtons_Help[2] = GetPhantomTextureFromJSON("HelpPaysButton_03", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseUIButtons_Help[3] = GetPhantomTextureFromJSON("HelpPaysButton_04", largeTextureSizeX, largeTextureSizeY);

			// From here on, single textures are read by frame name with the same 1280 by 720 size.
			// The FS-prefixed group mirrors the Base-prefixed one.
			pTexture_BaseCreditsMeter = GetPhantomTextureFromJSON("BaseCreditsMeter", largeTextureSizeX, largeTextureSizeY);

			pTexture_BaseKidneyLeft = GetPhantomTextureFromJSON("BaseKidneyLeft", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseKidneyRight = GetPhantomTextureFromJSON("BaseKidneyRight", largeTextureSizeX, largeTextureSizeY);

			pTexture_BaseReelFrame = GetPhantomTextureFromJSON("BaseReelFrame", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseTeeth = GetPhantomTextureFromJSON("BaseTeeth", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseTotalBetMeter = GetPhantomTextureFromJSON("BaseTotalBetMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_BaseWinMeter = GetPhantomTextureFromJSON("BaseWinMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_BigWinMeter = GetPhantomTextureFromJSON("BigWinMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_BonusReelsInPlay = GetPhantomTextureFromJSON("BonusReelsInPlay", largeTextureSizeX, largeTextureSizeY);
			pTexture_BurstBar = GetPhantomTextureFromJSON("BurstBar", largeTextureSizeX, largeTextureSizeY);
			pTexture_BurstLines = GetPhantomTextureFromJSON("BurstLines", largeTextureSizeX, largeTextureSizeY);
			pTexture_ChangeDenom = GetPhantomTextureFromJSON("ChangeDenom", largeTextureSizeX, largeTextureSizeY);

			pTexture_FSCreditsMeter = GetPhantomTextureFromJSON("FSCreditsMeter", largeTextureSizeX, largeTextureSizeY);

			pTexture_FSKidneyLeft = GetPhantomTextureFromJSON("FSKidneyLeft", largeTextureSizeX, largeTextureSizeY);
			pTexture_FSKidneyRight = GetPhantomTextureFromJSON("FSKidneyRight", largeTextureSizeX, largeTextureSizeY);
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame", largeTextureSizeX, largeTextureSizeY);
			pTexture_FSTeeth = GetPhantomTextureFromJSON("FSTeeth", largeTextureSizeX, largeTextureSizeY);
			pTexture_FSTotalBetMeter = GetPhantomTextureFromJSON("FSTotalBetMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_FSWinMeter = GetPhantomTextureFromJSON("FSWinMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_SpinsLeftMeter = GetPhantomTextureFromJSON("SpinsLeftMeter", largeTextureSizeX, largeTextureSizeY);
			pTexture_TransparentBurstBar = GetPhantomTextureFromJSON("TransparentBurstBar", largeTextureSizeX, largeTextureSizeY);

			int i;

			// The standalone textures are scaled by 512 divided by the screen size: 512/1280 = 0.4
			// horizontally and 512/720 ≈ 0.711 vertically.
			float textureMultiplier = 512f;
			float largeTextureMultiplierX = 1024f; // used for Red Ball Opens

			// Every texture from GoldRing to TransitionSW uses the same 0.4 by ~0.711 scale pair.
			pTexture_GoldRing = GetPhantomTexture("GoldRing", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_RedBall = GetPhantomTexture("RedBall", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_TransitionCreditsWon = GetPhantomTexture("Transition_CreditsWon", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_TransitionNE = GetPhantomTexture("TransitionNE", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_TransitionNW = GetPhantomTexture("TransitionNW", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_TransitionSE = GetPhantomTexture("TransitionSE", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			pTexture_TransitionSW = GetPhantomTexture("TransitionSW", textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY);
			// RedBallOpens uses 1024/1280 = 0.8 horizontally and keeps 512/720 vertically. It is
			// kept local, since only the tile map built from it is stored.
			PhantomTexture pTex_RedBallOpens = GetPhantomTexture("RedBallOpens", largeTextureMultiplierX/largeTextureSizeX, textureMultiplier/largeTextureSizeY);

			// Wraps the local RedBallOpens texture in a tile map. The 512 and 1024 multipliers are
			// passed again as the last two arguments, alongside the fixed values given here.
			pTileMap_RedBallOpens = new PhantomTileMap(pTex_RedBallOpens, textureMultiplier/largeTextureSizeX, textureMultiplier/largeTextureSizeY, 340f, 257f, 3, 2, 0, largeTextureMultiplierX, textureMultiplier);

			// Each array's length sets how many frame names the loops below generate. It therefore
			// sets how many frames each tile map and animation gets.
			string[] tileArray_Denom = new string[8];
			string[] tileArray_LineMultiplierDown = new string[4];
			string[] tileArray_LineMultiplierUp = new string[4];
			string[] tileArray_Multiplier = new string[2];
			string[] tileArray_Logo = new string[2];
			string[] tileArray_AnticipationLarge = new string[15];
			string[] tileArray_AnticipationSmall = new string[15];
			string[] tileArray_BigWin = new string[28];
			string[] tileArray_Fireworks = new string[26];

			// Frame names get two-digit numbers. For i below 9 the prefix is "_0", so i=8 gives
			// "FullSymbolAnticipation_09", and i=9 gives "FullSymbolAnticipation_10", up to "_15".
			for(i=0; i<tileArray_AnticipationLarge.Length; i++){
				if( i < 9){
					tileArray_AnticipationLarge[i] =  "FullSymbolAnticipation_0" + (i+1);
				} else {
					tileArray_AnticipationLarge[i] =  "FullSymbolAnticipation_" + (i+1);
				}
            }
			// Same two-digit scheme as the large anticipation: SymbolAnticipation_01 to
			// SymbolAnticipation_15.
			for(i=0; i<tileArray_AnticipationSmall.Length; i++){
				if( i < 9){
					tileArray_AnticipationSmall[i] =  "SymbolAnticipation_0" + (i+1);
				} else {
					tileArray_AnticipationSmall[i] =  "SymbolAnticipation_" + (i+1);
				}
            }
			// The loops from Denom to Logo always prepend "_0" with no branch. They only produce
			// two-digit names while a length stays at 9 or below; a tenth Denom entry would become
			// "Denom_010".
			for(i=0; i<tileArray_Denom.Length; i++){
				tileArray_Denom[i] = "Denom_0" + (i+1);
            }
			for(i=0; i<tileArray_LineMultiplierDown.Length; i++){
				tileArray_LineMultiplierDown[i] = "LineMultiplierDown_0" + (i+1);
            }
			for(i=0; i<tileArray_LineMultiplierUp.Length; i++){
				tileArray_LineMultiplierUp[i] = "LineMultiplierUp_0" + (i+1);
            }
			for(i=0; i<tileArray_Multiplier.Length; i++){
				tileArray_Multiplier[i] = "LineMultiplier_0" + (i+1);
            }
			for(i=0; i<tileArray_Logo.Length; i++ ){
                tileArray_Logo[i] = "Logo_0" + (i+1);
            }
			// BigWin_01 to BigWin_28, zero-padded only below 10.
			for(i=0; i<tileArray_BigWin.Length; i++){
				if(i < 9){
					tileArray_BigWin[i] = "BigWin_0" + (i+1);
                } else {
					tileArray_BigWin[i] = "BigWin_" + (i+1);
                }
            }
			// Fireworks_01 to Fireworks_26, with the same padding rule.
			for(i=0; i<tileArray_Fireworks.Length; i++){
				if( i < 9){
					tileArray_Fireworks[i] = "Fireworks_0" + (i+1);
                } else {
					tileArray_Fireworks[i] = "Fireworks_" + (i+1);
                }
            }

			// Each tile map keeps its frames in the order of its name array, so frame index k is
			// the name at position k.
			pTileMap_Denom = GetPhantomTileMap(tileArray_Denom);
			pTileMap_LineMultiplierDown = GetPhantomTileMap(tileArray_LineMultiplierDown);
			pTileMap_LineMultiplierUp = GetPhantomTileMap(tileArray_LineMultiplierUp);
			pTileMap_LineMultiplier = GetPhantomTileMap(tileArray_Multiplier);
			pTileMap_Logo = GetPhantomTileMap(tileArray_Logo);
			pTileMap_AnticipationLarge = GetPhantomTileMap(tileArray_AnticipationLarge);
			pTileMap_AnticipationSmall = GetPhantomTileMap(tileArray_AnticipationSmall);
			pTileMap_BigWin = GetPhantomTileMap(tileArray_BigWin);
			pTileMap_Fireworks = GetPhantomTileMap(tileArray_Fireworks);

			//White rectangle animation
			animTileMap_WhiteRectangle = new AnimatingTileMap(GetPhantomTileMap( new string[] {"TransparentBurstBar", "BurstBar"}), 0, 1, 8f);

			//Anticipation animation
			animTileMap_AnticipationLarge = new AnimatingTileMap(pTileMap_AnticipationLarge,pTileMap_AnticipationLarge, 0,0, tileArray_AnticipationLarge.Length-1, 16, true, 0f, 0, 0);
			// These animations, like the large anticipation one above, pass the same tile map
			// twice and start at frame 0. They end at Length-1: frame 14 for both anticipations,
			// 27 for BigWin and 25 for Fireworks. Fireworks differs from BigWin only in the 6500f
			// argument. The white rectangle above instead cycles the two burst bar textures,
			// frames 0 and 1.
			animTileMap_AnticipationSmall = new AnimatingTileMap(pTileMap_AnticipationSmall,pTileMap_AnticipationSmall, 0,0, tileArray_AnticipationSmall.Length-1, 16, true, 0f, 0, 0);
			pAnim_BigWin = new AnimatingTileMap(pTileMap_BigWin, pTileMap_BigWin, 0, 0, tileArray_BigWin.Length-1, 12f, true, 0, 0, 0);
			pAnim_Fireworks = new AnimatingTileMap(pTileMap_Fireworks, pTileMap_Fireworks, 0, 0, tileArray_Fireworks.Length-1, 12f, true, 6500f, 0, 0);

			//Fonts Creation

			pFont_BigWinAndTally = GetPhantomFont("Fonts1", "BigWinAndTallyFont_");
			// All seven fonts come from the single Fonts1 JSON queued in InitAssetConfigs, each
			// selected by its name prefix.
			pFont_BigWinNarrow = GetPhantomFont("Fonts1", "BigWinFontNarrow_");
			pFont_BurstLines = GetPhantomFont("Fonts1", "BurstLinesFont_");
			pFont_MessageBar = GetPhantomFont("Fonts1", "MessageBarFont_");
			pFont_SmallMeter = GetPhantomFont("Fonts1", "SmallMeterFont_");
			pFont_WinMeter = GetPhantomFont("Fonts1", "WinMeterFont_");
			pFont_WinMeterNarrow = GetPhantomFont("Fonts1", "WinMeterFontNarrow_");

			// These names must match the two WrappedAssetData entries queued with the
			// PhantomParticleSystem type.
			pParticle_TransitionGold = GetParticleSystem("TransitionGold");
			pParticle_TransitionGold2 = GetParticleSystem("TransitionGold2");

			//Samples Creation
			pSample_BonusWinLine[0] = GetPhantomSample("JW2_BONUS_WINLINE_5", true);
			// Slots do not follow file numbers. Slots 0 to 3 get files 5, 7, 8, 6; slots 4 to 7
			// get 9, 11, 12, 10; slots 8 to 11 get 13, 15, 16, 14; slots 12 to 15 get 1, 3, 4, 2.
			// Each file is used exactly once, so code indexing this array by slot plays the
			// reordered sound.
			pSample_BonusWinLine[1] = GetPhantomSample("JW2_BONUS_WINLINE_7", true);
			pSample_BonusWinLine[2] = GetPhantomSample("JW2_BONUS_WINLINE_8", true);
			pSample_BonusWinLine[3] = GetPhantomSample("JW2_BONUS_WINLINE_6", true);
			pSample_BonusWinLine[4] = GetPhantomSample("JW2_BONUS_WINLINE_9", true);
			pSample_BonusWinLine[5] = GetPhantomSample("JW2_BONUS_WINLINE_11", true);
			pSample_BonusWinLine[6] = GetPhantomSample("JW2_BONUS_WINLINE_12", true);
			pSample_BonusWinLine[7] = GetPhantomSample("JW2_BONUS_WINLINE_10", true);
			pSample_BonusWinLine[8] = GetPhantomSample("JW2_BONUS_WINLINE_13", true);
			pSample_BonusWinLine[9] = GetPhantomSample("JW2_BONUS_WINLINE_15", true);
			pSample_BonusWinLine[10] = GetPhantomSample("JW2_BONUS_WINLINE_16", true);
			pSample_BonusWinLine[11] = GetPhantomSample("JW2_BONUS_WINLINE_14", true);
			pSample_BonusWinLine[12] = GetPhantomSample("JW2_BONUS_WINLINE_1", true);
			pSample_BonusWinLine[13] = GetPhantomSample("JW2_BONUS_WINLINE_3", true);
			pSample_BonusWinLine[14] = GetPhantomSample("JW2_BONUS_WINLINE_4", true);
			pSample_BonusWinLine[15] = GetPhantomSample("JW2_BONUS_WINLINE_2", true);

			// Every GetPhantomSample call in this method passes true as its second argument.
			pSample_BigWin = GetPhantomSample("BIG_WIN", true);
			pSample_ChunkReelStop = GetPhantomSample("CHUNKREELSTOP", true);
			pSample_MoneyBurstTransCloseV4 = GetPhantomSample("MONEYBURST_TRANS_CLOSE_v4", true);
			pSample_MoneyBurstTransitionOpen = GetPhantomSample("MONEYBURST_TRANSITION_OPEN", true);
			pSample_ReelStop = GetPhantomSample("REELSTOP", true);

			// The help sounds fill only index 1 of the three help arrays.
			pSample_help = GetPhantomSample("HELP_PAY_IN", true);
			pSample_helpPrevious[1] = GetPhantomSample("BACK", true);
			pSample_helpReturnToGame[1] = GetPhantomSample("HELP_PAY_OUT", true);
			pSample_helpNext[1] = GetPhantomSample("FORWARD", true);

			// Reads the MBFireworksSequence audio entry, the last sound queued in
			// InitAssetConfigs.
			pSample_MBFireworksSequence = GetPhantomSample("MBFireworksSequence", true);

			// Read last, from the text asset queued as "MoneyBurstBaseUnity_ScreenCoords".
			cl_HydraMoneyBurst = GetCoordLoader("MoneyBurstBaseUnity_ScreenCoords");
		}
	}
}
