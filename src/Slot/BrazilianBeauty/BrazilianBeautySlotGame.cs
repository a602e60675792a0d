/*
 * Defines the setup and state of a five-reel slot game: symbol ID constants, pay tables, bonus
 * IDs, and the fields that hold its sprites, tilemaps, fonts, sounds and raw textures. Init runs
 * the base setup and resets the per-game variables. It then builds paylines, pays, reels, reel
 * probabilities, saved reels and bonus coordinates, in that order. Start and InitPreAssetVariables
 * reset the bonus, respin and prize state, and AddInitAssetBundlesMethods queues this game's asset
 * loading as a coroutine. Two static CONFIG flags are shared by every instance and outlive any one
 * game object.
 */
using UnityEngine;

//------------------------------------------------------------------------------
namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame {
		/// <summary>
		/// Static, so the value outlives the game object that set it; OnDestroy sets it back to
		/// false so a later instance starts without it.
		/// </summary>
		public static bool CONFIG_transitionCompensatesForReelOffset;

		/// <summary>
		/// Static and shared by every instance; unlike the flag above, OnDestroy does not reset it.
		/// </summary>
		public static bool CONFIG_usingJPSCFormat;

		/// <summary>
		/// Sub-state within this game; InitPreAssetVariables puts it back to INITIAL_STATE on every
		/// init.
		/// </summary>
		protected BrazilianBeautySlotGameStates m_eSubGameState;

		/// <summary>
		/// Base-game symbol IDs run from 0 to 10, which gives the BASE_SYMBOL_COUNT of 11.
		/// </summary>
		protected const int BRAZILIAN_BEAUTY_SYMBOL_BEAUTY = 0;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_CITY = 1;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_DRUMS = 2;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FLOWER = 3;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FLUTE = 4;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_HEADDRESS = 5;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_LOGO = 6;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_MARACAS = 7;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_NECKLACE = 8;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_SUN_GOD = 9;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_WILD = 10;

		protected const int BASE_SYMBOL_COUNT = 11;

		/// <summary>
		/// Free-spin symbols repeat the base list in the same order, offset by 11; for example
		/// FS_LOGO is LOGO 6 plus 11, giving 17.
		/// </summary>
		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_BEAUTY = 11;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_CITY = 12;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS = 13;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER = 14;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE = 15;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS = 16;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO = 17;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS = 18;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE = 19;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD = 20;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_FS_WILD = 21;

		protected const int FREESPIN_SYMBOL_COUNT = 11;

		/// <summary>
		/// Respin symbols repeat the base list again, offset by 22; for example RS_LOGO is 6 plus
		/// 22, giving 28.
		/// </summary>
		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY = 22;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_CITY = 23;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS = 24;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER = 25;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE = 26;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS = 27;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO = 28;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS = 29;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE = 30;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD = 31;

		protected const int BRAZILIAN_BEAUTY_SYMBOL_RS_WILD = 32;

		/// <summary>
		/// One past the last ID (RS_WILD is 32), so it equals the total of three blocks of 11
		/// symbols, 33, and is used as animatingSymbolCount.
		/// </summary>
		protected const int BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM = 33;

		/// <summary>
		/// These public counts hold the same values as the literals that InitPreAssetVariables
		/// assigns to m_iNumberOfNormalPayCounterLoops and m_iNumberOfSmallPaySounds; a change to
		/// one needs the same change to the other.
		/// </summary>
		public const int BRAZILIAN_BEAUTY_NUMBER_OF_COUNTER_LOOPS = 3;

		public const int BRAZILIAN_BEAUTY_NUMBER_OF_SMALL_PAY_SOUNDS = 8;

		public const int BRAZILIAN_BEAUTY_NUMBER_OF_BONUS_TRIGGERS = 3;

		/// <summary>
		/// Bonus IDs 0 to 3, matching the cases in GetBonusStatsName: the first three have display
		/// names and 3 maps to an empty string.
		/// </summary>
		protected const int BRAZILIAN_BEAUTY_BONUS_FREE_SPIN = 0;

		protected const int BRAZILIAN_BEAUTY_BONUS_RESPIN = 1;

		protected const int BRAZILIAN_BEAUTY_BONUS_COUNT_GIRLS = 2;

		protected const int BRAZILIAN_BEAUTY_BONUS_FS_SETUP = 3;

		protected PhantomTileMap m_pSymbolBasicAnim;

		protected PhantomTileMap m_pSymbolBasicSunGodAnim;

		protected PhantomTileMap m_pSymbolFreeSpinAnim;

		protected PhantomTileMap m_pSymbolFreeSpinBeauty1Anim;

		protected PhantomTileMap m_pSymbolFreeSpinBeauty2Anim;

		protected PhantomTileMap m_pSymbolFreeSpinSunGodAnim;

		protected PhantomTileMap m_pSymbolRespinAnim;

		protected PhantomTexture m_pHelpScreenBackgroundTexture;

		protected PhantomSprite m_pHelpScreenBackgroundSprite;

		private const int NUM_OF_TILE_BAR_INFO_SPRITES = 5;

		protected PhantomTileMap m_pTitleInfoTilemap;

		protected AnimatingTileMap m_pTitleInfoEnterAnimTilemap;

		protected AnimatingTileMap m_pTitleInfoExitAnimTilemap;

		protected PhantomSprite m_pTitleBarEnterSprite;

		protected PhantomSprite m_pTitleBarExitSprite;

		/// <summary>
		/// Arrays in this class that are sized by private constants are allocated at construction;
		/// changing a constant resizes its array, and every index must stay below it.
		/// </summary>
		protected PhantomSprite[] m_pTitleBarInfoSprite = new PhantomSprite[NUM_OF_TILE_BAR_INFO_SPRITES];

		private const int NUM_OF_BEAUTY_LAND_TILES = 5;

		protected PhantomTileMap m_pBeautyLandTilemap;

		protected AnimatingTileMap[] m_pBeautyLandAnimTilemap = new AnimatingTileMap[NUM_OF_BEAUTY_LAND_TILES];

		protected PhantomSprite[] m_pBeautyLandSprite = new PhantomSprite[NUM_OF_BEAUTY_LAND_TILES];

		protected PhantomTileMap m_pBonusBeautyTilemap;

		protected AnimatingTileMap m_pBonusBeautyAnimTilemap;

		protected PhantomSprite m_pBonusBeautySprite;

		protected PhantomTileMap m_pRespinTriggerTilemap;

		protected PhantomSprite m_pRespinTriggerSprite;

		private const int NUM_OF_RESPIN_FIRE_TILES = 5;

		protected PhantomTileMap m_pRespinFireTilemap;

		protected AnimatingTileMap[] m_pRespinFireAnimTilemap = new AnimatingTileMap[NUM_OF_RESPIN_FIRE_TILES];

		protected PhantomSprite[] m_pRespinFireSprite = new PhantomSprite[NUM_OF_RESPIN_FIRE_TILES];

		/// <summary>
		/// A fixed two-dimensional grid of 5 by 3 overlay sprites, created empty at construction.
		/// </summary>
		protected PhantomSprite[,] m_pRespinOverlay = new PhantomSprite[5, 3];

		protected PhantomSprite pRespinOverlayRectControl;

		/// <summary>
		/// One flag per reel for five reels; Start clears all five to false.
		/// </summary>
		protected bool[] bRespinThisReel = new bool[5];

		protected int m_iNumberFreeSpinsWon;

		protected PhantomTileMap m_pFSMessageFireTilemap;

		protected AnimatingTileMap m_pFSMessageFireAnimTilemap;

		protected PhantomSprite m_pFSMessageFireSprite;

		/// <summary>
		/// Cleared together with m_bDoingFreeSpins in InitPreAssetVariables, so each init starts
		/// with neither bonus mode active.
		/// </summary>
		protected bool m_bDoingRespinBonus;

		protected PhantomTexture m_pPurpleStripTexture;

		protected PhantomSprite m_pPurpleStripSprite;

		protected PhantomTexture m_pFreeSpinAnnounceTexture;

		protected PhantomSprite m_pFreeSpinAnnounceSprite;

		private const int NUM_OF_FREE_SPIN_ANNOUNCE = 3;

		protected PhantomTexture[] m_pFreeSpinNumAnnounceTexture = new PhantomTexture[NUM_OF_FREE_SPIN_ANNOUNCE];

		protected PhantomSprite[] m_pFreeSpinNumAnnounceSprite = new PhantomSprite[NUM_OF_FREE_SPIN_ANNOUNCE];

		protected PhantomTexture m_pUpperBarTexture;

		protected PhantomSprite m_pUpperBarSprite;

		protected PhantomTexture m_pLowerBarTexture;

		protected PhantomSprite m_pLowerBarSprite;

		protected PhantomTexture m_pInfillTexture1;

		protected PhantomSprite m_pInfillSprite1;

		protected float fFreeSpinSetupTimer;

		protected PhantomTileMap m_pBonusStartButtonTilemap;

		protected PhantomSprite m_pBonusStartButtonSprite;

		protected PhantomTileMap m_pLightingLoopTilemap;

		protected AnimatingTileMap m_pLightingLoopAnimTilemap;

		protected PhantomSprite m_pLightingLoopSprite;

		protected PhantomTexture m_pBonusTopMeterTexture;

		protected PhantomSprite m_pBonusTopMeterSprite;

		protected PhantomTileMap m_pGlowHeartTilemap;

		protected AnimatingTileMap m_pGlowHeartAnimTilemap;

		protected PhantomSprite m_pGlowHeartSprite;

		protected PhantomTileMap m_pMeterEffectTilemap;

		protected AnimatingTileMap m_pMeterEffectAnimTilemap;

		protected PhantomSprite m_pMeterEffectSprite;

		protected PhantomTexture m_pBonusGirlWhiteTexture;

		protected PhantomSprite m_pBonusGirlWhiteSprite;

		protected PhantomTexture m_pBonusMiddleWhiteTexture;

		protected PhantomSprite m_pBonusMiddleWhiteSprite;

		protected PhantomTexture m_pBonusSideWhiteTexture;

		protected PhantomSprite m_pBonusSideWhiteSprite;

		protected PhantomTexture m_pOrangeGlowTexture;

		protected PhantomSprite m_pOrangeGlowSprite;

		protected PhantomTexture m_pBonusSwirlTexture;

		protected PhantomSprite m_pBonusSwirlSprite;

		protected int m_iRemainingGirls;

		protected PhantomTileMap m_pBonusPulseMeterTilemap;

		protected AnimatingTileMap m_pBonusPulseMeterAnimTilemap;

		protected PhantomSprite m_pBonusPulseMeterSprite;

		protected PhantomTileMap m_pRemainingGirlCountTilemap;

		protected PhantomSprite m_pRemainingGirlCountSprite;

		private const int NUM_OF_SUN_GOD_FLAME_TILES = 5;

		protected AnimatingTileMap m_pSunGodFlameAnimTilemap;

		protected PhantomSprite[] m_pSunGodFlameSprite = new PhantomSprite[NUM_OF_SUN_GOD_FLAME_TILES];

		private const int NUM_OF_BONUS_PRIZE_BAR = 3;

		protected PhantomTexture[] m_pBonusPrizeBarTexture = new PhantomTexture[NUM_OF_BONUS_PRIZE_BAR];

		protected PhantomSprite[] m_pBonusPrizeBarSprite = new PhantomSprite[NUM_OF_BONUS_PRIZE_BAR];

		protected PhantomFont m_pFontFreeGames;

		protected PhantomFont m_pFontFreeSpinTop;

		protected PhantomFont m_pFontLargeTally;

		protected PhantomFont m_pFontMediumSpins;

		protected PhantomFont m_pFontMetersFree;

		protected PhantomFont m_pFontNextPrize;

		protected PhantomSprite m_pNextPrizeTextSprite;

		protected long m_iBonusNextPrizeValue;

		/// <summary>
		/// Starts at 1 from InitPreAssetVariables, while m_iBonusCurrentPrizeValue is set to 0
		/// later in Start.
		/// </summary>
		protected long m_iBonusNextPrizeLevel;

		protected PhantomSprite m_pCurrentPrizeTextSprite;

		protected long m_iBonusCurrentPrizeValue;

		protected PhantomSprite m_pTopAwardTextSprite;

		protected PhantomText remainingFreeSpinsText;

		protected PhantomSprite m_pCreditWinTextSprite;

		protected PhantomSprite m_pGirlTotalTextSprite;

		protected PhantomSprite m_pBonusCreditTextSprite;

		protected PhantomSprite m_pTotalWinTextSprite;

		protected PhantomSprite winTextSprite;

		private const int NUM_OF_FREE_SPIN_MUSIC_SAMPLES = 7;

		protected PhantomSample m_pSampleBaseToFreeTransition;

		protected PhantomSample m_pSampleBBMusic_Bed;

		protected PhantomSample m_pSampleBonusTally;

		protected PhantomSample m_pSampleButtonPress;

		protected PhantomSample m_pSampleDrumRoll;

		protected PhantomSample m_pSampleDrumRollEnd;

		protected PhantomSample m_pSampleDrumRoll2;

		protected PhantomSample m_pSampleDrumRoll2End;

		protected PhantomSample m_pSampleFreeSpinMusicIntro;

		protected PhantomSample[] m_pSamplesSpecificGameFreeSpinMusic = new PhantomSample[NUM_OF_FREE_SPIN_MUSIC_SAMPLES];

		/// <summary>
		/// Sized with the literal 5 rather than a named constant, so valid indexes are 0 to 4.
		/// </summary>
		protected PhantomSample[] m_pSampleBB_Trig = new PhantomSample[5];

		protected PhantomSample m_pSampleGirlLand;

		protected PhantomSample m_pSampleGirlLand2;

		protected PhantomSample m_pSampleGirlStop;

		protected PhantomSample m_pSampleGirlTrigger;

		protected PhantomSample m_pSamplePlaceHolder;

		protected PhantomSample m_pSamplePMBangup;

		protected PhantomSample m_pSampleReelStop;

		protected PhantomSample m_pSampleRespinFlames;

		protected PhantomSample m_pSampleRespinReelStop;

		protected PhantomSample m_pSampleRespinTrigger;

		protected PhantomSample m_pSampleRespinTrigger2;

		protected PhantomSample m_pSampleRSLogo3;

		protected PhantomSample m_pSampleRSLogo4;

		protected PhantomSample m_pSampleRSLogo5;

		protected PhantomSample m_pSampleRS_SunGod;

		protected PhantomSample m_pSampleRS_WILD;

		protected PhantomSample m_pSampleRS_WILD2;

		protected PhantomSample m_pSampleSlideSFX;

		protected PhantomSample m_pSampleSunGod1;

		protected PhantomSample m_pSampleSunGod2;

		protected PhantomSample m_pSampleTouchToStart;

		private const int NUM_OF_GEM_TILES = 4;

		protected PhantomTileMap[] m_pGemTilemap = new PhantomTileMap[NUM_OF_GEM_TILES];

		protected AnimatingTileMap[] m_pGemAnimTilemap = new AnimatingTileMap[NUM_OF_GEM_TILES];

		protected PhantomSprite[] m_pGemAnimSprite = new PhantomSprite[NUM_OF_GEM_TILES];

		private const int NUM_OF_SYMBOl_LAND_TILES = 5;

		protected PhantomTexture m_pGenericSymbolLandTexture;

		protected PhantomTileMap m_pSymbolLandTilemap;

		protected AnimatingTileMap[] m_pSymbolLandAnimTilemap = new AnimatingTileMap[NUM_OF_SYMBOl_LAND_TILES];

		protected PhantomSprite[] m_pSymbolLandSprite = new PhantomSprite[NUM_OF_SYMBOl_LAND_TILES];

		protected PhantomParticleSystem pSplashStarsParticleSystem;

		protected PhantomParticleSystem pExplosionParticleSystem;

		protected PhantomParticleSystem pMeterStarsParticleSystem;

		protected PhantomSprite pSplashStars;

		protected PhantomSprite pMeterStars;

		protected PhantomSprite pExplosion;

		protected PhantomTexture m_pInfillTexture2;

		protected PhantomSprite m_pInfillSprite2;

		/// <summary>
		/// Cleared to false by InitPreAssetVariables at each init.
		/// </summary>
		protected bool bDoneFreeSpins;

		/// <summary>
		/// Maps a bonus ID to its stats label: 0 gives "Free Spins", 1 gives "Respin" and 2 gives
		/// "Bonus". 3 and any other value, negatives included, give string.Empty, so the result is
		/// never null.
		/// </summary>
		public static string GetBonusStatsName( int iUniqueID )
		{
			switch( iUniqueID )
			{
			case 0:
				return "Free Spins";
			case 1:
				return "Respin";
			case 2:
				return "Bonus";
			case 3:
				return string.Empty;
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Only forwards to base.Awake; it adds no behaviour of its own here.
		/// </summary>
		public override void Awake()
		{
			base.Awake();
		}

		public override void Init()
		{
			// Base setup runs first. InitPreAssetVariables follows, so the payline, bet and symbol
			// counts it sets are already assigned when the setup calls after it run.
			base.Init();

			InitPreAssetVariables();
			
			// Paylines, symbol pays, reels, reel probabilities, saved reels and bonus coordinates
			// are built in this fixed order, each after the one before.
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}

		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString = "$Id: BrazilianBeautySlotGame.cs 20592 2013-11-26 20:31:51Z devuser $:";
			PhantomDebug.Log( PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo() );
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Resets the static flag after the base teardown, so the next game instance does not
			// see this instance's setting.
			CONFIG_transitionCompensatesForReelOffset = false;
		}
		
		public override void InitPreAssetVariables()
		{
			// Base defaults are set first, so every assignment below overrides a base value rather
			// than being overwritten by it.
			base.InitPreAssetVariables();
			
			bDoneFreeSpins = false;
			
			m_eSubGameState = BrazilianBeautySlotGameStates.INITIAL_STATE;
			
			// 33 animating symbols, covering the base, free-spin and respin blocks of 11 each.
			animatingSymbolCount = BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM;
			m_iNumberOfPaylines = BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE;
			m_iNumberOfPaycharts = 4;
			// Both the payline count above and this bet line count come to 30.
			m_iPaylinesBetCount = 30;
			
			// Each init restores the bet per line to the static configured default, discarding any
			// bet from an earlier round.
			m_iBetPerLine = CONFIG_defaultBetPerLine;

			m_bDoingRespinBonus = false;
			m_bDoingFreeSpins = false;
			
			m_iBonusNextPrizeLevel = 1;
			
			// These literals mirror BRAZILIAN_BEAUTY_NUMBER_OF_SMALL_PAY_SOUNDS and
			// BRAZILIAN_BEAUTY_NUMBER_OF_COUNTER_LOOPS and must be kept equal to them by hand.
			m_iNumberOfSmallPaySounds = 8;
			m_iNumberOfNormalPayCounterLoops = 3;
			// All four arguments are float literals, so the divisions are not truncated: the
			// values are 0.1, 11/120 ≈ 0.0917, 0.8 and 64/90 ≈ 0.711.
			paychartDrawRect = new PhantomRect(0.1f, 11.0f / 120.0f, 0.8f, 64.0f / 90.0f);
		}

		//*******************************************************************
		public override void InitSymbolPays() {
			base.InitSymbolPays();
			// Basic animating symbol pays ranking
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_LOGO]      = 0;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_BEAUTY]    = 1;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_CITY]      = 2;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_HEADDRESS] = 3;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_NECKLACE]  = 4;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_DRUMS]     = 5;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FLOWER]    = 6;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FLUTE]     = 7;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO]      = 0;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_BEAUTY]    = 1;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_CITY]      = 2;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS] = 3;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE]  = 4;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS]     = 5;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER]    = 6;
			iSymbolRank[BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE]     = 7;
			// {Reel 0} {Reel 1} {Reel 2} {Reel 3} {Reel 4} payout for running left to right
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_BEAUTY,  0, 0, 10,  100, 400);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_CITY,  0, 0, 10,  50, 200);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_DRUMS,  0, 0, 5, 30,  100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FLOWER,  0, 0, 5,  20, 100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FLUTE,  0, 0, 5,  20, 100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_HEADDRESS,  0, 0, 10,  50, 200);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_LOGO,  0, 0, 20,  200, 1000);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_MARACAS,  0, 0, 5,  20,  100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_NECKLACE, 0, 0, 10,  50, 100);
			// SUN_GOD and WILD have zero in all five slots, so this table never gives them a line
			// pay of their own.
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_SUN_GOD,  0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_WILD,  0, 0, 0, 0, 0);

			// Freespin animating symbol pays
			
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_BEAUTY,  0, 0, 10,  100, 400);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_CITY,  0, 0, 10,  50, 200);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS,  0, 0, 5, 30,  100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER,  0, 0, 5,  20, 100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE,  0, 0, 5,  20, 100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS,  0, 0, 10,  50, 200);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO,  0, 0, 20,  200, 1000);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS,  0, 0, 5,  20,  100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 0, 0, 10,  50, 100);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD,  0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_FS_WILD,  0, 0, 0, 0, 0);
			
			// Basic respin symbol pays
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_CITY, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 0, 0, 0, 0, 0);
			AddSymbolPay(BRAZILIAN_BEAUTY_SYMBOL_RS_WILD, 0, 0, 0, 0, 0);			
			
		}
		
		//*******************************************************************
		public override void Start() {
			base.Start();
			
			// Anim post-asset settings
			animatingSymbolCount = BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM;

			// Clears the respin flag for each of the five reels before play begins.
			for(int i=0; i<5;i++)
				bRespinThisReel[i] = false;
			
			// The current bonus prize starts at zero on every Start.
			m_iBonusCurrentPrizeValue = 0;
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Appended after the entries that base.AddInitAssetBundlesMethods adds, so this game's
			// bundle coroutine sits behind the base ones in InitCoroutineQueue.
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		#region assets

		/// <summary>
		/// Private asset fields with no initialiser; as reference-type fields they stay null until
		/// assigned.
		/// </summary>
		PhantomJSONData jsonData;
		
		UnityEngine.Texture2D texture_SymbolBasicSunGodTilemap1;
		UnityEngine.Texture2D texture_SymbolBasicSunGodTilemap2;
		
		UnityEngine.Texture2D texture_SymbolBasicTilemap1;
		UnityEngine.Texture2D texture_SymbolBasicTilemap2;
		
		UnityEngine.Texture2D texture_TitleInfo1;
		UnityEngine.Texture2D texture_TitleInfo2;
		
		UnityEngine.Texture2D texture_BonusAssets;
		
		
		UnityEngine.Texture2D texture_FreeSpinGlowyAnim;
		
		UnityEngine.Texture2D texture_FreeSpinMessage1;
		UnityEngine.Texture2D texture_FreeSpinMessage2;
		
		UnityEngine.Texture2D texture_GreenGemAnim;
		
		UnityEngine.Texture2D texture_LightingLoopAnim1;
		UnityEngine.Texture2D texture_LightingLoopAnim2;
		
		UnityEngine.Texture2D texture_MeterEffectTilemap0;
		UnityEngine.Texture2D texture_MeterEffectTilemap1;
		UnityEngine.Texture2D texture_MeterEffectTilemap2;
		
		UnityEngine.Texture2D texture_PulseMeter;
		
		UnityEngine.Texture2D texture_PurpleGemAnim;
		
		UnityEngine.Texture2D texture_PurpleStrip;
		
		UnityEngine.Texture2D texture_RedGemAnim;
		
		UnityEngine.Texture2D texture_RemainingGirlCount;
		
		UnityEngine.Texture2D texture_SplashTally;
		
	
		UnityEngine.Texture2D texture_StartBonusButton;

		UnityEngine.Texture2D texture_SymbolFreeSpinTilemap1;
		UnityEngine.Texture2D texture_SymbolFreeSpinTilemap2;
		
		UnityEngine.Texture2D texture_WhiteGemAnim;
		
		UnityEngine.Texture2D texture_FontFreeGames;
		UnityEngine.Texture2D texture_FontFreeSpinTop;
		UnityEngine.Texture2D texture_FontLargeTally;
		UnityEngine.Texture2D texture_FontMediumSpins;
		UnityEngine.Texture2D texture_FontMetersFree;
		UnityEngine.Texture2D texture_FontNextPrize;
		
		
		UnityEngine.Texture2D texture_HelpPageBackground;
		
		
		/// <summary>
		/// The three respin textures are grouped here apart from the base and free-spin symbol
		/// textures.
		/// </summary>
		UnityEngine.Texture2D texture_RespinFireup; //RespinAssets
		UnityEngine.Texture2D texture_RespinSymbols;
		UnityEngine.Texture2D texture_RespinTriggered;

		UnityEngine.Texture2D texture_RetriggerAnim1;
		UnityEngine.Texture2D texture_RetriggerAnim2;
		/// <summary>
		/// This retrigger tilemap and sprite are private, unlike the protected display fields
		/// above, so only this class can reach them.
		/// </summary>
		private PhantomTileMap ptm_RetriggerAnim;
		private PhantomSprite ps_RetriggerAnim;

		UnityEngine.Texture2D texture_GenericSymbolLand;

		/// <summary>
		/// Two asset bundle handles, declared together and null until assigned.
		/// </summary>
		PhantomAssetBundle bundle1, bundle2;

		#endregion // assets
	}
}
