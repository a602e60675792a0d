/*
 * Runs a slot game on a 5-column, 3-row grid in which each of the fifteen visible cells is its own
 * single-window reel. On top of the inherited five-reel game it adds a respin "spin streak", a
 * free spin round with a random final multiplier, and custom dashboard, sound and transition
 * effects. Assets load from one bundle in a coroutine, and the Init* overrides then build
 * textures, tile maps, fonts, sprites, buttons and the math model in turn. After a spin, winning
 * paylines or three or more bonus symbols queue a streak task; its UpdateBonus state machine locks
 * the matching cells, respins the rest and repeats until nothing new locks. Five or more bonus
 * symbols at the end of a streak queue free spins or a retrigger, and a free spin streak ends by
 * rolling a weighted multiplier that GetMultiplierForPayout returns once the streak flag clears.
 * The live reels, the saved base-game reels, the lock flags and the sub-state are fields that all
 * of these methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.KingdomOfTheTitans
{
	/// <summary>
	/// A 5 reel video slot game. Hearken back to bygone tales of gods, goddesses, and mythical
	/// creatures such as centaurs and satyrs. Free spins and more await in this mostly Ancient Grecian-themed game.
	/// </summary>
	public class KingdomOfTheTitansSlotGame : TORVOVANFiveReelSlotGame
	{
		/// <summary>
		/// Version number passed with the bundle's file name to the bundle's Init call in
		/// InitAssetBundles.
		/// </summary>
		protected static int KingdomOfTheTitans_SlotGameBundleVersion = 1;
		/// <summary>
		/// Supplies reel strips, stop picks, symbol pays and the free spin multiplier roll. This
		/// class reads it from many Init methods and never assigns it, so it has to be set before
		/// InitMathModel, InitReelProbs, InitSymbolPays and the first spin run.
		/// </summary>
		public KingdomOfTheTitansSlotGame.KingdomOfTheTitansMathClass mathModel;
		/// <summary>
		/// Static switch. It is read in InitPreAssetVariables for the reel plate Y offset, in
		/// InitPhantomTextures, and in RenderDashboardInformationText, where true skips drawing the
		/// message text entirely.
		/// </summary>
		public static bool usingJPSCFormat = false;
		public const int KINGDOM_TITANS_INITIAL_STATE = 0;
		/// <summary>Frame rate of the game's symbol and overlay tile map animations: the 16 fps the family's animations run at.</summary>
		protected const float FPS = 16f;
		/// <summary>
		/// Sub-states of the spin streak task as UpdateBonus steps them. SpinningStreakState starts
		/// a respin, LockSymbolsAndEvaluate waits for the reels and locks new hits, FS_Multiplier
		/// runs the free spin multiplier reveal, and SpinStreak_END closes the task. InitialState
		/// is the value held between streaks.
		/// </summary>
		public enum States
		{
			InitialState = 0,
			SpinningStreakState = 1,
			LockSymbolsAndEvaluate = 2,
			FS_Multiplier = 3,
			SpinStreak_END = 4,
			MultiMeterState = 5,
			MultiEndState = 6,
		}
		/// <summary>
		/// Symbol indices shared by the animation table, the reel strips and the symbol lookup
		/// table built in InitMathModel. Each FS_ symbol sits eleven above its base-game
		/// counterpart (MAN 0 and FS_MAN 11, WILD 10 and FS_WILD 21), and
		/// KINGDOM_TITANS_SYMBOL_COUNT sizes animatingSymbols.
		/// </summary>
		protected const int KINGDOM_TITANS_SYMBOL_MAN = 0;
		protected const int KINGDOM_TITANS_SYMBOL_WOMAN = 1;
		protected const int KINGDOM_TITANS_SYMBOL_SHIELD = 2;
		protected const int KINGDOM_TITANS_SYMBOL_HELMET = 3;
		protected const int KINGDOM_TITANS_SYMBOL_ARMOR = 4;
		protected const int KINGDOM_TITANS_SYMBOL_COIN = 5;
		protected const int KINGDOM_TITANS_SYMBOL_VASE = 6;
		protected const int KINGDOM_TITANS_SYMBOL_HARP = 7;
		protected const int KINGDOM_TITANS_SYMBOL_WREATH = 8;
		protected const int KINGDOM_TITANS_SYMBOL_BONUS = 9;
		protected const int KINGDOM_TITANS_SYMBOL_WILD = 10;
		protected const int KINGDOM_TITANS_SYMBOL_FS_MAN = 11;
		protected const int KINGDOM_TITANS_SYMBOL_FS_WOMAN = 12;
		protected const int KINGDOM_TITANS_SYMBOL_FS_SHIELD = 13;
		protected const int KINGDOM_TITANS_SYMBOL_FS_HELMET = 14;
		protected const int KINGDOM_TITANS_SYMBOL_FS_ARMOR = 15;
		protected const int KINGDOM_TITANS_SYMBOL_FS_COIN = 16;
		protected const int KINGDOM_TITANS_SYMBOL_FS_VASE = 17;
		protected const int KINGDOM_TITANS_SYMBOL_FS_HARP = 18;
		protected const int KINGDOM_TITANS_SYMBOL_FS_WREATH = 19;
		protected const int KINGDOM_TITANS_SYMBOL_FS_BONUS = 20;
		protected const int KINGDOM_TITANS_SYMBOL_FS_WILD = 21;
		protected const int KINGDOM_TITANS_SYMBOL_COUNT = 22;
		protected const int animatedSymbolTilemapCount = 3;
		/// <summary>
		/// Unique IDs given to the bonus tasks that this class builds. GetCurrentBonusID is
		/// compared against them in InitBonus, UpdateBonus, RenderBonusRound, GetNorvaTixDuration,
		/// SetAllReelsToSpin and GetTriggeredFeatureSoundFilename.
		/// </summary>
		public const int KINGDOM_TITANS_MY_BONUS_GAME = 0;
		public const int KINGDOM_TITANS_MY_ON_REELS = 1;
		public const int KINGDOM_TITANS_MY_TRANS_IN = 2;
		public const int KINGDOM_TITANS_MY_TRANS_OUT = 3;
		public const int KINGDOM_TITANS_MY_RETRIGGER = 4;
		public const int KINGDOM_TITANS_MY_SPINSTREAK = 5;
		protected int bonusSymbolsLanded;
		protected Texture2D t2dKOTtexture;
		protected Texture2D t2dKOT_freespins_Font;
		protected Texture2D t2dKOT_LineBet_TotalBet_meter_Font;
		protected Texture2D t2dKOT_meters_Font;
		protected Texture2D t2dKOT_tally_Font;
		protected Texture2D t2dWhiteBlock;
		protected Texture2D gfxReelPlateStuff;
		private PhantomJSONData jsonData;
		protected PhantomTexture Help1;
		protected PhantomTexture Help2;
		protected PhantomTexture Help3;
		protected PhantomTexture Help4;
		protected PhantomTexture pTextureUSD_1;
		protected PhantomTexture pTextureUSD_10;
		protected PhantomTexture pTextureUSD_100;
		protected PhantomTexture pTextureUSD_2;
		protected PhantomTexture pTextureUSD_25;
		protected PhantomTexture pTextureUSD_5;
		protected PhantomTexture pTextureUSD_50;
		protected PhantomTexture pTextureUSD_500;
		protected PhantomTexture pTexture10Cents;
		protected PhantomTexture pTexture10X;
		protected PhantomTexture pTexture15Cents;
		protected PhantomTexture pTexture1Cent;
		protected PhantomTexture pTexture1Cent10Credits;
		protected PhantomTexture pTexture20Cents;
		protected PhantomTexture pTexture25Cents;
		protected PhantomTexture pTexture2Cents;
		protected PhantomTexture pTexture2X;
		protected PhantomTexture pTexture3Cents;
		protected PhantomTexture pTexture3X;
		protected PhantomTexture pTexture4X;
		protected PhantomTexture pTexture50Cents;
		protected PhantomTexture pTexture5Cents;
		protected PhantomTexture pTexture5X;
		protected PhantomTexture pTexture6X;
		protected PhantomTexture pTexture7X;
		protected PhantomTexture pTexture8X;
		protected PhantomTexture pTexture9X;
		protected PhantomTexture pTextureCredits;
		protected PhantomTexture pTextureCreditsMeter;
		protected PhantomTexture pTextureFreeSpins;
		protected PhantomTexture pTextureKOT_BonusReelsinPlay;
		protected PhantomTexture pTextureKOT_GameLogo;
		protected PhantomTexture pTextureKOT_MaxBetSpinbutton;
		protected PhantomTexture pTextureKOT_MaxBetSpinbuttonMO;
		protected PhantomTexture pTextureKOT_MaxBetSpinbuttonOn;
		protected PhantomTexture pTextureKOT_Menubutton;
		protected PhantomTexture pTextureKOT_MenubuttonMO;
		protected PhantomTexture pTextureKOT_MenubuttonOn;
		protected PhantomTexture pTextureKOT_NextbuttonMO;
		protected PhantomTexture pTextureKOT_NextbuttonOn;
		protected PhantomTexture pTextureKOT_PreviousbuttonMO;
		protected PhantomTexture pTextureKOT_PreviousbuttonOn;
		protected PhantomTexture pTextureKOT_ReturntoGamebuttonMO;
		protected PhantomTexture pTextureKOT_ReturntoGamebuttonOn;
		protected PhantomTexture pTextureKOT_infotext1;
		protected PhantomTexture pTextureKOT_infotext2;
		protected PhantomTexture pTextureLineBet;
		protected PhantomTexture pTextureTotalBet;
		protected PhantomTexture pTextureWinMeter;
		protected PhantomTexture pTextureYouveWon;
		protected PhantomTexture pTextureChangeDenomLit;
		protected PhantomTexture pTextureChangeDenomUnlit;
		protected PhantomTexture pTextureMore;
		protected PhantomTexture pBigWin1_Texture;
		/// <summary>
		/// From index 1 upward, entry k holds the (k+1)X texture (index 2 is 3X, index 9 is 10X),
		/// and index 0 also holds 2X. The FS_Multiplier state indexes it with the tracker value,
		/// starting at [tracker - 1] and moving on to [tracker].
		/// </summary>
		protected PhantomTexture[] pTextureMultipliers = new PhantomTexture[10];
		/// <summary>
		/// Each array holds the four textures handed to one button's constructor in InitButtons.
		/// They are cut from the same atlas rects as the single named button textures.
		/// </summary>
		protected PhantomTexture[] maxBetButtonTextures = new PhantomTexture[4];
		protected PhantomTexture[] menuButtonTextures = new PhantomTexture[4];
		protected PhantomTexture[] changeDenomTextures = new PhantomTexture[4];
		protected PhantomTileMap tileMapSymbols;
		protected PhantomTileMap tileMapAnimatedSymbols;
		protected PhantomTileMap tileMapKOTScroll;
		protected PhantomTileMap tileMapKOTSpinStreakMultiplier;
		protected PhantomTileMap tileMapKOTSpinStreakSpark;
		protected PhantomTileMap tileMapKOTCoins;
		protected PhantomFont pfKOT_DashFont;
		protected PhantomFont pfKOT_TransInFont;
		protected PhantomFont pfKOT_TransOutFont;
		protected PhantomFont pfKOT_MessageFont;
		protected PhantomSprite pSprDummyTimer;
		protected PhantomSprite psKOT_NumFreespinsFont;
		protected PhantomSprite psKOT_TransInFreeSpinNumFont;
		protected PhantomSprite psKOT_TransOutCreditsWonFont;
		protected PhantomSprite psKOT_LineBetFont;
		protected PhantomSprite psKOT_Scroll;
		protected PhantomSprite psKOT_SpinStreakMultiplier;
		protected PhantomSprite psKOT_SpinStreakSpark;
		protected PhantomSprite psKOT_Coins;
		protected PhantomSprite pSpriteUSD_1;
		protected PhantomSprite pSpriteUSD_10;
		protected PhantomSprite pSpriteUSD_100;
		protected PhantomSprite pSpriteUSD_2;
		protected PhantomSprite pSpriteUSD_25;
		protected PhantomSprite pSpriteUSD_5;
		protected PhantomSprite pSpriteUSD_50;
		protected PhantomSprite pSpriteUSD_500;
		protected PhantomSprite pSprite_10Cents;
		protected PhantomSprite pSprite_15Cents;
		protected PhantomSprite pSprite_1Cent;
		protected PhantomSprite pSprite_1Cent10Credits;
		protected PhantomSprite pSprite_20Cents;
		protected PhantomSprite pSprite_25Cents;
		protected PhantomSprite pSprite_2Cents;
		protected PhantomSprite pSprite_3Cents;
		protected PhantomSprite pSprite_50Cents;
		protected PhantomSprite pSprite_5Cents;
		protected PhantomSprite pSprite_MultiplierStreak;
		protected PhantomSprite pSprite_Credits;
		protected PhantomSprite pSprite_CreditsMeter;
		protected PhantomSprite pSprite_FreeSpins;
		protected PhantomSprite pSprite_KOT_BonusReelsinPlay;
		protected PhantomSprite pSprite_KOT_GameLogo;
		protected PhantomSprite pSprite_KOT_MaxBetSpinbutton;
		protected PhantomSprite pSprite_KOT_MaxBetSpinbuttonMO;
		protected PhantomSprite pSprite_KOT_MaxBetSpinbuttonOn;
		protected PhantomSprite pSprite_KOT_Menubutton;
		protected PhantomSprite pSprite_KOT_MenubuttonMO;
		protected PhantomSprite pSprite_KOT_MenubuttonOn;
		protected PhantomSprite pSprite_KOT_NextbuttonMO;
		protected PhantomSprite pSprite_KOT_NextbuttonOn;
		protected PhantomSprite pSprite_KOT_PreviousbuttonMO;
		protected PhantomSprite pSprite_KOT_PreviousbuttonOn;
		protected PhantomSprite pSprite_KOT_ReturntoGamebuttonMO;
		protected PhantomSprite pSprite_KOT_ReturntoGamebuttonOn;
		protected PhantomSprite pSprite_KOT_infotext1;
		protected PhantomSprite pSprite_KOT_infotext2;
		protected PhantomSprite pSprite_LineBet;
		protected PhantomSprite pSprite_TotalBet;
		protected PhantomSprite pSprite_WinMeter;
		protected PhantomSprite pSprite_YouveWon;
		protected PhantomSprite pSpriteChangeDenomLit;
		protected PhantomSprite pSpriteChangeDenomUnlit;
		protected PhantomSprite pSpriteMore;
		protected PhantomSprite pBigWin1_Sprite;
		protected PhantomButton pB_maxBetButton;
		protected PhantomButton pB_MenuButton;
		protected PhantomButton pB_changeDenomButton;
		protected PhantomButton pB_prevButton;
		protected PhantomButton pB_exitButton;
		protected PhantomButton pB_nextButton;
		/// <summary>
		/// One bonus-hit sample per column, all loaded with the same sound, so landings in
		/// different columns can sound at the same time. PlaySymbolLandingSound picks the entry
		/// from the reel's column.
		/// </summary>
		protected PhantomSample[] m_pSampleBonusHit;
		protected PhantomSample sample_BonusTrigger5;
		protected PhantomSample sample_ScrollTransIn;
		protected PhantomSample sample_ScrollTransOut;
		protected PhantomSample sample_symLock;
		protected PhantomSample sample_ReelStop;
		protected PhantomSample sample_SpinStreak;
		protected PhantomSample sample_Wild;
		protected PhantomSample sample_BonusMusic;
		protected PhantomSample sample_BonusBangup;
		protected PhantomSample sample_BonusBangupStinger;
		protected PhantomSample sample_GoingToBonus;
		protected PhantomSample sample_BasegameBangup;
		protected PhantomSample sample_BasegameStinger;
		protected PhantomSample sample_2x;
		protected PhantomSample sample_3x;
		protected PhantomSample sample_4x;
		protected PhantomSample sample_5x;
		protected PhantomSample sample_6x;
		protected PhantomSample sample_7x;
		protected PhantomSample sample_8x;
		protected PhantomSample sample_9x;
		protected PhantomSample sample_10x;
		protected PhantomSample pSample_FinalAwardMultiplier;
		protected PhantomSample sample_respin1;
		protected PhantomSample sample_respin2;
		protected PhantomSample sample_respin3;
		protected PhantomSample sample_respin4;
		protected PhantomSample sample_respin5;
		protected PhantomSample sample_respin6;
		/// <summary>
		/// Pool of spin music loops. They are shuffled on load and walked in order by
		/// StartStoryboardMusic, which reshuffles after the last one.
		/// </summary>
		protected PhantomArrayList<PhantomSample> norvaTixSamples = new PhantomArrayList<PhantomSample>();
		protected int m_iSpinSampleIndex;
		/// <summary>
		/// One flag per column, so that HandleReelLandedEvent plays the reel-stop sound once per
		/// column per spin even though three reels land in each column. SetAllReelsToSpin clears
		/// the flags.
		/// </summary>
		protected bool[] bPlayedReelLandSFX = new bool[5];
		/// <summary>
		/// Holds the last award computed by FreeSpinsWon.
		/// </summary>
		protected int freeSpinsWonFirst;
		/// <summary>
		/// Selects the banner that RenderInfoTexts draws: 0 is the logo, and 1 and 2 are the two
		/// info texts. PreSpinCleanUp advances it.
		/// </summary>
		protected int infoTextAdder;
		/// <summary>
		/// Spins counted since the banner last changed. It goes back to 0 when it reaches
		/// m_iUpdateInfoDisplay.
		/// </summary>
		protected int m_iUpdateToDisplaySpinCounter;
		protected int m_iNumOfInfoImages = 3;
		protected const int m_iUpdateInfoDisplay = 3;
		/// <summary>
		/// Multiplier value shown during the FS_Multiplier reveal. It starts at 2 and climbs by one
		/// per step until it reaches randomMultiplierNum.
		/// </summary>
		protected int iFSMultiplierTracker;
		protected bool bDoingMultiMeter;
		/// <summary>
		/// Makes the first FS_Multiplier update set up the reveal only once per streak. InitBonus
		/// sets it back to true at the start of each streak.
		/// </summary>
		protected bool bFSMultiplierDoStuffOnce = true;
		/// <summary>
		/// Free spin payout multiplier rolled from the math model at the end of a free spin streak.
		/// GetMultiplierForPayout returns it during free spins once no streak is running.
		/// </summary>
		protected int randomMultiplierNum;
		/// <summary>
		/// Fifteen single-window reels. Indices 0–4 are the top row, 5–9 the middle row and 10–14
		/// the bottom row, and each index modulo 5 gives its column.
		/// </summary>
		private const int ACTUAL_PHYSICAL_REELS = 15;
		/// <summary>
		/// Normalized screen rects used by RenderPaycharts: the paychart image area and the hover
		/// and click areas of the previous, return and next buttons.
		/// </summary>
		protected PhantomRect paychartKOTDrawRect = new PhantomRect(0.125f, 0.013888889f, 0.75f, 0.6944444f);
		protected PhantomRect paychartKOTPrevButtonMORect = new PhantomRect(0.28f, 0.63f, 0.08886719f, 0.0546875f);
		protected PhantomRect paychartKOTReturnButtonMORect = new PhantomRect(0.45f, 0.63f, 0.08886719f, 0.0546875f);
		protected PhantomRect paychartKOTNextButtonMORect = new PhantomRect(0.65f, 0.63f, 0.08886719f, 0.0546875f);
		/// <summary>
		/// Per-reel lock flags set during a spin streak. Locked reels are skipped by
		/// SetAllReelsToSpin and play no bonus-hit sound when they land.
		/// </summary>
		protected bool[] m_bSymbolIsLocked = new bool[ACTUAL_PHYSICAL_REELS];
		/// <summary>
		/// The live reels that spin and are drawn. GetKOTTReel and GetSymbolImageIndex translate
		/// grid positions into indices of this array.
		/// </summary>
		protected SlotReel[] slotKOTTReels = new SlotReel[ACTUAL_PHYSICAL_REELS];
		/// <summary>
		/// True from the moment AddPrePayBonusRoundsToQueue queues a streak until SpinStreak_END.
		/// It holds the payout multiplier at 1, suppresses spin music fade-in and blocks the
		/// post-pay trans-out while set.
		/// </summary>
		protected bool bDoingSpinStreak;
		protected bool bShowInfoBanners;
		/// <summary>
		/// Floor for the payline cycle rate, in ms. ResetSpinBasedVariables restores the rate to
		/// it, and SetAllWinningSymbolsToAnimate raises the rate only when an animation runs
		/// longer.
		/// </summary>
		protected float fMinCycleRate = 1200f;
		protected int rando = 0;
		/// <summary>
		/// White flash overlays, one per reel cell. They are faded in and out whenever that cell
		/// becomes or stays locked at a streak step.
		/// </summary>
		protected PhantomSprite[] m_pWhiteBlockSprite = new PhantomSprite[ACTUAL_PHYSICAL_REELS];
		/// <summary>
		/// Respin number within the current streak; the first respin is 1. It selects which respin
		/// sound plays, and 7 or above reuses the sixth sound.
		/// </summary>
		protected int iRespinCounter = 0;
		/// <summary>
		/// Copy of the base-game reels kept through free spins, so that TransitionOutOfFreeSpins
		/// can fade the base view back in.
		/// </summary>
		protected SlotReel[] m_KOTSavedReels;
		protected PhantomTileMap m_pSpinStreakTilemap;
		protected AnimatingTileMap m_pSpinStreakAnimTilemap;
		protected PhantomSprite m_pSpinStreakSprite;
		/// <summary>
		/// Kept after loading so that FlushAllTextures can flush this game's bundle.
		/// </summary>
		protected PhantomAssetBundle bundle;
		/// <summary>
		/// Current step of the spin streak state machine in UpdateBonus.
		/// </summary>
		protected KingdomOfTheTitansSlotGame.States m_eSubGameState = States.InitialState;
		/// <summary>
		/// Gets the name of the indexed bonus round.
		/// </summary>
		/// <returns>The name of the indexed bonus round.</returns>
		/// <param name="iUniqueID">Requested index.</param>
		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only ID 0, the free spin bonus, has a name. Every other ID returns an empty string.
			switch(iUniqueID)
			{
			case 0:
				return "Free Spins";
			}
			return String.Empty;
		}
		/// <summary>
		/// Contract for the game's math model. A concrete subclass decides the reel strips,
		/// weights, pays and multiplier table, and this class calls all of them through mathModel.
		/// </summary>
		public abstract class KingdomOfTheTitansMathClass : PhantomMathModel
		{
			/// <summary>
			/// Configures the slot reels with the appropriate probability based on reel strip regardless of regular
			/// spin or free spin.
			/// </summary>
			/// <param name="slotReels">Slot reels list.</param>
			/// <param name="bDoingFreeSpins">If set to <c>true</c> is doing free spins.</param>
			public abstract void InitReelProbs(SlotReel[] slotReels,bool bDoingFreeSpins);
			/// <summary>
			/// Configures the slot reels with the appropriate probability based on reel strip during free spins.
			/// </summary>
			/// <param name="slotReels">Slot reels.</param>
			/// <param name="bDoingFreeSpins">If set to <c>true</c> is doing free spins.</param>
			public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels,bool bDoingFreeSpins);
			/// <summary>
			/// Sets up payline pays to symbol pays based on rank.
			/// </summary>
			/// <param name="symbolPays">Symbol pays.</param>
			public abstract void InitSymbolPays(int[,] symbolPays);
			/// <summary>
			/// Picks a method for determining odds for Regular vs. Free Spins
			/// </summary>
			/// <param name="reel">reel</param>
			/// <param name="bDoingFreeSpins">If set to <c>true</c> is doing free spins.</param>
			public abstract int GetNewReelStop(int reel,bool bDoingFreeSpins);
			/// <summary>
			/// Gets a random multiplier based off a weighted table for the math
			/// </summary>
			public abstract int GetRandomWeightedMultiplier();
		}
		public override void Awake()
		{
			base.Awake();
		}
		public override void Start()
		{
			base.Start();
			// The saved reels are created at once, with no stops and invisible. UpdateGameObjects
			// and RenderSavedSymbolsLayer can then walk all fifteen before any free spin has saved
			// real ones.
			m_KOTSavedReels = new SlotReel[ACTUAL_PHYSICAL_REELS];
			for(int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				m_KOTSavedReels[i] = new SlotReel(i,0,this);
				m_KOTSavedReels[i].SetInvisible();
			}
			// One cheat stop per physical reel, sized to the fifteen reels rather than the
			// inherited five.
			iCheatSymbols = new int[ACTUAL_PHYSICAL_REELS];
		}
		public override void OnDestroy()
		{
			base.OnDestroy();
		}
		public override void InitPreAssetVariables()
		{
			// Resets per-session state before assets load: lock flags, column sound flags, streak
			// state and counters, payline counts and the bet per line.
			base.InitPreAssetVariables();
			if (usingJPSCFormat)
			{
			FiveReelSlotGame.reelPlateYOffset = 0.01171875f;
			}
			for(int i = 0;i < ACTUAL_PHYSICAL_REELS;i++)
			{
				m_bSymbolIsLocked[i] = false;
				// bPlayedReelLandSFX has only five entries, one per column, hence the bound.
				if(i < 5)
				{
					bPlayedReelLandSFX[i] = false;
				}
			}
			m_eSubGameState = States.InitialState;
			// The animating symbol count covers both symbol sets, 22 entries, matching the array
			// built in InitAnimatingTileMaps.
			animatingSymbolCount = KINGDOM_TITANS_SYMBOL_COUNT;
			m_iNumberOfPaycharts = 4;
			// Thirty paylines, all of them bet. DoBetOnePayline and DoBetOneLessPayline are empty
			// overrides, so the line count stays fixed.
			m_iNumberOfPaylines = 30;
			m_iPaylinesBetCount = 30;
			m_iBetPerLine = FiveReelSlotGame.CONFIG_defaultBetPerLine;
			fMinCycleRate = 1200f;
			bDoingSpinStreak = false;
			iRespinCounter = 0;
		}
		public override void DoChangePaybackOdds()
		{
			base.DoChangePaybackOdds();
			// Rebuilds the math model's weight tables after the base class applies the new payback
			// setting, so the next stop picks use the new odds.
			mathModel.InitWeightTables();
		}
		public override void KillAllParticleSystems()
		{
			base.KillAllParticleSystems();
		}
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			// Also flushes this game's own asset bundle after the base textures.
			bundle.Flush();
		}
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			// Queues the bundle-loading coroutine. InitCoroutineQueue runs it and treats it as
			// finished at its EndInitCoroutine call.
			InitCoroutineQueue.Add(InitAssetBundles());
		}
		private IEnumerator InitAssetBundles()
		{
			// Loads every asset of this game from one bundle, yielding so frames keep running.
			// Order matters: nothing loads until ReadyForLoad is true, the atlas textures load
			// before the JSON data that refers to them, and Unload runs only after the last sound
			// is loaded.
			int i = 0;
			bundle = new PhantomAssetBundle();
			bundle.Init("KingdomOfTheTitans.unity3d",KingdomOfTheTitans_SlotGameBundleVersion);
			while(!bundle.ReadyForLoad())
			{
			    yield return null;
			}
			// Each name is both an atlas texture name and a JSON sheet name. textureArray keeps
			// the same order, so PhantomJSONData.Load receives the names and textures index by
			// index.
			string[] jsonFilenameArray = {
				"KingdomoftheTitans0", "KingdomoftheTitans1", "KingdomoftheTitans2", "KingdomoftheTitans3",
				"KingdomoftheTitans_A0", "KingdomoftheTitans_A1", "KingdomoftheTitans_A2", "KingdomoftheTitans_A3",
				"KingdomoftheTitans_A4", "KingdomoftheTitans_A5",
			};
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			// Loads one texture per frame, spreading the cost over several frames.
			for(int looper = 0; looper < jsonFilenameArray.Length; looper++)
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper] ,String.Empty);
				yield return null;
			}

			jsonData = new PhantomJSONData();
			jsonData.Load(bundle, jsonFilenameArray,String.Empty,textureArray);

			yield return null;

			reelPlateTexture = bundle.Load<Texture2D>("UnityKOTBaseReelPlate" ,String.Empty);
			freeSpinReelPlateTexture = bundle.Load<Texture2D>("UnityKOTFreeSpinReelPlate" ,String.Empty);
			gfxReelPlateStuff = bundle.Load<Texture2D>("ReelPlateStuff" ,String.Empty);
			t2dKOTtexture = bundle.Load<Texture2D>("KOTtexture" ,String.Empty);
			t2dKOT_freespins_Font = bundle.Load<Texture2D>("KOT_freespins" ,String.Empty);
			t2dKOT_LineBet_TotalBet_meter_Font = bundle.Load<Texture2D>("KOT_LineBet_TotalBet_meter" ,String.Empty);
			t2dKOT_meters_Font = bundle.Load<Texture2D>("KOT_MeterFont_28x45" ,String.Empty);
			t2dKOT_tally_Font = bundle.Load<Texture2D>("KOT_tally" ,String.Empty);
			t2dWhiteBlock = bundle.Load<Texture2D>("WhiteBlock" ,String.Empty);

			// Five copies of the same trigger sound, one per column, so the same sound can overlap
			// across columns.
			m_pSampleBonusHit= new PhantomSample[5];
			for(i=0;i<5;i++)
			{
				m_pSampleBonusHit[i] = new PhantomSample();
				m_pSampleBonusHit[i].LoadSound(bundle,"BonusTrigger1FINAL" );
			}
			sample_BonusTrigger5 = new PhantomSample();
			sample_BonusTrigger5.LoadSound(bundle,"BonusTrigger5REV" );
			sample_ScrollTransIn = new PhantomSample();
			sample_ScrollTransIn.LoadSound(bundle, "SCROLL_SPINS");
			sample_ScrollTransOut = new PhantomSample();
			sample_ScrollTransOut.LoadSound(bundle,"KOTT_SCROLL_TALLY" );
			sample_symLock = new PhantomSample();
			sample_symLock.LoadSound(bundle,"dhf_symbollock" );
			sample_ReelStop = new PhantomSample ();
			sample_ReelStop.LoadSound(bundle,"reelstop" );
			sample_SpinStreak = new PhantomSample ();
			sample_SpinStreak.LoadSound(bundle,"SpinStreak" );
			sample_Wild = new PhantomSample ();
			sample_Wild.LoadSound(bundle,"KOTT_WILD" );
			sample_BonusMusic = new PhantomSample();
			sample_BonusMusic.LoadSound(bundle,"ROR_BONUS_MUSIC2" );
			sample_BonusBangup = new PhantomSample();
			sample_BonusBangup.LoadSound(bundle,"KOTT_BONUS_BANGUP" );
			sample_BonusBangupStinger = new PhantomSample();
			sample_BonusBangupStinger.LoadSound(bundle,"KOTT_BONUS_BANGUP_END" );
			sample_BasegameBangup = new PhantomSample();
			sample_BasegameBangup.LoadSound(bundle,"KOTT_BASEGAME_BANGUP2_LOOP" );
			sample_BasegameStinger = new PhantomSample();
			sample_BasegameStinger.LoadSound(bundle,"KOTT_BASEGAME_BANGUP2_END" );
			sample_GoingToBonus = new PhantomSample();
			sample_GoingToBonus.LoadSound(bundle,"KOTT_BONUS_ANIM2" );


			// bigWinSound belongs to the base class; this game loads its own sound into it.
			bigWinSound.LoadSound(bundle,"CLASSIC_BIGWIN" );

			sample_respin1 = new PhantomSample();
			sample_respin1.LoadSound(bundle,"respin1");
			sample_respin2 = new PhantomSample();
			sample_respin2.LoadSound(bundle,"respin2");
			sample_respin3 = new PhantomSample();
			sample_respin3.LoadSound(bundle,"respin3");
			sample_respin4 = new PhantomSample();
			sample_respin4.LoadSound(bundle,"respin4");
			sample_respin5 = new PhantomSample();
			sample_respin5.LoadSound(bundle,"respin5");
			sample_respin6 = new PhantomSample();
			sample_respin6.LoadSound(bundle,"respin6");

			sample_2x = new PhantomSample();
			sample_2x.LoadSound(bundle,"2x");
			sample_3x = new PhantomSample();
			sample_3x.LoadSound(bundle,"3x");
			sample_4x = new PhantomSample();
			sample_4x.LoadSound(bundle,"4x");
			sample_5x = new PhantomSample();
			sample_5x.LoadSound(bundle,"5x");
			sample_6x = new PhantomSample();
			sample_6x.LoadSound(bundle,"6x");
			sample_7x = new PhantomSample();
			sample_7x.LoadSound(bundle,"7x");
			sample_8x = new PhantomSample();
			sample_8x.LoadSound(bundle,"8x");
			sample_9x = new PhantomSample();
			sample_9x.LoadSound(bundle,"9x");
			sample_10x = new PhantomSample();
			sample_10x.LoadSound(bundle, "10x");
			pSample_FinalAwardMultiplier = new PhantomSample();
			pSample_FinalAwardMultiplier.LoadSound(bundle, "FINAL_AWARD_MULTIPLIER");

			norvaTixSamples.Clear();
			// Loads KOTT_SPIN1 to KOTT_SPIN7. The shuffle then makes the first spinMusic track a
			// random one.
			for(int j = 0; j < 7; j++)
			{
				norvaTixSamples.Add(new PhantomSample());
				norvaTixSamples[j].LoadSound(bundle,"KOTT_SPIN"+(j+1),1);
			}
			norvaTixSamples.Shuffle();
			m_iSpinSampleIndex = 0;
			spinMusic = norvaTixSamples[m_iSpinSampleIndex];

			// All assets needed later are already held in fields, so no further bundle loads
			// happen after this.
			bundle.Unload();
			// Tells the init queue that this coroutine has finished.
			InitCoroutineQueue.EndInitCoroutine();
		}
		public override void InitPhantomTextures()
		{
			int i;
			float atlasWidth = 1024f;
			float atlasHeight = 768f;
			base.InitPhantomTextures();
			// The four help screens double as the four paycharts shown by RenderPaycharts.
			Help1 = new PhantomTexture(jsonData, "KOTHelpScreen1", 1280,720);
			Help2 = new PhantomTexture(jsonData, "KOTHelpScreen2", 1280,720);
			Help3 = new PhantomTexture(jsonData, "KOTHelpScreen3", 1280,720);
			Help4 = new PhantomTexture(jsonData, "KOTHelpScreen4", 1280,720);

			bigWinDrawable = new PhantomTexture(jsonData, "BW_meter",1280,720);
			payglass1Drawable = Help1;
			payglass2Drawable = Help2;
			payglass3Drawable = Help3;
			payglass4Drawable = Help4;

			//scale down the plates to fit on the reel
			PhantomPoint reelPlateDrawSize = new PhantomPoint();
			reelPlateDrawSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(this.m_eSlotType);
			reelPlateDrawSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(this.m_eSlotType);

			reelPlateDrawable = new PhantomTexture(reelPlateTexture,
				reelPlateDrawSize.x,
				reelPlateDrawSize.y);

			freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture,
				reelPlateDrawSize.x,
				reelPlateDrawSize.y);

			if (usingJPSCFormat == true)
			{
				reelPlateDrawable = new PhantomTexture(reelPlateTexture,
					reelPlateDrawSize.x,
					reelPlateDrawSize.y);

				freeSpinReelPlateDrawable = new PhantomTexture(freeSpinReelPlateTexture,
					reelPlateDrawSize.x,
					reelPlateDrawSize.y);
			}

			// Draw sizes are pixel sizes divided by the 1024-wide and 768-high atlas size. For
			// example, the 28×30 pixel USD_1 piece draws 28/1024 ≈ 0.0273 wide and 30/768 ≈ 0.0391
			// high. The PhantomRect gives the piece's place in the atlas.
			int dimensionSize = (int)atlasWidth;
			pTextureUSD_1 = new PhantomTexture(t2dKOTtexture, (float)28 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.64746094f,0.001953125f,0.02734375f,0.029296875f));
			pTextureUSD_10 = new PhantomTexture(t2dKOTtexture, (float)56 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.83691406f,0.001953125f,0.0546875f,0.029296875f));
			pTextureUSD_100 = new PhantomTexture(t2dKOTtexture, (float)62 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.73339844f,0.001953125f,0.060546875f,0.029296875f));
			pTextureUSD_2 = new PhantomTexture(t2dKOTtexture, (float)40 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.8935547f,0.001953125f,0.0390625f,0.029296875f));
			pTextureUSD_25 = new PhantomTexture(t2dKOTtexture, (float)56 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.6767578f,0.001953125f,0.0546875f,0.029296875f));
			pTextureUSD_5 = new PhantomTexture(t2dKOTtexture, (float)40 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.79589844f,0.001953125f,0.0390625f,0.029296875f));
			pTextureUSD_50 = new PhantomTexture(t2dKOTtexture, (float)58 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.9345703f,0.001953125f,0.056640625f,0.029296875f));
			pTextureUSD_500 = new PhantomTexture(t2dKOTtexture, (float)64 / dimensionSize, (float)30 / atlasHeight, new PhantomRect(0.001953125f,0.026367188f,0.0625f,0.029296875f));
			pTexture10Cents = new PhantomTexture(t2dKOTtexture, (float)50 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.2548828f,0.001953125f,0.048828125f,0.0234375f));
			pTexture10X = new PhantomTexture(t2dKOTtexture, (float)89 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.63671875f,0.033203125f,0.08691406f,0.048828125f));
			pTexture15Cents = new PhantomTexture(t2dKOTtexture, (float)44 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.30566406f,0.001953125f,0.04296875f,0.0234375f));
			pTexture1Cent = new PhantomTexture(t2dKOTtexture, (float)22 / dimensionSize, (float)22 / atlasHeight, new PhantomRect(0.001953125f,0.001953125f,0.021484375f,0.021484375f));
			pTexture1Cent10Credits = new PhantomTexture(t2dKOTtexture, (float)54 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.35058594f,0.001953125f,0.052734375f,0.0234375f));
			pTexture20Cents = new PhantomTexture(t2dKOTtexture, (float)56 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.46191406f,0.001953125f,0.0546875f,0.0234375f));
			pTexture25Cents = new PhantomTexture(t2dKOTtexture, (float)56 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.40527344f,0.001953125f,0.0546875f,0.0234375f));
			pTexture2Cents = new PhantomTexture(t2dKOTtexture, (float)34 / dimensionSize, (float)22 / atlasHeight, new PhantomRect(0.025390625f,0.001953125f,0.033203125f,0.021484375f));
			pTexture2X = new PhantomTexture(t2dKOTtexture, (float)69 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.8623047f,0.033203125f,0.06738281f,0.048828125f));
			pTexture3Cents = new PhantomTexture(t2dKOTtexture, (float)34 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.6123047f,0.001953125f,0.033203125f,0.0234375f));
			pTexture3X = new PhantomTexture(t2dKOTtexture, (float)67 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.7949219f,0.033203125f,0.06542969f,0.048828125f));
			pTexture4X = new PhantomTexture(t2dKOTtexture, (float)73 / dimensionSize, (float)48 / atlasHeight, new PhantomRect(0.06640625f,0.026367188f,0.07128906f,0.046875f));
			pTexture50Cents = new PhantomTexture(t2dKOTtexture, (float)58 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.55371094f,0.001953125f,0.056640625f,0.0234375f));
			pTexture5Cents = new PhantomTexture(t2dKOTtexture, (float)34 / dimensionSize, (float)24 / atlasHeight, new PhantomRect(0.5185547f,0.001953125f,0.033203125f,0.0234375f));
			pTexture5X = new PhantomTexture(t2dKOTtexture, (float)69 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.72558594f,0.033203125f,0.06738281f,0.048828125f));
			pTexture6X = new PhantomTexture(t2dKOTtexture, (float)73 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.1484375f,0.07519531f,0.07128906f,0.048828125f));
			pTexture7X = new PhantomTexture(t2dKOTtexture, (float)67 / dimensionSize, (float)48 / atlasHeight, new PhantomRect(0.13964844f,0.026367188f,0.06542969f,0.046875f));
			pTexture8X = new PhantomTexture(t2dKOTtexture, (float)73 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.07519531f,0.07519531f,0.07128906f,0.048828125f));
			pTexture9X = new PhantomTexture(t2dKOTtexture, (float)73 / dimensionSize, (float)50 / atlasHeight, new PhantomRect(0.001953125f,0.07519531f,0.07128906f,0.048828125f));
			pTextureCredits = new PhantomTexture(t2dKOTtexture, (float)170 / dimensionSize, (float)48 / atlasHeight, new PhantomRect(0.46875f,0.02734375f,0.16601562f,0.046875f));
			pTextureCreditsMeter = new PhantomTexture(t2dKOTtexture, (float)201 / dimensionSize, (float)89 / atlasHeight, new PhantomRect(0.7363281f,0.15429688f,0.19628906f,0.08691406f));
			pTextureFreeSpins = new PhantomTexture(t2dKOTtexture, (float)266 / dimensionSize, (float)47 / atlasHeight, new PhantomRect(0.20703125f,0.02734375f,0.25976562f,0.045898438f));
			pTextureKOT_BonusReelsinPlay = new PhantomTexture(t2dKOTtexture, (float)197 / dimensionSize, (float)23 / atlasHeight, new PhantomRect(0.060546875f,0.001953125f,0.19238281f,0.022460938f));
			pTextureKOT_GameLogo = new PhantomTexture(t2dKOTtexture, (float)669 / dimensionSize, (float)76 / atlasHeight, new PhantomRect(0.001953125f,0.23046875f,0.6533203f,0.07421875f));
			pTextureKOT_MaxBetSpinbutton = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.30664062f,0.1328125f,0.07421875f,0.068359375f));
			pTextureKOT_MaxBetSpinbuttonMO = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.23046875f,0.1328125f,0.07421875f,0.068359375f));
			pTextureKOT_MaxBetSpinbuttonOn = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.15429688f,0.1328125f,0.07421875f,0.068359375f));
			pTextureKOT_Menubutton = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.078125f,0.12597656f,0.07421875f,0.068359375f));
			pTextureKOT_MenubuttonMO = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.001953125f,0.12597656f,0.07421875f,0.068359375f));
			pTextureKOT_MenubuttonOn = new PhantomTexture(t2dKOTtexture, (float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.89746094f,0.083984375f,0.07421875f,0.068359375f));
			pTextureKOT_NextbuttonMO = new PhantomTexture(t2dKOTtexture, (float)114 / dimensionSize, (float)57 / atlasHeight, new PhantomRect(0.33496094f,0.07519531f,0.111328125f,0.055664062f));
			pTextureKOT_NextbuttonOn = new PhantomTexture(t2dKOTtexture, (float)114 / dimensionSize, (float)57 / atlasHeight, new PhantomRect(0.22167969f,0.07519531f,0.111328125f,0.055664062f));
			pTextureKOT_PreviousbuttonMO = new PhantomTexture(t2dKOTtexture, (float)113 / dimensionSize, (float)58 / atlasHeight, new PhantomRect(0.78515625f,0.083984375f,0.11035156f,0.055664062f));
			pTextureKOT_PreviousbuttonOn = new PhantomTexture(t2dKOTtexture, (float)113 / dimensionSize, (float)58 / atlasHeight, new PhantomRect(0.67285156f,0.083984375f,0.11035156f,0.055664062f));
			pTextureKOT_ReturntoGamebuttonMO = new PhantomTexture(t2dKOTtexture, (float)113 / dimensionSize, (float)57 / atlasHeight, new PhantomRect(0.5605469f,0.083984375f,0.11035156f,0.055664062f));
			pTextureKOT_ReturntoGamebuttonOn = new PhantomTexture(t2dKOTtexture, (float)113 / dimensionSize, (float)57 / atlasHeight, new PhantomRect(0.4482422f,0.076171875f,0.11035156f,0.055664062f));
			pTextureKOT_infotext1 = new PhantomTexture(t2dKOTtexture, (float)632 / dimensionSize, (float)79 / atlasHeight, new PhantomRect(0.001953125f,0.3857422f,0.6171875f,0.07714844f));
			pTextureKOT_infotext2 = new PhantomTexture(t2dKOTtexture, (float)632 / dimensionSize, (float)79 / atlasHeight, new PhantomRect(0.001953125f,0.30664062f,0.6171875f,0.07714844f));
			pTextureLineBet = new PhantomTexture(t2dKOTtexture, (float)78 / dimensionSize, (float)72 / atlasHeight, new PhantomRect(0.3828125f,0.13378906f,0.076171875f,0.0703125f));
			pTextureTotalBet = new PhantomTexture(t2dKOTtexture, (float)77 / dimensionSize, (float)72 / atlasHeight, new PhantomRect(0.4609375f,0.13378906f,0.07519531f,0.0703125f));
			pTextureWinMeter = new PhantomTexture(t2dKOTtexture, (float)201 / dimensionSize, (float)89 / atlasHeight, new PhantomRect(0.53808594f,0.14160156f,0.19628906f,0.08691406f));
			pTextureYouveWon = new PhantomTexture(t2dKOTtexture, (float)217 / dimensionSize, (float)122 / atlasHeight, new PhantomRect(0.65722656f,0.24316406f,0.21191406f,0.119140625f));
			pTextureChangeDenomLit = new PhantomTexture(t2dKOTtexture, (float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.7392578f,0.546875f,0.046875f,0.06347656f));
			pTextureChangeDenomUnlit = new PhantomTexture(t2dKOTtexture, (float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.83984375f,0.546875f,0.046875f,0.06347656f));
			pTextureMore = new PhantomTexture(t2dKOTtexture, (float)134 / dimensionSize, (float)44 / atlasHeight, new PhantomRect(0.6972656f,0.42578125f,0.13085938f,0.04296875f));

			pBigWin1_Texture = new PhantomTexture(gfxReelPlateStuff,(float)429 / dimensionSize, (float)82 / atlasHeight,new PhantomRect(0.5595703f,0.63671875f,0.4189453f,0.16015625f));

			// Filled after the single multiplier textures exist, since the array holds references
			// to those same objects.
			pTextureMultipliers[0] = pTexture2X;
			pTextureMultipliers[1] = pTexture2X;
			pTextureMultipliers[2] = pTexture3X;
			pTextureMultipliers[3] = pTexture4X;
			pTextureMultipliers[4] = pTexture5X;
			pTextureMultipliers[5] = pTexture6X;
			pTextureMultipliers[6] = pTexture7X;
			pTextureMultipliers[7] = pTexture8X;
			pTextureMultipliers[8] = pTexture9X;
			pTextureMultipliers[9] = pTexture10X;

			// The four max bet entries reuse the rects of the plain, MO and On spin button
			// textures, with the plain rect again last. Each entry is its own texture object.
			maxBetButtonTextures[0] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.30664062f,0.1328125f,0.07421875f,0.068359375f));
			maxBetButtonTextures[1] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.23046875f,0.1328125f,0.07421875f,0.068359375f));
			maxBetButtonTextures[2] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.15429688f,0.1328125f,0.07421875f,0.068359375f));
			maxBetButtonTextures[3] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.30664062f,0.1328125f,0.07421875f,0.068359375f));

			// The menu entries follow the same pattern as the max bet ones: plain, MO, On, then
			// plain again.
			menuButtonTextures[0] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.078125f,0.12597656f,0.07421875f,0.068359375f));
			menuButtonTextures[1] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.001953125f,0.12597656f,0.07421875f,0.068359375f));
			menuButtonTextures[2] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.89746094f,0.083984375f,0.07421875f,0.068359375f));
			menuButtonTextures[3] = new PhantomTexture(t2dKOTtexture,(float)76 / dimensionSize, (float)70 / atlasHeight, new PhantomRect(0.078125f,0.12597656f,0.07421875f,0.068359375f));
			// The change denomination entries alternate between the unlit and lit rects, starting
			// with unlit.
			changeDenomTextures[0] = new PhantomTexture(t2dKOTtexture,(float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.83984375f,0.546875f,0.046875f,0.06347656f));
			changeDenomTextures[1] = new PhantomTexture(t2dKOTtexture,(float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.7392578f,0.546875f,0.046875f,0.06347656f));
			changeDenomTextures[2] = new PhantomTexture(t2dKOTtexture,(float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.83984375f,0.546875f,0.046875f,0.06347656f));
			changeDenomTextures[3] = new PhantomTexture(t2dKOTtexture,(float)48 / dimensionSize, (float)65 / atlasHeight, new PhantomRect(0.7392578f,0.546875f,0.046875f,0.06347656f));
			// One white block texture per reel cell, sized to one symbol, so the lock flash covers
			// exactly that cell.
			for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
			{
				m_pWhiteBlockSprite[i] = new PhantomSprite
					(
						new PhantomTexture
						(
							t2dWhiteBlock,
							SlotUtilityFunctions.GetSymbolWidth(this.m_eSlotType),
							SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType)
						)
					);
			}
		}
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();
			tileMapSymbols = new PhantomTileMap(jsonData, "KOTalonesymbols" ,1280,720);
			tileMapAnimatedSymbols = new PhantomTileMap(jsonData, "KOTanimatedsymbols" ,1280,720);
			tileMapKOTScroll = new PhantomTileMap(jsonData, "KOTscroll" ,1280,720,0.8f,1.12f);
			tileMapKOTSpinStreakMultiplier = new PhantomTileMap(jsonData, "KOTspinningstreakmultiplier" ,1280,720);
			tileMapKOTSpinStreakSpark = new PhantomTileMap(jsonData, "KOTspinningstreakspark" ,1280,720);
			m_pSpinStreakTilemap = new PhantomTileMap(jsonData, "SpinningStreakAnim" ,1280,720,0.9f,0.6f);
			tileMapKOTCoins = new PhantomTileMap(jsonData, "TallyCoins" ,1280,720);
			// The spin streak banner animation built over its own tile map. m_pSpinStreakSprite
			// plays it, and InitBonus and UpdateBonus start and stop it.
			m_pSpinStreakAnimTilemap = new AnimatingTileMap(m_pSpinStreakTilemap,0,19,16f,true,1000.0f,19,9);
		}
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			// Maps each symbol index to its tile in the static symbol sheet. The bonus and wild
			// symbols, in both sets, also get the animated sheet and two more numbers; those pairs
			// run 0–24, 25–49, 50–75 and 76–107 without overlap. The other symbols pass null and
			// zeros.
			animatingSymbols = new AnimatingTileMap[KINGDOM_TITANS_SYMBOL_COUNT];
			animatingSymbols[KINGDOM_TITANS_SYMBOL_MAN] = new AnimatingTileMap(tileMapSymbols,null,9,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_WOMAN] = new AnimatingTileMap(tileMapSymbols,null,7,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_SHIELD] = new AnimatingTileMap(tileMapSymbols,null,16,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_HELMET] = new AnimatingTileMap(tileMapSymbols,null,12,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_ARMOR] = new AnimatingTileMap(tileMapSymbols,null,0,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_COIN] = new AnimatingTileMap(tileMapSymbols,null,4,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_VASE] = new AnimatingTileMap(tileMapSymbols,null,18,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_HARP] = new AnimatingTileMap(tileMapSymbols,null,10,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_WREATH] = new AnimatingTileMap(tileMapSymbols,null,20,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_BONUS] = new AnimatingTileMap(tileMapSymbols,tileMapAnimatedSymbols,2,0,24,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_WILD] = new AnimatingTileMap(tileMapSymbols,tileMapAnimatedSymbols,14,50,75,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_MAN] = new AnimatingTileMap(tileMapSymbols,null,6,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_WOMAN] = new AnimatingTileMap(tileMapSymbols,null,8,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_SHIELD] = new AnimatingTileMap(tileMapSymbols,null,17,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_HELMET] = new AnimatingTileMap(tileMapSymbols,null,13,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_ARMOR] = new AnimatingTileMap(tileMapSymbols,null,1,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_COIN] = new AnimatingTileMap(tileMapSymbols,null,5,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_VASE] = new AnimatingTileMap(tileMapSymbols,null,19,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_HARP] = new AnimatingTileMap(tileMapSymbols,null,11,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_WREATH] = new AnimatingTileMap(tileMapSymbols,null,21,0,0,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_BONUS] = new AnimatingTileMap(tileMapSymbols,tileMapAnimatedSymbols,3,25,49,FPS);
			animatingSymbols[KINGDOM_TITANS_SYMBOL_FS_WILD] = new AnimatingTileMap(tileMapSymbols,tileMapAnimatedSymbols,15,76,107,FPS);

		}
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();

			//Special Fonts
			//Line Par Credit, Total Bet Credit,Win meter Font
			pfKOT_DashFont = new PhantomFont(t2dKOT_LineBet_TotalBet_meter_Font,0x100,0x20);
			// Glyph rects are fractions of the font texture, laid left to right in one row, each x
			// being the previous x plus its width. For example, '0' at 0.0742 follows '.' at
			// 0.0586 + 0.0156.
			pfKOT_DashFont.AddCharacter('$',new PhantomRect(0.0f  ,0.0f,0.043f  ,0.8438f));
			pfKOT_DashFont.AddCharacter(',',new PhantomRect(0.043f,0.0f,0.0156f ,0.8438f));
			pfKOT_DashFont.AddCharacter('.',new PhantomRect(0.0586f ,0.0f,0.0156f ,0.8438f));
			pfKOT_DashFont.AddCharacter('0',new PhantomRect(0.0742f,0.0f,0.0508f ,0.8438f));
			pfKOT_DashFont.AddCharacter('1',new PhantomRect(0.1250f,0.0f,0.0313f ,0.8438f));
			pfKOT_DashFont.AddCharacter('2',new PhantomRect(0.1563f,0.0f,0.0469f ,0.8438f));
			pfKOT_DashFont.AddCharacter('3',new PhantomRect(0.2031f,0.0f,0.0430f ,0.8438f));
			pfKOT_DashFont.AddCharacter('4',new PhantomRect(0.2461f,0.0f,0.0508f ,0.8438f));
			pfKOT_DashFont.AddCharacter('5',new PhantomRect(0.2969f,0.0f,0.0430f ,0.8438f));
			pfKOT_DashFont.AddCharacter('6',new PhantomRect(0.3398f,0.0f,0.0508f ,0.8438f));
			pfKOT_DashFont.AddCharacter('7',new PhantomRect(0.3906f,0.0f,0.0508f ,0.8438f));
			pfKOT_DashFont.AddCharacter('8',new PhantomRect(0.4414f,0.0f,0.0508f ,0.8438f));
			pfKOT_DashFont.AddCharacter('9',new PhantomRect(0.4922f,0.0f,0.0469f ,0.8438f));
			//Credit Meter/Win Meter Font
			pfKOT_MessageFont = new PhantomFont(t2dKOT_meters_Font,28,45,13,0x200,0x40);
			// Digits and '$' take 28 each, while ',' and '.' take 7 and 8, so meter numbers keep a
			// steady width as they count.
			pfKOT_MessageFont.AddCharacter('0',28);
			pfKOT_MessageFont.AddCharacter('1',28);
			pfKOT_MessageFont.AddCharacter('2',28);
			pfKOT_MessageFont.AddCharacter('3',28);
			pfKOT_MessageFont.AddCharacter('4',28);
			pfKOT_MessageFont.AddCharacter('5',28);
			pfKOT_MessageFont.AddCharacter('6',28);
			pfKOT_MessageFont.AddCharacter('7',28);
			pfKOT_MessageFont.AddCharacter('8',28);
			pfKOT_MessageFont.AddCharacter('9',28);
			pfKOT_MessageFont.AddCharacter('$',28);
			pfKOT_MessageFont.AddCharacter(',',7);
			pfKOT_MessageFont.AddCharacter('.',8);
			//Transition In Font
			pfKOT_TransInFont = new PhantomFont(t2dKOT_freespins_Font,0x200,0x80);
			// The transition-in and transition-out fonts use identical glyph rects over different
			// textures, so a glyph change has to be made in both lists.
			pfKOT_TransInFont.AddCharacter('$',new PhantomRect(0.0f ,      0.0f, 0.0498f, 0.7188f));
			pfKOT_TransInFont.AddCharacter(',',new PhantomRect(0.0498f,    0.0f, 0.0225f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('.',new PhantomRect(0.0723f,    0.0f, 0.0234f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('0',new PhantomRect(0.0957f,    0.0f, 0.0732f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('1',new PhantomRect(0.1689f,    0.0f, 0.0332f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('2',new PhantomRect(0.2021f,    0.0f, 0.0508f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('3',new PhantomRect(0.2529f,    0.0f, 0.0479f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('4',new PhantomRect(0.3008f,    0.0f, 0.0605f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('5',new PhantomRect(0.3613f,    0.0f, 0.0449f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('6',new PhantomRect(0.4063f,    0.0f, 0.0557f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('7',new PhantomRect(0.4619f,    0.0f, 0.0557f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('8',new PhantomRect(0.5176f,    0.0f, 0.0566f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('9',new PhantomRect(0.5742f,    0.0f, 0.0566f, 0.7188f));
			pfKOT_TransInFont.AddCharacter('=',new PhantomRect(0.6309f,    0.0f, 0.0537f, 0.7188f));
			//Transition Out Font
			pfKOT_TransOutFont = new PhantomFont(t2dKOT_tally_Font,0x200,0x80);
			pfKOT_TransOutFont.AddCharacter('$',new PhantomRect(0.0f ,      0.0f, 0.0498f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter(',',new PhantomRect(0.0498f,    0.0f, 0.0225f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('.',new PhantomRect(0.0723f,    0.0f, 0.0234f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('0',new PhantomRect(0.0957f,    0.0f, 0.0732f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('1',new PhantomRect(0.1689f,    0.0f, 0.0332f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('2',new PhantomRect(0.2021f,    0.0f, 0.0508f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('3',new PhantomRect(0.2529f,    0.0f, 0.0479f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('4',new PhantomRect(0.3008f,    0.0f, 0.0605f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('5',new PhantomRect(0.3613f,    0.0f, 0.0449f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('6',new PhantomRect(0.4063f,    0.0f, 0.0557f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('7',new PhantomRect(0.4619f,    0.0f, 0.0557f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('8',new PhantomRect(0.5176f,    0.0f, 0.0566f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('9',new PhantomRect(0.5742f,    0.0f, 0.0566f, 0.7188f));
			pfKOT_TransOutFont.AddCharacter('=',new PhantomRect(0.6309f,    0.0f, 0.0537f, 0.7188f));
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			//Left Arrow Down
			pSprite_KOT_PreviousbuttonMO = new PhantomSprite(pTextureKOT_PreviousbuttonMO);
			// Sprites are placed in normalized screen space. Each paychart button's hover and
			// pressed sprites share one position, so RenderPaycharts can draw one over the other.
			pSprite_KOT_PreviousbuttonMO.SetMidPosition(0.3234375f,0.65833336f);
			pSprite_KOT_PreviousbuttonMO.SetXScale(0.8f);
			pSprite_KOT_PreviousbuttonMO.SetYScale(0.86f);
			pSprite_KOT_PreviousbuttonMO.SetFadeLevel(1.0f);

			//Left Arrow
			pSprite_KOT_PreviousbuttonOn = new PhantomSprite(pTextureKOT_PreviousbuttonOn);
			pSprite_KOT_PreviousbuttonOn.SetMidPosition(0.3234375f,0.65833336f);			pSprite_KOT_PreviousbuttonOn.SetXScale(0.8f);
			pSprite_KOT_PreviousbuttonOn.SetYScale(0.86f);
			pSprite_KOT_PreviousbuttonOn.SetFadeLevel(1.0f);

			//Return Button Down
			pSprite_KOT_ReturntoGamebuttonMO = new PhantomSprite(pTextureKOT_ReturntoGamebuttonMO);
			pSprite_KOT_ReturntoGamebuttonMO.SetMidPosition(0.5f,0.65694445f);
			pSprite_KOT_ReturntoGamebuttonMO.SetXScale(0.8f);
			pSprite_KOT_ReturntoGamebuttonMO.SetYScale(0.86f);
			pSprite_KOT_ReturntoGamebuttonMO.SetFadeLevel(1.0f);

			//Return Button
			pSprite_KOT_ReturntoGamebuttonOn = new PhantomSprite(pTextureKOT_ReturntoGamebuttonOn);
			pSprite_KOT_ReturntoGamebuttonOn.SetMidPosition(0.5f,0.65694445f);
			pSprite_KOT_ReturntoGamebuttonOn.SetXScale(0.8f);
			pSprite_KOT_ReturntoGamebuttonOn.SetYScale(0.86f);
			pSprite_KOT_ReturntoGamebuttonOn.SetFadeLevel(1.0f);

			//Right Arrow Down
			pSprite_KOT_NextbuttonMO = new PhantomSprite(pTextureKOT_NextbuttonMO);
			pSprite_KOT_NextbuttonMO.SetMidPosition(0.678125f,0.65694445f);
			pSprite_KOT_NextbuttonMO.SetXScale(0.8f);
			pSprite_KOT_NextbuttonMO.SetYScale(0.86f);
			pSprite_KOT_NextbuttonMO.SetFadeLevel(1.0f);

			//Right Arrow
			pSprite_KOT_NextbuttonOn = new PhantomSprite(pTextureKOT_NextbuttonOn);
			pSprite_KOT_NextbuttonOn.SetMidPosition(0.678125f,0.65694445f);
			pSprite_KOT_NextbuttonOn.SetXScale(0.8f);
			pSprite_KOT_NextbuttonOn.SetYScale(0.86f);
			pSprite_KOT_NextbuttonOn.SetFadeLevel(1.0f);


			// Overlay pieces start at fade level 0. They only appear through fades queued in
			// InitBonus, UpdateBonus and ResetSpinBasedVariables, while dashboard pieces start at
			// 1.
			psKOT_Scroll = new PhantomSprite(tileMapKOTScroll);
			psKOT_Scroll.SetMidPosition(0.5f ,0.43f);
			psKOT_Scroll.SetFadeLevel(0.0f);

			psKOT_SpinStreakMultiplier = new PhantomSprite(tileMapKOTSpinStreakMultiplier);
			psKOT_SpinStreakMultiplier.SetMidPosition(0.5f ,0.071614586f);
			psKOT_SpinStreakMultiplier.SetYScale(1.1f);
			psKOT_SpinStreakMultiplier.SetXScale(0.82f);
			psKOT_SpinStreakMultiplier.SetFadeLevel(0.0f);

			psKOT_SpinStreakSpark = new PhantomSprite(tileMapKOTSpinStreakSpark);
			psKOT_SpinStreakSpark.SetMidPosition(0.54f ,0.14322917f);
			psKOT_SpinStreakSpark.SetYScale(1.1f);
			psKOT_SpinStreakSpark.SetXScale(0.82f);
			psKOT_SpinStreakSpark.SetFadeLevel(0.0f);

			psKOT_Coins = new PhantomSprite(tileMapKOTCoins);
			psKOT_Coins.SetMidPosition(0.5f ,0.64973956f);
			psKOT_Coins.SetScale(1.0f);
			psKOT_Coins.SetFadeLevel(0.0f);

			m_pSpinStreakSprite = new PhantomSprite(m_pSpinStreakAnimTilemap);
			m_pSpinStreakSprite.SetMidPositionXY(0.5f,0.091145836f);
			m_pSpinStreakSprite.SetFadeLevel(0.0f);

			// The free spin count shares the dash font and the line bet's old spot.
			// RenderKOTTDashboard draws it in place of the denomination and base-game buttons
			// during free spins, and TriggerFreeSpins makes it visible.
			psKOT_NumFreespinsFont = new PhantomSprite("", pfKOT_DashFont);
			psKOT_NumFreespinsFont.SetMidPosition(0.5f,0.8125f);
			psKOT_NumFreespinsFont.SetScale(1.0f);
			psKOT_NumFreespinsFont.SetFadeLevel(0.0f);

			psKOT_TransInFreeSpinNumFont = new PhantomSprite("", pfKOT_TransInFont);
			psKOT_TransInFreeSpinNumFont.SetMidPositionXY(0.49375f,0.45833334f);
			psKOT_TransInFreeSpinNumFont.SetXScale(2.1f);
			psKOT_TransInFreeSpinNumFont.SetYScale(1.5f);
			psKOT_TransInFreeSpinNumFont.SetFadeLevel(0.0f);

			psKOT_TransOutCreditsWonFont = new PhantomSprite("", pfKOT_TransOutFont);
			psKOT_TransOutCreditsWonFont.SetMidPositionXY(0.5f,0.46875f);
			psKOT_TransOutCreditsWonFont.SetXScale(2.1f);
			psKOT_TransOutCreditsWonFont.SetYScale(1.5f);
			psKOT_TransOutCreditsWonFont.SetFadeLevel(0.0f);

			//Credits Per Line
			psKOT_LineBetFont = new PhantomSprite("", pfKOT_DashFont);
			psKOT_LineBetFont.SetMidPosition(0.49296874f,0.8125f);
			psKOT_LineBetFont.SetScale(1.0f);
			psKOT_LineBetFont.SetFadeLevel(1.0f);

			pSpriteUSD_1 = new PhantomSprite(pTextureUSD_1);
			pSpriteUSD_2 = new PhantomSprite(pTextureUSD_2);
			pSpriteUSD_5 = new PhantomSprite(pTextureUSD_5);
			pSpriteUSD_10 = new PhantomSprite(pTextureUSD_10);
			pSpriteUSD_25 = new PhantomSprite(pTextureUSD_25);
			pSpriteUSD_50 = new PhantomSprite(pTextureUSD_50);
			pSpriteUSD_100 = new PhantomSprite(pTextureUSD_100);
			pSpriteUSD_500 = new PhantomSprite(pTextureUSD_500);
			//denom label
			pSprite_1Cent = new PhantomSprite(pTexture1Cent);
			// pSprite_1Cent's position is where every denomination label is drawn. The other
			// denomination sprites are never positioned.
			pSprite_1Cent.SetMidPosition(0.42773438f,0.7986111f);
			pSprite_1Cent.SetScale(1.0f);
			pSprite_1Cent.SetFadeLevel(1.0f);
			pSprite_2Cents = new PhantomSprite(pTexture2Cents);
			pSprite_3Cents = new PhantomSprite(pTexture3Cents);
			pSprite_5Cents = new PhantomSprite(pTexture5Cents);
			pSprite_10Cents = new PhantomSprite(pTexture10Cents);
			pSprite_15Cents = new PhantomSprite(pTexture15Cents);
			pSprite_20Cents = new PhantomSprite(pTexture20Cents);
			pSprite_25Cents = new PhantomSprite(pTexture25Cents);
			pSprite_50Cents = new PhantomSprite(pTexture50Cents);
			pSprite_1Cent10Credits = new PhantomSprite(pTexture1Cent10Credits);

			pBigWin1_Sprite = new PhantomSprite(pBigWin1_Texture);
			pBigWin1_Sprite.SetMidPosition(0.5f,0.17f);

			// Starts on the 2X texture. FS_Multiplier swaps the texture as the shown value climbs.
			pSprite_MultiplierStreak = new PhantomSprite(pTextureMultipliers[0]);
			pSprite_MultiplierStreak.SetMidPositionXY(0.54375f,0.083333336f);
			pSprite_MultiplierStreak.SetScale(0.9f);
			pSprite_MultiplierStreak.SetFadeLevel(0.0f);

			pSpriteChangeDenomLit =  new PhantomSprite(pTextureChangeDenomLit);
			pSpriteChangeDenomUnlit =  new PhantomSprite(pTextureChangeDenomUnlit);
			pSpriteMore = new PhantomSprite(pTextureMore);
			pSpriteMore.SetMidPosition(0.5f,0.5902778f);
			pSpriteMore.SetScale(1.0f);
			pSpriteMore.SetFadeLevel(0.0f);

			pSprite_Credits = new PhantomSprite(pTextureCredits);
			pSprite_Credits.SetMidPosition(0.5f,0.6666667f);
			pSprite_Credits.SetScale(1.0f);
			pSprite_Credits.SetFadeLevel(0.0f);
			pSprite_FreeSpins = new PhantomSprite(pTextureFreeSpins);
			pSprite_FreeSpins.SetMidPosition(0.5f,0.6666667f);
			pSprite_FreeSpins.SetScale(1.0f);
			pSprite_FreeSpins.SetFadeLevel(0.0f);
			pSprite_YouveWon = new PhantomSprite(pTextureYouveWon);
			pSprite_YouveWon.SetMidPosition(0.5f,0.22222222f);
			pSprite_YouveWon.SetScale(1.0f);
			pSprite_YouveWon.SetFadeLevel(0.0f);

			pSprite_KOT_GameLogo = new PhantomSprite(pTextureKOT_GameLogo);
			pSprite_KOT_GameLogo.SetMidPositionXY(0.5f,0.078125f);
			pSprite_KOT_GameLogo.SetScale(0.8f);
			pSprite_KOT_GameLogo.SetFadeLevel(1.0f);

			pSprite_KOT_infotext1 = new PhantomSprite(pTextureKOT_infotext1);
			pSprite_KOT_infotext1.SetMidPositionXY(0.5f,0.076822914f);
			pSprite_KOT_infotext1.SetScale(0.95f);
			pSprite_KOT_infotext1.SetFadeLevel(1.0f);

			pSprite_KOT_infotext2 = new PhantomSprite(pTextureKOT_infotext2);
			pSprite_KOT_infotext2.SetMidPositionXY(0.5f,0.078125f);
			pSprite_KOT_infotext2.SetScale(0.9f);
			pSprite_KOT_infotext2.SetFadeLevel(1.0f);

			pSprite_LineBet = new PhantomSprite(pTextureLineBet);
			pSprite_LineBet.SetMidPosition(0.4921875f,0.7986111f);
			pSprite_LineBet.SetScale(1.0f);
			pSprite_LineBet.SetFadeLevel(1.0f);
			pSprite_TotalBet = new PhantomSprite(pTextureTotalBet);
			pSprite_TotalBet.SetMidPosition(0.5660156f,0.7986111f);
			pSprite_TotalBet.SetScale(1.0f);
			pSprite_TotalBet.SetFadeLevel(1.0f);
			pSprite_CreditsMeter = new PhantomSprite(pTextureCreditsMeter);
			pSprite_CreditsMeter.SetMidPosition(0.22382812f,0.78541666f);
			pSprite_CreditsMeter.SetScale(1.0f);
			pSprite_CreditsMeter.SetFadeLevel(1.0f);
			pSprite_WinMeter= new PhantomSprite(pTextureWinMeter);
			pSprite_WinMeter.SetMidPosition(0.77382815f,0.78541666f);
			pSprite_WinMeter.SetScale(1.0f);
			pSprite_WinMeter.SetFadeLevel(1.0f);


			// Text sprite used only as a timer. The dummy actions and delayed sounds queued on it
			// gate UpdateBonus through ActionsComplete.
			pSprDummyTimer = new PhantomSprite("",pfKOT_DashFont);
			for(int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				// Row 1 is each reel's visible window, so each flash sits over the cell that its
				// reel shows.
				m_pWhiteBlockSprite[i].SetMidPosition(GetKingdomTitansSymbolMidPosition(i,1));
				m_pWhiteBlockSprite[i].SetFadeLevel(0f);
			}
		}

		public override void InitPhantomSpritesOnFocus()
		{
			base.InitPhantomSpritesOnFocus();
			// Puts the big win texture back on its sprite when the game regains focus.
			pBigWin1_Sprite.SetPhantomTexture(pBigWin1_Texture);
		}
		public override void InitButtons()
		{
			base.InitButtons();
			// Width and height both divide by 1280, so a 94×45 button is about 0.0734 wide and
			// 0.0352 high. Each button is given the same rect twice.
			float denominator = 1280f;

			pB_maxBetButton = new PhantomButton
			(
				PhantomUtil.CreateRectFromCenterCoord(0.640625f,0.7986111f,(float)94/denominator,(float)45/denominator),
				PhantomUtil.CreateRectFromCenterCoord(0.640625f,0.7986111f,(float)94/denominator,(float)45/denominator),
				maxBetButtonTextures[0],
				maxBetButtonTextures[1],
				maxBetButtonTextures[2],
				maxBetButtonTextures[3]
			);
			pB_maxBetButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMaxBetButtonEvent);

			pB_MenuButton = new PhantomButton
			(
				PhantomUtil.CreateRectFromCenterCoord(0.35703126f, 0.7986111f, (float)94 / denominator, (float)45 / denominator),
				PhantomUtil.CreateRectFromCenterCoord(0.35703126f, 0.7986111f, (float)94 / denominator, (float)45 / denominator),
				menuButtonTextures[0],
				menuButtonTextures[1],
				menuButtonTextures[2],
				menuButtonTextures[3]
			);
			pB_MenuButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleMenuButton);

			pB_changeDenomButton = new PhantomButton(
				PhantomUtil.CreateRectFromCenterCoord(0.42734376f, 0.7986111f, (float)94 / denominator, (float)45 / denominator),
				PhantomUtil.CreateRectFromCenterCoord(0.42734376f, 0.7986111f, (float)94 / denominator, (float)45 / denominator),
				changeDenomTextures[0],
				changeDenomTextures[1],
				changeDenomTextures[2],
				changeDenomTextures[3]
			       );
			pB_changeDenomButton.buttonEventHandler = new PhantomButton.HandleButtonEvent(HandleDenomButton);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// Re-runs the math model's variable setup once all assets and the symbol index table
			// exist.
			mathModel.InitMathVars();
		}
		public override void InitMathModel()
		{
			// Lookup from the math model's symbol IDs (up to 247) to this game's symbol indices.
			// Entries not listed stay 0, which is the MAN index.
			int[] localSymbolIndices = new int[248];
			localSymbolIndices[8] = 0;
			localSymbolIndices[9] = 1;
			localSymbolIndices[10] = 2;
			localSymbolIndices[11] = 3;
			localSymbolIndices[12] = 4;
			localSymbolIndices[13] = 5;
			localSymbolIndices[14] = 6;
			localSymbolIndices[15] = 7;
			localSymbolIndices[16] = 8;
			localSymbolIndices[0] = 10;
			localSymbolIndices[42] = 9;
			localSymbolIndices[143] = 11;
			localSymbolIndices[144] = 12;
			localSymbolIndices[145] = 13;
			localSymbolIndices[146] = 14;
			localSymbolIndices[147] = 15;
			localSymbolIndices[148] = 16;
			localSymbolIndices[149] = 17;
			localSymbolIndices[150] = 18;
			localSymbolIndices[151] = 19;
			localSymbolIndices[135] = 21;
			mathModel.SetSymbolImageIndices(localSymbolIndices);
			mathModel.InitMathVars();
		}
		public override void Init()
		{
			// Order matters: the reels are created before InitReelProbs, which loads strips into
			// them through the math model.
			base.Init();
			this.InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			InitBonusCoords();
		}
		public override void InitSymbolPays()
		{
			// Ranks 0–7 go to MAN through HARP, the eight lowest indices. The math model then
			// fills symbolPays for the ranked symbols.
			base.InitSymbolPays();
			this.iSymbolRank[0] = 0;
			this.iSymbolRank[1] = 1;
			this.iSymbolRank[2] = 2;
			this.iSymbolRank[3] = 3;
			this.iSymbolRank[4] = 4;
			this.iSymbolRank[5] = 5;
			this.iSymbolRank[6] = 6;
			this.iSymbolRank[7] = 7;
			mathModel.InitSymbolPays(this.symbolPays);
		}
		private void RenderKOTTDashboard()
		{
			// Draws the meters and line bet every frame. The base game then adds its buttons and
			// denomination label, while free spins show the remaining spin count instead.
			pSprite_WinMeter.Update();
			pSprite_WinMeter.Draw();
			pSprite_CreditsMeter.Update();
			pSprite_CreditsMeter.Draw();
			pSprite_TotalBet.Update();
			pSprite_TotalBet.Draw();
			pSprite_LineBet.Update();
			pSprite_LineBet.Draw();
			// The line bet text is rebuilt every frame from m_iBetPerLine, so bet changes show
			// without any other update.
			psKOT_LineBetFont.SetText(m_iBetPerLine.ToString());
			psKOT_LineBetFont.Update();
			psKOT_LineBetFont.Draw();
			if(m_bDoingFreeSpins == false)
			{
				pB_maxBetButton.Draw();
				pB_MenuButton.Draw();
				pB_changeDenomButton.Draw();
				if(TORVOVANFiveReelSlotGame.drawDenom == true)
				{
					if(TORVOVANFiveReelSlotGame.denomFixedAtOneCent == false)
					{
						// Searches the 17 denomination values for the current one. Only penny, two
						// cents, nickel, dime and quarter have a label here, so other matches draw
						// nothing. All labels use pSprite_1Cent's position.
						for(int i=0;i<17;i++)
						{
							if(this.m_eCurrentDenomination == denomValues[i])
							{
								if(this.m_eCurrentDenomination == SlotMachineDenominations.PENNY)
								{
									pTexture1Cent.DrawMid(pSprite_1Cent.GetMidPosition(),null);
								}
								else if(this.m_eCurrentDenomination == SlotMachineDenominations.TWO_CENTS)
								{
									pTexture2Cents.DrawMid(pSprite_1Cent.GetMidPosition(),null);
								}
								else if(this.m_eCurrentDenomination == SlotMachineDenominations.NICKEL)
								{
									pTexture5Cents.DrawMid(pSprite_1Cent.GetMidPosition(),null);
								}
								else if(this.m_eCurrentDenomination == SlotMachineDenominations.DIME)
								{
									pTexture10Cents.DrawMid(pSprite_1Cent.GetMidPosition(),null);
								}
								else if(this.m_eCurrentDenomination == SlotMachineDenominations.QUARTER)
								{
									pTexture25Cents.DrawMid(pSprite_1Cent.GetMidPosition(),null);
								}

								break;
							}
						}
					}
				}
			}
			else
			{
				psKOT_NumFreespinsFont.SetText(this.m_iNumberOfFreeSpins.ToString());
				psKOT_NumFreespinsFont.Update();
				psKOT_NumFreespinsFont.Draw();
			}
		}

		public override void HandleInput()
		{
			base.HandleInput();
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				pB_maxBetButton.Update();
				pB_MenuButton.Update();
				// Change denomination works only while input is enabled and cash-out is allowed.
				// The max bet and menu buttons update without that check.
				pB_changeDenomButton.SetEnabled(this.bInputDisabled == false && this.OkToFireCashOut() == true);
				pB_changeDenomButton.Update();
			}
		}
		public override void InitReels()
		{
			// Fifteen reels with no stops yet; their strips arrive from mathModel.InitReelProbs.
			// Bounce is turned off on every reel.
			for(int i=0;i<ACTUAL_PHYSICAL_REELS;i++)
			{
				slotKOTTReels[i] = new SlotReel(i,0,this);
				slotKOTTReels[i].SetBounceEnabled(false);
			}
		}
		public override void SetSavedReels()
		{
			// Copies each live reel's strip, position and three window symbols into a new reel
			// object and leaves it invisible. UpdateFreeSpinsTriggeredState calls this before
			// re-rolling the free spin strips, so the base-game view can come back later.
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				m_KOTSavedReels[i] = new SlotReel(i,slotKOTTReels[i].GetNumberOfStops(),this);
				m_KOTSavedReels[i].InitReelStrip(slotKOTTReels[i].iReelStrip,slotKOTTReels[i].GetNumberOfStops());
				m_KOTSavedReels[i].SetReelPosition(slotKOTTReels[i].GetReelPosition());
				for(int j = 0; j < 3; j++)
				{
					m_KOTSavedReels[i].slotSymbolTypes[j] = slotKOTTReels[i].GetReelSymbol(j);
				}
				m_KOTSavedReels[i].SetInvisible();
			}
		}
		public override void RestoreSavedReels()
		{
			// Only position and the three window symbols are copied back. The live reels keep the
			// strips they hold, and the copies are hidden afterwards.
			for(int i=0;i<ACTUAL_PHYSICAL_REELS;i++)
			{
				slotKOTTReels[i].SetReelPosition(m_KOTSavedReels[i].GetReelPosition());
				slotKOTTReels[i].SetVisible();
				for(int j = 0; j < 3; j++)
				{
					slotKOTTReels[i].slotSymbolTypes[j] = m_KOTSavedReels[i].GetReelSymbol(j);
				}
			}
			ClearSavedReels();
		}
		public override void ClearSavedReels()
		{
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				m_KOTSavedReels[i].SetInvisible();
			}
		}
		public override void SetSavedReelsToFadeIn(float fFadeDuration)
		{
			// Paired with SetReelsToFadeOut and SetReelsToFadeIn to crossfade between the
			// base-game and free spin reel views.
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				m_KOTSavedReels[i].SetToFadeIn(fFadeDuration);
			}
		}
		public override void SetSavedReelsToFadeOut(float fFadeDuration)
		{
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				m_KOTSavedReels[i].SetToFadeOut(fFadeDuration);
			}
		}
		public override void SetReelsToFadeOut(float fFadeDuration)
		{
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				slotKOTTReels[i].SetToFadeOut(fFadeDuration);
			}
		}
		public override void SetReelsToFadeIn(float fFadeDuration)
		{
			for(int i=0;i< ACTUAL_PHYSICAL_REELS;i++)
			{
				slotKOTTReels[i].SetToFadeIn(fFadeDuration);
			}
		}
		/// <summary>
		/// Inits the reel probs.  Important note:  We are using two different odds tables when rolling for spin stops (normal spins
		/// and during free spins).  These odds are different because of the differences between the physical reels versus the
		/// five reels being displayed at any one time.  To account for this difference, we use a separate strip for doing the spin stop
		/// pick.  That reel strip is actually a translation of the Physical reel into the virtual 1x5 reel so that a flat weighted table
		/// can be used instead of weighting the probabilities by symbol.  The actual reel strips are also remapped so that the symbol indexes
		/// can be translated into their rightful places on animation tables and for frame lookups.
		/// </summary>
		public override void InitReelProbs()
		{
			base.InitReelProbs();
			// Strip loading and stop weighting are left to the math model, which receives the live
			// reels and the current free spin flag.
			mathModel.InitReelProbs(slotKOTTReels,m_bDoingFreeSpins);
		}
		/// <summary>
		/// Derived instantiations of slot games need to override this to make unique free spin odds tables for
		/// setting reel stops.
		/// </summary>
		public override void InitFreeSpinReelProbs()
		{
			base.InitFreeSpinReelProbs();
			// Called from UpdateFreeSpinsTriggeredState after the base reels are saved, so the
			// free spin strips replace the live strips only.
			mathModel.InitFreeSpinReelProbs(slotKOTTReels,m_bDoingFreeSpins);
		}
		/// <summary>
		/// Sets the reel spin duration
		/// </summary>
		/// <returns>The reel spin duration.</returns>
		/// <param name="reel">Reel.</param>
		public override float GetNorvaTixDuration(int reel)
		{
			// Rolls 0–99: below 60 gives 125, 60–89 gives 125–200, and 90–99 gives 200. Slow-down
			// adds 1500, and the column-0 reels 0, 5 and 10 add 1000. The total is halved, and 200
			// is added outside a streak. Example: reel 5 rolling 125 with no slow-down gives (125
			// + 1000) / 2 + 200 = 762.5 ms, or 562.5 ms during a streak.
			float fDuration = 0;
			int iChanceForFastSpin = UnityEngine.Random.Range(0,100);

			if (iChanceForFastSpin < 60) // 60% of the time the animation is fast
			{
				fDuration = 125; // super fast
			}
			else if(iChanceForFastSpin < 90) // 30% of the time the animation is somewhat slow
			{
				fDuration = UnityEngine.Random.Range(125,201); // between .125 and .2 seconds
			}
			else // 10% of the time its slow
			{
				fDuration = 200; // .2 seconds
			}
			if(slotKOTTReels[reel].bDoingReelSlowDown == true)
			{
				fDuration += 1500f;
			}
			if(reel == 0 || reel == 5 || reel == 10)
			{
				fDuration += 1000f;
			}

			if(GetCurrentBonusID() == KINGDOM_TITANS_MY_SPINSTREAK)
			{
				return fDuration/2;
			}
			return fDuration/2 + 200;
		}
		public override void UpdateSlot()
		{
			if(m_eGameState != GameStates.SHOWING_PAYOUTS)
			{
				// Once payouts are no longer showing, a base-game bang-up loop that is still
				// playing and not already fading is cut off, and the closing stinger plays.
				if(sample_BasegameBangup.IsPlaying() == true && sample_BasegameBangup.IsFading() == false)
				{
					sample_BasegameBangup.Stop();
					sample_BasegameStinger.Play();
				}
			}

			base.UpdateSlot();
		}
		public override void UpdateGameObjects()
		{
			int i;
			// Both live and saved reels update every frame, so saved-reel fades keep moving while
			// the saved reels are on screen.
			for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
			{
				if(slotKOTTReels[i]!=null)
				{
					slotKOTTReels[i].Update();
				}
				if(m_KOTSavedReels[i]!=null)
				{
					m_KOTSavedReels[i].Update();
				}
			}
			for(i=0;i<this.animatingSymbolCount;i++)
			{
				animatingSymbols[i].Update();
			}
			// let each column stop only after the column to its left has finished spinning
			for(int column = 0; column < 5; column++)
			{
				// A column's three reels are released together. The loop stops at the first column
				// that has a reel still spinning, so columns further right stay held. An active
				// skill stop also breaks after column 0; DoSkillStop releases every reel itself.
				slotKOTTReels[column].SetOKToStopSpinning(true);
				slotKOTTReels[column + 5].SetOKToStopSpinning(true);
				slotKOTTReels[column + 10].SetOKToStopSpinning(true);
				if(slotKOTTReels[column].IsDoneSpinning() == false ||
				   slotKOTTReels[column + 5].IsDoneSpinning() == false ||
				   slotKOTTReels[column + 10].IsDoneSpinning() == false ||
				   m_bDoingSkillStop == true)
				{
					break;
				}
			}
		}

		public override void StopCreditCounterLoop()
		{
			float animationTime = UnityEngine.Time.realtimeSinceStartup;
			animationTime = PhantomUtil.PhantomGetTimeMS();
			// In the base game, the bang-up fades over 100 ms and the stinger is queued on the
			// timer sprite to start as the fade ends. In free spins, the music fades from 70 back
			// to 100 over 250 ms, the bonus stinger plays only if the bang-up was above volume 50,
			// and the bang-up is muted. The coin spray stops in both cases.
			if(m_bDoingFreeSpins == false)
			{
				sample_BasegameBangup.SetFadeOut(100.0f);
				pSprDummyTimer.QueuePlaySound(animationTime+100,sample_BasegameStinger);
			}
			else
			{
				m_bShouldDoFreeSpinMusicFadeIn = false;
				if(m_pSampleFreeSpinMusic != null)
				{
					m_pSampleFreeSpinMusic.SetFade(250f,70,100);
				}
				//If we are starting at one fade we
				//cannot play a stinger because it will
				//make the update and fade sound lag
				if(sample_BonusBangup!=null)
				{
					if(sample_BonusBangup.GetVolume() > 50)
					{
						PlayStinger();
					}
					sample_BonusBangup.SetVolume(0);
				}
			}
			pCoinSpray.QueueStopAnimation(animationTime);
		}
		public override void UpdatePayingOutState()
		{
			// Insta-spins pay everything at once, mark all paylines shown and reset the timers.
			// The tick below then sees nothing left and finishes the payout.
			if(bInstaSpinsEnabled == true)
			{
				m_fCreditPaidOutTimer = 0f;
				m_iWinAmount += m_i64CreditsToPayout;
				m_iCredits += m_i64CreditsToPayout;
				m_i64CreditsToPayout = 0;
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = 0;
			}
			float fCreditPayoutBeatTime = 15.0f; // every 15ms
			// Runs at most once every 15 ms.
			if((PhantomUtil.PhantomGetTimeMS()-m_fCreditPaidOutTimer) > (fCreditPayoutBeatTime))
			{
				if(m_i64CreditsToPayout > 0)
				{
					long creditPayoutAmount = (Int64)(m_i64CreditsToPayout);
					double percentComplete = 0.0;

					// With a nonzero count delay, payout follows a straight ramp from the start
					// credits to start plus win. Each tick pays the gap between the ramp's target
					// and the current credits. Example: start 5000, win 1000, delay 2000 ms; at
					// 500 ms the fraction is 0.25 and the target 5250, so with credits at 5200
					// this tick pays 50. With delay 0, the whole remainder is paid in one tick.
					if(this.m_fFreeSpinsMusicFadeInDelay > 0.0f)
					{
						percentComplete = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime)/m_fFreeSpinsMusicFadeInDelay;

						if(percentComplete > 1.0)
						{
							percentComplete = 1.0;
						}
						else if(percentComplete < 0.0)
						{
							percentComplete = 0.0;
						}
						if(this.m_fFreeSpinsMusicFadeInDelay > 0)
						{
							creditPayoutAmount = (long)(percentComplete*m_iCreditCounterWinValue+m_iCreditCounterStartValue - m_iCredits);
						}
					}
					// The chunk is capped at what is left, so credits never go past start plus
					// win.
					if(m_i64CreditsToPayout >= creditPayoutAmount)
					{
						m_iWinAmount += creditPayoutAmount;
						m_iCredits += creditPayoutAmount;
						m_i64CreditsToPayout -= creditPayoutAmount;
					}
					else
					{
						m_iWinAmount += m_i64CreditsToPayout;
						m_iCredits += m_i64CreditsToPayout;
						m_i64CreditsToPayout = 0;
					}
					m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				}
				// When nothing is left, the coin spray stops and the win animation ends. If a
				// payout check is pending, the count sound also ends and CheckPayoutStatus moves
				// the game on.
				if(m_i64CreditsToPayout == 0)
				{
					this.pCoinSpray.QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
					bShowingWinAnimation = false;
					if((m_bDoingFreeSpins == true) && (m_bShownAllWinningPaylines == false))
					{
						m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
					}
					if(m_bNeedToCheckPayoutStatus == true)
					{
						StopCreditCounterLoop();
						CheckPayoutStatus();
					}
				}
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		public override int GetFreeSpinMusicVolumeDuringBangup()
		{
			// Free spin music volume while the bonus bang-up plays. StartCountup fades the music
			// down to this value, and the end of the count fades it back up.
			return 70;
		}
		public override void UpdateMusicFreeSpinsPayingOutState()
		{
			float fTimeSinceStartMS = PhantomUtil.PhantomGetTimeMS();
			// Runs once, after the count delay set by PlayPayingOutSound has passed since the
			// count started. The music fades from 50 to 100, the bang-up fades out, and the bonus
			// stinger is queued 50 ms later if the bang-up was above volume 50.
			if(fTimeSinceStartMS - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay &&
			  m_bShouldDoFreeSpinMusicFadeIn == true)
			{
				m_bShouldDoFreeSpinMusicFadeIn = false;
				if(m_pSampleFreeSpinMusic!=null)
				{
					m_pSampleFreeSpinMusic.SetFade(250f, 50, 100);
				}
				sample_BonusBangup.SetFadeOut(50f,100,16);
				if(sample_BonusBangup.GetVolume() > 50)
				{
					pSprDummyTimer.QueuePlaySound(fTimeSinceStartMS+50.0f,sample_BonusBangupStinger);
				}
			}
		}
		public void PlayStinger()
		{
			// Picks the stinger that matches the mode: the bonus stinger in free spins, the
			// base-game stinger otherwise.
			if(m_bDoingFreeSpins == true)
			{
				sample_BonusBangupStinger.Play();
			}
			else
			{
				sample_BasegameStinger.Play();
			}
		}

		public override bool NeedToShowFiveOfAKind()
		{
			// Turns off the five-of-a-kind presentation for this game.
			return false;
		}
		/// <summary>
		/// Waits until all reels have stopped spinning, then moves on to showing the payouts.
		/// </summary>
		public override void UpdateSpinningReelsState()
		{
			// Waits for all fifteen reels to stop. It then broadcasts spin end, stops spin music
			// and runs the payout check; any win found there leads on to the streak through the
			// pre-pay queue.
			bool bReelsStillSpinning = false;
			for(int i = 0 ;i < ACTUAL_PHYSICAL_REELS;i++)
			{
				if(slotKOTTReels[i].IsSpinning()==true)
				{
					bReelsStillSpinning = true;
				}
			}
			if(bReelsStillSpinning == false)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());
				StopStoryboardMusic();
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				ClearWinningLines();
				CheckPayoutStatus();
				SetMessageText("",PhantomColor.white);

			}
		}
		public override int GetSymbolImageIndex(int reel,int row)
		{
			// Maps the logical 5×3 grid (reel 0–4, row 1–3) to the visible symbol of physical reel
			// (row − 1) × 5 + reel. For example, reel 2 row 3 reads physical reel 12. Any other
			// pair falls through to that physical reel's own strip row.
			if(reel == 0 && row == 1)
			{
				return slotKOTTReels[0].GetReelSymbol(1);
			}
			if(reel == 0 && row == 2)
			{
				return slotKOTTReels[5].GetReelSymbol(1);
			}
			if(reel == 0 && row == 3)
			{
				return slotKOTTReels[10].GetReelSymbol(1);
			}
			if(reel == 1 && row == 1)
			{
				return slotKOTTReels[1].GetReelSymbol(1);
			}
			if(reel == 1 && row == 2)
			{
				return slotKOTTReels[6].GetReelSymbol(1);
			}
			if(reel == 1 && row == 3)
			{
				return slotKOTTReels[11].GetReelSymbol(1);
			}
			if(reel == 2 && row == 1)
			{
				return slotKOTTReels[2].GetReelSymbol(1);
			}
			if(reel == 2 && row == 2)
			{
				return slotKOTTReels[7].GetReelSymbol(1);
			}
			if(reel == 2 && row == 3)
			{
				return slotKOTTReels[12].GetReelSymbol(1);
			}
			if(reel == 3 && row == 1)
			{
				return slotKOTTReels[3].GetReelSymbol(1);
			}
			if(reel == 3 && row == 2)
			{
				return slotKOTTReels[8].GetReelSymbol(1);
			}
			if(reel == 3 && row == 3)
			{
				return slotKOTTReels[13].GetReelSymbol(1);
			}
			if(reel == 4 && row == 1)
			{
				return slotKOTTReels[4].GetReelSymbol(1);
			}
			if(reel == 4 && row == 2)
			{
				return slotKOTTReels[9].GetReelSymbol(1);
			}
			if(reel == 4 && row == 3)
			{
				return slotKOTTReels[14].GetReelSymbol(1);
			}
			return slotKOTTReels[reel].GetReelSymbol(row);
		}
		public int GetKOTTReel(int reel,int row)
		{
			// Grid position to physical reel index, (row − 1) × 5 + reel, for reel 0–4 and row
			// 1–3; for example (4, 2) gives 9. Anything outside that grid returns −1.
			if(reel == 0 && row == 1)
			{
				return 0;
			}
			if(reel == 1 && row == 1)
			{
				return 1;
			}
			if(reel == 2 && row == 1)
			{
				return 2;
			}
			if(reel == 3 && row == 1)
			{
				return 3;
			}
			if(reel == 4 && row == 1)
			{
				return 4;
			}
			if(reel == 0 && row == 2)
			{
				return 5;
			}
			if(reel == 1 && row == 2)
			{
				return 6;
			}
			if(reel == 2 && row == 2)
			{
				return 7;
			}
			if(reel == 3 && row == 2)
			{
				return 8;
			}
			if(reel == 4 && row == 2)
			{
				return 9;
			}
			if(reel == 0 && row == 3)
			{
				return 10;
			}
			if(reel == 1 && row == 3)
			{
				return 11;
			}
			if(reel == 2 && row == 3)
			{
				return 12;
			}
			if(reel == 3 && row == 3)
			{
				return 13;
			}
			if(reel == 4 && row == 3)
			{
				return 14;
			}
			return -1;
		}
		public override void SetAllReelsToSpin()
		{
			float curTime = PhantomUtil.PhantomGetTimeMS();

			// Only a fresh spin broadcasts the spin-started event with the bet details. Streak
			// respins clear the skill stop flag instead.
			if(GetCurrentBonusID() != KINGDOM_TITANS_MY_SPINSTREAK)
			{
				SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount,
				                                                       m_iNumberOfPaylines,
				                                                       m_iBetPerLine,
				                                                       m_iMaxBetPerLine,
				                                                       this.GetTotalBetAmount(true),
				                                                       this.GetMaxBet(),
				                                                       m_bDoingFreeSpins || !PaidForSpin(),
				                                                       GetTotalFeatureBet(),
				                                                       m_iLinesPerBet));
			}
			else
			{
				m_bDoingSkillStop = false;
			}

			// rando gets a value from 0 to 5, since the integer Range excludes its upper bound.
			rando = UnityEngine.Random.Range(0,6);

			for( int i = 0; i < ACTUAL_PHYSICAL_REELS; i++ )
			{
				float timeToAdd = 0.0f;
				// The start offset is 150 ms per column (index modulo 5), so all three rows of a
				// column start together. Reel 7, for example, waits 300 ms.
				switch(i)
				{
				case 0:
					timeToAdd = 0.0f;
					break;
				case 1:
					timeToAdd = 150f;
					break;
				case 2:
					timeToAdd = 300f;
					break;
				case 3:
					timeToAdd = 450f;
					break;
				case 4:
					timeToAdd = 600f;
					break;
				case 5:
					timeToAdd = 0.0f;
					break;
				case 6:
					timeToAdd = 150f;
					break;
				case 7:
					timeToAdd = 300f;
					break;
				case 8:
					timeToAdd = 450f;
					break;
				case 9:
					timeToAdd = 600f;
					break;
				case 10:
					timeToAdd = 0.0f;
					break;
				case 11:
					timeToAdd = 150f;
					break;
				case 12:
					timeToAdd = 300f;
					break;
				case 13:
					timeToAdd = 450f;
					break;
				case 14:
					timeToAdd = 600f;
					break;
				}
				// A stop is drawn for every reel, locked ones included, though a locked reel
				// neither moves nor uses it.
				int newReelStop = mathModel.GetNewReelStop(i,m_bDoingFreeSpins);
				if(bInstaSpinsEnabled == true)
				{
					// Insta-spins jump unlocked reels straight to their new stop with no spin
					// animation.
					if   (m_bSymbolIsLocked[i]==false)
					{
						slotKOTTReels[i].SetReelPosition(newReelStop);
					}
				}
				else if(m_bSymbolIsLocked[i] == false)
				{
				    if (bShouldNextSpinBeCheat == true)
				    {
				        // Cheat spins use the stored cheat stop and stagger the start by 150 ms
				        // per physical index, so reel 12 starts 1800 ms after reel 0.
				        slotKOTTReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + 150f * i,
				                                  (float)(GetNorvaTixDuration(i)),
				                                  iCheatSymbols[i],
				                                  NorvaTixDirections.FORWARDS);
				    }
				    else
				    {
						slotKOTTReels[i].SpinReel(curTime+timeToAdd,
					                            (float)(GetNorvaTixDuration(i)),
				                                   newReelStop,
					                             NorvaTixDirections.FORWARDS);
				    }
				}
				slotKOTTReels[i].bAlwaysAdjustWhenStopping = true;
			}
			// A cheat applies to this one spin only.
			bShouldNextSpinBeCheat = false;
			PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
			StartStoryboardMusic();

			for(int i=0;i < 5 ;i++)
			{
				bPlayedReelLandSFX[i] = false;
			}
		}
		public bool GetSymbolLocked(int reel)
		{
			// Out-of-range indices read as unlocked, and SetSymbolLocked ignores them.
			if(reel >= 0 && reel < ACTUAL_PHYSICAL_REELS)
			{
				return m_bSymbolIsLocked[reel];
			}
			return false;
		}
		public void SetSymbolLocked(int reel,bool locked)
		{
			if(reel >= 0 && reel < ACTUAL_PHYSICAL_REELS)
			{
				m_bSymbolIsLocked[reel] = locked;
			}
		}
		public override int GetTotalNumberOfSymbolsOnReels(int symbolType)
		{
			// Counts only the visible row-1 symbol of each of the fifteen reels, so the result is
			// 0–15. Since each reel shows one cell, this is also the on-screen count.
			int iTotal = 0;
			for(int i=0;i<ACTUAL_PHYSICAL_REELS ;i++)
			{
				if(slotKOTTReels[i].GetReelSymbol(1) == symbolType)
				{
					iTotal += 1;
				}
			}
			return iTotal;
		}
		public int GetNumberOfLockedSymbols()
		{
			int iTotal = 0;
			for(int i=0;i<ACTUAL_PHYSICAL_REELS ;i++)
			{
				if(GetSymbolLocked(i) == true)
				{
					iTotal += 1;
				}
			}
			return iTotal;
		}

		public override void RenderSavedSymbolsLayer()
		{
			// Draws the saved base-game reels during crossfades. Alpha follows each reel's fade:
			// FADE_IN gives elapsed over length, FADE_OUT gives one minus that, and both are
			// clamped to 0–1. For example, 250 ms into a 1000 ms fade-in draws at 0.25. Static
			// symbols are clipped to the whole reel area.
			int reel = 0;
			int row = 0;
			float posX = 0f;
			float posY = 0f;
			RenderTransform renderTransform = new RenderTransform();
			for(reel = 0; reel < ACTUAL_PHYSICAL_REELS; reel++)
			{
				for(row = 0; row < 3; row++)
				{
					if((m_KOTSavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE) || (m_KOTSavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE))
					{
						continue;
					}
					if(m_KOTSavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - m_KOTSavedReels[reel].fFadeTimer) / m_KOTSavedReels[reel].fFadeLength;
					}
					else if(m_KOTSavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						renderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - m_KOTSavedReels[reel].fFadeTimer) / m_KOTSavedReels[reel].fFadeLength;
					}
					else
					{
						renderTransform.color.a = 1.0f;
					}
					if(renderTransform.color.a > 1.0f)
					{
						renderTransform.color.a = 1.0f;
					}
					else if(renderTransform.color.a < 0.0f)
					{
						renderTransform.color.a = 0.0f;
					}
					PhantomPoint pt = GetKingdomTitansSymbolMidPosition(reel,row);
					posX = pt.x;
					posY = pt.y + m_KOTSavedReels[reel].fCurrentYOffset;
					// Animating symbols are drawn through RenderSymbolAnimation, which uses the
					// live reel's fade and offset for that index.
					if((m_KOTSavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType)))
					{
						this.RenderSymbolAnimation(m_KOTSavedReels[reel].slotSymbolTypes[row],reel,row);
					}
					else
					{
						PhantomRect clipRect = SlotUtilityFunctions.GetSlotReelsClipRect(this.m_eSlotType);
						DrawUtils.SetClipRect(clipRect);
						animatingSymbols[m_KOTSavedReels[reel].slotSymbolTypes[row]].DrawMid(posX,posY,false,renderTransform);
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		public override void SetScatterPayout()
		{
			WinningLineInfo scatterPayLine = new WinningLineInfo();
			int numBonusSymbols = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
			if(numBonusSymbols < 0)
			{
				numBonusSymbols = 0;
			}
			long iScatterWinningPays = 0;
			// Three or more bonus symbols pay the total bet once. For example, 30 lines at 2 per
			// line pay 60, which is then multiplied by GetMultiplierForPayout and the power
			// multiplier.
			if(numBonusSymbols >= 3)
			{
				iScatterWinningPays = this.m_iPaylinesBetCount*this.m_iBetPerLine;
			}
			if(iScatterWinningPays>0)
			{
				scatterPayLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				scatterPayLine.paylineIndex = -1; // -1 implies a non-payline win.
				scatterPayLine.creditsWon = iScatterWinningPays*GetMultiplierForPayout()*m_iPowerMultiplier;
				scatterPayLine.winningSymbolCount = numBonusSymbols;
				scatterPayLine.ClearWinningSymbols();
				scatterPayLine.AddWinningSymbol(GetScatterSymbol());
				// Loop over all symbols in the game window and add the instances of a bonus symbol to the list to animate:
				for(int reel = 0; reel < m_iNumberOfReels; reel++)
				{
					// Rows 1 to the slot's row count of the logical grid are scanned through
					// GetSymbolImageIndex, so positions are grid cells rather than physical reel
					// indices.
					for(int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType); row++)
					{
						if(GetSymbolImageIndex(reel, row) == GetScatterSymbol())
						{
							scatterPayLine.AddSymbolOfInterest(reel,row);
						}
					}
				}
				scatterPayLine.text = "Scatter Pays "+scatterPayLine.creditsWon;
				AddWinningLine(scatterPayLine);
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numBonusSymbols,m_bDoingFreeSpins,scatterPayLine.creditsWon));
			}
			else if(GetTotalNumberOfSymbolsOnReels(GetScatterSymbol()) >= 5)
			{
				for(int reel = 0; reel < m_iNumberOfReels; reel++)
				{
					for(int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(this.m_eSlotType); row++)
					{
						if(GetSymbolImageIndex(reel, row) == GetScatterSymbol())
						{
							scatterPayLine.AddSymbolOfInterest(reel,row);
						}
					}
				}
			}
		}

		public override void StartCountup()
		{
			// When free spin lines won, the free spin music drops to the bang-up volume over 250
			// ms.
			if(m_bDoingFreeSpins == true && currentWinningLines.Size() > 0)
			{
				if(m_pSampleFreeSpinMusic != null)
				{
					m_pSampleFreeSpinMusic.SetFade(250f,100,GetFreeSpinMusicVolumeDuringBangup());
				}
			}
			SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(),
			                                                  GetTotalBetAmount(),
			                                                  (int)m_eCurrentDenomination,
			                                                  this.bDreamWorld,
			                                                  m_bDoingFreeSpins,
			                                                  PaidForSpin()));
			Int64 iTotalWin = GetTotalWinAmount();
			// Adds to the pending payout rather than replacing it, so any amount still unpaid
			// carries forward.
			m_i64CreditsToPayout += iTotalWin;
			//if there is a win, prepare some stuff.
			if(GetTotalWinAmount() > 0l)
			{
				HandleWinningSpin();
			}
			else if(GetTotalWinAmount() == 0l)
			{
				HandleLosingSpin();
			}
			//Update Session Stats
			if(m_bDoingFreeSpins == false)
			{
				UpdateSessionStats(this.PaidForSpin());
			}
			// Three outcomes. Anything to pay or show moves to payouts and starts the line
			// animation and sounds. An empty free spin still passes through payouts, with all
			// lines marked shown. An empty base spin goes back to betting and checks payout status
			// at once.
			if(m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_iCurrentWinningLineIndex = 0;
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
				m_bShownAllWinningPaylines = false;
				m_bChangedPaylines = true;
				m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
				paylineRenderer.SetLastPaylineChangedTime();
				SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines,m_iCurrentWinningLineIndex,false));
				SetAllWinningSymbolsToAnimate();
				RestartSymbolAnimations();
				PlayWinningSymbolSound();
				if(this.m_i64CreditsToPayout > 0)
				{
					PlayPayingOutSound();
				}
			}
			else if(m_bDoingFreeSpins == true)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				m_bShownAllWinningPaylines = true;
			}
			else
			{
				m_eGameState = GameStates.PLACING_BETS;
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();

			// The win animation starts only above 100 credits.
			if(iTotalWin > 100)
			{
				bShowingWinAnimation = true;
				bWinAnimFirstLoop = true;
				this.currentWinAnimFrame = 0;
			}
		}
		public override PhantomSample GetSlotSoundFilename(SoundTypes eSoundType)
		{
			// Only REEL_STOP has a sound here; every other type returns null.
			switch(eSoundType)
			{
			case SoundTypes.INTRO:
				return null;
			case SoundTypes.LEVER_PULL:
				return null;
			case SoundTypes.REEL_STOP:
				return sample_ReelStop;
			case SoundTypes.SMALL_JACKPOT:
				return null;
			case SoundTypes.LARGE_JACKPOT:
				return null;
			default:
				return null;
			}
		}
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// Runs only in the base game with storyboard on and no insta-spins. It takes the next
			// track and reshuffles after the seventh. It fades the track in unless a streak is
			// active; in a streak the track index still advances but nothing plays.
			if(m_bDoingFreeSpins == false)
			{
				if(storyboardOn == true && bInstaSpinsEnabled == false)
				{
					spinMusic = norvaTixSamples[m_iSpinSampleIndex];
					m_iSpinSampleIndex++;
					if(m_iSpinSampleIndex >= this.norvaTixSamples.Size())
					{
						this.norvaTixSamples.Shuffle();
						m_iSpinSampleIndex = 0;
					}
					if(spinMusic != null && this.bDoingSpinStreak == false)
					{
						spinMusic.SetFadeIn(fFadeInTime,100,2);
					}
				}
			}
		}
		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Fades the current spin music when storyboard music is on. Called as soon as all
			// reels stop.
			if(storyboardOn == true)
			{
				spinMusic.SetFadeOut(fFadeOutTime,-1,8);
			}
		}

		public override PhantomSample GetWinningWildSoundFilename()
		{
			return sample_Wild;
		}

		public override void PlayWinningSymbolSound()
		{
			base.PlayWinningSymbolSound();
		}


		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			// A feature sound is returned only during the transition into free spins.
			if(GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_IN)
			{
				return sample_GoingToBonus;
			}
			return null;
		}
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			// Beat times in ms for the credit counter loops.
			switch(eType)
			{
			case CreditCounterLoopTypes.GENERIC_DING://base game win counting
				return 125;
			case CreditCounterLoopTypes.NORMAL://bonus game paying up
				return 500;
			case CreditCounterLoopTypes.SMALL_JACKPOT:
				return 500;
			case CreditCounterLoopTypes.LARGE_JACKPOT:
				return 500;
			default:
				return 125;
			}
		}
		public override void ResetSpinBasedVariables()
		{
			float curTimeMS = PhantomUtil.PhantomGetTimeMS();
			base.ResetSpinBasedVariables();
			m_fPaylineCycleRate = fMinCycleRate;
			// In free spins, each new spin fades out the shown multiplier, plays the multiplier
			// banner backwards and fades the banner after 625 ms (ten frames at FPS) if it is
			// visible.
			if(m_bDoingFreeSpins == true && bInstaSpinsEnabled == false)
			{
				if(pSprite_MultiplierStreak.GetFadeLevel()>0f)
				{
					pSprite_MultiplierStreak.QueueFade(curTimeMS,1f,0f,250f);
				}
				psKOT_SpinStreakMultiplier.QueueBackwardsTileMapAnimation(curTimeMS,0,10,FPS);
				float fOffset = 625f;
				if(psKOT_SpinStreakMultiplier.GetFadeLevel()>0f)
				{
					psKOT_SpinStreakMultiplier.QueueFade(curTimeMS+fOffset,1f,0f,62.5f);
				}
			}

		}
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return sample_BonusMusic;
		}
		public override int GetWildSymbol()
		{
			// The wild depends on the mode: 21 during free spins and 10 otherwise. Scatter and
			// bonus are always the base BONUS symbol 9, in free spins too.
			if(m_bDoingFreeSpins == true)
			{
				return KINGDOM_TITANS_SYMBOL_FS_WILD;
			}
			return KINGDOM_TITANS_SYMBOL_WILD;
		}
		public override int GetScatterSymbol()
		{
			return KINGDOM_TITANS_SYMBOL_BONUS;
		}
		public override int GetFreeSpinSymbol()
		{
			// −1 means this game has no dedicated free spin symbol.
			return -1;
		}
		public override int GetBonusSymbol()
		{
			return KINGDOM_TITANS_SYMBOL_BONUS;
		}
		public override int GetLastSymbol()
		{
			return KINGDOM_TITANS_SYMBOL_FS_WILD;
		}

		/// <summary>
		/// This needs to be overridden because symbol indexes are cross-connecting between game contexts.
		/// </summary>
		/// <returns></returns>
		public override int GetSymbolCount()
		{
			return KINGDOM_TITANS_SYMBOL_COUNT;
		}
		/// <summary>
		/// Gets the bonus information for the free spin retrigger notification.
		/// </summary>
		/// <returns>The free spin retrigger.</returns>
		public BonusInformation SetupRetrigBonusObject()
		{
			// The retrigger task keeps the HUD and shows no payline info. InitBonus adds the spins
			// and plays the "more free spins" scroll for it.
			BonusInformation bonusTask = new BonusInformation();
			bonusTask.bHideHUDItems = false;
			bonusTask.bNeedsToShowPaylineInfo = false;
			bonusTask.eTaskType = BonusRoundTasks.BONUS;
			bonusTask.iUniqueID = KINGDOM_TITANS_MY_RETRIGGER;
			bonusTask.fTimeToShowTriggered = 0;
			return bonusTask;
		}
		/// <summary>
		/// Gets the bonus information for the free spin bonus transition in notification.
		/// </summary>
		/// <returns>The free spin bonus transition in.</returns>
		public BonusInformation SetupFreeSpinBonusTransitionIn()
		{
			int i = 0;
			int j = 0;
			BonusInformation bonusTask = new BonusInformation();
			bonusTask.eTaskType = BonusRoundTasks.BONUS;
			bonusTask.iUniqueID = KINGDOM_TITANS_MY_TRANS_IN;
			// Insta-spins show the trigger for 10; otherwise the trigger shows for twice the bonus
			// symbol's animation length.
			bonusTask.fTimeToShowTriggered = bInstaSpinsEnabled ? 10.0f : 2.0f * this.GetAnimationDuration(GetBonusSymbol());
			bonusTask.bHideHUDItems = true;
			bonusTask.bNeedsToShowPaylineInfo = false;
			bonusTask.fTimeToTransitionOutOf = 0.0f;
			bonusTask.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			bonusTask.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			bonusTask.line.AddWinningSymbol(GetBonusSymbol());
			// Scans the logical grid, columns 0–4 and rows 1–3, so every bonus cell of the fifteen
			// is added as a grid position.
			for(i = 0; i < 5; i++)
			{
				for(j = 1; j < 4 ; j++)
				{
					if(GetSymbolImageIndex(i, j) == GetBonusSymbol())
					{
						bonusTask.line.AddSymbolOfInterest(i, j);
					}
				}
			}
			return bonusTask;
		}
		/// <summary>
		/// Gets the bonus information for the free spin bonus notification.
		/// </summary>
		/// <returns>The free spin bonus.</returns>
		public BonusInformation SetupFreeSpinBonusObject()
		{
			int i = 0;
			int j = 0;
			BonusInformation bonusTask = new BonusInformation();
			bonusTask.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusTask.iUniqueID = KINGDOM_TITANS_MY_BONUS_GAME;
			bonusTask.fTimeToShowTriggered = 0.0f;
			bonusTask.m_bUsePayoutTaskQueue = true;
			bonusTask.bHideHUDItems = true;
			bonusTask.bNeedsToShowPaylineInfo = false;
			bonusTask.fTimeToTransitionOutOf = 0.0f;
			// The free spin count comes from the bonus symbols on the reels when this object is
			// built.
			bonusTask.iFreeSpinCount = this.FreeSpinsWon();
			bonusTask.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			bonusTask.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
			bonusTask.line.AddWinningSymbol(GetBonusSymbol());
			for(i = 0; i < 5; i++)
			{
				for(j = 1; j < 4 ; j++)
				{
					if(GetSymbolImageIndex(i, j) == GetBonusSymbol())
					{
						bonusTask.line.AddSymbolOfInterest(i, j);
					}
				}
			}
			return bonusTask;
		}
		/// <summary>
		/// Gets the bonus information for the free spin bonus transition out notification.
		/// </summary>
		/// <returns>The free spin bonus transition out.</returns>
		public BonusInformation SetupFreeSpinTransOutObject()
		{
			BonusInformation bonusTask = new BonusInformation();
			bonusTask.eTaskType = BonusRoundTasks.BONUS;
			bonusTask.iUniqueID = KINGDOM_TITANS_MY_TRANS_OUT;
			bonusTask.fTimeToShowTriggered = 0.0f;
			bonusTask.bHideHUDItems = true;
			bonusTask.bNeedsToShowPaylineInfo = false;
			bonusTask.fTimeToTransitionOutOf = 0.0f;
			return bonusTask;
		}
		/// <summary>
		/// Requests a place to insert the bonuses in the bonus queue into pre-pay task overlay queue. Here to adding special case bonuses
		/// in games.
		/// </summary>
		/// <param name="theQueue">The current task queue.</param>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{

			// A streak is queued when any payline wins or three or more bonus symbols show.
			// Winning lines are cleared afterwards, and InitBonus recomputes them for the streak.
			bDoingSpinStreak = false;
			bool doSpinStreak = false;
			if(GetWinningPaylines().Size() > 0)
				doSpinStreak = true;
			else if(GetTitanBonusCount() >= 3)
				doSpinStreak = true;

			if(doSpinStreak == true)
			{
				BonusInformation bonusTask = new BonusInformation();
				bonusTask.eTaskType = BonusRoundTasks.BONUS;
				bonusTask.iUniqueID = KINGDOM_TITANS_MY_SPINSTREAK;
				bonusTask.m_bUsePayoutTaskQueue = false;
				bonusTask.fTimeToShowTriggered = 0.0f;
				bonusTask.fTimeToTransitionOutOf = 0.0f;
				bonusTask.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				bonusTask.bNeedsToShowPaylineInfo = false;
				AddBonusToQueue(bonusTask,theQueue);
				bDoingSpinStreak = true;
			}
			this.ClearWinningLines();
		}

		/// <summary>
		/// Requests a place to insert the bonuses in the bonus queue into post-pay task overlay queue. Here to adding special case bonuses
		/// in games.
		/// </summary>
		/// <param name="theQueue">The current task queue.</param>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The post-pay trans-out is added only when free spins are used up and no streak is
			// pending. A streak adds the trans-out itself in UpdateBonus.
			if(m_bDoingFreeSpins == true && bDoingSpinStreak==false && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(SetupFreeSpinTransOutObject(),theQueue);
			}
		}
		public override void RenderBonusRound()
		{
			// Each of this game's six bonus IDs draws the full reel scene under the overlay. Any
			// other ID draws nothing here.
			if(GetCurrentBonusID() == KINGDOM_TITANS_MY_BONUS_GAME ||
			   GetCurrentBonusID() == KINGDOM_TITANS_MY_SPINSTREAK ||
			   GetCurrentBonusID() == KINGDOM_TITANS_MY_ON_REELS ||
			   GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_IN ||
			   GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_OUT ||
			   GetCurrentBonusID() == KINGDOM_TITANS_MY_RETRIGGER)
			{
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();

				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
			}
		}

		public PhantomPoint GetKingdomTitansSymbolMidPosition(int reel,int row)
		{
			// X comes from the reel's column (reel modulo 5) in the 5×3 layout. For rows 0–2, Y
			// comes from the reel's screen row (reel / 5 + 1), moved up one symbol height for row
			// 0 and down one for row 2. Example: reel 8 row 1 sits at column 3 of screen row 2.
			// Rows above 2 leave Y at 0.
			PhantomPoint midPos = new PhantomPoint(0f,0f);

			switch(reel)
			{
			case 0:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(0,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 1:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(1,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 2:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(2,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 3:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(3,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 4:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(4,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 5:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(0,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 6:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(1,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 7:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(2,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 8:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(3,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 9:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(4,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 10:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(0,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 11:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(1,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 12:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(2,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 13:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(3,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			case 14:
				midPos.x=SlotUtilityFunctions.GetSymbolMidPosition(4,0,SlotTypes.TORVOVAN_5X3).x;
				break;
			}
			if(row <= 2)
			{
				float yPos = 0f;
				switch(reel)
				{
				case 0:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,1,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 1:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,1,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 2:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,1,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 3:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,1,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 4:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,1,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 5:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,2,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 6:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,2,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 7:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,2,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 8:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,2,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 9:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,2,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 10:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,3,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 11:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,3,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 12:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,3,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 13:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,3,SlotTypes.TORVOVAN_5X3).y;
					break;
				case 14:
					yPos=SlotUtilityFunctions.GetSymbolMidPosition(0,3,SlotTypes.TORVOVAN_5X3).y;
					break;
				}
				switch(row)
				{
				case 0:
					yPos -= SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType);
					break;
				case 1:
					yPos += 0;
					break;
				case 2:
					yPos += SlotUtilityFunctions.GetSymbolHeight(this.m_eSlotType);
					break;
				}
				midPos.y = yPos;
			}
			return midPos;
		}
		public override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line,bool bNeedToAddAWinningLine)
		{
			// A null line does nothing. Each position of interest animates row 1 of its physical
			// reel, the only visible window.
			if(line == null)
			{
				return;
			}
			this.PlayTriggeredFeatureSound(line.GetWinningSymbol());
			if(bNeedToAddAWinningLine == true)
			{
				AddWinningLine(line);
			}
			if(line.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
			{
				for(int i=0;i<line.symbolsOfInterest.Size();i++)
				{
					SlotSymbolPosition symbolPosition = line.symbolsOfInterest[i];
					slotKOTTReels[GetKOTTReel(symbolPosition.reel,symbolPosition.row)].SetSymbolToAnimate(1);
				}
			}
		}
		/// <summary>
		/// Uses the current winning line information to start the animations
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			if(bInstaSpinsEnabled == true)
			{
				// Insta-spins never start symbol animations.
				return;
			}
			SetAllSymbolsState(SymbolStates.IDLE);
			if(m_iCurrentWinningLineIndex >= 0 && m_iCurrentWinningLineIndex < currentWinningLines.Size())
			{
				WinningLineInfo info = currentWinningLines[m_iCurrentWinningLineIndex];
				if(info.winningLineType == WinningLineTypes.PAYLINE)
				{
					bool bSawWild = false;
					int firstNonWild = -1;
					// Walks the winning reels of the payline, maps each to its physical reel, and
					// animates it if it shows a winning symbol or the wild. firstNonWild ends as
					// the last matched symbol, replaced by the wild if any wild was seen. Its
					// animation length raises the cycle rate only above 1200 ms. Example: HARP,
					// WILD, HARP uses the wild's length.
					for(int i = 0; i < info.winningSymbolCount; i++)
					{
						int reel = i;
						int row = SlotUtilityFunctions.GetPaylineShape(info.paylineIndex,this.m_eSlotType).paylineIndexes[i];
						int useReel = GetKOTTReel(reel,row);
						if(info.IsWinningSymbolType(slotKOTTReels[useReel].GetReelSymbol(1)) || slotKOTTReels[useReel].GetReelSymbol(1) == GetWildSymbol())
						{
							slotKOTTReels[useReel].SetSymbolToAnimate(1);
							if(slotKOTTReels[useReel].GetReelSymbol(1) == GetWildSymbol())
							{
								bSawWild = true;
							}
							firstNonWild = slotKOTTReels[useReel].GetReelSymbol(1);
						}
					}
					if(bSawWild == true)
					{
						firstNonWild = GetWildSymbol();
					}
					if(firstNonWild != -1)
					{
						float cycleRate = GetAnimationDuration(firstNonWild);
						if(cycleRate > fMinCycleRate)
						{
							m_fPaylineCycleRate = cycleRate;
						}

					}
				}
				else if(info.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// Specific-symbol lines animate only with more than four positions, such as
					// five or more bonus symbols.
					if(info.symbolsOfInterest.Size() > 4)//SPECIAL CASE
					{
						for(int i=0;i<info.symbolsOfInterest.Size();i++)
						{
							SlotSymbolPosition symbolPosition = info.symbolsOfInterest[i];
							slotKOTTReels[GetKOTTReel(symbolPosition.reel,symbolPosition.row)].SetSymbolToAnimate(1);
							m_fPaylineCycleRate = GetAnimationDuration(GetBonusSymbol());
						}
					}
				}
			}
		}
		public override void SetAllSymbolsState(SymbolStates symState)
		{
			// Only IDLE is handled. It stops the reels' symbol animations and every shared symbol
			// animation.
			if(symState == SymbolStates.IDLE)
			{
				for(int i=0;i<ACTUAL_PHYSICAL_REELS ;i++)
				{
					slotKOTTReels[i].StopAllSymbolAnimations();
				}
				for(int i=0;i<this.animatingSymbolCount;i++)
				{
					if(animatingSymbols[i]!= null)
					{
						animatingSymbols[i].StopAnimating();
					}
				}
			}
		}
		public override void RenderSymbolAnimation(int symbolType,int reel,int row)
		{
			// Uses the same fade alpha as the symbol layers, but draws unclipped.
			RenderTransform renderTransform = new RenderTransform();
			if(slotKOTTReels[reel].iFadeState == ReelFadeStates.FADE_IN)
			{
				renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotKOTTReels[reel].fFadeTimer) / slotKOTTReels[reel].fFadeLength;
			}
			else if(slotKOTTReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
			{
				renderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotKOTTReels[reel].fFadeTimer) / slotKOTTReels[reel].fFadeLength;
			}
			else
			{
				renderTransform.color.a = 1.0f;
			}
			if(renderTransform.color.a > 1.0f)
			{
				renderTransform.color.a = 1.0f;
			}
			else if(renderTransform.color.a < 0.0f)
			{
				renderTransform.color.a = 0.0f;
			}
			PhantomPoint pt = GetKingdomTitansSymbolMidPosition(reel,row);
			float posX = pt.x;
			float posY = pt.y + slotKOTTReels[reel].fCurrentYOffset;
			animatingSymbols[symbolType].DrawMid(posX,posY,true,renderTransform);
		}
		public override void RenderSymbolsLayer()
		{
			// Each physical reel's strip is clipped to the single cell of its row-1 window. Its
			// row 0 and row 2 neighbours show only while they scroll through that cell.
			for(int reel = 0; reel < ACTUAL_PHYSICAL_REELS; reel++)
			{
				for(int row = 0; row < 3; row++)
				{
					RenderTransform renderTransform = new RenderTransform();
					if((slotKOTTReels[reel].iFadeState == ReelFadeStates.INVISIBLE) || (slotKOTTReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE))
					{
						continue;
					}
					if(slotKOTTReels[reel].iFadeState == ReelFadeStates.FADE_IN)
					{
						renderTransform.color.a = (PhantomUtil.PhantomGetTimeMS() - slotKOTTReels[reel].fFadeTimer) / slotKOTTReels[reel].fFadeLength;
					}
					else if(slotKOTTReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
					{
						renderTransform.color.a = 1.0f - (PhantomUtil.PhantomGetTimeMS() - slotKOTTReels[reel].fFadeTimer) / slotKOTTReels[reel].fFadeLength;
					}
					else
					{
						renderTransform.color.a = 1.0f;
					}
					if(renderTransform.color.a > 1.0f)
					{
						renderTransform.color.a = 1.0f;
					}
					else if(renderTransform.color.a < 0.0f)
					{
						renderTransform.color.a = 0.0f;
					}

					PhantomPoint pt = GetKingdomTitansSymbolMidPosition(reel,row);
					float posX = pt.x;
					float posY = pt.y + slotKOTTReels[reel].fCurrentYOffset;
					// Animating symbols draw unclipped, only for rows 1–2 and only when the symbol
					// is not drawn on the second layer. An animating symbol on any other row draws
					// nothing here.
					if((slotKOTTReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) && (row >= 1) && (row <= 2))
					{
						if(!SymbolAnimatesOnSecondLayer(slotKOTTReels[reel].slotSymbolTypes[row]) )
						{
							this.RenderSymbolAnimation(slotKOTTReels[reel].slotSymbolTypes[row],reel,row);
						}
					}
					else // Not Animating:
					{
						PhantomRect r = PhantomUtil.CreateRectFromCenterCoord(GetKingdomTitansSymbolMidPosition(reel,1).x,
						                                                      GetKingdomTitansSymbolMidPosition(reel,1).y,
						                                                      SlotUtilityFunctions.GetSymbolWidth(SlotTypes.TORVOVAN_5X3),
						                                                      SlotUtilityFunctions.GetSymbolHeight(SlotTypes.TORVOVAN_5X3));
						DrawUtils.SetClipRect(r);
						animatingSymbols[slotKOTTReels[reel].slotSymbolTypes[row]].DrawMid(posX,posY,false,renderTransform);
						DrawUtils.UnSetClipRect();
					}
				}
			}
		}
		public override void RenderSymbolOverlayLayer()
		{
			for(int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
			{
				// Draws the lock flash blocks over all fifteen cells. Blocks at fade level 0 are
				// invisible.
				m_pWhiteBlockSprite[i].Update();
				m_pWhiteBlockSprite[i].Draw();
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Banners show only in the base game while the streak banner is hidden.
			if(m_bDoingFreeSpins == false && m_pSpinStreakSprite.GetFadeLevel() == 0f)
			{
				RenderInfoTexts();
			}
		}
		public override void RenderGameOverlay()
		{
			// The streak banner is drawn every frame. Its fade level decides whether it is seen.
			m_pSpinStreakSprite.Draw();
			if(m_bDoingFreeSpins == true)
			{
				psKOT_SpinStreakMultiplier.Draw();
				pSprite_MultiplierStreak.Draw();
				psKOT_SpinStreakSpark.Draw();
			}
			psKOT_Scroll.Draw();
			psKOT_Coins.Draw();
			pSprite_YouveWon.Draw();
			pSprite_FreeSpins.Draw();
			pSpriteMore.Draw();
			pSprite_Credits.Draw();
			psKOT_TransInFreeSpinNumFont.Draw();
			psKOT_TransOutCreditsWonFont.Draw();
			if(this.bShowingBigWin == true)
			{
				string bigWinValueString = PhantomSlotUtil.GetCreditsString(m_iWinAmount,
				                                                            this.m_eCurrentDenomination,
				                                                            !SlotGame.CONFIG_usingCredits,
				                                                            false,
				                                                            SlotGame.CONFIG_usingCredits,
				                                                            m_iBetPerLine);
				bigWinDrawable.Draw(bigWinDrawRect);
				bigWinText.SetText(bigWinValueString);
				bigWinText.Draw();
				pBigWin1_Sprite.Update();
				pBigWin1_Sprite.Draw();
				pCoinSpray.Update();
				pCoinSpray.Draw();
				// Seven seconds after the big win started, the bang-up that matches the mode fades
				// in, once.
				if(this.bigWinSoundDone == false && (PhantomUtil.PhantomGetTimeMS() - this.bigWinTimer) >= 7000)
				{
					this.bigWinSoundDone = true;
					if(this.m_bDoingFreeSpins == false)
					{
						sample_BasegameBangup.SetFadeIn(500f);
					}
					else
					{
						sample_BonusBangup.SetFadeIn(500f);
					}
				}
			}
			playButtonParticleSprite.Update();
			playButtonParticleSprite.Draw();
		}
		public override void UpdateGameOverlayLayer()
		{
			// Advances queued fades, animations and timed sounds on every overlay sprite.
			// UpdateBonus calls it every frame first.
			psKOT_Scroll.Update();
			psKOT_SpinStreakMultiplier.Update();
			psKOT_SpinStreakSpark.Update();
			pSprite_MultiplierStreak.Update();
			pSprite_KOT_PreviousbuttonMO.Update();
			pSprite_KOT_PreviousbuttonOn.Update();
			pSprite_KOT_ReturntoGamebuttonMO.Update();
			pSprite_KOT_ReturntoGamebuttonOn.Update();
			pSprite_KOT_NextbuttonMO.Update();
			pSprite_KOT_NextbuttonOn.Update();
			psKOT_Coins.Update();
			pSprite_YouveWon.Update();
			pSpriteMore.Update();
			pSprite_FreeSpins.Update();
			pSprite_Credits.Update();
			pSprDummyTimer.Update();
			psKOT_TransInFreeSpinNumFont.Update();
			psKOT_TransOutCreditsWonFont.Update();
			m_pSpinStreakSprite.Update();
		}
		public override void HandleBonusInput()
		{
		}
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			SetFreeSpinWinOffset();

		}
		public override void SetFreeSpinWinOffset()
		{
			// Computes the scatter pay of the triggering screen into iFreeSpinWinOffset, so the
			// free spin win meter and the trans-out total include it. Winning lines are cleared
			// before and after, so none are left behind.
			ClearWinningLines();
			SetScatterPayout();
			if(GetTotalWinAmount() > 0)
			{
				this.iFreeSpinWinOffset = GetTotalWinAmount();
				bHasFreeSpinWinOffset = true;
			}
			ClearWinningLines();
		}
		public override void InitBonus()
		{
			int i,j;
			float curTimeMS = PhantomUtil.PhantomGetTimeMS();
			base.InitBonus();
			// Starts a streak from the current screen. It locks every cell on a winning payline
			// and, with three or more bonus symbols, every bonus cell. If any cell remains to
			// respin, it flashes the locked cells and plays the lock sound. With every cell locked
			// it goes straight to evaluation, which finds nothing new and ends the streak.
			if(GetCurrentBonusID() == KINGDOM_TITANS_MY_SPINSTREAK)
			{
				m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinningStreakState;
				this.bFSMultiplierDoStuffOnce = true;
				bool bDoNewSpin = false;
				bShowInfoBanners = false;

				ClearWinningLines();
				// DoPaylinePayouts fills currentWinningLines for the current screen. Here the
				// lines are read only for their positions and are cleared afterwards.
				DoPaylinePayouts();
				if(GetTotalWinAmount() > 0)
				{
					for(i=0;i<this.currentWinningLines.Size();i++)
					{
						int paylineIndex = currentWinningLines[i].paylineIndex;
						for(j=0;j<currentWinningLines[i].winningSymbolCount;j++)
						{
							// For each winning reel j, the payline shape gives the row, and
							// GetKOTTReel turns that cell into a physical reel.
							int row = SlotUtilityFunctions.GetPaylineShape(paylineIndex,this.m_eSlotType).GetRowForReel(j);
							int useReel = GetKOTTReel(j,row);
							SetSymbolLocked(useReel,true);
						}
					}
				}
				if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol())>= 3)
				{
					for(j=0;j<ACTUAL_PHYSICAL_REELS ;j++)
					{
						if(slotKOTTReels[j].GetReelSymbol(1) == GetBonusSymbol())
						{
							SetSymbolLocked(j,true);
						}
					}
				}
				for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
				{
					if(!GetSymbolLocked(i))
					{
						bDoNewSpin = true;
					}
				}
				if(bDoNewSpin == true && bInstaSpinsEnabled == false)
				{
					m_pSpinStreakSprite.SetCurrentTile(0);
					m_pSpinStreakSprite.SetFadeLevel(1f);
					m_pSpinStreakSprite.QueueStartAnimation(curTimeMS);
					for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
					{
						if(GetSymbolLocked(i) == true)
						{
							// Flash: fade in over 125 ms, then out over 250 ms.
							m_pWhiteBlockSprite[i].QueueFade(curTimeMS,0f,1f,125);
							m_pWhiteBlockSprite[i].QueueFade(curTimeMS + 125,1f,0f,250);
						}
					}
					sample_symLock.Play();
				}
				ClearWinningLines();
				if(bInstaSpinsEnabled == false)
				{
					// Hold of 425 ms, the 375 ms flash plus 50, before UpdateBonus starts the
					// first respin.
					pSprDummyTimer.QueueDummyAction(curTimeMS,425f);
				}
				if(bDoNewSpin == true)
				{
					m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinningStreakState;
				}
				else
				{
					m_eSubGameState = KingdomOfTheTitansSlotGame.States.LockSymbolsAndEvaluate;
				}
				// The first respin picks respin sound 1.
				iRespinCounter = 1;
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_IN)
			{
				// Insta-spins skip the presentation and move on at once.
				if(bInstaSpinsEnabled == true)
				{
					CheckPayoutStatus();
					return;
				}
				StartFreeSpinMusic();
				// Timeline: the scroll fades in over 250 ms and unrolls frames 0–7 at 14 fps. The
				// texts fade in over 500 ms and out at 4000 ms; the scroll rolls back at 4000 and
				// fades at 4500. The 3500 ms dummy action decides when UpdateBonus moves on.
				psKOT_Scroll.QueueFade(curTimeMS,0.0f,1.0f,250);
				psKOT_Scroll.QueueTileMapAnimation(curTimeMS,0,7,14f);
				pSprite_YouveWon.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_YouveWon.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				psKOT_TransInFreeSpinNumFont.SetText(FreeSpinsWon().ToString());
				psKOT_TransInFreeSpinNumFont.QueueFade(curTimeMS,0.0f,1.0f,500);
				psKOT_TransInFreeSpinNumFont.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				pSprite_FreeSpins.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_FreeSpins.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				psKOT_Scroll.QueueBackwardsTileMapAnimation(curTimeMS + 4000,0,7,14f);
				psKOT_Scroll.QueueFade(curTimeMS + 4500,1.0f,0f,250);
				psKOT_Scroll.QueuePlaySound(curTimeMS,sample_ScrollTransIn);
				psKOT_Scroll.QueuePlaySound(curTimeMS + 4000,sample_ScrollTransIn);
				pSprDummyTimer.QueueDummyAction(curTimeMS,3500.0f);
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_OUT)
			{
				if(bInstaSpinsEnabled == true)
				{
					CheckPayoutStatus();
					return;
				}
				psKOT_Scroll.QueueFade(curTimeMS,0.0f,1.0f,250);
				psKOT_Scroll.QueueTileMapAnimation(curTimeMS,0,7,14f);
				pSprite_YouveWon.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_YouveWon.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				// The total shown is the free spin winnings plus the triggering scatter offset.
				psKOT_TransOutCreditsWonFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset,
				                                                                      this.m_eCurrentDenomination,
				                                                                      !SlotGame.CONFIG_usingCredits,
				                                                                      false,
				                                                                      SlotGame.CONFIG_usingCredits,
				                                                                      this.m_iBetPerLine));
				psKOT_TransOutCreditsWonFont.QueueFade(curTimeMS,0.0f,1.0f,500);
				psKOT_TransOutCreditsWonFont.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				pSprite_Credits.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_Credits.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				psKOT_Scroll.QueueBackwardsTileMapAnimation(curTimeMS + 4000,0,7,14f);
				psKOT_Scroll.QueueFade(curTimeMS + 4500,1.0f,0f,250);
				// The coins are made visible at once and start animating 125 ms later.
				psKOT_Coins.SetFadeLevel(1.0f);
				psKOT_Coins.QueueTileMapAnimation(curTimeMS + 125,0,7,FPS);
				psKOT_Coins.QueueFade(curTimeMS + 4000,1.0f,0f,250);
				psKOT_Scroll.QueuePlaySound(curTimeMS,sample_ScrollTransOut);
				psKOT_Scroll.QueuePlaySound(curTimeMS + 4000,sample_ScrollTransIn);
				pSprDummyTimer.QueueDummyAction(curTimeMS,1300.0f);
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_RETRIGGER)
			{
				// Spins are added before the insta-spin check, so a retrigger adds them in both
				// modes.
				AdjustNumberOfFreeSpins(FreeSpinsWon(),true);
				bShowInfoBanners = false;
				if(bInstaSpinsEnabled == true)
				{
					CheckPayoutStatus();
					return;
				}
				psKOT_Scroll.QueueFade(curTimeMS,0.0f,1.0f,250);
				psKOT_Scroll.QueueTileMapAnimation(curTimeMS,0,7,FPS);
				pSprite_YouveWon.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_YouveWon.QueueFade(curTimeMS + 2500,1.0f,0f,250);
				psKOT_TransInFreeSpinNumFont.SetText(FreeSpinsWon().ToString());
				psKOT_TransInFreeSpinNumFont.QueueFade(curTimeMS,0.0f,1.0f,500);
				psKOT_TransInFreeSpinNumFont.QueueFade(curTimeMS + 2500,1.0f,0f,250);
				pSpriteMore.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSpriteMore.QueueFade(curTimeMS + 2500,1.0f,0f,250);
				pSprite_FreeSpins.QueueFade(curTimeMS,0.0f,1.0f,500);
				pSprite_FreeSpins.QueueFade(curTimeMS + 2500,1.0f,0f,250);
				psKOT_Scroll.QueueBackwardsTileMapAnimation(curTimeMS + 2500,0,7,FPS);
				psKOT_Scroll.QueueFade(curTimeMS + 2800,1.0f,0f,250);
				psKOT_Scroll.QueuePlaySound(curTimeMS,sample_ScrollTransIn);
				psKOT_Scroll.QueuePlaySound(curTimeMS + 2700,sample_ScrollTransIn);
				// The retrigger uses the shorter 2500 ms text hold and a 3000 ms timer.
				pSprDummyTimer.QueueDummyAction(curTimeMS,3000.0f);
			}
		}

		bool AreAllReelsFinishedSpinning()
		{
			int i;
			for(i = 0; i < ACTUAL_PHYSICAL_REELS ;i++)
			{
				if(slotKOTTReels[i].IsSpinning())
				{
					return false;
				}
			}
			return true;
		}
		public override void UpdateBonus()
		{
			int i,j;
			float curTimeMS = PhantomUtil.PhantomGetTimeMS();
			// The overlay updates every frame. The streak steps below only advance when every
			// action queued on the timer sprite has finished.
			UpdateGameOverlayLayer();
			if(GetCurrentBonusID() == KINGDOM_TITANS_MY_SPINSTREAK)
			{
				if(pSprDummyTimer.ActionsComplete() == true)
				{
					if(m_eSubGameState == KingdomOfTheTitansSlotGame.States.SpinningStreakState)
					{
						if(bInstaSpinsEnabled == false)
						{
							// A 2000 ms hold before the following step, which covers the respin's
							// reel spin.
							pSprDummyTimer.QueueDummyAction(curTimeMS,2000f);
						}
						if(bInstaSpinsEnabled == false)
						{
							switch(iRespinCounter)
							{
							case 1:
								sample_respin1.Play();
								break;
							case 2:
								sample_respin2.Play();
								break;
							case 3:
								sample_respin3.Play();
								break;
							case 4:
								sample_respin4.Play();
								break;
							case 5:
								sample_respin5.Play();
								break;
							case 6:
								sample_respin6.Play();
								break;
							}
							// Respins from the seventh on reuse the sixth sound.
							if(iRespinCounter >= 7)
							{
								sample_respin6.Play();
							}
						}
						// Locked reels keep their symbols; only unlocked reels spin.
						SetAllReelsToSpin();
						m_eSubGameState = KingdomOfTheTitansSlotGame.States.LockSymbolsAndEvaluate;
					}
					else if(m_eSubGameState == KingdomOfTheTitansSlotGame.States.LockSymbolsAndEvaluate)
					{
						if(AreAllReelsFinishedSpinning())
						{
							// Each pass re-evaluates the whole screen, locked cells included.
							// bFoundNewSpin is set only by cells that were not locked yet.
							bool bFoundNewSpin = false;
							ClearWinningLines();
							DoPaylinePayouts();
							if(GetTotalWinAmount() > 0)
							{
								for(i=0;i<this.currentWinningLines.Size();i++)
								{
									int paylineIndex = currentWinningLines[i].paylineIndex;
									for(j=0;j<currentWinningLines[i].winningSymbolCount;j++)
									{
										int row = SlotUtilityFunctions.GetPaylineShape(paylineIndex,this.m_eSlotType).GetRowForReel(j);
										int useReel = GetKOTTReel(j,row);
										if(GetSymbolLocked(useReel) == false)
										{
											bFoundNewSpin = true;
										}
										SetSymbolLocked(useReel,true);
									}
								}
							}
							// More than two is the same rule as the three or more used in
							// InitBonus.
							if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol())>2)
							{
								for(j=0;j<ACTUAL_PHYSICAL_REELS ;j++)
								{
									if(slotKOTTReels[j].GetReelSymbol(1) == GetBonusSymbol())
									{
										if(GetSymbolLocked(j) == false)
										{
											bFoundNewSpin = true;
										}
										SetSymbolLocked(j,true);
									}
								}
							}
							ClearWinningLines();

							bool bAreAnySymbolsNotLocked = false;
							for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
							{
								if(!GetSymbolLocked(i))
								{
									bAreAnySymbolsNotLocked = true;
								}
							}
							// Another respin follows only if something new locked and at least one
							// free cell remains. Otherwise the streak ends.
							if(bFoundNewSpin == true && bAreAnySymbolsNotLocked == true)
							{
								if(bInstaSpinsEnabled == false)
								{
									sample_symLock.Play();
								}
								for(i=0;i<ACTUAL_PHYSICAL_REELS;i++)
								{
									if(GetSymbolLocked(i) == true && bInstaSpinsEnabled == false)
									{
										m_pWhiteBlockSprite[i].QueueFade(curTimeMS,0f,1f,125);
										m_pWhiteBlockSprite[i].QueueFade(curTimeMS + 125,1f,0f,250);
									}
								}
								iRespinCounter = iRespinCounter + 1;
								if(bInstaSpinsEnabled == false)
								{
									pSprDummyTimer.QueueDummyAction(curTimeMS,425f);
								}

								m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinningStreakState;
							}
							else
							{
								// End of streak: every lock is cleared.
								for(j=0;j<ACTUAL_PHYSICAL_REELS;j++)
								{
									m_bSymbolIsLocked[j] = false;
								}

								// Five or more bonus symbols trigger the feature. In the base game
								// the scatter offset is computed, and the free spin task and then
								// the transition in are pushed to the front, so the transition
								// runs first. In free spins a retrigger is pushed instead. More
								// than nine also broadcasts a special event.
								if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 4)
								{
									if(GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) > 9)
									{
										SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, GetTotalNumberOfSymbolsOnReels(GetBonusSymbol())));
									}
									if(m_bDoingFreeSpins == false)
									{
										SetFreeSpinWinOffset();
										GetRelevantTaskQueue().PushFront(SetupFreeSpinBonusObject());
										GetRelevantTaskQueue().PushFront(SetupFreeSpinBonusTransitionIn());
										if(bInstaSpinsEnabled == false)
										{
											RestartSymbolAnimations();
											// First() is the transition-in task just pushed, whose
											// line holds the bonus positions.
											SetTriggeredBonusSymbolsToAnimate(GetRelevantTaskQueue().First().line);
										}
									}
									else if(m_bDoingFreeSpins == true)
									{
										GetRelevantTaskQueue().PushFront(SetupRetrigBonusObject());
									}
								}
								else if( m_bDoingFreeSpins == true && m_iNumberOfFreeSpins== 0)
								{
									// Free spins used up with no retrigger: the trans-out is
									// queued here, since the post-pay hook skips it while a streak
									// runs.
									AddBonusToQueue(SetupFreeSpinTransOutObject(),GetRelevantTaskQueue());
								}
								if(m_bDoingFreeSpins == true)
								{
									m_eSubGameState = KingdomOfTheTitansSlotGame.States.FS_Multiplier;
								}
								else
								{
									m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinStreak_END;
								}
							}
						}
					}
					else if(m_eSubGameState == KingdomOfTheTitansSlotGame.States.FS_Multiplier)
					{
						// Insta-spins roll the multiplier with no reveal.
						if(bInstaSpinsEnabled == true)
						{
							randomMultiplierNum = mathModel.GetRandomWeightedMultiplier();
							m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinStreak_END;
							return;
						}
						// Setup: the streak banner is hidden, the multiplier banner fades in and
						// animates, and 2X fades in at 450 ms. If the rolled target is above 2,
						// the 2X squashes to zero height at 750 ms to make way for the next value.
						if(this.bFSMultiplierDoStuffOnce == true)
						{
							this.bFSMultiplierDoStuffOnce = false;
							iFSMultiplierTracker = 2;
							m_pSpinStreakSprite.SetFadeLevel(0f);
							m_pSpinStreakSprite.QueueStopAnimation(curTimeMS);
							m_pSpinStreakSprite.SetCurrentTile(0);

							psKOT_SpinStreakMultiplier.QueueFade(curTimeMS,0f,1f,250f);
							psKOT_SpinStreakMultiplier.QueueTileMapAnimation(curTimeMS+250f,0,10,FPS);
							pSprite_MultiplierStreak.SetPhantomTexture(pTextureMultipliers[iFSMultiplierTracker-1]);
							pSprite_MultiplierStreak.QueueFade(curTimeMS+450f,0f,1f,250f);
							randomMultiplierNum = mathModel.GetRandomWeightedMultiplier();
							if(randomMultiplierNum > 2)
							{
								pSprite_MultiplierStreak.QueueYScale(curTimeMS+750f,1f,0f,250f);
							}
						}
						else if(pSprite_MultiplierStreak.ActionsComplete() == true)
						{
							// Trace for target 4. Tracker 2 shows index 2 (3X), becomes 3 and,
							// since 3 < 4, squashes. Tracker 3 shows 4X and becomes 4, which stays
							// visible. On the next pass 4 is not below 4, so the final sound and
							// spark play. Target 2 goes straight to the final step.
							if(iFSMultiplierTracker < randomMultiplierNum)
							{
								switch(iFSMultiplierTracker)
								{
								case 2:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_2x,false);
									break;
								case 3:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_3x,false);
									break;
								case 4:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_4x,false);
									break;
								case 5:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_5x,false);
									break;
								case 6:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_6x,false);
									break;
								case 7:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_7x,false);
									break;
								case 8:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_8x,false);
									break;
								case 9:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_9x,false);
									break;
								case 10:
									m_pSpinStreakSprite.QueuePlaySound(curTimeMS,sample_10x,false);
									break;
								}

								pSprite_MultiplierStreak.SetPhantomTexture(pTextureMultipliers[iFSMultiplierTracker]);
								pSprite_MultiplierStreak.QueueYScale(curTimeMS,0f,1f,250f);

								// The tracker is incremented inside the test, so the squash is
								// queued only when another value follows.
								if((iFSMultiplierTracker += 1) < randomMultiplierNum)
								{
									pSprite_MultiplierStreak.QueueYScale(curTimeMS+250f,1f,0f,250f);
								}

							}
							else
							{
								m_pSpinStreakSprite.QueuePlaySound(curTimeMS,pSample_FinalAwardMultiplier,false);
								psKOT_SpinStreakSpark.QueueFade(curTimeMS,0f,1f,250f);
								psKOT_SpinStreakSpark.QueueTileMapAnimation(curTimeMS+250f,0,20,FPS);
								// 1312.5 ms equals 21 frames at FPS. The spark fades after that,
								// and the 625 ms timer starts at the same point.
								float fOffset = 1312.5f;
								psKOT_SpinStreakSpark.QueueFade(curTimeMS+250f+fOffset,1f,0f,250f);
								m_eSubGameState = KingdomOfTheTitansSlotGame.States.SpinStreak_END;
								pSprDummyTimer.QueueDummyAction(curTimeMS+250f+fOffset,625f);
							}
						}
					}
					else if(m_eSubGameState == KingdomOfTheTitansSlotGame.States.SpinStreak_END)
					{
						if(bInstaSpinsEnabled == false)
						{
							m_pSpinStreakSprite.SetFadeLevel(0f);
							m_pSpinStreakSprite.SetCurrentTile(0);
							m_pSpinStreakSprite.QueueStopAnimation(curTimeMS);
						}
						// Resets the streak: respin count, banners for the base game, streak flag
						// and sub-state. From here GetMultiplierForPayout returns the rolled
						// multiplier in free spins.
						iRespinCounter = 0;
						if(m_bDoingFreeSpins == false)
						{
							bShowInfoBanners = true;
						}
						bDoingSpinStreak = false;
						m_eSubGameState = KingdomOfTheTitansSlotGame.States.InitialState;
						// Hands control back so the next queued task or the payout can run.
						CheckPayoutStatus();
					}
				}
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_IN)
			{
				if(pSprDummyTimer.ActionsComplete() == true)
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_TRANS_OUT)
			{
				if(pSprDummyTimer.ActionsComplete() == true)
				{
					CheckPayoutStatus();
				}
			}
			else if(GetCurrentBonusID() == KINGDOM_TITANS_MY_RETRIGGER)
			{
				if(pSprDummyTimer.ActionsComplete() == true)
				{
					CheckPayoutStatus();
				}
			}
		}
		public override string GetTriggeredBonusText()
		{
			return String.Empty;
		}
		public override void TriggerFreeSpins()
		{
			base.TriggerFreeSpins();
			// Moves line bet and total bet apart to make room for the free spin count.
			// TransitionOutOfFreeSpins puts them back at their InitPhantomSprites and
			// InitPhantomTexts positions.
			pSprite_LineBet.SetMidPositionXY(0.41015625f,0.7986111f);
			pSprite_TotalBet.SetMidPositionXY(0.58632815f,0.7986111f);
			psKOT_LineBetFont.SetMidPosition(0.409375f,0.8125f);
			betText.SetAnchorPosition(new PhantomPoint(0.58501875f,0.813f));
			psKOT_NumFreespinsFont.SetFadeLevel(1.0f);
		}
		public override void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			ResetFreeSpinSpecificVariables();
			ClearWinningLines();
			//restore the reel strip that use by base game
			SetReelsToFadeOut(50.0f);
			SetSavedReelsToFadeIn(50.0f);

			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			pSprite_LineBet.SetMidPositionXY(0.4921875f,0.7986111f);
			pSprite_TotalBet.SetMidPositionXY(0.5660156f,0.7986111f);
			psKOT_LineBetFont.SetMidPosition(0.49296874f,0.8125f);
			betText.SetAnchorPosition(new PhantomPoint(0.56551874f,0.813f));
			psKOT_NumFreespinsFont.SetFadeLevel(0.0f);
		}
		/// <summary>
		/// Count the number of scatter symbols.
		/// </summary>
		/// <returns>The number of bonus symbols on the reels.</returns>
		private int GetTitanBonusCount()
		{
			// Counts the base BONUS symbol in the visible cells, 0–15.
			int numBonusSymbols = GetTotalNumberOfSymbolsOnReels(KINGDOM_TITANS_SYMBOL_BONUS);
			return numBonusSymbols;
		}
		private int FreeSpinsWon()
		{
			int bonusCount = GetTitanBonusCount();
			// Award by bonus count: 11–15 give 40, exactly 10 gives 25, 8–9 give 10, 5–7 give 8,
			// and fewer give 0. Streaks trigger free spins only with five or more, so 8 is the
			// smallest award they give.
			if(bonusCount > 10)
			{
				freeSpinsWonFirst = 40;
			}
			else if(bonusCount == 10)
			{
				freeSpinsWonFirst = 25;
			}
			else if(bonusCount > 7)
			{
				freeSpinsWonFirst = 10;
			}
			else if(bonusCount > 4)
			{
				freeSpinsWonFirst = 8;
			}
			else
			{
				freeSpinsWonFirst = 0;
			}
			return freeSpinsWonFirst;
		}
		public override void RenderSlotCaseButtons()
		{
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				// Case buttons follow the input lock only while the reels are showing.
				SetCaseButtonsEnabled(this.bInputDisabled == false);
			}
			RenderKOTTDashboard();
			collectButton.Draw();
			linesPlayedMinusButton.Draw();
			linesPlayedPlusButton.Draw();
			torvovanLinesPlayedText.SetText(m_iPaylinesBetCount.ToString());
			torvovanLinesPlayedText.Draw();
			creditsPerLineMinusButton.Draw();
			creditsPerLinePlusButton.Draw();
			torvovanCreditsPerLineText.SetText(PhantomSlotUtil.GetCreditsString(m_iBetPerLine,
			                                                               m_eCurrentDenomination,
			                                                               !SlotGame.CONFIG_usingCredits,
			                                                               false,
			                                                               SlotGame.CONFIG_usingCredits,
			                                                               m_iBetPerLine));
			torvovanCreditsPerLineText.Draw();

			torvovanMaxBetButton.Draw();
			torvovanRepeatBetButton.Draw();

			torvovanPlayButton.Draw();
		}

		public override void RenderPaycharts()
		{
			// The help screens serve as paycharts 0–3; any other index draws no image.
			if(m_iCurrentPaychartIndex == 0)
			{
				payglass1Drawable.Draw(paychartKOTDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 1)
			{
				payglass2Drawable.Draw(paychartKOTDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 2)
			{
				payglass3Drawable.Draw(paychartKOTDrawRect);
			}
			else if(m_iCurrentPaychartIndex == 3)
			{
				payglass4Drawable.Draw(paychartKOTDrawRect);
			}
			PhantomPoint curMouseCoord = PhantomUtil.GetCurrentMouseCoord();
			// The inherited paychart button rects are parked off-screen with zero size, and this
			// class's three rects take hover and clicks.
			this.paychartPrevButtonRect = new PhantomRect(-10,-10,0,0);
			this.paychartReturnButtonRect = new PhantomRect(-10,-10,0,0);
			this.paychartNextButtonRect = new PhantomRect(-10,-10,0,0);
			// Hovering draws the On sprite, holding the button draws the pressed sprite over it,
			// and releasing inside fires the action.
			if(paychartKOTPrevButtonMORect.Contains(curMouseCoord))
			{
				pSprite_KOT_PreviousbuttonOn.Draw();
				if(Input.GetMouseButton(0))
				{
					pSprite_KOT_PreviousbuttonMO.Draw();
				}
				if(Input.GetMouseButtonUp(0))
				{
					FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
				}
			}
			else if(paychartKOTReturnButtonMORect.Contains(curMouseCoord))
			{
				pSprite_KOT_ReturntoGamebuttonOn.Draw();
				if(Input.GetMouseButton(0))
				{
					pSprite_KOT_ReturntoGamebuttonMO.Draw();
				}
				if(Input.GetMouseButtonUp(0))
				{
					FireAction(SlotActions.CLOSE_PAYCHARTS);
				}
			}
			else if(paychartKOTNextButtonMORect.Contains(curMouseCoord))
			{
				pSprite_KOT_NextbuttonOn.Draw();
				if(Input.GetMouseButton(0))
				{
					pSprite_KOT_NextbuttonMO.Draw();
				}
				if(Input.GetMouseButtonUp(0))
				{
					FireAction(SlotActions.SHOW_NEXT_PAYCHART);
				}
			}
		}
		/// <summary>
		/// Inits the phantom texts.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			// Meter texts use this game's fonts. Credits and win are right-aligned in the same
			// gold color, and the bet text is centered.
			betText = new PhantomText(pfKOT_DashFont);
			betText.SetCenterAligned();
			betText.SetMiddleAligned();
			betText.SetAnchorPosition(new PhantomPoint(0.56551874f,0.813f));
			bigWinText = new PhantomText(winMeterLargeFont);
			bigWinText.SetMiddleAligned();
			bigWinText.SetCenterAligned();
			bigWinText.SetAnchorPosition(0.50039065f,0.07777778f);
			creditsText = new PhantomText(pfKOT_MessageFont);
			creditsText.SetColor(new PhantomColor(1.0f,0.79607844f,0.003921569f,1.0f));
			creditsText.SetRightAligned();
			creditsText.SetMiddleAligned();
			creditsText.SetAnchorPosition(new PhantomPoint(0.30734375f,0.7997778f));
			freeSpinsRemainingText = new PhantomText(torvovanDashboardCreditsFont);
			freeSpinsRemainingText.SetCenterAligned();
			freeSpinsRemainingText.SetMiddleAligned();
			freeSpinsRemainingText.SetAnchorPosition(new PhantomPoint(0.290625f,0.7875f));
			winText = new PhantomText(pfKOT_MessageFont);
			winText.SetColor(new PhantomColor(1.0f,0.79607844f,0.003921569f,1.0f));
			winText.SetRightAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition(new PhantomPoint(0.7805469f,0.7777778f));
			torvovanCreditsPerLineText = new PhantomText(torvovanCreditsPerLineFont);
			torvovanCreditsPerLineText.SetAnchorPosition(0.59453124f,0.9284722f);
			torvovanLinesPlayedText = new PhantomText(torvovanLinesPlayedFont);
			torvovanLinesPlayedText.SetAnchorPosition(0.40234375f,0.93333334f);
			torvovanMessageCenterText = new PhantomText(torvovanMessageCenterFont);
			torvovanMessageCenterText.SetAnchorPosition(new PhantomPoint(0.5f,0.745f));
			torvovanMessageStrokeText = new PhantomText(torvovanMessageStrokeFont);
			torvovanMessageStrokeText.SetAnchorPosition(new PhantomPoint(0.5f,0.745f));
		}
		public override void RenderDashboardInformationText()
		{
			// The JPSC layout draws no message text.
			if(usingJPSCFormat == true)
			{
				return;
			}
			// Priority: a showing payout's line text first, then the trigger states, then "Good
			// Luck!" while base reels spin, then the free spin notice, otherwise blank.
			if(m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
			{
				SetMessageText(currentWinningLines[m_iCurrentWinningLineIndex].text,
				               currentWinningLines[m_iCurrentWinningLineIndex].payboxColor);
			}
			else if(m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				SetMessageText("BONUS!",PhantomColor.white);
			}
			else if(m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
			{
				SetMessageText("BONUS!",PhantomColor.white);
			}
			else if(m_eGameState == GameStates.SPINNING_REELS && m_bDoingFreeSpins == false)
			{
				SetMessageText("Good Luck!",PhantomColor.white);
			}
			else if(m_bDoingFreeSpins == true)
			{
				SetMessageText("Bonus Reels In Play",PhantomColor.white);
			}
			else
			{
				SetMessageText("",PhantomColor.white);
			}
			if(m_bDoingFreeSpins)
			{
				SetMessagePosition(0.5f,0.71f);
			}
			else
			{
				SetMessagePosition(0.5f,0.71f);
			}
			torvovanMessageStrokeText.Draw();
			torvovanMessageCenterText.Draw();
		}
		public override string GetBonusPaidText(long credits)
		{
			return " ";
		}
		public override void RenderCreditAndBetInformation()
		{
			RenderTransform transform = new RenderTransform();
			creditsText.SetText(PhantomSlotUtil.GetCreditsString(m_iCredits,
			                                                     this.m_eCurrentDenomination,
			                                                     !SlotGame.CONFIG_usingCredits,
			                                                     false,
			                                                     SlotGame.CONFIG_usingCredits,
			                                                     this.m_iBetPerLine));
			// Text shrinks as values grow: 0.85 from 100,000, 0.75 from 10 million, 0.65 from 100
			// million and 0.55 from a billion. For example, 12,345,678 credits draws at 0.75.
			if(this.m_iCredits >= 1000000000)
			{
				transform.xScale = 0.55f;
				transform.yScale = 0.55f;
			}
			else if(this.m_iCredits >= 100000000)
			{
				transform.xScale = 0.65f;
				transform.yScale = 0.65f;
			}
			else if(this.m_iCredits >= 10000000)
			{
				transform.xScale = 0.75f;
				transform.yScale = 0.75f;
			}
			else if(m_iCredits >= 100000)
			{
				transform.xScale = 0.85f;
				transform.yScale = 0.85f;
			}
			else
			{
				transform.xScale = 1f;
				transform.yScale = 1f;
			}
			creditsText.Draw(transform);
			RenderTransform transform2 = new RenderTransform();
			transform2.xScale = 0.8f;
			// The total bet is the bet per line times the lines bet, so 2 per line on 30 lines
			// shows 60, drawn at 0.8 width.
			betText.SetText(PhantomSlotUtil.GetCreditsString(this.m_iBetPerLine*this.m_iPaylinesBetCount,
			                                                 this.m_eCurrentDenomination,
			                                                 !SlotGame.CONFIG_usingCredits,
			                                                 false,
			                                                 SlotGame.CONFIG_usingCredits,
			                                                 this.m_iBetPerLine));
			betText.Draw(transform2);
			string valueString;
			long winValue = 0;
			if(m_bDoingFreeSpins == false)
			{
				valueString = PhantomSlotUtil.GetCreditsString(this.m_iWinAmount,
				                                               this.m_eCurrentDenomination,
				                                               !SlotGame.CONFIG_usingCredits,
				                                               false,
				                                               SlotGame.CONFIG_usingCredits,
				                                               this.m_iBetPerLine);
				winValue = this.m_iWinAmount;
			}
			else
			{
				valueString = PhantomSlotUtil.GetCreditsString(this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset,
				                                               this.m_eCurrentDenomination,
				                                               !SlotGame.CONFIG_usingCredits,
				                                               false,
				                                               SlotGame.CONFIG_usingCredits,
				                                               this.m_iBetPerLine);
				winValue = this.m_i64FreeSpinWinAmount + this.iFreeSpinWinOffset;
			}
			// The win text's anchor and style are set again every frame, overriding the anchor set
			// in InitPhantomTexts.
			winText.SetColor(new PhantomColor(1.0f,0.79607844f,0.003921569f,1.0f));
			winText.SetRightAligned();
			winText.SetMiddleAligned();
			winText.SetAnchorPosition(new PhantomPoint(0.8603906f,0.7997778f));
			winText.SetText(valueString);
			RenderTransform renderTransform = new RenderTransform();
			if(winValue >= 1000000000)
			{
				renderTransform.xScale = 0.55f;
				renderTransform.yScale = 0.55f;
			}
			else if(winValue >= 100000000)
			{
				renderTransform.xScale = 0.65f;
				renderTransform.yScale = 0.65f;
			}
			else if(winValue >= 10000000)
			{
				renderTransform.xScale = 0.75f;
				renderTransform.yScale = 0.75f;
			}
			else if(winValue >= 100000)
			{
				renderTransform.xScale = 0.85f;
				renderTransform.yScale = 0.85f;
			}
			else
			{
				renderTransform.xScale = 1f;
				renderTransform.yScale = 1f;
			}
			winText.Draw(renderTransform);
		}
		public override void HandleReelLandedEvent(int reel,int row)
		{
			// The stop sound plays once per column, via reel modulo 5, per spin. Any landing also
			// ends the anticipation animation and sound.
			if(bPlayedReelLandSFX[reel%5] == false)
			{
				bPlayedReelLandSFX[reel%5] = true;
				PlaySlotSoundEffect(SoundTypes.REEL_STOP);
			}
			PlaySymbolLandingSound(reel,row);
			if(anticipationAnimatingTileMap != null)
			{
				anticipationAnimatingTileMap.StopAnimating();
			}
			bDoingAnticipation = false;
			if(anticipationSound != null)
			{
				anticipationSound.Stop();
			}
		}
		public override void PlaySymbolLandingSound(int reel,int row)
		{
			base.PlaySymbolLandingSound(reel,row);
			// Only reels 0–4 stop their column's bonus-hit sample here.
			if(reel < 5 )
			{
				m_pSampleBonusHit[reel].Stop();
			}
			// A bonus symbol landing on an unlocked reel plays its column's sample if it is not
			// already playing. The column comes from subtraction, so reel 12 uses entry 2.
			if(slotKOTTReels[reel].GetReelSymbol(1) == GetBonusSymbol() && m_bSymbolIsLocked[reel] == false)
			{
				if(reel >= 10)
				{
					if(m_pSampleBonusHit[reel-10].IsPlaying()==false)
					{
						m_pSampleBonusHit[reel-10].Play();
					}
				}
				else if(reel >= 5)
				{
					if(m_pSampleBonusHit[reel-5].IsPlaying()==false)
					{
						m_pSampleBonusHit[reel-5].Play();
					}
				}
				else
				{
					if(m_pSampleBonusHit[reel].IsPlaying()==false)
					{
						m_pSampleBonusHit[reel].Play();
					}
				}
			}
		}
		private void RenderInfoTexts()
		{
			// With insta-spins no banner is drawn.
			if(bInstaSpinsEnabled == true)
			{
				return;
			}
			if(infoTextAdder == 0)
			{
				pSprite_KOT_GameLogo.Update();
				pSprite_KOT_GameLogo.Draw();
			}
			else if(infoTextAdder == 1)
			{
				pSprite_KOT_infotext1.Update();
				pSprite_KOT_infotext1.Draw();
			}
			else if(infoTextAdder == 2)
			{
				pSprite_KOT_infotext2.Update();
				pSprite_KOT_infotext2.Draw();
			}
		}
		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			// Every third spin the banner advances 0 → 1 → 2 → 0, so each banner stays for three
			// spins and the cycle repeats every nine.
			m_iUpdateToDisplaySpinCounter += 1;
			if(m_iNumOfInfoImages > 0 && m_iUpdateToDisplaySpinCounter == m_iUpdateInfoDisplay)
			{
				m_iUpdateToDisplaySpinCounter = 0;
				if(++infoTextAdder == m_iNumOfInfoImages)
				{
					infoTextAdder = 0;
				}
			}
		}
		/// <summary>
		/// Gets the multiplier for payout based on the bonus type.
		/// </summary>
		/// <returns>The multiplier for payout.</returns>
		public override int GetMultiplierForPayout()
		{
			// Returns 1 in the base game and while a streak is still being evaluated. Otherwise,
			// during free spins, it returns the last rolled multiplier.
			if(m_bDoingFreeSpins == false  || bDoingSpinStreak==true)
			{
				return 1;
			}
			return randomMultiplierNum;
		}
		public override  void DoBetOneLessPayline()
		{
			//Intentionally left empty since max bet config button and max_bet button are the only two actions
		}
		public override void DoBetOnePayline()
		{
			//Intentionally left empty since max bet config button and max_bet button are the only two actions
		}
		public override void StartFreeSpinMusic()
		{
			// Switches to the bonus music and fades it in only when no free spin music sample
			// exists yet or it is not playing. The bonus bang-up loop is started either way.
			if(GetFreeSpinMusicSoundFilename() != null)
			{
				if(m_pSampleFreeSpinMusic == null || m_pSampleFreeSpinMusic.IsPlaying(0) == false)
				{
					if(m_pSampleFreeSpinMusic == null)
					{
						m_pSampleFreeSpinMusic = new PhantomSample();
					}
					m_pSampleFreeSpinMusic.Stop();
					m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
					m_pSampleFreeSpinMusic.SetSampleType((int)SoundCategory.SoundCategory_Music);
					m_pSampleFreeSpinMusic.SetFadeIn(50f,100,2);
				}
			}
			sample_BonusBangup.Loop(0);
		}
		public override void UpdateFreeSpinsTriggeredState()
		{
			// Once the trigger has shown for its set time, the base reels are saved, the free spin
			// strips are rolled, and the two views crossfade over 1000 ms before free spins start.
			if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
			{
				m_eGameState = GameStates.SHOWING_PAYOUTS;
				SetAllSymbolsState(SymbolStates.IDLE);
				ClearWinningLines();

				SetSavedReels();//Save Base game Reels

				InitFreeSpinReelProbs();//Re-roll the reels for free spins
				SetSavedReelsToFadeOut(1000);
				SetReelsToFadeIn(1000);

				m_bDoingFreeSpins =true;
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				m_bShownAllWinningPaylines = true;
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		public override void PlayPayingOutSound()
		{
			// The win is measured in units of the bet per line, which must be nonzero. For
			// example, a 3000 win at 10 per line is 300, which falls in the tier above 281.
			long WinAmount = GetTotalWinAmount()/m_iBetPerLine;
			int counterIndex = 0;
			if(WinAmount > 10000000)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_BIGWIN;
			}
			else if(WinAmount > 1500)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER20;
			}
			else if(WinAmount > 1250)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER15;
			}
			else if(WinAmount > 1000)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER10;
			}
			else if(WinAmount > 800)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER8;
			}
				else if(WinAmount > 520)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT4;
			}
				else if(WinAmount > 281)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT3;
			}
				else if(WinAmount > 241)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT2;
			}
				else if(WinAmount > 201)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT1;
			}
				else if(WinAmount > 161)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_CLOVER;
			}
				else if(WinAmount > 129)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_COIN;
			}
				else if(WinAmount > 97)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_LUCKYBELL;
			}
				else if(WinAmount > 65)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_DRUM;
			}
				else if(WinAmount > 41)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_TIGER;
			}
				else if(WinAmount > 33)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_RABBIT;
			}
				else if(WinAmount > 25)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_GOAT;
			}
				else if(WinAmount > 17)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_RAT;
			}
				else if(WinAmount > 9)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_ROOSTER;
			}
				else
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_DOG;
			}
			//table adjust
			if(m_iBetPerLine*m_iPaylinesBetCount > m_iNumberOfPaylines*m_iMaxBetPerLine*2f/3f)
			{
				// Bet size shifts the tier: above two thirds of the maximum total bet (lines times
				// max per line) it moves up one, below one third it moves down one. With 30 lines
				// at max 10 per line, a 210 bet moves up and a 90 bet moves down.
				counterIndex += 1;
			}
			else if(m_iBetPerLine*m_iPaylinesBetCount < m_iNumberOfPaylines*m_iMaxBetPerLine*1f/3f)
			{
				counterIndex -= 1;
			}
			// Keeps the shifted index inside the table.
			if(counterIndex <= 0)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_DOG;
			}
			else if(counterIndex > SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_BIGWIN)
			{
				counterIndex = SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_BIGWIN;
			}

			// The delay, in ms, is the length of the payout ramp in UpdatePayingOutState and the
			// wait before the music returns in UpdateMusicFreeSpinsPayingOutState. Zero pays at
			// once.
			switch(counterIndex)
			{
			default:
				m_fFreeSpinsMusicFadeInDelay = 0;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_ROOSTER:
				m_fFreeSpinsMusicFadeInDelay = 00;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_DOG:
				m_fFreeSpinsMusicFadeInDelay = 00;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_RAT:
				m_fFreeSpinsMusicFadeInDelay = 450;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_GOAT:
				m_fFreeSpinsMusicFadeInDelay = 900;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_RABBIT:
				m_fFreeSpinsMusicFadeInDelay = 1200;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_TIGER:
				m_fFreeSpinsMusicFadeInDelay = 1500;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_DRUM:
				m_fFreeSpinsMusicFadeInDelay = 2400;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_LUCKYBELL:
				m_fFreeSpinsMusicFadeInDelay = 2800;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_COIN:
				m_fFreeSpinsMusicFadeInDelay = 3500;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_CLOVER:
				m_fFreeSpinsMusicFadeInDelay = 3700;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT1:
				m_fFreeSpinsMusicFadeInDelay = 5400;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT2:
				m_fFreeSpinsMusicFadeInDelay = 6800;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT3:
				m_fFreeSpinsMusicFadeInDelay = 9800;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_JACKPOT4:
				m_fFreeSpinsMusicFadeInDelay = 15500;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER8:
				m_fFreeSpinsMusicFadeInDelay = 22250;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER10:
				m_fFreeSpinsMusicFadeInDelay = 28000;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER15:
				m_fFreeSpinsMusicFadeInDelay = 34000;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_SCATTER20:
				m_fFreeSpinsMusicFadeInDelay = 39500;
				break;
			case SlotUtilityFunctions.DRAGON_OF_GOLD_COUNTER_TABLE_BIGWIN:
				m_fFreeSpinsMusicFadeInDelay = 48000;
				break;
			}

			if(m_bDoingFreeSpins == false)
			{
				sample_BasegameBangup.Loop();
			}
			else
			{
				sample_BonusBangup.SetFadeIn(250);
			}
			// The start time, start value, win value and music fade timer below all feed the
			// payout ramp and the music return.
			m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			// The start value is the credit meter, which UpdatePayingOutState raises in free spins
			// too. This value is the base of the ramp in UpdatePayingOutState.
			if(m_bDoingFreeSpins == true)
			{
                m_iCreditCounterStartValue = m_iCredits;
			}
			else
			{
                m_iCreditCounterStartValue = m_iCredits;
			}
			// The win value is the full spin win, the amount the ramp climbs over the delay.
			m_iCreditCounterWinValue = GetTotalWinAmount();
			m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			m_bShouldDoFreeSpinMusicFadeIn = true;
		}
		public override void DoSkillStop()
		{
			if(OkayToDoSkillStop())
			{
				// Each reel's next stop becomes its final stop plus the slot's adjust count,
				// wrapped by its stop count. For example, final 38, adjust 2 and 40 stops give 0.
				// The reel is then allowed to stop now.
				m_bDoingSkillStop = true;
				for(int i=0;i<ACTUAL_PHYSICAL_REELS ;i++)
				{
					// signal that each reel is able to stop
					slotKOTTReels[i].iNextReelStop = (slotKOTTReels[i].iFinalReelStop + SlotUtilityFunctions.GetSlotAdjustCount(this.m_eSlotType)) % slotKOTTReels[i].iMaxReelStop ;
					slotKOTTReels[i].bOKToStopSpinning = true;
					slotKOTTReels[i].fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS();
				}
			}
		}
		public override void HandleCheatInput()
		{
			// Active only when cheating is enabled in the configuration.
			if(PhantomGame.CONFIG_IsCheatingEnabled == false)
			{
				return;
			}
			// Alt held, or the config flag set, allows reel dragging. Releasing the mouse or
			// losing that permission ends a drag.
			bool bShouldAllowOtherReelMethod = Input.GetKey(KeyCode.LeftAlt) || SlotGame.CONFIG_handleCheatInputWithoutAltKey;
			PhantomPoint pt = PhantomUtil.GetCurrentMouseCoord();
			if(bShouldAllowOtherReelMethod == false || Input.GetMouseButtonUp(0))
			{
				bIsCheatingReels = false;
			}
			if(Input.GetMouseButtonDown(0) && bShouldAllowOtherReelMethod == true)
			{
				if(NeedToAwardRemainingCredits())
				{
					AwardRemainingCredits();
					bHaveHandledInputEvent = true;
				}
				else if(IsCountupAndSpinCompleted())
				{
					ClearWinningLines();
					SetAllSymbolsState(SymbolStates.IDLE);
					fCheatLastYPos = pt.y;
					iCheatReel = -1;
					for(int i=0; i < ACTUAL_PHYSICAL_REELS ; i++)
					{
						// Physical index to grid cell: 0–4 are row 1, 5–9 row 2 and 10–14 row 3,
						// with the column being the index minus the row's base.
						int row,reel;
						if (i > 4  && i <= 9)
						{
							row = 2;
							reel = i - 5;
						}
						else if (i > 9 && i <= 14)
						{
							row = 3;
							reel = i - 10;
						}
						else
						{
							row = 1;
							reel = i;
						}
						PhantomRect r = SlotUtilityFunctions.GetSymbolBoundingRect(reel,row,this.m_eSlotType);
						if(pt.x >= r.x && pt.x <= r.x+r.w && pt.y >= r.y && pt.y <= r.y+r.h)
						{
							iCheatReel = i;
							break;
						}
					}
					if(iCheatReel >= 0)
					{
						bIsCheatingReels = true;
						fCheatLastYPos = pt.y;
						bShouldNextSpinBeCheat = true;

						for(int i = 0; i < ACTUAL_PHYSICAL_REELS ; i++)
						{
							// Records every reel's current stop, so reels that are not dragged
							// spin back to the same stops on the cheat spin.
							iCheatSymbols[i] = slotKOTTReels[i].GetReelPosition()%slotKOTTReels[i].GetNumberOfStops();
						}
					}
					bHaveHandledInputEvent = true;
				}
			}
			if(bIsCheatingReels == true && Input.GetMouseButton(0))
			{
				float fDeltaY = pt.y - fCheatLastYPos;
				if(fDeltaY >= 0.025f || fDeltaY <= -0.025f)
				{
					if (iCheatReel != -1)
					{
						// Each 0.025 of vertical mouse travel moves the reel one stop back,
						// wrapped into range. For example, a 0.06 drag moves 2 stops, turning
						// position 1 on a 20-stop reel into −1 and then 19.
						int iNumMovements = (int)(fDeltaY/0.025f);
						int iTempPos = slotKOTTReels[iCheatReel].GetReelPosition() - iNumMovements;
						for(;iTempPos >= slotKOTTReels[iCheatReel].GetNumberOfStops();iTempPos -= slotKOTTReels[iCheatReel].GetNumberOfStops());
						for(;iTempPos < 0;iTempPos += slotKOTTReels[iCheatReel].GetNumberOfStops());
						slotKOTTReels[iCheatReel].SetReelPosition(iTempPos);
						iCheatSymbols[iCheatReel] = iTempPos%slotKOTTReels[iCheatReel].GetNumberOfStops();
						fCheatLastYPos = pt.y;
						bHaveHandledInputEvent = true;
					}
				}
			}
		}
		public override string GetSlotName()
		{
			// Display name of the game.
			return "Kingdom Of The Titans";
		}
	}
}
