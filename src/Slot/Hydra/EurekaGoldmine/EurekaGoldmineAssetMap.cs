/*
 * Loads and names every asset the EurekaGoldmine slot uses. InitAssetConfigs registers the files
 * of the EurekaGoldmine.unity3d bundle for loading: texture atlases, fonts, audio, AE
 * compositions, particle systems, and the math and coordinate text. InitializeAssets then looks
 * those loaded assets up by name and fills the public texture, tile map, animation, sample, font,
 * composition, particle, math and coordinate fields that game code reads. The two methods share
 * several names through private string fields, so the audio, composition, particle and text names
 * fetched in InitializeAssets repeat the names registered in InitAssetConfigs. The file also
 * re-exports EurekaGoldmineSlotEnums IDs as constants and declares EurekaGoldmineTile, whose
 * values index pAnims_Main.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EurekaGoldmine
{
	/// <summary>
	/// The public asset fields below are null until InitializeAssets assigns them, and the array
	/// fields get their sizes there too.
	/// </summary>
	public class EurekaGoldmineAssetMap : AssetMap
	{
		// The reel sets, symbols and mine prizes the game names here, from EurekaGoldmineSlotEnums:
		// a mine prize list holds the major and minor jackpot as the sentinel values 0 and 1, and
		// the cheats put them at the list's first two places. Row 1 is the first visible row.
		public const int BASE_COORDS = 0;
		public const int BASE_GAME_ID = EurekaGoldmineSlotEnums.REEL_SET_MAIN;
		public const int FREESPIN_GAME_ID = EurekaGoldmineSlotEnums.REEL_SET_FREE;
		public const int WILD_INDEX = EurekaGoldmineSlotEnums.SYMBOL_WILD;
		public const int BONUS_INDEX = EurekaGoldmineSlotEnums.SYMBOL_BONUS;
		public const int DYNAMITE_INDEX = EurekaGoldmineSlotEnums.SYMBOL_DYNAMITE;
		public const int FIRST_NON_ANTICIPATION_ROW = 1;
		public const int NUMBER_OF_MINES = EurekaGoldmineSlotEnums.TUNNEL_COUNT;
		public const int MAJOR_JACKPOT = EurekaGoldmineSlotEnums.MINE_PRIZE_MAJOR_JACKPOT;
		public const int MINOR_JACKPOT = EurekaGoldmineSlotEnums.MINE_PRIZE_MINOR_JACKPOT;
		public const int MAJOR_JACKPOT_INDEX = 0;
		public const int MINOR_JACKPOT_INDEX = 1;

		// The coordinate file's entries by the names the game places its sprites at.
		public const int COORDS_SCREEN_REEL1 = EurekaGoldmineSlotEnums.COORDS_Reel1;
		public const int COORDS_SCREEN_REEL2 = EurekaGoldmineSlotEnums.COORDS_Reel2;
		public const int COORDS_SCREEN_REEL3 = EurekaGoldmineSlotEnums.COORDS_Reel3;
		public const int COORDS_SCREEN_REEL4 = EurekaGoldmineSlotEnums.COORDS_Reel4;
		public const int COORDS_SCREEN_REEL5 = EurekaGoldmineSlotEnums.COORDS_Reel5;
		public const int COORDS_MID_BONUS_WINDOW = EurekaGoldmineSlotEnums.COORDS_Reelplate;
		public const int COORDS_MID_JACKPOT_BAR = EurekaGoldmineSlotEnums.COORDS_JackpotBar;
		public const int COORDS_MID_MAJOR_FONT = EurekaGoldmineSlotEnums.COORDS_Major_FontRect;
		public const int COORDS_MID_MINOR_FONT = EurekaGoldmineSlotEnums.COORDS_Mini_FontRect;
		public const int COORDS_MID_TALLY = EurekaGoldmineSlotEnums.COORDS_Tally_FontRect;
		/// <summary>
		/// CHOICE_0 to CHOICE_2 follow the same mine order as indices 0 to 2 of ae_MineEnter and
		/// pSamples_MineEnter.
		/// </summary>
		public const int COORDS_MID_CHOICE_0 = EurekaGoldmineSlotEnums.COORDS_CrystalCavern_Select;
		public const int COORDS_MID_CHOICE_1 = EurekaGoldmineSlotEnums.COORDS_SleepyHollow_Select;
		public const int COORDS_MID_CHOICE_2 = EurekaGoldmineSlotEnums.COORDS_VulturePass_Select;
		/// <summary>
		/// Fifteen prize positions, PRIZE_0 to PRIZE_14, one for each of the 15 values
		/// GetListMinePrizeValues returns.
		/// </summary>
		public const int COORDS_MID_PRIZE_0 = EurekaGoldmineSlotEnums.COORDS_Prize1;
		public const int COORDS_MID_PRIZE_1 = EurekaGoldmineSlotEnums.COORDS_Prize2;
		public const int COORDS_MID_PRIZE_2 = EurekaGoldmineSlotEnums.COORDS_Prize3;
		public const int COORDS_MID_PRIZE_3 = EurekaGoldmineSlotEnums.COORDS_Prize4;
		public const int COORDS_MID_PRIZE_4 = EurekaGoldmineSlotEnums.COORDS_Prize5;
		public const int COORDS_MID_PRIZE_5 = EurekaGoldmineSlotEnums.COORDS_Prize6;
		public const int COORDS_MID_PRIZE_6 = EurekaGoldmineSlotEnums.COORDS_Prize7;
		public const int COORDS_MID_PRIZE_7 = EurekaGoldmineSlotEnums.COORDS_Prize8;
		public const int COORDS_MID_PRIZE_8 = EurekaGoldmineSlotEnums.COORDS_Prize9;
		public const int COORDS_MID_PRIZE_9 = EurekaGoldmineSlotEnums.COORDS_Prize10;
		public const int COORDS_MID_PRIZE_10 = EurekaGoldmineSlotEnums.COORDS_Prize11;
		public const int COORDS_MID_PRIZE_11 = EurekaGoldmineSlotEnums.COORDS_Prize12;
		public const int COORDS_MID_PRIZE_12 = EurekaGoldmineSlotEnums.COORDS_Prize13;
		public const int COORDS_MID_PRIZE_13 = EurekaGoldmineSlotEnums.COORDS_Prize14;
		public const int COORDS_MID_PRIZE_14 = EurekaGoldmineSlotEnums.COORDS_Prize15;
		public const int COORDS_PAYCHART_BACK = EurekaGoldmineSlotEnums.COORDS_PrevButton;
		public const int COORDS_PAYCHART_EXIT = EurekaGoldmineSlotEnums.COORDS_ReturnButton;
		public const int COORDS_PAYCHART_FORWARD = EurekaGoldmineSlotEnums.COORDS_NextButton;

		//sprites
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FreeSpinPlateDrawable;

		/// <summary>
		/// Each button array has four slots. Slot 0 is always loaded. Slots 1 and 2 are loaded only
		/// when HydraReelSlotGame.CONFIG_UsingMouseOvers is set, and slot 3 is left null in every
		/// case; the help page array holds four pages.
		/// </summary>
		public PhantomTexture[] pTextures_HelpPage, pTextures_PreviousButton, pTextures_NextButton, pTextures_ReturnToGameButton;
		//tiles
		public PhantomTexture pTexture_JackpotBar;
		public PhantomTexture pTexture_3TunnelBkgd;
		public PhantomTexture pTexture_Rope;
		public PhantomTexture pTexture_BarrelBackground;
		public PhantomTexture pTexture_TallyScreen; 

		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_BonusSymbolAnim;
		public PhantomTileMap pTileMap_WildSymbolAnim;
		public PhantomTileMap pTileMap_DynamiteSymbolAnim;
		public PhantomTileMap pTileMap_DynamiteExplodeAnim;
		public PhantomTileMap pTileMap_Explosion;
		public PhantomTileMap pTileMap_JackpotNugget;
		public PhantomTileMap pTileMap_JackpotNuggetAward;

		//animatingTileMaps
		public AnimatingTileMap[] pAnims_Main;	
		public AnimatingTileMap pAnim_DynamiteSymbol;		
		public AnimatingTileMap pAnim_DynamiteExplode;		
		public AnimatingTileMap pAnim_Explosion;		

		public AnimatingTileMap pAnim_JackpotNugget;		
		public AnimatingTileMap pAnim_JackpotNuggetAward;		
		

		//sounds
		public PhantomSample[] pSamples_ReelStops;
		public PhantomSample[] pSamples_BonusLanding;
		public PhantomSample pSample_BonusTriggered;
		/// <summary>
		/// Holds win1 to win15; the sixteenth registered clip, win16, becomes pSample_BigWin
		/// instead. EurekaGoldmineCelebrations, given an array through SetBangups, reads entries 0
		/// to 14 of it.
		/// </summary>
		public PhantomSample[] pSamples_Win;
		public PhantomSample pSample_BigWin;
		public PhantomSample pSample_IntroLoop;
		public PhantomSample pSample_PaychartClick;
		public PhantomSample pSample_MineRideTriggered;
		public PhantomSample pSample_MineRideTriggered2;
		public PhantomSample pSample_SelectionScreen;
		public PhantomSample pSample_MineRide;
		/// <summary>
		/// Three samples in mine order: crystal_cavern, sleepy_hollow, vulture_pass.
		/// </summary>
		public PhantomSample[] pSamples_MineEnter;
		public PhantomSample pSample_MineExplosion;
		public PhantomSample pSample_MineExplosionEnd;
		public PhantomSample pSample_MiniJackpot;
		public PhantomSample pSample_MajorJackpot;
		public PhantomSample pSample_PrizeReveal;
		public PhantomSample pSample_NuggetReveal;
		public PhantomSample pSample_TallyReveal;
		public PhantomSample pSample_Intro;
		
		//ae assets
		public AnimatingAEComposition ae_Intro;
		public AnimatingAEComposition[] ae_MineEnter;
		public AnimatingAEComposition ae_Outro;

		//particles
		public NewPhantomParticleSystem pParticle_PickATunnel;
		public NewPhantomParticleSystem pParticle_MajorJackpot;
		public NewPhantomParticleSystem pParticle_MiniJackpot;
		public NewPhantomParticleSystem pParticle_TallyFont;

		//Fonts
		public PhantomFont pFont_JackpotFont;
		public PhantomFont pFont_TallyFont;
		
		//Mathdata
		public MathLoader mathLoader_EurekaGoldmine;
		/// <summary>
		/// Registered as a text asset in InitAssetConfigs and handed to GetMathLoader in
		/// InitializeAssets, so both methods read the same name from this field.
		/// </summary>
		string mathData = "EurekaGoldmine95MathData";

		//Coord data
		public CoordLoader coords_EurekaGoldmine;
		/// <summary>
		/// Same pattern as mathData: registered as text, then passed to GetCoordLoader.
		/// </summary>
		string coordData = "EurekaGoldmineCoords";

		private const int NUMBER_OF_BARREL_BACKGROUNDS = 5;
		
		/// <summary>
		/// These sound and composition names are read by both InitAssetConfigs and
		/// InitializeAssets, so a change here changes the registered asset and the fetched asset
		/// together.
		/// </summary>
		string bonusSoundTrigger = "feature_trigger";
		string introLoopSound = "freegames_wait";
		string mineRideTriggered = "mineride_intro";
		
		string string_aeMineRideIntro = "EurekaGoldMine_Intro";
		string string_aeMineRideCC = "EurekaGoldMine_Scene2CC";
		string string_aeMineRideSH = "EurekaGoldMine_Scene2SH";
		string string_aeMineRideVP = "EurekaGoldMine_Scene2VP";
		string string_aeMineRideOutro = "EurekaGoldMineOutro";

		public EurekaGoldmineAssetMap(Atlas atlas) : base(atlas) {}

		/// <summary>
		/// The base configs are set up first. All of this game's files then go into a single
		/// AssetConfig, which is appended to assetConfigs only after every file has been added.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			base.InitAssetConfigs();
				
			AssetConfig config = new AssetConfig("EurekaGoldmine.unity3d");
			
			//Texture atlasses
			int nNumAlphaChannelAtlases = 11;
			int nNumRGBAChannelAtlases = 10;
			int i = 0;
			for(i=1; i<=nNumAlphaChannelAtlases; ++i)
			{
				config.AddFileToLoad(new JsonAssetData("Alpha"+i));
			}
			for(i=1; i<=nNumRGBAChannelAtlases; ++i)
			{
				config.AddFileToLoad(new JsonAssetData("NonAlpha"+i));
			}
			
			config.AddFileToLoad(new JsonAssetData("Fonts"));

			
			// Registers ReelStop0 to ReelStop4, each built with "reel_stop" as its second
			// argument. InitializeAssets fetches these five names into pSamples_ReelStops.
			for(i=0;i<5;++i)
			{
				config.AddFileToLoad(new AssetData("ReelStop"+i.ToString(), "reel_stop", AssetType.Audio));
			}
			// Registers win1 to win16. InitializeAssets puts win1 to win15 into pSamples_Win and
			// uses win16 as pSample_BigWin.
			for(i=1; i <= 16; ++i)
			{
				config.AddFileToLoad(new AssetData("win"+i.ToString(), AssetType.Audio));
			}
			
			
			config.AddFileToLoad(new AssetData("ServiceButton_Click", AssetType.Audio));
			// reel_stop_1 to reel_stop_3 are fetched into pSamples_BonusLanding, indices 0 to 2.
			for(i=1; i<=3; ++i)
			{
				config.AddFileToLoad(new AssetData("reel_stop_"+i.ToString(), AssetType.Audio));
			}

			config.AddFileToLoad(new AssetData(bonusSoundTrigger, AssetType.Audio));

			config.AddFileToLoad(new AssetData(introLoopSound, AssetType.Audio));
			config.AddFileToLoad(new AssetData(mineRideTriggered, AssetType.Audio));
			config.AddFileToLoad(new AssetData("mineride_trigger", AssetType.Audio));
			config.AddFileToLoad(new AssetData("selectionScreen", AssetType.Audio));
			config.AddFileToLoad(new AssetData("mine_ride", AssetType.Audio));
			config.AddFileToLoad(new AssetData("crystal_cavern", AssetType.Audio));
			config.AddFileToLoad(new AssetData("sleepy_hollow", AssetType.Audio));
			config.AddFileToLoad(new AssetData("vulture_pass", AssetType.Audio));

			config.AddFileToLoad(new AssetData("explosion", AssetType.Audio));

			config.AddFileToLoad(new AssetData("Mini Jackpot", AssetType.Audio));
			config.AddFileToLoad(new AssetData("Major Jackpot", AssetType.Audio));

			config.AddFileToLoad(new AssetData("prizeReveal", AssetType.Audio));
			config.AddFileToLoad(new AssetData("nuggetReveal", AssetType.Audio));
			config.AddFileToLoad(new AssetData("finalReveal", AssetType.Audio));

			config.AddFileToLoad(new AssetData("Total Prize Tune", AssetType.Audio));
			config.AddFileToLoad(new AssetData("explosion_end", AssetType.Audio));

			
			//ae assets
			config.AddFileToLoad(new WrappedAssetData(string_aeMineRideIntro, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData(string_aeMineRideCC, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData(string_aeMineRideSH, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData(string_aeMineRideVP, typeof(AnimatingAEComposition), viewWidth, viewHeight));
			config.AddFileToLoad(new WrappedAssetData(string_aeMineRideOutro, typeof(AnimatingAEComposition), viewWidth, viewHeight));

			//particles
			config.AddFileToLoad(new WrappedAssetData("PickATunnel", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("MajorJackpot", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("MiniJackpot", typeof(NewPhantomParticleSystem)));
			config.AddFileToLoad(new WrappedAssetData("TallySparkles", typeof(NewPhantomParticleSystem)));

			//math file
			config.AddFileToLoad(new AssetData(mathData, AssetType.Text)); 

			//coord file			
			config.AddFileToLoad(new AssetData(coordData, AssetType.Text)); 
			
			assetConfigs.Add(config);
		}

		/// <summary>
		/// Resolves the names registered in InitAssetConfigs into the public fields.
		/// </summary>
		protected override void InitializeAssets()
		{
			int i = 0;
			
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Reelplate");
			pTexture_FreeSpinPlateDrawable = GetPhantomTextureFromJSON("ReelplateFS");
			
			pTextures_HelpPage = new PhantomTexture[4] { GetPhantomTextureFromJSON("HelpScreen_01"),
														 GetPhantomTextureFromJSON("HelpScreen_02"), 
														 GetPhantomTextureFromJSON("HelpScreen_03"), 
														 GetPhantomTextureFromJSON("HelpScreen_04") };
			
			pTextures_PreviousButton = new PhantomTexture[4] { GetPhantomTextureFromJSON("PreviousButton_01"),
															   null,
															   null,
															   null};
			// Hover and pressed frames are fetched only with mouseovers enabled; otherwise slots 1
			// and 2 keep the null they were created with.
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTextures_PreviousButton[1] = GetPhantomTextureFromJSON("PreviousButton_02");
				pTextures_PreviousButton[2] = GetPhantomTextureFromJSON("PreviousButton_03");
			}
			
			pTextures_ReturnToGameButton = new PhantomTexture[4] { GetPhantomTextureFromJSON("ReturnButton_01"),
																   null,
																   null,
																   null};
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTextures_ReturnToGameButton[1] = GetPhantomTextureFromJSON("ReturnButton_02");
				pTextures_ReturnToGameButton[2] = GetPhantomTextureFromJSON("ReturnButton_03");
			}
			
			pTextures_NextButton = new PhantomTexture[4] { GetPhantomTextureFromJSON("NextButton_01"),
														   null,
														   null,
														   null};
			if(HydraReelSlotGame.CONFIG_UsingMouseOvers)
			{
				pTextures_NextButton[1] = GetPhantomTextureFromJSON("NextButton_02");
				pTextures_NextButton[2] = GetPhantomTextureFromJSON("NextButton_03");
			}
			
			pTexture_JackpotBar = GetPhantomTextureFromJSON("JackpotBar");
			pTexture_3TunnelBkgd = GetPhantomTextureFromJSON("Scene1_BKG");
			pTexture_Rope = GetPhantomTextureFromJSON("FeatureFrame");
			pTexture_TallyScreen = GetPhantomTextureFromJSON("Tally");
			pTexture_BarrelBackground = GetPhantomTextureFromJSON("Barrels");
			//Fonts
			pFont_JackpotFont = GetPhantomFont("Fonts", "JackpotFont_");
			pFont_TallyFont = GetPhantomFont("Fonts", "GoldFont_");

			//sprites
			
			//main game 
			string[] mainSymbolNames = new string[] {	"NuggetSymbol",
														"ProspectorSymbol", 
														"MuleSymbol",
														"CartSymbol",
														"LanternSymbol",
														"ShovelSymbol",
														"AceSymbol",
														"KingSymbol",
														"QueenSymbol",
														"JackSymbol",
														"TenSymbol",
														"EntranceSymbol",
														"DynamiteSymbol"};
			
			pTileMap_MainStaticSymbols = GetPhantomTileMap(mainSymbolNames);				

			// Frame names are padded to two digits: i = 0 gives "Entrance_01", i = 8 gives
			// "Entrance_09", i = 9 gives "Entrance_10", and i = 29 gives "Entrance_30". The loops
			// below use the same pattern with their own prefix and count.
			string[] bonusSymbolNamesAnim = new string[30];
			i = 0;
			for (i = 0; i < bonusSymbolNamesAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					bonusSymbolNamesAnim[i] = "Entrance_0"+(i+1);
				}
				else
				{
					bonusSymbolNamesAnim[i] = "Entrance_"+(i+1);
				}
			}
			pTileMap_BonusSymbolAnim = GetPhantomTileMap(bonusSymbolNamesAnim);


			string[] wildSymbolNamesAnim = new string[30];
			i = 0;
			for (i = 0; i < wildSymbolNamesAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					wildSymbolNamesAnim[i] = "Nugget_0"+(i+1);
				}
				else
				{
					wildSymbolNamesAnim[i] = "Nugget_"+(i+1);
				}
			}
			pTileMap_WildSymbolAnim = GetPhantomTileMap(wildSymbolNamesAnim);


			string[] dynamiteSymNameAnim = new string[30];
			i = 0;
			for (i = 0; i < dynamiteSymNameAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					dynamiteSymNameAnim[i] = "Dynamite_0"+(i+1);
				}
				else
				{
					dynamiteSymNameAnim[i] = "Dynamite_"+(i+1);
				}
			}
			pTileMap_DynamiteSymbolAnim = GetPhantomTileMap(dynamiteSymNameAnim);
			// The animated maps pass the same tile map twice, followed by 0, 0 and the last frame
			// index GetNumFrames() - 1, at 16f. With the 30 dynamite names that last index is 29.
			pAnim_DynamiteSymbol = new AnimatingTileMap(pTileMap_DynamiteSymbolAnim, pTileMap_DynamiteSymbolAnim, 
				0,0,pTileMap_DynamiteSymbolAnim.GetNumFrames()-1, 
				16f);			

			// The dynamite explosion uses 36 frames, the explosion 40, the nugget appearance 15
			// and the nugget award 30. Each array is sized to its own frame count.
			string[] dynamiteExplodeAnim = new string[36];
			i = 0;
			for (i = 0; i < dynamiteExplodeAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					dynamiteExplodeAnim[i] = "DynamiteExplode_0"+(i+1);
				}
				else
				{
					dynamiteExplodeAnim[i] = "DynamiteExplode_"+(i+1);
				}
			}
			pTileMap_DynamiteExplodeAnim = GetPhantomTileMap(dynamiteExplodeAnim);
			pAnim_DynamiteExplode = new AnimatingTileMap(pTileMap_DynamiteExplodeAnim, pTileMap_DynamiteExplodeAnim, 
				0,0,pTileMap_DynamiteExplodeAnim.GetNumFrames()-1, 
				16f);			

			string[] explosionNamesAnim = new string[40];
			i = 0;
			for (i = 0; i < explosionNamesAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					explosionNamesAnim[i] = "Explosion_0"+(i+1);
				}
				else
				{
					explosionNamesAnim[i] = "Explosion_"+(i+1);
				}
			}

			string[] nuggetNamesAnim = new string[15];
			i = 0;
			for (i = 0; i < nuggetNamesAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					nuggetNamesAnim[i] = "NuggetAppear_0"+(i+1);
				}
				else
				{
					nuggetNamesAnim[i] = "NuggetAppear_"+(i+1);
				}
			}

			string[] nuggetAwardAnim = new string[30];
			i = 0;
			for (i = 0; i < nuggetAwardAnim.Length; i++) 
			{
				if(i+1 < 10)
				{
					nuggetAwardAnim[i] = "NuggetAward_0"+(i+1);
				}
				else
				{
					nuggetAwardAnim[i] = "NuggetAward_"+(i+1);
				}
			}

			pTileMap_Explosion = GetPhantomTileMap(explosionNamesAnim);
			pAnim_Explosion = new AnimatingTileMap(pTileMap_Explosion, pTileMap_Explosion, 
				0,0,pTileMap_Explosion.GetNumFrames()-1,
				16f);

			pTileMap_JackpotNugget = GetPhantomTileMap(nuggetNamesAnim);
			pAnim_JackpotNugget = new AnimatingTileMap(pTileMap_JackpotNugget, pTileMap_JackpotNugget, 
				0,0,pTileMap_JackpotNugget.GetNumFrames()-1,
				16f);
			pTileMap_JackpotNuggetAward = GetPhantomTileMap(nuggetAwardAnim);
			pAnim_JackpotNuggetAward = new AnimatingTileMap(pTileMap_JackpotNuggetAward, pTileMap_JackpotNuggetAward, 
				0,0,pTileMap_JackpotNuggetAward.GetNumFrames()-1,
				16f);


			// Pay symbols Prospector to Ten are static: their third argument picks their frame in
			// pTileMap_MainStaticSymbols and no animated map is given. Nugget shows static frame 0
			// ("NuggetSymbol") and animates with the wild map. Entrance draws both states from the
			// bonus map.
			pAnims_Main = new AnimatingTileMap[13];

			pAnims_Main[(int)EurekaGoldmineTile.Prospector] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Mule] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Cart] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Lantern] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Shovel] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Ace] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.King] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Queen] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Jack] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			pAnims_Main[(int)EurekaGoldmineTile.Ten] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
			
			pAnims_Main[(int)EurekaGoldmineTile.Nugget] = new AnimatingTileMap(pTileMap_MainStaticSymbols, pTileMap_WildSymbolAnim, 
				0,0,pTileMap_WildSymbolAnim.GetNumFrames()-1, 
				16f);
			pAnims_Main[(int)EurekaGoldmineTile.Entrance] = new AnimatingTileMap(pTileMap_BonusSymbolAnim, pTileMap_BonusSymbolAnim, 
				0,0,pTileMap_BonusSymbolAnim.GetNumFrames()-1, 
				16f);
			// The same AnimatingTileMap instance is stored as pAnim_DynamiteSymbol and in this
			// slot, so both references share one object.
			pAnims_Main[(int)EurekaGoldmineTile.DynamiteSymbol] = pAnim_DynamiteSymbol;

			//sounds
			pSamples_ReelStops = new PhantomSample[5];
			for(i=0; i<pSamples_ReelStops.Length; ++i)
			{
				pSamples_ReelStops[i] = GetPhantomSample("ReelStop"+i.ToString(),true);
			}
			// The loop runs 1 to 15 and writes slot i - 1, so win1 lands in slot 0 and win15 in
			// slot 14.
			pSamples_Win = new PhantomSample[15];
			for(i=1; i <= 15; ++i)
			{
				pSamples_Win[i-1] = GetPhantomSample("win"+i.ToString(),true); 
			}
			
			pSamples_BonusLanding = new PhantomSample[3];
			for(i=1; i <= 3; ++i)
			{
				pSamples_BonusLanding[i-1] = GetPhantomSample("reel_stop_"+i.ToString(),true);
			}
			pSample_BonusTriggered = GetPhantomSample(bonusSoundTrigger,true);
			pSample_IntroLoop = GetPhantomSample(introLoopSound,true);
			pSample_BigWin = GetPhantomSample("win16",true);
			pSample_PaychartClick = GetPhantomSample("ServiceButton_Click", true);
			pSample_MineRideTriggered = GetPhantomSample(mineRideTriggered, true);
			pSample_MineRideTriggered2 = GetPhantomSample("mineride_trigger", true);
			pSample_SelectionScreen = GetPhantomSample("selectionScreen", true);
			pSample_MineRide = GetPhantomSample("mine_ride", true);
			pSample_MineExplosion = GetPhantomSample("explosion", true);
			pSample_MiniJackpot = GetPhantomSample("Mini Jackpot", true);
			pSample_MajorJackpot = GetPhantomSample("Major Jackpot", true);
			pSample_PrizeReveal = GetPhantomSample("prizeReveal", true);
			pSample_NuggetReveal = GetPhantomSample("nuggetReveal", true);
			pSample_TallyReveal = GetPhantomSample("finalReveal", true);
			pSample_Intro = GetPhantomSample("Total Prize Tune", true);

			pSample_MineExplosionEnd = GetPhantomSample("explosion_end", true);

			pSamples_MineEnter = new PhantomSample[3];
			pSamples_MineEnter[0] = GetPhantomSample("crystal_cavern", true);
			pSamples_MineEnter[1] = GetPhantomSample("sleepy_hollow", true);
			pSamples_MineEnter[2] = GetPhantomSample("vulture_pass", true);

			//AE assets
			ae_MineEnter = new AnimatingAEComposition[3];
			ae_Intro = GetAeComposition(string_aeMineRideIntro);
			ae_MineEnter[0] = GetAeComposition(string_aeMineRideCC);
			ae_MineEnter[1] = GetAeComposition(string_aeMineRideSH);
			ae_MineEnter[2] = GetAeComposition(string_aeMineRideVP);
			ae_Outro = GetAeComposition(string_aeMineRideOutro);

			//particles
			pParticle_PickATunnel = GetNewParticleSystem("PickATunnel");
			pParticle_MajorJackpot = GetNewParticleSystem("MajorJackpot");
			pParticle_MiniJackpot = GetNewParticleSystem("MiniJackpot");
			pParticle_TallyFont = GetNewParticleSystem("TallySparkles");

			//initialize math
			mathLoader_EurekaGoldmine = GetMathLoader(mathData);

			//initialize coordinates
			coords_EurekaGoldmine = GetCoordLoader(coordData);
		}


	}

	/// <summary>
	/// The main symbols by their tile index (EurekaGoldmineSlotEnums' SYMBOL_ IDs): the nugget
	/// wild, the ten pay symbols, the mine entrance bonus and the dynamite.
	/// </summary>
	public enum EurekaGoldmineTile
	{
		Nugget = EurekaGoldmineSlotEnums.SYMBOL_WILD,
		Prospector = EurekaGoldmineSlotEnums.SYMBOL_A,
		Mule = EurekaGoldmineSlotEnums.SYMBOL_B,
		Cart = EurekaGoldmineSlotEnums.SYMBOL_C,
		Lantern = EurekaGoldmineSlotEnums.SYMBOL_D,
		Shovel = EurekaGoldmineSlotEnums.SYMBOL_E,
		Ace = EurekaGoldmineSlotEnums.SYMBOL_F,
		King = EurekaGoldmineSlotEnums.SYMBOL_G,
		Queen = EurekaGoldmineSlotEnums.SYMBOL_H,
		Jack = EurekaGoldmineSlotEnums.SYMBOL_I,
		Ten = EurekaGoldmineSlotEnums.SYMBOL_J,
		Entrance = EurekaGoldmineSlotEnums.SYMBOL_BONUS,
		DynamiteSymbol = EurekaGoldmineSlotEnums.SYMBOL_DYNAMITE
	}
}
