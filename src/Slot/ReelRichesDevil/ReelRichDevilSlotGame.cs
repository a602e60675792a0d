/*
 * Defines the Reel Rich Devil slot game: its symbol ids, bonus ids and prize tier ids, plus fields
 * for the 15 reel cells, the pick bonus state, and many textures, sprites, sounds and particle
 * systems. Awake copies the cheat flag before the base class runs. Init builds the 15 SlotReel
 * objects and then runs the payline, pay, reel and probability setup. InitPreAssetVariables sets
 * the sub-game state, the bet and payline counts, and the paychart button rectangles.
 * AddInitAssetBundlesMethods queues InitAssetBundles, which waits for the bundle, builds the JSON
 * atlas data and sprites, loads the remaining textures, sounds and effects, unloads the bundle and
 * ends its queue step.
 */
using System.Collections;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
	public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Same value that InitPreAssetVariables writes as a literal 0 into m_eSubGameState.
		/// </summary>
		public const int REEL_RICH_DEVIL_INITIAL_STATE = 0;
		public int m_eSubGameState;
		/// <summary>
		/// Symbol ids 0 to 10 index iSymbolRank and are the first argument of each AddSymbolPay
		/// call in InitSymbolPays.
		/// </summary>
		public const int REEL_RICH_DEVIL_SYMBOL_FIREBALL = 0;
		public const int REEL_RICH_DEVIL_SYMBOL_CHERRY = 1;
		public const int REEL_RICH_DEVIL_SYMBOL_GIRL = 2;
		public const int REEL_RICH_DEVIL_SYMBOL_DIAMOND = 3;
		public const int REEL_RICH_DEVIL_SYMBOL_GREEN_GEM = 4;
		public const int REEL_RICH_DEVIL_SYMBOL_GLASSES = 5;
		public const int REEL_RICH_DEVIL_SYMBOL_CANDY_HEARTS = 6;
		public const int REEL_RICH_DEVIL_SYMBOL_PITCHFORK = 7;
		public const int REEL_RICH_DEVIL_SYMBOL_FLOWER = 8;
		public const int REEL_RICH_DEVIL_SYMBOL_RED_GEM = 9;
		public const int REEL_RICH_DEVIL_SYMBOL_WILD = 10;
		/// <summary>
		/// One past the highest symbol id, so it counts the 11 symbols; Init passes it to every
		/// SlotReel, and animatingSymbolCount is set to the same 11.
		/// </summary>
		public const int REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM = 11;
		/// <summary>
		/// Fifteen cells, the same count as the 5 by 3 WhiteBox grid and every per-cell array of
		/// length 15 below.
		/// </summary>
		private const int ACTUAL_PHYSICAL_REELS = 15;
		/// <summary>
		/// These match the literals 3 and 8 that InitPreAssetVariables writes into
		/// m_iNumberOfNormalPayCounterLoops and m_iNumberOfSmallPaySounds.
		/// </summary>
		public const int REEL_RICH_DEVIL_NUMBER_OF_COUNTER_LOOPS = 3;
		public const int REEL_RICH_DEVIL_NUMBER_OF_SMALL_PAY_SOUNDS = 8;
		public const int REEL_RICH_DEVIL_NUMBER_OF_BONUS_TRIGGERS = 3;
		/// <summary>
		/// Bonus ids; GetBonusStatsName gives a name only for REEL_HOT (1).
		/// </summary>
		public const int REEL_RICH_DEVIL_BONUS_SPINNING_STREAK = 0;
		public const int REEL_RICH_DEVIL_BONUS_REEL_HOT = 1;
		/// <summary>
		/// Four tiers, 0 to 3, matching the four-element prize tier sprite, sound and
		/// m_iFireballPrizeTier arrays.
		/// </summary>
		public const int RRD_BONUS_TIER_HOT = 0;
		public const int RRD_BONUS_TIER_SUPER_HOT = 1;
		public const int RRD_BONUS_TIER_EXTREME_HOT = 2;
		public const int RRD_BONUS_TIER_BLAZING_HOT = 3;
		public bool inSpinningStreak;
		protected long symbolBonusWinAmount;
		protected long normalPaylineWinAmount;
		/// <summary>
		/// One SlotReel per cell, created by Init with the cell index as its first argument.
		/// </summary>
		protected SlotReel[] slotRRDReels = new SlotReel[15];
		protected int rando;
		private bool pressable;
		protected PhantomText betPerLineText;
		protected PhantomTileMap m_pSymbolStaticTilemap;
		protected PhantomTileMap m_pSymbolAnimTilemap;
		protected PhantomTexture m_pGameLogoTexture;
		protected PhantomTexture m_pGameDashTexture;
		protected PhantomTexture[] payTableRRDButtonTexture = new PhantomTexture[3];
		protected PhantomSprite[] payTableRRDButtonSprite = new PhantomSprite[3];
		protected PhantomRect payTableRRDButtonRect;
		protected PhantomTexture[] maxBetRRDButtonTexture = new PhantomTexture[3];
		protected PhantomSprite[] maxBetRRDButtonSprite = new PhantomSprite[3];
		protected PhantomRect maxBetRRDButtonRect;
		protected PhantomFont m_pMeterSlimFont;
		protected PhantomFont m_pRRDMessageFont;
		protected PhantomTileMap m_pTransitionCurtainTilemap;
		protected PhantomSprite m_pTransitionCurtainSprite;
		protected PhantomTexture m_pBonusBackgroundTexture;
		protected PhantomSprite m_pBonusBackgroundSprite;
		protected PhantomTileMap m_pFireballPickTilemap;
		protected PhantomTexture m_pSelectFireballTexture;
		protected PhantomSprite m_pSelectFireballSprite;
		protected PhantomTexture m_pBonusMeterTotalBetTexture;
		protected PhantomSprite m_pBonusMeterTotalBetSprite;
		protected PhantomTexture m_pBonusMeterCreditsTexture;
		protected PhantomSprite m_pBonusMeterCreditsSprite;
		protected PhantomTexture m_pBonusMeterCreditsWonTexture;
		protected PhantomSprite m_pBonusMeterCreditsWonSprite;
		protected PhantomTileMap m_pSpinStreakTilemap;
		protected PhantomSprite m_pSpinStreakSprite;
		protected PhantomTileMap m_pBonusGemsTilemap;
		/// <summary>
		/// Lock flag per cell, set to false for all 15 cells in Init.
		/// </summary>
		protected bool[] m_bSymbolIsLocked = new bool[15];
		protected PhantomSprite[] m_pLockedSymbolSprite = new PhantomSprite[15];
		protected PhantomSprite[] m_pFireballPickSprite = new PhantomSprite[4];
		/// <summary>
		/// Tier chosen for each of the four fireball picks; InitPreAssetVariables stores -1 in
		/// each, a value outside the tier range 0 to 3.
		/// </summary>
		protected int[] m_iFireballPrizeTier = new int[4];
		protected bool m_bDoingBonusDoublePick;
		protected bool m_bDoingBonusTriplePick;
		/// <summary>
		/// Six prize values per gem colour, parallel to the six-element gem sprite arrays of the
		/// same colour.
		/// </summary>
		protected int[] m_iDiamondPrizeValue = new int[6];
		protected int[] m_iSapphirePrizeValue = new int[6];
		protected int[] m_iRubyPrizeValue = new int[6];
		protected int[] m_iEmeraldPrizeValue = new int[6];
		protected PhantomTexture[] m_pPrizeTierIconTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierIconSprite = new PhantomSprite[4];
		protected PhantomTexture[] m_pPrizeTierIconGrayTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierIconGraySprite = new PhantomSprite[4];
		protected PhantomTexture[] m_pPrizeTierLabelTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierLabelSprite = new PhantomSprite[4];
		protected PhantomTexture[] m_pPrizeTierLabelGlowTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierLabelGlowSprite = new PhantomSprite[4];
		protected PhantomTexture[] m_pPrizeTierSelectGemTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierSelectGemSprite = new PhantomSprite[4];
		protected PhantomTexture[] m_pPrizeTierSelectGemGlowTexture = new PhantomTexture[4];
		protected PhantomSprite[] m_pPrizeTierSelectGemGlowSprite = new PhantomSprite[4];
		protected PhantomSprite[] m_pPrizeTierBoxSprite = new PhantomSprite[4];
		protected PhantomSprite[] m_pPrizeTierBoxGlowSprite = new PhantomSprite[4];
		protected PhantomSprite[] m_pBonusGemDiamondSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusGemSapphireSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusGemRubySprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusGemEmeraldSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeGrayDiamondSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeGraySapphireSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeGrayRubySprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeGrayEmeraldSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeDiamondSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeSapphireSprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeRubySprite = new PhantomSprite[6];
		protected PhantomSprite[] m_pBonusPrizeEmeraldSprite = new PhantomSprite[6];
		protected PhantomTexture m_pYellowLineOverlayTexture;
		protected PhantomSprite m_pYellowLineOverlaySprite;
		/// <summary>
		/// Indexed [column, row] by the nested loops in InitAssetBundles, which build every entry
		/// from "WhiteBlock" at scale 4.
		/// </summary>
		protected PhantomSprite[,] WhiteBox = new PhantomSprite[5, 3];
		protected PhantomSprite[] SpecialOverlay = new PhantomSprite[15];
		protected PhantomTexture m_pTransitionPopupTexture;
		protected PhantomSprite m_pTransitionPopupSprite;
		protected PhantomFont m_pBonusPrizeFont;
		protected PhantomFont m_pBonusPrizeFontGray;
		/// <summary>
		/// Info text: "Awards AWARD ALL
		/// </summary>
		protected PhantomTexture m_pBonusPrizeAwardAll;
		/// <summary>
		/// One sprite per prize tier, the same four-slot layout as the other prize text arrays
		/// below.
		/// </summary>
		protected PhantomSprite[] m_pBonusPrizeAwardAllSprite = new PhantomSprite[4];
		protected PhantomTexture m_pBonusPrizeAwardAllGray;
		protected PhantomSprite[] m_pBonusPrizeAwardAllGraySprite = new PhantomSprite[4];
		/// <summary>
		/// "AWARD ALL and an extra pick
		/// </summary>
		protected PhantomTexture m_pBonusPrizeAwardAllPlusRepick;
		protected PhantomSprite[] m_pBonusPrizeAwardAllPlusRepickSprite = new PhantomSprite[4];
		protected PhantomTexture m_pBonusPrizeAwardAllPlusRepickGray;
		protected PhantomSprite[] m_pBonusPrizeAwardAllPlusRepickGraySprite = new PhantomSprite[4];
		/// <summary>
		/// "INSTANTLY + EXTRA PICK"
		/// </summary>
		protected PhantomTexture m_pBonusPrizeExtra2xPick;
		protected PhantomSprite[] m_pBonusPrizeExtra2xPickSprite = new PhantomSprite[4];
		protected PhantomTexture m_pBonusPrizeExtra2xPickGray;
		protected PhantomSprite[] m_pBonusPrizeExtra2xPickGraySprite = new PhantomSprite[4];
		/// <summary>
		/// "INSTANTLY + EXTRA PICKx3"
		/// </summary>
		protected PhantomTexture m_pBonusPrizeExtra3xPick;
		protected PhantomSprite[] m_pBonusPrizeExtra3xPickSprite = new PhantomSprite[4];
		protected PhantomTexture m_pBonusPrizeExtra3xPickGray;
		protected PhantomSprite[] m_pBonusPrizeExtra3xPickGraySprite = new PhantomSprite[4];
		protected PhantomSprite m_pBonusWinTextSprite;
		protected PhantomTexture m_pBonusAwardPopupTexture;
		protected PhantomSprite m_pBonusAwardPopupSprite;
		protected PhantomSprite bonusWinSprite;
		protected int reelRichDevilAssetsLoadedBytes;
		protected int reelRichDevilAssetsTotalBytes;
		protected PhantomText bonusSymbolCountText;
		protected PhantomText bonusSymbolWinText;
		protected PhantomSprite betPerLineSprite;
		protected PhantomSprite betTextSprite;
		protected PhantomSprite text;
		protected PhantomSprite cT;
		protected PhantomSample[] respin = new PhantomSample[6];
		protected PhantomSample symbolLock;
		protected PhantomSample selectFireball;
		protected PhantomSample selectAnotherFireball;
		protected PhantomSample selectAnyGem;
		protected PhantomSample immunity;
		protected PhantomSample bonusIntro;
		protected PhantomSample bonusIntro2;
		protected PhantomSample multPick;
		protected PhantomSample pickScreenMultiplier2X;
		protected PhantomSample fireballSelect;
		protected PhantomSample bonusMusic;
		protected PhantomSample bigWin;
		protected PhantomSample magic_sfx_2;
		protected PhantomSample quicksparkle;
		protected PhantomSample rrdwild;
		protected PhantomSample BigItemPick;
		protected PhantomSample levelHighlight;
		protected PhantomSample SmallItemPick;
		protected PhantomSample[] prizeTier = new PhantomSample[4];
		protected PhantomSample[] congrats = new PhantomSample[6];
		protected PhantomSample winall;
		protected PhantomSample reelstop;
		protected PhantomSample bangup;
		protected PhantomSample bangupend;
		protected PhantomSample bonusTrig;
		/// <summary>
		/// One flag per cell, all 15 starting true.
		/// </summary>
		protected bool[] needsToRun = new bool[] { true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
		protected PhantomTexture pInfoText2_Texture;
		protected PhantomTexture pInfotext1_Texture;
		protected PhantomSprite pInfoText2_Sprite;
		protected PhantomSprite pInfotext1_Sprite;
		protected PhantomParticleSystem CongratsFontRevealFire;
		protected PhantomParticleSystem MovingFireball;
		protected PhantomParticleSystem PurpleRevealerLarge;
		protected PhantomParticleSystem PurpleRevealerSmall;
		protected PhantomParticleSystem SelectAFireball;
		protected PhantomSprite CongratsFontRevealFireSprite;
		protected PhantomSprite MovingFireballSprite;
		protected PhantomSprite PurpleRevealerLargeSprite;
		protected PhantomSprite PurpleRevealerSmallSprite;
		protected PhantomSprite SelectAFireballSprite;
		protected UnityEngine.Texture2D RRD_Denoms;
		protected PhantomTexture pCent01_Texture;
		protected PhantomTexture pCent02_Texture;
		protected PhantomTexture pCent05_Texture;
		protected PhantomTexture pCent10_Texture;
		protected PhantomTexture pCent25_Texture;
		protected PhantomSprite pCent01_Sprite;
		protected PhantomSprite pCent02_Sprite;
		protected PhantomSprite pCent05_Sprite;
		protected PhantomSprite pCent10_Sprite;
		protected PhantomSprite pCent25_Sprite;
		protected UnityEngine.Texture2D gfxAloneSymbols000;
		protected UnityEngine.Texture2D gfxAnimatedSymbols000;
		protected UnityEngine.Texture2D gfxBonusBackground;
		protected UnityEngine.Texture2D gfxBonusRound2Stuff;
		protected UnityEngine.Texture2D gfxBonusStuff1;
		protected UnityEngine.Texture2D gfxHelpScreen1;
		protected UnityEngine.Texture2D gfxHelpScreen2;
		protected UnityEngine.Texture2D gfxHelpScreen3a;
		protected UnityEngine.Texture2D gfxHelpScreen3b;
		protected UnityEngine.Texture2D gfxHelpScreen4;
		protected UnityEngine.Texture2D gfxHelpScreen5;
		protected UnityEngine.Texture2D gfxReelPlateBackground;
		protected UnityEngine.Texture2D gfxReelPlateStuff;
		protected UnityEngine.Texture2D gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_gray;
		protected UnityEngine.Texture2D gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_slim;
		protected UnityEngine.Texture2D gfxDevilToTexturePackerReelRichDevilFontsrhw_currency_fnt;
		protected UnityEngine.Texture2D gfxDevilToTexturePackerReelRichDevilFontsrhw_currency_slim_fnt;
		protected UnityEngine.Texture2D gfxDevilToTexturePackerReelRichDevilFontsrhw_meter_slim_fnt;
		/// <summary>
		/// Built in InitAssetBundles from the five atlas names and their textures; the WhiteBox and
		/// prize tier box sprites read their images from it.
		/// </summary>
		private PhantomJSONData jsonData;
		protected PhantomTexture pBigWin1_Texture;
		protected PhantomTexture pBigWin2_Texture;
		protected PhantomSprite pBigWin1_Sprite;
		protected PhantomSprite pBigWin2_Sprite;
		/// <summary>
		/// Copied from PhantomGame.CONFIG_IsCheatingEnabled in Awake.
		/// </summary>
		protected bool bCheatsEnabled;
		/// <summary>
		/// Created and unloaded within InitAssetBundles.
		/// </summary>
		private PhantomAssetBundle bundle;
		/// <summary>
		/// Filled with eleven samples in InitAssetBundles.
		/// </summary>
		protected PhantomSample[] spinMusicSamples = new PhantomSample[11];
		public PhantomRect newDenomRect = new PhantomRect(0.41953126f, 0.775f, 0.0359375f, 0.048611112f);
		/// <summary>
		/// Returns "Reel Hot" only for id 1, REEL_RICH_DEVIL_BONUS_REEL_HOT; every other id,
		/// including 0 for the spinning streak, falls through to string.Empty.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			if (iUniqueID != 1)
			{
			}
			else
			{
				return "Reel Hot";
			}
			return string.Empty;
		}

		public override void Awake()
		{
			// Read before base.Awake so the flag already holds the config value when the base
			// method runs.
			bCheatsEnabled = PhantomGame.CONFIG_IsCheatingEnabled;
			base.Awake();
		}

		public override void Init()
		{
			// The base class sets up first; the per-cell setup below then runs on top of it.
			base.Init();
			for (int a = 0; a < 15; a++)
			{
				// Each reel gets its cell index, the symbol count of 11 and this game.
				slotRRDReels[a] = new SlotReel(a, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM, this);
				m_bSymbolIsLocked[a] = false;
				// Bounce is turned off on every one of the 15 reels.
				slotRRDReels[a].SetBounceEnabled(false);
			}
			// Replaced with a fresh array of 15 entries, one per cell.
			iCheatSymbols = new int[15];
			// These run after the loop, so all 15 SlotReel objects exist before payline, pay, reel
			// and probability setup.
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
		}

		protected override void InitRevInfo()
		{
			// Stores a fixed keyword string, then logs the result of GetLastRevInfo at the TRIVIAL
			// debug level.
			revKeywordSubstitionIdString = "$Id: ReelRichDevilSlotGame.cs 20723 2013-12-04 19:54:24Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		public override void InitPreAssetVariables()
		{
			// The base values are set first; the assignments below then override them for this
			// game.
			base.InitPreAssetVariables();
			m_eSubGameState = 0;
			animatingSymbolCount = 11;
			// Marks all four fireball picks with -1 before any bonus starts.
			for (int a = 0; a < 4; a++)
			{
				m_iFireballPrizeTier[a] = -1;
			}
			m_bNeedToDoBonusPick = false;
			m_bDoingBonusTriplePick = false;
			// 25 paylines are both the count drawn and the count bet on (m_iPaylinesBetCount is a
			// long), with five paychart pages.
			m_iNumberOfPaylines = 25;
			m_iNumberOfPaycharts = 5;
			m_iPaylinesBetCount = 25L;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			m_iNumberOfSmallPaySounds = 8;
			m_iNumberOfNormalPayCounterLoops = 3;
			// Draw rects are fractions of the screen. The prev and next ButtonRect values cover
			// more than their drawn size: prev is 0.075 by 0.0611 starting at 0.3078, against
			// 0.0375 by 0.0306 drawn at 0.3453, so it reaches one drawn width further left. Return
			// keeps the same x and width, but its rect is twice the drawn height and starts 0.0333
			// higher. Each button's MO and disabled draw rects are identical.
			paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.72416663f, 0.32734376f, 0.06111111f);
			paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.73388886f, 0.0375f, 0.030555556f);
			paychartPrevButtonRect = new PhantomRect(0.3078125f, 0.7033333f, 0.075f, 0.06111111f);
			paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.73388886f, 0.0375f, 0.030555556f);
			paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.7325f, 0.11484375f, 0.033333335f);
			paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.6991667f, 0.11484375f, 0.06666667f);
			paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.7325f, 0.11484375f, 0.033333335f);
			paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.73388886f, 0.0375f, 0.030555556f);
			paychartNextButtonRect = new PhantomRect(0.61640626f, 0.7033333f, 0.075f, 0.06111111f);
			paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.73388886f, 0.0375f, 0.030555556f);
			// UV rects are fractions of the button texture. The four arrow images share u 0.9043
			// and size 0.09375 by 0.171875 and are stacked by v: prev MO 0.0278, next MO 0.2153,
			// prev disabled 0.4028, next disabled 0.5903, each 0.1875 apart. The return images
			// share v 0.395 and sit side by side at u 0.0039 and 0.2969.
			paychartButtonPanelUVRect = new PhantomRect(0f, 0.0278125f, 0.8183594f, 0.34375f);
			paychartPrevButtonMOUVRect = new PhantomRect(0.9042969f, 0.0278125f, 0.09375f, 0.171875f);
			paychartPrevButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.4028125f, 0.09375f, 0.171875f);
			paychartReturnButtonMOUVRect = new PhantomRect(0.00390625f, 0.395f, 0.28710938f, 0.1953125f);
			paychartReturnButtonDisabledUVRect = new PhantomRect(0.296875f, 0.395f, 0.28710938f, 0.1953125f);
			paychartNextButtonMOUVRect = new PhantomRect(0.9042969f, 0.2153125f, 0.09375f, 0.171875f);
			paychartNextButtonDisabledUVRect = new PhantomRect(0.9042969f, 0.5903125f, 0.09375f, 0.171875f);
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// Ranks 0 to 7 follow the five-symbol pays from high to low: girl 500, diamond 350,
			// red gem 250, green gem 200, pitchfork 150, flower 100, glasses 75, candy hearts 60.
			// Fireball, cherry and wild get no rank here.
			iSymbolRank[2] = 0;
			iSymbolRank[3] = 1;
			iSymbolRank[9] = 2;
			iSymbolRank[4] = 3;
			iSymbolRank[7] = 4;
			iSymbolRank[8] = 5;
			iSymbolRank[5] = 6;
			iSymbolRank[6] = 7;
			// The first argument is the symbol id. For every symbol the first two of the five
			// values after it are zero, so only the last three carry pays. Fireball (0) and wild
			// (10) are all zeros.
			AddSymbolPay(0, 0, 0, 0, 0, 0);
			AddSymbolPay(1, 0, 0, 5, 10, 50);
			AddSymbolPay(2, 0, 0, 50, 100, 500);
			AddSymbolPay(3, 0, 0, 30, 75, 350);
			AddSymbolPay(4, 0, 0, 20, 50, 200);
			AddSymbolPay(5, 0, 0, 5, 15, 75);
			AddSymbolPay(6, 0, 0, 5, 10, 60);
			AddSymbolPay(7, 0, 0, 15, 30, 150);
			AddSymbolPay(8, 0, 0, 10, 20, 100);
			AddSymbolPay(9, 0, 0, 25, 60, 250);
			AddSymbolPay(10, 0, 0, 0, 0, 0);
		}

		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Added after the base class's methods, so it joins the queue behind them.
			InitCoroutineQueue.Add(InitAssetBundles());
		}

		private IEnumerator InitAssetBundles()
		{
			// Polls ReadyForLoad once per frame and loads nothing until the bundle reports ready.
			bundle = new PhantomAssetBundle();
			bundle.Init("ReelRichDevil.unity3d", ReelRichDevilBundleVersion);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
			// The five atlas textures load one per frame. textureArray keeps the same order as the
			// names, and jsonData.Load receives both together.
			string[] jsonFilenameArray = new string[5] { "ReelRichDevil_A0", "ReelRichDevil_A1", "ReelRichDevil_A2", "ReelRichDevil_A3", "ReelRichDevil_A4" };
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			for (int looper2 = 0; looper2 < jsonFilenameArray.Length; looper2++)
			{
				textureArray[looper2] = bundle.Load<Texture2D>(jsonFilenameArray[looper2], string.Empty);
				yield return null;
			}
			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			yield return null;
			for (int i = 0; i < 5; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					// Each of the 15 cells gets its own PhantomTexture and sprite at 1280 by 720,
					// not a shared one.
					WhiteBox[i, j] = new PhantomSprite(new PhantomTexture(jsonData, "WhiteBlock", 1280, 720));
					WhiteBox[i, j].SetScale(4f);
				}
			}
			// Slots 0 and 1 use the names ending "1" and "2"; slots 2 and 3 use the names ending
			// "_1" and "_2". The box sprites below follow the same pattern.
			m_pPrizeTierBoxGlowSprite[0] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxGlowSprite1", 1280, 720));
			m_pPrizeTierBoxGlowSprite[1] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxGlowSprite2", 1280, 720));
			m_pPrizeTierBoxGlowSprite[2] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxGlowSprite_1", 1280, 720));
			m_pPrizeTierBoxGlowSprite[3] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxGlowSprite_2", 1280, 720));
			m_pPrizeTierBoxSprite[0] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxSprite1", 1280, 720));
			m_pPrizeTierBoxSprite[1] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxSprite2", 1280, 720));
			m_pPrizeTierBoxSprite[2] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxSprite_1", 1280, 720));
			m_pPrizeTierBoxSprite[3] = new PhantomSprite(new PhantomTexture(jsonData, "PrizeTierBoxSprite_2", 1280, 720));
			// These textures load one after another within a single frame, with no yield between
			// them.
			gfxAloneSymbols000 = bundle.Load<Texture2D>("AloneSymbols.000", string.Empty);
			gfxAnimatedSymbols000 = bundle.Load<Texture2D>("AnimatedSymbols.000", string.Empty);
			gfxBonusBackground = bundle.Load<Texture2D>("BonusBackground", string.Empty);
			gfxHelpScreen1 = bundle.Load<Texture2D>("HelpScreen1", string.Empty);
			gfxHelpScreen2 = bundle.Load<Texture2D>("HelpScreen2", string.Empty);
			gfxHelpScreen3a = bundle.Load<Texture2D>("HelpScreen3a", string.Empty);
			gfxHelpScreen3b = bundle.Load<Texture2D>("HelpScreen3b", string.Empty);
			gfxHelpScreen4 = bundle.Load<Texture2D>("HelpScreen4", string.Empty);
			gfxHelpScreen5 = bundle.Load<Texture2D>("HelpScreen5", string.Empty);
			gfxReelPlateBackground = bundle.Load<Texture2D>("ReelPlateBackground", string.Empty);
			gfxReelPlateStuff = bundle.Load<Texture2D>("ReelPlateStuff", string.Empty);
			gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_gray = bundle.Load<Texture2D>("numberstrip_award_gray", string.Empty);
			gfxDevilToTexturePackerReelRichDevilFontsnumberstrip_award_slim = bundle.Load<Texture2D>("numberstrip_award_slim", string.Empty);
			gfxDevilToTexturePackerReelRichDevilFontsrhw_currency_fnt = bundle.Load<Texture2D>("rhw_currency_fnt", string.Empty);
			gfxDevilToTexturePackerReelRichDevilFontsrhw_currency_slim_fnt = bundle.Load<Texture2D>("rhw_currency_slim_fnt", string.Empty);
			gfxDevilToTexturePackerReelRichDevilFontsrhw_meter_slim_fnt = bundle.Load<Texture2D>("rhw_meter_slim_fnt", string.Empty);
			for (int i3 = 0; i3 < 6; i3++)
			{
				respin[i3] = new PhantomSample();
				// Names run "respin1" to "respin6" because of the +1 on the index.
				respin[i3].LoadSound(bundle, "respin" + (i3 + 1));
			}
			symbolLock = new PhantomSample();
			symbolLock.LoadSound(bundle, "dhf_symbollock");
			for (int i4 = 0; i4 < 4; i4++)
			{
				prizeTier[i4] = new PhantomSample();
				// Loads "en_US_Level1" to "en_US_Level4", one per prize tier.
				prizeTier[i4].LoadSound(bundle, "en_US_Level" + (i4 + 1));
			}
			for (int i5 = 0; i5 < 6; i5++)
			{
				congrats[i5] = new PhantomSample();
				// The first sample uses the name with no number; the rest get suffixes 2 to 6, so
				// no "en_US_Congratulations1" is requested.
				if (i5 == 0)
				{
					congrats[i5].LoadSound(bundle, "en_US_Congratulations");
				}
				else
				{
					congrats[i5].LoadSound(bundle, "en_US_Congratulations" + (i5 + 1));
				}
			}
			selectFireball = new PhantomSample();
			selectFireball.LoadSound(bundle, "en_US_SelectCategory");
			selectAnotherFireball = new PhantomSample();
			selectAnotherFireball.LoadSound(bundle, "en_US_SelectAnotherCategory");
			selectAnyGem = new PhantomSample();
			selectAnyGem.LoadSound(bundle, "en_US_SelectItem");
			bonusIntro = new PhantomSample();
			bonusIntro.LoadSound(bundle, "BonusIntro");
			bonusIntro2 = new PhantomSample();
			bonusIntro2.LoadSound(bundle, "BonusIntro2");
			multPick = new PhantomSample();
			multPick.LoadSound(bundle, "MultPick");
			pickScreenMultiplier2X = new PhantomSample();
			pickScreenMultiplier2X.LoadSound(bundle, "PICK_SCREEN_MULTIPLIER_2X");
			fireballSelect = new PhantomSample();
			fireballSelect.LoadSound(bundle, "S_FireballSelect");
			bonusMusic = new PhantomSample();
			bonusMusic.LoadSound(bundle, "M_DevilGirl");
			immunity = new PhantomSample();
			immunity.LoadSound(bundle, "en_US_Immunity");
			bigWin = new PhantomSample();
			bigWin.LoadSound(bundle, "CLASSIC_BIGWIN");
			magic_sfx_2 = new PhantomSample();
			magic_sfx_2.LoadSound(bundle, "magic_sfx_2");
			quicksparkle = new PhantomSample();
			quicksparkle.LoadSound(bundle, "quicksparkle");
			rrdwild = new PhantomSample();
			rrdwild.LoadSound(bundle, "rrdwild");
			BigItemPick = new PhantomSample();
			BigItemPick.LoadSound(bundle, "S_BigItemPick");
			levelHighlight = new PhantomSample();
			levelHighlight.LoadSound(bundle, "S_RHW_levelhilites");
			SmallItemPick = new PhantomSample();
			SmallItemPick.LoadSound(bundle, "S_SmallItemPick");
			winall = new PhantomSample();
			winall.LoadSound(bundle, "winall");
			reelstop = new PhantomSample();
			reelstop.LoadSound(bundle, "reelstop");
			bangup = new PhantomSample();
			bangup.LoadSound(bundle, "RRDBangupLoop");
			bangupend = new PhantomSample();
			bangupend.LoadSound(bundle, "RRDBangupStinger");
			// bigWinSound is a separate sample from bigWin, but both load "CLASSIC_BIGWIN".
			bigWinSound = new PhantomSample();
			bigWinSound.LoadSound(bundle, "CLASSIC_BIGWIN");
			// These four menu sound fields are not declared in this class; they receive this
			// game's help screen sounds.
			m_pMenuButtonSound = new PhantomSample();
			m_pMenuButtonSound.LoadSound(bundle, "HELP");
			m_pMenuExitButtonSound = new PhantomSample();
			m_pMenuExitButtonSound.LoadSound(bundle, "HELPEXIT");
			m_pMenuNextButtonSound = new PhantomSample();
			m_pMenuNextButtonSound.LoadSound(bundle, "HELPFORWARD");
			m_pMenuPreviousButtonSound = new PhantomSample();
			m_pMenuPreviousButtonSound.LoadSound(bundle, "HELPBACK");
			bonusTrig = new PhantomSample();
			bonusTrig.LoadSound(bundle, "FIREBALL");
			// Eleven spin music tracks, "NORVATIX1" to "NORVATIX11", loaded with an extra argument
			// of 1 that only these sounds pass.
			for (int i6 = 0; i6 < 11; i6++)
			{
				spinMusicSamples[i6] = new PhantomSample();
				spinMusicSamples[i6].LoadSound(bundle, "NORVATIX" + (i6 + 1), 1);
			}
			// Each effect is created, loaded from the bundle, then wrapped in a sprite. Four
			// sprites are scaled to 0.6; CongratsFontRevealFireSprite keeps the scale it was
			// created with.
			CongratsFontRevealFire = new PhantomParticleSystem();
			MovingFireball = new PhantomParticleSystem();
			PurpleRevealerLarge = new PhantomParticleSystem();
			PurpleRevealerSmall = new PhantomParticleSystem();
			SelectAFireball = new PhantomParticleSystem();
			CongratsFontRevealFire.LoadFromEFXFile(bundle, "CongratsFontRevealFire");
			MovingFireball.LoadFromEFXFile(bundle, "MovingFireball");
			PurpleRevealerLarge.LoadFromEFXFile(bundle, "PurpleRevealerLarge");
			PurpleRevealerSmall.LoadFromEFXFile(bundle, "PurpleRevealerSmall");
			SelectAFireball.LoadFromEFXFile(bundle, "SelectAFireball");
			CongratsFontRevealFireSprite = new PhantomSprite(CongratsFontRevealFire);
			MovingFireballSprite = new PhantomSprite(MovingFireball);
			MovingFireballSprite.SetScale(0.6f);
			PurpleRevealerLargeSprite = new PhantomSprite(PurpleRevealerLarge);
			PurpleRevealerLargeSprite.SetScale(0.6f);
			PurpleRevealerSmallSprite = new PhantomSprite(PurpleRevealerSmall);
			PurpleRevealerSmallSprite.SetScale(0.6f);
			SelectAFireballSprite = new PhantomSprite(SelectAFireball);
			SelectAFireballSprite.SetScale(0.6f);
			// Runs after the last load from the bundle. EndInitCoroutine then closes this step in
			// InitCoroutineQueue.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}
	}
}
