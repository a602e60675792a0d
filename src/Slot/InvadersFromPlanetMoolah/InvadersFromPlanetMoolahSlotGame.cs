using UnityEngine;
using System;


using System.IO;
using System.Xml.Serialization;


namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah
{
	public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// This is static, so it is shared by every instance and outlives this component. OnDestroy
		/// resets it for that reason.
		/// </summary>
		public static bool usingJPSCFormat = false;
		public static bool JPSCFormatMobileHD = false;
		
		// CHAPI-224 testing text placement
		private float TallyMeterTileYOffset = 0f;

		//************************************************************************
		// planet_moolah sub_state defintions
		//************************************************************************
		public const int 	PLANET_MOOLAH_INITIAL_STATE             = ((int)(FiveReelSlotGame.SLOT_SUB_STATES.SLOT_SUB_STATE_INITIALIZED)) + 0;
		
		/// <summary>
		/// This holds one of the sub-state values built from PLANET_MOOLAH_INITIAL_STATE.
		/// </summary>
		protected int m_eSubGameState;
		protected bool bCollapsedSymbols;
		protected bool bDoingCollapseSymbolSwitch;
		protected int iConsecutiveCollapse;

		/// <summary>
		/// Versions of the game's three asset bundles, passed to PhantomAssetBundle.Init with their
		/// names by InitAssetBundles.
		/// </summary>
		protected static int InvadersFromPlanetMoolahBundleVersion1 = 1;
		protected static int InvadersFromPlanetMoolahBundleVersion2 = 1;
		protected static int InvadersFromPlanetMoolahBundleVersion3 = 1;

		/// <summary>
		/// Unique ids of the game's bonus tasks: the intro before the free spins, the pre-pay win
		/// (the cows) and the cascade (post-pay) rounds, and the outro of a cascade chain that ends
		/// without free spins. The free spins themselves are id 1.
		/// </summary>
		protected enum BonusIDs
		{
			INTRO_BONUS = 0,
			PLANET_MOOLAH_BONUS_1 = 2,
			PLANET_MOOLAH_BONUS_2 = 3,
			OUTRO_BONUS = 4
		}

		/// <summary>
		/// The counter loop and small-pay sound picked for the last spin, so the next spin picks
		/// another one.
		/// </summary>
		protected int m_iLastCounterLoopPlayedIndex;
		protected int m_iLastSmallPayPlayedIndex;

		/// <summary>
		/// Tile of the cascade symbol tile map (AloneSymbols) that shows each symbol, indexed by
		/// symbol: the same mapping the cascade refill uses for the symbols it takes off the strip.
		/// </summary>
		protected static readonly int[] CASCADE_TILE_FOR_SYMBOL =
		{
			21, 25, 19, 17, 24, 20, 18, 27, 16, 23, 22, 26, 28, 30, 31, 29,
			5, 9, 3, 1, 8, 4, 2, 11, 0, 7, 6, 10, 12, 13, 14, 15
		};

		/// <summary>
		/// The cascade tile that shows the symbol on reel row row (1 to 3 are the visible rows).
		/// </summary>
		protected int GetCascadeSymbolTile(int reel, int row)
		{
			int symbol = GetSymbolImageIndex(reel, row);
			return (symbol >= 0 && symbol < CASCADE_TILE_FOR_SYMBOL.Length) ? CASCADE_TILE_FOR_SYMBOL[symbol] : 0;
		}

		/// <summary>
		/// The symbol the cascade sprite [reel, slot] shows, read back from its tile, so the
		/// collapsed layout can be written into the reels.
		/// </summary>
		protected int GetCascadeSymbol(int reel, int slot)
		{
			int tile = m_pCascadeSymbolSprite[reel, slot].GetCurrentTile();
			int symbol = Array.IndexOf(CASCADE_TILE_FOR_SYMBOL, tile);
			return (symbol >= 0) ? symbol : 0;
		}

		//************************************************************************
		// TORVOVAN_PlanetMoolah symbol defintions
		//************************************************************************
		public const int PLANET_MOOLAH_SYMBOL_JACKPOT		= 0;
		public const int PLANET_MOOLAH_SYMBOL_OLDMAN		= 1;
		public const int PLANET_MOOLAH_SYMBOL_GAL			= 2;
		public const int PLANET_MOOLAH_SYMBOL_DOG			= 3;
		public const int PLANET_MOOLAH_SYMBOL_OLDLADY 		= 4;
		public const int PLANET_MOOLAH_SYMBOL_GUY 			= 5;
		public const int PLANET_MOOLAH_SYMBOL_FARM			= 6;
		public const int PLANET_MOOLAH_SYMBOL_TRAILER		= 7;
		public const int PLANET_MOOLAH_SYMBOL_CHICKEN		= 8;
		public const int PLANET_MOOLAH_SYMBOL_MILK			= 9;
		public const int PLANET_MOOLAH_SYMBOL_MAILBOX		= 10;
		public const int PLANET_MOOLAH_SYMBOL_SHACK			= 11;
		public const int PLANET_MOOLAH_SYMBOL_TRUCK			= 12;
		public const int PLANET_MOOLAH_SYMBOL_WILD_A		= 13;
		public const int PLANET_MOOLAH_SYMBOL_WILD_B		= 14;
		public const int PLANET_MOOLAH_SYMBOL_WILD_C		= 15;
		public const int BASE_SYMBOL_COUNT					= 16;
		
		//************************************************************************
		// TORVOVAN_PlanetMoolah Free Spin symbol defintions
		//************************************************************************
		public const int PLANET_MOOLAH_SYMBOL_FS_JACKPOT	= 16;
		public const int PLANET_MOOLAH_SYMBOL_FS_OLDMAN		= 17;
		public const int PLANET_MOOLAH_SYMBOL_FS_GAL		= 18;
		public const int PLANET_MOOLAH_SYMBOL_FS_DOG		= 19;
		public const int PLANET_MOOLAH_SYMBOL_FS_OLDLADY 	= 20;
		public const int PLANET_MOOLAH_SYMBOL_FS_GUY 		= 21;
		public const int PLANET_MOOLAH_SYMBOL_FS_FARM		= 22;
		public const int PLANET_MOOLAH_SYMBOL_FS_TRAILER	= 23;
		public const int PLANET_MOOLAH_SYMBOL_FS_CHICKEN	= 24;
		public const int PLANET_MOOLAH_SYMBOL_FS_MILK		= 25;
		public const int PLANET_MOOLAH_SYMBOL_FS_MAILBOX	= 26;
		public const int PLANET_MOOLAH_SYMBOL_FS_SHACK		= 27;
		public const int PLANET_MOOLAH_SYMBOL_FS_TRUCK		= 28;
		public const int PLANET_MOOLAH_SYMBOL_FS_WILD_A		= 29;
		public const int PLANET_MOOLAH_SYMBOL_FS_WILD_B		= 30;
		public const int PLANET_MOOLAH_SYMBOL_FS_WILD_C		= 31;
		public const int FREESPIN_SYMBOL_COUNT				= 16;
		
		/// <summary>
		/// 16 base plus 16 free-spin symbols gives 32 ids, 0 to 31. Every table indexed by symbol
		/// id must hold at least this many entries.
		/// </summary>
		public const int PLANET_MOOLAH_SYMBOL_COUNT			= ((int)(BASE_SYMBOL_COUNT + FREESPIN_SYMBOL_COUNT));
		
		public const int PLANET_MOOLAH_NUMBER_OF_COUNTER_LOOPS 	= 3;
		public const int PLANET_MOOLAH_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		public const int PLANET_MOOLAH_NUMBER_OF_BONUS_TRIGGERS 	= 3;
		
		/// <summary>
		/// These are the free-spin bonus step values, from 0 to 4.
		/// </summary>
		public const int PLANET_MOOLAH_BONUS_INIT_FREE_SPINS              = 0;
		public const int PLANET_MOOLAH_BONUS_DO_FREE_SPINS                = 1;
		public const int PLANET_MOOLAH_BONUS_SETUP_CASCADE                = 2;
		public const int PLANET_MOOLAH_BONUS_REMOVE_SYMBOLS               = 3;
		public const int PLANET_MOOLAH_BONUS_FREE_SPIN_RETRIGGER          = 4;
		
		//************************************************************************
		// Planet Moolah texture info
		//************************************************************************
		protected PhantomTexture pDenom1_Texture;
		protected PhantomTexture pDenom10_Texture;
		protected PhantomTexture pDenom100_Texture;
		protected PhantomTexture pDenom1000_Texture;
		protected PhantomTexture pDenom2_Texture;
		protected PhantomTexture pDenom25_Texture;
		protected PhantomTexture pDenom5_Texture;
		protected PhantomTexture pDenom50_Texture;
		protected PhantomTexture pDenom500_Texture;
		protected PhantomTexture pDenom10Cents_Texture;
		protected PhantomTexture pDenom1Cent_Texture;
		protected PhantomTexture pDenom20Cents_Texture;
		protected PhantomTexture pDenom25Cents_Texture;
		protected PhantomTexture pDenom2Cents_Texture;
		protected PhantomTexture pDenom3Cents_Texture;
		protected PhantomTexture pDenom50Cents_Texture;
		protected PhantomTexture pDenom5Cents_Texture;
		
		//************************************************************************
		// Tilemaps
		//************************************************************************
		//Backup/Freespin/all together
		protected PhantomTileMap m_pStaticSymbolTilemap;
		protected PhantomTileMap m_pWildSymbolTilemap;
		protected PhantomTileMap m_pJackpotSymbolTilemap;
		protected PhantomTileMap m_pCowsUpSymbolTilemap;
		protected PhantomTileMap m_pDogAndGalUpUpSymbolTilemap;
		protected PhantomTileMap m_pGuyUpSymbolTilemap;
		protected PhantomTileMap m_pOldLadyUpSymbolTilemap;
		protected PhantomTileMap m_pOldManUpSymbolTilemap;
		
		protected PhantomTexture m_pReelFrameTexture;
		protected PhantomTexture m_pFreeSpinReelFrameTexture;
		
		/// <summary>
		/// Sprite grids are sized [reel, row] for 5 reels by 3 rows. m_pBeamSprite uses 4 entries
		/// per reel for its beam parts.
		/// </summary>
		protected PhantomSprite[,] m_pCowsUpSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pDogAndGalUpSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pGuyUpSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pOldLadyUpSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pOldManUpSprite = new PhantomSprite[5, 3];
		
		/// <summary>
		/// Each button holds 4 textures.
		/// </summary>
		protected PhantomTexture[] m_pHelpPageButtonTexture = new PhantomTexture[4];
		protected PhantomTexture[] m_pMaxBetButtonTexture = new PhantomTexture[4];
		
		// Reel Frame Anim
		protected PhantomTileMap tileMapUnLitMeter;
		protected PhantomTileMap tileMapLitMeter;
		
		//************************************************************************
		// Planet Moolah Tally Meter Info
		//************************************************************************
		// CHAPI-224 base tally position and font scale
		private float BaseTallyMeterInitialX = 0.40429688f;
		private float BaseTallyMeterInitialY = 0.7652778f;
		private float FSTallyMeterInitialX = 0.49804688f;
		private float FSTallyMeterInitialY = 0.7652778f;
		/// <summary>
		/// This is the horizontal step between tally meter digits, kept the same for the cash
		/// display.
		/// </summary>
		private float TallyMeterTileXOffset = 0.0265625f;				// For CHAPI-125 , cash spacing should remain the same
		protected PhantomTallyMeter triggerBonusTallyMeter;

		//************************************************************************
		// Planet Moolah Logo Texture Info
		//************************************************************************
		protected PhantomTexture m_pLogoTextBannerTexture;
		protected PhantomTexture m_pGameLogoTexture;
		protected PhantomTexture m_pReelPlateCreditMeterTexture;
		protected PhantomTexture m_pReelPlateBetMeterTexture;
		protected PhantomTexture m_pReelPlateWinMeterTexture;
		protected PhantomTexture m_pReelPlateFSCreditMeterTexture;
		protected PhantomTexture m_pReelPlateFSBetMeterTexture;
		protected PhantomTexture m_pReelPlateFSWinMeterTexture;
		
		//************************************************************************
		// Animating Symbols Texture Info
		//************************************************************************
		
		// Static Sprites
		protected PhantomSprite[,] m_pCascadeSymbolSprite = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pCowAnimationSprites = new PhantomSprite[5, 3];
		protected PhantomSprite[,] m_pJackpotAnimationSprites = new PhantomSprite[5, 3];
		
		// CowShipRespin
		protected AnimatingTileMap[] m_pCowShipAnimTilemap = new AnimatingTileMap[5];
		protected PhantomSprite[] m_pCowShipSprite = new PhantomSprite[5];
		// Green Laser
		protected PhantomTileMap[] m_pGreenLaserTilemap = new PhantomTileMap[3];
		protected PhantomSprite[] m_pGreenLaserSprite = new PhantomSprite[3];
		// Purple Laser
		protected PhantomTileMap[] m_pPurpleLaserTilemap = new PhantomTileMap[3];
		protected PhantomSprite[] m_pPurpleLaserSprite = new PhantomSprite[3];
		// Yellow Laser
		protected PhantomTileMap[] m_pYellowLaserTilemap = new PhantomTileMap[3];
		protected PhantomSprite[] m_pYellowLaserSprite = new PhantomSprite[3];
		// Red Laser
		protected PhantomTileMap[] m_pRedLaserTilemap = new PhantomTileMap[3];
		protected PhantomSprite[] m_pRedLaserSprite = new PhantomSprite[3];
		// Blue Laser
		protected PhantomTileMap[] m_pBlueLaserTilemap = new PhantomTileMap[3];
		protected PhantomSprite[] m_pBlueLaserSprite = new PhantomSprite[3];
		// COW ANIM
		protected PhantomSprite[] m_pAlienCowSprite = new PhantomSprite[5];
		// BONUS BITS
		protected PhantomTexture[] m_pBonusMeterTilesTexture = new PhantomTexture[8];
		protected PhantomSprite[] m_pBonusMeterTilesSprite = new PhantomSprite[8];
		protected PhantomTileMap m_pLaserBlastTilemap;
		protected PhantomSprite[,] m_pLaserBlastSprite = new PhantomSprite[5, 3];
		protected PhantomTileMap m_pBeamGlowTilemap;
		protected PhantomTileMap m_pBeamTopTilemap;
		protected PhantomTileMap m_pBeamMediumTilemap;
		protected PhantomTileMap m_pBeamBottomTilemap;
		protected PhantomSprite[,] m_pBeamSprite = new PhantomSprite[5, 4];

		//Transition button
		protected PhantomTileMap m_pTransitionButtonTilemap;
		protected PhantomSprite m_pTransitionButtonSprite;
		
		//Black cover for reels.
		protected PhantomTexture m_pReelDarkenTexture;
		protected PhantomSprite m_pReelDarkenSprite;
		protected PhantomTexture m_pSymbolDarkenTexture;
		protected PhantomSprite m_pSymbolDarkenSprite;

		//Free Spins Paylines Remaining
		protected PhantomTileMap m_pFreeSpinPlaysRemainTilemap;
		protected PhantomSprite m_pFreeSpinPlaysRemainSprite;
		
		//beamer globals
		protected PhantomTileMap MoolahBigWinTileMap;
		protected PhantomTileMap MoolahBigWinCashTileMap;
		protected PhantomSprite MoolahBigWinSprite;
		protected PhantomSprite MoolahBigWinCashSprite;
		
		protected bool planetMoolahAssetsLoaded;
		protected int planetMoolahAssetsLoadedBytes;
		protected int planetMoolahAssetsTotalBytes;
		
		//************************************************************************
		// Planet Moolah Sample Info
		//************************************************************************
		protected PhantomSample[] norvaTixSounds = new PhantomSample[5];
		protected PhantomSample m_pBackgroundSounds;
		protected PhantomSample m_pBackgroundHump;
		
		protected PhantomSample m_pNewBangupLoop;
		protected PhantomSample m_pBonusBangupLoop;
		protected PhantomSample m_pNewBangupStinger;
		protected PhantomSample m_pBonusBangupStinger;
		protected PhantomSample m_pFSTheme;
		protected PhantomSample m_pFSIntro;
		
		//for Free Spins
		protected PhantomSample m_pBonusTimpLoop;
		protected PhantomSample m_pBonusLaser1;
		protected PhantomSample m_pBonusLaser2;
		protected PhantomSample m_pBonusLaser3;
		protected PhantomSample m_pBonusLaser4;
		protected PhantomSample m_pBonusLaser5;
		protected PhantomSample m_pBonusLaser6;
		protected PhantomSample m_pBonusLaser7;
		protected PhantomSample m_pBonusLaser8;
		protected PhantomSample m_pBonusLaser9;
		protected PhantomSample m_pBonusLaser10;
		protected PhantomSample m_pTransSymDis;		//Plays when symbols are destoryed on streamers on transition to bonus
		protected PhantomSample m_pTransLaser;		//Plays when streamers are thrown on transition to bonus
		protected PhantomSample m_pTransLaser2;		//plays when the laser charges and the streamers begin to move.
		//bonus respins
		protected PhantomSample m_pBonusCow1;
		protected PhantomSample m_pBonusCow2;
		protected PhantomSample m_pBonusCow3;
		
		protected PhantomSample m_pBonusCowConf1;
		protected PhantomSample m_pBonusCowConf2;
		protected PhantomSample m_pBonusCowConf3;
		protected PhantomSample m_pBonusCowConf4;
		
		protected PhantomSample m_pBonusCowDeep1;
		protected PhantomSample m_pBonusCowDeep2;
		
		protected PhantomSample m_pBonusCowNasal1;
		protected PhantomSample m_pBonusCowNasal2;
		protected PhantomSample m_pBonusCowNasal3;
		protected PhantomSample m_pBonusCowNasal4;
		protected PhantomSample m_pBonusCowNasal5;
		protected PhantomSample m_pBonusCowNasal6;
		
		protected PhantomSample m_pBonusCowQuestion1;
		protected PhantomSample m_pBonusCowQuestion2;
		protected PhantomSample m_pBonusCowQuestion3;
		
		protected PhantomSample m_pBonusCowSmarmy1;
		protected PhantomSample m_pBonusCowSmarmy2;
		protected PhantomSample m_pBonusCowSmarmy3;
		protected PhantomSample m_pBonusCowSmarmy4;
		protected PhantomSample m_pBonusCowSmarmy5;
		
		//for bonus trigger;
		protected PhantomSample m_pInvadersButton2;
		protected PhantomSample m_pAnnouncer;
		protected PhantomSample m_pAnnouncer2;
		protected PhantomSample m_pAnnouncer3;
		protected PhantomSample m_pIPM3rdTrigHit;
		protected PhantomSample m_pIPM3rdTrigRamp;
		protected PhantomSample m_pIPM4thTrigHit;
		protected PhantomSample m_pIPM4thTrigSiren;
		
		//************************************************************************
		// Font Info
		//************************************************************************
		protected PhantomFont m_pMeterFontScaledHORZ;
		protected PhantomFont m_pPlaysLeftFontSCALED;
		//bright yellow trigger text
		protected PhantomFont m_pBonusTriggerFont;
		protected PhantomSprite m_pBonusTriggerFontSprite;
		//dark yellow win_text
		protected PhantomFont m_pBonusCreditsWonFont;
		protected PhantomSprite m_pBonusCreditsWonFontSprite;
		
		
		//Plays Left in Free Spins Text
		protected PhantomSprite m_pPlaysLeftTextSprite;
		protected PhantomFont m_pPlanetMoolahMessageFont;
		protected PhantomFont m_pPlanetMoolahMeterFont;
		protected PhantomFont m_pBigWinFont;
		protected PhantomSprite messageTextSprite;
		
		protected PhantomJSONData JsonData;
		
		// The Help screens

		protected UnityEngine.Texture2D HelpScreenBkg; // Not a Help Screen but a continuation of one
		protected UnityEngine.Texture2D HelpScreen1;
		protected UnityEngine.Texture2D HelpScreen2;
		protected UnityEngine.Texture2D HelpScreen3;
		protected UnityEngine.Texture2D HelpScreen4;
		protected UnityEngine.Texture2D HelpScreen5;

		protected UnityEngine.Texture2D BIG_WIN_NUMBS;   
		protected UnityEngine.Texture2D Invaders_Thinner_Font;       
		protected UnityEngine.Texture2D Message_Font;
		protected UnityEngine.Texture2D Meter_font;
		protected UnityEngine.Texture2D Meter_font_scaled;
		protected UnityEngine.Texture2D Meter_font_scaled_HORZ;
		protected UnityEngine.Texture2D PLAYS_LEFT_NUMBS;
		protected UnityEngine.Texture2D TEXT_TALLY_NUMBS;
		protected UnityEngine.Texture2D TEXT_TRANS_NUMBS;
		
		private PhantomAssetBundle bundle1;
		private PhantomAssetBundle bundle2;
		private PhantomAssetBundle bundle3;
		
		// Alien Cow Ship
		protected PhantomTileMap m_pCowShipTilemap;
		protected PhantomTileMap m_pAlienCowTilemap;
		
		//************************************************************************
		// Symbol Animation Constants
		//************************************************************************
		// CHAPI-115/CHAPI-9 bonus pays
		private int[] surpriseBonusFrequencyUsingNumPaylines = new int[]{ 0, 93, 1127, 160, 463, 586, 1224, 415, 1299, 443, 727, 401, 725, 471, 721, 506, 550, 433, 521, 510, 579, 746, 1113, 2337, 2737, 2307, 15144, 4717, 9372, 2024, 992};
		
		public InvadersFromPlanetMoolahSlotGame()
		{
		}
		
		public override void Awake()
		{
			// The slot type must be set before base.Awake runs, since the base class is handed the
			// 5x3 cascade type.
			m_eSlotType = SlotTypes.TORVOVAN_UNITY_5X3_CASCADE;
			
			base.Awake();
		}
		
		public override void Start()
		{
			base.Start();
		}
		
		//************************************************************************
		//
		//  Method:     Init
		//
		//	Description:	Initialization of game/slot data
		//
		//	Inputs:		None
		//
		//************************************************************************
		
		public override void Init()
		{
			
			// Base setup comes first so the payline, pay and reel setups below work on initialized
			// base data.
			base.Init();
			
			InitPaylineRenderer();
			// Pays come before the reels, and the reel odds come before the saved reels are
			// restored.
			InitSymbolPays();
			InitReels();
			
			InitReelProbs();
			SetSavedReels();
			
			InitBonusCoords();
		}
		
		//************************************************************************
		//
		//  Method:     InitRevInfo
		//
		//	Description:	Initializes to revision string that the CVS system will update
		//                  to match the last modification date.  This must remain
		//                  in this routine to be substituted correctly by the build process
		//
		//	Inputs:		None
		//
		//************************************************************************
		protected override void InitRevInfo()
		{
			//
			// DO NOT DELETE, THIS WILL BE USED TO STAMP YOUR FILE WITH THE CLIENT REV
			//
			revKeywordSubstitionIdString = "$Id: InvadersFromPlanetMoolahSlotGame.cs 20601 2013-11-26 21:31:42Z devuser $:";
			
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}
		
		//************************************************************************
		// Unity calls OnDestroy when the InvadersFromPlanetMoolahSlotGame component is
		// being destroyed. That will happen because the parent GameObject is being destroyed
		// or because Destroy(InvadersFromPlanetMoolahSlotGame component).
		// Set valiable to false as we don t use any more.
		//************************************************************************
		public override void OnDestroy()
		{
			base.OnDestroy();

			// This runs after the base teardown so the shared static does not carry over into a
			// later game.
			usingJPSCFormat = false;
		}

		//************************************************************************
		//
		//  Method:     InitPreAssetVariables
		//
		//	Description:	SubclassID to allow variable inits prior to asset loading / sizing
		//
		//	Inputs:		None
		//
		//************************************************************************
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			
			bDoingCollapseSymbolSwitch = false;
			showingPaycharts = false;
			
			// Sub-state numbering starts at the base class's INITIALIZED value, so game states
			// carry on from the base range without overlapping it.
			m_eSubGameState = PLANET_MOOLAH_INITIAL_STATE;
			
			// Animation slots cover every base and free-spin symbol, 32 in all.
			animatingSymbolCount = PLANET_MOOLAH_SYMBOL_COUNT;
			
			// PLANET_MOOLAH_SYMBOL_FS_WILD_B is 30, so this sets 30 paylines, the same number as
			// m_iPaylinesBetCount below. Renumbering the free-spin symbols changes the payline
			// count too.
			m_iNumberOfPaylines = PLANET_MOOLAH_SYMBOL_FS_WILD_B;
			m_iNumberOfPaycharts = 4;
			
			m_iPaylinesBetCount = 30;
			
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			
			m_iNumberOfSmallPaySounds = PLANET_MOOLAH_NUMBER_OF_SMALL_PAY_SOUNDS;
			
			// Normal pays use a single counter loop, not PLANET_MOOLAH_NUMBER_OF_COUNTER_LOOPS
			// (3).
			m_iNumberOfNormalPayCounterLoops = 1;
			
			// Rect values are fractions of the screen. The help button starts about 62% across and
			// about 73% down and is about 4.8% wide.
			rHelpPageButtonRect = new PhantomRect(0.62109375f, 0.733333350f, 0.048437500f, 0.06111111f);
			rMaxBetButtonRect   = new PhantomRect(0.72187500f, 0.729166650f, 0.081250000f, 0.10277778f);
		}
		
		public override void InitBonusCoords()
		{
		}
		
		/// <summary>
		/// Only id 1 has a name. Any other id returns an empty string, so callers get "" rather
		/// than null.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 1:
					return "Free Spins";
			}
			
			return string.Empty;
		}
		
		//************************************************************************
		//
		//  Method:     InitSymbolPays
		//
		//	Description:	Sets the symbol ranks and the symbol pay tables
		//
		//	Inputs:		None
		//
		//************************************************************************
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			
			//Symbol rank represents a group of symbols that are equally unlikely
			//to appear in a spin on the reels
			//also used for finding the symbol that has the greatest chance of appearing
			//in a single spin on the reels.
			
			// JPSC symbol Rank. Shared with Bru and Foot
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_JACKPOT)] = 0;	// jackpot
			// Triple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_DOG)] = 1;	// dog
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_OLDMAN)] = 1;	// old_man
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_GAL)] = 1;	// gal
			// Triple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_GUY)] = 1;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_OLDLADY)] = 1;
			//
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FARM)] = 2;	// farm
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_TRAILER)] = 3;	// trailer, 1x - 6x
			// Quadruple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_TRUCK)] = 4;
			//
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_CHICKEN)] = 5;
			// Quadruple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_MILK)] = 6;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_MAILBOX)] = 7;
			
			// JPSC FS
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_JACKPOT)] = 0;	// jackpot
			// Triple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_DOG)] = 1;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_OLDMAN)] = 1;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_GAL)] = 1;
			// Triple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_GUY)] = 1;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_OLDLADY)] = 1;
			//
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_FARM)] = 2;	// farm
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_TRAILER)] = 3;	// trailer, 1x - 6x
			// Quadruple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_TRUCK)] = 4;	// truck
			//
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_CHICKEN)] = 5;
			// Quadruple / Double
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_MILK)] = 6;
			iSymbolRank[(int)(PLANET_MOOLAH_SYMBOL_FS_MAILBOX)] = 7;
			
			// Payouts //--------------------------------------------------------------------------------
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_WILD_A);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_WILD_B);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_WILD_C);
			
			//TORVOVAN1525 to TORVOVAN1528
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_JACKPOT, 0, 0, PLANET_MOOLAH_SYMBOL_FS_WILD_B, 150, 750);
			
			// FS_MILK is 25, so each of these five figure symbols pays 25, 100 and 500.
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_DOG, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_OLDMAN, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_GAL, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_GUY, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_OLDLADY, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			// FS_OLDLADY is 20, so the farm pays 20, 50 and 250.
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FARM, 0, 0, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 50, 250);
			// WILD_C is 15, so the trailer pays 15, 40 and 200.
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_TRAILER, 0, 0, PLANET_MOOLAH_SYMBOL_WILD_C, 40, 200);
			// MAILBOX is 10 and FS_WILD_B is 30, so the truck pays 10, 30 and 150.
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_TRUCK, 0, 0, PLANET_MOOLAH_SYMBOL_MAILBOX, PLANET_MOOLAH_SYMBOL_FS_WILD_B, 150);
			// FS_OLDLADY is 20 here, so chicken and milk pay 5, 20 and 100, and mailbox and shack
			// pay 5, 20 and 80.
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_CHICKEN, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 100);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_MILK, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 100);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_MAILBOX, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 80);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_SHACK, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 80);
			
			// FREE SPINS
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_WILD_A);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_WILD_B);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_WILD_C);
			
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_JACKPOT, 0, 0, PLANET_MOOLAH_SYMBOL_FS_WILD_B, 150, 750);
			
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_DOG, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_OLDMAN, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_GAL, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_GUY, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 0, 0, PLANET_MOOLAH_SYMBOL_FS_MILK, 100, 500);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_FARM, 0, 0, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 50, 250);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_TRAILER, 0, 0, PLANET_MOOLAH_SYMBOL_WILD_C, 40, 200);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_TRUCK, 0, 0, PLANET_MOOLAH_SYMBOL_MAILBOX, PLANET_MOOLAH_SYMBOL_FS_WILD_B, 150);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_CHICKEN, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 100);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_MILK, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 100);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_MAILBOX, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 80);
			AddSymbolPay(PLANET_MOOLAH_SYMBOL_FS_SHACK, 0, 0, 5, PLANET_MOOLAH_SYMBOL_FS_OLDLADY, 80);
		}
		
	}	//	End of class InvadersFromPlanetMoolah
}	//	End of namespace InvadersFromPlanetMoolah
